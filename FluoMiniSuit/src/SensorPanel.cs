/*
 * Builds one fixed-size row of controls that shows a sensor's name and latest readings, with
 * layout and colors chosen from the sensor's type flags. The constructor assembles the whole row.
 * The owner places the panel that getPanel returns and later pushes new text through the set
 * methods, which run each update on the thread that owns the label. PAM and PAR rows also get a
 * button that opens a curve form for the same sensor on a thread of its own.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

namespace FluoMiniSuit
{
    public class sensorPanel
    {
        /// <summary>
        /// Row container of 319 by 54. Every child sits at y 2 and is 50 high, so the children
        /// differ only in x position and width.
        /// </summary>
        Panel mainPanel = new Panel()
        {
            Size = new Size(319, 54),
            BackgroundImage = FluoMiniSuit.Properties.Resources.panelBackground,
            ForeColor = Color.White,
        };
        /// <summary>
        /// Name column. The constructor shrinks its default width of 238 when extra columns need
        /// room, so in every layout the last column ends at x 317.
        /// </summary>
        Label labelName = new Label()
        {
            AutoSize= false,
            TextAlign = ContentAlignment.MiddleCenter,
            Size = new Size(238, 50),
            Font = new Font("Sans Serif", 10, FontStyle.Regular),
            BackColor = Color.FromArgb(64, 64, 64),
            Location = new System.Drawing.Point(0, 2),
        };
        Label labelUnit1 = new Label()
        {
            AutoSize = false,
            TextAlign = ContentAlignment.MiddleCenter,
            Size = new Size(79, 50),
            Font = new Font("Sans Serif", 10, FontStyle.Regular),
            Location = new System.Drawing.Point(238, 2),
        };
        /// <summary>
        /// Secondary value column, added to the panel only for O2T and PAR sensors. Its default x
        /// of 171 fits the O2T layout, where the name column is cut to 171 wide.
        /// </summary>
        Label labelUnit2 = new Label()
        {
            AutoSize = false,
            TextAlign = ContentAlignment.MiddleCenter,
            Size = new Size(67, 50),
            BackColor = Color.OrangeRed,
            Font = new Font("Sans Serif", 10, FontStyle.Regular),
            Location = new System.Drawing.Point(171, 2),
            Text ="",

        };
        Sensor sensor;
        public sensorPanel(Sensor sensor)
        {
            this.sensor = sensor;
            // Control names come from the port, so port COM3 gives the names COM3, "COM3 value1"
            // and "COM3 value2".
            mainPanel.Name = sensor.getPort();
            labelName.Name = sensor.getPort();
            labelName.Text = sensor.getName();
            labelUnit2.Name = sensor.getPort() + " value2";
            labelUnit2.Text = "0 °C";
            labelUnit1.Name = sensor.getPort() + " value1";
            labelUnit1.Text = "0 " + sensor.getUnit();
            // Only the first matching type sets the primary column color. PAR sensors also report
            // as CF, so they get the CF green.
            if(sensor.isO2TType() == true)
            {
                // O2T layout: name from 0 to 171, temperature from 171 to 238, primary value from
                // 238 to 317.
                labelName.Size = new Size(171, 50);
                labelUnit1.BackColor = Color.DodgerBlue;
            }
            else if(sensor.isCFType() == true || sensor.isPARType() == true)
            {
                labelUnit1.BackColor = Color.LimeGreen;
            }
            else if(sensor.isPHType() == true)
            {
                labelUnit1.BackColor = Color.FromArgb(255, 195, 53);
            }
            else if(sensor.isTempType() == true)
            {
                labelUnit1.BackColor = Color.OrangeRed;
            }

            // if pam madh curve button
            if (sensor.isPAMType() == true)
            {
                // PAM layout: name from 0 to 208, value from 208 to 287, a one-pixel white divider
                // at 286, then the 30-wide curve button from 287 to 317.
                labelName.Size = new Size(208, 50);
                labelUnit1.Location = new System.Drawing.Point(208, 2);
                Button btnCurve = new Button()
                {
                    Size = new Size(30, 50),
                    Location = new System.Drawing.Point(287, 2),
                    Image = FluoMiniSuit.Properties.Resources.business_statistics_curve_line_graphic,
                    ImageAlign = ContentAlignment.MiddleCenter,
                    FlatStyle = FlatStyle.Flat,
                    BackColor = Color.LimeGreen,
                    Cursor = Cursors.Hand,
                    Visible = true,
                    Name = sensor.getPort()
                };
                btnCurve.Click += btnCurve_Click;
                btnCurve.FlatAppearance.BorderSize = 0;
                Label line = new Label()
                {
                    Size = new Size(1, 50),
                    Location = new System.Drawing.Point(286, 2),
                    BackColor = Color.White,
                };
                mainPanel.Controls.Add(line);
                mainPanel.Controls.Add(btnCurve);
            }
            if(sensor.isPARType() == true)
            {
                // PAR layout: name from 0 to 141, secondary value from 141 to 208, primary value
                // from 208 to 287, then the same divider and curve button as PAM.
                labelUnit2.Name = sensor.getPort() + " value2";
                labelUnit2.Text = "0 µmol";
                labelUnit2.BackColor = Color.DarkCyan;
                labelUnit2.Location = new System.Drawing.Point(141, 2);
                labelName.Size = new Size(141, 50);
                labelUnit1.Location = new System.Drawing.Point(208, 2);
                Button btnCurve = new Button()
                {
                    Size = new Size(30, 50),
                    Location = new System.Drawing.Point(287, 2),
                    Image = FluoMiniSuit.Properties.Resources.business_statistics_curve_line_graphic,
                    ImageAlign = ContentAlignment.MiddleCenter,
                    FlatStyle = FlatStyle.Flat,
                    BackColor = Color.LimeGreen,
                    Cursor = Cursors.Hand,
                    Visible = true,
                    Name = sensor.getPort()
                };
                btnCurve.Click += btnCurve_Click;
                btnCurve.FlatAppearance.BorderSize = 0;
                Label line = new Label()
                {
                    Size = new Size(1, 50),
                    Location = new System.Drawing.Point(286, 2),
                    BackColor = Color.White,
                };
                mainPanel.Controls.Add(line);
                mainPanel.Controls.Add(btnCurve);
            }


            mainPanel.Controls.Add(labelName);
            mainPanel.Controls.Add(labelUnit1);

            // labelUnit2 is always created but is only shown for the two types that carry a second
            // reading.
            if (sensor.isO2TType() == true || sensor.isPARType() == true)
            {
                mainPanel.Controls.Add(labelUnit2);
            }
        }

        public void btnCurve_Click(object sender, EventArgs e)
        {
            // The curve form runs its own message loop on a new thread, so opening it does not
            // hold up the caller's UI thread. Focus then returns to the name label.
            Thread newThread = new Thread(startCurve);
            newThread.Start();
            labelName.Focus();
        }

        private void startCurve()
        {
            // Application.Run blocks this worker thread until the curve form closes.
            Application.Run(new FormPAMCurve(sensor));
        }

        public Panel getPanel()
        {
            return mainPanel;
        }

        public void setLabelNameText(string name)
        {
            // Invoke runs the update on the label's owning thread and waits for it, so these
            // setters can be called from a non-UI thread. The label must already have a window
            // handle.
            labelName.Invoke((MethodInvoker)delegate { labelName.Text = name; });
        }

        public void setLabel1Text(string text)
        {
            labelUnit1.Invoke((MethodInvoker)delegate { labelUnit1.Text = text; });
        }

        public void setLabel2Text(string text)
        {
            labelUnit2.Invoke((MethodInvoker)delegate { labelUnit2.Text = text; });
        }
    }
}
