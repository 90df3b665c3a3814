/*
 * PolygonClip flattens every part of each input shape into a vertex array, runs Clip, and wraps
 * each resulting contour in a new PolygonShape. Clip first builds a local minimum table of bounds,
 * which are chains of edges climbing from a local minimum to a local maximum. It also builds an
 * ascending array of all distinct vertex Ys. It then sweeps the beams between consecutive Ys from
 * the bottom up, keeping the active edges sorted by x. At each Y boundary, and at each edge
 * crossing inside a beam, a vertex is classified by which of its four surrounding quadrants are
 * filled. Output chains are then started, extended or merged, and merged chains share one proxy.
 */
using System;
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// Boolean operations on polygons (Vatti scanbeam method, the "general polygon clipper"
    /// scheme) over the node types of PolygonClip.cs. Every part of every input shape is a
    /// contour; overlapping contours of one list combine by the even-odd rule.
    /// </summary>
    public static class ClipPolygon
    {
        /// <summary>
        /// LEFT and RIGHT index the two ends of an output chain and the bundle side flags. ABOVE
        /// and BELOW index an edge's state above and below the current boundary. CLIP and SUBJ
        /// index the per-type arrays, and 1 - type gives the other type.
        /// </summary>
        private const int LEFT = 0, RIGHT = 1;
        private const int ABOVE = 0, BELOW = 1;
        private const int CLIP = 0, SUBJ = 1;
        /// <summary>
        /// This is the double machine epsilon. It serves as the tolerance for bundling coincident
        /// edges and for rejecting nearly parallel crossings.
        /// </summary>
        private const double EPSILON = 2.2204460492503131e-16;

        // Bundle states: a bundle head is the top edge of coincident edges, the others are tails.
        private const BundleState UNBUNDLED = BundleState.Unbundled;
        /// <summary>
        /// The head and tail states borrow two existing BundleState values; only comparisons
        /// between the states are made here.
        /// </summary>
        private const BundleState BUNDLE_HEAD = BundleState.LeftBundle;
        private const BundleState BUNDLE_TAIL = BundleState.RightBundle;

        // Horizontal edge states
        private const int NH = 0, BH = 1, TH = 2;

        // Edge intersection classes
        private const int EMX = 1, ELI = 2, ERI = 4, RED = 5, IMM = 6, IMN = 7, EMN = 8, EMM = 9,
            LED = 10, ILI = 11, IRI = 13, IMX = 14;

        /// <summary>
        /// Diff also covers every operation that is not mapped to another case below.
        /// </summary>
        private enum Op { Diff, Int, Xor, Union }

        /// <summary>
        /// The row is the current horizontal state of one polygon type. The column is ((exists - 1)
        /// &lt;&lt; 1) + parity: exists 1 (edge present only above) picks ABOVE, 2 (only below)
        /// picks BELOW, and 3 (passes through) picks CROSS. The new parity then picks L or R. For
        /// example, in state NH, an edge starting here with parity 1 gives column 1, which is TH.
        /// </summary>
        private static readonly int[,] NextHState =
        {
            /*        ABOVE     BELOW     CROSS */
            /*        L   R     L   R     L   R */
            /* NH */ {BH, TH,   TH, BH,   NH, NH},
            /* BH */ {NH, NH,   NH, NH,   TH, TH},
            /* TH */ {NH, NH,   NH, NH,   BH, BH}
        };

        /// <summary>
        /// Computes subject (op) clipping and adds the resulting contours to result, each as a
        /// single-part PolygonShape (closed, first point repeated) with the pen and brush of the
        /// first subject shape. grapher, when given, is used to refresh the bounds of the new
        /// shapes.
        /// </summary>
        public static void PolygonClip(PolygonClipOperation operation, List<BaseShape> subject,
            List<BaseShape> clipping, List<BaseShape> result, Grapher grapher)
        {
            Op op;
            switch (operation)
            {
                case PolygonClipOperation.Intersection: op = Op.Int; break;
                case PolygonClipOperation.Union: op = Op.Union; break;
                case PolygonClipOperation.Xor: op = Op.Xor; break;
                // Every value other than Intersection, Union and Xor, Difference included, ends up
                // as Op.Diff.
                default: op = Op.Diff; break;
            }

            // A null list produces no contours, and the early exits in Clip then decide whether
            // anything is produced at all.
            List<pcPointList> subj = ToContours(subject);
            List<pcPointList> clip = ToContours(clipping);
            List<bool> holes = new List<bool>();
            // Clip appends exactly one flag to holes for each contour it returns, so the two lists
            // stay index-aligned.
            List<pcPointList> contours = Clip(op, subj, clip, holes);

            // Outer contours come first, then the holes; callers that join the pieces into one
            // multi-part polygon get the holes back by the even-odd rule.
            BaseShape style = (subject != null && subject.Count > 0) ? subject[0] : null;
            // Both passes walk the same list. The flag test keeps non-holes on pass 0 and holes on
            // pass 1, and the original order is preserved within each group.
            for (int pass = 0; pass < 2; pass++)
                for (int c = 0; c < contours.Count; c++)
                {
                    if (holes[c] != (pass == 1))
                        continue;
                    // ToVector repeats the first vertex at the end, so a four-vertex contour
                    // becomes a five-point shape.
                    PolygonShape shape = new PolygonShape(ToVector(contours[c]));
                    if (style != null && style.PenStyle != null && shape.PenStyle != null)
                        shape.PenStyle.CopyFrom(style.PenStyle);
                    if (style != null && style.BrushStyle != null && shape.BrushStyle != null)
                        shape.BrushStyle.CopyFrom(style.BrushStyle);
                    shape.UpdateBounds(grapher);
                    // Results are only appended, so anything already in the list stays in front of
                    // them.
                    result.Add(shape);
                }
        }

        private static Vector ToVector(pcPointList c)
        {
            // The capacity is one more than the vertex count, to make room for the closing point.
            Vector v = new Vector(c.NumVertices + 1);
            for (int i = 0; i < c.NumVertices; i++)
                v.Add(c.vertex[i]);
            v.Add(c.vertex[0]);
            return v;
        }

        /// <summary>
        /// One contour per part (under the shape transform), without repeated points.
        /// </summary>
        private static List<pcPointList> ToContours(List<BaseShape> shapes)
        {
            List<pcPointList> list = new List<pcPointList>();
            if (shapes == null)
                return list;
            foreach (BaseShape shape in shapes)
            {
                // A single-part shape is read from DrawPoints. A multi-part shape is read from
                // Points, because Points carries the part start indices. Each point is transformed
                // below either way.
                Vector pts = shape.Points.Parts.Count < 2 ? shape.DrawPoints : shape.Points;
                // Parts holds the start index of each part. Fewer than two entries means one part
                // that covers every point.
                int parts = pts.Parts.Count < 2 ? 1 : pts.Parts.Count;
                for (int n = 0; n < parts; n++)
                {
                    int s = pts.Parts.Count < 2 ? 0 : pts.Parts[n];
                    // A part ends just before the next part starts, and the last part ends at the
                    // final point. For example, with Parts {0, 4} and 10 points, part 0 covers
                    // 0..3 and part 1 covers 4..9.
                    int e = (pts.Parts.Count < 2 || n == parts - 1) ? pts.Count - 1 : pts.Parts[n + 1] - 1;
                    List<PointReal> c = new List<PointReal>();
                    for (int i = s; i <= e; i++)
                    {
                        PointReal p = Globals.TransformPoint2D(pts[i], shape.TransformMatrix);
                        // Consecutive equal points are dropped after the transform, so no
                        // zero-length edge reaches the clipper.
                        if (c.Count == 0 || c[c.Count - 1] != p)
                            c.Add(p);
                    }
                    // Closing copies of the first point are stripped, because the clipper treats
                    // every contour as implicitly closed.
                    while (c.Count > 1 && c[0] == c[c.Count - 1])
                        c.RemoveAt(c.Count - 1);
                    // A part with fewer than three distinct points encloses no area and yields no
                    // contour.
                    if (c.Count < 3)
                        continue;
                    pcPointList pl = new pcPointList();
                    pl.vertex = c.ToArray();
                    pl.NumVertices = pl.vertex.Length;
                    list.Add(pl);
                }
            }
            return list;
        }

        #region Scanbeam machinery

        /// <summary>
        /// Neighbours are taken cyclically. A vertex is dropped only when both neighbours share its
        /// Y, which makes it an inner point of a horizontal run that adds no vertical extent.
        /// </summary>
        private static bool OptimalPoint(PointReal[] v, int i, int n)
        {
            return v[(i - 1 + n) % n].Y != v[i].Y || v[(i + 1) % n].Y != v[i].Y;
        }

        /// <summary>
        /// This is an unbalanced binary tree keyed on Y. An equal Y is not inserted again, so
        /// entries counts distinct Ys only.
        /// </summary>
        private static void AddToSBTree(ref int entries, ref pcSBTree tree, double y)
        {
            if (tree == null)
            {
                tree = new pcSBTree();
                tree.Y = y;
                entries++;
            }
            else if (tree.Y > y)
                AddToSBTree(ref entries, ref tree.less, y);
            else if (tree.Y < y)
                AddToSBTree(ref entries, ref tree.more, y);
        }

        /// <summary>
        /// An in-order walk writes the Ys into sbt in ascending order, using entries as the write
        /// index.
        /// </summary>
        private static void BuildSBT(ref int entries, double[] sbt, pcSBTree tree)
        {
            if (tree.less != null)
                BuildSBT(ref entries, sbt, tree.less);
            sbt[entries++] = tree.Y;
            if (tree.more != null)
                BuildSBT(ref entries, sbt, tree.more);
        }

        /// <summary>
        /// The table is a list sorted by ascending Y. This method returns a reference to the bound
        /// list of the node at y, inserting a new node in order when none exists, so the caller can
        /// insert into that list in place.
        /// </summary>
        private static ref pcEdgeNode BoundList(ref pcLMTNode lmt, double y)
        {
            if (lmt == null || y < lmt.Y)
            {
                pcLMTNode node = new pcLMTNode();
                node.Y = y;
                node.next = lmt;
                lmt = node;
                return ref node.first_bound;
            }
            if (y > lmt.Y)
                return ref BoundList(ref lmt.next, y);
            return ref lmt.first_bound;
        }

        /// <summary>
        /// Bounds that share a minimum are kept sorted by bottom x, then by slope, so they enter
        /// the active table from left to right.
        /// </summary>
        private static void InsertBound(ref pcEdgeNode b, pcEdgeNode e)
        {
            if (b == null)
                b = e;
            else if (e.bot.X < b.bot.X || (e.bot.X == b.bot.X && e.dx < b.dx))
            {
                e.next_bound = b;
                b = e;
            }
            else
                InsertBound(ref b.next_bound, e);
        }

        /// <summary>
        /// The first pass counts the kept vertices over all contours. A contour of n kept vertices
        /// yields at most n bound edges, so that count is enough table space for every edge of both
        /// walking directions.
        /// </summary>
        private static void BuildLMT(ref pcLMTNode lmt, ref pcSBTree sbtree, ref int sbtEntries,
            List<pcPointList> p, int type, Op op)
        {
            int total = 0;
            foreach (pcPointList c in p)
                for (int i = 0; i < c.NumVertices; i++)
                    if (OptimalPoint(c.vertex, i, c.NumVertices))
                        total++;

            // The vertices of each contour are kept in the vertex field of the first entries of
            // the table while its edges are written further on; edges use only the other fields.
            pcEdgeNode[] table = new pcEdgeNode[total];
            for (int i = 0; i < total; i++)
                table[i] = new pcEdgeNode();
            int eIndex = 0;

            foreach (pcPointList c in p)
            {
                int vertexCount = 0;
                for (int i = 0; i < c.NumVertices; i++)
                    if (OptimalPoint(c.vertex, i, c.NumVertices))
                    {
                        table[vertexCount].vertex = c.vertex[i];
                        // All kept Ys, from both polygon types, go into the one shared scanbeam
                        // tree, so every vertex falls on a beam boundary.
                        AddToSBTree(ref sbtEntries, ref sbtree, c.vertex[i].Y);
                        vertexCount++;
                    }

                for (int pass = 0; pass < 2; pass++)
                {
                    // Pass 0 walks forward. Pass 1 uses step vertexCount - 1, which is -1 modulo
                    // the count, so it walks backward. This way each bound is found from its
                    // minimum in the direction in which it climbs.
                    int step = pass == 0 ? 1 : vertexCount - 1;
                    for (int min = 0; min < vertexCount; min++)
                    {
                        int prev = (min + vertexCount - step) % vertexCount, next = (min + step) % vertexCount;
                        // A local minimum in the walking direction starts a bound that climbs to
                        // the next local maximum.
                        if (!(table[prev].vertex.Y >= table[min].vertex.Y && table[next].vertex.Y > table[min].vertex.Y))
                            continue;
                        int numEdges = 1;
                        int max = next;
                        // The bound keeps extending while the next vertex is strictly higher. It
                        // stops at the first vertex that is not higher, such as a maximum or the
                        // start of a flat run.
                        while (table[(max + step) % vertexCount].vertex.Y > table[max].vertex.Y)
                        {
                            numEdges++;
                            max = (max + step) % vertexCount;
                        }

                        // A bound's edges take consecutive free slots, so succ and pred can link
                        // them by index, and eIndex carries over from one contour to the next.
                        int first = eIndex;
                        eIndex += numEdges;
                        int v = min;
                        // Only a bound's first edge starts with a below state. Each later edge
                        // receives its below state from its predecessor when it replaces that
                        // predecessor in the active table.
                        table[first].bstate[BELOW] = UNBUNDLED;
                        table[first].bundle[BELOW, CLIP] = 0;
                        table[first].bundle[BELOW, SUBJ] = 0;
                        for (int i = 0; i < numEdges; i++)
                        {
                            pcEdgeNode e = table[first + i];
                            e.xb = table[v].vertex.X;
                            e.bot = table[v].vertex;
                            v = (v + step) % vertexCount;
                            e.top = table[v].vertex;
                            // dx is the change in x per unit of y. Bounds climb strictly, so the
                            // divisor is always positive. For example, bottom (0,0) and top (2,4)
                            // give dx 0.5.
                            e.dx = (table[v].vertex.X - e.bot.X) / (e.top.Y - e.bot.Y);
                            e.istype = type;
                            e.outp[ABOVE] = null;
                            e.outp[BELOW] = null;
                            e.next = null;
                            e.prev = null;
                            e.succ = (numEdges > 1 && i < numEdges - 1) ? table[first + i + 1] : null;
                            e.pred = (numEdges > 1 && i > 0) ? table[first + i - 1] : null;
                            e.next_bound = null;
                            // For a difference, the clip edges start on the right side. This
                            // matches the inverted clip parity that Clip sets at the start.
                            e.bside[CLIP] = op == Op.Diff ? RIGHT : LEFT;
                            e.bside[SUBJ] = LEFT;
                        }
                        InsertBound(ref BoundList(ref lmt, table[min].vertex.Y), table[first]);
                    }
                }
            }
        }

        /// <summary>
        /// The active table is a doubly linked list sorted by bottom x, then by slope. prev is
        /// passed down the recursion so the new edge's back link is correct.
        /// </summary>
        private static void AddEdgeToAET(ref pcEdgeNode aet, pcEdgeNode edge, pcEdgeNode prev)
        {
            if (aet == null)
            {
                aet = edge;
                edge.prev = prev;
                edge.next = null;
            }
            else if (edge.xb < aet.xb || (edge.xb == aet.xb && edge.dx < aet.dx))
            {
                edge.prev = prev;
                edge.next = aet;
                aet.prev = edge;
                aet = edge;
            }
            else
                AddEdgeToAET(ref aet.next, edge, aet);
        }

        /// <summary>
        /// The list is sorted by the crossing's y relative to the beam bottom. A crossing with an
        /// equal y goes after the ones already in the list.
        /// </summary>
        private static void AddIntersection(ref pcITNode it, pcEdgeNode edge0, pcEdgeNode edge1, double x, double y)
        {
            if (it == null || it.point.Y > y)
            {
                pcITNode node = new pcITNode();
                node.ie[0] = edge0;
                node.ie[1] = edge1;
                node.point = new PointReal(x, y);
                node.next = it;
                it = node;
            }
            else
                AddIntersection(ref it.next, edge0, edge1, x, y);
        }

        /// <summary>
        /// st is a stack of the edges seen so far, newest first. A new edge whose top x lies left
        /// of an earlier edge's top x has crossed that edge inside the beam. Each such crossing is
        /// recorded, and the walk continues deeper until an edge is reached that the new edge does
        /// not cross.
        /// </summary>
        private static void AddSTEdge(ref pcStNode st, ref pcITNode it, pcEdgeNode edge, double dy)
        {
            if (st != null)
            {
                double den = (st.xt - st.xb) - (edge.xt - edge.xb);
                // The new edge crosses the sorted edge: record the crossing and go further.
                if (!(edge.xt >= st.xt || edge.dx == st.dx || Math.Abs(den) <= EPSILON))
                {
                    // r is the fraction of the beam height at which the edges meet. For example,
                    // with st running from 0 to 4 and edge running from 2 to 0, den is 6 and r is
                    // 1/3, giving x = 4/3 and y = dy/3. The y is stored relative to yb.
                    double r = (edge.xb - st.xb) / den;
                    AddIntersection(ref it, st.edge, edge, st.xb + r * (st.xt - st.xb), r * dy);
                    AddSTEdge(ref st.prev, ref it, edge, dy);
                    return;
                }
            }
            pcStNode node = new pcStNode();
            node.edge = edge;
            node.xb = edge.xb;
            node.xt = edge.xt;
            node.dx = edge.dx;
            node.prev = st;
            st = node;
        }

        /// <summary>
        /// Only edges that go on above the boundary, or that head a bundle, can cross inside the
        /// beam.
        /// </summary>
        private static pcITNode BuildIntersectionTable(pcEdgeNode aet, double dy)
        {
            pcITNode it = null;
            pcStNode st = null;
            for (pcEdgeNode edge = aet; edge != null; edge = edge.next)
                if (edge.bstate[ABOVE] == BUNDLE_HEAD || edge.bundle[ABOVE, CLIP] != 0 || edge.bundle[ABOVE, SUBJ] != 0)
                    AddSTEdge(ref st, ref it, edge, dy);
            return it;
        }

        #endregion

        #region Output contours

        /// <summary>
        /// Both ends are reached through the proxy, so after a merge every alias grows the shared
        /// chain. AddLeft prepends a vertex and AddRight appends one.
        /// </summary>
        private static void AddLeft(pcPolygonNode p, double x, double y)
        {
            pcVertexNode nv = new pcVertexNode();
            nv.X = x;
            nv.Y = y;
            nv.next = p.proxy.v[LEFT];
            p.proxy.v[LEFT] = nv;
        }

        private static void AddRight(pcPolygonNode p, double x, double y)
        {
            pcVertexNode nv = new pcVertexNode();
            nv.X = x;
            nv.Y = y;
            p.proxy.v[RIGHT].next = nv;
            p.proxy.v[RIGHT] = nv;
        }

        /// <summary>
        /// Every polygon node that points to p's chain, p included, is deactivated and pointed at
        /// q's chain. As a result, only q's proxy is collected at the end.
        /// </summary>
        private static void Redirect(pcPolygonNode p, pcPolygonNode q, pcPolygonNode list)
        {
            pcPolygonNode target = p.proxy;
            for (; list != null; list = list.next)
                if (list.proxy == target)
                {
                    list.active = 0;
                    list.proxy = q.proxy;
                }
        }

        /// <summary>
        /// p's chain is placed in front of q's, and the result is flagged as a hole. When both
        /// already share one chain, the contour is closing, so only the flag changes.
        /// </summary>
        private static void MergeLeft(pcPolygonNode p, pcPolygonNode q, pcPolygonNode list)
        {
            q.proxy.hole = true;
            if (p.proxy != q.proxy)
            {
                p.proxy.v[RIGHT].next = q.proxy.v[LEFT];
                q.proxy.v[LEFT] = p.proxy.v[LEFT];
                Redirect(p, q, list);
            }
        }

        /// <summary>
        /// p's chain is appended after q's, and the result is flagged as an outer contour. When
        /// both share a chain, only the flag changes.
        /// </summary>
        private static void MergeRight(pcPolygonNode p, pcPolygonNode q, pcPolygonNode list)
        {
            q.proxy.hole = false;
            if (p.proxy != q.proxy)
            {
                q.proxy.v[RIGHT].next = p.proxy.v[LEFT];
                q.proxy.v[RIGHT] = p.proxy.v[RIGHT];
                Redirect(p, q, list);
            }
        }

        /// <summary>
        /// This starts a one-vertex chain whose left and right ends are the same vertex. The node
        /// is its own proxy, active, and pushed on the front of the output list. The edge carries
        /// it upward.
        /// </summary>
        private static void AddLocalMin(ref pcPolygonNode p, pcEdgeNode edge, double x, double y)
        {
            pcPolygonNode node = new pcPolygonNode();
            pcVertexNode nv = new pcVertexNode();
            nv.X = x;
            nv.Y = y;
            node.proxy = node;
            node.active = 1;
            node.next = p;
            node.v[LEFT] = nv;
            node.v[RIGHT] = nv;
            p = node;
            edge.outp[ABOVE] = node;
        }

        #endregion

        private static int B(bool b)
        {
            return b ? 1 : 0;
        }

        /// <summary>
        /// The arguments come in the order top-right, top-left, bottom-right, bottom-left: first
        /// for clip, then for subject. Int and Diff both combine with AND, and the difference comes
        /// from the inverted clip parity. For example, with only top-left and bottom-left filled,
        /// the result is 2 + 8 = 10, which is LED.
        /// </summary>
        private static int Classify(Op op, int c0, int c1, int c2, int c3, int s0, int s1, int s2, int s3)
        {
            // Occupancy of the four quadrants around a vertex, each from its clip and subject
            // inside flags.
            int tr, tl, br, bl;
            switch (op)
            {
                case Op.Xor:
                    tr = c0 ^ s0; tl = c1 ^ s1; br = c2 ^ s2; bl = c3 ^ s3;
                    break;
                case Op.Union:
                    tr = c0 | s0; tl = c1 | s1; br = c2 | s2; bl = c3 | s3;
                    break;
                default:
                    tr = c0 & s0; tl = c1 & s1; br = c2 & s2; bl = c3 & s3;
                    break;
            }
            return tr + (tl << 1) + (br << 2) + (bl << 3);
        }

        /// <summary>
        /// The clipper proper: returns the result contours, with holes[i] telling whether
        /// contour i is a hole.
        /// </summary>
        private static List<pcPointList> Clip(Op op, List<pcPointList> subj, List<pcPointList> clip, List<bool> holes)
        {
            List<pcPointList> result = new List<pcPointList>();
            // Nothing is produced when both inputs are empty, when there is no subject for an
            // intersection or difference, or when there is no clip for an intersection. A union or
            // xor with one side empty still runs, so that side's contours are returned.
            if ((subj.Count == 0 && clip.Count == 0)
                || (subj.Count == 0 && (op == Op.Int || op == Op.Diff))
                || (clip.Count == 0 && op == Op.Int))
                return result;

            pcSBTree sbtree = null;
            pcLMTNode lmt = null;
            int sbtEntries = 0;
            // Both types feed one local minimum table and one scanbeam tree, and the type is
            // stored on each edge.
            BuildLMT(ref lmt, ref sbtree, ref sbtEntries, subj, SUBJ, op);
            BuildLMT(ref lmt, ref sbtree, ref sbtEntries, clip, CLIP, op);
            // The table stays empty when no contour produced a bound.
            if (lmt == null)
                return result;

            double[] sbt = new double[sbtEntries];
            int scanbeam = 0;
            // scanbeam first serves as the fill index for sbt and is then reset to serve as the
            // read index.
            BuildSBT(ref scanbeam, sbt, sbtree);
            scanbeam = 0;

            pcEdgeNode aet = null;
            pcPolygonNode outPoly = null, cf = null;
            // horiz records, per type, whether a horizontal run is open at the boundary. exists
            // holds the current edge's two-bit above/below presence. parity is the per-type inside
            // flag to the left of the current edge.
            int[] horiz = new int[2];
            int[] exists = new int[2];
            int[] parity = { LEFT, LEFT };
            int[] inside = new int[2];
            double yb, yt = 0, dy = 0, px;
            // Starting the clip parity at 1 inverts the clip region, so the AND classification
            // yields the subject minus the clip.
            if (op == Op.Diff)
                parity[CLIP] = RIGHT;
            pcLMTNode localMin = lmt;

            // On the last Y, yt and dy keep their previous values, and the interior step below is
            // skipped.
            while (scanbeam < sbtEntries)
            {
                yb = sbt[scanbeam++];
                if (scanbeam < sbtEntries)
                {
                    yt = sbt[scanbeam];
                    dy = yt - yb;
                }

                // === Scanbeam boundary processing ===
                if (localMin != null && localMin.Y == yb)
                {
                    // Table nodes are consumed in ascending Y, the same order as sbt, so at most
                    // one node can match each boundary.
                    for (pcEdgeNode edge = localMin.first_bound; edge != null; edge = edge.next_bound)
                        AddEdgeToAET(ref aet, edge, null);
                    localMin = localMin.next;
                }
                // With no active edges there is nothing to do, for example in a vertical gap
                // between separate shapes.
                if (aet == null)
                    continue;

                // px is the x of the last vertex added at this boundary. It keeps a second vertex
                // at the same x from being added.
                px = double.MinValue;

                // Bundle the edges that coincide above the boundary
                pcEdgeNode e0 = aet;
                // An edge counts as present above only if it does not end at yb.
                aet.bundle[ABOVE, aet.istype] = B(aet.top.Y != yb);
                aet.bundle[ABOVE, 1 - aet.istype] = 0;
                aet.bstate[ABOVE] = UNBUNDLED;
                for (pcEdgeNode next = aet.next; next != null; next = next.next)
                {
                    next.bundle[ABOVE, next.istype] = B(next.top.Y != yb);
                    next.bundle[ABOVE, 1 - next.istype] = 0;
                    next.bstate[ABOVE] = UNBUNDLED;
                    if (next.bundle[ABOVE, next.istype] != 0)
                    {
                        // Edges with the same bottom x and slope, within EPSILON, are bundled. The
                        // later edge becomes the head and takes the XOR of the flags, so two edges
                        // of the same type cancel out. The earlier edge is emptied and becomes a
                        // tail.
                        if (Math.Abs(e0.xb - next.xb) <= EPSILON && Math.Abs(e0.dx - next.dx) <= EPSILON && e0.top.Y != yb)
                        {
                            next.bundle[ABOVE, next.istype] ^= e0.bundle[ABOVE, next.istype];
                            next.bundle[ABOVE, 1 - next.istype] = e0.bundle[ABOVE, 1 - next.istype];
                            next.bstate[ABOVE] = BUNDLE_HEAD;
                            e0.bundle[ABOVE, CLIP] = 0;
                            e0.bundle[ABOVE, SUBJ] = 0;
                            e0.bstate[ABOVE] = BUNDLE_TAIL;
                        }
                        e0 = next;
                    }
                }

                horiz[CLIP] = NH;
                horiz[SUBJ] = NH;

                for (pcEdgeNode edge = aet; edge != null; edge = edge.next)
                {
                    // Bit 0 means present above and bit 1 means present below, so a value of 3 is
                    // an edge passing through yb.
                    exists[CLIP] = edge.bundle[ABOVE, CLIP] + (edge.bundle[BELOW, CLIP] << 1);
                    exists[SUBJ] = edge.bundle[ABOVE, SUBJ] + (edge.bundle[BELOW, SUBJ] << 1);
                    if (exists[CLIP] == 0 && exists[SUBJ] == 0)
                        continue;

                    // bside stores the parity on the edge's left. Crossings inside the beam later
                    // flip it.
                    edge.bside[CLIP] = parity[CLIP];
                    edge.bside[SUBJ] = parity[SUBJ];

                    bool contributing;
                    int hc = B(horiz[CLIP] != NH), hs = B(horiz[SUBJ] != NH);
                    switch (op)
                    {
                        case Op.Xor:
                            contributing = true;
                            break;
                        case Op.Union:
                            // For a union, an edge contributes when it borders a region outside
                            // the other polygon, or when both types' edges coincide with equal
                            // parity.
                            contributing = (exists[CLIP] != 0 && (parity[SUBJ] == 0 || hs != 0))
                                || (exists[SUBJ] != 0 && (parity[CLIP] == 0 || hc != 0))
                                || (exists[CLIP] != 0 && exists[SUBJ] != 0 && parity[CLIP] == parity[SUBJ]);
                            break;
                        default:
                            contributing = (exists[CLIP] != 0 && (parity[SUBJ] != 0 || hs != 0))
                                || (exists[SUBJ] != 0 && (parity[CLIP] != 0 || hc != 0))
                                || (exists[CLIP] != 0 && exists[SUBJ] != 0 && parity[CLIP] == parity[SUBJ]);
                            break;
                    }
                    // For each type, the four quadrant flags are built from the parity left of the
                    // edge, flipped by an open horizontal run and by the edge's presence below or
                    // above.
                    int vclass = Classify(op,
                        parity[CLIP] ^ hc, parity[CLIP] ^ hc ^ edge.bundle[BELOW, CLIP],
                        parity[CLIP], parity[CLIP] ^ edge.bundle[ABOVE, CLIP],
                        parity[SUBJ] ^ hs, parity[SUBJ] ^ hs ^ edge.bundle[BELOW, SUBJ],
                        parity[SUBJ], parity[SUBJ] ^ edge.bundle[ABOVE, SUBJ]);

                    // Parity toggles only for an edge that continues above. An edge ending here
                    // does not change the inside state for the beam.
                    parity[CLIP] ^= edge.bundle[ABOVE, CLIP];
                    parity[SUBJ] ^= edge.bundle[ABOVE, SUBJ];
                    if (exists[CLIP] != 0)
                        horiz[CLIP] = NextHState[horiz[CLIP], ((exists[CLIP] - 1) << 1) + parity[CLIP]];
                    if (exists[SUBJ] != 0)
                        horiz[SUBJ] = NextHState[horiz[SUBJ], ((exists[SUBJ] - 1) << 1) + parity[SUBJ]];

                    // A non-contributing edge has already updated parity and horiz, so the edges
                    // to its right still see the correct state.
                    if (!contributing)
                        continue;
                    double xb = edge.xb;
                    switch (vclass)
                    {
                        // A local minimum starts a new output chain. cf holds that chain until the
                        // partner edge to the right takes it.
                        case EMN:
                        case IMN:
                            AddLocalMin(ref outPoly, edge, xb, yb);
                            px = xb;
                            cf = edge.outp[ABOVE];
                            break;
                        // This edge is the right partner of cf. It adds its vertex and carries the
                        // chain upward.
                        case ERI:
                            if (xb != px)
                            {
                                AddRight(cf, xb, yb);
                                px = xb;
                            }
                            edge.outp[ABOVE] = cf;
                            cf = null;
                            break;
                        // This edge carries the chain from below and extends its left end, and
                        // that chain becomes current for the next edge.
                        case ELI:
                            AddLeft(edge.outp[BELOW], xb, yb);
                            px = xb;
                            cf = edge.outp[BELOW];
                            break;
                        // Two chains meet at a maximum. cf's chain is appended onto the one that
                        // comes from below, and the result is outer.
                        case EMX:
                            if (xb != px)
                            {
                                AddLeft(cf, xb, yb);
                                px = xb;
                            }
                            MergeRight(cf, edge.outp[BELOW], outPoly);
                            cf = null;
                            break;
                        case ILI:
                            if (xb != px)
                            {
                                AddLeft(cf, xb, yb);
                                px = xb;
                            }
                            edge.outp[ABOVE] = cf;
                            cf = null;
                            break;
                        case IRI:
                            AddRight(edge.outp[BELOW], xb, yb);
                            px = xb;
                            cf = edge.outp[BELOW];
                            edge.outp[BELOW] = null;
                            break;
                        case IMX:
                            if (xb != px)
                            {
                                AddRight(cf, xb, yb);
                                px = xb;
                            }
                            // The chains meet at an inner maximum. The result is a hole, and this
                            // edge ends its chain.
                            MergeLeft(cf, edge.outp[BELOW], outPoly);
                            cf = null;
                            edge.outp[BELOW] = null;
                            break;
                        case IMM:
                            if (xb != px)
                            {
                                AddRight(cf, xb, yb);
                                px = xb;
                            }
                            MergeLeft(cf, edge.outp[BELOW], outPoly);
                            edge.outp[BELOW] = null;
                            // The old chains are merged and a new chain starts at the same point.
                            // This handles a vertex that is both a maximum and a minimum.
                            AddLocalMin(ref outPoly, edge, xb, yb);
                            cf = edge.outp[ABOVE];
                            break;
                        case EMM:
                            if (xb != px)
                            {
                                AddLeft(cf, xb, yb);
                                px = xb;
                            }
                            MergeRight(cf, edge.outp[BELOW], outPoly);
                            edge.outp[BELOW] = null;
                            AddLocalMin(ref outPoly, edge, xb, yb);
                            cf = edge.outp[ABOVE];
                            break;
                        // An edge passing straight through adds a vertex only where it starts at
                        // yb, and hands its chain upward unchanged.
                        case LED:
                            if (edge.bot.Y == yb)
                                AddLeft(edge.outp[BELOW], xb, yb);
                            edge.outp[ABOVE] = edge.outp[BELOW];
                            px = xb;
                            break;
                        case RED:
                            if (edge.bot.Y == yb)
                                AddRight(edge.outp[BELOW], xb, yb);
                            edge.outp[ABOVE] = edge.outp[BELOW];
                            px = xb;
                            break;
                    }
                }

                // Delete the edges ending here, compute xt of the others
                for (pcEdgeNode edge = aet; edge != null; edge = edge.next)
                {
                    // Edges that top out at yb leave the table. The others get their x at yt,
                    // computed along the edge; for example, with bottom (0,0), dx 0.5 and yt 4, xt
                    // is 2.
                    if (edge.top.Y == yb)
                    {
                        pcEdgeNode prevEdge = edge.prev, nextEdge = edge.next;
                        if (prevEdge != null)
                            prevEdge.next = nextEdge;
                        else
                            aet = nextEdge;
                        if (nextEdge != null)
                            nextEdge.prev = prevEdge;
                        // Copy bundle head state to the adjacent tail edge if required
                        if (edge.bstate[BELOW] == BUNDLE_HEAD && prevEdge != null && prevEdge.bstate[BELOW] == BUNDLE_TAIL)
                        {
                            // The removed edge headed a bundle, so the tail below it inherits its
                            // output chain. That tail becomes unbundled, or becomes head again if
                            // another tail lies before it.
                            prevEdge.outp[BELOW] = edge.outp[BELOW];
                            prevEdge.bstate[BELOW] = UNBUNDLED;
                            if (prevEdge.prev != null && prevEdge.prev.bstate[BELOW] == BUNDLE_TAIL)
                                prevEdge.bstate[BELOW] = BUNDLE_HEAD;
                        }
                    }
                    else if (edge.top.Y == yt)
                        edge.xt = edge.top.X;
                    else
                        edge.xt = edge.bot.X + edge.dx * (yt - edge.bot.Y);
                }

                // There is no beam above the last Y, so no interior work is needed.
                if (scanbeam >= sbtEntries)
                    continue;

                // === Scanbeam interior processing ===
                for (pcITNode intersect = BuildIntersectionTable(aet, dy); intersect != null; intersect = intersect.next)
                {
                    // Crossings are handled in ascending y, and each one swaps the order of its
                    // two edges. Afterwards the table is sorted by x at yt.
                    e0 = intersect.ie[0];
                    pcEdgeNode e1 = intersect.ie[1];

                    // Only a crossing between two edges that both exist above can change the
                    // output.
                    if ((e0.bundle[ABOVE, CLIP] != 0 || e0.bundle[ABOVE, SUBJ] != 0)
                        && (e1.bundle[ABOVE, CLIP] != 0 || e1.bundle[ABOVE, SUBJ] != 0))
                    {
                        pcPolygonNode p = e0.outp[ABOVE], q = e1.outp[ABOVE];
                        // The stored crossing y is relative to yb, so yb is added back.
                        double ix = intersect.point.X, iy = intersect.point.Y + yb;
                        // inside[k] tells whether the first quadrant at the crossing is inside
                        // type k. It is derived from which edges are present and from their side
                        // flags, and the other three quadrants are obtained by flipping with each
                        // crossing edge.
                        for (int k = 0; k < 2; k++)
                            inside[k] = B((e0.bundle[ABOVE, k] != 0 && e0.bside[k] == 0)
                                || (e1.bundle[ABOVE, k] != 0 && e1.bside[k] != 0)
                                || (e0.bundle[ABOVE, k] == 0 && e1.bundle[ABOVE, k] == 0 && e0.bside[k] != 0 && e1.bside[k] != 0));

                        int vclass = Classify(op,
                            inside[CLIP], inside[CLIP] ^ e1.bundle[ABOVE, CLIP],
                            inside[CLIP] ^ e0.bundle[ABOVE, CLIP], inside[CLIP] ^ e1.bundle[ABOVE, CLIP] ^ e0.bundle[ABOVE, CLIP],
                            inside[SUBJ], inside[SUBJ] ^ e1.bundle[ABOVE, SUBJ],
                            inside[SUBJ] ^ e0.bundle[ABOVE, SUBJ], inside[SUBJ] ^ e1.bundle[ABOVE, SUBJ] ^ e0.bundle[ABOVE, SUBJ]);

                        switch (vclass)
                        {
                            case EMN:
                            case IMN:
                                AddLocalMin(ref outPoly, e0, ix, iy);
                                e1.outp[ABOVE] = e0.outp[ABOVE];
                                break;
                            case ERI:
                                // p or q is null when an edge carries no chain, and in that case
                                // the step is skipped.
                                if (p != null)
                                {
                                    AddRight(p, ix, iy);
                                    e1.outp[ABOVE] = p;
                                    e0.outp[ABOVE] = null;
                                }
                                break;
                            case ELI:
                                if (q != null)
                                {
                                    AddLeft(q, ix, iy);
                                    e0.outp[ABOVE] = q;
                                    e1.outp[ABOVE] = null;
                                }
                                break;
                            case EMX:
                                if (p != null && q != null)
                                {
                                    AddLeft(p, ix, iy);
                                    MergeRight(p, q, outPoly);
                                    e0.outp[ABOVE] = null;
                                    e1.outp[ABOVE] = null;
                                }
                                break;
                            case ILI:
                                if (p != null)
                                {
                                    AddLeft(p, ix, iy);
                                    e1.outp[ABOVE] = p;
                                    e0.outp[ABOVE] = null;
                                }
                                break;
                            case IRI:
                                if (q != null)
                                {
                                    AddRight(q, ix, iy);
                                    e0.outp[ABOVE] = q;
                                    e1.outp[ABOVE] = null;
                                }
                                break;
                            case IMX:
                                if (p != null && q != null)
                                {
                                    AddRight(p, ix, iy);
                                    MergeLeft(p, q, outPoly);
                                    e0.outp[ABOVE] = null;
                                    e1.outp[ABOVE] = null;
                                }
                                break;
                            case IMM:
                                if (p != null && q != null)
                                {
                                    AddRight(p, ix, iy);
                                    MergeLeft(p, q, outPoly);
                                    AddLocalMin(ref outPoly, e0, ix, iy);
                                    e1.outp[ABOVE] = e0.outp[ABOVE];
                                }
                                break;
                            case EMM:
                                if (p != null && q != null)
                                {
                                    AddLeft(p, ix, iy);
                                    MergeRight(p, q, outPoly);
                                    AddLocalMin(ref outPoly, e0, ix, iy);
                                    e1.outp[ABOVE] = e0.outp[ABOVE];
                                }
                                break;
                        }
                    }

                    // Swap bundle sides in response to the edge crossing
                    if (e0.bundle[ABOVE, CLIP] != 0)
                        e1.bside[CLIP] = 1 - e1.bside[CLIP];
                    // An edge of a given type flips the other edge's side flag for that type,
                    // because after the crossing that edge lies on the opposite side.
                    if (e1.bundle[ABOVE, CLIP] != 0)
                        e0.bside[CLIP] = 1 - e0.bside[CLIP];
                    if (e0.bundle[ABOVE, SUBJ] != 0)
                        e1.bside[SUBJ] = 1 - e1.bside[SUBJ];
                    if (e1.bundle[ABOVE, SUBJ] != 0)
                        e0.bside[SUBJ] = 1 - e0.bside[SUBJ];

                    // Swap e0 and e1 bundles in the AET
                    pcEdgeNode prev = e0.prev, after = e1.next;
                    if (after != null)
                        after.prev = e0;
                    // If e0 heads a bundle, prev walks back past e0's tails so that the whole
                    // bundle moves as one block.
                    if (e0.bstate[ABOVE] == BUNDLE_HEAD)
                    {
                        do
                            prev = prev.prev;
                        while (prev != null && prev.bstate[ABOVE] == BUNDLE_TAIL);
                    }
                    // When nothing precedes e0's bundle, e1's block, from e0.next up to e1, is
                    // moved to the front of the table.
                    if (prev == null)
                    {
                        aet.prev = e1;
                        e1.next = aet;
                        aet = e0.next;
                    }
                    else
                    {
                        // Otherwise e1's block is spliced in right after prev.
                        prev.next.prev = e1;
                        e1.next = prev.next;
                        prev.next = e0.next;
                    }
                    e0.next.prev = prev;
                    e1.next.prev = e1;
                    // e0 now links forward to the edge that followed e1.
                    e0.next = after;
                }

                // Prepare for the next scanbeam
                for (pcEdgeNode edge = aet, nextEdge; edge != null; edge = nextEdge)
                {
                    // The next edge is saved first, because replacing an edge rewrites its links.
                    nextEdge = edge.next;
                    pcEdgeNode succ = edge.succ;
                    // An edge that ends at yt is replaced by the next edge of its bound, and the
                    // above state becomes the successor's below state. An edge without a successor
                    // stays in place and is removed at the next boundary.
                    if (edge.top.Y == yt && succ != null)
                    {
                        // Replace the AET edge by its successor
                        succ.outp[BELOW] = edge.outp[ABOVE];
                        succ.bstate[BELOW] = edge.bstate[ABOVE];
                        succ.bundle[BELOW, CLIP] = edge.bundle[ABOVE, CLIP];
                        succ.bundle[BELOW, SUBJ] = edge.bundle[ABOVE, SUBJ];
                        pcEdgeNode prevEdge = edge.prev;
                        if (prevEdge != null)
                            prevEdge.next = succ;
                        else
                            aet = succ;
                        if (nextEdge != null)
                            nextEdge.prev = succ;
                        succ.prev = prevEdge;
                        succ.next = nextEdge;
                    }
                    else
                    {
                        // Any other edge carries its above state into its below state and moves
                        // its bottom x to its x at yt.
                        edge.outp[BELOW] = edge.outp[ABOVE];
                        edge.bstate[BELOW] = edge.bstate[ABOVE];
                        edge.bundle[BELOW, CLIP] = edge.bundle[ABOVE, CLIP];
                        edge.bundle[BELOW, SUBJ] = edge.bundle[ABOVE, SUBJ];
                        edge.xb = edge.xt;
                    }
                    // The above chain is cleared so the next boundary starts fresh.
                    edge.outp[ABOVE] = null;
                }
            }

            // Collect the contours with more than two vertices
            for (pcPolygonNode poly = outPoly; poly != null; poly = poly.next)
            {
                // Inactive nodes were merged into another chain, which yields the contour instead.
                if (poly.active == 0)
                    continue;
                List<PointReal> pts = new List<PointReal>();
                for (pcVertexNode vtx = poly.proxy.v[LEFT]; vtx != null; vtx = vtx.next)
                    pts.Add(new PointReal(vtx.X, vtx.Y));
                // Chains with fewer than three vertices enclose no area and are dropped.
                if (pts.Count < 3)
                    continue;
                // The chain runs from its left end to its right end, and reversing it flips the
                // contour's winding.
                pts.Reverse();
                pcPointList c = new pcPointList();
                c.vertex = pts.ToArray();
                c.NumVertices = c.vertex.Length;
                result.Add(c);
                // The hole flag is taken from the proxy, so it reflects the last merge that closed
                // the chain.
                holes.Add(poly.proxy.hole);
            }
            return result;
        }
    }
}
