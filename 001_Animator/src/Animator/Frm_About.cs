/*
 * Fills the about box from the running assembly's metadata and Program's license state, then shows
 * it modally; EnterDialog must be called for the fields to be filled and the form to appear.
 */
using System;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Animator.Core;
using Licensing;

namespace Animator
{
    public partial class Frm_About : DevExpress.XtraEditors.XtraForm
    {
        public Frm_About()
        {
            InitializeComponent();
        }

        public void EnterDialog()
        {
            var ass = Assembly.GetExecutingAssembly();
            var assVersion = ass.GetName();

            LabelControlVersion.Text = string.Format("Версия {0}.{1}.{2}.{3}",
                                    assVersion.Version.Major,
                                    assVersion.Version.Minor,
                                    assVersion.Version.Revision,
                                    assVersion.Version.Build);

            var assTitle = ((AssemblyTitleAttribute)(ass.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0]));
            var assCopyright = ((AssemblyCopyrightAttribute)(ass.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)[0]));
            // Replaces the bullet list the designer put in EdDetail.
            EdDetail.Text = string.Format("{0}\n\n{1}",
                                             assTitle.Title, assCopyright.Copyright);

            // The Grouped status is tested first, so it wins even when IsLicenseValid is true.
            if (Program.CurrentLicenseStatus == ShapeFlags.Grouped)
            {
                EdWhatIsIt.Text = ANIMATOR_TEXT.AcdDemo;
            }
            else if (Program.IsLicenseValid)
            {
                EdWhatIsIt.Text = string.Format(ANIMATOR_TEXT.AcdTrial, Program.LicenseLevel);
            }
            else
            {
                EdWhatIsIt.Text = ANIMATOR_TEXT.AcdCommand;
            }


            EdCompany.Text = Program.LicenseEmail;
            EdComputer.Text = Program.LicenseHash;
            // Blocks until the form closes; BtnClose closes it with DialogResult.Cancel.
            this.ShowDialog();
        }

    
    }
}
