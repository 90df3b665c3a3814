/*
 * Opens the matching editor dialog for an animation event and reports whether the user confirmed
 * it, and also holds two small form helpers. EditEvent tests the event's runtime type against a
 * fixed chain of event classes. The first match creates one dialog inside a using block, so the
 * dialog is disposed as soon as EnterDialog returns. It then passes the event, cast to its
 * concrete type, to that dialog. PopulateComboItems appends twelve resource-looked-up strings to a
 * DevExpress combo box. CenterFormOnOwner places a form using only the two forms' sizes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms.Actions;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw;
using VideoTimeline.Pages;
using Animator.MediaDrawEditor.GlobalEditors;



namespace Licensing
{
    /// <summary>
    /// Stateless helpers: nothing is stored between calls, so the methods can be called in any
    /// order and any number of times.
    /// </summary>
    internal static class DialogHelpers
    {
        /// <summary>
        /// The combo box's existing items are not cleared first, so calling this twice on the same
        /// repository item leaves every entry listed twice.
        /// </summary>
        internal static void PopulateComboItems(DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBox)
        {
            // The order of this array is the order in which the entries appear in the drop-down,
            // so any code that reads the selected index depends on it.
            string[] c = {
                StringResources.GetString(124917),
                StringResources.GetString(124940),
                StringResources.GetString(124959),
                StringResources.GetString(124980),
                StringResources.GetString(125003),
                StringResources.GetString(125018),
                StringResources.GetString(125025),
                StringResources.GetString(125058),
                StringResources.GetString(125087),
                StringResources.GetString(125118),
                StringResources.GetString(125151),
                StringResources.GetString(125164),
            };
            // AddRange appends the strings as one batch after whatever items are already present.
            comboBox.Items.AddRange(c);
        }
        /// <summary>
        /// The result is an offset that half-way splits the size difference on each axis, and
        /// owner.Location is not added to it.
        /// </summary>
        internal static void CenterFormOnOwner(Form owner, Form form)
        {
            // Integer division truncates the result. For example, an 801x600 owner with a 400x300
            // form gives ((801-400)/2, (600-300)/2) = (200, 150). A form wider than its owner gets
            // a negative X, such as (300-400)/2 = -50.
            form.Location = new Point((owner.Width - form.Width) / 2, (owner.Height - form.Height) / 2);
        }
        /// <summary>
        /// Returns true only when a dialog for the event's type was shown and closed with
        /// DialogResult.OK. Cancel, any other result, a null event or an event type not listed here
        /// all give false. The action argument is forwarded only to the explode-objects and
        /// zoom-sequence dialogs.
        /// </summary>
        internal static bool EditEvent(ShapeClickAction action, EventBase eventBase)
        {
            bool confirmed;
            // Starting at false makes a missing match fall through to the final return as "not
            // confirmed", with no dialog shown.
            confirmed = false;
            // Because `is` also matches derived types, an event class that derives from one tested
            // earlier in this chain would be sent to the earlier dialog. A new subtype must be
            // placed above its base type, and the first branch that matches wins. A null event
            // fails every test.
            if (eventBase is EventGotoPage)
            {
                using (Animator.ButtonEditor.Frm_EventGotoPage r = new Animator.ButtonEditor.Frm_EventGotoPage())
                {
                    // The cast cannot fail here because the `is` check above already proved the
                    // type. Only an exact DialogResult.OK counts as confirmation.
                    confirmed = r.EnterDialog((EventGotoPage)eventBase)
                        == DialogResult.OK;
                }
            }
            else if (eventBase is EventWebLink)
            {
                using (Animator.ButtonEditor.Frm_EventWebLink r = new Animator.ButtonEditor.Frm_EventWebLink())
                {
                    confirmed = r.EnterDialog((EventWebLink)eventBase) == DialogResult.OK;
                }
            }
            else if (eventBase is EventShow)
            {
                // Unqualified dialog types like this one resolve through the namespaces imported
                // at the top of the file. If a second imported namespace declares a form with the
                // same name, the name becomes ambiguous and the reference must be qualified.
                using (var r = new Frm_EventShow())
                {
                    confirmed = r.EnterDialog((EventShow)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventParticleFountain)
            {
                using (var r = new Frm_EventParticleFountain())
                {
                    confirmed = r.EnterDialog((EventParticleFountain)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventImageFilterPropertyValue)
            {
                using (var r = new Frm_EventImageFilterPropertyValue())
                {
                    confirmed = r.EnterDialog((EventImageFilterPropertyValue)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventClipRegion)
            {
                using (var r = new Frm_EventClipRegion())
                {
                    confirmed = r.EnterDialog((EventClipRegion)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventMoveToLayer)
            {
                using (var r = new Frm_EventMoveToLayer())
                {
                    confirmed = r.EnterDialog((EventMoveToLayer)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventParticleTweenToZone)
            {
                using (var r = new Frm_EventTweenToZone())
                {
                    confirmed = r.EnterDialog((EventParticleTweenToZone)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventCustomParticles)
            {
                // This dialog's namespace is not among the file's using directives, so the fully
                // qualified name is required for it to resolve.
                using (var r = new Animator.MediaDrawEditor.BuildParticles.Frm_EventCustomParticles())
                {
                    confirmed = r.EnterDialog((EventCustomParticles)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventExplodeObjects)
            {
                using (var r = new Frm_EventExplodeObjects())
                {
                    // This dialog and the zoom-sequence dialog are the only ones that also receive
                    // the shape click action, so their EnterDialog signatures differ from the
                    // rest.
                    confirmed = r.EnterDialog(action, (EventExplodeObjects)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventImageMotionBlur)
            {
                using (var r = new Frm_EventImageMotionBlur())
                {
                    confirmed = r.EnterDialog((EventImageMotionBlur)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventImageGaussianBlur)
            {
                using (var r = new Frm_EventImageGaussianBlur())
                {
                    confirmed = r.EnterDialog((EventImageGaussianBlur)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventImageJitter)
            {
                using (var r = new Frm_EventImageJitter())
                {
                    confirmed = r.EnterDialog((EventImageJitter)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventImagePixelate)
            {
                // Image pixelate events get their own dialog here. The pixelate area guide branch
                // further down uses a different form, Frm_EventPixelate.
                using (var r = new Frm_EventImagePixelate())
                {
                    confirmed = r.EnterDialog((EventImagePixelate)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventHide)
            {
                using (var r = new Frm_EventHide())
                {
                    confirmed = r.EnterDialog((EventHide)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventTransformToPolygonGuide)
            {
                using (var r = new Animator.MediaDrawEditor.GlobalEditors.Frm_EventTransformToPolygonGuide())
                {
                    confirmed = r.EnterDialog((EventTransformToPolygonGuide)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventWaterDrops)
            {
                using (var r = new Frm_EventWaterDrops())
                {
                    confirmed = r.EnterDialog((EventWaterDrops)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventSphere)
            {
                using (var r = new Frm_EventSphere())
                {
                    confirmed = r.EnterDialog((EventSphere)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventBlurAreaGuide)
            {
                using (var r = new Frm_EventBlurAreaGuide())
                {
                    confirmed = r.EnterDialog((EventBlurAreaGuide)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventPixelateAreaGuide)
            {
                // EventPixelateAreaGuide is edited with Frm_EventPixelate, while
                // EventImagePixelate above uses Frm_EventImagePixelate, so changes to one of these
                // dialogs do not affect the other event type.
                using (var r = new Frm_EventPixelate())
                {
                    confirmed = r.EnterDialog((EventPixelateAreaGuide)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventWater)
            {
                using (var r = new Frm_EventWater())
                {
                    confirmed = r.EnterDialog((EventWater)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventTypewriterText)
            {
                using (var r = new Frm_EventTypewriterText())
                {
                    confirmed = r.EnterDialog((EventTypewriterText)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventChangeProperty)
            {
                using (var r = new Frm_EventChangeProperty())
                {
                    confirmed = r.EnterDialog((EventChangeProperty)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventAnimate)
            {
                using (var r = new Animator.MediaDrawEditor.GlobalEditors.Frm_EventAnimate())
                {
                    confirmed = r.EnterDialog((EventAnimate)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventJsParticles)
            {
                using (var r = new Animator.MediaDrawEditor.GlobalEditors.Frm_EventJsParticles())
                {
                    confirmed = r.EnterDialog((EventJsParticles)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventExplodeImage)
            {
                using (var r = new Animator.MediaDrawEditor.GlobalEditors.Frm_EventExplodeImage())
                {
                    confirmed = r.EnterDialog((EventExplodeImage)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventImplodeImage)
            {
                using (var r = new Animator.MediaDrawEditor.GlobalEditors.Frm_EventImplodeImage())
                {
                    confirmed = r.EnterDialog((EventImplodeImage)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventParticleSnow)
            {
                using (var r = new Animator.MediaDrawEditor.GlobalEditors.Frm_EventParticleSnow())
                {
                    confirmed = r.EnterDialog((EventParticleSnow)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventParticleStarField)
            {
                using (var r = new Animator.MediaDrawEditor.GlobalEditors.Frm_EventParticleStarField())
                {
                    confirmed = r.EnterDialog((EventParticleStarField)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventParticleFireworks)
            {
                using (var r = new Animator.MediaDrawEditor.GlobalEditors.Frm_EventParticleFireworks())
                {
                    confirmed = r.EnterDialog((EventParticleFireworks)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventParticleSpark)
            {
                using (var r = new Animator.MediaDrawEditor.GlobalEditors.Frm_EventParticleSpark())
                {
                    confirmed = r.EnterDialog((EventParticleSpark)eventBase) == DialogResult.OK;
                }
            }
            else if (eventBase is EventScale)
            {
                // Scale, rotate, move and play-sound events are tested after all the particle and
                // image-effect types, so the chain's order affects only which branch wins when
                // types are related by inheritance.
                using (var r = new Frm_EventScale())
                {
                    confirmed = r.EnterDialog((EventScale)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventRotate)
            {
                using (var r = new Frm_EventRotate())
                {
                    confirmed = r.EnterDialog((EventRotate)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventPlaySound)
            {
                using (var r = new Frm_EventPlaySound())
                {
                    confirmed = r.EnterDialog((EventPlaySound)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventMove)
            {
                using (var r = new Frm_EventMove())
                {
                    confirmed = r.EnterDialog((EventMove)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventShowLayer)
            {
                using (var r = new Frm_EventShowLayer())
                {
                    confirmed = r.EnterDialog((EventShowLayer)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventHideLayer)
            {
                using (var r = new Frm_EventHideLayer())
                {
                    confirmed = r.EnterDialog((EventHideLayer)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventBringToFront)
            {
                // The same display-order dialog class serves both bring-to-front and send-to-back.
                // Each branch hands it its own concrete event type, so the two cases stay distinct
                // when the dialog is called.
                using (var r = new Frm_EventDisplayOrder())
                {
                    confirmed = r.EnterDialog((EventBringToFront)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventSendToBack)
            {
                // A new dialog instance is created here as well, so nothing from an earlier
                // bring-to-front edit carries over to this call.
                using (var r = new Frm_EventDisplayOrder())
                {
                    confirmed = r.EnterDialog((EventSendToBack)eventBase) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventZoomSequence)
            {
                using (var r = new Frm_EventZoomSequence())
                {
                    // `as` gives the same non-null result as a direct cast here, because the `is`
                    // test in the condition guarantees the type.
                    confirmed = r.EnterDialog(action, eventBase as EventZoomSequence) == System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (eventBase is EventTransformToAreaGuide)
            {
                using (var r = new Frm_EventTransformToAreaGuide())
                {
                    // As in the zoom-sequence branch, `as` cannot yield null here because the
                    // branch is reached only after a successful `is` test.
                    confirmed = r.EnterDialog(eventBase as EventTransformToAreaGuide) == System.Windows.Forms.DialogResult.OK;
                }
            }
            // The flag is set at most once, inside the single branch that matched, so it reflects
            // only that dialog's result.
            return confirmed;
        }
    }
}
