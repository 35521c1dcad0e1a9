using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace FluoMiniSuit
{
    /// <summary>
    /// Shows one curve for every stored PAM or PAR reading of a sensor: its fields from Fo to Fm.
    /// </summary>
    public partial class FormPAMCurve : Form
    {
        Sensor sensor;

        public FormPAMCurve(Sensor curveSensor)
        {
            InitializeComponent();
            sensor = curveSensor;
            Text = sensor.getName();
        }

        private void FormPAMCurve_Load(object sender, EventArgs e)
        {
            // The main window goes on adding readings, each before its time, so the times are
            // copied first and every copied time has its reading.
            List<string> times = new List<string>(sensor.pamMeasurementTimes);
            List<string> readings = new List<string>(sensor.pamMeasurements);
            // Fo stands at field 1 for PAR, as calcPAM reads it.
            int fo = sensor.isPARType() ? 1 : 0;
            for (int i = 0; i < times.Count; i++)
            {
                var pam = sensor.calcPAM(readings[i]);
                Series curve = new Series { Name = times[i], ChartType = SeriesChartType.Line };
                for (int field = fo; field <= pam.Item4; field++)
                {
                    double point;
                    if (sensor.getSettings()[0] == 68.0)
                    {
                        point = Convert.ToDouble(pam.Item5[field]);
                    }
                    else
                    {
                        point = Int64.Parse(pam.Item5[field], System.Globalization.NumberStyles.HexNumber);
                    }
                    curve.Points.AddXY(field - fo, point);
                }
                chart1.Series.Add(curve);
            }
        }
    }
}
