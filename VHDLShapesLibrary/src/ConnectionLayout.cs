/*
 * Routes a connection between two points as a chain of axis-aligned half-step moves, using a
 * depth-first search that backtracks. CreateConnectionPath clears the points that
 * GetIntersectionPoints reports and picks the two endpoints. It then calls
 * CreateConnectionPathRecurz, which tests each position with IsOverShape and advances with
 * GetNewPoint. Corners are written straight into the connection with AddConnectionPoint as the
 * search turns, and they are removed again when a branch fails. So when the search returns, the
 * connection holds the corners along the branch that ended it. The D-prefixed methods repeat this
 * with a smaller step, all four start directions and an obstacle test against entity and port
 * shapes alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Netron.GraphLib;
using Netron.GraphLib.UI;

namespace VHDLShapesLibrary
{
    /// <summary>
    /// An instance holds only the FoundPath flag. StepSize is static, so a change to it is seen by
    /// every instance.
    /// </summary>
    public class ConnectionLayout
    {
        /// <summary>
        /// Move directions in screen coordinates: top lowers Y and bottom raises it, as GetNewPoint
        /// shows.
        /// </summary>
        enum smer { right, left, top, bottom };
        /// <summary>
        /// Moves are StepSize / 2, so 20 gives 10-unit moves. The debug entry point sets this
        /// static to 10 for its own route and then sets it back.
        /// </summary>
        static float StepSize = 20.0F;
        /// <summary>
        /// Set to true once a route reaches its target; each new route starts it at false.
        /// </summary>
        public Boolean FoundPath
        {
            get { return foundPath; }
            set { foundPath = value; }
        }
        private Boolean foundPath = false;
        /// <summary>
        /// Tells whether point is blocked, treating it as a 1 by 1 square. It is blocked if it
        /// touches any VHDLEntity or VHDLPort rectangle, or if it lies in a band around a segment
        /// of another connection that runs the same way as the move. Segments lying across the move
        /// get no band, so a route may cross another connection at right angles but not run along
        /// it. c, the connection being routed, is skipped.
        /// </summary>
        private Boolean IsOverShape(GraphControl graphcontrol, PointF point, smer direct,Connection c )
        {
            RectangleF r = new RectangleF(point.X - 0.5F, point.Y - 0.5F, 1.0F, 1.0F);
            foreach (Shape sh in graphcontrol.Shapes)
            {
                if ((sh is VHDLEntity || sh is VHDLPort) )
                {
                    if (sh.Rectangle.IntersectsWith(r))
                        return true;
                }
            }

            foreach (Connection con in graphcontrol.Connections)
            {
                if (c == con) continue;
                List<PointF> pl = con.GetConnectionPoints().ToList<PointF>();
                for (int i = 0; i < pl.Count; i++)
                {
                    // Each pair of consecutive points forms one segment; the last point has no
                    // successor.
                    if ((i + 1) < pl.Count)
                    {
                        if (direct == smer.top || direct == smer.bottom)
                        {
                            // Moving vertically, a segment counts only when its ends differ in X
                            // by at most StepSize / 2 (10 for StepSize 20). Example: segment
                            // (100,50)-(104,200) has mid X 102 and gives a band from X 97 to 107
                            // and from Y 50 to 200.
                            if (Math.Abs(pl[i].X - pl[i + 1].X) <= StepSize /2)
                            {
                                RectangleF rc = new RectangleF(Math.Abs((pl[i].X + pl[i + 1].X) / 2 - StepSize/4 ), Math.Min(pl[i].Y, pl[i + 1].Y), StepSize / 2, Math.Abs(pl[i].Y - pl[i + 1].Y));
                                if (rc.IntersectsWith(r))
                                    return true;
                            }
                        }
                        else if (direct == smer.left || direct == smer.right)
                        {
                            // Moving horizontally, a segment counts only when its ends differ in Y
                            // by at most StepSize / 4 (5 for StepSize 20). This is a narrower test
                            // than the vertical one.
                            if (Math.Abs(pl[i].Y - pl[i + 1].Y) <= StepSize / 4)
                            {
                                // The band is StepSize / 2 tall, centred on the segment's mid Y
                                // (mid - 5 to mid + 5 for StepSize 20), like the vertical case.
                                RectangleF rc = new RectangleF(Math.Min(pl[i].X, pl[i + 1].X), Math.Abs((pl[i].Y + pl[i + 1].Y) / 2-StepSize/4 ), Math.Abs(pl[i].X - pl[i + 1].X), StepSize / 2);
                                if (rc.IntersectsWith(r))
                                    return true;
                            }
                        }
                    }

                }
            }
            // No shape and no parallel segment was touched, so the step may be taken.
            return false;
        }
        /// <summary>
        /// Reroutes con in place. FoundPath is reset first, so afterwards it is true only if this
        /// search reached the target. The search always starts heading right from frompoint.
        /// </summary>
        public void CreateConnectionPath(Connection con, GraphControl graphcontrol)
        {
            FoundPath = false;
            List<PointF> lp = con.GetIntersectionPoints();

            // The intersection points are cleared before the remaining points are read below.
            foreach (PointF p in lp)
            {
                con.RemoveConnectionPoint(p);
            }
            PointF frompoint = con.From.Location;
            PointF topoint = con.To.Location;
            lp = con.GetConnectionPoints().ToList<PointF>();
            // With exactly four points, the inner two are the endpoints instead of the connector
            // locations. Any other count keeps the From and To locations.
            if (lp.Count == 4)
            {
                frompoint = lp[1];
                topoint = lp[2];
            }
            CreateConnectionPathRecurz(con, graphcontrol, frompoint, topoint, 0, smer.right);
        }

        /// <summary>
        /// One step of the depth-first search: frompoint is the current position, direct is the
        /// direction of the move that reached it, and hlbka is the depth. Returns true when the
        /// target is reached or the depth limit is hit. Returns false when this position is blocked
        /// or out of range, or when every candidate direction fails.
        /// </summary>
        private Boolean CreateConnectionPathRecurz(Connection con, GraphControl graphcontrol, PointF frompoint, PointF topoint, int hlbka, smer direct)
        {
            // Past 1000 nested steps the search stops and reports success upward without setting
            // FoundPath, so the corners already added stay on con. Only FoundPath tells a reached
            // target from this cut-off.
            if (hlbka > 1000)
            {
                return true;
            }

            // A blocked position ends this branch, and the caller then tries its next direction.
            if (IsOverShape(graphcontrol, frompoint, direct, con))
            {
                return false;
            }
            // Positions must stay inside a box running from 5 to 3000 on each axis; leaving it
            // ends the branch.
            if (frompoint.X < 5 || frompoint.Y < 5) return false;
            if (frompoint.X > 3000 || frompoint.Y > 3000) return false;

            // Capture test: squares of side StepSize around the current point and the target
            // overlap when both offsets are below StepSize. With StepSize 20, (100,100) and
            // (115,88) overlap, but (100,100) and (120,100) do not.
            RectangleF rto = new RectangleF(frompoint.X - StepSize / 2, frompoint.Y - StepSize / 2, StepSize, StepSize);
            RectangleF rfrom = new RectangleF(topoint.X - StepSize / 2, topoint.Y - StepSize / 2, StepSize, StepSize);
            if (rto.IntersectsWith(rfrom))
            {
                FoundPath = true;
                return true;
            }
            // Candidate directions, in the order they will be tried. tempdirect keeps the incoming
            // direction so the loop can tell which candidates are turns.
            List<smer> smerprechadzania = new List<smer>();
            smer tempdirect = direct;
            // Heading right, the search keeps going while the target lies more than half a step
            // ahead; otherwise it turns toward the target's Y, and a level Y picks top. Example:
            // at (100,100) with target (200,150) it stays right and tries right, bottom, top. At
            // (195,100), 195 + 10 >= 200, so it turns and tries bottom, right, top. From this
            // branch, left is never a candidate.
            if (direct == smer.right)
            {
                if (frompoint.X < topoint.X)
                {
                    if (frompoint.X + StepSize / 2 >= topoint.X)
                    {
                        if (frompoint.Y < topoint.Y)
                            direct = smer.bottom;
                        else
                            direct = smer.top;
                    }
                }
                else
                {
                    if (frompoint.Y < topoint.Y)
                        direct = smer.bottom;
                    else
                        direct = smer.top;
                }
                if (direct == smer.right)
                {
                    smerprechadzania.Add(smer.right);
                    if (frompoint.Y < topoint.Y)
                    {
                        smerprechadzania.Add(smer.bottom);
                        smerprechadzania.Add(smer.top);
                    }
                    else
                    {
                        smerprechadzania.Add(smer.top);
                        smerprechadzania.Add(smer.bottom);
                    }
                }
                else if (direct == smer.top)
                {
                    smerprechadzania.Add(smer.top);
                    smerprechadzania.Add(smer.right);
                    smerprechadzania.Add(smer.bottom);
                }

                else if (direct == smer.bottom)
                {
                    smerprechadzania.Add(smer.bottom);
                    smerprechadzania.Add(smer.right);
                    smerprechadzania.Add(smer.top);
                }
            }
            else if (direct == smer.top)
            {
                // Heading top, the search keeps going while the target is more than half a step
                // above. If the target is closer, level or below, it turns right or left toward
                // the target's X, and an equal X picks left.
                if (frompoint.Y > topoint.Y)
                {
                    if (frompoint.Y - StepSize / 2 < topoint.Y)
                    {
                        if (frompoint.X < topoint.X)
                            direct = smer.right;
                        else
                            direct = smer.left;
                    }
                }
                else
                {
                    if (frompoint.X < topoint.X)
                        direct = smer.right;
                    else
                        direct = smer.left;
                }
                if (direct == smer.top)
                {
                    smerprechadzania.Add(smer.top);
                    if (frompoint.X < topoint.X)
                    {
                        smerprechadzania.Add(smer.right);
                        smerprechadzania.Add(smer.left);
                    }
                    else
                    {
                        smerprechadzania.Add(smer.left);
                        smerprechadzania.Add(smer.right);
                    }
                }
                else if (direct == smer.right)
                {
                    smerprechadzania.Add(smer.right);
                    smerprechadzania.Add(smer.top);
                    smerprechadzania.Add(smer.left);
                }

                else if (direct == smer.left)
                {
                    smerprechadzania.Add(smer.left);
                    smerprechadzania.Add(smer.top);
                    smerprechadzania.Add(smer.right);
                }
            }
            else if (direct == smer.bottom)
            {
                // Heading bottom, the search turns right or left toward the target's X when the
                // target is above, level, or less than half a step below; an equal X picks left.
                // Otherwise it keeps going down.
                if (frompoint.Y > topoint.Y)
                {
                    if (frompoint.X < topoint.X)
                        direct = smer.right;
                    else
                        direct = smer.left;
                }
                else
                {
                    if (frompoint.Y + StepSize / 2 > topoint.Y)
                    {
                        if (frompoint.X < topoint.X)
                            direct = smer.right;
                        else
                            direct = smer.left;
                    }
                }
                if (direct == smer.bottom)
                {
                    smerprechadzania.Add(smer.bottom);
                    if (frompoint.X < topoint.X)
                    {
                        smerprechadzania.Add(smer.right);
                        smerprechadzania.Add(smer.left);
                    }
                    else
                    {
                        smerprechadzania.Add(smer.left);
                        smerprechadzania.Add(smer.right);
                    }
                }
                else if (direct == smer.right)
                {
                    smerprechadzania.Add(smer.right);
                    smerprechadzania.Add(smer.bottom);
                    smerprechadzania.Add(smer.left);
                }

                else if (direct == smer.left)
                {
                    smerprechadzania.Add(smer.left);
                    smerprechadzania.Add(smer.bottom);
                    smerprechadzania.Add(smer.right);
                }
            }
            // This is a standalone if, not else if, so it also runs when the top or bottom branch
            // above has just set direct to left; its candidates are then appended after theirs.
            // Heading left, the search keeps going while the target is more than half a step to
            // the left; otherwise it turns to bottom if the target is below, else top.
            if (direct == smer.left)
            {
                if (frompoint.X < topoint.X)
                {
                    if (frompoint.Y < topoint.Y)
                        direct = smer.bottom;
                    else
                        direct = smer.top;
                }
                else
                {
                    if (frompoint.X - StepSize /2 <= topoint.X)
                    {
                        if (frompoint.Y < topoint.Y)
                            direct = smer.bottom;
                        else
                            direct = smer.top;
                    }
                }
                if (direct == smer.left)
                {
                    smerprechadzania.Add(smer.left);
                    if (frompoint.Y < topoint.Y)
                    {
                        smerprechadzania.Add(smer.bottom);
                        smerprechadzania.Add(smer.top);
                    }
                    else
                    {
                        smerprechadzania.Add(smer.top);
                        smerprechadzania.Add(smer.bottom);
                    }
                }
                else if (direct == smer.top)
                {
                    smerprechadzania.Add(smer.top);
                    smerprechadzania.Add(smer.left);
                    smerprechadzania.Add(smer.bottom);
                }

                else if (direct == smer.bottom)
                {
                    smerprechadzania.Add(smer.bottom);
                    smerprechadzania.Add(smer.left);
                    smerprechadzania.Add(smer.top);
                }
            }
            // Tries candidates depth-first. A candidate that differs from tempdirect is a turn, so
            // frompoint is added to con as a corner before recursing and removed if that branch
            // fails. Going straight adds nothing. On the first success the corners stay and true
            // propagates up. Nothing records visited positions; a branch ends only at an obstacle,
            // the bounds, the target, the depth limit or exhausted candidates.
            for (int i = 0; i < smerprechadzania.Count; i++)
            {
                if (tempdirect != smerprechadzania[i])
                    con.AddConnectionPoint(frompoint); 

                if (CreateConnectionPathRecurz(con, graphcontrol, GetNewPoint(smerprechadzania[i], frompoint), topoint, hlbka + 1, smerprechadzania[i]))
                {
                    return true;
                }

                if (tempdirect != smerprechadzania[i])
                    con.RemoveConnectionPoint(frompoint);
            }
            // Every candidate failed; the caller removes its own corner, if any, and tries its
            // next direction.
            return false;

        }
        /// <summary>
        /// Returns the position half a step away in the given direction: 10 units for StepSize 20,
        /// or 5 during the debug run. Only a value outside the four named members returns point
        /// unchanged.
        /// </summary>
        private static PointF GetNewPoint(smer direction, PointF point)
        {
            if (direction == smer.right) return new PointF(point.X + StepSize / 2, point.Y);
            if (direction == smer.left) return new PointF(point.X - StepSize / 2, point.Y);
            if (direction == smer.top) return new PointF(point.X, point.Y - StepSize / 2);
            if (direction == smer.bottom) return new PointF(point.X, point.Y + StepSize / 2);
            return point;
        }
        //Debug
        public Boolean DCreateConnectionPath(Connection con, GraphControl graphcontrol)
        {
            // Sets up the endpoints the same way as CreateConnectionPath, then runs up to four
            // searches, one per start direction.
            PointF frompoint = PointF.Empty, topoint = PointF.Empty;
            FoundPath = false;
            List<PointF> lp = con.GetIntersectionPoints();

            foreach (PointF p in lp)
            {
                con.RemoveConnectionPoint(p);
            }
            frompoint = con.From.Location;
            topoint = con.To.Location;
            lp = con.GetConnectionPoints().ToList<PointF>();
            if (lp.Count == 4)
            {
                frompoint = lp[1];
                topoint = lp[2];
            }
            float stepSize = StepSize;
            StepSize = 10;
            // The || chain stops at the first search that returns true. A failed search has
            // already removed its own corners by backtracking before the next one starts.
            bool found = DCreateConnectionPathRecurz(con, graphcontrol, frompoint, topoint, 0, smer.right) || 
                  DCreateConnectionPathRecurz(con, graphcontrol, frompoint, topoint, 0, smer.left) || 
                  DCreateConnectionPathRecurz(con, graphcontrol, frompoint, topoint, 0, smer.top) ||
                  DCreateConnectionPathRecurz(con, graphcontrol, frompoint, topoint, 0, smer.bottom);
            StepSize = stepSize;
            // Failure is written to the console as well as returned. Unlike CreateConnectionPath,
            // this method returns its result rather than only setting FoundPath.
            if (!found)
            {
                Console.WriteLine("false");
                   return false; 
            }
                return true;
        }

        /// <summary>
        /// Same search as CreateConnectionPathRecurz, except that obstacles come from DIsOverShape
        /// and moves come from DGetNewPoint. The direction rules, depth limit, bounds and corner
        /// handling are repeated unchanged.
        /// </summary>
        private Boolean DCreateConnectionPathRecurz(Connection con, GraphControl graphcontrol, PointF frompoint, PointF topoint, int hlbka, smer direct)
        {
            if (hlbka > 1000)
            {
                return true;
            }
            if (DIsOverShape(graphcontrol, frompoint, direct, con))
            {
                return false;
            }
            if (frompoint.X < 5 || frompoint.Y < 5) return false;
            if (frompoint.X > 3000 || frompoint.Y > 3000) return false;


            RectangleF rto = new RectangleF(frompoint.X - StepSize / 2, frompoint.Y - StepSize / 2, StepSize, StepSize);
            RectangleF rfrom = new RectangleF(topoint.X - StepSize / 2, topoint.Y - StepSize / 2, StepSize, StepSize);
            if (rto.IntersectsWith(rfrom))
            {
                FoundPath = true;
                return true;
            }
            List<smer> smerprechadzania = new List<smer>();
            smer tempdirect = direct;
            if (direct == smer.right)
            {
                if (frompoint.X < topoint.X)
                {
                    if (frompoint.X + StepSize / 2 >= topoint.X)
                    {
                        if (frompoint.Y < topoint.Y)
                            direct = smer.bottom;
                        else
                            direct = smer.top;
                    }
                }
                else
                {
                    if (frompoint.Y < topoint.Y)
                        direct = smer.bottom;
                    else
                        direct = smer.top;
                }
                if (direct == smer.right)
                {
                    smerprechadzania.Add(smer.right);
                    if (frompoint.Y < topoint.Y)
                    {
                        smerprechadzania.Add(smer.bottom);
                        smerprechadzania.Add(smer.top);
                    }
                    else
                    {
                        smerprechadzania.Add(smer.top);
                        smerprechadzania.Add(smer.bottom);
                    }
                }
                else if (direct == smer.top)
                {
                    smerprechadzania.Add(smer.top);
                    smerprechadzania.Add(smer.right);
                    smerprechadzania.Add(smer.bottom);
                }

                else if (direct == smer.bottom)
                {
                    smerprechadzania.Add(smer.bottom);
                    smerprechadzania.Add(smer.right);
                    smerprechadzania.Add(smer.top);
                }
            }
            else if (direct == smer.top)
            {
                if (frompoint.Y > topoint.Y)
                {
                    if (frompoint.Y - StepSize / 2 < topoint.Y)
                    {
                        if (frompoint.X < topoint.X)
                            direct = smer.right;
                        else
                            direct = smer.left;
                    }
                }
                else
                {
                    if (frompoint.X < topoint.X)
                        direct = smer.right;
                    else
                        direct = smer.left;
                }
                if (direct == smer.top)
                {
                    smerprechadzania.Add(smer.top);
                    if (frompoint.X < topoint.X)
                    {
                        smerprechadzania.Add(smer.right);
                        smerprechadzania.Add(smer.left);
                    }
                    else
                    {
                        smerprechadzania.Add(smer.left);
                        smerprechadzania.Add(smer.right);
                    }
                }
                else if (direct == smer.right)
                {
                    smerprechadzania.Add(smer.right);
                    smerprechadzania.Add(smer.top);
                    smerprechadzania.Add(smer.left);
                }

                else if (direct == smer.left)
                {
                    smerprechadzania.Add(smer.left);
                    smerprechadzania.Add(smer.top);
                    smerprechadzania.Add(smer.right);
                }
            }
            else if (direct == smer.bottom)
            {
                if (frompoint.Y > topoint.Y)
                {
                    if (frompoint.X < topoint.X)
                        direct = smer.right;
                    else
                        direct = smer.left;
                }
                else
                {
                    if (frompoint.Y + StepSize / 2 > topoint.Y)
                    {
                        if (frompoint.X < topoint.X)
                            direct = smer.right;
                        else
                            direct = smer.left;
                    }
                }
                if (direct == smer.bottom)
                {
                    smerprechadzania.Add(smer.bottom);
                    if (frompoint.X < topoint.X)
                    {
                        smerprechadzania.Add(smer.right);
                        smerprechadzania.Add(smer.left);
                    }
                    else
                    {
                        smerprechadzania.Add(smer.left);
                        smerprechadzania.Add(smer.right);
                    }
                }
                else if (direct == smer.right)
                {
                    smerprechadzania.Add(smer.right);
                    smerprechadzania.Add(smer.bottom);
                    smerprechadzania.Add(smer.left);
                }

                else if (direct == smer.left)
                {
                    smerprechadzania.Add(smer.left);
                    smerprechadzania.Add(smer.bottom);
                    smerprechadzania.Add(smer.right);
                }
            }
            if (direct == smer.left)
            {
                if (frompoint.X < topoint.X)
                {
                    if (frompoint.Y < topoint.Y)
                        direct = smer.bottom;
                    else
                        direct = smer.top;
                }
                else
                {
                    if (frompoint.X - StepSize / 2 <= topoint.X)
                    {
                        if (frompoint.Y < topoint.Y)
                            direct = smer.bottom;
                        else
                            direct = smer.top;
                    }
                }
                if (direct == smer.left)
                {
                    smerprechadzania.Add(smer.left);
                    if (frompoint.Y < topoint.Y)
                    {
                        smerprechadzania.Add(smer.bottom);
                        smerprechadzania.Add(smer.top);
                    }
                    else
                    {
                        smerprechadzania.Add(smer.top);
                        smerprechadzania.Add(smer.bottom);
                    }
                }
                else if (direct == smer.top)
                {
                    smerprechadzania.Add(smer.top);
                    smerprechadzania.Add(smer.left);
                    smerprechadzania.Add(smer.bottom);
                }

                else if (direct == smer.bottom)
                {
                    smerprechadzania.Add(smer.bottom);
                    smerprechadzania.Add(smer.left);
                    smerprechadzania.Add(smer.top);
                }
            }
            for (int i = 0; i < smerprechadzania.Count; i++)
            {
                if (tempdirect != smerprechadzania[i])
                    con.AddConnectionPoint(frompoint);
                
                if (DCreateConnectionPathRecurz(con, graphcontrol, DGetNewPoint(smerprechadzania[i], frompoint), topoint, hlbka + 1, smerprechadzania[i]))
                {
                    return true;
                }

                if (tempdirect != smerprechadzania[i])
                    con.RemoveConnectionPoint(frompoint);
            }
            return false;

        }

        /// <summary>
        /// Debug obstacle test using a fixed 10 by 10 square centred on the point, checked only
        /// against VHDLEntity and VHDLPort rectangles. Other connections never block, and direct
        /// and c are not read.
        /// </summary>
        private Boolean DIsOverShape(GraphControl graphcontrol, PointF point, smer direct, Connection c)
        {
            RectangleF r = new RectangleF(point.X - 5, point.Y - 5, 10, 10);
            foreach (Shape sh in graphcontrol.Shapes)
            {
                if ((sh is VHDLEntity || sh is VHDLPort))
                {
                    if (sh.Rectangle.IntersectsWith(r))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Identical to GetNewPoint; with StepSize set to 10 during the debug run, each move is 5
        /// units.
        /// </summary>
        private static PointF DGetNewPoint(smer direction, PointF point)
        {
            if (direction == smer.right) return new PointF(point.X + StepSize / 2, point.Y);
            if (direction == smer.left) return new PointF(point.X - StepSize / 2, point.Y);
            if (direction == smer.top) return new PointF(point.X, point.Y - StepSize / 2);
            if (direction == smer.bottom) return new PointF(point.X, point.Y + StepSize / 2);
            return point;
        }
    }
}
