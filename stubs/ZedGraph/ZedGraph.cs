// Stand-in for ZedGraph (chart library), written from the program's calls: the pane, its axes and curves.
using System.Collections.Generic;
using System.Drawing;

namespace ZedGraph
{
    public class PointPair
    {
        public double X, Y;
        public PointPair(double x, double y) { X = x; Y = y; }
    }

    public class PointPairList : List<PointPair>
    {
        public void Add(double x, double y) { Add(new PointPair(x, y)); }
    }

    public enum SymbolType { Default, UserDefined }

    public class FontSpec { public float Size; }

    public class Fill
    {
        public Brush Brush;
        public Fill(Color color) { Brush = new SolidBrush(color); }
    }

    // ZedGraph calls this Label; renamed so it does not clash with System.Windows.Forms.Label
    public class Caption
    {
        public string Text;
        public bool IsVisible = true;
        public FontSpec FontSpec = new FontSpec();
    }

    public class Scale
    {
        public double Min, Max = 1, MajorStep, MinorStep;
        /// <summary>
        /// MinAuto and MaxAuto start false here, so AxisChange leaves the 0 to 1 scale alone until
        /// they are set. In ZedGraph both start true.
        /// </summary>
        public bool MinAuto, MaxAuto, IsVisible = true, FormatAuto;
        public FontSpec FontSpec = new FontSpec();
    }

    public class Grid
    {
        public bool IsVisible;
        public float DashOn, DashOff;
        public Color Color;
    }

    public class Tic { public bool IsOpposite, IsOutside; }

    public class Axis
    {
        public Caption Title = new Caption();
        public Scale Scale = new Scale();
        public Grid MajorGrid = new Grid(), MinorGrid = new Grid();
        public Tic MajorTic = new Tic();
        public float MinSpace;
        public Color Color;
    }

    public class Margin { public float Left = 10, Right = 10, Top = 10, Bottom = 10; }

    public class Chart { public Fill Fill = new Fill(Color.White); }

    public class Symbol
    {
        public Fill Fill;
        public float Size;
    }

    public class Line { public float Width = 1; }

    public class CurveItem
    {
        public PointPairList Points;
        public bool IsVisible = true;
        public Caption Label = new Caption();
        internal Color color;
    }

    public class LineItem : CurveItem
    {
        public Line Line = new Line();
        public Symbol Symbol = new Symbol();
    }

    public class CurveList : List<CurveItem>
    {
        public CurveList() { }
        public CurveList(CurveList list) : base(list) { }
    }

    public class GraphPane
    {
        public Axis XAxis = new Axis(), YAxis = new Axis(), X2Axis = new Axis(), Y2Axis = new Axis();
        public Caption Title = new Caption();
        public Margin Margin = new Margin();
        public Chart Chart = new Chart();
        public CurveList CurveList = new CurveList();

        public LineItem AddCurve(string label, PointPairList points, Color color, SymbolType symbolType)
        {
            // symbolType is ignored, and the color is kept only for painting the line. ZedGraph
            // also colors the symbol with it.
            LineItem curve = new LineItem { Points = points, color = color };
            curve.Label.Text = label;
            CurveList.Add(curve);
            return curve;
        }
    }
}
