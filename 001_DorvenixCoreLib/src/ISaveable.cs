/*
 * Contract for objects that track unsaved changes and write themselves to a stream.
 */
using System.IO;

namespace Dorvenix.CoreLib {
	public interface ISaveable {
		bool IsDirty { get; }
		void Save(Stream streamToSaveTo);
	}
}
