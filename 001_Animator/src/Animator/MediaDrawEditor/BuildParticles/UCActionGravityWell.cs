/*
 * Edits one gravity well's settings in a panel of spin editors and a combo box. EnterControl must
 * run first: it binds a GravityWellInfo, loads its sink point, power and epsilon, and lists each
 * non-deleted MediaAreaGuideShape found on the source drawing's layers. After that, any editor
 * change calls ApplyValues, which writes every field back to the bound object at once. Choosing an
 * area guide disables the sink point editors, and clearing it with the delete button enables them
 * again.
 */
namespace Animator.MediaDrawEditor.BuildParticles
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using Lorbefen.MediaGis.Core;
    using Licensing;
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using VideoTimeline.MediaDraw.CustomParticles;
    using VideoTimeline.MediaDraw.Shapes;

    public partial class UCActionGravityWell : XtraUserControl
    {
        #region Fields (6) 

        /// <summary>
        /// Set by EnterControl; ApplyValues writes into it, so EnterControl must run before any
        /// editor can be changed.
        /// </summary>
        private GravityWellInfo _gravityWell;
        private bool _noEvents = false;
        #endregion Fields 

        #region Constructors (1) 

        public UCActionGravityWell()
            : base()
        {
            InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (8) 

        // Public Methods (1) 

        public void EnterControl(GravityWellInfo gravityWell)
        {
            _gravityWell = gravityWell;
            // Keep events muted while the fields load. Otherwise each Value assignment below would
            // run ApplyValues and write half-loaded values back. For example, a new X would be
            // saved with the old Y.
            _noEvents = true;

            spxSinkPointX.Value = (decimal)_gravityWell.Point.X;
            spxSinkPointY.Value = (decimal)_gravityWell.Point.Y;
            spxPower.Value = (decimal)_gravityWell.Power;
            spxEpsilon.Value = (decimal)_gravityWell.Epsilon;

            foreach (var layer in EditorSession.Host.SourceCad.Layers)
            {
                IShapeEnumerator e = layer.GetEnumerator();

                e.Reset();
                while (e.MoveNext())
                {
                    // Deleted shapes are skipped, so they are never offered as guides.
                    if (e.IsDeleted) continue;

                    BaseShape shape = e.LoadShape();

                    if (shape is MediaAreaGuideShape)
                    {
                        // An entry joins layer and shape names, e.g. layer "Base" and shape "Gate"
                        // give "Base:Gate"; this is the string AreaGuide stores and that IndexOf
                        // matches below.
                        string choice = string.Format("{0}:{1}", layer.Name, shape.Name);

                        cmbAreaGuide.Properties.Items.Add(choice);
                    }
                }
                layer.CancelFilter();
            }
            // IndexOf gives -1 when the stored guide is not listed, which leaves nothing selected.
            // SelectedIndexChanged still updates the sink point lock during loading, because only
            // ApplyValues checks _noEvents.
            cmbAreaGuide.SelectedIndex = cmbAreaGuide.Properties.Items.IndexOf(_gravityWell.AreaGuide);
            _noEvents = false;
        }

        // Private Methods (7) 

        private void cmbAreaGuide_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The Combo button is left to open the list as usual; only Delete clears the guide.
            if (e.Button.Kind != ButtonPredefines.Delete)
            {
                return;
            }
            // Clearing the value removes the selection and the stored guide. SelectedIndexChanged
            // then unlocks the sink point fields.
            _gravityWell.AreaGuide = string.Empty;
            cmbAreaGuide.EditValue = string.Empty;
        }

        private void ApplyValues()
        {
            if (_noEvents)
            {
                return;
            }

            // Spin editor decimals are cast back: the point to double, and power and epsilon to
            // float, mirroring the casts in EnterControl.
            _gravityWell.Point = new PointReal((double)spxSinkPointX.Value,
                (double)spxSinkPointY.Value);
            _gravityWell.Power = (float)spxPower.Value;
            _gravityWell.Epsilon = (float)spxEpsilon.Value;
            // With no selection, the stored AreaGuide is kept unchanged; only the delete button
            // path in cmbAreaGuide_ButtonClick empties it.
            if (cmbAreaGuide.SelectedItem != null)
            {
                _gravityWell.AreaGuide = cmbAreaGuide.SelectedItem.ToString();
            }
        }

        private void spxEpsilon_EditValueChanged(object sender, EventArgs e)
        {
            ApplyValues();
        }

        private void spxPower_EditValueChanged(object sender, EventArgs e)
        {
            ApplyValues();
        }

        private void spxSinkPointX_EditValueChanged(object sender, EventArgs e)
        {
            ApplyValues();
        }

        private void spxSinkPointY_EditValueChanged(object sender, EventArgs e)
        {
            ApplyValues();
        }

        void cmbAreaGuide_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyValues();
            // The sink point is editable only while no guide is selected (index -1). For example,
            // picking "Base:Gate" at index 0 disables both fields.
            spxSinkPointX.Enabled = cmbAreaGuide.SelectedIndex < 0;
            spxSinkPointY.Enabled = cmbAreaGuide.SelectedIndex < 0;
        }

        #endregion Methods 
    }
}
