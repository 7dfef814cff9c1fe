/*
 * Keeps a track's points keyed and sorted by timestamp, one point per timestamp, together with a
 * name, a download time and a bounding Area. Add, Remove and Clear keep Bounds in step with the
 * points: Add widens it, Remove rebuilds it only when an edge point goes, and an empty collection
 * has null Bounds. All times must be local, so Create converts a file's UTC download time before
 * construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dorvenix.SchemasLib.DorvenixControlCenterFile;

namespace Dorvenix.CoreLib {
	public class Trackpoints : ICollection<Trackpoint> {
		private string _name;

		public Trackpoints()
			: this(string.Empty) {
		}

		/// <summary>
		/// The default download time is a local DateTime of zero ticks.
		/// </summary>
		public Trackpoints(string name)
			: this(new DateTime(0L, DateTimeKind.Local), name) {
		}

		public Trackpoints(DateTime downloadedOn)
			: this(downloadedOn, string.Empty) {
		}

		/// <summary>
		/// Rejects a download time whose Kind is not Local. ResetBounds runs on the still empty
		/// list and so leaves Bounds null.
		/// </summary>
		public Trackpoints(DateTime downloadedOn, string name) {
			Name = name;
			_list = new SortedList<DateTime, Trackpoint>();
			if (downloadedOn.Kind != DateTimeKind.Local) {
				throw new ArgumentException("Downloaded on date must be stored in local time.");
			}
			DownloadedOn = downloadedOn;
			ResetBounds();
		}

		public string Name {
			get { return _name; }
			set { _name = value != null ? value.Trim() : string.Empty; }
		}
		public DateTime DownloadedOn { get; private set; }
		public Area Bounds { get; private set; }
		/// <summary>
		/// On an empty track From is MaxValue and To is MinValue, so From being later than To
		/// signals that there are no points.
		/// </summary>
		public DateTime From {
			get { return _list.Count > 0 ? _list.Keys[0] : DateTime.MaxValue; }
		}
		public DateTime To {
			get { return _list.Count > 0 ? _list.Keys[_list.Count - 1] : DateTime.MinValue; }
		}

		public static Trackpoints Create(CapturedTrackType ct) {
			// ToLocalTime yields a Local-kind value, as the constructor requires. Name is set
			// before any point is added, so an empty file name lets the first point supply one.
			var tps = new Trackpoints(ct.downloadedOnUtc.ToLocalTime()) { Name = ct.name };
			foreach (TrackpointType t in ct.Trackpoints)
				tps.Add(Trackpoint.CreateFromFileTrackpoint(t));
			return tps;
		}

		public Trackpoint AddNewTrackpoint(DateTime timestamp, Coordinates position, float speed, float heading) {
			var tp = new Trackpoint(timestamp, position, speed, heading);
			Add(tp);
			return tp;
		}
		
		public TrackpointFinder GetFinder() {
			return new TrackpointFinder(_list);
		}

		private void ResetBounds() {
			Bounds = null;
			foreach (var tp in this) {
				if (Bounds == null) {
					Bounds = new Area(tp.Position);
				} else {
					Bounds.Merge(tp.Position);
				}
			}
		}

		#region ICollection<Trackpoint> Members

		/// <summary>
		/// A point whose timestamp is already stored is ignored rather than replaced, and Bounds
		/// stays as it was. The first point names an unnamed track from its timestamp: two-digit
		/// year, month and day, an underscore, then 24-hour hours, minutes and seconds.
		/// </summary>
		public void Add(Trackpoint item) {
			if (item.Timestamp.Kind != DateTimeKind.Local) {
				throw new ArgumentException("All trackpoints in memory must have timestamps specified as local times.", "item");
			}
			if (Count == 0 && string.IsNullOrEmpty(_name)) {
				Name = item.Timestamp.ToString("yyMMdd_HHmmss");
			}
			if (!Contains(item)) {
				if (Bounds == null) {
					Bounds = new Area(item.Position);
				} else {
					Bounds.Merge(item.Position);
				}
				_list.Add(item.Timestamp, item);
			}
		}

		public void Clear() {
			_list.Clear();
			ResetBounds();
		}

		public bool ContainsTimestamp(DateTime timestamp) {
			return _list.ContainsKey(timestamp);
		}

		public bool Contains(Trackpoint item) {
			return ContainsTimestamp(item.Timestamp);
		}

		public void CopyTo(Trackpoint[] array, int arrayIndex) {
			_list.Values.CopyTo(array, arrayIndex);
		}

		public int Count {
			get { return _list.Count; }
		}

		public bool IsReadOnly {
			get { return false; }
		}

		/// <summary>
		/// Index is the position in timestamp order, with 0 the earliest point.
		/// </summary>
		public Trackpoint this[int index] {
			get { return _list.Values[index]; }
		}

		/// <summary>
		/// Matching is by timestamp only. A position inside the box cannot shrink it, so Bounds is
		/// rebuilt from the remaining points only when the removed position lies on an edge.
		/// </summary>
		public bool Remove(Trackpoint item) {
			var removed = _list.Remove(item.Timestamp);
			if (removed && Bounds.IsOnEdge(item.Position)) {
				ResetBounds();
			}
			return removed;
		}

		private readonly SortedList<DateTime, Trackpoint> _list;

		#endregion

		#region IEnumerable<Trackpoint> Members

		public IEnumerator<Trackpoint> GetEnumerator() {
			return _list.Values.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator() {
			return _list.Values.GetEnumerator();
		}

		#endregion
	}
}
