/*
 * Lets a timeline action receive the track control's input and painting through a TrackCommander,
 * which calls the On* methods while the action is current. Handlers are not kept in fields: each
 * event stores its delegates in the Component's Events list under its own static key, and the On*
 * methods look them up and build fresh argument objects. Run pushes the action onto the commander,
 * and Stop only raises the Finished flag. The Commander and ChainedTo setters subscribe to the
 * Disposed event of the object they point to, so the reference is cleared when that component is
 * disposed. DoSuspendOperation and DoContinueOperation save and restore the caption around a
 * suspension.
 */
namespace VideoTimeline.CommanderCore
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Lorbefen.MediaGis.Core;
    using Lorbefen.MediaGis.WinForms;

    /// <summary>
    /// An action of the track commander (the timeline's counterpart of the map's Action): it gets
    /// the track control's mouse, key and paint events while it is the current action.
    /// </summary>
    [ToolboxItem(true)]
    public class TrackAction : System.ComponentModel.Component
    {
        /// <summary>
        /// Each key matters only by its object identity. It gives one event its own slot in Events,
        /// so no two events may share a key object.
        /// </summary>
        static readonly object MouseDownEventKey = new object();
        static readonly object MouseMoveEventKey = new object();
        static readonly object MouseUpEventKey = new object();
        static readonly object GotFocusKey = new object();
        static readonly object LostFocusKey = new object();
        static readonly object PaintEventKey = new object();
        static readonly object AfterPaintEventKey = new object();
        static readonly object DoubleClickEventKey = new object();
        static readonly object KeyDownEventKey = new object();
        static readonly object KeyPressEventKey = new object();
        static readonly object KeyUpEventKey = new object();
        static readonly object ActionDoCommandEventKey = new object();
        static readonly object SuspendOperationEventKey = new object();
        static readonly object ContinueOperationEventKey = new object();
        static readonly object InitializeEventKey = new object();
        static readonly object FinalizedEventKey = new object();

        #region CONTAINER

        /// <summary>
        /// Created by InitializeComponent and disposed with the action in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the owned container only on an explicit dispose, not from a finalizer.
        /// base.Dispose then raises Disposed, which another action holding this one in ChainedTo
        /// listens for to clear that reference.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Designer path: no commander is set here, so Run does nothing until Commander is
        /// assigned.
        /// </summary>
        public TrackAction()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Registers with the container first, so the container disposes this action along with
        /// itself.
        /// </summary>
        public TrackAction(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Runs the parameterless constructor first, so Init's defaults are in place. It then
        /// assigns the field directly rather than the Commander property, so no Disposed handler is
        /// attached to this commander.
        /// </summary>
        public TrackAction(TrackCommander commander) : this()
        {
            this._Commander = commander;
        }

        /// <summary>
        /// Defaults: the action may be suspended, only the ordinary mouse cursor is drawn, and the
        /// cross-hair position starts empty.
        /// </summary>
        private void Init()
        {
            _CanBeSuspended = true;
            _FullViewCursorPos = PointReal.Empty;
            _MouseDrawElements = MouseDrawElements.Cursor;
            _Cursor = Cursors.Default;
        }

        #endregion

        #region PROPERTIES

        private TrackCommander _Commander;
        private Cursor _Cursor;
        private bool _Finished;
        private bool _Finishing;
        private string _Caption = string.Empty;
        private string _ActionID = string.Empty;
        private string _CommandName;
        private bool _CanBeSuspended;
        /// <summary>
        /// Starts at the same value as the DefaultValue attribute on ExpectedDataType, so the
        /// designer does not serialize it unless it is changed.
        /// </summary>
        private InputType _ExpectedDataType = InputType.Number;
        private string _InfoForPrevious;
        private bool _SnapAlways;
        private MouseDrawElements _MouseDrawElements;
        private string _DefaultKeyboardInput = string.Empty;
        private PointReal _FullViewCursorPos;
        /// <summary>
        /// Null means no click has been recorded yet.
        /// </summary>
        private PointReal? _LastClicked;
        private TrackAction _ChainedTo;

        [Browsable(true)]
        [Description("The commander this action is linked to.")]
        public TrackCommander Commander
        {
            get { return this._Commander; }
            // Moves the Disposed subscription from the old commander to the new one. Removing a
            // freshly built delegate works because delegates compare equal when they have the same
            // target and method.
            set
            {
                if (_Commander != null)
                    _Commander.Disposed -= new EventHandler(CommanderDisposed);
                if (value != null)
                    value.Disposed += new EventHandler(CommanderDisposed);
                _Commander = value;
            }
        }

        /// <summary>
        /// Calls Stop before clearing the field, because Stop checks IsRunning, and IsRunning
        /// returns false once the commander is null.
        /// </summary>
        void CommanderDisposed(object sender, System.EventArgs e)
        {
            Stop();
            _Commander = null;
        }

        /// <summary>
        /// Does nothing when no commander is linked. CommandName and ActionID are passed along with
        /// the push.
        /// </summary>
        public void Run()
        {
            if (_Commander == null) return;
            _Commander.Push(this, true, this.CommandName, this.ActionID);
        }

        /// <summary>
        /// Only marks the action finished; the commander pops it after the current event.
        /// </summary>
        public void Stop()
        {
            // An action that is not the current one, including one sitting lower on the
            // commander's stack, is left untouched.
            if (!IsRunning()) return;
            Finished = true;
        }

        public bool IsRunning()
        {
            if (_Commander == null) return false;
            // True only while this action is the commander's CurrentAction, not while another
            // action is on top of it.
            return (_Commander.CurrentAction == this);
        }

        [Browsable(true)]
        [Description("The cursor used when this action is running.")]
        public Cursor Cursor
        {
            get { return this._Cursor; }
            set { this._Cursor = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Finished
        {
            get { return this._Finished; }
            set { this._Finished = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Finishing
        {
            get { return this._Finishing; }
            set { this._Finishing = value; }
        }

        [Localizable(true)]
        [Description("The text to display for this action.")]
        public string Caption
        {
            get { return this._Caption; }
            // Every assignment is forwarded to the commander when one is linked, including the
            // restore done in DoContinueOperation.
            set
            {
                _Caption = value;
                if (_Commander != null)
                    _Commander.CaptionChange(value);
            }
        }

        [Browsable(true)]
        [Localizable(false)]
        [Description("The action IDentifier.")]
        public string ActionID
        {
            get { return this._ActionID; }
            set { this._ActionID = value; }
        }

        [Browsable(false)]
        [DefaultValue(null)]
        [Localizable(false)]
        public string CommandName
        {
            get { return this._CommandName; }
            set { this._CommandName = value; }
        }

        [Browsable(true)]
        [Description("Defines if this action can be suspended momentarily")]
        public bool CanBeSuspended
        {
            get { return this._CanBeSuspended; }
            set { this._CanBeSuspended = value; }
        }

        [Browsable(true)]
        [DefaultValue(InputType.Number)]
        public InputType ExpectedDataType
        {
            get { return this._ExpectedDataType; }
            set { this._ExpectedDataType = value; }
        }

        /// <summary>
        /// A command handed to the previous action when this one is popped.
        /// </summary>
        [Localizable(false)]
        public string InfoForPrevious
        {
            get { return _InfoForPrevious; }
            set { _InfoForPrevious = value; }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        [Description("When false, will snap when mouse is down. When true, will snap always.")]
        public bool SnapAlways
        {
            get { return this._SnapAlways; }
            set { this._SnapAlways = value; }
        }

        [Browsable(true)]
        [DefaultValue(MouseDrawElements.Cursor)]
        public MouseDrawElements MouseDrawElements
        {
            get { return this._MouseDrawElements; }
            set { this._MouseDrawElements = value; }
        }

        [Localizable(false)]
        public string DefaultKeyboardInput
        {
            get { return _DefaultKeyboardInput; }
            set { _DefaultKeyboardInput = value; }
        }

        /// <summary>
        /// The action that replaces this one when it is popped.
        /// </summary>
        public TrackAction ChainedTo
        {
            get { return this._ChainedTo; }
            // Same pattern as Commander: the Disposed subscription follows the value, so a
            // disposed follow-up action is dropped instead of being run.
            set
            {
                if (_ChainedTo != null)
                    _ChainedTo.Disposed -= new EventHandler(ChainedToDisposed);
                if (value != null)
                    value.Disposed += new EventHandler(ChainedToDisposed);
                _ChainedTo = value;
            }
        }

        void ChainedToDisposed(object sender, EventArgs e)
        {
            _ChainedTo = null;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PointReal? LastClicked
        {
            get { return this._LastClicked; }
            set { _LastClicked = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PointReal FullViewCursorPos
        {
            get { return _FullViewCursorPos; }
            set { _FullViewCursorPos = value; }
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// Events is the Component's handler list. AddHandler combines delegates under one key, so
        /// several subscribers to the same event all run.
        /// </summary>
        void AddHandler(object key, Delegate value) { Events.AddHandler(key, value); }
        void RemoveHandler(object key, Delegate value) { Events.RemoveHandler(key, value); }

        public event MouseEventHandler MouseDown { add { AddHandler(MouseDownEventKey, value); } remove { RemoveHandler(MouseDownEventKey, value); } }
        public event MouseEventHandler MouseMove { add { AddHandler(MouseMoveEventKey, value); } remove { RemoveHandler(MouseMoveEventKey, value); } }
        public event MouseEventHandler MouseUp { add { AddHandler(MouseUpEventKey, value); } remove { RemoveHandler(MouseUpEventKey, value); } }
        public event EventHandler GotFocus { add { AddHandler(GotFocusKey, value); } remove { RemoveHandler(GotFocusKey, value); } }
        public event EventHandler LostFocus { add { AddHandler(LostFocusKey, value); } remove { RemoveHandler(LostFocusKey, value); } }
        public event PaintEventHandler Paint { add { AddHandler(PaintEventKey, value); } remove { RemoveHandler(PaintEventKey, value); } }
        public event PaintEventHandler AfterPaint { add { AddHandler(AfterPaintEventKey, value); } remove { RemoveHandler(AfterPaintEventKey, value); } }
        public event EventHandler DoubleClick { add { AddHandler(DoubleClickEventKey, value); } remove { RemoveHandler(DoubleClickEventKey, value); } }
        public event KeyEventHandler KeyDown { add { AddHandler(KeyDownEventKey, value); } remove { RemoveHandler(KeyDownEventKey, value); } }
        public event KeyPressEventHandler KeyPress { add { AddHandler(KeyPressEventKey, value); } remove { RemoveHandler(KeyPressEventKey, value); } }
        public event KeyEventHandler KeyUp { add { AddHandler(KeyUpEventKey, value); } remove { RemoveHandler(KeyUpEventKey, value); } }
        public event TrackActionDoCommandEventHandler ActionDoCommand { add { AddHandler(ActionDoCommandEventKey, value); } remove { RemoveHandler(ActionDoCommandEventKey, value); } }
        public event EventHandler SuspendOperation { add { AddHandler(SuspendOperationEventKey, value); } remove { RemoveHandler(SuspendOperationEventKey, value); } }
        public event EventHandler ContinueOperation { add { AddHandler(ContinueOperationEventKey, value); } remove { RemoveHandler(ContinueOperationEventKey, value); } }
        public event EventHandler Initialize { add { AddHandler(InitializeEventKey, value); } remove { RemoveHandler(InitializeEventKey, value); } }
        public event EventHandler Finalized { add { AddHandler(FinalizedEventKey, value); } remove { RemoveHandler(FinalizedEventKey, value); } }

        /// <summary>
        /// Only used for keys whose handlers are plain EventHandler. The as cast yields null for
        /// any other delegate type, and then nothing is raised.
        /// </summary>
        void Raise(object key, object sender, EventArgs e)
        {
            EventHandler handler = Events[key] as EventHandler;
            if (handler != null) handler(sender, e);
        }

        /// <summary>
        /// Builds a new MouseEventArgs from the button, click count, position and wheel delta on
        /// every call. The caller's sender is passed through, and nothing is allocated when no
        /// handler is attached.
        /// </summary>
        public void OnMouseDown(object sender, MouseButtons button, int clicks, Point point, int delta)
        {
            MouseEventHandler handler = (MouseEventHandler)Events[MouseDownEventKey];
            if (handler != null) handler(sender, new MouseEventArgs(button, clicks, point.X, point.Y, delta));
        }

        public void OnMouseMove(object sender, MouseButtons button, int clicks, Point point, int delta)
        {
            MouseEventHandler handler = (MouseEventHandler)Events[MouseMoveEventKey];
            if (handler != null) handler(sender, new MouseEventArgs(button, clicks, point.X, point.Y, delta));
        }

        public void OnMouseUp(object sender, MouseButtons button, int clicks, Point point, int delta)
        {
            MouseEventHandler handler = (MouseEventHandler)Events[MouseUpEventKey];
            if (handler != null) handler(sender, new MouseEventArgs(button, clicks, point.X, point.Y, delta));
        }

        /// <summary>
        /// The sender comes from the caller, unlike OnInitialize and OnFinalized, which always
        /// report the action itself.
        /// </summary>
        public void OnGotFocus(object sender) { Raise(GotFocusKey, sender, EventArgs.Empty); }

        public void OnLostFocus(object sender) { Raise(LostFocusKey, sender, EventArgs.Empty); }

        public void OnDoubleClick(object sender) { Raise(DoubleClickEventKey, sender, EventArgs.Empty); }

        /// <summary>
        /// Wraps the caller's Graphics and clip rectangle for the handlers. The handlers draw
        /// straight onto that Graphics.
        /// </summary>
        public void OnPaint(object sender, Graphics graphics, Rectangle clipRect)
        {
            PaintEventHandler handler = (PaintEventHandler)Events[PaintEventKey];
            if (handler != null) handler(sender, new PaintEventArgs(graphics, clipRect));
        }

        public void OnAfterPaint(object sender, Graphics graphics, Rectangle clipRect)
        {
            PaintEventHandler handler = (PaintEventHandler)Events[AfterPaintEventKey];
            if (handler != null) handler(sender, new PaintEventArgs(graphics, clipRect));
        }

        /// <summary>
        /// Key handlers receive only the key data. KeyPress gets the character, and KeyDown and
        /// KeyUp get the key with its modifiers.
        /// </summary>
        public void OnKeyDown(object sender, Keys keyData)
        {
            KeyEventHandler handler = (KeyEventHandler)Events[KeyDownEventKey];
            if (handler != null) handler(sender, new KeyEventArgs(keyData));
        }

        public void OnKeyPress(object sender, char keyChar)
        {
            KeyPressEventHandler handler = (KeyPressEventHandler)Events[KeyPressEventKey];
            if (handler != null) handler(sender, new KeyPressEventArgs(keyChar));
        }

        public void OnKeyUp(object sender, Keys keyData)
        {
            KeyEventHandler handler = (KeyEventHandler)Events[KeyUpEventKey];
            if (handler != null) handler(sender, new KeyEventArgs(keyData));
        }

        /// <summary>
        /// A handler may set Handled; with none attached processed stays as it was.
        /// </summary>
        public void OnActionDoCommand(string command, ref bool processed)
        {
            // All subscribers share one argument object. With processed false on entry, a handler
            // that sets Handled to true makes processed true on return, and later handlers already
            // see Handled as true.
            TrackActionDoCommandEventHandler handler = (TrackActionDoCommandEventHandler)Events[ActionDoCommandEventKey];
            if (handler != null)
            {
                TrackActionDoCommandEventArgs arg = new TrackActionDoCommandEventArgs(command, processed);
                handler(this, arg);
                processed = arg.Handled;
            }
        }

        public void OnInitialize() { Raise(InitializeEventKey, this, EventArgs.Empty); }

        public void OnFinalized() { Raise(FinalizedEventKey, this, EventArgs.Empty); }

        #endregion

        #region OPERATIONS

        /// <summary>
        /// Saved by DoSuspendOperation. It stays null if DoContinueOperation runs without an
        /// earlier suspend, and then the caption is set to null.
        /// </summary>
        string _OldCaption;

        /// <summary>
        /// The caption is saved before the handlers run, so any caption they set for the suspension
        /// is undone when the operation continues.
        /// </summary>
        public void DoSuspendOperation()
        {
            _OldCaption = this.Caption;
            Raise(SuspendOperationEventKey, this, EventArgs.Empty);
        }

        /// <summary>
        /// Order: restore the caption, which also notifies the commander, then clear the status
        /// message, then let handlers resume, then redraw the cross-hair for this action's
        /// settings.
        /// </summary>
        public void DoContinueOperation()
        {
            Caption = _OldCaption;
            if (_Commander != null)
                _Commander.StatusMessage = string.Empty;
            Raise(ContinueOperationEventKey, this, EventArgs.Empty);
            this.DrawFullViewCursor();
        }

        /// <summary>
        /// Shows the cross-hair over the whole track control at FullViewCursorPos when both the
        /// commander and this action ask for it.
        /// </summary>
        public void DrawFullViewCursor()
        {
            // Without a commander or a track control there is nothing to draw on.
            if (_Commander == null || _Commander.TrackControl == null)
                return;
            TrackControl control = _Commander.TrackControl;
            // MouseDrawElements is tested as a bit mask. For example, UseFullViewCursor true but
            // MouseDrawElements set to Cursor alone gives show false.
            bool show = _Commander.UseFullViewCursor && (this.MouseDrawElements & MouseDrawElements.FullViewCursor) != 0;
            // The control is updated when the cross-hair must be shown, or when it is currently
            // shown and must be hidden. When both are off, no repaint is requested.
            if (show || control.ShowFullViewCursor)
            {
                control.ShowFullViewCursor = show;
                control.FullViewCursorPos = _FullViewCursorPos;
                control.Invalidate();
            }
        }

        #endregion
    }
}
