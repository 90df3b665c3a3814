/*
 * Renders a water-ripple effect on the layer image, with drops placed along an animation path.
 * BeforeStart must run before Update: it loads the path once, sums its length and sizes a
 * two-buffer wave grid from the bitmap. Each Update clears the grid and replays the simulation in
 * 100 ms steps up to t, dropping at each path vertex passed. It then draws displaced pixels over
 * the image. Scale, Radius, WaterDropHeight and MoveAlongPathDuration are persisted after the base
 * data.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Xml.Serialization;
using Lorbefen.MediaGis.Core;

using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.EventsDef
{
    public class EventWaterDrops : EventBase
    {
        private Bitmap _bmp;
        /// <summary>
        /// Wave heights indexed [x, y, buffer]. Buffer _ActiveBuffer holds the current state and
        /// the other the previous one; ProcessWaves overwrites the previous one and swaps.
        /// </summary>
        Int16[, ,] _Waves;
        int _WaveWidth;
        int _WaveHeight;
        int _ActiveBuffer;
        bool _WeHaveWaves = false;
        private int _BmpHeight;
        private int _BmpWidth;
        byte[] _BmpBytes;
        BitmapData _BmpBitmapData;
        private double _MoveAlongPathDuration = 1000;
        /// <summary>
        /// Right shift applied to the bitmap size to get the wave grid. For example, 640x480 with
        /// Scale 1 gives a 320x240 grid.
        /// </summary>
        private int _Scale = 1;
        private int _Radius = 20;
        private int _WaterDropHeight = 200;
        private double _PathLen;
        /// <summary>
        /// Set once the path is loaded, so later BeforeStart calls reuse _MyPath and _PathLen.
        /// </summary>
        private bool _ReadDone;


        List<PointReal> _MyPath = new List<PointReal>();
        private TimeSpan _AlongPathTotalTime;

        public EventWaterDrops(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Water Effect";
        }

         
        


        public double MoveAlongPathDuration
        {
            get { return _MoveAlongPathDuration; }
            set { _MoveAlongPathDuration = value; }
        }

        public int Scale
        {
            get { return _Scale; }
            set { _Scale = value; }
        }

        public int Radius
        {
            get { return _Radius; }
            set { _Radius = value; }
        }

        public int WaterDropHeight
        {
            get { return _WaterDropHeight; }
            set { _WaterDropHeight = value; }
        }


        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);

            //Version
            Int16 version = reader.ReadInt16();
 
            // The read order must match SaveToStream: Scale, Radius, WaterDropHeight, then the
            // duration.
            this._Scale = reader.ReadInt32();
            this._Radius = reader.ReadInt32();
            this._WaterDropHeight = reader.ReadInt32();
            this._MoveAlongPathDuration = reader.ReadDouble();

        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);

            //Version
            Int16 version = 100;
            writer.Write(version);
             
            writer.Write(this._Scale);
            writer.Write(this._Radius);
            writer.Write(this._WaterDropHeight);
            writer.Write(this._MoveAlongPathDuration);

        }

        public override void BeforeStart()
        {
            if (!_ReadDone)
            {

                BaseShape shape = Layer.LoadShape(Oid);
                // Only an animation path shape is accepted; anything else or a missing shape
                // throws.
                if (shape == null || !(shape is MediaAnimationPathShape))
                    throw new ArgumentException(string.Format("Shape not found or incorrect type (use only an animation path) {0}.{1}",this.Layer.Name,this.Oid ));

                _ReadDone = true;


                _MyPath.Clear();
                _PathLen = 0;

                int nPts = shape.Points.Count;

                for (int cpt = 0; cpt < nPts; cpt++)
                {
                    _MyPath.Add(new PointReal(shape.Points[cpt].X, shape.Points[cpt].Y));
                }

                // The path length is the sum of segment lengths. For example, (0,0), (3,4), (3,10)
                // gives 5 + 6 = 11.
                for (int cpt = 1; cpt < _MyPath.Count; cpt++)
                {
                    double d = Globals.Dist2D(_MyPath[cpt - 1], _MyPath[cpt]);
                    _PathLen += d;
                }
            }


            // The grid is rebuilt on every start from the current image size.
            _WeHaveWaves = false;
            _bmp = Image as Bitmap;
            _BmpHeight = _bmp.Height;
            _BmpWidth = _bmp.Width;
            _WaveWidth = _BmpWidth >> _Scale;
            _WaveHeight = _BmpHeight >> _Scale;
            _Waves = new Int16[_WaveWidth, _WaveHeight, 2];


            // This works out to MoveAlongPathDuration milliseconds, the time the easing needs to
            // reach the path end.
            var endtime = this.StartOn.Add(TimeSpan.FromMilliseconds( _MoveAlongPathDuration));
            this._AlongPathTotalTime = endtime.Subtract(this.StartOn);

            base.BeforeStart();

        }


        /// <summary>
        /// Writes a cosine bump into the active buffer: height at the centre, 0 at half the radius
        /// and about -height near the rim. Only cells with distance below Radius change. Cells off
        /// the grid or on its last row or column are skipped.
        /// </summary>
        private void PutDrop(int x, int y, int height)
        {
            _WeHaveWaves = true;
            int rad = _Radius;

            for (int i = -rad; i <= rad; i++)
                for (int j = -rad; j <= rad; j++)
                    if (x + i >= 0 && x + i < _WaveWidth - 1 && y + j >= 0 && y + j < _WaveHeight - 1)
                    {
                        double d = Math.Sqrt(i * i + j * j);
                        if (d < rad)
                        {
                            _Waves[x + i, y + j, _ActiveBuffer] = (Int16)(Math.Cos(d * Math.PI / rad) * height);
                        }
                    }
        }

        /// <summary>
        /// One ripple step. Each interior cell becomes the sum of its eight neighbours shifted
        /// right by 2, minus its previous value, then damped by 1/16. For example, neighbours all
        /// 16 and previous 0 give 32, damped to 30. Edge cells are never written.
        /// </summary>
        private void ProcessWaves()
        {
            int newBuffer = _ActiveBuffer == 0 ? 1 : 0;
            bool weHaveWaves = false;
            for (int j = 1; j < _WaveWidth - 1; j++)
            {
                for (int k = 1; k < _WaveHeight - 1; k++)
                {
                    _Waves[j, k, newBuffer] = (Int16)((((_Waves[j - 1, k - 1, _ActiveBuffer] + _Waves[j, k - 1, _ActiveBuffer] + _Waves[j + 1, k - 1, _ActiveBuffer] + _Waves[j - 1, k, _ActiveBuffer] + _Waves[j + 1, k, _ActiveBuffer] + _Waves[j - 1, k + 1, _ActiveBuffer] + _Waves[j, k + 1, _ActiveBuffer] + _Waves[j + 1, k + 1, _ActiveBuffer]) >> 2) - _Waves[j, k, newBuffer]));
                    if (_Waves[j, k, newBuffer] != 0)
                    {
                        _Waves[j, k, newBuffer] -= (Int16)(_Waves[j, k, newBuffer] >> 4);
                        weHaveWaves = true;
                    }
                }
            }
            // The flag reports whether any interior cell in the new state is nonzero.
            _WeHaveWaves = weHaveWaves;
            _ActiveBuffer = newBuffer;
        }





        /// <summary>
        /// Generell animation call
        /// </summary>
        /// <param name="t">Timespan on playback position</param>
        /// <param name="position">Playback position in project timeline</param>
        public override void Update(TimeSpan t, double position, Graphics graphics)
        {

            double positionOnPath, d;
            double yr, xr;
            PointReal p1 = PointReal.Empty, p2 = PointReal.Empty;
            List<PointReal> mp = new List<PointReal>();
           

                    // pos comes from the easing while t is within the path time and is 1
                    // afterwards. It is capped at 1 when scaled to a distance along the path.
                    double pos = t <= this._AlongPathTotalTime
                        ? MediaGlobals.GetPositionFromTransition(this.EasingFunction, t.TotalMilliseconds, From, FromToDelta, this._AlongPathTotalTime.TotalMilliseconds)
                        : 1.0;
                    positionOnPath = this._PathLen * Math.Min(1.0, pos);


                    double components, fullComp;
                    int segmentIndex, lastPointIndex;

                     
                    
                    // At distance zero only the first vertex is used.
                    if (positionOnPath == 0)
                    { 
                        xr = _MyPath[0].X;
                        yr = _MyPath[0].Y;
                        mp.Add(_MyPath[0]);
                    }
                    else
                    {

                        // Walks the segments until the one containing positionOnPath. fullComp
                        // ends as the length before that segment and segmentIndex as its start index.
                        lastPointIndex = _MyPath.Count - 1;
                        components = Lorbefen.MediaGis.Core.Globals.Dist2D(_MyPath[0], _MyPath[0 + 1]);
                        fullComp = 0;
                        segmentIndex = (components >= positionOnPath ? 0 : 1);
                         
                        // For example, with segments of 5 and 6 and positionOnPath 8, segmentIndex
                        // becomes 1 and fullComp 5, so the point lies 3 into the second segment.
                        if (fullComp + components < positionOnPath)
                        {
                            while (true)
                            {
                                if ((segmentIndex >= lastPointIndex))
                                {
                                    break;
                                }
                                fullComp += components;
                                components = Lorbefen.MediaGis.Core.Globals.Dist2D(_MyPath[segmentIndex], _MyPath[segmentIndex + 1]);
                                if ((fullComp + components >= positionOnPath))
                                {
                                    break;
                                }
                                segmentIndex += 1;
                            }
                        }
                
                        p1 = _MyPath[segmentIndex];
                        p2 = _MyPath[segmentIndex + 1];

                        xr = p1.X;
                        yr = p1.Y;

                        // Vertical and horizontal segments move along one coordinate directly. For
                        // example, p1 (0,0), p2 (0,10), fullComp 5 and positionOnPath 8 give yr =
                        // 3.
                        if (p1.X == p2.X)
                        {
                            if (p1.Y < p2.Y)
                                yr = yr + positionOnPath - fullComp;
                            else yr = yr - positionOnPath + fullComp;
                        }
                        else if (p1.Y == p2.Y)
                        {
                            if (p1.X < p2.X)
                                xr = xr + positionOnPath - fullComp;
                            else xr = xr - positionOnPath + fullComp;
                        }
                        else
                        {
                            // following lines fail when the line is horizontal or vertical because the arc cosinus is of 0 or 1
                            d = Lorbefen.MediaGis.Core.Globals.Angle2D(p1, p2);
                            xr = xr + (positionOnPath - fullComp) * Math.Cos(d);
                            yr = yr + (positionOnPath - fullComp) * Math.Sin(d);
                        }

                        // mp collects vertices 0 through the end of the current segment; these are
                        // the drop sites replayed below.
                        for (int d2 = 0; d2 <= segmentIndex + 1; d2++)
                        {
                            mp.Add(_MyPath[d2]);
                        }
                    }

            // stepCount is the number of 100 ms simulation steps up to t. For example, t =
            // 2.34 s gives 23 steps.
            int stepCount = (int)Math.Round(t.TotalMilliseconds / 100);

            // Drop positions are converted to screen points and scaled to grid cells. For example,
            // x 320 in a 640-wide bitmap with a 320-wide grid gives cell 160.
            var ptr = new Rectangle(0, 0, _BmpWidth, _BmpHeight);
            var ptp = Grapher.RealToPoint(mp[0]);
            int rx = (int)((double)ptp.X / (double)ptr.Width * _WaveWidth);
            int ry = (int)((double)ptp.Y / (double)ptr.Height * _WaveHeight);
            // Clearing both buffers and replaying from the start makes the result depend only on
            // t, not on frames drawn before.
            Array.Clear(_Waves, 0, _Waves.Length);
            PutDrop(rx, ry, _WaterDropHeight);


            int cptpath = 0;
            ProcessWaves();

            double componenti = 0;

            // Each step uses the eased distance at cpt * 100 ms. Once that passes the end of the
            // next mp segment, a drop is placed at that segment's end vertex; at most one vertex
            // is added per step.
            for (int cpt = 0; cpt < stepCount; cpt++)
            {
                var tt = TimeSpan.FromMilliseconds(cpt * 100);
                pos = MediaGlobals.GetPositionFromTransition(this.EasingFunction, tt.TotalMilliseconds, From, FromToDelta, this._AlongPathTotalTime.TotalMilliseconds);
                positionOnPath = _PathLen * pos;

                if (positionOnPath <= _PathLen && cptpath + 1 < mp.Count && positionOnPath > componenti + Lorbefen.MediaGis.Core.Globals.Dist2D(mp[cptpath], mp[cptpath + 1]))
                {
                    ptp = Grapher.RealToPoint(mp[cptpath + 1]);
                    rx = (int)((double)ptp.X / (double)ptr.Width * _WaveWidth);
                    ry = (int)((double)ptp.Y / (double)ptr.Height * _WaveHeight);
                    PutDrop(rx, ry, _WaterDropHeight);

                    componenti += Lorbefen.MediaGis.Core.Globals.Dist2D(mp[cptpath], mp[cptpath + 1]);
                    cptpath++;
                }

                ProcessWaves();
            }


            // In 32bpp data, rows have no padding, so pixel (x, y) starts at byte (x + y * width)
            // * 4.
            _BmpBitmapData = _bmp.LockBits(new Rectangle(0, 0, _BmpWidth, _BmpHeight), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            _BmpBytes = new byte[_BmpWidth * _BmpHeight * 4];
            Marshal.Copy(_BmpBitmapData.Scan0, _BmpBytes, 0, _BmpWidth * _BmpHeight * 4);

            // This records whether the source was already unlocked inside the branch, so finally
            // unlocks it exactly once.
            bool unlocked = false;

            try
            {

                // enter only when there are waves somewhere in the buffer
                if (_WeHaveWaves)
                {
                    int sh;
                    int sw;
                    int a;

                    // newBmp starts fully transparent, so pixels left unwritten leave the original
                    // image visible when it is drawn over it.
                    using (Bitmap newBmp = new Bitmap(_BmpWidth, _BmpHeight, PixelFormat.Format32bppArgb))
                    {
                        BitmapData bitMapData = newBmp.LockBits(new Rectangle(0, 0, _BmpWidth, _BmpHeight), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                        byte[] bytes = new byte[_BmpWidth * _BmpHeight * 4];
                        Marshal.Copy(bitMapData.Scan0, bytes, 0, _BmpWidth * _BmpHeight * 4);

                        for (int j = 1; j < _BmpWidth - 1; j++)
                        {
                            for (int k = 1; k < _BmpHeight - 1; k++)
                            {
                                // Each pixel maps to a wave cell clamped to 1.._WaveWidth-2 and
                                // 1.._WaveHeight-2, so all four neighbours exist.
                                int w1 = j >> _Scale;
                                int w2 = k >> _Scale;
                                if (w1 <= 0) w1 = 1;
                                if (w2 <= 0) w2 = 1;
                                if (w1 >= _WaveWidth - 1) w1 = _WaveWidth - 2;
                                if (w2 >= _WaveHeight - 1) w2 = _WaveHeight - 2;

                                // The slopes, divided by 8, become pixel offsets. For example, a
                                // left neighbour of 80 and a right one of 0 give sh = 10, sampling
                                // 10 pixels to the right.
                                sh = (_Waves[w1 - 1, w2, _ActiveBuffer] - _Waves[w1 + 1, w2, _ActiveBuffer]) >> 3;
                                sw = (_Waves[w1, w2 - 1, _ActiveBuffer] - _Waves[w1, w2 + 1, _ActiveBuffer]) >> 3;

                                if (sh != 0 || sw != 0)
                                {
                                    // The offsets are clamped so the sampled pixel stays inside
                                    // the bitmap.
                                    if (j + sh >= _BmpWidth - 1) sh = _BmpWidth - j - 1;
                                    if (k + sw >= _BmpHeight - 1) sw = _BmpHeight - k - 1;
                                    if (j + sh < 0) sh = -j;
                                    if (k + sw < 0) sw = -k;

                                    // Alpha comes from WaterDropHeight minus the horizontal slope,
                                    // kept within byte range.
                                    a = _WaterDropHeight - sh;
                                    if (a < 0) a = 0;
                                    if (a > 255) a = 255 - 1;

                                    // Blue, green and red are copied from the displaced source
                                    // pixel, and alpha is set to a.
                                    bytes[(j + k * _BmpWidth) * 4] = _BmpBytes[(j + sh + (k + sw) * _BmpWidth) * 4];
                                    bytes[(j + k * _BmpWidth) * 4 + 1] = _BmpBytes[(j + sh + (k + sw) * _BmpWidth) * 4 + 1];
                                    bytes[(j + k * _BmpWidth) * 4 + 2] = _BmpBytes[(j + sh + (k + sw) * _BmpWidth) * 4 + 2];
                                    bytes[(j + k * _BmpWidth) * 4 + 3] = (byte)a;

                                }
                            }
                        }

                        Marshal.Copy(bytes, 0, bitMapData.Scan0, _BmpWidth * _BmpHeight * 4);

                        newBmp.UnlockBits(bitMapData);

                        // The source must be unlocked before Graphics.FromImage can draw on it.
                        _bmp.UnlockBits(_BmpBitmapData);
                        unlocked = true;

                        using (Graphics ng = Graphics.FromImage(_bmp))
                        {
                            ng.DrawImageUnscaled(newBmp, new Point(0, 0));
                        }
                    } //using
                } //if

            }
            finally
            {
                if (!unlocked) _bmp.UnlockBits(_BmpBitmapData);
            }


            // The base update runs after the image has been rewritten.
            base.Update(t, position, graphics);

        }

        
    }
}
