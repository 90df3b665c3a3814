/*
 * Aligns, centres or evenly distributes the shapes selected in a map control. AlignSelectedShapes
 * loads every selected shape from its layer into three parallel lists (shape, layer, object id).
 * MoveShapes then records an undo group, shifts the shapes' points according to two HandleSide
 * selectors, and writes each shape back to its layer. The horizontal selector moves X only and the
 * vertical one moves Y only: three modes line shapes up against the first shape in the list,
 * NorthWest centres the group on the canvas, and West spaces shapes evenly between the outermost
 * two. After moving, the caller repaints and, when the default action is active, repositions its
 * sizer.
 */
using System;
using System.Collections.Generic;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline.MediaDraw;
using Animator.MediaDrawEditor;

namespace Licensing
{
    class ShapeAligner
    {
        /// <summary>
        /// Rounds to at most three decimals and drops trailing zeros, e.g. 12.34567 gives "12.346"
        /// and 5.0 gives "5"; the text is only a sort key, which FormatShape parses back to a
        /// number when it can.
        /// </summary>
        private static string FormatDouble(double val)
        {
            return String.Format("{0:##0.###}", val);
        }

        /// <summary>
        /// Math.Abs keeps the width non-negative whatever order the two bound extremes are in;
        /// height below does the same on Y.
        /// </summary>
        private static double GetMyShapeWidth(Vector v)
        {
            return Math.Abs(v.Bounds.Emax.X - v.Bounds.Emin.X);
        }

        private static double GetMyShapeHeight(Vector v)
        {
            return Math.Abs(v.Bounds.Ymax - v.Bounds.Ymin);
        }
 
        /// <summary>
        /// Vertical moves are measured from a shape's maximum Y and horizontal moves from its
        /// minimum X, so every offset below refers to those two edges.
        /// </summary>
        private static double GetMyShapeMaxY(Vector v)
        {
            return v.Bounds.Emax.Y;
        }
        
        private static double GetMyShapeMinX(Vector v)
        {
            return v.Bounds.Emin.X;
        }

