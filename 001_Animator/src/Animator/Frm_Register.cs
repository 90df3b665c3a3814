/*
 * Shows a modal licence dialog and stores a newly entered licence code. EnterDialog reads any
 * stored licence through a QuotaTracker built on a path under EditorSession.LastMessage. It fills
 * the input and hardware-number boxes, writes a status summary from Program's static licence
 * fields into memoEdit1, then blocks in ShowDialog. The OK handler builds a second QuotaTracker on
 * the same path, checks the typed code and writes it. It then has Program reload its licence and
 * the main window activate features.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using Licensing;
namespace Animator
{
    public partial class Frm_Register : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Only builds the designer layout; the boxes stay empty until EnterDialog fills them, so
        /// showing the form without EnterDialog gives an empty dialog.
        /// </summary>
        public Frm_Register()
        {
            InitializeComponent();
        }

        #region Public Methods
        /// <summary>
        /// Funktion zum Aufruf der Lizenzverwaltungs-Dialoges
        /// </summary>
        public void EnterDialog()
        {
            // The same path is rebuilt in simpleButton1_Click_1; both must agree, or the dialog
            // would show a licence from one place and save to another.
            string sPath = Path.Combine(EditorSession.LastMessage, StringResources.GetString(49932));
            QuotaTracker LizenzManager = new QuotaTracker(DrawOperation.Create, sPath, Program.ProductName);
            // Only when reading succeeds are the input box and hardware number filled; otherwise
            // both keep their empty designer state and the user types a code from scratch.
            if (LizenzManager.ReadLicenceString())
            {
                memoEdit_LicenzCodeInput.Text = LizenzManager.licenze;
                memoEdit2.Text = LizenzManager.GetHardwareNr();
            }
            // Released before the summary is built; the tracker is not used again in this method.
            LizenzManager.ReleaseResources();
            StringBuilder sbLizenzueberblick = new StringBuilder();

            // The flag checks are independent, so a licence that is both valid and time-limited
            // gets both lines; LicenseLevel and LicenseOwner go into the format placeholders of
            // their resource strings.
            if (Program.IsLicenseValid)
            {
                sbLizenzueberblick.Append(StringResources.GetString(156818) + Environment.NewLine);
                sbLizenzueberblick.Append(string.Format(StringResources.GetString(156865), Program.LicenseLevel) + Environment.NewLine);
            }
            if (Program.IsLicenseTimeLimited)
            {
                sbLizenzueberblick.Append(StringResources.GetString(156914) + Environment.NewLine);
            }
            if (Program.IsLicenseBlocked)
            {
                sbLizenzueberblick.Append(StringResources.GetString(156965) + Environment.NewLine);
                sbLizenzueberblick.Append(string.Format(StringResources.GetString(156998), Program.LicenseOwner) + Environment.NewLine);
            }
            // These status checks are separate ifs rather than else-ifs, so every ShapeFlags
            // member equal to CurrentLicenseStatus adds its line, and a status matching none adds
            // nothing. Status 0 is the value the OK handler requires from LicenceStatus before
            // saving.
            if (Program.CurrentLicenseStatus == 0)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157035) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Locked)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157068) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Hidden)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157111) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Selected)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157150) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Filled)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157185) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Outlined)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157226) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Rotated)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157241) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Flipped)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157278) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Grouped)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157313) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Animated)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157352) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Looped)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157405) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Muted)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157444) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Reversed)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157485) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Hatched)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157516) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Dashed)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157553) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Dotted)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157586) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.DefaultFlags)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157641) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Shadowed)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157678) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Glowing)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157733) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Bordered)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157780) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Transparent)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157843) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Clipped)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157866) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Snapped)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157901) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Frozen)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157930) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Pinned)
            {
                sbLizenzueberblick.Append(StringResources.GetString(157975) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Embedded)
            {
                sbLizenzueberblick.Append(StringResources.GetString(158012) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.Linked)
            {
                sbLizenzueberblick.Append(StringResources.GetString(158077) + Environment.NewLine);
            }
            if (Program.CurrentLicenseStatus == ShapeFlags.AllFlags)
            {
                sbLizenzueberblick.Append(StringResources.GetString(158124) + Environment.NewLine);
            }
            // memoEdit1, memoEdit2 and memoEdit_HIN_List are read-only in the designer, so only
            // memoEdit_LicenzCodeInput accepts typing.
            memoEdit1.Text = sbLizenzueberblick.ToString();
            memoEdit_HIN_List.Text = Program.LicenseEmail;
            // Blocks until a DialogResult is set: OK from btnOk, Cancel from simpleButton_CopyHIN
            // or Escape through CancelButton, or No from the empty-input check.
            DialogResult enterled = ShowDialog();

        }

        /// <summary>
        /// Wired to btnCancel's Click; that button has no DialogResult, so the dialog stays open
        /// while the process named by the resource string is started.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            Process.Start(StringResources.GetString(86938));
        }

        /// <summary>
        /// Wired to btnOk, whose designer DialogResult is OK and which is also the form's
        /// AcceptButton, so Enter can trigger it.
        /// </summary>
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            // The first test guards Trim against null; the second catches whitespace-only input,
            // e.g. "  \r\n" trims to "". Setting DialogResult to No then ends the modal dialog
            // with No instead of OK.
            if (string.IsNullOrEmpty(memoEdit_LicenzCodeInput.Text) || string.IsNullOrEmpty(memoEdit_LicenzCodeInput.Text.Trim()))
            {
                DialogResult = System.Windows.Forms.DialogResult.No;
                return;
            }
            string sPath = Path.Combine(EditorSession.LastMessage, StringResources.GetString(49932));
            // A fresh tracker is used because the one from EnterDialog was already released.
            QuotaTracker LizenzManager = new QuotaTracker(DrawOperation.Create, sPath, Program.ProductName);
            LizenzManager.licenze = memoEdit_LicenzCodeInput.Text;
            // Checks run in order: LicenceStatus must be 0, then IsLicenceValid must be true. A
            // failure shows its message and returns before anything is written.
            if (LizenzManager.LicenceStatus != 0)
            {
                XtraMessageBox.Show(StringResources.GetString(158139));
                return;
            }
            if (!LizenzManager.IsLicenceValid)
            {
                DialogResult dr = XtraMessageBox.Show(StringResources.GetString(158196));
                return;
            }
            // Reached only after both checks pass, so a rejected code never replaces the stored
            // one.
            bool result = LizenzManager.WriteLicenceString();
            LizenzManager.ReleaseResources();
            // LoadLicense runs after the write and release, then ActivateFeatures, so the main
            // window is updated from Program's reloaded licence state rather than from this
            // tracker.
            Program.LoadLicense();
            Program.MainWindow.ActivateFeatures();
            // Confirmation message after a successful save; DialogResult is not changed here.
            DialogResult changed = XtraMessageBox.Show(StringResources.GetString(158372));
        }
    }
    #endregion
}
