namespace Licensing {
	internal class ProgressPanel : System.Windows.Forms.UserControl {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		internal ProgressPanel() {
			InitializeComponent();
		}

		internal ProgressPanel(string message, int value, int maximum) : this() {
			if (value > maximum) {
				value = maximum;
			}
			if (value < 0) {
				value = 0;
			}
			notifyLabel.Text = message;
			progressBar.Minimum = 0;
			progressBar.Maximum = maximum;
			progressBar.Value = value;
		}

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">true если управляемый ресурс должен быть удален; иначе false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.notifyLabel = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// notifyLabel
			// 
			this.notifyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.notifyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.notifyLabel.Location = new System.Drawing.Point(9, 10);
			this.notifyLabel.Name = global::Licensing.StringResources.GetString(201510);
			this.notifyLabel.Size = new System.Drawing.Size(179, 34);
			this.notifyLabel.TabIndex = 0;
			this.notifyLabel.Text = global::Licensing.StringResources.GetString(201531);
			this.notifyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.Location = new System.Drawing.Point(9, 45);
			this.progressBar.Name = global::Licensing.StringResources.GetString(201542);
			this.progressBar.Size = new System.Drawing.Size(179, 20);
			this.progressBar.TabIndex = 1;
			// 
			// ProgressPanel
			// 
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.notifyLabel);
			this.Name = global::Licensing.StringResources.GetString(201549);
			this.Size = new System.Drawing.Size(201, 78);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label notifyLabel;
		private System.Windows.Forms.ProgressBar progressBar;
	}
}
