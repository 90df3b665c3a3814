/*
 * Maintains a disk-backed R-tree of rectangles keyed by integer object ids, with nodes loaded on
 * demand by oid through TrackRTreeNode.ReadFromDb and the tree header written through the owning
 * Track. Insert and Delete descend from RootOid to a node, then let the node do the work and
 * report back with a return code; on ROOT_CHANGED the tree moves RootOid to a new root, adjusts
 * Depth and rewrites the header. The shared RootNode object is reloaded from RootOid at the start
 * of each query, so it never needs to be kept current between calls. Static helpers give rectangle
 * arithmetic around the NULL_RECT sentinel and the seed and next-entry choices used when splitting
 * a node.
 */
using System;
using System.Collections.Generic;
using Lorbefen.MediaGis.Core;
using VideoTimeline.TracksCore;

namespace VideoTimeline.RTreeCore
{
    /// <summary>
    /// Holds only the root oid, the depth and one cached root node; every other node is a fresh or
    /// reused TrackRTreeNode that is re-read from storage as the tree is walked.
    /// </summary>
    public class TrackRTree
    {
        public const Int16 TREE_VERSION = 1001;
        public const byte BUCKET_SIZE = 56;
        public const byte LOWER_BOUND = 20;
        /// <summary>
        /// Half of BUCKET_SIZE, 28 with the value 56 above.
        /// </summary>
        public const int HALF_BUCKET = (BUCKET_SIZE / 2);
        /// <summary>
        /// TREE_ERROR and ROOT_CHANGED are the codes that node Insert and Delete return here; any
        /// other result is treated as success.
        /// </summary>
        public const int TREE_ERROR = -1;
        public const int NOT_FOUND = -1;
        public const int ROOT_CHANGED = 1;
        /// <summary>
        /// Marks an empty rectangle; the helpers below test only Xmin against it. MIN_VALUE is a
        /// const, so it can be used here before its declaration.
        /// </summary>
        public static RectReal NULL_RECT = new RectReal(MIN_VALUE, MIN_VALUE, MIN_VALUE, MIN_VALUE);
        public const double MIN_VALUE = -999999999999;

        private Track _Track;

        public Track Track
        {
            get { return _Track; }
            set { _Track = value; }
        }

        private TrackRTreeNode _RootNode;

        public TrackRTreeNode RootNode
        {
            get { return _RootNode; }
            set { _RootNode = value; }
        }

        /// <summary>
        /// Holds -1 from the constructor until a root oid is assigned.
        /// </summary>
        private int _RootOid;
        public int RootOid
        {
            get { return _RootOid; }
            set { _RootOid = value; }
        }

        /// <summary>
        /// Counts the levels above the leaves, so ChooseNode stops after Depth minus lev descents;
        /// it grows on a root split and shrinks on a root collapse.
        /// </summary>
        private int _Depth;

        public int Depth
        {
            get { return _Depth; }
            set { _Depth = value; }
        }

        private int _BucketSize = BUCKET_SIZE;

        public int BucketSize
        {
            get { return _BucketSize; }
            set { _BucketSize = value; }
        }

        private int _LowerBound = LOWER_BOUND;

        public int LowerBound
        {
            get { return _LowerBound; }
            set { _LowerBound = value; }
        }

        #region RTree Constructors
        public TrackRTree(Track track)
        {
            Track = track;
            RootNode = new TrackRTreeNode(this);
            RootOid = -1;
        }
        #endregion

        /// <summary>
        /// Walks from the root, following BestEntry for r at each level until a leaf is reached;
        /// one node object is reused and re-read at every step.
        /// </summary>
        private TrackRTreeNode ChooseLeaf(RectReal r)
        {
            TrackRTreeNode node = new TrackRTreeNode(this);
            node.ReadFromDb(RootOid);
            while (!node.IsLeaf())
            {
                int best = node.BestEntry(r);
                node.ReadFromDb(best);
            }
            return node;
        }

        /// <summary>
        /// Descends only to level lev instead of to a leaf; with Depth 3 and lev 1 the loop runs
        /// twice and returns the node on level 1.
        /// </summary>
        private TrackRTreeNode ChooseNode(RectReal r, int lev)
        {
            TrackRTreeNode node = new TrackRTreeNode(this);
            node.ReadFromDb(RootOid);
            for (int level = Depth; level > lev; level--)
            {
                int best;
                best = node.BestEntry(r);
                node.ReadFromDb(best);
            }
            return node;
        }

