using System;

namespace Dorvenix.ControlCenter2 {
    public static class FileExtensionHelper {
        /// <summary>
        /// Returns the default extension for the specified file type
        /// </summary>
        /// <param name="file">SupportedFile value.</param>
        /// <returns>
        ///   <para>msg:The default extension for the specified filetype.</para>
        /// </returns>
        public static string GetDefaultExtension(SupportedFile file) {
            switch(file) {
                case SupportedFile.Track:
                    return "vcc";
                case SupportedFile.Replay:
                    return "vreplay";
                // These firmware kinds share one extension, so GetFileTypeFromExtension cannot map
                // "hex" back to a single kind.
                case SupportedFile.Sc1Firmware:
                case SupportedFile.SpeedPuckFirmware:
                case SupportedFile.ProStartFirmware:
                    return "hex";
                case SupportedFile.KeyholeMarkupLanguage:
                    return "kml";
                case SupportedFile.GpsExchangeFormat:
                    return "gpx";
                case SupportedFile.Library:
                    return "xml";
                case SupportedFile.AllFiles:
                    return "*";
            }

            // Enum values not listed above reach this line.
            throw new InvalidOperationException("Unhandled Dorvenix file type.");
        }

        /// <summary>
        /// Returns a file name prefix for the pattern. The three firmware kinds all use "hex", so
        /// this prefix is what tells them apart in the dialog. Other kinds get an empty prefix,
        /// which leaves the pattern as plain "*.ext".
        /// </summary>
        static string GetAdditionalFilterString(SupportedFile file) {
            switch(file) {
                case SupportedFile.Sc1Firmware:
                    return "Dorvenix_SC1";
                case SupportedFile.SpeedPuckFirmware:
                    return "Dorvenix_SpeedPuck";
                case SupportedFile.ProStartFirmware:
                    return "Dorvenix_ProStart";
                case SupportedFile.Track:
                case SupportedFile.Replay:
                case SupportedFile.KeyholeMarkupLanguage:
                case SupportedFile.GpsExchangeFormat:
                case SupportedFile.Library:
                case SupportedFile.AllFiles:
                    return "";
            }

            throw new InvalidOperationException("Unhandled Dorvenix file type.");
        }

        /// <summary>
        /// Returns a friendly name for the specified file type.
        /// </summary>
        /// <param name="file">SupportedFile value</param>
        /// <returns>
        ///   <para>msg: File type description.</para>
        /// </returns>
        public static string GetFileDescription(SupportedFile file) {
            switch(file) {
                case SupportedFile.Track:
                    return "Dorvenix Track File";
                case SupportedFile.Replay:
                    return "Dorvenix Replay File";
                case SupportedFile.Sc1Firmware:
                    return "SC-1 Firmware File";
                case SupportedFile.SpeedPuckFirmware:
                    return "SpeedPuck Firmware File";
                case SupportedFile.ProStartFirmware:
                    return "ProStart Firmware File";
                case SupportedFile.GpsExchangeFormat:
                    return "GPS Action Replay File";
                case SupportedFile.KeyholeMarkupLanguage:
                    return "Google Earth File";
                case SupportedFile.Library:
                    return "Dorvenix Library File";
                case SupportedFile.AllFiles:
                    return "All Files";
            }

            throw new InvalidOperationException("Unhandled Dorvenix file type.");
        }

        /// <summary>
        /// Detects Dorvenix supported file type from the specified extension.
        /// </summary>
        /// <param name="extension">File extension, without the dot character.</param>
        /// <returns>
        ///   <para>msg:Supported file type.</para>
        /// </returns>
        public static SupportedFile GetFileTypeFromExtension(string extension) {
            // Matching ignores case, so "VCC" is also a track. The argument must not be null and
            // must not include the dot, because ".vcc" matches nothing.
            if(extension.Equals("vcc", StringComparison.InvariantCultureIgnoreCase)) return SupportedFile.Track;
            if(extension.Equals("vreplay", StringComparison.InvariantCultureIgnoreCase)) return SupportedFile.Replay;
            if(extension.Equals("gpx", StringComparison.InvariantCultureIgnoreCase)) return SupportedFile.GpsExchangeFormat;
            if(extension.Equals("kml", StringComparison.InvariantCultureIgnoreCase)) return SupportedFile.KeyholeMarkupLanguage;

            // Any extension not matched above falls back to AllFiles, including "hex", "xml" and
            // the empty string.
            return SupportedFile.AllFiles;
        }

        public static string GetNameWithExtension(string filename, SupportedFile type) {
            // The extension is always appended, even if filename already has one. AllFiles yields
            // "name.*".
            return string.Format("{0}.{1}", filename, GetDefaultExtension(type));
        }

        /// <summary>
        /// Returns a suitable file filter string to use with supported Dorvenix file types.
        /// </summary>
        /// <param name="files">Order of filters as they appear in the file open/save dialog.  The first is shown by default when the dialog is opened.</param>
        /// <returns>
        ///   <para>msg: File filter</para>
        /// </returns>
        public static string GetFilterString(params SupportedFile[] files) {
            string[] filters = new string[files.Length];

            for(int i = 0; i < files.Length; i++) {
                filters[i] = GetFilterString(files[i]);
            }

            // Dialog filters are pipe-separated pairs, and their order is the order the dialog
            // lists them in. An empty argument list gives an empty string.
            return string.Join("|", filters);
        }

        /// <summary>
        /// Formats string suitable for use in the Filter property of Dorvenix file dialogs.
        /// </summary>
        /// <param name="file">Supported Dorvenix file type.</param>
        /// <returns>
        ///   <para>msg: Formatted filter string.</para>
        /// </returns>
        public static string GetFilterString(SupportedFile file) {
            // Builds a "description|pattern" pair for a dialog Filter, e.g. Sc1Firmware gives
            // "SC-1 Firmware File (*.hex)|Dorvenix_SC1*.hex" and AllFiles gives "All Files
            // (*.*)|*.*". Any type that GetFileDescription, GetDefaultExtension or
            // GetAdditionalFilterString does not handle throws here.
            return string.Format("{0} (*.{1})|{2}*.{1}",
                GetFileDescription(file), GetDefaultExtension(file), GetAdditionalFilterString(file));
        }
    }
}
