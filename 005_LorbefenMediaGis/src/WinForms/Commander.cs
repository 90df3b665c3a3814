/*
 * Runs a stack of interactive map-editing actions on top of one or more map controls. The
 * map-control event handlers below hand each mouse, key, focus and paint event to the current
 * action, which is the last entry of ActionList, or the default action when the list is empty.
 * After each event, Pop removes the action if it reports Finished. Typed commands go through
 * DoCommand: a shortcut table, an optional BeforeCommand veto, the ShortCut rewrite, then
 * CommandExecutorDef or the ExecCommand event. GetSnappedPoint merges AccuSnap, grid and guide
 * snapping and AccuDraw locks into one world point. Caption and command-line text are not stored
 * here but read and written through events, and the *All helpers repeat one operation on every
 * registered map control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;
using ScriptParser = Lorbefen.MediaGis.Core.ScriptParser;

namespace Lorbefen.MediaGis.WinForms
{
    /// <summary>
    /// Appears in the designer toolbox. A host form supplies the command-line caption and text
    /// through the Get/Set events and can veto, rewrite or execute commands through BeforeCommand,
    /// ShortCut and ExecCommand.
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(ResFinder), "Bitmaps256.Commander.bmp")]
    public class Commander : Component
    {
        /// <summary>
        /// Used as a stack: Push appends, Pop removes the last entry, and Clear kills entries from
        /// the top down. The last entry is what CurrentAction returns.
        /// </summary>
        List<Action> _ActionList;

        /// <summary>
        /// Hidden from the property grid and from designer serialization, so this runtime stack is
        /// never written into form code; the same pair of attributes is used on the other
        /// runtime-only properties.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]       
        public List<Action> ActionList
        {
            get { return _ActionList;}
            set { _ActionList = value; }
        }

        /// <summary>
        /// Fallback action used whenever ActionList is empty. Init creates one and the
        /// DefaultAction setter replaces null with a new DefaultAction, so this field is not left
        /// null by either path.
        /// </summary>
        Action _DefaultAction;

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]      
        public Action DefaultAction
        {
            get { return _DefaultAction; }
            // Assigning null installs a fresh DefaultAction instead. The back-reference to this
            // commander is set, and the cursor of every registered map control switches to the new
            // action's cursor.
            set
            {
                _DefaultAction = (value == null) ? new DefaultAction() : value;
                _DefaultAction.Commander = this;
                CursorAll(_DefaultAction.Cursor);
            }
        }

        /// <summary>
        /// Only stored and exposed through UseRepaintThread; no method in this file reads it.
        /// </summary>
        private bool _UseRepaintThread = true;

        private IContainer components;

        /// <summary>
        /// Disposes the designer container when disposing explicitly, then lets Component release
        /// its own site and events.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        public Commander()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Adding to the container makes the form's designer container own this component, so it is
        /// disposed together with the form.
        /// </summary>
        public Commander(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();

            Init();
        }

        /// <summary>
        /// Shared by both constructors; it must run before any event handler because every handler
        /// reads ActionList, the default action, AccuSnap, AccuDraw or MapControls.
        /// </summary>
        private void Init()
        {
            ActionList = new List<Action>();
            // Assigned through the field rather than the DefaultAction property because the setter
            // calls CursorAll, which iterates MapControls, and MapControls is still null at this
            // point.
            _DefaultAction = new DefaultAction();
            _DefaultAction.Commander = this;
            ShortCuts = new List<string>();
            // Aperture is in screen pixels; SnapPointToGridOrGuides converts it to a world
            // tolerance with DistToRealX and DistToRealY on each call, so its world size follows
            // the current zoom.
            GuideSnapAperture = new Point(12, 12);
            // Starting as Invalid means that relative input does nothing until the first left
            // click records a point, because AddRelativePointToCurrentAction and
            // AddRelativeAngleToCurrentAction both test for it.
            LastClicked = PointReal.Invalid;
            // With this on, Push gives an action the crDrawCross cursor unless the action's
            // MouseDrawElements include Cursor.
            UseFullViewCursor = true;
            _AccuSnap = new AccuSnap(this);
            _AccuDraw = new AccuDraw(this);
            MapControls = new MapControlCollection(this);
        }

        /// <summary>
        /// Created once in Init with this commander passed in and exposed read-only; its Showing,
        /// Enabled, origin and locks are read and changed throughout the mouse handlers, Push, Pop
        /// and GetSnappedPoint.
        /// </summary>
        AccuDraw _AccuDraw;

        /// <summary>
        /// ExpandableObjectConverter lets the property grid open the object's own properties, and
        /// Content serialization writes those sub-properties rather than replacing the object.
        /// </summary>
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AccuDraw AccuDraw
        {
            get { return _AccuDraw; }
        }

        /// <summary>
        /// Created once in Init; holds the current object-snap state that MouseDown, Paint, Pop and
        /// GetSnappedPoint consult.
        /// </summary>
        AccuSnap _AccuSnap;

        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AccuSnap AccuSnap
        {
            get { return _AccuSnap; }
        }

        [Browsable(false)]
        public bool UseRepaintThread
        {
            get { return _UseRepaintThread; }
            set { _UseRepaintThread = value; }
        }

        /// <summary>
        /// Only stored and exposed here; no method in this file reads it.
        /// </summary>
        bool _DefaultCanTransform = true;

        [Description("True if the default action can transform shapes."),
        DefaultValue(true)]
        public bool DefaultCanTransform
        {
            get { return _DefaultCanTransform; }
            set { _DefaultCanTransform = value; }
        }

        /// <summary>
        /// Every *All method, CursorAll and FocusedMapControl iterate or index this collection;
        /// MapControlDisposed removes entries from it.
        /// </summary>
        MapControlCollection _MapControls;

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]       
        public MapControlCollection MapControls
        {
            get { return _MapControls; }
            set { _MapControls = value; }
        }

        /// <summary>
        /// Only stored and exposed here; no method in this file reads it.
        /// </summary>
        bool _DynamicUpdate = true;

        [Description("Get or set the dynamic update of screen when scrolling."),
        DefaultValue(true)]
        public bool DynamicUpdate
        {
            get { return _DynamicUpdate; }
            set { _DynamicUpdate = value; }
        }

        /// <summary>
        /// Each entry is expected as "key = command"; DoCommand splits on the first " = " and
        /// ignores entries without it.
        /// </summary>
        List<String> _ShortCuts;

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]       
        public List<String> ShortCuts
        {
            get { return _ShortCuts; }
            set { _ShortCuts = value; }
        }

        bool _UseFullViewCursor;

        [Description("Get or sets if the full screen cursor is used."),
        DefaultValue(false)]
        public bool UseFullViewCursor
        {
            get { return _UseFullViewCursor; }
            set { _UseFullViewCursor = value; }
        }

        /// <summary>
        /// Guard set by Clear while it kills actions, so a Pop or nested Clear triggered from an
        /// action's finalization returns at once instead of changing ActionList during the loop.
        /// </summary>
        bool _Clearing;
        /// <summary>
        /// Only stored and exposed here; no method in this file reads it.
        /// </summary>
        bool _UseOrto;

        [Browsable(false)]
        public bool UseOrto
        {
            get { return _UseOrto; }
            set { _UseOrto = value; }
        }

        /// <summary>
        /// World position of the most recent mouse down, move or up; the parameterless
        /// GetSnappedPoint snaps this value.
        /// </summary>
        PointReal _CurrentPoint;

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]       
        public PointReal CurrentPoint
        {
            get { return _CurrentPoint; }
            set { _CurrentPoint = value; }
        }

        /// <summary>
        /// Pixel size of the box around a guide within which a point snaps to it; Init sets 12 by
        /// 12.
        /// </summary>
        Point _GuideSnapAperture;

        [Browsable(false)]
        public Point GuideSnapAperture
        {
            get { return _GuideSnapAperture; }
            set { _GuideSnapAperture = value; }
        }

        /// <summary>
        /// True between MouseDown and MouseUp; KillAction also resets it. MouseMove uses it to skip
        /// erasing and updating snap aids while a button is held, unless the action sets
        /// SnapAlways.
        /// </summary>
        bool _IsMouseDown = false;

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]       
        public bool IsMouseDown
        {
            get { return _IsMouseDown; }
            set { _IsMouseDown = value; }
        }

        /// <summary>
        /// Written in Push alongside the action's own ActionID.
        /// </summary>
        string _LastActionID;

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]       
        public string LastActionID
        {
            get { return _LastActionID; }
            set { _LastActionID = value; }
        }

        /// <summary>
        /// Written only in Push. DoCommand falls back to it when called with an empty command,
        /// which repeats the last pushed command.
        /// </summary>
        string _LastCommand;

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]       
        public string LastCommand
        {
            get { return _LastCommand; }
        }

        /// <summary>
        /// Holds the ID of the action being killed only while KillAction raises AfterCommand, so
        /// handlers can read which action is ending; it is empty otherwise.
        /// </summary>
        string _DeletingActionID;

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]       
        public string DeletingActionID
        {
            get { return _DeletingActionID; }
            set { _DeletingActionID = value; }
        }

        /// <summary>
        /// Handlers are kept in Component.Events under these static key objects, so an event with
        /// no subscribers costs no per-instance field.
        /// </summary>
        private static readonly Object ExecCommandEventKey = new Object();

        [Description("This event is fired when a command needs to be executed.")]
        public event ExecCommandEventHandler ExecCommand
        {
            add { Events.AddHandler(ExecCommandEventKey, value); }
            remove { Events.RemoveHandler(ExecCommandEventKey, value); }
        }
        /// <summary>
        /// Processed is changed only when a handler is attached; DoCommand passes false, so with no
        /// subscriber an unknown command counts as not executed.
        /// </summary>
        private void OnExecCommand(string Command, string ActionID, ref bool Processed)
        {
            ExecCommandEventHandler eh = Events[ExecCommandEventKey] as ExecCommandEventHandler;
            if (null != eh)
            {
                ExecCommandEventArgs args = new ExecCommandEventArgs(Command, ActionID);
                eh(this, args);
                Processed = args.Handled;
            }
        }

        private static readonly Object ActionChangeEventKey = new Object();

        [Description("This event fires when the current action has changed.")]
        public event EventHandler ActionChange
        {
            add { Events.AddHandler(ActionChangeEventKey, value); }
            remove { Events.RemoveHandler(ActionChangeEventKey, value); }
        }
        /// <summary>
        /// Raised at the end of Push and Pop so hosts can update any display of the current action.
        /// </summary>
        public void OnActionChange()
        {
            EventHandler eh = Events[ActionChangeEventKey] as EventHandler;
            if (null != eh)
            {
                eh(this, EventArgs.Empty);
            }
        }

        private static readonly Object AccuDrawActivateEventKey = new Object();

        [Description("This event is fired when the AccuDraw is made visible.")]
        public event EventHandler AccuDrawActivate
        {
            add { Events.AddHandler(AccuDrawActivateEventKey, value); }
            remove { Events.RemoveHandler(AccuDrawActivateEventKey, value); }
        }
        /// <summary>
        /// Like the other raise methods, this does nothing when no handler is attached.
        /// </summary>
        public void OnAccuDrawActivate()
        {
            EventHandler eh = Events[AccuDrawActivateEventKey] as EventHandler;
            if (null != eh)
            {
                eh(this, EventArgs.Empty);
            }
        }

        private static readonly Object AccuDrawChangeEventKey = new Object();

        [Description("This event is fired when the AccuDraw changes position.")]
        public event EventHandler AccuDrawChange
        {
            add { Events.AddHandler(AccuDrawChangeEventKey, value); }
            remove { Events.RemoveHandler(AccuDrawChangeEventKey, value); }
        }
        public void OnAccuDrawChange()
        {
            EventHandler eh = Events[AccuDrawChangeEventKey] as EventHandler;
            if (null != eh)
            {
                eh(this, EventArgs.Empty);
            }
        }

        private static readonly Object AccuSnapChangeEventKey = new Object();

        [Description("This event is fired when the AccuSnap changes the enabled state.")]
        public event EventHandler AccuSnapChange
        {
            add { Events.AddHandler(AccuSnapChangeEventKey, value); }
            remove { Events.RemoveHandler(AccuSnapChangeEventKey, value); }
        }
        public void OnAccuSnapChange()
        {
            EventHandler eh = Events[AccuSnapChangeEventKey] as EventHandler;
            if (null != eh)
            {
                eh(this, EventArgs.Empty);
            }
        }

        private static readonly Object SetStatusMessageEventKey = new Object();

        [Description("This event is fired when a status message string is send by the current action.")]
        public event StatusMessageEventHandler SetStatusMessage
        {
            add { Events.AddHandler(SetStatusMessageEventKey, value); }
            remove { Events.RemoveHandler(SetStatusMessageEventKey, value); }
        }
        /// <summary>
        /// Reached through the StatusMessage setter, which the parser error callback also uses.
        /// </summary>
        public void OnSetStatusMessage(string message)
        {
            StatusMessageEventHandler eh = Events[SetStatusMessageEventKey] as StatusMessageEventHandler;
            if (null != eh)
            {
                StatusMessageEventArgs args = new StatusMessageEventArgs(message);
                eh(this, args);
            }
        }

        private static readonly Object MeasureInfoEventKey = new Object();

        [Description("This event is fired in the action that is used to do measures on the map.")]
        public event MeasureInfoEventHandler MeasureInfo
        {
            add { Events.AddHandler(MeasureInfoEventKey, value); }
            remove { Events.RemoveHandler(MeasureInfoEventKey, value); }
        }
        /// <summary>
        /// Packs the four values into MeasureInfoEventArgs for subscribers; the point count is
        /// passed as a double.
        /// </summary>
        public void OnMeasureInfo(double area, double perimeter, double angle, double numPoints)
        {
            MeasureInfoEventHandler eh = Events[MeasureInfoEventKey] as MeasureInfoEventHandler;
            if (null != eh)
            {
                MeasureInfoEventArgs args = new MeasureInfoEventArgs(area, perimeter, angle, numPoints);
                eh(this, args);
            }
        }

        private static readonly Object BeforeCommandEventKey = new Object();

        [Description("This event is fired before a command start executing.")]
        public event BeforeCommandEventHandler BeforeCommand
        {
            add { Events.AddHandler(BeforeCommandEventKey, value); }
            remove { Events.RemoveHandler(BeforeCommandEventKey, value); }
        }

        /// <summary>
        /// The incoming errorMessage is handed to the args so a handler can keep or replace it.
        /// Both ref values are overwritten only when a handler exists, so callers must preset
        /// accept to the outcome they want when nobody listens.
        /// </summary>
        public void OnBeforeCommand(string command, string actionID, ref string errorMessage, ref bool accept)
        {
            BeforeCommandEventHandler eh = Events[BeforeCommandEventKey] as BeforeCommandEventHandler;
            if (null != eh)
            {
                BeforeCommandEventArgs args = new BeforeCommandEventArgs(command, actionID, errorMessage);
                eh(this, args);
                errorMessage = args.ErrorMessage;
                accept = args.Accept;
            }
        }
        /// <summary>
        /// Lets DoCommand skip the veto step entirely when nothing is subscribed.
        /// </summary>
        public bool OnIsBeforeCommand()
        {
            return (Events[BeforeCommandEventKey] as BeforeCommandEventHandler) != null;
        }

        private static readonly Object AfterCommandEventKey = new Object();

        [Description("This event is fired immediately before the command has finished executing.")]
        public event AfterCommandEventHandler AfterCommand
        {
            add { Events.AddHandler(AfterCommandEventKey, value); }
            remove { Events.RemoveHandler(AfterCommandEventKey, value); }
        }
        /// <summary>
        /// Raised from KillAction for every action that leaves the stack, with DeletingActionID set
        /// to the same ID during the call.
        /// </summary>
        public void OnAfterCommand(Action action, string actionID)
        {
            AfterCommandEventHandler eh = Events[AfterCommandEventKey] as AfterCommandEventHandler;
            if (null != eh)
            {
                AfterCommandEventArgs args = new AfterCommandEventArgs(action, actionID);
                eh(this, args);
            }
        }

        private static readonly Object DrawingShapeEventKey = new Object();

        public event DrawingShapeEventHandler DrawingShape
        {
            add { Events.AddHandler(DrawingShapeEventKey, value); }
            remove { Events.RemoveHandler(DrawingShapeEventKey, value); }
        }
        /// <summary>
        /// With no handler, shapeList keeps the caller's value; with one, it becomes whatever list
        /// the handler left in the args.
        /// </summary>
        public void OnDrawingShape(Action action, MouseEventArgs2D mouseEventArgs, BaseShape shape, int index, ref ShapeList shapeList)
        {
            DrawingShapeEventHandler eh = Events[DrawingShapeEventKey] as DrawingShapeEventHandler;
            if (null != eh)
            {
                DrawingShapeEventArgs args = new DrawingShapeEventArgs(action, mouseEventArgs, shape, index);
                eh(this, args);
                shapeList = args.ShapeList;
            }
        }

        private static readonly Object ShortCutEventKey = new Object();

        [Description("This event is fired before an action is executed.")]
        public event ShortCutEventHandler ShortCut
        {
            add { Events.AddHandler(ShortCutEventKey, value); }
            remove { Events.RemoveHandler(ShortCutEventKey, value); }
        }
        /// <summary>
        /// A handler may replace the command text; DoCommand calls this after the BeforeCommand
        /// veto, so the veto sees the text before this rewrite.
        /// </summary>
        public void OnShortCut(ref string command)
        {
            ShortCutEventHandler eh = Events[ShortCutEventKey] as ShortCutEventHandler;
            if (null != eh)
            {
                ShortCutEventArgs args = new ShortCutEventArgs(command);
                eh(this, args);
                command = args.Command;
            }
        }
        /// <summary>
        /// Reports whether any ShortCut handler is attached.
        /// </summary>
        public bool OnIsShortCut()
        {
            return (Events[ShortCutEventKey] as ShortCutEventHandler) != null;
        }

        private static readonly Object GetCaptionEventKey = new Object();

        [Description("This event is fired when the caption of the command line is needed.")]
        public event TextEventHandler GetCaption
        {
            add { Events.AddHandler(GetCaptionEventKey, value); }
            remove { Events.RemoveHandler(GetCaptionEventKey, value); }
        }
        /// <summary>
        /// The caller's starting value is returned unchanged when no handler exists; the Caption
        /// getter starts from String.Empty, so it reads empty then.
        /// </summary>
        public void OnGetCaption(ref string caption)
        {
            TextEventHandler eh = Events[GetCaptionEventKey] as TextEventHandler;
            if (null != eh)
            {
                TextEventArgs args = new TextEventArgs(caption);
                eh(this, args);
                caption = args.Text;
            }
        }

        private static readonly Object SetCaptionEventKey = new Object();

        [Description("This event is fired when the caption of the command line needs to be updated.")]
        public event TextEventHandler SetCaption
        {
            add { Events.AddHandler(SetCaptionEventKey, value); }
            remove { Events.RemoveHandler(SetCaptionEventKey, value); }
        }
        /// <summary>
        /// Used by the Caption setter to push new caption text to the host.
        /// </summary>
        public void OnSetCaption(string caption)
        {
            TextEventHandler eh = Events[SetCaptionEventKey] as TextEventHandler;
            if (null != eh)
            {
                TextEventArgs args = new TextEventArgs(caption);
                eh(this, args);
            }
        }

        private static readonly Object GetTextEventKey = new Object();

        [Description("This event is fired when the text of the command line is needed.")]
        public event TextEventHandler GetText
        {
            add { Events.AddHandler(GetTextEventKey, value); }
            remove { Events.RemoveHandler(GetTextEventKey, value); }
        }
        /// <summary>
        /// Same pattern as OnGetCaption; the UserInput getter starts from String.Empty, so without
        /// a handler the command line always reads as empty.
        /// </summary>
        public void OnGetText(ref string text)
        {
            TextEventHandler eh = Events[GetTextEventKey] as TextEventHandler;
            if (null != eh)
            {
                TextEventArgs args = new TextEventArgs(text);
                eh(this, args);
                text = args.Text;
            }
        }

        private static readonly Object SetTextEventKey = new Object();

        [Description("This event is fired when the text of the command line needs to be updated.")]
        public event TextEventHandler SetText
        {
            add { Events.AddHandler(SetTextEventKey, value); }
            remove { Events.RemoveHandler(SetTextEventKey, value); }
        }

        /// <summary>
        /// Used by the UserInput setter, for example to clear the command line after Push, Pop,
        /// Clear or a failed command.
        /// </summary>
        public void OnSetText(string text)
        {
            TextEventHandler eh = Events[SetTextEventKey] as TextEventHandler;
            if (null != eh)
            {
                TextEventArgs args = new TextEventArgs(text);
                eh(this, args);
            }
        }

        /// <summary>
        /// Null when there are no controls. Otherwise it returns the item FindCurrent reports and,
        /// if none is current, marks the first item current as a side effect; for example, with two
        /// controls and neither current, index 0 becomes current and is returned.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]       
        public BaseMapControl FocusedMapControl
        {
            get
            {
                if (_MapControls == null
                    || _MapControls.Count == 0)
                    return null;

                MapControlItem item = _MapControls.FindCurrent();
                if (item != null)
                    return item.MapControl;

                _MapControls[0].Current = true;
                return _MapControls[0].MapControl;
            }
            // Marks each item whose control equals the value as current; a control not in the
            // collection changes nothing.
            set
            {
                for (int i = 0; i < _MapControls.Count; i++)
                    if (_MapControls[i].MapControl == value)
                        _MapControls[i].Current = true;
            }
        }

        /// <summary>
        /// No backing field: reads and writes go to the GetCaption and SetCaption handlers.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]       
        public string Caption
        {
            get
            {
                string caption = String.Empty;
                OnGetCaption(ref caption);
                return caption;
            }
            set
            {
                OnSetCaption( value );
            }
        }

        /// <summary>
        /// Backed only by the GetText and SetText handlers. MouseDown and KeyPress test it, so any
        /// text in the host's command line diverts input away from the current action.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]       
        public string UserInput
        {
            get
            {
                string text = String.Empty;
                OnGetText(ref text);
                return text;
            }
            set
            {
                OnSetText(value);
            }
        }

        /// <summary>
        /// Parser errors are shown as status messages through the SetStatusMessage event.
        /// </summary>
        private void ParserErrorMsg(string errorMessage)
        {
            this.StatusMessage = errorMessage;
        }
     
        /// <summary>
        /// Turns typed text into ParsedData using the focused map control's data source, so a
        /// focused control must exist for any non-blank command. If the parser reports errors, the
        /// raw text is returned as a string value instead.
        /// </summary>
        public ParsedData ParseUserCommand(string command)
        {
            ParsedData parsedData = null;
            // Null or whitespace-only input returns null without touching the parser.
            if (command == null || command.Trim().Length == 0)
                return parsedData;

            Vector point = new Vector(5);
            // The scanner and parser are configured through members reached by type name before
            // Parse, so each call overwrites the data source, result object and error callbacks
            // left by the previous call.
            ScriptParser.Scanner.Init(command);
            ScriptParser.Parser.DataSource = FocusedMapControl.DataSource;
            parsedData = new ParsedData();
            ScriptParser.Errors.ErrorMessage = new ScriptParser.ErrorMsg(ParserErrorMsg);
            ScriptParser.Parser.ParsedData = parsedData;
            ScriptParser.Parser.ErrorMessage = new ScriptParser.ErrorMsg(ParserErrorMsg);
            ScriptParser.Parser.Parse();
            // On any error, whatever the parser wrote is replaced: Command becomes StringValue and
            // StringValue holds the unparsed text, so the caller can treat it as free text.
            if (ScriptParser.Errors.count > 0)
            {
                parsedData.Command = InputType.StringValue;
                parsedData.StringValue = command;
            }
           
            return parsedData;
        }

        /// <summary>
        /// Routes a mouse press to the current action and then adjusts AccuDraw from the active
        /// snap. The order matters: the action sees the click before LastClicked is updated, and
        /// snap overrides and AccuDraw locks are reset last, after every path that does not return
        /// early.
        /// </summary>
        public void MapControl_MouseDown(object sender, MouseEventArgs2D e)
        {
            // While the command line holds text, clicks are ignored, and the mouse-down flag is
            // not set either.
            if ( UserInput != null && UserInput.Length > 0 )
                return;

            _IsMouseDown = true;

            CurrentPoint = new PointReal(e.WX, e.WY);

            // Vertex snap candidates from earlier hovering are dropped before each press.
            AccuSnap.ClearVertexSnapList();

            BaseMapControl mpc = this.FocusedMapControl;

            // A left click on a focused StationingPoint snap with AccuSnap and AccuDraw enabled is
            // consumed here and never reaches the action.
            if ((e.Button & MouseButtons.Left) != 0 &&
                AccuSnap.Enabled &&
                AccuDraw.Enabled &&
                AccuSnap.CurrentSnapInfo.Showing &&
                AccuSnap.CurrentSnapInfo.Picture == GlobalResources.AccuSnapPicFocused &&
                AccuSnap.GetCurrentOsnapSetting() == OsnapSetting.StationingPoint)
            {
                // With a previous click, AccuDraw is re-oriented along the snapped reference
                // segment and DeltaY is locked to 0, so the next point stays on a line parallel to
                // that segment through the origin. The action is suspended around the change and
                // resumed afterwards.
                if (CurrentAction.LastClicked != PointReal.Invalid)
                {
                    CurrentAction.DoSuspendOperation();

                    AccuDraw.ChangeOrigin(AccuDraw.AccuOrigin,
                        Globals.Angle2D(AccuSnap.CurrentSnapInfo.RefFrom,
                        AccuSnap.CurrentSnapInfo.RefTo));

                    AccuDraw.DeltaY = 0.0;
                    AccuDraw.DeltaYLocked = true;


                    CurrentAction.DoContinueOperation();

                    return;
                }
                // Without a previous click, the rotation is deferred: the flag makes the next
                // regular left click apply it after the action has placed its first point.
                AccuSnap.CurrentSnapInfo.IsNextParallel = true;
                return;
            }
            CurrentAction.OnMouseDown(sender, e.Button, e.Clicks, e.Delta, e.X, e.Y,
                    e.WX, e.WY);

            CurrentAction.DrawFullViewCursor();

            // A finished action is popped at once; otherwise left clicks may re-orient AccuDraw
            // from the current snap.
            if (CurrentAction.Finished)
                Pop();
            else
            {
                if ((e.Button & MouseButtons.Left) != 0)
                {
                    // Applies the rotation deferred by a StationingPoint click made before the
                    // first point; the flag is then cleared whether or not it was used.
                    if (AccuSnap.Enabled &&
                        AccuDraw.Enabled &&
                        AccuSnap.CurrentSnapInfo.IsNextParallel)
                    {
                        CurrentAction.DoSuspendOperation();

                        AccuDraw.ChangeOrigin(AccuDraw.AccuOrigin,
                            Globals.Angle2D(AccuSnap.CurrentSnapInfo.RefFrom,
                            AccuSnap.CurrentSnapInfo.RefTo));

                        CurrentAction.DoContinueOperation();
                    }
                    AccuSnap.CurrentSnapInfo.IsNextParallel = false;

                    // A focused ClosestPoint snap moves AccuDraw's origin to the perpendicular
                    // foot of the click on the reference segment, aligns it with the segment and
                    // zeroes DeltaX.
                    if (AccuSnap.Enabled &&
                        AccuDraw.Enabled &&
                        AccuSnap.CurrentSnapInfo.Showing &&
                        AccuSnap.CurrentSnapInfo.Picture == GlobalResources.AccuSnapPicFocused &&
                        AccuSnap.GetCurrentOsnapSetting() == OsnapSetting.ClosestPoint)
                    {
                        CurrentAction.DoSuspendOperation();

                        PointReal perpendPoint = Globals.Perpend(
                            new PointReal(e.WX, e.WY),
                            AccuSnap.CurrentSnapInfo.RefFrom,
                            AccuSnap.CurrentSnapInfo.RefTo);

                        AccuDraw.ChangeOrigin(perpendPoint,
                            Globals.Angle2D(AccuSnap.CurrentSnapInfo.RefFrom,
                            AccuSnap.CurrentSnapInfo.RefTo));

                        AccuDraw.DeltaX = 0.0;

                        CurrentAction.DoContinueOperation();
                    }
                }
            }
            // If Pop ran above, CurrentAction is now the action below or a chained one, and it
            // receives this click as its LastClicked.
            if ((e.Button & MouseButtons.Left) != 0)
            {
                LastClicked = new PointReal(e.WX, e.WY);
                CurrentAction.LastClicked = LastClicked;
            }
            // The one-shot snap override and AccuDraw locks last for a single press.
            AccuSnap.OverrideOsnap = false;
            AccuDraw.ResetLocks();
            InvalidateIfRubberListAll();
        }

        /// <summary>
        /// Updates snap aids, clears rubber-band graphics and lets the current action redraw them.
        /// Any exception empties the whole action stack and is reported as a general error rather
        /// than propagated.
        /// </summary>
        internal void MapControl_MouseMove(object sender, MouseEventArgs2D e)
        {
            // Aux lines are erased only when no button is held, so dragging keeps the guides from
            // the press.
            if (!_IsMouseDown)
            {
                AccuSnap.EraseAuxLines();
                if (AccuDraw.Showing)
                    AccuDraw.EraseAuxLines();
            }
            CurrentPoint = new PointReal(e.WX, e.WY);

            // Rubber lists on every control are emptied before the action runs, so the action
            // rebuilds its temporary graphics from scratch on each move.
            ClearRubberListAll();

            // Snap search runs on hover, and during a drag only for actions that ask for it
            // through SnapAlways.
            if (CurrentAction.SnapAlways || !_IsMouseDown)
            {
                AccuSnap.UpdateAccuSnapShape();
                AccuSnap.DrawAuxLines();
                if (AccuDraw.Showing)
                {
                    AccuDraw.DrawAuxLines();
                    AccuDraw.Change();
                }
            }
            // The full-view cursor follows the world position of the move only while the action is
            // still running.
            try
            {
                CurrentAction.OnMouseMove(sender, e.Button, e.Clicks, e.Delta, e.X, e.Y,
                        e.WX, e.WY);

                if (CurrentAction.Finished)
                    Pop();
                else
                {
                    CurrentAction.FullViewCursorPos = new PointReal(e.WX, e.WY);
                    CurrentAction.DrawFullViewCursor();
                }
                RefreshIfRubberListAll();
            }
            catch (Exception ex)
            {
                // Clearing kills every stacked action, so a failing action cannot keep receiving
                // events in a broken state.
                Clear();
                Globals.Preferences.OnGeneralError(ex, false);
            }
        }

        /// <summary>
        /// Ends the press state before forwarding, so an action that checks IsMouseDown during
        /// OnMouseUp sees false; every control is invalidated afterwards whether or not the action
        /// finished.
        /// </summary>
        internal void MapControl_MouseUp(object sender, MouseEventArgs2D e)
        {           
            _IsMouseDown = false;

            CurrentPoint = new PointReal(e.WX, e.WY);

            CurrentAction.OnMouseUp(sender, e.Button, e.Clicks, e.Delta, e.X, e.Y,
                    e.WX, e.WY);

            if (CurrentAction.Finished)
                Pop();

            InvalidateAll();
        }

        /// <summary>
        /// Escape first clears typed text and refreshes when no action is running. Because the text
        /// is emptied before the check below, the same Escape is then also delivered to the current
        /// action.
        /// </summary>
        public void MapControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                AccuSnap.ClearVertexSnapList();
                if (UserInput != null && UserInput.Length > 0)
                    UserInput = string.Empty;
                if (!IsBusy())
                    RefreshAll();
            }            
            try
            {
                // Other keys reach the action only when the command line is empty, so typing a
                // command does not also drive the action.
                if ( UserInput == null || UserInput.Length == 0 )
                {
                    CurrentAction.OnKeyPress(sender, e.KeyChar);

                    if (CurrentAction.Finished)
                        Pop();
                }
                InvalidateIfRubberListAll();
            }
            catch (Exception ex)
            {
                Clear();
                Globals.Preferences.OnGeneralError(ex, false);
            }
        }

        /// <summary>
        /// Unlike KeyPress, key down is forwarded regardless of command-line text; errors clear the
        /// stack.
        /// </summary>
        internal void MapControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                CurrentAction.OnKeyDown(sender, e.KeyData);

                if (CurrentAction.Finished)
                    Pop();
                InvalidateIfRubberListAll();
            }
            catch (Exception ex)
            {
                Clear();
                Globals.Preferences.OnGeneralError(ex, false);
            }
        }

        /// <summary>
        /// Same routing as KeyDown, for key release.
        /// </summary>
        internal void MapControl_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                CurrentAction.OnKeyUp(sender, e.KeyData);

                if (CurrentAction.Finished)
                    Pop();
                InvalidateIfRubberListAll();
            }
            catch (Exception ex)
            {
                Clear();
                Globals.Preferences.OnGeneralError(ex, false);
            }
        }

        /// <summary>
        /// Lets an action react when an asynchronous repaint finishes; an action may finish here
        /// and be popped.
        /// </summary>
        internal void MapControl_RepaintAsyncCompleted(object sender, EventArgs e)
        {
            try
            {
                CurrentAction.OnRepaintAsyncCompleted(sender, EventArgs.Empty);
                if (CurrentAction.Finished)
                    Pop();
            }
            catch (Exception ex)
            {
                Clear();
                Globals.Preferences.OnGeneralError(ex, false);
            }
        }

        /// <summary>
        /// Forwards loss of focus to the action, which may finish and be popped; errors clear the
        /// stack.
        /// </summary>
        internal void MapControl_LostFocus(object sender, EventArgs e)
        {
            try
            {                
                CurrentAction.OnLostFocus(sender);

                if (CurrentAction.Finished)
                    Pop();
                InvalidateIfRubberListAll();
            }
            catch (Exception ex)
            {
                Clear();
                Globals.Preferences.OnGeneralError(ex, false);
            }
        }

        /// <summary>
        /// Forwards focus gain the same way as loss of focus.
        /// </summary>
        internal void MapControl_GotFocus(object sender, EventArgs e)
        {
            try
            {

                CurrentAction.OnGotFocus(sender);

                if (CurrentAction.Finished)
                    Pop();
                InvalidateIfRubberListAll();
            }
            catch (Exception ex)
            {
                Clear();
                Globals.Preferences.OnGeneralError(ex, false);
            }
        }

        /// <summary>
        /// Snap markers and AccuSnap and AccuDraw guide lines are drawn before the action's
        /// OnPaint, so the action's graphics end up on top.
        /// </summary>
        internal void MapControl_Paint(
            object sender,
            PaintEventArgs e)
        {
            AccuSnap.VertexSnapList.Show(-1);

            // Showing is reset before the focused marker is drawn again with DrawAccuSnap(true),
            // once for a focused snap and once more for an unfocused one.
            if (AccuSnap.IsSnappedNow())
            {
                AccuSnap.CurrentSnapInfo.Showing = false;
                AccuSnap.DrawAccuSnap(true);
            }
            if (AccuSnap.IsUnFocusedSnappedNow())
                AccuSnap.DrawAccuSnap(true);
            
            if (AccuSnap.Enabled)
                AccuSnap.DrawAuxLines();

            // AccuDraw's rubber list is emptied before its aux lines are drawn, so earlier paints
            // do not leave extra entries in it.
            if (AccuDraw.Showing)
            {
                AccuDraw.RubberList.Clear();
                AccuDraw.DrawAuxLines();
            }
            CurrentAction.OnPaint(sender, e.Graphics, e.ClipRectangle);
        }

        /// <summary>
        /// Reads CurrentAction once so the Finished test applies to the action that received the
        /// double click.
        /// </summary>
        internal void MapControl_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Action tmpAction = CurrentAction;
                if (tmpAction != null)
                    tmpAction.OnDoubleClick(sender);

                if (tmpAction.Finished)
                    Pop();
            }
            catch (Exception ex)
            {
                Clear();
                Globals.Preferences.OnGeneralError(ex, false);
            }
        }

        /// <summary>
        /// Reading gives null; assigning only forwards the text to SetStatusMessage handlers.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]       
        public string StatusMessage
        {
            get
            {
                return null;
            }
            set
            {
                OnSetStatusMessage(value);
            }
        }

        /// <summary>
        /// Commander-level copy of the last left-click point; MouseDown also copies it into the
        /// current action's LastClicked, which the relative-input methods use.
        /// </summary>
        PointReal lastClicked;
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]       
        public PointReal LastClicked
        {
            get { return lastClicked; }
            set { lastClicked = value; }
        }
        
        /// <summary>
        /// Top of the stack, or the default action when ActionList is null or empty.
        /// </summary>
        [Browsable(false)]
        public Action CurrentAction
        {
            get
            {
                return (ActionList == null ||
                        ActionList.Count == 0) ? _DefaultAction : _ActionList[ActionList.Count - 1];
            }
        }

        /// <summary>
        /// Returns the entry below the top. With stack [A, B] it returns A; with [A] or an empty
        /// stack it returns the default action.
        /// </summary>
        public Action PreviousAction()
        {
            if (ActionList != null && ActionList.Count >= 2)
                return ActionList[ActionList.Count - 2];

            //if we don't have enough actions - send the "defaultAction" as previous
            return _DefaultAction;
        }

        /// <summary>
        /// Ends one action: AfterCommand is raised, the caption is cleared and OnFinalized runs.
        /// The action is disposed and the caller's reference nulled only if it has no Container, so
        /// designer-sited actions survive for reuse.
        /// </summary>
        public void KillAction(ref Action action)
        {
            _DeletingActionID = action.ActionID;
            // DeletingActionID is set first so AfterCommand handlers can read it; it is reset to
            // empty at the end.
            OnAfterCommand(action, _DeletingActionID);
            action.Caption = string.Empty;
            action.OnFinalized();
            if (action.Container == null)
            {
                action.Dispose();
                action = null;
            }
            _DeletingActionID = string.Empty;
            // Reset so a press that started an action that has now been killed does not leave
            // later moves treated as a drag.
            _IsMouseDown = false;
        }

        /// <summary>
        /// Empties the action stack from the top down and returns the command line and cursors to
        /// the idle state of the default action.
        /// </summary>
        public void Clear()
        {
            // Returns when there is nothing to clear or a Clear is already running, which prevents
            // re-entry from action finalizers.
            if (ActionList == null
                || ActionList.Count == 0
                || _Clearing)
                return;

            _Clearing = true;
            try
            {
                // AccuDraw is hidden before the actions are killed; Push and Pop show it again
                // when the new current action can use it.
                AccuDraw.Showing = false;

                // Walks from the top so each action ends before the one it was pushed over;
                // Finishing is set before KillAction so the action can tell it is being torn down.
                for (int i = ActionList.Count - 1; i >= 0; i--)
                {
                    Action action = ActionList[i];
                    action.Finishing = true;
                    KillAction(ref action);
                    ActionList.RemoveAt(i);
                }
                ActionList.Clear();
                // With the stack empty, the caption goes back to the generic command prompt and
                // typed input is cleared.
                Caption = Strings.Commander_Command;
                UserInput = string.Empty;
                CursorAll(_DefaultAction.Cursor);
            }
            finally
            {
                // Runs even if an action's finalization throws, so a failure does not leave Clear
                // permanently disabled.
                _Clearing = false;
            }
        }

        private bool AcceptMapControl()
        {
            return true;         
        }

        /// <summary>
        /// Pushes with the action's own command name and ID; clearBefore picks between replacing
        /// the stack and suspending the current action.
        /// </summary>
        public void RunAction( Action action, bool clearBefore )
        {
            Push( action, clearBefore, action.CommandName, action.ActionID);
        }
        /// <summary>
        /// Replaces the whole stack with this action.
        /// </summary>
        public void RunAction(Action action)
        {
            Push(action, true, action.CommandName, action.ActionID);
        }

        /// <summary>
        /// Starts an action: it is checked, initialized, and only added to the stack if
        /// OnInitialize leaves it unfinished. The cursor, IDs, command-line text, caption and
        /// AccuDraw are then set up for it, and ActionChange is raised last.
        /// </summary>
        public void Push( Action action, bool clearBefore, string cmd, string actionID )
        {
            // With no focused control, or a current action that cannot be suspended, the new
            // action is killed at once and the cursor and caption of the current action are
            // restored.
            if ( FocusedMapControl == null || !( CurrentAction.CanBeSuspended) )
            {
                KillAction( ref action );
                if ( FocusedMapControl != null)
                    CursorAll(CurrentAction.Cursor);
                CaptionChange(CurrentAction.Caption);
                return;
            }
                       
            // Hidden before the switch; it is shown again at the end only if the new action can
            // use it.
            AccuDraw.Showing = false;

            // An origin that was never set is placed at the midpoint of the focused control's
            // current view, with no rotation.
            if( AccuDraw.AccuOrigin.IsInvalid() )
                AccuDraw.ChangeOrigin(FocusedMapControl.Grapher.CurrentParams.MidPoint, 0.0);

            // clearBefore kills every stacked action; otherwise the current action is suspended
            // and will be resumed by Pop when this one ends.
            if ( clearBefore )                
                Clear();
            else
                CurrentAction.DoSuspendOperation();

            if ( action.Commander == null ) 
                action.Commander = this;

            // Reset before OnInitialize so a reused action does not look finished from an earlier
            // run.
            action.Finished = false;

            action.OnInitialize();

            // An action that finishes during OnInitialize is never stacked: the previous action
            // resumes and the command line returns to its caption.
            if ( action.Finished )
            {
                CurrentAction.DoContinueOperation();
                UserInput = string.Empty;
                CaptionChange( CurrentAction.Caption );
                return;
            }

            // The action's own cursor is used when it draws a cursor itself or the full-view
            // cursor is off; otherwise every control shows crDrawCross.
            if ((action.MouseDrawElements & MouseDrawElements.Cursor) != 0 || !UseFullViewCursor)            
                CursorAll(action.Cursor);
            else
                CursorAll(GlobalResources.crDrawCross);

            ActionList.Add(action);
            // ActionID and CommandName are assigned after OnInitialize, so during initialization
            // the action still sees its previous values, which are the same ones when it came
            // through RunAction.
            action.ActionID = actionID;
            LastActionID = actionID;
            action.CommandName = cmd;
            _LastCommand = cmd;
            
            // The action may preload the command line with its default keyboard input.
            UserInput = action.DefaultKeyboardInput;
            // after _LastCommand is assigned and after ActionList.Add is exectuted
            Caption = action.Caption;
            // AccuDraw is reset and shown only for actions that support it.
            if ( action.CanDoAccuDraw)
            {
                AccuDraw.Reset();
                AccuDraw.Showing = true; 
            }
            InvalidateAll();
            OnActionChange();

        }

        /// <summary>
        /// Ends the top action, optionally replacing it with its chained action, and resumes
        /// whatever is then on top. It does nothing while Clear is running, with no focused
        /// control, or with an empty stack.
        /// </summary>
        public void Pop()
        {
            if (_Clearing ||
                FocusedMapControl == null)
                return;

            int index = ActionList.Count - 1;

            if (index < 0 )
                return;

            Action curAction = ActionList[index];

            curAction.Finishing = true;

            AccuSnap.VertexSnapList.Clear();           
            AccuSnap.EraseFromScreen();
            AccuSnap.OverrideOsnap = false;

            // InfoForPrevious is read before the action is killed; later it is passed as a command
            // to the action that becomes current.
            string caption = curAction.InfoForPrevious;
            AccuDraw.Showing = false;
            Action chainedTo = curAction.ChainedTo;
            // A chained action is initialized and appended before the finished one is removed.
            // With [A, B] and B chained to C, index is 1: the add gives [A, B, C] and RemoveAt(1)
            // gives [A, C], so C becomes current.
            if (chainedTo != null)
            {
                chainedTo.Commander = this;
                chainedTo.OnInitialize();
                chainedTo.ActionID = curAction.ActionID;
                ActionList.Add(chainedTo);
            }
            if (index >= 0 && index < ActionList.Count)
                ActionList.RemoveAt(index);
            // After removal, so AfterCommand handlers called from KillAction already see the new
            // top of the stack.
            KillAction(ref curAction);

            // Cursors.Cross is used here when the new current action does not draw its own cursor.
            if ((CurrentAction.MouseDrawElements & MouseDrawElements.Cursor) != 0)
                CursorAll(CurrentAction.Cursor);
            else
                CursorAll(Cursors.Cross);

            // Non-empty InfoForPrevious is run as a command by the action now on top; the
            // processed result is not used.
            if (caption != null && caption.Length > 0)
            {
                bool processed = false;
                CurrentAction.OnActionDoCommand(caption, ref processed);
            }

            // Pairs with the DoSuspendOperation in Push for the action that was pushed over.
            CurrentAction.DoContinueOperation();

            // Back to the default action: the command line and caption return to the idle prompt.
            if (ActionList.Count == 0)
            {
                UserInput = string.Empty;
                Caption = Strings.Commander_Command;
            }
            // A snap marker left from the previous action is erased if the new current action does
            // not use object snap.
            if (AccuSnap.IsSnappedNow() && !CurrentAction.CanDoOsnap)
                AccuSnap.EraseFromScreen();
            // Each action decides for itself whether AccuDraw shows; temporary graphics are
            // cleared and every control repaints.
            AccuDraw.Showing = CurrentAction.CanDoAccuDraw;
            ClearRubberListAll();
            RefreshAll();
            OnActionChange();
        }

        /// <summary>
        /// An empty ID is passed through to the shortcut, veto and execution steps.
        /// </summary>
        public void DoCommand( string command )
        {
            DoCommand( command, string.Empty);
        }

        /// <summary>
        /// Resolves a typed command and runs it. Failures inside are reported through
        /// Globals.Preferences, and any exception clears the action stack.
        /// </summary>
        public void DoCommand(string command, string actionID)
        {
            // Commands need a focused control with a data source that has at least one layer;
            // otherwise the call is silently ignored.
            if (FocusedMapControl == null ||
                FocusedMapControl.DataSource == null)
                return;

            // An empty command repeats LastCommand; when there is none, nothing happens.
            string cmd = (command != null && command.Length > 0) ? command : LastCommand;
            if (cmd == null || cmd.Length == 0)
                return;

            if (FocusedMapControl.DataSource.Layers.Count == 0)
                return;

            try
            {
                string s;
                // Default text reported when the command is vetoed without a message or cannot be
                // executed.
                string resultMessage = Strings.Commander_Unknown;
                bool processed;
                bool executed = true;

                // Every entry is checked without stopping, and cmd is updated inside the loop, so
                // a later entry can match the already-replaced text. With ["L = LINE"], input "l"
                // becomes "LINE"; with ["A = B", "B = C"], input "a" becomes "C".
                if (ShortCuts.Count > 0)
                {
                    string separator = " = ";
                    for (int i = 0; i < ShortCuts.Count; i++)
                    {
                        string line = ShortCuts[i];
                        int index = line.IndexOf(separator);
                        if (index >= 0)
                        {
                            string key = line.Substring(0, index);
                            // Keys compare case-insensitively; an entry whose replacement is empty
                            // leaves the command unchanged.
                            if (String.Compare(key, cmd, true) == 0)
                            {
                                s = line.Substring(index + separator.Length);
                                if (s.Length > 0)
                                    cmd = s;
                            }
                        }
                    }
                }

                // processed is preset to true, so a handler cancels only by setting Accept to
                // false; then the command line is cleared and the message box shows either the
                // handler's text or the default unknown-command text.
                if( OnIsBeforeCommand())
                {
                    processed = true;
                    OnBeforeCommand( cmd, actionID, ref resultMessage, ref processed );
                    if( !processed )
                    {
                        UserInput = string.Empty;
                        if (resultMessage != null && resultMessage.Length > 0)
                           MessageBox.Show(resultMessage);
                        return;
                    }
                }

                // Runs after the veto, so BeforeCommand handlers see the text before this rewrite.
                OnShortCut(ref cmd);

                // Commands CommandExecutorDef recognizes run through it; any other command goes to
                // ExecCommand handlers.
                if (CommandExecutorDef.QueryCanExecute(cmd))
                {
                    executed = CommandExecutorDef.Execute(this, cmd, actionID);
                }
                else
                {
                    // Starts false so that, with no ExecCommand handler, the command counts as not
                    // executed.
                    executed = false;
                    OnExecCommand(cmd, actionID, ref executed);
                }

                // A command that did not run is reported with resultMessage and leaves the command
                // line empty; an empty cmd, for example blanked by a ShortCut handler, also clears
                // it.
                if (!executed)
                    Globals.Preferences.OnGeneralError(resultMessage, false);
                if (!executed || cmd.Length == 0)
                    UserInput = string.Empty;
            }
            catch (Exception ex)
            {
                // An exception ends every running action before the error is reported.
                Clear();
                Globals.Preferences.OnGeneralError(ex, false);
            }
        }

        /// <summary>
        /// True whenever an action other than the default is current, that is, whenever ActionList
        /// is non-empty.
        /// </summary>
        public bool IsBusy()
        {            
            return CurrentAction != _DefaultAction;            
        }

        /// <summary>
        /// Null or empty captions fall back to the generic command prompt.
        /// </summary>
        public void CaptionChange( string value)
        {
            Caption = String.IsNullOrEmpty(value) ? Strings.Commander_Command : value;
        }

        /// <summary>
        /// True if any snapping source could move the point: guides, grid, an active AccuSnap, or
        /// AccuDraw axis, unrotated or delta locks. The AccuDraw conditions count only while
        /// AccuDraw is shown.
        /// </summary>
        public bool IsSnapped()
        {
            BaseMapControl mpc = this.FocusedMapControl;
            return Globals.Preferences.SnapToGuides ||
                   Globals.Preferences.GridInfo.SnapToGrid ||
                   AccuSnap.IsSnappedNow() ||
                   (AccuDraw.Showing &&
                      (AccuDraw.SnapToAxis ||
                       AccuDraw.SnapUnRotated ||
                       AccuDraw.DeltaXLocked ||
                       AccuDraw.DeltaYLocked));
        }

        /// <summary>
        /// ID of the action on top of the stack, or of the default action when the stack is empty.
        /// </summary>
        public string CurrentActionID()
        {
            return CurrentAction.ActionID;
        }

        public PointReal GetSnappedPoint()
        {
            return GetSnappedPoint(CurrentPoint);
        }

        /// <summary>
        /// Applies snapping in a fixed order: AccuSnap, then grid and guides, then AccuDraw
        /// constraints applied to that result. PerpendFound and PerpendFrom record whether and from
        /// where a constraint projection was made.
        /// </summary>
        public PointReal GetSnappedPoint(PointReal current)
        {
            // Reset on every call so a projection from an earlier call is not reported for this
            // one.
            AccuDraw.PerpendFound = false;
            // With both deltas locked, AccuDraw alone decides the point and the other snaps are
            // skipped.
            if (AccuDraw.Enabled &&
                AccuDraw.Showing &&
                AccuDraw.DeltaXLocked &&
                AccuDraw.DeltaYLocked)
            {
                return AccuDraw.GetSnappedPoint();
            }

            double angle;
            double width;

            PointReal point1;
            PointReal point2;
            MatrixReal transform;

            PointReal result = current;
            bool accudrawSnapped = false;
            bool gridSnapped = false;

            // A focused AccuSnap wins outright; a vertex snap is next; otherwise grid and guides
            // are tried.
            if (AccuSnap.IsSnappedNow() && AccuSnap.CurrentSnapInfo.Picture == GlobalResources.AccuSnapPicFocused)
                result = AccuSnap.CurrentSnapInfo.SnapPoint;
            else
            {
                if (AccuSnap.IsSnappedNow() && !AccuSnap.CurrentSnapInfo.VertexSnapPoint.IsInvalid())
                    result = AccuSnap.CurrentSnapInfo.VertexSnapPoint;
                else
                {
                    // accudrawSnapped here only marks that the point came from the grid-or-guide
                    // stage, while gridSnapped records whether that stage actually moved it.
                    result = SnapPointToGridOrGuides(current, out gridSnapped);
                    accudrawSnapped = true;
                }
            }

            // AccuDraw then constrains the point only when it is shown.
            if (AccuDraw.Showing)
            {
                // The constraint applies only when an earlier stage moved the point and exactly
                // one kind of lock is active; both deltas locked was handled at the top.
                if (!Globals.EqualPoint2D(result, current) && // Snapped in OSNAP
                    (AccuDraw.DeltaXLocked || AccuDraw.DeltaYLocked))
                {
                    point1 = AccuDraw.AccuOrigin;


                    // Rectangular frame: a line is built through the locked coordinate in the
                    // unrotated frame, rotated by Rotangle about the origin, and the point is
                    // projected onto it. With origin (0,0), DeltaX locked at 5 and Rotangle 0, the
                    // line is x = 5, so (7,3) becomes (5,3).
                    if (AccuDraw.FrameStyle == FrameStyle.Rectangular)
                    {
                        if (AccuDraw.DeltaXLocked)
                        {
                            point1.X += AccuDraw.DeltaX;
                            point2 = point1;
                            point2.Y += FocusedMapControl.Grapher.DistToRealY(AccuDraw.Width);
                        }
                        else
                        {
                            point1.Y += AccuDraw.DeltaY;
                            point2 = point1;
                            point2.X += FocusedMapControl.Grapher.DistToRealX(AccuDraw.Width);
                        }
                        // Rotating both line ends keeps the locked offset measured along
                        // AccuDraw's own axes rather than the map axes.
                        transform = Globals.Rotate2D(AccuDraw.Rotangle, AccuDraw.AccuOrigin);
                        point1 = Globals.TransformPoint2D(point1, transform);
                        point2 = Globals.TransformPoint2D(point2, transform);
                        AccuDraw.PerpendFound = true;
                        AccuDraw.PerpendFrom = result;
                        result = Globals.Perpend(result, point1, point2);
                    }
                    else
                    {
                        // Polar frame: a locked distance keeps the direction from the origin and
                        // fixes the radius. With origin (0,0), Distance 10 and point (3,4), the
                        // result is (6,8).
                        if (AccuDraw.DistanceLocked)
                        {
                            AccuDraw.PerpendFound = true;
                            AccuDraw.PerpendFrom = result;
                            angle = Globals.Angle2D(AccuDraw.AccuOrigin, result);
                            result.X = AccuDraw.AccuOrigin.X + (Math.Cos(angle) * AccuDraw.Distance);
                            result.Y = AccuDraw.AccuOrigin.Y + (Math.Sin(angle) * AccuDraw.Distance);

                        }
                        else
                        if (AccuDraw.AngleLocked)
                        {
                            // A locked angle projects the point onto the ray from the origin at
                            // Rotangle plus Angle; the ray length comes from AccuDraw.Width
                            // converted with DistToRealY.
                            AccuDraw.PerpendFound = true;
                            AccuDraw.PerpendFrom = result;
                            width = FocusedMapControl.Grapher.DistToRealY(AccuDraw.Width);
                            angle = AccuDraw.Rotangle + AccuDraw.Angle;
                            point1 = AccuDraw.AccuOrigin;
                            point2 = new PointReal(AccuDraw.AccuOrigin.X + (width * Math.Cos(angle)),
                                                   AccuDraw.AccuOrigin.Y + (width * Math.Sin(angle)));
                            result = Globals.Perpend(result, point1, point2);

                        }
                    }
                }
                // "AccuDraw guides"
                else if (AccuDraw.SnapToAxis)
                {
                    // Axis snapping applies when no earlier stage moved the point, or when it came
                    // from the grid-or-guide stage without snapping there.
                    if (Globals.EqualPoint2D(result, current) ||
                        (accudrawSnapped && !gridSnapped))
                        result = AccuDraw.GetSnappedPoint();
                }
            }//AccuDraw.Showing
            
            return result;

        }

        /// <summary>
        /// Feeds a world point to the current action as a synthetic left click by replaying move,
        /// down and up. Because MapControl_MouseDown ignores presses while the command line holds
        /// text, UserInput must be empty for the point to register.
        /// </summary>
        public void AddPointToCurrentAction(PointReal P)
        {
            if (FocusedMapControl == null)
                return;
            // Screen coordinates are zero; only the world coordinates carry the point.
            MouseEventArgs2D args =
                new MouseEventArgs2D(
                    MouseButtons.Left, 1, 0, 0, 0, P.X, P.Y);
            // The move first lets snapping and the action update for the new position before the
            // press.
            MapControl_MouseMove(this, args);
            MapControl_MouseDown(this, args);
            MapControl_MouseUp(this, args);

        }

        /// <summary>
        /// Adds a point offset from the current action's last click; nothing happens before the
        /// first click.
        /// </summary>
        public void AddRelativePointToCurrentAction(PointReal P)
        {
            if (CurrentAction.LastClicked != PointReal.Invalid)
            {
                double dx = P.X;
                double dy = P.Y;
                BaseMapControl mpc = this.FocusedMapControl;
                // Both offsets go through the data source's OnRevertDistance before being added to
                // the last click.
                mpc.DataSource.OnRevertDistance(ref dx);
                mpc.DataSource.OnRevertDistance(ref dy);
                AddPointToCurrentAction(
                    new PointReal(CurrentAction.LastClicked.X + dx,
                                  CurrentAction.LastClicked.Y + dy));
            }
        }

        /// <summary>
        /// Polar offset from the last click, with Angle in degrees measured from +X. With Dist 10
        /// and Angle 90, dx is about 0 and dy is 10.
        /// </summary>
        public void AddRelativeAngleToCurrentAction(double Dist, double Angle)
        {
            if (CurrentAction.LastClicked != PointReal.Invalid)
            {

                double XAng = Angle * Globals.DegToRad;
                double dx = Dist * Math.Cos(XAng);
                double dy = Dist * Math.Sin(XAng);
                AddPointToCurrentAction(
                    new PointReal(CurrentAction.LastClicked.X + dx,
                                  CurrentAction.LastClicked.Y + dy));
            }
        }

        /// <summary>
        /// Points are added in list order, each through a full synthetic click; elements must be
        /// PointReal.
        /// </summary>
        public void AddPointListToCurrentAction(Vector P)
        {
            for (int i = 0; i < P.Count; i++)
                AddPointToCurrentAction(((PointReal)P[i]));
        }

        /// <summary>
        /// Snaps X and Y independently. Guides are tried first and the grid then handles whichever
        /// coordinate no guide caught; isSnapped reports whether either step moved a coordinate.
        /// </summary>
        private PointReal SnapPointToGridOrGuides(PointReal value,
            out bool isSnapped)
        {
            double X;
            double Y;
            PointReal P;

            bool HSnapped = false;
            bool VSnapped = false;

            PointReal result = value;
            isSnapped = false;

            BaseMapControl mpc = this.FocusedMapControl;
            // Guides outside the visible window are skipped, so off-screen guides never capture
            // the point.
            RectReal visWin = mpc.Grapher.CurrentParams.VisualWindow;

            if (Globals.Preferences.SnapToGuides)
            {
               
                // The pixel aperture becomes a world-unit tolerance at the current zoom.
                PointReal tolerance = new PointReal(
                    mpc.Grapher.DistToRealX(GuideSnapAperture.X),
                    mpc.Grapher.DistToRealY(GuideSnapAperture.Y));

                // The first vertical guide within tolerance wins and only X changes. Because the
                // box is centred at value.Y, only the X distance matters: with tolerance 5, a
                // guide at X = 100 catches X = 103 and moves it to 100.
                for (int i = 0; i < mpc.DataSource.VerticalGuides.Count; i++)
                {
                    X = mpc.DataSource.VerticalGuides[i];
                    if (X < visWin.Emin.X || X > visWin.Emax.X)
                        continue;
                    P = new PointReal(X, value.Y);
                    RectReal b = Globals.Rect2D(P.X - tolerance.X, P.Y - tolerance.Y,
                                           P.X + tolerance.X, P.Y + tolerance.Y);

                    if (Globals.IsPointInBox2D(value, b))
                    {
                        result.X = X;
                        HSnapped = true;
                        isSnapped = true;
                        // Stopping at the first hit means guide order decides between overlapping
                        // guides.
                        break;
                    }
                }

                // Horizontal guides work the same way on Y.
                for (int i = 0; i < mpc.DataSource.HorizontalGuides.Count; i++)
                {
                    Y = mpc.DataSource.HorizontalGuides[i];
                    if (Y < visWin.Emin.Y || Y > visWin.Emax.Y)
                        continue;
                    P = new PointReal(value.X, Y);
                    RectReal b = Globals.Rect2D(P.X - tolerance.X, P.Y - tolerance.Y,
                                           P.X + tolerance.X, P.Y + tolerance.Y);

                    if (Globals.IsPointInBox2D(value, b))
                    {
                        result.Y = Y;
                        VSnapped = true;
                        isSnapped = true;
                        break;
                    }
                }
            }

            // Grid snapping fills in only the axes the guides left unsnapped.
            if (Globals.Preferences.GridInfo.SnapToGrid)
            {
                if (!HSnapped || !VSnapped)
                {
                    // The grid spacing is converted to pixels; below 8 pixels in either direction
                    // the grid does not snap, so a dense grid at small scale leaves the point
                    // alone.
                    int sepx = (int)Math.Abs(mpc.Grapher.RealToDistX(mpc.DataSource.GridSeparation.X));
                    int sepy = (int)Math.Abs(mpc.Grapher.RealToDistY(mpc.DataSource.GridSeparation.Y));
                    if (sepx >= 8 && sepy >= 8)
                    {
                        if (!HSnapped)
                        {
                            // The offset is removed before rounding to the snap step and added
                            // back after. For example, with snap 10, offset 2 and x 17, the result is 20+2 = 22.
                            result.X = Math.Round((value.X - mpc.DataSource.GridOffset.X) / mpc.DataSource.GridSnap.X) * mpc.DataSource.GridSnap.X + mpc.DataSource.GridOffset.X;
                            isSnapped = true;
                        }
                        if (!VSnapped)
                        {
                            // Math.Round's default rounding sends exact halves to the even
                            // neighbour, so a quotient of 2.5 rounds to 2 and 3.5 to 4.
                            result.Y = Math.Round((value.Y - mpc.DataSource.GridOffset.Y) / mpc.DataSource.GridSnap.Y) * mpc.DataSource.GridSnap.Y + mpc.DataSource.GridOffset.Y;
                            isSnapped = true;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Empties the temporary rubber-band graphics of every registered control.
        /// </summary>
        public void ClearRubberListAll()
        {
            for (int i = 0; i < MapControls.Count; i++)
            {
                MapControls[i].MapControl.GraphicMaster.ClearRubberList();
            }
        }

        /// <summary>
        /// Calls ClearAlwaysList on each control directly, while the tagged overload goes through
        /// GraphicMaster.
        /// </summary>
        public void ClearAlwaysListAll()
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.ClearAlwaysList();
        }

        /// <summary>
        /// Passes the tag to each control's GraphicMaster.ClearAlwaysList.
        /// </summary>
        public void ClearAlwaysListAll(int tag)
        {
            for (int i = 0; i < MapControls.Count; i++)
            {
                MapControls[i].MapControl.GraphicMaster.ClearAlwaysList( tag );
            }
        }

        /// <summary>
        /// Every registered control gets the same cursor; with no controls registered this does
        /// nothing.
        /// </summary>
        public void CursorAll( Cursor value )
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.Cursor = value;
        }

        /// <summary>
        /// Each control adds the same shape, so the rubber-band graphic shows in every view at
        /// once.
        /// </summary>
        public void Add2RubberListAll(BaseShape shape, bool showDisabledControlPoints, bool forceShowControlPoints, bool showTransformPoints)
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.GraphicMaster.Add2RubberList(shape, showDisabledControlPoints, forceShowControlPoints, showTransformPoints);
        }

        public void Add2RubberListAll(ShapeList list, bool showDisabledControlPoints, bool forceShowControlPoints, bool showTransformPoints)
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.GraphicMaster.Add2RubberList(list, showDisabledControlPoints, forceShowControlPoints, showTransformPoints);
        }

        public void Add2RubberListAll(BaseShape shape)
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.GraphicMaster.Add2RubberList(shape);
        }

        public void Add2RubberListAll(RubberItem item)
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.GraphicMaster.Add2RubberList(item);
        }

        public void Add2RubberListAll(DisplaySelection selection)
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.GraphicMaster.Add2RubberList(selection);
        }

        public void Add2RubberListAll(DisplayImage item)
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.GraphicMaster.Add2RubberList(item);
        }

        public void Add2RubberListAll(LayerOidPair item)
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.GraphicMaster.Add2RubberList(item);
        }

        public void Add2RubberListAll(ShapeList list)
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.GraphicMaster.Add2RubberList(list);
        }

        public void Add2AlwaysDisplayListAll(BaseShape shape)
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.GraphicMaster.Add2AlwaysDisplayList(shape);
        }

        /// <summary>
        /// Requests a repaint on every control through Invalidate; the Refresh, Update and Repaint
        /// variants below differ only in which control method they call.
        /// </summary>
        public void InvalidateAll()
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.Invalidate();
        }

        /// <summary>
        /// Each control decides for itself through InvalidateIfRubberList whether to invalidate.
        /// </summary>
        public void InvalidateIfRubberListAll()
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.InvalidateIfRubberList();
        }

        public void RefreshIfRubberListAll()
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.RefreshIfRubberList();
                
        }

        public void RefreshAll()
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.Refresh();
        }

        public void UpdateAll()
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.Update();
        }

        /// <summary>
        /// The useThread flag is passed to every control; the overload without arguments passes
        /// false.
        /// </summary>
        public void ZoomToExtensionAll(bool useThread)
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.ZoomToExtension(useThread);
        }

        public void ZoomToExtensionAll( )
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.ZoomToExtension(false);
        }

        public void RepaintAll()
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.Repaint();
        }

        public void RepaintAll(bool useThread)
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.Repaint(useThread);
        }

        /// <summary>
        /// Cancels the asynchronous repaint of every control.
        /// </summary>
        public void RepaintAsyncCancelAll()
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.RepaintAsyncCancel();
        }

        public void RegenDrawingAll()
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.RegenDrawing();
        }

        public void RepaintRectAll( RectReal Value, bool useThread)
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.RepaintRect(Value, useThread);
        }

        /// <summary>
        /// Sets the same world window on every control.
        /// </summary>
        public void SetViewToAll(double AXmin, double AYmin, double AXmax, double AYmax)
        {
            for (int i = 0; i < MapControls.Count; i++)
                MapControls[i].MapControl.GraphicMaster.SetViewTo( AXmin, AYmin, AXmax, AYmax);
        }

        /// <summary>
        /// Exposes Component.DesignMode to callers outside the component.
        /// </summary>
        public bool IsInDesignMode()
        {
            return DesignMode;
        }

        /// <summary>
        /// Drops every entry that refers to the disposed control; the loop runs backwards so
        /// RemoveAt does not skip the following entry.
        /// </summary>
        public void MapControlDisposed(object sender, EventArgs e)
        {
            if (MapControls == null)
                return;

            for (int i = MapControls.Count - 1; i >= 0; i--)
            {
                MapControlItem item = MapControls[i];
                if (sender == item.MapControl)
                {
                    MapControls.RemoveAt(i);
                }
            }
            // With no controls left, the action stack is cleared, since Push and Pop do nothing
            // without a focused control.
            if (MapControls.Count == 0)
                Clear();
        }
    }
}
