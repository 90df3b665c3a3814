/*
 * Animates a shape's size between two percentages as an event progresses, scaling about the
 * shape's own center or about the center of a named guide shape. BeforeStart captures the
 * reference point, the step per unit of position and the starting font height once per run. Each
 * Update loads the stored shape, applies only the ratio to the last factor and saves the shape
 * back, so the factors compound to the target. AfterFinish clears setup so the next run captures
 * these values again.
 */
using System.IO;
using System;
using VideoTimeline.MediaDraw.Shapes;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.EventsDef
{
	public class EventScale : EventBase
	{
		ScaleAxis _ScaleAxis;
		/// <summary>
		/// _ScaleFrom and _ScaleTo are percentages where 100 means unchanged; _PreviousScale is the
		/// last absolute factor applied and _Delta is the factor change per unit of position.
		/// </summary>
		double _ScaleFrom = 100, _ScaleTo = 100, _PreviousScale, _Delta;
		bool _Init, _Setup;
		float _SourceFontHeightInPoints;
		PointReal _RefPt;

		public EventScale(Layer layer, int oid)
			: base(layer, oid)
		{
		}

		protected override string GetDescription()
		{
			return "Scale Shape";
		}

		public ScaleAxis ScaleAxis
		{
			get
			{
				return _ScaleAxis;
			}
			set
			{
				_ScaleAxis = value;
			}
		}

		public double ScaleFrom
		{
			get
			{
				return _ScaleFrom;
			}
			set
			{
				_ScaleFrom = value;
			}
		}

		public double ScaleTo
		{
			get
			{
				return _ScaleTo;
			}
			set
			{
				_ScaleTo = value;
			}
		}

		public string AreaGuideShapeName { get; set; }

		public override void LoadFromStream(BinaryReader reader)
		{
			base.LoadFromStream(reader);
			short version = reader.ReadInt16();
			// Version 100 records hold extra byte and double fields that are read and discarded;
			// any other version is read in the layout SaveToStream writes.
			if (version == 100)
			{
				reader.ReadByte();
				_ScaleAxis = (ScaleAxis)reader.ReadByte();
				reader.ReadByte();
				_ScaleFrom = reader.ReadDouble();
				_ScaleTo = reader.ReadDouble();
				reader.ReadDouble();
				reader.ReadDouble();
			}
			else
			{
				_ScaleAxis = (ScaleAxis)reader.ReadByte();
				_ScaleFrom = reader.ReadDouble();
				_ScaleTo = reader.ReadDouble();
				if (reader.ReadByte() != 0)
					AreaGuideShapeName = reader.ReadString();
				else
					AreaGuideShapeName = string.Empty;
			}
		}

		public override void SaveToStream(BinaryWriter writer)
		{
			base.SaveToStream(writer);
			short version = 101;
			writer.Write(version);
			byte flag = (byte)_ScaleAxis;
			writer.Write(flag);
			writer.Write(_ScaleFrom);
			writer.Write(_ScaleTo);
			// A presence byte comes before the guide name, so a null or empty name saves as absent
			// and loads back as empty.
			flag = (string.IsNullOrEmpty(AreaGuideShapeName) == false) ? (byte)(1) : (byte)(0);
			writer.Write(flag);
			if (flag != 0) writer.Write(AreaGuideShapeName);
		}

		public override void BeforeStart()
		{
			if (_Setup == false)
			{
				_Setup = true;
				// Setup
				BaseShape s = Layer.LoadShape(Oid);
				if (s == null) throw new ArgumentException(string.Format("Shape not found {0}.{1}", Layer.Name, Oid));
				_RefPt = s.Bounds.Center;
				Layer refLayer;
				int refOid;
				if (string.IsNullOrEmpty(AreaGuideShapeName) == false)
				{
					BaseShape refShape = Layer.Layers.DataSource.FindShapeByName(AreaGuideShapeName, out refLayer, out refOid);
					if (refShape != null) _RefPt = refShape.Bounds.Center;
				}
				_PreviousScale = 0;
				// Example: from 100 to 250 gives 1.5, so the factor runs from 1.0 at position 0 to
				// 2.5 at position 1.
				_Delta = (ScaleTo - ScaleFrom) / 100;
				MediaTextExShape textShape = MediaDrawUtils.GetTextExShape(s);
				if (textShape != null)
					_SourceFontHeightInPoints = textShape.FontHeightInPoints;
			}
			_PreviousScale = 0;
			_Init = false;
			base.BeforeStart();
		}

		public override void Update(TimeSpan t, double position, System.Drawing.Graphics graphics)
		{
			double scale = ScaleFrom / 100 + _Delta * position;
			// The stored shape already carries the previous factor, so only the ratio is applied:
			// with a step of 1, positions 0.5 then 1.0 apply 1.5 and then 2.0/1.5.
			double value = (_Init == false) ? scale : (scale / _PreviousScale);
			_PreviousScale = scale;
			_Init = true;
			// A zero factor is replaced so the next ratio is not a division by zero.
			if (_PreviousScale == 0) _PreviousScale = double.MinValue;
			double scaleX = value, scaleY = value;
			if (ScaleAxis == ScaleAxis.X) scaleY = 1;
			else if (ScaleAxis == ScaleAxis.Y) scaleX = 1;
			BaseShape toShape = Layer.LoadShape(Oid);
			MatrixReal m = Globals.Scale2D(scaleX, scaleY, _RefPt);
			toShape.MatrixTransform(m);
			toShape.ApplyTransform(Grapher);
			MediaTextExShape textShape = MediaDrawUtils.GetTextExShape(toShape);
			bool hasText = textShape != null && string.IsNullOrEmpty(textShape.Text) == false;
			if (hasText)
			{
				// Font height compounds by the vertical factor in the same way, so it stays
				// unchanged for an X-only scale.
				float fontHeightInPoints = (float)(_SourceFontHeightInPoints * scaleY);
				_SourceFontHeightInPoints = fontHeightInPoints;
				textShape.FontHeightInPoints = fontHeightInPoints;
				textShape.UpdateBounds(Grapher);
			}
			Layer.UpdateShape(Oid, toShape);
			base.Update(t, position, graphics);
		}

		public override void AfterFinish()
		{
			// Makes BeforeStart capture the reference point and starting font height again on the
			// next run.
			_Setup = false;
			base.AfterFinish();
		}
	}
}
