/*
 * Edits a HighlightParams object in place and shows a preview of it. EnterControl keeps the
 * reference and loads its fields into the editors. While it does this, inUpdate stays set, so the
 * change events it triggers are ignored. After that, every user edit goes through OnValueChanged.
 * It writes all editors back into the same object with UpdateParams, redraws the preview from that
 * object with ShowPreview, and tells ParamsGrid that the parameters changed. With no parameters
 * entered, all three steps do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using VideoTimeline.ImageFilter;

namespace Animator.MediaDrawEditor.GlobalEditors.UserControls
{
    /// <summary>
    /// Editor of the highlight filter parameters with a preview of the effect. UpdateParams writes
    /// the editors into the parameters given to EnterControl (the same object, in place).
    /// </summary>
    public class UserControl_HighlightParams : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields
        private HighlightParams parms;
        /// <summary>
        /// Without this guard, the first field loaded in EnterControl would fire OnValueChanged.
        /// UpdateParams would then overwrite the fields not yet loaded with stale editor values.
        /// </summary>
        private bool inUpdate = false;
        #endregion

        #region Designer fields
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl;
        private ComboBoxEdit comboType;
        private ColorEdit colorPrimary;
        private ColorEdit colorSecondary;
        private ColorEdit colorTint;
        private SpinEdit spinTransparency;
        private SpinEdit spinAngle;
        private SpinEdit spinWideEllipse;
        private SpinEdit spinInnerRadius;
        private SpinEdit spinMiddleRadius;
        private SpinEdit spinOuterRadius;
        private SpinEdit spinLineWidth;
        private SpinEdit spinSize;
        private PictureEdit picturePreview;
        #endregion

        public UserControl_HighlightParams()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parameters being edited.
        /// </summary>
        public HighlightParams Parms
        {
            get { return parms; }
        }

        /// <summary>
        /// The dialog's grid, whose ParametersChanged reports each edit made here.
        /// </summary>
        internal Licensing.FilterParamsGrid ParamsGrid { get; set; }

        /// <summary>
        /// Shows the given parameters.
        /// </summary>
        public void EnterControl(HighlightParams highlightParams)
        {
            parms = highlightParams;
            if (parms == null)
                return;
            inUpdate = true;
            // The combo holds the names from Enum.GetNames. The index therefore matches the value
            // only while TypeOfHighlight's values run 0, 1, 2 in order.
            comboType.SelectedIndex = (int)parms.Type;
            colorPrimary.Color = parms.PrimaryColor;
            colorSecondary.Color = parms.SecondaryColor;
            colorTint.Color = parms.Tint;
            spinTransparency.Value = parms.Transparency;
            spinAngle.Value = Convert.ToDecimal(parms.Angle);
            spinWideEllipse.Value = Convert.ToDecimal(parms.WideEllipse);
            spinInnerRadius.Value = Convert.ToDecimal(parms.InnerRadius);
            spinMiddleRadius.Value = Convert.ToDecimal(parms.MiddleRadius);
            spinOuterRadius.Value = Convert.ToDecimal(parms.OuterRadius);
            spinLineWidth.Value = Convert.ToDecimal(parms.OverallLineWidth);
            spinSize.Value = Convert.ToDecimal(parms.OverallSize);
            inUpdate = false;
        }

        /// <summary>
        /// Writes the editors into the parameters.
        /// </summary>
        public void UpdateParams()
        {
            if (parms == null)
                return;
            // An empty selection (index -1) is stored as the type with value 0.
            parms.Type = (TypeOfHighlight)Math.Max(0, comboType.SelectedIndex);
            parms.PrimaryColor = colorPrimary.Color;
            parms.SecondaryColor = colorSecondary.Color;
            parms.Tint = colorTint.Color;
            // The spin is integer-only with a maximum of 255, so its value fits a byte.
            parms.Transparency = Convert.ToByte(spinTransparency.Value);
            parms.Angle = Convert.ToDouble(spinAngle.Value);
            parms.WideEllipse = Convert.ToDouble(spinWideEllipse.Value);
            parms.InnerRadius = Convert.ToDouble(spinInnerRadius.Value);
            parms.MiddleRadius = Convert.ToDouble(spinMiddleRadius.Value);
            parms.OuterRadius = Convert.ToDouble(spinOuterRadius.Value);
            parms.OverallLineWidth = Convert.ToDouble(spinLineWidth.Value);
            parms.OverallSize = Convert.ToDouble(spinSize.Value);
        }

        /// <summary>
        /// Draws the effect of the current parameters on a grey sample.
        /// </summary>
        public void ShowPreview()
        {
            if (parms == null)
                return;
            // A fresh 160 by 120 grey bitmap is drawn for each preview, so the effect is always
            // seen on the same neutral background.
            Bitmap sample = new Bitmap(160, 120);
            using (Graphics g = Graphics.FromImage(sample))
                g.Clear(Color.Gray);
            Bitmap result = parms.ApplyFilter(ref sample);
            // If the filter returned a different bitmap, the sample is no longer needed. If it
            // returned the sample itself, that bitmap becomes the preview and must stay alive.
            if (result != sample)
                sample.Dispose();
            // The image being replaced was made by an earlier ShowPreview call. It is disposed
            // only after the new one is shown.
            Image old = picturePreview.Image;
            picturePreview.Image = result;
            if (old != null)
                old.Dispose();
        }

        /// <summary>
        /// The order matters: the parameters are written first, so the preview and the grid both
        /// see the values just edited.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            if (inUpdate)
                return;
            UpdateParams();
            ShowPreview();
            // ParamsGrid is left null when the control is used outside the filter dialog. Edits
            // then only update the parameters and the preview.
            if (ParamsGrid != null)
                ParamsGrid.OnParametersChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The preview bitmap belongs to this control, so it is released here together with
                // the components.
                if (picturePreview.Image != null)
                    picturePreview.Image.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every editor except the picture is wired to OnValueChanged. The six size and radius
        /// spins share a step of 0.5 and a maximum of 1000.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.comboType = new ComboBoxEdit();
            this.colorPrimary = new ColorEdit();
            this.colorSecondary = new ColorEdit();
            this.colorTint = new ColorEdit();
            this.spinTransparency = new SpinEdit();
            this.spinAngle = new SpinEdit();
            this.spinWideEllipse = new SpinEdit();
            this.spinInnerRadius = new SpinEdit();
            this.spinMiddleRadius = new SpinEdit();
            this.spinOuterRadius = new SpinEdit();
            this.spinLineWidth = new SpinEdit();
            this.spinSize = new SpinEdit();
            this.picturePreview = new PictureEdit();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Root = new LayoutControlGroup();
            this.layoutControl.Root.GroupBordersVisible = false;
            this.layoutControl.Root.TextVisible = false;
            this.comboType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboType.Properties.Items.AddRange(Enum.GetNames(typeof(TypeOfHighlight)));
            this.spinTransparency.Properties.IsFloatValue = false;
            this.spinTransparency.Properties.MaxValue = 255;
            this.spinAngle.Properties.MinValue = -360;
            this.spinAngle.Properties.MaxValue = 360;
            foreach (SpinEdit spin in new SpinEdit[] { this.spinWideEllipse, this.spinInnerRadius, this.spinMiddleRadius, this.spinOuterRadius, this.spinLineWidth, this.spinSize })
            {
                spin.Properties.Increment = 0.5m;
                spin.Properties.MaxValue = 1000;
            }
            this.layoutControl.Root.AddItem("Type", this.comboType);
            this.layoutControl.Root.AddItem("Primary Color", this.colorPrimary);
            this.layoutControl.Root.AddItem("Secondary Color", this.colorSecondary);
            this.layoutControl.Root.AddItem("Tint", this.colorTint);
            this.layoutControl.Root.AddItem("Transparency", this.spinTransparency);
            this.layoutControl.Root.AddItem("Angle", this.spinAngle);
            this.layoutControl.Root.AddItem("Wide Ellipse", this.spinWideEllipse);
            this.layoutControl.Root.AddItem("Inner Radius", this.spinInnerRadius);
            this.layoutControl.Root.AddItem("Middle Radius", this.spinMiddleRadius);
            this.layoutControl.Root.AddItem("Outer Radius", this.spinOuterRadius);
            this.layoutControl.Root.AddItem("Line Width", this.spinLineWidth);
            this.layoutControl.Root.AddItem("Size", this.spinSize);
            this.layoutControl.Root.AddItem(string.Empty, this.picturePreview).TextVisible = false;
            foreach (BaseEdit edit in new BaseEdit[] { this.comboType, this.colorPrimary, this.colorSecondary, this.colorTint, this.spinTransparency, this.spinAngle, this.spinWideEllipse, this.spinInnerRadius, this.spinMiddleRadius, this.spinOuterRadius, this.spinLineWidth, this.spinSize })
                edit.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.Controls.Add(this.layoutControl);
            this.Name = "UserControl_HighlightParams";
            this.Size = new System.Drawing.Size(300, 460);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
