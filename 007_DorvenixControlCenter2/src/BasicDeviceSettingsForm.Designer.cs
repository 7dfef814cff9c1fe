namespace Dorvenix.ControlCenter2
{
    partial class BasicDeviceSettingsForm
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
            this.deviceOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.declinationLabel = new System.Windows.Forms.Label();
            this.declinationNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.degLabel = new System.Windows.Forms.Label();
            this.speedUnitOfMeasurementLabel = new System.Windows.Forms.Label();
            this.speedUnitOfMeasurementComboBox = new System.Windows.Forms.ComboBox();
            this.lockSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.speedLockEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.speedLockValueLabel = new System.Windows.Forms.Label();
            this.speedLockValueNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.speedLockUnitsLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.defaultButton = new System.Windows.Forms.Button();
            this.deviceSettingToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.deviceOptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.declinationNumericUpDown)).BeginInit();
            this.lockSettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speedLockValueNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // deviceOptionsGroupBox
            // 
            this.deviceOptionsGroupBox.Controls.Add(this.declinationLabel);
            this.deviceOptionsGroupBox.Controls.Add(this.declinationNumericUpDown);
            this.deviceOptionsGroupBox.Controls.Add(this.degLabel);
            this.deviceOptionsGroupBox.Controls.Add(this.speedUnitOfMeasurementLabel);
            this.deviceOptionsGroupBox.Controls.Add(this.speedUnitOfMeasurementComboBox);
            this.deviceOptionsGroupBox.Location = new System.Drawing.Point(12, 12);
            this.deviceOptionsGroupBox.Name = "deviceOptionsGroupBox";
            this.deviceOptionsGroupBox.Size = new System.Drawing.Size(200, 145);
            this.deviceOptionsGroupBox.TabIndex = 0;
            this.deviceOptionsGroupBox.TabStop = false;
            this.deviceOptionsGroupBox.Text = "Device Options";
            // 
            // declinationLabel
            // 
            this.declinationLabel.AutoSize = true;
            this.declinationLabel.Location = new System.Drawing.Point(6, 16);
            this.declinationLabel.Name = "declinationLabel";
            this.declinationLabel.Size = new System.Drawing.Size(106, 13);
            this.declinationLabel.TabIndex = 0;
            this.declinationLabel.Text = "Compass Declination";
            // 
            // declinationNumericUpDown
            // 
            this.declinationNumericUpDown.Location = new System.Drawing.Point(6, 32);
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
            this.declinationNumericUpDown.TabIndex = 1;
            this.deviceSettingToolTip.SetToolTip(this.declinationNumericUpDown, "Positive values are east, negative values are west; 0 gives true heading.");
            // 
            // degLabel
            // 
            this.degLabel.AutoSize = true;
            this.degLabel.Location = new System.Drawing.Point(77, 39);
            this.degLabel.Name = "degLabel";
            this.degLabel.Size = new System.Drawing.Size(25, 13);
            this.degLabel.TabIndex = 2;
            this.degLabel.Text = "deg";
            // 
            // speedUnitOfMeasurementLabel
            // 
            this.speedUnitOfMeasurementLabel.AutoSize = true;
            this.speedUnitOfMeasurementLabel.Location = new System.Drawing.Point(6, 95);
            this.speedUnitOfMeasurementLabel.Name = "speedUnitOfMeasurementLabel";
            this.speedUnitOfMeasurementLabel.Size = new System.Drawing.Size(96, 13);
            this.speedUnitOfMeasurementLabel.TabIndex = 3;
            this.speedUnitOfMeasurementLabel.Text = "Speed displayed in";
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
            this.speedUnitOfMeasurementComboBox.Location = new System.Drawing.Point(6, 111);
            this.speedUnitOfMeasurementComboBox.Name = "speedUnitOfMeasurementComboBox";
            this.speedUnitOfMeasurementComboBox.Size = new System.Drawing.Size(185, 21);
            this.speedUnitOfMeasurementComboBox.TabIndex = 4;
            this.deviceSettingToolTip.SetToolTip(this.speedUnitOfMeasurementComboBox, "The units used to display speed");
            // 
            // lockSettingsGroupBox
            // 
            this.lockSettingsGroupBox.Controls.Add(this.speedLockEnabledCheckBox);
            this.lockSettingsGroupBox.Controls.Add(this.speedLockValueLabel);
            this.lockSettingsGroupBox.Controls.Add(this.speedLockValueNumericUpDown);
            this.lockSettingsGroupBox.Controls.Add(this.speedLockUnitsLabel);
            this.lockSettingsGroupBox.Location = new System.Drawing.Point(218, 12);
            this.lockSettingsGroupBox.Name = "lockSettingsGroupBox";
            this.lockSettingsGroupBox.Size = new System.Drawing.Size(200, 145);
            this.lockSettingsGroupBox.TabIndex = 1;
            this.lockSettingsGroupBox.TabStop = false;
            this.lockSettingsGroupBox.Text = "Lock Settings";
            // 
            // speedLockEnabledCheckBox
            // 
            this.speedLockEnabledCheckBox.AutoSize = true;
            this.speedLockEnabledCheckBox.Location = new System.Drawing.Point(6, 19);
            this.speedLockEnabledCheckBox.Name = "speedLockEnabledCheckBox";
            this.speedLockEnabledCheckBox.Size = new System.Drawing.Size(126, 17);
            this.speedLockEnabledCheckBox.TabIndex = 0;
            this.speedLockEnabledCheckBox.Text = "Speed Lock Enabled";
            this.deviceSettingToolTip.SetToolTip(this.speedLockEnabledCheckBox, "If enabled the device will lock when speed is greater than the speed lock value.");
            this.speedLockEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // speedLockValueLabel
            // 
            this.speedLockValueLabel.AutoSize = true;
            this.speedLockValueLabel.Location = new System.Drawing.Point(6, 45);
            this.speedLockValueLabel.Name = "speedLockValueLabel";
            this.speedLockValueLabel.Size = new System.Drawing.Size(95, 13);
            this.speedLockValueLabel.TabIndex = 1;
            this.speedLockValueLabel.Text = "Speed Lock Value";
            // 
            // speedLockValueNumericUpDown
            // 
            this.speedLockValueNumericUpDown.DecimalPlaces = 1;
            this.speedLockValueNumericUpDown.Location = new System.Drawing.Point(6, 61);
            this.speedLockValueNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speedLockValueNumericUpDown.Name = "speedLockValueNumericUpDown";
            this.speedLockValueNumericUpDown.Size = new System.Drawing.Size(65, 20);
            this.speedLockValueNumericUpDown.TabIndex = 2;
            this.deviceSettingToolTip.SetToolTip(this.speedLockValueNumericUpDown, "The speed in knots above which the device will lock.");
            this.speedLockValueNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // speedLockUnitsLabel
            // 
            this.speedLockUnitsLabel.AutoSize = true;
            this.speedLockUnitsLabel.Location = new System.Drawing.Point(77, 68);
            this.speedLockUnitsLabel.Name = "speedLockUnitsLabel";
            this.speedLockUnitsLabel.Size = new System.Drawing.Size(33, 13);
            this.speedLockUnitsLabel.TabIndex = 3;
            this.speedLockUnitsLabel.Text = "knots";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(262, 166);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OnOkButtonClick);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(343, 166);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(181, 166);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(75, 23);
            this.defaultButton.TabIndex = 2;
            this.defaultButton.Text = "Default";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.OnDefaultButtonClick);
            // 
            // BasicDeviceSettingsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(430, 201);
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.deviceOptionsGroupBox);
            this.Controls.Add(this.lockSettingsGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BasicDeviceSettingsForm";
            this.ShowInTaskbar = false;
            this.Text = "Device Settings";
            this.deviceOptionsGroupBox.ResumeLayout(false);
            this.deviceOptionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.declinationNumericUpDown)).EndInit();
            this.lockSettingsGroupBox.ResumeLayout(false);
            this.lockSettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speedLockValueNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox deviceOptionsGroupBox;
        private System.Windows.Forms.Label declinationLabel;
        private System.Windows.Forms.NumericUpDown declinationNumericUpDown;
        private System.Windows.Forms.Label degLabel;
        private System.Windows.Forms.Label speedUnitOfMeasurementLabel;
        private System.Windows.Forms.ComboBox speedUnitOfMeasurementComboBox;
        private System.Windows.Forms.GroupBox lockSettingsGroupBox;
        private System.Windows.Forms.CheckBox speedLockEnabledCheckBox;
        private System.Windows.Forms.Label speedLockValueLabel;
        private System.Windows.Forms.NumericUpDown speedLockValueNumericUpDown;
        private System.Windows.Forms.Label speedLockUnitsLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button defaultButton;
        private System.Windows.Forms.ToolTip deviceSettingToolTip;
    }
}
