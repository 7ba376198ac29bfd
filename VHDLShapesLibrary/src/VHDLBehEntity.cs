/*
 * Draws a 150 by 100 gray box after the base shape's own painting, outlines it with the shape's
 * pen, writes a bold centered "BEHAVIOUR" caption, and lets port shapes be attached as children at
 * their own anchor.
 */
using System.Drawing;
using Netron.GraphLib;

namespace VHDLShapesLibrary
{
    public class VHDLBehEntity : ShapeSinker
    {
        public VHDLBehEntity()
        {
            Rectangle = new RectangleF(0, 0, 150, 100);
        }

        public override void Paint(Graphics  g)
        {
            base.Paint(g);
            g.FillRectangle(Brushes.Gray, Rectangle.X, Rectangle.Y, Rectangle.Width, Rectangle.Height);
            g.DrawRectangle(Pen, Rectangle.X, Rectangle.Y, Rectangle.Width, Rectangle.Height);

            StringFormat  sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;

            Font ft = new Font(this.Font.FontFamily, this.Font.Size,FontStyle.Bold);
            // The StringFormat centers the caption on the rectangle's middle X, and Y is offset by
            // half of (height minus font size), so a height of 100 with a font size of 8 puts the
            // text at Y+46.
            g.DrawString("BEHAVIOUR", ft,TextBrush, Rectangle.X+Rectangle.Width/2, Rectangle.Y + (Rectangle.Height - this.Font.Size) / 2,sf);
            ft.Dispose();
            sf.Dispose();


        }

        public virtual void AddPort(VHDLPort shape)
        {
            AddChildShape(shape, shape.ParentAnchor);
            shape.ParentAnchor = shape.ParentAnchor;
        }


    }
}
