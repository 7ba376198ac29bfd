// Stand-in for the connector and connection classes of the diagram library (Netron.GraphLib):
// ConnectorLocation, Connector, ConnectorCollection, Connection, Extension. Written from the callers in VHDLShapesLibrary.
using System.Collections.Generic;
using System.Drawing;

namespace Netron.GraphLib
{
    /// <summary>
    /// Side of its shape a connector sits on; the upper-case names are the same sides.
    /// </summary>
    public enum ConnectorLocation
    {
        Left,
        Right,
        Top,
        Bottom,
        LEFT = Left,
        RIGHT = Right,
        TOP = Top,
        BOTTOM = Bottom
    }

    /// <summary>
    /// A point of a shape that connections attach to.
    /// </summary>
    public class Connector
    {
        private Shape mBelongsTo;

        public Connector(Shape owner, string name, bool allowMultipleConnections)
        {
            mBelongsTo = owner;
            Text = name;
        }

        public string Text { get; set; }
        public bool ShowLabel { get; set; }
        public ConnectorLocation ConnectorLocation { get; set; }

        public Shape BelongsTo
        {
            get { return mBelongsTo; }
        }

        /// <summary>
        /// Where the owner puts this connector.
        /// </summary>
        public PointF Location
        {
            get { return ((ShapeSinker)mBelongsTo).ConnectionPoint(this); }
        }
    }

    public class ConnectorCollection
    {
        private List<Connector> mList = new List<Connector>();

        public void Add(Connector connector)
        {
            mList.Add(connector);
        }
    }

    /// <summary>
    /// Marks connections that belong together; connections share one instance.
    /// </summary>
    public class Extension
    {
        public Extension(string name)
        {
        }
    }

    /// <summary>
    /// A wire from one connector to another through the bend points added to it.
    /// </summary>
    public class Connection
    {
        /// <summary>
        /// Length of the straight piece that leaves each connector away from its shape.
        /// </summary>
        const float Stub = 10;

        private List<PointF> mPoints = new List<PointF>();
        private List<PointF> mBranchPoints = new List<PointF>();
        private List<PointF> mDivisionPoints = new List<PointF>();

        public Connection(Interfaces.IGraphSite site)
        {
            Text = "";
        }

        public Connector From { get; set; }
        public Connector To { get; set; }
        public string FromRange { get; set; }
        public string ToRange { get; set; }
        public string Text { get; set; }
        public bool ShowLabel { get; set; }
        public int Index { get; set; }
        public Extension Extension { get; set; }

        /// <summary>
        /// Junction dots, drawn by the control.
        /// </summary>
        public List<PointF> BranchPoints
        {
            get { return mBranchPoints; }
        }
        public List<PointF> DivisionPoints
        {
            get { return mDivisionPoints; }
        }

        public void AddConnectionPoint(PointF p)
        {
            mPoints.Add(p);
        }

        public void RemoveConnectionPoint(PointF p)
        {
            mPoints.Remove(p);
        }

        /// <summary>
        /// A copy of the bend points added so far.
        /// </summary>
        public List<PointF> GetIntersectionPoints()
        {
            return new List<PointF>(mPoints);
        }

        /// <summary>
        /// From point, its stub, the bend points, the To stub and the To point.
        /// </summary>
        public PointF[] GetConnectionPoints()
        {
            List<PointF> l = new List<PointF>();
            PointF from = From.Location, to = To.Location;
            l.Add(from);
            l.Add(StubPoint(From, from));
            l.AddRange(mPoints);
            l.Add(StubPoint(To, to));
            l.Add(to);
            return l.ToArray();
        }

        private static PointF StubPoint(Connector c, PointF p)
        {
            switch (c.ConnectorLocation)
            {
                case ConnectorLocation.Left: return new PointF(p.X - Stub, p.Y);
                case ConnectorLocation.Right: return new PointF(p.X + Stub, p.Y);
                case ConnectorLocation.Top: return new PointF(p.X, p.Y - Stub);
                default: return new PointF(p.X, p.Y + Stub);
            }
        }
    }
}
