/*
 * Opens a settings dialog for one sensor and talks to it over that sensor's serial port with
 * line-based text commands. Load opens the port, adapts the controls to the sensor type, then
 * getSettings asks the device for its current values and selects them in the controls. Save writes
 * each changed value back as a command, reading one reply after each. This keeps replies in step
 * with the command that caused them. The port stays open for the dialog's lifetime and is closed
 * on a successful save and again when the form closes.
 */
using System;
namespace FluoMiniSuit
{
    public class FormSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// InitializeComponent runs first so the controls exist before Load uses them; the caller's
        /// sensor is kept and later has its name and unit changed in place.
        /// </summary>
        public FormSettings(Sensor sendedSensor)
        {
            InitializeComponent();
            settingsSensor = sendedSensor;
        }

        /// <summary>
        /// The port must be open before getSettings sends its queries, so opening it is the first
        /// step.
        /// </summary>
        private void FormSettings_Load(object sender, EventArgs e)
        {
            settingsSensor.serialPort.Open();

            // The unit items are added here, before getSettings runs, because setting
            // SelectedIndex needs the items to exist. The order they are added fixes the
            // index-to-unit mapping that setUnit and getSettings rely on.
            if (settingsSensor.isCFType())
            {
                cbUnit.Items.Add("counts");
                cbUnit.Items.Add("mg/g");
                lblPresComp.Visible = false;
                cbPresComp.Visible = false;
                // PAM and PAR sensors are also CF types here; they get the extra pulses, samples
                // and DIM panel on top of the CF unit list.
                if (settingsSensor.isPAMType() || settingsSensor.isPARType())
                {
                    panelPAM.Visible = true;
                }
            }
            else if (settingsSensor.isO2TType())
            {
                cbUnit.Items.Add("%O2");
                cbUnit.Items.Add("%sat");
                cbUnit.Items.Add("mg/l");
                lblSens.Visible = false;
                cbSens.Visible = false;
            }
            else if (settingsSensor.isPHType())
            {
                lblSens.Visible = false;
                cbSens.Visible = false;
                lblPresComp.Visible = false;
                cbPresComp.Visible = false;
                cbUnit.Visible = false;
                lblUnit.Visible = false;
            }

            // getSettings may return early after showing a message; the name box is still filled
            // afterwards.
            getSettings();
            txtSensorName.Text = settingsSensor.getName();
        }

