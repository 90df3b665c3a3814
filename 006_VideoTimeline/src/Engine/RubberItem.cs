/*
 * Draws a single track item as an overlay. It can optionally recolour the item and add its control
 * points. The colour defaults to Color.Empty, which means keep the item's own pen. When a colour
 * is set and the item has a pen style, that pen is recoloured and the item drawn in Edit mode.
 * Otherwise it is drawn in RubberDraw mode. Control-point drawing takes its numbering flag and
 * colours from the global preferences. Nothing is drawn when the item is not visible in the view
 * area.
 */
using Lorbefen.MediaGis.Core;
using System.Drawing;
using VideoTimeline.TrackItems;

namespace VideoTimeline.Engine
{
    public class RubberItem : IRubberDraw 
    {
        /// <summary>
        /// Color.Empty is the marker for no colour override; any other value replaces the item's
        /// pen colour when drawing.
        /// </summary>
        private Color _Color = Color.Empty;
        private bool _ShowControlPoints;
        private bool _ShowTransformPoints;
        private bool _ShowDisabledControlPoints;
        private TrackItem _TrackItem;

        #region public Color
        public Color Color
        {
            get
            {
                return _Color;
            }
            set
            {
                _Color = value;
            }
        }
        #endregion

        #region public bool ShowControlPoints
        public bool ShowControlPoints
        {
            get
            {
                return _ShowControlPoints;
            }
            set
            {
                _ShowControlPoints = value;
            }
        }
        #endregion

        #region public bool ShowTransformPoints
        public bool ShowTransformPoints
        {
            get
            {
                return _ShowTransformPoints;
            }
            set
            {
                _ShowTransformPoints = value;
            }
        }
        #endregion

        #region public bool ShowDisabledControlPoints
        public bool ShowDisabledControlPoints
        {
            get
            {
                return _ShowDisabledControlPoints;
            }
            set
            {
                _ShowDisabledControlPoints = value;
            }
        }
        #endregion

        #region public TrackItem TrackItem
        public TrackItem TrackItem
        {
            get
            {
                return _TrackItem;
            }
            set
            {
                _TrackItem = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The parameter order differs from the assignment order: showDisabledControlPoints comes
        /// first in both constructors.
        /// </summary>
        public RubberItem(TrackItem item, bool showDisabledControlPoints, bool showControlPoints, bool showTransformPoints)
        {
            _TrackItem = item;
            _ShowControlPoints = showControlPoints;
            _ShowTransformPoints = showTransformPoints;
            _ShowDisabledControlPoints = showDisabledControlPoints;
        }

        public RubberItem(TrackItem item, Color color, bool showDisabledControlPoints, bool showControlPoints, bool showTransformPoints)
        {
            _TrackItem = item;
            _Color = color;
            _ShowControlPoints = showControlPoints;
            _ShowTransformPoints = showTransformPoints;
            _ShowDisabledControlPoints = showDisabledControlPoints;
        }
        #endregion

        #region public void RubberDraw
        public void RubberDraw(Grapher grapher, Graphics graphics, RectReal viewArea)
        {
            
            // Checked before anything else, so an item outside the view draws neither its shape
            // nor its control points.
            if (!_TrackItem.IsVisibleInRect(viewArea))
            {
                return;
            }
           
            // Both conditions are needed; with an override colour but a null PenStyle the item
            // falls back to RubberDraw mode.
            if (_Color != Color.Empty && _TrackItem.PenStyle != null)
            {
                // This sets the item's own PenStyle colour, so the change stays on the item after
                // the draw.
                _TrackItem.PenStyle.Color = _Color;
                _TrackItem.Draw(null, grapher, graphics, viewArea, ShapeDrawMode.Edit);
            }
            else
            {
                _TrackItem.Draw(null, grapher, graphics, viewArea, ShapeDrawMode.RubberDraw);
            }
            
            if (_ShowControlPoints)
            {
                // The number flag is passed negated from ControlPointsShowNumber, and the rubber
                // and fill colours come from the preferences rather than from _Color.
                _TrackItem.DrawControlPoints(_ShowDisabledControlPoints, grapher, graphics, viewArea, _ShowTransformPoints, !TimelineGlobals.Preferences.ControlPointsShowNumber, TimelineGlobals.Preferences.RubberColor, TimelineGlobals.Preferences.RubberFillColor);
            }
        }
        #endregion

        #region public bool TrackItemEquals
        /// <summary>
        /// Returns false for every track item; TagEquals returns false for every tag.
        /// </summary>
        public bool TrackItemEquals(TrackItem shape)
        {
            return false;
        }
        #endregion

        #region public bool TagEquals
        public bool TagEquals(int tag)
        {
            return false; 
        }
        #endregion
    }
}
