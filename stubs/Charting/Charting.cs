// STAND-IN for System.Windows.Forms.DataVisualization.Charting, the chart control of the .NET Framework
// (assembly System.Windows.Forms.DataVisualization). Mono's copy of that assembly throws NotImplementedException as
// soon as a chart area or a series is added, so no VALMETRA panel holding a chart could be created under Mono.
// This assembly (Charting.StandIn) declares, in the same namespace, only the members VALMETRA calls. It keeps what
// the code sets and draws each chart area plainly: background, grid lines, strip lines, every enabled series as a
// polyline scaled to its axes (Minimum/Maximum, or the data's range while they are NaN), border, axis lines and
// axis labels. No legends, titles, tick marks, palettes, scale breaks, zooming or chart types other than lines.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    #region Enums

    public enum ChartColorPalette { None, Grayscale }
    public enum SeriesChartType { Line, FastLine }
    public enum ChartDashStyle { NotSet, Dot, Solid }
    public enum ChartValueType { Auto, Double }
    public enum DateTimeIntervalType { Auto, Number }
    public enum TickMarkStyle { OutsideArea, InsideArea }
    public enum StartFromZero { Auto, Yes }
    public enum BreakLineStyle { Ragged, Wave }

    #endregion

    #region Chart

    public class Chart : Control, ISupportInitialize
    {
        private readonly ChartRoot root;
        private bool repaintPending;

        public Chart()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            root = new ChartRoot(this);
            ChartAreas = new ChartNamedElementCollection<ChartArea>(root);
            Series = new ChartNamedElementCollection<Series>(root);
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        public ChartColorPalette Palette { get; set; }
        public Color BorderlineColor { get; set; }
        public int BorderlineWidth { get; set; } = 1;

        public void BeginInit() { }
        public void EndInit() { }

        // Many points change between two paints: ask for one repaint only.
        internal void Changed()
        {
            if (repaintPending) return;
            repaintPending = true;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            repaintPending = false;
            base.OnPaint(e);
            int count = ChartAreas.Count;
            for (int i = 0; i < count; i++)
            {
                ChartArea area = ChartAreas[i];
                ElementPosition pos = area.Position;
                RectangleF r = pos.Auto
                    ? new RectangleF(0, Height * i / (float)count, Width, Height / (float)count)
                    : new RectangleF(Width * pos.X / 100f, Height * pos.Y / 100f, Width * pos.Width / 100f, Height * pos.Height / 100f);
                area.Paint(e.Graphics, Rectangle.Round(r));
            }
        }

        private sealed class ChartRoot : ChartElement
        {
            private readonly Chart chart;
            internal ChartRoot(Chart chart) { this.chart = chart; }
            internal override Chart Chart => chart;
        }
    }

    public abstract class ChartElement
    {
        internal ChartElement Parent;
        internal virtual Chart Chart => Parent?.Chart;
        internal void Changed() => Chart?.Changed();
    }

    public abstract class ChartNamedElement : ChartElement
    {
        public string Name { get; set; } = "";
    }

    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        private readonly ChartElement owner;
        internal ChartElementCollection(ChartElement owner) { this.owner = owner; }

        protected override void InsertItem(int index, T item) { item.Parent = owner; base.InsertItem(index, item); owner.Changed(); }
        protected override void SetItem(int index, T item) { item.Parent = owner; base.SetItem(index, item); owner.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Changed(); }
        protected override void ClearItems() { base.ClearItems(); owner.Changed(); }
    }

    public class ChartNamedElementCollection<T> : ChartElementCollection<T> where T : ChartNamedElement
    {
        internal ChartNamedElementCollection(ChartElement owner) : base(owner) { }

        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                    if (item.Name == name) return item;
                throw new ArgumentException("No chart element is named '" + name + "'.");
            }
        }
    }

    #endregion

    #region ChartArea and axes

    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this, true);
            AxisY = new Axis(this, false);
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public ChartDashStyle BorderDashStyle { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();

        // The enabled series drawn in this area.
        internal IEnumerable<Series> SeriesHere()
        {
            Chart chart = Chart;
            if (chart == null) yield break;
            foreach (Series s in chart.Series)
                if (s.Enabled && s.ChartArea == Name) yield return s;
        }

        internal void Paint(Graphics g, Rectangle r)
        {
            // room for the labels: below for X, to the left and half a line above and below for Y
            int labelHeight = AxisX.LabelStyle.Enabled ? AxisX.LabelStyle.Font.Height : 0;
            int labelWidth = AxisY.LabelStyle.Enabled ? (int)g.MeasureString("0000", AxisY.LabelStyle.Font).Width : 0;
            int halfLine = AxisY.LabelStyle.Enabled ? AxisY.LabelStyle.Font.Height / 2 : 0;
            Rectangle plot = new Rectangle(r.X + labelWidth, r.Y + halfLine, r.Width - labelWidth,
                                           r.Height - halfLine - Math.Max(labelHeight, halfLine));
            if (plot.Width < 2 || plot.Height < 2) return;

            AxisX.Scale(plot.Left, plot.Right - 1);
            AxisY.Scale(plot.Bottom - 1, plot.Top);

            if (!BackColor.IsEmpty)
                using (Brush b = new SolidBrush(BackColor)) g.FillRectangle(b, plot);

            GraphicsState state = g.Save();
            g.SetClip(plot);
            foreach (Axis axis in new[] { AxisX, AxisY })
            {
                double major = axis.MajorInterval(axis.MajorGrid);
                axis.PaintGrid(g, plot, axis.MinorGrid, axis.MinorGrid.Interval > 0 ? axis.MinorGrid.Interval : major / 5);
                axis.PaintGrid(g, plot, axis.MajorGrid, major);
            }
            foreach (Axis axis in new[] { AxisX, AxisY })
                foreach (StripLine strip in axis.StripLines)
                    strip.Paint(g, axis, plot);
            foreach (Series s in SeriesHere())
                s.Paint(g, AxisX, AxisY);
            g.Restore(state);

            if (BorderDashStyle != ChartDashStyle.NotSet && !BorderColor.IsEmpty)
                using (Pen pen = new Pen(BorderColor)) g.DrawRectangle(pen, plot.X, plot.Y, plot.Width - 1, plot.Height - 1);
            AxisX.PaintLineAndLabels(g, plot);
            AxisY.PaintLineAndLabels(g, plot);
        }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class Axis : ChartElement
    {
        private readonly bool isX;
        private double minimum = double.NaN, maximum = double.NaN, interval;
        private double low, high, origin, scale;      // set by Scale() for one paint

        internal Axis(ChartArea area, bool isX)
        {
            Parent = area;
            this.isX = isX;
            StripLines = new ChartElementCollection<StripLine>(this);
        }

        /// <summary>The set minimum, or while it is NaN the one worked out from the data.</summary>
        public double Minimum { get { return double.IsNaN(minimum) ? Range()[0] : minimum; } set { minimum = value; Changed(); } }
        /// <summary>The set maximum, or while it is NaN the one worked out from the data.</summary>
        public double Maximum { get { return double.IsNaN(maximum) ? Range()[1] : maximum; } set { maximum = value; Changed(); } }
        public double Interval { get { return interval; } set { interval = value; Changed(); } }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsLabelAutoFit { get; set; } = true;
        public bool IsReversed { get; set; }
        public bool IsStartedFromZero { get; set; } = true;
        public int LabelAutoFitMaxFontSize { get; set; } = 10;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public double LogarithmBase { get; set; } = 10;
        public Grid MajorGrid { get; } = new Grid { Enabled = true };
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark { Enabled = true };
        public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public ChartElementCollection<StripLine> StripLines { get; }
        public Font TitleFont { get; set; }
        public Color TitleForeColor { get; set; } = Color.Black;
        public StringAlignment TitleAlignment { get; set; } = StringAlignment.Center;

        // { minimum, maximum } of the axis: what is set, the rest from the points of the area's enabled series.
        private double[] Range()
        {
            double lo = minimum, hi = maximum;
            if (double.IsNaN(lo) || double.IsNaN(hi))
            {
                double dataLo = double.PositiveInfinity, dataHi = double.NegativeInfinity;
                ChartArea area = (ChartArea)Parent;
                foreach (Series s in area.SeriesHere())
                    foreach (DataPoint p in s.Points)
                    {
                        double v = isX ? p.X : p.Y;
                        if (p.IsEmpty || double.IsNaN(v)) continue;
                        dataLo = Math.Min(dataLo, v);
                        dataHi = Math.Max(dataHi, v);
                    }
                if (dataLo > dataHi) { dataLo = 0; dataHi = 1; }
                if (!isX && IsStartedFromZero) { dataLo = Math.Min(dataLo, 0); dataHi = Math.Max(dataHi, 0); }
                if (dataLo == dataHi) { dataLo -= 1; dataHi += 1; }
                if (!isX)
                {   // round a value axis outwards to whole steps, as the real chart does
                    double step = NiceStep(dataHi - dataLo);
                    dataLo = Math.Floor(dataLo / step) * step;
                    dataHi = Math.Ceiling(dataHi / step) * step;
                }
                if (double.IsNaN(lo)) lo = double.IsNaN(hi) ? dataLo : Math.Min(dataLo, hi - 1);
                if (double.IsNaN(hi)) hi = Math.Max(dataHi, lo + 1);
            }
            if (hi <= lo) hi = lo + 1;
            return new[] { lo, hi };
        }

        private static double NiceStep(double range)
        {
            double step = Math.Pow(10, Math.Floor(Math.Log10(range / 5)));
            double ratio = range / 5 / step;
            return ratio >= 5 ? step * 5 : ratio >= 2 ? step * 2 : step;
        }

        // Fixes the range for this paint and maps it onto the pixels from..to.
        internal void Scale(float from, float to)
        {
            double[] range = Range();
            low = range[0];
            high = range[1];
            if (IsReversed) { float t = from; from = to; to = t; }
            origin = from;
            scale = (to - from) / (high - low);
        }

        internal float ToPixel(double value) => (float)Math.Max(-1e6, Math.Min(1e6, origin + (value - low) * scale));

        internal double MajorInterval(Grid grid) =>
            grid.Interval > 0 ? grid.Interval : Interval > 0 ? Interval : NiceStep(high - low);

        internal void PaintGrid(Graphics g, Rectangle plot, Grid grid, double step)
        {
            if (!grid.Enabled || !(step > 0) || (high - low) / step > (isX ? plot.Width : plot.Height) / 2) return;
            using (Pen pen = new Pen(grid.LineColor, grid.LineWidth))
                for (double v = Math.Ceiling(low / step - 1e-9) * step; v <= high + 1e-9; v += step)
                {
                    float p = ToPixel(v);
                    if (isX) g.DrawLine(pen, p, plot.Top, p, plot.Bottom);
                    else g.DrawLine(pen, plot.Left, p, plot.Right, p);
                }
        }

        internal void PaintLineAndLabels(Graphics g, Rectangle plot)
        {
            if (!LineColor.IsEmpty)
                using (Pen pen = new Pen(LineColor))
                    if (isX) g.DrawLine(pen, plot.Left, plot.Bottom - 1, plot.Right - 1, plot.Bottom - 1);
                    else g.DrawLine(pen, plot.Left, plot.Top, plot.Left, plot.Bottom - 1);
            double step = MajorInterval(MajorGrid);
            if (!LabelStyle.Enabled || (high - low) / step > (isX ? plot.Width : plot.Height) / 10) return;
            Font font = LabelStyle.Font;
            using (Brush brush = new SolidBrush(LabelStyle.ForeColor))
                for (double v = Math.Ceiling(low / step - 1e-9) * step; v <= high + 1e-9; v += step)
                {
                    string text = Math.Round(v, 6).ToString("0.##");
                    SizeF size = g.MeasureString(text, font);
                    float p = ToPixel(v);
                    if (isX) g.DrawString(text, font, brush, p - size.Width / 2, plot.Bottom);
                    else g.DrawString(text, font, brush, plot.Left - size.Width, p - size.Height / 2);
                }
        }
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public Font Font { get; set; } = Control.DefaultFont;
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public double Interval { get; set; } = double.NaN;
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
    }

    public class TickMark : Grid
    {
        public DateTimeIntervalType IntervalType { get; set; }
        public TickMarkStyle TickMarkStyle { get; set; }
        public float Size { get; set; } = 1;
    }

    public class AxisScaleBreakStyle
    {
        public BreakLineStyle BreakLineStyle { get; set; }
        public int CollapsibleSpaceThreshold { get; set; } = 25;
        public Color LineColor { get; set; } = Color.Black;
        public StartFromZero StartFromZero { get; set; }
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; } = true;
    }

    public class StripLine : ChartElement
    {
        private Color backColor;
        private double interval, intervalOffset, stripWidth;

        public Color BackColor { get { return backColor; } set { backColor = value; Changed(); } }
        public double Interval { get { return interval; } set { interval = value; Changed(); } }
        public double IntervalOffset { get { return intervalOffset; } set { intervalOffset = value; Changed(); } }
        public double StripWidth { get { return stripWidth; } set { stripWidth = value; Changed(); } }
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;

        // One band from IntervalOffset, or with an Interval one band every Interval from the axis minimum on;
        // a band is at least one pixel wide.
        internal void Paint(Graphics g, Axis axis, Rectangle plot)
        {
            if (BackColor.IsEmpty || StripWidth < 0) return;
            double low = axis.Minimum, high = axis.Maximum;
            if (Interval > 0 && (high - low) / Interval > 2000) return;
            double v = Interval > 0 ? low + IntervalOffset : IntervalOffset;
            using (Brush brush = new SolidBrush(BackColor))
                do
                {
                    float a = axis.ToPixel(v), b = axis.ToPixel(v + StripWidth);
                    float start = Math.Min(a, b), size = Math.Max(1, Math.Abs(b - a));
                    if (axis == ((ChartArea)axis.Parent).AxisX) g.FillRectangle(brush, start, plot.Top, size, plot.Height);
                    else g.FillRectangle(brush, plot.Left, start, plot.Width, size);
                    v += Interval;
                } while (Interval > 0 && v < high);
        }
    }

    #endregion

    #region Series and points

    public class Series : ChartNamedElement
    {
        private bool enabled = true;

        public Series() { Points = new DataPointCollection(this); }

        public DataPointCollection Points { get; }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public string CustomProperties { get; set; } = "";
        public DataPointCustomProperties EmptyPointStyle { get; } = new DataPointCustomProperties();
        public Font Font { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public Color LabelForeColor { get; set; } = Color.Black;
        public ChartValueType YValueType { get; set; }
        public int YValuesPerPoint { get; set; } = 1;

        // A polyline through the points; an empty point breaks it.
        internal void Paint(Graphics g, Axis x, Axis y)
        {
            var line = new List<PointF>(Points.Count);
            using (Pen pen = new Pen(Color.IsEmpty ? Color.Gray : Color, BorderWidth))
            {
                if (BorderDashStyle == ChartDashStyle.Dot) pen.DashStyle = DashStyle.Dot;
                foreach (DataPoint p in Points)
                {
                    if (!p.IsEmpty && !double.IsNaN(p.Y))
                        line.Add(new PointF(x.ToPixel(p.X), y.ToPixel(p.Y)));
                    else
                        DrawLine(g, pen, line);
                }
                DrawLine(g, pen, line);
            }
        }

        private static void DrawLine(Graphics g, Pen pen, List<PointF> line)
        {
            if (line.Count > 1) g.DrawLines(pen, line.ToArray());
            line.Clear();
        }
    }

    public class DataPointCustomProperties
    {
        public Color LabelForeColor { get; set; } = Color.Black;
    }

    public class DataPoint : ChartElement
    {
        private bool isEmpty;
        internal double X, Y;

        public DataPoint(double xValue, double yValue) { X = xValue; Y = yValue; }

        public bool IsEmpty { get { return isEmpty; } set { isEmpty = value; Changed(); } }

        public void SetValueY(double yValue) { Y = yValue; Changed(); }
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        internal DataPointCollection(Series series) : base(series) { }

        public void AddXY(double xValue, double yValue) => Add(new DataPoint(xValue, yValue));

        // Points added by Y alone stand at 1, 2, 3 ... along X, as in the real chart.
        public void AddY(double yValue) => Add(new DataPoint(Count + 1, yValue));
    }

    #endregion
}
