/*
 * Edits a SineCounterInfo's Period, RateMax and RateMin through three spin editors: EnterControl
 * binds an object and loads its values, and each editor's change event then copies all three
 * values back into that same object.
 */
#region Using Directives

using System;
using DevExpress.XtraEditors;
using VideoTimeline.MediaDraw.CustomParticles;

#endregion

namespace Animator.MediaDrawEditor.BuildParticles
{
    public partial class UCSineCounter : XtraUserControl
    {
        private SineCounterInfo sineCounterInfo;
        /// <summary>
        /// Set while EnterControl fills the editors, so the change events those assignments raise
        /// do not write half-loaded values back.
        /// </summary>
        private bool isLoading;
        public UCSineCounter()
        {
            InitializeComponent();
        }

        public void EnterControl(SineCounterInfo sineCounter)
        {
            sineCounterInfo = sineCounter;

            isLoading = true;
            spinPeriod.Value = (decimal)sineCounterInfo.Period;
            spinRateMax.Value = (decimal)sineCounterInfo.RateMax;
            spinRateMin.Value = (decimal)sineCounterInfo.RateMin;
            isLoading = false;
        }

        /// <summary>
        /// Needs a prior EnterControl call, since it writes straight into the bound object; any
        /// single change rewrites all three fields.
        /// </summary>
        private void UpdateSineCounter()
        {
            if (isLoading)
                return;

            sineCounterInfo.Period = (float)spinPeriod.Value;
            sineCounterInfo.RateMax = (float)spinRateMax.Value;
            sineCounterInfo.RateMin = (float)spinRateMin.Value;
        }
        private void sine_Change(object sender,
                                 EventArgs e)
        {
            UpdateSineCounter();
        }
    }
}
