/*
 * Connects a TrackControl to a stack of TrackAction objects, and also snaps points to item edges
 * or the grid and selects track items inside a frame. It subscribes to the control's mouse,
 * keyboard, focus and paint events. Registered overlay controls get the first chance at each mouse
 * event, and the rest goes to the current action: the top of the stack, or the default action when
 * the stack is empty. Whenever the current action reports Finished after an event, Pop removes it,
 * follows any chained action and resumes the action below. Push, Pop, Clear and RunAction manage
 * the stack and talk to the host through events for caption, command-line text, status messages,
 * command execution and action changes.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;

using System.Drawing;

using System.Windows.Forms;


using VideoTimeline;
using VideoTimeline.Engine;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;


namespace VideoTimeline.CommanderCore
{

    public class TrackCommander : Component
    {

        #region internal fields

        /// <summary>
        /// Set only at the end of Dispose. The LostFocus handler reads it so focus changes during
        /// teardown are ignored.
        /// </summary>
        private bool _IsDisposed;
        /// <summary>
        /// Action stack whose last element is the current action. An empty list means the default
        /// action is current.
        /// </summary>
        private List<TrackAction> _ActionList;
        /// <summary>
        /// Fallback action used whenever the stack is empty. The DefaultAction setter replaces null
        /// with a new TrackDefaultAction, so only direct field access could leave it null.
        /// </summary>
        private TrackAction _DefaultAction;
        /// <summary>
        /// Read only by SelectInFrame in Window mode. When true, an item whose bounds fall inside
        /// the frame (IsInsideBounds) is enough to select it; when false, the item must lie fully
        /// inside (IsFullInsideBounds).
        /// </summary>
        private bool _PartialSelect;
        private TrackControl _TrackControl;
        /// <summary>
        /// Passed as the track-name argument to FindTrackItem during hover tracking in the
        /// MouseMove handler.
        /// </summary>
        private string _FollowTrackName;
        /// <summary>
        /// When true, the MouseMove handler raises TrackItemEnter on reaching a new shape and
        /// records that shape in _TrackedShape.
        /// </summary>
        private bool _FollowTrackItemEnter;
        /// <summary>
        /// When true, the MouseMove handler raises TrackItemLeave for the shape in _TrackedShape
        /// once the pointer leaves it, a button is pressed or a non-default action is running.
        /// </summary>
        private bool _FollowTrackItemLeave;
        /// <summary>
        /// Read by Push: when false, every pushed action keeps its own cursor instead of getting
        /// crDrawCross.
        /// </summary>
        private bool _UseFullViewCursor;
        /// <summary>
        /// True only while Clear runs. Pop returns at once while it is set, and Clear will not
        /// re-enter itself, so actions that finish while being killed do not change the list being
        /// walked.
        /// </summary>
        private bool _Clearing;
        private bool _UseOrto;

        /// <summary>
        /// Pointer position in real (timeline) coordinates. Each mouse handler updates it first,
        /// before overlays or actions see the event, and the short GetSnappedPoint overloads start
        /// from it.
        /// </summary>
        private PointReal _CurrentPoint;
        /// <summary>
        /// True only between a single-click MouseDown and the following MouseUp. It turns off hover
        /// tracking in MouseMove, and KillAction resets it.
        /// </summary>
        private bool _IsMouseDown;

        /// <summary>
        /// Set by Push to the ID of the most recently started action.
        /// </summary>
        private string _LastActionID;
        /// <summary>
        /// Command name of the most recently pushed action. RunAction(string, string) falls back to
        /// it when given an empty name, which repeats the last command.
        /// </summary>
        private string _LastCommand;
        /// <summary>
        /// Holds an action's ID only while KillAction runs, so AfterCommand handlers can read it.
        /// It is empty at all other times.
        /// </summary>
        private string _DeletingActionID;

        /// <summary>
        /// Shape under the pointer that was last reported through TrackItemEnter. A null Track
        /// means no shape is being tracked.
        /// </summary>
        private TrackOidPair _TrackedShape;
        /// <summary>
        /// Real-coordinate point of the latest left-button press. It is copied into the current
        /// action's LastClicked after each press.
        /// </summary>
        private PointReal? _LastClicked;

        private IContainer components;

        /// <summary>
        /// Overlays are called in list order. For mouse events, the first one that returns true
        /// consumes the event and stops all further handling; for paint, every overlay is drawn
        /// after the current action.
        /// </summary>
        private List<IOverlayControl> _OverlayControls = new List<IOverlayControl>();
        # endregion

        # region properties

        /// <summary>
        /// Builds the designer container, then the empty action stack and the default action.
        /// </summary>
        public TrackCommander()
        {
            InitializeComponent();

            Init();
        }

        /// <summary>
        /// Adds the component to the given container first, so the container disposes it along with
        /// its other components.
        /// </summary>
        public TrackCommander(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();

            Init();
        }

        /// <summary>
        /// Binds the default action to this commander, starts with no recorded click and turns on
        /// the full-view cursor.
        /// </summary>
        private void Init()
        {

            _ActionList = new List<TrackAction>();
            _DefaultAction = new TrackDefaultAction();
            _DefaultAction.Commander = this;

            LastClicked = null;
            UseFullViewCursor = true;

        }

        public bool IsDisposed
        {
            get { return _IsDisposed; }
        }

        /// <summary>
        /// Returns the live list, so callers add and remove overlays directly; list order decides
        /// which overlay sees a mouse event first.
        /// </summary>
        public List<IOverlayControl> OverlayControls
        {
            get { return _OverlayControls; }
        }

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public List<TrackAction> ActionList
        {
            // Replacing the list replaces the whole stack without finalizing the old actions.
            // CurrentAction treats a null list like an empty one.
            get { return _ActionList; }
            set { _ActionList = value; }
        }

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public TrackAction DefaultAction
        {
            get { return _DefaultAction; }
            set
            {
                // Null becomes a fresh TrackDefaultAction, and whichever action is stored is
                // always bound to this commander.
                _DefaultAction = (value == null) ? new TrackDefaultAction() : value;
                _DefaultAction.Commander = this;
            }
        }

        public bool PartialSelect
        {
            get { return _PartialSelect; }
            set { _PartialSelect = value; }
        }

        [
        DefaultValue(true),
        Description("True if the default action can transform shapes.")
        ]
        public bool DefaultCanTransform
        {
            // Backing field _DefaultCanTransform starts as true, matching the DefaultValue
            // attribute.
            get { return _DefaultCanTransform; }
            set { _DefaultCanTransform = value; }
        }

        # region track control integration

        public TrackControl TrackControl
        {
            get { return _TrackControl; }
            set
            {
                // Assigning the same control again returns early, so its handlers are not
                // subscribed twice.
                if ((_TrackControl == value))
                    return;

                // Disposed is wired even in design mode, so disposing the control always clears
                // the action stack.
                if ((_TrackControl != null))
                    _TrackControl.Disposed -= TrackControlDisposed;

                if ((value != null))
                    value.Disposed += TrackControlDisposed;

                // remove mouse and key handlers
                if ((!(this.IsInDesignMode()) && _TrackControl != null))
                {
                    // Detaches from the old control before _TrackControl is overwritten at the end
                    // of the setter; otherwise the old control would keep feeding events into this
                    // commander.
                    _TrackControl.MouseDown -= TrackControl_MouseDown;
                    _TrackControl.MouseMove -= TrackControl_MouseMove;
                    _TrackControl.MouseUp -= TrackControl_MouseUp;

                    _TrackControl.DoubleClick -= TrackControl_DoubleClick;

                    _TrackControl.KeyPress -= TrackControl_KeyPress;
                    _TrackControl.KeyDown -= TrackControl_KeyDown;
                    _TrackControl.KeyUp -= TrackControl_KeyUp;

                    _TrackControl.Paint -= TrackControl_Paint;

                    _TrackControl.GotFocus -= TrackControl_GotFocus;
                    _TrackControl.LostFocus -= TrackControl_LostFocus;
                }

                // add mouse and key handlers
                if ((!(this.IsInDesignMode()) && value != null))
                {
                    // Input and paint handlers are attached only at run time, so the designer
                    // never routes input into actions.
                    value.MouseDown += TrackControl_MouseDown;
                    value.MouseMove += TrackControl_MouseMove;
                    value.MouseUp += TrackControl_MouseUp;

                    value.DoubleClick += TrackControl_DoubleClick;

                    value.KeyPress += TrackControl_KeyPress;
                    value.KeyDown += TrackControl_KeyDown;
                    value.KeyUp += TrackControl_KeyUp;

                    value.Paint += TrackControl_Paint;
                    value.AfterPaint += TrackControl_AfterPaint;

                    value.GotFocus += TrackControl_GotFocus;
                    value.LostFocus += TrackControl_LostFocus;
                }

                // The field is assigned last, after both controls' subscriptions have been
                // adjusted.
                _TrackControl = value;
            }
        }

        # region TrackItemEnter / TrackItemLeave

        /// <summary>
        /// Keys into the Component.Events handler list; each event in this class has its own static
        /// key object.
        /// </summary>
        private static readonly object TrackItemEnterEventKey = new object();
        private static readonly object TrackItemLeaveEventKey = new object();

        public string FollowTrackName
        {
            get { return _FollowTrackName; }
            set { _FollowTrackName = value; }
        }

        [
        Description("This event is fired when the mouse pointer enters a given shape.")
        ]
        public event TrackItemEnterEventHandler TrackItemEnter
        {
            add { Events.AddHandler(TrackItemEnterEventKey, value); }
            remove { Events.RemoveHandler(TrackItemEnterEventKey, value); }
        }
        /// <summary>
        /// Raised from MouseMove with the track, item oid and pointer position in real coordinates.
        /// </summary>
        private void OnTrackItemEnter(Track track, int oid, PointReal point)
        {
            TrackItemEnterEventHandler handler = (TrackItemEnterEventHandler)Events[TrackItemEnterEventKey];
            if ((handler != null))
                handler(
                    this,
                    new TrackItemEnterEventArgs(track, oid, point)
                    );
        }

        public bool FollowTrackItemEnter
        {
            get { return _FollowTrackItemEnter; }
            set { _FollowTrackItemEnter = value; }
        }

        [
        Description("This event is fired the mouse pointer enters a given shape.")
        ]
        public event TrackItemEventHandler TrackItemLeave
        {
            add { Events.AddHandler(TrackItemLeaveEventKey, value); }
            remove { Events.RemoveHandler(TrackItemLeaveEventKey, value); }
        }
        /// <summary>
        /// Raised from MouseMove with the track and oid of the shape that was being tracked.
        /// </summary>
        private void OnTrackItemLeave(Track track, int oid)
        {
            TrackItemEventHandler handler = (TrackItemEventHandler)Events[TrackItemLeaveEventKey];
            if ((handler != null))
                handler(
                    this,
                    new TrackItemEventArgs(track, oid)
                    );
        }

        public bool FollowTrackItemLeave
        {
            get { return _FollowTrackItemLeave; }
            set { _FollowTrackItemLeave = value; }
        }
        # endregion

        [
        Description("Get or sets if the full screen cursor is used.")
        ]
        public bool UseFullViewCursor
        {
            get { return _UseFullViewCursor; }
            set { _UseFullViewCursor = value; }
        }

        private bool _DefaultCanTransform=true;

        # endregion

        [Browsable(false)]
        public bool UseOrto
        {
            get { return _UseOrto; }
            set { _UseOrto = value; }
        }

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public PointReal CurrentPoint
        {
            get { return _CurrentPoint; }
            set
            {
                _CurrentPoint = value;
            }
        }

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public bool IsMouseDown
        {
            get { return _IsMouseDown; }
            set { _IsMouseDown = value; }
        }

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public string LastActionID
        {
            get { return _LastActionID; }
            set { _LastActionID = value; }
        }

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public string LastCommand
        {
            get { return _LastCommand; }
        }


        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public string DeletingActionID
        {
            get { return _DeletingActionID; }
            set { _DeletingActionID = value; }
        }

        [
        Description("This event is fired when a command needs to be executed.")
        ]
        public event ExecCommandEventHandler ExecCommand
        {
            add { Events.AddHandler(ExecCommandEventKey, value); }
            remove { Events.RemoveHandler(ExecCommandEventKey, value); }
        }

        /// <summary>
        /// Key for the ExecCommand handler. RunAction uses ExecCommand only for names that
        /// CommandExecutorDef cannot execute.
        /// </summary>
        private static readonly object ExecCommandEventKey = new object();
        /// <summary>
        /// With no handler, Processed keeps the caller's value; RunAction passes false, so the
        /// command then counts as unprocessed.
        /// </summary>
        private void OnExecCommand(string Command, string ActionID, ref bool Processed)
        {
            ExecCommandEventHandler func = (ExecCommandEventHandler)this.Events[ExecCommandEventKey];
            if ((func != null))
            {
                ExecCommandEventArgs args = new ExecCommandEventArgs(Command, ActionID);
                func(this, args);
                Processed = args.Handled;
            }
        }

        [
        Description("This event fires when the current action has changed.")
        ]
        public event EventHandler ActionChange
        {
            add { Events.AddHandler(ActionChangeEventKey, value); }
            remove { Events.RemoveHandler(ActionChangeEventKey, value); }
        }

        static readonly object ActionChangeEventKey = new object();
        /// <summary>
        /// Raised at the end of Push and Pop, after the stack and cursor have been updated.
        /// </summary>
        public void OnActionChange()
        {
            EventHandler handler = (EventHandler)Events[ActionChangeEventKey];
            if ((handler != null))
                handler(this, EventArgs.Empty);
        }

        [
        Description("This event is fired when a status message string is send by the current action.")
        ]
        public event StatusMessageEventHandler SetStatusMessage
        {
            add { Events.AddHandler(SetStatusMessageEventKey, value); }
            remove { Events.RemoveHandler(SetStatusMessageEventKey, value); }
        }

        static readonly object SetStatusMessageEventKey = new object();
        /// <summary>
        /// Backs the StatusMessage setter, which ParserErrorMsg also uses.
        /// </summary>
        public void OnSetStatusMessage(string message)
        {
            StatusMessageEventHandler func = (StatusMessageEventHandler)Events[SetStatusMessageEventKey];
            if ((func != null))
                func(
                    this,
                    new StatusMessageEventArgs(message)
                    );
        }


        [
        Description("This event is fired before a command start executing.")
        ]
        public event BeforeCommandEventHandler BeforeCommand
        {
            add { Events.AddHandler(BeforeCommandEventKey, value); }
            remove { Events.RemoveHandler(BeforeCommandEventKey, value); }
        }

        private static readonly object BeforeCommandEventKey = new object();
        /// <summary>
        /// With no handler, errorMessage and accept keep the caller's values. Otherwise the handler
        /// can veto the command and replace the error text.
        /// </summary>
        public void OnBeforeCommand(string command, string actionID, ref string errorMessage, ref bool accept)
        {
            BeforeCommandEventHandler func = (BeforeCommandEventHandler)Events[BeforeCommandEventKey];
            if ((func != null))
            {
                BeforeCommandEventArgs Arg = new BeforeCommandEventArgs(command, actionID, errorMessage);
                func(this, Arg);
                errorMessage = Arg.ErrorMessage;
                accept = Arg.Accept;
            }
        }

        /// <summary>
        /// Lets RunAction skip building event arguments when nobody listens to BeforeCommand.
        /// </summary>
        public bool OnIsBeforeCommand()
        {
            return (((BeforeCommandEventHandler)Events[BeforeCommandEventKey]) != null);
        }

        [
        Description("This event is fired immediately before the command has finished executing.")
        ]
        public event AfterCommandEventHandler AfterCommand
        {
            add { Events.AddHandler(AfterCommandEventKey, value); }
            remove { Events.RemoveHandler(AfterCommandEventKey, value); }
        }

        static readonly object AfterCommandEventKey = new object();
        /// <summary>
        /// Called from KillAction for every action leaving the stack, including an action that Push
        /// rejects before it ever starts.
        /// </summary>
        public void OnAfterCommand(TrackAction action, string actionID)
        {
            AfterCommandEventHandler handler = (AfterCommandEventHandler)Events[AfterCommandEventKey];
            if ((handler != null))
                handler(
                    this,
                    new TrackAfterCommandEventArgs(action, actionID)
                    );
        }

        [
        Description("This event is fired when the caption of the command line is needed.")
        ]
        public event TextEventHandler GetCaption
        {
            add { Events.AddHandler(GetCaptionEventKey, value); }
            remove { Events.RemoveHandler(GetCaptionEventKey, value); }
        }

        static readonly object GetCaptionEventKey = new object();
        /// <summary>
        /// The caption round-trips through the event arguments. With no handler, the caller's value
        /// stays unchanged.
        /// </summary>
        public void OnGetCaption(ref string caption)
        {
            TextEventHandler func = (TextEventHandler)Events[GetCaptionEventKey];
            if ((func != null))
            {
                TextEventArgs Arg = new TextEventArgs(caption);
                func(this, Arg);
                caption = Arg.Text;
            }
        }

        [
        Description("This event is fired when the caption of the command line needs to be updated.")
        ]
        public event TextEventHandler SetCaption
        {
            add { Events.AddHandler(SetCaptionEventKey, value); }
            remove { Events.RemoveHandler(SetCaptionEventKey, value); }
        }

        static readonly object SetCaptionEventKey = new object();
        /// <summary>
        /// Raised by the Caption setter, which Push, Pop, Clear and CaptionChange all use.
        /// </summary>
        public void OnSetCaption(string caption)
        {
            TextEventHandler func = (TextEventHandler)Events[SetCaptionEventKey];
            if ((func != null))
                func(
                    this,
                    new TextEventArgs(caption)
                    );
        }

        [
        Description("This event is fired when the text of the command line is needed.")
        ]
        public event TextEventHandler GetText
        {
            add { Events.AddHandler(GetTextEventKey, value); }
            remove { Events.RemoveHandler(GetTextEventKey, value); }
        }

        static readonly object GetTextEventKey = new object();
        /// <summary>
        /// Same round trip as OnGetCaption, for the command-line text.
        /// </summary>
        public void OnGetText(ref string text)
        {
            TextEventHandler func = (TextEventHandler)Events[GetTextEventKey];
            if ((func != null))
            {
                TextEventArgs args = new TextEventArgs(text);
                func(this, args);
                text = args.Text;
            }
        }

        [
        Description("This event is fired when the text of the command line needs to be updated.")
        ]
        public event TextEventHandler SetText
        {
            add { Events.AddHandler(SetTextEventKey, value); }
            remove { Events.RemoveHandler(SetTextEventKey, value); }
        }

        static readonly object SetTextEventKey = new object();
        public void OnSetText(string text)
        {
            TextEventHandler func = (TextEventHandler)Events[SetTextEventKey];
            if ((func != null))
                func(
                    this,
                    new TextEventArgs(text)
                    );
        }


        # endregion

        # region macro and command support

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public string Caption
        {
            get
            {
                // Starts from an empty string, so with no GetCaption handler the caption reads as
                // empty.
                string Result = string.Empty;
                this.OnGetCaption(ref Result);
                return Result;
            }

            set { OnSetCaption(value); }
        }

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public string UserInput
        {
            get
            {
                // With no GetText handler this is always empty, so the MouseDown and KeyPress
                // handlers then forward every event to the current action.
                string Result = string.Empty;
                this.OnGetText(ref Result);
                return Result;
            }

            set { OnSetText(value); }
        }

        private void ParserErrorMsg(string errorMessage)
        {
            // Goes through the StatusMessage setter, which raises SetStatusMessage.
            StatusMessage = errorMessage;
        }

        # endregion

        # region TrackControl handlers

        internal void TrackControl_MouseDown(object sender, MouseEventArgs e)
        {
            // The point is converted before the overlays run, so even an event an overlay consumes
            // still moves CurrentPoint.
            CurrentPoint = _TrackControl.Grapher.PointToReal(new Point(e.X, e.Y));

            foreach (IOverlayControl Control in _OverlayControls)
            {
                // An overlay that returns true consumes the press. The action never sees it, and
                // LastClicked is not updated.
                if ((Control.MouseDown(e)))
                    return;
            }

            // if the command-line is not empty return
            if (!(string.IsNullOrEmpty(UserInput)))
                return;

            // A second press of a double-click arrives with Clicks == 2, which leaves _IsMouseDown
            // false.
            _IsMouseDown = ((e.Clicks == 1));

            // Actions receive pixel coordinates; the real-coordinate position is available through
            // CurrentPoint.
            CurrentAction.OnMouseDown(
                sender,
                e.Button,
                e.Clicks,
                new Point(e.X, e.Y),
                e.Delta
                );

            CurrentAction.DrawFullViewCursor();


            // Pop runs before LastClicked is copied, so the click point is given to whichever
            // action is current afterwards, for example the action below a two-point tool that
            // this press completed.
            if (CurrentAction.Finished)
                Pop();

            // Checks only the Left flag, so a press with other buttons held together with Left
            // also counts as a click.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                LastClicked = CurrentPoint;
                CurrentAction.LastClicked = LastClicked.Value;
            }

        }

        /// <summary>
        /// Forgets the tracked shape without raising TrackItemLeave, so the next hover over that
        /// shape raises TrackItemEnter again.
        /// </summary>
        public void ClearTrackedShape()
        {
            _TrackedShape.Track = null;
        }

        internal void TrackControl_MouseMove(object sender, MouseEventArgs e)
        {
            // The full-view cursor is redrawn at the raw pointer position before overlays can
            // consume the move.
            CurrentAction.FullViewCursorPos = _TrackControl.Grapher.PointToReal(new PointF(e.X, e.Y));
            CurrentAction.DrawFullViewCursor();

            // Takes focus on every move so keyboard events reach the control and, through it, the
            // current action.
            if ((!(_TrackControl.Focused)))
                _TrackControl.Focus();

            // Updated before the overlays run, so CurrentPoint follows the pointer even for moves
            // an overlay consumes.
            this.CurrentPoint = _TrackControl.Grapher.PointToReal(new Point(e.X, e.Y));

            foreach (IOverlayControl control in _OverlayControls)
            {
                if ((control.MouseMove(e)))
                    return;
            }

            // Hit tolerance from preferences, passed to FindTrackItem when looking for the shape
            // under the pointer.
            int aperture = TimelineGlobals.Preferences.ApertureWidth;

            // track tracked shape if needed
            if ((!(_IsMouseDown) && (CurrentAction == DefaultAction)))
            {
                bool tracked = false;
                if ((_FollowTrackItemEnter
                            || _FollowTrackItemLeave))
                {
                    if ((_TrackControl.TracksSource != null))
                    {
                        if ((_TrackControl.TracksSource.Tracks.Count > 0))
                        {
                            // Receives the track and oid of the item FindTrackItem reports;
                            // partIndex is requested but not used afterwards.
                            Track track;
                            int oid;
                            int partIndex;
                            bool found = _TrackControl.FindTrackItem(
                                CurrentPoint.X,
                                CurrentPoint.Y,
                                aperture,
                                _FollowTrackName,
                                out track,
                                out oid,
                                out partIndex,
                                null,
                                FindOptions.None
                                );

                            // an item was found
                            if ((found))
                            {
                                // Example: moving from oid 5 to oid 7 on the same track raises
                                // Leave for 5 and then Enter for 7. Staying on oid 5 raises
                                // neither.
                                if (_FollowTrackItemLeave
                                            && (_TrackedShape.Track != null))
                                {
                                    if ((_TrackedShape.Track != track
                                                || _TrackedShape.Oid != oid))
                                        OnTrackItemLeave(_TrackedShape.Track, _TrackedShape.Oid);
                                }

                                // _TrackedShape is updated only here, so with only
                                // FollowTrackItemLeave enabled it stays empty and no Leave event
                                // is ever raised.
                                if (_FollowTrackItemEnter
                                            && (_TrackedShape.Track != track
                                                || _TrackedShape.Oid != oid))
                                {
                                    OnTrackItemEnter(track, oid, CurrentPoint);
                                    _TrackedShape = new TrackOidPair(track, oid);
                                }

                            }
                            else
                            {
                                if (_FollowTrackItemLeave
                                            && (_TrackedShape.Track != null))
                                    OnTrackItemLeave(_TrackedShape.Track, _TrackedShape.Oid);

                                // No item under the pointer: after any Leave event, the tracked
                                // shape is forgotten.
                                _TrackedShape.Track = null;
                            }

                            // Marks that hover handling is done for this move, which skips the
                            // fallback below.
                            tracked = true;
                        }
                    }
                }

                // Fallback for when hover following is off or there are no tracks to search: a
                // shape still recorded gets its Leave event and is forgotten.
                if ((!tracked
                            && _FollowTrackItemLeave
                            && (_TrackedShape.Track != null)))
                {
                    OnTrackItemLeave(_TrackedShape.Track, _TrackedShape.Oid);
                    _TrackedShape.Track = null;
                }
            }
            else
            {
                // A held button or a running non-default action ends tracking; the recorded shape
                // gets its Leave event.
                if ((_FollowTrackItemLeave
                            && (_TrackedShape.Track != null)))
                {
                    OnTrackItemLeave(_TrackedShape.Track, _TrackedShape.Oid);
                    _TrackedShape.Track = null;
                }
            }

            // The action sees the move only after the hover events, so Enter and Leave handlers
            // run before the action reacts.
            CurrentAction.OnMouseMove(
                sender,
                e.Button,
                e.Clicks,
                new Point(e.X, e.Y),
                e.Delta
                );

            // If the action finished, the one below resumes. Otherwise the cursor is drawn again
            // at CurrentPoint, in real coordinates, after the action has handled the move.
            if ((CurrentAction.Finished))
            {
                Pop();
            }
            else
            {
                CurrentAction.FullViewCursorPos = CurrentPoint;
                CurrentAction.DrawFullViewCursor();
            }

            _TrackControl.RefreshIfRubberList();

        }

        internal void TrackControl_MouseUp(object sender, MouseEventArgs e)
        {
            // The point is updated before the overlays run, as in MouseDown.
            CurrentPoint = _TrackControl.Grapher.PointToReal(new Point(e.X, e.Y));

            foreach (IOverlayControl control in _OverlayControls)
            {
                if ((control.MouseUp(e)))
                    return;
            }

            // Cleared before the action runs, so IsMouseDown already reads false inside the
            // action's OnMouseUp.
            _IsMouseDown = false;

            CurrentAction.OnMouseUp(
                sender,
                e.Button,
                e.Clicks,
                new Point(e.X, e.Y),
                e.Delta
                );

            if ((CurrentAction.Finished))
                Pop();

            // Every release not consumed by an overlay repaints the control, whether or not an
            // action finished.
            _TrackControl.Invalidate();
        }

        internal void TrackControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape first clears any command-line text. The control refreshes only when the
            // default action is current; a running action keeps what it has drawn.
            if ((e.KeyChar == Convert.ToChar(Keys.Escape)))
            {
                if (((UserInput != null)
                            && (UserInput.Length > 0)))
                    UserInput = string.Empty;

                if (!(IsBusy()))
                    _TrackControl.Refresh();
            }

            try
            {
                // Keys go to the action only while the command line is empty. If the host reports
                // the text cleared, the Escape that cleared it also reaches the action.
                if ((string.IsNullOrEmpty(UserInput)))
                {
                    CurrentAction.OnKeyPress(sender, e.KeyChar);
                    if ((CurrentAction.Finished))
                    {
                        Pop();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure empties the whole action stack, so the default action handles the
                // next event, then reports the error through preferences.
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }
        }

        internal void TrackControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Unlike KeyPress, this forwards the key whatever is typed on the command line.
                CurrentAction.OnKeyDown(sender, e.KeyData);
                if ((CurrentAction.Finished))
                    Pop();
            }
            catch (Exception ex)
            {
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }
        }

        internal void TrackControl_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                CurrentAction.OnKeyUp(sender, e.KeyData);
                if ((CurrentAction.Finished))
                    Pop();
            }
            catch (Exception ex)
            {
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }

        }

        internal void TrackControl_LostFocus(object sender, EventArgs e)
        {
            // Focus can change while the component is being disposed; this check skips the action
            // in that case.
            if ((IsDisposed))
                return;
            try
            {
                // Focus loss can finish an action; the control is then invalidated only if it
                // holds a rubber-band list.
                CurrentAction.OnLostFocus(sender);
                if ((CurrentAction.Finished))
                    Pop();
                _TrackControl.InvalidateIfRubberList();
            }
            catch (Exception ex)
            {
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }

        }

        internal void TrackControl_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Same handling as focus loss: the action reacts, may finish, and the rubber-band
                // list may be repainted.
                CurrentAction.OnGotFocus(sender);
                if ((CurrentAction.Finished))
                    Pop();
                _TrackControl.InvalidateIfRubberList();
            }
            catch (Exception ex)
            {
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }
        }

        internal void TrackControl_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The action paints first, and the overlays then paint on top of it.
                CurrentAction.OnPaint(sender, e.Graphics, e.ClipRectangle);

                foreach (IOverlayControl control in _OverlayControls)
                {
                    control.Paint(e);
                }
            }
            catch (Exception ex)
            {
                // Clearing the stack means the next repaint goes to the default action instead of
                // a failing one.
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }

        }

        internal void TrackControl_AfterPaint(object sender, PaintEventArgs e)
        {
            try
            {
                // Second paint pass after the control's own AfterPaint. Overlays again draw after
                // the action.
                CurrentAction.OnAfterPaint(sender, e.Graphics, e.ClipRectangle);

                foreach (IOverlayControl control in _OverlayControls)
                    control.AfterPaint(e);
            }
            catch (Exception ex)
            {
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }
        }

        internal void TrackControl_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Reads CurrentAction once, so the Finished check applies to the same action that
                // received the double-click.
                TrackAction current = CurrentAction;
                if (current != null)
                    current.OnDoubleClick(sender);
                if ((current.Finished))
                    Pop();
            }
            catch (Exception ex)
            {
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }
        }
        # endregion

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public string StatusMessage
        {
            // The getter returns null; the property only carries messages out through
            // SetStatusMessage.
            get { return null; }

            set { OnSetStatusMessage(value); }
        }

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public PointReal? LastClicked
        {
            // Null until the first left-button press that no overlay consumes.
            get { return _LastClicked; }
            set { _LastClicked = value; }
        }

        # region help methods

        [Browsable(false)]
        public TrackAction CurrentAction
        {
            // Top of the stack, or the default action when the list is null or empty.
            get
            {
                if ((this.ActionList != null && this.ActionList.Count > 0))
                    return this._ActionList[this.ActionList.Count - 1];

                return this._DefaultAction;
            }

        }

        public TrackAction PreviousAction()
        {
            // Entry just below the top, or the default action when fewer than two actions are
            // stacked.
            if ((ActionList != null && ActionList.Count >= 2))
                return ActionList[ActionList.Count - 2];
            else
                return _DefaultAction;
        }

        /// <summary>
        /// Does not remove the action from ActionList; callers do that. It records the ID for
        /// AfterCommand handlers, raises AfterCommand, blanks the caption and finalizes the action.
        /// The action is disposed, and the caller's reference set to null, only when it is not
        /// sited in a container.
        /// </summary>
        public void KillAction(ref TrackAction action)
        {
            _DeletingActionID = action.ActionID;
            OnAfterCommand(action, _DeletingActionID);

            action.Caption = string.Empty;
            action.OnFinalized();

            if ((action.Container == null))
            {
                action.Dispose();
                action = null;
            }

            // The ID is reset and the mouse-down flag cleared once finalization is done, so no
            // button state outlives the killed action.
            _DeletingActionID = string.Empty;
            _IsMouseDown = false;

        }

        public void Clear()
        {
            // A null or empty stack, or a Clear call made while one is already running, returns at
            // once.
            if ((ActionList == null || ActionList.Count == 0 || _Clearing))
                return;

            _Clearing = true;
            try
            {
                // Walks from top to bottom, so nested actions are finalized before the actions
                // they suspended. Finishing is set before each kill.
                for (int i = (ActionList.Count - 1); i >= 0; i--)
                {
                    TrackAction actionItem = ActionList[i];
                    actionItem.Finishing = true;
                    KillAction(ref actionItem);
                    ActionList.RemoveAt(i);
                }

                ActionList.Clear();

                // Restores the idle caption, empty command line and the default action's cursor.
                Caption = "Command :";
                UserInput = string.Empty;
                _TrackControl.Cursor = _DefaultAction.Cursor;
            }
            finally
            {
                // Resets the guard even when an action throws during finalization.
                _Clearing = false;
            }
        }

        private bool AcceptTrackControl()
        {
            // Always returns true.
            return true;
        }


        public void RunAction(TrackAction action, bool clearBefore)
        {
            // Uses the action's own command name and ID. When clearBefore is false, the current
            // action is suspended rather than removed.
            Push(action, clearBefore, action.CommandName, action.ActionID);
        }

        public void RunAction(TrackAction action)
        {
            // Always clears the stack first, so the new action becomes the only one on it.
            Push(action, true, action.CommandName, action.ActionID);
        }

        public void Push(TrackAction action, bool clearBefore, string cmd, string actionID)
        {
            // With no control, or a current action that cannot be suspended, the new action is
            // rejected. It is killed (so AfterCommand still fires) and the current action's cursor
            // and caption are restored.
            if ((_TrackControl == null || !(CurrentAction.CanBeSuspended)))
            {
                KillAction(ref action);
                if ((_TrackControl != null))
                {
                    _TrackControl.Cursor = CurrentAction.Cursor;
                }
                CaptionChange(CurrentAction.Caption);
                return;
            }

            // Either empties the stack or suspends the current action so it can be resumed when
            // the new one finishes.
            if ((clearBefore))
                Clear();
            else
                CurrentAction.DoSuspendOperation();

            // An action already bound to a commander keeps that binding.
            if ((action.Commander == null))
                action.Commander = this;

            // Reset so an action object that finished earlier can be pushed again.
            action.Finished = false;
            action.OnInitialize();

            // An action that finishes during OnInitialize is never added. The current action
            // resumes, and the command line and caption are restored.
            if ((action.Finished))
            {
                CurrentAction.DoContinueOperation();
                UserInput = string.Empty;
                CaptionChange(CurrentAction.Caption);
                return;
            }

            // The action's own cursor is used if its MouseDrawElements include Cursor, or if the
            // full-view cursor is off. Otherwise the drawing cross is shown and the full-view
            // cursor draws the crosshair.
            if ((action.MouseDrawElements & MouseDrawElements.Cursor) == MouseDrawElements.Cursor || (!(UseFullViewCursor)))
            {
                _TrackControl.Cursor = action.Cursor;
            }
            else
            {
                _TrackControl.Cursor = GlobalResources.crDrawCross;
            }

            // Adding the action makes it the current action; the ID and command name are set after
            // it joins the stack.
            ActionList.Add(action);

            action.ActionID = actionID;
            LastActionID = actionID;

            action.CommandName = cmd;
            _LastCommand = cmd;

            // The command line is preset to the action's default input, and the caption switches
            // to the action's caption.
            UserInput = action.DefaultKeyboardInput;
            Caption = action.Caption;

            _TrackControl.Invalidate();

            OnActionChange();

        }
        public void Pop()
        {
            // Returns while Clear is running, with no control, or with an empty stack.
            if ((_Clearing || _TrackControl == null))
                return;

            int index = (ActionList.Count - 1);
            if ((index < 0))
                return;

            TrackAction action = ActionList[index];
            // Set before the chain and InfoForPrevious are read and before the action is killed.
            action.Finishing = true;

            string infoPrevious = action.InfoForPrevious;
            TrackAction chain = action.ChainedTo;

            // Example: stack [A, B] with B chained to C. Adding C gives [A, B, C], and removing
            // index 1 leaves [A, C]. C then runs under B's ActionID.
            if (chain != null)
            {
                chain.Commander = this;
                chain.OnInitialize();
                chain.ActionID = action.ActionID;
                ActionList.Add(chain);
            }

            // index still points at the finished action, because a chained action is appended
            // above it.
            if ((index >= 0) && index < ActionList.Count)
                ActionList.RemoveAt(index);

            KillAction(ref action);

            // The cursor follows the newly current action if it draws its own cursor; otherwise
            // the standard cross is shown.
            if ((((CurrentAction.MouseDrawElements & MouseDrawElements.Cursor) == MouseDrawElements.Cursor)))
            {
                _TrackControl.Cursor = CurrentAction.Cursor;
            }
            else
            {
                _TrackControl.Cursor = Cursors.Cross;
            }

            // A finished action can hand text back. It is passed as a command to the action now on
            // top, and the Processed result is ignored.
            if ((infoPrevious != null && infoPrevious.Length > 0))
            {
                bool Processed = false;
                CurrentAction.OnActionDoCommand(infoPrevious, ref Processed);
            }

            // Resumes the newly current action, which Push suspended when the finished action was
            // started on top of it.
            CurrentAction.DoContinueOperation();

            // Once the stack is empty, the command line and caption return to their idle state.
            if ((ActionList.Count == 0))
            {
                UserInput = string.Empty;
                Caption = "Command:";
            }

            // Rubber-band drawing from the finished action is discarded before the full refresh.
            _TrackControl.ClearRubberList();
            _TrackControl.Refresh();

            OnActionChange();
        }


        public void RunAction(string actionName)
        {
            // An empty ID is passed, so the command runs without an action identifier.
            RunAction(actionName, String.Empty);
        }

        public void RunAction(string actionName, string actionID)
        {
            if ((_TrackControl == null))
                return;

            // An empty or null name repeats LastCommand; if there is none either, nothing runs.
            string AName = ((actionName != null && actionName.Length > 0)) ? actionName : LastCommand;

            if (AName == null || AName.Length == 0)
                return;

            // Commands run only when the control's source holds at least one track.
            if ((_TrackControl.TracksSource.Tracks.Count == 0))
                return;

            try
            {
                // Default error text, reported if nothing handles the command, unless a
                // BeforeCommand handler replaces it.
                string ErrorMessage = "Unknown Command !";

                // let others process the command
                bool Ok, result = true;
                if (OnIsBeforeCommand())
                {
                    Ok = true;
                    OnBeforeCommand(AName, actionID, ref ErrorMessage, ref Ok);
                    // A veto clears the command line and shows the error text in a message box,
                    // unless a handler emptied it.
                    if (!Ok)
                    {
                        UserInput = string.Empty;
                        if (ErrorMessage != null && ErrorMessage.Length > 0)
                            MessageBox.Show(ErrorMessage);

                        return;
                    }
                }

                // Registered executors take precedence. ExecCommand is raised only for names they
                // cannot execute, and counts as handled only if a handler sets Handled.
                if ((CommandExecutorDef.QueryCanExecute(AName)))
                {
                    result = (CommandExecutorDef.Execute(this, AName, actionID));
                }
                else
                {
                    result = (false);
                    this.OnExecCommand(AName, actionID, ref result);
                }

                if (!result)
                    TimelineGlobals.Preferences.OnGeneralError(ErrorMessage, false);

                // After a failed command the command line is cleared; after a successful one it is
                // left as the command set it.
                if (!(result && (AName.Length > 0)))
                    UserInput = string.Empty;
            }
            catch (Exception ex)
            {
                // Any exception while running a command empties the stack before the error is
                // reported.
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }
        }

        public bool IsBusy()
        {
            // True whenever the current action is not the default action, that is, while a
            // non-default action sits on top of the stack.
            return (CurrentAction != _DefaultAction);
        }

        public void CaptionChange(string value)
        {
            // A null or empty caption is shown as the idle prompt "Command :".
            if ((value == null || value.Length == 0))
                Caption = "Command :";
            else
                Caption = value;
        }

        public bool IsSnapped()
        {
            // Always returns true.
            return true;
        }

        public string CurrentActionID()
        {
            // ID of the action on top of the stack, or of the default action when the stack is
            // empty.
            return this.CurrentAction.ActionID;
        }


        public PointReal GetSnappedPoint(out SnapType snapType, out PointReal from, out PointReal to)
        {
            // Constrained snapping of CurrentPoint, with selected items included as snap targets.
            return GetSnappedPoint(true, out snapType, out from, out to);
        }

        public PointReal GetSnappedPoint(bool constrained, out SnapType snapType, out PointReal from, out PointReal to)
        {
            // Starts from CurrentPoint and includes selected items as snap targets.
            return this.GetSnappedPoint(CurrentPoint, constrained, true, out snapType, out from, out to);
        }


        public PointReal GetSnappedPoint(PointReal current, bool constrained, bool includeSelection, out SnapType snapType, out PointReal from, out PointReal to)
        {
            PointReal Result = current;
            // Snapping changes only X. Constraining then keeps X at 0 or above and Y at 0 or
            // below; for example (-3, 2) becomes (0, 0) and (5, -4) stays as it is.
            Result = SnapPointToGridOrGuides(current, includeSelection, out snapType, out from, out to);

            if (constrained)
            {
                if ((Result.X < 0))
                    Result.X = 0;

                if ((Result.Y > 0))
                    Result.Y = 0;
            }
            return Result;
        }

        public void AddPointToCurrentAction(PointReal P)
        {
            if ((_TrackControl == null))
                return;

            // Replays a real-coordinate point as a left single click with the sequence move,
            // press, release. Overlays, hover tracking and the current action handle it exactly
            // like a real click.
            Point Pt = _TrackControl.Grapher.RealToPoint(P);
            MouseEventArgs arg = new MouseEventArgs(MouseButtons.Left, 1, Pt.X, Pt.Y, 1);
            TrackControl_MouseMove(this, arg);
            TrackControl_MouseDown(this, arg);
            TrackControl_MouseUp(this, arg);

        }

        public void AddRelativePointToCurrentAction(PointReal P)
        {
            double Dx, Dy;
            // Needs a previous click. Example: LastClicked (10, 4) plus offset (2, -1) adds the
            // point (12, 3).
            if (CurrentAction.LastClicked != null)
            {
                Dx = P.X;
                Dy = P.Y;
                AddPointToCurrentAction(new PointReal(CurrentAction.LastClicked.Value.X + Dx, CurrentAction.LastClicked.Value.Y + Dy));

            }
        }

        public void AddRelativeAngleToCurrentAction(double Dist, double Angle)
        {
            double RadAngle, Dx, Dy;
            if ((CurrentAction.LastClicked != null))
            {
                // The angle is in degrees from the positive X axis. Example: distance 10 at 90
                // degrees from (10, 4) gives about (10, 14); the cosine term is only a
                // rounding-sized value, not exactly 0.
                RadAngle = Angle * (Math.PI / 180.0);
                Dx = Dist * Math.Cos(RadAngle);
                Dy = Dist * Math.Sin(RadAngle);
                AddPointToCurrentAction(new PointReal(CurrentAction.LastClicked.Value.X + Dx, CurrentAction.LastClicked.Value.Y + Dy));

            }
        }

        public void AddPointListToCurrentAction(Vector P)
        {
            // Each point goes through the full simulated click sequence, in order.
            for (int i = 0; i < P.Count; i++)
                AddPointToCurrentAction(P[i]);
        }



        private PointReal SnapPointToGridOrGuides(PointReal value, bool includeSelection, out SnapType snapType, out PointReal from, out PointReal to)
        {
            // Defaults mean no snap. from and to stay empty unless an edge guide matches.
            snapType = SnapType.None;
            from = PointReal.Empty;
            to = PointReal.Empty;
            PointReal Result = value;

            // Guide snapping runs first. The first item edge in range wins and returns at once, so
            // grid snapping is skipped whenever a guide matches.
            if ((this.TrackControl.SnapToGuides))
            {
                // The guide aperture is given in pixels and converted to real distances on each
                // axis.
                PointReal aperture = new PointReal(
                    TrackControl.Grapher.DistToRealX(TrackControl.GuideSnapAperture.X),
                    TrackControl.Grapher.DistToRealY(TrackControl.GuideSnapAperture.Y)
                    );

                RectReal vp = this.TrackControl.Grapher.CurrentParams.VisualWindow;
                foreach (Track track in TrackControl.TracksSource.Tracks)
                {
                    if ((track.IsOpened && track.Visible))
                    {
                        BackgroundTrack bgTrack = TrackControl.GetBackgroundTrack(track);
                        // Tracks whose background band is outside the visible window are skipped
                        // without enumerating their items.
                        if ((!(Globals.IsRectVisible(bgTrack.Bounds, vp))))
                            continue;

                        // The enumerator is disposed when the loop ends, including on the early
                        // returns below.
                        using (TrackItemStorageEnumerator enumerator = track.GetTrackItemStorageEnumerator())
                        foreach (TrackItemStorage tis in enumerator)
                        {
                            if (tis.IsDeleted || (!(Globals.IsRectVisible(tis.Bounds, vp))))
                                continue;

                            TrackItem item;
                            item = tis.LoadTrackItem();

                            if (!(item.Enabled))
                                continue;

                            // With includeSelection false, selected items are not snap targets,
                            // for example so an item cannot snap to itself.
                            if ((!(includeSelection)
                                        && TrackControl.Selection.IsSelected(track, tis.Oid)))
                                continue;

                            RectReal rr = item.Bounds;

                            // left
                            PointReal testPoint = new PointReal(
                                    rr.Xmin,
                                    value.Y
                                    );

                            // The test point takes the pointer's own Y, so the box always covers
                            // it vertically. Only the horizontal distance to the left edge decides
                            // a match.
                            RectReal testRectL = Globals.Rect2D(
                                testPoint.X - aperture.X,
                                testPoint.Y - aperture.Y,
                                testPoint.X + aperture.X,
                                testPoint.Y + aperture.Y
                                );

                            if (Globals.IsPointInBox2D(value, testRectL))
                            {
                                Result.X = item.Bounds.Xmin;
                                snapType = SnapType.Guide;
                                from = new PointReal(item.Bounds.Xmin, value.Y);
                                // from and to describe a guide line from the snapped point to the
                                // vertical middle of the item's edge.
                                to = new PointReal(item.Bounds.Xmin, (item.Bounds.Ymin + item.Bounds.Ymax) / 2);
                                return Result;
                            }

                            // right
                            testPoint = new PointReal(
                                    rr.Xmax,
                                    value.Y
                                    );

                            // Same test for the right edge. It is checked only after the left edge
                            // fails, so a narrow item snaps to its left edge when both are in
                            // range.
                            RectReal testRectR = Globals.Rect2D(
                                (testPoint.X - aperture.X),
                                (testPoint.Y - aperture.Y),
                                (testPoint.X + aperture.X),
                                (testPoint.Y + aperture.Y)
                                );

                            if (Globals.IsPointInBox2D(value, testRectR))
                            {
                                Result.X = item.Bounds.Xmax;
                                snapType = SnapType.Guide;
                                from = new PointReal(item.Bounds.Xmax, value.Y);
                                to = new PointReal(item.Bounds.Xmax, (item.Bounds.Ymin + item.Bounds.Ymax) / 2);
                                return Result;
                            }
                        }
                    }
                }
            }

            if ((this.TrackControl.SnapToGrid))
            {
                // Grid spacing converted to pixels on each axis.
                int dx = (int)Math.Abs(TrackControl.Grapher.RealToDistX(TrackControl.GridSnapSepX));
                int dy = (int)Math.Abs(TrackControl.Grapher.RealToDistY(TrackControl.GridSnapSepY));
                // Grid snapping is skipped when either axis spacing is under 8 pixels. Only X is
                // rounded: spacing 0.5 and X 1.7 gives Round(3.4) * 0.5 = 1.5, and X 1.25 gives
                // Round(2.5) = 2 (ties round to even), so 1.0.
                if ((dx >= 8 && dy >= 8))
                {
                    Result.X = Math.Round((value.X / TrackControl.GridSnapSepX)) * TrackControl.GridSnapSepX;
                    snapType = SnapType.Grid;
                }
            }

            return Result;
        }

        public bool IsInDesignMode()
        {
            // Wraps Component.DesignMode so the TrackControl setter can check it.
            return DesignMode;
        }

        public void TrackControlDisposed(object sender, EventArgs e)
        {
            // Subscribed in the TrackControl setter, so disposing the control empties the action
            // stack.
            Clear();
        }

        # endregion

        # region initialize

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
        # endregion

        public bool SelectInFrame(RectReal frame, GroupMode mode, ref RectReal selRect, List<string> selectedLayers, bool select)
        {
            // Passes an empty filter expression.
            return this.SelectInFrame(frame, mode, ref selRect, selectedLayers, select, string.Empty);
        }


        public bool SelectInFrame(RectReal frame, GroupMode mode, ref RectReal selRect, List<string> selectedLayers, bool select, string filterExpression)
        {

            // No control or no tracks means nothing is selected, and selRect is left unchanged.
            if (_TrackControl == null || (_TrackControl.TracksSource.Tracks.Count == 0))
                return false;

            bool selected = false;
            RectReal visualWindow = _TrackControl.Grapher.CurrentParams.VisualWindow;

            // fix the rectangle
            frame = Globals.ReorderRect2D(frame);

            // Starts from RectReal.Invalid and grows by MaxBound/MinBound over every matched item.
            // It stays Invalid if nothing matches.
            RectReal total = RectReal.Invalid;

            // Reuses one TrackItem per TrackItemID. Each storage entry reloads its data into that
            // instance instead of creating a new item.
            Dictionary<int, TrackItem> items = new Dictionary<int, TrackItem>();
            TrackItem item;
            int limit = TimelineGlobals.Preferences.MinDrawLimit;
            // The draw limit is set to 0 for the scan and restored in the finally block, even if
            // the scan throws.
            TimelineGlobals.Preferences.MinDrawLimit = 0;

            // Selection changes are batched; EndUpdate gets whether any Add or Unselect happened.
            _TrackControl.Selection.BeginUpdate();

            bool optimized = false;

            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Walks tracks from last to first, skipping hidden, closed or locked tracks.
                for (int iTrack = (_TrackControl.TracksSource.Tracks.Count - 1); iTrack >= 0; iTrack--)
                {
                    Track track = _TrackControl.TracksSource.Tracks[iTrack];
                    if ((!(track.Visible) || !(track.IsOpened) || !(track.Unlocked)))
                        continue;

                    // A null layer list and an empty one both mean every track is considered;
                    // otherwise the track name must appear in the list.
                    if ((selectedLayers == null))
                    {
                    }
                    else if ((selectedLayers.Count > 0) && (selectedLayers.IndexOf(track.Name) < 0))
                    {
                        continue;
                    }

                    // The enumerator is asked only for entries related to the frame; each entry is
                    // then also checked against the visible window.
                    using (TrackItemStorageEnumerator enumerator = track.GetTrackItemStorageEnumerator(frame, true))
                    {
                        foreach (TrackItemStorage tis in enumerator)
                        {
                            if ((tis.IsDeleted))
                                continue;

                            RectReal tisBounds = tis.Bounds;
                            if ((!(Globals.IsRectVisible(tisBounds, visualWindow))))
                                continue;

                            int oid = tis.Oid;
                            // Window mode tests bounding boxes only. Any other mode loads the
                            // item's draw points and tests whether they cross the frame under the
                            // item's transform.
                            if ((mode == GroupMode.Window))
                            {
                                RectReal bounds = tis.Bounds;
                                if ((PartialSelect))
                                {
                                    if ((bounds.IsInsideBounds(frame)))
                                    {
                                        // select true adds the item to the selection, select false
                                        // removes it. Either way the item counts as matched and
                                        // its bounds are added to total.
                                        if ((select))
                                            _TrackControl.Selection.Add(track, oid);
                                        else
                                            _TrackControl.Selection.Unselect(track, oid);
                                        optimized = true;
                                        PointReal max = total.Emax;
                                        PointReal min = total.Emin;
                                        Globals.MaxBound(ref max, tisBounds.Emax);
                                        total.Emax = max;
                                        Globals.MinBound(ref min, tisBounds.Emin);
                                        total.Emin = min;
                                        selected = true;
                                    }
                                }
                                else
                                {
                                    if ((bounds.IsFullInsideBounds(frame)))
                                    {
                                        if ((select))
                                        {
                                            _TrackControl.Selection.Add(track, oid);
                                            optimized = true;
                                        }
                                        else
                                        {
                                            _TrackControl.Selection.Unselect(track, oid);
                                            optimized = true;
                                        }
                                        PointReal max = total.Emax;
                                        PointReal min = total.Emin;
                                        Globals.MaxBound(ref max, tisBounds.Emax);
                                        total.Emax = max;
                                        Globals.MinBound(ref min, tisBounds.Emin);
                                        total.Emin = min;
                                        selected = true;
                                    }

                                }
                            }
                            else
                            {
                                int trackItemId = tis.TrackItemID;
                                if (!(items.TryGetValue(trackItemId, out item)))
                                {
                                    // Created once per TrackItemID with only draw points
                                    // requested, which is all that CrossFrame needs.
                                    item = TimelineGlobals.CreateTrackItem(trackItemId, MaskField.LoadDrawPoints);
                                    items.Add(trackItemId, item);
                                }
                                tis.LoadTrackItem(item);

                                if ((item.DrawPoints.CrossFrame(frame, item.TransformMatrix)))
                                {
                                    if ((select))
                                    {
                                        _TrackControl.Selection.Add(track, oid);
                                        optimized = true;
                                    }
                                    else
                                    {
                                        _TrackControl.Selection.Unselect(track, oid);
                                        optimized = true;
                                    }

                                    PointReal max = total.Emax;
                                    PointReal min = total.Emin;
                                    Globals.MaxBound(ref max, tisBounds.Emax);
                                    total.Emax = max;
                                    Globals.MinBound(ref min, tisBounds.Emin);
                                    total.Emin = min;
                                    selected = true;
                                }
                            }
                        }
                    }
                }

            }
            finally
            {
                // Runs even on failure, so selection updates, the draw limit and the wait cursor
                // are always restored.
                _TrackControl.Selection.EndUpdate(optimized);
                TimelineGlobals.Preferences.MinDrawLimit = limit;
                Cursor.Current = oldCursor;
            }
            // Union of the matched items' bounds, or Invalid when nothing matched.
            selRect = total;

            // True if at least one item was added to or removed from the selection.
            return selected;
        }



        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, then the base component.
            if ((disposing && components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Set last, after base disposal, so IsDisposed turns true only once disposal is
            // complete.
            _IsDisposed = true;
        }

    }
}
