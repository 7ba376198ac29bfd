// Stand-in for the diagram control of the diagram library (Netron.GraphLib.UI.GraphControl) and the
// IGraphSite interface it implements. Written from the callers in VHDLShapesLibrary and VVSVisualizerClient.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Netron.GraphLib.Interfaces
{
    /// <summary>
    /// The control connections are made on.
    /// </summary>
    public interface IGraphSite
    {
    }
}

namespace Netron.GraphLib.Anchors
{
    // PortModes.cs imports this namespace; a namespace only exists in an assembly through a type.
    internal class AnchorsNamespace
    {
    }
}

namespace Netron.GraphLib.UI
{
    /// <summary>
    /// Holds shapes, signals and connections in the order they are added, paints the connections
    /// and then the shapes by ZOrder, each child after its parent, shows a shape's Text as tooltip
    /// and passes double-clicks on to the shape. It scrolls when the diagram is larger than it.
    /// </summary>
    public class GraphControl : ScrollableControl, Interfaces.IGraphSite
    {
        private ShapeCollection mShapes = new ShapeCollection();
        private List<Connection> mConnections = new List<Connection>();
        private List<Shape> mSignals = new List<Shape>();
        private ToolTip mToolTip = new ToolTip();
        private Shape mHovered;

        public GraphControl()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
            AutoScroll = true;
        }

        public ShapeCollection Shapes
        {
            get { return mShapes; }
        }
        public List<Connection> Connections
        {
            get { return mConnections; }
        }
        public float MaxHeight { get; set; }
        public float MaxConY { get; set; }

        /// <summary>
        /// Returns shape; a shape that is already on the control is not added again.
        /// </summary>
        public Shape AddShape(Shape shape)
        {
            if (!mShapes.Contains(shape)) mShapes.Add(shape);
            Invalidate();
            return shape;
        }

        /// <summary>
        /// Signals are kept apart from Shapes and not drawn.
        /// </summary>
        public void AddSignal(Shape shape)
        {
            mSignals.Add(shape);
        }

        public List<Shape> GetSignals()
        {
            return new List<Shape>(mSignals);
        }

        /// <summary>
        /// Returns con joined from from to to, or null when an end is missing.
        /// </summary>
        public Connection AddConnection(Connector from, Connector to, Connection con)
        {
            if (from == null || to == null) return null;
            con.From = from;
            con.To = to;
            mConnections.Add(con);
            Invalidate();
            return con;
        }

        /// <summary>
        /// Nothing is ever selected on this control.
        /// </summary>
        public void Deselect()
        {
        }

        /// <summary>
        /// Shapes in painting order: top-level shapes by ZOrder, each followed by its children.
        /// </summary>
        private List<Shape> PaintOrder()
        {
            List<Shape> order = new List<Shape>();
            foreach (Shape s in mShapes.Where(s => !(s is ShapeSinker) || ((ShapeSinker)s).ParentShape == null).OrderBy(s => s.ZOrder))
            {
                AddWithChildren(order, s);
            }
            return order;
        }

        private void AddWithChildren(List<Shape> order, Shape shape)
        {
            order.Add(shape);
            if (!(shape is ShapeSinker)) return;
            foreach (Shape child in ((ShapeSinker)shape).InnerShapesCollection)
            {
                if (mShapes.Contains(child)) AddWithChildren(order, child);
            }
        }

        private Shape ShapeAt(Point p)
        {
            p.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            List<Shape> order = PaintOrder();
            for (int i = order.Count - 1; i >= 0; i--)
            {
                if (order[i].Rectangle.Contains(p)) return order[i];
            }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The scrollable size follows the farthest shape edge or connection point, plus a margin.
            List<PointF> ends = mShapes.Select(s => new PointF(s.Rectangle.Right, s.Rectangle.Bottom)).Concat(mConnections.SelectMany(c => c.GetConnectionPoints())).ToList();
            Size size = new Size((int)ends.Select(p => p.X).DefaultIfEmpty().Max() + 20, (int)ends.Select(p => p.Y).DefaultIfEmpty().Max() + 20);
            if (AutoScrollMinSize != size) AutoScrollMinSize = size;
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (Connection con in mConnections)
            {
                g.DrawLines(Pens.Black, con.GetConnectionPoints());
                foreach (PointF p in con.BranchPoints) g.FillEllipse(Brushes.Black, p.X - 3, p.Y - 3, 6, 6);
            }
            foreach (Shape s in PaintOrder()) s.Paint(g);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Shape s = ShapeAt(e.Location);
            if (s == mHovered) return;
            if (mHovered is ShapeSinker) ((ShapeSinker)mHovered).IsHovered = false;
            if (s is ShapeSinker) ((ShapeSinker)s).IsHovered = true;
            mHovered = s;
            mToolTip.SetToolTip(this, s == null ? null : s.Text);
            Invalidate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Shape s = ShapeAt(e.Location);
            if (s is ShapeSinker) ((ShapeSinker)s).RaiseDoubleClick(e);
        }
    }
}
