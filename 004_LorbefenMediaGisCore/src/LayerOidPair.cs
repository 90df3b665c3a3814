using System;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// A layer and the oid of one of its shapes, kept together as a pair.
	/// </summary>
	public struct LayerOidPair : IComparable
	{
		Layer _Layer;
		int _Oid;

		/// <summary>
		/// The layer holding the shape
		/// </summary>
		public Layer Layer
		{
			get { return _Layer; }
			set { _Layer = value; }
		}

		/// <summary>
		/// The object id
		/// </summary>
		public int Oid
		{
			get { return _Oid; }
			set { _Oid = value; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public LayerOidPair(Layer layer, int oid)
		{
			_Layer = layer;
			_Oid = oid;
		}

		/// <summary>
		/// The layer name is followed by the oid padded to eight digits, so pairs order by layer
		/// name first and then by oid.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0}{1:00000000}", _Layer != null ? _Layer.Name : string.Empty, _Oid);
		}

		/// <summary>
		/// Pairs compare by their ToString text. Any other object throws ArgumentException.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj is LayerOidPair)
			{
				LayerOidPair a = (LayerOidPair)obj;
				return (ToString()).CompareTo(a.ToString());
			}
			throw new System.ArgumentException("Object is not LayerOidPair");
		}
	}
}
