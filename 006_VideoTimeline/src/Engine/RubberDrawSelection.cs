/*
 * Redraws the items of a track selection as an overlay, passing every drawn item through one
 * shared transform matrix. The selection maps each track to a list of integer indexes. Each index
 * list is turned into stored items through the track's enumerator, and every live item is loaded,
 * given the transform and drawn in the chosen draw mode. Locked tracks and deleted entries are
 * skipped.
 */
using System.Collections.Generic;
using Lorbefen.MediaGis.Core;
using VideoTimeline.TracksCore;
using System.Drawing;
using VideoTimeline.TrackItems;

namespace VideoTimeline.Engine
{
    public class RubberDrawSelection : IRubberDraw
    {
        /// <summary>
        /// Only the mode is settable after construction; the transform and the selection are fixed
        /// by the constructor.
        /// </summary>
        private ShapeDrawMode _DrawMode;
        private MatrixReal _Transform;
        private TracksSelection _Selection;
        

        #region public ShapeDrawMode DrawMode
        public ShapeDrawMode DrawMode
        {
            get
            {
                return _DrawMode;
            }

            set
            {
                _DrawMode = value;
            }
        }
        #endregion

        #region public MatrixReal Transform
        public MatrixReal Transform
        {
            get
            {
                return _Transform;
            }
        }
        #endregion
     
        #region public TracksSelection Selection
        public TracksSelection Selection
        {
            get
            {
                return _Selection;
            }
        }
        #endregion

        #region constructors
        public RubberDrawSelection(MatrixReal transform, TracksSelection selection, ShapeDrawMode mode)
        {
            _Transform = transform;
            _Selection = selection;
            _DrawMode = mode;
        }

        public RubberDrawSelection(MatrixReal transform, TracksSelection selection)
        {
            _Transform = transform;
            _Selection = selection;
            // Without an explicit mode, items are drawn in Edit mode.
            _DrawMode = ShapeDrawMode.Edit;
        }
        #endregion

        #region public void RubberDraw
        public void RubberDraw(Grapher grapher, Graphics graphics, RectReal viewArea)
        {
            // Each entry pairs a track with the list of indexes selected on it.
            foreach (KeyValuePair<Track,List<int>> selected in _Selection)
	        {
                // Tracks whose Unlocked flag is false are left out entirely, so none of their
                // selected items are drawn.
                if (!selected.Key.Unlocked)
                {
                    continue;
                }

                // The enumerator walks only the storage entries for the given indexes.
                TrackItemStorageEnumerator shapesEnumerator = selected.Key.GetTrackItemStorageEnumerator(selected.Value);
                foreach (TrackItemStorage storage in shapesEnumerator)
                {
                    // Deleted entries stay in storage but are not drawn.
                    if (storage.IsDeleted)
                    {
                        continue;
                    }
                    
                    // LoadTrackItem may give null, and such entries are silently passed over.
                    TrackItem trackItem = storage.LoadTrackItem();
                    if (trackItem != null)
                    {
                        // The shared transform is written onto each loaded item before it draws,
                        // so every item is shown moved by the same matrix.
                        trackItem.TransformMatrix = _Transform;
                        trackItem.Draw(null, grapher, graphics, viewArea, _DrawMode);
                    }
                }
	        }
        }
        #endregion

        #region public bool TrackItemEquals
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
