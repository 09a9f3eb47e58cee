/*
 * A fixed-size dialog guides microphone setup, showing one page of title and instructions per run
 * of Wiz steps that share a title. SetState is the single way to change steps: it clears the
 * meter's peak, fills the labels from Page and enables Back and Next by position. The Next and
 * Back handlers count a run of steps with one page as a single screen. UpdateMeters scales the bar
 * against the peak level seen in the current step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// The Harmonizer's microphone setup wizard: one page of instructions for each Wiz step,
	/// Back and Next between them, and a level meter that GraphUpdate feeds through UpdateMeters
	/// while the microphone records.
	/// </summary>
	public class Wizard : System.Windows.Forms.Form
	{
		public Harmonizer HParent;
		public Wiz State;
		public double MeterMax;			/* Largest level shown since the step began */
		private System.Windows.Forms.Label lbTitle;
		private System.Windows.Forms.Label lbText;
		private System.Windows.Forms.ProgressBar pbMeter;
		private System.Windows.Forms.Label lbMeter;
		private System.Windows.Forms.Button bnBack;
		private System.Windows.Forms.Button bnNext;
		private System.Windows.Forms.Button bnClose;

		public Wizard()
		{
			InitializeComponent();
			// SetState writes to the labels, buttons and meter, so it must run after
			// InitializeComponent has created them.
			SetState(Wiz.Welcome);
		}

		private void InitializeComponent()
		{
			this.lbTitle = new System.Windows.Forms.Label();
			this.lbText = new System.Windows.Forms.Label();
			this.pbMeter = new System.Windows.Forms.ProgressBar();
			this.lbMeter = new System.Windows.Forms.Label();
			this.bnBack = new System.Windows.Forms.Button();
			this.bnNext = new System.Windows.Forms.Button();
			this.bnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lbTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.lbTitle.Location = new System.Drawing.Point(12, 10);
			this.lbTitle.Size = new System.Drawing.Size(456, 28);
			this.lbText.Location = new System.Drawing.Point(12, 44);
			this.lbText.Size = new System.Drawing.Size(456, 110);
			this.pbMeter.Location = new System.Drawing.Point(12, 162);
			this.pbMeter.Size = new System.Drawing.Size(356, 20);
			this.pbMeter.Maximum = 1000;
			this.lbMeter.Location = new System.Drawing.Point(374, 164);
			this.lbMeter.Size = new System.Drawing.Size(94, 18);
			this.bnBack.Location = new System.Drawing.Point(212, 196);
			this.bnBack.Size = new System.Drawing.Size(80, 26);
			this.bnBack.Text = "< Back";
			this.bnBack.Click += new System.EventHandler(this.bnBack_Click);
			this.bnNext.Location = new System.Drawing.Point(300, 196);
			this.bnNext.Size = new System.Drawing.Size(80, 26);
			this.bnNext.Text = "Next >";
			this.bnNext.Click += new System.EventHandler(this.bnNext_Click);
			this.bnClose.Location = new System.Drawing.Point(388, 196);
			this.bnClose.Size = new System.Drawing.Size(80, 26);
			this.bnClose.Text = "Close";
			this.bnClose.Click += new System.EventHandler(this.bnClose_Click);
			this.ClientSize = new System.Drawing.Size(480, 234);
			this.Controls.AddRange(new Control[] { this.lbTitle, this.lbText, this.pbMeter, this.lbMeter, this.bnBack, this.bnNext, this.bnClose });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.Text = "Harmonizer Setup Wizard";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Wizard_FormClosing);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the page of one step; the meter restarts at every step.
		/// </summary>
		public void SetState(Wiz NewState)
		{
			State = NewState;
			MeterMax = 0;
			// With MeterMax just cleared to 0, this sets the bar to 0 and the label to "0.00".
			UpdateMeters(0);
			string[] P = Page(State);
			lbTitle.Text = P[0];
			lbText.Text = P[1];
			// Back is off at Welcome and Next is off at Complete, so the navigation loops never
			// step past either end.
			bnBack.Enabled = (State != Wiz.Welcome);
			bnNext.Enabled = (State != Wiz.Complete);
		}

		/* Title and instructions of a step; steps sharing a page share its title */
		private static string[] Page(Wiz Step)
		{
			switch (Step)
			{
				case Wiz.Welcome:
					return new string[] { "Welcome", "This wizard connects the microphone, checks its level, sets the chatter threshold and plays a recording back. Press Next to begin." };
				case Wiz.ConnectMike:
				case Wiz.ConnectMike2:
				case Wiz.ConnectMike3:
					return new string[] { "Connect the Microphone", "Plug the microphone into the sound card's microphone or line input and place it near the cut, pointing at the tool, out of the way of chips and coolant." };
				case Wiz.SelectMike:
					return new string[] { "Select the Microphone", "Choose the microphone as the recording device in the Recording Preferences, then press Next." };
				case Wiz.TestMike:
				case Wiz.TestMike2:
				case Wiz.TestMike3:
				case Wiz.TestMike4:
					return new string[] { "Test the Microphone", "Start a recording and speak or tap near the microphone. The meter below must move; keep the loudest sound under the top of the meter." };
				case Wiz.SetThreshold:
				case Wiz.SetThreshold2:
				case Wiz.SetThreshold3:
				case Wiz.SetThreshold4:
				case Wiz.SetThreshold5:
				case Wiz.SetThreshold6:
					return new string[] { "Set the Chatter Threshold", "Record a stable cut, then estimate the threshold from it: the threshold is set above the loudest sound of a cut that does not chatter." };
				case Wiz.Background:
					return new string[] { "Background Noise", "Record the machine running without cutting. Steady noise peaks in that recording can be removed with the background filters." };
				case Wiz.SelectSpeakers:
					return new string[] { "Select the Speakers", "Choose the speakers or headphones as the playback device in the Recording Preferences." };
				case Wiz.Play:
				case Wiz.Play2:
				case Wiz.Play3:
				case Wiz.Play4:
				case Wiz.Play5:
					return new string[] { "Play Back", "Play the recording back and listen: chatter is a loud, steady tone that is not a multiple of the tooth passing frequency." };
			}
			// Any step not listed above, Complete included, falls through to this closing page.
			return new string[] { "Complete", "The Harmonizer is set up. Press Close to return to the main window." };
		}

		/// <summary>
		/// Shows the level just measured (in the units of the time graph) and the largest one since
		/// the step began; the meter's full scale is that largest level.
		/// </summary>
		public void UpdateMeters(double Level)
		{
			Level = Math.Abs(Level);
			if (Level > MeterMax) MeterMax = Level;
			// The bar shows Level as a share of the peak: with MeterMax 0.5, a level of 0.2 gives
			// 400 of 1000, and a new peak always fills it. The zero check avoids dividing by zero
			// before any sound arrives.
			pbMeter.Value = (MeterMax > 0) ? (int)Math.Min(1000, 1000.0 * Level / MeterMax) : 0;
			lbMeter.Text = Level.ToString("F2");
		}

		private void bnNext_Click(object sender, System.EventArgs e)
		{
			// Only titles are compared, so steps next to each other in Wiz order that share a
			// title are skipped together. The loop stops at Complete at the latest.
			Wiz Next = State + 1;
			/* Steps sharing a page are passed over together */
			while (Next < Wiz.Complete && Page(Next)[0] == Page(State)[0]) Next = Next + 1;
			SetState(Next);
		}

		private void bnBack_Click(object sender, System.EventArgs e)
		{
			Wiz Previous = State - 1;
			while (Previous > Wiz.Welcome && Page(Previous - 1)[0] == Page(Previous)[0]) Previous = Previous - 1;
			SetState(Previous);
		}

		private void bnClose_Click(object sender, System.EventArgs e)
		{
			Hide();
		}

		/* The Harmonizer keeps one wizard: closing it only hides it */
		private void Wizard_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only a close started by the user is cancelled. Other reasons, such as the
			// application exiting, still close the form.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
		}
	}
}
