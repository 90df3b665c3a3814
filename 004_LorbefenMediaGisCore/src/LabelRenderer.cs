/*
 * Holds a layer's label settings and drives label drawing through a LabelCreator: most properties
 * forward to that creator, and the settings, creator data and zoom range persist together as one
 * binary record. Drawing expects Prepare once, then Draw for each shape, then UnPrepare; Draw and
 * UnPrepare do nothing unless Prepare succeeded. HasRenderer decides beforehand whether labels
 * apply at the current view.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;

namespace Lorbefen.MediaGis.Core
{
	public class LabelRenderer
	{
		private Layer _Layer;
		private bool _Enabled;
		/// <summary>
		/// Result of the last Prepare; Draw and UnPrepare check it before doing any work.
		/// </summary>
		private bool _Prepared;

		private string _Legend;

		private BaseShape _TextShape;

		private LabelCreator _LabelCreator = new LabelCreator();
		private ZoomRange _ZoomRange = new ZoomRange();

		public LabelRenderer(Layer layer)
		{
			_Layer = layer;
		}

		public bool Enabled
		{
			get { return _Enabled; }
			set	{ _Enabled = value;	}
		}

		/// <summary>
		/// Reads the fields in exactly the order SaveToStream writes them: the enabled byte, the
		/// creator data, the zoom range, then a flag byte and the legend only when that flag is
		/// nonzero.
		/// </summary>
		public void LoadFromStream(BinaryReader reader)
		{
			_Enabled = (reader.ReadByte() == 0) ? false : true;

			_LabelCreator.LoadFromStream(reader);
			_ZoomRange.LoadFromStream(reader);

			_Legend = (reader.ReadByte() != 0) ? reader.ReadString() : string.Empty;
		}

		public void SaveToStream(BinaryWriter writer)
		{
			byte Val = _Enabled? (byte)1:(byte)0;
			writer.Write(Val);

			_LabelCreator.SaveToStream(writer);
			_ZoomRange.SaveToStream(writer);

			// A null or empty legend is stored as flag 0 alone, so it loads back as an empty
			// string.
			Val = (!string.IsNullOrEmpty(_Legend))? (byte)1:(byte)0;
			writer.Write(Val);

			if (Val != 0)
				writer.Write(_Legend);
		}

		public void LoadFromFile(string fileName)
		{
			// A missing file leaves the current settings untouched.
			if (!File.Exists(fileName))
				return;

			using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				BinaryReader reader = new BinaryReader(stream);
				LoadFromStream(reader);
			}
		}

		public void SaveToFile(string fileName)
		{
			// FileMode.Create replaces any existing file.
			using (Stream stream = new FileStream(fileName, FileMode.Create,FileAccess.ReadWrite, FileShare.ReadWrite))
			{
				BinaryWriter writer = new BinaryWriter(stream);
				SaveToStream(writer);
			}
		}

		public ZoomRange ZoomRange
		{
			get { return _ZoomRange; }
		}

		public string Legend
		{
			get { return _Legend;	}
			set { _Legend = value;}
		}

		public Unit FontHeight
		{
			get { return _LabelCreator.FontHeight; }
			set	{ _LabelCreator.FontHeight = value;	}
		}

		public TextPosition TextPosition
		{
			get	{ return _LabelCreator.TextPosition; }
			set	{ _LabelCreator.TextPosition = value; }
		}

		public string LabelExpression
		{
			get { return _LabelCreator.LabelExpression;	}
			set	{ _LabelCreator.LabelExpression = value; }
		}

		public string IgnoreLabel
		{
			get	{ return _LabelCreator.IgnoreLabel;	}
			set	{ _LabelCreator.IgnoreLabel = value;}
		}

		public FontStyle FontStyle
		{
			get	{ return _LabelCreator.FontStyle; }
		}

		public bool LinkMultiSegments
		{
			get	{ return _LabelCreator.LinkMultiSegments; }
			set	{ _LabelCreator.LinkMultiSegments = value; }
		}

		public bool IsLeftRight
		{
			get	{ return _LabelCreator.IsLeftRight; }
			set	{ _LabelCreator.IsLeftRight = value; }
		}

		public double TextSeparation
		{
			get	{ return _LabelCreator.TextSeparation; }
			set	{ _LabelCreator.TextSeparation = value; }
		}

		public double ToleranceForJoining
		{
			get	{ return _LabelCreator.ToleranceForJoining; }
			set	{ _LabelCreator.ToleranceForJoining = value; }
		}

		public bool HasRenderer(Grapher grapher)
		{
			bool enabled = true;

			// The zoom limit applies only when enabled and RangeMax exceeds RangeMin, and it is
			// compared with the visible window's width. Example: RangeMin 100, RangeMax 1000 and a
			// window 50 wide gives false; if RangeMax <= RangeMin the width is ignored.
			if (_ZoomRange.Enabled)
			{
				if (this.ZoomRange.RangeMax > this.ZoomRange.RangeMin)
				{
					double w = Math.Abs(grapher.CurrentParams.VisualWindow.Xmax - grapher.CurrentParams.VisualWindow.Xmin);
					enabled = (w >= this.ZoomRange.RangeMin && w <= this.ZoomRange.RangeMax);
				}
			}
			// Labels also need the renderer switched on and a non-empty label expression.
			return (enabled && _Enabled && !string.IsNullOrEmpty(_LabelCreator.LabelExpression));
		}

		public bool Prepare(Grapher grapher, Graphics graphics, RectReal clipArea, IShapeEnumerator enumerator)
		{
			_Prepared = _LabelCreator.Prepare(_Layer, grapher, graphics, clipArea, enumerator);
			// Template text shape handed to CreateLabelShape on each Draw.
			_TextShape = new TextShape(new PointReal(0, 0), "Sample Text", 12, 0);

			return _Prepared;
		}

		public bool Draw(int oid, BaseShape shape, Grapher grapher, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode mode)
		{
			if (!_Prepared)
				return false;

			// Null means the creator produced no label for this object, which is reported as
			// false.
			BaseShape labelShape = _LabelCreator.CreateLabelShape(_TextShape, _Layer, oid, shape, grapher, graphics, clipArea);
			if (labelShape == null)
				return false;

			Bitmap bitmap = null;
			labelShape.Draw(grapher, ref bitmap, graphics, clipArea, region, mode);
			labelShape = null;

			return true;
		}

		public void UnPrepare(Grapher grapher, Graphics graphics, RectReal clipArea)
		{
			if (!_Prepared)
				return;

			_LabelCreator.UnPrepare(_Layer, grapher, graphics, clipArea);
			_TextShape = null;
		}
	}
}
