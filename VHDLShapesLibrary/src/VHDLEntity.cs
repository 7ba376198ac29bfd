/*
 * A Netron shape for an entity instance, drawn as a 70 by 70 grey box with the entity name at the
 * top and the instance name at the centre. It holds library, package and architecture names that
 * are trimmed when set. Ports are attached as child shapes through AddPort. The Get methods build
 * full names from the stored parts.
 */
using System;
using Netron.GraphLib.Attributes;
using System.Drawing;
using Netron.GraphLib;
using System.Windows.Forms;

namespace VHDLShapesLibrary
{
    /// <summary>
    /// Registers the type with Netron under the listed name and id. Serializable lets instances be
    /// serialized with the graph.
    /// </summary>
    [NetronGraphShape("VHDLEntity", "C6A083CA-8D56-45a7-B01E-17203E979FB6", "VHDL Shape", "VHDLShapesLibrary.VHDLEntity", "VHDL Entity.")]
    [Serializable]
    public class VHDLEntity : ShapeSinker
    {
        private string mEntityName;                 //Name of entity
        private string mInstanceName;               //Name of instance in Architecture

        private string _EntityPackageName = "";
        public string EntityPackageName
        {
            get { return _EntityPackageName; }
            // Trim is called on the value, so these setters need a non-null string and throw
            // otherwise.
            set { _EntityPackageName = value.Trim(); }
        }

        private string _EntityLibraryName = "";
        public string EntityLibraryName
        {
            get { return _EntityLibraryName; }
            set { _EntityLibraryName = value.Trim(); }
        }

        private string _ArchitecturePackageName = "";
        public string ArchitecturePackageName
        {
            get { return _ArchitecturePackageName; }
            set { _ArchitecturePackageName = value.Trim(); }
        }

        private string _ArchitectureLibraryName = "";
        public string ArchitectureLibraryName
        {
            get { return _ArchitectureLibraryName; }
            set { _ArchitectureLibraryName = value.Trim(); }
        }

        private string _architectureName = "";
        public string ArchitectureName
        {
            get { return _architectureName; }
            set { _architectureName = value.Trim(); }
        }

        private bool mParna = false;
        public bool Parna
        {
            get { return mParna; }
            set { mParna = value; }
        }

        public string InstanceName
        {
            get { return mInstanceName; }
            set { mInstanceName = value; }
        }
        public string EntityName
        {
            get { return mEntityName; }
            set { mEntityName = value; }
        }

        public VHDLEntity()
        {
            // The parameterless constructor leaves EntityName and InstanceName null.
            Rectangle = new RectangleF(0.0F, 0.0F, 70.0F, 70.0F);              //Area of entity
        }
        public VHDLEntity(string mEntityName, string mInstanceName)
        {
            EntityName = mEntityName;
            InstanceName = mInstanceName;
            Rectangle = new RectangleF(0.0F, 0.0F, 70.0F, 70.0F);              //Area of entity
        }

        /// <summary>
        /// Returns (0,0) for every connector, whichever one is asked about.
        /// </summary>
        public override PointF ConnectionPoint(Connector c)
        {
            return new PointF(0.0F, 0.0F);
        }

        /// <summary>
        /// Draws the base shape first, then a filled grey box with the shape's pen as its outline.
        /// The bold font and the StringFormat are created on each paint and disposed afterwards.
        /// </summary>
        public override void Paint(Graphics g)
        {
            base.Paint(g);
            //Entity box
            g.FillRectangle(Brushes.LightGray, Rectangle.X, Rectangle.Y, Rectangle.Width, Rectangle.Height);
            g.DrawRectangle(Pen, Rectangle.X, Rectangle.Y, Rectangle.Width, Rectangle.Height);
            //Name alignment and font
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            Font f = new Font(Font.FontFamily, Font.Size, FontStyle.Bold);
            //Set Entity name and instance name
            g.DrawString(EntityName, f, TextBrush, Rectangle.X + Rectangle.Width / 2, Rectangle.Y + 3, sf);
            g.DrawString(InstanceName, f, TextBrush, Rectangle.X + Rectangle.Width / 2, Rectangle.Y + Rectangle.Height / 2, sf);
            f.Dispose();
            sf.Dispose();
        }

        /// <summary>
        /// Returns null rather than an array of menu items.
        /// </summary>
        public override MenuItem[] ShapeMenu()
        {
            return null;
        }


        /// <summary>
        /// Attaches the port as a child shape at the anchor the port already holds.
        /// </summary>
        public virtual void AddPort(VHDLPort shape)
        {
            AddChildShape(shape, shape.ParentAnchor);
            shape.ParentAnchor = shape.ParentAnchor;
        }

        /// <summary>
        /// Built by VHDLToXML.DotConcateName from the library, package and entity names, in that
        /// order; the architecture version below uses the matching architecture fields.
        /// </summary>
        public virtual string GetFullEntityName()
        {
            return VHDL2XML.VHDLToXML.DotConcateName(EntityLibraryName, EntityPackageName, EntityName);
        }
        public virtual string GetFullArchitectureName()
        {
            return VHDL2XML.VHDLToXML.DotConcateName(ArchitectureLibraryName, ArchitecturePackageName, ArchitectureName);
        }
        /// <summary>
        /// Example: EntityName "adder" with ArchitectureName "rtl" gives "adder(rtl)". A null
        /// EntityName contributes nothing to the string.
        /// </summary>
        public string GetEntityArchitectureName()
        {
            return EntityName + "(" + ArchitectureName + ")";
        }
    }
}
