/*
 * Draws a module block on a Netron graph canvas as a filled rectangle, 70 by 70 by default, with
 * the module name near the top and the instance name at the middle, both centered horizontally.
 * Ports are attached as child shapes through AddPort, which then re-runs the port's ParentAnchor
 * setter so the port's connector side follows its anchor.
 */
using System;
using System.Drawing;
using Netron.GraphLib;
using System.Windows.Forms;
namespace VHDLShapesLibrary
{
    [Serializable()]
    public class VerilogModule : ShapeSinker
    {
        #region Variables

        private  bool mParna = false;
        /// <summary>
        /// Fill brush and border pen; BackgroundColor and PeakColor read and write their colors
        /// directly, and Paint rewrites the pen width on every call.
        /// </summary>
        private SolidBrush mBrush = new SolidBrush(Color.FromArgb(179, 196, 255));
        private System.Drawing.Pen mPen = new System.Drawing.Pen(Color.FromArgb(1, 26, 112),1);
        private string mModuleName;
        private string mInstanceName;


        public bool Parna // parna
        {
            get { return mParna; }
            set { mParna = value; }
        }
        public string InstanceName
        {
            get { return mInstanceName; }
            set { mInstanceName = value; }
        }
        public string ModuleName
        {
            get { return mModuleName; }
            set { mModuleName = value; }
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
        /// Color linky
        /// </summary>
        public Color PeakColor
        {
            get { return mPen.Color; }
            set { mPen.Color = value; }
        }
        
        #endregion

        #region " Constructors "

        /// <summary>
        /// Constructor
        /// </summary>
       
        public VerilogModule()
            : base()
        {
            // ModuleName and InstanceName stay null with this constructor until they are set.
            this.Rectangle = new RectangleF(0, 0, 70, 70);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mModuleName"></param>
        /// <param name="mInstanceName"></param>
        public VerilogModule(string  mModuleName, string mInstanceName)
            : base()
        {
            this.ModuleName = mModuleName;
            this.InstanceName = mInstanceName;
            this.Rectangle = new RectangleF(0, 0, 70, 70);
        }
        
        #endregion

        #region " Managed overrides "

        /// <summary>
        /// This should be implemented by derived Sinkers
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public override System.Drawing.PointF ConnectionPoint(Netron.GraphLib.Connector c)
        {
            // Returns the origin for any connector; a port's connection point comes from
            // VerilogPort.ConnectionPoint on the port itself.
            return new System.Drawing.PointF(0,0);
        }

        /// <summary>
        /// Paint the shape
        /// </summary>
        /// <param name="g"></param>
        public override void Paint(System.Drawing.Graphics g)
        {

            base.Paint(g);
            // The border thickens from 1 to 2 while hovered, and since the width is written on
            // every paint it returns to 1 afterwards.
            if (this.IsHovered) 
                mPen.Width = 2;
            else 
                mPen.Width = 1;

            // The fill goes first so the outline is drawn on top of it.
            g.FillRectangle(mBrush, this.Rectangle.X,this.Rectangle.Y,this.Rectangle.Width,this.Rectangle.Height);
            g.DrawRectangle (mPen, this.Rectangle.X, this.Rectangle.Y, this.Rectangle.Width, this.Rectangle.Height);
            StringFormat format = new StringFormat();

            format.Alignment = StringAlignment.Center;

            // and now we can use this buffer to draw the entity
            Font f = new Font(this.Font.FontFamily, this.Font.Size, System.Drawing.FontStyle.Bold);
            // With the default 70 by 70 rectangle at the origin, center alignment places the
            // module name centered on x = 35 with its top at y = 3, and the instance name centered
            // on x = 35 at y = 35.
            g.DrawString(this.ModuleName, f, this.TextBrush,this.Rectangle.X+this.Rectangle.Width/2,this.Rectangle.Y+3,format);
            g.DrawString(this.InstanceName, f, this.TextBrush, this.Rectangle.X + this.Rectangle.Width / 2, this.Rectangle.Y + this.Rectangle.Height/2, format);
            f.Dispose();
            format.Dispose();
        
        }

        /// <summary>
        /// This should be implemented by derived Sinkers
        /// </summary>
        /// <returns></returns>
        public override MenuItem[] ShapeMenu()
        {
            return null;
        }

        public virtual void AddPort(VerilogPort shape)
        {
            // The port's own anchor value is passed as the side of this block it attaches to.
            this.AddChildShape(shape, shape.ParentAnchor);
            // Assigning the same value re-runs the VerilogPort setter, which places the connector
            // on the anchored side; because the stored anchor already equals the value, a
            // single-side anchor causes no width and height swap.
            shape.ParentAnchor = shape.ParentAnchor;
           
        }


        public virtual string GetFullModuleName()
        {
            // Returns ModuleName unchanged.
            return ModuleName;
        }

        #endregion
    }
}
