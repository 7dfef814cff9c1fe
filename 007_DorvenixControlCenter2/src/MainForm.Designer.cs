namespace Dorvenix.ControlCenter2
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.buttonsToolStrip = new System.Windows.Forms.ToolStrip();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.aboutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.connectedDeviceGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.modelLabel = new System.Windows.Forms.Label();
            this.firmwareVersionNoTextBox = new System.Windows.Forms.TextBox();
            this.firmwareVersionNolabel = new System.Windows.Forms.Label();
            this.modelTextBox = new System.Windows.Forms.TextBox();
            this.deviceButtonsToolStrip = new System.Windows.Forms.ToolStrip();
            this.downloadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.updateDeviceSettingsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.eraseAllToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.updateFirmwareToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.trackpointLogLabel = new System.Windows.Forms.Label();
            this.trackLogCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.deviceConnectedTimer = new System.Windows.Forms.Timer(this.components);
            this.buttonsToolStrip.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.connectedDeviceGroupBox.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.deviceButtonsToolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsToolStrip
            // 
            this.buttonsToolStrip.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonsToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.buttonsToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.buttonsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripButton,
            this.aboutToolStripButton});
            this.buttonsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.buttonsToolStrip.Location = new System.Drawing.Point(3, 0);
            this.buttonsToolStrip.MinimumSize = new System.Drawing.Size(0, 50);
            this.buttonsToolStrip.Name = "buttonsToolStrip";
            this.buttonsToolStrip.Size = new System.Drawing.Size(202, 52);
            this.buttonsToolStrip.TabIndex = 4;
            this.buttonsToolStrip.Text = "toolStrip";
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.Image = global::Dorvenix.ControlCenter2.Properties.Resources.openHS;
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.openToolStripButton.Size = new System.Drawing.Size(104, 49);
            this.openToolStripButton.Text = "Open";
            this.openToolStripButton.ToolTipText = "Open Vcc Files";
            this.openToolStripButton.Click += new System.EventHandler(this.OnOpenButtonClick);
            // 
            // aboutToolStripButton
            // 
            this.aboutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.aboutToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.aboutToolStripButton.Name = "aboutToolStripButton";
            this.aboutToolStripButton.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.aboutToolStripButton.Size = new System.Drawing.Size(86, 49);
            this.aboutToolStripButton.Text = "About";
            this.aboutToolStripButton.ToolTipText = "Get version information and driver installation status";
            this.aboutToolStripButton.Click += new System.EventHandler(this.OnAboutButtonClick);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toolStripContainer.ContentPanel.Controls.Add(this.connectedDeviceGroupBox);
            this.toolStripContainer.ContentPanel.Controls.Add(this.deviceButtonsToolStrip);
            this.toolStripContainer.ContentPanel.Controls.Add(this.trackpointLogLabel);
            this.toolStripContainer.ContentPanel.Controls.Add(this.trackLogCheckedListBox);
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(885, 735);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new System.Drawing.Size(885, 812);
            this.toolStripContainer.TabIndex = 0;
            this.toolStripContainer.Text = "toolStripContainer";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.buttonsToolStrip);
            this.toolStripContainer.TopToolStripPanel.MinimumSize = new System.Drawing.Size(0, 77);
            // 
            // connectedDeviceGroupBox
            // 
            this.connectedDeviceGroupBox.Controls.Add(this.tableLayoutPanel);
            this.connectedDeviceGroupBox.Location = new System.Drawing.Point(22, 22);
            this.connectedDeviceGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.connectedDeviceGroupBox.Name = "connectedDeviceGroupBox";
            this.connectedDeviceGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.connectedDeviceGroupBox.Size = new System.Drawing.Size(844, 111);
            this.connectedDeviceGroupBox.TabIndex = 15;
            this.connectedDeviceGroupBox.TabStop = false;
            this.connectedDeviceGroupBox.Text = "Connected Device";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 662F));
            this.tableLayoutPanel.Controls.Add(this.modelLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.firmwareVersionNoTextBox, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.firmwareVersionNolabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.modelTextBox, 1, 0);
            this.tableLayoutPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel.Location = new System.Drawing.Point(9, 25);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(826, 77);
            this.tableLayoutPanel.TabIndex = 14;
            // 
            // modelLabel
            // 
            this.modelLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.modelLabel.AutoSize = true;
            this.modelLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modelLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.modelLabel.Location = new System.Drawing.Point(4, 6);
            this.modelLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.Size = new System.Drawing.Size(157, 25);
            this.modelLabel.TabIndex = 17;
            this.modelLabel.Text = "Model";
            this.modelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // firmwareVersionNoTextBox
            // 
            this.firmwareVersionNoTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.firmwareVersionNoTextBox.Enabled = false;
            this.firmwareVersionNoTextBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firmwareVersionNoTextBox.Location = new System.Drawing.Point(165, 42);
            this.firmwareVersionNoTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.firmwareVersionNoTextBox.MaxLength = 16;
            this.firmwareVersionNoTextBox.Name = "firmwareVersionNoTextBox";
            this.firmwareVersionNoTextBox.ReadOnly = true;
            this.firmwareVersionNoTextBox.Size = new System.Drawing.Size(223, 31);
            this.firmwareVersionNoTextBox.TabIndex = 20;
            this.firmwareVersionNoTextBox.TabStop = false;
            // 
            // firmwareVersionNolabel
            // 
            this.firmwareVersionNolabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.firmwareVersionNolabel.AutoSize = true;
            this.firmwareVersionNolabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firmwareVersionNolabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.firmwareVersionNolabel.Location = new System.Drawing.Point(4, 45);
            this.firmwareVersionNolabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.firmwareVersionNolabel.Name = "firmwareVersionNolabel";
            this.firmwareVersionNolabel.Size = new System.Drawing.Size(157, 25);
            this.firmwareVersionNolabel.TabIndex = 16;
            this.firmwareVersionNolabel.Text = "Firmware Version";
            this.firmwareVersionNolabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // modelTextBox
            // 
            this.modelTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.modelTextBox.Enabled = false;
            this.modelTextBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modelTextBox.Location = new System.Drawing.Point(165, 3);
            this.modelTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.modelTextBox.MaxLength = 16;
            this.modelTextBox.Name = "modelTextBox";
            this.modelTextBox.ReadOnly = true;
            this.modelTextBox.Size = new System.Drawing.Size(223, 31);
            this.modelTextBox.TabIndex = 19;
            this.modelTextBox.TabStop = false;
            // 
            // deviceButtonsToolStrip
            // 
            this.deviceButtonsToolStrip.AutoSize = false;
            this.deviceButtonsToolStrip.BackColor = System.Drawing.SystemColors.ControlLight;
            this.deviceButtonsToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.deviceButtonsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.deviceButtonsToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.deviceButtonsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadToolStripButton,
            this.updateDeviceSettingsToolStripButton,
            this.eraseAllToolStripButton,
            this.updateFirmwareToolStripButton});
            this.deviceButtonsToolStrip.Location = new System.Drawing.Point(22, 147);
            this.deviceButtonsToolStrip.MinimumSize = new System.Drawing.Size(0, 77);
            this.deviceButtonsToolStrip.Name = "deviceButtonsToolStrip";
            this.deviceButtonsToolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.deviceButtonsToolStrip.Size = new System.Drawing.Size(844, 77);
            this.deviceButtonsToolStrip.TabIndex = 15;
            // 
            // downloadToolStripButton
            // 
            this.downloadToolStripButton.Enabled = false;
            this.downloadToolStripButton.Image = global::Dorvenix.ControlCenter2.Properties.Resources.SychronizeListHS;
            this.downloadToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.downloadToolStripButton.Name = "downloadToolStripButton";
            this.downloadToolStripButton.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.downloadToolStripButton.Size = new System.Drawing.Size(142, 74);
            this.downloadToolStripButton.Text = "Download";
            this.downloadToolStripButton.ToolTipText = "Download track from device";
            this.downloadToolStripButton.Click += new System.EventHandler(this.OnDownloadButtonClick);
            // 
            // updateDeviceSettingsToolStripButton
            // 
            this.updateDeviceSettingsToolStripButton.Enabled = false;
            this.updateDeviceSettingsToolStripButton.Image = global::Dorvenix.ControlCenter2.Properties.Resources.SychronizeListHS;
            this.updateDeviceSettingsToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.updateDeviceSettingsToolStripButton.Name = "updateDeviceSettingsToolStripButton";
            this.updateDeviceSettingsToolStripButton.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.updateDeviceSettingsToolStripButton.Size = new System.Drawing.Size(244, 74);
            this.updateDeviceSettingsToolStripButton.Text = "Update Device Settings";
            this.updateDeviceSettingsToolStripButton.ToolTipText = "Update or view device settings";
            this.updateDeviceSettingsToolStripButton.Click += new System.EventHandler(this.OnUpdateDeviceSettingsButtonClick);
            // 
            // eraseAllToolStripButton
            // 
            this.eraseAllToolStripButton.Enabled = false;
            this.eraseAllToolStripButton.Image = global::Dorvenix.ControlCenter2.Properties.Resources.SychronizeListHS;
            this.eraseAllToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.eraseAllToolStripButton.Name = "eraseAllToolStripButton";
            this.eraseAllToolStripButton.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.eraseAllToolStripButton.Size = new System.Drawing.Size(178, 74);
            this.eraseAllToolStripButton.Text = "Erase All Tracks";
            this.eraseAllToolStripButton.ToolTipText = "Erase all GPS data on the device";
            this.eraseAllToolStripButton.Click += new System.EventHandler(this.OnEraseAllButtonClick);
            // 
            // updateFirmwareToolStripButton
            // 
            this.updateFirmwareToolStripButton.Enabled = false;
            this.updateFirmwareToolStripButton.Image = global::Dorvenix.ControlCenter2.Properties.Resources.SychronizeListHS;
            this.updateFirmwareToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.updateFirmwareToolStripButton.Name = "updateFirmwareToolStripButton";
            this.updateFirmwareToolStripButton.Padding = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.updateFirmwareToolStripButton.Size = new System.Drawing.Size(185, 74);
            this.updateFirmwareToolStripButton.Text = "Update Firmware";
            this.updateFirmwareToolStripButton.ToolTipText = "Update device firmware";
            this.updateFirmwareToolStripButton.Click += new System.EventHandler(this.OnUpdateFirmwareButtonClick);
            // 
            // trackpointLogLabel
            // 
            this.trackpointLogLabel.AutoSize = true;
            this.trackpointLogLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trackpointLogLabel.Location = new System.Drawing.Point(27, 232);
            this.trackpointLogLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.trackpointLogLabel.Name = "trackpointLogLabel";
            this.trackpointLogLabel.Size = new System.Drawing.Size(484, 25);
            this.trackpointLogLabel.TabIndex = 10;
            this.trackpointLogLabel.Text = "Tracks:         Start Time  ~  End Time (number of trackpoints)";
            // 
            // trackLogCheckedListBox
            // 
            this.trackLogCheckedListBox.CheckOnClick = true;
            this.trackLogCheckedListBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trackLogCheckedListBox.FormattingEnabled = true;
            this.trackLogCheckedListBox.Location = new System.Drawing.Point(22, 260);
            this.trackLogCheckedListBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.trackLogCheckedListBox.Name = "trackLogCheckedListBox";
            this.trackLogCheckedListBox.Size = new System.Drawing.Size(842, 394);
            this.trackLogCheckedListBox.TabIndex = 9;
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 781);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(2, 0, 21, 0);
            this.statusStrip.Size = new System.Drawing.Size(885, 31);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip";
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(150, 25);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(103, 26);
            this.statusLabel.Text = "Initializing...";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // deviceConnectedTimer
            // 
            this.deviceConnectedTimer.Interval = 1000;
            this.deviceConnectedTimer.Tick += new System.EventHandler(this.OnDeviceConnectedTimerTick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 812);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStripContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorvenix Control Center";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnMainFormFormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnMainFormClosed);
            this.Load += new System.EventHandler(this.OnMainFormLoad);
            this.buttonsToolStrip.ResumeLayout(false);
            this.buttonsToolStrip.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.PerformLayout();
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.connectedDeviceGroupBox.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.deviceButtonsToolStrip.ResumeLayout(false);
            this.deviceButtonsToolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip buttonsToolStrip;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.Timer deviceConnectedTimer;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.Label trackpointLogLabel;
        private System.Windows.Forms.CheckedListBox trackLogCheckedListBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label modelLabel;
        private System.Windows.Forms.TextBox modelTextBox;
        private System.Windows.Forms.TextBox firmwareVersionNoTextBox;
        private System.Windows.Forms.Label firmwareVersionNolabel;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton aboutToolStripButton;
        private System.Windows.Forms.ToolStrip deviceButtonsToolStrip;
        private System.Windows.Forms.ToolStripButton downloadToolStripButton;
        private System.Windows.Forms.ToolStripButton updateDeviceSettingsToolStripButton;
        private System.Windows.Forms.ToolStripButton eraseAllToolStripButton;
        private System.Windows.Forms.ToolStripButton updateFirmwareToolStripButton;
        private System.Windows.Forms.GroupBox connectedDeviceGroupBox;
    }
}
