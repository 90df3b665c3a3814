using DevExpress.XtraEditors.DXErrorProvider;
using VideoTimeline.MediaDraw.EventsDef;

namespace Licensing
{
    /// <summary>
    /// Base of the editing views of a shape event: holds the event being edited and reports the
    /// errors of its common timing settings to the editor.
    /// </summary>
    abstract class EventAnimateDataObject
    {
        /// <summary>
        /// The event the view edits; derived views cast it to its own type.
        /// </summary>
        protected EventBase m_event;

        protected EventAnimateDataObject(EventBase animateEvent)
        {
            m_event = animateEvent;
        }

        /// <summary>
        /// A negative delay or duration is an error; every other property is accepted.
        /// </summary>
        public virtual void GetPropertyError(string propertyName, ErrorInfo info)
        {
            if ((propertyName == "Delay" && m_event.Delay < 0) || (propertyName == "Duration" && m_event.Duration < 0))
            {
                info.ErrorType = ErrorType.Critical;
                info.ErrorText = propertyName + " < 0";
            }
        }
    }
}
