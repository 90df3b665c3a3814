/*
 * Lets the user move one track item by picking two points. The item is loaded by its id, the first
 * left click fixes the base point, and mouse moves then preview the item shifted by the offset
 * from that base to the snapped cursor. The second left click applies that shift, refreshes the
 * item's bounds, writes it back to the track and ends the action. Escape ends it without writing
 * anything back. Init must run before any input, since it loads the item, builds the rubber line
 * and attaches every handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;

namespace VideoTimeline.CommanderCore
{
    public partial class TrackAddItemAction : TrackAction
    {
        private Track _Track;
        private int _Oid;
        private TrackItem _TrackItem;

        /// <summary>
        /// Two-point rubber line from the base point to the current point. Both ends start Invalid,
        /// so nothing is drawn until a point is set.
        /// </summary>
        private PolylineTrackItem _Line;

        /// <summary>
        /// Index of the line point the cursor currently drives: 0 before the first click, 1 after
        /// it.
        /// </summary>
        private int _CurrentIndex;

        #region Initialization
        public TrackAddItemAction()
        {
            InitializeComponent();
        }
        public TrackAddItemAction(System.ComponentModel.IContainer container)
        {
            // Registers the action with the container so the container disposes it.
            container.Add(this);
            InitializeComponent();
        }        
        public void Init(Track track, int oid)
        {
            _Track = track;
            _Oid = oid;
            _TrackItem = track.LoadTrackItem(_Oid); 
                        
            this.MouseDrawElements = Lorbefen.MediaGis.Core.MouseDrawElements.Both;
            _Line = new PolylineTrackItem
                (
                new PointReal[] { PointReal.Invalid, PointReal.Invalid } 
                );

            this.MouseDown += TrackAddItemAction_MouseDown;
            this.MouseMove += TrackAddItemAction_MouseMove;
            this.Paint += TrackAddItemAction_Paint;
            this.KeyPress += TrackAddItemAction_KeyPress;
            this.Initialize += TrackAddItemAction_Initialize;
        }
        /// <summary>
        /// Queues the rubber line once its base point is set. From Paint it uses the control that
        /// raised the event; otherwise it uses the commander's track control.
        /// </summary>
        private void DrawRubberLine(Object sender)
        {
            if (_Line.Points[0].IsInvalid())
                return;

            if (sender == null)
            {
                Commander.TrackControl.Add2RubberList(_Line);
                return;
            }
            TrackControl trackControl = sender as TrackControl;
            trackControl.Add2RubberList(_Line);
        }
        /// <summary>
        /// Builds a translation from the line's offset; for example, base (10,5) and current
        /// (30,20) give dx=20, dy=15. With false, the item only carries the matrix and is queued as
        /// a preview. With true, the translation is baked into the item, its bounds are refreshed
        /// and it is stored back under _Oid.
        /// </summary>
        private void DrawSelectionRubberBanding(bool applyTransform)
        {
            double dx = _Line.Points[1].X - _Line.Points[0].X;
            double dy = _Line.Points[1].Y - _Line.Points[0].Y;
            MatrixReal matrix = Globals.Translate2D(dx, dy);
            if (!applyTransform)
            {
                _TrackItem.TransformMatrix = matrix;
                List<TrackItem> listTrackItem = new List<TrackItem> { _TrackItem };
                Commander.TrackControl.Add2RubberList(listTrackItem);
            }
            else
            {
                _TrackItem.TransformMatrix = matrix;
                _TrackItem.ApplyTransform();
                _TrackItem.UpdateBounds();
                _Track.UpdateTrackItem(_Oid, _TrackItem);
            }
        }
        #endregion Initialization

        #region Methods
        /// <summary>
        /// Pt is passed by ref, so the caller continues with the orthogonally adjusted point.
        /// </summary>
        private void SetCurrentPoint(ref PointReal Pt, bool Orto)
        {
            if (Orto && _CurrentIndex > 0)
            {
                //change orto to angular then revert back in xy
                Pt = Globals.ChangeToOrtogonal(_Line.Points[_CurrentIndex - 1], Pt);
            }
            // Grows the point list so the current index is always addressable.
            if (_CurrentIndex > _Line.Points.Count - 1)
            {
                _Line.Points.SetCount(_CurrentIndex + 1);
            }
            _Line.Points[_CurrentIndex] = Pt;
            // Later points follow Pt, so the trailing end of the line tracks the cursor.
            for (int i = _CurrentIndex + 1; i < _Line.Points.Count; i++)
            {
                _Line.Points[i] = Pt;
            }
        }
        #endregion Methods        

        #region event handlers
        private void TrackAddItemAction_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == 0) return;            
            SnapType snappedToType;
            PointReal pointSource, pointTarget;
            PointReal pt = Commander.GetSnappedPoint
                (out snappedToType, out pointSource, out pointTarget);
            SetCurrentPoint(ref pt, Commander.UseOrto);
            // First click: both ends collapse onto the picked point, and the second point becomes
            // the moving end.
            if (_CurrentIndex == 0)
            {
                _Line.Points[0] = pt;
                _Line.Points[1] = pt;
                _CurrentIndex++;
                this.DrawRubberLine(null);
                return;
            }
            // Second click commits the move and ends the action.
            _Line.Points[1] = pt;
            DrawRubberLine(null);
            DrawSelectionRubberBanding(true);
            Commander.TrackControl.Repaint();
            this.Finished = true;
        }
        private void TrackAddItemAction_MouseMove(object sender, MouseEventArgs e)
        {
            double dx, dy;

            SnapType snappedToType;
            PointReal pointSource, pointTarget;
            PointReal pt = Commander.GetSnappedPoint
                (out snappedToType, out pointSource, out pointTarget);
            SetCurrentPoint(ref pt, Commander.UseOrto);
            DrawRubberLine(null);
            // The moved item is previewed only once a base point exists.
            if (_CurrentIndex > 0)
                DrawSelectionRubberBanding(false);

            //display messages    
            dx = _Line.Points[1].X - _Line.Points[0].X;
            dy = _Line.Points[1].Y - _Line.Points[0].Y;
            double dist = dx;
            double angleRad = dy;
            // With NumDecimals 2 this becomes "N2", so an offset of 20 shows as dx=20.00.
            string sFormatExpr = "N" + Globals.Preferences.NumDecimals;
            // dist carries dx and angleRad carries dy; the third value is the line's angle
            // converted from radians to degrees.
            Commander.StatusMessage = 
                String.Format("dx={0:" + sFormatExpr + 
                "}, dy={1:" + sFormatExpr + "},<{2:" + sFormatExpr +
                "}", dist, angleRad, Globals.Angle2D(_Line.Points[0], _Line.Points[1]) * 180 / Math.PI);
        }
        private void TrackAddItemAction_Paint(object sender, PaintEventArgs e)
        {
            if (_Line != null)
            {
                DrawRubberLine(sender);
                DrawSelectionRubberBanding(false);
            }
        }
        private void TrackAddItemAction_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape ends the action without applying the translation or updating the track.
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
                this.Finished = true;
        }
        private void TrackAddItemAction_Initialize(object sender, EventArgs e)
        {
            this.Caption = "Move track item to final position :";
            // Tells the commander that this action expects two points.
            this.ExpectedDataType = InputType.TwoPoints;
        }
        #endregion event handlers
    }
}
