/*
 * Defines a timeline event of zero duration for a send-to-back action that, on each run, checks
 * that its shape exists and then hands each phase to the base event. BeforeStart loads the shape
 * by Oid from its Layer only while _Init is false. AfterFinish clears _Init, so the next run
 * performs the check again.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using Lorbefen.MediaGis.Core;
using System.Drawing;
using System.Drawing.Drawing2D;
using VideoTimeline;

namespace VideoTimeline.MediaDraw.EventsDef
{
    public class EventSendToBack : EventBase
    {
        #region Variables

		/// <summary>
		/// Set by the first BeforeStart of a run and cleared by AfterFinish, so the shape lookup
		/// happens once per run.
		/// </summary>
		private bool _Init = false;

        #endregion Variables

        #region Constructors and destructor

        public EventSendToBack(Layer layer, int oid)
            : base(layer, oid)
        {
            // Zero duration makes the event an instant action rather than one spread over time.
            Duration = 0;
        }

		#endregion Constructors and destructor

        #region Protected and private methods

        protected override string GetDescription()
        {
            return "Send Shape to Back";
        }

        #endregion Protected and private methods
	
        #region Internal and public methods

        public override void BeforeStart()
        {
            if (!_Init)
            {
                _Init = true;
				BaseShape sh = Layer.LoadShape(Oid);
                if (sh == null)
				{
					// A missing shape stops the run here, before base.BeforeStart is called.
					throw new ArgumentException(string.Format("Shape not found {0}.{1}", Layer.Name, Oid));
				}
            }
            base.BeforeStart();
        }


        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            base.Update(t, position, graphics);
        }


        public override void AfterFinish()
        {
            _Init = false;
            base.AfterFinish();
            
        }
        #endregion Internal and public methods
    }
}
