/*
 * Paints a narrow strip beside a layer list box, with one button per visible row. A row whose
 * Licensing.LayerItem is visible gets a pressed button showing the visible image, and the other
 * rows get a disabled button. Pressing the mouse on a row flips that row's IsVisible. Dragging
 * with the button held then gives the same value to every row the pointer passes. EnterControl has
 * to attach the list box first; it also repaints the strip each time the list box paints, so the
 * buttons follow scrolling.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Animator.MediaDrawEditor.LayerControl
{
    public class UserControl_LayersVisibility : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;

        #region  #####  FIELDS  #####

        /// <summary>
        /// Stays null until EnterControl or the property sets it; until then Paint draws nothing.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl listBoxControl = null;
        /// <summary>
        /// True from a mouse down on a row until mouse up; MouseMove acts only while it is set.
        /// </summary>
        private bool buttonPressed;
        /// <summary>
        /// Last row changed during the current drag, or -1 when no row has been changed yet.
        /// </summary>
        private int lastIndex = -1;
        /// <summary>
        /// The IsVisible value that the current press and drag apply.
        /// </summary>
        private bool visible = false;
        #endregion  #####  FIELDS  #####

        #region  #####  PROPERTIES  #####
        /// <summary>
        /// Gets or sets the list box whose layer items get visibility buttons drawn beside them.
        /// </summary>
        public DevExpress.XtraEditors.ListBoxControl ListBoxControl
        {
            get { return listBoxControl; }
            set { listBoxControl = value; }
        }
        #endregion #####  PROPERTIES  #####

        #region  #####  METHODS  #####

        public UserControl_LayersVisibility()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UserControl_LayersVisibility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "UC_LayersVisibility";
            this.Size = new System.Drawing.Size(32, 224);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UC_LayersVisibility_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UC_LayersVisibility_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UC_LayersVisibility_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UC_LayersVisibility_MouseUp);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Each call adds another Paint handler to the given list box, and that handler refreshes
        /// this strip.
        /// </summary>
        public void EnterControl(DevExpress.XtraEditors.ListBoxControl listBoxControl)
        {
            this.listBoxControl = listBoxControl;
            listBoxControl.Paint += (s, e) =>
            {
                this.Refresh();
            };
        }

        private void UC_LayersVisibility_Paint(object sender, PaintEventArgs e)
        {
            if (listBoxControl == null || listBoxControl.Items.Count == 0 || DesignMode == true)
                return;

            // Drawing starts at the first row shown and stops at the first row whose rectangle is
            // empty.
            int topIndex = listBoxControl.TopIndex;


            // Inflate with -2, -2 trims 2 pixels from every side. For example, a strip 32 wide and
            // a row at Top 40, Height 20 give (0,40,32,20) when Left is 0, which becomes
            // (2,42,28,16).
            int reduceWidth = -2;
            int reduceHeight = -2;
            using (var imgVisibleControl = Licensing.ImageResources.visible)
                for (int i = topIndex; i < listBoxControl.Items.Count; i++)
            {
                Rectangle itemRectMain = listBoxControl.GetItemRectangle(i);
                if (itemRectMain.IsEmpty)
                    break;

                Rectangle itemRectInner = new Rectangle(
                    ClientRectangle.Left,
                    itemRectMain.Top,
                    ClientRectangle.Width,
                    itemRectMain.Height
                    );

                itemRectInner.Inflate(reduceWidth, reduceHeight);

                var nextLayerControlObject = listBoxControl.Items[i] as Licensing.LayerItem;
                if(nextLayerControlObject.IsVisible)
                {
                    ButtonRenderer.DrawButton(e.Graphics, itemRectInner, System.Windows.Forms.VisualStyles.PushButtonState.Pressed);
                    // Centres the image in the button. On the 28-wide button above, an image 16
                    // wide is drawn at 2 + 14 - 8 = 8.
                    e.Graphics.DrawImageUnscaled(imgVisibleControl, itemRectInner.Left + itemRectInner.Width / 2 - imgVisibleControl.Width / 2, itemRectInner.Top + itemRectInner.Height / 2 - imgVisibleControl.Height / 2);
                }
                else
                {
                    ButtonRenderer.DrawButton(e.Graphics, itemRectInner, System.Windows.Forms.VisualStyles.PushButtonState.Disabled);
                }
            }
        }

        private void UC_LayersVisibility_MouseDown(object sender, MouseEventArgs e)
        {
            // The strip's own mouse coordinates go straight to the list box, so rows are found
            // correctly only while both controls share the same vertical origin.
            int index = listBoxControl.IndexFromPoint(new Point(e.X, e.Y));
            if (index < 0 || index >= listBoxControl.Items.Count)
                return;

            this.buttonPressed = true;
            // Resetting lastIndex lets the pressed row be changed even if it was the last row
            // changed in the previous drag.
            lastIndex = -1;
            var nextLayerControlObject = listBoxControl.Items[index] as Licensing.LayerItem;
            // The target is the opposite of the pressed row. Pressing a visible row sets false, so
            // dragging then hides each visible row and leaves hidden rows alone.
            this.visible = !nextLayerControlObject.IsVisible;
            ChangeVisibleOfItemByPoint(e.X, e.Y);
        }
        /// <summary>
        /// Skips a point that hits no row, hits the row changed last, or hits a row already at the
        /// target. Otherwise it sets the row, records it in lastIndex and repaints. lastIndex moves
        /// only when a row actually changes.
        /// </summary>
        private void ChangeVisibleOfItemByPoint(int x, int y)
        {
            Rectangle rect = listBoxControl.ClientRectangle;
            // we Get Item Index..
            int index = listBoxControl.IndexFromPoint(new Point(x, y));
            if (index < 0 || index >= listBoxControl.Items.Count || index == lastIndex)
                return;

            var nextLayerControlObject = listBoxControl.Items[index] as Licensing.LayerItem;
            if (nextLayerControlObject.IsVisible == visible)
                return;

            nextLayerControlObject.IsVisible = visible;
            lastIndex = index;
            Refresh();
        }

        private void UC_LayersVisibility_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag, so later mouse moves change nothing until the next press.
            lastIndex = -1;
            this.buttonPressed = false;
        }

        private void UC_LayersVisibility_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.buttonPressed)
                return;

            ChangeVisibleOfItemByPoint(e.X, e.Y);
        }
        #endregion  #####  METHODS  #####
    }
}
