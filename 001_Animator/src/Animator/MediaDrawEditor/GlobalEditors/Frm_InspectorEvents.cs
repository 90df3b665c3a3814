/*
 * Lets a user view, add, edit, reorder and remove the ordered list of events attached to one shape
 * of a drawing layer, or to a bare event list passed in. The working list lives in m_events:
 * SetRow loads it from the layer row through AnimatorTrackItem.LoadShapeEvents, and SaveShowEvents
 * writes it back through SaveShapeEvents, which FinalizeEdit calls when the form closes. The first
 * EnterDialog overload opens on a known shape or list and either edits one event at once or shows
 * the form modally. The second runs the shape-click action and shows the form modelessly, so each
 * click on a shape saves the current list and loads the clicked shape's list. Menu items build an
 * event for the current layer and row and pass it through the shared event editor before appending
 * it. m_finalized stops the click action's Finalized callback from closing the form a second time.
 */
#pragma warning disable 1591

namespace Animator.MediaDrawEditor.GlobalEditors
{
    /// <summary>
    /// The two EnterDialog overloads are the entry points; the Layer and Oid properties only read
    /// or write the backing fields and do not reload the event list or the title.
    /// </summary>
    public class Frm_InspectorEvents : DevExpress.XtraEditors.XtraForm
    {
        #region Fields

        /// <summary>
        /// Layer whose current shape is being edited. When it is null, SetLayer clears the events
        /// and disables the event controls. It is also null in bare-list mode, where nothing is
        /// ever written back to a layer.
        /// </summary>
        private Lorbefen.MediaGis.Core.Layer m_layer;
        /// <summary>
        /// Row id of the edited shape inside m_layer, set by SetRow and used by every menu handler
        /// to build new events and by SaveShowEvents to position the layer. It is -1 in bare-list
        /// mode.
        /// </summary>
        private int m_oid;
        /// <summary>
        /// Row count of m_layer, taken in SetLayer when a non-null layer is set.
        /// </summary>
        private int m_countShapes;
        /// <summary>
        /// Set by FinalizeEdit and checked by m_actionRedShape_Finalized. Once it is true, the
        /// action ending no longer closes the form.
        /// </summary>
        private bool m_finalized;
        /// <summary>
        /// Working event list. ShowEvents rebuilds the list box from it in the same order, so a
        /// list box index is also an index into this list; Swap, RemoveAt and EditSelectedEvent
        /// rely on that. Null means there is nothing to show or save. In bare-list mode this is the
        /// caller's own list object, so changes land in it directly.
        /// </summary>
        private System.Collections.Generic.List<VideoTimeline.MediaDraw.EventsDef.EventBase> m_events;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shape-click action shared with the drawing editor. Its TrackedShapeClick event runs
        /// DrawEditor_ShapeClick and its Finalized event runs m_actionRedShape_Finalized.
        /// EnterDialog gives it a commander and FinalizeEdit clears that commander. It is also the
        /// first argument to DialogHelpers.EditEvent.
        /// </summary>
        private Lorbefen.MediaGis.WinForms.Actions.ShapeClickAction m_actionRedShape;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Close;
        private DevExpress.Utils.ImageCollection imageCollection_Events;
        private DevExpress.XtraEditors.ImageListBoxControl listBoxControl_Events;
        private DevExpress.Utils.ToolTipController toolTipController_Events;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remove;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Edit;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Down;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Up;
        private DevExpress.XtraBars.BarManager barManager_Events;
        private DevExpress.XtraBars.Bar bar_MainMenu;
        private DevExpress.XtraBars.BarSubItem barSubItem_Basic;
        private DevExpress.XtraBars.BarSubItem barSubItem_Camera;
        private DevExpress.XtraBars.BarSubItem barSubItem_Effects;
        private DevExpress.XtraBars.BarSubItem barSubItem_Particles;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Move;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Scale;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Rotate;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MoveToLocation;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ChangeSizeByGuides;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Show;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Hide;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Animate;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PlaySound;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ChangeProperty;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_BringToFront;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SendToBack;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_TypewriterText;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MoveToLayer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ShowLayer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_HideLayer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Clip;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_GotoPage;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_WebLink;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Zoom;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ImageFilterPropertyValue;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PixelateAreaGuide;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_BlurAreaGuide;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_WaterDrops;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Sphere;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Water;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ImagePixelate;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ImageGaussianBlur;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ImageMotionBlur;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ImageJitter;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_JsParticles;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_CustomParticles;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ExplodeImage;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ParticleSnow;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ParticleFireworks;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ParticleFountain;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ParticleSpark;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ParticleStarField;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ParticleTweenToZone;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ImplodeImage;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Events;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Edit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remove;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Close;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Buttons;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Close;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Up;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rank;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Down;

        #endregion Fields

        /// <summary>
        /// Constructor לטופס עריכת מאפייני אירועי מדיה
        /// </summary>
        public Frm_InspectorEvents()
        {
            InitializeComponent();
        }

        #region Public Properties

        /// <summary>
        /// Setting this only replaces the field. Unlike SetActiveShape, it does not call SetLayer
        /// or SetRow, so m_events, the list box and the title keep showing the previous shape.
        /// </summary>
        public Lorbefen.MediaGis.Core.Layer Layer
        {
            get
            {
                return m_layer;
            }
            set
            {
                m_layer = value;
            }
        }

        /// <summary>
        /// Setting this only replaces the row id. The next SaveShowEvents writes m_events to
        /// whatever row the new value names.
        /// </summary>
        public int Oid
        {
            get
            {
                return m_oid;
            }
            set
            {
                m_oid = value;
            }
        }

        #endregion Public Properties

