/*
 * Lays out a canvas of VHDL entity, behavioral-entity and port shapes as two rows of entities with
 * a band of horizontal wire tracks between them, and routes each connection as a vertical,
 * horizontal, vertical path in that band. optimalize is the main entry point. It resizes and
 * places shapes, then numbers connections so that wires sharing an end and range get the same
 * Index and so one track. It then calls DCreateConnectionPath, which uses CanAddPoint to slide
 * vertical legs sideways in 5-pixel steps until they clear other nets. BranchPoints marks where
 * wires of one net meet, and Things reruns pin counts, extensions and branch points without moving
 * shapes. A connection's track Y comes from gctrl.MaxHeight plus Index times conSpace, so both
 * must be set before paths are built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using System.Drawing;

namespace VHDLShapesLibrary
{
    /// <summary>
    /// The public float fields are pixel distances read by every layout method; changing one
    /// between calls moves shapes and tracks placed later, not ones already placed.
    /// </summary>
    public class DominoExtensionMethods
    {
        /// <summary>
        /// Vzdálenost od hlavního bloku.
        /// </summary>
        public float entSpace = 150;
        /// <summary>
        /// Vzdálenost od sebe jednotlivých vodičů.
        /// </summary>
        public float conSpace = 12;
        /// <summary>
        /// Vzdálenost mezi hlavním blokem a vodiči (všemi).
        /// </summary>
        public float con_entSpace = 10;
        /// <summary>
        /// Vodorovný prostor od levé hrany.
        /// </summary>
        public float portSpace = 100;
        /// <summary>
        /// Šířka portu.
        /// </summary>
        public float portWidth = 20;
        /// <summary>
        /// Šířka vnitřního bloku.
        /// </summary>
        public float entWidth = 250;
        /// <summary>
        /// Vzdálenost horního bloku.
        /// </summary>
        public float topSpace = 50;


        /// <summary>
        /// Method that creates connected path between the two entities.
        /// </summary>
        /// <param name="con">Connection.</param>
        /// <param name="graphcontrol">Canvas.</param>
        /// <param name="conY">Pixels from the top where there is no blocks.</param>
        /// <param name="conOK">List of already created connections.</param>
        /// <returns>bool</returns>
        public bool DCreateConnectionPath(Connection con, GraphControl graphcontrol, float conY, List<Connection> conOK)
        {
            //data from actual connections
            List<PointF> connectionPoints = con.GetIntersectionPoints();
            // Intersection points are cleared so the path is rebuilt only from the connection's
            // remaining points.
            foreach (PointF point in connectionPoints) { con.RemoveConnectionPoint(point); }

            PointF fromLocation = con.From.Location;
            PointF toLocation = con.To.Location;
            connectionPoints = con.GetConnectionPoints().ToList();
            // With exactly four points, the inner two (indices 1 and 2) become the start and end
            // of the routed path instead of the shape locations.
            if (connectionPoints.Count == 4)
            {
                fromLocation = connectionPoints[1];
                toLocation = connectionPoints[2];
            }
            // The side flags compare the first two and last two points: when point 0 lies left of
            // point 1, a colliding from leg is nudged right (+5), otherwise left.
            bool isFromLeftSideOfBlock = connectionPoints[0].X < connectionPoints[1].X ? true : false;
            bool isToLeftSideOfBlock = connectionPoints[2].X < connectionPoints[3].X ? true : false;


            //input number
            conY = topSpace + con_entSpace + conSpace / 2 + graphcontrol.MaxHeight + con.Index * conSpace;


            //first point
            con.AddConnectionPoint(fromLocation);
            // The track Y computed just above replaces the conY argument: with default fields,
            // MaxHeight 100 and Index 2 it is 50 + 10 + 6 + 100 + 24 = 190. The first leg runs
            // vertically from fromLocation to that track at the same X.
            PointF from = new PointF(fromLocation.X, conY);
            // While the leg touches another net, the start point and its track corner move
            // together by 5 pixels, so the leg stays vertical and CanAddPoint keeps testing it;
            // the start point is removed and re-added each step so the stored path matches.
            while (!CanAddPoint(fromLocation, from, conOK, con, 1))
            {
                con.RemoveConnectionPoint(fromLocation);
                fromLocation.X += isFromLeftSideOfBlock ? 5 : -5;
                con.AddConnectionPoint(fromLocation);
                from.X += isFromLeftSideOfBlock ? 5 : -5;
            }
            con.AddConnectionPoint(from);

            //second point
            PointF to = new PointF(toLocation.X, conY);
            // The to corner is added before its check, and the pair moves opposite to the from
            // side's rule: an end on the left side moves left (-5).
            con.AddConnectionPoint(to);
            while (!CanAddPoint(to, toLocation, conOK, con, 2))
            {
                con.RemoveConnectionPoint(to);
                to.X += isToLeftSideOfBlock ? -5 : 5;
                con.AddConnectionPoint(to);
                toLocation.X += isToLeftSideOfBlock ? -5 : 5;
            }
            // Four points have now been added: start, its track corner, the end's track corner and
            // the end, giving a vertical leg, a horizontal run along conY and a vertical leg.
            con.AddConnectionPoint(toLocation);

            // Returns true on every path, so callers that test the result always add the
            // connection to their list.
            return true;
        }


        /// <summary>
        /// Checks whether points in trio List co-kriz.
        /// </summary>
        /// <param name="PointF from">From.</param>
        /// <param name="PointF to">To.</param>
        /// <param name="List<Connection> conOK">List of already created connections.</param>
        /// <param name="Connection con">Connection.</param>
        /// <param name="int leg">1 for the leg at the From end, 2 for the leg at the To end.</param>
        /// <returns>bool</returns>
        private bool CanAddPoint(PointF from, PointF to, List<Connection> conOK, Connection con, int leg) //true = ok, false = no ok
        {
            // Only vertical legs are checked; a leg whose ends differ in X passes at once.
            if (from.X != to.X)
            {
                return true;
            }

            RectangleF first;
            // A one-pixel-wide strip covers the leg from its smaller Y; RectangleF.Contains
            // includes the top edge but not the bottom, so from (100,50) to (100,190) gives
            // (100,50,1,140), which contains (100,120) but not (100,190).
            if (from.Y < to.Y) { first = new RectangleF(from.X, from.Y, 1, to.Y - from.Y); }
            else { first = new RectangleF(to.X, to.Y, 1, from.Y - to.Y); }

            foreach (Connection connection in conOK)
            {
                // Connections with the same Index are one net and may overlap, so they are
                // skipped, as is con itself if listed.
                if (connection.Index == con.Index) continue;
                PointF[] branchpoints = connection.GetConnectionPoints();

                for (int i = 0; i < branchpoints.Length; i++)
                {
                    // Any point of another net lying on this leg rejects it.
                    if (first.Contains(branchpoints[i])) return false;
                    // When two consecutive points of the other net form a vertical segment at this
                    // leg's X, the leg is also rejected if that segment covers either of its ends,
                    // catching overlaps where no corner falls inside the strip.
                    if (i < branchpoints.Length - 1 && branchpoints[i].X == from.X && branchpoints[i + 1].X == from.X)
                    {
                        RectangleF second;
                        if (branchpoints[i].Y < branchpoints[i + 1].Y) { second = new RectangleF(branchpoints[i].X, branchpoints[i].Y, 1, branchpoints[i + 1].Y - branchpoints[i].Y); }
                        else { second = new RectangleF(branchpoints[i + 1].X, branchpoints[i + 1].Y, 1, branchpoints[i].Y - branchpoints[i + 1].Y); }

                        if (second.Contains(from) || second.Contains(to)) return false;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Method for connection branching.
        /// </summary>
        /// <param Connection con1>Connection 1.</param>
        /// <param Connection con2>Connection 2.</param>
        public void BranchPoints(Connection con1, Connection con2)
        {
            // Only two different connections of one net (equal Index) with at least six points
            // each are compared; the code treats points 3 and 4 as the ends of the horizontal run
            // and points 2 and 5 as the outer ends of the two vertical legs.
            if (con1 != con2 && con1.Index == con2.Index)
            {
                PointF[] conPointsOfCon1 = con1.GetConnectionPoints();
                if (conPointsOfCon1.Length >= 6)
                {
                    RectangleF RectOfCon1;
                    // One-pixel-high strip over con1's run, widened by one pixel so the right end
                    // point also counts as inside.
                    if (conPointsOfCon1[3].X < conPointsOfCon1[4].X) { RectOfCon1 = new RectangleF(conPointsOfCon1[3], new SizeF(conPointsOfCon1[4].X - conPointsOfCon1[3].X + 1, 1)); }
                    else { RectOfCon1 = new RectangleF(conPointsOfCon1[4], new SizeF(conPointsOfCon1[3].X - conPointsOfCon1[4].X + 1, 1)); }

                    PointF[] conPointsOfCon2 = con2.GetConnectionPoints();
                    if (conPointsOfCon2.Length >= 6)
                    {
                        RectangleF RectOfCon2;
                        if (conPointsOfCon2[3].X < conPointsOfCon2[4].X) { RectOfCon2 = new RectangleF(conPointsOfCon2[3], new SizeF(conPointsOfCon2[4].X - conPointsOfCon2[3].X + 1, 1)); }
                        else { RectOfCon2 = new RectangleF(conPointsOfCon2[4], new SizeF(conPointsOfCon2[3].X - conPointsOfCon2[4].X + 1, 1)); }

                        RectangleF pr12;
                        // The pr rectangles are one-pixel strips from a point of con1 to a point
                        // of con2: pr12, pr15, pr22 and pr25 are vertical between leg ends 2 and
                        // 5, pr31, pr32, pr41 and pr42 horizontal between run corners 3 and 4;
                        // without the +1, their far end is excluded.
                        if (conPointsOfCon1[2].Y < conPointsOfCon2[2].Y) { pr12 = new RectangleF(conPointsOfCon1[2], new SizeF(1, conPointsOfCon2[2].Y - conPointsOfCon1[2].Y)); }
                        else { pr12 = new RectangleF(conPointsOfCon2[2], new SizeF(1, conPointsOfCon1[2].Y - conPointsOfCon2[2].Y)); }

                        RectangleF pr15;
                        if (conPointsOfCon1[5].Y < conPointsOfCon2[2].Y) { pr15 = new RectangleF(conPointsOfCon1[5], new SizeF(1, conPointsOfCon2[2].Y - conPointsOfCon1[5].Y)); }
                        else { pr15 = new RectangleF(conPointsOfCon2[2], new SizeF(1, conPointsOfCon1[5].Y - conPointsOfCon2[2].Y)); }

                        RectangleF pr22;
                        if (conPointsOfCon1[2].Y < conPointsOfCon2[5].Y) { pr22 = new RectangleF(conPointsOfCon1[2], new SizeF(1, conPointsOfCon2[5].Y - conPointsOfCon1[2].Y)); }
                        else { pr22 = new RectangleF(conPointsOfCon2[5], new SizeF(1, conPointsOfCon1[2].Y - conPointsOfCon2[5].Y)); }

                        RectangleF pr25;
                        if (conPointsOfCon1[5].Y < conPointsOfCon2[5].Y) { pr25 = new RectangleF(conPointsOfCon1[5], new SizeF(1, conPointsOfCon2[5].Y - conPointsOfCon1[5].Y)); }
                        else { pr25 = new RectangleF(conPointsOfCon2[5], new SizeF(1, conPointsOfCon1[5].Y - conPointsOfCon2[5].Y)); }

                        RectangleF pr31;
                        if (conPointsOfCon1[4].X < conPointsOfCon2[4].X) { pr31 = new RectangleF(conPointsOfCon1[4], new SizeF(conPointsOfCon2[4].X - conPointsOfCon1[4].X, 1)); }
                        else { pr31 = new RectangleF(conPointsOfCon2[4], new SizeF(conPointsOfCon1[4].X - conPointsOfCon2[4].X, 1)); }

                        RectangleF pr32;
                        if (conPointsOfCon1[3].X < conPointsOfCon2[4].X) { pr32 = new RectangleF(conPointsOfCon1[3], new SizeF(conPointsOfCon2[4].X - conPointsOfCon1[3].X, 1)); }
                        else { pr32 = new RectangleF(conPointsOfCon2[4], new SizeF(conPointsOfCon1[3].X - conPointsOfCon2[4].X, 1)); }

                        RectangleF pr41;
                        if (conPointsOfCon1[4].X < conPointsOfCon2[3].X) { pr41 = new RectangleF(conPointsOfCon1[4], new SizeF(conPointsOfCon2[3].X - conPointsOfCon1[4].X, 1)); }
                        else { pr41 = new RectangleF(conPointsOfCon2[3], new SizeF(conPointsOfCon1[4].X - conPointsOfCon2[3].X, 1)); }

                        RectangleF pr42;
                        if (conPointsOfCon1[3].X < conPointsOfCon2[3].X) { pr42 = new RectangleF(conPointsOfCon1[3], new SizeF(conPointsOfCon2[3].X - conPointsOfCon1[3].X, 1)); }
                        else { pr42 = new RectangleF(conPointsOfCon2[3], new SizeF(conPointsOfCon1[3].X - conPointsOfCon2[3].X, 1)); }

                        // A corner of con2 becomes a branch point of con1 when it lies on con1's
                        // run at the X of one of con1's corners and is not inside the strips
                        // joining it to con1's points on that side; e.g. con2's corner at X 100
                        // matching con1's corner 3 is added unless pr12 or pr31 contains it.
                        if (RectOfCon1.Contains(conPointsOfCon2[3]) && (conPointsOfCon1[3].X == conPointsOfCon2[3].X || conPointsOfCon1[4].X == conPointsOfCon2[3].X) && !(conPointsOfCon1[3].X == conPointsOfCon2[3].X && (pr12.Contains(conPointsOfCon2[3]) || pr31.Contains(conPointsOfCon2[3]))) && !(conPointsOfCon1[4].X == conPointsOfCon2[3].X && (pr15.Contains(conPointsOfCon2[3]) || pr32.Contains(conPointsOfCon2[3]))))
                        {
                            con1.BranchPoints.Add(new PointF(conPointsOfCon2[3].X, conPointsOfCon2[3].Y));
                        }
                        if (RectOfCon1.Contains(conPointsOfCon2[4]) && (conPointsOfCon1[3].X == conPointsOfCon2[4].X || conPointsOfCon1[4].X == conPointsOfCon2[4].X) && !(conPointsOfCon1[3].X == conPointsOfCon2[4].X && (pr22.Contains(conPointsOfCon2[4]) || pr41.Contains(conPointsOfCon2[4]))) && !(conPointsOfCon1[4].X == conPointsOfCon2[4].X && (pr25.Contains(conPointsOfCon2[4]) || pr42.Contains(conPointsOfCon2[4]))))
                        {
                            con1.BranchPoints.Add(new PointF(conPointsOfCon2[4].X, conPointsOfCon2[4].Y));
                        }

                        // The same four-part test with the connections swapped adds con1's corners
                        // as branch points of con2.
                        if (RectOfCon2.Contains(conPointsOfCon1[3]) && (conPointsOfCon2[3].X == conPointsOfCon1[3].X || conPointsOfCon2[4].X == conPointsOfCon1[3].X) && !(conPointsOfCon2[3].X == conPointsOfCon1[3].X && (pr12.Contains(conPointsOfCon1[3]) || pr31.Contains(conPointsOfCon1[3]))) && !(conPointsOfCon2[4].X == conPointsOfCon1[3].X && (pr22.Contains(conPointsOfCon1[3]) || pr41.Contains(conPointsOfCon1[3]))))
                        {
                            con2.BranchPoints.Add(new PointF(conPointsOfCon1[3].X, conPointsOfCon1[3].Y));
                        }
                        if (RectOfCon2.Contains(conPointsOfCon1[4]) && (conPointsOfCon2[3].X == conPointsOfCon1[4].X || conPointsOfCon2[4].X == conPointsOfCon1[4].X) && !(conPointsOfCon2[3].X == conPointsOfCon1[4].X && (pr15.Contains(conPointsOfCon1[4]) || pr32.Contains(conPointsOfCon1[4]))) && !(conPointsOfCon2[4].X == conPointsOfCon1[4].X && (pr25.Contains(conPointsOfCon1[4]) || pr42.Contains(conPointsOfCon1[4]))))
                        {
                            con2.BranchPoints.Add(new PointF(conPointsOfCon1[4].X, conPointsOfCon1[4].Y));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets count of points between two space.
        /// </summary>
        /// <param string s>String (bit_vector(1 downto 6)).</param>
        /// <returns>int</returns>
        public int GetPinCount(string s)
        {
            // Plain "bit" is one pin; any other type must contain "bit_vector" and at least two
            // numbers, or the result is 0.
            if (s == "bit") return 1;
            if (s.Contains("bit_vector"))
            {
                string str = "";
                List<int> list = new List<int>();
                // Digit runs are collected as integers, each closed when the next character is not
                // a digit: "bit_vector(7 downto 0)" yields 7 and 0, giving |7 - 0| + 1 = 8. A run
                // ending at the last character is never closed.
                for (int i = 0; i < s.Length; i++)
                {
                    if (Char.IsDigit(s, i)) str += s[i];
                    if (i + 1 < s.Length && !Char.IsDigit(s, i + 1) && str != "")
                    {
                        list.Add(Int32.Parse(str));
                        str = "";
                    }
                }
                // Only the first two numbers count and their order does not matter, so "1 downto
                // 6" gives 6.
                if (list.Count > 1) return Math.Abs(list[0] - list[1]) + 1;
            }
            return 0;

        }


        /// <summary>
        /// Whole "branchPoints" method.
        /// </summary>
        /// <param name="GraphControl gctrl">Canvas.</param>
        public void branchPoints(GraphControl gctrl)
        {
            // Both point lists are emptied on every connection first, so a rerun recomputes them
            // instead of adding to old results.
            foreach (Connection con1 in gctrl.Connections)
            {
                con1.BranchPoints.Clear();
                con1.DivisionPoints.Clear();
            }
            foreach (Connection con1 in gctrl.Connections)
            {
                // Every ordered pair is passed, including a connection with itself, which
                // BranchPoints ignores; each pair is thus examined in both role orders.
                foreach (Connection con2 in gctrl.Connections)
                {
                    BranchPoints(con1, con2);
                }
            }
            // Redraws the canvas so the new branch points show.
            gctrl.Refresh();
        }


        /// <summary>
        /// Whole optimalize method.
        /// </summary>
        /// <param name="GraphControl gctrl">Canvas.</param>
        public void optimalize(GraphControl gctrl)
        {
            // The steps run in a fixed order: shapes are resized and counted, connections
            // numbered, entities placed in two rows, top-level ports placed, connections routed in
            // several passes, then branch points recomputed. Each step reads MaxHeight, positions
            // or Index values set by an earlier step.
            ShapeCollection scol = gctrl.Shapes;
            // a counts VHDLEntity shapes; odd counts stay in the top row, even counts get Parna =
            // true and go to the bottom row.
            int a = 0;
            int inCountL = 0;
            int inCountR = 0;
            // posX1 and posX2 track X for the top and bottom rows, starting right of the left
            // ports; max1 and max2 hold the width of the previous entity in each row.
            float posX1 = portSpace + portWidth;
            float posX2 = portSpace + portWidth;
            float max1 = 0;
            float max2 = 0;
            float offsetX1;
            float offsetY1;
            float width;
            float offsetX = 0;
            float offsetY = 0;

            //behavioral entity setup
            foreach (Shape sh in scol)
            {
                if (sh is VHDLBehEntity)
                {
                    // offsetX1/offsetY1 record the move to (portSpace, topSpace) so the entity's
                    // ports follow it.
                    offsetX1 = portSpace - sh.X;
                    offsetY1 = topSpace - sh.Y;

                    sh.X = portSpace;
                    sh.Y = topSpace;

                    width = sh.Width;
                    sh.Width = entWidth;
                    // Width is forced to entWidth and the difference added to non-IN ports so they
                    // stay on the right edge; a 180-wide entity grows by 70, its output ports move
                    // 70 right and IN ports stay.
                    offsetX = sh.Width - width;

                    //port position
                    foreach (Shape ioport in ((VHDLBehEntity)sh).InnerShapesCollection)
                    {
                        if (((VHDLPort)ioport).PortMode != VHDLPortMode.IN) ioport.X += offsetX;
                        ioport.X += offsetX1;
                        ioport.Y += offsetY1;
                    }
                }

                //setting up position for inner shapes
                if (sh is VHDLEntity)
                {
                    a++;
                    int d = 0;

                    // d is a mod 2: the 1st, 3rd and so on give d = 1, the 2nd, 4th and so on get
                    // Parna = true.
                    Math.DivRem(a, 2, out d);
                    if (d == 0) ((VHDLEntity)sh).Parna = true;

                    // Only top-row entities raise MaxHeight, which sets where the track band
                    // starts; nothing here lowers it, so a larger value from an earlier run stays.
                    if (d == 1 && sh.Height > gctrl.MaxHeight) gctrl.MaxHeight = sh.Height;

                    width = sh.Width;
                    sh.Width = entWidth;
                    offsetX = sh.Width - width;

                    //entity's port position
                    foreach (Shape ioport in ((VHDLEntity)sh).InnerShapesCollection)
                    {
                        if (((VHDLPort)ioport).PortMode != VHDLPortMode.IN) ioport.X += offsetX;
                    }
                }
            }

            //sorting connections by index
            int in1 = 0;
            // Each connection starts with the next free number in1, then takes the Index of the
            // first connection in the whole list sharing an end and range with it, possibly
            // itself. For A and B sharing From, then C: A gets 0, B gets 0 via A, C gets 1, and
            // in1 ends at 2.
            foreach (Connection con in gctrl.Connections)
            {
                con.Index = in1;
                foreach (Connection con1 in gctrl.Connections)
                {
                    if ((con.From == con1.From && con.FromRange == con1.FromRange) || (con.To == con1.To && con.ToRange == con1.ToRange) || (con.From == con1.To && con.FromRange == con1.ToRange) || (con.To == con1.From && con.ToRange == con1.FromRange))
                    {
                        con.Index = con1.Index;
                        break;
                    }
                }
                // in1 advances only when the connection kept a new number, so it ends as the count
                // of track numbers used.
                if (in1 == con.Index) in1++;
            }

            //entity connection extension method
            ConExtension(gctrl);

            foreach (Shape sh in scol)
            {
                //connecting entities by y pos
                if (sh is VHDLEntity)
                {
                    VHDLEntity ent = ((VHDLEntity)sh);
                    // Top-row entities sit at topSpace, each entSpace right of the previous: with
                    // default fields the first is at X 120 + 0 + 150 = 270, the next at 270 + 250
                    // + 150 = 670.
                    if (ent.Parna == false)
                    {
                        posX1 += max1 + entSpace;
                        offsetX = posX1 - ent.X;
                        ent.X = posX1;
                        offsetY = topSpace - ent.Y;
                        ent.Y = topSpace;
                        max1 = ent.Width;
                    }
                    if (ent.Parna == true)
                    {
                        posX2 += max2 + entSpace;
                        offsetX = posX2 - ent.X;
                        ent.X = posX2;
                        // Bottom-row entities sit below the band, leaving one conSpace row per
                        // track number: MaxHeight 100 and in1 4 give 50 + 20 + 100 + 48 = 218.
                        offsetY = topSpace + 2 * con_entSpace + gctrl.MaxHeight + in1 * conSpace - ent.Y;
                        ent.Y = topSpace + 2 * con_entSpace + gctrl.MaxHeight + in1 * conSpace;
                        max2 = ent.Width;
                    }
                    // Inner shapes follow the entity's own move so ports keep their place on it.
                    foreach (Shape sh1 in ent.InnerShapesCollection)
                    {
                        sh1.X += offsetX;
                        sh1.Y += offsetY;
                    }

                }
            }
            // One more step past each row's last entity gives the X for right-side top-level
            // ports.
            posX1 += max1 + entSpace;
            posX2 += max2 + entSpace;

            foreach (Shape sh in scol)
            {
                //entity port position
                if (sh is VHDLPort)
                {
                    width = sh.Width;
                    sh.Width = portWidth;

                    // For an entity's non-IN ports, the width lost or gained is added to X so
                    // their right edge does not move.
                    if ((((VHDLPort)sh).ParentShape is VHDLEntity || ((VHDLPort)sh).ParentShape is VHDLBehEntity) && ((VHDLPort)sh).PortMode != VHDLPortMode.IN) sh.X += width - sh.Width;

                }

                //main port position
                if ((sh is VHDLPort && !(((VHDLPort)sh).ParentShape is VHDLEntity)) && !(((VHDLPort)sh).ParentShape is VHDLBehEntity))
                {
                    var port = (VHDLPort)sh;
                    // IN and GLOBAL top-level ports stack down the left edge at portSpace, the
                    // rest at the right of the wider row, each conSpace below the previous,
                    // starting half a conSpace above the first track.
                    if (port.PortMode == VHDLPortMode.GLOBAL || port.PortMode == VHDLPortMode.IN)
                    {
                        port.X = portSpace;
                        port.Y = topSpace + con_entSpace + gctrl.MaxHeight + inCountL * conSpace - conSpace / 2;
                        inCountL++;
                    }
                    else
                    {
                        port.X = (posX1 > posX2 ? posX1 : posX2);
                        port.Y = topSpace + con_entSpace + gctrl.MaxHeight + inCountR * conSpace - conSpace / 2;
                        inCountR++;
                    }
                }
            }

            //further connection sorting
            int a1 = 0;
            float n = 0;
            List<Connection> list1 = new List<Connection>();
            // The second numbering compares each connection only with those already in list1, so
            // it matches only earlier ones; pin counts of both end ports are refreshed too, and
            // every end must belong to a VHDLPort or the cast throws.
            foreach (Connection con in gctrl.Connections)
            {
                //setting pin count
                ((VHDLPort)con.From.BelongsTo).Pins = GetPinCount(((VHDLPort)con.From.BelongsTo).PortType).ToString();
                ((VHDLPort)con.To.BelongsTo).Pins = GetPinCount(((VHDLPort)con.To.BelongsTo).PortType).ToString();
                con.Index = a1;
                foreach (Connection con1 in list1)
                {
                    if ((con.From == con1.From && con.FromRange == con1.FromRange) || (con.To == con1.To && con.ToRange == con1.ToRange) || (con.From == con1.To && con.FromRange == con1.ToRange) || (con.To == con1.From && con.ToRange == con1.FromRange))
                    {
                        con.Index = con1.Index;
                        break;
                    }
                }
                // MaxConY only grows, and only while at most one VHDLEntity was counted; it keeps
                // the largest track Y.
                if (a < 2)
                {
                    n = topSpace + con_entSpace + conSpace / 2 + gctrl.MaxHeight + con.Index * conSpace;
                    if (gctrl.MaxConY < n) gctrl.MaxConY = n;
                }

                //connection path creation
                if (DCreateConnectionPath(con, gctrl, 0, list1)) list1.Add(con);

                // As in the first numbering, a1 advances only for a new number.
                if (a1 == con.Index) a1++;
            }

            //additional for clear List
            list1.Clear();

            // With list1 emptied, connections are rerouted per entity: top-row entities walk their
            // ports last to first, bottom-row ones first to last, and each route avoids only nets
            // already in list1, so this order decides which wire moves sideways.
            foreach (Shape sh in scol)
            {
                if (sh is VHDLEntity)
                {
                    ShapeCollection coll = ((VHDLEntity)sh).InnerShapesCollection;
                    if (!((VHDLEntity)sh).Parna)
                    {
                        for (int i = coll.Count - 1; i >= 0; i--)
                        {
                            foreach (Connection con in ((VHDLPort)coll[i]).Connections)
                            {
                                if (DCreateConnectionPath(con, gctrl, 0, list1)) list1.Add(con);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < coll.Count; i++)
                        {
                            foreach (Connection con in ((VHDLPort)coll[i]).Connections)
                            {
                                if (DCreateConnectionPath(con, gctrl, 0, list1)) list1.Add(con);
                            }
                        }
                    }
                }
            }

            //port-to-port connection setup
            List<VHDLPort> list = new List<VHDLPort>();
            foreach (Shape sh in scol)
            {
                // Top-level ports are those whose parent is neither kind of entity.
                if (sh is VHDLPort && !(((VHDLPort)sh).ParentShape is VHDLEntity) && !(((VHDLPort)sh).ParentShape is VHDLBehEntity)) list.Add((VHDLPort)sh);
            }
            foreach (VHDLPort port in list)
            {
                // Unconnected ports keep their position.
                if (port.Connections.Count == 0) continue;

                // Multi-pin ports (Pins not "", "0" or "1") align with the track one row above
                // their first connection's Index: MaxHeight 100 and Index 3 give 50 + 10 + 6 + 100
                // + 24 = 190; overlapping an earlier port in the list moves it 5 down to 195.
                if (port.Pins != "" && port.Pins != "0" && port.Pins != "1")
                {
                    port.Y = topSpace + con_entSpace + conSpace / 2 + gctrl.MaxHeight + (port.Connections[0].Index - 1) * conSpace;
                    bool b = false;
                    foreach (VHDLPort port1 in list)
                    {
                        if (list.IndexOf(port1) < list.IndexOf(port))
                        {
                            if (!RectangleF.Intersect(port.Rectangle, port1.Rectangle).IsEmpty) b = true;
                        }
                    }
                    if (b) port.Y = topSpace + con_entSpace + conSpace / 2 + gctrl.MaxHeight + (port.Connections[0].Index - 1) * conSpace + 5;
                }
                else
                {
                    // Single-pin ports sit 5 above their own track (197 for Index 3 with the same
                    // numbers) and drop back to the row above, 190, on overlap with an earlier
                    // port.
                    port.Y = topSpace + con_entSpace + conSpace / 2 + gctrl.MaxHeight + port.Connections[0].Index * conSpace - 5;
                    bool b = false;
                    foreach (VHDLPort port1 in list)
                    {
                        if (list.IndexOf(port1) < list.IndexOf(port))
                        {
                            if (!RectangleF.Intersect(port.Rectangle, port1.Rectangle).IsEmpty) b = true;
                        }
                    }
                    if (b) port.Y = topSpace + con_entSpace + conSpace / 2 + gctrl.MaxHeight + (port.Connections[0].Index - 1) * conSpace;
                }
                // Each connection of the port is routed again against list1 and added without
                // testing the result.
                foreach (Connection con in port.Connections)
                {
                    DCreateConnectionPath(con, gctrl, 0, list1);
                    list1.Add(con);
                }
            }

            //branchpoints method
            branchPoints(gctrl);

            // Leaves no shape selected after layout.
            gctrl.Deselect();
        }


        /// <summary>
        /// Compares two connections by their index.
        /// </summary>
        private static int CompareConnectionByIndex(Connection x, Connection y)
        {
            // Orders connections by ascending Index, in the form List.Sort expects for a
            // Comparison<Connection>.
            return x.Index.CompareTo(y.Index);
        }


        /// <summary>
        /// Pins count setup method.
        /// </summary>
        /// <param name="gctrl">Canvas.</param>
        private void PinCount(GraphControl gctrl)
        {
            // Ports with no connection keep their Pins value; each end port of a connection gets a
            // count such as "8" for bit_vector(7 downto 0).
            foreach (Connection con in gctrl.Connections)
            {
                ((VHDLPort)con.From.BelongsTo).Pins = GetPinCount(((VHDLPort)con.From.BelongsTo).PortType).ToString();
                ((VHDLPort)con.To.BelongsTo).Pins = GetPinCount(((VHDLPort)con.To.BelongsTo).PortType).ToString();
            }
        }


        /// <summary>
        /// Conneventions extension setup for import function.
        /// </summary>
        /// <param name="gctrl">Canvas.</param>
        private void ConExtension(GraphControl gctrl)
        {
            foreach (Connection con in gctrl.Connections)
            {
                // Connections already holding an Extension keep it, so repeated calls do not
                // replace shared instances.
                if (con.Extension != null) continue;
                con.Extension = new Extension(con.Text);
                foreach (Connection con1 in gctrl.Connections)
                {
                    if (con1 == con) continue;
                    // Later connections with the same non-empty Text and no Extension share this
                    // one object; a connection with empty Text keeps its own.
                    if (con.Text != "" && con.Text == con1.Text && con1.Extension == null)
                    {
                        con1.Extension = con.Extension;
                    }
                }
            }
        }


        /// <summary>
        /// Some methods for domino function from toolbar.
        /// </summary>
        /// <param name="gctrl">Canvas.</param>
        public void Things(GraphControl gctrl)
        {
            // Refreshes pin counts, extensions and branch points in that order, without moving
            // shapes or rerouting.
            PinCount(gctrl);
            ConExtension(gctrl);
            branchPoints(gctrl);
        }
    }
}