        /// <summary>
        /// Puts an entry back at the level it came from so a re-inserted subtree keeps its height;
        /// Delete uses it for orphaned entries above the leaves.
        /// </summary>
        private int IntInsert(RectReal r, int o, int lev)
        {
            TrackRTreeNode node = ChooseNode(r, lev);
            int newbro = -1;
            int result = node.Insert(r, o, ref newbro);
            node = null;
            if (result == TREE_ERROR)
            {
                return TREE_ERROR;
            }
            // The old root must be read before its Parent is taken, because after the split that
            // parent page is the new root.
            if (result == ROOT_CHANGED)
            {
                Depth += 1;
                RootNode.ReadFromDb(RootOid);
                RootOid = RootNode.Page.Parent;
                WriteHeader();
            }
            return 0;
        }

        public void WriteHeader()
        {
            _Track.RTreeWriteHeader();
        }

        /// <summary>
        /// Returns false only when the leaf reports TREE_ERROR; a split that reaches the top raises
        /// Depth by one and stores the new root oid in the header.
        /// </summary>
        public bool Insert(RectReal r, int o)
        {
            TrackRTreeNode node = ChooseLeaf(r);
            int newbro = -1;
            int result = node.Insert(r, o, ref newbro);
            if (result == TREE_ERROR)
            {
                return false;
            }
            node = null;
            if (result == ROOT_CHANGED)
            {
                /* the root was splitted */
                Depth += 1;
                RootNode.ReadFromDb(RootOid);
                RootOid = RootNode.Page.Parent;
                WriteHeader();
            }
            return true;
        }

        /// <summary>
        /// Returns false when FindLeaf gives NOT_FOUND or the node delete fails; otherwise entries
        /// that the node delete collected in delList are inserted again.
        /// </summary>
        public bool Delete(RectReal r, int o)
        {
            RectReal rvar;
            int oid;
            int level;
            TrackRTreeNode node = new TrackRTreeNode(this);
            ObjList delList = new ObjList();

            node.ReadFromDb(RootOid);
            if (node.FindLeaf(r, o) == NOT_FOUND)
            {
                return false;
            }
            int result = node.Delete(o, 0, delList);
            if (result == TREE_ERROR)
            {
                return false;
            }
            // The child oid is read before the old root page is deleted, then RootNode is reloaded
            // so it holds the new root.
            if (result == ROOT_CHANGED)
            {
                Depth -= 1;
                RootNode.ReadFromDb(RootOid);
                RootOid = RootNode.Page.Entries[0].Child;
                RootNode.DeleteFromDb();
                RootNode.ReadFromDb(RootOid);
                WriteHeader();
            }
            // Level-0 entries go through Insert to a leaf; higher-level entries go through
            // IntInsert at their own level.
            while (!delList.IsEmpty())
            {
                delList.FetchORL(out oid, out rvar, out level);
                if (level == 0)
                {
                    Insert(rvar, oid);
                }
                else
                {
                    IntInsert(rvar, oid, level);
                }
            }
            return true;
        }

        /// <summary>
        /// Runs as a delete followed by an insert; if the delete fails nothing is inserted, and if
        /// the insert fails the old entry stays removed.
        /// </summary>
        public bool Update(RectReal r, int o, RectReal newr)
        {
            if (!Delete(r, o))
            {
                return false;
            }
            return Insert(newr, o);
        }

        #region these methods are used by gis engine
        /// <summary>
        /// Contains and Covers map to SearchType.Contains; every other relation maps to
        /// SearchType.Overlap.
        /// </summary>
        public static SearchType GetSearchTypeFrom(SpatialRelation relation)
        {
            if (relation == SpatialRelation.Contains || relation == SpatialRelation.Covers)
            {
                return SearchType.Contains;
            }
            else
            {
                return SearchType.Overlap;
            }
        }