        /// <summary>
        /// Adds the WS_CHILD window style to whatever the base form requests, so the form is
        /// created as a child window rather than a top-level window.
        /// Only on Windows: Mono's X11 driver puts a child window with no parent handle into a
        /// hidden window, where the modal form would never show.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams lCP = base.CreateParams;
                if (System.Environment.OSVersion.Platform != System.PlatformID.Unix)
                    lCP.Style |= (int)0x40000000; //WS_CHILD;
                return lCP;
            }
        }

        /// <summary>
        /// Disables a fixed set of menu items: the ordering, filter, area-guide, path,
        /// image-effect, tween-to-zone, page and link events. Both EnterDialog overloads call it
        /// first, and nothing in this form enables these items again.
        /// </summary>
        private void SetGuiGotoEvents()
        {
            barButtonItem_BringToFront.Enabled = false;
            barButtonItem_SendToBack.Enabled = false;
            barButtonItem_ImageFilterPropertyValue.Enabled = false;
            barButtonItem_PixelateAreaGuide.Enabled = false;
            barButtonItem_BlurAreaGuide.Enabled = false;
            barButtonItem_WaterDrops.Enabled = false;
            barButtonItem_Sphere.Enabled = false;
            barButtonItem_Water.Enabled = false;
            barButtonItem_ImagePixelate.Enabled = false;
            barButtonItem_ImageGaussianBlur.Enabled = false;
            barButtonItem_ImageMotionBlur.Enabled = false;
            barButtonItem_ImageJitter.Enabled = false;
            barButtonItem_ParticleTweenToZone.Enabled = false;
            barButtonItem_GotoPage.Enabled = false;
            barButtonItem_WebLink.Enabled = false;
            barButtonItem_ImplodeImage.Enabled = false;
        }

        #region Public Methods

        /// <summary>
        /// Preconditions: aCommander must be non-null whenever aLayer is non-null. With a layer,
        /// SetActiveShape loads the shape's events. With no layer but a list, the form works on
        /// that list alone. If both are null, m_events keeps its previous value, which is null on
        /// first use, and the method returns without showing anything.
        /// </summary>
        public void EnterDialog(Lorbefen.MediaGis.WinForms.Commander aCommander, Lorbefen.MediaGis.Core.Layer aLayer, int aOid, System.Collections.Generic.List<VideoTimeline.MediaDraw.EventsDef.EventBase> aEvents, int aEventIndex)
        {
            SetGuiGotoEvents();
            barButtonItem_GotoPage.Enabled = false;
            barButtonItem_WebLink.Enabled = false;
            //--------------------------------------------------
            
            if(Licensing.EditorSession.Host != null)
                Licensing.DialogHelpers.CenterFormOnOwner(Licensing.EditorSession.Host.Form, this);

            Lorbefen.MediaGis.Core.BaseShape lShape = null;
            if (aLayer != null)
            {
                aCommander.Clear();
                m_actionRedShape.Commander = aCommander;
                m_actionRedShape.MouseDrawElements = Lorbefen.MediaGis.Core.MouseDrawElements.Both;

                lShape = aLayer.LoadShape(aOid);
                // Through SetLayer and SetRow, this sets m_layer and m_oid and loads m_events from
                // the row, unless the row is marked deleted.
                SetActiveShape(aLayer, aOid, lShape);
            }
            else if (aLayer == null && aEvents != null)
            {
                // Bare-list mode. Because m_layer is null, SaveShowEvents writes nothing, and the
                // caller sees the edits only through the list object it passed in.
                m_layer = null;
                m_oid = -1;
                m_events = aEvents;
                ShowEvents();
            }

            // Clears the list box first, so an early return leaves it empty rather than showing
            // stale items.
            listBoxControl_Events.Items.Clear();
            // Reached when neither a loadable shape nor a list was given. The form is not shown.
            if (m_events == null)
                return;

            if (m_layer != null)
                lShape = m_layer.LoadShape(m_oid);
            ShowEvents();

            // Direct-edit path. For example, with five events and aEventIndex 2, the third item is
            // selected and its editor opens. FinalizeEdit then saves and returns without the form
            // ever being shown. An index past the end is not checked here.
            if (aEventIndex >= 0)
            {
                listBoxControl_Events.SelectedIndex = aEventIndex;
                EditSelectedEvent();
                FinalizeEdit();
                return;
            }
            
            // Modal show. Closing it by any route raises FormClosing, which runs FinalizeEdit
            // before this call returns.
            ShowDialog();
        }

        /// <summary>
        /// Writes the events back to the layer and repaints the editor. It then sets m_finalized
        /// before clearing the commander, so the click action's Finalized callback does not try to
        /// close the form a second time. Without an EditorSession.Host there is no editor to repaint,
        /// and a bare event list (no layer) never attached a commander to clear.
        /// </summary>
        private void FinalizeEdit()
        {
            // Saving comes before the repaint and before the commander is cleared, so the editor
            // is repainted after the events are written back to the row.
            SaveShowEvents();
            if (Licensing.EditorSession.Host != null)
                Licensing.EditorSession.Host.DrawEditorControl.Repaint(false);

            m_finalized = true;
            if (m_actionRedShape.Commander != null)
                m_actionRedShape.Commander.Clear();
        }

        /// <summary>
        /// Modeless entry. aCommander must be non-null because it is cleared unconditionally. After
        /// SetLayer only the layer is known: no row is loaded and m_events stays as it was until
        /// the first shape click reaches DrawEditor_ShapeClick.
        /// </summary>
        public void EnterDialog(System.Windows.Forms.Form parent, Lorbefen.MediaGis.WinForms.Commander aCommander, Lorbefen.MediaGis.Core.Layer aLayer, string aSearchLayerName)
        {
            SetGuiGotoEvents();
            //--------------------------------------------------

            Licensing.DialogHelpers.CenterFormOnOwner(parent, this);
            aCommander.Clear();

            m_actionRedShape.Commander = aCommander;
            m_actionRedShape.MouseDrawElements = Lorbefen.MediaGis.Core.MouseDrawElements.Both;
                
            m_actionRedShape.SearchLayerName = aSearchLayerName;
            // A null layer here clears the list, resets the title and disables the event controls
            // until a shape is clicked.
            SetLayer(aLayer);
                                    
            // Run is called only after the commander and search layer name are assigned. From then
            // on, clicks arrive through DrawEditor_ShapeClick.
            m_actionRedShape.Run();
            if (parent != null)
            {
                Owner = parent;
            }

            // Show returns at once, unlike ShowDialog in the other overload. Saving then happens
            // on each shape click and when the form closes.
            Show();
        }

        #endregion Public Methods

        #region Private Instance Methods

        /// <summary>
        /// Rebuilds the list box from m_events with one item per event, using its Description and
        /// image index -1, so no icon is shown. Clearing the items drops the selection, so callers
        /// that need it (AddEvent, EditSelectedEvent, Up and Down) set SelectedIndex again
        /// afterwards.
        /// </summary>
        private void ShowEvents()
        {
            listBoxControl_Events.Items.Clear();
            
            if (m_events == null)
                return;

            var lStringBuilder = new System.Text.StringBuilder();
            foreach (var lEventBase in m_events)
            {
                // Reset to zero length on each pass so one builder is reused for every item.
                lStringBuilder.Length = 0;
                lStringBuilder.Append(lEventBase.Description);
                listBoxControl_Events.Items.Add(lStringBuilder.ToString(), -1);
            }            
        }

        /// <summary>
        /// בדיקה האם ניתן לעדכן את ממשק המשתמש במאפייני האירוע
        /// </summary>
        /// <param name="aEventBase"></param>
        /// <returns></returns>
        private bool IsEventOk(VideoTimeline.MediaDraw.EventsDef.EventBase aEventBase)
        {
            // The result comes straight from DialogHelpers.EditEvent, which is given the click
            // action and the event. AddEvent treats false as a cancel and does not append the
            // event.
            return Licensing.DialogHelpers.EditEvent(m_actionRedShape, aEventBase);            
        }

        /// <summary>
        /// Requires m_events to be non-null, while the menu handlers check only m_layer. The new
        /// event goes to the end of the list and is selected there. For example, with three events
        /// it lands at index 3, which equals Items.Count-1 after the rebuild.
        /// </summary>
        private void AddEvent(VideoTimeline.MediaDraw.EventsDef.EventBase aEventBase)
        {
            if(!IsEventOk(aEventBase))
                return;
                
            m_events.Add(aEventBase);
            ShowEvents();
            listBoxControl_Events.SelectedIndex = listBoxControl_Events.Items.Count-1;
        }

		/// <summary>
		/// For a non-null layer this only stores it and caches its row count. The events are not
		/// loaded until SetRow picks a row. For a null layer it empties the list and returns to the
		/// no-shape state.
		/// </summary>
		private void SetLayer(Lorbefen.MediaGis.Core.Layer aLayer)
		{
			m_layer = aLayer;
            if (m_layer == null)
            {
                m_events = null;
                ShowEvents();
                
                // Restores the same default title that InitializeComponent sets.
                Text = "עריכת אירועים";
                EnableEventControls(false);
                return;                
            }

			// Reached only when aLayer is non-null, so GetRowCount is not called on null.
			m_countShapes = aLayer.GetRowCount();
		}

		/// <summary>
		/// Loads the events of one row. The row must exist in the layer, because the shape's type
		/// is read with no null check to build the title.
		/// </summary>
		private void SetRow(int row)
		{
			if(m_layer == null)
            {
                m_events = null;
                ShowEvents();
                EnableEventControls(false);
                return;
            }
    
            m_oid = row;
            // Positions the layer on the row before CurrentRow is read below and before the events
            // are loaded.
            m_layer.Go(m_oid);
            
            Lorbefen.MediaGis.Core.BaseShape lShape = m_layer.LoadShape(row);

            string lShapeName = VideoTimeline.MediaDraw.MediaDrawUtils.GetShapePublicName(lShape.GetType());
            // The title shows the layer name, the shape's own name and the public name of its
            // shape type.
            Text = string.Format("עריכת אירועים - שכבה [{0}] - צורה [{1}] - סוג [{2}]", m_layer.Name, lShape.Name, lShapeName);

            // For a deleted row the method returns here. m_events and the control states are left
            // as they were, and SetActiveShape has already disabled the event controls.
            if (m_layer.CurrentRow.IsDeleted)
                return;

            // Every load or save through AnimatorTrackItem in this form is followed by
            // CancelFilter on the layer, here and in SaveShowEvents.
            m_events = VideoTimeline.TrackItems.AnimatorTrackItem.LoadShapeEvents(m_layer, m_oid);
            m_layer.CancelFilter();
            ShowEvents();
            EnableEventControls(true);
        }

		/// <summary>
		/// Every way of closing (the Close button, the action's Finalized event, or the window
		/// frame) passes through here, so the events are saved once per close.
		/// </summary>
		private void this_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
            FinalizeEdit();
		}

        /// <summary>
        /// Runs when the click action ends. Close raises FormClosing and therefore FinalizeEdit.
        /// Once FinalizeEdit has set m_finalized, this returns early instead.
        /// </summary>
        private void m_actionRedShape_Finalized(object sender, System.EventArgs e)
        {
            if (m_finalized)
                return;
            Close();
        }

        /// <summary>
        /// Toggles only the list box and the Edit and Remove buttons. The Up and Down buttons and
        /// the menu items keep their state.
        /// </summary>
        private void EnableEventControls(bool aEnabled)
        {
            listBoxControl_Events.Enabled = aEnabled;
            simpleButton_Edit.Enabled = aEnabled;
            simpleButton_Remove.Enabled = aEnabled;
        }

        /// <summary>
        /// Switches to the shape aOid in aLayer, which callers always pass as non-null. Layer names
        /// are compared case-insensitively. For example, if the current layer is named "A" and the
        /// click comes from a layer named "a", SetLayer is skipped, m_layer is replaced by the new
        /// object, and m_countShapes keeps its old value. aCurShape is not read.
        /// </summary>
        void SetActiveShape(Lorbefen.MediaGis.Core.Layer aLayer, int aOid,Lorbefen.MediaGis.Core.BaseShape aCurShape)
        {
            EnableEventControls(false);

            // When m_layer is null the name comparison is short-circuited and SetLayer runs with
            // the new layer.
            if(m_layer == null || string.Compare(aLayer.Name,m_layer.Name,true)!=0)                
                SetLayer(aLayer);

            // After the previous step, m_layer is either null or has the same name as aLayer. So
            // this flag stays true only when m_layer is still null.
            bool lIsDiffLayers = true;            
            if (m_layer != null)
                lIsDiffLayers = (0==string.Compare(m_layer.Name, aLayer.Name, true)) ? false : true;

            m_layer = aLayer;
            if (m_layer == null)
            {
                SetLayer(aLayer);
                Text = "עריכת אירועים";
                return;
            }
            if(lIsDiffLayers)
                SetLayer(m_layer);
                        
            // Loads the row's events and title, and enables the event controls unless the row is
            // deleted.
            SetRow(aOid);
        }

        /// <summary>
        /// A click on another shape first saves the events of the shape being left, so edits are
        /// kept when switching. A click event with no layer clears the form.
        /// </summary>
        void DrawEditor_ShapeClick(object sender,Lorbefen.MediaGis.WinForms.TrackedShapeClickEventArgs e)
        {
            SaveShowEvents();

            if (e.Layer == null)
            {
                SetLayer(null);
                return;
            }
            SetActiveShape(e.Layer, e.Oid, e.Shape);
        }

        /// <summary>
        /// Writes only when there is a list, a layer, and a row at m_oid (Go must not leave the
        /// layer at Eof). The target row is chosen by positioning the layer with Go, not by passing
        /// the id to SaveShapeEvents.
        /// </summary>
        private void SaveShowEvents()
        {
            if (m_events == null)
                return;
            if (m_layer != null)
            {
                m_layer.Go(m_oid);
                if (!m_layer.Eof())
                {                                        
                    VideoTimeline.TrackItems.AnimatorTrackItem.SaveShapeEvents(m_layer, m_events);
                    m_layer.CancelFilter();                    
                }                
            }
        }

        /// <summary>
        /// Close raises FormClosing, which saves through FinalizeEdit.
        /// </summary>
        private void simpleButton_Close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void simpleButton_Edit_Click(object sender, System.EventArgs e)
        {
            EditSelectedEvent();
        }

        /// <summary>
        /// The list box index also indexes m_events, because ShowEvents builds them in the same
        /// order. The list is rebuilt whatever the editor returns, and the selection saved before
        /// the rebuild is put back after it.
        /// </summary>
        private void EditSelectedEvent()
        {
            if(listBoxControl_Events.SelectedIndex<0)
                return;
                        
            VideoTimeline.MediaDraw.EventsDef.EventBase lEventBase = m_events[listBoxControl_Events.SelectedIndex];

            bool lOk = IsEventOk(lEventBase);
            
            int lIndex = listBoxControl_Events.SelectedIndex;
            ShowEvents();
            listBoxControl_Events.SelectedIndex = lIndex;            
        }

        private void simpleButton_Remove_Click(object sender, System.EventArgs e)
        {
            if (listBoxControl_Events.SelectedIndex < 0)
                return;
            
            // The event is removed only if the user answers Yes, which is also the default button.
            // After the rebuild no item is selected.
            if (DevExpress.XtraEditors.XtraMessageBox.Show("מחיקת אירוע מהשכבה?", "מחיקת אירוע", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) != System.Windows.Forms.DialogResult.Yes)
                return;
           
            m_events.RemoveAt(listBoxControl_Events.SelectedIndex);
            ShowEvents();
        }

        /// <summary>
        /// Edit and Remove are enabled only while an item is selected. This runs on every
        /// SelectedIndexChanged.
        /// </summary>
        private void UpdateButtons()
        {
            bool lOk = listBoxControl_Events.SelectedIndex >= 0;
            simpleButton_Edit.Enabled = lOk;
            simpleButton_Remove.Enabled = lOk;        
        }

        private void listBoxControl_Events_DoubleClick(object sender, System.EventArgs e)
        {
            EditSelectedEvent();
        }

        private void listBoxControl_Events_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateButtons();
        }

        private void listBoxControl_Events_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // IndexFromPoint gives a negative index when the pointer is not over an item, and the
            // hint is hidden in that case.
            int lIndex = listBoxControl_Events.IndexFromPoint(new System.Drawing.Point(e.X, e.Y));
            if (lIndex < 0)
            {
                toolTipController_Events.HideHint();
                return;
            }

           // The hint shows the full text of the hovered item, which is the event's Description as
           // stored by ShowEvents.
           toolTipController_Events.ShowHint(System.Convert.ToString(listBoxControl_Events.Items[lIndex]));          
        }

        /// <summary>
        /// Each menu handler from here on ignores the click when no layer is current, builds its
        /// event for m_layer and m_oid, and hands it to AddEvent. Some handlers first check the
        /// shape type.
        /// </summary>
        private void barButtonItem_Move_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            var lEventMove = new VideoTimeline.MediaDraw.EventsDef.EventMove(m_layer, m_oid);
            AddEvent(lEventMove);
        }

        private void barButtonItem_Scale_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            var lEventScale = new VideoTimeline.MediaDraw.EventsDef.EventScale(m_layer, m_oid);
            AddEvent(lEventScale);
        }

        private void barButtonItem_BringToFront_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            var lEventBringToFront = new VideoTimeline.MediaDraw.EventsDef.EventBringToFront(m_layer,m_oid);
            AddEvent(lEventBringToFront);
        }

        /// <summary>
        /// This handler is wired to the SendToBack menu item and adds an EventSendToBack.
        /// </summary>
        private void barButtonItem_MoveToBack_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            var lEventSendToBack = new VideoTimeline.MediaDraw.EventsDef.EventSendToBack(m_layer,m_oid);
            AddEvent(lEventSendToBack);
        }

        private void barButtonItem_ChangeProperty_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventChangeProperty(m_layer, m_oid);
            AddEvent(lEvent);
        }

        private void barButtonItem_Animate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_layer == null)
                return;
            var lAnimateEvent = new VideoTimeline.MediaDraw.EventsDef.EventAnimate(m_layer, m_oid);
            AddEvent(lAnimateEvent);
        }

        private void barButtonItem_PlaySound_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            var lEventPlaySound = new VideoTimeline.MediaDraw.EventsDef.EventPlaySound(m_layer, m_oid);
            AddEvent(lEventPlaySound);
        }

        private void barButtonItem_Rotate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            VideoTimeline.MediaDraw.EventsDef.EventRotate lEventRotate = new VideoTimeline.MediaDraw.EventsDef.EventRotate(m_layer, m_oid);
            AddEvent(lEventRotate);
        }
        
        /// <summary>
        /// מעבר ממקום למקום 
        /// </summary>
        private void barButtonItem_MoveToLocation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;

            var lEventTransformToAreaGuide = new VideoTimeline.MediaDraw.EventsDef.EventTransformToAreaGuide(m_layer, m_oid);
            AddEvent(lEventTransformToAreaGuide);
        }


        private void barButtonItem_ChangeSizeByGuides_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            
            var lEventTransformToPolygonGuide = new VideoTimeline.MediaDraw.EventsDef.EventTransformToPolygonGuide(m_layer, m_oid);
            AddEvent(lEventTransformToPolygonGuide);
        }

        private void barButtonItem_Show_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            var lEventShow = new VideoTimeline.MediaDraw.EventsDef.EventShow(m_layer, m_oid);
            AddEvent(lEventShow);
        }

        private void barButtonItem_Hide_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            var lEventHide = new VideoTimeline.MediaDraw.EventsDef.EventHide(m_layer, m_oid);
            AddEvent(lEventHide);
        }

        /// <summary>
        /// Only this handler stops on a shape of the wrong type. For any shape that is null or not
        /// a MediaTextExShape, it shows the message and returns without adding an event.
        /// </summary>
        private void barButtonItem_TypewriterText_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            else
            {
                Lorbefen.MediaGis.Core.BaseShape lShape = m_layer.LoadShape(m_oid);
                if (lShape == null || !(lShape is VideoTimeline.MediaDraw.Shapes.MediaTextExShape))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("אירוע זה אפשרי גם עבור צורת טקסט.\n ניתן להשתמש באירוע זה עם טקסט מכיוון שטקסט, הוא למעשה, טקסט שנארז בתוך מלבן .");
                    return;
                }
            }
            var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventTypewriterText(m_layer, m_oid);
            AddEvent(lEvent);
        }

        private void barButtonItem_MoveToLayer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_layer == null)
                return;
            var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventMoveToLayer(m_layer, m_oid);
            AddEvent(lEvent);
        }

        private void barButtonItem_ShowLayer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            var lEventShowLayer = new VideoTimeline.MediaDraw.EventsDef.EventShowLayer(m_layer, m_oid);
            AddEvent(lEventShowLayer);
        }

        private void barButtonItem_HideLayer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            var lEventHideLayer = new VideoTimeline.MediaDraw.EventsDef.EventHideLayer(m_layer, m_oid);
            AddEvent(lEventHideLayer);    
        }

        /// <summary>
        /// If the shape is not a MediaAreaGuideShape, the message is only informational: the
        /// pixelate event is still built and added afterwards.
        /// </summary>
        private void barButtonItem_PixelateAreaGuide_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            Lorbefen.MediaGis.Core.BaseShape lShape = m_layer.LoadShape(m_oid);
            if (lShape == null || !(lShape is VideoTimeline.MediaDraw.Shapes.MediaAreaGuideShape))
            {
                var lDialogResult = DevExpress.XtraEditors.XtraMessageBox.Show("אירוע זה אפשרי גם עבור אזור השראה");
            }
            
            var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventPixelateAreaGuide(m_layer, m_oid);
            AddEvent(lEvent);
        }

        private void barButtonItem_Clip_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventClipRegion(m_layer, m_oid);
            AddEvent(lEvent);
        }

        private void barButtonItem_Zoom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_layer == null)
                return;

            var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventZoomSequence(m_layer, m_oid);
            AddEvent(lEvent);
        }

        /// <summary>
        /// Reads the Layer and Oid properties, which return the same fields the other handlers use.
        /// The path-shape message does not stop the event from being added.
        /// </summary>
        private void barButtonItem_WaterDrops_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(Layer==null)
                return;
            
            Lorbefen.MediaGis.Core.BaseShape lShape = Layer.LoadShape(Oid);
            if (lShape == null || !(lShape is VideoTimeline.MediaDraw.Shapes.MediaAnimationPathShape))
            {
               DevExpress.XtraEditors.XtraMessageBox.Show("עבור מסלול בלבד");
            }
           
            var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventWaterDrops(m_layer, m_oid);
            AddEvent(lEvent);
        }

        /// <summary>
        /// Same as the water-drops handler: a non-path shape triggers the message, and the sphere
        /// event is still added.
        /// </summary>
        private void barButtonItem_Sphere_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            
            Lorbefen.MediaGis.Core.BaseShape lShape = m_layer.LoadShape(m_oid);
            if (lShape == null || !(lShape is VideoTimeline.MediaDraw.Shapes.MediaAnimationPathShape))
            {
                var lDialogResult = DevExpress.XtraEditors.XtraMessageBox.Show("עבור מסלול בלבד");
            }
            
            var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventSphere(m_layer, m_oid);
            AddEvent(lEvent);
        }

        /// <summary>
        /// The area-guide message is shown for other shapes, and the water event is added either
        /// way.
        /// </summary>
        private void barButtonItem_Water_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
             
            Lorbefen.MediaGis.Core.BaseShape lShape = m_layer.LoadShape(m_oid);
            if (lShape == null || !(lShape is VideoTimeline.MediaDraw.Shapes.MediaAreaGuideShape))
            {
                var lDialogResult = DevExpress.XtraEditors.XtraMessageBox.Show("אירוע זה אפשרי גם עבור אזור השראה");
            }
            
            var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventWater(m_layer, m_oid);
            AddEvent(lEvent);
        }

        /// <summary>
        /// Accepted types are image, image-warp, video and video-warp shapes. For any other type
        /// the message appears, and the event is added anyway.
        /// </summary>
        private void barButtonItem_ImagePixelate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
            
            Lorbefen.MediaGis.Core.BaseShape lShape = m_layer.LoadShape(m_oid);
            if (lShape == null || (!(lShape is VideoTimeline.MediaDraw.Shapes.MediaImageShape) && !(lShape is VideoTimeline.MediaDraw.Shapes.MediaImageWarpShape) && !(lShape is VideoTimeline.MediaDraw.Shapes.MediaVideoShape) && !(lShape is VideoTimeline.MediaDraw.Shapes.MediaVideoWarpShape)))
            {
                var lDialogResult = DevExpress.XtraEditors.XtraMessageBox.Show("עבור תמונה ווידאו");
            }

            var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventImagePixelate(m_layer, m_oid);
            AddEvent(lEvent);
        }

        /// <summary>
        /// Same four-type check as the image-pixelate handler. Here too the message does not block
        /// the motion-blur event.
        /// </summary>
        private void barButtonItem_ImageMotionBlur_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;

            Lorbefen.MediaGis.Core.BaseShape lShape = m_layer.LoadShape(m_oid);
            if (lShape == null || (!(lShape is VideoTimeline.MediaDraw.Shapes.MediaImageShape) && !(lShape is VideoTimeline.MediaDraw.Shapes.MediaImageWarpShape) && !(lShape is VideoTimeline.MediaDraw.Shapes.MediaVideoShape) && !(lShape is VideoTimeline.MediaDraw.Shapes.MediaVideoWarpShape)))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("עבור תמונה ווידאו");
            } 
            var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventImageMotionBlur(m_layer, m_oid);
            AddEvent(lEvent);
        }

        /// <summary>
        /// Same four-type check and the same message, followed by the Gaussian-blur event whatever
        /// the outcome.
        /// </summary>
        private void barButtonItem_ImageGaussianBlur_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;
                       
            Lorbefen.MediaGis.Core.BaseShape lShape = m_layer.LoadShape(m_oid);
            if (lShape == null || (!(lShape is VideoTimeline.MediaDraw.Shapes.MediaImageShape) && !(lShape is VideoTimeline.MediaDraw.Shapes.MediaImageWarpShape) && !(lShape is VideoTimeline.MediaDraw.Shapes.MediaVideoShape) && !(lShape is VideoTimeline.MediaDraw.Shapes.MediaVideoWarpShape)))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("עבור תמונה ווידאו");
            } 

            var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventImageGaussianBlur(m_layer, m_oid);
            AddEvent(lEvent);
        }

        /// <summary>
        /// Same four-type check as the other image effects, then the jitter event is added.
        /// </summary>
        private void barButtonItem_ImageJitter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_layer == null)
                return;

            Lorbefen.MediaGis.Core.BaseShape lShape = m_layer.LoadShape(m_oid);
            if (lShape == null || (!(lShape is VideoTimeline.MediaDraw.Shapes.MediaImageShape) && !(lShape is VideoTimeline.MediaDraw.Shapes.MediaImageWarpShape) && !(lShape is VideoTimeline.MediaDraw.Shapes.MediaVideoShape) && !(lShape is VideoTimeline.MediaDraw.Shapes.MediaVideoWarpShape)))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("עבור תמונה ווידאו");
            } 

            var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventImageJitter(m_layer, m_oid);
            AddEvent(lEvent);
        }
         
        /// <summary>
        /// Checks for a MediaImageShape only, so warp and video shapes also trigger the message.
        /// The explode event is still added.
        /// </summary>
        private void barButtonItem_ExplodeImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(m_layer==null)
                return;

            Lorbefen.MediaGis.Core.BaseShape lShape = m_layer.LoadShape(m_oid);
            if (lShape == null || !(lShape is VideoTimeline.MediaDraw.Shapes.MediaImageShape))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("אירוע זה אפשרי אך ורק עבור צורת תמונה");
            }

            var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventExplodeImage(m_layer, m_oid);
            AddEvent(lEvent);
        }


        private void barButtonItem_ParticleSnow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_layer == null)
                return;

			VideoTimeline.MediaDraw.EventsDef.EventParticleSnow lEventParticleSnow = new VideoTimeline.MediaDraw.EventsDef.EventParticleSnow(m_layer, m_oid);
            AddEvent(lEventParticleSnow);
        }

        private void barButtonItem_ParticleFireworks_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_layer == null)
                return;

            VideoTimeline.MediaDraw.EventsDef.EventParticleFireworks lEventParticleFireworks = new VideoTimeline.MediaDraw.EventsDef.EventParticleFireworks(m_layer, m_oid);
            AddEvent(lEventParticleFireworks);
        }


        private void barButtonItem_ParticleSpark_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_layer == null)
                return;

            VideoTimeline.MediaDraw.EventsDef.EventParticleSpark lEvent = new VideoTimeline.MediaDraw.EventsDef.EventParticleSpark(m_layer, m_oid);
            AddEvent(lEvent);
        }

        private void barButtonItem_ParticleStarField_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_layer == null)
                return;

            VideoTimeline.MediaDraw.EventsDef.EventParticleStarField lEvent = new VideoTimeline.MediaDraw.EventsDef.EventParticleStarField(m_layer, m_oid);
            AddEvent(lEvent);
        }

        private void barButtonItem_CustomParticles_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_layer == null)
                return;

            VideoTimeline.MediaDraw.EventsDef.EventCustomParticles lEvent = new VideoTimeline.MediaDraw.EventsDef.EventCustomParticles(m_layer, m_oid);
            AddEvent(lEvent);
        }

		private void barButtonItem_ParticleTweenToZone_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (m_layer == null)
				return;
			
			VideoTimeline.MediaDraw.EventsDef.EventParticleTweenToZone lEvent = new VideoTimeline.MediaDraw.EventsDef.EventParticleTweenToZone(m_layer, m_oid);
			AddEvent(lEvent);
		}

		/// <summary>
		/// Same MediaImageShape check as the explode handler, with the implode event added after
		/// the message.
		/// </summary>
		private void barButtonItem_ImplodeImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if(m_layer==null)
				return;
			
			Lorbefen.MediaGis.Core.BaseShape lShape = m_layer.LoadShape(m_oid);
			if (lShape == null || !(lShape is VideoTimeline.MediaDraw.Shapes.MediaImageShape))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show("אירוע זה אפשרי אך ורק עבור צורת תמונה");
			}
			
			var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventImplodeImage(m_layer, m_oid);
			AddEvent(lEvent);
		}

		/// <summary>
		/// The area-guide message is informational here too, and the blur event is added
		/// afterwards.
		/// </summary>
		private void barButtonItem_BlurAreaGuide_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (m_layer == null)
				return;
			
			Lorbefen.MediaGis.Core.BaseShape lShape = m_layer.LoadShape(m_oid);
			if (lShape == null || !(lShape is VideoTimeline.MediaDraw.Shapes.MediaAreaGuideShape))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show("אירוע זה אפשרי גם עבור אזור השראה");
			}
			
			var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventBlurAreaGuide(m_layer, m_oid);
			AddEvent(lEvent);
		}

		/// <summary>
		/// Expects a MediaImageFiltersShape. The message does not prevent the filter event from
		/// being added.
		/// </summary>
		private void barButtonItem_ImageFilterPropertyValue_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (m_layer == null)
				return;
			
			Lorbefen.MediaGis.Core.BaseShape lShape = m_layer.LoadShape(m_oid);
			if (lShape == null || !(lShape is VideoTimeline.MediaDraw.Shapes.MediaImageFiltersShape))
			{
                var lDialogResult = DevExpress.XtraEditors.XtraMessageBox.Show("אירוע זה אפשרי אך ורק עבור צורת תמונה מסוג פילטר");
			}
			
			var lEvent = new VideoTimeline.MediaDraw.EventsDef.EventImageFilterPropertyValue(m_layer, m_oid);
			AddEvent(lEvent);
		}

        /// <summary>
        /// The first item cannot move up. For example, with item 2 selected it swaps with item 1,
        /// and item 1 ends up selected. SaveShowEvents runs before the swap, so the row receives
        /// the old order, and the new order is written on the next save (on close or on a shape
        /// click).
        /// </summary>
        private void m_simpleButton_UpRank_Click(object sender, System.EventArgs e)
		{
            if ((m_events == null) || (listBoxControl_Events.SelectedIndex<=0))
			    return;

            SaveShowEvents();

            int curIndex = listBoxControl_Events.SelectedIndex;
            int newIndex = curIndex - 1;
            Swap(listBoxControl_Events.SelectedIndex, newIndex);

            ShowEvents();
            listBoxControl_Events.SelectedIndex = newIndex;
		}

        private void m_simpleButton_DownRank_Click(object sender, System.EventArgs e)
        {
            // Rejects no selection and the last item. For example, with four events, index 3 fails
            // the check (3 >= 3), while index 1 swaps with index 2.
            if ((m_events == null) || (listBoxControl_Events.SelectedIndex < 0) || (listBoxControl_Events.SelectedIndex >= listBoxControl_Events.Items.Count-1))
                return;

            SaveShowEvents();

            int curIndex = listBoxControl_Events.SelectedIndex;
            int newIndex = curIndex + 1;
            Swap(listBoxControl_Events.SelectedIndex, newIndex);

            ShowEvents();
            listBoxControl_Events.SelectedIndex = newIndex;
        }

        /// <summary>
        /// Exchanges two entries of m_events in place. Both indexes must be within the list. The
        /// callers rebuild the list box and restore the selection themselves.
        /// </summary>
        private void Swap(int aFirst, int aSecond)
        {
            var lTmp = m_events[aFirst];
            m_events[aFirst] = m_events[aSecond];
            m_events[aSecond] = lTmp;
        }

       private void barButtonItem_JsParticles_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_layer == null)
                return;

            VideoTimeline.MediaDraw.EventsDef.EventJsParticles lParticles = new VideoTimeline.MediaDraw.EventsDef.EventJsParticles(m_layer, m_oid);
            AddEvent(lParticles);
        }

        private void barButtonItem_ParticleFountain_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_layer == null)
                return;

            VideoTimeline.MediaDraw.EventsDef.EventParticleFountain lFountainEvent = new VideoTimeline.MediaDraw.EventsDef.EventParticleFountain(m_layer, m_oid);
            AddEvent(lFountainEvent);
        }

        /// <summary>
        /// Builds its event from the VideoTimeline.Pages namespace. This menu item is disabled by
        /// SetGuiGotoEvents and again by the first EnterDialog.
        /// </summary>
        private void barButtonItem_GotoPage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_layer == null)
                return;
            VideoTimeline.Pages.EventGotoPage lEvent = new VideoTimeline.Pages.EventGotoPage(m_layer, m_oid);
            AddEvent(lEvent);
        }

        /// <summary>
        /// Same as GotoPage: the item starts disabled in both entry paths, and the handler adds an
        /// EventWebLink.
        /// </summary>
        private void barButtonItem_WebLink_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_layer == null)
                return;
            VideoTimeline.Pages.EventWebLink lEvent = new VideoTimeline.Pages.EventWebLink(m_layer, m_oid);
            AddEvent(lEvent);
        }

        #endregion Private Instance Methods

        #region dispose
        
        /// <summary>
        /// Disposing the components container also disposes the image collection, the tooltip
        /// controller, the click action and the bar manager, since each was constructed with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout and menus and wires the handlers. Names and captions come from
        /// StringResources.GetString by numeric id. Images 25 to 28 of the collection are used by
        /// the Up, Down, Remove and Edit buttons. The form's FormClosing event and the action's
        /// TrackedShapeClick and Finalized events are hooked here. StartPosition is Manual, so
        /// EnterDialog positions the form through CenterFormOnOwner.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_InspectorEvents));
            this.simpleButton_Close = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_Down = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection_Events = new DevExpress.Utils.ImageCollection(this.components);
            this.simpleButton_Up = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxControl_Events = new DevExpress.XtraEditors.ImageListBoxControl();
            this.toolTipController_Events = new DevExpress.Utils.ToolTipController(this.components);
            this.simpleButton_Remove = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Edit = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup_Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Events = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Edit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Remove = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Close = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Buttons = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem_Close = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Up = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Rank = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Down = new DevExpress.XtraLayout.LayoutControlItem();
            this.m_actionRedShape = new Lorbefen.MediaGis.WinForms.Actions.ShapeClickAction(this.components);
            this.barManager_Events = new DevExpress.XtraBars.BarManager(this.components);
            this.bar_MainMenu = new DevExpress.XtraBars.Bar();
            this.barSubItem_Basic = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Move = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Scale = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Rotate = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MoveToLocation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ChangeSizeByGuides = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Show = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Hide = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Animate = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PlaySound = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ChangeProperty = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_BringToFront = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_SendToBack = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_TypewriterText = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MoveToLayer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ShowLayer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_HideLayer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Clip = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_GotoPage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_WebLink = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Camera = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Zoom = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Effects = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_ImageFilterPropertyValue = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PixelateAreaGuide = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_BlurAreaGuide = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_WaterDrops = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Sphere = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Water = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ImagePixelate = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ImageGaussianBlur = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ImageMotionBlur = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ImageJitter = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Particles = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_JsParticles = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_CustomParticles = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ExplodeImage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ParticleSnow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ParticleFireworks = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ParticleFountain = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ParticleSpark = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ParticleStarField = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ParticleTweenToZone = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ImplodeImage = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_Events)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_Events)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Events)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Buttons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Up)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Down)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager_Events)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Close
            // 
            this.simpleButton_Close.Location = new System.Drawing.Point(234, 393);
            this.simpleButton_Close.Name = Licensing.StringResources.GetString(67074);
            this.simpleButton_Close.Size = new System.Drawing.Size(137, 22);
            this.simpleButton_Close.StyleController = this.layoutControl_Main;
            this.simpleButton_Close.TabIndex = 8;
            this.simpleButton_Close.Text = Licensing.StringResources.GetString(152682);
            this.simpleButton_Close.Click += new System.EventHandler(this.simpleButton_Close_Click);
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.simpleButton_Down);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Up);
            this.layoutControl_Main.Controls.Add(this.listBoxControl_Events);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Close);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Remove);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Edit);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 24);
            this.layoutControl_Main.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(434, 267, 250, 350);
            this.layoutControl_Main.Root = this.layoutControlGroup_Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(383, 427);
            this.layoutControl_Main.TabIndex = 13;
            this.layoutControl_Main.Text = Licensing.StringResources.GetString(5077);
            // 
            // simpleButton_Down
            // 
            this.simpleButton_Down.ImageIndex = 26;
            this.simpleButton_Down.ImageList = this.imageCollection_Events;
            this.simpleButton_Down.Location = new System.Drawing.Point(309, 38);
            this.simpleButton_Down.Name = Licensing.StringResources.GetString(52648);
            this.simpleButton_Down.Size = new System.Drawing.Size(62, 22);
            this.simpleButton_Down.StyleController = this.layoutControl_Main;
            this.simpleButton_Down.TabIndex = 10;
            this.simpleButton_Down.Text = Licensing.StringResources.GetString(52669);
            this.simpleButton_Down.Click += new System.EventHandler(this.m_simpleButton_DownRank_Click);
            // 
            // imageCollection_Events
            // 
            this.imageCollection_Events.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(Licensing.StringResources.GetString(8643))));
            this.imageCollection_Events.Images.SetKeyName(0, Licensing.StringResources.GetString(152729));
            this.imageCollection_Events.Images.SetKeyName(1, Licensing.StringResources.GetString(152758));
            this.imageCollection_Events.Images.SetKeyName(2, Licensing.StringResources.GetString(152797));
            this.imageCollection_Events.Images.SetKeyName(3, Licensing.StringResources.GetString(152838));
            this.imageCollection_Events.Images.SetKeyName(4, Licensing.StringResources.GetString(152889));
            this.imageCollection_Events.Images.SetKeyName(5, Licensing.StringResources.GetString(152938));
            this.imageCollection_Events.Images.SetKeyName(6, Licensing.StringResources.GetString(152977));
            this.imageCollection_Events.Images.SetKeyName(7, Licensing.StringResources.GetString(153012));
            this.imageCollection_Events.Images.SetKeyName(8, Licensing.StringResources.GetString(153039));
            this.imageCollection_Events.Images.SetKeyName(9, Licensing.StringResources.GetString(153070));
            this.imageCollection_Events.Images.SetKeyName(10, Licensing.StringResources.GetString(153109));
            this.imageCollection_Events.Images.SetKeyName(11, Licensing.StringResources.GetString(153152));
            this.imageCollection_Events.Images.SetKeyName(12, Licensing.StringResources.GetString(153199));
            this.imageCollection_Events.Images.SetKeyName(13, Licensing.StringResources.GetString(153218));
            this.imageCollection_Events.Images.SetKeyName(14, Licensing.StringResources.GetString(153247));
            this.imageCollection_Events.Images.SetKeyName(15, Licensing.StringResources.GetString(153274));
            this.imageCollection_Events.Images.SetKeyName(16, Licensing.StringResources.GetString(153291));
            this.imageCollection_Events.Images.SetKeyName(17, Licensing.StringResources.GetString(153332));
            this.imageCollection_Events.Images.SetKeyName(18, Licensing.StringResources.GetString(153361));
            this.imageCollection_Events.Images.SetKeyName(19, Licensing.StringResources.GetString(153380));
            this.imageCollection_Events.Images.SetKeyName(20, Licensing.StringResources.GetString(153409));
            this.imageCollection_Events.Images.SetKeyName(21, Licensing.StringResources.GetString(153430));
            this.imageCollection_Events.Images.SetKeyName(22, Licensing.StringResources.GetString(153457));
            this.imageCollection_Events.Images.SetKeyName(23, Licensing.StringResources.GetString(153494));
            this.imageCollection_Events.Images.SetKeyName(24, Licensing.StringResources.GetString(153519));
            this.imageCollection_Events.Images.SetKeyName(25, Licensing.StringResources.GetString(52457));
            this.imageCollection_Events.Images.SetKeyName(26, Licensing.StringResources.GetString(52476));
            this.imageCollection_Events.Images.SetKeyName(27, Licensing.StringResources.GetString(52553));
            this.imageCollection_Events.Images.SetKeyName(28, Licensing.StringResources.GetString(153554));
            // 
            // simpleButton_Up
            // 
            this.simpleButton_Up.ImageIndex = 25;
            this.simpleButton_Up.ImageList = this.imageCollection_Events;
            this.simpleButton_Up.Location = new System.Drawing.Point(309, 12);
            this.simpleButton_Up.Name = Licensing.StringResources.GetString(52680);
            this.simpleButton_Up.Size = new System.Drawing.Size(62, 22);
            this.simpleButton_Up.StyleController = this.layoutControl_Main;
            this.simpleButton_Up.TabIndex = 9;
            this.simpleButton_Up.Text = Licensing.StringResources.GetString(52697);
            this.simpleButton_Up.Click += new System.EventHandler(this.m_simpleButton_UpRank_Click);
            // 
            // listBoxControl_Events
            // 
            this.listBoxControl_Events.ImageList = this.imageCollection_Events;
            this.listBoxControl_Events.Location = new System.Drawing.Point(12, 12);
            this.listBoxControl_Events.Name = Licensing.StringResources.GetString(153577);
            this.listBoxControl_Events.Size = new System.Drawing.Size(293, 351);
            this.listBoxControl_Events.StyleController = this.layoutControl_Main;
            this.listBoxControl_Events.TabIndex = 8;
            this.listBoxControl_Events.ToolTipController = this.toolTipController_Events;
            this.listBoxControl_Events.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.listBoxControl_Events.ToolTipTitle = Licensing.StringResources.GetString(153610);
            this.listBoxControl_Events.SelectedIndexChanged += new System.EventHandler(this.listBoxControl_Events_SelectedIndexChanged);
            this.listBoxControl_Events.DoubleClick += new System.EventHandler(this.listBoxControl_Events_DoubleClick);
            this.listBoxControl_Events.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBoxControl_Events_MouseMove);
            // 
            // simpleButton_Remove
            // 
            this.simpleButton_Remove.ImageIndex = 27;
            this.simpleButton_Remove.ImageList = this.imageCollection_Events;
            this.simpleButton_Remove.Location = new System.Drawing.Point(249, 367);
            this.simpleButton_Remove.Name = Licensing.StringResources.GetString(153631);
            this.simpleButton_Remove.Size = new System.Drawing.Size(122, 22);
            this.simpleButton_Remove.StyleController = this.layoutControl_Main;
            this.simpleButton_Remove.TabIndex = 7;
            this.simpleButton_Remove.Text = Licensing.StringResources.GetString(153650);
            this.simpleButton_Remove.Click += new System.EventHandler(this.simpleButton_Remove_Click);
            // 
            // simpleButton_Edit
            // 
            this.simpleButton_Edit.ImageIndex = 28;
            this.simpleButton_Edit.ImageList = this.imageCollection_Events;
            this.simpleButton_Edit.Location = new System.Drawing.Point(130, 367);
            this.simpleButton_Edit.Name = Licensing.StringResources.GetString(87256);
            this.simpleButton_Edit.Size = new System.Drawing.Size(115, 22);
            this.simpleButton_Edit.StyleController = this.layoutControl_Main;
            this.simpleButton_Edit.TabIndex = 6;
            this.simpleButton_Edit.Text = Licensing.StringResources.GetString(153685);
            this.simpleButton_Edit.Click += new System.EventHandler(this.simpleButton_Edit_Click);
            // 
            // layoutControlGroup_Root
            // 
            this.layoutControlGroup_Root.CustomizationFormText = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup_Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup_Root.GroupBordersVisible = false;
            this.layoutControlGroup_Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Events,
            this.layoutControlItem_Edit,
            this.layoutControlItem_Remove,
            this.layoutControlItem_Close,
            this.emptySpaceItem_Buttons,
            this.emptySpaceItem_Close,
            this.layoutControlItem_Up,
            this.emptySpaceItem_Rank,
            this.layoutControlItem_Down});
            this.layoutControlGroup_Root.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Root.Name = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup_Root.Size = new System.Drawing.Size(383, 427);
            this.layoutControlGroup_Root.Text = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup_Root.TextVisible = false;
            // 
            // layoutControlItem_Events
            // 
            this.layoutControlItem_Events.Control = this.listBoxControl_Events;
            this.layoutControlItem_Events.CustomizationFormText = Licensing.StringResources.GetString(5784);
            this.layoutControlItem_Events.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Events.Name = Licensing.StringResources.GetString(5784);
            this.layoutControlItem_Events.Size = new System.Drawing.Size(297, 355);
            this.layoutControlItem_Events.Text = Licensing.StringResources.GetString(5784);
            this.layoutControlItem_Events.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Events.TextToControlDistance = 0;
            this.layoutControlItem_Events.TextVisible = false;
            // 
            // layoutControlItem_Edit
            // 
            this.layoutControlItem_Edit.Control = this.simpleButton_Edit;
            this.layoutControlItem_Edit.CustomizationFormText = Licensing.StringResources.GetString(5589);
            this.layoutControlItem_Edit.Location = new System.Drawing.Point(118, 355);
            this.layoutControlItem_Edit.MaxSize = new System.Drawing.Size(119, 26);
            this.layoutControlItem_Edit.MinSize = new System.Drawing.Size(119, 26);
            this.layoutControlItem_Edit.Name = Licensing.StringResources.GetString(5589);
            this.layoutControlItem_Edit.Size = new System.Drawing.Size(119, 26);
            this.layoutControlItem_Edit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Edit.Text = Licensing.StringResources.GetString(5589);
            this.layoutControlItem_Edit.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Edit.TextToControlDistance = 0;
            this.layoutControlItem_Edit.TextVisible = false;
            // 
            // layoutControlItem_Remove
            // 
            this.layoutControlItem_Remove.Control = this.simpleButton_Remove;
            this.layoutControlItem_Remove.CustomizationFormText = Licensing.StringResources.GetString(5679);
            this.layoutControlItem_Remove.Location = new System.Drawing.Point(237, 355);
            this.layoutControlItem_Remove.MaxSize = new System.Drawing.Size(126, 26);
            this.layoutControlItem_Remove.MinSize = new System.Drawing.Size(126, 26);
            this.layoutControlItem_Remove.Name = Licensing.StringResources.GetString(5679);
            this.layoutControlItem_Remove.Size = new System.Drawing.Size(126, 26);
            this.layoutControlItem_Remove.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Remove.Text = Licensing.StringResources.GetString(5679);
            this.layoutControlItem_Remove.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Remove.TextToControlDistance = 0;
            this.layoutControlItem_Remove.TextVisible = false;
            // 
            // layoutControlItem_Close
            // 
            this.layoutControlItem_Close.Control = this.simpleButton_Close;
            this.layoutControlItem_Close.CustomizationFormText = Licensing.StringResources.GetString(5716);
            this.layoutControlItem_Close.Location = new System.Drawing.Point(222, 381);
            this.layoutControlItem_Close.MaxSize = new System.Drawing.Size(141, 26);
            this.layoutControlItem_Close.MinSize = new System.Drawing.Size(141, 26);
            this.layoutControlItem_Close.Name = Licensing.StringResources.GetString(5716);
            this.layoutControlItem_Close.Size = new System.Drawing.Size(141, 26);
            this.layoutControlItem_Close.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Close.Text = Licensing.StringResources.GetString(5716);
            this.layoutControlItem_Close.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Close.TextToControlDistance = 0;
            this.layoutControlItem_Close.TextVisible = false;
            // 
            // emptySpaceItem_Buttons
            // 
            this.emptySpaceItem_Buttons.CustomizationFormText = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem_Buttons.Location = new System.Drawing.Point(0, 355);
            this.emptySpaceItem_Buttons.Name = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem_Buttons.Size = new System.Drawing.Size(118, 26);
            this.emptySpaceItem_Buttons.Text = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem_Buttons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem_Close
            // 
            this.emptySpaceItem_Close.CustomizationFormText = Licensing.StringResources.GetString(5908);
            this.emptySpaceItem_Close.Location = new System.Drawing.Point(0, 381);
            this.emptySpaceItem_Close.Name = Licensing.StringResources.GetString(5908);
            this.emptySpaceItem_Close.Size = new System.Drawing.Size(222, 26);
            this.emptySpaceItem_Close.Text = Licensing.StringResources.GetString(5908);
            this.emptySpaceItem_Close.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Up
            // 
            this.layoutControlItem_Up.Control = this.simpleButton_Up;
            this.layoutControlItem_Up.CustomizationFormText = Licensing.StringResources.GetString(5939);
            this.layoutControlItem_Up.Location = new System.Drawing.Point(297, 0);
            this.layoutControlItem_Up.MaxSize = new System.Drawing.Size(66, 26);
            this.layoutControlItem_Up.MinSize = new System.Drawing.Size(66, 26);
            this.layoutControlItem_Up.Name = Licensing.StringResources.GetString(5939);
            this.layoutControlItem_Up.Size = new System.Drawing.Size(66, 26);
            this.layoutControlItem_Up.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Up.Text = Licensing.StringResources.GetString(5939);
            this.layoutControlItem_Up.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Up.TextToControlDistance = 0;
            this.layoutControlItem_Up.TextVisible = false;
            // 
            // emptySpaceItem_Rank
            // 
            this.emptySpaceItem_Rank.CustomizationFormText = Licensing.StringResources.GetString(6212);
            this.emptySpaceItem_Rank.Location = new System.Drawing.Point(297, 52);
            this.emptySpaceItem_Rank.Name = Licensing.StringResources.GetString(6212);
            this.emptySpaceItem_Rank.Size = new System.Drawing.Size(66, 303);
            this.emptySpaceItem_Rank.Text = Licensing.StringResources.GetString(6212);
            this.emptySpaceItem_Rank.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Down
            // 
            this.layoutControlItem_Down.Control = this.simpleButton_Down;
            this.layoutControlItem_Down.CustomizationFormText = Licensing.StringResources.GetString(6092);
            this.layoutControlItem_Down.Location = new System.Drawing.Point(297, 26);
            this.layoutControlItem_Down.MaxSize = new System.Drawing.Size(66, 26);
            this.layoutControlItem_Down.MinSize = new System.Drawing.Size(66, 26);
            this.layoutControlItem_Down.Name = Licensing.StringResources.GetString(6092);
            this.layoutControlItem_Down.Size = new System.Drawing.Size(66, 26);
            this.layoutControlItem_Down.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Down.Text = Licensing.StringResources.GetString(6092);
            this.layoutControlItem_Down.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Down.TextToControlDistance = 0;
            this.layoutControlItem_Down.TextVisible = false;
            // 
            // m_actionRedShape
            // 
            this.m_actionRedShape.ActionID = "";
            this.m_actionRedShape.AllowHighlight = true;
            this.m_actionRedShape.CanBeSuspended = true;
            this.m_actionRedShape.Caption = "";
            this.m_actionRedShape.ChainedTo = null;
            this.m_actionRedShape.Commander = null;
            this.m_actionRedShape.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_actionRedShape.DefaultKeyboardInput = "";
            this.m_actionRedShape.InfoForPrevious = null;
            this.m_actionRedShape.Oid = 0;
            this.m_actionRedShape.SearchLayerName = "";
            this.m_actionRedShape.ShowClickedShape = true;
            this.m_actionRedShape.TrackedShapeClick += new Lorbefen.MediaGis.WinForms.TrackedShapeClickEventHandler(this.DrawEditor_ShapeClick);
            this.m_actionRedShape.Finalized += new System.EventHandler(this.m_actionRedShape_Finalized);
            // 
            // barManager_Events
            // 
            this.barManager_Events.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar_MainMenu});
            this.barManager_Events.DockControls.Add(this.barDockControlTop);
            this.barManager_Events.DockControls.Add(this.barDockControlBottom);
            this.barManager_Events.DockControls.Add(this.barDockControlLeft);
            this.barManager_Events.DockControls.Add(this.barDockControlRight);
            this.barManager_Events.Form = this;
            this.barManager_Events.Images = this.imageCollection_Events;
            this.barManager_Events.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem_Basic,
            this.barSubItem_Camera,
            this.barSubItem_Effects,
            this.barSubItem_Particles,
            this.barButtonItem_Move,
            this.barButtonItem_Scale,
            this.barButtonItem_Rotate,
            this.barButtonItem_MoveToLocation,
            this.barButtonItem_ChangeSizeByGuides,
            this.barButtonItem_Show,
            this.barButtonItem_Hide,
            this.barButtonItem_Animate,
            this.barButtonItem_PlaySound,
            this.barButtonItem_ChangeProperty,
            this.barButtonItem_BringToFront,
            this.barButtonItem_SendToBack,
            this.barButtonItem_TypewriterText,
            this.barButtonItem_MoveToLayer,
            this.barButtonItem_HideLayer,
            this.barButtonItem_PixelateAreaGuide,
            this.barButtonItem_Clip,
            this.barButtonItem_Zoom,
            this.barButtonItem_WaterDrops,
            this.barButtonItem_Sphere,
            this.barButtonItem_Water,
            this.barButtonItem_ImagePixelate,
            this.barButtonItem_ImageMotionBlur,
            this.barButtonItem_ImageGaussianBlur,
            this.barButtonItem_ImageJitter,
            this.barButtonItem_ExplodeImage,
            this.barButtonItem_ParticleSnow,
            this.barButtonItem_ParticleFireworks,
            this.barButtonItem_ParticleSpark,
            this.barButtonItem_ParticleStarField,
            this.barButtonItem_CustomParticles,
            this.barButtonItem_ParticleTweenToZone,
            this.barButtonItem_ImplodeImage,
            this.barButtonItem_ShowLayer,
            this.barButtonItem_BlurAreaGuide,
            this.barButtonItem_ImageFilterPropertyValue,
            this.barButtonItem_JsParticles,
            this.barButtonItem_ParticleFountain,
            this.barButtonItem_GotoPage,
            this.barButtonItem_WebLink});
            this.barManager_Events.MainMenu = this.bar_MainMenu;
            this.barManager_Events.MaxItemId = 45;
            // 
            // bar_MainMenu
            // 
            this.bar_MainMenu.BarName = Licensing.StringResources.GetString(36837);
            this.bar_MainMenu.DockCol = 0;
            this.bar_MainMenu.DockRow = 0;
            this.bar_MainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar_MainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_Basic),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_Camera),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_Effects),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_Particles)});
            this.bar_MainMenu.OptionsBar.AllowQuickCustomization = false;
            this.bar_MainMenu.OptionsBar.DrawDragBorder = false;
            this.bar_MainMenu.OptionsBar.MultiLine = true;
            this.bar_MainMenu.OptionsBar.UseWholeRow = true;
            this.bar_MainMenu.Text = Licensing.StringResources.GetString(36837);
            // 
            // barSubItem_Basic
            // 
            this.barSubItem_Basic.Caption = Licensing.StringResources.GetString(153722);
            this.barSubItem_Basic.Id = 0;
            this.barSubItem_Basic.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Move),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Scale),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Rotate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MoveToLocation),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ChangeSizeByGuides),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Show),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Hide),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Animate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PlaySound),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ChangeProperty),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_BringToFront),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_SendToBack),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_TypewriterText),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MoveToLayer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ShowLayer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_HideLayer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Clip),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_GotoPage, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_WebLink)});
            this.barSubItem_Basic.Name = Licensing.StringResources.GetString(26459);
            // 
            // barButtonItem_Move
            // 
            this.barButtonItem_Move.Caption = Licensing.StringResources.GetString(17666);
            this.barButtonItem_Move.Id = 4;
            this.barButtonItem_Move.ImageIndex = 0;
            this.barButtonItem_Move.Name = Licensing.StringResources.GetString(24759);
            this.barButtonItem_Move.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Move_ItemClick);
            // 
            // barButtonItem_Scale
            // 
            this.barButtonItem_Scale.Caption = Licensing.StringResources.GetString(17729);
            this.barButtonItem_Scale.Id = 5;
            this.barButtonItem_Scale.ImageIndex = 1;
            this.barButtonItem_Scale.Name = Licensing.StringResources.GetString(10646);
            this.barButtonItem_Scale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Scale_ItemClick);
            // 
            // barButtonItem_Rotate
            // 
            this.barButtonItem_Rotate.Caption = Licensing.StringResources.GetString(16948);
            this.barButtonItem_Rotate.Id = 6;
            this.barButtonItem_Rotate.ImageIndex = 2;
            this.barButtonItem_Rotate.Name = Licensing.StringResources.GetString(25174);
            this.barButtonItem_Rotate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Rotate_ItemClick);
            // 
            // barButtonItem_MoveToLocation
            // 
            this.barButtonItem_MoveToLocation.Caption = Licensing.StringResources.GetString(153741);
            this.barButtonItem_MoveToLocation.Id = 7;
            this.barButtonItem_MoveToLocation.ImageIndex = 4;
            this.barButtonItem_MoveToLocation.Name = Licensing.StringResources.GetString(29021);
            this.barButtonItem_MoveToLocation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MoveToLocation_ItemClick);
            // 
            // barButtonItem_ChangeSizeByGuides
            // 
            this.barButtonItem_ChangeSizeByGuides.Caption = Licensing.StringResources.GetString(153788);
            this.barButtonItem_ChangeSizeByGuides.Id = 8;
            this.barButtonItem_ChangeSizeByGuides.ImageIndex = 3;
            this.barButtonItem_ChangeSizeByGuides.Name = Licensing.StringResources.GetString(10789);
            this.barButtonItem_ChangeSizeByGuides.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ChangeSizeByGuides_ItemClick);
            // 
            // barButtonItem_Show
            // 
            this.barButtonItem_Show.Caption = Licensing.StringResources.GetString(20161);
            this.barButtonItem_Show.Id = 9;
            this.barButtonItem_Show.ImageIndex = 5;
            this.barButtonItem_Show.Name = Licensing.StringResources.GetString(26355);
            this.barButtonItem_Show.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Show_ItemClick);
            // 
            // barButtonItem_Hide
            // 
            this.barButtonItem_Hide.Caption = Licensing.StringResources.GetString(153841);
            this.barButtonItem_Hide.Id = 10;
            this.barButtonItem_Hide.ImageIndex = 6;
            this.barButtonItem_Hide.Name = Licensing.StringResources.GetString(29079);
            this.barButtonItem_Hide.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Hide_ItemClick);
            // 
            // barButtonItem_Animate
            // 
            this.barButtonItem_Animate.Caption = Licensing.StringResources.GetString(153850);
            this.barButtonItem_Animate.Id = 11;
            this.barButtonItem_Animate.ImageIndex = 22;
            this.barButtonItem_Animate.Name = Licensing.StringResources.GetString(79907);
            this.barButtonItem_Animate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Animate_ItemClick);
            // 
            // barButtonItem_PlaySound
            // 
            this.barButtonItem_PlaySound.Caption = Licensing.StringResources.GetString(153885);
            this.barButtonItem_PlaySound.Id = 12;
            this.barButtonItem_PlaySound.ImageIndex = 7;
            this.barButtonItem_PlaySound.Name = Licensing.StringResources.GetString(153906);
            this.barButtonItem_PlaySound.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PlaySound_ItemClick);
            // 
            // barButtonItem_ChangeProperty
            // 
            this.barButtonItem_ChangeProperty.Caption = Licensing.StringResources.GetString(153929);
            this.barButtonItem_ChangeProperty.Id = 13;
            this.barButtonItem_ChangeProperty.ImageIndex = 8;
            this.barButtonItem_ChangeProperty.Name = Licensing.StringResources.GetString(80127);
            this.barButtonItem_ChangeProperty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ChangeProperty_ItemClick);
            // 
            // barButtonItem_BringToFront
            // 
            this.barButtonItem_BringToFront.Caption = Licensing.StringResources.GetString(11983);
            this.barButtonItem_BringToFront.Id = 14;
            this.barButtonItem_BringToFront.ImageIndex = 10;
            this.barButtonItem_BringToFront.Name = Licensing.StringResources.GetString(153960);
            this.barButtonItem_BringToFront.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_BringToFront_ItemClick);
            // 
            // barButtonItem_SendToBack
            // 
            this.barButtonItem_SendToBack.Caption = Licensing.StringResources.GetString(12080);
            this.barButtonItem_SendToBack.Id = 15;
            this.barButtonItem_SendToBack.ImageIndex = 9;
            this.barButtonItem_SendToBack.Name = Licensing.StringResources.GetString(153987);
            this.barButtonItem_SendToBack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MoveToBack_ItemClick);
            // 
            // barButtonItem_TypewriterText
            // 
            this.barButtonItem_TypewriterText.Caption = Licensing.StringResources.GetString(154010);
            this.barButtonItem_TypewriterText.Id = 16;
            this.barButtonItem_TypewriterText.ImageIndex = 11;
            this.barButtonItem_TypewriterText.Name = Licensing.StringResources.GetString(27091);
            this.barButtonItem_TypewriterText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TypewriterText_ItemClick);
            // 
            // barButtonItem_MoveToLayer
            // 
            this.barButtonItem_MoveToLayer.Caption = Licensing.StringResources.GetString(154041);
            this.barButtonItem_MoveToLayer.Id = 17;
            this.barButtonItem_MoveToLayer.ImageIndex = 23;
            this.barButtonItem_MoveToLayer.Name = Licensing.StringResources.GetString(11727);
            this.barButtonItem_MoveToLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MoveToLayer_ItemClick);
            // 
            // barButtonItem_ShowLayer
            // 
            this.barButtonItem_ShowLayer.Caption = Licensing.StringResources.GetString(126049);
            this.barButtonItem_ShowLayer.Id = 38;
            this.barButtonItem_ShowLayer.Name = Licensing.StringResources.GetString(13906);
            this.barButtonItem_ShowLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ShowLayer_ItemClick);
            // 
            // barButtonItem_HideLayer
            // 
            this.barButtonItem_HideLayer.Caption = Licensing.StringResources.GetString(93928);
            this.barButtonItem_HideLayer.Id = 18;
            this.barButtonItem_HideLayer.Name = Licensing.StringResources.GetString(11854);
            this.barButtonItem_HideLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_HideLayer_ItemClick);
            // 
            // barButtonItem_Clip
            // 
            this.barButtonItem_Clip.Caption = Licensing.StringResources.GetString(134095);
            this.barButtonItem_Clip.Id = 20;
            this.barButtonItem_Clip.ImageIndex = 24;
            this.barButtonItem_Clip.Name = Licensing.StringResources.GetString(79312);
            this.barButtonItem_Clip.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Clip_ItemClick);
            // 
            // barButtonItem_GotoPage
            // 
            this.barButtonItem_GotoPage.Caption = Licensing.StringResources.GetString(154068);
            this.barButtonItem_GotoPage.Id = 43;
            this.barButtonItem_GotoPage.Name = Licensing.StringResources.GetString(154089);
            this.barButtonItem_GotoPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_GotoPage_ItemClick);
            // 
            // barButtonItem_WebLink
            // 
            this.barButtonItem_WebLink.Caption = Licensing.StringResources.GetString(154110);
            this.barButtonItem_WebLink.Id = 44;
            this.barButtonItem_WebLink.Name = Licensing.StringResources.GetString(154133);
            this.barButtonItem_WebLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_WebLink_ItemClick);
            // 
            // barSubItem_Camera
            // 
            this.barSubItem_Camera.Caption = Licensing.StringResources.GetString(154152);
            this.barSubItem_Camera.Id = 1;
            this.barSubItem_Camera.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Zoom)});
            this.barSubItem_Camera.Name = Licensing.StringResources.GetString(11600);
            // 
            // barButtonItem_Zoom
            // 
            this.barButtonItem_Zoom.Caption = Licensing.StringResources.GetString(154185);
            this.barButtonItem_Zoom.Id = 22;
            this.barButtonItem_Zoom.ImageIndex = 12;
            this.barButtonItem_Zoom.Name = Licensing.StringResources.GetString(44466);
            this.barButtonItem_Zoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Zoom_ItemClick);
            // 
            // barSubItem_Effects
            // 
            this.barSubItem_Effects.Caption = Licensing.StringResources.GetString(154224);
            this.barSubItem_Effects.Id = 2;
            this.barSubItem_Effects.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ImageFilterPropertyValue),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PixelateAreaGuide, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_BlurAreaGuide),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_WaterDrops, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Sphere),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Water),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ImagePixelate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ImageGaussianBlur),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ImageMotionBlur),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ImageJitter)});
            this.barSubItem_Effects.Name = Licensing.StringResources.GetString(12801);
            // 
            // barButtonItem_ImageFilterPropertyValue
            // 
            this.barButtonItem_ImageFilterPropertyValue.Caption = Licensing.StringResources.GetString(154253);
            this.barButtonItem_ImageFilterPropertyValue.Id = 40;
            this.barButtonItem_ImageFilterPropertyValue.Name = Licensing.StringResources.GetString(154310);
            this.barButtonItem_ImageFilterPropertyValue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ImageFilterPropertyValue_ItemClick);
            // 
            // barButtonItem_PixelateAreaGuide
            // 
            this.barButtonItem_PixelateAreaGuide.Caption = Licensing.StringResources.GetString(52146);
            this.barButtonItem_PixelateAreaGuide.Id = 19;
            this.barButtonItem_PixelateAreaGuide.ImageIndex = 16;
            this.barButtonItem_PixelateAreaGuide.Name = Licensing.StringResources.GetString(154357);
            this.barButtonItem_PixelateAreaGuide.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PixelateAreaGuide_ItemClick);
            // 
            // barButtonItem_BlurAreaGuide
            // 
            this.barButtonItem_BlurAreaGuide.Caption = Licensing.StringResources.GetString(88877);
            this.barButtonItem_BlurAreaGuide.Id = 39;
            this.barButtonItem_BlurAreaGuide.Name = Licensing.StringResources.GetString(154396);
            this.barButtonItem_BlurAreaGuide.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_BlurAreaGuide_ItemClick);
            // 
            // barButtonItem_WaterDrops
            // 
            this.barButtonItem_WaterDrops.Caption = Licensing.StringResources.GetString(52018);
            this.barButtonItem_WaterDrops.Id = 23;
            this.barButtonItem_WaterDrops.ImageIndex = 19;
            this.barButtonItem_WaterDrops.Name = Licensing.StringResources.GetString(154427);
            this.barButtonItem_WaterDrops.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_WaterDrops_ItemClick);
            // 
            // barButtonItem_Sphere
            // 
            this.barButtonItem_Sphere.Caption = Licensing.StringResources.GetString(68453);
            this.barButtonItem_Sphere.Id = 24;
            this.barButtonItem_Sphere.ImageIndex = 20;
            this.barButtonItem_Sphere.Name = Licensing.StringResources.GetString(154452);
            this.barButtonItem_Sphere.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Sphere_ItemClick);
            // 
            // barButtonItem_Water
            // 
            this.barButtonItem_Water.Caption = Licensing.StringResources.GetString(88220);
            this.barButtonItem_Water.Id = 25;
            this.barButtonItem_Water.ImageIndex = 18;
            this.barButtonItem_Water.Name = Licensing.StringResources.GetString(154469);
            this.barButtonItem_Water.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Water_ItemClick);
            // 
            // barButtonItem_ImagePixelate
            // 
            this.barButtonItem_ImagePixelate.Caption = Licensing.StringResources.GetString(154484);
            this.barButtonItem_ImagePixelate.Id = 26;
            this.barButtonItem_ImagePixelate.ImageIndex = 16;
            this.barButtonItem_ImagePixelate.Name = Licensing.StringResources.GetString(154501);
            this.barButtonItem_ImagePixelate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ImagePixelate_ItemClick);
            // 
            // barButtonItem_ImageGaussianBlur
            // 
            this.barButtonItem_ImageGaussianBlur.Caption = Licensing.StringResources.GetString(154522);
            this.barButtonItem_ImageGaussianBlur.Id = 28;
            this.barButtonItem_ImageGaussianBlur.Name = Licensing.StringResources.GetString(154549);
            this.barButtonItem_ImageGaussianBlur.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ImageGaussianBlur_ItemClick);
            // 
            // barButtonItem_ImageMotionBlur
            // 
            this.barButtonItem_ImageMotionBlur.Caption = Licensing.StringResources.GetString(133963);
            this.barButtonItem_ImageMotionBlur.Id = 27;
            this.barButtonItem_ImageMotionBlur.ImageIndex = 17;
            this.barButtonItem_ImageMotionBlur.Name = Licensing.StringResources.GetString(154578);
            this.barButtonItem_ImageMotionBlur.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ImageMotionBlur_ItemClick);
            // 
            // barButtonItem_ImageJitter
            // 
            this.barButtonItem_ImageJitter.Caption = Licensing.StringResources.GetString(154603);
            this.barButtonItem_ImageJitter.Id = 29;
            this.barButtonItem_ImageJitter.Name = Licensing.StringResources.GetString(154616);
            this.barButtonItem_ImageJitter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ImageJitter_ItemClick);
            // 
            // barSubItem_Particles
            // 
            this.barSubItem_Particles.Caption = Licensing.StringResources.GetString(154633);
            this.barSubItem_Particles.Id = 3;
            this.barSubItem_Particles.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_CustomParticles),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_JsParticles, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ExplodeImage, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ParticleSnow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ParticleFireworks),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ParticleFountain),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ParticleSpark),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ParticleStarField),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ParticleTweenToZone),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ImplodeImage)});
            this.barSubItem_Particles.Name = Licensing.StringResources.GetString(14064);
            // 
            // barButtonItem_JsParticles
            // 
            this.barButtonItem_JsParticles.Caption = Licensing.StringResources.GetString(154654);
            this.barButtonItem_JsParticles.Id = 41;
            this.barButtonItem_JsParticles.Name = Licensing.StringResources.GetString(82769);
            this.barButtonItem_JsParticles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_JsParticles_ItemClick);
            // 
            // barButtonItem_CustomParticles
            // 
            this.barButtonItem_CustomParticles.Caption = Licensing.StringResources.GetString(150646);
            this.barButtonItem_CustomParticles.Id = 35;
            this.barButtonItem_CustomParticles.Name = Licensing.StringResources.GetString(154679);
            this.barButtonItem_CustomParticles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CustomParticles_ItemClick);
            // 
            // barButtonItem_ExplodeImage
            // 
            this.barButtonItem_ExplodeImage.Caption = Licensing.StringResources.GetString(119101);
            this.barButtonItem_ExplodeImage.Id = 30;
            this.barButtonItem_ExplodeImage.ImageIndex = 13;
            this.barButtonItem_ExplodeImage.Name = Licensing.StringResources.GetString(154714);
            this.barButtonItem_ExplodeImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ExplodeImage_ItemClick);
            // 
            // barButtonItem_ParticleSnow
            // 
            this.barButtonItem_ParticleSnow.Caption = Licensing.StringResources.GetString(88410);
            this.barButtonItem_ParticleSnow.Id = 31;
            this.barButtonItem_ParticleSnow.ImageIndex = 14;
            this.barButtonItem_ParticleSnow.Name = Licensing.StringResources.GetString(154743);
            this.barButtonItem_ParticleSnow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ParticleSnow_ItemClick);
            // 
            // barButtonItem_ParticleFireworks
            // 
            this.barButtonItem_ParticleFireworks.Caption = Licensing.StringResources.GetString(36468);
            this.barButtonItem_ParticleFireworks.Id = 32;
            this.barButtonItem_ParticleFireworks.ImageIndex = 21;
            this.barButtonItem_ParticleFireworks.Name = Licensing.StringResources.GetString(154756);
            this.barButtonItem_ParticleFireworks.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ParticleFireworks_ItemClick);
            // 
            // barButtonItem_ParticleFountain
            // 
            this.barButtonItem_ParticleFountain.Caption = Licensing.StringResources.GetString(154779);
            this.barButtonItem_ParticleFountain.Id = 42;
            this.barButtonItem_ParticleFountain.Name = Licensing.StringResources.GetString(80218);
            this.barButtonItem_ParticleFountain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ParticleFountain_ItemClick);
            // 
            // barButtonItem_ParticleSpark
            // 
            this.barButtonItem_ParticleSpark.Caption = Licensing.StringResources.GetString(154796);
            this.barButtonItem_ParticleSpark.Id = 33;
            this.barButtonItem_ParticleSpark.Name = Licensing.StringResources.GetString(154807);
            this.barButtonItem_ParticleSpark.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ParticleSpark_ItemClick);
            // 
            // barButtonItem_ParticleStarField
            // 
            this.barButtonItem_ParticleStarField.Caption = Licensing.StringResources.GetString(154822);
            this.barButtonItem_ParticleStarField.Id = 34;
            this.barButtonItem_ParticleStarField.ImageIndex = 15;
            this.barButtonItem_ParticleStarField.Name = Licensing.StringResources.GetString(154843);
            this.barButtonItem_ParticleStarField.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ParticleStarField_ItemClick);
            // 
            // barButtonItem_ParticleTweenToZone
            // 
            this.barButtonItem_ParticleTweenToZone.Caption = Licensing.StringResources.GetString(154866);
            this.barButtonItem_ParticleTweenToZone.Id = 36;
            this.barButtonItem_ParticleTweenToZone.Name = Licensing.StringResources.GetString(154893);
            this.barButtonItem_ParticleTweenToZone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ParticleTweenToZone_ItemClick);
            // 
            // barButtonItem_ImplodeImage
            // 
            this.barButtonItem_ImplodeImage.Caption = Licensing.StringResources.GetString(95092);
            this.barButtonItem_ImplodeImage.Id = 37;
            this.barButtonItem_ImplodeImage.Name = Licensing.StringResources.GetString(154920);
            this.barButtonItem_ImplodeImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ImplodeImage_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(383, 24);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 451);
            this.barDockControlBottom.Size = new System.Drawing.Size(383, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 427);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(383, 24);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 427);
            // 
            // Frm_InspectorEvents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 451);
            this.Controls.Add(this.layoutControl_Main);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Licensing.StringResources.GetString(6435))));
            this.Name = Licensing.StringResources.GetString(154949);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "עריכת אירועים";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.this_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_Events)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_Events)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Events)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Buttons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Up)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Down)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager_Events)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

#pragma warning restore 1591
