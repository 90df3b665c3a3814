using System.Drawing;
using System.Windows.Forms;
using Animator.MediaDrawEditor.AccuSnap;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;

namespace Animator.MediaDrawEditor.AccuSnap
{
  public class UserControl_AccuSnap : DevExpress.XtraEditors.XtraUserControl
  {
    private System.Windows.Forms.ImageList imageList_documentManager;
    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.BarDockControl barDockControlStandalone1;
    private DevExpress.XtraBars.BarDockControl barDockControlStandalone2;
    private DevExpress.XtraBars.BarDockControl barDockControlStandalone3;
    private DevExpress.XtraBars.BarDockControl barDockControlStandalone4;
    private DevExpress.XtraBars.Bar bar_accuSnap;
    private DevExpress.XtraBars.Bar bar_osnap;
    private DevExpress.XtraBars.Bar bar_advancedOsnap;
    private DevExpress.XtraBars.BarCheckItem barCheckItem_on;
    private DevExpress.XtraBars.BarStaticItem barStaticItem_currentSelection;
    private DevExpress.XtraBars.BarCheckItem barCheckItem_endpoint;
    private DevExpress.XtraBars.BarCheckItem barCheckItem_point;
    private DevExpress.XtraBars.BarCheckItem barCheckItem_midpoint;
    private DevExpress.XtraBars.BarCheckItem barCheckItem_center;
    private DevExpress.XtraBars.BarCheckItem barCheckItem_node;
    private DevExpress.XtraBars.BarCheckItem barCheckItem_quadrant;
    private DevExpress.XtraBars.BarCheckItem barCheckItem_intersection;
    private DevExpress.XtraBars.BarCheckItem barCheckItem_insert;
    private DevExpress.XtraBars.BarCheckItem barCheckItem_nearest;
    private DevExpress.XtraBars.BarCheckItem barCheckItem_tangent;
    private DevExpress.XtraBars.BarCheckItem barCheckItem_perpendicular;
    private DevExpress.XtraBars.Bar bar_help;
    private DevExpress.XtraBars.BarStaticItem barStaticItem_help;
    private System.ComponentModel.IContainer components;
    private Lorbefen.MediaGis.WinForms.Commander m_commander;

    public UserControl_AccuSnap()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if( disposing ) {
        if( components != null ) {
          components.Dispose();
        }
      }

      base.Dispose( disposing );
    }