        /// <summary>
        /// Results are appended to ol, so a list that already holds items makes this return true
        /// even when nothing new matched.
        /// </summary>
        public bool Search(RectReal r, List<int> ol, bool useMinDrawLimit)
        {
            RootNode.ReadFromDb(RootOid);
            RootNode.OverlapSearch(r, ol, useMinDrawLimit);
            return (ol.Count > 0);
        }

        public bool Search(RectReal r, List<int> ol)
        {
            RootNode.ReadFromDb(RootOid);
            RootNode.OverlapSearch(r, ol);
            return (ol.Count > 0);
        }
        #endregion



        /// <summary>
        /// Distance from p to the nearest point of the box a–b, zero when p lies inside. For p
        /// (5,1) and box (0,0)-(3,2) only x lies outside, giving 2.
        /// </summary>
        private double MinDist(PointReal p, PointReal a, PointReal b)
        {
            double temp = 0;
            if (p.X > b.X)
            {
                temp += (p.X - b.X) * (p.X - b.X);
            }
            else if (p.X < a.X)
            {
                temp += (a.X - p.X) * (a.X - p.X);
            }
            if (p.Y > b.Y)
            {
                temp += (p.Y - b.Y) * (p.Y - b.Y);
            }
            else if (p.Y < a.Y)
            {
                temp += (a.Y - p.Y) * (a.Y - p.Y);
            }
            return Math.Sqrt(temp);
        }

        /// <summary>
        /// On each axis where p lies outside the span, measures to the far edge instead; for p
        /// (5,1) and box (0,0)-(3,2) that gives 5, since y adds nothing.
        /// </summary>
        private double MaxDist(PointReal p, PointReal a, PointReal b)
        {
            double temp = 0;
            if (p.X > b.X)
            {
                temp += (p.X - a.X) * (p.X - a.X);
            }
            else if (p.X < a.X)
            {
                temp += (b.X - p.X) * (b.X - p.X);
            }
            if (p.Y > b.Y)
            {
                temp += (p.Y - a.Y) * (p.Y - a.Y);
            }
            else if (p.Y < a.Y)
            {
                temp += (b.Y - p.Y) * (b.Y - p.Y);
            }
            return Math.Sqrt(temp);
        }

        /// <summary>
        /// Measures only to the Emin corner of bounds, not to the nearest point of the box.
        /// </summary>
        private double Calc_Euclidean(RectReal bounds, PointReal query)
        {
            return Math.Sqrt((bounds.Emin.X - query.X) * (bounds.Emin.X - query.X) + (bounds.Emin.Y - query.Y) * (bounds.Emin.Y - query.Y));
        }

        /// <summary>
        /// Keeps the k best candidates in a linked list whose largest distance sits at nn. With
        /// distances 9, 6, 2 and a new 4, the 9 is dropped and the list becomes 6, 4, 2.
        /// </summary>
        private void NN_update(NN nn, double dist, int oid, int k)
        {
            for (int i = 0; (i < k - 1) && (nn.next.dist >= dist); nn = nn.next, i++)
            {
                nn.dist = nn.next.dist;
                nn.oid = nn.next.oid;
            }
            nn.dist = dist;
            nn.oid = oid;
        }

        /// <summary>
        /// Makes one Branch per used entry, holding MaxDist or MinDist according to max, then sorts
        /// the list by Branch's own ordering.
        /// </summary>
        private void Gen_ABL(TrackRTreeNode node, List<Branch> branchList, PointReal query, bool max)
        {
            int i;
            for (i = 0; i < node.Page.FullEntries; i++)
            {
                Branch br = new Branch();
                br.Oid = node.Page.Entries[i].Child;
                RectReal bounds = node.Page.Entries[i].R;
                br.Min = max ? MaxDist(query, bounds.Emin, bounds.Emax) : MinDist(query, bounds.Emin, bounds.Emax);
                branchList.Add(br);
            }
            branchList.Sort();
        }

        public void GetAllLeafNodes(IntegerList ol)
        {
            ol.Clear();
            RootNode.ReadFromDb(RootOid);
            RootNode.GetAllLeafNodes(ol);
        }

        public RectReal RootExtent()
        {

            RootNode.ReadFromDb(RootOid);
            return RootNode.GetNodeMbb();
        }

