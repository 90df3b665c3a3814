/*
 * Edits one ZonedActionInfo: one list picks the zone shape, another picks the particle action, and
 * a checkbox sets InvertZone. EnterControl stores the entity, fills both lists from the ZoneId and
 * ActionId enum names, and maps the entity's current Zone and Action objects to list rows. It then
 * selects those rows, which fires the selection handlers. Every handler leads to
 * InitWithSelectedActionType, which keeps or replaces the entity's Zone and Action to match the
 * selected rows and rebuilds the editor controls docked in pnlZone and pnlAction. The shared
 * updating flag keeps the handlers quiet while EnterControl is loading values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using VideoTimeline;
using VideoTimeline.MediaDraw.CustomParticles;
using Licensing;

namespace Animator.MediaDrawEditor.BuildParticles
{
    /// <summary>
    /// The control works on one ZonedActionInfo at a time and writes edits straight into that
    /// object: it assigns Zone, Action and InvertZone, and hands the same Zone and Action objects
    /// to the nested editors.
    /// </summary>
    public class UCActionZonedAction : XtraUserControl
    {
        /// <summary>
        /// The object being edited, set by EnterControl. InitWithSelectedActionType reads it and
        /// replaces its Zone and Action, so EnterControl must be called before any selection or
        /// checkbox change is expected to do work.
        /// </summary>
        private ZonedActionInfo entity = null;
        /// <summary>
        /// True while EnterControl fills the lists and sets the checkbox. Both list handlers,
        /// Update_Changed and InitWithSelectedActionType return at once while it is set, so loading
        /// values neither rebuilds the editors nor overwrites the entity partway through.
        /// </summary>
        private bool updating = false;

        /// <summary>
        /// Designer container that stays null unless assigned; Dispose checks for null before
        /// releasing it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Layout built in InitializeComponent. lstZone and pnlZone sit in grpZone, and lstAction
        /// and pnlAction sit in grpAction. Each pair has its own splitter, and splitterGroups
        /// divides the two groups. The description label sits above them and the invert checkbox
        /// below.
        /// </summary>
        private LayoutControl layoutControl1;
        /// <summary>
        /// Host for the action editor. InitWithSelectedActionType removes and disposes the previous
        /// child before adding a new one, so this method only ever leaves one editor here.
        /// </summary>
        private PanelControl pnlAction;
        /// <summary>
        /// Rows are the ActionId names as text, in the order Enum.GetNames returns them (sorted by
        /// underlying value). The selected text is parsed back to an ActionId, so each row must
        /// match an enum member name.
        /// </summary>
        private ListBoxControl lstAction;
        /// <summary>
        /// Mirrors entity.InvertZone. Its CheckedChanged is wired to Update_Changed, so a toggle
        /// rebuilds both editors, and the rebuild copies the new checked state into the entity.
        /// </summary>
        private CheckEdit chkInvertZone;
        /// <summary>
        /// Host for the zone editor, managed the same way as pnlAction: the previous child is
        /// disposed before the next is added.
        /// </summary>
        private PanelControl pnlZone;
        /// <summary>
        /// Rows are the ZoneId names as text. EnterControl selects a row by name through IndexOf,
        /// and InitWithSelectedActionType turns the selected text back into a ZoneId with
        /// Enum.Parse.
        /// </summary>
        private ListBoxControl lstZone;
        private LabelControl lblDescription;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutItemDescription;
        private LayoutControlItem layoutItemInvertZone;
        private LayoutControlGroup grpZone;
        private LayoutControlItem layoutItemZonePanel;
        private LayoutControlItem layoutItemZoneList;
        /// <summary>
        /// The three splitters let the user resize the list against its panel within each group,
        /// and the zone group against the action group; the docked editors follow these resizes
        /// because they use DockStyle.Fill.
        /// </summary>
        private SplitterItem splitterZone;
        private LayoutControlGroup grpAction;
        private LayoutControlItem layoutItemActionList;
        private LayoutControlItem layoutItemActionPanel;
        private SplitterItem splitterAction;
        private SplitterItem splitterGroups;

        /// <summary>
        /// Builds the controls only; the lists stay empty and nothing is bound until EnterControl
        /// supplies an entity.
        /// </summary>
        public UCActionZonedAction()
        {
            InitializeComponent();
        }

        public void EnterControl(ZonedActionInfo zonedAction)
        {
            // Kept by reference, not copied. The zone and action editors created later receive
            // this object's own Zone and Action, so every edit lands in the caller's object.
            entity = zonedAction;
            // Raised before touching the lists and the checkbox, so that any change events raised
            // while loading are ignored by the handlers.
            updating = true;
            // The row texts are the ZoneId names. The handler side converts the selected text back
            // with a case-insensitive Enum.Parse, so rows and enum members stay one-to-one.
            lstZone.Items.AddRange(Enum.GetNames(typeof(ZoneId)));
            // Point is the fallback. If Zone is null or none of the type tests below match, the
            // Point row is selected, and InitWithSelectedActionType then stores a new
            // PointZoneInfo unless Zone already is one.
            ZoneId zone = ZoneId.Point;
            // Tests run top to bottom and the first match wins. Example: a LineZoneInfo fails the
            // Disc and DiscSector tests, matches the Line test, and zone becomes ZoneId.Line.
            if (entity.Zone is DiscZoneInfo)
            {
                zone = ZoneId.Disc;
            }
            else
                if (entity.Zone is DiscSectorZoneInfo)
                {
                    zone = ZoneId.DiscSector;
                }
                else
                    if (entity.Zone is LineZoneInfo)
                    {
                        zone = ZoneId.Line;
                    }
                    else
                        if (entity.Zone is LinearRectangleZoneInfo)
                        {
                            zone = ZoneId.LinearRectangle;
                        }
                        else
                            if (entity.Zone is MultiZoneInfo)
                            {
                                zone = ZoneId.MultiZone;
                            }
                            else
                                if (entity.Zone is PointZoneInfo)
                                {
                                    zone = ZoneId.Point;
                                }
                                else
                                    if (entity.Zone is RectangleZoneInfo)
                                    {
                                        zone = ZoneId.Rectangle;
                                    }

            // Same approach for the action side: the rows are ActionId names, later parsed back in
            // InitWithSelectedActionType.
            lstAction.Items.AddRange(Enum.GetNames(typeof(ActionId)));
            // Accelerate is the fallback when Action is null or matches none of the tests. With
            // that row selected, InitWithSelectedActionType stores a new AccelerateInfo in place
            // of whatever object was there.
            ActionId action = ActionId.Accelerate;
            // Read once into a local so that the long chain of type tests checks a single
            // reference.
            ActionInfo actionInfo = entity.Action;
            // Each Info class is tested once in this chain, and the first test that succeeds
            // decides the row.
            if (actionInfo is AccelerateInfo)
            {
                action = ActionId.Accelerate;
            }
            else
                if (actionInfo is AgeInfo)
                {
                    action = ActionId.Age;
                }
                else
                    if (actionInfo is AntiGravityInfo)
                    {
                        action = ActionId.AntiGravity;
                    }
                    else
                        if (actionInfo is ApproachNeighboursInfo)
                        {
                            action = ActionId.ApproachNeighbours;
                        }
                        else
                            if (actionInfo is BoundingBoxInfo)
                            {
                                action = ActionId.BoundingBox;
                            }
                            else
                                if (actionInfo is CollideInfo)
                                {
                                    action = ActionId.Collide;
                                }
                                else
                                    if (actionInfo is ColorChangeInfo)
                                    {
                                        action = ActionId.ColorChange;
                                    }
                                    else
                                        if (actionInfo is ColorRotateInfo)
                                        {
                                            action = ActionId.ColorRotate;
                                        }
                                        else
                                            if (actionInfo is DeathOffScreenInfo)
                                            {
                                                action = ActionId.DeathOffScreen;
                                            }
                                            else
                                                if (actionInfo is DeathSpeedInfo)
                                                {
                                                    action = ActionId.DeathSpeed;
                                                }
                                                else
                                                    if (actionInfo is DeathZoneInfo)
                                                    {
                                                        action = ActionId.DeathZone;
                                                    }
                                                    else
                                                        if (actionInfo is ExplosionInfo)
                                                        {
                                                            action = ActionId.Explosion;
                                                        }
                                                        else
                                                            if (actionInfo is FadeInfo)
                                                            {
                                                                action = ActionId.Fade;
                                                            }
                                                            else
                                                                if (actionInfo is FrictionInfo)
                                                                {
                                                                    action = ActionId.Friction;
                                                                }
                                                                else
                                                                    if (actionInfo is GravityWellInfo)
                                                                    {
                                                                        action = ActionId.GravityWell;
                                                                    }
                                                                    else
                                                                        if (actionInfo is JetInfo)
                                                                        {
                                                                            action = ActionId.Jet;
                                                                        }
                                                                        else
                                                                            if (actionInfo is LinearDragInfo)
                                                                            {
                                                                                action = ActionId.LinearDrag;
                                                                            }
                                                                            else
                                                                                if (actionInfo is MatchRotateVelocityInfo)
                                                                                {
                                                                                    action = ActionId.MatchRotateVelocity;
                                                                                }
                                                                                else
                                                                                    if (actionInfo is MatchVelocityInfo)
                                                                                    {
                                                                                        action = ActionId.MatchVelocity;
                                                                                    }
                                                                                    else
                                                                                        if (actionInfo is MinimumDistanceInfo)
                                                                                        {
                                                                                            action = ActionId.MinimumDistance;
                                                                                        }
                                                                                        else
                                                                                            if (actionInfo is MouseAntiGravityInfo)
                                                                                            {
                                                                                                action = ActionId.MouseAntiGravity;
                                                                                            }
                                                                                            else
                                                                                                if (actionInfo is MouseGravityInfo)
                                                                                                {
                                                                                                    action = ActionId.MouseGravity;
                                                                                                }
                                                                                                else
                                                                                                    if (actionInfo is MoveInfo)
                                                                                                    {
                                                                                                        action = ActionId.Move;
                                                                                                    }
                                                                                                    else
                                                                                                        if (actionInfo is MutualGravityInfo)
                                                                                                        {
                                                                                                            action = ActionId.MutualGravity;
                                                                                                        }
                                                                                                        else
                                                                                                            if (actionInfo is QuadraticDragInfo)
                                                                                                            {
                                                                                                                action = ActionId.QuadraticDrag;
                                                                                                            }
                                                                                                            else
                                                                                                                if (actionInfo is RandomDriftInfo)
                                                                                                                {
                                                                                                                    action = ActionId.RandomDrift;
                                                                                                                }
                                                                                                                else
                                                                                                                    if (actionInfo is RotateInfo)
                                                                                                                    {
                                                                                                                        action = ActionId.Rotate;
                                                                                                                    }
                                                                                                                    else
                                                                                                                        if (actionInfo is RotateToDirectionInfo)
                                                                                                                        {
                                                                                                                            action = ActionId.RotateToDirection;
                                                                                                                        }
                                                                                                                        else
                                                                                                                            if (actionInfo is RotationalFrictionInfo)
                                                                                                                            {
                                                                                                                                action = ActionId.RotationalFriction;
                                                                                                                            }
                                                                                                                            else
                                                                                                                                if (actionInfo is RotationalLinearDragInfo)
                                                                                                                                {
                                                                                                                                    action = ActionId.RotationalLinearDrag;
                                                                                                                                }
                                                                                                                                else
                                                                                                                                    if (actionInfo is RotationalQuadraticDragInfo)
                                                                                                                                    {
                                                                                                                                        action = ActionId.RotationalQuadraticDrag;
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                        if (actionInfo is ScaleInfo)
                                                                                                                                        {
                                                                                                                                            action = ActionId.Scale;
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                            if (actionInfo is SpeedLimitInfo)
                                                                                                                                            {
                                                                                                                                                action = ActionId.SpeedLimit;
                                                                                                                                            }
                                                                                                                                            else
                                                                                                                                                if (actionInfo is TargetColorInfo)
                                                                                                                                                {
                                                                                                                                                    action = ActionId.TargetColor;
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                    if (actionInfo is TargetRotateVelocityInfo)
                                                                                                                                                    {
                                                                                                                                                        action = ActionId.TargetRotateVelocity;
                                                                                                                                                    }
                                                                                                                                                    else
                                                                                                                                                        if (actionInfo is TargetScaleInfo)
                                                                                                                                                        {
                                                                                                                                                            action = ActionId.TargetScale;
                                                                                                                                                        }
                                                                                                                                                        else
                                                                                                                                                            if (actionInfo is TargetVelocityInfo)
                                                                                                                                                            {
                                                                                                                                                                action = ActionId.TargetVelocity;
                                                                                                                                                            }
                                                                                                                                                            else
                                                                                                                                                                if (actionInfo is TurnAwayFromAnimationPathInfo)
                                                                                                                                                                {
                                                                                                                                                                    // TurnAwayFromAnimationPathInfo selects the
                                                                                                                                                                    // TurnAwayFromMouse row. The switch in
                                                                                                                                                                    // InitWithSelectedActionType pairs that row with the
                                                                                                                                                                    // same class, so an existing object of this class
                                                                                                                                                                    // survives the rebuild.
                                                                                                                                                                    action = ActionId.TurnAwayFromMouse;
                                                                                                                                                                }
                                                                                                                                                                else
                                                                                                                                                                    if (actionInfo is TurnTowardsAnimationPathInfo)
                                                                                                                                                                    {
                                                                                                                                                                        // TurnTowardsAnimationPathInfo selects the
                                                                                                                                                                        // TurnTowardsMouse row. The switch pairs that row
                                                                                                                                                                        // with the same class again, so the existing object
                                                                                                                                                                        // is kept.
                                                                                                                                                                        action = ActionId.TurnTowardsMouse;
                                                                                                                                                                    }
                                                                                                                                                                    else
                                                                                                                                                                        if (actionInfo is TurnTowardsPointInfo)
                                                                                                                                                                        {
                                                                                                                                                                            action = ActionId.TurnTowardsPoint;
                                                                                                                                                                        }
                                                                                                                                                                        else
                                                                                                                                                                            if (actionInfo is TweenPositionInfo)
                                                                                                                                                                            {
                                                                                                                                                                                action = ActionId.TweenPosition;
                                                                                                                                                                            }
                                                                                                                                                                            else
                                                                                                                                                                                if (actionInfo is TweenToZoneInfo)
                                                                                                                                                                                {
                                                                                                                                                                                    action = ActionId.TweenToZone;
                                                                                                                                                                                }
                                                                                                                                                                                else
                                                                                                                                                                                    if (actionInfo is ZonedActionInfo)
                                                                                                                                                                                    {
                                                                                                                                                                                        // A zoned action may hold another zoned action. With
                                                                                                                                                                                        // this row selected, InitWithSelectedActionType
                                                                                                                                                                                        // nests a second UCActionZonedAction inside
                                                                                                                                                                                        // pnlAction.
                                                                                                                                                                                        action = ActionId.ZonedAction;
                                                                                                                                                                                    }

            // Set while updating is still true, so Update_Changed ignores any CheckedChanged
            // raised here and nothing is rebuilt yet.
            chkInvertZone.Checked = entity.InvertZone;
            // Cleared before the rows are selected so that the two selections below do reach the
            // handlers.
            updating = false;

            // Selecting the zone row fires lstZone_SelectedIndexChanged when the index changes.
            // That handler returns while no action row is selected, so the editors are not built
            // twice. IndexOf gives -1 for a missing name, which leaves no zone row selected.
            lstZone.SelectedIndex = lstZone.Items.IndexOf(zone.ToString());
            // Selecting the action row fires lstAction_SelectedIndexChanged, which builds both
            // editors from the two selections. Example: with a DiscZoneInfo zone and a FadeInfo
            // action, the Disc and Fade rows are selected, and the existing objects are handed
            // unchanged to UCDiscZone and UCActionFade.
            lstAction.SelectedIndex = lstAction.Items.IndexOf(action.ToString());
        }

        /// <summary>
        /// Handler for the action list. A change of action also rebuilds the zone editor, because
        /// InitWithSelectedActionType always rebuilds both halves.
        /// </summary>
        private void lstAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index means no action row is selected, so there is no name to parse.
            if ((updating) || (lstAction.SelectedIndex < 0))
                return;
            InitWithSelectedActionType();
        }

        /// <summary>
        /// Rebuilds both editors from the current list selections. For each half it parses the
        /// selected row back to its enum and disposes the previous editor. It keeps the entity's
        /// object when that object already has the selected type, otherwise it stores a new default
        /// one, and then docks a new editor bound to that object. Switching type therefore drops
        /// the old settings: going from Fade to Age and back to Fade yields a new FadeInfo, not the
        /// earlier one.
        /// </summary>
        private void InitWithSelectedActionType()
        {
            // Same guard as the handlers, so a call made while EnterControl is loading does
            // nothing.
            if (updating)
                return;

            // Case-insensitive parse of the selected row text. This needs a selected zone row,
            // because SelectedItem is null when no row is selected.
            ZoneId zone = (ZoneId)Enum.Parse(typeof(ZoneId), lstZone.SelectedItem.ToString(), true);
            Control ctrlZone = null;
            // This method adds only one editor to the panel, so the first child is the one to
            // release. Clear detaches it from the panel before Dispose frees it.
            if (pnlZone.Controls.Count > 0)
            {
                ctrlZone = pnlZone.Controls[0];
                pnlZone.Controls.Clear();
                ctrlZone.Dispose();
                ctrlZone = null;
            }

            // Each case keeps entity.Zone when it already has the selected type. Re-selecting the
            // same zone, changing only the action, or toggling the checkbox therefore keeps the
            // user's zone settings while the zone editor is recreated.
            switch (zone)
            {
                case ZoneId.Disc:
                    {
                        // The is test is also false for null, so a missing zone gets a new default
                        // DiscZoneInfo here, just as a zone of any other type does.
                        if (!(entity.Zone is DiscZoneInfo))
                        {
                            entity.Zone = new DiscZoneInfo();
                        }
                        // After the step above, Zone is known to be a DiscZoneInfo, so the cast
                        // passed to the new editor cannot fail. The other zone cases rely on the
                        // same guarantee for their own types.
                        ctrlZone = new UCDiscZone();
                        ((UCDiscZone)ctrlZone).EnterControl((DiscZoneInfo)entity.Zone, true);
                        break;
                    }
                case ZoneId.DiscSector:
                    {
                        if (!(entity.Zone is DiscSectorZoneInfo))
                        {
                            entity.Zone = new DiscSectorZoneInfo();
                        }
                        ctrlZone = new UCDiscSectorZone();
                        ((UCDiscSectorZone)ctrlZone).EnterControl((DiscSectorZoneInfo)entity.Zone, true);
                        break;
                    }
                case ZoneId.Line:
                    {
                        if (!(entity.Zone is LineZoneInfo))
                        {
                            entity.Zone = new LineZoneInfo();
                        }
                        ctrlZone = new UCLineZone();
                        ((UCLineZone)ctrlZone).EnterControl((LineZoneInfo)entity.Zone, true);
                        break;
                    }
                case ZoneId.LinearRectangle:
                    {
                        if (!(entity.Zone is LinearRectangleZoneInfo))
                        {
                            entity.Zone = new LinearRectangleZoneInfo();
                        }
                        ctrlZone = new UCLinearRectangleZone();
                        ((UCLinearRectangleZone)ctrlZone).EnterControl((LinearRectangleZoneInfo)entity.Zone, true);
                        break;
                    }
                case ZoneId.MultiZone:
                    {
                        if (!(entity.Zone is MultiZoneInfo))
                        {
                            entity.Zone = new MultiZoneInfo();
                        }
                        ctrlZone = new UCMultiZone();
                        ((UCMultiZone)ctrlZone).EnterControl((MultiZoneInfo)entity.Zone, true);
                        break;
                    }
                // Point is also the row EnterControl falls back to. An entity whose Zone was null
                // or unrecognised therefore ends up here and receives a new PointZoneInfo.
                case ZoneId.Point:
                    {
                        if (!(entity.Zone is PointZoneInfo))
                        {
                            entity.Zone = new PointZoneInfo();
                        }
                        ctrlZone = new UCPointZone();
                        ((UCPointZone)ctrlZone).EnterControl((PointZoneInfo)entity.Zone, true);
                        break;
                    }
                case ZoneId.Rectangle:
                    {
                        if (!(entity.Zone is RectangleZoneInfo))
                        {
                            entity.Zone = new RectangleZoneInfo();
                        }
                        ctrlZone = new UCRectangleZone();
                        ((UCRectangleZone)ctrlZone).EnterControl((RectangleZoneInfo)entity.Zone, true);
                        break;
                    }
            }

            // If Zone is still null the method stops here, before adding the zone editor, copying
            // InvertZone or touching the action half.
            if (entity.Zone == null)
                return;

            // Fill docking makes the editor take the whole panel, so it follows the zone splitter
            // when the user resizes.
            pnlZone.Controls.Add(ctrlZone);
            ctrlZone.Dock = DockStyle.Fill;

            //Read/write operation
            entity.InvertZone = chkInvertZone.Checked;



            // The line just above copies the checkbox into InvertZone on every rebuild, whichever
            // handler triggered it. The action half now repeats the zone half using the selected
            // ActionId row.
            ActionId action = (ActionId)Enum.Parse(typeof(ActionId), lstAction.SelectedItem.ToString(), true);
            Control ctrlAction = null;
            // Same single-child release as for the zone panel: detach the previous action editor,
            // then dispose it.
            if (pnlAction.Controls.Count > 0)
            {
                ctrlAction = pnlAction.Controls[0];
                pnlAction.Controls.Clear();
                ctrlAction.Dispose();
                ctrlAction = null;
            }

            // Each case keeps entity.Action when it already holds the class paired with that row,
            // otherwise stores a new instance of it, and then binds a new editor of the matching
            // UCAction class to that object.
            switch (action)
            {
                case ActionId.Accelerate:
                    {
                        // Example: Action is an AgeInfo and the user picks Accelerate. The test
                        // fails, a new AccelerateInfo replaces the AgeInfo, and UCActionAccelerate
                        // edits the new object.
                        if (!(entity.Action is AccelerateInfo))
                        {
                            entity.Action = new AccelerateInfo();
                        }
                        ctrlAction = new UCActionAccelerate();
                        ((UCActionAccelerate)ctrlAction).EnterControl((AccelerateInfo)entity.Action);
                        break;
                    }
                case ActionId.Age:
                    {
                        if (!(entity.Action is AgeInfo))
                        {
                            entity.Action = new AgeInfo();
                        }
                        ctrlAction = new UCActionAge();
                        ((UCActionAge)ctrlAction).EnterControl((AgeInfo)entity.Action);
                        break;
                    }
                case ActionId.AntiGravity:
                    {
                        if (!(entity.Action is AntiGravityInfo))
                        {
                            entity.Action = new AntiGravityInfo();
                        }
                        ctrlAction = new UCActionAntiGravity();
                        ((UCActionAntiGravity)ctrlAction).EnterControl((AntiGravityInfo)entity.Action);
                        break;
                    }
                case ActionId.ApproachNeighbours:
                    {
                        if (!(entity.Action is ApproachNeighboursInfo))
                        {
                            entity.Action = new ApproachNeighboursInfo();
                        }
                        ctrlAction = new UCActionApproachNeighbours();
                        ((UCActionApproachNeighbours)ctrlAction).EnterControl((ApproachNeighboursInfo)entity.Action);
                        break;
                    }
                case ActionId.BoundingBox:
                    {
                        if (!(entity.Action is BoundingBoxInfo))
                        {
                            entity.Action = new BoundingBoxInfo();
                        }
                        ctrlAction = new UCActionBoundingBox();
                        ((UCActionBoundingBox)ctrlAction).EnterControl((BoundingBoxInfo)entity.Action);
                        break;
                    }
                case ActionId.Collide:
                    {
                        if (!(entity.Action is CollideInfo))
                        {
                            entity.Action = new CollideInfo();
                        }
                        ctrlAction = new UCActionCollide();
                        ((UCActionCollide)ctrlAction).EnterControl((CollideInfo)entity.Action);
                        break;
                    }
                case ActionId.ColorChange:
                    {
                        if (!(entity.Action is ColorChangeInfo))
                        {
                            entity.Action = new ColorChangeInfo();
                        }
                        ctrlAction = new UCActionColorChange();
                        ((UCActionColorChange)ctrlAction).EnterControl((ColorChangeInfo)entity.Action);
                        break;
                    }
                case ActionId.ColorRotate:
                    {
                        if (!(entity.Action is ColorRotateInfo))
                        {
                            entity.Action = new ColorRotateInfo();
                        }
                        ctrlAction = new UCActionColorRotate();
                        ((UCActionColorRotate)ctrlAction).EnterControl((ColorRotateInfo)entity.Action);
                        break;
                    }
                case ActionId.DeathOffScreen:
                    {
                        if (!(entity.Action is DeathOffScreenInfo))
                        {
                            entity.Action = new DeathOffScreenInfo();
                        }
                        ctrlAction = new UCActionDeathOffScreen();
                        ((UCActionDeathOffScreen)ctrlAction).EnterControl((DeathOffScreenInfo)entity.Action);
                        break;
                    }
                case ActionId.DeathSpeed:
                    {
                        if (!(entity.Action is DeathSpeedInfo))
                        {
                            entity.Action = new DeathSpeedInfo();
                        }
                        ctrlAction = new UCActionDeathSpeed();
                        ((UCActionDeathSpeed)ctrlAction).EnterControl((DeathSpeedInfo)entity.Action);
                        break;
                    }
                case ActionId.DeathZone:
                    {
                        if (!(entity.Action is DeathZoneInfo))
                        {
                            entity.Action = new DeathZoneInfo();
                        }
                        ctrlAction = new UCActionDeathZone();
                        ((UCActionDeathZone)ctrlAction).EnterControl((DeathZoneInfo)entity.Action);
                        break;
                    }
                case ActionId.Explosion:
                    {
                        if (!(entity.Action is ExplosionInfo))
                        {
                            entity.Action = new ExplosionInfo();
                        }
                        ctrlAction = new UCActionExplosion();
                        ((UCActionExplosion)ctrlAction).EnterControl((ExplosionInfo)entity.Action);
                        break;
                    }
                case ActionId.Fade:
                    {
                        if (!(entity.Action is FadeInfo))
                        {
                            entity.Action = new FadeInfo();
                        }
                        ctrlAction = new UCActionFade();
                        ((UCActionFade)ctrlAction).EnterControl((FadeInfo)entity.Action);
                        break;
                    }
                case ActionId.Friction:
                    {
                        if (!(entity.Action is FrictionInfo))
                        {
                            entity.Action = new FrictionInfo();
                        }
                        ctrlAction = new UCActionFriction();
                        ((UCActionFriction)ctrlAction).EnterControl((FrictionInfo)entity.Action);
                        break;
                    }
                case ActionId.GravityWell:
                    {
                        if (!(entity.Action is GravityWellInfo))
                        {
                            entity.Action = new GravityWellInfo();
                        }
                        ctrlAction = new UCActionGravityWell();
                        ((UCActionGravityWell)ctrlAction).EnterControl((GravityWellInfo)entity.Action);
                        break;
                    }
                case ActionId.Jet:
                    {
                        if (!(entity.Action is JetInfo))
                        {
                            entity.Action = new JetInfo();
                        }
                        ctrlAction = new UCActionJet();
                        ((UCActionJet)ctrlAction).EnterControl((JetInfo)entity.Action);
                        break;
                    }
                case ActionId.LinearDrag:
                    {
                        if (!(entity.Action is LinearDragInfo))
                        {
                            entity.Action = new LinearDragInfo();
                        }
                        ctrlAction = new UCActionLinearDrag();
                        ((UCActionLinearDrag)ctrlAction).EnterControl((LinearDragInfo)entity.Action);
                        break;
                    }
                case ActionId.MatchRotateVelocity:
                    {
                        if (!(entity.Action is MatchRotateVelocityInfo))
                        {
                            entity.Action = new MatchRotateVelocityInfo();
                        }
                        ctrlAction = new UCActionMatchRotateVelocity();
                        ((UCActionMatchRotateVelocity)ctrlAction).EnterControl((MatchRotateVelocityInfo)entity.Action);
                        break;
                    }
                case ActionId.MatchVelocity:
                    {
                        if (!(entity.Action is MatchVelocityInfo))
                        {
                            entity.Action = new MatchVelocityInfo();
                        }
                        ctrlAction = new UCActionMatchVelocity();
                        ((UCActionMatchVelocity)ctrlAction).EnterControl((MatchVelocityInfo)entity.Action);
                        break;
                    }
                case ActionId.MinimumDistance:
                    {
                        if (!(entity.Action is MinimumDistanceInfo))
                        {
                            entity.Action = new MinimumDistanceInfo();
                        }
                        ctrlAction = new UCActionMinimumDistance();
                        ((UCActionMinimumDistance)ctrlAction).EnterControl((MinimumDistanceInfo)entity.Action);
                        break;
                    }
                case ActionId.MouseAntiGravity:
                    {
                        if (!(entity.Action is MouseAntiGravityInfo))
                        {
                            entity.Action = new MouseAntiGravityInfo();
                        }
                        ctrlAction = new UCActionMouseAntiGravity();
                        ((UCActionMouseAntiGravity)ctrlAction).EnterControl((MouseAntiGravityInfo)entity.Action);
                        break;
                    }
                case ActionId.MouseGravity:
                    {
                        if (!(entity.Action is MouseGravityInfo))
                        {
                            entity.Action = new MouseGravityInfo();
                        }
                        ctrlAction = new UCActionMouseGravity();
                        ((UCActionMouseGravity)ctrlAction).EnterControl((MouseGravityInfo)entity.Action);
                        break;
                    }
                case ActionId.Move:
                    {
                        if (!(entity.Action is MoveInfo))
                        {
                            entity.Action = new MoveInfo();
                        }
                        ctrlAction = new UCActionMove();
                        ((UCActionMove)ctrlAction).EnterControl((MoveInfo)entity.Action);
                        break;
                    }
                case ActionId.MutualGravity:
                    {
                        if (!(entity.Action is MutualGravityInfo))
                        {
                            entity.Action = new MutualGravityInfo();
                        }
                        ctrlAction = new UCActionMutualGravity();
                        ((UCActionMutualGravity)ctrlAction).EnterControl((MutualGravityInfo)entity.Action);
                        break;
                    }
                case ActionId.QuadraticDrag:
                    {
                        if (!(entity.Action is QuadraticDragInfo))
                        {
                            entity.Action = new QuadraticDragInfo();
                        }
                        ctrlAction = new UCActionQuadraticDrag();
                        ((UCActionQuadraticDrag)ctrlAction).EnterControl((QuadraticDragInfo)entity.Action);
                        break;
                    }
                case ActionId.RandomDrift:
                    {
                        if (!(entity.Action is RandomDriftInfo))
                        {
                            entity.Action = new RandomDriftInfo();
                        }
                        ctrlAction = new UCActionRandomDrift();
                        ((UCActionRandomDrift)ctrlAction).EnterControl((RandomDriftInfo)entity.Action);
                        break;
                    }
                case ActionId.Rotate:
                    {
                        if (!(entity.Action is RotateInfo))
                        {
                            entity.Action = new RotateInfo();
                        }
                        ctrlAction = new UCActionRotate();
                        ((UCActionRotate)ctrlAction).EnterControl((RotateInfo)entity.Action);
                        break;
                    }
                case ActionId.RotateToDirection:
                    {
                        if (!(entity.Action is RotateToDirectionInfo))
                        {
                            entity.Action = new RotateToDirectionInfo();
                        }
                        ctrlAction = new UCActionRotateToDirection();
                        ((UCActionRotateToDirection)ctrlAction).EnterControl((RotateToDirectionInfo)entity.Action);
                        break;
                    }
                case ActionId.RotationalFriction:
                    {
                        if (!(entity.Action is RotationalFrictionInfo))
                        {
                            entity.Action = new RotationalFrictionInfo();
                        }
                        ctrlAction = new UCActionRotationalFriction();
                        ((UCActionRotationalFriction)ctrlAction).EnterControl((RotationalFrictionInfo)entity.Action);
                        break;
                    }
                case ActionId.RotationalLinearDrag:
                    {
                        if (!(entity.Action is RotationalLinearDragInfo))
                        {
                            entity.Action = new RotationalLinearDragInfo();
                        }
                        ctrlAction = new UCActionRotationalLinearDrag();
                        ((UCActionRotationalLinearDrag)ctrlAction).EnterControl((RotationalLinearDragInfo)entity.Action);
                        break;
                    }
                case ActionId.RotationalQuadraticDrag:
                    {
                        if (!(entity.Action is RotationalQuadraticDragInfo))
                        {
                            entity.Action = new RotationalQuadraticDragInfo();
                        }
                        ctrlAction = new UCActionRotationalQuadraticDrag();
                        ((UCActionRotationalQuadraticDrag)ctrlAction).EnterControl((RotationalQuadraticDragInfo)entity.Action);
                        break;
                    }
                case ActionId.Scale:
                    {
                        if (!(entity.Action is ScaleInfo))
                        {
                            entity.Action = new ScaleInfo();
                        }
                        ctrlAction = new UCActionScale();
                        ((UCActionScale)ctrlAction).EnterControl((ScaleInfo)entity.Action);
                        break;
                    }
                case ActionId.SpeedLimit:
                    {
                        if (!(entity.Action is SpeedLimitInfo))
                        {
                            entity.Action = new SpeedLimitInfo();
                        }
                        ctrlAction = new UCActionSpeedLimit();
                        ((UCActionSpeedLimit)ctrlAction).EnterControl((SpeedLimitInfo)entity.Action);
                        break;
                    }
                case ActionId.TargetColor:
                    {
                        if (!(entity.Action is TargetColorInfo))
                        {
                            entity.Action = new TargetColorInfo();
                        }
                        ctrlAction = new UCActionTargetColor();
                        ((UCActionTargetColor)ctrlAction).EnterControl((TargetColorInfo)entity.Action);
                        break;
                    }
                case ActionId.TargetRotateVelocity:
                    {
                        if (!(entity.Action is TargetRotateVelocityInfo))
                        {
                            entity.Action = new TargetRotateVelocityInfo();
                        }
                        ctrlAction = new UCActionTargetRotateVelocity();
                        ((UCActionTargetRotateVelocity)ctrlAction).EnterControl((TargetRotateVelocityInfo)entity.Action);
                        break;
                    }
                case ActionId.TargetScale:
                    {
                        if (!(entity.Action is TargetScaleInfo))
                        {
                            entity.Action = new TargetScaleInfo();
                        }
                        ctrlAction = new UCActionTargetScale();
                        ((UCActionTargetScale)ctrlAction).EnterControl((TargetScaleInfo)entity.Action);
                        break;
                    }
                case ActionId.TargetVelocity:
                    {
                        if (!(entity.Action is TargetVelocityInfo))
                        {
                            entity.Action = new TargetVelocityInfo();
                        }
                        ctrlAction = new UCActionTargetVelocity();
                        ((UCActionTargetVelocity)ctrlAction).EnterControl((TargetVelocityInfo)entity.Action);
                        break;
                    }
                // The TurnAwayFromMouse row pairs with TurnAwayFromAnimationPathInfo, the same
                // pairing EnterControl uses, so an existing object of that class is kept.
                case ActionId.TurnAwayFromMouse:
                    {
                        if (!(entity.Action is TurnAwayFromAnimationPathInfo))
                        {
                            entity.Action = new TurnAwayFromAnimationPathInfo();
                        }
                        ctrlAction = new UCActionTurnAwayFromMouse();
                        ((UCActionTurnAwayFromMouse)ctrlAction).EnterControl((TurnAwayFromAnimationPathInfo)entity.Action);
                        break;
                    }
                // The TurnTowardsMouse row pairs with TurnTowardsAnimationPathInfo, again matching
                // EnterControl, so the existing object is kept.
                case ActionId.TurnTowardsMouse:
                    {
                        if (!(entity.Action is TurnTowardsAnimationPathInfo))
                        {
                            entity.Action = new TurnTowardsAnimationPathInfo();
                        }
                        ctrlAction = new UCActionTurnTowardsMouse();
                        ((UCActionTurnTowardsMouse)ctrlAction).EnterControl((TurnTowardsAnimationPathInfo)entity.Action);
                        break;
                    }
                case ActionId.TurnTowardsPoint:
                    {
                        if (!(entity.Action is TurnTowardsPointInfo))
                        {
                            entity.Action = new TurnTowardsPointInfo();
                        }
                        ctrlAction = new UCActionTurnTowardsPoint();
                        ((UCActionTurnTowardsPoint)ctrlAction).EnterControl((TurnTowardsPointInfo)entity.Action);
                        break;
                    }
                case ActionId.TweenPosition:
                    {
                        if (!(entity.Action is TweenPositionInfo))
                        {
                            entity.Action = new TweenPositionInfo();
                        }
                        ctrlAction = new UCActionTweenPosition();
                        ((UCActionTweenPosition)ctrlAction).EnterControl((TweenPositionInfo)entity.Action);
                        break;
                    }
                case ActionId.TweenToZone:
                    {
                        if (!(entity.Action is TweenToZoneInfo))
                        {
                            entity.Action = new TweenToZoneInfo();
                        }
                        ctrlAction = new UCActionTweenToZone();
                        ((UCActionTweenToZone)ctrlAction).EnterControl((TweenToZoneInfo)entity.Action);
                        break;
                    }
                // Nesting: the child editor is another instance of this control. Its own
                // EnterControl fills its lists and selects rows, so it builds its own zone and
                // action editors for the inner ZonedActionInfo.
                case ActionId.ZonedAction:
                    {
                        // A new inner ZonedActionInfo is created only when Action is of another
                        // type. Whatever Zone and Action it starts with, the nested EnterControl
                        // falls back to the Point and Accelerate rows for anything it cannot
                        // match.
                        if (!(entity.Action is ZonedActionInfo))
                        {
                            entity.Action = new ZonedActionInfo();
                        }
                        ctrlAction = new UCActionZonedAction();
                        ((UCActionZonedAction)ctrlAction).EnterControl((ZonedActionInfo)entity.Action);
                        break;
                    }
            }

            // Same check as the zone half: with no Action the panel stays empty.
            if (entity.Action == null)
                return;

            // Added, then docked to fill, so the action editor follows the action splitter as the
            // user resizes.
            pnlAction.Controls.Add(ctrlAction);
            ctrlAction.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Handler for the zone list. Unlike the action handler it also requires an action row,
        /// because InitWithSelectedActionType parses both selections. During EnterControl this
        /// check is what turns the zone selection into a no-op until the action row is selected.
        /// </summary>
        private void lstZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((updating) || (lstZone.SelectedIndex < 0) || (lstAction.SelectedIndex < 0))
                return;
            InitWithSelectedActionType();
        }


        /// <summary>
        /// Wired to the checkbox's CheckedChanged. It rebuilds both editors rather than only
        /// writing the flag. The selected types are unchanged, so the existing Zone and Action
        /// objects are kept, and only InvertZone takes the new checked value.
        /// </summary>
        private void Update_Changed(object sender, EventArgs e)
        {
            if (updating)
                return;
            InitWithSelectedActionType();
        }

        /// <summary>
        /// Releases the designer container when one is set, then lets the base class dispose the
        /// control. The base disposal also disposes child controls, so the editors currently docked
        /// in the panels go with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: creates the layout control with its groups, splitters and items, and
        /// places the lists, panels, label and checkbox at fixed coordinates and sizes. It wires
        /// lstAction, lstZone and chkInvertZone to their handlers. BeginInit and SuspendLayout at
        /// the start are matched by EndInit and ResumeLayout at the end, so the layout is settled
        /// in one pass. Names, captions and tooltips come from StringResources by numeric id, and
        /// the description label auto-sizes vertically only.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            pnlAction = new PanelControl();
            lstAction = new ListBoxControl();
            chkInvertZone = new CheckEdit();
            pnlZone = new PanelControl();
            lstZone = new ListBoxControl();
            lblDescription = new LabelControl();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutItemDescription = new LayoutControlItem();
            layoutItemInvertZone = new LayoutControlItem();
            grpZone = new LayoutControlGroup();
            layoutItemZonePanel = new LayoutControlItem();
            layoutItemZoneList = new LayoutControlItem();
            splitterZone = new SplitterItem();
            grpAction = new LayoutControlGroup();
            layoutItemActionList = new LayoutControlItem();
            layoutItemActionPanel = new LayoutControlItem();
            splitterAction = new SplitterItem();
            splitterGroups = new SplitterItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)pnlAction).BeginInit();
            ((ISupportInitialize)lstAction).BeginInit();
            ((ISupportInitialize)chkInvertZone.Properties).BeginInit();
            ((ISupportInitialize)pnlZone).BeginInit();
            ((ISupportInitialize)lstZone).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutItemDescription).BeginInit();
            ((ISupportInitialize)layoutItemInvertZone).BeginInit();
            ((ISupportInitialize)grpZone).BeginInit();
            ((ISupportInitialize)layoutItemZonePanel).BeginInit();
            ((ISupportInitialize)layoutItemZoneList).BeginInit();
            ((ISupportInitialize)splitterZone).BeginInit();
            ((ISupportInitialize)grpAction).BeginInit();
            ((ISupportInitialize)layoutItemActionList).BeginInit();
            ((ISupportInitialize)layoutItemActionPanel).BeginInit();
            ((ISupportInitialize)splitterAction).BeginInit();
            ((ISupportInitialize)splitterGroups).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(pnlAction);
            layoutControl1.Controls.Add(lstAction);
            layoutControl1.Controls.Add(chkInvertZone);
            layoutControl1.Controls.Add(pnlZone);
            layoutControl1.Controls.Add(lstZone);
            layoutControl1.Controls.Add(lblDescription);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = StringResources.GetString(5077);
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(303, 161, 250, 350);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(597, 335);
            layoutControl1.TabIndex = 3;
            layoutControl1.Text = StringResources.GetString(5077);
            // 
            // pnlAction
            // 
            pnlAction.Location = new Point(457, 78);
            pnlAction.Name = StringResources.GetString(161258);
            pnlAction.Size = new Size(115, 209);
            pnlAction.TabIndex = 10;
            // 
            // lstAction
            // 
            lstAction.Location = new Point(345, 78);
            lstAction.Name = StringResources.GetString(92273);
            lstAction.Size = new Size(102, 209);
            lstAction.StyleController = layoutControl1;
            lstAction.TabIndex = 9;
            lstAction.ToolTip = StringResources.GetString(161281);
            lstAction.SelectedIndexChanged += new EventHandler(lstAction_SelectedIndexChanged);
            // 
            // chkInvertZone
            // 
            chkInvertZone.Location = new Point(12, 304);
            chkInvertZone.Name = StringResources.GetString(37700);
            chkInvertZone.Properties.Caption = StringResources.GetString(56906);
            chkInvertZone.Size = new Size(573, 19);
            chkInvertZone.StyleController = layoutControl1;
            chkInvertZone.TabIndex = 8;
            chkInvertZone.ToolTip = StringResources.GetString(161364);
            chkInvertZone.CheckedChanged += new EventHandler(Update_Changed);
            // 
            // pnlZone
            // 
            pnlZone.Location = new Point(176, 78);
            pnlZone.Name = StringResources.GetString(54978);
            pnlZone.Size = new Size(133, 209);
            pnlZone.TabIndex = 7;
            // 
            // lstZone
            // 
            lstZone.Location = new Point(25, 78);
            lstZone.Name = StringResources.GetString(54997);
            lstZone.Size = new Size(141, 209);
            lstZone.StyleController = layoutControl1;
            lstZone.TabIndex = 6;
            lstZone.ToolTip = StringResources.GetString(161656);
            lstZone.SelectedIndexChanged += new EventHandler(lstZone_SelectedIndexChanged);
            // 
            // lblDescription
            // 
            lblDescription.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblDescription.Location = new Point(12, 12);
            lblDescription.Name = StringResources.GetString(38066);
            lblDescription.Size = new Size(573, 13);
            lblDescription.StyleController = layoutControl1;
            lblDescription.TabIndex = 5;
            lblDescription.Text = StringResources.GetString(161733);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = StringResources.GetString(5494);
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                layoutItemDescription,
                layoutItemInvertZone,
                grpZone,
                grpAction,
                splitterGroups});
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = StringResources.GetString(5533);
            layoutControlGroup1.Size = new Size(597, 335);
            layoutControlGroup1.Text = StringResources.GetString(5533);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutItemDescription
            // 
            layoutItemDescription.Control = lblDescription;
            layoutItemDescription.CustomizationFormText = StringResources.GetString(5784);
            layoutItemDescription.Location = new Point(0, 0);
            layoutItemDescription.Name = StringResources.GetString(5784);
            layoutItemDescription.Size = new Size(577, 17);
            layoutItemDescription.Text = StringResources.GetString(5784);
            layoutItemDescription.TextSize = new Size(0, 0);
            layoutItemDescription.TextToControlDistance = 0;
            layoutItemDescription.TextVisible = false;
            // 
            // layoutItemInvertZone
            // 
            layoutItemInvertZone.Control = chkInvertZone;
            layoutItemInvertZone.CustomizationFormText = StringResources.GetString(5716);
            layoutItemInvertZone.Location = new Point(0, 292);
            layoutItemInvertZone.Name = StringResources.GetString(5716);
            layoutItemInvertZone.Size = new Size(577, 23);
            layoutItemInvertZone.Text = StringResources.GetString(5716);
            layoutItemInvertZone.TextSize = new Size(0, 0);
            layoutItemInvertZone.TextToControlDistance = 0;
            layoutItemInvertZone.TextVisible = false;
            // 
            // grpZone
            // 
            grpZone.CustomizationFormText = StringResources.GetString(161909);
            grpZone.Items.AddRange(new BaseLayoutItem[] {
                layoutItemZonePanel,
                layoutItemZoneList,
                splitterZone});
            grpZone.Location = new Point(0, 17);
            grpZone.Name = StringResources.GetString(5869);
            grpZone.Size = new Size(314, 275);
            grpZone.Text = StringResources.GetString(57245);
            // 
            // layoutItemZonePanel
            // 
            layoutItemZonePanel.Control = pnlZone;
            layoutItemZonePanel.CustomizationFormText = StringResources.GetString(55122);
            layoutItemZonePanel.Location = new Point(151, 0);
            layoutItemZonePanel.Name = StringResources.GetString(5679);
            layoutItemZonePanel.Size = new Size(137, 229);
            layoutItemZonePanel.Text = StringResources.GetString(55122);
            layoutItemZonePanel.TextLocation = DevExpress.Utils.Locations.Top;
            layoutItemZonePanel.TextSize = new Size(95, 13);
            // 
            // layoutItemZoneList
            // 
            layoutItemZoneList.Control = lstZone;
            layoutItemZoneList.CustomizationFormText = StringResources.GetString(55085);
            layoutItemZoneList.Location = new Point(0, 0);
            layoutItemZoneList.Name = StringResources.GetString(5589);
            layoutItemZoneList.Size = new Size(145, 229);
            layoutItemZoneList.Text = StringResources.GetString(55085);
            layoutItemZoneList.TextLocation = DevExpress.Utils.Locations.Top;
            layoutItemZoneList.TextSize = new Size(95, 13);
            // 
            // splitterZone
            // 
            splitterZone.AllowHotTrack = true;
            splitterZone.CustomizationFormText = StringResources.GetString(53175);
            splitterZone.Location = new Point(145, 0);
            splitterZone.Name = StringResources.GetString(53175);
            splitterZone.Size = new Size(6, 229);
            // 
            // grpAction
            // 
            grpAction.CustomizationFormText = StringResources.GetString(161281);
            grpAction.Items.AddRange(new BaseLayoutItem[] {
                layoutItemActionList,
                layoutItemActionPanel,
                splitterAction});
            grpAction.Location = new Point(320, 17);
            grpAction.Name = StringResources.GetString(6034);
            grpAction.Size = new Size(257, 275);
            grpAction.Text = StringResources.GetString(161281);
            // 
            // layoutItemActionList
            // 
            layoutItemActionList.Control = lstAction;
            layoutItemActionList.CustomizationFormText = StringResources.GetString(161986);
            layoutItemActionList.Location = new Point(0, 0);
            layoutItemActionList.Name = StringResources.GetString(5939);
            layoutItemActionList.Size = new Size(106, 229);
            layoutItemActionList.Text = StringResources.GetString(161986);
            layoutItemActionList.TextLocation = DevExpress.Utils.Locations.Top;
            layoutItemActionList.TextSize = new Size(95, 13);
            // 
            // layoutItemActionPanel
            // 
            layoutItemActionPanel.Control = pnlAction;
            layoutItemActionPanel.CustomizationFormText = StringResources.GetString(162017);
            layoutItemActionPanel.Location = new Point(112, 0);
            layoutItemActionPanel.Name = StringResources.GetString(6092);
            layoutItemActionPanel.Size = new Size(119, 229);
            layoutItemActionPanel.Text = StringResources.GetString(162017);
            layoutItemActionPanel.TextLocation = DevExpress.Utils.Locations.Top;
            layoutItemActionPanel.TextSize = new Size(95, 13);
            // 
            // splitterAction
            // 
            splitterAction.AllowHotTrack = true;
            splitterAction.CustomizationFormText = StringResources.GetString(149820);
            splitterAction.Location = new Point(106, 0);
            splitterAction.Name = StringResources.GetString(149820);
            splitterAction.Size = new Size(6, 229);
            // 
            // splitterGroups
            // 
            splitterGroups.AllowHotTrack = true;
            splitterGroups.CustomizationFormText = StringResources.GetString(149954);
            splitterGroups.Location = new Point(314, 17);
            splitterGroups.Name = StringResources.GetString(149954);
            splitterGroups.Size = new Size(6, 275);
            // 
            // UCActionZonedAction
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = StringResources.GetString(162056);
            Size = new Size(597, 335);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)pnlAction).EndInit();
            ((ISupportInitialize)lstAction).EndInit();
            ((ISupportInitialize)chkInvertZone.Properties).EndInit();
            ((ISupportInitialize)pnlZone).EndInit();
            ((ISupportInitialize)lstZone).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutItemDescription).EndInit();
            ((ISupportInitialize)layoutItemInvertZone).EndInit();
            ((ISupportInitialize)grpZone).EndInit();
            ((ISupportInitialize)layoutItemZonePanel).EndInit();
            ((ISupportInitialize)layoutItemZoneList).EndInit();
            ((ISupportInitialize)splitterZone).EndInit();
            ((ISupportInitialize)grpAction).EndInit();
            ((ISupportInitialize)layoutItemActionList).EndInit();
            ((ISupportInitialize)layoutItemActionPanel).EndInit();
            ((ISupportInitialize)splitterAction).EndInit();
            ((ISupportInitialize)splitterGroups).EndInit();
            ResumeLayout(false);
        }

    }
}
