using System.IO;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Represents a limit range of zooms when drawing.
	/// </summary>
	public class ZoomRange
	{
		/// <summary>
		/// A new range is disabled with both limits at 0. Nothing checks that RangeMin does not
		/// exceed RangeMax.
		/// </summary>
		private bool _Enabled;
		private double _RangeMin;
		private double _RangeMax;

		/// <summary>
		/// Indicates whether is limit used.
		/// </summary>
		public bool Enabled
		{
			get
			{
				return _Enabled;
			}
			set
			{
				_Enabled = value;
			}
		}

		/// <summary>
		/// Min limit of range.
		/// </summary>
		public double RangeMin
		{
			get
			{
				return _RangeMin;
			}
			set
			{
				_RangeMin = value;
			}
		}

		/// <summary>
		/// Max limit of range.
		/// </summary>
		public double RangeMax
		{
			get
			{
				return _RangeMax;
			}
			set
			{
				_RangeMax = value;
			}
		}

		/// <summary>
		/// Initializes this instance's values with passed values.
		/// </summary>
		/// <param name="source">Zoom range to take values from.</param>
		public void CopyFrom(ZoomRange source)
		{
			// A null source throws NullReferenceException.
			_Enabled = source.Enabled;
            _RangeMin = source.RangeMin;
            _RangeMax = source.RangeMax;
		}
		/// <summary>
		/// Loads data from a binary stream.
		/// </summary>
		/// <param name="reader">Stream used to load values.</param>
		public void LoadFromStream(BinaryReader reader)
		{
			// Any nonzero byte reads as enabled, though only 1 or 0 is written. The 17-byte layout
			// of flag, min and max must match SaveToStream.
			_Enabled = reader.ReadByte() != 0;
			_RangeMin = reader.ReadDouble();
			_RangeMax = reader.ReadDouble();
		}
		/// <summary>
		/// Saves data to a binary stream.
		/// </summary>
		/// <param name="writer">Stream used to save data.</param>
		public void SaveToStream(BinaryWriter writer)
		{
			byte buf = (_Enabled) ? (byte)1 : (byte)0;
			writer.Write(buf);
			writer.Write(_RangeMin);
			writer.Write(_RangeMax);
		}
	}
}
