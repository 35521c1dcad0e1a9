// Stand-in for System.Windows.Forms.DataVisualization.Charting, compiled only off Windows: Mono's
// assembly of that name is not implemented. It holds only the members this project calls, and the
// Chart paints each enabled series as a plain polyline scaled to all the points it shows.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Line
    }

    public class ChartArea
    {
        public string Name { get; set; }
    }

    public class DataPointCollection
    {
        internal List<double[]> xy = new List<double[]>();
        internal Series series;

        public void AddXY(object xValue, params object[] yValue)
        {
            double x = xValue is DateTime ? ((DateTime)xValue).ToOADate() : Convert.ToDouble(xValue);
            xy.Add(new double[] { x, Convert.ToDouble(yValue[0]) });
            series.chart?.Invalidate();
        }
    }

    public class Series
    {
        bool enabled = true;
        internal Chart chart;

        public Series()
        {
            Points = new DataPointCollection { series = this };
        }

        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public DataPointCollection Points { get; private set; }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                chart?.Invalidate();
            }
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        internal Chart chart;

        public Series this[string name]
        {
            get { return this.First(s => s.Name == name); }
        }

        protected override void InsertItem(int index, Series item)
        {
            item.chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }
    }

    public class Chart : Control
    {
        static readonly Color[] palette = { Color.Green, Color.Blue, Color.Red, Color.DarkOrange, Color.Purple, Color.Teal };

        public Chart()
        {
            ChartAreas = new Collection<ChartArea>();
            Series = new SeriesCollection { chart = this };
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public Collection<ChartArea> ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle area = Rectangle.Inflate(ClientRectangle, -10, -10);
            e.Graphics.DrawRectangle(Pens.Gray, area);
            List<Series> shown = Series.Where(s => s.Enabled && s.Points.xy.Count > 1).ToList();
            List<double[]> all = shown.SelectMany(s => s.Points.xy).ToList();
            if (all.Count == 0)
            {
                return;
            }
            double minX = all.Min(p => p[0]), rangeX = all.Max(p => p[0]) - minX;
            double minY = all.Min(p => p[1]), rangeY = all.Max(p => p[1]) - minY;
            if (rangeY == 0)
            {
                minY -= 1;
                rangeY = 2;
            }
            foreach (Series s in shown)
            {
                PointF[] line = s.Points.xy.Select(p => new PointF(
                    area.Left + (float)(rangeX == 0 ? 0.5 : (p[0] - minX) / rangeX) * area.Width,
                    area.Bottom - (float)((p[1] - minY) / rangeY) * area.Height)).ToArray();
                using (Pen pen = new Pen(s.Color.IsEmpty ? palette[Series.IndexOf(s) % palette.Length] : s.Color, 2))
                {
                    e.Graphics.DrawLines(pen, line);
                }
            }
        }
    }
}
