using System.Windows.Forms;
using System.Drawing;

namespace FluoMiniSuit
{
    /// <summary>
    /// This class is a extention of a checkbox that has a pointer to its sensor
    /// </summary>
    public class sensorCheckbox
    {
        /// <summary>
        /// Wraps the main check box and an optional secondary one (°C for O2T, µmol for PAR) that
        /// belong to one sensor.
        /// </summary>
        CheckBox checkboxValue;
        CheckBox checkBoxSecondary;
        Sensor sensor;
        bool hasSecondary = false;
        /// <summary>
        /// This constructor takes 6 parameters
        /// </summary>
        /// <param name="name"></param>
        /// <param name="text"></param>
        /// <param name="color"></param>
        /// <param name="sensor"></param>
        public sensorCheckbox(string name, string text, Color color, Sensor sensor, bool iso2t, bool ispar)
        {
            checkboxValue = new CheckBox()
            {
                Name = name,
                Text = text,
                BackColor = Color.White,
                Checked = true,
                AutoSize = true,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.2f),
                ForeColor = color,
                Cursor = Cursors.Hand
            };
            // The non-short-circuit | evaluates both sides; sensor may be null only when a flag is
            // passed. With the flag, the secondary name derives from name; otherwise it derives
            // from the port.
            if ((sensor != null && sensor.isO2TType()) | iso2t) 
            {
                hasSecondary = true;
                checkBoxSecondary = new CheckBox()
                {
                    Name = iso2t == true? name +"°C":sensor.getPort() + "°C",  
                    Text = "°C",
                    BackColor = Color.White,
                    Checked = true,
                    AutoSize = true,
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 8.2f),
                    ForeColor = Color.Red,
                    Cursor = Cursors.Hand
                };
            }
            // This runs after the O2T block, so if both apply, the µmol box replaces the °C box.
            // With neither, GetCheckBoxSecondary returns null.
            if ((sensor != null && sensor.isPARType()) | ispar)
            {
                hasSecondary = true;
                checkBoxSecondary = new CheckBox()
                {
                    Name = ispar == true ? name+"mol" : sensor.getPort() + "mol",
                    Text = "µmol",
                    BackColor = Color.White,
                    Checked = true,
                    AutoSize = true,
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 8.2f),
                    ForeColor = Color.DarkCyan,
                    Cursor = Cursors.Hand
                };
            }
            this.sensor = sensor;
        }
        /// <summary>
        /// This method retuns the value of the checkbox
        /// </summary>
        /// <returns></returns>
        public CheckBox getCheckBox()
        {
            return checkboxValue;
        }

        public CheckBox GetCheckBoxSecondary()
        {
            return checkBoxSecondary;
        }
        /// <summary>
        /// This method returns the name of the checkbox
        /// </summary>
        /// <returns></returns>
        public string getName()
        {
            return checkboxValue.Name;
        }

        /// <summary>
        /// This method sets the name of the checkbox
        /// </summary>
        public void setName(string nm)
        {
            checkboxValue.Name = nm;
        }

        /// <summary>
        /// This method returns the pointer to the sensor
        /// </summary>
        /// <returns></returns>
        public Sensor getSensor()
        {
            return sensor;
        }

        public bool hasSecondaryBox()
        {
            return hasSecondary;
        }
    }
}