        /// <summary>
        /// Integer division: 130 entries over 3 nodes gives 43, and an empty count gives 0.
        /// </summary>
        public double FillFactor(ref int nodeCount, ref int entries)
        {
            RootNode.ReadFromDb(RootOid);
            nodeCount = 0;
            entries = 0;
            RootNode.FillFactor(ref nodeCount, ref entries);
            return (nodeCount != 0) ? entries / nodeCount : 0;
        }

        public void FindArea(CompareOperator compare, double area1, double area2, List<int> ol)
        {
            RootNode.ReadFromDb(RootOid);
            RootNode.FindArea(compare, area1, area2, ol);
        }

        public bool IsEmpty()
        {
            RootNode.ReadFromDb(RootOid);
            return (RootNode.Page.FullEntries == 0);
        }



        public static void SwapEntry(ref RTreeEntry Source, ref RTreeEntry Dest)
        {
            RTreeEntry tempEntry = Source;
            Source = Dest;
            Dest = tempEntry;
        }

        /// <summary>
        /// Union of two rectangles, with NULL_RECT as identity: if r1 is null, r2 is returned, and
        /// if r2 is null, r1 is returned. For (0,0,2,2) and (1,-1,3,1) the result is (0,-1,3,2).
        /// </summary>
        public static RectReal Extent_rect(RectReal r1, RectReal r2)
        {
            RectReal rect = r1;
            if (r1.Xmin == NULL_RECT.Xmin)
                rect = r2;
            else if (r2.Xmin != NULL_RECT.Xmin)
            {
                rect.Xmin = Math.Min(r1.Xmin, r2.Xmin);
                rect.Ymin = Math.Min(r1.Ymin, r2.Ymin);
                rect.Xmax = Math.Max(r1.Xmax, r2.Xmax);
                rect.Ymax = Math.Max(r1.Ymax, r2.Ymax);
            }
            return rect;
        }

        public static double Area_rect(RectReal r)
        {
            if (r.Xmin == NULL_RECT.Xmin)
                return 0;
            double a = r.Xmax - r.Xmin;
            double b = r.Ymax - r.Ymin;
            return Math.Abs(a * b);
        }

        /// <summary>
        /// Perimeter of r, so a 3 by 2 rectangle gives 10; the null rectangle gives 0.
        /// </summary>
        public static double Margin_rect(RectReal r)
        {
            if (r.Xmin != NULL_RECT.Xmin)
                return 2 * (Math.Abs(r.Xmax - r.Xmin) + Math.Abs(r.Ymax - r.Ymin));
            return 0;
        }

        /// <summary>
        /// How much r1's area grows when extended to cover r2; 0 when r2 already lies inside r1.
        /// </summary>
        public static double Delta_rect(RectReal r1, RectReal r2)
        {
            return Area_rect(Extent_rect(r1, r2)) - Area_rect(r1);
        }

        public static RectReal Intersect_rect(RectReal r1, RectReal r2)
        {
            RectReal rect = RectReal.Empty;
            rect.Xmin = Math.Max(r1.Xmin, r2.Xmin);
            rect.Ymin = Math.Max(r1.Ymin, r2.Ymin);
            rect.Xmax = Math.Min(r1.Xmax, r2.Xmax);
            rect.Ymax = Math.Min(r1.Ymax, r2.Ymax);
            // Edges that only touch give a zero-width result, not Invalid; only a real gap on
            // either axis gives RectReal.Invalid.
            if (rect.Xmin > rect.Xmax || rect.Ymin > rect.Ymax)
                rect = RectReal.Invalid;
            return rect;
        }

        public static Boolean Inside_rect(RectReal r1, RectReal r2)
        {
            return (r1.Xmin >= r2.Xmin && r1.Xmax <= r2.Xmax &&
                r1.Ymin >= r2.Ymin && r1.Ymax <= r2.Ymax);
        }

        /// <summary>
        /// Bounds are inclusive, so rectangles sharing just an edge or a corner count as
        /// overlapping; Disjoint_rect is its exact opposite.
        /// </summary>
        public static Boolean Overlaps_rect(RectReal r1, RectReal r2)
        {
            return     ((r1.Xmin <= r2.Xmax) &&
                        (r2.Xmin <= r1.Xmax) &&
                        (r1.Ymin <= r2.Ymax) &&
                        (r2.Ymin <= r1.Ymax));
        }

