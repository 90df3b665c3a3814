/*
 * Modal editor for one EventCustomParticles object. EnterDialog copies the object's values into
 * DevExpress controls, shows the form, and writes the directly edited fields back only when the
 * result is OK. Counter and activity settings are edited through child user controls.
 * LoadCounterEditor and LoadActivityEditor create these controls, dock them into a panel and hand
 * them the counter or activity instance held by the edited object. Selection-change handlers
 * rebuild the matching editor. The activity list must stay in the same order as the object's
 * Activities collection, because the activity editor is bound by index.
 */
namespace Animator.MediaDrawEditor.BuildParticles
{
    using System;
    using System.Windows.Forms;
    using VideoTimeline.MediaDraw.CustomParticles;
    using VideoTimeline.MediaDraw.EventsDef;
#pragma warning disable 108

    public partial class Frm_EventCustomParticles : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The object being edited. It is null until EnterDialog assigns it. The counter loader
        /// reads it and may replace its Counter.
        /// </summary>
        private EventCustomParticles customParticles;
        /// <summary>
        /// The fields from here down hold the designer-built controls and the layout items and
        /// groups that position them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup rootGroup;
        private DevExpress.XtraEditors.CheckEdit enabledCheck;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing easingEditor;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.TextEdit durationEdit;
        private DevExpress.XtraEditors.TextEdit delayEdit;
        private DevExpress.XtraLayout.LayoutControlItem okButtonItem;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonItem;
        private DevExpress.XtraEditors.SpinEdit runAheadEdit;
        private DevExpress.XtraEditors.ComboBoxEdit compositeOperationCombo;
        private DevExpress.XtraEditors.ComboBoxEdit particleTypeCombo;
        private DevExpress.XtraEditors.ListBoxControl imageFilesListBox;
        private DevExpress.XtraEditors.SimpleButton removeImageButton;
        private DevExpress.XtraEditors.SimpleButton addImageButton;
        private DevExpress.XtraLayout.EmptySpaceItem buttonsSpaceItem;
        private DevExpress.XtraLayout.TabbedControlGroup tabsGroup;
        private DevExpress.XtraLayout.LayoutControlGroup activityGroup;
        private DevExpress.XtraLayout.LayoutControlGroup generalGroup;
        private DevExpress.XtraLayout.EmptySpaceItem imagesSpaceItem;
        private DevExpress.XtraLayout.LayoutControlItem removeImageButtonItem;
        private DevExpress.XtraLayout.LayoutControlItem addImageButtonItem;
        private DevExpress.XtraLayout.LayoutControlItem imageFilesItem;
        private DevExpress.XtraLayout.LayoutControlItem runAheadItem;
        private DevExpress.XtraLayout.LayoutControlItem particleTypeItem;
        private DevExpress.XtraLayout.LayoutControlItem compositeOperationItem;
        private DevExpress.XtraLayout.LayoutControlItem easingItem;
        private DevExpress.XtraLayout.LayoutControlItem delayItem;
        private DevExpress.XtraLayout.LayoutControlItem durationItem;
        private DevExpress.XtraLayout.LayoutControlItem enabledItem;
        private DevExpress.XtraLayout.LayoutControlGroup counterGroup;
        private DevExpress.XtraLayout.LayoutControlGroup initializerGroup;
        private DevExpress.XtraLayout.LayoutControlGroup actionGroup;
        private DevExpress.XtraLayout.SplitterItem generalSplitter;
        private DevExpress.XtraEditors.ListBoxControl counterList;
        private DevExpress.XtraEditors.PanelControl counterEditorPanel;
        private DevExpress.XtraLayout.LayoutControlItem counterListItem;
        private DevExpress.XtraLayout.LayoutControlItem counterEditorItem;
        private DevExpress.XtraLayout.SplitterItem counterEditorSplitter;
        private DevExpress.XtraEditors.LabelControl counterHintLabel;
        private DevExpress.XtraLayout.LayoutControlItem counterHintItem;
        private DevExpress.XtraEditors.LabelControl activityTitleLabel;
        private DevExpress.XtraLayout.LayoutControlItem activityTitleItem;
        private DevExpress.XtraEditors.SimpleButton removeActivityButton;
        private DevExpress.XtraEditors.SimpleButton addActivityButton;
        private DevExpress.XtraEditors.PanelControl activityEditorPanel;
        private DevExpress.XtraEditors.ListBoxControl activityList;
        private DevExpress.XtraLayout.LayoutControlItem activityListItem;
        private DevExpress.XtraLayout.LayoutControlItem activityEditorItem;
        private DevExpress.XtraLayout.LayoutControlItem addActivityButtonItem;
        private DevExpress.XtraLayout.LayoutControlItem removeActivityButtonItem;
        private DevExpress.XtraLayout.EmptySpaceItem activitySpaceItem;
        private DevExpress.XtraEditors.LabelControl initializerTitleLabel;
        private DevExpress.XtraLayout.LayoutControlItem initializerTitleItem;
        private DevExpress.XtraEditors.SimpleButton removeInitializerButton;
        private DevExpress.XtraEditors.SimpleButton addInitializerButton;
        private DevExpress.XtraEditors.PanelControl initializerEditorPanel;
        private DevExpress.XtraEditors.ListBoxControl initializerList;
        private DevExpress.XtraLayout.LayoutControlItem initializerListItem;
        private DevExpress.XtraLayout.LayoutControlItem initializerEditorItem;
        private DevExpress.XtraLayout.LayoutControlItem addInitializerButtonItem;
        private DevExpress.XtraLayout.LayoutControlItem removeInitializerButtonItem;
        private DevExpress.XtraLayout.EmptySpaceItem initializerSpaceItem;
        private DevExpress.XtraLayout.SplitterItem initializerSplitter;
        private DevExpress.XtraLayout.SplitterItem activitySplitter;
        private DevExpress.XtraEditors.PanelControl actionPanel;
        private DevExpress.XtraEditors.SimpleButton removeActionButton;
        private DevExpress.XtraEditors.SimpleButton addActionButton;
        private DevExpress.XtraEditors.ListBoxControl actionList;
        private DevExpress.XtraEditors.LabelControl actionTitleLabel;
        private DevExpress.XtraLayout.LayoutControlItem actionTitleItem;
        private DevExpress.XtraLayout.LayoutControlItem actionListItem;
        private DevExpress.XtraLayout.LayoutControlItem removeActionButtonItem;
        private DevExpress.XtraLayout.EmptySpaceItem actionSpaceItem;
        private DevExpress.XtraLayout.LayoutControlItem addActionButtonItem;
        private DevExpress.XtraLayout.LayoutControlItem actionPanelItem;
        private DevExpress.XtraLayout.SplitterItem actionSplitter;
        private DevExpress.XtraEditors.LabelControl emitterHintLabel;
        private DevExpress.XtraLayout.LayoutControlGroup emitterGroup;
        private DevExpress.XtraLayout.LayoutControlItem emitterHintItem;
        private DevExpress.XtraLayout.EmptySpaceItem emitterSpaceItem;
        private DevExpress.XtraEditors.SpinEdit emitterRotationEdit;
        private DevExpress.XtraLayout.LayoutControlItem emitterRotationItem;
        private DevExpress.XtraEditors.ComboBoxEdit emitterAreaGuideCombo;
        private DevExpress.XtraLayout.LayoutControlItem emitterAreaGuideItem;
        private DevExpress.XtraEditors.ComboBoxEdit modeComboBox;
        private DevExpress.XtraLayout.LayoutControlItem triggerItem;
        private DevExpress.XtraEditors.ComboBoxEdit dependentEdit;
        private DevExpress.XtraLayout.LayoutControlItem dependentItem;

