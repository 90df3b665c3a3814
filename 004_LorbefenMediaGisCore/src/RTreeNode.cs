using System;
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// A cursor over one R-tree page at a time: Read replaces Page and Oid in place, so recursive
    /// walks save and restore them around each descent.
    /// </summary>
    public class RTreeNode
    {
        private RTree _RTree;
        private int _Oid;
        private RTreePage _Page = new RTreePage();

        public RTreeNode(RTree rtree)
        {
            _RTree = rtree;
        }

        public RTree RTree
        {
            get { return _RTree; }
            set { _RTree = value; }
        }

        public int Oid
        {
            get { return _Oid; }
            set { _Oid = value; }
        }

        public RTreePage Page
        {
            get { return _Page; }
            set { _Page = value; }
        }

        public void Read(int oid)
        {
            _Page = _RTree.Layer.Layers.DataSource.RTreePageRead(RTree.Layer, oid);
            _Oid = oid;
        }

        public void Write()
        {
            _RTree.Layer.Layers.DataSource.RTreePageUpdate(RTree.Layer, _Oid, _Page);
        }

        public void InsertThisNode()
        {
            _Oid = _RTree.Layer.Layers.DataSource.RTreePageInsert(RTree.Layer, _Page);
        }

        public void DeleteThisNode()
        {
            _RTree.Layer.Layers.DataSource.RTreePageDelete(RTree.Layer, _Oid);
        }
        
        /// <summary>
        /// Picks the child whose rectangle grows least to cover r, ties going to the smaller
        /// rectangle; assumes at least one entry, since Entries[0] is read unconditionally.
        /// </summary>
        public int BestEntry(RectReal r)
        {
            int index = 0;
            double minArea = RTree.Area_rect(Page.Entries[0].R);
            double minDelta = RTree.Delta_rect(Page.Entries[0].R, r);
            for (int i = 1; i < Page.FullEntries; i++)
            {
                double delta = RTree.Delta_rect(Page.Entries[i].R, r);
                if (delta < minDelta || (delta == minDelta && minArea > RTree.Area_rect(Page.Entries[i].R)))
                {
                    index = i;
                    minArea = RTree.Area_rect(Page.Entries[i].R);
                    minDelta = delta;
                }
            }
            // Returns the child oid, not the entry index.
            return Page.Entries[index].Child;
        }

        /// <summary>
        /// Returns 0 when a leaf holding o is found under a rectangle containing r, leaving this
        /// node positioned on that leaf; otherwise -1 with the starting page reloaded.
        /// </summary>
        public int FindLeaf(RectReal r, int o)
        {
            if (Page.IsLeaf)
            {
                if (Locate(o) != -1)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            for (int i = 0; i < Page.FullEntries; i++)
            {
                if (RTree.Contains_rect(Page.Entries[i].R, r))
                {
                    int p = Oid;
                    Read(Page.Entries[i].Child);
                    if (FindLeaf(r, o) == 0)
                    {
                        return 0;
                    }
                    // Only restored on failure, so a successful search keeps the leaf loaded for
                    // the caller.
                    Read(p);
                }
            }
            return -1;
        }

        /// <summary>
        /// Collects leaf oids whose rectangles contain r; inner entries are descended only when
        /// they contain r too.
        /// </summary>
        public void ContainsSearch(RectReal r, List<int> ol)
        {
            if (Page.IsLeaf)
            {
                for (int i = 0; i < Page.FullEntries; i++)
                {
                    if (RTree.Contains_rect(Page.Entries[i].R, r))
                    {
                        ol.Add(Page.Entries[i].Child);
                    }
                }
            }
            else
            {
                for (int i = 0; i < Page.FullEntries; i++)
                {
                    if (RTree.Contains_rect(Page.Entries[i].R, r))
                    {
                        int p = Oid;
                        RTreePage pg = Page;
                        Read(Page.Entries[i].Child);
                        ContainsSearch(r, ol);
                        Page = pg;
                        Oid = p;
                        Read(p);
                    }
                }
            }
        }

        /// <summary>
        /// Lazy variant: the node is re-read from storage after each child, so callers must not use
        /// this node for anything else while enumerating.
        /// </summary>
        public virtual IEnumerable<int> OverlapSearch(RectReal r)
        {
            if(Page.IsLeaf)
            {
                for (int i = 0; i < Page.FullEntries; i++)
                {
                    if (RTree.Overlaps_rect(Page.Entries[i].R, r))
                    {
                        yield return (Page.Entries[i].Child);
                    }
                }
            }
            else
            {
                for (int i = 0; i < Page.FullEntries; i++)
                {
                    if (RTree.Overlaps_rect(Page.Entries[i].R, r))
                    {
                        int p = Oid;
                        Read(Page.Entries[i].Child);
                        foreach (int result in OverlapSearch(r))
                            yield return result;
                        Read(p);
                    }
                }
            }
        }

        public void OverlapSearch(RectReal r, List<int> ol)
        {
            if (Page.IsLeaf)
            {
                for (int i = 0; i < Page.FullEntries; i++)
                {
                    if (RTree.Overlaps_rect(Page.Entries[i].R, r))
                    {
                        ol.Add(Page.Entries[i].Child);
                    }
                }
            }
            else
            {
                for (int i = 0; i < Page.FullEntries; i++)
                {
                    if (RTree.Overlaps_rect(Page.Entries[i].R, r))
                    {
                        int p = Oid;
                        Read(Page.Entries[i].Child);
                        OverlapSearch(r, ol);
                        Read(p);
                    }
                }
            }
        }

        /// <summary>
        /// With useMinDrawLimit false, every entry of each reached leaf is added without any
        /// overlap test; only inner rectangles are checked.
        /// </summary>
        public void OverlapSearch(RectReal r, List<int> ol, bool useMinDrawLimit)
        {
            if (Page.IsLeaf)
            {
                for (int i = 0; i < Page.FullEntries; i++)
                {
                    if (useMinDrawLimit)
                    {
                        if (Globals.IsRectVisible(Page.Entries[i].R, r) && RTree.Overlaps_rect(Page.Entries[i].R, r))
                        {
                            ol.Add(Page.Entries[i].Child);
                        }
                    }
                    else
                    {
                        ol.Add(Page.Entries[i].Child);
                    }
                }
            }
            else
            {
                for (int i = 0; i < Page.FullEntries; i++)
                {
                    if (RTree.Overlaps_rect(Page.Entries[i].R, r))
                    {
                        int p = Oid;
                        Read(Page.Entries[i].Child);
                        OverlapSearch(r, ol, useMinDrawLimit);
                        Read(p);
                    }
                }
            }
        }

        /// <summary>
        /// An empty page yields the INVALID_EXTENSION marker instead of a rectangle.
        /// </summary>
        public RectReal GetNodeMbb()
        {
            if (Page.FullEntries == 0)
            {
                return Globals.INVALID_EXTENSION;
            }
            RectReal rReal = Page.Entries[0].R;
            for (int i = 1; i < Page.FullEntries; i++)
            {
                rReal = RTree.Extent_rect(rReal, Page.Entries[i].R);
            }
            return rReal;
        }

        /// <summary>
        /// Counts leaves and leaf entries; Page and Oid are restored from memory rather than
        /// re-read, so no extra page load per child.
        /// </summary>
        public void FillFactor(ref int nodeCount, ref int entries)
        {
            if (!Page.IsLeaf)
            {
                for (int i = 0; i < Page.FullEntries; i++)
                {
                    RTreePage pg = Page;
                    int p = Oid;
                    Read(Page.Entries[i].Child);
                    FillFactor(ref nodeCount, ref entries);
                    Oid = p;
                    Page = pg;
                }
            }
            if (Page.IsLeaf)
            {
                entries = entries + Page.FullEntries;
                nodeCount = nodeCount + 1;
            }
        }

        /// <summary>
        /// Inner entries are pruned only by area &gt;= Area1, since a parent box is never smaller
        /// than its children; LT/LE descend into every inner entry.
        /// </summary>
        public void FindArea(CompareOperator Compare, double Area1, double Area2, List<int> ol)
        {
            double area;
            bool matches;
            int i;
            if (!Page.IsLeaf)
            {
                for (i = 0; i < Page.FullEntries; i++)
                {
                    area = RTree.Area_rect(Page.Entries[i].R);
                    if (area >= Area1 || Compare == CompareOperator.LT || Compare == CompareOperator.LE)
                    {
                        int p = Oid;
                        RTreePage pg = Page;
                        Read(Page.Entries[i].Child);
                        FindArea(Compare, Area1, Area2, ol);
                        Oid = p;
                        Page = pg;
                    }
                }
                return;
            }
            for (i = 0; i < Page.FullEntries; i++)
            {
                area = RTree.Area_rect(Page.Entries[i].R);
                switch (Compare)
                {
                    case CompareOperator.BT:
                        {
                            // BT is inclusive at both ends: Area1 <= area <= Area2.
                            matches = (!(area >= Area1) ? false : area <= Area2);
                            break;
                        }
                    case CompareOperator.EQ:
                        {
                            matches = area == Area1;
                            break;
                        }
                    case CompareOperator.GT:
                        {
                            matches = area > Area1;
                            break;
                        }
                    case CompareOperator.GE:
                        {
                            matches = area >= Area1;
                            break;
                        }
                    case CompareOperator.LT:
                        {
                            matches = area < Area1;
                            break;
                        }
                    case CompareOperator.LE:
                        {
                            matches = area <= Area1;
                            break;
                        }
                    default:
                        {
                            matches = false;
                            break;
                        }
                }
                if (matches)
                {
                    ol.Add(Page.Entries[i].Child);
                }
            }
        }

        public void GetAllLeafNodes(List<int> ol)
        {
            if (!Page.IsLeaf)
            {
                for (int i = 0; i < Page.FullEntries; i++)
                {
                    int p = Oid;
                    Read(Page.Entries[i].Child);
                    GetAllLeafNodes(ol);
                    Read(p);
                }
                return;
            }
            for (int i = 0; i < Page.FullEntries; i++)
            {
                ol.Add(Page.Entries[i].Child);
            }
        }

        public bool IsLeaf()
        {
            return Page.IsLeaf;
        }

        public bool IsRoot()
        {
            return Page.Parent == -1;
        }

        /// <summary>
        /// Removes the entry pointing at oid; for inner pages the child page itself is deleted from
        /// storage. Returns 1 when the root shrinks to its single child, else 0.
        /// </summary>
        public int Delete(int oid, int level, ObjList rl)
        {
            int i;
            RTreeNode child;
            int result = 0;
            RTreeNode parentNode = new RTreeNode(_RTree);

            int p = Locate(oid);
            if (p == -1)
            {
                throw new System.IO.InvalidDataException("Unrecoverable error! Aborting.");
            }
            if (!Page.IsLeaf)
            {
                child = new RTreeNode(_RTree);
                child.Read(Page.Entries[p].Child);
                child.DeleteThisNode();
            }
            Page.FullEntries -= 1;
            // Fills the hole with the last entry, so entry order is not kept.
            Page.Entries[p] = Page.Entries[Page.FullEntries];
            Write();
            // A page with 20 or more entries stays; only its ancestors' rectangles are tightened.
            if (Page.FullEntries >= 20)
            {
                Compact();
                return result;
            }
            if (IsRoot())
            {
                // A non-leaf root with one child hands the root role to that child by setting its
                // Parent to -1.
                if (Page.FullEntries == 1 && !Page.IsLeaf)
                {
                    int c = Page.Entries[0].Child;
                    child = new RTreeNode(RTree);
                    child.Read(c);
                    child.Page.Parent = -1;
                    child.Write();
                    return 1;
                }
                return 0;
            }
            // An underfull page has its remaining entries queued in rl with their level for
            // reinsertion, then is removed from its parent recursively.
            for (i = 0; i < Page.FullEntries; i++)
            {
                rl.Insertl(Page.Entries[i].Child, Page.Entries[i].R, level);
            }
            parentNode.Read(Page.Parent);
            result = parentNode.Delete(Oid, level + 1, rl);
            return result;
        }

        /// <summary>
        /// Adds (r, o) here, splitting when all 56 slots are used. newo receives the oid of a
        /// sibling created by a split. Returns 1 when the tree grew a new level.
        /// </summary>
        public int Insert(RectReal r, int o, ref int newo)
        {
            int i, j, k, level, left, right, d, p;
            RectReal lbb, rbb;
            RTreeNode n, nn, np;
            // One slot more than a page holds: the 56 existing entries plus the incoming one.
            RTreeEntry[] e = new RTreeEntry[57];

            // Using the notation from the A. Guttman's R-Tree paper, MaxChildEntries+1 is
            // the entry cardinality parameter - M. If the node is not the root node, number
            // of entries n should be between m <= n <= M.

            level = 0;

            // if (page is not full/M is not reached)
            // Note: Non-leaf nodes contain at least two entries before this code is called,
            // so these can be treated the same as leaf nodes.
            if (Page.FullEntries < 56)
            {
                // Save the entry at the end of the node.
                Page.Entries[Page.FullEntries].R = r;
                Page.Entries[Page.FullEntries].Child = o;
                Page.FullEntries += 1;

                // Save the updated node to the database.
                Write();

                // If the node is not a leaf, we need to update the parent property of the
                // child node, since it is inserted only as a rectangle.
                if (!Page.IsLeaf)
                {
                    RTreeNode childNode = new RTreeNode(_RTree);
                    childNode.Read(Page.Entries[Page.FullEntries - 1].Child);
                    childNode.Page.Parent = Oid;
                    childNode.Write();
                }

                // Save current node's oid - it will be overwritten by recursion.
                int oid = Oid;

                // Propagate changes in the node back to the root node.
                // Using index - ensure to pass back the index of the node that was inserted.
                Propagate(Page.FullEntries - 1);

                // Read back the old page into memory.
                Read(oid);

                return 0;
            }

            // If page is full/MAX child node cardinality is reached.
            // Since the tree needs to be balanced, if node that we insert to is the root, we need
            // to create a new one and point the current one to it.

            if (IsRoot())
            {
                np = new RTreeNode(_RTree);

                // New part.
                np.Page.Parent = -1;
                np.Page.IsLeaf = false;
                np.Page.FullEntries = 1;
                np.Page.Entries[0].Child = Oid;
                np.InsertThisNode();

                // Set the parent pointer of the current node to new root.
                Page.Parent = np.Oid;
                level = 1;
            }

            // This node will be written later.
            n = new RTreeNode(_RTree);

            // This node is used to locate the index parent - splitNodeOid is passed by reference, so if
            // it returns >= 0, we have the new parent OID to set.
            nn = new RTreeNode(_RTree);

            n.Page.IsLeaf = Page.IsLeaf;
            n.Page.FullEntries = 0;
            n.Page.Parent = Page.Parent;
            n.InsertThisNode();
            newo = n.Oid;

            nn.Read(Page.Parent);
            k = nn.Locate(Oid);
            if (k == -1)
            {
                throw new System.IO.InvalidDataException("Insert");
            }
            // Clears the parent's rectangle for this node, because the entries are redistributed
            // and it is regrown by Propagate as they are reinserted.
            nn.Page.Entries[k].R = RTree.NULL_RECT;
            nn.Write();

            // Save the split node assignments OID (which is "n" in this case) parent node id given to function by reference.
            int splitNodeOid = -1;

            // Adds the new sibling to the parent; this may split the parent in turn, reported
            // through splitNodeOid.
            d = nn.Insert(RTree.NULL_RECT, n.Oid, ref splitNodeOid);
            if (d == -1)
            {
                return -1;
            }
            if (splitNodeOid >= 0)
            {
                // Set the parent to point to new splitNodeOid. 
                // The condition guards the parent node in case splitNodeOid is updated.
                if (nn.Locate(Oid) == -1)
                {
                    Page.Parent = splitNodeOid; Write();
                }
                if (nn.Locate(n.Oid) == -1)
                {
                    n.Page.Parent = splitNodeOid; n.Write();
                }
            }

            if (d == 1)
            {
                level = d;
            }

            Page.Entries.CopyTo(e, 0);
            e[56].R = r;
            e[56].Child = o;

            // Flush the page entries of the splitted node.
            Page.FullEntries = 0;

            // Using the two entries in the node Entry array, find the two entries that waste the most 
            // space when covered by single rectangle and use them as new node's root entries.
            RTree.PickSeed(e, 57);
            // PickSeed is relied on to move the two seeds to slots 55 and 56, so the loop below
            // handles slots 0 to 54.
            left = 55;
            right = 56;

            lbb = e[left].R;
            rbb = e[right].R;

            // Put in the 0th position so we can access Page primitives - Page is the empty node.
            // Note: Since original node's children are placed in these two nodes later by calling insert, we don't need to
            // assign everything here.
            d = Insert(lbb, e[left].Child, ref splitNodeOid);
            if (d == 1)
            {
                level = d;
            }

            d = n.Insert(rbb, e[right].Child, ref splitNodeOid);
            if (d == 1)
            {
                level = d;
            }

            // Technique to ensure minimum number of entries in both nodes.
            i = 55;
            // Once one side has 28 entries the rest go to the other side; with 55 left after the
            // seeds, neither side ends under 28.
            p = 28; // MinChildrenEntries

            j = 0;
            k = 0;

            // Distribute the remaining entries between the left and right nodes.
            for (; i != 0; i--)
            {
                if (j == p)
                {
                    d = 1;
                }
                else
                {
                    if (k == p)
                    {
                        d = 0;
                    }
                    else
                    {
                        d = RTree.PickNext(e, i, lbb, rbb);
                    }
                }
                if (d != 0)
                {
                    d = n.Insert(e[i - 1].R, e[i - 1].Child, ref splitNodeOid);
                    if (d == 1)
                    {
                        level = d;
                    }

                    rbb = RTree.Extent_rect(rbb, e[i - 1].R);
                    k = k + 1;
                }
                else
                {
                    d = Insert(e[i - 1].R, e[i - 1].Child, ref splitNodeOid);
                    if (d == 1)
                    {
                        level = d;
                    }

                    lbb = RTree.Extent_rect(lbb, e[i - 1].R);
                    j = j + 1;
                }
            }

            return level;
        }

        /// <summary>
        /// Linear scan by child oid; -1 when absent.
        /// </summary>
        public int Locate(int oid)
        {
            for (int i = 0; i < Page.FullEntries; i++)
            {
                if (Page.Entries[i].Child == oid)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Recomputes this page's bounding box and writes it into each ancestor up to the root;
        /// leaves this node positioned on the root.
        /// </summary>
        public void Compact()
        {
            if (IsRoot())
            {
                return;
            }

            int oid = Oid;
            int parent = Page.Parent;
            RectReal r = Page.Entries[0].R;
            for (int i = 1; i < Page.FullEntries; i++)
            {
                r = RTree.Extent_rect(r, Page.Entries[i].R);
            }
            Read(parent);

            int index = Locate(oid);
            if (index == -1)
            {
                throw new System.IO.InvalidDataException("Compact");
            }
            Page.Entries[index].R = r;
            Write();
            Compact();
        }

        // Propagate changes upwards. Function is recursive.
        public void Propagate(int n)
        {
            if (IsRoot())
            {
                return;
            }
            int oid = Oid;
            int parent = Page.Parent;
            RectReal r = Page.Entries[n].R;
            Read(parent);

            int index = Locate(oid);
            if (index == -1)
            {
                throw new System.IO.InvalidDataException("propagate");
            }
            // Only grows the parent box to include entry n; it never shrinks it.
            Page.Entries[index].R = RTree.Extent_rect(Page.Entries[index].R, r);
            Write();
            Propagate(index);
        }
    }
}
