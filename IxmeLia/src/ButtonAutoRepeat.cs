using System;
using System.Windows.Forms;

namespace MM
{
	/// <summary>
	/// A button that raises Click once when pressed and then again every RepeatInterval
	/// milliseconds while the left mouse button is held, after a first pause of InitialDelay.
	/// </summary>
	public class ButtonAutoRepeat : Button
	{
		public int InitialDelay = 400;
		public int RepeatInterval = 80;

		private Timer RepeatTimer;
		private bool Repeated;

		public ButtonAutoRepeat()
		{
			RepeatTimer = new Timer();
			RepeatTimer.Tick += new EventHandler(RepeatTimer_Tick);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
			{
				Repeated = false;
				RepeatTimer.Interval = InitialDelay;
				RepeatTimer.Start();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			RepeatTimer.Stop();
			base.OnMouseUp(e);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			RepeatTimer.Stop();
			base.OnEnabledChanged(e);
		}

		private void RepeatTimer_Tick(object sender, EventArgs e)
		{
			RepeatTimer.Interval = RepeatInterval;
			Repeated = true;
			base.OnClick(EventArgs.Empty);
		}

		/// <summary>
		/// The click that ends a held press has already been repeated by the timer, so it is
		/// dropped; a short press gives one ordinary click.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			if (Repeated)
			{
				Repeated = false;
				return;
			}
			base.OnClick(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RepeatTimer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
