using System;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace IxmeLia
{
	/// <summary>
	/// Microphone test: opens the recording device chosen in the preferences, records one second
	/// and shows the loudest sample as a share of full scale.
	/// </summary>
	public class DlgTestMicrophone : System.Windows.Forms.Form
	{
		public Guid RecordingDevice;
		private System.Windows.Forms.Label lbResult;
		private System.Windows.Forms.ProgressBar pbLevel;
		private System.Windows.Forms.Button bnTest;
		private System.Windows.Forms.Button bnClose;

		public DlgTestMicrophone()
		{
			this.lbResult = new System.Windows.Forms.Label();
			this.pbLevel = new System.Windows.Forms.ProgressBar();
			this.bnTest = new System.Windows.Forms.Button();
			this.bnClose = new System.Windows.Forms.Button();
			this.lbResult.Location = new System.Drawing.Point(10, 10);
			this.lbResult.Size = new System.Drawing.Size(380, 40);
			this.lbResult.Text = "Press Test and make a sound near the microphone.";
			this.pbLevel.Location = new System.Drawing.Point(10, 56);
			this.pbLevel.Size = new System.Drawing.Size(380, 20);
			this.pbLevel.Maximum = 100;
			this.bnTest.Location = new System.Drawing.Point(224, 88);
			this.bnTest.Size = new System.Drawing.Size(80, 26);
			this.bnTest.Text = "Test";
			this.bnTest.Click += new System.EventHandler(this.bnTest_Click);
			this.bnClose.Location = new System.Drawing.Point(310, 88);
			this.bnClose.Size = new System.Drawing.Size(80, 26);
			this.bnClose.Text = "Close";
			this.bnClose.DialogResult = DialogResult.Cancel;
			this.CancelButton = this.bnClose;
			this.ClientSize = new System.Drawing.Size(400, 124);
			this.Controls.AddRange(new Control[] { this.lbResult, this.pbLevel, this.bnTest, this.bnClose });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.Text = "Microphone Test";
		}

		private void bnTest_Click(object sender, System.EventArgs e)
		{
			try
			{
				Capture Cap = new Capture(RecordingDevice);
				WaveFormat wf = new WaveFormat();
				wf.FormatTag = WaveFormatTag.Pcm;
				wf.SamplesPerSecond = 44100;
				wf.BitsPerSample = 16;
				wf.Channels = 1;
				wf.BlockAlign = 2;
				wf.AverageBytesPerSecond = 88200;
				CaptureBufferDescription cbd = new CaptureBufferDescription();
				cbd.Format = wf;
				cbd.BufferBytes = wf.AverageBytesPerSecond;
				CaptureBuffer Buffer = new CaptureBuffer(cbd, Cap);
				Buffer.Start(false);
				System.Threading.Thread.Sleep(1100);
				short[] S = (short[])Buffer.Read(0, typeof(short), LockFlag.None, cbd.BufferBytes / 2);
				Buffer.Dispose();
				Cap.Dispose();
				int Max = 0;
				for (int i = 0; i < S.Length; i++) Max = Math.Max(Max, Math.Abs((int)S[i]));
				int Percent = (int)Math.Min(100, 100.0 * Max / 32768);
				pbLevel.Value = Percent;
				lbResult.Text = (Max == 0) ? "The microphone delivered no sound. Check that it is plugged in and selected."
					: "Loudest sound: " + Percent.ToString() + "% of full scale.";
			}
			catch (Exception ex)
			{
				lbResult.Text = "The recording device could not be opened: " + ex.Message;
			}
		}
	}
}
