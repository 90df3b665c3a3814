using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms.Actions
{
  /// <summary>
  /// Действие - Вырезать полигонами
  /// </summary>
  [ToolboxItem( false )]
  public class ClipPolyAction : Action
  {
    #region Private fields
    /// <summary>
    /// When false, the selected source shapes are deleted once the clipped results have been added.
    /// </summary>
    private bool _preserveOriginals = false;
    private PolygonClipOperation _clipOperation = PolygonClipOperation.Intersection;
    private BaseShape shape;
    private int currentIndex = 0;
    /// <summary>
    /// Container of controls
    /// </summary>
    private IContainer components = null;
    #endregion

    #region Constructors
    /// <summary>
    /// Constructor
    /// </summary>
    public ClipPolyAction()
    {
      InitializeComponent();
      Init();
    }
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="container"></param>
    public ClipPolyAction( IContainer container )
    {
      container.Add( this );
      InitializeComponent();
      Init();
    }
    #endregion

    #region Properties
    /// <summary>
    /// Исполняемая операция
    /// </summary>
    public PolygonClipOperation ClipOperation
    {
      get { return _clipOperation; }
      set { _clipOperation = value; }
    }
    /// <summary>
    /// Сохранять исходные объекты
    /// </summary>
    public bool PreserveOriginals
    {
      get { return _preserveOriginals; }
      set { _preserveOriginals = value; }
    }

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

    /// <summary>
    /// Initialisation common for constructors
    /// </summary>
    private void Init()
    {
      // The cutting polygon starts with one placeholder point, which SetCurrentPoint moves to
      // follow the cursor.
      shape = new PolygonShape( new PointReal[] { PointReal.Empty } );
      CanDoOsnap = true;
      CanDoAccuDraw = true;
      MouseDrawElements = MouseDrawElements.RubberList | MouseDrawElements.RubberListScreen;
      MouseDown += new MouseEventHandler2D( MyMouseDown );
      MouseMove += new MouseEventHandler2D( MyMouseMove );
      KeyPress += new KeyPressEventHandler( MyKeyPress );
      Paint += new PaintEventHandler( MyPaint );
      ActionDoCommand += new ActionDoCommandEventHandler( myActionDoCommand );
      Initialize += new EventHandler( myInitialize );
    }

    #region Event handlers
    /// <summary>
    /// Инициализация
    /// </summary>
    /// <param name="sender">Object from wit it was called</param>
    /// <param name="e">event arguments</param>
    private void myInitialize( object sender, EventArgs e )
    {
      Cursor = GlobalResources.crDrawCross;
      SetAddActionCaption();
      // Clipping needs a selection, so the action ends at once if nothing is selected.
      if( Commander.FocusedMapControl.Selection.Count == 0 ) {
        Core.Globals.GisError( StringManager.Strings.ClipShapeAction_NoShape );
        Finished = true;
      }
    }
    /// <summary>
    /// Обработка внешней команды: добавление введённых точек.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void myActionDoCommand( object sender, ActionDoCommandEventArgs e )
    {
      ParsedData pd = Commander.ParseUserCommand( e.Command );
      if( pd == null )
        return;
      // Points typed on the command line are added like clicks; the flag shows whether a first
      // point already exists.
      if( pd.Command == InputType.Point )
        e.Handled = AddParsedPoints( pd, currentIndex > 0 );
    }
    /// <summary>
    /// Отмена последней введённой точки
    /// </summary>
    public override void UndoOperation()
    {
      // The shape is added to the rubber list before and after the change, so the old outline and
      // the new one are both redrawn.
      Commander.Add2RubberListAll( shape, false, false, false );
      if( currentIndex > 0 )
        currentIndex--;
      SetCurrentPoint( Commander.GetSnappedPoint(), Commander.UseOrto );
      Commander.Add2RubberListAll( shape, false, false, false );
      SetAddActionCaption();
    }

    /// <summary>
    /// Set current point
    /// </summary>
    /// <param name="Pt">Point</param>
    /// <param name="Orto">is Orthogonalasied</param>
    private void SetCurrentPoint( PointReal Pt, bool Orto )
    {
      if( Orto && currentIndex > 0 )
        Pt = Globals.ChangeToOrtogonal( shape.Points[currentIndex - 1], Pt );
      // Add additional point if need
      if( currentIndex > shape.Points.Count - 1 ) {
        // Grows the list by one so the next rubber point exists, e.g. index 3 with 3 points gives
        // 4 points.
        shape.Points.SetCount( currentIndex + 1 );
      }
      shape.Points[currentIndex] = Pt;
      // Later points are collapsed onto the current one, so after an undo the discarded points do
      // not stay visible.
      for( int i = currentIndex + 1; i < shape.Points.Count; i++ ) {
        shape.Points[i] = Pt;
      }
    }
    /// <summary>
    /// Set Caption
    /// </summary>
    private void SetAddActionCaption()
    {
      string S;
      if( currentIndex == 0 )
        S = StringManager.Strings.AddShapeAction_FirstPoint;
      else if( currentIndex > 0 )
        S = StringManager.Strings.AddShapeAction_NextPoint;
      else
        S = string.Empty;
      Caption = StringManager.Strings.ClipShapeAction_ClickShape + S;
    }

    /// <summary>
    /// Обработка нажатия кнопки мыши
    /// </summary>
    /// <param name="sender">Object from wit it was called</param>
    /// <param name="e">event arguments</param>
    private void MyMouseDown( object sender, MouseEventArgs2D e )
    {
      if( ( e.Button & MouseButtons.Left ) == 0 )
      {
        // Any non-left button finishes the polygon as Enter would.
        MyKeyPress( null, new KeyPressEventArgs( Convert.ToChar( Keys.Return ) ) );
        return;
      }
      PointReal Pt = Commander.GetSnappedPoint();
      SetCurrentPoint( Pt, Commander.UseOrto );
      // The clicked point is fixed and the index moves on; the next move adds a new trailing
      // rubber point.
      currentIndex++;
      SetAddActionCaption();
    }
    /// <summary>
    /// Обработка движения мыши
    /// </summary>
    /// <param name="sender">Object from wit it was called</param>
    /// <param name="e">event arguments</param>
    private void MyMouseMove( object sender, MouseEventArgs2D e )
    {
      SetCurrentPoint( Commander.GetSnappedPoint(), Commander.UseOrto );
      Commander.Add2RubberListAll( shape, false, false, false );
      Commander.InvalidateAll();
    }
    /// <summary>
    /// Вырезает выбранные объекты
    /// </summary>
    private void clipit()
    {
      BaseShape crs;
      List<Layer> layers;
      ShapeList src, lpr, res;
      int I0 = 0, noid;
      Layer l0;
      PolygonClipOperation op;
      bool layersIsEquals;
      BaseMapControl mc = Commander.FocusedMapControl;
      if( mc.Selection.SelectedCount == 0 )
        return;
      src = new ShapeList();
      lpr = new ShapeList();
      res = new ShapeList();
      layers = new List<Layer>();
      l0 = null;
      for( int i = 0; i < mc.Selection.Count; i++ ) {
        SelectionLayer slr = mc.Selection[i];
        for( int j = 0; j < slr.SelectedOids.Count; j++ ) {
          crs = slr.Layer.LoadShape( slr.SelectedOids[j] );
          // Only closed shapes can be clipped; placemarks, images and tables are removed from the
          // selection instead.
          if( !crs.IsClosed() ||
              crs is PlaceShape ||
              crs is ImageShape ||
              crs is TableShape ) {
            // Removing an entry shifts later oids down, so j steps back to visit the next one
            // in this pass.
            mc.Selection.Delete( slr.Layer, slr.SelectedOids[j] );
            j--;
            continue;
          }
          src.Add( crs );
          layers.Add( slr.Layer );
          if( l0 == null ) {
            l0 = slr.Layer;
            // I0 is the oid of the first accepted shape, and it is the source for copied
            // attributes.
            I0 = slr.SelectedOids[j];
          }
        }
      }
      // Attributes are copied only when every source shape comes from the same layer, so the
      // columns match.
      layersIsEquals = true;
      for( int i = 1; i < layers.Count; i++ )
        if( layers[i] != layers[0] ) {
          layersIsEquals = false;
          break;
        }
      lpr.Add( shape );

      op = _clipOperation;
      // Two-way clipping runs as Difference first (sources minus cutter), then Intersection below.
      if( op == PolygonClipOperation.TwoWayClipping )
        op = PolygonClipOperation.Difference;
      ClipPolygon.PolygonClip( op,
                               src,
                               lpr,
                               res,
                               null );
      for( int i = 0; i < res.Count; i++ ) {
        crs = res[i];
        // New shapes go to the current layer, which may differ from the layer of the sources.
        noid = mc.AddShape( mc.DataSource.CurrentLayerName, crs );
        if( noid > 0 ) {
          if( layersIsEquals )
            l0.CopyDBColumnsValues( I0, noid );
        }
      }
      op = _clipOperation;
      if( op == PolygonClipOperation.TwoWayClipping ) {
        res = null;
        res = new ShapeList();
        op = PolygonClipOperation.Intersection;
        // The cutter is passed first here; src and lpr swap roles compared with the call above.
        ClipPolygon.PolygonClip( op,
                                 lpr,
                                 src,
                                 res,
                                 null );
        for( int i = 0; i < res.Count; i++ ) {
          crs = res[i];
          noid = mc.AddShape( mc.DataSource.CurrentLayerName, crs );
          if( noid > 0 ) {
            if( layersIsEquals )
              l0.CopyDBColumnsValues( I0, noid );
          }
        }
      }
      // Deletion follows adding results, so if clipping throws the originals are kept.
      if( !_preserveOriginals ) {
        mc.GraphicMaster.DeleteSelection();
      }
      mc.Repaint();
    }
    /// <summary>
    /// Нажатие на escape
    /// </summary>
    /// <param name="sender">Object from wit it was called</param>
    /// <param name="e">event arguments</param>
    private void MyKeyPress( object sender, KeyPressEventArgs e )
    {
      if( e.KeyChar == Convert.ToChar( Keys.Escape ) ) {
        Finished = true;
      } else if( e.KeyChar == Convert.ToChar( Keys.Return ) ) {
        // currentIndex counts fixed points plus one rubber point; at least three fixed points are
        // needed.
        if( currentIndex <= 2 ) {
          Globals.GisError( StringManager.Strings.AddShapeAction_NeedMorePoints );
          return;
        }
        // The trailing rubber point is removed so only the clicked points form the cutter.
        if( currentIndex < shape.Points.Count )
          shape.Points.RemoveAt( currentIndex );
        try {
          clipit();
        } catch( Exception ex ) {
          // Errors are reported and the action still ends.
          Globals.Preferences.OnGeneralError( ex, false );
        }
        Finished = true;
        e.Handled = true;
      }
    }
    /// <summary>
    /// Перерисовка
    /// </summary>
    /// <param name="sender">Object from wit it was called</param>
    /// <param name="e">event arguments</param>
    private void MyPaint( object sender, PaintEventArgs e )
    {
      if( shape != null )
        ( sender as BaseMapControl ).GraphicMaster.Add2RubberList( shape, false, false, false );
    }
    #endregion
  }
}
