// Stand-in for ZedGraph's ZedGraphControl and MasterPane, written from the program's calls:
// the control paints its curves as plain lines, scaled by the pane's X/Y axis Min/Max.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZedGraph
{
    public class ZedGraphControl : UserControl
    {
        public delegate string PointValueHandler(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt);
        /// <summary>
        /// This event is never raised in this stub. ZedGraph raises it to get a point's tooltip
        /// text when point values are shown.
        /// </summary>
        public event PointValueHandler PointValueEvent;

        public GraphPane GraphPane { get; } = new GraphPane();
        public MasterPane MasterPane { get; }
        /// <summary>
        /// The zoom and scroll settings only keep their values, because this control neither zooms
        /// nor scrolls.
        /// </summary>
        public bool IsEnableZoom { get; set; } = true;
        public bool IsZoomOnMouseCenter { get; set; }
        public double ScrollGrace { get; set; }
        public double ScrollMinX { get; set; }
        public double ScrollMaxX { get; set; }
        public double ScrollMinY { get; set; }
        public double ScrollMaxY { get; set; }
        public double ScrollMinY2 { get; set; }
        public double ScrollMaxY2 { get; set; }

        public ZedGraphControl()
        {
            MasterPane = new MasterPane(this);
            ResizeRedraw = true;
        }

        // sets the Min/Max of the X and Y scales marked auto to the range of the visible curves' points
        public void AxisChange()
        {
            // Only X and Y are fitted, and only to the exact data range. ZedGraph also fits the Y2
            // axis and rounds the range out to whole steps.
            Fit(GraphPane.XAxis.Scale, p => p.X);
            Fit(GraphPane.YAxis.Scale, p => p.Y);
        }

        private void Fit(Scale scale, Func<PointPair, double> value)
        {
            double[] v = GraphPane.CurveList.ToArray().Where(c => c.IsVisible && c.Points != null).SelectMany(c => c.Points.ToArray()).Select(value).ToArray();
            if (v.Length == 0)
                return;
            double min = v.Min(), max = v.Max();
            if (min == max) { min -= 1; max += 1; }
            if (scale.MinAuto) scale.Min = min;
            if (scale.MaxAuto) scale.Max = max;
        }

        internal RectangleF ChartRect
        {
            get
            {
                var m = GraphPane.Margin;
                return new RectangleF(m.Left, m.Top, Width - m.Left - m.Right, Height - m.Top - m.Bottom);
            }
        }

        internal PointF ToScreen(PointPair p, RectangleF r)
        {
            Scale x = GraphPane.XAxis.Scale, y = GraphPane.YAxis.Scale;
            return new PointF((float)(r.Left + (p.X - x.Min) / (x.Max - x.Min) * r.Width), (float)(r.Bottom - (p.Y - y.Min) / (y.Max - y.Min) * r.Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RectangleF r = ChartRect;
            e.Graphics.FillRectangle(GraphPane.Chart.Fill.Brush, r);
            if (GraphPane.XAxis.Scale.Max <= GraphPane.XAxis.Scale.Min || GraphPane.YAxis.Scale.Max <= GraphPane.YAxis.Scale.Min)
                return;
            e.Graphics.SetClip(r);
            foreach (CurveItem c in GraphPane.CurveList.ToArray())
            {
                if (!c.IsVisible || c.Points == null)
                    continue;
                PointF[] pts = c.Points.ToArray().Select(p => ToScreen(p, r)).ToArray();
                if (pts.Length > 1)
                    using (Pen pen = new Pen(c.color, c is LineItem l ? l.Line.Width : 1))
                        e.Graphics.DrawLines(pen, pts);
            }
        }
    }

    public class MasterPane
    {
        private readonly ZedGraphControl owner;

        internal MasterPane(ZedGraphControl owner) { this.owner = owner; }

        // the pane under the point, and the visible curve and index of the point drawn nearest to it
        public bool FindNearestPaneObject(Point mousePt, Graphics g, out GraphPane pane, out object nearestObj, out int index)
        {
            pane = owner.ClientRectangle.Contains(mousePt) ? owner.GraphPane : null;
            nearestObj = null;
            index = -1;
            if (pane == null)
                return false;
            RectangleF r = owner.ChartRect;
            double best = double.MaxValue;
            foreach (CurveItem c in pane.CurveList.ToArray())
            {
                if (!c.IsVisible || c.Points == null)
                    continue;
                PointPair[] pts = c.Points.ToArray();
                for (int i = 0; i < pts.Length; i++)
                {
                    PointF s = owner.ToScreen(pts[i], r);
                    double d = (s.X - mousePt.X) * (s.X - mousePt.X) + (s.Y - mousePt.Y) * (s.Y - mousePt.Y);
                    if (d < best) { best = d; nearestObj = c; index = i; }
                }
            }
            return nearestObj != null;
        }
    }
}
