using System.Drawing;

using Lorbefen.MediaGis.Core.Expressions;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// An enum that specifies how a bundles inner or outer edges are connected.  
    /// </summary>
    public enum BundleState
    {
        /// <summary>
        /// The edge is in the left bundle
        /// </summary>
        LeftBundle,
        /// <summary>
        /// The edge is in the right bundle
        /// </summary>
        RightBundle,
        /// <summary>
        /// The edge is in no bundle
        /// </summary>
        Unbundled
    }
    /// <summary>
    /// Structure to store a vertice list
    /// </summary>
    internal class pcPointList
    {
        /// <summary>
        /// Only the first NumVertices entries of vertex are in use.
        /// </summary>
        internal int NumVertices = 0;
        internal PointReal[] vertex;
    }

    /// <summary>
    /// Structure to store a linked list of vertex nodes
    /// </summary>
    internal class pcVertexNode
    {
        internal double X = 0;
        internal double Y = 0;
        internal pcVertexNode next = null;
    }
    /// <summary>
    /// Structure recording a scanline intersection point
    /// </summary>
    internal class pcPolygonNode
    {
        internal int active = 0;
        /// <summary>
        /// A flag to indicate if the polygon is a hole
        /// </summary>
        internal bool hole = false;
        /// <summary>
        /// One vertex list for each side of the contour being built.
        /// </summary>
        internal pcVertexNode[] v = { null, null }; //Two singly linked lists of vertices
        internal pcPolygonNode next = null;
        internal pcPolygonNode proxy = null;
    }
    /// <summary>
    /// Structure to record an edge
    /// </summary>
    internal class pcEdgeNode
    {
        internal PointReal vertex;
        internal PointReal bot;
        internal PointReal top;
        internal double xb;
        internal double xt;
        internal double dx;
        internal int istype;	//Used for intersecting current edge type information.  
        /// <summary>
        /// A two-by-two grid with one row per input polygon and one column per side of the
        /// scanline.
        /// </summary>
        internal int[,] bundle = { { 0, 0 }, { 0, 0 } };
        internal int[] bside = new int[2];
        internal BundleState[] bstate = new BundleState[2];
        internal pcPolygonNode[] outp = { null, null };
        internal pcEdgeNode prev = null;
        internal pcEdgeNode pred = null;
        internal pcEdgeNode next = null;
        internal pcEdgeNode succ = null;
        internal pcEdgeNode next_bound = null;
    }
    /// <summary>
    /// Structure for storing and processing the local minima table LMT
    /// </summary>
    internal class pcLMTNode
    {
        internal double Y = 0;
        internal pcEdgeNode first_bound = null;
        internal pcLMTNode next = null;
    }
    /// <summary>
    /// Structure for storing and processing the binary tree SBTree
    /// </summary>
    internal class pcSBTree
    {
        internal double Y = 0;
        internal pcSBTree less = null;
        internal pcSBTree more = null;
    }

    /// <summary>
    /// Structure for storing and processing the intersection table ITable.
    /// </summary>
    internal class pcITNode
    {
        internal pcEdgeNode[] ie = { null, null };
        internal PointReal point;	//Point of intersection
        internal pcITNode next = null;
    }
    /// <summary>
    /// Structure for storing, building and processing a sorted edge table.
    /// </summary>
    internal class pcStNode
    {
        internal pcEdgeNode edge = null;		/* Pointer to Edge*/
        internal double xb;			/* Intersection of lower edge and scan line*/
        internal double xt;			/* Intersection of upper edge and scan line*/
        /// <summary>
        /// This is the reciprocal of the slope, which gives the change in X for each unit of Y.
        /// </summary>
        internal double dx = 0;			/* Inverse of edge slope*/
        internal pcStNode prev = null;
    }
}
