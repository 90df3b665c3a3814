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
        private bool isLoading;
        public UCSineCounter()
        {
            InitializeComponent();
        }

        public void EnterControl(SineCounterInfo sineCounter)
        {
            sineCounterInfo = sineCounter;

            // Each assignment below raises EditValueChanged; the flag stops those events from
            // writing half-loaded values back into the counter.
            isLoading = true;
            sinespinEdit1.Value = (decimal)sineCounterInfo.Period;
            sinespinEdit2.Value = (decimal)sineCounterInfo.RateMax;
            sinespinEdit3.Value = (decimal)sineCounterInfo.RateMin;
            isLoading = false;
        }

        /// <summary>
        /// Copies all three editors on any single change, so EnterControl must have run first or
        /// sineCounterInfo is still null.
        /// </summary>
        private void UpdateSineCounter()
        {
            if (isLoading)
                return;

            sineCounterInfo.Period = (float)sinespinEdit1.Value;
            sineCounterInfo.RateMax = (float)sinespinEdit2.Value;
            sineCounterInfo.RateMin = (float)sinespinEdit3.Value;
        }
        private void sine_Change(object sender,
                                 EventArgs e)
        {
            UpdateSineCounter();
        }
    }
}