        public Frm_EventCustomParticles()
        {
            // Builds the controls only, with every list and combo empty. EnterDialog fills them
            // from the edited object.
            InitializeComponent();
        }

        /// <summary>
        /// Loads the object into the controls, runs the form modally and returns its DialogResult.
        /// Plain fields are copied back only on OK. A change of counter kind, however, replaces the
        /// object's Counter as soon as it is selected, whatever the result.
        /// </summary>
        public DialogResult EnterDialog(EventCustomParticles customParticles)
        {
            this.customParticles = customParticles;

            // GetNames returns names ordered by underlying value. Using the enum value as the
            // index therefore assumes ParticleType values run 0, 1, 2 and so on without gaps; for
            // example, a value of 3 selects the fourth name.
            particleTypeCombo.Properties.Items.AddRange(Enum.GetNames(typeof(ParticleType)));
            particleTypeCombo.SelectedIndex = (int)this.customParticles.ParticleType;

            Licensing.DialogHelpers.PopulateComboItems(compositeOperationCombo.Properties);
            // IndexOf gives -1 when the stored operation is not among the populated items, such as
            // an unknown or empty string. The check below then falls back to the first item.
            compositeOperationCombo.SelectedIndex = compositeOperationCombo.Properties.Items.IndexOf(this.customParticles.CompositeOperation);
            if (compositeOperationCombo.SelectedIndex < 0)
            {
                compositeOperationCombo.SelectedIndex = 0;
            }

            enabledCheck.Checked = this.customParticles.Enabled;
            delayEdit.EditValue = this.customParticles.Delay;
            durationEdit.EditValue = this.customParticles.Duration;

            // The global grid preference is saved and switched off before the easing editor is
            // entered. It is put back right after ShowDialog returns, whichever button closed the
            // form.
            bool showGrid = Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid;
            Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = false;
            easingEditor.EnterControl(this.customParticles);

            // List entries are the CounterId names. The type checks below map the current
            // Counter's runtime type to its name. A null or unrecognised counter leaves no
            // selection, and LoadCounterEditor then shows nothing.
            counterList.Items.AddRange(Enum.GetNames(typeof(CounterId)));
            CounterInfo counter = this.customParticles.Counter;
            if (counter is BlastInfo)
                counterList.SelectedIndex = counterList.Items.IndexOf(CounterId.Blast.ToString());
            else if (counter is PulseInfo)
                counterList.SelectedIndex = counterList.Items.IndexOf(CounterId.Pulse.ToString());
            else if (counter is SineCounterInfo)
                counterList.SelectedIndex = counterList.Items.IndexOf(CounterId.SineCounter.ToString());
            else if (counter is SteadyInfo)
                counterList.SelectedIndex = counterList.Items.IndexOf(CounterId.Steady.ToString());
            else if (counter is TimePeriodInfo)
                counterList.SelectedIndex = counterList.Items.IndexOf(CounterId.TimePeriod.ToString());
            else if (counter is ZeroCounterInfo)
                counterList.SelectedIndex = counterList.Items.IndexOf(CounterId.ZeroCounter.ToString());
            else if (counter is ImageCounterInfo)
                counterList.SelectedIndex = counterList.Items.IndexOf(CounterId.ImageCounter.ToString());
            else
                counterList.SelectedIndex = -1;

            // PopulateActivityList runs before any activity editor can be loaded, so the
            // list-to-Activities index correspondence is in place from the start.
            LoadCounterEditor();
            PopulateActivityList();
            RefreshInitializerList();
            RefreshActionList();

            // The list box holds its own entries; the object's Images collection is only rebuilt
            // from them on OK.
            imageFilesListBox.Items.AddRange(this.customParticles.Images.ToArray());
            runAheadEdit.Value = this.customParticles.RunAhead;
            // EmitterRotation is a float widened to decimal for the spin editor and narrowed back
            // to float on OK.
            emitterRotationEdit.Value = (decimal)this.customParticles.EmitterRotation;

            // Each layer of the host drawing is scanned for area guide shapes, skipping deleted
            // records. Every match becomes a combo entry built from a resource format string with
            // the layer name and shape name. That same text is what EmitterPositionAreaGuide
            // stores and what is matched on load.
            foreach (Lorbefen.MediaGis.Core.Layer layer in Licensing.EditorSession.Host.SourceCad.Layers)
            {
                Lorbefen.MediaGis.Core.IShapeEnumerator shapes = layer.GetEnumerator();
                shapes.Reset();
                while (shapes.MoveNext())
                {
                    if (shapes.IsDeleted)
                        continue;

                    Lorbefen.MediaGis.Core.BaseShape shape = shapes.LoadShape();
                    if (shape is VideoTimeline.MediaDraw.Shapes.MediaAreaGuideShape)
                    {
                        emitterAreaGuideCombo.Properties.Items.Add(string.Format(Licensing.StringResources.GetString(33740), layer.Name, shape.Name));
                    }
                }
                layer.CancelFilter();
            }
            // If the stored guide text matches no entry, the index is -1 and nothing is selected.
            // OK then stores an empty string, because Convert.ToString of null gives String.Empty.
            emitterAreaGuideCombo.SelectedIndex = emitterAreaGuideCombo.Properties.Items.IndexOf(this.customParticles.EmitterPositionAreaGuide);

            // Both controls start disabled. The trigger combo is set by enum value, with the same
            // contiguous-values assumption as the particle type. UpdateDependentEnabled is then
            // called directly, as an event handler would be, with the trigger combo as sender.
            dependentEdit.Enabled = false;
            modeComboBox.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            modeComboBox.Enabled = false;
            modeComboBox.SelectedIndex = (int)this.customParticles.Trigger;
            UpdateDependentEnabled(modeComboBox, EventArgs.Empty);

            DialogResult result = ShowDialog();
            Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = showGrid;

            if (result == DialogResult.OK)
            {
                // The particle type is the combo index cast back to the enum, the reverse of the
                // load mapping.
                this.customParticles.ParticleType = (ParticleType)particleTypeCombo.SelectedIndex;
                this.customParticles.CompositeOperation = Convert.ToString(compositeOperationCombo.SelectedItem);

                // Clearing and re-adding leaves the object with exactly the files in the list box,
                // in list order.
                this.customParticles.Images.Clear();
                foreach (string image in imageFilesListBox.Items)
                {
                    this.customParticles.Images.Add(image);
                }

                this.customParticles.Enabled = enabledCheck.Checked;
                this.customParticles.Delay = Convert.ToDouble(delayEdit.EditValue);
                this.customParticles.Duration = Convert.ToDouble(durationEdit.EditValue);
                this.customParticles.EasingFunction = easingEditor.SelectedEasing;
                // The int cast truncates the decimal spin value toward zero, so 2.7 becomes 2.
                this.customParticles.RunAhead = (int)runAheadEdit.Value;
                this.customParticles.EmitterPositionAreaGuide = Convert.ToString(emitterAreaGuideCombo.SelectedItem);
                this.customParticles.EmitterRotation = (float)emitterRotationEdit.Value;
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the counter editor for the selected CounterId. With no selection it returns
        /// before clearing, so any previous editor stays in the panel. When the selected kind
        /// differs from the object's Counter type, Counter is replaced at once by a new default
        /// instance of that kind, and the old settings are dropped. The child control is then bound
        /// to that instance.
        /// </summary>
        private void LoadCounterEditor()
        {
            if (counterList.SelectedIndex < 0)
                return;

            // The hosted editor is disposed before the panel is emptied, so switching counters
            // does not leave the old control alive.
            if (counterEditorPanel.Controls.Count > 0)
            {
                counterEditorPanel.Controls[0].Dispose();
            }
            counterEditorPanel.Controls.Clear();

            Control editor = null;
            // Parsing the list text back to CounterId works because the list holds exactly the
            // enum names; the parse ignores case.
            CounterId counterId = (CounterId)Enum.Parse(typeof(CounterId), counterList.SelectedItem.ToString(), true);
            switch (counterId)
            {
                case CounterId.Blast:
                    {
                        if (!(customParticles.Counter is BlastInfo))
                            customParticles.Counter = new BlastInfo();
                        UCBlast blast = new UCBlast();
                        blast.EnterControl((BlastInfo)customParticles.Counter);
                        editor = blast;
                        break;
                    }
                case CounterId.Pulse:
                    {
                        if (!(customParticles.Counter is PulseInfo))
                            customParticles.Counter = new PulseInfo();
                        UCPulse pulse = new UCPulse();
                        pulse.EnterControl((PulseInfo)customParticles.Counter);
                        editor = pulse;
                        break;
                    }
                case CounterId.SineCounter:
                    {
                        if (!(customParticles.Counter is SineCounterInfo))
                            customParticles.Counter = new SineCounterInfo();
                        UCSineCounter sine = new UCSineCounter();
                        sine.EnterControl((SineCounterInfo)customParticles.Counter);
                        editor = sine;
                        break;
                    }
                case CounterId.Steady:
                    {
                        if (!(customParticles.Counter is SteadyInfo))
                            customParticles.Counter = new SteadyInfo();
                        UCSteady steady = new UCSteady();
                        steady.EnterControl((SteadyInfo)customParticles.Counter);
                        editor = steady;
                        break;
                    }
                case CounterId.TimePeriod:
                    {
                        if (!(customParticles.Counter is TimePeriodInfo))
                            customParticles.Counter = new TimePeriodInfo();
                        UCTimePeriod timePeriod = new UCTimePeriod();
                        timePeriod.EnterControl((TimePeriodInfo)customParticles.Counter);
                        editor = timePeriod;
                        break;
                    }
                case CounterId.ZeroCounter:
                    {
                        if (!(customParticles.Counter is ZeroCounterInfo))
                            customParticles.Counter = new ZeroCounterInfo();
                        // The zero counter editor is created without EnterControl, so it gets no
                        // reference to the counter instance.
                        editor = new UCZeroCounter();
                        break;
                    }
                case CounterId.ImageCounter:
                    {
                        if (!(customParticles.Counter is ImageCounterInfo))
                            customParticles.Counter = new ImageCounterInfo();
                        UCImageCounter imageCounter = new UCImageCounter();
                        imageCounter.EnterControl((ImageCounterInfo)customParticles.Counter);
                        editor = imageCounter;
                        break;
                    }
            }

            // A CounterId with no case above leaves editor null and the panel empty.
            if (editor == null)
                return;

            counterEditorPanel.Controls.Add(editor);
            editor.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Rebuilds the counter editor each time the list selection changes.
        /// </summary>
        private void OnCounterSelectionChanged(object sender, EventArgs e)
        {
            LoadCounterEditor();
        }

        /// <summary>
        /// Rebuilds the activity editor for the selected list entry. Unlike the counter loader, it
        /// clears the panel before checking the selection, so deselecting leaves the panel empty.
        /// The list item decides which editor type to create, but the bound instance is taken from
        /// Activities at the same index. This relies on the list mirroring Activities in order. Any
        /// activity type other than the three handled leaves the panel empty.
        /// </summary>
        private void LoadActivityEditor()
        {
            if (activityEditorPanel.Controls.Count > 0)
            {
                activityEditorPanel.Controls[0].Dispose();
            }
            activityEditorPanel.Controls.Clear();

            if (activityList.SelectedIndex < 0)
                return;

            Control editor = null;
            int index = activityList.SelectedIndex;
            ActivityInfo activity = activityList.SelectedItem as ActivityInfo;
            if (activity is FollowAnimationPathInfo)
            {
                UCActivityFollowMouse followEditor = new UCActivityFollowMouse();
                followEditor.EnterControl((FollowAnimationPathInfo)customParticles.Activities[index]);
                editor = followEditor;
            }
            else if (activity is MoveEmitterInfo)
            {
                UCActivityMoveEmitter moveEditor = new UCActivityMoveEmitter();
                moveEditor.EnterControl((MoveEmitterInfo)customParticles.Activities[index]);
                editor = moveEditor;
            }
            else if (activity is RotateEmitterInfo)
            {
                UCActivityRotateEmitter rotateEditor = new UCActivityRotateEmitter();
                rotateEditor.EnterControl((RotateEmitterInfo)customParticles.Activities[index]);
                editor = rotateEditor;
            }

            if (editor == null)
                return;

            activityEditorPanel.Controls.Add(editor);
            editor.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Fills the list with the activity objects themselves, in Activities order. This keeps the
        /// index correspondence that LoadActivityEditor depends on.
        /// </summary>
        private void PopulateActivityList()
        {
            activityList.Items.Clear();
            foreach (ActivityInfo activity in customParticles.Activities)
            {
                activityList.Items.Add(activity);
            }
        }

        /// <summary>
        /// Rebuilds the activity editor each time the list selection changes.
        /// </summary>
        private void OnActivitySelectionChanged(object sender, EventArgs e)
        {
            LoadActivityEditor();
        }
    }
}