    #region
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Animator.MediaDrawEditor.AccuSnap.UserControl_AccuSnap ) );
      imageList_documentManager = new System.Windows.Forms.ImageList( components );
      barManager = new DevExpress.XtraBars.BarManager( components );
      bar_accuSnap = new DevExpress.XtraBars.Bar();
      barCheckItem_on = new DevExpress.XtraBars.BarCheckItem();
      barStaticItem_currentSelection = new DevExpress.XtraBars.BarStaticItem();
      bar_osnap = new DevExpress.XtraBars.Bar();
      barCheckItem_endpoint = new DevExpress.XtraBars.BarCheckItem();
      barCheckItem_point = new DevExpress.XtraBars.BarCheckItem();
      barCheckItem_midpoint = new DevExpress.XtraBars.BarCheckItem();
      barCheckItem_center = new DevExpress.XtraBars.BarCheckItem();
      barCheckItem_node = new DevExpress.XtraBars.BarCheckItem();
      barCheckItem_quadrant = new DevExpress.XtraBars.BarCheckItem();
      bar_advancedOsnap = new DevExpress.XtraBars.Bar();
      barCheckItem_intersection = new DevExpress.XtraBars.BarCheckItem();
      barCheckItem_insert = new DevExpress.XtraBars.BarCheckItem();
      barCheckItem_perpendicular = new DevExpress.XtraBars.BarCheckItem();
      barCheckItem_tangent = new DevExpress.XtraBars.BarCheckItem();
      barCheckItem_nearest = new DevExpress.XtraBars.BarCheckItem();
      barDockControlStandalone1 = new DevExpress.XtraBars.BarDockControl();
      barDockControlStandalone2 = new DevExpress.XtraBars.BarDockControl();
      barDockControlStandalone3 = new DevExpress.XtraBars.BarDockControl();
      barDockControlStandalone4 = new DevExpress.XtraBars.BarDockControl();
      bar_help = new DevExpress.XtraBars.Bar();
      barStaticItem_help = new DevExpress.XtraBars.BarStaticItem();

      ((System.ComponentModel.ISupportInitialize)( this.barManager )).BeginInit();
      this.SuspendLayout();

      //
      // imageList_documentManager
      //
      this.imageList_documentManager.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageList_documentManager.ImageStream" ) ) );
      this.imageList_documentManager.TransparentColor = System.Drawing.Color.Olive;
      // The image stream resource is missing: blank placeholders stand for its twelve images.
      for( int i = this.imageList_documentManager.Images.Count; i < 12; i++ ) this.imageList_documentManager.Images.Add( new System.Drawing.Bitmap( 16, 16 ) );
      this.imageList_documentManager.Images.SetKeyName( 0, "" );
      this.imageList_documentManager.Images.SetKeyName( 1, "" );
      this.imageList_documentManager.Images.SetKeyName( 2, "" );
      this.imageList_documentManager.Images.SetKeyName( 3, "" );
      this.imageList_documentManager.Images.SetKeyName( 4, "" );
      this.imageList_documentManager.Images.SetKeyName( 5, "" );
      this.imageList_documentManager.Images.SetKeyName( 6, "" );
      this.imageList_documentManager.Images.SetKeyName( 7, "" );
      this.imageList_documentManager.Images.SetKeyName( 8, "" );
      this.imageList_documentManager.Images.SetKeyName( 9, "" );
      this.imageList_documentManager.Images.SetKeyName( 10, "" );
      this.imageList_documentManager.Images.SetKeyName( 11, "" );
      // 
      // barManager
      // 
      this.barManager.Bars.AddRange( new DevExpress.XtraBars.Bar[]
            {
                this.bar_accuSnap,
                this.bar_osnap,
                this.bar_advancedOsnap,
                this.bar_help} );
      this.barManager.DockControls.Add( this.barDockControlStandalone1 );
      this.barManager.DockControls.Add( this.barDockControlStandalone2 );
      this.barManager.DockControls.Add( this.barDockControlStandalone3 );
      this.barManager.DockControls.Add( this.barDockControlStandalone4 );
      this.barManager.Form = this;
      this.barManager.Images = this.imageList_documentManager;
      this.barManager.Items.AddRange( new DevExpress.XtraBars.BarItem[]
            {
                this.barCheckItem_on,
                this.barStaticItem_currentSelection,
                this.barCheckItem_endpoint,
                this.barCheckItem_point,
                this.barCheckItem_midpoint,
                this.barCheckItem_center,
                this.barCheckItem_node,
                this.barCheckItem_quadrant,
                this.barCheckItem_intersection,
                this.barCheckItem_insert,
                this.barCheckItem_nearest,
                this.barCheckItem_tangent,
                this.barCheckItem_perpendicular,
                this.barStaticItem_help} );
      this.barManager.MaxItemId = 14;
      // 
      // bar_accuSnap
      // 
      this.bar_accuSnap.BarName = "Toolbar";
      this.bar_accuSnap.DockCol = 0;
      this.bar_accuSnap.DockRow = 1;
      this.bar_accuSnap.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar_accuSnap.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_on),
                new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem_currentSelection)} );
      this.bar_accuSnap.OptionsBar.AllowQuickCustomization = false;
      this.bar_accuSnap.OptionsBar.DrawDragBorder = false;
      this.bar_accuSnap.OptionsBar.UseWholeRow = true;
      this.bar_accuSnap.Text = "Toolbar";
      // 
      // barCheckItem_on
      // 
      this.barCheckItem_on.Caption = "AccuSnap";
      this.barCheckItem_on.Hint = "On/Off";
      this.barCheckItem_on.Id = 0;
      this.barCheckItem_on.ImageIndex = 2;
      this.barCheckItem_on.Name = "barCheckItem_on";
      this.barCheckItem_on.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler( this.barCheckItem_accuSnapOn_OnChanged );
      // 
      // barStaticItem_currentSelection
      // 
      this.barStaticItem_currentSelection.Caption = "Endpoint";
      this.barStaticItem_currentSelection.Hint = "Current Osnap setting";
      this.barStaticItem_currentSelection.Id = 1;
      this.barStaticItem_currentSelection.ImageIndex = 5;
      this.barStaticItem_currentSelection.Name = "barStaticItem_currentSelection";
      this.barStaticItem_currentSelection.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      this.barStaticItem_currentSelection.TextAlignment = StringAlignment.Near;
      // 
      // bar_osnap
      // 
      this.bar_osnap.BarName = "Osnap";
      this.bar_osnap.DockCol = 0;
      this.bar_osnap.DockRow = 2;
      this.bar_osnap.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar_osnap.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_endpoint),
                new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_point),
                new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_midpoint),
                new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_center),
                new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_node),
                new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_quadrant)} );
      this.bar_osnap.OptionsBar.AllowQuickCustomization = false;
      this.bar_osnap.OptionsBar.DrawDragBorder = false;
      this.bar_osnap.OptionsBar.UseWholeRow = true;
      this.bar_osnap.Text = "Osnap";
      // 
      // barCheckItem_endpoint
      // 
      this.barCheckItem_endpoint.Caption = "Endpoint";
      this.barCheckItem_endpoint.Checked = true;
      this.barCheckItem_endpoint.GroupIndex = 1;
      this.barCheckItem_endpoint.Hint = "Endpoint";
      this.barCheckItem_endpoint.Id = 2;
      this.barCheckItem_endpoint.ImageIndex = 5;
      this.barCheckItem_endpoint.Name = "barCheckItem_endpoint";
      this.barCheckItem_endpoint.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler( this.barCheckItem_endpoint_Changed );
      // 
      // barCheckItem_point
      // 
      this.barCheckItem_point.Caption = "Point";
      this.barCheckItem_point.GroupIndex = 1;
      this.barCheckItem_point.Hint = "Point";
      this.barCheckItem_point.Id = 3;
      this.barCheckItem_point.ImageIndex = 6;
      this.barCheckItem_point.Name = "barCheckItem_point";
      this.barCheckItem_point.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler( this.barCheckItem_point_Changed );
      // 
      // barCheckItem_midpoint
      // 
      this.barCheckItem_midpoint.Caption = "Midpoint";
      this.barCheckItem_midpoint.GroupIndex = 1;
      this.barCheckItem_midpoint.Hint = "Midpoint";
      this.barCheckItem_midpoint.Id = 4;
      this.barCheckItem_midpoint.ImageIndex = 1;
      this.barCheckItem_midpoint.Name = "barCheckItem_midpoint";
      this.barCheckItem_midpoint.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler( this.barCheckItem_midpoint_Changed );
      // 
      // barCheckItem_center
      // 
      this.barCheckItem_center.Caption = "Center";
      this.barCheckItem_center.GroupIndex = 1;
      this.barCheckItem_center.Hint = "Center";
      this.barCheckItem_center.Id = 5;
      this.barCheckItem_center.ImageIndex = 8;
      this.barCheckItem_center.Name = "barCheckItem_center";
      this.barCheckItem_center.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler( this.barCheckItem_center_Changed );
      // 
      // barCheckItem_node
      // 
      this.barCheckItem_node.Caption = "Node";
      this.barCheckItem_node.GroupIndex = 1;
      this.barCheckItem_node.Hint = "Node";
      this.barCheckItem_node.Id = 6;
      this.barCheckItem_node.ImageIndex = 7;
      this.barCheckItem_node.Name = "barCheckItem_node";
      this.barCheckItem_node.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler( this.barCheckItem_node_Changed );
      // 
      // barCheckItem_quadrant
      // 
      this.barCheckItem_quadrant.Caption = "Quadrant";
      this.barCheckItem_quadrant.GroupIndex = 1;
      this.barCheckItem_quadrant.Hint = "Quadrant";
      this.barCheckItem_quadrant.Id = 7;
      this.barCheckItem_quadrant.ImageIndex = 3;
      this.barCheckItem_quadrant.Name = "barCheckItem_quadrant";
      this.barCheckItem_quadrant.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler( this.barCheckItem_quadrant_Changed );
      // 
      // bar_advancedOsnap
      // 
      this.bar_advancedOsnap.BarName = "Advanced Osnap";
      this.bar_advancedOsnap.DockCol = 0;
      this.bar_advancedOsnap.DockRow = 3;
      this.bar_advancedOsnap.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar_advancedOsnap.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_intersection),
                new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_insert),
                new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_nearest),
                new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_tangent),
                new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_perpendicular)} );
      this.bar_advancedOsnap.OptionsBar.AllowQuickCustomization = false;
      this.bar_advancedOsnap.OptionsBar.DrawDragBorder = false;
      this.bar_advancedOsnap.OptionsBar.UseWholeRow = true;
      this.bar_advancedOsnap.Text = "Advanced Osnap";
      // 
      // barCheckItem_insert
      // 
      this.barCheckItem_insert.Caption = "Insert";
      this.barCheckItem_insert.GroupIndex = 1;
      this.barCheckItem_insert.Hint = "Insert";
      this.barCheckItem_insert.Id = 9;
      this.barCheckItem_insert.ImageIndex = 4;
      this.barCheckItem_insert.Name = "barCheckItem_insert";
      this.barCheckItem_insert.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler( this.barCheckItem_insert_Changed );
      // 
      // barCheckItem_nearest
      // 
      this.barCheckItem_nearest.Caption = "Nearest";
      this.barCheckItem_nearest.GroupIndex = 1;
      this.barCheckItem_nearest.Hint = "Nearest";
      this.barCheckItem_nearest.Id = 10;
      this.barCheckItem_nearest.ImageIndex = 11;
      this.barCheckItem_nearest.Name = "barCheckItem_nearest";
      this.barCheckItem_nearest.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler( this.barCheckItem_nearest_Changed );
      // 
      // barCheckItem_tangent
      // 
      this.barCheckItem_tangent.Caption = "Tangent";
      this.barCheckItem_tangent.GroupIndex = 1;
      this.barCheckItem_tangent.Hint = "Tangent";
      this.barCheckItem_tangent.Id = 11;
      this.barCheckItem_tangent.ImageIndex = 10;
      this.barCheckItem_tangent.Name = "barCheckItem_tangent";
      this.barCheckItem_tangent.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler( this.barCheckItem_tangent_Changed );
      // 
      // barCheckItem_perpendicular
      // 
      this.barCheckItem_perpendicular.Caption = "Perpendicular";
      this.barCheckItem_perpendicular.GroupIndex = 1;
      this.barCheckItem_perpendicular.Hint = "Perpendicular";
      this.barCheckItem_perpendicular.Id = 12;
      this.barCheckItem_perpendicular.ImageIndex = 9;
      this.barCheckItem_perpendicular.Name = "barCheckItem_perpendicular";
      this.barCheckItem_perpendicular.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler( this.barCheckItem_perpendicular_Changed );
      // 
      // barCheckItem_intersection
      // 
      this.barCheckItem_intersection.Caption = "Intersection";
      this.barCheckItem_intersection.GroupIndex = 1;
      this.barCheckItem_intersection.Hint = "Intersection";
      this.barCheckItem_intersection.Id = 8;
      this.barCheckItem_intersection.ImageIndex = 0;
      this.barCheckItem_intersection.Name = "barCheckItem_intersection";
      this.barCheckItem_intersection.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler( this.barCheckItem_intersection_Changed );
      // 
      // barDockControlStandalone1
      // 
      this.barDockControlStandalone1.Dock = DockStyle.Top;
      this.barDockControlStandalone1.Location = new System.Drawing.Point( 0, 0 );
      this.barDockControlStandalone1.Size = new System.Drawing.Size( 206, 125 );
      // 
      // barDockControlStandalone2
      // 
      this.barDockControlStandalone2.Dock = DockStyle.Bottom;
      this.barDockControlStandalone2.Location = new System.Drawing.Point( 0, 130 );
      this.barDockControlStandalone2.Size = new System.Drawing.Size( 206, 0 );
      // 
      // barDockControlStandalone3
      // 
      this.barDockControlStandalone3.Dock = DockStyle.Left;
      this.barDockControlStandalone3.Location = new System.Drawing.Point( 0, 125 );
      this.barDockControlStandalone3.Size = new System.Drawing.Size( 0, 5 );
      // 
      // barDockControlStandalone4
      // 
      this.barDockControlStandalone4.Dock = DockStyle.Right;
      this.barDockControlStandalone4.Location = new System.Drawing.Point( 206, 125 );
      this.barDockControlStandalone4.Size = new System.Drawing.Size( 0, 5 );
      // 
      // bar_help
      // 
      this.bar_help.BarName = "Help";
      this.bar_help.DockCol = 0;
      this.bar_help.DockRow = 0;
      this.bar_help.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar_help.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem_help)} );
      this.bar_help.OptionsBar.AllowQuickCustomization = false;
      this.bar_help.OptionsBar.DrawDragBorder = false;
      this.bar_help.OptionsBar.UseWholeRow = true;
      this.bar_help.Text = "Help";
      // 
      // barStaticItem_help
      // 
      this.barStaticItem_help.Caption = "Snap your mouse to an Osnap point, so that you can see it more clearly.";
      this.barStaticItem_help.Id = 13;
      this.barStaticItem_help.Name = "barStaticItem_help";
      this.barStaticItem_help.TextAlignment = StringAlignment.Near;
      // 
      // MyAccuSnap_ShowHelpBar
      // 
      this.Controls.Add( this.barDockControlStandalone3 );
      this.Controls.Add( this.barDockControlStandalone4 );
      this.Controls.Add( this.barDockControlStandalone2 );
      this.Controls.Add( this.barDockControlStandalone1 );
      this.Name = "MyAccuSnap_ShowHelpBar";
      this.Size = new System.Drawing.Size( 206, 130 );
      ((System.ComponentModel.ISupportInitialize)( this.barManager )).EndInit();
      this.ResumeLayout( false );
    }
    #endregion

    public void Init( Lorbefen.MediaGis.WinForms.Commander commander )
    {
      m_commander = commander;
      Reset();
    }

    #region Reset
    private DevExpress.XtraBars.BarCheckItem GetBarCheckItemForCommand( OsnapSetting osnapSetting )
    {
      DevExpress.XtraBars.BarCheckItem result = null;
      OsnapSetting temp = osnapSetting;
      switch( temp ) {
        case OsnapSetting.Endpoint:
          result = barCheckItem_endpoint;
          break;
        case OsnapSetting.Point:
          result = barCheckItem_point;
          break;
        case OsnapSetting.Midpoint:
          result = barCheckItem_midpoint;
          break;
        case OsnapSetting.Center:
          result = barCheckItem_center;
          break;
        case OsnapSetting.Node:
          result = barCheckItem_node;
          break;
        case OsnapSetting.Quadrant:
          result = barCheckItem_quadrant;
          break;
        case OsnapSetting.Intersection:
          result = barCheckItem_intersection;
          break;
        case OsnapSetting.Insert:
          result = barCheckItem_insert;
          break;
        case OsnapSetting.Perpendicular:
          result = barCheckItem_perpendicular;
          break;
        case OsnapSetting.Tangent:
          result = barCheckItem_tangent;
          break;
        case OsnapSetting.Nearest:
          result = barCheckItem_nearest;
          break;
      }
      return result;
    }

    #region Mapping to OsnapSetting
    private int GetImageIndexForOsnapSetting( OsnapSetting osnapSetting )
    {
      int result = -1;
      OsnapSetting val = osnapSetting;
      switch( val ) {
        case OsnapSetting.Endpoint:
          result = 5;
          break;
        case OsnapSetting.Point:
          result = 6;
          break;
        case OsnapSetting.Midpoint:
          result = 1;
          break;
        case OsnapSetting.Center:
          result = 8;
          break;
        case OsnapSetting.Node:
          result = 7;
          break;
        case OsnapSetting.Quadrant:
          result = 3;
          break;
        case OsnapSetting.Intersection:
          result = 0;
          break;
        case OsnapSetting.Insert:
          result = 4;
          break;
        case OsnapSetting.Perpendicular:
          result = 9;
          break;
        case OsnapSetting.Tangent:
          result = 10;
          break;
        case OsnapSetting.Nearest:
          result = 11;
          break;
      }
      return result;
    }
    #endregion

    #region SetOverrideOsnapSetting
    private void SetOverrideOsnapSetting( OsnapSetting osnapSetting )
    {
      //Setting my tool too...
      m_commander.AccuSnap.OverrideOsnapSetting = osnapSetting;
      barStaticItem_currentSelection.ImageIndex = GetImageIndexForOsnapSetting( osnapSetting );

      //regardless we will set it, later we may see...
      m_commander.AccuSnap.OverrideOsnap = true;

      // focus returns to the map so that our keyboard buttons function properly...
      if( m_commander.FocusedMapControl != null )
        this.m_commander.FocusedMapControl.Focus();
    }
    #endregion

    // This is pretty simple...
    // First: Turn On/Off
    // Then we simply check the appropiate setting based on the Osnap settings
    // we are going to use...
    public void Reset()
    {
      barCheckItem_on.Checked = m_commander.AccuSnap.Enabled;

      if( !m_commander.AccuSnap.Enabled )
        return;

      // we simply show the Osnap settings used in non override way...
      DevExpress.XtraBars.BarCheckItem chkItem = GetBarCheckItemForCommand( m_commander.AccuSnap.OsnapSetting );
      chkItem.Checked = true;
      barStaticItem_currentSelection.ImageIndex = chkItem.ImageIndex;

    }

    /// <summary>
    /// We actually show the override settings we used now...
    /// </summary>
    public void ResetToDefault()
    {
      OsnapSetting actualOsnap = ( m_commander.AccuSnap.OverrideOsnap ) ? m_commander.AccuSnap.OverrideOsnapSetting : m_commander.AccuSnap.OsnapSetting;
      DevExpress.XtraBars.BarCheckItem chkItem = GetBarCheckItemForCommand( actualOsnap );
      chkItem.Checked = true;
    }
    #endregion

    #region Events

    private void barCheckItem_midpoint_Changed( System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      SetOverrideOsnapSetting( OsnapSetting.Midpoint );
    }

    private void barCheckItem_point_Changed( System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      SetOverrideOsnapSetting( OsnapSetting.Point );
    }

    private void barCheckItem_center_Changed( System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      SetOverrideOsnapSetting( OsnapSetting.Center );
    }

    private void barCheckItem_node_Changed( System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      SetOverrideOsnapSetting( OsnapSetting.Node );
    }

    private void barCheckItem_quadrant_Changed( System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      SetOverrideOsnapSetting( OsnapSetting.Quadrant );
    }

    private void barCheckItem_nearest_Changed( System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      SetOverrideOsnapSetting( OsnapSetting.Nearest );
    }

    private void barCheckItem_tangent_Changed( System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      SetOverrideOsnapSetting( OsnapSetting.Tangent );
    }

    private void barCheckItem_endpoint_Changed( System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      SetOverrideOsnapSetting( OsnapSetting.Endpoint );
    }

    private void barCheckItem_insert_Changed( System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      SetOverrideOsnapSetting( OsnapSetting.Insert );
    }

    private void barCheckItem_perpendicular_Changed( System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      SetOverrideOsnapSetting( OsnapSetting.Perpendicular );
    }

    private void barCheckItem_intersection_Changed( System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      SetOverrideOsnapSetting( OsnapSetting.Intersection );
    }

    private void barCheckItem_accuSnapOn_OnChanged( System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      m_commander.AccuSnap.Enabled = barCheckItem_on.Checked;
    }

    #endregion
  }
}
