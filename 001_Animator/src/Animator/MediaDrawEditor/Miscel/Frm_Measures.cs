/*
 * Measures a polyline that the user clicks out on the focused map and shows its length, X and Y
 * extents, area, angle and a grapher-converted length in labels. EnterDialog gives the map action
 * the host commander, creates the shape, shares it through Globals.GlobalTempShape, starts the
 * action and shows the form; the commander must be set first because every handler uses m_cmd.
 * Mouse moves write the snapped cursor into the slot after the clicked points and redraw it as a
 * rubber band. Clicks fix that point and advance m_CurrentIndex. Finishing the action clears the
 * shared shape and closes the form, and closing stops the action.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using DevExpress.XtraEditors;
using Licensing;

namespace Animator.MediaDrawEditor.Miscel
{
  /// <summary>
  /// m_CurrentIndex counts the fixed points and is also the index in m_newShape of the live cursor
  /// point, so slots below it are clicked points and slots from it up hold the cursor position.
  /// </summary>
  public class Frm_Measures : DevExpress.XtraEditors.XtraForm
  {
    #region Fields
    /// <summary>
    /// if there is selected DrawOperation a local copy is created
    /// coordinates converted to Real coords
    /// </summary>
    private BaseShape m_newShape = null;

    /// <summary>
    /// mouse click counter
    /// </summary>
    private int m_CurrentIndex = 0;

    /// <summary>
    /// reference to commander
    /// </summary>
    private Commander m_cmd = null;

    #endregion

    public Frm_Measures()
    {
      InitializeComponent();
    }

    public void EnterDialog()
    {
      this.m_cmd = EditorSession.Host.Commander;
      m_actCreate.Commander = m_cmd;
      
      // The same instance is handed to Globals.GlobalTempShape, so code reading that global sees
      // every point this form writes; OnFinalized clears the global again.
      this.m_newShape = new PolylineShape(2);
      //to accudraw
      Globals.GlobalTempShape = this.m_newShape;
      m_actCreate.MouseDrawElements = MouseDrawElements.Tips;
      m_actCreate.Cursor = GlobalResources.crDrawCross;
      m_actCreate.Run();

      //to be on top of entire application
      this.Owner = EditorSession.Host.Form;
      this.Show();
    }

    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams cp = base.CreateParams;
        // Adds the WS_CHILD window style bit to the form's creation parameters, only on Windows:
        // Mono's X11 driver puts a child window with no parent handle into a hidden window.
        if (System.Environment.OSVersion.Platform != System.PlatformID.Unix)
          cp.Style |= 0x40000000;
        return cp;
      }
    }

    #region helper methods
    /// <summary>
    /// Writes pnt into slot m_CurrentIndex, growing the list if needed, then copies it into every
    /// later slot so no slot keeps an old position. With ortho on, the point is adjusted against
    /// the previous fixed point only when one exists. Example: two slots and index 0 give two equal
    /// points, a zero-length segment; index 2 grows the list to three.
    /// </summary>
    private void UpdatePointArray(PointReal pnt, bool UsedOrto)
    {
      if (UsedOrto)
      {
        //currentIndex is zero when no points are recieved
        if (m_CurrentIndex > 0)
        {
          pnt = Globals.ChangeToOrtogonal(m_newShape.Points[m_CurrentIndex - 1], pnt);
        }
      }
      if (m_CurrentIndex > m_newShape.Points.Count - 1)
        m_newShape.Points.SetCount(m_CurrentIndex + 1);
      //set value to place of lastly assigned point
      m_newShape.Points[m_CurrentIndex] = pnt;
      //fill profile to the end of array for two points
      for (int i = m_CurrentIndex + 1; i < m_newShape.Points.Count; i++)
      {
        m_newShape.Points[i] = pnt;
      }
    }

    /// <summary>
    /// Rebuilds the labels from the fixed points only (indices 0 to m_CurrentIndex-1), leaving out
    /// the live cursor slot. The angle comes from the last two fixed points and stays 0 with fewer
    /// than two. Values are shown without the data source's OnConvert calls used on mouse move.
    /// </summary>
    private void CalculateValues()
    {
      PolylineShape tempPline = new PolylineShape(m_newShape.Points.Count);
      //Go for the points (all except last)
      for (int i = 0; i < m_CurrentIndex; i++)
      {
        tempPline.Points.Add(m_newShape.Points[i]);
      }
      double totalAngle = 0.0;
      if (tempPline.Points.Count > 1)
      {
        //calc inclination when one point is added and more
        //Degrees from positive x axis
        totalAngle = Globals.RadToDeg * Globals.Angle2D(tempPline.Points[tempPline.Points.Count - 2], tempPline.Points[tempPline.Points.Count - 1]);
      }
      BaseMapControl mapControl = m_cmd.FocusedMapControl;
      // With no focused map control the labels, including the unit labels, keep their previous
      // text.
      if (mapControl == null)
        return;
      string units = mapControl.DataSource.UnitsVerb();
      lblDistanceUnits.Text = units;
      lblAreaUnits.Text = units;
      double percentage = mapControl.Grapher.RealToPointsY(tempPline.Perimeter);
      // The format is built from NumDecimals, e.g. 3 gives "{0:f3} ", so 12.34567 shows as "12.346
      // " with a trailing space.
      lblDistanceFull.Text = String.Format(@"{0:f" + Globals.Preferences.NumDecimals.ToString() + "} ", tempPline.Perimeter);
      lblDistanceX.Text = String.Format(@"{0:f" + Globals.Preferences.NumDecimals.ToString() + "} ", tempPline.Bounds.Width);
      lblDistanceY.Text = String.Format(@"{0:f" + Globals.Preferences.NumDecimals.ToString() + "} ", tempPline.Bounds.Height);
      lblArea.Text = String.Format(@"{0:f" + Globals.Preferences.NumDecimals.ToString() + "} ", tempPline.Area);
      lblAngle.Text = String.Format(@"{0:f" + Globals.Preferences.NumDecimals.ToString() + "} ", totalAngle);
      lblPercentage.Text = String.Format(@"{0:f" + Globals.Preferences.NumDecimals.ToString() + "} ", percentage);
    }
    #endregion


    #region Events
    /// <summary>
    /// A non-left button finishes the action by sending Return through the key handler. A left
    /// click snaps, stores the point in the cursor slot, updates AccuDraw from the previous fixed
    /// point, or from the point itself on the first click, and then advances the counter.
    /// </summary>
    void m_actCreate_MouseDown(object cmd, MouseEventArgs2D e)
    {
      //If not left button detected, finish the method
      if ((e.Button & System.Windows.Forms.MouseButtons.Left) == 0)
      {
        m_actCreate_KeyPress(null, new KeyPressEventArgs((char)Keys.Return));
        return;
      }
      PointReal pnt = m_cmd.GetSnappedPoint();
      //Check for ortogonal restrictions and the like
      UpdatePointArray(pnt, m_cmd.UseOrto);
      if (m_CurrentIndex == 0)
      {
        m_cmd.AccuDraw.UpdatePosition(pnt, pnt, false);
      }
      else
      {
        m_cmd.AccuDraw.UpdatePosition(m_newShape.Points[m_CurrentIndex - 1], pnt, false);
      }
      // Incrementing after the store turns the slot just written into a fixed point, and the next
      // mouse move writes the slot after it.
      m_CurrentIndex++;
      m_actCreate.Caption = MapsEditor.Properties.Resources.STRTipChooseNextPoint;
      // Runs after the increment, so the new click is included among the fixed points.
      CalculateValues();
    }

    /// <summary>
    /// Live preview: the cursor point goes into the cursor slot and the shape is redrawn on every
    /// move. The labels change only once at least one point is fixed.
    /// </summary>
    void m_actCreate_MouseMove(object cmd, MouseEventArgs2D e)
    {
      BaseMapControl mapControl = m_cmd.FocusedMapControl;
      if (mapControl == null)
        return;
      //point where new shape will have a new corner point
      PointReal pnt = m_cmd.GetSnappedPoint();
      //Check for ortogonal restrictions and the like
      UpdatePointArray(pnt, m_cmd.UseOrto);


      //Now call the Add2RubberListAll so we can set real shapes under the shape
      this.m_cmd.Add2RubberListAll(this.m_newShape);

      //Now Invalidate the mapcontrol
      this.m_cmd.InvalidateAll();

      //Calculate area characterisitcs (Surface, perimeter, x and y min - max)
      if (m_CurrentIndex > 0)
      {
        double surface = 0.0,
               totalAngle = 0.0,
               perimeter = 0.0,
               diffY = 0.0,
               diffX = 0.0;
        //For new point -1 means last inserter point
        PointReal lastPointEntered = m_newShape.Points[m_CurrentIndex - 1];
        //New point is at m_CurrentIndex
        PointReal newPoint = m_newShape.Points[m_CurrentIndex];
        //Difference between x and Y points to check if the two last points of array are the same
        diffX = Math.Abs(newPoint.X - lastPointEntered.X);
        diffY = Math.Abs(newPoint.Y - lastPointEntered.Y);
        //Check if the two entered points are the same. If so, skip the calculations or the next step
        //goes to a division by zero and a Nan result that hungs every next step
        if ((diffX == 0) && (diffY == 0))
        {
          totalAngle = 0.0;
          surface = 0.0;
          perimeter = 0.0;
        }
        else
        {
          //Degrees from positive x axis
          totalAngle = Globals.RadToDeg * Globals.Angle2D(lastPointEntered, newPoint);
          // These cover the whole shape, including the cursor point and any trailing copies of it.
          surface = m_newShape.Area;
          perimeter = m_newShape.Perimeter;
        }
        // Taken from the perimeter before the unit conversions below change it in place.
        double percentage = mapControl.Grapher.RealToPointsY(perimeter);
        //Conversions to other units
        DataSource ds = m_cmd.FocusedMapControl.DataSource;
        // The ref calls convert the values in place to the data source's display units.
        ds.OnConvertDistance(ref diffX);
        ds.OnConvertDistance(ref diffY);
        ds.OnConvertArea(ref surface);
        ds.OnConvertDistance(ref perimeter);
        //Update form fields
        lblDistanceFull.Text = String.Format(@"{0:f" + Globals.Preferences.NumDecimals.ToString() + "} ", perimeter);
        lblDistanceX.Text = String.Format(@"{0:f" + Globals.Preferences.NumDecimals.ToString() + "} ", m_newShape.Bounds.Width);
        lblDistanceY.Text = String.Format(@"{0:f" + Globals.Preferences.NumDecimals.ToString() + "} ", m_newShape.Bounds.Height);
        lblArea.Text = String.Format(@"{0:f" + Globals.Preferences.NumDecimals.ToString() + "} ", surface);
        lblAngle.Text = String.Format(@"{0:f" + Globals.Preferences.NumDecimals.ToString() + "} ", totalAngle);
        lblPercentage.Text = String.Format(@"{0:f" + Globals.Preferences.NumDecimals.ToString() + "} ", percentage);
      }
    }

    /// <summary>
    /// Return and Escape both set Finished, which leads to OnFinalized. MouseDown also calls this
    /// handler with a null sender.
    /// </summary>
    void m_actCreate_KeyPress(object cmd, KeyPressEventArgs e)
    {
      if (e.KeyChar == Convert.ToChar(Keys.Return) ||
          e.KeyChar == Convert.ToChar(Keys.Return) ||
          e.KeyChar == Convert.ToChar(Keys.Escape))
      {
        m_actCreate.Finished = true;
        e.Handled = true;
      }
    }

    /// <summary>
    /// Adds the shape to the rubber list on each repaint so the preview survives redraws. The
    /// sender is used as the map control.
    /// </summary>
    void m_actCreate_Paint(object cmd, PaintEventArgs e)
    {
      if (m_newShape != null)
      {
        (cmd as BaseMapControl).Add2RubberList(m_newShape);
      }
    }

    /// <summary>
    /// The shared shape is cleared before Close; closing then runs _FormClosing, which stops the
    /// action.
    /// </summary>
    private void OnFinalized(object cmd, EventArgs e)
    {
      Globals.GlobalTempShape = null;
      Close();
    }

    /// <summary>
    /// Typed input is parsed by the commander, and only typed points are handed to the action. The
    /// flag is true once a point is fixed. A null parse leaves Handled unchanged.
    /// </summary>
    private void OnActionDoCommand(object cmd, ActionDoCommandEventArgs e)
    {
      ParsedData data = this.m_cmd.ParseUserCommand(e.Command);
      if (data == null)
        return;

      if (data.Command == InputType.TypedPoints)
      {
        e.Handled = this.m_actCreate.AddParsedPoints(data, (this.m_CurrentIndex > 0));
      }
    }

    /// <summary>
    /// Drops the last fixed point, never going below zero, and recomputes the labels from the
    /// points left. The freed slot is then overwritten with the cursor position. Example: index 3
    /// becomes 2, and slot 2 takes the snapped point. The caption returns to the first-point tip
    /// when no point remains.
    /// </summary>
    private void OnUndo(object cmd, EventArgs e)
    {
      if (m_CurrentIndex > 0)
        m_CurrentIndex--;
      CalculateValues();
      PointReal pnt = this.m_cmd.GetSnappedPoint();
      UpdatePointArray(pnt, this.m_cmd.UseOrto);
      this.m_cmd.Add2RubberListAll(this.m_newShape);
      m_actCreate.Caption = m_CurrentIndex <= 0 ? MapsEditor.Properties.Resources.STRTipChooseFirstPoint : MapsEditor.Properties.Resources.STRTipChooseNextPoint;
    }

    private void _FormClosing(object sender, FormClosingEventArgs e)
    {
      m_actCreate.Stop();
    }
    #endregion

    #region Windows Form Designer generated code
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraLayout.LayoutControl layoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
    private DevExpress.XtraEditors.LabelControl lblAngle;
    private DevExpress.XtraEditors.LabelControl lblArea;
    private DevExpress.XtraEditors.LabelControl lblDistanceFull;
    private DevExpress.XtraLayout.LayoutControlItem lciDistanceFull;
    private DevExpress.XtraLayout.LayoutControlItem lciArea;
    private DevExpress.XtraLayout.LayoutControlItem lciAngle;
    private DevExpress.XtraEditors.LabelControl lblPercentage;
    private DevExpress.XtraEditors.LabelControl lblDegrees;
    private DevExpress.XtraLayout.LayoutControlItem lciDegrees;
    private DevExpress.XtraLayout.LayoutControlItem lciPercentage;
    private Lorbefen.MediaGis.WinForms.Action m_actCreate;
    private DevExpress.XtraEditors.LabelControl lblDistanceUnits;
    private DevExpress.XtraLayout.LayoutControlItem lciDistanceUnits;
    private DevExpress.XtraEditors.LabelControl lblAreaUnits;
    private DevExpress.XtraLayout.LayoutControlItem lciAreaUnits;
    private DevExpress.XtraEditors.LabelControl lblDistanceY;
    private DevExpress.XtraEditors.LabelControl lblDistanceX;
    private DevExpress.XtraLayout.LayoutControlItem lciDistanceX;
    private DevExpress.XtraLayout.LayoutControlItem lciDistanceY;

    /// <summary>
    /// The components container also holds m_actCreate, since the action is built with
    /// this.components.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Besides the layout, this wires the action's mouse, paint, key, command, undo and finalize
    /// events to this form's handlers.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Measures));
      this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
      this.lblDistanceY = new DevExpress.XtraEditors.LabelControl();
      this.lblDistanceX = new DevExpress.XtraEditors.LabelControl();
      this.lblAreaUnits = new DevExpress.XtraEditors.LabelControl();
      this.lblDistanceUnits = new DevExpress.XtraEditors.LabelControl();
      this.lblPercentage = new DevExpress.XtraEditors.LabelControl();
      this.lblDegrees = new DevExpress.XtraEditors.LabelControl();
      this.lblAngle = new DevExpress.XtraEditors.LabelControl();
      this.lblArea = new DevExpress.XtraEditors.LabelControl();
      this.lblDistanceFull = new DevExpress.XtraEditors.LabelControl();
      this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lciDistanceFull = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciArea = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciAngle = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciDegrees = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciPercentage = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciDistanceUnits = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciAreaUnits = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciDistanceX = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciDistanceY = new DevExpress.XtraLayout.LayoutControlItem();
      this.m_actCreate = new Lorbefen.MediaGis.WinForms.Action(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
      this.layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciDistanceFull)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciArea)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciAngle)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciDegrees)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciPercentage)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciDistanceUnits)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciAreaUnits)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciDistanceX)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciDistanceY)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl
      // 
      this.layoutControl.Controls.Add(this.lblDistanceY);
      this.layoutControl.Controls.Add(this.lblDistanceX);
      this.layoutControl.Controls.Add(this.lblAreaUnits);
      this.layoutControl.Controls.Add(this.lblDistanceUnits);
      this.layoutControl.Controls.Add(this.lblPercentage);
      this.layoutControl.Controls.Add(this.lblDegrees);
      this.layoutControl.Controls.Add(this.lblAngle);
      this.layoutControl.Controls.Add(this.lblArea);
      this.layoutControl.Controls.Add(this.lblDistanceFull);
      this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl.Location = new System.Drawing.Point(0, 0);
      this.layoutControl.Name = "layoutControl";
      this.layoutControl.Root = this.layoutControlGroup;
      this.layoutControl.Size = new System.Drawing.Size(413, 143);
      this.layoutControl.TabIndex = 0;
      this.layoutControl.Text = "layoutControl";
      // 
      // lblDistanceY
      // 
      this.lblDistanceY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblDistanceY.Location = new System.Drawing.Point(57, 47);
      this.lblDistanceY.Name = "lblDistanceY";
      this.lblDistanceY.Size = new System.Drawing.Size(343, 13);
      this.lblDistanceY.StyleController = this.layoutControl;
      this.lblDistanceY.TabIndex = 12;
      // 
      // lblDistanceX
      // 
      this.lblDistanceX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblDistanceX.Location = new System.Drawing.Point(57, 30);
      this.lblDistanceX.Name = "lblDistanceX";
      this.lblDistanceX.Size = new System.Drawing.Size(343, 13);
      this.lblDistanceX.StyleController = this.layoutControl;
      this.lblDistanceX.TabIndex = 11;
      // 
      // lblAreaUnits
      // 
      this.lblAreaUnits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblAreaUnits.Location = new System.Drawing.Point(80, 64);
      this.lblAreaUnits.Name = "lblAreaUnits";
      this.lblAreaUnits.Size = new System.Drawing.Size(320, 13);
      this.lblAreaUnits.StyleController = this.layoutControl;
      this.lblAreaUnits.TabIndex = 10;
      // 
      // lblDistanceUnits
      // 
      this.lblDistanceUnits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblDistanceUnits.Location = new System.Drawing.Point(334, 13);
      this.lblDistanceUnits.Name = "lblDistanceUnits";
      this.lblDistanceUnits.Size = new System.Drawing.Size(66, 13);
      this.lblDistanceUnits.StyleController = this.layoutControl;
      this.lblDistanceUnits.TabIndex = 9;
      // 
      // lblPercentage
      // 
      this.lblPercentage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblPercentage.Location = new System.Drawing.Point(57, 98);
      this.lblPercentage.Name = "lblPercentage";
      this.lblPercentage.Size = new System.Drawing.Size(343, 13);
      this.lblPercentage.StyleController = this.layoutControl;
      this.lblPercentage.TabIndex = 8;
      // 
      // lblDegrees
      // 
      this.lblDegrees.Location = new System.Drawing.Point(378, 81);
      this.lblDegrees.Name = "lblDegrees";
      this.lblDegrees.Size = new System.Drawing.Size(22, 13);
      this.lblDegrees.StyleController = this.layoutControl;
      this.lblDegrees.TabIndex = 7;
      this.lblDegrees.Text = StringResources.GetString(63525);
      // 
      // lblAngle
      // 
      this.lblAngle.Location = new System.Drawing.Point(57, 81);
      this.lblAngle.Name = "lblAngle";
      this.lblAngle.Size = new System.Drawing.Size(317, 13);
      this.lblAngle.StyleController = this.layoutControl;
      this.lblAngle.TabIndex = 6;
      // 
      // lblArea
      // 
      this.lblArea.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblArea.Location = new System.Drawing.Point(57, 64);
      this.lblArea.Name = "lblArea";
      this.lblArea.Size = new System.Drawing.Size(19, 13);
      this.lblArea.StyleController = this.layoutControl;
      this.lblArea.TabIndex = 5;
      // 
      // lblDistanceFull
      // 
      this.lblDistanceFull.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblDistanceFull.Location = new System.Drawing.Point(57, 13);
      this.lblDistanceFull.Name = "lblDistanceFull";
      this.lblDistanceFull.Size = new System.Drawing.Size(273, 13);
      this.lblDistanceFull.StyleController = this.layoutControl;
      this.lblDistanceFull.TabIndex = 4;
      // 
      // layoutControlGroup
      // 
      this.layoutControlGroup.CustomizationFormText = "layoutControlGroup";
      this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDistanceFull,
            this.lciArea,
            this.lciAngle,
            this.lciDegrees,
            this.lciPercentage,
            this.lciDistanceUnits,
            this.lciAreaUnits,
            this.lciDistanceX,
            this.lciDistanceY});
      this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup.Name = "layoutControlGroup";
      this.layoutControlGroup.Size = new System.Drawing.Size(413, 143);
      this.layoutControlGroup.Text = "layoutControlGroup";
      this.layoutControlGroup.TextVisible = false;
      // 
      // lciDistanceFull
      // 
      this.lciDistanceFull.Control = this.lblDistanceFull;
      this.lciDistanceFull.CustomizationFormText = StringResources.GetString(63597);
      this.lciDistanceFull.Location = new System.Drawing.Point(0, 0);
      this.lciDistanceFull.Name = "lciDistanceFull";
      this.lciDistanceFull.Size = new System.Drawing.Size(321, 17);
      this.lciDistanceFull.Text = StringResources.GetString(63597);
      this.lciDistanceFull.TextSize = new System.Drawing.Size(40, 13);
      // 
      // lciArea
      // 
      this.lciArea.Control = this.lblArea;
      this.lciArea.CustomizationFormText = StringResources.GetString(63614);
      this.lciArea.Location = new System.Drawing.Point(0, 51);
      this.lciArea.Name = "lciArea";
      this.lciArea.Size = new System.Drawing.Size(67, 17);
      this.lciArea.Text = StringResources.GetString(63614);
      this.lciArea.TextSize = new System.Drawing.Size(40, 13);
      // 
      // lciAngle
      // 
      this.lciAngle.Control = this.lblAngle;
      this.lciAngle.CustomizationFormText = StringResources.GetString(63627);
      this.lciAngle.Location = new System.Drawing.Point(0, 68);
      this.lciAngle.Name = "lciAngle";
      this.lciAngle.Size = new System.Drawing.Size(365, 17);
      this.lciAngle.Text = StringResources.GetString(63627);
      this.lciAngle.TextSize = new System.Drawing.Size(40, 13);
      // 
      // lciDegrees
      // 
      this.lciDegrees.Control = this.lblDegrees;
      this.lciDegrees.CustomizationFormText = "lciDegrees";
      this.lciDegrees.Location = new System.Drawing.Point(365, 68);
      this.lciDegrees.Name = "lciDegrees";
      this.lciDegrees.Size = new System.Drawing.Size(26, 17);
      this.lciDegrees.Text = "lciDegrees";
      this.lciDegrees.TextSize = new System.Drawing.Size(0, 0);
      this.lciDegrees.TextToControlDistance = 0;
      this.lciDegrees.TextVisible = false;
      // 
      // lciPercentage
      // 
      this.lciPercentage.Control = this.lblPercentage;
      this.lciPercentage.CustomizationFormText = StringResources.GetString(63642);
      this.lciPercentage.Location = new System.Drawing.Point(0, 85);
      this.lciPercentage.Name = "lciPercentage";
      this.lciPercentage.Size = new System.Drawing.Size(391, 36);
      this.lciPercentage.Text = StringResources.GetString(63642);
      this.lciPercentage.TextSize = new System.Drawing.Size(40, 13);
      // 
      // lciDistanceUnits
      // 
      this.lciDistanceUnits.Control = this.lblDistanceUnits;
      this.lciDistanceUnits.CustomizationFormText = "lciDistanceUnits";
      this.lciDistanceUnits.Location = new System.Drawing.Point(321, 0);
      this.lciDistanceUnits.Name = "lciDistanceUnits";
      this.lciDistanceUnits.Size = new System.Drawing.Size(70, 17);
      this.lciDistanceUnits.Text = "lciDistanceUnits";
      this.lciDistanceUnits.TextSize = new System.Drawing.Size(0, 0);
      this.lciDistanceUnits.TextToControlDistance = 0;
      this.lciDistanceUnits.TextVisible = false;
      // 
      // lciAreaUnits
      // 
      this.lciAreaUnits.Control = this.lblAreaUnits;
      this.lciAreaUnits.CustomizationFormText = "lciAreaUnits";
      this.lciAreaUnits.Location = new System.Drawing.Point(67, 51);
      this.lciAreaUnits.Name = "lciAreaUnits";
      this.lciAreaUnits.Size = new System.Drawing.Size(324, 17);
      this.lciAreaUnits.Text = "lciAreaUnits";
      this.lciAreaUnits.TextSize = new System.Drawing.Size(0, 0);
      this.lciAreaUnits.TextToControlDistance = 0;
      this.lciAreaUnits.TextVisible = false;
      // 
      // lciDistanceX
      // 
      this.lciDistanceX.Control = this.lblDistanceX;
      this.lciDistanceX.CustomizationFormText = StringResources.GetString(20522);
      this.lciDistanceX.Location = new System.Drawing.Point(0, 17);
      this.lciDistanceX.Name = "lciDistanceX";
      this.lciDistanceX.Size = new System.Drawing.Size(391, 17);
      this.lciDistanceX.Text = StringResources.GetString(20522);
      this.lciDistanceX.TextSize = new System.Drawing.Size(40, 13);
      // 
      // lciDistanceY
      // 
      this.lciDistanceY.Control = this.lblDistanceY;
      this.lciDistanceY.CustomizationFormText = StringResources.GetString(20669);
      this.lciDistanceY.Location = new System.Drawing.Point(0, 34);
      this.lciDistanceY.Name = "lciDistanceY";
      this.lciDistanceY.Size = new System.Drawing.Size(391, 17);
      this.lciDistanceY.Text = StringResources.GetString(20669);
      this.lciDistanceY.TextSize = new System.Drawing.Size(40, 13);
      // 
      // m_actCreate
      // 
      this.m_actCreate.ActionID = "";
      this.m_actCreate.CanBeSuspended = true;
      this.m_actCreate.Caption = "";
      this.m_actCreate.ChainedTo = null;
      this.m_actCreate.Commander = null;
      this.m_actCreate.Cursor = System.Windows.Forms.Cursors.Default;
      this.m_actCreate.DefaultKeyboardInput = "";
      this.m_actCreate.InfoForPrevious = null;
      this.m_actCreate.MouseDown += new Lorbefen.MediaGis.Core.MouseEventHandler2D(this.m_actCreate_MouseDown);
      this.m_actCreate.MouseMove += new Lorbefen.MediaGis.Core.MouseEventHandler2D(this.m_actCreate_MouseMove);
      this.m_actCreate.Paint += new System.Windows.Forms.PaintEventHandler(this.m_actCreate_Paint);
      this.m_actCreate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_actCreate_KeyPress);
      this.m_actCreate.ActionDoCommand += new Lorbefen.MediaGis.WinForms.ActionDoCommandEventHandler(this.OnActionDoCommand);
      this.m_actCreate.Undo += new System.EventHandler(this.OnUndo);
      this.m_actCreate.Finalized += new System.EventHandler(this.OnFinalized);
      // 
      // Frm_Measures
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(413, 143);
      this.Controls.Add(this.layoutControl);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(6435))));
      this.Name = "Frm_Measures";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = StringResources.GetString(44215);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
      this.layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciDistanceFull)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciArea)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciAngle)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciDegrees)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciPercentage)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciDistanceUnits)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciAreaUnits)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciDistanceX)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciDistanceY)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
