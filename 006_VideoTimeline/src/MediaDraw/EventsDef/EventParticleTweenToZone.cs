/*
 * A timeline event that blasts a fixed number of particles laid out over the pixels of one image
 * or text shape and tweens them toward the pixels of a second such shape, drawing each particle
 * with the event's own shape. Its settings are saved as a versioned binary block after the base
 * block. BeforeStart builds the single emitter once, turning text shapes into bitmaps first.
 * Update then advances and renders that emitter each frame. During sequential playback it steps by
 * the time since the previous frame, and otherwise it runs ahead to the absolute timeline time;
 * _TimeLast links the two modes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;


using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.FlintSharp;
using VideoTimeline.FlintSharp.Particles;
using VideoTimeline.FlintSharp.Easing;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Counters;
using VideoTimeline.FlintSharp.Initializers;
using VideoTimeline.FlintSharp.Actions;
using VideoTimeline.FlintSharp.Zones;


namespace VideoTimeline.MediaDraw.EventsDef
{
	public class EventParticleTweenToZone : EventBaseParticles
	{
		private bool _Setup;
		private BaseShape _Shape;
		private List<Particle> _Particles = new List<Particle>();

		/// <summary>
		/// The only emitter; BeforeStart adds it to _emitters, so that list is empty before setup
		/// and holds exactly this one after it.
		/// </summary>
		private Emitter _emitter = new Emitter();
		private List<Emitter> _emitters = new List<Emitter>();
		private Renderer _Renderer = new Renderer();

		/// <summary>
		/// -1 means there is no previous frame, so the next sequential frame advances by zero
		/// seconds.
		/// </summary>
		private double _TimeLast;
		private string _CompositeOperation = "source-over";
		
		public EventParticleTweenToZone( Layer layer, int oid ) : base(layer, oid )
		{
			this.ParticleCount = 2500;
			this.ColorInit1 = Color.WhiteSmoke;
			this.ColorInit2 = Color.WhiteSmoke;
			this.Lifetime = 6;
			this.ScaleInitMin = 1;
			this.ScaleInitMax = 3;
		}

		protected override string GetDescription()
		{
			return "Particle Tween to Zone";
		}

		public override void LoadFromStream( BinaryReader reader )
		{
			base.LoadFromStream( reader );
			
			// Blocks written as 101 carry the composite operation. Older blocks (100 or less) end
			// after ScaleInitMax and keep the "source-over" default. Field order must match
			// SaveToStream exactly.
			short sVersion = reader.ReadInt16();
			// Each optional string is a flag byte followed by the string only when the flag is
			// non-zero; a zero flag loads String.Empty.
			this.BitmapZone1 = (reader.ReadByte() != 0 ? reader.ReadString() : String.Empty);
			this.BitmapZone2 = (reader.ReadByte() != 0 ? reader.ReadString() : String.Empty);
			this.ColorInit1 = Color.FromArgb(reader.ReadInt32());
			this.ColorInit2 = Color.FromArgb(reader.ReadInt32());
			this.ParticleCount = reader.ReadInt32();
			this.Lifetime = reader.ReadSingle();
			this.ScaleInitMin = reader.ReadSingle();
			this.ScaleInitMax = reader.ReadSingle();

			if ( sVersion > 100 )
			{
				this._CompositeOperation = (reader.ReadByte() != 0 ? reader.ReadString() : String.Empty);
			}
		}

		public override void SaveToStream( BinaryWriter writer )
		{
			base.SaveToStream( writer );

			// Version 101 = added _CompositeOperation
			Int16 sVersion = 101;
			writer.Write( sVersion );

			// A null or empty name writes flag 0 and no string, so it reloads as String.Empty
			// rather than null.
			Byte bHasBitmap1 = (!String.IsNullOrEmpty(this.BitmapZone1) ? (byte)1 : (byte)0);
			writer.Write( bHasBitmap1 );
			if (bHasBitmap1 != 0)
			{
				writer.Write(this.BitmapZone1);
			}

			Byte bHasBitmap2 = (!String.IsNullOrEmpty(this.BitmapZone2) ? (byte)1 : (byte)0);
			writer.Write(bHasBitmap2);
			if (bHasBitmap2 != 0)
			{
				writer.Write(this.BitmapZone2);
			}

			writer.Write(this.ColorInit1.ToArgb() );
			writer.Write(this.ColorInit2.ToArgb() );
			writer.Write(this.ParticleCount);
			writer.Write(this.Lifetime);
			writer.Write(this.ScaleInitMin);
			writer.Write(this.ScaleInitMax);

			// An empty or null composite operation saves flag 0, which loads back as String.Empty,
			// not as the "source-over" default.
			Byte bHasCompositeOperation = (!String.IsNullOrEmpty(this._CompositeOperation) ? (byte)1 : (byte)0);
			writer.Write(bHasCompositeOperation);
			if (bHasCompositeOperation != 0)
			{
				writer.Write(this._CompositeOperation);
			}
		}

		#region Properties
		public String CompositeOperation
		{
			get { return (this._CompositeOperation);  }
			set { this._CompositeOperation = value;   }
		}

		public Color ColorInit1
		{
			get;
			set;
		}

		public Color ColorInit2
		{
			get;
			set;
		}

		public String BitmapZone1
		{
			get;
			set;
		}

		public String BitmapZone2
		{
			get;
			set;
		}

		public int ParticleCount
		{
			get;
			set;
		}

		public Single Lifetime
		{
			get;
			set;
		}

		public Single ScaleInitMin
		{
			get;
			set;
		}

		public Single ScaleInitMax
		{
			get;
			set;
		}

		#endregion Properties

		public override void BeforeStart()
		{
			if (!this._Setup)
			{
				// _Setup is set before the null check, so if this throws, later calls skip setup
				// and _emitters stays empty.
				this._Shape = this.Layer.LoadShape(this.Oid);
				this._Setup = true;

				if( this._Shape == null )
				{
					throw new System.ArgumentException( string.Format( "Shape not found {0}.{1}", Layer.Name, Oid ) );
				}

				Layer layerZ1;
				Int32 oidZ1;
				// Zones are looked up by the names saved with the project; an empty name, a missing
				// shape or one that is neither image nor text leaves the bitmap null and throws below.
				BaseShape ppZone1 = this.Layer.Layers.DataSource.FindShapeByName( this.BitmapZone1, out layerZ1, out oidZ1 );

				Layer layerZ2;
				Int32 oidZ2;
				BaseShape ppZone2 = this.Layer.Layers.DataSource.FindShapeByName(this.BitmapZone2, out layerZ2, out oidZ2);

				bool bFree1 = false;
				bool bFree2 = false;
				Bitmap srcBitmap1 = null;
				Bitmap srcBitmap2 = null;

				// Zone1
				if ( ppZone1 is MediaImageShape )
				{
					MediaImageShape ms = ppZone1 as MediaImageShape;
					// GetImage reports through bFree1 whether this event owns the bitmap; only
					// owned bitmaps are disposed once the emitter has started.
					srcBitmap1 = Globals.Preferences.GetImage(ms.ImageName, out bFree1 ) as Bitmap;
				}
				else if (ppZone1 is MediaTextExShape)
				{
					// A bitmap rendered from text always belongs to this event, so it is always
					// disposed after setup.
					bFree1 = true;
					MediaTextExShape mt = ppZone1 as MediaTextExShape;

					// The shape's point height is scaled by the view's YScale and then converted
					// to pixels, because the Font below is built in GraphicsUnit.Pixel.
					float fHeight = (float)( (mt.FontHeightInPoints * Grapher.CurrentParams.YScale) );
					float fFontSize = Grapher.PointsToPixelsY(fHeight);
					
					using (Font font = new Font(mt.FontStyle.Name, fFontSize, mt.FontStyle.Style, GraphicsUnit.Pixel))
					{
						PointF point = Grapher.RealToPoint(mt.Points[0]);

						// Width is the screen length of the Points[0] to Points[3] edge and height
						// that of Points[0] to Points[1]. Zone2 below computes the same two values
						// with its local names swapped.
						double dist = Globals.Dist2D(mt.Points[0], mt.Points[3]);
						double dist2 = Globals.Dist2D(mt.Points[0], mt.Points[1]);

						float ox = Grapher.RealToDistX(dist);
						float oy = Grapher.RealToDistY(dist2);

						StringFormat fmt = new StringFormat();
						fmt.Alignment = mt.Alignment;
						fmt.LineAlignment = mt.LineAlignment;
						fmt.FormatFlags = mt.FormatFlags;

						RectangleF rectDst = new RectangleF(point.X, point.Y, ox, oy);

						// Moving the rectangle to the origin keeps only its size, so the text is
						// laid out from the bitmap's top-left corner and not at its screen
						// position.
						rectDst.Offset(-point.X, -point.Y);
						srcBitmap1 = VideoTimeline.Engine.Utils.CreateBitmapImage(mt.Text, font, rectDst, fmt);
					}
				}

				// Zone2
				if ( ppZone2 is MediaImageShape )
				{
					MediaImageShape ms = ppZone2 as MediaImageShape;
					srcBitmap2 = Globals.Preferences.GetImage(ms.ImageName, out bFree2 ) as Bitmap;
				}
				else if (ppZone2 is MediaTextExShape)
				{
					bFree2 = true;
					MediaTextExShape mt = ppZone2 as MediaTextExShape;

					float fHeight = (float)( (mt.FontHeightInPoints * Grapher.CurrentParams.YScale ) );
					float fFontSize = Grapher.PointsToPixelsY(fHeight);

					using (Font font = new Font(mt.FontStyle.Name, fFontSize, mt.FontStyle.Style, GraphicsUnit.Pixel))
					{
						PointF point = Grapher.RealToPoint(mt.Points[0]);

						double dist = Globals.Dist2D(mt.Points[0], mt.Points[1]);
						double dist2 = Globals.Dist2D(mt.Points[0], mt.Points[3]);

						float ox = Grapher.RealToDistX(dist2);
						float oy = Grapher.RealToDistY(dist);

						StringFormat fmt = new StringFormat();
						fmt.Alignment = mt.Alignment;
						fmt.LineAlignment = mt.LineAlignment;
						fmt.FormatFlags = mt.FormatFlags;

						RectangleF rectDst = new RectangleF(point.X, point.Y, ox, oy );
						rectDst.Offset(-point.X, -point.Y);
						srcBitmap2 = VideoTimeline.Engine.Utils.CreateBitmapImage(mt.Text, font, rectDst, fmt);
					}
				}

				// When both bitmaps are missing, the message names only BitmapZone1.
				if ( srcBitmap1 == null || srcBitmap2 == null )
				{
					throw new System.ArgumentException( string.Format( "Shape not found or incorrect type (use only an image or text shape) {0}", srcBitmap1 == null ? this.BitmapZone1 : this.BitmapZone2 ) );
				}

				// The screen size comes from the track source dimensions and is set globally
				// before any zone or action is built.
				VideoTimeline.FlintSharp.Utils.ScreenSize = new SizeF(this.TracksSource.Width, this.TracksSource.Height);
				
				this._Renderer.ParticleShape = this._Shape;

				_emitters.Add(this._emitter);

				_emitters[0].Counter = new Blast(this.ParticleCount);
				// Both colours are passed as unsigned ARGB values and serve as the two bounds for
				// the particles' initial colour.
				_emitters[0].AddInitializer(new ColorInit( (uint)(this.ColorInit1.ToArgb()), (uint)(this.ColorInit2.ToArgb())) );
				_emitters[0].AddInitializer(new VideoTimeline.FlintSharp.Initializers.Lifetime( Lifetime));
				_emitters[0].AddInitializer(new ScaleInit( this.ScaleInitMin, this.ScaleInitMax));

				// The initial zone (zone1)
				PointF pt = (PointF)Grapher.RealToPoint(new PointReal(ppZone1.Bounds.Xmin, ppZone1.Bounds.Ymax));
				// The scale factors map bitmap pixels to screen distance. For example, a zone 400
				// screen units wide built from a 200-pixel-wide bitmap gives ox1 = 2, so each
				// bitmap column covers two units. The shape's Xmin, Ymax corner is the zone
				// origin.
				float ox1 = (float)(Grapher.RealToDistX(ppZone1.Bounds.Width) / srcBitmap1.Width);
				float oy1 = (float)(Grapher.RealToDistY(ppZone1.Bounds.Height) / srcBitmap1.Height);

				_emitters[0].AddInitializer(new Position(new BitmapDataZone(srcBitmap1, pt.X, pt.Y, ox1, oy1)));
				_emitters[0].AddAction(new Age(EaseCategory.Quadratic, EaseType.InOut));

				// The ending zone (zone2)
				pt = (PointF)Grapher.RealToPoint(new PointReal(ppZone2.Bounds.Xmin, ppZone2.Bounds.Ymax));
				ox1 = (float)(Grapher.RealToDistX(ppZone2.Bounds.Width) / srcBitmap2.Width);
				oy1 = (float)(Grapher.RealToDistY(ppZone2.Bounds.Height) / srcBitmap2.Height);
				// The same mapping places the target zone, and TweenToZone moves particles from
				// their start positions toward it.
				_emitters[0].AddAction(new TweenToZone(new BitmapDataZone(srcBitmap2, pt.X, pt.Y, ox1, oy1)));

				_emitters[0].Start();

				if (bFree1)
				{
					srcBitmap1.Dispose();
				}

				if ( bFree2 )
				{
					srcBitmap2.Dispose();
				}

				// This reset makes the first sequential frame after setup advance by zero.
				this._TimeLast = -1;
			}

			base.BeforeStart();
		}

		public override void Update( TimeSpan ts, double position, Graphics graphics )
		{
			// RunningTime is the absolute timeline time in seconds and is set on every call,
			// whichever branch runs.
			VideoTimeline.FlintSharp.Utils.RunningTime = (float)ts.TotalSeconds;

			if (TimelineGlobals.PlayingSequentially)
			{
				float fElapsed = 0.0f;
				if (this._TimeLast >= 0)
				{
					// For example, a previous frame at 2.00 s and this one at 2.04 s advance the
					// emitter by 0.04 s.
					fElapsed = ((float)(ts.TotalSeconds - this._TimeLast));
				}
				this._TimeLast = ts.TotalSeconds;

				for (int i = 0; i < this._emitters.Count; i++)
				{
					// For nice looking animation, make the time on the drawing the ACTUAL video time not the discrete clock time
					this._emitters[i].OnUpdateFrame(fElapsed);
					this._Renderer.OnRenderFrame(Grapher, graphics, this.Grapher.CurrentParams.VisualWindow, this._emitters[i].Particles);
				}
			}
			else
			{
				// Outside sequential play the delta chain is cleared, so resuming playback after a
				// seek starts again from a zero step.
				this._TimeLast = -1;
				for (int i = 0; i < this._emitters.Count; i++)
				{
					float fElapsed = ((float)(ts.TotalSeconds));

					// For nice looking animation, make the time on the drawing the ACTUAL video time not the discrete clock time
					this._emitters[0].RunAhead(fElapsed, (float)this.TracksSource.FrameRate);
					this._Renderer.OnRenderFrame(Grapher, graphics, this.Grapher.CurrentParams.VisualWindow, this._emitters[i].Particles);
				}
			}

			// The base update runs only after the particles have been drawn.
			base.Update( ts, position, graphics );
		}
	}
}
