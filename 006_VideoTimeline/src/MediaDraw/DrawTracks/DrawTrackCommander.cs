/*
 * Drives interactive editing on a drawing track control through a stack of actions. The top action
 * receives every mouse, keyboard, focus and paint event the control raises, and a default action
 * takes over when the stack is empty. RunAction and Push start actions by suspending or clearing
 * the stack; Pop ends one, may start a chained follow-up and passes result text to the action
 * beneath, and Clear finalizes them all. Caption, command-line text, status and unknown commands
 * go through events to the host. Helpers track hovered shapes, snap points, feed programmatic
 * clicks and select tracks in a frame.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Lorbefen.MediaGis.WinForms;
using System.Collections.Generic;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.CommanderCore;

namespace VideoTimeline.MediaDraw.DrawTracks
{
	/// <summary>
	/// Editor Track for drawing objects
	/// </summary>
	public class DrawTrackCommander : Component
	{
        /// <summary>
        /// Container created by InitializeComponent and disposed together with this component.
        /// </summary>
        System.ComponentModel.IContainer components;
        /// <summary>
        /// Set at the end of Dispose; focus-loss handling checks it so that events arriving during
        /// teardown are ignored.
        /// </summary>
        bool _IsDisposed;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            // Child components are released only on an explicit Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
			base.Dispose(disposing);
            // Set after the base call, so IsDisposed stays false until base disposal has
            // completed.
            _IsDisposed = true;
        }

		#region [ Component Designer generated code ]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
		#endregion

        /// <summary>
        /// Stack of running actions; the last element is the current action and receives all input.
        /// </summary>
        private List<DrawTrackAction> _ActionList;
        /// <summary>
        /// Fallback action used whenever the stack is empty; it always has its Commander set to
        /// this instance.
        /// </summary>
        private DrawTrackAction _DefaultAction;
        private bool _PartialSelect;
        private bool _DefaultCanTransform = true;
        private DrawTrackControl _TrackControl;
        private string _FollowTrackName;
        private bool _FollowTrackItemEnter;
        private bool _FollowTrackItemLeave;
        private bool _UseFullViewCursor;
        /// <summary>
        /// Re-entrancy guard for Clear; while it is true, Pop returns at once, so actions that
        /// finish during a clear do not unwind the stack a second time.
        /// </summary>
        private bool _Clearing;
        private bool _UseOrto;
        private PointReal _CurrentPoint;
        /// <summary>
        /// True only between a single-click mouse down and the next mouse up; hover tracking is
        /// suspended while it is set.
        /// </summary>
        private bool _IsMouseDown;
        string _LastActionID;
        string _LastCommand;
        /// <summary>
        /// Holds the ID of the action being finalized by KillAction, so AfterCommand handlers can
        /// tell which action is ending; empty otherwise.
        /// </summary>
        string _DeletingActionID;
        /// <summary>
        /// Shape currently under the pointer for enter/leave tracking; a null Track means nothing
        /// is being tracked.
        /// </summary>
        DrawTrackOidPair _TrackedShape;
        /// <summary>
        /// Real-coordinate position of the last left-button press, or null before any press.
        /// </summary>
        PointReal? _LastClicked;

        /// <summary>
        /// Both constructors call InitializeComponent before Init, so the component container
        /// exists before the action state is built.
        /// </summary>
        public DrawTrackCommander() {
            InitializeComponent();
            Init();
        }
        public DrawTrackCommander(System.ComponentModel.IContainer container) {
            // Registering with the container lets the owning designer container dispose this
            // component.
            container.Add(this);
            InitializeComponent();
            Init();
        }
        /// <summary>
        /// Creates an empty action stack and binds the default action, so CurrentAction is valid
        /// before any command runs.
        /// </summary>
        private void Init() {
            _ActionList = new List<DrawTrackAction>();
            _DefaultAction = new DrawTrackDefaultAction();
            _DefaultAction.Commander = this;
            LastClicked = null;
            UseFullViewCursor = true;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsDisposed
        {
            get { return _IsDisposed; }
        }
        
        /// <summary>
        /// The list is the action stack itself; replacing or editing it directly bypasses the
        /// suspend, resume and finalize steps that Push and Pop perform.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<DrawTrackAction> ActionList
        {
            get { return _ActionList; }
            set { _ActionList = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DrawTrackAction DefaultAction
        {
            get { return _DefaultAction; }
            // A null value falls back to a fresh default action, so the empty-stack fallback is
            // never null; the action is then bound to this commander.
            set { _DefaultAction = value == null ? new DrawTrackDefaultAction() : value;
                _DefaultAction.Commander = this; }
        }

        /// <summary>
        /// Selects the frame test SelectInFrame uses in Contains mode: true uses IsInsideBounds,
        /// false requires the item to be fully inside the frame.
        /// </summary>
        public bool PartialSelect
        {
            get { return _PartialSelect; }
            set { _PartialSelect = value; }
        }

        [DefaultValue(true)]
        [Description("True if the default action can transform shapes.")]
        public bool DefaultCanTransform {
            get { return _DefaultCanTransform; }
            set { _DefaultCanTransform = value; }
        }

        /// <summary>
        /// Connects the commander to the control whose input events it routes to the current
        /// action.
        /// </summary>
        public DrawTrackControl TrackControl {
            get { return _TrackControl; }
            set {
                // Returning on the same instance keeps handlers from being attached twice, which
                // would deliver each event twice.
                if (_TrackControl == value)
                    return;
                // The Disposed hook is moved regardless of design mode, so the stack is cleared
                // whenever the attached control goes away.
                if (_TrackControl != null) {
                    _TrackControl.Disposed -= new EventHandler(TrackControlDisposed);
                }
                if (value != null) {
                    value.Disposed += new EventHandler(TrackControlDisposed);
                }
                // Input and paint handlers are detached from the old control only at run time,
                // matching the condition under which they are attached; unsubscribing with a new
                // delegate instance works because delegates compare by target and method.
                if (!IsInDesignMode() && _TrackControl != null) {
                    _TrackControl.MouseDown -= new MouseEventHandler(TrackControl_MouseDown);
                    _TrackControl.MouseMove -= new MouseEventHandler(TrackControl_MouseMove);
                    _TrackControl.MouseUp -= new MouseEventHandler(TrackControl_MouseUp);
                    _TrackControl.DoubleClick -= new EventHandler(TrackControl_DoubleClick);
                    _TrackControl.KeyPress -= new KeyPressEventHandler(TrackControl_KeyPress);
                    _TrackControl.KeyDown -= new KeyEventHandler(TrackControl_KeyDown);
                    _TrackControl.KeyUp -= new KeyEventHandler(TrackControl_KeyUp);
                    _TrackControl.Paint -= new PaintEventHandler(TrackControl_Paint);
                    _TrackControl.AfterPaint -= new PaintEventHandler(TrackControl_AfterPaint);
                    _TrackControl.GotFocus -= new EventHandler(TrackControl_GotFocus);
                    _TrackControl.LostFocus -= new EventHandler(TrackControl_LostFocus);
                }
                if (!IsInDesignMode() && value != null) {
                    value.MouseDown += new MouseEventHandler(TrackControl_MouseDown);
                    value.MouseMove += new MouseEventHandler(TrackControl_MouseMove);
                    value.MouseUp += new MouseEventHandler(TrackControl_MouseUp);
                    value.DoubleClick += new EventHandler(TrackControl_DoubleClick);
                    value.KeyPress += new KeyPressEventHandler(TrackControl_KeyPress);
                    value.KeyDown += new KeyEventHandler(TrackControl_KeyDown);
                    value.KeyUp += new KeyEventHandler(TrackControl_KeyUp);
                    value.Paint += new PaintEventHandler(TrackControl_Paint);
                    value.AfterPaint += new PaintEventHandler(TrackControl_AfterPaint);
                    value.GotFocus += new EventHandler(TrackControl_GotFocus);
                    value.LostFocus += new EventHandler(TrackControl_LostFocus);
                }
                // The field is assigned last, after the old control has been unhooked through it.
                _TrackControl = value;
            }
        }
        /// <summary>
        /// Name passed to FindTrackItem during hover tracking to limit which tracks are searched.
        /// </summary>
        public string FollowTrackName {
            get { return _FollowTrackName; }
            set { _FollowTrackName = value; }
        }

        /// <summary>
        /// Event keys are shared static objects that index the component's EventHandlerList, so
        /// storage is used only for events that have subscribers.
        /// </summary>
        static readonly object TrackItemEnterEventKey = new object();

        [Description("This event is fired when the mouse pointer enters a given shape.")]
        public event DrawTrackItemEnterEventHandler TrackItemEnter {
            add { Events.AddHandler(TrackItemEnterEventKey, value); }
            remove { Events.RemoveHandler(TrackItemEnterEventKey, value); }
        }
        /// <summary>
        /// Raises TrackItemEnter with the track under the pointer and the pointer's real position;
        /// nothing happens without subscribers.
        /// </summary>
        private void OnTrackItemEnter(DrawTrack track, PointReal point) {
            DrawTrackItemEnterEventHandler h = Events[TrackItemEnterEventKey] as DrawTrackItemEnterEventHandler;
            if (h != null) {
                DrawTrackItemEnterEventArgs args = new DrawTrackItemEnterEventArgs(track, point);
                h(this, args);
            }
        }
        /// <summary>
        /// When true, MouseMove in the idle default action looks up the shape under the pointer and
        /// raises TrackItemEnter whenever that shape changes.
        /// </summary>
        public bool FollowTrackItemEnter {
            get { return _FollowTrackItemEnter; }
            set { _FollowTrackItemEnter = value; }
        }

        static readonly object TrackItemLeaveEventKey = new object();

        [Description("This event is fired the mouse pointer enters a given shape.")]
        public event DrawTrackItemEventHandler TrackItemLeave {
            add { Events.AddHandler(TrackItemLeaveEventKey, value); }
            remove { Events.RemoveHandler(TrackItemLeaveEventKey, value); }
        }
        /// <summary>
        /// Raises TrackItemLeave for the track being left; the event args carry only the track.
        /// </summary>
        private void OnTrackItemLeave(DrawTrack track, int oid) {
            DrawTrackItemEventHandler h = Events[TrackItemLeaveEventKey] as DrawTrackItemEventHandler;
            if (h != null) {
                DrawTrackItemEventArgs args = new DrawTrackItemEventArgs(track);
                h(this, args);
            }
        }
        /// <summary>
        /// When true, MouseMove raises TrackItemLeave for the tracked shape when the pointer moves
        /// off it, moves onto another shape, or hover tracking stops.
        /// </summary>
        public bool FollowTrackItemLeave {
            get { return _FollowTrackItemLeave; }
            set { _FollowTrackItemLeave = value; }
        }

        /// <summary>
        /// Chooses the cursor in Push: when true and the action does not enable its own cross, the
        /// shared draw-cross cursor is shown.
        /// </summary>
        [Description("Get or sets if the full screen cursor is used.")]
        public bool UseFullViewCursor {
            get { return _UseFullViewCursor; }
            set { _UseFullViewCursor = value; }
        }

        [Browsable(false)]
        public bool UseOrto {
            get { return _UseOrto; }
            set { _UseOrto = value; }
        }

        /// <summary>
        /// Last pointer position in real coordinates, updated on every mouse down, move and up;
        /// GetSnappedPoint snaps this point by default.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PointReal CurrentPoint {
            get { return _CurrentPoint; }
            set { _CurrentPoint = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsMouseDown {
            get { return _IsMouseDown; }
            set { _IsMouseDown = value; }
        }

        /// <summary>
        /// ID of the most recently pushed action, set by Push.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LastActionID {
            get { return _LastActionID; }
            set { _LastActionID = value; }
        }

        /// <summary>
        /// Read-only; Push records each command name here, so RunAction with an empty name repeats
        /// it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LastCommand {
            get { return _LastCommand; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DeletingActionID {
            get { return _DeletingActionID; }
            set { _DeletingActionID = value; }
        }

        static readonly object ExecCommandEventKey = new object();

        [Description("This event is fired when a command needs to be executed.")]
        public event ExecCommandEventHandler ExecCommand {
            add { Events.AddHandler(ExecCommandEventKey, value); }
            remove { Events.RemoveHandler(ExecCommandEventKey, value); }
        }
        /// <summary>
        /// Processed is overwritten with the handler's Handled flag only when a handler exists;
        /// with none, the caller's value stays as it was.
        /// </summary>
        private void OnExecCommand(string Command, string ActionID, ref bool Processed) {
            ExecCommandEventHandler h = Events[ExecCommandEventKey] as ExecCommandEventHandler;
            if (h != null) {
                ExecCommandEventArgs args = new ExecCommandEventArgs(Command, ActionID);
                h(this, args);
                Processed = args.Handled;
            }
        }

        static readonly object ActionChangeEventKey = new object();

        [Description("This event fires when the current action has changed.")]
        public event EventHandler ActionChange {
            add { Events.AddHandler(ActionChangeEventKey, value); }
            remove { Events.RemoveHandler(ActionChangeEventKey, value); }
        }
        /// <summary>
        /// Raised after every completed Push and Pop, so listeners can refresh anything that
        /// depends on the current action.
        /// </summary>
        public void OnActionChange() {
            EventHandler h = Events[ActionChangeEventKey] as EventHandler;
            if (h != null) {
                h(this, EventArgs.Empty);
            }
        }

        static readonly object SetStatusMessageEventKey = new object();

        [Description("This event is fired when a status message string is send by the current action.")]
        public event StatusMessageEventHandler SetStatusMessage {
            add { Events.AddHandler(SetStatusMessageEventKey, value); }
            remove { Events.RemoveHandler(SetStatusMessageEventKey, value); }
        }
        public void OnSetStatusMessage(string message) {
            StatusMessageEventHandler h = Events[SetStatusMessageEventKey] as StatusMessageEventHandler;
            if (h != null) {
                h(this, new StatusMessageEventArgs(message));
            }
        }

        static readonly object BeforeCommandEventKey = new object();

        [Description("This event is fired before a command start executing.")]
        public event BeforeCommandEventHandler BeforeCommand {
            add { Events.AddHandler(BeforeCommandEventKey, value); }
            remove { Events.RemoveHandler(BeforeCommandEventKey, value); }
        }
        /// <summary>
        /// With no handler, errorMessage and accept are left unchanged; a handler sees the caller's
        /// default message and can replace it or veto the command through Accept.
        /// </summary>
        public void OnBeforeCommand(string command, string actionID,
            ref string errorMessage, ref bool accept) {
            BeforeCommandEventHandler h = Events[BeforeCommandEventKey] as BeforeCommandEventHandler;
            if (h != null) {
                BeforeCommandEventArgs args = new BeforeCommandEventArgs(command, actionID, errorMessage);
                h(this, args);
                errorMessage = args.ErrorMessage;
                accept = args.Accept;
            }
        }

        /// <summary>
        /// Lets RunAction skip the veto step entirely when nothing has subscribed to BeforeCommand.
        /// </summary>
        public bool OnIsBeforeCommand() {
            BeforeCommandEventHandler h = Events[BeforeCommandEventKey] as BeforeCommandEventHandler;
            return (h != null);
        }

        static readonly object AfterCommandEventKey = new object();

        [Description("This event is fired immediately before the command has finished executing.")]
        public event DrawAfterCommandEventHandler AfterCommand {
            add { Events.AddHandler(AfterCommandEventKey, value); }
            remove { Events.RemoveHandler(AfterCommandEventKey, value); }
        }
        /// <summary>
        /// Called from KillAction for each finalized action, while DeletingActionID holds that
        /// action's ID.
        /// </summary>
        public void OnAfterCommand(DrawTrackAction action, string actionID) {
            DrawAfterCommandEventHandler h = Events[AfterCommandEventKey] as DrawAfterCommandEventHandler;
            if (h != null) {
                h(this, new DrawAfterCommandEventArgs(action, actionID));
            }
        }

        static readonly object GetCaptionEventKey = new object();

        [Description("This event is fired when the caption of the command line is needed.")]
        public event TextEventHandler GetCaption {
            add { Events.AddHandler(GetCaptionEventKey, value); }
            remove { Events.RemoveHandler(GetCaptionEventKey, value); }
        }
        /// <summary>
        /// Starts from the caller's value and returns whatever the handler left in Text; without a
        /// handler the value is unchanged.
        /// </summary>
        public void OnGetCaption(ref string caption) {
            TextEventHandler h = Events[GetCaptionEventKey] as TextEventHandler;
            if (h != null) {
                TextEventArgs args = new TextEventArgs(caption);
                h(this, args);
                caption = args.Text;
            }
        }

        static readonly object SetCaptionEventKey = new object();

        [Description("This event is fired when the caption of the command line needs to be updated.")]
        public event TextEventHandler SetCaption {
            add { Events.AddHandler(SetCaptionEventKey, value); }
            remove { Events.RemoveHandler(SetCaptionEventKey, value); }
        }
        public void OnSetCaption(string caption) {
            TextEventHandler h = Events[SetCaptionEventKey] as TextEventHandler;
            if (h != null) {
                h(this, new TextEventArgs(caption));
            }
        }

        static readonly object GetTextEventKey = new object();

        [Description("This event is fired when the text of the command line is needed.")]
        public event TextEventHandler GetText {
            add { Events.AddHandler(GetTextEventKey, value); }
            remove { Events.RemoveHandler(GetTextEventKey, value); }
        }
        /// <summary>
        /// Same pattern as OnGetCaption, applied to the command-line text.
        /// </summary>
        public void OnGetText(ref string text) {
            TextEventHandler h = Events[GetTextEventKey] as TextEventHandler;
            if (h != null) {
                TextEventArgs args = new TextEventArgs(text);
                h(this, args);
                text = args.Text;
            }
        }

        static readonly object SetTextEventKey = new object();

        [Description("This event is fired when the text of the command line needs to be updated.")]
        public event TextEventHandler SetText {
            add { Events.AddHandler(SetTextEventKey, value); }
            remove { Events.RemoveHandler(SetTextEventKey, value); }
        }
        public void OnSetText(string text) {
            TextEventHandler h = Events[SetTextEventKey] as TextEventHandler;
            if (h != null) {
                h(this, new TextEventArgs(text));
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Caption {
            // Without a GetCaption handler this returns an empty string.
            get {
                string value = string.Empty;
                OnGetCaption(ref value);
                return value;
            }
            // Without a SetCaption handler the value is discarded.
            set {
                OnSetCaption(value);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string UserInput {
            // The command-line text is held by the host and fetched through GetText; with no
            // handler it reads as empty, so the input checks in mouse and key handling never
            // block.
            get {
                string value = string.Empty;
                OnGetText(ref value);
                return value;
            }
            set {
                OnSetText(value);
            }
        }

        /// <summary>
        /// Forwards a parser message to the status-message event.
        /// </summary>
        private void ParserErrorMsg(string errorMessage) {
            StatusMessage = errorMessage;
        }

        internal void TrackControl_MouseDown(object sender, MouseEventArgs e) {
            // The position is updated before the input check, so CurrentPoint follows the pointer
            // even when the click is ignored.
            CurrentPoint = _TrackControl.Grapher.PointToReal(new Point(e.X, e.Y));
            // While text is typed in the command line, clicks are not passed to the action.
            if (!string.IsNullOrEmpty(UserInput)) {
                return;
            }
            // The second press of a double-click (Clicks == 2) leaves IsMouseDown false, so it
            // does not suspend hover tracking.
            _IsMouseDown = (e.Clicks == 1);
            CurrentAction.OnMouseDown(sender, e.Button, e.Clicks, new Point(e.X, e.Y), e.Delta);
            CurrentAction.DrawFullViewCursor();
            // An action that completes on this press is popped right away, which resumes the
            // action beneath it.
            if (CurrentAction.Finished)
            {
                Pop();
            }
            // This runs after any Pop, so the last-clicked point goes to whichever action is now
            // current; the relative-point helpers read it from there.
            if ((e.Button & MouseButtons.Left) != 0) {
                LastClicked = CurrentPoint;
                CurrentAction.LastClicked = LastClicked.Value;
            }
        }

        /// <summary>
        /// Forgets the hovered shape without raising TrackItemLeave.
        /// </summary>
        public void ClearTrackedShape() {
            _TrackedShape.Track = null;
        }

        internal void TrackControl_MouseMove(object sender, MouseEventArgs e) {
            // The full-view cursor is drawn at the raw pointer position first, then again at
            // CurrentPoint after the action has processed the move, unless the action finished.
            CurrentAction.FullViewCursorPos = _TrackControl.Grapher.PointToReal(new PointF((float)e.X, (float)e.Y));
            CurrentAction.DrawFullViewCursor();
            // Taking focus on hover lets key events reach the control without a click.
            if (!_TrackControl.Focused) {
                _TrackControl.Focus();
            }
            CurrentPoint = _TrackControl.Grapher.PointToReal(new Point(e.X, e.Y));
            // The aperture width from preferences is the search tolerance for finding a shape
            // under the pointer.
            int depth = TimelineGlobals.Preferences.ApertureWidth;
            // Hover tracking runs only when idle, with no button held and the default action
            // current. Every other branch only ends tracking, raising TrackItemLeave once if leave
            // tracking is on.
            if (!_IsMouseDown && CurrentAction == DefaultAction) {
                if (_FollowTrackItemEnter || _FollowTrackItemLeave) {
                    if (_TrackControl.Source != null && _TrackControl.Source.Count > 0) {
                        DrawTrack t;
                        int oid, i;
                        // Looks for an item near the pointer within the aperture, restricted by
                        // FollowTrackName, and returns its track and oid.
                        bool found = _TrackControl.FindTrackItem(CurrentPoint.X, CurrentPoint.Y, depth, _FollowTrackName,
                            out t, out oid, out i, null, FindOptions.None);
                        if (found) {
                            // Example: the pointer moves from shape A to shape B; leave fires for
                            // A, then enter fires for B and B becomes tracked. Moving within A
                            // raises nothing, because track and oid still match.
                            if (_FollowTrackItemLeave && _TrackedShape.Track != null) {
                                if (_TrackedShape.Track != t || _TrackedShape.Oid != oid) {
                                    OnTrackItemLeave(_TrackedShape.Track, _TrackedShape.Oid);
                                }
                            }
                            if (_FollowTrackItemEnter) {
                                if (_TrackedShape.Track != t || _TrackedShape.Oid != oid) {
                                    OnTrackItemEnter(t, CurrentPoint);
                                    // The tracked shape is updated only when enter tracking is on;
                                    // with leave tracking alone a found shape is never recorded,
                                    // so leave fires only for shapes recorded earlier.
                                    _TrackedShape = new DrawTrackOidPair(t, oid);
                                }
                            }
                        }
                        else {
                            if (_FollowTrackItemLeave && _TrackedShape.Track != null) {
                                OnTrackItemLeave(_TrackedShape.Track, _TrackedShape.Oid);
                            }
                            // Cleared even when leave tracking is off, so re-entering the same
                            // shape later raises enter again.
                            _TrackedShape.Track = null;
                        }
                    }
                    else {
                        if (_FollowTrackItemLeave && _TrackedShape.Track != null) {
                            OnTrackItemLeave(_TrackedShape.Track, _TrackedShape.Oid);
                            _TrackedShape.Track = null;
                        }
                    }
                }
                else {
                    if (_FollowTrackItemLeave && _TrackedShape.Track != null) {
                        OnTrackItemLeave(_TrackedShape.Track, _TrackedShape.Oid);
                        _TrackedShape.Track = null;
                    }
                }
            }
            else {
                if (_FollowTrackItemLeave && _TrackedShape.Track != null) {
                    OnTrackItemLeave(_TrackedShape.Track, _TrackedShape.Oid);
                    _TrackedShape.Track = null;
                }
            }
            // The action sees the move after hover tracking, so enter and leave events come before
            // the action's own handling.
            CurrentAction.OnMouseMove(sender, e.Button, e.Clicks, new Point(e.X, e.Y), e.Delta);
            if (CurrentAction.Finished) {
                Pop();
            } else {
                CurrentAction.FullViewCursorPos = CurrentPoint;
                CurrentAction.DrawFullViewCursor();
            }
            // Repaints when the control holds rubber-band outlines from the action.
            _TrackControl.RefreshIfRubberList();
        }

        internal void TrackControl_MouseUp(object sender, MouseEventArgs e) {
            CurrentPoint = _TrackControl.Grapher.PointToReal(new Point(e.X, e.Y));
            // Reset before the action is called, so hover tracking resumes on the next move even
            // if the action throws.
            _IsMouseDown = false;
            CurrentAction.OnMouseUp(sender, e.Button, e.Clicks, new Point(e.X, e.Y), e.Delta);
            if (CurrentAction.Finished) {
                Pop();
            }
            // The control is invalidated after each release, so outlines drawn during a drag are
            // redrawn or removed.
            _TrackControl.Invalidate();
        }

        internal void TrackControl_KeyPress(object sender, KeyPressEventArgs e) {
            // Escape empties any typed command-line text and, when no action is running, refreshes
            // the control.
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                if (UserInput != null && UserInput.Length > 0)
                {
                    UserInput = string.Empty;
                }
                if (!IsBusy())
                {
                    _TrackControl.Refresh();
                }
            }
            try {
                // Keys reach the action only while the command line is empty; because Escape has
                // already emptied it, the Escape key itself is delivered to the action.
                if (UserInput == null || UserInput.Length == 0) {
                    CurrentAction.OnKeyPress(sender, e.KeyChar);
                    if (CurrentAction.Finished) {
                        Pop();
                    }
                }
            }
            catch (Exception ex) {
                // Any failure in the action resets the whole stack before the error is reported,
                // so the failing action does not keep receiving input.
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }
        }

        internal void TrackControl_KeyDown(object sender, KeyEventArgs e) {
            try {
                // Key data, including modifiers, goes straight to the action and is not filtered
                // by command-line text the way KeyPress is.
                CurrentAction.OnKeyDown(sender, e.KeyData);
                if (CurrentAction.Finished) {
                    Pop();
                }
            }
            catch (Exception ex) {
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }
        }

        internal void TrackControl_KeyUp(object sender, KeyEventArgs e) {
            try {
                CurrentAction.OnKeyUp(sender, e.KeyData);
                if (CurrentAction.Finished) {
                    Pop();
                }
            }
            catch (Exception ex) {
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }
        }

        internal void TrackControl_LostFocus(object sender, EventArgs e)
        {
            // Focus can be lost while the component is being disposed; after Dispose the event is
            // ignored.
            if (_IsDisposed)
            {
                return;
            }
            try {
                CurrentAction.OnLostFocus(sender);
                if (CurrentAction.Finished) {
                    Pop();
                }
                // Only invalidates, rather than refreshing at once, and only when rubber-band
                // outlines exist.
                _TrackControl.InvalidateIfRubberList();
            }
            catch (Exception ex) {
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }
        }

        internal void TrackControl_GotFocus(object sender, EventArgs e)
        {
            try {
                CurrentAction.OnGotFocus(sender);
                if (CurrentAction.Finished) {
                    Pop();
                }
                _TrackControl.InvalidateIfRubberList();
            }
            catch (Exception ex) {
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }
        }

        /// <summary>
        /// The current action draws its own feedback during the control's Paint, and AfterPaint
        /// gives it a second pass with the same graphics and clip rectangle.
        /// </summary>
        internal void TrackControl_Paint(object sender, PaintEventArgs e) {
            try {
                CurrentAction.OnPaint(sender, e.Graphics, e.ClipRectangle);
            }
            catch (Exception ex) {
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }
        }

        internal void TrackControl_AfterPaint(object sender, PaintEventArgs e) {
            try {
                CurrentAction.OnAfterPaint(sender, e.Graphics, e.ClipRectangle);
            }
            catch (Exception ex) {
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }
        }

        internal void TrackControl_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The action is read once, so the Finished check applies to the same action that
                // received the double-click.
                DrawTrackAction action = CurrentAction;
                if (action != null)
                {
                    action.OnDoubleClick(sender);
                }
                if (action.Finished)
                {
                    Pop();
                }
            }
            catch (Exception ex) {
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string StatusMessage {
            // Reading always returns null; writing raises SetStatusMessage with the value.
            get { return null; }
            set { OnSetStatusMessage(value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public PointReal? LastClicked {
            get { return _LastClicked; }
            set { _LastClicked = value; }
        }

        [Browsable(false)]
        public DrawTrackAction CurrentAction {
            // Top of the stack, or the default action when the stack is empty or the list is null.
            get {
                if (ActionList != null && ActionList.Count != 0) {
                    return _ActionList[_ActionList.Count - 1];
                }
                else {
                    return _DefaultAction;
                }
            }
        }

        /// <summary>
        /// Second from the top; with fewer than two actions, the default action stands in for the
        /// one beneath.
        /// </summary>
        public DrawTrackAction PreviousAction(){
            if (ActionList != null && ActionList.Count >= 2) {
                return ActionList[_ActionList.Count - 2];
            }
            else {
                return _DefaultAction;
            }
        }

        /// <summary>
        /// Finalizes one action: raises AfterCommand with its ID, clears its caption and calls
        /// OnFinalized. Actions not owned by a component container are disposed and the caller's
        /// reference is set to null through ref, so callers must not use it afterwards. The stack
        /// itself is not touched; callers remove the action.
        /// </summary>
        public void KillAction(ref DrawTrackAction action){
            _DeletingActionID = action.ActionID;
            OnAfterCommand(action, _DeletingActionID);
            action.Caption = string.Empty;
            action.OnFinalized();
            if (action.Container == null) {
                action.Dispose();
                action = null;
            }
            _DeletingActionID = string.Empty;
            // Resetting the mouse state keeps a press in progress from carrying over to the next
            // action.
            _IsMouseDown = false;
        }
        
        public void Clear() {
            // Returns early on an empty stack or while already clearing, since code run by
            // KillAction can call Clear again.
            if (ActionList == null || ActionList.Count == 0 || _Clearing) {
                return;
            }
            _Clearing = true;
            try {
                // Actions are finalized from the top down, each marked Finishing before KillAction
                // runs and then removed from the list.
                for (int i = ActionList.Count - 1; i >= 0; i--) {
                    DrawTrackAction action = ActionList[i];
                    action.Finishing = true;
                    KillAction(ref action);
                    _ActionList.RemoveAt(i);
                }
                // The list is already empty after the loop; this call removes nothing further.
                _ActionList.Clear();
                // Resets the command line to its idle prompt and the control cursor to the default
                // action's cursor, which requires a track control to be set.
                Caption = @"Command :";
                UserInput = string.Empty;
                _TrackControl.Cursor = _DefaultAction.Cursor;
            }
            finally {
                _Clearing = false;
            }
        }

        private bool AcceptTrackControl() {
            return true;
        }

        /// <summary>
        /// Runs an action under its own command name and ID; clearBefore false stacks it on top of
        /// the current action instead of ending that action.
        /// </summary>
        public void RunAction(DrawTrackAction action, bool clearBefore) {
            Push(action, clearBefore, action.CommandName, action.ActionID);
        }

        /// <summary>
        /// This overload clears the stack first, so the new action replaces whatever was running.
        /// </summary>
        public void RunAction(DrawTrackAction action) {
            Push(action, true, action.CommandName, action.ActionID);
        }

        public void Push(DrawTrackAction action, bool clearBefore, string cmd, string actionID) {
            // With no control, or when the running action refuses suspension, the new action is
            // finalized without ever starting, and the current action's cursor and caption are
            // restored.
            if (_TrackControl == null || !CurrentAction.CanBeSuspended) {
                KillAction(ref action);
                if (_TrackControl != null) {
                    _TrackControl.Cursor = CurrentAction.Cursor;
                }
                CaptionChange(CurrentAction.Caption);
                return;
            }
            // clearBefore true ends every running action; false suspends the current one so it
            // resumes when the new action is popped.
            if (clearBefore) {
                Clear();
            }
            else {
                CurrentAction.DoSuspendOperation();
            }
            if (action.Commander == null)
                action.Commander = this;
            // Finished is reset so OnInitialize can set it; an action that completes during
            // initialization is never stacked, and the suspended action is resumed instead.
            action.Finished = false;
            action.OnInitialize();
            if (action.Finished) {
                CurrentAction.DoContinueOperation();
                UserInput = string.Empty;
                CaptionChange(CurrentAction.Caption);
                return;
            }
            // Example: with UseFullViewCursor true and no EnableCross flag, the shared draw cross
            // is shown; when the action enables its own cross or the full-view cursor is off, the
            // action's own cursor is used.
            if ((action.MouseDrawElements & MouseDrawElements.EnableCross) != 0 || !UseFullViewCursor) {
                _TrackControl.Cursor = action.Cursor;
            }
            else {
                _TrackControl.Cursor = GlobalResources.crDrawCross;
            }
            // The action is pushed before its ID and command are stored; the command name is also
            // kept in LastCommand so RunAction can repeat it.
            _ActionList.Add(action);
            action.ActionID = actionID;
            _LastActionID = actionID;
            action.CommandName = cmd;
            _LastCommand = cmd;
            // The command line is preloaded with the action's default input, and its caption is
            // shown.
            UserInput = action.DefaultKeyboardInput;
            Caption = action.Caption;
            _TrackControl.Invalidate();
            OnActionChange();
        }

        public void Pop() {
            // Does nothing while Clear is running, with no control, or with an empty stack.
            if (_Clearing || _TrackControl == null) {
                return;
            }
            int idx = (_ActionList.Count - 1);
            if (idx < 0) {
                return;
            }
            DrawTrackAction action = ActionList[idx];
            action.Finishing = true;
            // Captured before KillAction, which may dispose the action and null the reference.
            string info = action.InfoForPrevious;
            DrawTrackAction chainedTo = action.ChainedTo;
            // A chained action is initialized and appended above the finishing one and inherits
            // its ActionID; removing index idx then leaves the chained action on top. Example:
            // stack [A, B] with B chained to C becomes [A, B, C], then [A, C].
            if (chainedTo != null) {
                chainedTo.Commander = this;
                chainedTo.OnInitialize();
                chainedTo.ActionID = action.ActionID;
                _ActionList.Add(chainedTo);
            }
            if (idx >= 0 && idx < ActionList.Count) {
                _ActionList.RemoveAt(idx);
            }
            KillAction(ref action);
            // The cursor rule is the reverse of Push: an action that enables its own cross keeps
            // its cursor, otherwise the standard system cross is shown.
            if ((CurrentAction.MouseDrawElements & MouseDrawElements.EnableCross) != 0) {
                _TrackControl.Cursor = CurrentAction.Cursor;
            }
            else {
                _TrackControl.Cursor = System.Windows.Forms.Cursors.Cross;
            }
            // Result text from the finished action is handed to the new current action as a
            // command before it resumes.
            if (info != null && info.Length > 0) {
                bool Processed = false;
                CurrentAction.OnActionDoCommand(info, ref Processed);
            }
            // Resumes the action now on top; with an empty stack this is the default action.
            CurrentAction.DoContinueOperation();
            if (_ActionList.Count == 0) {
                UserInput = string.Empty;
                Caption = "Command:";
            }
            // Clears the finished action's rubber-band outlines and repaints at once.
            _TrackControl.ClearRubberList();
            _TrackControl.Refresh();
            OnActionChange();
        }

        public void RunAction(string actionName) {
            RunAction(actionName, string.Empty);
        }

        /// <summary>
        /// Executes a named command; an empty name repeats LastCommand. Nothing happens without a
        /// control, without any command to run, or while the control's Source has no tracks.
        /// </summary>
        public void RunAction(string actionName, string actionID) {
            if (_TrackControl == null) {
                return;
            }
            string cmd = (actionName != null && actionName.Length > 0) ? actionName : LastCommand;
            if (cmd == null || cmd.Length == 0) {
                return;
            }
            if (TrackControl.Source.Count == 0) {
                return;
            }
            try {
                // This default message is also what BeforeCommand handlers see and what is
                // reported when nothing handles the command.
                string errorMessage = "Unknown Command !";
                bool accept;
                bool processed = true;
                // accept is assigned only inside this branch; with no subscriber the veto step is
                // skipped.
                if (OnIsBeforeCommand()) {
                    accept = true;
                    OnBeforeCommand(cmd, actionID, ref errorMessage, ref accept);
                    if (!accept) {
                        UserInput = string.Empty;
                        if (errorMessage != null && errorMessage.Length > 0) {
                            MessageBox.Show(errorMessage);
                        }
                        return;
                    }
                }
                // Commands known to the executor registry run there; anything else goes to the
                // ExecCommand event, where processed stays false if no handler exists or none sets
                // Handled.
                if (DrawCommandExecutorDef.QueryCanExecute(cmd)) {
                    processed = DrawCommandExecutorDef.Execute(this, cmd, actionID);
                }
                else {
                    processed = false;
                    OnExecCommand(cmd, actionID, ref processed);
                }
                if (!processed) {
                    TimelineGlobals.Preferences.OnGeneralError(errorMessage, false);
                }
                // Command-line text is discarded when the command was not handled.
                if (!processed || cmd.Length <= 0) {
                    UserInput = string.Empty;
                }
            }
            catch (Exception ex) {
                // A failing command ends every running action before the error is reported.
                Clear();
                TimelineGlobals.Preferences.OnGeneralError(ex, false);
            }
        }

        /// <summary>
        /// True whenever something other than the default action is current, meaning the stack is
        /// in use.
        /// </summary>
        public bool IsBusy() {
            return (CurrentAction != _DefaultAction);
        }

        /// <summary>
        /// A null or empty caption falls back to the idle prompt.
        /// </summary>
        public void CaptionChange(string value) {
            Caption = (value == null || value.Length == 0) ? "Command :" : value;
        }

        public bool IsSnapped() {
            return true;
        }

        public string CurrentActionID() {
            return CurrentAction.ActionID;
        }

        /// <summary>
        /// Snaps CurrentPoint with clamping on and selected tracks included in guide snapping.
        /// </summary>
        public PointReal GetSnappedPoint(out SnapType snapType, out PointReal from, out PointReal to) {
            return GetSnappedPoint(true, out snapType, out from, out to);
        }

        public PointReal GetSnappedPoint(bool constrained, out SnapType snapType, out PointReal from, out PointReal to) {
            return GetSnappedPoint(CurrentPoint, constrained, true, out snapType, out from, out to);
        }

        /// <summary>
        /// Snaps current to guides or grid, then, when constrained, clamps it to X &gt;= 0 and Y
        /// &lt;= 0. Example: (-2.5, 3.0) becomes (0.0, 0.0), while (4.0, -1.0) is unchanged. With
        /// includeSelection false, selected tracks are skipped as guides.
        /// </summary>
        public PointReal GetSnappedPoint(PointReal current, bool constrained, bool includeSelection, out SnapType snapType, out PointReal from, out PointReal to){
            PointReal sPoint = current;
            sPoint = SnapPointToGridOrGuides(current, includeSelection, out snapType, out from, out to);
            if (constrained) {
                if (sPoint.X < 0.0d) {
                    sPoint.X = 0.0d;
                }
                if (sPoint.Y > 0.0d) {
                    sPoint.Y = 0.0d;
                }
            }
            return sPoint;
        }

        /// <summary>
        /// Simulates a left click at a real point by converting it to pixels and sending move, down
        /// and up in that order. The point is therefore reduced to pixel resolution and passes the
        /// same command-line and Finished checks as a real click.
        /// </summary>
        public void AddPointToCurrentAction(PointReal p) {
            if (TrackControl == null) {
                return;
            }
            Point cPoint = TrackControl.Grapher.RealToPoint(p);
            MouseEventArgs args = new MouseEventArgs(MouseButtons.Left, 1, cPoint.X, cPoint.Y, 1);
            TrackControl_MouseMove(this, args);
            TrackControl_MouseDown(this, args);
            TrackControl_MouseUp(this, args);
        }
      
        /// <summary>
        /// Offsets P from the current action's last clicked point; when there is none, the call
        /// does nothing.
        /// </summary>
        public void AddRelativePointToCurrentAction(PointReal P) {
            double X, Y;
            if (CurrentAction.LastClicked != null) {
                X = P.X;
                Y = P.Y;
                AddPointToCurrentAction(new PointReal((CurrentAction.LastClicked.Value.X + X), (CurrentAction.LastClicked.Value.Y + Y)));
            }
        }

        /// <summary>
        /// Places a point Dist away from the last clicked point at Angle degrees from the positive
        /// X axis. Example: Dist 10 and Angle 90 give A = π/2, X ≈ 0 and Y = 10; Angle 0 gives an
        /// offset of (10, 0).
        /// </summary>
        public void AddRelativeAngleToCurrentAction(double Dist, double Angle) {
            double A, X, Y;
            if (CurrentAction.LastClicked != null)
            {
                A = Angle * Math.PI / 180;    //Grad -> Rad
                X = Dist * Math.Cos(A);    //relativ auf das letzte geklickte
                Y = Dist * Math.Sin(A);
                AddPointToCurrentAction(new PointReal(
                    (CurrentAction.LastClicked.Value.X + X), (CurrentAction.LastClicked.Value.Y + Y)));
            }
        }

        /// <summary>
        /// Points are added one at a time in vector order, each as a full simulated click.
        /// </summary>
        public void AddPointListToCurrentAction(Vector P) {
            for (int i = 0; i < (P.Count); i++) {
                AddPointToCurrentAction(P[i]);
            }
        }

        /// <summary>
        /// Adjusts value toward a guide or grid line; snapType tells which applied, and from/to are
        /// the ends of the guide line to draw. Guides take priority: the first matching track edge
        /// returns at once and grid snapping is skipped.
        /// </summary>
        private PointReal SnapPointToGridOrGuides(PointReal value, bool includeSelection,
            out SnapType snapType, out PointReal from, out PointReal to) {
            snapType = SnapType.None;
            from = PointReal.Empty;
            to = PointReal.Empty;
            PointReal snapAperture;
            PointReal result = value;
            var oldWindow = this.TrackControl.Grapher.CurrentParams.VisualWindow;
            if (TrackControl.SnapToGuides) {
                // The aperture is configured in pixels and converted to real distances on each
                // axis.
                snapAperture = new PointReal(TrackControl.Grapher.DistToRealX(TrackControl.GuideSnapAperture.X),
                    TrackControl.Grapher.DistToRealY(TrackControl.GuideSnapAperture.Y));
                foreach (DrawTrack track in TrackControl.Source) {
                    var bgTrack = TrackControl.GetBackgroundTrack(track);
                    // Only tracks whose background bounds lie in the visible window are tested.
                    if (Lorbefen.MediaGis.Core.Globals.IsRectVisible(bgTrack.Bounds, oldWindow)) {
                        var item = track.GetDrawTrackItem(TrackControl);
                        if (item != null && item.Enabled) {
                            if (includeSelection || !TrackControl.Selection.IsSelected(track)) {
                                // Each box is centred on a track edge's X at the point's own Y, so
                                // the test is effectively on horizontal distance. The left edge is
                                // checked before the right edge, and tracks in Source order.
                                var pt = new PointReal(item.Bounds.Xmin, value.Y);
                                var rect = Lorbefen.MediaGis.Core.Globals.Rect2D(pt.X - snapAperture.X, pt.Y - snapAperture.Y,
                                    pt.X + snapAperture.X, pt.Y + snapAperture.Y);
                                if (Lorbefen.MediaGis.Core.Globals.IsPointInBox2D(value, rect)) {
                                    result.X = item.Bounds.Xmin;
                                    snapType = SnapType.Guide;
                                    from = new PointReal(item.Bounds.Xmin, value.Y);
                                    // The guide line runs from the snapped point to the vertical
                                    // middle of the item's bounds.
                                    to = new PointReal(item.Bounds.Xmin, (item.Bounds.Ymin + item.Bounds.Ymax) / 2.0d);
                                    return result;
                                }
                                pt = new PointReal(item.Bounds.Xmax, value.Y);
                                rect = Lorbefen.MediaGis.Core.Globals.Rect2D(pt.X - snapAperture.X, pt.Y - snapAperture.Y,
                                    pt.X + snapAperture.X, pt.Y + snapAperture.Y);
                                if (Lorbefen.MediaGis.Core.Globals.IsPointInBox2D(value, rect)) {
                                    result.X = item.Bounds.Xmax;
                                    snapType = SnapType.Guide;
                                    from = new PointReal(item.Bounds.Xmax, value.Y);
                                    to = new PointReal(item.Bounds.Xmax, (item.Bounds.Ymin + item.Bounds.Ymax) / 2.0d);
                                    return result;
                                }
                            }
                        }
                    }
                }
            }
            // Grid snapping applies only when the grid spacing is at least 8 pixels on both axes,
            // and then only X is rounded to the grid.
            if (TrackControl.SnapToGrid) {
                int dx = (int)Math.Abs(TrackControl.Grapher.RealToDistX(TrackControl.GridSnapSepX));
                int dy = (int)Math.Abs(TrackControl.Grapher.RealToDistY(TrackControl.GridSnapSepY));
                if (dx >= 8 && dy >= 8) {
                    // Example: spacing 0.5 and X 1.3 give 2.6, rounded to 3, so X becomes 1.5;
                    // Math.Round by default rounds halves to even, so 2.5 becomes 2.
                    result.X = Math.Round(value.X / TrackControl.GridSnapSepX) * TrackControl.GridSnapSepX;
                    snapType = SnapType.Grid;
                }
            }
            return result;
        }

        public bool IsInDesignMode() {
            return DesignMode;
        }

		/// <summary>
		/// Ends every running action when the attached control is disposed.
		/// </summary>
		public void TrackControlDisposed(object sender, EventArgs e)
		{
            Clear();
        }

        /// <summary>
        /// Same as the full overload with an empty filter expression.
        /// </summary>
        public bool SelectInFrame(RectReal frame, Lorbefen.MediaGis.Core.GroupMode mode, ref RectReal selRect,
            List<string> selectedLayers, bool select){
            return SelectInFrame(frame, mode, ref selRect, selectedLayers, select, string.Empty);
        }

        /// <summary>
        /// Select objects located in the selection frame.
        /// </summary>
        /// <param name="frame">Selection frame.</param>
        /// <param name="mode">Select mode.</param>
        /// <param name="selRect">The total selection rectangle.</param>
        /// <param name="selectedLayers">Selected layers.</param>
        /// <param name="select">True to select, false to unselect objects.</param>
        /// <returns>True if object(s) has been selected.</returns>
        public bool SelectInFrame(RectReal frame, Lorbefen.MediaGis.Core.GroupMode mode, ref RectReal selRect,
            List<string> selectedLayers, bool select, string filterExpression) {
            // Nothing can be selected without a control or when the control has no tracks.
            if (_TrackControl == null || _TrackControl.Source.Count == 0) {
                return false;
            }
            DrawTrackItem item;
            int i;
            DrawTrack track;
            int prevMinDrawLimit;
            RectReal boundaries = RectReal.Invalid;
            RectReal itemReal;
            bool result = false;
            // The visible window is read once; tracks outside it are never selected or unselected.
            var oldWindow = this.TrackControl.Grapher.CurrentParams.VisualWindow;
            // The frame is reordered so its corners are in min/max order, whichever way it was
            // dragged.
            frame = Lorbefen.MediaGis.Core.Globals.ReorderRect2D(frame);
            boundaries = RectReal.Invalid;
            // The minimum draw limit is zeroed for the scan and restored in finally, along with
            // the cursor and the selection's update batch.
            prevMinDrawLimit = TimelineGlobals.Preferences.MinDrawLimit;
            TimelineGlobals.Preferences.MinDrawLimit = 0;
            // Batches the selection changes; EndUpdate receives whether anything changed.
            _TrackControl.Selection.BeginUpdate();
            bool updated = false;
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try {
                // Tracks are visited from last to first in Source.
                for (i = _TrackControl.Source.Count - 1; i >= 0; i--)
                {
                    track = _TrackControl.Source[i];
                    item = track.GetDrawTrackItem(_TrackControl);
                    if (item != null) {
                        itemReal = item.Bounds;
                        if (Lorbefen.MediaGis.Core.Globals.IsRectVisible(itemReal, oldWindow)) {
                            // Contains mode tests the item's bounds against the frame; any other
                            // mode tests whether the item's drawn points cross the frame.
                            if (mode == Lorbefen.MediaGis.Core.GroupMode.Contains) {
                                if (PartialSelect)
                                {
                                    if (itemReal.IsInsideBounds(frame))
                                    {
                                        if (select)
                                        {
                                            _TrackControl.Selection.Add(track);
                                        }
                                        else
                                        {
                                            _TrackControl.Selection.Unselect(track);
                                        }
                                        updated = true;
                                        // The matched item's bounds are merged into boundaries,
                                        // which starts as RectReal.Invalid, by taking the larger
                                        // upper corner and the smaller lower corner.
                                        PointReal emax = boundaries.Emax;
                                        PointReal emin = boundaries.Emin;
                                        Lorbefen.MediaGis.Core.Globals.MaxBound(ref emax, itemReal.Emax);
                                        boundaries.Emax = emax;
                                        Lorbefen.MediaGis.Core.Globals.MinBound(ref emin, itemReal.Emin);
                                        boundaries.Emin = emin;
                                        result = true;
                                    }
                                }
                                else
                                {
                                    // Without partial selection, an item counts only when its
                                    // bounds lie wholly inside the frame.
                                    if (itemReal.IsFullInsideBounds(frame))
                                    {
                                        if (select)
                                        {
                                            _TrackControl.Selection.Add(track);
                                            updated = true;
                                        }
                                        else
                                        {
                                            _TrackControl.Selection.Unselect(track);
                                            updated = true;
                                        }
                                        PointReal emax = boundaries.Emax;
                                        PointReal emin = boundaries.Emin;
                                        Lorbefen.MediaGis.Core.Globals.MaxBound(ref emax, itemReal.Emax);
                                        boundaries.Emax = emax;
                                        Lorbefen.MediaGis.Core.Globals.MinBound(ref emin, itemReal.Emin);
                                        boundaries.Emin = emin;
                                        result = true;
                                    }
                                }
                            }
                            else {
                                // The item's own transform is applied, so shapes are tested by
                                // their transformed points rather than by their bounding box.
                                if (item.DrawPoints.CrossFrame(frame, item.TransformMatrix))
                                {
                                    if (select)
                                    {
                                        _TrackControl.Selection.Add(track);
                                        updated = true;
                                    }
                                    else
                                    {
                                        _TrackControl.Selection.Unselect(track);
                                        updated = true;
                                    }
                                    PointReal emax = boundaries.Emax;
                                    PointReal emin = boundaries.Emin;
                                    Lorbefen.MediaGis.Core.Globals.MaxBound(ref emax, itemReal.Emax);
                                    boundaries.Emax = emax;
                                    Lorbefen.MediaGis.Core.Globals.MinBound(ref emin, itemReal.Emin);
                                    boundaries.Emin = emin;
                                    result = true;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                _TrackControl.Selection.EndUpdate(updated);
                TimelineGlobals.Preferences.MinDrawLimit = prevMinDrawLimit;
                Cursor.Current = oldCursor;
            }
            // selRect receives the union of all matched item bounds, or RectReal.Invalid when
            // nothing matched; the result is true when at least one track matched.
            selRect = boundaries;
            return result;
        }
    }
}
