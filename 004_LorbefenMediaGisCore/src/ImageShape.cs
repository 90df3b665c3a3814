using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Represents a shape which draws an image.
	/// </summary>
	public class ImageShape : RectangleShape
	{
		private string _ImageName;
		Image _Image;
		/// <summary>
		/// Name of image file.
		/// </summary>
        [System.ComponentModel.Description("Name of the image file to display.")]
		public string ImageName
		{
			get
			{
				return _ImageName;
			}
			set
			{
				_ImageName = value;
			}
		}

		/// <summary>
		/// With no image name yet this returns true. Only a name ending in ".jp2" or ".j2k",
		/// compared without regard to case, turns rotation off.
		/// </summary>
		public override bool CanRotate()
		{
			if (string.IsNullOrEmpty(_ImageName))
			{
				return true; // check later because after image instantiate we can rotate
			}

			string ext = Path.GetExtension(_ImageName);
			if (0 == string.Compare(ext, ".jp2", true) || 0 == string.Compare(ext, ".j2k", true))
			{
				return false; // can not rotate in straight repredentation
			}

			return true;
		}

		/// <summary>
		/// Image to draw.
		/// </summary>
		public Image Image
		{
			get
			{
				return _Image;
			}
			set
			{
				_Image = value;
			}
		}

        private float _Opacity = 1.0f;
        public float Opacity
        {
            get
            {
                return _Opacity;
            }
            set
            {
                _Opacity = value;
            }
        }

		/// <summary>
		/// Default constructor.
		/// </summary>
		public ImageShape()
			: base(PointReal.Empty, PointReal.Empty)
		{
		}

		/// <summary>
		/// Creates an ImageShape initialized by search name of image needed to display.
		/// </summary>
		/// <param name="p1">Upper left corner of rectangle.</param>
		/// <param name="p2">Lower right corner of rectangle.</param>
		/// <param name="imageName">Image name to display.</param>
		public ImageShape(PointReal p1, PointReal p2, string imageName)
			: base(p1, p2)
		{
			_ImageName = imageName;
		}

		/// <summary>
		/// Creates an ImageShape initialized by image to display.
		/// </summary>
		/// <param name="p1">Upper left corner of rectangle.</param>
		/// <param name="p2">Lower right corner of rectangle.</param>
		/// <param name="image">Image</param>
		public ImageShape(PointReal p1, PointReal p2, Image image)
			: base(p1, p2)
		{
			_Image = image;
		}

		/// <summary>
		/// Reads self data from a binary stream.
		/// </summary>
		/// <param name="reader">Stream to read from.</param>
		public override void LoadFromStream(BinaryReader reader)
		{
			LoadBaseDataFromStream(reader);
			// A presence byte comes before the name. Zero means no name, and the field becomes an
			// empty string rather than null. The read order (base data, flag, name, opacity,
			// angle) must match SaveToStream.
			_ImageName = (reader.ReadByte() != 0) ? reader.ReadString() : string.Empty;
			_Opacity = reader.ReadSingle();
			RotationAngle = reader.ReadDouble();

			Points.CanGrow = false;
            UpdateBounds(null);
		}

		/// <summary>
		/// Writes self data to a binary stream.
		/// </summary>
		/// <param name="writer">Stream to write to.</param>
		public override void SaveToStream(BinaryWriter writer)
		{
			SaveBaseDataToStream(writer);
			// Null and empty names both write flag 0, so after a save and load a null name comes
			// back as an empty string.
			byte buf = (string.IsNullOrEmpty(_ImageName)) ? (byte)0 : (byte)1;
			writer.Write(buf);

			if (buf > 0)
			{
				writer.Write(_ImageName);
			}
			// Opacity and angle are written after the optional name; LoadFromStream reads them in
			// this order.
			writer.Write(_Opacity);
			writer.Write(RotationAngle);
		}

		/// <summary>
		/// Generates a string that can be used for JavaScript
		/// </summary>
		/// <param name="image">Image that must be converted to a data URL</param>
		/// <returns>JavaScript string</returns>
		public static string ToDataUrl(Image image)
		{
			if (image == null)
			{
				return string.Empty;
			}

			string encodedText;

			using (MemoryStream stream = new MemoryStream())
			{
				// create a (memory) stream to save image file
				image.Save(stream, ImageFormat.Png);

				byte[] bytesOfFile = stream.ToArray(); // read bytes from memory stream

				// convert bytes to string
				string encodedFile = Convert.ToBase64String(bytesOfFile);

				// create a string builder and create one line of text
				StringBuilder builder = new StringBuilder() ;
				// Each chunk holds at most 76 base64 characters. For example, a 200-character
				// encoding gives chunks of 76, 76 and 48. The first line also carries the
				// "data:image/png;base64," prefix inside its quotes.
				int lineLen = 76; // 76 + qoutes + newline = 80
				int i = 0;
				while (i < encodedFile.Length)
				{
					// create one line
					int end = i + lineLen - 1;
					// The end index is inclusive, so the last chunk is clamped to the final
					// character and the substring length is end - i + 1.
					if (end >= encodedFile.Length)
					{
						end = encodedFile.Length - 1;
					}

					if (i == 0)
					{
						builder.Append("'data:image/png;base64," + encodedFile.Substring(i, end - i + 1) + "' +" + Environment.NewLine);
					}
					else
					{
						builder.Append("'" + encodedFile.Substring(i, end - i + 1) + "' +" + Environment.NewLine);
					}
					// set next index
					i = end + 1;
				}
				//return file as string and remove last '+' to create a javascript expression
				encodedText = builder.ToString();
				// Cutting at the last '+' drops the trailing concatenation and newline, leaving a
				// string expression that ends in a quote and a space.
				encodedText = encodedText.Substring(0, encodedText.LastIndexOf('+'));
			}

			return encodedText; // return result as string
		}

		/// <summary>
		/// Draws the image into the shape's rectangle, or into its rotated polygon, with an
		/// optional opacity. A caller-supplied imageAttributes is used as is and never disposed
		/// here.
		/// </summary>
		protected void DrawImage(Grapher grapher, Graphics graphics, ref Bitmap bitmap, RectReal clipArea, Region region, ShapeDrawMode drawMode, ImageAttributes imageAttributes)
		{
			// Holds the polygon corners in device coordinates. Only indexes 0, 2 and 3 are used as
			// image corners.
			Point[] pts = new Point[5];
			RectReal realRect = Bounds;
			double angle = RotationAngle;
			Vector v1 = PolyPoints;
            // With a transform, the points are recomputed and transformed. The angle then comes
            // from the first edge and the bounds from the transformed points, not from
            // RotationAngle and Bounds.
            if (TransformMatrix != null)
            {
                v1 = CalcPolyPoints(null);

			    // transform all points
			    for (int i = 0; i < v1.Count; i++)
			    {
				    v1[i] = Globals.TransformPoint2D(v1[i], TransformMatrix);
			    }
			    angle = Globals.Angle2D(v1[0], v1[1]);
                realRect = v1.Bounds;
            }

			if (!realRect.IsInsideBounds(clipArea))
			{
				return;
			}

			bool disposeImage = false;
			// An assigned Image takes precedence over the name. The fetched image is disposed at
			// the end only when GetImage sets disposeImage.
			Image image = (_Image != null) ? _Image : Globals.Preferences.GetImage(_ImageName, out disposeImage);
			
			if (image == null)
			{
				// When no image can be had, the plain rectangle shape is drawn instead.
				base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
				return;
			}

			bool ownsImageAttributes = false;
			if (imageAttributes == null)
			{
				// Opacity outside 0..1 is treated as fully opaque. Only values in [0, 1) build a
				// color matrix; for example, 0.5 halves every pixel's alpha.
				float opacity = (Opacity < 0 || Opacity > 1) ? 1 : Opacity;

				// If opacity is less than 1 then use it.
				if (opacity >= 0 && opacity < 1)
				{
					float[][] matrixItems = new float[5][]{
						new float[] {1, 0, 0, 0, 0},
						new float[] {0, 1, 0, 0, 0},
						new float[] {0, 0, 1, 0, 0},
						new float[] {0, 0, 0, opacity, 0},
						new float[] {0, 0, 0, 0, 1}};
					ColorMatrix colorMatrix = new ColorMatrix(matrixItems);
					imageAttributes = new ImageAttributes();
					// Marks the attributes as created here, so only these are disposed below.
					ownsImageAttributes = true;
					imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
				}
			}

			// Angles within 0.0001 count as unrotated and take the axis-aligned rectangle path,
			// which needs no clip changes.
			bool saveRotation = Math.Abs(angle) > 0.0001;

			Region newRegion = null;
			if (saveRotation)
			{
				// create path
				for (int i = 0; i < v1.Count; i++)
				{
					pts[i] = grapher.RealToPoint(v1[i]);
				}

				// create a region object to accomodate rotation
				newRegion = new Region();
				using (GraphicsPath path = new GraphicsPath())
				{
					path.AddPolygon(pts);
					newRegion.Union(path);
				}

				if (graphics.Clip != null)
				{
					// The new clip is the union of the polygon and any existing clip, and it
					// replaces the current one.
					newRegion.Union(graphics.Clip);
				}
				graphics.SetClip(newRegion, CombineMode.Replace);
			}

			if (imageAttributes == null)
			{
				if (saveRotation)
				{
					// The three points give the destination's upper-left, upper-right and
					// lower-left corners, mapped from pts[3], pts[2] and pts[0].
					graphics.DrawImage(image, new Point[] { pts[3], pts[2], pts[0] });
				}
				else
				{
					RectangleF r = (RectangleF)Globals.ReorderRect(grapher.RealToRect(realRect));
					graphics.SmoothingMode = SmoothingMode.AntiAlias;
					graphics.DrawImage(image, r);
				}
			}
			else
			{
				if (saveRotation)
				{
					graphics.DrawImage(image, new Point[] { pts[3], pts[2], pts[0] }, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel, imageAttributes);
				}
				else
				{
					Rectangle r = Globals.ReorderRect(grapher.RealToRect(realRect));
					graphics.DrawImage(image, r, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttributes);
				}
			}

			if ((imageAttributes != null) && ownsImageAttributes)
			{
				imageAttributes.Dispose();
			}

			if (saveRotation)
			{
				if (newRegion != null)
				{
					newRegion.Dispose();
				}
				// This resets to an unbounded clip, not to the clip in place before the call.
				graphics.ResetClip();
			}

			if (disposeImage)
			{
				image.Dispose();
			}
		}

		/// <summary>
		/// Draws a shape.
		/// </summary>
		/// <param name="grapher">Grapher engine used to convert real
		/// coordinates to window coordinates.</param>
		/// <param name="bitmap">Grapher's backing store bitmap, if one is available.</param>
		/// <param name="graphics">Graphics context to draw to.</param>
		/// <param name="clipArea">Clipping region.</param>
		/// <param name="region">Graphics clipping region.</param>
		/// <param name="drawMode">Shape draw mode.</param>
		public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
		{
			// The image is always drawn in Normal mode with no caller attributes. The outline is
			// added only for other modes.
			DrawImage(grapher, graphics, ref bitmap, clipArea, region, ShapeDrawMode.Normal, null);

			if (drawMode != ShapeDrawMode.Normal)
			{
				DrawPoints.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, drawMode);
			}
		}
	}
}
