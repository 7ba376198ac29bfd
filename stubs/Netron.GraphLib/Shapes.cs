// Stand-in for the shape classes of the diagram library (Netron.GraphLib): Shape, ShapeSinker and its
// anchoring, ShapeCollection, TextLabel and the shape attribute. Written from the callers in VHDLShapesLibrary and VVSVisualizerClient.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Netron.GraphLib
{
    /// <summary>
    /// Edge of the parent a child shape sits on. Bit 1 is left, 2 right, 4 top, 8 bottom; the
    /// Light kinds add 16 to their side bit.
    /// </summary>
    public enum ShapeSinkerAnchoring
    {
        No = 0,
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8,
        LeftLight = 17,
        RightLight = 18,
        TopLight = 20,
        BottomLight = 24,
        WEST = Left,
        EAST = Right
    }

    /// <summary>
    /// A shape on the control. Rectangle is in absolute coordinates.
    /// </summary>
    public abstract class Shape
    {
        private RectangleF mRectangle;
        private Font mFont = SystemFonts.DefaultFont;
        internal SolidBrush mTextBrush = new SolidBrush(Color.Black);

        public RectangleF Rectangle
        {
            get { return mRectangle; }
            set { mRectangle = value; }
        }
        public float X
        {
            get { return mRectangle.X; }
            set { mRectangle.X = value; }
        }
        public float Y
        {
            get { return mRectangle.Y; }
            set { mRectangle.Y = value; }
        }
        public float Width
        {
            get { return mRectangle.Width; }
            set { mRectangle.Width = value; }
        }
        public float Height
        {
            get { return mRectangle.Height; }
            set { mRectangle.Height = value; }
        }

        /// <summary>
        /// Multi-line description, shown as the tooltip.
        /// </summary>
        public string Text { get; set; }
        public string Name { get; set; }
        public bool CanMove { get; set; }
        public bool IsResizable { get; set; }
        public bool IsSquare { get; set; }
        /// <summary>
        /// Higher values are painted later, on top.
        /// </summary>
        public int ZOrder { get; set; }
        public Color ShapeColor { get; set; }
        public Color TextColor
        {
            get { return mTextBrush.Color; }
            set { mTextBrush = new SolidBrush(value); }
        }
        public Font Font
        {
            get { return mFont; }
            set { mFont = value; }
        }

        /// <summary>
        /// Draws nothing; subclasses call it first and draw themselves.
        /// </summary>
        public virtual void Paint(Graphics g)
        {
        }
    }

    /// <summary>
    /// A shape that carries connectors and child shapes anchored to its edges.
    /// </summary>
    public class ShapeSinker : Shape
    {
        private ShapeCollection mInnerShapes = new ShapeCollection();
        private ConnectorCollection mConnectors = new ConnectorCollection();
        private ShapeSinkerAnchoring mParentAnchor = ShapeSinkerAnchoring.No;
        private RectangleF? mDRectangle;
        private Pen mPen = new Pen(Color.Black);

        public ShapeCollection InnerShapesCollection
        {
            get { return mInnerShapes; }
        }
        public Shape ParentShape { get; private set; }
        public virtual ShapeSinkerAnchoring ParentAnchor
        {
            get { return mParentAnchor; }
            set { mParentAnchor = value; }
        }
        public bool IsPort { get; set; }
        /// <summary>
        /// No shape of this stand-in is a test bench.
        /// </summary>
        public bool IsTB { get; protected set; }
        public bool IsResizeableWithParent { get; set; }
        /// <summary>
        /// Drawn extent; the shape's Rectangle until a shape sets it.
        /// </summary>
        public RectangleF DRectangle
        {
            get { return mDRectangle ?? Rectangle; }
            set { mDRectangle = value; }
        }
        public PointF Location
        {
            get { return new PointF(X, Y); }
        }
        public ConnectorCollection Connectors
        {
            get { return mConnectors; }
        }
        public bool IsHovered { get; internal set; }
        public Pen Pen
        {
            get { return mPen; }
        }
        public Brush TextBrush
        {
            get { return mTextBrush; }
        }

        public event MouseEventHandler OnDoubleClick;

        internal void RaiseDoubleClick(MouseEventArgs e)
        {
            if (OnDoubleClick != null) OnDoubleClick(this, e);
        }

        /// <summary>
        /// The middle of the shape; ports override it.
        /// </summary>
        public virtual PointF ConnectionPoint(Connector c)
        {
            return new PointF(X + Width / 2, Y + Height / 2);
        }

        /// <summary>
        /// null means the shape has no context menu.
        /// </summary>
        public virtual MenuItem[] ShapeMenu()
        {
            return null;
        }

        /// <summary>
        /// Makes shape a child of this one. A child that comes with X and Y at -1 is put just
        /// outside the edge the anchor names, 25 apart along that edge in the order children arrive.
        /// </summary>
        protected void AddChildShape(Shape shape, ShapeSinkerAnchoring anchor)
        {
            int side = (int)anchor & 15;
            int index = 0;
            foreach (Shape s in mInnerShapes)
            {
                if (s is ShapeSinker && ((int)((ShapeSinker)s).ParentAnchor & 15) == side) index++;
            }
            mInnerShapes.Add(shape);
            if (shape is ShapeSinker) ((ShapeSinker)shape).ParentShape = this;
            if (shape.X != -1 || shape.Y != -1) return;

            float along = 25 * index;
            if ((side & 1) == 1 || (side & 2) == 2)
            {
                shape.X = (side & 1) == 1 ? X - shape.Width : X + Width;
                shape.Y = Y + along + (25 - shape.Height) / 2;
            }
            else if ((side & 4) == 4 || (side & 8) == 8)
            {
                shape.X = X + along + (25 - shape.Width) / 2;
                shape.Y = (side & 4) == 4 ? Y - shape.Height : Y + Height;
            }
        }
    }

    /// <summary>
    /// Shapes in the order they were added.
    /// </summary>
    public class ShapeCollection : IEnumerable<Shape>
    {
        private List<Shape> mList = new List<Shape>();

        public int Count
        {
            get { return mList.Count; }
        }
        public Shape this[int index]
        {
            get { return mList[index]; }
        }

        internal void Add(Shape shape)
        {
            mList.Add(shape);
        }
        internal bool Contains(Shape shape)
        {
            return mList.Contains(shape);
        }

        public IEnumerator<Shape> GetEnumerator()
        {
            return mList.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return mList.GetEnumerator();
        }
    }
}

namespace Netron.GraphLib.BasicShapes
{
    /// <summary>
    /// Free text on the diagram.
    /// </summary>
    public class TextLabel : Shape
    {
        public bool ShowPage { get; set; }
        public bool PinLabel { get; set; }

        public TextLabel()
        {
            Rectangle = new RectangleF(0, 0, 50, 50);
        }

        public override void Paint(Graphics g)
        {
            base.Paint(g);
            g.DrawString(Text, Font, mTextBrush, Rectangle);
        }
    }
}

namespace Netron.GraphLib.Attributes
{
    /// <summary>
    /// Names a shape type: name, key, category, type name and description.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NetronGraphShapeAttribute : Attribute
    {
        public NetronGraphShapeAttribute(string name, string key, string category, string reflectionName, string description)
        {
        }
    }
}