        /// <summary>
        /// Maps a unit list index to a "U, n" command and sends it. The sensor's stored unit is
        /// updated before the device confirms, so a rejected reply still leaves the new unit set
        /// locally. For O2 sensors, index 0, 1 and 2 send "U, 1", "U, 2" and "U, 3".
        /// </summary>
        private void setUnit(int UnitIndex)
        {
            string command = "";

            if (settingsSensor.isO2TType())
            {
                if (UnitIndex == 0)
                {
                    command = "U, 1";
                    settingsSensor.setUnit("%O2");
                }
                if (UnitIndex == 1)
                {
                    command = "U, 2";
                    settingsSensor.setUnit("%sat");
                }
                if (UnitIndex == 2)
                {
                    command = "U, 3";
                    settingsSensor.setUnit("mg/l");
                }
                // Only a write or read timeout ends the method early; any other reply text just
                // shows a warning.
                if (command != null)
                {
                    try
                    {
                        settingsSensor.serialPort.WriteLine(command);
                    }
                    catch (TimeoutException)
                    {
                        System.Windows.Forms.MessageBox.Show("Device not responding, please check device");
                        return;
                    }
                    try
                    {
                        string response = settingsSensor.serialPort.ReadLine();
                        // The O2 reply is accepted only if it contains "Unit set to".
                        if (!response.Contains("Unit set to"))
                        {
                            System.Windows.Forms.MessageBox.Show("Setting Unit was not successful.");
                        }
                    }
                    catch (TimeoutException)
                    {
                        System.Windows.Forms.MessageBox.Show("Setting Unit was not successful. Please check device.");
                        return;
                    }
                }
            }

            // For CF sensors, index 0 sends "U, 1" and sets "counts", and index 1 sends "U, 2" and
            // sets "mg/g".
            if (settingsSensor.isCFType())
            {
                if (UnitIndex == 0)
                {
                    command = "U, 1";
                    settingsSensor.setUnit("counts");
                }
                if (UnitIndex == 1)
                {
                    command = "U, 2";
                    settingsSensor.setUnit("mg/g");
                }
                if (command != null)
                {
                    try
                    {
                        settingsSensor.serialPort.WriteLine(command);
                    }
                    catch (TimeoutException)
                    {
                        System.Windows.Forms.MessageBox.Show("Device not responding, please check device");
                        return;
                    }
                    try
                    {
                        // The pause gives the device time to reply before ReadLine starts waiting.
                        System.Threading.Thread.Sleep(100);
                        string response = settingsSensor.serialPort.ReadLine();
                        // Either a "set to" text or a "CK" acknowledgement counts as success for
                        // CF sensors.
                        if (!response.Contains("set to") && !response.Contains("CK"))
                        {
                            System.Windows.Forms.MessageBox.Show("Setting Unit was not successful.");
                        }
                    }
                    catch (TimeoutException)
                    {
                        System.Windows.Forms.MessageBox.Show("Setting Unit was not successful. Please check device.");
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the device's current settings into the controls. Each query is a write followed by
        /// one ReadLine, and any exception shows a message and abandons the rest of the method.
        /// </summary>
        private void getSettings()
        {
            if (settingsSensor.isO2TType())
            {
                // Any unit other than "%O2" or "%sat" selects index 2, the "mg/l" entry.
                if (settingsSensor.getUnit() == "%O2")
                {
                    cbUnit.SelectedIndex = 0;
                }
                else if (settingsSensor.getUnit() == "%sat")
                {
                    cbUnit.SelectedIndex = 1;
                }
                else
                {
                    cbUnit.SelectedIndex = 2;
                }

                try
                {
                    settingsSensor.serialPort.WriteLine("B");
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Device not responding, please check device");
                    return;
                }
                try
                {
                    string response = settingsSensor.serialPort.ReadLine();
                    // The trimmed reply is used directly as the pressure compensation index. For
                    // example, "1\r" trims to "1" and selects "On". A "Command invalid" reply
                    // leaves the selection unchanged.
                    if (response.Trim() != "Command invalid")
                    {
                        cbPresComp.SelectedIndex = Convert.ToInt32(response.Trim());
                    }
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Error getting Pressure Compensation");
                    return;
                }
            }

            if (settingsSensor.isCFType())
            {
                // The same "85" register is read for both kinds of CF sensor. It fills the DIM
                // field for PAM/PAR sensors and the sensitivity list for the others.
                string sensitivityResponse;
                try
                {
                    settingsSensor.serialPort.WriteLine("R:85");
                    sensitivityResponse = settingsSensor.serialPort.ReadLine();
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Error getting Sensitivity");
                    return;
                }

                if (settingsSensor.isPAMType() || settingsSensor.isPARType())
                {
                    string pulsesResponse;
                    try
                    {
                        settingsSensor.serialPort.WriteLine("R:96");
                        pulsesResponse = settingsSensor.serialPort.ReadLine();
                    }
                    catch (Exception)
                    {
                        System.Windows.Forms.MessageBox.Show("Error getting pulses");
                        return;
                    }

                    string samplesResponse;
                    try
                    {
                        settingsSensor.serialPort.WriteLine("R:97");
                        samplesResponse = settingsSensor.serialPort.ReadLine();
                    }
                    catch (Exception)
                    {
                        System.Windows.Forms.MessageBox.Show("Error getting samples");
                        return;
                    }

                    // Convert.ToInt32 accepts the trailing carriage return left by ReadLine. Each
                    // value must fit its control: NumericUpDown rejects a Value outside
                    // Minimum..Maximum, which is 0 to 10 for pulses.
                    nrDIM.Value = Convert.ToInt32(sensitivityResponse);
                    nrPulses.Value = Convert.ToInt32(pulsesResponse);
                    // The samples reply is an index into the list, not a sample count. For
                    // example, a reply of "3" selects "32".
                    cbMeasureSamples.SelectedIndex = Convert.ToInt32(samplesResponse);
                }
                else
                {
                    // These comparisons include the trailing carriage return, so they match only a
                    // reply of exactly "90\r" or "75\r". Any other reply, including a numeric one
                    // in a different format, falls through to index 2 ("High").
                    if (sensitivityResponse == "90\r")
                        cbSens.SelectedIndex = 0;
                    else if (sensitivityResponse == "75\r")
                        cbSens.SelectedIndex = 1;
                    else
                        cbSens.SelectedIndex = 2;

                    // Anything other than "counts" selects "mg/g".
                    if (settingsSensor.getUnit() == "counts")
                    {
                        cbUnit.SelectedIndex = 0;
                    }
                    else
                    {
                        cbUnit.SelectedIndex = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the sensitivity register with the value matching the list index: 0 ("Low") writes
        /// 90, 1 ("Medium") writes 75 and 2 ("High") writes 20. These are the same values
        /// getSettings maps back to indexes.
        /// </summary>
        private void setSensitivity(int SensitivityIndex)
        {
            string command = "";
            if (SensitivityIndex == 0) command = "W:85,90";
            if (SensitivityIndex == 1) command = "W:85,75";
            if (SensitivityIndex == 2) command = "W:85,20";

            try
            {
                settingsSensor.serialPort.WriteLine(command);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Device not responding, please check device");
                return;
            }
            try
            {
                System.Threading.Thread.Sleep(100);
                string response = settingsSensor.serialPort.ReadLine();
                // Success needs "CK" followed by a carriage return somewhere in the reply.
                if (!response.Contains("CK\r"))
                {
                    System.Windows.Forms.MessageBox.Show("Setting sensitivity was not successful.");
                }
            }
            catch (Exception)
            {
                // Unlike the write failure above, a failed confirmation only warns; control
                // returns normally either way.
                System.Windows.Forms.MessageBox.Show("Setting sensitivity was not confirmed. Please check device");
            }
        }

        #region EventHandlers
        /// <summary>
        /// Releases the port opened in Load on every close path, including Escape and the window's
        /// close button.
        /// </summary>
        private void FormSettings_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            settingsSensor.serialPort.Close();
        }

        /// <summary>
        /// Saves in a fixed order: name, pressure compensation, PAM/PAR values or sensitivity, then
        /// unit. Any failure that returns restores the cursor and leaves the dialog and port open
        /// so the user can retry. Only full success closes the port and sets DialogResult to OK,
        /// which closes a modal dialog.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // The unanchored pattern passes if any ASCII letter appears anywhere. For example,
            // "A1" passes and "123" is rejected.
            if (System.Text.RegularExpressions.Regex.IsMatch(txtSensorName.Text.Trim(), "[a-zA-Z]"))
            {
                // The name command is sent only when the trimmed text differs from the current
                // name.
                if (txtSensorName.Text.Trim() != settingsSensor.getName())
                {
                    try
                    {
                        settingsSensor.serialPort.WriteLine("W:32," + txtSensorName.Text.Trim());
                    }
                    catch (TimeoutException)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.MessageBox.Show("Device not responding, please check device");
                        return;
                    }
                    // The local name and the main panel label change right after the write, before
                    // any reply is read.
                    settingsSensor.setName(txtSensorName.Text.Trim());
                    settingsSensor.mainPanel.setLabelNameText(settingsSensor.getName());
                    try
                    {
                        // One reply character is consumed, and a timeout here is ignored, so the
                        // name counts as saved even without an answer.
                        settingsSensor.serialPort.ReadChar();
                    }
                    catch (TimeoutException)
                    {
                    }
                }

                if (settingsSensor.isO2TType())
                {
                    try
                    {
                        // The selected index is sent directly: "Off" sends "B,0" and "On" sends
                        // "B,1".
                        settingsSensor.serialPort.WriteLine("B," + cbPresComp.SelectedIndex);
                    }
                    catch (Exception)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.MessageBox.Show("Device not responding, please check device");
                        return;
                    }
                    try
                    {
                        // The reply is read and discarded so it cannot be mistaken for the answer
                        // to a later command.
                        settingsSensor.serialPort.ReadLine();
                    }
                    catch (Exception)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.MessageBox.Show("Device not responding, please check device");
                        return;
                    }
                }

                if (settingsSensor.isCFType())
                {
                    if (settingsSensor.isPAMType() || settingsSensor.isPARType())
                    {
                        try
                        {
                            // The decimal value is appended as text. For example, 50 sends
                            // "W:85,50". This is the same register that setSensitivity writes for
                            // non-PAM/PAR CF sensors.
                            settingsSensor.serialPort.WriteLine("W:85," + nrDIM.Value);
                            settingsSensor.serialPort.ReadLine();
                        }
                        catch (Exception)
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            System.Windows.Forms.MessageBox.Show("Error saving dim");
                            return;
                        }
                        try
                        {
                            settingsSensor.serialPort.WriteLine("W:96," + nrPulses.Value);
                            settingsSensor.serialPort.ReadLine();
                        }
                        catch (Exception)
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            System.Windows.Forms.MessageBox.Show("Error saving pulses");
                            return;
                        }
                        try
                        {
                            // As with reading, the samples setting is sent as a list index, so
                            // "32" sends "W:97,3".
                            settingsSensor.serialPort.WriteLine("W:97," + cbMeasureSamples.SelectedIndex);
                            settingsSensor.serialPort.ReadLine();
                        }
                        catch (Exception)
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            System.Windows.Forms.MessageBox.Show("Error saving samples");
                            return;
                        }
                    }
                    else
                    {
                        setSensitivity(cbSens.SelectedIndex);
                    }
                }

                // The unit is written only for sensors that are not pH, PAM or PAR. PAM/PAR
                // sensors have unit items in the list, but their unit is never saved.
                if (!settingsSensor.isPHType() && !settingsSensor.isPAMType() && !settingsSensor.isPARType())
                {
                    setUnit(cbUnit.SelectedIndex);
                }

                settingsSensor.serialPort.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show("Sensor name needs to contain atleast one letter.");
            }
        }

