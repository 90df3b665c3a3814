using System;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;

namespace Animator.MediaDrawEditor.Actions
{
    /// <summary>
    /// The default (select and transform) action of the drawing editors. Besides the mouse work of
    /// DefaultAction it moves and sizes the selection from the numbers typed in the ribbon.
    /// </summary>
    public class MediaDrawDefaultAction : DefaultAction
    {
        /// <summary>
        /// Moves every selected shape by dx, dy (map units).
        /// </summary>
        public void TranslateSelection(double dx, double dy)
        {
            TransformSelection(Globals.Translate2D(dx, dy));
        }

        /// <summary>
        /// Scales the selection about its lower left corner so its bounds get the given size.
        /// </summary>
        public void ScaleSelection(double width, double height)
        {
            BaseMapControl map = Commander.FocusedMapControl;
            if (map == null || map.Selection.Count == 0)
                return;
            RectReal bounds = map.Selection.GetBounds(0, true);
            if (bounds.Width <= 0 || bounds.Height <= 0 || width <= 0 || height <= 0)
                return;
            TransformSelection(Globals.Scale2D(width / bounds.Width, height / bounds.Height, bounds.Emin));
        }

        private void TransformSelection(MatrixReal matrix)
        {
            BaseMapControl map = Commander.FocusedMapControl;
            if (map == null || map.Selection.Count == 0)
                return;

            RectReal before = map.Selection.GetBounds(DetailLevel.AllBounds, false);
            map.Undo.UnTransformFromSelection();
            foreach (SelectionLayer sel in map.Selection)
            {
                if (!sel.Layer.Editable)
                    continue;
                foreach (int oid in sel.SelectedOids)
                {
                    BaseShape shape = sel.LoadShape(oid);
                    if (shape == null)
                        continue;
                    shape.TransformMatrix = matrix;
                    shape.ApplyTransform(map.Grapher);
                    shape.UpdateBounds(map.Grapher);
                    sel.UpdateShape(oid, shape);
                }
            }
            RectReal after = map.Selection.GetBounds(DetailLevel.AllBounds, false);

            ShowingSizer = false;
            UpdateSizerPos();
            Globals.MaxBound(ref before.Emax, after.Emax);
            Globals.MinBound(ref before.Emin, after.Emin);
            Commander.RepaintRectAll(before, false);
        }
    }
}
