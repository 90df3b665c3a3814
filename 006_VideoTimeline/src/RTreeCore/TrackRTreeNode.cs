/*
 * A page-backed R-tree node whose pages are read, written, created and deleted through the tree's
 * Track by integer oid. Leaf entries carry object ids in Child, inner entries carry child page
 * oids, and Parent is -1 only at the root. A single node object walks the tree by reloading its
 * own Page and Oid as it descends, then restoring the parent afterwards. Searches therefore leave
 * it where they started, while Compact and Propagate leave it on the root. Insert adds entries,
 * splitting full nodes with the tree's seed-picking helpers and widening ancestor rectangles.
 * Delete removes entries, pushes the rest of underfull nodes into a reinsert list and can collapse
 * a one-child root.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.RTreeCore
{
  public class TrackRTreeNode
  {
    /// <summary>
    /// The tree whose Track does all page storage; it must be set before any Db method runs.
    /// </summary>
    TrackRTree _RTree = null;
    int _Oid = 0;
    /// <summary>
    /// A fresh empty page until ReadFromDb or the caller fills it.
    /// </summary>
    RTreePage _Page = new RTreePage();

    public TrackRTreeNode(TrackRTree rtree)
    {
      _RTree = rtree;
    }
    public TrackRTree RTree
    {
      get
      {
        return _RTree;
      }
      set
      {
        _RTree = value;
      }
    }
    public int Oid
    {
      get
      {
        return _Oid;
      }
      set
      {
        _Oid = value;
      }
    }
    public RTreePage Page
    {
      get
      {
        return _Page;
      }
      set
      {
        _Page = value;
      }
    }
    #region DB
    /// <summary>
    /// Replaces page and oid together, which is how every traversal here moves the node.
    /// </summary>
    public void ReadFromDb(int oid)
    {
      _Page = _RTree.Track.RTreePageRead(oid);
      _Oid = oid;
    }
    public void UpdateToDb()
    {
      _RTree.Track.RTreePageUpdate(_Oid, _Page);
    }
    /// <summary>
    /// The storage assigns the oid, so _Page must be filled in before this call.
    /// </summary>
    public void InsertToDb()
    {
      _Oid = _RTree.Track.RTreePageInsert(_Page);
    }
    /// <summary>
    /// Only the stored page is removed; the in-memory page and oid are left unchanged.
    /// </summary>
    public void DeleteFromDb()
    {
      _RTree.Track.RTreePageDelete(_Oid);
    }
    #endregion
    #region R-Tree
    /// <summary>
    /// Returns the child oid, not the index, of the entry whose rectangle needs the least
    /// enlargement to cover r. Ties go to the smaller area: enlargements 4 and 4 with areas 10 and
    /// 6 pick the second. Entry 0 is read unconditionally, so the page must not be empty.
    /// </summary>
    public int BestEntry(RectReal r)
    {
      int i, Best_Entry = 0; // Assume that entry 0 is already chosen
      double Best_Area = TrackRTree.Area_rect(Page.Entries[0].R);
      double Best_Enlargement = TrackRTree.Delta_rect(Page.Entries[0].R, r); // Difference in area.
      double New_Enlargement;

      for (i = 1; i < Page.FullEntries; i++)
      {
        New_Enlargement = TrackRTree.Delta_rect(Page.Entries[i].R, r);
        if (New_Enlargement < Best_Enlargement)
        {
          Best_Entry = i;
          Best_Area = TrackRTree.Area_rect(Page.Entries[i].R);
          Best_Enlargement = New_Enlargement;
        }
        else
          if (New_Enlargement == Best_Enlargement && Best_Area > TrackRTree.Area_rect(Page.Entries[i].R))
          {
            // It is the same enlargement, but the area is smaller
            Best_Entry = i;
            Best_Area = TrackRTree.Area_rect(Page.Entries[i].R);
            Best_Enlargement = New_Enlargement;
          }
      }
      return Page.Entries[Best_Entry].Child;
    }
    /// <summary>
    /// Descends to the leaf that holds the object o. Returns 0 when it is found, -1 otherwise.
    /// </summary>
    public int FindLeaf(RectReal r, int o)
    {
      if (Page.IsLeaf)
      {
        if (Locate(o) != TrackRTree.NOT_FOUND) 
          return 0;
        else 
          return TrackRTree.NOT_FOUND;
      }

      for (int i = 0; i < Page.FullEntries; i++)
      {
        if (TrackRTree.Contains_rect(Page.Entries[i].R, r))
        {
          // The parent's oid is kept so a failed subtree can be undone and the loop can continue
          // over the parent's entries; on success the node stays on the leaf holding o.
          int _Oid = Oid;
          ReadFromDb(Page.Entries[i].Child);
          if (FindLeaf(r, o) == 0)
            return 0;
          else
            ReadFromDb(_Oid);
        }
      }
      return TrackRTree.NOT_FOUND;
    }
    /// <summary>
    /// Collects leaf Child ids whose entry rectangles pass Contains_rect with the entry first and r
    /// second; inner entries are followed under the same test.
    /// </summary>
    public void ContainsSearch(RectReal r, List<int> ol)
    {
      if (Page.IsLeaf)
      {
        for (int i = 0; i < Page.FullEntries; i++)
        {
          if (TrackRTree.Contains_rect(Page.Entries[i].R, r))
            ol.Add(Page.Entries[i].Child);
        }
      }
      else
      {
        for (int i = 0; i < Page.FullEntries; i++)
        {
          if (TrackRTree.Contains_rect(Page.Entries[i].R, r))
          {
            int _Oid = Oid;
            // Saves both page and oid, then restores them and re-reads the page from storage.
            RTreePage _Page = Page;
            ReadFromDb(Page.Entries[i].Child);
            ContainsSearch(r, ol);
            Page = _Page;
            Oid = _Oid;
            ReadFromDb(_Oid);
          }
        }
      }
    }
    /// <summary>
    /// Lazy variant: the node's Page and Oid point into a subtree while its results are being
    /// enumerated, and they are restored only after that subtree finishes.
    /// </summary>
    public IEnumerable<int> OverlapSearch(RectReal r)
    {
      if (Page.IsLeaf) 
      {
        for (int i = 0; i < Page.FullEntries; i++)
        {
          if (TrackRTree.Overlaps_rect(Page.Entries[i].R, r))
            yield return Page.Entries[i].Child;
        }
      }
      else
      {
        for (int i = 0; i < Page.FullEntries; i++)
        {
          if (TrackRTree.Overlaps_rect(Page.Entries[i].R, r))
          {
            int _Oid = Oid;
            ReadFromDb(Page.Entries[i].Child);
            foreach (int oid in OverlapSearch(r))
              yield return oid;
            ReadFromDb(_Oid);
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
          if (TrackRTree.Overlaps_rect(Page.Entries[i].R, r))
            ol.Add(Page.Entries[i].Child);
        }
      }
      else
      {
        for (int i = 0; i < Page.FullEntries; i++)
        {
          if (TrackRTree.Overlaps_rect(Page.Entries[i].R, r))
          {
            int _Oid = Oid;
            ReadFromDb(Page.Entries[i].Child);
            OverlapSearch(r, ol);
            ReadFromDb(_Oid);
          }
        }
      }
    }
    /// <summary>
    /// The visibility check is applied only to leaf entries; inner nodes are pruned by overlap
    /// alone.
    /// </summary>
    public void OverlapSearch(RectReal r, List<int> ol, bool useMinDrawLimit)
    {
      if (Page.IsLeaf)
      {
        for (int i = 0; i < Page.FullEntries; i++)
        {
          if (useMinDrawLimit)
          {
            if (Globals.IsRectVisible(Page.Entries[i].R, r) && TrackRTree.Overlaps_rect(Page.Entries[i].R, r))
              ol.Add(Page.Entries[i].Child);
          }
          else
          {
            if (TrackRTree.Overlaps_rect(Page.Entries[i].R, r))
              ol.Add(Page.Entries[i].Child);
          }
        }
      }
      else
      {
        for (int i = 0; i < Page.FullEntries; i++)
        {
          if (TrackRTree.Overlaps_rect(Page.Entries[i].R, r))
          {
            int _Oid = Oid;
            ReadFromDb(Page.Entries[i].Child);
            OverlapSearch(r, ol, useMinDrawLimit);
            ReadFromDb(_Oid);
          }
        }
      }
    }
    /// <summary>
    /// Union of all entry rectangles; an empty page yields Globals.INVALID_EXTENSION rather than a
    /// rectangle.
    /// </summary>
    public RectReal GetNodeMbb()
    {
      if (Page.FullEntries == 0)
        return Globals.INVALID_EXTENSION;
      
      RectReal Extend = Page.Entries[0].R;
      for (int i = 1; i < Page.FullEntries; i++)
        Extend = TrackRTree.Extent_rect(Extend, Page.Entries[i].R);
      return Extend;
    }
    #endregion

    /// <summary>
    /// Adds the number of leaf nodes and their total entries to the counters; inner nodes are not
    /// counted, and a root that is itself a leaf counts as one node.
    /// </summary>
    public void FillFactor(ref int nodeCount, ref int entries)
    {
      if (!Page.IsLeaf)
      {
        for (int i = 0; i < Page.FullEntries; i++)
        {
          RTreePage _Page = Page;
          int _Oid = Oid;
          ReadFromDb(Page.Entries[i].Child);

          FillFactor(ref nodeCount, ref entries);

          // Restores the saved page object rather than re-reading it, so the loop keeps reading
          // the parent's entries.
          Oid = _Oid;
          Page = _Page;
        }
      }
      if (Page.IsLeaf)
      {
        entries += Page.FullEntries;
        nodeCount++;
      }
    }

    /// <summary>
    /// Inner entries are pruned by area &gt;= Area1 except for Less and LessEqual, which descend
    /// every subtree. The final filter is applied at the leaves.
    /// </summary>
    public void FindArea(CompareOperator Compare, double Area1, double Area2, List<int> ol)
    {
      double cmp_area;
      bool include;
      int i;
      if (Page.IsLeaf)
      {
        for (i = 0; i < Page.FullEntries; i++)
        {
          cmp_area = TrackRTree.Area_rect(Page.Entries[i].R);
          switch (Compare)
          {
            case CompareOperator.Between:
              {
                include = cmp_area >= Area1 && cmp_area <= Area2;
                break;
              }
            case CompareOperator.Equal:
              {
                include = cmp_area == Area1;
                break;
              }
            case CompareOperator.Greater:
              {
                include = cmp_area > Area1;
                break;
              }
            case CompareOperator.GreaterEqual:
              {
                include = cmp_area >= Area1;
                break;
              }
            case CompareOperator.Less:
              {
                include = cmp_area < Area1;
                break;
              }
            case CompareOperator.LessEqual:
              {
                include = cmp_area <= Area1;
                break;
              }
            default:
              {
                include = false;
                break;
              }
          }
          if (include)
            ol.Add(Page.Entries[i].Child);
        }
      }
      else
      {
        for (i = 0; i < Page.FullEntries; i++)
        {
          cmp_area = TrackRTree.Area_rect(Page.Entries[i].R);
          // An inner rectangle encloses its subtree, so below Area1 no leaf can pass any test
          // except Less and LessEqual. With GreaterEqual and Area1 = 50, an inner entry of area 40
          // is skipped. Unknown operators include nothing, and Between is inclusive at both ends.
          if (cmp_area >= Area1 || Compare == CompareOperator.Less || Compare == CompareOperator.LessEqual)
          {
            int _Oid = Oid;
            RTreePage _Page = Page;
            ReadFromDb(Page.Entries[i].Child);

            FindArea(Compare, Area1, Area2, ol);
            
            Oid = _Oid;
            Page = _Page;
          }
        }
      }
    }
    /// <summary>
    /// Adds the Child of every leaf entry, which are object ids, not leaf page oids.
    /// </summary>
    public void GetAllLeafNodes(List<int> ol)
    {
      if (Page.IsLeaf)
      {
        for (int i = 0; i < Page.FullEntries; i++)
        {
          ol.Add(Page.Entries[i].Child);
        }
      }
      else
      {
        for (int i = 0; i < Page.FullEntries; i++)
        {
          int _Oid = Oid;
          ReadFromDb(Page.Entries[i].Child);

          GetAllLeafNodes(ol);

          ReadFromDb(_Oid);
        }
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
    #region R-Tree supporting methods
    /// <summary>
    /// Removes the entry whose Child is oid, and for inner nodes also deletes that child page. The
    /// last entry is moved into the hole, so entry order is not kept. Below LOWER_BOUND, a root
    /// with one inner child makes that child the root and returns ROOT_CHANGED. A non-root node
    /// pushes its remaining entries into rl at this level and is itself removed from its parent at
    /// level + 1. Otherwise Compact shrinks the ancestors' rectangles. A missing oid throws.
    /// </summary>
    public int Delete(int oid, int level, ObjList rl)
    {
      int rl_index;
      TrackRTreeNode n;
      int newRoot;
      TrackRTreeNode oldNodePage = new TrackRTreeNode(_RTree);
      int rslt = 0;

      rl_index = Locate(oid);
      if (rl_index == TrackRTree.NOT_FOUND)
        throw new InvalidDataException("Unrecoverable error! Aborting.");
      if (!Page.IsLeaf)
      {
        n = new TrackRTreeNode(_RTree);
        n.ReadFromDb(Page.Entries[rl_index].Child);
        n.DeleteFromDb();
      }
      Page.FullEntries -= 1;
      Page.Entries[rl_index] = Page.Entries[Page.FullEntries];
      UpdateToDb();
      if (Page.FullEntries < TrackRTree.LOWER_BOUND)
      {
        if (IsRoot())
        {
          if (Page.FullEntries == 1)
          {
            if (!Page.IsLeaf)
            {
              newRoot = Page.Entries[0].Child;
              n = new TrackRTreeNode(_RTree);
              n.ReadFromDb(newRoot);
              n.Page.Parent = -1;
              n.UpdateToDb();
              return TrackRTree.ROOT_CHANGED;
            }
          }
        }
        else
        {
          //copy Node N entries into ReInsertList
          for (int i = 0; i < Page.FullEntries; i++)
            rl.Insertl(Page.Entries[i].Child, Page.Entries[i].R, level);
          oldNodePage.ReadFromDb(Page.Parent);
          rslt = oldNodePage.Delete(Oid, level + 1, rl);
        }
      }
      else
      {
        Compact();
      }
      return rslt;
    }
    /// <summary>
    /// With room, appends the entry, sets the new child's Parent for inner nodes and widens the
    /// ancestors. Propagate leaves the node on the root, so it is re-read by oid. Returns 0 in this
    /// case, or ROOT_CHANGED when any split here or above made a new root; newo receives the new
    /// sibling's oid.
    /// </summary>
    public int Insert(RectReal r, int o, ref int newo)
    {
      int i, j, k, t, u, v, RootLevel, j1, j2, x;
      TrackRTreeNode l, n, p, b;
      RTreeEntry[] array = new RTreeEntry[TrackRTree.BUCKET_SIZE + 1];
      t = u = v = 0;
      RootLevel = 0;
      RectReal LRect, RRect;

      if (Page.FullEntries < TrackRTree.BUCKET_SIZE)
      {
        Page.Entries[Page.FullEntries].R = r;
        Page.Entries[Page.FullEntries].Child = o;
        Page.FullEntries += 1;
        UpdateToDb();
        if (!Page.IsLeaf)
        {
          p = new TrackRTreeNode(_RTree);
          p.ReadFromDb(Page.Entries[Page.FullEntries - 1].Child);
          p.Page.Parent = Oid;
          p.UpdateToDb();
        }
        x = Oid;
        Propagate(Page.FullEntries - 1);
        ReadFromDb(x);
        return 0;
      }
      // A full root gets a new root above it with this node as its only entry, so the split below
      // has a parent to add the sibling to.
      if (IsRoot())
      {
        b = new TrackRTreeNode(_RTree);
        b.Page.Parent = -1;
        b.Page.IsLeaf = false;
        b.Page.FullEntries = 1;
        b.Page.Entries[0].Child = Oid;
        b.InsertToDb();
        Page.Parent = b.Oid;
        RootLevel = TrackRTree.ROOT_CHANGED;
      }
      l = new TrackRTreeNode(_RTree);
      n = new TrackRTreeNode(_RTree);
      l.Page.IsLeaf = Page.IsLeaf;
      l.Page.FullEntries = 0;
      l.Page.Parent = Page.Parent;
      l.InsertToDb();
      // Modify those entries that have pointers to this node's entries
      n.ReadFromDb(Page.Parent);
      newo = l.Oid;
      i = n.Locate(Oid);
      if (i == TrackRTree.NOT_FOUND) throw new InvalidDataException("Insert");
      // The parent's rectangle for this node is cleared, and the re-inserts below widen it again
      // through Propagate.
      n.Page.Entries[i].R = TrackRTree.NULL_RECT;
      n.UpdateToDb();
      int New_Oid = -1;
      // Adding the sibling to the parent can split the parent too; then either node may now live
      // under the parent's new sibling, so its Parent is corrected.
      k = n.Insert(TrackRTree.NULL_RECT, l.Oid, ref New_Oid);
      if (k == TrackRTree.TREE_ERROR)
        return TrackRTree.TREE_ERROR;
      if (New_Oid >= 0)
      {
        if (n.Locate(Oid) == TrackRTree.NOT_FOUND)
        {
          Page.Parent = New_Oid;
          UpdateToDb();
        }
        if (n.Locate(l.Oid) == TrackRTree.NOT_FOUND)
        {
          l.Page.Parent = New_Oid;
          l.UpdateToDb();
        }
      }
      if (k == TrackRTree.ROOT_CHANGED)
        RootLevel = k;
      //add the node entries and new one to array
      Page.Entries.CopyTo(array, 0);
      // The new entry fills the extra slot, so the array holds BUCKET_SIZE + 1 entries to split.
      array[TrackRTree.BUCKET_SIZE].R = r;
      array[TrackRTree.BUCKET_SIZE].Child = o;
      Page.FullEntries = 0;
      //Pick two items (entries) in the source array that will become seeds for the two nodes created by the split operation.
      TrackRTree.PickSeed(array, TrackRTree.BUCKET_SIZE + 1);
      j1 = TrackRTree.BUCKET_SIZE - 1;
      j2 = TrackRTree.BUCKET_SIZE;
      LRect = array[j1].R;
      RRect = array[j2].R;

      k = Insert(LRect, array[j1].Child, ref New_Oid);
      if (k == TrackRTree.ROOT_CHANGED)
        RootLevel = k;
      k = l.Insert(RRect, array[j2].Child, ref New_Oid);
      if (k == TrackRTree.ROOT_CHANGED)
        RootLevel = k;
      //distribute rest of the entries
      i = TrackRTree.BUCKET_SIZE - 1;
      j = TrackRTree.HALF_BUCKET;
      while (i > 0)
      {
        // Each side takes at most HALF_BUCKET entries beyond its seed; once one side is full the
        // rest go to the other, otherwise PickNext chooses. Indices run from BUCKET_SIZE - 2 down
        // to 0.
        if (t == j)
          v = 1;
        else
          if (u == j)
            v = 0;
          else
            v = TrackRTree.PickNext(array, i, LRect, RRect);

        if (v != 0)
        {
          k = l.Insert(array[i - 1].R, array[i - 1].Child, ref New_Oid);
          if (k == TrackRTree.ROOT_CHANGED) RootLevel = k;
          RRect = TrackRTree.Extent_rect(RRect, array[i - 1].R);
          u++;
        }
        else
        {
          k = Insert(array[i - 1].R, array[i - 1].Child, ref New_Oid);
          if (k == TrackRTree.ROOT_CHANGED) RootLevel = k;
          LRect = TrackRTree.Extent_rect(LRect, array[i - 1].R);
          t++;
        }
        i--;
      }
      return RootLevel;
    }
    /// <summary>
    /// Linear scan of filled entries; the first matching Child wins.
    /// </summary>
    public int Locate(int oid)
    {
      for (int i = 0; i < Page.FullEntries; i++)
        if (Page.Entries[i].Child == oid) return i;
      return TrackRTree.NOT_FOUND;
    }

    /// <summary>
    /// Recomputes this node's rectangle from its entries, so it can shrink, unlike Propagate. It
    /// writes that into the parent's entry and repeats upward, ending positioned on the root. Entry
    /// 0 is read, so the node must not be empty.
    /// </summary>
    public void Compact()
    {
      if (IsRoot()) return;
      int _Oid = Oid;
      int parOid = Page.Parent;
      RectReal mbb = Page.Entries[0].R;

      for (int i = 1; i < Page.FullEntries; i++)
        mbb = TrackRTree.Extent_rect(mbb, Page.Entries[i].R);
      ReadFromDb(parOid);
      int pi = Locate(_Oid);
      if (pi == TrackRTree.NOT_FOUND)
        throw new InvalidDataException("Compact");
      Page.Entries[pi].R = mbb;
      UpdateToDb();
      Compact();
    }
    /// <summary>
    /// Given a node containing an entry whose rectangle has been enlarged, this 
    /// routine updates the rectangle in the parent node for the entry pointing to 
    /// the induced node.
    /// </summary>
    /// <param name="n">node containing the entry whose rectangle is enlarged</param>
    public void Propagate(int n)
    {
      // Widens the parent's entry by entry n's rectangle and repeats at the parent's matching
      // entry up to the root, leaving the node on the root.
      if (IsRoot()) return;
      
      int _Oid = Oid;
      int parOid = Page.Parent;
      RectReal r = Page.Entries[n].R;
      ReadFromDb(parOid);
      int pm = Locate(_Oid);
      if (pm == TrackRTree.NOT_FOUND)
        throw new InvalidDataException("propagate");
      Page.Entries[pm].R = TrackRTree.Extent_rect(Page.Entries[pm].R, r);
      UpdateToDb();
      Propagate(pm);
    }
    #endregion
  }
}
