namespace Dorvenix.ControlCenter2
{
    partial class FileViewForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.trackGroupBox = new System.Windows.Forms.GroupBox();
            this.noFileLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.sailorLabel = new System.Windows.Forms.Label();
            this.sailorTextBox = new System.Windows.Forms.TextBox();
            this.boatLabel = new System.Windows.Forms.Label();
            this.boatTextBox = new System.Windows.Forms.TextBox();
            this.sailNoLabel = new System.Windows.Forms.Label();
            this.sailNoTextBox = new System.Windows.Forms.TextBox();
            this.trackpointCountLabel = new System.Windows.Forms.Label();
            this.trackpointCountTextBox = new System.Windows.Forms.TextBox();
            this.firstTrackpointLabel = new System.Windows.Forms.Label();
            this.firstTrackpointTextBox = new System.Windows.Forms.TextBox();
            this.lastTrackpointLabel = new System.Windows.Forms.Label();
            this.lastTrackpointTextBox = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.exportButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.trackGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // trackGroupBox
            // 
            this.trackGroupBox.Controls.Add(this.nameLabel);
            this.trackGroupBox.Controls.Add(this.nameTextBox);
            this.trackGroupBox.Controls.Add(this.sailorLabel);
            this.trackGroupBox.Controls.Add(this.sailorTextBox);
            this.trackGroupBox.Controls.Add(this.boatLabel);
            this.trackGroupBox.Controls.Add(this.boatTextBox);
            this.trackGroupBox.Controls.Add(this.sailNoLabel);
            this.trackGroupBox.Controls.Add(this.sailNoTextBox);
            this.trackGroupBox.Controls.Add(this.trackpointCountLabel);
            this.trackGroupBox.Controls.Add(this.trackpointCountTextBox);
            this.trackGroupBox.Controls.Add(this.firstTrackpointLabel);
            this.trackGroupBox.Controls.Add(this.firstTrackpointTextBox);
            this.trackGroupBox.Controls.Add(this.lastTrackpointLabel);
            this.trackGroupBox.Controls.Add(this.lastTrackpointTextBox);
            this.trackGroupBox.Location = new System.Drawing.Point(12, 12);
            this.trackGroupBox.Name = "trackGroupBox";
            this.trackGroupBox.Size = new System.Drawing.Size(339, 212);
            this.trackGroupBox.TabIndex = 0;
            this.trackGroupBox.TabStop = false;
            this.trackGroupBox.Text = "Track";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(6, 25);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(90, 13);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Track";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(110, 22);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.ReadOnly = true;
            this.nameTextBox.Size = new System.Drawing.Size(220, 20);
            this.nameTextBox.TabIndex = 1;
            // 
            // sailorLabel
            // 
            this.sailorLabel.AutoSize = true;
            this.sailorLabel.Location = new System.Drawing.Point(6, 51);
            this.sailorLabel.Name = "sailorLabel";
            this.sailorLabel.Size = new System.Drawing.Size(90, 13);
            this.sailorLabel.TabIndex = 2;
            this.sailorLabel.Text = "Sailor";
            // 
            // sailorTextBox
            // 
            this.sailorTextBox.Location = new System.Drawing.Point(110, 48);
            this.sailorTextBox.Name = "sailorTextBox";
            this.sailorTextBox.ReadOnly = true;
            this.sailorTextBox.Size = new System.Drawing.Size(220, 20);
            this.sailorTextBox.TabIndex = 3;
            // 
            // boatLabel
            // 
            this.boatLabel.AutoSize = true;
            this.boatLabel.Location = new System.Drawing.Point(6, 77);
            this.boatLabel.Name = "boatLabel";
            this.boatLabel.Size = new System.Drawing.Size(90, 13);
            this.boatLabel.TabIndex = 4;
            this.boatLabel.Text = "Boat";
            // 
            // boatTextBox
            // 
            this.boatTextBox.Location = new System.Drawing.Point(110, 74);
            this.boatTextBox.Name = "boatTextBox";
            this.boatTextBox.ReadOnly = true;
            this.boatTextBox.Size = new System.Drawing.Size(220, 20);
            this.boatTextBox.TabIndex = 5;
            // 
            // sailNoLabel
            // 
            this.sailNoLabel.AutoSize = true;
            this.sailNoLabel.Location = new System.Drawing.Point(6, 103);
            this.sailNoLabel.Name = "sailNoLabel";
            this.sailNoLabel.Size = new System.Drawing.Size(90, 13);
            this.sailNoLabel.TabIndex = 6;
            this.sailNoLabel.Text = "Sail No.";
            // 
            // sailNoTextBox
            // 
            this.sailNoTextBox.Location = new System.Drawing.Point(110, 100);
            this.sailNoTextBox.Name = "sailNoTextBox";
            this.sailNoTextBox.ReadOnly = true;
            this.sailNoTextBox.Size = new System.Drawing.Size(220, 20);
            this.sailNoTextBox.TabIndex = 7;
            // 
            // trackpointCountLabel
            // 
            this.trackpointCountLabel.AutoSize = true;
            this.trackpointCountLabel.Location = new System.Drawing.Point(6, 129);
            this.trackpointCountLabel.Name = "trackpointCountLabel";
            this.trackpointCountLabel.Size = new System.Drawing.Size(90, 13);
            this.trackpointCountLabel.TabIndex = 8;
            this.trackpointCountLabel.Text = "Trackpoints";
            // 
            // trackpointCountTextBox
            // 
            this.trackpointCountTextBox.Location = new System.Drawing.Point(110, 126);
            this.trackpointCountTextBox.Name = "trackpointCountTextBox";
            this.trackpointCountTextBox.ReadOnly = true;
            this.trackpointCountTextBox.Size = new System.Drawing.Size(220, 20);
            this.trackpointCountTextBox.TabIndex = 9;
            // 
            // firstTrackpointLabel
            // 
            this.firstTrackpointLabel.AutoSize = true;
            this.firstTrackpointLabel.Location = new System.Drawing.Point(6, 155);
            this.firstTrackpointLabel.Name = "firstTrackpointLabel";
            this.firstTrackpointLabel.Size = new System.Drawing.Size(90, 13);
            this.firstTrackpointLabel.TabIndex = 10;
            this.firstTrackpointLabel.Text = "First Trackpoint";
            // 
            // firstTrackpointTextBox
            // 
            this.firstTrackpointTextBox.Location = new System.Drawing.Point(110, 152);
            this.firstTrackpointTextBox.Name = "firstTrackpointTextBox";
            this.firstTrackpointTextBox.ReadOnly = true;
            this.firstTrackpointTextBox.Size = new System.Drawing.Size(220, 20);
            this.firstTrackpointTextBox.TabIndex = 11;
            // 
            // lastTrackpointLabel
            // 
            this.lastTrackpointLabel.AutoSize = true;
            this.lastTrackpointLabel.Location = new System.Drawing.Point(6, 181);
            this.lastTrackpointLabel.Name = "lastTrackpointLabel";
            this.lastTrackpointLabel.Size = new System.Drawing.Size(90, 13);
            this.lastTrackpointLabel.TabIndex = 12;
            this.lastTrackpointLabel.Text = "Last Trackpoint";
            // 
            // lastTrackpointTextBox
            // 
            this.lastTrackpointTextBox.Location = new System.Drawing.Point(110, 178);
            this.lastTrackpointTextBox.Name = "lastTrackpointTextBox";
            this.lastTrackpointTextBox.ReadOnly = true;
            this.lastTrackpointTextBox.Size = new System.Drawing.Size(220, 20);
            this.lastTrackpointTextBox.TabIndex = 13;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(12, 230);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.OnSaveButtonClick);
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(93, 230);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 23);
            this.exportButton.TabIndex = 3;
            this.exportButton.Text = "Export";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.OnExportButtonClick);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(276, 230);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.OnCloseButtonClick);
            // 
            // noFileLabel
            // 
            this.noFileLabel.AutoSize = true;
            this.noFileLabel.Location = new System.Drawing.Point(12, 12);
            this.noFileLabel.Name = "noFileLabel";
            this.noFileLabel.Size = new System.Drawing.Size(200, 13);
            this.noFileLabel.TabIndex = 1;
            this.noFileLabel.Text = "No trackpoints were downloaded; no file is loaded.";
            // 
            // FileViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(363, 265);
            this.Controls.Add(this.trackGroupBox);
            this.Controls.Add(this.noFileLabel);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileViewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Track File";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFileViewFormFormClosed);
            this.trackGroupBox.ResumeLayout(false);
            this.trackGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox trackGroupBox;
        private System.Windows.Forms.Label noFileLabel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label sailorLabel;
        private System.Windows.Forms.TextBox sailorTextBox;
        private System.Windows.Forms.Label boatLabel;
        private System.Windows.Forms.TextBox boatTextBox;
        private System.Windows.Forms.Label sailNoLabel;
        private System.Windows.Forms.TextBox sailNoTextBox;
        private System.Windows.Forms.Label trackpointCountLabel;
        private System.Windows.Forms.TextBox trackpointCountTextBox;
        private System.Windows.Forms.Label firstTrackpointLabel;
        private System.Windows.Forms.TextBox firstTrackpointTextBox;
        private System.Windows.Forms.Label lastTrackpointLabel;
        private System.Windows.Forms.TextBox lastTrackpointTextBox;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.Button closeButton;
    }
}
