/*
 * Modal dialog for editing one vertex of a shape. It shows the vertex's X and Y and, for polyline
 * and polygon shapes, whether the vertex starts an arc or a Bezier segment. EnterDialog stores the
 * shape and index in fields and then shows the form. btn_OK_Click reads those same fields, writes
 * the parsed point back into the shape, and adds or removes the index in the shape's arc-start and
 * Bezier lists to match the check boxes. Cancel closes without writing, because only the OK
 * handler changes the shape.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using VideoTimeline.MediaDraw.Shapes;
using Lorbefen.MediaGis.Core;

namespace Animator.MediaDrawEditor.GlobalEditors
{
   public class Frm_VertexEditor: DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shape passed to EnterDialog; the OK handler writes the edited point and list changes
        /// directly into this object, and nothing is handed back to the caller besides the dialog
        /// result.
        /// </summary>
        private BaseShape CurrentEntity;
        /// <summary>
        /// Zero-based position of the edited vertex in CurrentEntity.Points, set by EnterDialog and
        /// reused by the OK handler.
        /// </summary>
        private int PointIndex;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        private DevExpress.XtraEditors.CheckEdit chk_BezierCurve;
        private DevExpress.XtraEditors.CheckEdit chk_ArcStart;
        private DevExpress.XtraEditors.CheckEdit chk_Option;
        private DevExpress.XtraEditors.TextEdit txt_PosY;
        private DevExpress.XtraEditors.TextEdit txt_PosX;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem_PosX;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem_PosY;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem_Option;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem_ArcStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem_BezierCurve;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem_OK;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem_Cancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup group_Arc;

        //-----------------------------------------
        public Frm_VertexEditor()
        {
            InitializeComponent();
        }//Frm_VertexEditor
        //--------------------------------------------------------
        //--------------------------------------------------------
        public DialogResult EnterDialog(BaseShape entity, int index)
        {
            // Both fields must be set before ShowDialog, because btn_OK_Click reads them instead
            // of receiving parameters.
            CurrentEntity = entity;
            PointIndex = index;
            // index must be a valid position in Points; the values are formatted in the current
            // culture, the same culture the OK handler parses with.
            txt_PosX.Text = entity.Points[index].X.ToString();
            txt_PosY.Text = entity.Points[index].Y.ToString();

            // Arc and curve options are enabled only when ShapeIndex matches the polyline or
            // polygon kind; for any other shape the OK handler updates only the coordinates.
            group_Arc.Enabled = entity.ShapeIndex == 
                Globals.GetShapeIndex(typeof(MediaPolylineShape)) ||
                entity.ShapeIndex == 
                Globals.GetShapeIndex(typeof(MediaPolygonShape));
            if (group_Arc.Enabled)
            {
                //check if the point is to be an arc start point.
                if (entity is MediaPolylineShape)
                {
                    MediaPolylineShape entity1 = ((MediaPolylineShape)entity);
                    // Arc start is tested before Bezier, so a vertex found in both lists shows
                    // only the arc box checked.
                    if (entity1.ContainsArcs() &&
                        entity1.ArcsStartIndex.IndexOfValue(index) >= 0)
                    {
                        chk_ArcStart.Enabled = true;
                        chk_ArcStart.Checked = true;
                    }
                    //if bezier point
                    else if (entity1.ContainsBeziers() &&
                             entity1.BezierList.IndexOfSegment(index) >= 0)
                    {
                        chk_BezierCurve.Enabled = true;
                        chk_BezierCurve.Checked = true;
                    }


                }
                else
                {
                    // Any shape that passed the ShapeIndex test but is not a polyline is cast to a
                    // polygon here.
                    MediaPolygonShape entity1 = ((MediaPolygonShape)entity);
                    if (entity1.ContainsArcs() && entity1.ArcsStartIndex.IndexOfValue(index) >= 0)
                    {
                        chk_ArcStart.Enabled = true;
                        chk_ArcStart.Checked = true;
                    }
                    //if bezier point
                    else if (entity1.ContainsBeziers() && entity1.BezierList.IndexOfSegment(index) >= 0)
                    {
                        chk_BezierCurve.Enabled = true;
                        chk_BezierCurve.Checked = true;
                    }

                }//else MediaPolygonShape


            }//if group arc

            // The title receives a one-based position and the vertex count; for index 2 of a
            // 5-point shape it gets 3 and 5.
            this.Text = string.Format(
                          Animator.Properties.Resources.CanvasAnimator_PolyVertexEditor_PointIndex,
                                        index + 1, CurrentEntity.Points.Count);

            // The result of ShowDialog is returned to the caller unchanged; on Cancel no field of
            // the shape has been touched.
            return base.ShowDialog();
        }//EnterDialog

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Both texts are parsed in the current culture before anything is stored; on empty or
            // non-numeric text a message is shown and the dialog stays open, leaving the point and
            // the arc and curve lists unchanged.
            double x, y;
            if (!double.TryParse(txt_PosX.Text, NumberStyles.Number, null, out x) ||
                !double.TryParse(txt_PosY.Text, NumberStyles.Number, null, out y))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Invalid Value");
                DialogResult = DialogResult.None;
                return;
            }
            // The point is replaced before the flags are handled, so the new coordinates are kept
            // even when the shape is not a polyline or polygon.
            CurrentEntity.Points[PointIndex] = Globals.Point2D(x, y);

            //Update ArcsOrBezier start indices collection.
            if (group_Arc.Enabled)
            {
                // Holds the position found inside a list, which is then used by RemoveAt.
                int tem;
                //if polyline arc start indices.
                if (CurrentEntity is MediaPolylineShape)
                {
                    MediaPolylineShape entity = ((MediaPolylineShape)CurrentEntity);

                    //if check arc start add to list.
                    if (chk_ArcStart.Checked)
                    {
                        // The index is added only when absent, so confirming twice with the box
                        // checked still leaves a single entry; Sort runs after each add or remove.
                        if (entity.ArcsStartIndex.IndexOfValue(PointIndex) < 0)
                        {
                            entity.ArcsStartIndex.Add(PointIndex);
                            entity.ArcsStartIndex.Sort();
                        }
                    }
                    else if ((tem = entity.ArcsStartIndex.IndexOfValue(PointIndex)) >= 0)
                    {
                        // tem is the entry's position in the list, not the vertex index, so
                        // RemoveAt drops exactly the matching entry.
                        entity.ArcsStartIndex.RemoveAt(tem);
                        entity.ArcsStartIndex.Sort();
                    }

                    //if check bezier curve
                    if (chk_BezierCurve.Checked)
                    {
                        // A curve is added only for a vertex that has a following point; with 5
                        // points, index 4 is skipped and the checked box has no effect.
                        if (PointIndex < CurrentEntity.Points.Count - 1)
                        {
                            if (entity.BezierList.IndexOfSegment(PointIndex) < 0)
                            {
                                // The curve is created through AddCurve rather than by inserting
                                // into BezierList directly.
                                bool addCV = entity.AddCurve(PointIndex);
                            }
                        }
                    }
                    else if ((tem = entity.BezierList.IndexOfSegment(PointIndex)) >= 0)
                    {
                        // Unchecking removes the segment found for this vertex, and the remaining
                        // list is re-sorted.
                        entity.BezierList.RemoveAt(tem);
                        entity.BezierList.Sort();
                    }

                }
                else//MediaPolygon Arc asttart indices.
                {
                    // The same arc and Bezier rules as the polyline branch, applied to the
                    // polygon's own lists.
                    MediaPolygonShape entity = ((MediaPolygonShape)CurrentEntity);

                    //if check arc start add to list.
                    if (chk_ArcStart.Checked)
                    {
                        // As in the polyline branch, the index is added only when it is not
                        // already listed.
                        if (entity.ArcsStartIndex.IndexOfValue(PointIndex) < 0)
                        {
                            entity.ArcsStartIndex.Add(PointIndex);
                            entity.ArcsStartIndex.Sort();
                        }
                    }
                    else if ((tem = entity.ArcsStartIndex.IndexOfValue(PointIndex)) >= 0)
                    {
                        entity.ArcsStartIndex.RemoveAt(tem);
                        entity.ArcsStartIndex.Sort();
                    }

                    //if check bezier curve
                    if (chk_BezierCurve.Checked)
                    {
                        // Here too the last vertex cannot start a curve, since no point follows
                        // it.
                        if (PointIndex < CurrentEntity.Points.Count - 1)
                        {
                            if (entity.BezierList.IndexOfSegment(PointIndex) < 0)
                            {
                                bool addCV = entity.AddCurve(PointIndex);
                            }
                        }
                    }
                    else if ((tem = entity.BezierList.IndexOfSegment(PointIndex)) >= 0)
                    {
                        entity.BezierList.RemoveAt(tem);
                        entity.BezierList.Sort();
                    }
                }//else MediaPolygonShape

            }//If group Arc
        }//btn_OK_Click
        //--------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose; the base call then
            // finishes disposing the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }//Dispose
        //--------------------------------------------------------
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_VertexEditor));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
            this.chk_BezierCurve = new DevExpress.XtraEditors.CheckEdit();
            this.chk_ArcStart = new DevExpress.XtraEditors.CheckEdit();
            this.chk_Option = new DevExpress.XtraEditors.CheckEdit();
            this.txt_PosY = new DevExpress.XtraEditors.TextEdit();
            this.txt_PosX = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItem_PosX = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem_PosY = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem_OK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.group_Arc = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItem_Option = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem_ArcStart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem_BezierCurve = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_BezierCurve.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ArcStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Option.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PosY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PosX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_PosX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_PosY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_Arc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_Option)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_ArcStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_BezierCurve)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btn_Cancel);
            this.layoutControl1.Controls.Add(this.btn_OK);
            this.layoutControl1.Controls.Add(this.chk_BezierCurve);
            this.layoutControl1.Controls.Add(this.chk_ArcStart);
            this.layoutControl1.Controls.Add(this.chk_Option);
            this.layoutControl1.Controls.Add(this.txt_PosY);
            this.layoutControl1.Controls.Add(this.txt_PosX);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.OptionsView.AllowHotTrack = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(368, 208);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = Licensing.StringResources.GetString(5077);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(268, 152);
            this.btn_Cancel.Name = Licensing.StringResources.GetString(6344);
            this.btn_Cancel.Size = new System.Drawing.Size(87, 29);
            this.btn_Cancel.StyleController = this.layoutControl1;
            this.btn_Cancel.TabIndex = 10;
            this.btn_Cancel.Text = Licensing.StringResources.GetString(6363);
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(162, 152);
            this.btn_OK.Name = Licensing.StringResources.GetString(6376);
            this.btn_OK.Size = new System.Drawing.Size(102, 29);
            this.btn_OK.StyleController = this.layoutControl1;
            this.btn_OK.TabIndex = 9;
            this.btn_OK.Text = Licensing.StringResources.GetString(6387);
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // chk_BezierCurve
            // 
            this.chk_BezierCurve.Location = new System.Drawing.Point(26, 116);
            this.chk_BezierCurve.Name = Licensing.StringResources.GetString(163777);
            this.chk_BezierCurve.Properties.Caption = Licensing.StringResources.GetString(163808);
            this.chk_BezierCurve.Size = new System.Drawing.Size(316, 19);
            this.chk_BezierCurve.StyleController = this.layoutControl1;
            this.chk_BezierCurve.TabIndex = 8;
            // 
            // chk_ArcStart
            // 
            this.chk_ArcStart.Location = new System.Drawing.Point(26, 93);
            this.chk_ArcStart.Name = Licensing.StringResources.GetString(163835);
            this.chk_ArcStart.Properties.Caption = Licensing.StringResources.GetString(163860);
            this.chk_ArcStart.Size = new System.Drawing.Size(316, 19);
            this.chk_ArcStart.StyleController = this.layoutControl1;
            this.chk_ArcStart.TabIndex = 7;
            // 
            // chk_Option
            // 
            this.chk_Option.Location = new System.Drawing.Point(26, 70);
            this.chk_Option.Name = Licensing.StringResources.GetString(163881);
            this.chk_Option.Properties.Caption = Licensing.StringResources.GetString(163912);
            this.chk_Option.Size = new System.Drawing.Size(316, 19);
            this.chk_Option.StyleController = this.layoutControl1;
            this.chk_Option.TabIndex = 6;
            // 
            // txt_PosY
            // 
            this.txt_PosY.Location = new System.Drawing.Point(202, 13);
            this.txt_PosY.Name = Licensing.StringResources.GetString(34851);
            this.txt_PosY.Size = new System.Drawing.Size(153, 20);
            this.txt_PosY.StyleController = this.layoutControl1;
            this.txt_PosY.TabIndex = 5;
            // 
            // txt_PosX
            // 
            this.txt_PosX.Location = new System.Drawing.Point(30, 13);
            this.txt_PosX.Name = Licensing.StringResources.GetString(6294);
            this.txt_PosX.Size = new System.Drawing.Size(151, 20);
            this.txt_PosX.StyleController = this.layoutControl1;
            this.txt_PosX.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutItem_PosX,
                this.layoutItem_PosY,
                this.layoutItem_OK,
                this.layoutItem_Cancel,
                this.emptySpaceItem1,
                this.group_Arc});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup1.Size = new System.Drawing.Size(368, 208);
            this.layoutControlGroup1.Text = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutItem_PosX
            // 
            this.layoutItem_PosX.Control = this.txt_PosX;
            this.layoutItem_PosX.CustomizationFormText = Licensing.StringResources.GetString(163927);
            this.layoutItem_PosX.Location = new System.Drawing.Point(0, 0);
            this.layoutItem_PosX.Name = Licensing.StringResources.GetString(5784);
            this.layoutItem_PosX.Size = new System.Drawing.Size(172, 24);
            this.layoutItem_PosX.Text = Licensing.StringResources.GetString(163927);
            this.layoutItem_PosX.TextSize = new System.Drawing.Size(13, 13);
            // 
            // layoutItem_PosY
            // 
            this.layoutItem_PosY.Control = this.txt_PosY;
            this.layoutItem_PosY.CustomizationFormText = Licensing.StringResources.GetString(163936);
            this.layoutItem_PosY.Location = new System.Drawing.Point(172, 0);
            this.layoutItem_PosY.Name = Licensing.StringResources.GetString(5589);
            this.layoutItem_PosY.Size = new System.Drawing.Size(174, 24);
            this.layoutItem_PosY.Text = Licensing.StringResources.GetString(163936);
            this.layoutItem_PosY.TextSize = new System.Drawing.Size(13, 13);
            // 
            // layoutItem_OK
            // 
            this.layoutItem_OK.Control = this.btn_OK;
            this.layoutItem_OK.CustomizationFormText = Licensing.StringResources.GetString(6092);
            this.layoutItem_OK.Location = new System.Drawing.Point(149, 139);
            this.layoutItem_OK.MaxSize = new System.Drawing.Size(106, 33);
            this.layoutItem_OK.MinSize = new System.Drawing.Size(106, 33);
            this.layoutItem_OK.Name = Licensing.StringResources.GetString(6092);
            this.layoutItem_OK.Size = new System.Drawing.Size(106, 47);
            this.layoutItem_OK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItem_OK.Text = Licensing.StringResources.GetString(6092);
            this.layoutItem_OK.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem_OK.TextToControlDistance = 0;
            this.layoutItem_OK.TextVisible = false;
            // 
            // layoutItem_Cancel
            // 
            this.layoutItem_Cancel.Control = this.btn_Cancel;
            this.layoutItem_Cancel.CustomizationFormText = Licensing.StringResources.GetString(6175);
            this.layoutItem_Cancel.Location = new System.Drawing.Point(255, 139);
            this.layoutItem_Cancel.MaxSize = new System.Drawing.Size(91, 33);
            this.layoutItem_Cancel.MinSize = new System.Drawing.Size(91, 33);
            this.layoutItem_Cancel.Name = Licensing.StringResources.GetString(6175);
            this.layoutItem_Cancel.Size = new System.Drawing.Size(91, 47);
            this.layoutItem_Cancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItem_Cancel.Text = Licensing.StringResources.GetString(6175);
            this.layoutItem_Cancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem_Cancel.TextToControlDistance = 0;
            this.layoutItem_Cancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 139);
            this.emptySpaceItem1.Name = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem1.Size = new System.Drawing.Size(149, 47);
            this.emptySpaceItem1.Text = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // group_Arc
            // 
            this.group_Arc.CustomizationFormText = Licensing.StringResources.GetString(163945);
            this.group_Arc.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutItem_Option,
                this.layoutItem_ArcStart,
                this.layoutItem_BezierCurve});
            this.group_Arc.Location = new System.Drawing.Point(0, 24);
            this.group_Arc.Name = Licensing.StringResources.GetString(5869);
            this.group_Arc.Size = new System.Drawing.Size(346, 115);
            this.group_Arc.Text = Licensing.StringResources.GetString(163945);
            // 
            // layoutItem_Option
            // 
            this.layoutItem_Option.Control = this.chk_Option;
            this.layoutItem_Option.CustomizationFormText = Licensing.StringResources.GetString(5679);
            this.layoutItem_Option.Location = new System.Drawing.Point(0, 0);
            this.layoutItem_Option.Name = Licensing.StringResources.GetString(5679);
            this.layoutItem_Option.Size = new System.Drawing.Size(320, 23);
            this.layoutItem_Option.Text = Licensing.StringResources.GetString(5679);
            this.layoutItem_Option.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem_Option.TextToControlDistance = 0;
            this.layoutItem_Option.TextVisible = false;
            // 
            // layoutItem_ArcStart
            // 
            this.layoutItem_ArcStart.Control = this.chk_ArcStart;
            this.layoutItem_ArcStart.CustomizationFormText = Licensing.StringResources.GetString(5716);
            this.layoutItem_ArcStart.Location = new System.Drawing.Point(0, 23);
            this.layoutItem_ArcStart.Name = Licensing.StringResources.GetString(5716);
            this.layoutItem_ArcStart.Size = new System.Drawing.Size(320, 23);
            this.layoutItem_ArcStart.Text = Licensing.StringResources.GetString(5716);
            this.layoutItem_ArcStart.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem_ArcStart.TextToControlDistance = 0;
            this.layoutItem_ArcStart.TextVisible = false;
            // 
            // layoutItem_BezierCurve
            // 
            this.layoutItem_BezierCurve.Control = this.chk_BezierCurve;
            this.layoutItem_BezierCurve.CustomizationFormText = Licensing.StringResources.GetString(5939);
            this.layoutItem_BezierCurve.Location = new System.Drawing.Point(0, 46);
            this.layoutItem_BezierCurve.Name = Licensing.StringResources.GetString(5939);
            this.layoutItem_BezierCurve.Size = new System.Drawing.Size(320, 23);
            this.layoutItem_BezierCurve.Text = Licensing.StringResources.GetString(5939);
            this.layoutItem_BezierCurve.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem_BezierCurve.TextToControlDistance = 0;
            this.layoutItem_BezierCurve.TextVisible = false;
            // 
            // Frm_VertexEditor
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(368, 208);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Licensing.StringResources.GetString(6435))));
            this.Name = Licensing.StringResources.GetString(163970);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Licensing.StringResources.GetString(164003);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chk_BezierCurve.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ArcStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Option.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PosY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PosX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_PosX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_PosY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_Arc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_Option)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_ArcStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_BezierCurve)).EndInit();
            this.ResumeLayout(false);
        }//InitializeComponent
     
    }
}
