/*
 * Lets the user edit a death zone object. EnterControl fills a list with every ZoneId name, works
 * out which kind matches the object's current Zone, copies InvertZone into the checkbox and then
 * selects that name. Each later change to the list selection or the checkbox goes through
 * UpdateZone. UpdateZone swaps the shape editor inside the panel for one that matches the selected
 * kind, and it replaces Zone only when the kind differs. It then copies the checkbox into
 * InvertZone. EnterControl must run before any user input, because UpdateZone reads the deathZone
 * field.
 */
namespace Animator.MediaDrawEditor.BuildParticles {
    public partial class UCActionDeathZone : DevExpress.XtraEditors.XtraUserControl {
        public UCActionDeathZone() {
            InitializeComponent();
        }

        /// <summary>
        /// Set by EnterControl and changed in place by UpdateZone, so the caller sees every edit in
        /// the object it passed in.
        /// </summary>
        VideoTimeline.MediaDraw.CustomParticles.DeathZoneInfo deathZone;
        /// <summary>
        /// True only while EnterControl fills the controls. UpdateZone returns at once while it is
        /// set, so the setup assignments neither build an editor nor write back to deathZone.
        /// </summary>
        bool loading;

        /// <summary>
        /// deathZone must not be null, because its Zone is read straight away.
        /// </summary>
        public void EnterControl(VideoTimeline.MediaDraw.CustomParticles.DeathZoneInfo deathZone) {
            this.deathZone = deathZone;
            loading = true;
            // The list holds the enum names as strings, and UpdateZone parses the selected name
            // back into a ZoneId.
            this.listBoxControl1.Items.AddRange(System.Enum.GetNames(typeof(VideoTimeline.MediaDraw.CustomParticles.ZoneId)));
            // Point is the fallback when Zone matches none of the type tests, null included. In
            // that case UpdateZone will replace Zone with a new PointZoneInfo.
            VideoTimeline.MediaDraw.CustomParticles.ZoneId zoneId = VideoTimeline.MediaDraw.CustomParticles.ZoneId.Point;
            if (this.deathZone.Zone is VideoTimeline.MediaDraw.CustomParticles.DiscZoneInfo) {
                zoneId = VideoTimeline.MediaDraw.CustomParticles.ZoneId.Disc;
            } else if (this.deathZone.Zone is VideoTimeline.MediaDraw.CustomParticles.DiscSectorZoneInfo) {
                zoneId = VideoTimeline.MediaDraw.CustomParticles.ZoneId.DiscSector;
            } else if (this.deathZone.Zone is VideoTimeline.MediaDraw.CustomParticles.LineZoneInfo) {
                zoneId = VideoTimeline.MediaDraw.CustomParticles.ZoneId.Line;
            } else if (this.deathZone.Zone is VideoTimeline.MediaDraw.CustomParticles.LinearRectangleZoneInfo) {
                zoneId = VideoTimeline.MediaDraw.CustomParticles.ZoneId.LinearRectangle;
            } else if (this.deathZone.Zone is VideoTimeline.MediaDraw.CustomParticles.MultiZoneInfo) {
                zoneId = VideoTimeline.MediaDraw.CustomParticles.ZoneId.MultiZone;
            } else if (this.deathZone.Zone is VideoTimeline.MediaDraw.CustomParticles.PointZoneInfo) {
                zoneId = VideoTimeline.MediaDraw.CustomParticles.ZoneId.Point;
            } else if (this.deathZone.Zone is VideoTimeline.MediaDraw.CustomParticles.RectangleZoneInfo) {
                zoneId = VideoTimeline.MediaDraw.CustomParticles.ZoneId.Rectangle;
            }
            // This assignment happens while loading is true, so the CheckedChanged handler's call
            // to UpdateZone does nothing.
            this.checkEdit1.Checked = this.deathZone.InvertZone;
            loading = false;
            // loading is cleared first so that the SelectedIndexChanged raised here runs
            // UpdateZone and builds the first editor. For example, a RectangleZoneInfo yields the
            // name Rectangle, which gets selected, and a UCRectangleZone is then shown for that
            // same object.
            this.listBoxControl1.SelectedIndex = this.listBoxControl1.Items.IndexOf(zoneId.ToString());

        }

        private void listBoxControl1_SelectedIndexChanged(object sender, System.EventArgs e) {
            // The index is -1 when nothing is selected, and parsing a null SelectedItem would
            // fail.
            if (this.listBoxControl1.SelectedIndex < 0) {
                return;
            }
            UpdateZone();
        }

