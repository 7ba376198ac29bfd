/*
 * Draws one port of a module as a small shape on a side of its parent block. The constructor sizes
 * the shape by its anchor, creates a single labelled connector and then applies the anchor through
 * the overridden ParentAnchor setter, which puts the connector on the matching side and swaps
 * width and height when the port turns between a horizontal and a vertical side. ConnectionPoint
 * reports the middle of that side, and Paint draws an arrow or hexagon outline, the port name and
 * an optional pin label, chosen by the anchor and PortMode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Netron.GraphLib;
using System.Windows.Forms;

namespace VHDLShapesLibrary
{
    [Serializable()]
    public class VerilogPort : ShapeSinker
    {
         #region Variables

        /// <summary>
        /// Fill and outline for the port body only; the pin label uses the base Pen and black text
        /// instead.
        /// </summary>
        private SolidBrush mBrush = new SolidBrush(Color.FromArgb(0, 0, 180));
        private System.Drawing.Pen mPen = new System.Drawing.Pen(Color.FromArgb(128, 64, 0));
        /// <summary>
        /// The connector this shape creates; ConnectionPoint computes a point for it alone and the
        /// ParentAnchor setter moves it.
        /// </summary>
        private Connector mConnector;
        private VerilogPortMode mPortMode;
        private string mPortType = "";
        private ShapeCollection mPortCollection;
        private bool mZobrazenePiny = false;
        /// <summary>
        /// Pin text drawn beside the port; Paint skips it when it is empty, "0" or "1".
        /// </summary>
        private string mPins = "";
        private List<Netron.GraphLib.Connection> mConnections = new List<Netron.GraphLib.Connection>();
        private string mPortName;
        #endregion

        #region Properties

        public string PortType //type portu
        {
            get { return mPortType; }
            set { mPortType = value; }
        }

        public bool ZobrazenePiny // zobrazení pin číselný popis
        {
            get { return mZobrazenePiny; }
            set { mZobrazenePiny = value; }
        }

        public string Pins //cislo pinu
        {
            get { return mPins; }
            set { mPins = value; }
        }

        public List<Netron.GraphLib.Connection> Connections //propojení výstupu
        {
            get { return mConnections; }
            set { mConnections = value; }
        }
        /// <summary>
        /// Gets or sets the connector of this shape
        /// </summary>
        public Connector PortConnector
        {
            get { return mConnector; }
            set { mConnector = value; }
        }

        /// <summary>
        /// Gets or sets the port type
        /// </summary>
        public VerilogPortMode PortMode
        {
            get { return mPortMode; }
            set { mPortMode = value; }
        }

        /// <summary>
        /// Gets or sets the background color
        /// </summary>
        public Color BackgroundColor
        {
            get { return mBrush.Color; }
            set { mBrush.Color = value; }
        }

        /// <summary>
        /// Gets or sets the location of the port connector
        /// </summary>
        public ConnectorLocation PortLocation
        {
            // Goes through PortConnector, which the constructor always creates, so it works on any
            // constructed port unless PortConnector is later set to null.
            get { return this.PortConnector.ConnectorLocation; }
            set { this.PortConnector.ConnectorLocation = value; }
        }

        /// <summary>
        /// Gets or sets the port collection of this shape
        /// </summary>
        public ShapeCollection PortCollection
        {
            get { return mPortCollection; }
            set { mPortCollection = value; }
        }

        /// <summary>
        /// This should be implemented by derived Sinkers
        /// </summary>
        /// 
        public override ShapeSinkerAnchoring ParentAnchor
        {
            get
            {
                return base.ParentAnchor;
            }
            set
            {
                // Each flag is tested on its own, so with several flags set every matching branch
                // runs and the last of Left, Right, Top, Bottom decides the connector side. The
                // checks read this.ParentAnchor before base.ParentAnchor is updated, so they
                // compare the new side with the old one.
                if ((value & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left)
                {
                    if (this.PortConnector != null)
                    {
                        this.PortConnector.ConnectorLocation = ConnectorLocation.Left;
                        if ((this.ParentAnchor & ShapeSinkerAnchoring.Top) == ShapeSinkerAnchoring.Top
                            || (this.ParentAnchor & ShapeSinkerAnchoring.Bottom) == ShapeSinkerAnchoring.Bottom)
                        {
                            // Swaps Width and Height without a temporary when turning from a Top
                            // or Bottom anchor to Left: 10 by 20 becomes width 30, height 10, then
                            // width 20, giving 20 by 10.
                            this.Width += this.Height; this.Height = this.Width - this.Height; this.Width = this.Width - this.Height;

                        }
                    }
                }
                if ((value & ShapeSinkerAnchoring.Right) == ShapeSinkerAnchoring.Right)
                {
                    if (this.PortConnector != null)
                    {
                        this.PortConnector.ConnectorLocation = ConnectorLocation.Right;
                        if ((this.ParentAnchor & ShapeSinkerAnchoring.Top) == ShapeSinkerAnchoring.Top
                            || (this.ParentAnchor & ShapeSinkerAnchoring.Bottom) == ShapeSinkerAnchoring.Bottom)
                        {
                            // The same swap for a turn from a vertical side to the right side.
                            this.Width += this.Height; this.Height = this.Width - this.Height; this.Width = this.Width - this.Height;

                        }
                    }
                }
                if ((value & ShapeSinkerAnchoring.Top) == ShapeSinkerAnchoring.Top)
                {
                    if (this.PortConnector != null)
                    {
                        this.PortConnector.ConnectorLocation = ConnectorLocation.Top;
                        if ((this.ParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left
                           || (this.ParentAnchor & ShapeSinkerAnchoring.Right) == ShapeSinkerAnchoring.Right)
                        {
                            // Turning from a Left or Right anchor to Top swaps the other way, so a
                            // 20 by 10 port becomes 10 by 20.
                            this.Width += this.Height; this.Height = this.Width - this.Height; this.Width = this.Width - this.Height;
                        }
                    }
                }
                if ((value & ShapeSinkerAnchoring.Bottom) == ShapeSinkerAnchoring.Bottom)
                {
                    if (this.PortConnector != null)
                    {
                        this.PortConnector.ConnectorLocation = ConnectorLocation.Bottom;
                        if ((this.ParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left
                           || (this.ParentAnchor & ShapeSinkerAnchoring.Right) == ShapeSinkerAnchoring.Right)
                        {
                            // The same swap for a turn to the bottom side.
                            this.Width += this.Height; this.Height = this.Width - this.Height; this.Width = this.Width - this.Height;
                        }
                    }
                }
                // Stored last, after every comparison against the previous anchor; when
                // PortConnector is null only this store happens and the size stays as it is.
                base.ParentAnchor = value;
            }
        }

        public string PortName
        {
            get { return mPortName; }
            set { mPortName = value; }
        }
        #endregion

        #region " Constructors "

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pname"></param>
        /// <param name="pmode"></param>
        /// <param name="pParentAnchor"></param>
      
         
        public VerilogPort(string pname, VerilogPortMode pmode, ShapeSinkerAnchoring pParentAnchor)
            : base()
        {
            // Left or Right sides get a 20 by 10 body and Top or Bottom sides 10 by 20, with Left
            // or Right winning when both kinds are set; an anchor with none of the four flags gets
            // a 20 by 20 square.
            if ((pParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left || (pParentAnchor & ShapeSinkerAnchoring.Right) == ShapeSinkerAnchoring.Right)
                this.Rectangle = new RectangleF(0, 0, 20, 10);
            else if ((pParentAnchor & ShapeSinkerAnchoring.Top) == ShapeSinkerAnchoring.Top || (pParentAnchor & ShapeSinkerAnchoring.Bottom) == ShapeSinkerAnchoring.Bottom)
                this.Rectangle = new RectangleF(0, 0, 10, 20);
            else
                this.Rectangle = new RectangleF(0, 0, 20, 20);

            // The connector has to exist before ParentAnchor is assigned below, because the setter
            // only places the connector and swaps the size when PortConnector is not null.
            mConnector = new Connector(this, pname, true);
            mConnector.Text = pname;
            mConnector.ShowLabel = true;
            // Runs the overridden setter, so the connector side is set here; whether the size is
            // also swapped depends on the anchor the base holds before this call.
            this.ParentAnchor = pParentAnchor;
            this.PortMode = pmode;
            this.PortName = pname;
            this.Connectors.Add(mConnector);

            IsResizable = false;
            IsResizeableWithParent = false;
            // Joins the name and the mode text with a newline, so they show on two lines.
            this.Text = "PortName: " + pname + "\nPortMode: " + pmode.ToMyString();
        }

        #endregion
        #region " Managed overrides "


    
        /// <summary>
        /// This should be implemented by derived Sinkers
        /// </summary>
        /// <returns></returns>
        public override MenuItem[] ShapeMenu()
        {
            return null;
        }
        /// <summary>
        /// This should be implemented by derived Sinkers
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public override System.Drawing.PointF ConnectionPoint(Netron.GraphLib.Connector c)
        {
            // Only this port's own connector gets a computed point; any other connector gets the
            // origin.
            if (c == this.mConnector)
            {
                if (this.mConnector.ConnectorLocation == ConnectorLocation.Left)
                {
                    // Each point is the middle of the connector's side: a 20 by 10 body at the
                    // origin gives (0, 5) on the left and (20, 5) on the right, a 10 by 20 body
                    // gives (5, 0) on top and (5, 20) at the bottom, and any other location gives
                    // the body's center.
                    return new PointF(this.Rectangle.Left, (float)(this.Rectangle.Height * 1.0 / 2) + this.Rectangle.Top);
                }
                else if (this.mConnector.ConnectorLocation == ConnectorLocation.Right)
                {
                    return new PointF(this.Rectangle.Right, (float)(this.Rectangle.Height * 1.0 / 2) + this.Rectangle.Top);
                }
                else if (this.mConnector.ConnectorLocation == ConnectorLocation.Top)
                {
                    return new PointF(this.Rectangle.Left + (float)(this.Rectangle.Width * 1.0 / 2), this.Rectangle.Top);
                }
                else if (this.mConnector.ConnectorLocation == ConnectorLocation.Bottom)
                {
                    return new PointF(this.Rectangle.Left + (float)(this.Rectangle.Width * 1.0 / 2), this.Rectangle.Bottom);
                }
                else
                    return new PointF(this.Rectangle.Left + (float)(this.Rectangle.Width * 1.0 / 2), (float)(this.Rectangle.Height * 1.0 / 2) + this.Rectangle.Top);
            }
            return new System.Drawing.PointF(0.0F, 0.0F);
        }

        /// <summary>
        /// Paint the shape
        /// </summary>
        /// <param name="g"></param>
        public override void Paint(System.Drawing.Graphics g)
        {

            base.Paint(g);
    
            // Hover raises the outline width to 2, and because the width is set on every paint it
            // drops back to 1 once hover ends.
            if (this.IsHovered) this.mPen.Width = 2;
            else this.mPen.Width = 1;
 
            PointF[] points = null;
            StringFormat format = new StringFormat();


            //----------------------------------------------------------------------
            if (((this.ParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left || (this.ParentAnchor & ShapeSinkerAnchoring.Right) == ShapeSinkerAnchoring.Right) && (this.PortMode == VerilogPortMode.input || this.PortMode == VerilogPortMode.output))
            {
                // Input or output ports on a left or right side get a pentagon pointing right on
                // either side; a 20 by 10 body at the origin gives (0,10), (0,0), (15,0), (20,5),
                // (15,10), the slant starting a quarter of the width from the right edge.
                points = new PointF[]{
                new PointF(this.Rectangle.Left, this.Rectangle.Bottom)
                ,
                new PointF(this.Rectangle.Left, (this.Rectangle.Top))
                ,
                new PointF((float)(this.Rectangle.Right - (this.Rectangle.Width / 4.0)),this.Rectangle.Top)
                ,
                new PointF(this.Rectangle.Right, (float)(this.Rectangle.Top + (this.Rectangle.Height / 2.0)))
                , 
                 new PointF((float)(this.Rectangle.Right - (this.Rectangle.Width / 4.0)),this.Rectangle.Bottom)
            };
            }
            else
            {
                // Other modes on a left or right side get a hexagon pointed at both ends; for 20
                // by 10 at the origin: (20,5), (15,10), (5,10), (0,5), (5,0), (15,0).
                if ((this.ParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left || (this.ParentAnchor & ShapeSinkerAnchoring.Right) == ShapeSinkerAnchoring.Right)
                {
                    points = new PointF[]{
                            new PointF(this.Rectangle.Right, (float)(this.Rectangle.Y + (this.Rectangle.Height / 2.0)))
                            ,
                            new PointF((float)(this.Rectangle.Right - (this.Rectangle.Width / 4.0)),this.Rectangle.Bottom)
                            ,
                            new PointF((float)(this.Rectangle.X + (this.Rectangle.Width / 4.0)),this.Rectangle.Bottom)
                            ,
                            new PointF(this.Rectangle.X, (float)(this.Rectangle.Y + (this.Rectangle.Height / 2.0)))
                            ,
                            new PointF((float)(this.Rectangle.X + (this.Rectangle.Width / 4.0)),this.Rectangle.Y)
                            ,
                            new PointF((float)(this.Rectangle.Right - (this.Rectangle.Width / 4.0)),this.Rectangle.Y)
                    };
                }
                else
                {

                    // Top and bottom sides get the same hexagon standing upright, whatever the
                    // mode; for 10 by 20 at the origin: (0,15), (5,20), (10,15), (10,5), (5,0),
                    // (0,5). With none of the four flags, points stays null.
                    if ((this.ParentAnchor & ShapeSinkerAnchoring.Top) == ShapeSinkerAnchoring.Top || (this.ParentAnchor & ShapeSinkerAnchoring.Bottom) == ShapeSinkerAnchoring.Bottom)
                    {
                        points = new PointF[]{
                            new PointF(this.Rectangle.Left, (float)(this.Rectangle.Y + (this.Rectangle.Height *3.0 / 4.0)))
                            ,
                            new PointF((float)(this.Rectangle.Left + (this.Rectangle.Width *1.0 / 2.0)),this.Rectangle.Bottom)
                            ,
                            new PointF(this.Rectangle.Right, (float)((this.Rectangle.Y + (this.Rectangle.Height * 3.0 / 4.0))))
                            ,
                            new PointF(this.Rectangle.Right, (float)(this.Rectangle.Y + (this.Rectangle.Height*1.0) / 4.0))
                            ,
                            new PointF((float)(this.Rectangle.Left + (this.Rectangle.Width * 1.0) / 2.0),this.Rectangle.Top)
                            ,
                            new PointF(this.Rectangle.Left,(float)(this.Rectangle.Y + (this.Rectangle.Height *1.0) / 4.0))
                            };
                    }
                }
            }

            // and now we can use this buffer to draw the entity
            GraphicsPath path = new GraphicsPath();
            // Without points no body is drawn, but the path is still disposed and the labels below
            // are still drawn.
            if (points != null)
            {
                path.AddPolygon(points);
                g.FillPath(mBrush, path);
                g.DrawPath(mPen, path);
            }
            path.Dispose();

            // On a left side the name starts 3 units right of the body, on a right side it ends 3
            // units left of it, both at the body's vertical middle; top and bottom ports get no
            // name label.
            if ((this.ParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left)
            {

                format.Alignment = StringAlignment.Near;
                g.DrawString(PortName, this.Font, this.TextBrush, (this.Rectangle.Right + 3), (float)(this.Rectangle.Y + (this.Rectangle.Height / 2.0)), format);

            }

            else if ((this.ParentAnchor & ShapeSinkerAnchoring.Right) == ShapeSinkerAnchoring.Right)
            {

                format.Alignment = StringAlignment.Far;
                g.DrawString(PortName, this.Font, this.TextBrush, (this.Rectangle.X - 3), (float)(this.Rectangle.Y + (this.Rectangle.Height / 2.0)), format);

            }
            format.Dispose();
            if (Pins != "" && Pins != "0" && Pins != "1")
            {
                // The pin text uses the shape's font 2 points smaller.
                Font f = new Font(this.Font.Name, this.Font.SizeInPoints - 2, this.Font.Style);
                if ((this.ParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left)
                {
                    // On a left side a slanted tick runs from 5 to 10 units left of Location and
                    // 10 units down, with the pin text starting 13 units left of Location and 5
                    // units above it.
                    PointF p = this.Location;
                    g.DrawLine(this.Pen, p.X - 5, p.Y, p.X - 10, p.Y + 10);
                    g.DrawString(Pins, f, Brushes.Black, p.X - 13, p.Y - 5);
                }
                else
                {
                    // Every other side measures from the right edge, Location.X plus Width,
                    // mirroring the tick and starting the text 2 units right of that edge.
                    PointF p = new PointF(this.Location.X + this.Width, this.Location.Y);
                    g.DrawLine(this.Pen, p.X + 10, p.Y, p.X + 5, p.Y + 10);
                    g.DrawString(Pins, f, Brushes.Black, p.X + 2, p.Y - 5);
                }
                f.Dispose();




            }
          
           
  

        }
        #endregion
        /// <summary>
        /// Gets or sets the border color
        /// </summary>
        public Color PeakColor
            {
                // Outline color; Paint changes only the pen width, so a color set here stays.
                get { return mPen.Color; }
                set { mPen.Color = value; }
            }
       
    }
}