        /// <summary>
        /// layerList, shapes and oids are parallel lists: entry i of each describes the same
        /// object. The layer and id are used both to record undo and to store the moved shape.
        /// </summary>
        private static void MoveShapes(BaseMapControl mapCtrl,
		    List<Layer> layerList, ShapeList shapes,IntegerList oids,
		    HandleSide hor, HandleSide vert)
        {
            if(shapes.Count == 0) return;

			int i;
            double cX = 0d, cY = 0d;
            double offset = 0d, interval = 0d;
            double offsetx = 0d;
            double offsety = 0d;
            double widthSum = 0d, heightSum = 0d;
            // Reference rectangle for the NorthWest centring; it stays null when the host's editor
            // control is neither of the two types tested below.
            BaseShape canvas = null;
            List<FormatShape> shpsX = null, shpsY = null;
            FormatShape fshp = null;
			FormatShape fshp2 = null;
			
            double left = 0d;
            double bottom = 0d;
            
            VideoTimeline.TracksSource prjSource = EditorSession.Host.Source;

            // One undo group with a Move entry for every shape is opened and closed before any
            // point is changed.
            mapCtrl.Undo.BeginUndo(UndoAction.Move);
            for (i = 0; i < shapes.Count; ++i)
            {
                mapCtrl.Undo.AddUndo(layerList[i], oids[i], UndoAction.Move);
            }            
            mapCtrl.Undo.EndUndo();

            // Create source shape
            if (EditorSession.Host.DrawEditorControl is DrawEditorControl)
            {
                // In Drawing mode the canvas spans (0,0) to (Width,Height); otherwise it is
                // centred on the origin, e.g. a 640×480 source gives (-320,-240) to (320,240).
                if (EditorSession.Host.EditingMode
				   == EditingMode.Drawing)
                {
                    canvas = new RectangleShape(new PointReal(0, 0),
					     new PointReal(prjSource.Width, prjSource.Height));
                }
                else
                {

                    canvas = new RectangleShape(new PointReal(-prjSource.Width / 2d, -prjSource.Height / 2d),
						new PointReal(prjSource.Width / 2d, prjSource.Height / 2d));
                }
            }
            else if (EditorSession.Host.DrawEditorControl is Animator.ButtonEditor.ButtonEditorControl)
            {
                canvas = new RectangleShape(new PointReal(-prjSource.Width / 2d, -prjSource.Height / 2d),
					  new PointReal(prjSource.Width / 2d, prjSource.Height / 2d));
            }


            // Calculate or correct variables
            if ((hor == HandleSide.NorthWest)
	       || (hor == HandleSide.West)
	       || (vert == HandleSide.NorthWest)
	       || (vert == HandleSide.West))
            {
                // Sums centres and sizes of all shapes; the summed sizes feed the West
                // distribution and the averaged centre feeds the NorthWest centring.
                for(i = 0; i < shapes.Count; ++i) 
                {   
                    RectReal shpBounds = shapes[i].Points.Bounds;
                    cX += shpBounds.Xmin + shpBounds.Width / 2;
                    cY += shpBounds.Ymax - shpBounds.Height / 2;

                    widthSum += shpBounds.Width;
                    heightSum += shpBounds.Height;
                }
                // Average centre of the group, e.g. shapes centred at x=10 and x=30 give cX=20.
                cX /= shapes.Count;
                cY /= shapes.Count;

                RectReal bounds = canvas.Points.Bounds;
                // offsetx is canvas centre X minus group centre X, while offsety is group centre Y
                // minus canvas centre Y; the opposite signs match their use, added to the X target
                // but subtracted from the Y target.
                offsetx = bounds.Xmin + bounds.Width / 2 - cX;
                offsety = cY - bounds.Ymax + bounds.Height / 2;
            }                    

            if ((hor == HandleSide.West)
                || (vert == HandleSide.West))
            {
                // Both lists are sorted ascending by the formatted minimum X and maximum Y through
                // FormatShape.CompareTo, so index 0 and the last index hold the outermost shapes.
                shpsX = new List<FormatShape>();
                shpsY = new List<FormatShape>();

                for (i = 0; i < shapes.Count; ++i)
                {
                    RectReal bounds = shapes[i].Points.Bounds;
                    shpsX.Add(new FormatShape(FormatDouble(bounds.Xmin), shapes[i]));
                    shpsY.Add(new FormatShape(FormatDouble(bounds.Ymax), shapes[i]));
                }
                shpsX.Sort();
                shpsY.Sort();
            }
            
            if ((hor == HandleSide.West)
                && (shapes.Count > 1))
            {
                // The leftmost and rightmost shapes keep their positions and the others get equal
                // gaps; widthSum is reduced to the widths of the inner shapes only.
                fshp = shpsX[shpsX.Count - 1];
                widthSum -= GetMyShapeWidth(fshp.Shape.Points);
                fshp2 = shpsX[0];
                widthSum -= GetMyShapeWidth(fshp2.Shape.Points);

                // Space between the first shape's right edge and the last shape's left edge, minus
                // inner widths, is shared over count-1 gaps. Example: A at x=0 width 10, B at 12
                // width 20, C at 50 width 10 give widthSum 20 and interval (50-0-10-20)/2 = 10, so
                // B moves to x=20 and C stays at 50.
                interval = GetMyShapeMinX(fshp.Shape.Points) -
                    GetMyShapeMinX(fshp2.Shape.Points) - GetMyShapeWidth(fshp2.Shape.Points);
                interval = (interval - widthSum) / (shpsX.Count - 1);
				
                // left is where the next shape's minimum X must go; each shape is shifted by the
                // difference, so the first gets offset 0, and left then advances past its width
                // plus the gap.
                left = GetMyShapeMinX(fshp2.Shape.Points);
                for(i = 0; i < shpsX.Count; ++i)
                {
                    fshp = shpsX[i];
                    offset = GetMyShapeMinX(fshp.Shape.Points) - left;
                    for (int j = 0; j < fshp.Shape.Points.Count; j++) 
                        fshp.Shape.Points[j] = Globals.Point2D(fshp.Shape.Points[j].X - offset,
                            fshp.Shape.Points[j].Y);

                    left += GetMyShapeWidth(fshp.Shape.Points) + interval;
                }
                shpsX = null;
            }

            if ((vert == HandleSide.West)
                && (shapes.Count > 1))
            {
                // Each shape's maximum Y is placed at bottom, which then grows by that shape's
                // height plus the common interval; tracing the sums, the first and last shapes
                // keep their own maximum Y.
                fshp = shpsY[shpsY.Count - 1];
                heightSum -= GetMyShapeHeight(fshp.Shape.Points);
                fshp2 = shpsY[0];
                heightSum -= GetMyShapeHeight(fshp2.Shape.Points);

                interval = (GetMyShapeMaxY(fshp.Shape.Points) -
                    GetMyShapeMaxY(fshp2.Shape.Points) - GetMyShapeHeight(fshp2.Shape.Points));
				
                interval = (interval - heightSum) / (shpsY.Count - 1);
				
                bottom = GetMyShapeMaxY(fshp2.Shape.Points);
                for(i = 0; i < shpsY.Count; ++i)
                {
                    fshp = shpsY[i];
                    offset = GetMyShapeMaxY(fshp.Shape.Points) - bottom;
                    for (int j = 0; j < fshp.Shape.Points.Count; j++)
                        fshp.Shape.Points[j] = new PointReal(fshp.Shape.Points[j].X,
                            fshp.Shape.Points[j].Y - offset);

                    bottom += GetMyShapeHeight(fshp.Shape.Points) + interval;
                }
                shpsY = null;
            }
                        
            // MOVEMENT
            for(i = 0; i < shapes.Count; ++i)
            {
                // The first switch picks the target minimum X for shape i and the second shifts
                // the shape by (current minimum X minus target); West and any other value leave X
                // untouched here.
                switch(hor)
                {
                    // shapes[0] is itself processed first with offset 0, so it stays put and
                    // serves as the reference for the rest.
                    case HandleSide.NorthEast:
                        offset = GetMyShapeMinX(shapes[0].Points);
                        break;

                    // Centres each shape on shapes[0]'s width, e.g. widths 100 and 40 add 30 to
                    // shapes[0]'s minimum X.
                    case HandleSide.SouthEast:
                        offset = GetMyShapeMinX(shapes[0].Points) +
                            (GetMyShapeWidth(shapes[0].Points) - GetMyShapeWidth(shapes[i].Points)) / 2;
                        break;

                    // Matches right edges: shapes[0]'s right edge minus this shape's width.
                    case HandleSide.South:
                        offset = GetMyShapeMinX(shapes[0].Points) +
                            GetMyShapeWidth(shapes[0].Points) - GetMyShapeWidth(shapes[i].Points);
                        break;

                    // Every shape moves by the same offsetx, so the group's average centre lands
                    // on the canvas centre X while the spacing is kept.
                    case HandleSide.NorthWest:
                        offset = GetMyShapeMinX(shapes[i].Points);
                        offset += offsetx;
                        break;
                }
                switch (hor)
                {
                    case HandleSide.NorthEast:
                    case HandleSide.SouthEast:
                    case HandleSide.South:
                    case HandleSide.NorthWest:
                        {
                            offset = GetMyShapeMinX(shapes[i].Points) - offset;                            
                            for (int j = 0; j < shapes[i].Points.Count; j++) shapes[i].Points[j] = Globals.Point2D( 
                                shapes[i].Points[j].X - offset, shapes[i].Points[j].Y);
                            break;
                        }
                }
                // The same pattern on maximum Y: East matches shapes[0]'s maximum Y and NorthWest
                // shifts all shapes by offsety toward the canvas centre.
                switch (vert)
                {
                    case HandleSide.East:
                        offset = GetMyShapeMaxY(shapes[0].Points);
                        break;

                    // Centres vertically on shapes[0] by lowering the target by half the height
                    // difference.
                    case HandleSide.SouthEast:
                        offset = GetMyShapeMaxY(shapes[0].Points) - 
                            (GetMyShapeHeight(shapes[0].Points) - GetMyShapeHeight(shapes[i].Points)) / 2;
                        break;

                    // Matches minimum Y, e.g. shapes[0] with maximum Y 100 and height 50 and shape
                    // i of height 20 give target 70, so both bottoms sit at 50.
                    case HandleSide.SouthWest:
                        offset = GetMyShapeMaxY(shapes[0].Points) -
                            (GetMyShapeHeight(shapes[0].Points) - GetMyShapeHeight(shapes[i].Points));
                        break;

                    case HandleSide.NorthWest:
                        offset = GetMyShapeMaxY(shapes[i].Points);
                        offset -= offsety;
                        break;
                }
                switch (vert)
                {
                    case HandleSide.East:
                    case HandleSide.SouthEast:
                    case HandleSide.SouthWest:
                    case HandleSide.NorthWest:
                        {
                            offset = GetMyShapeMaxY(shapes[i].Points) - offset;
                            for (int j = 0; j < shapes[i].Points.Count; j++) shapes[i].Points[j] = Globals.Point2D(
                                shapes[i].Points[j].X, shapes[i].Points[j].Y - offset);
                            break;
                        }
                }
            }

            // Bounds are recomputed from the moved points using the editor's grapher, then each
            // shape is stored in its layer under its id.
            for (i = 0; i < shapes.Count; ++i)
            {
                shapes[i].UpdateBounds(EditorSession.Host.DrawEditorControl.Grapher);
                layerList[i].UpdateShape(oids[i], shapes[i]);
            }
        }

