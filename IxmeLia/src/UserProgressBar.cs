using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// A progress bar drawn by the program, so its BackColor and ForeColor show, whatever the
	/// system's visual style (the Harmonizer colours its chatter and resonance levels).
	/// </summary>
	public class UserProgressBar : ProgressBar
	{
		public UserProgressBar()
		{
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle R = this.ClientRectangle;
			using (SolidBrush Back = new SolidBrush(this.BackColor))
			{
				e.Graphics.FillRectangle(Back, R);
			}
			int Span = this.Maximum - this.Minimum;
			if (Span > 0)
			{
				int W = (int)((long)(R.Width - 2) * (this.Value - this.Minimum) / Span);
				using (SolidBrush Fore = new SolidBrush(this.ForeColor))
				{
					e.Graphics.FillRectangle(Fore, R.X + 1, R.Y + 1, W, R.Height - 2);
				}
			}
			ControlPaint.DrawBorder(e.Graphics, R, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}
	}
}
