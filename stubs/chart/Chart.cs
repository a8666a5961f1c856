// A stand-in for the chart control of System.Windows.Forms.DataVisualization, which Mono
// doesn't implement (it throws NotImplementedException when a chart area is added). It has only
// the members this program uses, and it draws every series as a line with square markers.

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line }

    public enum MarkerStyle { None, Square }

    public enum ChartValueType { Auto, Int32, Double }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
    }

    public class TickMark
    {
        public double Interval { get; set; }
    }

    public class Axis
    {
        /// <summary>
        /// Crossing is never read. The x axis is always drawn at y = 0, whereas the library places
        /// it where Crossing says.
        /// </summary>
        public double Crossing { get; set; } = double.NaN;
        public double Interval { get; set; }
        public double Minimum { get; set; } = double.NaN;
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class DataPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        // Y arrives as int or as a signed string such as "+4" or "-12".
        public int AddXY(object xValue, object yValue)
        {
            Add(new DataPoint
            {
                X = Convert.ToDouble(xValue, CultureInfo.InvariantCulture),
                Y = Convert.ToDouble(yValue, CultureInfo.InvariantCulture)
            });
            return Count - 1;
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        /// <summary>
        /// Stored but never read. Points are placed by their X here, whereas the library puts
        /// indexed points at successive positions.
        /// </summary>
        public bool IsXValueIndexed { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class ChartAreaCollection : List<ChartArea> { }

    public class LegendCollection : List<Legend> { }

    // The program fills and swaps series from a worker thread, so changes are locked and
    // the repaint is sent to the control's own thread.
    public class SeriesCollection : List<Series>
    {
        private readonly Chart owner;

        internal SeriesCollection(Chart owner) { this.owner = owner; }

        public new void Add(Series item)
        {
            lock (this) base.Add(item);
            owner.Repaint();
        }

        public new void Clear()
        {
            lock (this) base.Clear();
            owner.Repaint();
        }

        internal Series[] Snapshot()
        {
            lock (this) return ToArray();
        }
    }

    /// <summary>
    /// Draws no legend, labels or grid lines, whatever Legends or MajorGrid.Enabled say, and draws
    /// every series as a line. The library's Chart draws legends, labels and enabled grids.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette =
            { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.Crimson, Color.Purple };

        public Chart()
        {
            Series = new SeriesCollection(this);
            BackColor = Color.White;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public SeriesCollection Series { get; }

        public void BeginInit() { }
        public void EndInit() { Repaint(); }

        internal void Repaint()
        {
            if (!IsHandleCreated || IsDisposed) return;
            if (InvokeRequired) BeginInvoke((MethodInvoker)Invalidate);
            else Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Series[] all = Series.Snapshot();

            // Ranges over every point; y always takes in 0 so the zero line is shown.
            double minX = double.MaxValue, maxX = double.MinValue, minY = 0, maxY = 0;
            foreach (Series s in all)
                foreach (DataPoint p in s.Points.ToArray())
                {
                    minX = Math.Min(minX, p.X); maxX = Math.Max(maxX, p.X);
                    minY = Math.Min(minY, p.Y); maxY = Math.Max(maxY, p.Y);
                }
            if (minX > maxX) { minX = 0; maxX = 1; }
            ChartArea area = ChartAreas.Count > 0 ? ChartAreas[0] : null;
            // A set Minimum can only widen the range here. The library starts the axis at exactly
            // that value even when points lie below it.
            if (area != null && !double.IsNaN(area.AxisX.Minimum)) minX = Math.Min(minX, area.AxisX.Minimum);
            if (maxX <= minX) maxX = minX + 1;
            if (maxY <= minY) maxY = minY + 1;

            const int margin = 12;
            float left = margin, top = margin;
            float w = Math.Max(1, Width - 2 * margin), h = Math.Max(1, Height - 2 * margin);
            Func<double, float> px = x => left + (float)((x - minX) / (maxX - minX) * w);
            Func<double, float> py = y => top + (float)((maxY - y) / (maxY - minY) * h);

            // Axes: the y axis at the left edge, the x axis where y = 0.
            float zeroY = py(0);
            g.DrawLine(Pens.Black, left, top, left, top + h);
            g.DrawLine(Pens.Black, left, zeroY, left + w, zeroY);
            double tick = area != null && area.AxisX.Interval > 0 ? area.AxisX.Interval : 0;
            if (tick > 0)
                for (double x = minX; x <= maxX; x += tick)
                    g.DrawLine(Pens.Black, px(x), zeroY, px(x), zeroY + 4);

            for (int i = 0; i < all.Length; i++)
            {
                Series s = all[i];
                DataPoint[] pts = s.Points.ToArray();
                if (pts.Length == 0) continue;
                Color c = s.Color.IsEmpty ? Palette[i % Palette.Length] : s.Color;
                using (Pen pen = new Pen(c, 2))
                using (Brush brush = new SolidBrush(c))
                {
                    PointF[] screen = new PointF[pts.Length];
                    for (int k = 0; k < pts.Length; k++)
                        screen[k] = new PointF(px(pts[k].X), py(pts[k].Y));
                    if (screen.Length > 1) g.DrawLines(pen, screen);
                    if (s.MarkerStyle == MarkerStyle.Square)
                        foreach (PointF p in screen)
                            g.FillRectangle(brush, p.X - 3, p.Y - 3, 6, 6);
                }
            }
        }
    }
}