        internal static void AlignSelectedShapes(BaseMapControl baseMap,
		   HandleSide hor,
		   HandleSide vert)
        {
            // An empty selection does nothing, not even clearing the commander.
            if (baseMap.Selection.Count == 0) return;

            Animator.MediaDrawEditor.Actions.MediaDrawDefaultAction action =
                EditorSession.Host.Commander.CurrentAction as Animator.MediaDrawEditor.Actions.MediaDrawDefaultAction;

            // Any other current command is cleared before aligning; the default action is kept so
            // its sizer can be updated afterwards.
            if (action == null)
                EditorSession.Host.Commander.Clear();

            baseMap.Selection.GetBounds(DetailLevel.AllBounds, false);
            
            ShapeList shapes = new ShapeList();
            List<Layer> layerList = new List<Layer>();
            IntegerList oids = new IntegerList();                    
            
            // Every selected id of every selection layer is loaded, and its layer and id are added
            // at the same index, which keeps the three lists parallel for MoveShapes.
            foreach (SelectionLayer selectionLayer in baseMap.Selection)
            {
	            foreach (int i in selectionLayer.SelectedOids)
	            {
	                BaseShape shape =
						 selectionLayer.Layer.LoadShape(i);
					
	                shapes.Add(shape);
	                oids.Add(i);
	                layerList.Add(selectionLayer.Layer);                    
	            }
            }
            // Moving and storing happen before the repaint, so the redraw shows the new positions.
            MoveShapes(baseMap, layerList, shapes, oids, hor, vert);
			
            EditorSession.Host.Commander.RepaintAll();
			
            // Only the default action has a sizer to hide and reposition around the moved
            // selection.
            if (action != null)
            {
                action.ShowingSizer = false;
                action.UpdateSizerPos();
            }
            EditorSession.Host.Commander.RefreshAll();
        }

    }
}
