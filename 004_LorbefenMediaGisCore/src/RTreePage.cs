using System;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// One node of the R-tree as the data source stores it. Entries always holds BUCKET_SIZE slots;
	/// only the first FullEntries are in use. A Parent of -1 marks the root.
	/// </summary>
	public class RTreePage
	{
		private RTreeEntry[] _Entries = new RTreeEntry[RTree.BUCKET_SIZE];
		private int _FullEntries;
		private int _Parent = -1;
		private bool _IsLeaf = true;

		public RTreeEntry[] Entries
		{
			get { return _Entries; }
		}

		public int FullEntries
		{
			get { return _FullEntries; }
			set { _FullEntries = value; }
		}

		public int Parent
		{
			get { return _Parent; }
			set { _Parent = value; }
		}

		public bool IsLeaf
		{
			get { return _IsLeaf; }
			set { _IsLeaf = value; }
		}
	}
}
