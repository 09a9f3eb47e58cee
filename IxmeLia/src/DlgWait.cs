/*
 * Builds a small screen-centred message window holding one auto-sized label, which resizes itself
 * when callers change its text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Has no control box and stays on top. Callers set the public lbMessage text directly.
	/// </summary>
	public class DlgWait : Form
	{
		public DlgWait()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The components container is disposed only when one was set; the base call then releases
		/// the form and its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lbMessage = new Label();
			base.SuspendLayout();
			this.lbMessage.AutoSize = true;
			this.lbMessage.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lbMessage.Location = new Point(24, 36);
			this.lbMessage.Name = "lbMessage";
			this.lbMessage.Size = new Size(45, 16);
			this.lbMessage.TabIndex = 0;
			this.lbMessage.Text = "label1";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(347, 96);
			base.ControlBox = false;
			base.Controls.Add(this.lbMessage);
			base.Name = "DlgWait";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Please Wait...";
			base.TopMost = true;
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private IContainer components;

		public Label lbMessage;
	}
}
