/*
 * Maintains a paged R-tree for a Layer. Nodes are loaded on demand through RTreeNode.Read by
 * object id, while the root id and the depth are kept here and saved through the layer's data
 * source by WriteHeader. Insert descends by BestEntry to a leaf. Delete locates the leaf, removes
 * the entry, and reinserts the entries it collects at their recorded levels. Both methods adjust
 * Depth and RootOid when the node reports that the root changed. Every search (overlap,
 * nearest-neighbour, within-distance, area) begins by re-reading the shared RootNode from RootOid.
 * The static helpers treat a rectangle whose Xmin equals MIN_VALUE as empty, and they supply the
 * seed and next-entry choices for the quadratic split.
 */
using System;
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Summary description for RTree.
	/// </summary>
	public class RTree
	{
        public const short TREE_VERSION = 1001; // 1.1

		/// <summary>
		/// Per-tree copies of BUCKET_SIZE and LOWER_BOUND, changeable through the BucketSize and
		/// LowerBound properties.
		/// </summary>
		private int _bucketSize = BUCKET_SIZE;
		private int _lowerBound = LOWER_BOUND;
		public const byte BUCKET_SIZE = 56;
		public const byte LOWER_BOUND = 20;
		public const int HALF_BUCKET = (BUCKET_SIZE / 2);
		public const int TREE_ERROR = -1;
		public const int NOT_FOUND = -1;
		public const int ROOT_CHANGED = 1;
		/// <summary>
		/// Sentinel coordinate. Extent_rect, Area_rect and Margin_rect treat a rectangle whose Xmin
		/// equals it, such as NULL_RECT, as empty.
		/// </summary>
		public const double MIN_VALUE = -999999999999;
		public static RectReal NULL_RECT = new RectReal(MIN_VALUE, MIN_VALUE, MIN_VALUE, MIN_VALUE);

		private Layer _layer;
		/// <summary>
		/// Node object reused by every search and by the root updates. Each public method re-reads
		/// it from _rootOid before use, so nothing left from an earlier call is relied on.
		/// </summary>
		private RTreeNode _rootNode;
		private int _rootOid;
		private int _depth; /* Depth of tree */


		public Layer Layer
		{
			get
			{
				return _layer;
			}
			set
			{
				_layer = value;
			}
		}

		public RTreeNode RootNode
		{
			get 
			{
				return _rootNode;
			}
			set
			{
				_rootNode = value;
			}
		}
		public int RootOid
		{
			get
			{
				return _rootOid;
			}
			set
			{
				_rootOid = value;
			}
		}
		public int Depth
		{
			get
			{
				return _depth;
			}
			set
			{
				_depth =value;
			}
		}
		public int BucketSize
		{
			get
			{
				return _bucketSize;
			}
			set
			{
				_bucketSize = value;
			}
		}
		public int LowerBound
		{
			get
			{
				return _lowerBound;
			}
			set
			{
				_lowerBound = value;
			}
		}

		/* ChooseLeaf: Select a leaf to put a new rectangle into */
		private RTreeNode ChooseLeaf(RectReal r)
		{
			// Starts at the root and follows BestEntry for r until IsLeaf is true. The same node
			// object is overwritten at each level.
			RTreeNode n = new RTreeNode(this);

			n.Read(RootOid);
			while (!n.IsLeaf())
			{
				int cOid = n.BestEntry(r);
				n.Read(cOid);
			}
			return n;
		}


		/* ChooseNode: Select a node to put a new rectangle into */
		private RTreeNode ChooseNode(RectReal r, int lev)
		{
			// Descends Depth - lev times from the root; for example, with Depth 3 and lev 1 it
			// follows BestEntry twice. IntInsert uses this to put a detached branch back at its
			// recorded level.
			RTreeNode n = new RTreeNode(this);

			n.Read(RootOid);
			for(int l=Depth; l>lev; --l)
			{
				int cOid = n.BestEntry(r);
				n.Read(cOid);
			}
			return n;
		}
	
		/*  IntInsert: Insert an internal branch into the tree */
		private int IntInsert (RectReal r, int o, int lev) 
		{
			RTreeNode nt = ChooseNode (r, lev);
		  
			int returnOid = TREE_ERROR;
			int sts = nt.Insert(r, o, ref returnOid);

			nt = null;

			if (sts == TREE_ERROR) 
			{
				return TREE_ERROR; /* insertion failed */ 
			}
            // The insert split its way up to the root. The old root's page now names the new root
            // as its Parent, so that id becomes RootOid, the depth grows by one and the header is
            // saved.
            if (sts == ROOT_CHANGED) 
			{
				/* Root split, make a new one */
				Depth += 1;  /* Depth of tree increased */
				
				/* Switch from Disk Root Node to Memory Root Node */
				RootNode.Read(RootOid);
				RootOid = RootNode.Page.Parent;
				WriteHeader();
			}
			return 0;
		}

		/// <summary>
		/// RootOid starts as NOT_FOUND, and every search reads RootNode from RootOid, so a real
		/// root id must be assigned before the tree is queried.
		/// </summary>
		public RTree(Layer layer)
		{
			this.Layer = layer;
			RootNode = new RTreeNode(this);
			RootOid = NOT_FOUND;
		}
		/* Main Interface */
		public void WriteHeader()
		{
			// Called after each change of the root id or depth, so the persisted header matches
			// the in-memory values.
			_layer.Layers.DataSource.RTreeWriteHeader(_layer);
		}

		/* Insert Rectangle into Root Node */
		public bool Insert(RectReal r, int o)
		{
			// Insert r into tree
			RTreeNode nt = ChooseLeaf(r);

			int returnOid = TREE_ERROR;
			// The node returns TREE_ERROR on failure and ROOT_CHANGED when a split reached the
			// root.
			int sts = nt.Insert(r, o, ref returnOid);

			if (sts == TREE_ERROR)
			{
				return false;	/* insertion failed */ 
			}

			nt = null;


			// Same root-growth handling as in IntInsert.
			if (sts == ROOT_CHANGED) 
			{
				/* Root split, make a new one */
				Depth += 1;  /* Depth of tree increased */
				
				/* Switch from Disk Root Node to Memory Root Node */
				RootNode.Read(RootOid);
				RootOid = RootNode.Page.Parent;
				WriteHeader();
			}
			return true;
		}


		public bool Delete(RectReal r, int o)
		{
			int lev;
			RectReal rect;
			int pg;
					
			RTreeNode n = new RTreeNode(this);
			ObjList ol = new ObjList();

			n.Read(RootOid);

			// When no leaf holds (r, o) the tree is left unchanged and false is returned.
			if (n.FindLeaf(r, o) == NOT_FOUND)
			{
				return false;
			}
			// ol receives the entries detached by the node delete, each with its level, for the
			// reinsertion loop below.
			int sts = n.Delete(o, 0, ol);
			if (sts == TREE_ERROR)
			{
				return false;
			}

			// The root shrank. Its first entry's child becomes the new root, the old root page is
			// deleted, the depth drops by one, and the header is saved.
			if (sts == ROOT_CHANGED) 
			{
				/* Root has shrunk, new one's made */
				Depth -= 1;
				
				/* Make RootNode into a copy of top node */
				RootNode.Read(RootOid);
				RootOid = RootNode.Page.Entries[0].Child;
				RootNode.DeleteThisNode();

				// Get the Right
				RootNode.Read(RootOid);
				WriteHeader();
			}
			// Level 0 entries go back through Insert to a leaf. Higher levels go through
			// IntInsert, which places each branch at its recorded level.
			while (!ol.IsEmpty())
			{
				ol.FetchORL(out pg, out rect, out lev);
				if (lev==0)
				{					
					Insert(rect, pg);
				}
				else
				{
					IntInsert(rect, pg, lev);
				}
			}
			return true;
		}

		/// <summary>
		/// Re-indexes object o under newr by deleting (r, o) and then inserting. If the delete
		/// fails, nothing is inserted and false is returned.
		/// </summary>
		public bool Update(RectReal r, int o, RectReal newr)
		{
			if (!Delete(r, o))
			{
				return false;
			}
			return (Insert(newr, o));
		}
		public static SearchType GetSearchTypeFrom(SpatialRelation relation)
		{
			// Outside and FullyOutside can match objects that do not overlap the query rectangle,
			// so an overlap search would miss them and a full scan is requested.
			switch (relation)
			{			
				case SpatialRelation.Outside:
				case SpatialRelation.FullyOutside:
					return SearchType.All;
				default:
					return SearchType.Overlaps;
			}
			
		}

		/* Main search function. Returns TRUE 
		 * if at least one 
		 * objInfo was handled. Returns FALSE otherwise */
		public bool Search(RectReal r, List<int> ol, bool useMinDrawLimit)
		{
			RootNode.Read(RootOid);
			RootNode.OverlapSearch(r, ol, useMinDrawLimit);
			// The ids are sorted ascending, and true means ol holds at least one id.
			if (ol.Count>0)
			{
				ol.Sort();
			}
			return (ol.Count>0);
		}
		public bool Search(RectReal r, List<int> ol)
		{
			RootNode.Read(RootOid);
			RootNode.OverlapSearch(r, ol);
			if (ol.Count > 0)
			{
				ol.Sort();
			}
			return (ol.Count > 0);
		}

		/* compute the min distance from p to r */
		private double MinDist(PointReal p, PointReal a, PointReal b)
		{
			// Each axis adds the squared gap to the nearer side only when p lies outside that axis
			// range. Example with p=(10,0), a=(0,0), b=(2,1): only x contributes, (10-2)^2=64, so
			// the result is 8.
			double d= 0.0;
			if(p.X>b.X)
			{
				d= d + ((p.X-b.X)*(p.X-b.X));
			}
			else
			{
				if(p.X<a.X)
				{
					d= d + ((a.X-p.X)*(a.X-p.X));
				}
			}
		  
			if(p.Y>b.Y)
			{
				d= d + ((p.Y-b.Y)*(p.Y-b.Y));
			}
			else
			{
				if(p.Y<a.Y)
				{
					d= d + ((a.Y-p.Y)*(a.Y-p.Y));
				}
			}
			return Math.Sqrt(d);
		}
    
		private double MaxDist(PointReal p, PointReal a, PointReal b)
		{
			// Like MinDist, but on an axis where p lies outside it measures to the far side; an
			// axis containing p adds nothing. The same example, p=(10,0), a=(0,0), b=(2,1), gives
			// sqrt((10-0)^2)=10.
			double d= 0.0;
			if(p.X>b.X) 
			{
				d= d + ((p.X-a.X)*(p.X-a.X));
			}
			else
			{
				if(p.X<a.X)
				{
					d= d + ((b.X-p.X)*(b.X-p.X));
				}
			}

			if(p.Y>b.Y)
			{
				d= d + ((p.Y-a.Y)*(p.Y-a.Y));
			}
			else
			{
				if(p.Y<a.Y)
				{
					d= d + ((b.Y-p.Y)*(b.Y-p.Y));
				}
			}
			return Math.Sqrt(d);
		}

		private double Calc_Euclidean(RectReal bounds, PointReal query)
		{
			// Measures from the query to the rectangle's Emin corner only.
			return Math.Sqrt(((bounds.Emin.X-query.X)*(bounds.Emin.X-query.X))+((bounds.Emin.Y-query.Y)*(bounds.Emin.Y-query.Y)));
		}


		private void NN_update(NN nn, double dist, int oid, int k)
		{
			// The k slots form a chain sorted by descending distance, so the head holds the worst
			// kept distance. Closer slots shift one step toward the head until the new distance
			// fits, and the old head value is dropped. Example with [Max,5,3] and new distance 4:
			// the head takes 5, 3 is smaller so the loop stops, and slot 1 gets 4, giving [5,4,3].
			int i;
			for(i=0; i<(k-1) && (nn.next.dist >= dist); ++i, nn=nn.next)
			{
				nn.dist= nn.next.dist;
				nn.oid= nn.next.oid;
			}
			nn.dist= dist;
			nn.oid= oid;
		}

		private void Gen_ABL(RTreeNode node,List<Branch> branchList, PointReal query, bool max)
		{
			int i;
			// Builds one Branch per entry with its MinDist to the query (MaxDist when max is set),
			// then sorts with Branch's own ordering. The callers stop at the first branch past
			// their bound, so that ordering must be ascending by Min.
			for(i=0; i<node.Page.FullEntries; ++i)
			{
				Branch t= new Branch();
				t.Oid= node.Page.Entries[i].Child;
				RectReal r= node.Page.Entries[i].R;
				t.Min= max ? MaxDist(query, r.Emin, r.Emax) : MinDist(query, r.Emin, r.Emax);
				branchList.Add(t);
			}
			branchList.Sort();
		}

		private void k_NN_NodeSearch(RTreeNode currNode, PointReal query, NN nn, int k)
		{
			int i;
			double dist;

			if(currNode.IsLeaf())
			{
				for(i=0; i< currNode.Page.FullEntries; i++)
				{
					dist= Calc_Euclidean(currNode.Page.Entries[i].R, query);
					// nn is the chain head, which holds the current k-th best distance, so only
					// entries that beat it are inserted.
					if(dist<nn.dist)
					{
						NN_update(nn, dist, currNode.Page.Entries[i].Child, k);
					}
				}
			}
			else
			{
				List<Branch> nodeList=new List<Branch>();
				Gen_ABL(currNode, nodeList, query, false);
				for(i=0; i<nodeList.Count; ++i)
				{
					Branch b = nodeList[i];
					// Once a branch's minimum distance reaches the k-th best, neither it nor any
					// later branch in the sorted list can improve the result.
					if(b.Min>=nn.dist)
					{
						break;
					}

					RTreeNode n = new RTreeNode(this);
					n.Read(b.Oid);
					k_NN_NodeSearch(n, query, nn, k);
				}
				nodeList.Clear();
				nodeList = null;
			}
		}

		
		public IntegerList k_NN_Search(PointReal query, int k)
		{
			RootNode.Read(RootOid);

			// Every slot starts at oid -3 with distance Double.MaxValue. Slots still at -3
			// afterwards mean fewer than k entries were found, and a k below 1 still yields one
			// slot.
			NN nn = new NN();
			nn.oid=-3;
			nn.dist=Double.MaxValue;

			NN intNN = nn;
			int i;
			for(i=0; i<k-1; i++, nn = nn.next)
			{
				nn.next = new NN();
				nn.next.oid=-3;
				nn.next.dist= Double.MaxValue;
			}
			nn.next = null;

			k_NN_NodeSearch(RootNode, query, intNN, k);

			nn = intNN;

			IntegerList l = new IntegerList();

			// Ids come out head first, so in descending distance with the farthest of the kept
			// ones first.
			while(nn!=null)
			{
				l.Add(nn.oid);
				
				nn=nn.next;
			}
            return l;
		}

		public int k_NN_Search(PointReal query)
		{
			RootNode.Read(RootOid);

			NN nn = new NN();
			nn.oid=-3;
			nn.dist=Double.MaxValue;

			NN intNN = nn;
			
			k_NN_NodeSearch(RootNode, query, intNN, 1);

            // Returns -3 when no leaf entry was reached.
            int result = 0;
            if (intNN != null)
                result = intNN.oid;

            return result;
		}


		private void k_NN_NodeSearch_Dist(RTreeNode currNode, PointReal query, double dist, IntegerList list)
		{
			int i;
			RectReal r;
			double dst;

			if(currNode.IsLeaf())
			{
				for(i=0; i< currNode.Page.FullEntries; i++)
				{
					r= currNode.Page.Entries[i].R;
					// A leaf entry qualifies when its MaxDist, not its nearest-side distance, is
					// within dist. Subtrees are pruned by MinDist because Gen_ABL is called with
					// max false.
					dst= MaxDist(query, r.Emin, r.Emax);
					if (dst <= dist)
					{
						list.Add(currNode.Page.Entries[i].Child);
					}
				}
				return;
			}
			else
			{
				List<Branch> nodeList=new List<Branch>();
				Gen_ABL(currNode, nodeList, query, false);
				for(i=0; i<nodeList.Count; ++i)
				{
					Branch b= nodeList[i];
					// The test is strict, so a branch exactly at dist is still searched.
					if(b.Min>dist)
					{
						break;
					}

					RTreeNode n = new RTreeNode(this);
					n.Read(b.Oid);
					k_NN_NodeSearch_Dist(n, query, dist, list);
				}
				nodeList.Clear();
				nodeList = null;
			}
		}

		
		public IntegerList k_NN_Search_Dist(PointReal query, double dist)
		{
			RootNode.Read(RootOid);
			IntegerList list = new IntegerList();

			k_NN_NodeSearch_Dist(RootNode, query, dist, list);

			return list;
		}
        
        public void GetAllLeafNodes(IntegerList ol)
        {
            // Clears ol first, then lets the root node fill it.
            ol.Clear();
            RootNode.Read(RootOid);
            RootNode.GetAllLeafNodes(ol);
        }

        public RectReal RootExtent()
        {
            RootNode.Read(RootOid);
            // The root's bounding box covers the whole tree.
            return RootNode.GetNodeMbb();
        }

        //Global Fill-factor
		public double FillFactor(ref int nodeCount, ref int entries)
		{
			RootNode.Read(RootOid);
            nodeCount = 0;
			entries = 0;
            RootNode.FillFactor(ref nodeCount, ref entries);

			// Integer division: 7 entries over 2 nodes gives 3, returned as a double. A zero node
			// count returns 0 instead of dividing.
			return (nodeCount != 0 ? (entries / nodeCount ) : 0);
		}

        public void FindArea(CompareOperator compare, double area1, double area2, List<int> ol)
        {
            RootNode.Read(RootOid);
            RootNode.FindArea(compare, area1, area2, ol);
        }

        public bool IsEmpty()
        {
            RootNode.Read(RootOid);
            // The tree counts as empty when the root page holds no entries.
            return RootNode.Page.FullEntries == 0;
        }

		//************************************ RECT ALGORITHMS ********************************************
		
		public static void SwapEntry(ref RTreeEntry Source, ref RTreeEntry Dest)
		{
			RTreeEntry aux = Source;
			Source = Dest;
			Dest = aux;
		}

		/* Find MBR of 2 rectangles */
		public static RectReal Extent_rect(RectReal r1, RectReal r2)
		{
			// Empty operands are skipped: an empty r1 yields r2, and an empty r2 leaves r1
			// unchanged. Otherwise the componentwise min and max form the cover.
			RectReal r = r1;
			if (r1.Xmin==MIN_VALUE)
			{
				r= r2;
			}
			else
			{
				if (r2.Xmin!=MIN_VALUE) 
				{
					r.Xmin= Math.Min(r1.Xmin, r2.Xmin);
					r.Ymin= Math.Min(r1.Ymin, r2.Ymin);
					r.Xmax= Math.Max(r1.Xmax, r2.Xmax);
					r.Ymax= Math.Max(r1.Ymax, r2.Ymax);
				}
			}
			return r;
		}

		/* Find area of rectangle */
		public static double Area_rect(RectReal r)
		{
			// The sentinel rectangle has zero area, and Math.Abs keeps the result non-negative for
			// inverted bounds.
			if (r.Xmin==MIN_VALUE)
			{
				return 0;
			}
			double xd= r.Xmax - r.Xmin;
			double yd= r.Ymax - r.Ymin; 
			return Math.Abs(xd*yd);
		}

		/* Find perimeter of rectangle */
		public static double Margin_rect(RectReal r)
		{
			if (r.Xmin!=MIN_VALUE)
			{
				return (2 * (Math.Abs (r.Xmax - r.Xmin) + 
					Math.Abs (r.Ymax - r.Ymin)));
			}
			return 0;
		}

		/* Find area increase from r1 to include r2 */
		public static double Delta_rect(RectReal r1, RectReal r2)
		{
			// Example with r1=(0,0)-(2,2) of area 4 and r2=(3,0)-(4,1): the cover is (0,0)-(4,2)
			// of area 8, so the increase is 4.
			return (Area_rect (Extent_rect (r1, r2)) - Area_rect (r1));
		}

		public static RectReal Intersect_rect(RectReal r1, RectReal r2)
		{
			RectReal i = RectReal.Empty;
			i.Xmin = Math.Max (r1.Xmin, r2.Xmin);
			i.Ymin = Math.Max (r1.Ymin, r2.Ymin);
			i.Xmax = Math.Min (r1.Xmax, r2.Xmax);
			i.Ymax = Math.Min (r1.Ymax, r2.Ymax);
			// Touching rectangles still yield a zero-width intersection; only crossed bounds give
			// RectReal.Invalid.
			if ((i.Xmin > i.Xmax) || (i.Ymin > i.Ymax))		/* empty intersection */
			{
				i = RectReal.Invalid;
			}
			return i;
		}

		/* r1 is within r2 */
		public static bool Inside_rect(RectReal r1, RectReal r2)
		{
			return (r1.Xmin >= r2.Xmin) && (r1.Xmax <= r2.Xmax) &&
				(r1.Ymin >= r2.Ymin) && (r1.Ymax <= r2.Ymax);
		}

		/* r1 overlaps r2 */
		public static bool Overlaps_rect(RectReal r1, RectReal r2)
		{
			return (r1.Xmin <= r2.Xmax) && (r2.Xmin <= r1.Xmax) &&
				(r1.Ymin <= r2.Ymax) && (r2.Ymin <= r1.Ymax);
		}

		// CLOSED 
		public static bool Contains_rect(RectReal r1, RectReal r2)
		{
			// Checks each bound of r2 against both bounds of r1 with edges included, so an r2
			// lying on r1's border still counts.
			return (r2.Xmin >= r1.Xmin) && (r2.Xmin <= r1.Xmax) &&
				(r2.Xmax >= r1.Xmin) && (r2.Xmax <= r1.Xmax) &&
				(r2.Ymin >= r1.Ymin) && (r2.Ymin <= r1.Ymax) &&
				(r2.Ymax >= r1.Ymin) && (r2.Ymax <= r1.Ymax);
		}

		public static bool Covers_rect(RectReal r1, RectReal r2)
		{
			return (r1.Xmin <= r2.Xmin) && (r1.Xmax >= r2.Xmax) &&
				(r1.Ymin <= r2.Ymin) && (r1.Ymax >= r2.Ymax);
		}

		public static bool CoveredBy_rect(RectReal r1, RectReal r2)
		{
			return (r1.Xmin >= r2.Xmin) && (r1.Xmax <= r2.Xmax) &&
				(r1.Ymin >= r2.Ymin) && (r1.Ymax <= r2.Ymax);
		}

		public static bool Disjoint_rect(RectReal r1, RectReal r2)
		{
			return (r1.Xmin > r2.Xmax) || (r2.Xmin > r1.Xmax) ||
				(r1.Ymin > r2.Ymax) || (r2.Ymin > r1.Ymax);
		}

		public static bool Meet_rect(RectReal r1, RectReal r2)
		{
			// True when an edge of one rectangle has the same coordinate as the opposite edge of
			// the other; overlap on the other axis is not tested.
			return (r1.Xmin == r2.Xmax) || (r2.Xmin == r1.Xmax) ||
				(r1.Ymin == r2.Ymax) || (r2.Ymin == r1.Ymax);
		}
		public static bool Equal_rect(RectReal r1, RectReal r2)
		{
			return r1 == r2;
		}


		/******************************* SPLIT ALGORITHM *****************************/
		/* 
		 ** Helpers for the quadratic split (Guttman 1985).  
		 */

		public static void PickSeed(RTreeEntry[] r, int n)
		{
			int	i, j;

			// Waste is the area of the pair's common cover minus both areas. The search starts
			// from the pair at indices 0 and 1 and keeps the largest waste found.
			int Seed0 = 0, Seed1 = 1;

			/* Find the pair which is most wasteful when covered by the same rectangle */
			double waste = Area_rect(Extent_rect(r[0].R, r[1].R));
			waste -= (Area_rect(r[0].R) + Area_rect(r[1].R));

			for (i=1; i < n-1; i++)
			{
				for (j=i+1; j < n; j++)
				{
					double curr = Area_rect(Extent_rect(r[i].R, r[j].R)) - (Area_rect(r[i].R) + Area_rect(r[j].R));

					if (curr > waste)
					{
						Seed0 = i; Seed1 = j; waste = curr;
					}
				}
			}

			/* the seeds go to the end of the array */
			SwapEntry(ref r[Seed0], ref r[n-2]);
			// The seeds move to the last two slots, leaving the remaining entries in the first n-2
			// positions.
			SwapEntry(ref r[Seed1], ref r[n-1]);
		}

		/* Select one more rectangle to put in one of the groups */
		public static int PickNext(RTreeEntry[] r, int n, RectReal mbr0, RectReal mbr1)
		{
			// Picks, among the first n entries, the one whose cheaper growth cost is smallest,
			// with ties keeping the earlier index. When both costs are equal, the entry goes to
			// group 1.
			int best=0, group;
			
			/* Find the rectangle with the maximum preference to one of the 
			 * groups, i.e. the maximum difference between the cost of putting 
			 * it to each of the covering rectangles.
			 */
			double d0 = Delta_rect(r[0].R, mbr0);
			double d1 = Delta_rect(r[0].R, mbr1);
			double max;

			if (d0 < d1)
			{
				max = d0; group = 0;
			}
			else
			{
				max = d1; group = 1;		
			}
			
			for (int i=1; i < n; i++)
			{
				d0 = Delta_rect(r[i].R, mbr0);
				d1 = Delta_rect(r[i].R, mbr1);

				if (Math.Min(d0, d1) < max)
				{
					best = i;
					if (d0 < d1)
					{
						max = d0; group = 0;
					}
					else
					{
						max = d1; group = 1;
					}
				}
			}

			// The chosen entry is swapped to slot n-1, and the returned group is 0 or 1.
			SwapEntry(ref r[n-1], ref r[best]);

			return group;
		}
	}
}
