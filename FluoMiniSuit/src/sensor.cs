/*
 * Models one sensor attached over a serial port: its type, display name, serial link and the
 * calibration values that turn raw readings into results. The constructor derives type flags,
 * color and name from the type number and type text, and configures the port without opening it.
 * setSettings must run before any calc method or checkSignal, because they index the settings list
 * it fills. App sensors fill it by reading device memory one position at a time through
 * getSettingsValue, while other sensors only ask the device for their unit. The calc methods then
 * split comma-separated readings, and a settings value decides whether fields are decimal or
 * hexadecimal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using Calculation;
using System.Threading;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;

namespace FluoMiniSuit
{

    /// <summary>
    /// This class describes a sensor
    /// </summary>
    public class Sensor
    {
        string name;
        string port;
        string unit;
        string typename;
        bool isApp = false;
        bool isO2T = false;
        bool isCF = false;
        bool isPH = false;
        bool inGraph = false;
        bool isSeed = false;
        bool isPAM = false;
        bool isPAR = false;
        bool isTemp = false;
        bool canCalibrate = false;
        /// <summary>
        /// Frame delimiters for the device protocol: a read request is STX, a command, a position,
        /// the range byte and ETX.
        /// </summary>
        const char STX = (char)0x02;
        const char ETX = (char)0x03;
        const char range = (char)0x01;
        Color color;
        /// <summary>
        /// Shared calculator for the CF, CF seed, O2T and pH formulas; PAM and temperature are
        /// computed in this class.
        /// </summary>
        Calculation.calculate calc = new Calculation.calculate();
        /// <summary>
        /// Null until setSettings runs. Its length and the meaning of each index differ per sensor
        /// type, as built in setSettings.
        /// </summary>
        List<double> settings;
        public SerialPort serialPort;
        /// <summary>
        /// Null until setCheckbox is called; both setCheckboxText overloads need it set.
        /// </summary>
        public sensorCheckbox checkboxes { get; set; } = null;
        public Series valueSerie { get; set; }
        public Series tempSerie { get; set; }    
        public sensorPanel mainPanel { get; set; }    
        /// <summary>
        /// lists with pam measurments
        /// </summary>
        public List<string> pamMeasurements = new List<string>();
        public List<string> pamMeasurementTimes = new List<string>();

        /// <summary>
        /// This constructor of Sensor takes 4 parameters
        /// </summary>
        /// <param name="pt">Port of sensor</param>
        /// <param name="nr">TypeNR of sensor</param>
        /// <param name="tp">Type of sensor</param>
        /// <param name="deviceName">Name stored in the sensor, or empty</param>
        public Sensor(string pt, string nr, string tp, string deviceName)
        {          
            port = pt;
            string nm = "";
            // The type number picks the flags. PAM (104) and PAR (105) also set isCF, so code that
            // tests isCFType must exclude them where they differ. An unknown number leaves every
            // flag false and the type name empty.
            switch (nr)
            {
                case "300":
                    nm = "O2T";
                    isO2T = true;
                    color = Color.Blue;
                    canCalibrate = true;
                    break;
                case "102":
                case "100":
                    nm = "CF";
                    isCF = true;
                    color = Color.Green;
                    canCalibrate = true;
                    break;
                case "200":
                    nm = "Temp";
                    isTemp = true;
                    color = Color.OrangeRed;
                    break;
                case "103":
                    nm = "CF Seed";
                    isCF = true;
                    isSeed = true;
                    color = Color.Green;
                    canCalibrate = true;
                    break;
                case "104":
                    nm = "PAM";
                    isCF = true;
                    isPAM = true;
                    // The unit starts as % here, and the App path in setSettings sets it to %
                    // again for PAM and PAR.
                    unit = "%";
                    color = Color.Green;
                    break;
                case "105":
                    nm = "PAR";
                    isCF = true;
                    isPAR = true;
                    unit = "%";
                    color = Color.Green;
                    break;
                case "400":
                    nm = "PH";
                    color = Color.FromArgb(255, 195, 53);
                    isPH = true;
                    break;
                default:
                    break;
            }
            // App sensors are the ones setSettings reads calibration from; other types only query
            // their unit.
            if (tp.Contains("APL"))
            {
                nm = nm + " App";
                isApp = true;
            }

            name = nm;
            typename = nm;
            // A non-empty deviceName replaces the display name entirely. Otherwise the name becomes
            // type plus port, e.g. "O2T App (COM3)".
            if (deviceName != "")
            {
                name = deviceName;
            }
            else
            {
                name = name + " (" + port + ")";
            }

           // 19200 baud with 5 s read and write timeouts. ISO-8859-1 maps each byte to one char
           // from 0 to 255, so ReadChar in getSettingsValue yields the raw byte value.
           serialPort = new SerialPort { BaudRate = 19200, PortName = port, ReadTimeout = 5000, 
               WriteTimeout = 5000, Encoding = Encoding.GetEncoding("iso-8859-1") };

            // The port is left closed here; setSettings and GetUnit open it when they need it and
            // close it again.
            serialPort.Close();
        }

        public bool canCalibrateSensor()
        {
            return canCalibrate;
        }
        public void setCheckboxText()
        {
            // Unit %O2 and name "O2T App (COM3)" give "%O2 O2T App (COM3)". A null unit
            // concatenates as empty, which leaves a leading space.
            checkboxes.getCheckBox().Text = unit +" "+ name;
        }

        public void setCheckboxText(string txt)
        {
            checkboxes.getCheckBox().Text = txt;
        }

        public void setCheckbox(sensorCheckbox cb)
        {
            checkboxes = cb;
        }

        public List<double> getSettings()
        {
            return settings;
        }

  

        public string getName()
        {
            return name;
        }
        public void setName(string nm)
        {
            name = nm;
        }

        public string getPort()
        {
            return port;
        }

        public string getTypeName()
        {
            return typename;
        }

        public string getUnit()
        {
            return unit;
        }

        public Color getColor()
        {
            return color;
        }

        public void setUnit(string u)
        {
            unit = u;
        }

        public bool isAppType()
        {
            return isApp;
        }

        public bool isO2TType()
        {
            return isO2T;
        }
        public bool isCFType()
        {
            return isCF;
        }

        public bool isPHType()
        {
            return isPH;
        }

        public bool isSeedType()
        {
            return isSeed;
        }
        public bool isPAMType()
        {
            return isPAM;
        }

        public bool isPARType()
        {
            return isPAR;
        }

        public bool isTempType()
        {
            return isTemp;
        }

        public bool isInGraph()
        {
            return inGraph;
        }
        public void setInGraph(bool value)
        {
            inGraph = value;
        }

        /// <summary>
        /// calculates output for cf seed
        /// </summary>
        /// <param name="output"></param>
        /// <returns></returns>
        public Tuple<double, double> calcCFseed(string output)
        {
            // Passes the whole settings list, so setSettings must already have filled it in the CF
            // layout; seed sensors take that branch too.
            return calc.calcCFseed(settings, output);
        }
        /// <summary>
        /// calculates the output for cf
        /// </summary>
        /// <param name="output"></param>
        /// <returns></returns>
        public Tuple<double, double> calcCF(string output)
        {
            return calc.calcCF(settings, output);
        }
        /// <summary>
        /// calculates the output for oxygen
        /// </summary>
        /// <param name="output"></param>
        /// <returns></returns>
        public Tuple<double, double, double, double, double, double, double> calcOxy_Temp(string output)
        {
            // Relies on the O2T settings layout built in setSettings.
            return calc.calcOxy_Temp(settings, output);
        }
        /// <summary>
        /// calculates the output for ph
        /// </summary>
        /// <param name="output"></param>
        /// <returns></returns>
        public Tuple<double, bool> calcPH(string output)
        {
            return calc.calc_PH(settings, output);
        }
        /// <summary>
        /// calculates the output for pam
        /// </summary>
        /// <param name="output"></param>
        /// <returns></returns>
        public Tuple<double, double, double, int, string[]> calcPAM(string output)
        {
            // format: Fo, Fm, -9999,0000,0000,0000,0000,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,0.6 ,-9999,0000,0000,0000,0000,0000,0000,0000,0000,0000,0000,0000,0000,0000,0000,0000,0000,-9999,0000,-9999
            string[] splitCode = output.Split(',');
            // Fo comes from field 0, or from field 1 for PAR sensors.
            double Fo;
            double Fm;
            int foIndex = 0;
            if (isPARType())
            {
                foIndex = 1;
            }
            // Fm is the last field, unless the last field contains a decimal point, in which case
            // Fm is the field before it. For example, a reading ending ",3E8,0.6" takes 3E8 as Fm.
            int fmFromEnd = 1;
            if (splitCode.Last().Contains('.'))
            {
                fmFromEnd = 2;
            }
            // In the PAM and PAR layout settings[0] is the STX position value. A value of 68 means
            // the fields are decimal; anything else means hexadecimal, where "3E8" parses to 1000.
            if (settings[0] == 68.0)
            {
                Fo = Convert.ToDouble(splitCode[foIndex]);
                Fm = Convert.ToDouble(splitCode[splitCode.Length - fmFromEnd]);
            }
            else
            {
                Fo = Int64.Parse(splitCode[foIndex], System.Globalization.NumberStyles.HexNumber);
                Fm = Int64.Parse(splitCode[splitCode.Length - fmFromEnd], System.Globalization.NumberStyles.HexNumber);
            }
            // Percentage ratio: Fo 200 and Fm 1000 give 100*800/1000 = 80. Because this is double
            // division, an Fm of 0 gives Infinity or NaN instead of throwing.
            double PAM = 100*(Fm - Fo) / Fm;

            return Tuple.Create(Fo, Fm, PAM, splitCode.Length - fmFromEnd, splitCode);           
        }
        /// <summary>
        /// calculates the output for temp
        /// </summary>
        /// <param name="output"></param>
        /// <returns></returns>
        public double calcTemp(string output)
        {
            // format: Tcode, V1 TA(Tcode), TB(Tcode), V2 TA(Toffset), TB(Toffset)           
            double TA, TB, Toffset;
            // Fixed quadratic coefficients applied to the ratio Xi below.
            double TConstA = -531.3733, TConstB = 2444.4831, TConstC = -2709.3432;
            string[] splitCode = output.Split(',');
            double tcode = Convert.ToDouble(splitCode[16]);
            // Index 3 chooses between decimal and hexadecimal fields in the same way calcPAM does.
            if (settings[3] == 68.0)
            {
                TA = Convert.ToDouble(splitCode[4]);   // this is T0: starting point
                TB = Convert.ToDouble(splitCode[5]);   // this is T1: c
                Toffset = Convert.ToDouble(splitCode[6]);        
            }
            else
            {
                TA = Int64.Parse(splitCode[4], System.Globalization.NumberStyles.HexNumber);
                TB = Int64.Parse(splitCode[5], System.Globalization.NumberStyles.HexNumber);
                Toffset = Int64.Parse(splitCode[6], System.Globalization.NumberStyles.HexNumber);
            }
            double TOffsetConverted = (TB - TA);
            // The bias depends linearly on the raw TB−TA span. A span of 1000 gives −0.403 +
            // 6.077513 = 5.674513, so the corrected span is 994.325487.
            double newcfactor = -0.000403 * TOffsetConverted + 6.077513; 
            TOffsetConverted = TB - TA - newcfactor; // remove factor bias
           
            double eend = Toffset - TA;  /* op quotiënt ingaf, maar is eigenlijk verschil, door substractie!!*/
            // With that corrected span and a Toffset−TA of 2000, Xi is about 0.497. If Toffset
            // equals TA, this division yields Infinity or NaN.
            double Xi = TOffsetConverted / eend;
            // A quadratic in Xi, shifted by settings[1] and scaled by settings[0], which are
            // gamma2/10 and gamma1/100 in the temperature layout.
            double TintemperD = ((TConstC + TConstB * Xi + TConstA * Xi * Xi + settings[1]) * settings[0]);
            // A raw span under 200 forces the result to 0, whatever the formula gave.
            if((TB - TA) < 200)
            {
                TintemperD = 0;
            }

            return TintemperD;
        }

        public void setSettings()
        {
            // App sensors read their calibration bytes from the device. All other sensors only ask
            // for their unit through GetUnit and leave settings null.
            if (isApp == true)
            {
                if (serialPort.IsOpen == false)
                    serialPort.Open();

                if (isO2TType())
                {
                    // Each getSettingsValue call is one request and reply on the open port, so the
                    // reads run strictly in sequence, and a timed-out read contributes 0.
                    double delta1 = getSettingsValue("@");
                    double delta2 = getSettingsValue("E");
                    // Sign bytes: a value of 45 negates the magnitude read just before it.
                    int dSign = getSettingsValue("D");
                    if (dSign == 45)
                    {
                        delta2 *= -1;
                    }
                    double A = getSettingsValue("A");
                    double gamma2 = getSettingsValue("G");
                    int gSign = getSettingsValue("F");
                    if (gSign == 45)
                    {
                        gamma2 *= -1;
                    }
                    double usercalByte = getSettingsValue("k");
                    double airdef = getSettingsValue("M");
                    double factor = getSettingsValue("i");
                    double addon = getSettingsValue("j");

                    // O2T layout: 0 delta1/100, 1 delta2/100, 2 A/100, 3 gamma2/10, 4 airdef*4, 5
                    // airdef*4/2.3, 6 usercalByte/10, 7 factor*100+addon (factor 2 and addon 5
                    // give 205), then 8 unit code, 9 zero, 10 port number, 11 STX value, which
                    // checkSignal tests.
                    List<double> value = new List<double> { delta1 / 100, delta2 / 100, A / 100, gamma2 / 10, airdef * 4, airdef * 4 / 2.3, usercalByte / 10, factor * 100 + addon };

                    // Unit code: %O2 or unset gives 1 (unset also sets unit to %O2), %sat gives 2
                    // and mg/l gives 3.
                    if (unit == null)
                    {
                        value.Add(1);
                        unit = "%O2";
                    }
                    else if (unit == "%sat")
                    {
                        value.Add(2);
                    }
                    else if (unit == "mg/l")
                    {
                        value.Add(3);
                    }
                    else
                    {
                        value.Add(1);
                    }

                    value.Add(0);
                    value.Add(Convert.ToDouble(getPort().Substring(3)));
                    value.Add(getSettingsValue(Convert.ToString(STX)));
                    settings = value;
                }
                else if (isCFType() && !isPARType())
                {
                    // PAR also reports CF, so the enclosing test keeps it out of this branch and
                    // sends it to its own branch below; PAM stays here.
                    if (isPAM)
                    {
                        unit = "%";
                        // PAM layout: 0 the STX value, which calcPAM compares with 68, then the
                        // values at positions U, ` and a.
                        List<double> value = new List<double> { getSettingsValue(Convert.ToString(STX)), getSettingsValue("U"),
                            getSettingsValue("`"), getSettingsValue("a") };
                        settings = value;
                    }
                    else
                    {
                        double delta2 = getSettingsValue("E");
                        int dSign = getSettingsValue("D");
                        if (dSign == 45)
                        {
                            delta2 *= -1;
                        }
                        double delta1 = getSettingsValue("@");
                        double usercalpoint = getSettingsValue("L");
                        double usercalconc = getSettingsValue("M");
                        int userbyte = getSettingsValue("U");

                        // CF layout: 0 delta1/100, 1 delta2/100, 2 usercalpoint, 3 usercalconc*40,
                        // 4 unit code, 5 zero, 6 port number, 7 userbyte, 8 STX value.
                        List<double> value = new List<double> { delta1 / 100, delta2 / 100, usercalpoint, usercalconc * 40 };

                        // Unit code: counts gives 1. mg/g, unset or anything else gives 2, and
                        // unset also sets unit to mg/g.
                        if (unit == null)
                        {
                            value.Add(2);
                            unit = "mg/g";
                        }
                        else if (unit == "counts")
                        {
                            value.Add(1);
                        }
                        else
                        {
                            value.Add(2);
                        }

                        value.Add(0);
                        value.Add(Convert.ToDouble(getPort().Substring(3)));
                        value.Add(userbyte);
                        value.Add(getSettingsValue(Convert.ToString(STX)));

                        settings = value;
                    }

                }
                else if (isPHType())
                {
                    if (unit == null)
                    {
                        unit = "pH";
                    }
                    double delta2 = getSettingsValue("E");
                    int dSign = getSettingsValue("D");
                    if (dSign == 45)
                    {
                        delta2 *= -1;
                    }
                    double delta1 = getSettingsValue("@");
                    double airdef = getSettingsValue("M");
                    // The pH layout puts the STX value first, then delta1/100, delta2/100,
                    // airdef*4 and airdef*4/2.3.
                    List<double> value = new List<double> { getSettingsValue(Convert.ToString(STX)), delta1 / 100, delta2 / 100, airdef * 4, airdef * 4 / 2.3 };
                    settings = value;
                }
                else if (isTempType())
                {
                    double gamma1 = getSettingsValue("A");
                    double gamma2 = getSettingsValue("G");
                    int gSign = getSettingsValue("F");
                    if (gSign == 45)
                    {
                        gamma2 *= -1;
                    }
                    // Temp layout: 0 gamma1/100, 1 gamma2/10, 2 the unit slot 1, then the STX
                    // value, so index 3 is the value calcTemp compares with 68.
                    List<double> value = new List<double> { gamma1 / 100, gamma2 / 10  };
                    value.Add(1);
                    if (unit == null)
                    {
                        unit = "°C";
                    }
                    value.Add(getSettingsValue(Convert.ToString(STX)));
                    settings = value;
                }
                else if(isPARType())       
                {
                    unit = "%";
                    // Same four-value layout as PAM, so calcPAM reads settings[0] the same way for
                    // both.
                    List<double> value = new List<double> { getSettingsValue(Convert.ToString(STX)), getSettingsValue("U"),
                            getSettingsValue("`"), getSettingsValue("a") };
                    settings = value;
                }
                // The port is closed only after every read of the chosen branch, so the whole
                // sequence shares one open session.
                serialPort.Close();
            }
            else
            {
                GetUnit();
            }
        }
        /// <summary>
        /// Sends a read request for one position and returns the middle of three reply chars, taken
        /// as the stored byte. A write timeout is only logged and the read still runs. A read
        /// timeout returns 0, the same result as a stored 0.
        /// </summary>
        private int getSettingsValue(string position)
        {
            try
            {
                // The position is one char, so "@" gives the frame STX, R, @, range byte, ETX.
                serialPort.Write(STX + "R" + position + range + ETX);
            }
            catch (TimeoutException)
            {
                Console.WriteLine("Exception write getsettingsvalue");
            }
            try
            {
                int[] chars = new int[3];
                for (int i = 0; i < chars.Length; i++)
                {
                    chars[i] = serialPort.ReadChar();
                }
                return chars[1];
            }
            catch (TimeoutException)
            {
                Console.WriteLine("Exception read getsettingsvalue");
                return 0;
            }
        }

        public void writeEeprom(string point, double value)
        {
            try
            {
                // point must be a single-character string; otherwise Convert.ToChar throws a
                // FormatException that the timeout catches here do not handle.
                char c1 = Convert.ToChar(point);

                // Only the integer part of the magnitude is kept, and the byte cast below keeps
                // its low 8 bits, so −12.7 becomes 12 and 300 becomes 44.
                char c2 = Convert.ToChar((int)Math.Abs(value));

                byte[] b = { (byte)STX, 0x57, (byte)c1, (byte)range, (byte)c2, 0xFF, (byte)ETX };
                // Waits one second before sending. The port must already be open, because this
                // method never opens it.
                System.Threading.Thread.Sleep(1000);
                serialPort.Write(b, 0, b.Length);
            }
            catch (TimeoutException)
            {
                Console.WriteLine("timeout at writeeeprom1");
            }

            try
            {
                // Reads and discards one reply char; a timeout here is only logged.
                serialPort.ReadChar();
            }
            catch (TimeoutException)
            {
                Console.WriteLine("timeout at writeeeprom2");
            }
        }
        /// <summary>
        /// Asks the device for its unit with a U line and maps the reply text onto unit. On a
        /// timeout or an unrecognised reply, unit keeps its old value. The port is closed on every
        /// path that returns normally.
        /// </summary>
        private void GetUnit()
        {
            if (serialPort.IsOpen == false)
                serialPort.Open();

            try
            {
                serialPort.WriteLine("U");
            }
            catch(TimeoutException)
            {
                serialPort.Close();
                return;
            }
            string output;
            try
            {
                output = serialPort.ReadLine();
            }
            catch (TimeoutException)
            {
                serialPort.Close();
                return;
            }
            if (isO2T)
            {
                // The checks run in the order O2, %sat, mg/l, so a reply that contains both O2 and
                // %sat yields %O2.
                bool O2 = output.Contains("O2");
                bool sat = output.Contains("%sat");
                bool mg_l = output.Contains("mg/l");
               
                if (O2 == true || sat == true || mg_l == true)

                {
                    if (O2 == true)
                    {
                        unit = "%O2";
                    }
                    else if (sat == true)
                    {
                        unit = "%sat";
                    }
                    else
                    {
                        unit = "mg/l";
                    }
                }
                else
                    serialPort.Close();
            }
            else if (isCF)
            {
                // This branch covers every CF-type sensor, including PAM and PAR, and counts wins
                // over mg/g when both appear.
                bool counts = output.Contains("counts");
                bool mg_g = output.Contains("mg/g");
                if (counts == true || mg_g == true)
                {
                    if (counts == true)
                    {
                        unit = "counts";
                    }
                    else
                    {
                        unit = "mg/g";
                    }
                }
                else
                    serialPort.Close();
            }
            else if (isPH)
            {
                bool pH = output.Contains("pH");
                bool ratio = output.Contains("Ratio");

                if (pH == true || ratio == true)
                {
                    if (pH == true)
                    {
                        unit = "pH";
                    }
                    else
                        unit = "Ratio";
                }
                else
                    serialPort.Close();
            }
            // Recognised replies leave the port open up to this point; this final close covers
            // them.
            if (serialPort.IsOpen == true)
            {
                serialPort.Close();
            }
        }

        public bool checkSignal(string output)
        {
            // double check the reading, ex. 300296976,300535508,0,300291471,300291487,300291492,300296990
            double H = 0, K = 0, F = 0, G = 0;
            string[] splitCode = output.Split(',');
            // Uses the O2T layout, where index 11 is the STX value; 68 means decimal fields,
            // anything else hexadecimal.
            if (settings[11] == 68.0)
            {
                H = Convert.ToDouble(splitCode[4]);
                K = Convert.ToDouble(splitCode[5]);
                F = Convert.ToDouble(splitCode[1]);
                G = Convert.ToDouble(splitCode[2]);
            }
            else
            {
                H = Int64.Parse(splitCode[4], System.Globalization.NumberStyles.HexNumber);
                K = Int64.Parse(splitCode[5], System.Globalization.NumberStyles.HexNumber);
                F = Int64.Parse(splitCode[1], System.Globalization.NumberStyles.HexNumber);
                G = Int64.Parse(splitCode[2], System.Globalization.NumberStyles.HexNumber);
            }
            // Returns true when either span is at most 1000. In the sample reading, fields 4 and 5
            // give 300291492 − 300291487 = 5, so it returns true; a negative span also counts.
            if ((K - H) <= 1000 || (G - F) <= 1000)
            {
                return true;
            }
            else
                return false;
        }
    }
}
