/*
 * Keeps an action list box in step with the customParticles.Actions collection and shows an editor
 * control for the selected action inside actionPanel. RefreshActionList fills the list from the
 * collection in order, so list index i always refers to Actions[i]. ShowActionEditor relies on
 * that: it picks the editor type from the selected list item but hands the editor the object at
 * the same index in Actions. Selection changes and removals both end by calling ShowActionEditor,
 * which disposes the previous editor before building the next one. Removal deletes from the
 * collection first, then rebuilds the list, then rebuilds the editor.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.CustomParticles;
using VideoTimeline.MediaDraw.EventsDef;

namespace Animator.MediaDrawEditor.BuildParticles
{
    public partial class Frm_EventCustomParticles : DevExpress.XtraEditors.XtraForm
    {
            /// <summary>
            /// Replaces whatever editor is in actionPanel with one matching the runtime type of the
            /// selected action. The `is` tests below run in order and the first match wins, so if
            /// one Info type derived from another tested earlier, the earlier branch would take it.
            /// </summary>
            private void ShowActionEditor()
            {
                // Holds the old editor while it is torn down, and later the new one; the null
                // check at the end depends on it.
                Control ucControl = null; 

                // Only the first child is disposed here; disposing a WinForms control also removes
                // it from its parent's Controls collection.
                if (actionPanel.Controls.Count > 0)
                {
                    // The panel holds at most the one editor this method adds, so index 0 is that
                    // editor.
                    ucControl = actionPanel.Controls[0];
                    // Disposing frees the editor's window handle and child controls, which
                    // Controls.Clear alone would leave alive.
                    ucControl.Dispose();
                    // Reset so that if no branch below matches, the final null check returns
                    // instead of re-adding the disposed control.
                    ucControl = null;
                } 

                //additional clear just in case        
                actionPanel.Controls.Clear();

                // With no selection (index -1) the panel is left empty.
                if (actionList.SelectedIndex < 0)
                {
                    return;
                }

                // `as` yields null when the item is not an ActionInfo; every `is` test then fails,
                // ucControl stays null and nothing is shown.
                ActionInfo AI = actionList.SelectedItem as ActionInfo;
                if (AI is AccelerateInfo)
                {
                    // Each branch builds the matching editor and passes it the object from Actions
                    // at the selected index, not the list item. The cast succeeds only while the
                    // list and the collection line up; if they diverged, it would throw
                    // InvalidCastException.
                    ucControl = new UCActionAccelerate();
                    ((UCActionAccelerate)ucControl).EnterControl((AccelerateInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is AgeInfo)
                {
                    // Same pattern: the concrete Info type chooses which editor control is built.
                    ucControl = new UCActionAge();
                    ((UCActionAge)ucControl).EnterControl((AgeInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is AntiGravityInfo)
                {
                    // Each editor receives the live object from Actions.
                    ucControl = new UCActionAntiGravity();
                    ((UCActionAntiGravity)ucControl).EnterControl((AntiGravityInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is ApproachNeighboursInfo)
                {
                    ucControl = new UCActionApproachNeighbours();
                    ((UCActionApproachNeighbours)ucControl).EnterControl((ApproachNeighboursInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is BoundingBoxInfo)
                {
                    // The BoundingBoxInfo action is edited in its own dedicated control.
                    ucControl = new UCActionBoundingBox();
                    ((UCActionBoundingBox)ucControl).EnterControl((BoundingBoxInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is CollideInfo)
                {
                    ucControl = new UCActionCollide();
                    ((UCActionCollide)ucControl).EnterControl((CollideInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is ColorChangeInfo)
                {
                    ucControl = new UCActionColorChange();
                    ((UCActionColorChange)ucControl).EnterControl((ColorChangeInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is ColorRotateInfo)
                {
                    ucControl = new UCActionColorRotate();
                    ((UCActionColorRotate)ucControl).EnterControl((ColorRotateInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is DeathOffScreenInfo)
                {
                    ucControl = new UCActionDeathOffScreen();
                    ((UCActionDeathOffScreen)ucControl).EnterControl((DeathOffScreenInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is DeathSpeedInfo)
                {
                    ucControl = new UCActionDeathSpeed();
                    ((UCActionDeathSpeed)ucControl).EnterControl((DeathSpeedInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is DeathZoneInfo)
                {
                    ucControl = new UCActionDeathZone();
                    ((UCActionDeathZone)ucControl).EnterControl((DeathZoneInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is ExplosionInfo)
                {
                    ucControl = new UCActionExplosion();
                    ((UCActionExplosion)ucControl).EnterControl((ExplosionInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is FadeInfo)
                {
                    ucControl = new UCActionFade();
                    ((UCActionFade)ucControl).EnterControl((FadeInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is FrictionInfo)
                {
                    // Friction, the drag types and the rotational variants further down each get
                    // their own editor.
                    ucControl = new UCActionFriction();
                    ((UCActionFriction)ucControl).EnterControl((FrictionInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is GravityWellInfo)
                {
                    ucControl = new UCActionGravityWell();
                    ((UCActionGravityWell)ucControl).EnterControl((GravityWellInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is JetInfo)
                {
                    // The JetInfo action is handed to UCActionJet.
                    ucControl = new UCActionJet();
                    ((UCActionJet)ucControl).EnterControl((JetInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is LinearDragInfo)
                {
                    ucControl = new UCActionLinearDrag();
                    ((UCActionLinearDrag)ucControl).EnterControl((LinearDragInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is MatchRotateVelocityInfo)
                {
                    ucControl = new UCActionMatchRotateVelocity();
                    ((UCActionMatchRotateVelocity)ucControl).EnterControl((MatchRotateVelocityInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is MatchVelocityInfo)
                {
                    ucControl = new UCActionMatchVelocity();
                    ((UCActionMatchVelocity)ucControl).EnterControl((MatchVelocityInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is MinimumDistanceInfo)
                {
                    ucControl = new UCActionMinimumDistance();
                    ((UCActionMinimumDistance)ucControl).EnterControl((MinimumDistanceInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is MouseAntiGravityInfo)
                {
                    ucControl = new UCActionMouseAntiGravity();
                    ((UCActionMouseAntiGravity)ucControl).EnterControl((MouseAntiGravityInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is MouseGravityInfo)
                {
                    ucControl = new UCActionMouseGravity();
                    ((UCActionMouseGravity)ucControl).EnterControl((MouseGravityInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is MoveInfo)
                {
                    // MoveInfo is tested before the drag and rotate types further down.
                    ucControl = new UCActionMove();
                    ((UCActionMove)ucControl).EnterControl((MoveInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is MutualGravityInfo)
                {
                    ucControl = new UCActionMutualGravity();
                    ((UCActionMutualGravity)ucControl).EnterControl((MutualGravityInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is QuadraticDragInfo)
                {
                    ucControl = new UCActionQuadraticDrag();
                    ((UCActionQuadraticDrag)ucControl).EnterControl((QuadraticDragInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is RandomDriftInfo)
                {
                    // RandomDriftInfo is handed to UCActionRandomDrift.
                    ucControl = new UCActionRandomDrift();
                    ((UCActionRandomDrift)ucControl).EnterControl((RandomDriftInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is RotateInfo)
                {
                    ucControl = new UCActionRotate();
                    ((UCActionRotate)ucControl).EnterControl((RotateInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is RotateToDirectionInfo)
                {
                    ucControl = new UCActionRotateToDirection();
                    ((UCActionRotateToDirection)ucControl).EnterControl((RotateToDirectionInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is RotationalFrictionInfo)
                {
                    ucControl = new UCActionRotationalFriction();
                    ((UCActionRotationalFriction)ucControl).EnterControl((RotationalFrictionInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is RotationalLinearDragInfo)
                {
                    ucControl = new UCActionRotationalLinearDrag();
                    ((UCActionRotationalLinearDrag)ucControl).EnterControl((RotationalLinearDragInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is RotationalQuadraticDragInfo)
                {
                    ucControl = new UCActionRotationalQuadraticDrag();
                    ((UCActionRotationalQuadraticDrag)ucControl).EnterControl((RotationalQuadraticDragInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is ScaleInfo)
                {
                    ucControl = new UCActionScale();
                    ((UCActionScale)ucControl).EnterControl((ScaleInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is SpeedLimitInfo)
                {
                    ucControl = new UCActionSpeedLimit();
                    ((UCActionSpeedLimit)ucControl).EnterControl((SpeedLimitInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is TargetColorInfo)
                {
                    // TargetColorInfo begins the run of Target* branches, each with its own
                    // control.
                    ucControl=new UCActionTargetColor();
                    ((UCActionTargetColor)ucControl).EnterControl((TargetColorInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is TargetRotateVelocityInfo)
                {
                    ucControl = new UCActionTargetRotateVelocity();
                    ((UCActionTargetRotateVelocity)ucControl).EnterControl((TargetRotateVelocityInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is TargetScaleInfo)
                {
                    ucControl = new UCActionTargetScale();
                    ((UCActionTargetScale)ucControl).EnterControl((TargetScaleInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is TargetVelocityInfo)
                {
                    ucControl = new UCActionTargetVelocity();
                    ((UCActionTargetVelocity)ucControl).EnterControl((TargetVelocityInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is TurnAwayFromAnimationPathInfo)
                {
                    // TurnAwayFromAnimationPathInfo is edited by UCActionTurnAwayFromMouse; the
                    // control and Info names differ in this pairing.
                    ucControl = new UCActionTurnAwayFromMouse();
                    ((UCActionTurnAwayFromMouse)ucControl).EnterControl((TurnAwayFromAnimationPathInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is TurnTowardsAnimationPathInfo)
                {
                    // Likewise, TurnTowardsAnimationPathInfo is edited by
                    // UCActionTurnTowardsMouse.
                    ucControl = new UCActionTurnTowardsMouse();
                    ((UCActionTurnTowardsMouse)ucControl).EnterControl((TurnTowardsAnimationPathInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is TurnTowardsPointInfo)
                {
                    // TurnTowardsPointInfo is handed to UCActionTurnTowardsPoint.
                    ucControl = new UCActionTurnTowardsPoint();
                    ((UCActionTurnTowardsPoint)ucControl).EnterControl((TurnTowardsPointInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is TweenPositionInfo)
                {
                    ucControl = new UCActionTweenPosition();
                    ((UCActionTweenPosition)ucControl).EnterControl((TweenPositionInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is TweenToZoneInfo)
                {
                    ucControl = new UCActionTweenToZone();
                    ((UCActionTweenToZone)ucControl).EnterControl((TweenToZoneInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }
                else if (AI is ZonedActionInfo)
                {
                    // ZonedActionInfo is the last type tested; any action type not listed above
                    // falls through with no editor.
                    ucControl = new UCActionZonedAction();
                    ((UCActionZonedAction)ucControl).EnterControl((ZonedActionInfo)this.customParticles.Actions[actionList.SelectedIndex]);
                }

                // Reached when the selected item is not an ActionInfo or matches none of the
                // listed types; the panel stays empty.
                if (ucControl == null)
                {
                    return;
                }

                // The editor is added to the panel first, then Fill makes it take the panel's
                // whole client area.
                this.actionPanel.Controls.Add(ucControl);
                ucControl.Dock = System.Windows.Forms.DockStyle.Fill;
            }

            /// <summary>
            /// Rebuilds the list from scratch so its items are the ActionInfo objects themselves,
            /// in the same order as Actions. That order is what lets SelectedIndex be used directly
            /// as an index into the collection.
            /// </summary>
            private void RefreshActionList()
            {
                // Clearing first avoids duplicates when the method runs again after a change.
                actionList.Items.Clear();

                // Iterates Actions directly, so any action added to or removed from the collection
                // shows up only after this method runs again.
                foreach (ActionInfo action in this.customParticles.Actions)
                {
                    actionList.Items.Add(action);
                }
            }

            /// <summary>
            /// Removes the selected action from the particle system, then rebuilds the list and the
            /// editor. With nothing selected it does nothing.
            /// </summary>
            private void RemoveSelectedAction(object sender, EventArgs e)
            {
                //get selected item
                if (actionList.SelectedIndex < 0) { return; }

                //remove from particle system
                this.customParticles.Actions.RemoveAt(actionList.SelectedIndex);

                // The list must be rebuilt before the editor. Example: Actions holds [Move, Fade,
                // Scale] and index 1 is selected. After RemoveAt, Actions is [Move, Scale], but
                // the old list still shows Fade at index 1. If ShowActionEditor ran now, it would
                // pick the Fade branch and cast Actions[1], which is Scale, to FadeInfo, and the
                // cast would fail.
                RefreshActionList();
                // Rebuilds the editor for whatever selection remains after the list refresh; with
                // no selection the panel is just cleared.
                ShowActionEditor();
            }

            /// <summary>
            /// Each selection change disposes the current editor and builds a new one for the newly
            /// selected action.
            /// </summary>
            private void HandleActionSelectionChanged(object sender, EventArgs e)
            {
                ShowActionEditor();
            }
    }
}
