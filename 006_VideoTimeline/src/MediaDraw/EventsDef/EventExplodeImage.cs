/*
 * Breaks an image shape into square particles that fly out from the centre of one guide shape and
 * are removed once they enter a second guide area. Particle size, power, expansion rate and the
 * two guide names are saved and loaded as a versioned binary record. BeforeStart looks up both
 * guides once and stores them in screen coordinates. Update then builds particles from the image,
 * hides the source shape, advances the emitters by the elapsed time and draws every particle.
 * BeforeStart must run first, because Update reads the origin point and death-zone rectangle it
 * stores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using VideoTimeline.Engine;
using VideoTimeline.FlintSharp.Actions;
using VideoTimeline.FlintSharp.Particles;
using VideoTimeline.FlintSharp.Zones;
using VideoTimeline.MediaDraw.Shapes;
using Lorbefen.MediaGis.Core;
using VideoTimeline.FlintSharp.Emitters;


namespace VideoTimeline.MediaDraw.EventsDef
{
    public class EventExplodeImage : EventBase
    {
        /// <summary>
        /// Names of guide shapes, resolved with FindShapeByName in BeforeStart; loading sets them
        /// to empty when the stream has no string.
        /// </summary>
        string _OriginAreaGuide;
        string _DeathZoneAreaGuide;

        /// <summary>
        /// Defaults for events built in code; LoadFromStream overwrites all three.
        /// </summary>
        int _ParticleSize = 16;
        float _Power = 4.0f;
        float _ExpansionRate = 200.0f;


        public EventExplodeImage(Layer layer, int oid)
            : base(layer, oid) 
        {
        }


        protected override string GetDescription()
        {
            return "Explode Image";
        }


        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);

            // SaveToStream writes version 101; a record at version 100 or lower ends after the
            // three numbers and leaves both guide names unchanged.
            short newVersion = reader.ReadInt16();
            _ParticleSize = reader.ReadInt32();
            _Power = reader.ReadSingle();
            _ExpansionRate = reader.ReadSingle();

            if (newVersion > 100)
            {
                // A flag byte comes before each name, in the same order SaveToStream writes them;
                // zero means no string follows.
                _OriginAreaGuide = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
                _DeathZoneAreaGuide = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            }
        }


        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);

            // Must stay above 100 so that LoadFromStream reads the guide names back.
            short newVersion = 101;
            writer.Write(newVersion);
            writer.Write(_ParticleSize);
            writer.Write(_Power);
            writer.Write(_ExpansionRate);

            {
                byte flag;
                
                // Null and empty names both write flag 0 and no string, so both load back as
                // empty.
                flag = !string.IsNullOrEmpty(_OriginAreaGuide) ? (byte)1 : (byte)0;
                writer.Write(flag);
                if (flag != 0)
                {
                    writer.Write(this._OriginAreaGuide);
                }
                
                flag = !string.IsNullOrEmpty(_DeathZoneAreaGuide) ? (byte)1 : (byte)0;
                writer.Write(flag);
                if (flag != 0)
                {
                    writer.Write(this._DeathZoneAreaGuide);
                }
            }
        }


        public string OriginAreaGuide
        {
            get { return _OriginAreaGuide; }
            set { _OriginAreaGuide = value; }
        }


        public string DeathZoneAreaGuide
        {
            get { return _DeathZoneAreaGuide; }
            set { _DeathZoneAreaGuide = value; }
        }


        public int ParticleSize
        {
            get { return _ParticleSize; }
            set
            {
                _ParticleSize = value;
            }
        }


        public float Power
        {
            get { return _Power; }
            set
            {
                _Power = value;
            }
        }


        public float ExpansionRate
        {
            get { return _ExpansionRate; }
            set
            {
                _ExpansionRate = value;
            }
        }


        /// <summary>
        /// Set on the first BeforeStart so the guide lookups and shape check run only once per
        /// instance.
        /// </summary>
        bool _Setup = false;
        /// <summary>
        /// Holds the source shape's visibility from just before Update hides it.
        /// </summary>
        bool _WasVisible = false;
        int _ImageOffsetX;
        int _ImageOffsetY;
        int _ImageWidth;
        int _ImageHeight;
        Rectangle _DeathZone;

        Point _Origin;


        public override void BeforeStart()
        {
            BaseShape u = Layer.LoadShape(this.Oid);

            if (!_Setup)
            {
                _Setup = true;

                // Validate shape
                if (u == null || !(u is MediaImageShape))
                {
                    throw new ArgumentException(
                        string.Format("Shape not found or shape is not an image {0}.{1}",
                        Layer.Name,
                        Oid));
                }

                Layer l;
                int s;
                // The search runs over the whole data source, not only this layer; the layer and
                // index it returns are ignored.
                BaseShape origin = Layer.Layers.DataSource.FindShapeByName(OriginAreaGuide, out l, out s);
                if (origin == null)
                {
                    throw new ArgumentException("Origin Area guide shape not found !", OriginAreaGuide);
                }

                // The first two points of the origin guide are taken as opposite corners, and only
                // the centre of that rectangle is kept, as a screen point.
                RectReal originReal = new RectReal(origin.Points[0], origin.Points[1]);
                _Origin = Grapher.RealToPoint(originReal.Center);

                BaseShape deathZone = Layer.Layers.DataSource.FindShapeByName(DeathZoneAreaGuide, out l, out s);
                if (deathZone == null)
                {
                    throw new ArgumentException("Death Zone Area guide shape not found !", DeathZoneAreaGuide);
                }

                // Unlike the origin, the death zone keeps the guide's full bounds, converted to a
                // screen rectangle.
                _DeathZone = Grapher.RealToRect(deathZone.Bounds);
            }

            base.BeforeStart();
        }

        Emitter _emitter = new Emitter();
        List<Emitter> _emitters = new List<Emitter>();


        public override void Update(TimeSpan ts, double position, Graphics graphics)
        {
            _emitters.Add(_emitter);

            // Move particles into their current Space
            _emitter.AddAction(new DeathZone(new RectangleZone(_DeathZone.Left, _DeathZone.Top, _DeathZone.Left + _DeathZone.Width, _DeathZone.Top + _DeathZone.Height), true));
            // The zone's right and bottom edges come from left plus width and top plus height, so
            // Left 10 and Width 50 give a right edge at 60.
            _emitter.AddAction(new Move());
            _emitter.AddAction(new Scale (1f, 0.1f));

            BaseShape u = Layer.LoadShape(this.Oid);

            _ImageWidth = (int)u.Bounds.Width;
            _ImageHeight = (int)u.Bounds.Height;
            // Bounds are cut to whole numbers before Xmin and Ymax are turned into the screen
            // point where the particle grid starts.
            _ImageOffsetX = (int)u.Bounds.Xmin;
            _ImageOffsetY = (int)u.Bounds.Ymax;

            PointF distancedImageOffset = Grapher.RealToPoint(new PointReal(_ImageOffsetX, _ImageOffsetY));
            // The explosion centre is the origin point that BeforeStart stored.
            Explosion explosion = new Explosion(_Power, _Origin.X, _Origin.Y, _ExpansionRate);
            _emitter.AddAction(explosion);

            {
                bool shouldDispose;
                // The disposal flag from GetImage decides whether the finally block disposes the
                // image after use.
                Image originalImage = Globals.Preferences.GetImage(((MediaImageShape)u).ImageName, out shouldDispose);

                try
                {
                    // The image is redrawn at the shape's size, so the particle grid covers the
                    // shape as it appears rather than the image file at its own size.
                    using (Bitmap helper = new Bitmap(_ImageWidth, _ImageHeight))
                    {
                        using (Graphics g = Graphics.FromImage(helper))
                        {
                            g.DrawImage(originalImage, new Rectangle(0, 0, _ImageWidth, _ImageHeight), new Rectangle(0, 0, originalImage.Width, originalImage.Height), GraphicsUnit.Pixel);
                        }

                        // Particles are cut from the resized bitmap, _ParticleSize pixels per
                        // side, and placed relative to the screen offset.
                        ParticleUtils.CreateRectangleParticlesFromBitmapData(
                            _emitter,
                            helper,
                            _ParticleSize,
                            (int)distancedImageOffset.X,
                            (int)distancedImageOffset.Y
                            );

                        _emitter.Start();

                        // The shape's visibility is saved, and if it was visible the hidden state
                        // is written back to the layer, so only the particles show.
                        _WasVisible = ((IMediaShape)u).Visible;

                        if (_WasVisible)
                        {
                            ((IMediaShape)u).Visible = false;
                            Layer.UpdateShape(Oid, u);
                        }
                    }
                }
                finally
                {
                    // The image is disposed only when GetImage reported that the caller owns it.
                    if (shouldDispose)
                    {
                        originalImage.Dispose();
                    }
                }
            }

            // update emitters
            for (int i = 0; i < _emitters.Count; i++)
            {
                // Each emitter is advanced by the elapsed seconds at the timeline frame rate
                // before it is drawn.
                _emitters[i].RunAhead((float)ts.TotalSeconds, (float)TracksSource.FrameRate);

                foreach (Particle particle in _emitters[i].Particles)
                {
                    float pX = particle.X;
                    float pY = particle.Y;
                    // Every particle is drawn at the same size, _ParticleSize converted to screen
                    // distance and rounded, whatever its image size.
                    float pW = (float)Math.Round(Grapher.RealToDistX(_ParticleSize));
                    float pH = (float)Math.Round(Grapher.RealToDistY(_ParticleSize));

                    graphics.DrawImage(particle.Image, new RectangleF(pX, pY, pW, pH), new RectangleF(0, 0, particle.Image.Width, particle.Image.Height), GraphicsUnit.Pixel);
                }
            }

            // In sequential playback only the images of live particles are disposed; otherwise
            // every particle image is disposed.
            if (TimelineGlobals.PlayingSequentially)
            {
                foreach (Particle particle in _emitter.Particles)
                {
                    if (particle.Image != null && !particle.IsDead)
                    {
                        particle.Image.Dispose();
                    }
                }
            }
            else
            {
                foreach (Particle particle in _emitter.Particles)
                {
                    if (particle.Image != null)
                    {
                        particle.Image.Dispose();
                    }
                }
            }

            // The base update runs only after all particles have been drawn.
            base.Update(ts, position, graphics);
        }
    }
}