        /// <summary>
        /// Every key is marked handled. Escape sets DialogResult to Cancel, which closes a modal
        /// dialog without saving; FormClosing still closes the port.
        /// </summary>
        private void FormSettings_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = true;

            var kc = new System.Windows.Forms.KeysConverter();

            if (kc.ConvertToString(e.KeyData) == "Escape")
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }

        }
        #endregion

        #region Other

        /// <summary>
        /// Disposes the designer component container when one exists, then the base form.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            this.cbSens = new System.Windows.Forms.ComboBox();
            this.lblSens = new System.Windows.Forms.Label();
            this.cbUnit = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtSensorName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbPresComp = new System.Windows.Forms.ComboBox();
            this.lblPresComp = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.panelPAM = new System.Windows.Forms.Panel();
            this.cbMeasureSamples = new System.Windows.Forms.ComboBox();
            this.nrDIM = new System.Windows.Forms.NumericUpDown();
            this.nrPulses = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panelPAM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrDIM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPulses)).BeginInit();
            this.SuspendLayout();
            // 
            // cbSens
            // 
            this.cbSens.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSens.FormattingEnabled = true;
            this.cbSens.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High"});
            this.cbSens.Location = new System.Drawing.Point(127, 66);
            this.cbSens.Name = "cbSens";
            this.cbSens.Size = new System.Drawing.Size(87, 21);
            this.cbSens.TabIndex = 27;
            // 
            // lblSens
            // 
            this.lblSens.AutoSize = true;
            this.lblSens.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblSens.Location = new System.Drawing.Point(124, 53);
            this.lblSens.Name = "lblSens";
            this.lblSens.Size = new System.Drawing.Size(90, 13);
            this.lblSens.TabIndex = 26;
            this.lblSens.Text = "Sensor Sensitivity";
            // 
            // cbUnit
            // 
            this.cbUnit.BackColor = System.Drawing.Color.White;
            this.cbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnit.ForeColor = System.Drawing.Color.Black;
            this.cbUnit.FormattingEnabled = true;
            this.cbUnit.Location = new System.Drawing.Point(12, 66);
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Size = new System.Drawing.Size(77, 21);
            this.cbUnit.TabIndex = 25;
            this.cbUnit.TabStop = false;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblUnit.ForeColor = System.Drawing.Color.White;
            this.lblUnit.Location = new System.Drawing.Point(9, 53);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(62, 13);
            this.lblUnit.TabIndex = 24;
            this.lblUnit.Text = "Sensor Unit";
            // 
            // txtSensorName
            // 
            this.txtSensorName.Location = new System.Drawing.Point(12, 22);
            this.txtSensorName.MaxLength = 15;
            this.txtSensorName.Name = "txtSensorName";
            this.txtSensorName.Size = new System.Drawing.Size(202, 20);
            this.txtSensorName.TabIndex = 28;
            this.txtSensorName.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Sensor Name";
            // 
            // cbPresComp
            // 
            this.cbPresComp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPresComp.FormattingEnabled = true;
            this.cbPresComp.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.cbPresComp.Location = new System.Drawing.Point(127, 66);
            this.cbPresComp.Name = "cbPresComp";
            this.cbPresComp.Size = new System.Drawing.Size(87, 21);
            this.cbPresComp.TabIndex = 27;
            this.cbPresComp.TabStop = false;
            // 
            // lblPresComp
            // 
            this.lblPresComp.AutoSize = true;
            this.lblPresComp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblPresComp.ForeColor = System.Drawing.Color.White;
            this.lblPresComp.Location = new System.Drawing.Point(124, 53);
            this.lblPresComp.Name = "lblPresComp";
            this.lblPresComp.Size = new System.Drawing.Size(81, 13);
            this.lblPresComp.TabIndex = 24;
            this.lblPresComp.Text = "Pressure Comp.";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(130)))), ((int)(((byte)(32)))));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Image = global::FluoMiniSuit.Properties.Resources.save__1_;
            this.btnSave.Location = new System.Drawing.Point(144, 116);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 34);
            this.btnSave.TabIndex = 30;
            this.btnSave.TabStop = false;
            this.btnSave.Text = " Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Location = new System.Drawing.Point(-1, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(236, 32);
            this.label5.TabIndex = 29;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPAM
            // 
            this.panelPAM.Controls.Add(this.cbMeasureSamples);
            this.panelPAM.Controls.Add(this.nrDIM);
            this.panelPAM.Controls.Add(this.nrPulses);
            this.panelPAM.Controls.Add(this.label6);
            this.panelPAM.Controls.Add(this.label4);
            this.panelPAM.Controls.Add(this.label3);
            this.panelPAM.Location = new System.Drawing.Point(2, 42);
            this.panelPAM.Name = "panelPAM";
            this.panelPAM.Size = new System.Drawing.Size(222, 74);
            this.panelPAM.TabIndex = 31;
            this.panelPAM.Visible = false;
            // 
            // cbMeasureSamples
            // 
            this.cbMeasureSamples.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMeasureSamples.FormattingEnabled = true;
            this.cbMeasureSamples.Items.AddRange(new object[] {
            "4",
            "8",
            "16",
            "32",
            "64",
            "128",
            "256"});
            this.cbMeasureSamples.Location = new System.Drawing.Point(130, 17);
            this.cbMeasureSamples.Name = "cbMeasureSamples";
            this.cbMeasureSamples.Size = new System.Drawing.Size(81, 21);
            this.cbMeasureSamples.TabIndex = 8;
            this.cbMeasureSamples.TabStop = false;
            // 
            // nrDIM
            // 
            this.nrDIM.Location = new System.Drawing.Point(73, 51);
            this.nrDIM.Name = "nrDIM";
            this.nrDIM.Size = new System.Drawing.Size(81, 20);
            this.nrDIM.TabIndex = 5;
            this.nrDIM.TabStop = false;
            this.nrDIM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nrPulses
            // 
            this.nrPulses.Location = new System.Drawing.Point(9, 18);
            this.nrPulses.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nrPulses.Name = "nrPulses";
            this.nrPulses.Size = new System.Drawing.Size(81, 20);
            this.nrPulses.TabIndex = 5;
            this.nrPulses.TabStop = false;
            this.nrPulses.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(96, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "DIM";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(129, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Measure Samples";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Fmax Samples (0=auto)";
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(130)))), ((int)(((byte)(32)))));
            this.ClientSize = new System.Drawing.Size(229, 148);
            this.Controls.Add(this.panelPAM);
            this.Controls.Add(this.cbPresComp);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbUnit);
            this.Controls.Add(this.txtSensorName);
            this.Controls.Add(this.lblPresComp);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.cbSens);
            this.Controls.Add(this.lblSens);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSettings_FormClosing);
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSettings_KeyDown);
            this.panelPAM.ResumeLayout(false);
            this.panelPAM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrDIM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPulses)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        /// <summary>
        /// The sensor whose serial port, name, unit and main panel label this dialog reads and
        /// changes.
        /// </summary>
        private Sensor settingsSensor;
        private System.Windows.Forms.ComboBox cbSens;
        private System.Windows.Forms.Label lblSens;
        private System.Windows.Forms.ComboBox cbUnit;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.TextBox txtSensorName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbPresComp;
        private System.Windows.Forms.Label lblPresComp;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelPAM;
        private System.Windows.Forms.ComboBox cbMeasureSamples;
        private System.Windows.Forms.NumericUpDown nrDIM;
        private System.Windows.Forms.NumericUpDown nrPulses;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;

        private System.ComponentModel.IContainer components = null;
    }
}
