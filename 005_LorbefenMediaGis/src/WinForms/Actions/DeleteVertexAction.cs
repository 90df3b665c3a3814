using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms.Actions
{
  /// <summary>
  /// Action for delete point of polyline or polygon
  /// </summary>
  [ToolboxItem(false)]
  public class DeleteVertexAction : Action
  {
    #region Private fields
    /// <summary>
    /// Container of contromls
    /// </summary>
    private IContainer components = null;
    /// <summary>
    /// Selected Layer
    /// </summary>
    private Layer _selLayer = null;
    /// <summary>
    /// Selected Oid
    /// </summary>
    private int _selOid = 0;
    /// <summary>
    /// Selected Vertex
    /// </summary>
    private int _numPoint = -1;
    #endregion

    #region Protected methods
    /// <summary>
    /// Dispose Components
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose( bool disposing )
    {
      if( disposing ) {
        if( components != null )
          components.Dispose();
      }
      base.Dispose( disposing );
    }
    #endregion

    /// <summary>
    /// Initialisation of controls etc.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }

    #region Constructors
    /// <summary>
    /// Constructor
    /// </summary>
    public DeleteVertexAction()
    {
      // Components must exist before Init wires handlers, so this order is kept in both
      // constructors.
      InitializeComponent();
      Init();
    }
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="container"></param>
    public DeleteVertexAction( IContainer container )
    {
      // The host container owns this action afterwards and disposes it along with itself.
      container.Add( this );
      InitializeComponent();
      Init();
    }
    /// <summary>
    /// Initialisation common for constructors
    /// </summary>
    private void Init()
    {
      // Only the rubber list is drawn, so the highlighted shape appears through myPaint rather
      // than a screen overlay.
      MouseDrawElements = MouseDrawElements.RubberList;
      MouseMove += new MouseEventHandler2D( myMouseMove );
      MouseDown += new MouseEventHandler2D( myMouseDown );
      KeyPress += new KeyPressEventHandler( myKeyPress );
      Paint += new PaintEventHandler( myPaint );
      Caption = Strings.DelVertexAction_ClickVertex;
      Cursor = Cursors.Hand;
    }
    #endregion

    #region Event handlers
    /// <summary>
    /// Perform draw on map
    /// </summary>
    /// <param name="sender">Object from wit it was called</param>
    /// <param name="e">event arguments</param>
    private void myPaint( object sender, PaintEventArgs e )
    {
      if( _selLayer == null )
        return;
      // The shape is reloaded on every paint, so the highlight always reflects the stored geometry
      // after an update.
      BaseShape bs = _selLayer.LoadShape( _selOid );
      if( bs == null )
        return;
      // A negative index means no vertex is under the cursor; the shape is then drawn without a
      // marked vertex.
      if( _numPoint >= 0 ) {
        IntegerList il = new IntegerList();
        il.Add( _numPoint );
        bs.SelectedVertices = il;
      }
      var mc = sender as BaseMapControl;
      // Paint is assumed to come from a BaseMapControl; any other sender makes mc null here.
      mc.GraphicMaster.Add2RubberList( bs, false, true, false );
    }
    /// <summary>
    /// Processes mouse move event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void myMouseMove( object sender, MouseEventArgs2D e )
    {
      BaseMapControl mc = Commander.FocusedMapControl;
      if( mc == null )
        return;
      // Snap не имеет смысла, исходные данные, не снапнутые
      PointReal Pt = Commander.CurrentPoint;
      Layer sl;
      int oid, p;
      bool find = mc.GraphicMaster.FindShape( Pt.X, Pt.Y, out sl, out oid, out p );
      if( find ) {
        // The map is invalidated only when the hit changes, so moving within one vertex causes no
        // repaint.
        if( _selLayer != sl || _selOid != oid || _numPoint != p ) {
          _selLayer = sl;
          _selOid = oid;
          _numPoint = p;
          mc.Invalidate();
        }
      } else {
        if( _selLayer != null ) {
          _selLayer = null;
          _selOid = 0;
          _numPoint = -1;
          // Refresh repaints at once, so the old highlight disappears as soon as the cursor leaves
          // every shape.
          mc.Refresh();
        }
      }
    }
    /// <summary>
    /// Perform delete vertex
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void myMouseDown( object sender, MouseEventArgs2D e )
    {
      // A vertex must be highlighted before a click can delete anything.
      if( _selLayer == null || _numPoint < 0 )
        return;
      if( ( e.Button & MouseButtons.Left ) == 0 ) return;
      BaseMapControl mc = Commander.FocusedMapControl;
      if( mc == null )
        return;
      BaseShape bs = _selLayer.LoadShape( _selOid );
      // Only polygons, polylines and splines have removable vertices; other shape types are
      // ignored.
      if( bs == null || ( !( bs is PolygonShape ) &&
          !( bs is PolylineShape ) && !( bs is SplineShape ) ) )
        return;
      // A stored polygon repeats its first point at the end, so a triangle has four points.
      if( bs.Points.Count <= ( bs is PolygonShape ? 4 : 2 ) ) return;

      // The undo record is taken before the points change, so undo restores the full original
      // shape.
      mc.Undo.AddUndo( _selLayer, _selOid, UndoAction.Untransform );
      // Bounds are read before removal; if the removed vertex was on the edge, the old extent
      // still covers what must be cleared.
      RectReal r = bs.Bounds;
      bs.Points.RemoveAt( _numPoint );
      // The index is reset so a second click cannot remove another vertex until the mouse moves
      // again.
      _numPoint = -1;
      _selLayer.UpdateShape( _selOid, bs );
      mc.GraphicMaster.RepaintRect( r );
    }
    /// <summary>
    /// Process escape
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void myKeyPress( object sender, KeyPressEventArgs e )
    {
      // Escape and Enter both end the action; nothing is pending to commit.
      if( e.KeyChar == Convert.ToChar( Keys.Escape ) ||
          e.KeyChar == Convert.ToChar( Keys.Return ) ) {
        Finished = true;
        e.Handled = true;
      }
    }
    #endregion
  }
}
