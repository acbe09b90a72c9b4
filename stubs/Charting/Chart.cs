// Stand-in for the Windows Forms chart control (System.Windows.Forms.DataVisualization.Charting),
// which Mono does not provide. It holds only the types and members the program uses, keeps what is
// stored in them, and paints plainly: each visible series as a polyline in its colour within the
// axis minimum/maximum, and each horizontal line annotation as a line.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum SeriesChartType { FastLine }
    public enum LabelMarkStyle { None }

    public interface INamed
    {
        string Name { get; }
    }

    public class NamedCollection<T> : Collection<T> where T : class, INamed
    {
        public T this[string name]
        {
            get
            {
                var item = this.FirstOrDefault(i => i.Name == name);
                if (item == null) throw new ArgumentException("No element named " + name);
                return item;
            }
        }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
        internal Action Changed;
    }

    public class ChartAreaCollection : NamedCollection<ChartArea> { }
    public class LegendCollection : NamedCollection<Legend> { }
    public class SeriesCollection : NamedCollection<Series> { }
    public class AnnotationCollection : NamedCollection<Annotation> { }
    public class CustomLabelsCollection : Collection<CustomLabel> { }
    public class DataPointCollection : NamedCollection<DataPoint> { }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            Action invalidate = () => Invalidate();
            ChartAreas.Changed = Legends.Changed = Annotations.Changed = invalidate;
            Series.Changed = () =>
            {
                foreach (var series in Series) series.Points.Changed = invalidate;
                invalidate();
            };
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public AnnotationCollection Annotations { get; } = new AnnotationCollection();

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Legends, axis labels, custom labels and major grid lines are never drawn here, only
        /// stored. The library's chart draws all of these.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0) return;
            var area = ChartAreas[0];
            var p = area.InnerPlotPosition;
            var plot = p.Auto ? new RectangleF(Width * 0.1f, Height * 0.05f, Width * 0.85f, Height * 0.85f)
                              : new RectangleF(Width * p.X / 100, Height * p.Y / 100, Width * p.Width / 100, Height * p.Height / 100);
            var g = e.Graphics;
            g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);
            Func<double, float> toY = y => plot.Bottom - (float)((Math.Max(area.AxisY.Minimum, Math.Min(area.AxisY.Maximum, y)) - area.AxisY.Minimum)
                                                                  / (area.AxisY.Maximum - area.AxisY.Minimum) * plot.Height);
            Func<double, float> toX = x => plot.X + (float)((x - area.AxisX.Minimum) / (area.AxisX.Maximum - area.AxisX.Minimum) * plot.Width);
            var old_clip = g.Clip;
            g.SetClip(plot);
            foreach (var series in Series)
            {
                using (var pen = new Pen(series.Color.IsEmpty ? Color.Black : series.Color))
                {
                    for (int i = 1; i < series.Points.Count; i++)
                    {
                        if (series.Points[i - 1].IsEmpty || series.Points[i].IsEmpty) continue;
                        g.DrawLine(pen, toX(i - 1), toY(series.Points[i - 1].YValues[0]), toX(i), toY(series.Points[i].YValues[0]));
                    }
                }
            }
            foreach (var line in Annotations.OfType<HorizontalLineAnnotation>())
            {
                using (var pen = new Pen(line.LineColor, line.LineWidth))
                {
                    if (line.LineDashStyle == ChartDashStyle.Dash) pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    if (line.LineDashStyle == ChartDashStyle.Dot) pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    g.DrawLine(pen, plot.Left, toY(line.Y), plot.Right, toY(line.Y));
                }
            }
            g.Clip = old_clip;
        }
    }

    public class ChartArea : INamed
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class Axis
    {
        /// <summary>
        /// In this stub Minimum defaults to 0 and Maximum to 100. The library's axis defaults both
        /// to NaN and takes its limits from the data.
        /// </summary>
        public double Minimum { get; set; }
        public double Maximum { get; set; } = 100;
        public double Interval { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public CustomLabelsCollection CustomLabels { get; } = new CustomLabelsCollection();
    }

    public class Grid
    {
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class LabelStyle
    {
        public Font Font { get; set; }
    }

    public class CustomLabel
    {
        public CustomLabel(double fromPosition, double toPosition, string text, int rowIndex, LabelMarkStyle markStyle)
        {
            FromPosition = fromPosition;
            ToPosition = toPosition;
            Text = text;
            RowIndex = rowIndex;
            LabelMark = markStyle;
        }
        public double FromPosition { get; set; }
        public double ToPosition { get; set; }
        public string Text { get; set; }
        public int RowIndex { get; set; }
        public LabelMarkStyle LabelMark { get; set; }
    }

    public class Legend : INamed
    {
        public string Name { get; set; }
    }

    public class Series : INamed
    {
        public string Name { get; set; }
        public string Legend { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint : INamed
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }
        public string Name { get; set; }
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public bool IsEmpty { get; set; }
    }

    public abstract class Annotation : INamed
    {
        public string Name { get; set; }
        public string ClipToChartArea { get; set; }
        public Axis AxisY { get; set; }
        public double Y { get; set; }
        public Color LineColor { get; set; }
        public int LineWidth { get; set; } = 1;
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class HorizontalLineAnnotation : Annotation
    {
        public bool IsInfinitive { get; set; }
    }
}