        public static bool Contains_rect(RectReal r1, RectReal r2)
        {
            return (
                (r2.Xmin >= r1.Xmin &&
                r2.Xmin <= r1.Xmax &&
                r2.Xmax >= r1.Xmin &&
                r2.Xmax <= r1.Xmax &&
                r2.Ymin >= r1.Ymin &&
                r2.Ymin <= r1.Ymax &&
                r2.Ymax >= r1.Ymin &&
                r2.Ymax <= r1.Ymax));
        }

        public static bool Covers_rect(RectReal r1, RectReal r2)
        {
            return (r1.Xmin <= r2.Xmin && r1.Xmax >= r2.Xmax &&
                r1.Ymin <= r2.Ymin && r1.Ymax >= r2.Ymax);
        }

        public static bool CoveredBy_rect(RectReal r1, RectReal r2)
        {
            return (r1.Xmin >= r2.Xmin && r1.Xmax <= r2.Xmax &&
                r1.Ymin >= r2.Ymin && r1.Ymax <= r2.Ymax);
        }

        public static bool Disjoint_rect(RectReal r1, RectReal r2)
        {
            return (r1.Xmin > r2.Xmax || r2.Xmin > r1.Xmax ||
                r1.Ymin > r2.Ymax || r2.Ymin > r1.Ymax);
        }

        /// <summary>
        /// True when any edge of one lies on the facing edge of the other on either axis; the other
        /// axis is not checked.
        /// </summary>
        public static bool Meet_rect(RectReal r1, RectReal r2)
        {
            return (r1.Xmin == r2.Xmax || r2.Xmin == r1.Xmax ||
                r1.Ymin == r2.Ymax || r2.Ymin == r1.Ymax);
        }

        public static bool Equal_rect(RectReal r1, RectReal r2)
        {
            return r1 == r2;
        }

        /// <summary>
        /// Dead space is the union area minus both areas. The search starts from pair (0,1), keeps
        /// the largest dead space found, and moves the two seeds to the last two slots; n must be
        /// at least 2.
        /// </summary>
        public static void PickSeed(RTreeEntry[] r, int n)
        {
            int i, j, s1 = 0, s2 = 1;
            /* calculate the max dead space */
            double max = Area_rect(Extent_rect(r[0].R, r[1].R));
            max -= (Area_rect(r[0].R) + Area_rect(r[1].R));

            for (i = 1; i < n - 1; i++)
            {
                for (j = i + 1; j < n; j++)
                {
                    double area2 = Area_rect(Extent_rect(r[i].R, r[j].R));
                    area2 -= (Area_rect(r[i].R) + Area_rect(r[j].R));
                    if (area2 > max)
                    {
                        s1 = i;
                        s2 = j;
                        max = area2;
                    }
                }
            }
            SwapEntry(ref r[s1], ref r[n - 2]);
            SwapEntry(ref r[s2], ref r[n - 1]);
        }

        /// <summary>
        /// Finds the entry whose smaller enlargement of mbr0 or mbr1 is least, moves it to r[n-1]
        /// and returns the group it fits best.
        /// </summary>
        public static int PickNext(RTreeEntry[] r, int n, RectReal mbr0, RectReal mbr1)
        {
            int pos = 0;
            int group;
            double w0 = Delta_rect(r[0].R, mbr0);
            double w1 = Delta_rect(r[0].R, mbr1);
            double min;
            // When both enlargements are equal, group 1 is chosen.
            if (w0 < w1)
            {
                min = w0;
                group = 0;
            }
            else
            {
                min = w1;
                group = 1;
            }
            for (int i = 1; i < n; i++)
            {
                w0 = Delta_rect(r[i].R, mbr0);
                w1 = Delta_rect(r[i].R, mbr1);
                if (Math.Min(w0, w1) < min)
                {
                    pos = i;
                    if (w0 < w1)
                    {
                        min = w0;
                        group = 0;
                    }
                    else
                    {
                        min = w1;
                        group = 1;
                    }
                }
            }
            SwapEntry(ref r[n - 1], ref r[pos]);
            return group;
        }
    }
}
