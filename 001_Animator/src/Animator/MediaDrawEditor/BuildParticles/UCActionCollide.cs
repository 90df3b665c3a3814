/*
 * Edits a collide action's radius and bounce with two spin editors, writing every change straight
 * into the CollideInfo object given to EnterControl. EnterControl has to run first, because
 * UpdateCollide writes into the object it stores.
 */
namespace Animator.MediaDrawEditor.BuildParticles
{
    using System;

    using DevExpress.XtraEditors;
    using VideoTimeline.MediaDraw.CustomParticles;

    public partial class UCActionCollide : XtraUserControl
    {
        private CollideInfo collideInfo;
        private Boolean isLoading;

        public UCActionCollide()
        {
            this.InitializeComponent();
        }

        public void EnterControl(CollideInfo collide)
        {
            this.collideInfo = collide;
            // Setting Value fires EditValueChanged. Without this flag, loading the radius would
            // call UpdateCollide and overwrite Bounce with the bounce editor's old value before
            // that editor is loaded.
            this.isLoading = true;

            this.radiusSpinEdit.Value = (Decimal)this.collideInfo.Radius;
            this.bounceSpinEdit.Value = (Decimal)this.collideInfo.Bounce;

            this.isLoading = false;
        }

        private void UpdateCollide()
        {
            if (this.isLoading)
            {
                return;
            }

            // Both values are written on every change, so editing one editor also stores the
            // other's current value again.
            this.collideInfo.Radius = (Double)this.radiusSpinEdit.Value;
            this.collideInfo.Bounce = (Double)this.bounceSpinEdit.Value;
        }

        private void radiusSpinEdit_EditValueChanged(System.Object sender, System.EventArgs e)
        {
            this.UpdateCollide();
        }

        private void bounceSpinEdit_EditValueChanged(System.Object sender, System.EventArgs e)
        {
            this.UpdateCollide();
        }
    }
}