        /// <summary>
        /// Rebuilds the child editor from scratch on every call, whether the call comes from the
        /// list or from the checkbox.
        /// </summary>
        private void UpdateZone() {
            if (loading) {
                return;
            }
            // The list names come from Enum.GetNames, so the parse (case-insensitive here) always
            // finds a matching value.
            VideoTimeline.MediaDraw.CustomParticles.ZoneId zoneId = (VideoTimeline.MediaDraw.CustomParticles.ZoneId)System.Enum.Parse(typeof(VideoTimeline.MediaDraw.CustomParticles.ZoneId), this.listBoxControl1.SelectedItem.ToString(), true);
            System.Windows.Forms.Control control = null;
            // The panel holds at most one editor. It is removed before it is disposed, so the
            // panel no longer refers to it.
            if (this.panelControl1.Controls.Count > 0) {
                control = this.panelControl1.Controls[0];
                this.panelControl1.Controls.Clear();
                control.Dispose();
                control = null;
            }
            switch (zoneId) {
            case VideoTimeline.MediaDraw.CustomParticles.ZoneId.Disc:
                // An existing zone of the right kind is kept, so selecting the same kind again or
                // toggling the checkbox keeps its settings. Only a change of kind swaps in a new
                // default zone object.
                if (!(deathZone.Zone is VideoTimeline.MediaDraw.CustomParticles.DiscZoneInfo)) {
                    deathZone.Zone = new VideoTimeline.MediaDraw.CustomParticles.DiscZoneInfo();
                }
                control = new UCDiscZone();
                ((UCDiscZone)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.DiscZoneInfo)deathZone.Zone, true);
                break;
            case VideoTimeline.MediaDraw.CustomParticles.ZoneId.DiscSector:
                if (!(deathZone.Zone is VideoTimeline.MediaDraw.CustomParticles.DiscSectorZoneInfo)) {
                    deathZone.Zone = new VideoTimeline.MediaDraw.CustomParticles.DiscSectorZoneInfo();
                }
                control = new UCDiscSectorZone();
                ((UCDiscSectorZone)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.DiscSectorZoneInfo)deathZone.Zone, true);
                break;
            case VideoTimeline.MediaDraw.CustomParticles.ZoneId.Line:
                if (!(deathZone.Zone is VideoTimeline.MediaDraw.CustomParticles.LineZoneInfo)) {
                    deathZone.Zone = new VideoTimeline.MediaDraw.CustomParticles.LineZoneInfo();
                }
                control = new UCLineZone();
                ((UCLineZone)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.LineZoneInfo)deathZone.Zone, true);
                break;
            case VideoTimeline.MediaDraw.CustomParticles.ZoneId.LinearRectangle:
                if (!(deathZone.Zone is VideoTimeline.MediaDraw.CustomParticles.LinearRectangleZoneInfo)) {
                    deathZone.Zone = new VideoTimeline.MediaDraw.CustomParticles.LinearRectangleZoneInfo();
                }
                control = new UCLinearRectangleZone();
                ((UCLinearRectangleZone)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.LinearRectangleZoneInfo)deathZone.Zone, true);
                break;
            case VideoTimeline.MediaDraw.CustomParticles.ZoneId.MultiZone:
                if (!(deathZone.Zone is VideoTimeline.MediaDraw.CustomParticles.MultiZoneInfo)) {
                    deathZone.Zone = new VideoTimeline.MediaDraw.CustomParticles.MultiZoneInfo();
                }
                control = new UCMultiZone();
                ((UCMultiZone)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.MultiZoneInfo)deathZone.Zone, true);
                break;
            case VideoTimeline.MediaDraw.CustomParticles.ZoneId.Point:
                if (!(deathZone.Zone is VideoTimeline.MediaDraw.CustomParticles.PointZoneInfo)) {
                    deathZone.Zone = new VideoTimeline.MediaDraw.CustomParticles.PointZoneInfo();
                }
                control = new UCPointZone();
                ((UCPointZone)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.PointZoneInfo)deathZone.Zone, true);
                break;
            case VideoTimeline.MediaDraw.CustomParticles.ZoneId.Rectangle:
                if (!(deathZone.Zone is VideoTimeline.MediaDraw.CustomParticles.RectangleZoneInfo)) {
                    deathZone.Zone = new VideoTimeline.MediaDraw.CustomParticles.RectangleZoneInfo();
                }
                control = new UCRectangleZone();
                ((UCRectangleZone)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.RectangleZoneInfo)deathZone.Zone, true);
                break;
            }
            // If no case ran and Zone is still null, no editor is added and InvertZone is left
            // unchanged.
            if (deathZone.Zone == null) {
                return;
            }
            this.panelControl1.Controls.Add(control);
            control.Dock = System.Windows.Forms.DockStyle.Fill;
            // This runs on every rebuild, so after any UpdateZone call outside loading the flag
            // matches the checkbox.
            deathZone.InvertZone = this.checkEdit1.Checked;
        }

        /// <summary>
        /// A toggle also disposes and recreates the shape editor, because UpdateZone always
        /// rebuilds it.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, System.EventArgs e) {
            UpdateZone();
        }
    }
}
