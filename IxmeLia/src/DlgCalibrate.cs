/*
 * Calibrates the device when the dialog first appears and, when asked, leaves it sampling so the
 * channels can be watched live. The Shown handler drives the sequence: it starts the button flash,
 * paints the dialog, runs the calibration, and restores the button. It then either closes or sets
 * up looping acquisition without a trigger and hooks the device's update event. Each update
 * invalidates the picture box, and its Paint handler reads fresh samples from DAC. FormClosing
 * stops the timer and the acquisition, and DAC must be set before showing because Shown uses it
 * without a null check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Calibrates the data acquisition device (DAC.Calibrate) while FlashButton, if given, flashes.
	/// With ShowGraph 0 the dialog closes once that is done; with ShowGraph 1 it then samples
	/// without trigger, looping, and draws each enabled channel's latest record against its range
	/// until closed. Closing stops the sampling (DAC.Sampling is then 2); the device events stay
	/// as set here, for the caller to wire again.
	/// </summary>
	public class DlgCalibrate : Form
	{
		public DaqBase DAC;
		public Button FlashButton;
		public int ShowGraph;

		private Label lbStatus;
		private PictureBox pbGraph;
		private Button bnClose;
		private Timer timer1;
		private Color FlashColor;
		private static readonly Pen[] ChannelPens = { Pens.Blue, Pens.Red, Pens.Green, Pens.DarkOrange };

		public DlgCalibrate()
		{
			lbStatus = new Label();
			lbStatus.Location = new Point(12, 9);
			lbStatus.Size = new Size(560, 20);
			lbStatus.Text = "Calibrating the data acquisition hardware...";
			pbGraph = new PictureBox();
			pbGraph.Location = new Point(12, 34);
			pbGraph.Size = new Size(560, 280);
			pbGraph.BackColor = Color.White;
			pbGraph.BorderStyle = BorderStyle.FixedSingle;
			pbGraph.Paint += new PaintEventHandler(pbGraph_Paint);
			bnClose = new Button();
			bnClose.Location = new Point(497, 322);
			bnClose.Text = "Close";
			bnClose.DialogResult = DialogResult.OK;
			timer1 = new Timer();
			timer1.Interval = 250;
			timer1.Tick += new EventHandler(timer1_Tick);
			Controls.AddRange(new Control[] { lbStatus, pbGraph, bnClose });
			ClientSize = new Size(584, 356);
			CancelButton = bnClose;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Hardware Test";
			Shown += new EventHandler(DlgCalibrate_Shown);
			FormClosing += new FormClosingEventHandler(DlgCalibrate_FormClosing);
		}

		private void DlgCalibrate_Shown(object sender, EventArgs e)
		{
			if (FlashButton != null)
			{
				// The button's own colour is saved so each tick can toggle between it and yellow,
				// and so it can be put back once calibration ends.
				FlashColor = FlashButton.BackColor;
				timer1.Enabled = true;
			}
			// Calibrate runs on the UI thread, so Update forces the pending paint now and the
			// status text is visible before the call takes over.
			Update();
			DAC.Calibrate();
			timer1.Enabled = false;
			if (FlashButton != null) FlashButton.BackColor = FlashColor;
			if (ShowGraph != 1)
			{
				DialogResult = DialogResult.OK;
				return;
			}
			DAC.TrigUsed = DaqBase.NO_TRIG;
			DAC.Looping = 1;
			DAC.DacUpdatedEvent = new EventHandler(DacUpdated);
			// The || stops evaluation early, so Start is never called when Setup fails. The dialog
			// then stays open with only the centre line drawn.
			if (DAC.Setup() != DaqBase.SUCCESS || DAC.Start() != DaqBase.SUCCESS)
			{
				lbStatus.Text = "Calibrated. The device could not start sampling.";
				return;
			}
			lbStatus.Text = "Calibrated. Live signal of the enabled channels:";
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// With a 250 ms interval, each colour shows for one tick, so one full flash takes 500
			// ms. Update repaints the button at once instead of waiting for the message loop.
			FlashButton.BackColor = FlashButton.BackColor == Color.Yellow ? FlashColor : Color.Yellow;
			FlashButton.Update();
		}

		private void DacUpdated(object sender, EventArgs e)
		{
			pbGraph.Invalidate();
		}

		private void pbGraph_Paint(object sender, PaintEventArgs e)
		{
			int w = pbGraph.ClientSize.Width, h = pbGraph.ClientSize.Height;
			// The zero axis is drawn on every paint, even when no data is available.
			e.Graphics.DrawLine(Pens.Gray, 0, h / 2, w, h / 2);
			if (DAC == null || DAC.Sampling != DaqBase.SAMPLING) return;
			for (int ch = 0; ch < DAC.ChanEnable.Length; ch++)
			{
				if (!DAC.ChanEnable[ch]) continue;
				double[] r;
				// Reads at most one sample per pixel column; for example, a width of 558 and 1000
				// Samples requests 558.
				DAC.GetPartialData(ch, 0, Math.Min(w, (int)DAC.Samples), out r);
				// DrawLines needs at least two points.
				if (r == null || r.Length < 2) continue;
				// The larger magnitude of the range limits makes the scale symmetric: a range of
				// -5 to 10 gives Full 10, so 10 reaches the top edge.
				double Full = Math.Max(Math.Abs(DAC.RangeMax[DAC.ChanRange[ch]]), Math.Abs(DAC.RangeMin[DAC.ChanRange[ch]]));
				PointF[] p = new PointF[r.Length];
				for (int i = 0; i < r.Length; i++)
					p[i] = new PointF(i * (float)w / r.Length, (float)(h / 2 - r[i] / Full * h / 2));
				// Channels past the fourth reuse the pens in order, so channel 4 is drawn blue
				// again.
				e.Graphics.DrawLines(ChannelPens[ch % ChannelPens.Length], p);
			}
		}

		private void DlgCalibrate_FormClosing(object sender, FormClosingEventArgs e)
		{
			timer1.Enabled = false;
			// StopNow is called only while sampling, so a dialog that closed right after
			// calibration, or whose start failed, skips it.
			if (DAC != null && DAC.Sampling == DaqBase.SAMPLING) DAC.StopNow();
		}
	}
}
