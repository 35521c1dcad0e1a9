namespace FluoMiniSuit
{
    partial class FormSettingsApp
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettingsApp));
            this.label1 = new System.Windows.Forms.Label();
            this.txtSensorName = new System.Windows.Forms.TextBox();
            this.lblOffset1 = new System.Windows.Forms.Label();
            this.nrOffset1 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.lblSlope1 = new System.Windows.Forms.Label();
            this.nrSlope1 = new System.Windows.Forms.NumericUpDown();
            this.lblOffsetTemp = new System.Windows.Forms.Label();
            this.nrOffsetTemp = new System.Windows.Forms.NumericUpDown();
            this.lblSlopeTemp = new System.Windows.Forms.Label();
            this.nrSlopeTemp = new System.Windows.Forms.NumericUpDown();
            this.cbUnit = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblSens = new System.Windows.Forms.Label();
            this.cbSens = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblPresComp = new System.Windows.Forms.Label();
            this.cbPresComp = new System.Windows.Forms.ComboBox();
            this.panelPAM = new System.Windows.Forms.Panel();
            this.cbMeasureSamples = new System.Windows.Forms.ComboBox();
            this.nrDIM = new System.Windows.Forms.NumericUpDown();
            this.nrPulses = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nrOffset1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrSlope1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrOffsetTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrSlopeTemp)).BeginInit();
            this.panelPAM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrDIM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPulses)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sensor Name";
            // 
            // txtSensorName
            // 
            this.txtSensorName.Location = new System.Drawing.Point(16, 24);
            this.txtSensorName.MaxLength = 15;
            this.txtSensorName.Name = "txtSensorName";
            this.txtSensorName.Size = new System.Drawing.Size(202, 20);
            this.txtSensorName.TabIndex = 1;
            this.txtSensorName.TabStop = false;
            // 
            // lblOffset1
            // 
            this.lblOffset1.AutoSize = true;
            this.lblOffset1.Location = new System.Drawing.Point(13, 60);
            this.lblOffset1.Name = "lblOffset1";
            this.lblOffset1.Size = new System.Drawing.Size(84, 13);
            this.lblOffset1.TabIndex = 2;
            this.lblOffset1.Text = "Offset O2 (/100)";
            // 
            // nrOffset1
            // 
            this.nrOffset1.Location = new System.Drawing.Point(16, 74);
            this.nrOffset1.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nrOffset1.Minimum = new decimal(new int[] { 300, 0, 0, -2147483648 });
            this.nrOffset1.Name = "nrOffset1";
            this.nrOffset1.Size = new System.Drawing.Size(81, 20);
            this.nrOffset1.TabIndex = 3;
            this.nrOffset1.TabStop = false;
            this.nrOffset1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Location = new System.Drawing.Point(0, 192);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(236, 32);
            this.label5.TabIndex = 5;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSlope1
            // 
            this.lblSlope1.AutoSize = true;
            this.lblSlope1.Location = new System.Drawing.Point(135, 60);
            this.lblSlope1.Name = "lblSlope1";
            this.lblSlope1.Size = new System.Drawing.Size(83, 13);
            this.lblSlope1.TabIndex = 2;
            this.lblSlope1.Text = "Slope O2 (/100)";
            // 
            // nrSlope1
            // 
            this.nrSlope1.Location = new System.Drawing.Point(138, 74);
            this.nrSlope1.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nrSlope1.Minimum = new decimal(new int[] { 300, 0, 0, -2147483648 });
            this.nrSlope1.Name = "nrSlope1";
            this.nrSlope1.Size = new System.Drawing.Size(80, 20);
            this.nrSlope1.TabIndex = 3;
            this.nrSlope1.TabStop = false;
            this.nrSlope1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblOffsetTemp
            // 
            this.lblOffsetTemp.AutoSize = true;
            this.lblOffsetTemp.Location = new System.Drawing.Point(13, 103);
            this.lblOffsetTemp.Name = "lblOffsetTemp";
            this.lblOffsetTemp.Size = new System.Drawing.Size(97, 13);
            this.lblOffsetTemp.TabIndex = 2;
            this.lblOffsetTemp.Text = "Offset Temp (/100)";
            // 
            // nrOffsetTemp
            // 
            this.nrOffsetTemp.Location = new System.Drawing.Point(16, 117);
            this.nrOffsetTemp.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nrOffsetTemp.Minimum = new decimal(new int[] { 300, 0, 0, -2147483648 });
            this.nrOffsetTemp.Name = "nrOffsetTemp";
            this.nrOffsetTemp.Size = new System.Drawing.Size(81, 20);
            this.nrOffsetTemp.TabIndex = 3;
            this.nrOffsetTemp.TabStop = false;
            this.nrOffsetTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSlopeTemp
            // 
            this.lblSlopeTemp.AutoSize = true;
            this.lblSlopeTemp.Location = new System.Drawing.Point(135, 103);
            this.lblSlopeTemp.Name = "lblSlopeTemp";
            this.lblSlopeTemp.Size = new System.Drawing.Size(90, 13);
            this.lblSlopeTemp.TabIndex = 2;
            this.lblSlopeTemp.Text = "Slope Temp (/10)";
            // 
            // nrSlopeTemp
            // 
            this.nrSlopeTemp.Location = new System.Drawing.Point(138, 117);
            this.nrSlopeTemp.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nrSlopeTemp.Minimum = new decimal(new int[] { 300, 0, 0, -2147483648 });
            this.nrSlopeTemp.Name = "nrSlopeTemp";
            this.nrSlopeTemp.Size = new System.Drawing.Size(81, 20);
            this.nrSlopeTemp.TabIndex = 3;
            this.nrSlopeTemp.TabStop = false;
            this.nrSlopeTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbUnit
            // 
            this.cbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnit.FormattingEnabled = true;
            this.cbUnit.Location = new System.Drawing.Point(16, 157);
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Size = new System.Drawing.Size(81, 21);
            this.cbUnit.TabIndex = 7;
            this.cbUnit.TabStop = false;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(13, 144);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(62, 13);
            this.lblUnit.TabIndex = 2;
            this.lblUnit.Text = "Sensor Unit";
            // 
            // lblSens
            // 
            this.lblSens.AutoSize = true;
            this.lblSens.Location = new System.Drawing.Point(135, 144);
            this.lblSens.Name = "lblSens";
            this.lblSens.Size = new System.Drawing.Size(90, 13);
            this.lblSens.TabIndex = 2;
            this.lblSens.Text = "Sensor Sensitivity";
            // 
            // cbSens
            // 
            this.cbSens.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSens.FormattingEnabled = true;
            this.cbSens.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High"});
            this.cbSens.Location = new System.Drawing.Point(138, 157);
            this.cbSens.Name = "cbSens";
            this.cbSens.Size = new System.Drawing.Size(81, 21);
            this.cbSens.TabIndex = 7;
            this.cbSens.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(130)))), ((int)(((byte)(32)))));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Image = global::FluoMiniSuit.Properties.Resources.save__1_;
            this.btnSave.Location = new System.Drawing.Point(145, 192);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 34);
            this.btnSave.TabIndex = 6;
            this.btnSave.TabStop = false;
            this.btnSave.Text = " Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblPresComp
            // 
            this.lblPresComp.AutoSize = true;
            this.lblPresComp.Location = new System.Drawing.Point(135, 144);
            this.lblPresComp.Name = "lblPresComp";
            this.lblPresComp.Size = new System.Drawing.Size(78, 13);
            this.lblPresComp.TabIndex = 2;
            this.lblPresComp.Text = "Pressure Comp";
            // 
            // cbPresComp
            // 
            this.cbPresComp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPresComp.FormattingEnabled = true;
            this.cbPresComp.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.cbPresComp.Location = new System.Drawing.Point(138, 157);
            this.cbPresComp.Name = "cbPresComp";
            this.cbPresComp.Size = new System.Drawing.Size(81, 21);
            this.cbPresComp.TabIndex = 7;
            this.cbPresComp.TabStop = false;
            // 
            // panelPAM
            // 
            this.panelPAM.Controls.Add(this.cbMeasureSamples);
            this.panelPAM.Controls.Add(this.nrDIM);
            this.panelPAM.Controls.Add(this.nrPulses);
            this.panelPAM.Controls.Add(this.label6);
            this.panelPAM.Controls.Add(this.label4);
            this.panelPAM.Controls.Add(this.label3);
            this.panelPAM.Location = new System.Drawing.Point(3, 53);
            this.panelPAM.Name = "panelPAM";
            this.panelPAM.Size = new System.Drawing.Size(222, 136);
            this.panelPAM.TabIndex = 8;
            this.panelPAM.Visible = false;
            // 
            // cbMeasureSamples
            // 
            this.cbMeasureSamples.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMeasureSamples.FormattingEnabled = true;
            this.cbMeasureSamples.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16",
            "32",
            "64",
            "128",
            "256"});
            this.cbMeasureSamples.Location = new System.Drawing.Point(71, 63);
            this.cbMeasureSamples.Name = "cbMeasureSamples";
            this.cbMeasureSamples.Size = new System.Drawing.Size(81, 21);
            this.cbMeasureSamples.TabIndex = 8;
            this.cbMeasureSamples.TabStop = false;
            // 
            // nrDIM
            // 
            this.nrDIM.Location = new System.Drawing.Point(71, 103);
            this.nrDIM.Name = "nrDIM";
            this.nrDIM.Size = new System.Drawing.Size(81, 20);
            this.nrDIM.TabIndex = 5;
            this.nrDIM.TabStop = false;
            this.nrDIM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nrPulses
            // 
            this.nrPulses.Location = new System.Drawing.Point(71, 24);
            this.nrPulses.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nrPulses.Name = "nrPulses";
            this.nrPulses.Size = new System.Drawing.Size(81, 20);
            this.nrPulses.TabIndex = 5;
            this.nrPulses.TabStop = false;
            this.nrPulses.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(68, 89);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "DIM";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(68, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Measure Samples";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(68, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Fmax Samples (0=auto)";
            // 
            // FormSettingsApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(130)))), ((int)(((byte)(32)))));
            this.ClientSize = new System.Drawing.Size(231, 224);
            this.Controls.Add(this.panelPAM);
            this.Controls.Add(this.cbSens);
            this.Controls.Add(this.cbPresComp);
            this.Controls.Add(this.cbUnit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nrSlope1);
            this.Controls.Add(this.lblSlope1);
            this.Controls.Add(this.nrSlopeTemp);
            this.Controls.Add(this.lblSlopeTemp);
            this.Controls.Add(this.lblSens);
            this.Controls.Add(this.lblPresComp);
            this.Controls.Add(this.nrOffsetTemp);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblOffsetTemp);
            this.Controls.Add(this.nrOffset1);
            this.Controls.Add(this.lblOffset1);
            this.Controls.Add(this.txtSensorName);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSettingsApp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSettingsApp_FormClosing);
            this.Load += new System.EventHandler(this.FormSettingsApp_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSettingsApp_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.nrOffset1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrSlope1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrOffsetTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrSlopeTemp)).EndInit();
            this.panelPAM.ResumeLayout(false);
            this.panelPAM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrDIM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPulses)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSensorName;
        private System.Windows.Forms.Label lblOffset1;
        private System.Windows.Forms.NumericUpDown nrOffset1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblSlope1;
        private System.Windows.Forms.NumericUpDown nrSlope1;
        private System.Windows.Forms.Label lblOffsetTemp;
        private System.Windows.Forms.NumericUpDown nrOffsetTemp;
        private System.Windows.Forms.Label lblSlopeTemp;
        private System.Windows.Forms.NumericUpDown nrSlopeTemp;
        private System.Windows.Forms.ComboBox cbUnit;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblSens;
        private System.Windows.Forms.ComboBox cbSens;
        private System.Windows.Forms.Label lblPresComp;
        private System.Windows.Forms.ComboBox cbPresComp;
        private System.Windows.Forms.Panel panelPAM;
        private System.Windows.Forms.ComboBox cbMeasureSamples;
        private System.Windows.Forms.NumericUpDown nrPulses;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nrDIM;
        private System.Windows.Forms.Label label6;
    }
}
