/*
 * When Test is pressed, checks whether a capture device listed by DirectSound has a DriverGuid
 * equal to RecordingDevice, which the caller sets before showing. The progress bar is all or
 * nothing: 100 when the device is found and 0 otherwise. lbResult states which case applies:
 * found, no devices at all, or not among those present.
 */
using System;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace IxmeLia
{
	/// <summary>
	/// Microphone test: looks for the recording device chosen in the preferences among the
	/// capture devices present.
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
			this.lbResult.Text = "Press Test to look for the recording device.";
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

		/* The chosen recording device must be one of the capture devices the system reports */
		private void bnTest_Click(object sender, System.EventArgs e)
		{
			string Name = null;
			// Counting every device lets the message tell "no devices" apart from "chosen device
			// missing among others".
			int Count = 0;
			try
			{
				foreach (DeviceInformation Info in new CaptureDevicesCollection())
				{
					Count++;
					// There is no break, so the whole list is walked for Count, and if several
					// devices match, the last one's Description is kept.
					if (Info.DriverGuid == RecordingDevice) Name = Info.Description;
				}
			}
			catch (Exception ex)
			{
				// An enumeration failure shows its message and leaves the bar and the earlier
				// result untouched.
				lbResult.Text = "The recording devices could not be listed: " + ex.Message;
				return;
			}
			// For example, three devices with none matching give a bar of 0 and a message naming 3
			// present.
			pbLevel.Value = (Name != null) ? 100 : 0;
			if (Name != null) lbResult.Text = "Recording device found: " + Name + ".";
			else if (Count == 0) lbResult.Text = "No recording device was found. Check that the microphone is plugged in.";
			else lbResult.Text = "The chosen recording device was not found among the " + Count.ToString() + " present. Choose it again in the Recording Preferences.";
		}
	}
}
