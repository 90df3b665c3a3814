using System;
using System.IO;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// A cubic Bezier edge of a poly shape: the edge from node Index to node Index + 1 bends
	/// through the two control points. Lists of them sort by Index.
	/// </summary>
	public class BezierPoint : IComparable
	{
		private int _Index;
		private BezierTangentType _TangentType = BezierTangentType.Tangent;
		private PointReal[] _ControlPoints = new PointReal[2];

		public int Index
		{
			get { return _Index; }
			set { _Index = value; }
		}

		public BezierTangentType TangentType
		{
			get { return _TangentType; }
			set { _TangentType = value; }
		}

		public PointReal[] ControlPoints
		{
			get { return _ControlPoints; }
		}

		public int CompareTo(object obj)
		{
			return _Index.CompareTo(((BezierPoint)obj)._Index);
		}

		public void LoadFromStream(BinaryReader r)
		{
			_Index = r.ReadInt32();
			_TangentType = (BezierTangentType)r.ReadByte();
			_ControlPoints[0].LoadFromStream(r);
			_ControlPoints[1].LoadFromStream(r);
		}

		public void SaveToStream(BinaryWriter w)
		{
			w.Write(_Index);
			w.Write((byte)_TangentType);
			_ControlPoints[0].SaveToStream(w);
			_ControlPoints[1].SaveToStream(w);
		}
	}
}
