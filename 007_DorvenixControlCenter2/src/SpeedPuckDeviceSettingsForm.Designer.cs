namespace Dorvenix.ControlCenter2
{
    partial class SpeedPuckDeviceSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpeedPuckDeviceSettingsForm));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ftdiSerialTextBox = new System.Windows.Forms.TextBox();
            this.firstNameLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.declinationNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.declinationLabel = new System.Windows.Forms.Label();
            this.degLabel = new System.Windows.Forms.Label();
            this.deviceSettingToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.speedUnitOfMeasurementComboBox = new System.Windows.Forms.ComboBox();
            this.loggingRateComboBox = new System.Windows.Forms.ComboBox();
            this.speedDampingComboBox = new System.Windows.Forms.ComboBox();
            this.headingDampingComboBox = new System.Windows.Forms.ComboBox();
            this.maxSpeedModeComboBox = new System.Windows.Forms.ComboBox();
            this.barGraphOptionComboBox = new System.Windows.Forms.ComboBox();
            this.deviceOperationOptionComboBox = new System.Windows.Forms.ComboBox();
            this.speedUnitOfMeasurementLabel = new System.Windows.Forms.Label();
            this.deviceOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.barGraphOptionLabel = new System.Windows.Forms.Label();
            this.maxSpeedModeLabel = new System.Windows.Forms.Label();
            this.headingDampingLabel = new System.Windows.Forms.Label();
            this.speedDampingLabel = new System.Windows.Forms.Label();
            this.loggingRateLabel = new System.Windows.Forms.Label();
            this.deviceOperationOptionLabel = new System.Windows.Forms.Label();
            this.defaultButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.declinationNumericUpDown)).BeginInit();
            this.deviceOptionsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tableLayoutPanel.ColumnCount = 6;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel.Controls.Add(this.ftdiSerialTextBox, 2, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // ftdiSerialTextBox
            // 
            this.ftdiSerialTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.ftdiSerialTextBox.Enabled = false;
            this.ftdiSerialTextBox.Location = new System.Drawing.Point(223, 3);
            this.ftdiSerialTextBox.MaxLength = 16;
            this.ftdiSerialTextBox.Name = "ftdiSerialTextBox";
            this.ftdiSerialTextBox.Size = new System.Drawing.Size(90, 20);
            this.ftdiSerialTextBox.TabIndex = 0;
            // 
            // firstNameLabel
            // 
            this.firstNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.firstNameLabel.AutoSize = true;
            this.firstNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firstNameLabel.Location = new System.Drawing.Point(113, 56);
            this.firstNameLabel.Name = "firstNameLabel";
            this.firstNameLabel.Size = new System.Drawing.Size(104, 13);
            this.firstNameLabel.TabIndex = 0;
            this.firstNameLabel.Text = "First Name";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(171, 274);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OnOkButtonClick);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(252, 274);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // declinationNumericUpDown
            // 
            this.declinationNumericUpDown.Location = new System.Drawing.Point(121, 184);
            this.declinationNumericUpDown.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.declinationNumericUpDown.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.declinationNumericUpDown.Name = "declinationNumericUpDown";
            this.declinationNumericUpDown.Size = new System.Drawing.Size(65, 20);
            this.declinationNumericUpDown.TabIndex = 0;
            this.deviceSettingToolTip.SetToolTip(this.declinationNumericUpDown, "Local Magnetic Declination in degrees, E is positive W is negative.  \r\nWhen declination is defined, the compass displays magnetic heading.  \r\nEnter 0 deg to display true heading.");
            // 
            // declinationLabel
            // 
            this.declinationLabel.AutoSize = true;
            this.declinationLabel.Location = new System.Drawing.Point(6, 188);
            this.declinationLabel.Name = "declinationLabel";
            this.declinationLabel.Size = new System.Drawing.Size(106, 13);
            this.declinationLabel.TabIndex = 14;
            this.declinationLabel.Text = "Compass Declination";
            // 
            // degLabel
            // 
            this.degLabel.AutoSize = true;
            this.degLabel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.degLabel.Location = new System.Drawing.Point(198, 191);
            this.degLabel.Name = "degLabel";
            this.degLabel.Size = new System.Drawing.Size(25, 13);
            this.degLabel.TabIndex = 15;
            this.degLabel.Text = "deg";
            // 
            // speedUnitOfMeasurementComboBox
            // 
            this.speedUnitOfMeasurementComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.speedUnitOfMeasurementComboBox.FormattingEnabled = true;
            this.speedUnitOfMeasurementComboBox.Items.AddRange(new object[] {
            "knots",
            "miles/hour",
            "kilometers/hour",
            "meters/second"});
            this.speedUnitOfMeasurementComboBox.Location = new System.Drawing.Point(121, 49);
            this.speedUnitOfMeasurementComboBox.Name = "speedUnitOfMeasurementComboBox";
            this.speedUnitOfMeasurementComboBox.Size = new System.Drawing.Size(191, 21);
            this.speedUnitOfMeasurementComboBox.TabIndex = 3;
            this.deviceSettingToolTip.SetToolTip(this.speedUnitOfMeasurementComboBox, "The units used to display speed");
            // 
            // loggingRateComboBox
            // 
            this.loggingRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.loggingRateComboBox.FormattingEnabled = true;
            this.loggingRateComboBox.Items.AddRange(new object[] {
            "1 Hz (every second)",
            "1/2 Hz (every 2 seconds)",
            "1/4 Hz (every 4 seconds)"});
            this.loggingRateComboBox.Location = new System.Drawing.Point(121, 22);
            this.loggingRateComboBox.Name = "loggingRateComboBox";
            this.loggingRateComboBox.Size = new System.Drawing.Size(191, 21);
            this.loggingRateComboBox.TabIndex = 25;
            this.deviceSettingToolTip.SetToolTip(this.loggingRateComboBox, "Rate at which the device logs data.");
            // 
            // speedDampingComboBox
            // 
            this.speedDampingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.speedDampingComboBox.FormattingEnabled = true;
            this.speedDampingComboBox.Items.AddRange(new object[] {
            "No Damping",
            "1 second",
            "2 seconds",
            "5 seconds",
            "10 seconds",
            "30 seconds",
            "1 minute",
            "2 minutes",
            "4 minutes"});
            this.speedDampingComboBox.Location = new System.Drawing.Point(121, 103);
            this.speedDampingComboBox.Name = "speedDampingComboBox";
            this.speedDampingComboBox.Size = new System.Drawing.Size(191, 21);
            this.speedDampingComboBox.TabIndex = 27;
            this.deviceSettingToolTip.SetToolTip(this.speedDampingComboBox, "Length of time the displayed speed is averaged over");
            // 
            // headingDampingComboBox
            // 
            this.headingDampingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.headingDampingComboBox.FormattingEnabled = true;
            this.headingDampingComboBox.Items.AddRange(new object[] {
            "No Damping",
            "1 second",
            "2 seconds",
            "5 seconds",
            "10 seconds",
            "30 seconds",
            "1 minute",
            "2 minutes",
            "4 minutes"});
            this.headingDampingComboBox.Location = new System.Drawing.Point(121, 130);
            this.headingDampingComboBox.Name = "headingDampingComboBox";
            this.headingDampingComboBox.Size = new System.Drawing.Size(191, 21);
            this.headingDampingComboBox.TabIndex = 29;
            this.deviceSettingToolTip.SetToolTip(this.headingDampingComboBox, "Length of time the displayed heading is averaged over");
            // 
            // maxSpeedModeComboBox
            // 
            this.maxSpeedModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.maxSpeedModeComboBox.FormattingEnabled = true;
            this.maxSpeedModeComboBox.Items.AddRange(new object[] {
            "Display Max Speed",
            "Display Max Ten Second Avg Speed",
            "Flash Between Both"});
            this.maxSpeedModeComboBox.Location = new System.Drawing.Point(121, 76);
            this.maxSpeedModeComboBox.Name = "maxSpeedModeComboBox";
            this.maxSpeedModeComboBox.Size = new System.Drawing.Size(191, 21);
            this.maxSpeedModeComboBox.TabIndex = 31;
            this.deviceSettingToolTip.SetToolTip(this.maxSpeedModeComboBox, "Display option for max speed mode");
            // 
            // barGraphOptionComboBox
            // 
            this.barGraphOptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.barGraphOptionComboBox.FormattingEnabled = true;
            this.barGraphOptionComboBox.Items.AddRange(new object[] {
            "Display Header/Lift Angle",
            "Disable Bar Graph"});
            this.barGraphOptionComboBox.Location = new System.Drawing.Point(121, 157);
            this.barGraphOptionComboBox.Name = "barGraphOptionComboBox";
            this.barGraphOptionComboBox.Size = new System.Drawing.Size(191, 21);
            this.barGraphOptionComboBox.TabIndex = 33;
            this.deviceSettingToolTip.SetToolTip(this.barGraphOptionComboBox, "Display options for the bar graph");
            // 
            // deviceOperationOptionComboBox
            // 
            this.deviceOperationOptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.deviceOperationOptionComboBox.FormattingEnabled = true;
            this.deviceOperationOptionComboBox.Items.AddRange(new object[] {
            "Sailing (speed and heading)",
            "Race (heading only)",
            "Motor Sports (speed only)",
            "Simple Data Logger (displays blank)"});
            this.deviceOperationOptionComboBox.Location = new System.Drawing.Point(15, 26);
            this.deviceOperationOptionComboBox.Name = "deviceOperationOptionComboBox";
            this.deviceOperationOptionComboBox.Size = new System.Drawing.Size(191, 21);
            this.deviceOperationOptionComboBox.TabIndex = 35;
            this.deviceSettingToolTip.SetToolTip(this.deviceOperationOptionComboBox, "Select device operation depending on utility.");
            this.deviceOperationOptionComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDeviceOperationOptionSelectedIndexChanged);
            // 
            // speedUnitOfMeasurementLabel
            // 
            this.speedUnitOfMeasurementLabel.AutoSize = true;
            this.speedUnitOfMeasurementLabel.Location = new System.Drawing.Point(6, 53);
            this.speedUnitOfMeasurementLabel.Name = "speedUnitOfMeasurementLabel";
            this.speedUnitOfMeasurementLabel.Size = new System.Drawing.Size(98, 13);
            this.speedUnitOfMeasurementLabel.TabIndex = 24;
            this.speedUnitOfMeasurementLabel.Text = "Speed Displayed in";
            // 
            // deviceOptionsGroupBox
            // 
            this.deviceOptionsGroupBox.Controls.Add(this.barGraphOptionComboBox);
            this.deviceOptionsGroupBox.Controls.Add(this.barGraphOptionLabel);
            this.deviceOptionsGroupBox.Controls.Add(this.maxSpeedModeComboBox);
            this.deviceOptionsGroupBox.Controls.Add(this.maxSpeedModeLabel);
            this.deviceOptionsGroupBox.Controls.Add(this.headingDampingComboBox);
            this.deviceOptionsGroupBox.Controls.Add(this.declinationNumericUpDown);
            this.deviceOptionsGroupBox.Controls.Add(this.declinationLabel);
            this.deviceOptionsGroupBox.Controls.Add(this.headingDampingLabel);
            this.deviceOptionsGroupBox.Controls.Add(this.degLabel);
            this.deviceOptionsGroupBox.Controls.Add(this.speedDampingComboBox);
            this.deviceOptionsGroupBox.Controls.Add(this.speedDampingLabel);
            this.deviceOptionsGroupBox.Controls.Add(this.loggingRateLabel);
            this.deviceOptionsGroupBox.Controls.Add(this.loggingRateComboBox);
            this.deviceOptionsGroupBox.Controls.Add(this.speedUnitOfMeasurementComboBox);
            this.deviceOptionsGroupBox.Controls.Add(this.speedUnitOfMeasurementLabel);
            this.deviceOptionsGroupBox.Location = new System.Drawing.Point(9, 53);
            this.deviceOptionsGroupBox.Name = "deviceOptionsGroupBox";
            this.deviceOptionsGroupBox.Size = new System.Drawing.Size(318, 215);
            this.deviceOptionsGroupBox.TabIndex = 0;
            this.deviceOptionsGroupBox.TabStop = false;
            this.deviceOptionsGroupBox.Text = "Options";
            // 
            // barGraphOptionLabel
            // 
            this.barGraphOptionLabel.AutoSize = true;
            this.barGraphOptionLabel.Location = new System.Drawing.Point(6, 161);
            this.barGraphOptionLabel.Name = "barGraphOptionLabel";
            this.barGraphOptionLabel.Size = new System.Drawing.Size(92, 13);
            this.barGraphOptionLabel.TabIndex = 34;
            this.barGraphOptionLabel.Text = "Bar Graph Display";
            // 
            // maxSpeedModeLabel
            // 
            this.maxSpeedModeLabel.AutoSize = true;
            this.maxSpeedModeLabel.Location = new System.Drawing.Point(6, 80);
            this.maxSpeedModeLabel.Name = "maxSpeedModeLabel";
            this.maxSpeedModeLabel.Size = new System.Drawing.Size(98, 13);
            this.maxSpeedModeLabel.TabIndex = 32;
            this.maxSpeedModeLabel.Text = "Max Speed Display";
            // 
            // headingDampingLabel
            // 
            this.headingDampingLabel.AutoSize = true;
            this.headingDampingLabel.Location = new System.Drawing.Point(6, 134);
            this.headingDampingLabel.Name = "headingDampingLabel";
            this.headingDampingLabel.Size = new System.Drawing.Size(92, 13);
            this.headingDampingLabel.TabIndex = 30;
            this.headingDampingLabel.Text = "Heading Damping";
            // 
            // speedDampingLabel
            // 
            this.speedDampingLabel.AutoSize = true;
            this.speedDampingLabel.Location = new System.Drawing.Point(6, 107);
            this.speedDampingLabel.Name = "speedDampingLabel";
            this.speedDampingLabel.Size = new System.Drawing.Size(83, 13);
            this.speedDampingLabel.TabIndex = 28;
            this.speedDampingLabel.Text = "Speed Damping";
            // 
            // loggingRateLabel
            // 
            this.loggingRateLabel.AutoSize = true;
            this.loggingRateLabel.Location = new System.Drawing.Point(6, 26);
            this.loggingRateLabel.Name = "loggingRateLabel";
            this.loggingRateLabel.Size = new System.Drawing.Size(71, 13);
            this.loggingRateLabel.TabIndex = 26;
            this.loggingRateLabel.Text = "Logging Rate";
            // 
            // deviceOperationOptionLabel
            // 
            this.deviceOperationOptionLabel.AutoSize = true;
            this.deviceOperationOptionLabel.Location = new System.Drawing.Point(15, 10);
            this.deviceOperationOptionLabel.Name = "deviceOperationOptionLabel";
            this.deviceOperationOptionLabel.Size = new System.Drawing.Size(90, 13);
            this.deviceOperationOptionLabel.TabIndex = 36;
            this.deviceOperationOptionLabel.Text = "Device Operation";
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(90, 274);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(75, 23);
            this.defaultButton.TabIndex = 37;
            this.defaultButton.Text = "Default";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.OnDefaultButtonClick);
            // 
            // SpeedPuckDeviceSettingsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(337, 309);
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.deviceOperationOptionComboBox);
            this.Controls.Add(this.deviceOperationOptionLabel);
            this.Controls.Add(this.deviceOptionsGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpeedPuckDeviceSettingsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Device Settings";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.declinationNumericUpDown)).EndInit();
            this.deviceOptionsGroupBox.ResumeLayout(false);
            this.deviceOptionsGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.TextBox ftdiSerialTextBox;
        private System.Windows.Forms.Label firstNameLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.NumericUpDown declinationNumericUpDown;
        private System.Windows.Forms.Label declinationLabel;
        private System.Windows.Forms.Label degLabel;
        private System.Windows.Forms.ToolTip deviceSettingToolTip;
        private System.Windows.Forms.ComboBox speedUnitOfMeasurementComboBox;
        private System.Windows.Forms.Label speedUnitOfMeasurementLabel;
        private System.Windows.Forms.GroupBox deviceOptionsGroupBox;
        private System.Windows.Forms.Label loggingRateLabel;
        private System.Windows.Forms.ComboBox loggingRateComboBox;
        private System.Windows.Forms.ComboBox speedDampingComboBox;
        private System.Windows.Forms.Label speedDampingLabel;
        private System.Windows.Forms.ComboBox headingDampingComboBox;
        private System.Windows.Forms.Label headingDampingLabel;
        private System.Windows.Forms.ComboBox maxSpeedModeComboBox;
        private System.Windows.Forms.Label maxSpeedModeLabel;
        private System.Windows.Forms.ComboBox deviceOperationOptionComboBox;
        private System.Windows.Forms.Label deviceOperationOptionLabel;
        private System.Windows.Forms.ComboBox barGraphOptionComboBox;
        private System.Windows.Forms.Label barGraphOptionLabel;
        private System.Windows.Forms.Button defaultButton;
    }
}
