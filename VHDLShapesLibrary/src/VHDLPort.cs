/*
 * VHDLPort is a Netron shape that stands for one port on the edge of a VHDL entity shape. It owns
 * a single connector, which the ParentAnchor setter moves to the side the port is anchored on,
 * rotating the body when it changes between a horizontal and a vertical edge. Paint draws a body
 * that depends on the side and the port mode, then the port name, then either a pin-range marker
 * or, while IsSimulation is on, the current value. Simulation results are kept as value and
 * pin-index pairs, where index -1 means a single-bit value, and GetAllPinValuesString turns them
 * into assignment lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Netron.GraphLib;
using Netron.GraphLib.Attributes;
using Netron.GraphLib.UI;

namespace VHDLShapesLibrary
{
	/// <summary>
	/// This class implements a VHDLPort shape.
	/// </summary>
	[Serializable]
	[NetronGraphShape("VHDLPort", "ED95E014-6E43-4f48-99DB-F9142A78063B", "VHDL Shape", "VHDLShapesLibrary.VHDLPort", "VHDL Port.")]
	public class VHDLPort : ShapeSinker
	{
		/// <summary>
		/// Stays null for ports built with the name-only constructor, so PortLocation and the
		/// connector branch of ConnectionPoint only work for ports built with the three-argument
		/// constructor.
		/// </summary>
		private Connector mConnector;   //it's port's connector
		private VHDLPortMode mPortMode; //port's mode (GLOBAL, IN, OUT, BUFFER)
		private ShapeCollection mPortCollection;  //collection of port shape
		private string             mPortName;     // Name of port
		private string             mPortType = "";     //type of port
		private bool				mZobrazenePiny = false;     //lets draw port's pin?
		/// <summary>
		/// Paint draws this text beside the port only when it is not "", "0" or "1" and simulation
		/// is off.
		/// </summary>
		private string             mPins = "";     //number of pins (e.g. 3, 3:0, 3 downto 0)
		private List<Connection>    mConnections = new List<Connection>();

		#region VHDL Port Properties
		public string PortType
		{
			get { return mPortType; }
			set { mPortType = value; }
		}

		public bool ZobrazenePiny
		{
			get { return mZobrazenePiny; }
			set {  mZobrazenePiny = value;}
		}



		public string Pins
		{
			get { return mPins; }
			set {mPins = value;}
		}

		public List<Connection> Connections {
			get { return mConnections; }
			set { mConnections = value; }
		}

		/// <summary>
		/// Connector of port.
		/// </summary>
		public Connector PortConnector
		{
			get { return mConnector; }
			set { mConnector = value; }
		}

		/// <summary>
		/// Mode of port.
		/// </summary>
		public VHDLPortMode PortMode
		{
			get { return mPortMode; }
			set { mPortMode = value; }
		}

		/// <summary>
		/// Location of port's connector.
		/// </summary>
		public ConnectorLocation PortLocation
		{
			// Reads and writes through PortConnector, so this needs a port that has a connector.
			get { return PortConnector.ConnectorLocation; }
			set { PortConnector.ConnectorLocation = value; }
		}

		/// <summary>
		/// Collection of port shape.
		/// </summary>
		public ShapeCollection PortCollection
		{
			get { return mPortCollection; }
			set { mPortCollection = value; }
		}

		#endregion

		#region ShapeSinker Properties
		/// <summary>
		/// This method is used to anchor shape and location of connector.
		/// </summary>
		public virtual ShapeSinkerAnchoring ParentAnchor 
		{
			// Declared virtual instead of override, so it hides the base property: only code
			// holding a VHDLPort-typed reference runs the setter below.
			get 
			{
				return base.ParentAnchor;
			}
			// Until the last line, ParentAnchor still returns the old anchor, so each branch
			// compares the new side with the previous one. The flags are checked in the order
			// Left, Right, Top, Bottom, and each match overwrites the connector location, so the
			// last matching flag wins. With no connector, only the anchor is stored.
			set 
			{
				//left
				if((value & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left)
				{
					if(PortConnector != null)
					{
						PortConnector.ConnectorLocation = ConnectorLocation.LEFT;
						if((ParentAnchor & ShapeSinkerAnchoring.Top) == ShapeSinkerAnchoring.Top || (ParentAnchor & ShapeSinkerAnchoring.Bottom) == ShapeSinkerAnchoring.Bottom)
						{
							// Swaps Width and Height without a temporary to turn the port a
							// quarter turn when it moves from a top or bottom edge to a side edge,
							// e.g. Width 20, Height 10 gives Width 30, then Height 20, then Width
							// 10.
							Width = Height + Width;
							Height = Width - Height;
							Width = Width - Height;
						}
					}
				}
				
				//right
				if((value & ShapeSinkerAnchoring.Right) == ShapeSinkerAnchoring.Right)
				{
					if(PortConnector != null)
					{
						PortConnector.ConnectorLocation = ConnectorLocation.RIGHT;
						if((ParentAnchor & ShapeSinkerAnchoring.Top) == ShapeSinkerAnchoring.Top || (ParentAnchor & ShapeSinkerAnchoring.Bottom) == ShapeSinkerAnchoring.Bottom)
						{
							Width = Height + Width;
							Height = Width - Height;
							Width = Width - Height;
						}
					}

				}

				//top
				if((value & ShapeSinkerAnchoring.Top) == ShapeSinkerAnchoring.Top)
				{
					if(PortConnector != null)
					{
						PortConnector.ConnectorLocation = ConnectorLocation.TOP;
						// Same swap for a move from a left or right edge to a top or bottom one.
						if((ParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left || (ParentAnchor & ShapeSinkerAnchoring.Right) == ShapeSinkerAnchoring.Right)
						{
							Width = Height + Width;
							Height = Width - Height;
							Width = Width - Height;
						}
					}

				}
				
				//bottom
				if((value & ShapeSinkerAnchoring.Bottom) == ShapeSinkerAnchoring.Bottom)
				{
					if(PortConnector != null)
					{
						PortConnector.ConnectorLocation = ConnectorLocation.BOTTOM;
						if((ParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left || (ParentAnchor & ShapeSinkerAnchoring.Right) == ShapeSinkerAnchoring.Right)
						{
							Width = Height + Width;
							Height = Width - Height;
							Width = Width - Height;
						}}

				}
				// Stored last so that the perpendicular checks above see the anchor that was in
				// force before this call.
				base.ParentAnchor = value;
			}
		}


		public string PortName
		{
			get
			{
				return mPortName;
			}
			set
			{
				mPortName = value;

			}
		}
			
		#endregion
        //simulator
        private bool _IsSimulation = false;
        private string _prev_value = "";
        private string _now_value = "";
		private int _pinCount = 0;
		private List<hodnota> val = new List<hodnota>();
		private string _simval = "";
		private string _simname = "";
		private string _simLval = "";

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pname">name of port</param>
        /// <param name="pmode">mode of port</param>
        /// <param name="pParentAnchor">anchor of parentshape</param>
		public VHDLPort(string pname, VHDLPortMode pmode, ShapeSinkerAnchoring pParentAnchor)
		{
			// Picks the initial size from the anchor: 20 by 10 for a left or right edge, 10 by 20
			// for top or bottom, and 20 by 20 otherwise. Left and right are checked first, so a
			// value with both kinds of flag gets 20 by 10.
			if((pParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left || (pParentAnchor & ShapeSinkerAnchoring.Right) == ShapeSinkerAnchoring.Right)
				Rectangle = new RectangleF(0, 0, 20, 10);

			else if((pParentAnchor & ShapeSinkerAnchoring.Top) == ShapeSinkerAnchoring.Top || (pParentAnchor & ShapeSinkerAnchoring.Bottom) == ShapeSinkerAnchoring.Bottom)
				Rectangle = new RectangleF(0, 0, 10, 20);

			else Rectangle = new RectangleF(0, 0, 20, 20);

			// The connector must exist before ParentAnchor is assigned, because the setter skips
			// all placement while PortConnector is null.
			mConnector = new Connector(this, pname, true);
			mConnector.Text = pname;
			mConnector.ShowLabel = true;

			ParentAnchor = pParentAnchor; //anchor to whereever you want
			PortMode = pmode;
			PortName = pname;

			// Registers the connector with the shape; the name-only constructor never does this.
			Connectors.Add(mConnector);
			IsResizable = false;
			IsResizeableWithParent = false;

			Text = "PortName: " + pname + "\nPortMode: " + pmode.ToMyString() ;
		}

        /// <summary>
        /// Only name of port - for behavior architecture.
        /// </summary>
        /// <param name="pname"></param>
		public VHDLPort(string pname)
		{
			// Creates no connector and sets no rectangle or anchor, so such a port carries only
			// its name and text.
			PortName = pname;
			Text = "PortName: " + pname;
		}

		/// <summary>
		/// Shape right-click menu.
		/// </summary>
		public override System.Windows.Forms.MenuItem[] ShapeMenu()
		{
			// Returning null gives the port no right-click menu entries.
			return null;
		}

		/// <summary>
		/// Connection point of connector.
		/// </summary>
		public override PointF ConnectionPoint(Connector c)
		{
			// Returns the middle of the side the connector sits on, e.g. for Rectangle (0, 0, 20,
			// 10) and LEFT it gives (0, 5). Any other location gives the centre, and a connector
			// other than this port's own gives (0, 0).
			if(c == mConnector)
			{
				if(mConnector.ConnectorLocation == ConnectorLocation.LEFT)
					return new PointF(Rectangle.Left, (((Rectangle.Height * 1f) / 2)) + Rectangle.Top);
				else if(mConnector.ConnectorLocation == ConnectorLocation.RIGHT)
					return new PointF(Rectangle.Right, (((Rectangle.Height * 1f) / 2)) + Rectangle.Top);
				else if(mConnector.ConnectorLocation == ConnectorLocation.TOP)
					return new PointF(Rectangle.Left + (Rectangle.Width * 1f / 2), Rectangle.Top);
				else if(mConnector.ConnectorLocation == ConnectorLocation.BOTTOM)
					return new PointF(Rectangle.Left + (Rectangle.Width * 1f / 2), (Rectangle.Bottom));
				else return new PointF(Rectangle.Left + (Rectangle.Width * 1f / 2), (((Rectangle.Height * 1f) / 2)) + Rectangle.Top);
			}
			return new PointF(0, 0);
		}

		/// <summary>
		/// Graphic presentation of VHDL port.
		/// </summary>
		public override void Paint(Graphics g)
		{
			
			// The base shape is painted first, so the port body and labels are drawn on top of it.
			base.Paint(g);

				
			PointF[] Points = null;
			StringFormat formatter = new StringFormat();
			Pen clkBrush;
			SolidBrush sBrush = new SolidBrush(Color.Blue), sBrush2;
			System.Drawing.Drawing2D.GraphicsPath p;
			SizeF labelSize;
			Font labelfont;
			PointF xy;

			// On a left or right edge, an IN or OUT port is drawn as a
			// filled body with an arrowhead on the right quarter.
			if(((ParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left || (ParentAnchor & ShapeSinkerAnchoring.Right) == ShapeSinkerAnchoring.Right) && (PortMode == VHDLPortMode.IN || PortMode == VHDLPortMode.OUT))
			{
				// Tip at the middle of the right side, base at three quarters of the width; with
				// width 20 the body fills x 0 to 15 and the triangle spans 15 to 20. This
				// arrowhead points right for both IN and OUT and on both edges.
				Points = new PointF[3]{
										  new PointF(Rectangle.Right, (Rectangle.Y + (float)(Rectangle.Height / 2.0))),
										  new PointF(Rectangle.Right - (float)(Rectangle.Width / 4.0), Rectangle.Y),
										  new PointF(Rectangle.Right - (float)(Rectangle.Width / 4.0), Rectangle.Bottom)};

				g.FillRectangle(sBrush, Rectangle.X, Rectangle.Y, Rectangle.Width - (float)(Rectangle.Width / 4.0), Rectangle.Height);

			}
			else
			{
				if((((ParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left || (ParentAnchor & ShapeSinkerAnchoring.Right) == ShapeSinkerAnchoring.Right) && PortMode == VHDLPortMode.BUFFER))
				{
					// A BUFFER port on a side edge is a plain filled rectangle with no arrowhead.
					g.FillRectangle(sBrush, Rectangle.X, Rectangle.Y, Rectangle.Width, Rectangle.Height);

				}
				else
				{
					if(((ParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left) && PortMode == VHDLPortMode.GLOBAL)
					{
						// A GLOBAL port on a left edge is a red ellipse outline in the left half
						// of the rectangle; on a right edge it uses the right half.
						g.DrawEllipse(clkBrush = new Pen(Color.FromArgb(240, 10, 10)), 
							new RectangleF(Rectangle.X, Rectangle.Y, (float)(Rectangle.Width / 2.0), Rectangle.Height));
						clkBrush.Dispose();
					}
					else
					{
						if(((ParentAnchor & ShapeSinkerAnchoring.Right) == ShapeSinkerAnchoring.Right) && PortMode == VHDLPortMode.GLOBAL)
						{
							g.DrawEllipse(clkBrush = new Pen(Color.FromArgb(240, 10, 10)),
								new RectangleF(Rectangle.X + (float)(Rectangle.Width / 2.0), Rectangle.Y, (float)(Rectangle.Width / 2.0), Rectangle.Height));
							clkBrush.Dispose();
						}
						else
						{
							if((ParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left || (ParentAnchor & ShapeSinkerAnchoring.Right) == ShapeSinkerAnchoring.Right)
							{
								// Reached on a side edge only by a mode other than IN, OUT, BUFFER
								// or GLOBAL, and draws a hexagon whose slanted ends start a
								// quarter of the width in. On top or bottom edges no branch sets
								// Points, so no body is drawn there.
								Points = new PointF[6]{
														  new PointF(Rectangle.Right, (Rectangle.Y + (float)(Rectangle.Height / 2.0))),
														  new PointF(Rectangle.Right - (float)(Rectangle.Width / 4.0), Rectangle.Bottom), 
														  new PointF(Rectangle.X + (float)(Rectangle.Width / 4.0), Rectangle.Bottom),
														  new PointF(Rectangle.X, (Rectangle.Y + (float)(Rectangle.Height / 2.0))), 
														  new PointF(Rectangle.X + (float)(Rectangle.Width / 4.0), Rectangle.Y),
														  new PointF(Rectangle.Right - (float)(Rectangle.Width / 4.0), Rectangle.Y)};

							}
						}
					}
				}
			}

			p = new System.Drawing.Drawing2D.GraphicsPath();

			// The path is filled only when a polygon was chosen; the path and the blue brush are
			// disposed either way.
			if (Points!=null)
			{
				p.AddPolygon(Points);
				g.FillPath(sBrush,p);
			}
			p.Dispose();
			sBrush.Dispose();

			//port name label

			if((ParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left) // == LEFT
			{
				formatter.Alignment = StringAlignment.Near;
				g.DrawString(PortName, Font, TextBrush, Rectangle.Right + 3, Rectangle.Y, formatter);
				labelSize = g.MeasureString(PortName, Font);
				DRectangle = RectangleF.Union(Rectangle, new RectangleF( Rectangle.Right + 3, Rectangle.Y, labelSize.Width, labelSize.Height));
			}
			else
			{
				if((ParentAnchor & ShapeSinkerAnchoring.Right) == ShapeSinkerAnchoring.Right) // == RIGHT
				{
					formatter.Alignment = StringAlignment.Far;
					g.DrawString(PortName, Font, TextBrush, Rectangle.X - 3, Rectangle.Y, formatter);
					labelSize = g.MeasureString(PortName, Font);
					DRectangle = RectangleF.Union(Rectangle, new RectangleF(Rectangle.X - 3 - labelSize.Width, Rectangle.Y, labelSize.Width, labelSize.Height));
				}
			}
			formatter.Dispose();

			//-----------------------VHDLPort.cs - visualization connected pins to branch.
			if(  ((Pins!="") && (Pins!= "0") && (Pins != "1") && !IsSimulation))
			{
				labelfont  = new Font(Font.Name,Font.SizeInPoints - 2 , Font.Style);
				if((ParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left) // == LEFT
				{				
					xy = Location;
					g.DrawLine(Pen, xy.X - 5, xy.Y, xy.X - 10, xy.Y + 10);
					g.DrawString(Pins, 		labelfont,  Brushes.Black, xy.X - 13, xy.Y - 5);
				}
				else
				{
					xy = new PointF(Location.X + Width, Location.Y);
					g.DrawLine(Pen, xy.X + 10, xy.Y, xy.X + 5, xy.Y + 10);
					g.DrawString(Pins, 		labelfont,  Brushes.Black, xy.X + 2, xy.Y - 5);
				}
				labelfont.Dispose();
			}

			//-----------------------VHDLPort.cs - visualization of port's values.
			if(IsSimulation)
			{
				// The value is drawn in black, or in red when now_value differs from prev_value,
				// so changed values stand out.
				sBrush2 = new SolidBrush(Color.Black);
				if(now_value != prev_value)
					sBrush2.Color = Color.Red;

				labelfont = new Font(Font.Name, Font.SizeInPoints - 2, Font.Style);
				// Measured with the small font here; the behaviour-entity and test-bench branches
				// measure again with the full font because they draw with it.
				labelSize = g.MeasureString(now_value, labelfont);
				if((ParentAnchor & ShapeSinkerAnchoring.Left) == ShapeSinkerAnchoring.Left) //left
				{
					xy = Location;
					// For a VHDLBehEntity parent or when IsTB is set, the value uses the full
					// font, is centred vertically on the port and is added to DRectangle.
					// Otherwise it sits just above the port's centre line, or just below it when
					// the VHDLEntity parent has Parna set and PortType contains "vector".
					if(ParentShape is VHDLBehEntity || IsTB) 
					{
						labelSize = g.MeasureString(now_value, Font);
						g.DrawString(now_value, Font, sBrush2, xy.X - 2 - labelSize.Width, 
							xy.Y + (float)((Height - labelSize.Height) / 2.0));
						DRectangle = RectangleF.Union(DRectangle, 
							new RectangleF(xy.X - 2 - labelSize.Width, xy.Y + (float)((Height - labelSize.Height) / 2.0), 
							labelSize.Width, labelSize.Height));	
					}
					else
					{
						if((ParentShape is VHDLEntity) && ((VHDLEntity)ParentShape).Parna && PortType.Contains("vector"))
							g.DrawString(now_value, labelfont, sBrush2, xy.X - 2 - labelSize.Width, xy.Y + (float)((Height / 2.0)));
						else
							g.DrawString(now_value, labelfont, sBrush2, xy.X - 2 - labelSize.Width, 
								xy.Y + (float)((Height / 2.0) - labelSize.Height));
					}
				}
				else //right
				{
					// Every anchor that is not Left, including top and bottom, takes this
					// right-hand placement.
					xy = new PointF(Location.X + Width, Location.Y);
					if(ParentShape is VHDLBehEntity || IsTB) 
					{
						labelSize = g.MeasureString(now_value, Font);
						g.DrawString(now_value, Font, sBrush2, xy.X + 2, xy.Y + (float)((Height - labelSize.Height) / 2.0));
						DRectangle = RectangleF.Union(DRectangle, 
							new RectangleF(xy.X + 2, xy.Y + (float)((Height - labelSize.Height) / 2.0), 
							labelSize.Width, labelSize.Height));	
					}
					else
					{
						if((ParentShape is VHDLEntity) && ((VHDLEntity)ParentShape).Parna && PortType.Contains("vector"))
							g.DrawString(now_value, labelfont, sBrush2, xy.X + 2, xy.Y + (float)((Height / 2.0)));
						else
							g.DrawString(now_value, labelfont, sBrush2, xy.X + 2, xy.Y + (float)((Height / 2.0) - labelSize.Height));
					}
				}
				labelfont.Dispose();
				sBrush2.Dispose();

			}
		}


		#region simulator

        /// <summary>
        /// Simulation - powered on?
        /// </summary>
        public bool IsSimulation
        {
            get { return _IsSimulation; }
            set { _IsSimulation = value; }
        }

        /// <summary>
        /// Previous port's value.
        /// </summary>
        public string prev_value
        {
            get { return _prev_value; }
            set { _prev_value = value; }
        }

        /// <summary>
        /// Current port's value.
        /// </summary>
		public string now_value
        {
            get { return _now_value; }
            set { _now_value = value; }
        }

		/// <summary>
		/// Number of pins.
		/// </summary>
		public int pinCount
		{
			get{ return _pinCount;}
			set{ _pinCount = value;}
		}

		/// <summary>
		/// Value of result signal.
		/// </summary>
		public string simVal
		{
			get { return _simval; }
			set { _simval = value; }
		}

		/// <summary>
		/// Name of signal connected to this port.
		/// </summary>
		public string simName
		{
			get { return _simname; }
			set { _simname = value; }
		}

		/// <summary>
		/// L or H value of connected signal.
		/// </summary>
		public string simLVal
		{
			get { return _simLval; }
			set { _simLval = value; }
		}

		//objekt hodnota.
		private class hodnota
		{
			/// <summary>
			/// One simulation value for one pin; index -1 marks a value for the whole single-bit
			/// port.
			/// </summary>
			private string val = "";
			private int i = -1;

			public hodnota(string s, int i)
			{
				val = s;
				this.i = i;
			}

			public string hod
			{
				get{ return val; }
				set { val = value; }
			}

			public int index
			{
				get{ return i; }
				set { i = value; }
			}
		}

		/// <summary>
		/// Add L or H value of signal's pin on index i.
		/// </summary>
		/// <param name="s">L or H value.</param>
		/// <param name="i">index of pin or -1.</param>
		public void AddValue(string s, int i)
		{
			// Appends without checking for duplicates, so several values may share one index.
			val.Add(new hodnota(s, i));
		}

		/// <summary>
		/// Gets L or H value of signal's pin on index i.
		/// </summary>
		/// <param name="i">index of pin or -1.</param>
		public string GetValue(int i)
		{
			// Returns the first value added for the index, in insertion order, or "" when there is
			// none.
			foreach(hodnota h in val)
			{
				if(h.index == i) return h.hod;
			}
			return "";
		}

		/// <summary>
		/// Gets L or H value of signal's pin on index i.
		/// </summary>
		/// <param name="i">index of pin</param>
		public List<string> GetValues(int i)
		{
			// Returns every value stored for the index in insertion order, or an empty list.
			List<string> list = new List<string>();
			foreach(hodnota h in val)
			{
				if(h.index == i) list.Add(h.hod);
			}
			return list;
		}

		/// <summary>
		/// Gets all pins value for result in string.
		/// </summary>
		public string GetAllPinValuesString()
		{
			// Builds one assignment line per stored value, e.g. for PortName "a" with ("1", -1) it
			// gives "a <= 1\n", and with pinCount 2 and ("0", 0), ("1", 1) it gives "a(0) <=
			// 0\na(1) <= 1\n".
			string s = "";
			//only one pin
			if(GetValue(-1) != "") //only one
			{
				// Only the first value stored under index -1 is written, and only when it is not
				// empty.
				s += PortName + " <= " + GetValue(-1) + "\n";
			}
			//multiple pins
			for(int i = 0; i < pinCount; i++)
			{
				foreach(string j in GetValues(i))
					if(j != "")
						s += PortName + "(" + i + ") <= " + j + "\n";
			}
			return s;
		}

		#endregion
	}
}
