/*
 * Lets the user edit a connected sensor's name and calibration in a modal settings dialog. On load
 * it opens the sensor's serial port, reads values from getSettings, scales them into the up-down
 * controls, and shows or hides controls according to the sensor type (O2T, CF, PAM/PAR, pH or
 * temperature). On save it sends a changed name over the port one character at a time. It then
 * writes each value with writeEeprom and stores the same value, scaled back, into the settings
 * array. The port opened in Load is closed on save and again in FormClosing.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using FluoMiniSuit.Properties;

namespace FluoMiniSuit
{
    public partial class FormSettingsApp : Form
    {
        /// <summary>
        /// Sensor whose serial port and settings array this form reads and writes; Load, Save and
        /// FormClosing all use it.
        /// </summary>
        Sensor settingsSensor;

        /// <summary>
        /// Only stores the sensor; the serial port stays closed until Load runs.
        /// </summary>
        public FormSettingsApp(Sensor sendedSensor)
        {
            
            InitializeComponent();
            settingsSensor = sendedSensor;
        }


        private void FormSettingsApp_Load(object sender, EventArgs e)
        {
            // Opened here so the name and EEPROM writes in btnSave_Click have an open port.
            settingsSensor.serialPort.Open();
            txtSensorName.Text = settingsSensor.getName();
            if (settingsSensor.isO2TType())
            {
                // Stored units are 1-based while combo indices are 0-based, so the unit index is
                // reduced by one when selected below.
                int unitS = (int) settingsSensor.getSettings()[8];
                int prescompS = (int) settingsSensor.getSettings()[9];
                cbPresComp.SelectedIndex = prescompS;
                // Calibration values are shown multiplied by 100, or by 10 for the temperature
                // offset; for example a stored offset of 2.5 at index 3 shows as 25, and Save
                // divides it back to 2.5.
                nrSlope1.Value = (decimal)settingsSensor.getSettings()[0] * 100;
                nrOffset1.Value = (decimal)settingsSensor.getSettings()[1] * 100;
                nrOffsetTemp.Value = (decimal)settingsSensor.getSettings()[3] * 10;
                nrSlopeTemp.Value = (decimal)settingsSensor.getSettings()[2] * 100;
                cbUnit.Items.Add("%O2");
                cbUnit.Items.Add("%sat");
                cbUnit.Items.Add("mg/l");
                lblSens.Visible = false;
                cbSens.Visible = false;
                cbUnit.SelectedIndex = unitS - 1;
            }
            else if (settingsSensor.isCFType())
            {
                // PAM and PAR sensors show only the panel, which covers the calibration controls
                // and holds DIM, pulse count and sample-count index from settings 1 to 3.
                if (settingsSensor.isPAMType() || settingsSensor.isPARType())
                {
                    panelPAM.Visible = true;
                    nrDIM.Value = (int)settingsSensor.getSettings()[1];
                    nrPulses.Value = (int)settingsSensor.getSettings()[2];
                    cbMeasureSamples.SelectedIndex = (int)settingsSensor.getSettings()[3];

                }
                else
                {
                   
                    lblOffset1.Text = "Offset CF (/100)";
                    lblSlope1.Text = "Slope CF (/100)";
                    lblOffsetTemp.Visible = false;
                    lblSlopeTemp.Visible = false;
                    nrSlopeTemp.Visible = false;
                    nrOffsetTemp.Visible = false;
                    // For plain CF sensors, index 4 holds the unit and index 7 holds the
                    // sensitivity code.
                    int unitS = (int)settingsSensor.getSettings()[4];
                    int sensS = (int)settingsSensor.getSettings()[7];
                    nrOffset1.Value = (decimal)settingsSensor.getSettings()[1] * 100;
                    nrSlope1.Value = (decimal)settingsSensor.getSettings()[0] * 100;
                    cbUnit.Items.Add("counts");
                    cbUnit.Items.Add("mg/g");
                    lblPresComp.Visible = false;
                    cbPresComp.Visible = false;
                    cbUnit.SelectedIndex = unitS-1;
                    // Maps the stored sensitivity code to the combo: 90 selects Low, 75 Medium and
                    // 20 High; any other code leaves nothing selected.
                    if (sensS == 90)
                    {
                        cbSens.SelectedIndex = 0;
                    }
                    else if (sensS == 75)
                    {
                        cbSens.SelectedIndex = 1;
                    }
                    else if (sensS == 20)
                    {
                        cbSens.SelectedIndex = 2;
                    }
                }
            }
            else if (settingsSensor.isPHType())
            {
                lblOffset1.Text = "Offset pH";
                lblSlope1.Text = "Slope pH";
                lblOffsetTemp.Visible = false;
                lblSlopeTemp.Visible = false;
                nrSlopeTemp.Visible = false;
                nrOffsetTemp.Visible = false;
                // pH keeps its slope at index 1 and offset at index 2, one place later than the
                // other types; Save shifts its indices the same way.
                nrOffset1.Value = (decimal)settingsSensor.getSettings()[2] * 100;
                nrSlope1.Value = (decimal)settingsSensor.getSettings()[1] * 100;
                lblSens.Visible = false;
                cbSens.Visible = false;
                lblPresComp.Visible = false;
                cbPresComp.Visible = false;
                lblUnit.Visible = false;
                cbUnit.Visible = false;
            }
            else if (settingsSensor.isTempType())
            {
                lblOffset1.Text = "Offset Temp";
                lblSlope1.Text = "Slope Temp";
                lblOffsetTemp.Visible = false;
                lblSlopeTemp.Visible = false;
                nrSlopeTemp.Visible = false;
                nrOffsetTemp.Visible = false;
                // The temperature offset is scaled by 10, not 100, matching the division by 10 in
                // Save.
                nrOffset1.Value = (decimal)settingsSensor.getSettings()[1] * 10;
                nrSlope1.Value = (decimal)settingsSensor.getSettings()[0] * 100;
                lblSens.Visible = false;
                cbSens.Visible = false;
                lblUnit.Visible = false;
                cbUnit.Visible = false;
                lblPresComp.Visible = false;
                cbPresComp.Visible = false;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {

            Cursor = Cursors.WaitCursor;
            // The name is only sent when the edited text differs from the sensor's current name.
            if (txtSensorName.Text != settingsSensor.getName())
            {
                try
                {
                    // Always sends exactly 15 characters: text longer than that is cut, and
                    // shorter text is padded with spaces, so "Lab" is followed by 12 spaces.
                    char[] nameToSave = new char[15];
                    char[] txtChars = txtSensorName.Text.Trim().ToCharArray();

                    for (int i = 0; i < nameToSave.Length; i++) // 15
                    {
                        if (i < txtChars.Length)
                           nameToSave[i] = txtChars[i]; // Grava o texto do campo nos respetivos caracteres
                        else
                           nameToSave[i] = ' '; // Preenche os caracteres restantes com espaços   
                     }
                        // Characters go to consecutive addresses starting at 32, so a 15-character
                        // name fills addresses 32 to 46.
                        int cIndex = 32;
                      
                        foreach(char c in nameToSave)
                        {
                            // One frame per character, carrying the address and the character
                            // byte; the 100 ms pause before each write spaces out the frames.
                            byte[] charToSend = {0x02, 0x57, (byte)cIndex, 0x01, (byte)c, 0xFF, 0x03 };
                            Thread.Sleep(100);
                            settingsSensor.serialPort.Write(charToSend, 0, charToSend.Length);
                            cIndex++;
                            
                        }
                  

                }
                catch (Exception)
                {
                    // A failed write aborts the whole save, leaving the port open and the dialog
                    // open.
                    Cursor = Cursors.Default;
                    MessageBox.Show("Device not responding, please check device");
                    return;
                }



                try
                {
                    // Waits for one reply character before updating the name in memory; if the
                    // read times out, the device may still hold the new name but getName keeps the
                    // old one.
                    settingsSensor.serialPort.ReadChar();
                    settingsSensor.setName(txtSensorName.Text.Trim());
                }
                catch (TimeoutException)
                {
                }
            }
            if (settingsSensor.isTempType())
            {
            // Temperature sensors write slope and offset under the A, G and F keys used for the
            // O2T temperature pair; G gets the offset's magnitude and F gets a sign code.
            settingsSensor.writeEeprom("A", Convert.ToDouble(nrSlope1.Value));
            settingsSensor.getSettings()[0] = Convert.ToDouble(nrSlope1.Value) / 100;
            settingsSensor.writeEeprom("G", Math.Abs(Convert.ToDouble(nrOffset1.Value)));
            settingsSensor.getSettings()[1] = Convert.ToDouble(nrOffset1.Value) / 10;
            // Negative offsets send 45 and zero or positive ones send 43, because only the
            // absolute value was written under G.
            if (Convert.ToDouble(nrOffset1.Value) < 0)
            {
                settingsSensor.writeEeprom("F", 45);
            }
            else
            {
                settingsSensor.writeEeprom("F", 43);
            }
            }
            else
            {
            if (settingsSensor.isO2TType())
                {
                    // Pressure compensation is only stored in the settings array here; no
                    // writeEeprom call sends it.
                    settingsSensor.getSettings()[9] = cbPresComp.SelectedIndex;

                    settingsSensor.writeEeprom("A", Convert.ToDouble(nrSlopeTemp.Value));
                    settingsSensor.getSettings()[2] = Convert.ToDouble(nrSlopeTemp.Value) / 100;
                    settingsSensor.writeEeprom("G", Math.Abs(Convert.ToDouble(nrOffsetTemp.Value)));
                    settingsSensor.getSettings()[3] = Convert.ToDouble(nrOffsetTemp.Value) / 10;
                    if (Convert.ToDouble(nrOffsetTemp.Value) < 0)
                    {
                        settingsSensor.writeEeprom("F", 45);
                    }
                    else
                    {
                        settingsSensor.writeEeprom("F", 43);
                    }

                    // Converts the 0-based combo index back to the 1-based stored unit; index 2 or
                    // any other value falls through to mg/l.
                    int unitedit = cbUnit.SelectedIndex+1;
                    settingsSensor.getSettings()[8] = unitedit;
                    
                    if (unitedit == 1)
                    {
                        settingsSensor.setUnit("%O2");
                    }
                    else if (unitedit == 2)
                    {
                        settingsSensor.setUnit("%sat");
                    }
                    else
                    {
                        settingsSensor.setUnit("mg/l");
                    }


                }


                if (settingsSensor.isCFType())
                {
                    if (settingsSensor.isPAMType() || settingsSensor.isPARType())
                    {
                        settingsSensor.writeEeprom("U", Convert.ToDouble(nrDIM.Value));
                        settingsSensor.getSettings()[1] = Convert.ToDouble(nrDIM.Value);

                        // DIM, pulse count and sample-count index go to keys U, ` and a, and are
                        // stored unscaled at settings 1, 2 and 3.
                        settingsSensor.writeEeprom("`", Convert.ToDouble(nrPulses.Value));
                        settingsSensor.getSettings()[2] = Convert.ToDouble(nrPulses.Value);

                        settingsSensor.writeEeprom("a", cbMeasureSamples.SelectedIndex);
                        settingsSensor.getSettings()[3] = cbMeasureSamples.SelectedIndex;
                    }
                    else
                    {
                        // Reverses the Load mapping; with no sensitivity selected, 0 is written
                        // and stored.
                        int sensS = 0;
                        if (cbSens.SelectedIndex == 0)
                        {
                            {
                                sensS = 90;
                            }
                        }
                        else if (cbSens.SelectedIndex == 1)
                        {
                            sensS = 75;
                        }
                        else if (cbSens.SelectedIndex == 2)
                        {
                            sensS = 20;
                        }
                        settingsSensor.getSettings()[7] = sensS;
                        settingsSensor.writeEeprom("U", sensS);

                        // Any unit other than 2 is treated as counts.
                        int unitedit = cbUnit.SelectedIndex+1;
                        settingsSensor.getSettings()[4] = unitedit;
                        if (unitedit == 2)
                        {
                            settingsSensor.setUnit("mg/g");
                        }
                        else
                        {
                            settingsSensor.setUnit("counts");
                        }
                    }
                }
            

        // Runs for every sensor except PAM, PAR and the temperature sensor, whose single slope and
        // offset were already written with "A", "G" and "F" above.
        if (!settingsSensor.isPAMType() && !settingsSensor.isPARType())
            {
                // The two indices select where slope and offset go in the settings array: slope at
                // 0 and offset at 1, or 1 and 2 for pH.
                int ajuste=0;// deslocamento para formar o array
                int ajuste2 = 1;// deslocamento para formar o array
                if (settingsSensor.isPHType())
                {
                    ajuste++;
                    ajuste2++;
                }

            double a = Convert.ToDouble(nrOffset1.Value);
            // As with G/F, E gets the magnitude and D the sign code, 45 for negative and 43
            // otherwise; for example -150 writes 150 to E, 45 to D and -1.5 to the array.
            settingsSensor.writeEeprom("E", Math.Abs(a));
            settingsSensor.getSettings()[ajuste2] = a / 100;
            if (a < 0)
            {
                settingsSensor.writeEeprom("D", 45);
            }
            else
            {
                settingsSensor.writeEeprom("D", 43);
            }

            double b = Convert.ToDouble(nrSlope1.Value);
            // The slope is written as entered, sign included, with no separate sign code.
            settingsSensor.writeEeprom("@", b);       
            settingsSensor.getSettings()[ajuste] = b / 100;
            }
        }
            settingsSensor.serialPort.Close();
            Cursor = Cursors.Default;
            // Setting DialogResult closes a modal form, which also runs FormClosing.
            DialogResult = DialogResult.OK;
        }

        private void FormSettingsApp_FormClosing(object sender, FormClosingEventArgs e)
        {
           // Runs on every close path, Save, Escape or the title-bar button, so the port opened in
           // Load is released.
           settingsSensor.serialPort.Close();
           

        }

   
        private void FormSettingsApp_KeyDown(object sender, KeyEventArgs e)
        {
            // Converts the key to its name and compares it with "Escape"; a Cancel result closes
            // the dialog without saving.
            e.Handled = true;
            KeysConverter kc = new KeysConverter();

            string result = kc.ConvertToString(e.KeyData);
            if (result == "Escape")
            {
                DialogResult = DialogResult.Cancel;
            }
           
        }

    }
}
