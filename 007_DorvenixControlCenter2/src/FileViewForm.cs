/*
 * Shows the metadata and trackpoint range of the file held by the shared ProgramState, and lets
 * the user save it as a track file or export it as GPX or KML. RefreshUI reads everything from
 * ProgramState each time it runs, at construction and after a save, so the form keeps no copy of
 * the file. When nothing is loaded it hides the track controls and both buttons and returns early.
 * Save and Export each open a SaveFileDialog seeded from the display name and the most recent
 * directory, then pass the chosen path back to ProgramState; the FormClosed handler closes the
 * file on that same state.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dorvenix.ControlCenter2
{
    /// <summary>
    /// View of the loaded track. Closing the form by any means closes the file, so that device
    /// polling, which skips while a file is loaded, resumes.
    /// </summary>
    public partial class FileViewForm : Form
    {
        /// <summary>
        /// The one shared state object; every read and write of the file goes through it, so other
        /// windows see the same file.
        /// </summary>
        private readonly ProgramState _programState = ProgramState.Instance();

        public FileViewForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because RefreshUI sets the controls that call
            // creates.
            RefreshUI();
        }

        private void RefreshUI()
        {
            var file = _programState.DorvenixControlCenterFileWrapper;
            // A download that brought no trackpoints leaves no file loaded; only Close is offered.
            bool isFileLoaded = file != null;
            trackGroupBox.Visible = isFileLoaded;
            noFileLabel.Visible = !isFileLoaded;
            saveButton.Visible = isFileLoaded;
            exportButton.Visible = isFileLoaded;
            if (!isFileLoaded)
            {
                return;
            }

            // The title and the name box both come from FileDisplayName, not from a field of the
            // file.
            Text = _programState.FileDisplayName;
            nameTextBox.Text = _programState.FileDisplayName;
            sailorTextBox.Text = file.SailorName;
            boatTextBox.Text = file.BoatName;
            sailNoTextBox.Text = file.SailNo;
            // Trackpoints is touched only when AreTrackpointsLoaded is true; otherwise the count
            // shows "0" and the first and last boxes stay empty.
            trackpointCountTextBox.Text = _programState.AreTrackpointsLoaded ? file.Trackpoints.Count.ToString() : "0";
            firstTrackpointTextBox.Text = _programState.AreTrackpointsLoaded ? file.Trackpoints.From.ToString() : String.Empty;
            lastTrackpointTextBox.Text = _programState.AreTrackpointsLoaded ? file.Trackpoints.To.ToString() : String.Empty;
            // ProgramState.Save refuses a file without changes.
            saveButton.Enabled = file.IsDirty;
            // Export needs trackpoints, while Save only needs changes, so the two buttons can
            // differ.
            exportButton.Enabled = _programState.AreTrackpointsLoaded;
        }

        private void OnSaveButtonClick(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog
                                                {
                                                    Filter = FileExtensionHelper.GetFilterString(SupportedFile.Track),
                                                    DefaultExt = FileExtensionHelper.GetDefaultExtension(SupportedFile.Track),
                                                    FileName = FileExtensionHelper.GetNameWithExtension(_programState.FileDisplayName, SupportedFile.Track),
                                                    InitialDirectory = Properties.Settings.Default.MostRecentFileDirectory,
                                                    Title = "Save"
                                                };
            // A cancelled dialog changes nothing and skips the refresh.
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                _programState.Save(saveFileDialog.FileName);
                // Refreshing afterwards updates the title, the name and the Save button from the
                // state the save left behind.
                RefreshUI();
            }
        }

        private void OnExportButtonClick(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog
                                                {
                                                    Filter = FileExtensionHelper.GetFilterString(SupportedFile.GpsExchangeFormat, SupportedFile.KeyholeMarkupLanguage),
                                                    DefaultExt = FileExtensionHelper.GetDefaultExtension(SupportedFile.GpsExchangeFormat),
                                                    FileName = FileExtensionHelper.GetNameWithExtension(_programState.FileDisplayName, SupportedFile.GpsExchangeFormat),
                                                    InitialDirectory = Properties.Settings.Default.MostRecentFileDirectory,
                                                    Title = "Export"
                                                };
            // The export type follows the extension of the name the user finally typed, not the
            // filter that was selected; for "race.kml" the helper receives "kml".
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The extension is passed without its dot.
                SupportedFile exportType = FileExtensionHelper.GetFileTypeFromExtension(Path.GetExtension(saveFileDialog.FileName).TrimStart('.'));
                _programState.Export(saveFileDialog.FileName, exportType);
            }
        }

        private void OnCloseButtonClick(object sender, EventArgs e)
        {
            // Closing the form raises FormClosed, so this button closes the file the same way the
            // window's own close box does.
            Close();
        }

        private void OnFileViewFormFormClosed(object sender, FormClosedEventArgs e)
        {
            _programState.CloseFile();
        }
    }
}
