/*
 * Holds a shape's fill settings: a fill style, a base color, and two gradient parameter sets that
 * are created lazily. It writes these settings to a binary stream or to XML and reads them back,
 * and it turns them into GDI+ brushes. In the binary layout, a brush-type byte derived from the
 * style comes first, then the style byte and the ARGB color, then only the gradient block that
 * matches the style; LoadFromStream reads in the same order. XML saving likewise writes only the
 * matching gradient element. CreateBrush handles the solid case, while CreateGradientBrush builds
 * linear or path gradient brushes sized to a bounds rectangle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// ExpandableObjectConverter lets a property grid show the style's members as nested, editable
	/// items.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class BrushStyle
	{
		// default values
		private FillStyle _Style = FillStyle.Solid;
		private Color _Color = Color.Black;
		/// <summary>
		/// Stays null until the QuickGradientParameters property is first read; CopyFrom tests this
		/// field to tell whether a source ever had gradient settings.
		/// </summary>
		private QuickGradientParameters _QuickGradientParameters;
		/// <summary>
		/// Created lazily like the quick gradient field above, and tested for null by CopyFrom in
		/// the same way.
		/// </summary>
		private GradientParameters _GradientParameters;

		[Description("The fill style for the shape.")]
		[DefaultValue(FillStyle.None)]
		public FillStyle Style
		{
			get { return _Style; }
			set { _Style = value; }
		}

		[Description("Color of the fill")]
		public Color Color
		{
			get { return _Color; }
			set { _Color = value; }
		}
		private void ResetForeColor() { _Color = Color.Black; }
		private bool ShouldSerializeForeColor() { return _Color != Color.Black; }

		public QuickGradientParameters QuickGradientParameters			
		{
			// Reading the property allocates on first use, so callers never get null; code that
			// only wants to know whether one exists must test the field instead.
			get { return _QuickGradientParameters ?? (_QuickGradientParameters = new QuickGradientParameters()); }
		}

		public GradientParameters GradientParameters
		{
			get { return _GradientParameters ?? (_GradientParameters = new GradientParameters()); }
		}

		public BrushStyle()
		{
		}

		/// <summary>
		/// Gradient settings are copied into this instance's own parameter objects rather than
		/// sharing the source's. When a source gradient was never created, this instance's existing
		/// gradient is left untouched.
		/// </summary>
		public void CopyFrom(BrushStyle source)
		{
			_Style = source.Style;
			_Color = source._Color;
			if (source._QuickGradientParameters != null) QuickGradientParameters.CopyFrom(source._QuickGradientParameters);
			if (source._GradientParameters != null) GradientParameters.CopyFrom(source._GradientParameters);
		}

		#region Stream

		/// <summary>
		/// Load from stream
		/// </summary>
		/// <param name="reader">Binary reader</param>
		public void LoadFromStream(BinaryReader reader)
		{
			// The brush-type byte written by SaveToStream is 0 for a plain brush, 1 for a quick
			// gradient and 2 for a multi-stop gradient; any other value reads no further data.
			byte brushType = reader.ReadByte();
			_Style = (FillStyle)reader.ReadByte();
			// The color is read as one 32-bit ARGB integer, matching ToArgb in SaveToStream.
			_Color = Color.FromArgb(reader.ReadInt32());

			if (brushType == 1)
				QuickGradientParameters.LoadFromStream(reader);
			else if (brushType == 2)
				GradientParameters.LoadFromStream(reader);
		}

		public void LoadFromXml(XmlReader reader, string localName)
		{
			// Consumes nodes until the end tag whose name matches localName, ignoring case;
			// unknown child elements are skipped. Each gradient element is passed on with its own
			// name, so the nested loader stops at its own end tag and this loop continues after
			// it.
			while (reader.Read())
			{
				switch (reader.NodeType)
				{
					case XmlNodeType.Element:
						if (String.Compare(reader.LocalName, "FillStyle", true) == 0)
						{
							// Enum.Parse ignores case here but throws for a name that is not a
							// FillStyle member.
							_Style = (FillStyle) Enum.Parse(typeof (FillStyle), reader.ReadString(), true);
						}
						else if (String.Compare(reader.LocalName, "Color", true) == 0)
						{
							_Color = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
						}
						else if (String.Compare(reader.LocalName, "Gradient", true) == 0)
						{
							QuickGradientParameters.LoadFromXml(reader, "Gradient");
						}
						else if (String.Compare(reader.LocalName, "MultiColourGradient", true) == 0)
						{
							GradientParameters.LoadFromXml(reader, "MultiColourGradient");
						}
						break;
					case XmlNodeType.EndElement:
						// Only the end tag of this element ends the load; end tags of other
						// elements fall through and reading continues.
						if (String.Compare(localName, reader.LocalName, true) == 0) return;
						break;
				}
			}
		}

		public void SaveToXml(XmlWriter writer, string localName)
		{
			writer.WriteStartElement(localName);
			writer.WriteElementString("FillStyle", _Style.ToString());
			writer.WriteElementString("Color", XmlConvert.ToString(_Color.ToArgb()));
			// Only the gradient that matches the current style is written, so the settings of the
			// other gradient are not kept in XML.
			if (_Style == FillStyle.QuickGradient) QuickGradientParameters.SaveToXml(writer, "Gradient");
			if (_Style == FillStyle.Gradient) GradientParameters.SaveToXml(writer, "MultiColourGradient");
			writer.WriteEndElement();
		}

		/// <summary>
		/// Save to stream
		/// </summary>
		/// <param name="writer">Binary writer</param>
		public void SaveToStream(BinaryWriter writer)
		{
			// Set brush type as defined by current "_Style"
			byte brushType = 0; // default is simple brush

			// The brush type is derived from the style, so a reader can tell which gradient block,
			// if any, follows the color.
			if (_Style == FillStyle.QuickGradient)
				brushType = 1;
			else if (_Style == FillStyle.Gradient)
				brushType = 2;

			writer.Write(brushType);

			// Write brush as current style
			byte fillStyle = ( byte )_Style;

			// The style is written as its own byte after the brush type, so LoadFromStream
			// restores the exact style and does not infer it from the type.
			writer.Write(fillStyle);
			writer.Write(_Color.ToArgb());

			if (brushType == 1)
				QuickGradientParameters.SaveToStream(writer);
			else if (brushType == 2)
				GradientParameters.SaveToStream(writer);
		}

		#endregion

		/// <summary>
		/// Only stored and returned here; CreateBrush and CreateGradientBrush do not use it.
		/// </summary>
		private Brush _customBrush;

		public Brush CustomBrush
		{
			get { return _customBrush; }
			set { _customBrush = value; }
		}

		/// <summary>
		/// Returns a SolidBrush only for the Solid style; every other style returns null, so
		/// gradient fills must be requested through CreateGradientBrush. The caller owns the
		/// returned brush and is responsible for disposing it.
		/// </summary>
		public Brush CreateBrush()
		{
			// Create brush based on current type
			switch (_Style)
			{
				// solid brush
				case FillStyle.Solid:
					return new SolidBrush(_Color);
			}

			// return default null
			return null;
		}

		#region Clear
		/// <summary>
		/// Resets only the style and color; both gradient parameter objects and CustomBrush keep
		/// their current values.
		/// </summary>
		public void Clear()
		{
			// clear memory objects
			_Style = FillStyle.None;
			_Color = Color.Black;
		}
		#endregion

		#region Gradient
		/// <summary>
		/// Create the gradient brush
		/// </summary>
		public Brush CreateGradientBrush(Rectangle bounds)
		{
			// Builds the brush without a transform.
			return CreateGradientBrush(bounds, null);
		}

		/// <summary>
		/// Create the gradient brush
		/// </summary>
		public Brush CreateGradientBrush(Rectangle bounds, Matrix transform)
		{
			// A gradient brush cannot be built over a zero-size rectangle, so empty or
			// non-positive bounds get a plain black brush instead.
			Rectangle rect = bounds;
			// check rectangle
			if (rect.IsEmpty || rect.Width <= 0 || rect.Height <= 0)
				return new SolidBrush(Color.Black);

			if (Style == FillStyle.QuickGradient)
			{
				QuickGradientParameters qg = QuickGradientParameters;
				switch (qg.GradientStyle)
				{
					case GradientStyle.Linear:
						// Horizontal is the fallback for any direction value not listed below.
						LinearGradientMode mode = LinearGradientMode.Horizontal;
						switch (qg.QuickGradientLinearDirection)
						{
							case QuickGradientLinearDirection.BackwardDiagonal:
								mode = LinearGradientMode.BackwardDiagonal;
								break;
							case QuickGradientLinearDirection.ForwardDiagonal:
								mode = LinearGradientMode.ForwardDiagonal;
								break;
							case QuickGradientLinearDirection.Horizontal:
								mode = LinearGradientMode.Horizontal;
								break;
							case QuickGradientLinearDirection.Vertical:
								mode = LinearGradientMode.Vertical;
								break;
						}
						// The quick linear gradient runs from the brush color to qg.ToColor across
						// the whole rectangle.
						LinearGradientBrush linearGradient = new LinearGradientBrush(rect, _Color, qg.ToColor, mode);
						if( transform != null )
							linearGradient.Transform = transform;
						return linearGradient;

					case GradientStyle.Radial:
						// The center starts at the middle of the rectangle, and each quadrant
						// moves it a quarter of the width and height using integer division. For
						// bounds 0,0,100,80 the middle is (50,40); FirstQuadrant gives (25,20),
						// SecondQuadrant (75,20), ThirdQuadrant (25,60) and FourthQuadrant
						// (75,60).
						Point centerPoint = new Point(rect.Left + (rect.Width / 2), rect.Top + (rect.Height / 2));

						switch (qg.QuickGradientRadialPosition)
						{
							case QuickGradientRadialPosition.FirstQuadrant:
								centerPoint = new Point(centerPoint.X - (rect.Width / 4), centerPoint.Y - (rect.Height / 4));
								break;
							case QuickGradientRadialPosition.SecondQuadrant:
								centerPoint = new Point(centerPoint.X + (rect.Width / 4), centerPoint.Y - (rect.Height / 4));
								break;
							case QuickGradientRadialPosition.ThirdQuadrant:
								centerPoint = new Point(centerPoint.X - (rect.Width / 4), centerPoint.Y + (rect.Height / 4));
								break;
							case QuickGradientRadialPosition.FourthQuadrant:
								centerPoint = new Point(centerPoint.X + (rect.Width / 4), centerPoint.Y + (rect.Height / 4));
								break;
						}

						GraphicsPath gPath = new GraphicsPath(FillMode.Alternate);
						gPath.AddRectangle(rect);
						// The path is the rectangle outline: the brush color sits at the chosen
						// center point and fades to ToColor at the edges.
						PathGradientBrush radialGradient = new PathGradientBrush(gPath);
						radialGradient.CenterColor = _Color;
						radialGradient.CenterPoint = centerPoint;
						radialGradient.SurroundColors = new Color[] {qg.ToColor};

						if( transform != null )
							radialGradient.Transform = transform;
						return radialGradient;
				}
			}
			else if (Style == FillStyle.Gradient)
			{
				// new style gradient
				// Manually need to reverse the order of the colors...
				GradientParameters gp = GradientParameters;
				// At least two stops are needed to form a blend; with fewer, execution falls
				// through to the null return.
				if (gp.StopColors.Count > 1)
				{
					ColorBlend cblend = new ColorBlend();
					cblend.Positions = new float[gp.StopColors.Count];
					cblend.Colors = new Color[gp.StopColors.Count];
					for (int iCol = 0; iCol < gp.StopColors.Count; iCol++)
					{
						// Linear stops are used as stored. Radial stops are reversed and their
						// offsets mirrored, because a path gradient's blend positions run from the
						// boundary (0) to the center (1). For example, stops (0, red) and (1,
						// blue) become position 0 blue and position 1 red, so red ends up at the
						// center.
						cblend.Positions[iCol] = (gp.GradientStyle == GradientStyle.Linear) ? gp.StopColors[iCol].Offset : 1F - gp.StopColors[(gp.StopColors.Count - 1) - iCol].Offset;
						cblend.Colors[iCol] = (gp.GradientStyle == GradientStyle.Linear) ? gp.StopColors[iCol].Color : gp.StopColors[(gp.StopColors.Count - 1) - iCol].Color;
					}

					switch (gp.GradientStyle)
					{
						case GradientStyle.Linear:
							// The angle is stored in radians, converted here to degrees and
							// negated because GDI+ measures the angle clockwise. The two black end
							// colors are replaced by the InterpolationColors set on the next line.
							LinearGradientBrush lBrush = new LinearGradientBrush(rect, Color.Black, Color.Black, -(float) (gp.Angle*180/Math.PI), true);
							lBrush.InterpolationColors = cblend;
							if( transform != null )
								lBrush.Transform = transform;
							return lBrush;
						case GradientStyle.Radial:
							GraphicsPath gPath = new GraphicsPath(FillMode.Alternate);
							gPath.AddEllipse(rect);
							// The radial brush fills the ellipse inscribed in the bounds, and
							// FocusScales of 0.5 spread the center color over an inner ellipse
							// half that size.
							return new PathGradientBrush(gPath) {InterpolationColors = cblend, FocusScales = new PointF(0.5F, 0.5F)};
					}
				}
			}
			// Reached for the None and Solid styles, for a multi-stop gradient with fewer than two
			// stops, and for any gradient style not handled by the switches.
			return null;
		}
		#endregion
	}
}
