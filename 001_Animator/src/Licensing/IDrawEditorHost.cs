/*
 * Declares what an editor host exposes to the licensing-side code. It gives the map control,
 * commander, form, ribbon, timeline source, ruler, layer and AccuDraw panels, plus read-write
 * text-action font settings and editing mode. It also has calls to show or hide the format and
 * edit-node pages and to repaint the map controls.
 */
namespace Licensing
{
    internal interface IDrawEditorHost
    {
        Lorbefen.MediaGis.WinForms.BaseMapControl DrawEditorControl { get; }

        Lorbefen.MediaGis.WinForms.Commander Commander { get; }

        System.Windows.Forms.Form Form { get; }

        Animator.MediaDrawEditor.AccuDraw.UserControl_AccuDraw AccuDrawUserControl { get; }

        void ShowHideFormatCategory();

        void ShowEditNodePage();

        /// <summary>
        /// Receives the control point type, whose value governs the edit-node page's enabled state.
        /// </summary>
        void SetEditNodePageEnableStatus(Lorbefen.MediaGis.Core.ControlPointType type);

        void HideEditNodePage();

        DevExpress.XtraBars.Ribbon.RibbonControl RibbonControl { get; }

        VideoTimeline.MemCad.MemoryCad SourceCad { get; }

        VideoTimeline.TimelineRuler TimelineRuler { get; }

        Animator.MediaDrawEditor.LayerControl.UserControl_Layer LayerUserControl { get; }

        string TextActionFontName { get; set; }

        System.Drawing.FontStyle TextActionFontStyle { get; set; }

        float TextActionFontSize { get; set; }

        System.Drawing.Color TextActionFontColor { get; set; }

        void RepaintMapControls(bool useThread);

        void PopulateComboLayerList();

        /// <summary>
        /// Read-write, using the Drawing or ShapesLibrary values from the editor's EditingMode
        /// enum.
        /// </summary>
        Animator.MediaDrawEditor.EditingMode EditingMode { get; set; }

        VideoTimeline.TracksSource Source { get; }
    }
}
