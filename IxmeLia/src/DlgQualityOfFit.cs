/*
 * Runs an iterative modal curve fit in small timer-driven steps, so the dialog stays responsive
 * and shows progress. Loading clears DModes and the residual frequencies, then starts the timer.
 * Each tick advances a state machine held in Mode and Step: mode 0 calls ModalParams.PeakPickOne
 * and reports its error ratio, modes 1 to 3 refine the result with ModalParams.Optimize, and mode
 * 3 returns to mode 0 and counts the round in Ct. The fit ends when the error is low enough, Ct
 * reaches the limit, or Escape is held; the modes are then pruned, sorted and the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	public class DlgQualityOfFit : System.Windows.Forms.Form
	{
		private int i;
		/// <summary>
		/// Number of completed rounds through mode 3; the fit stops once it reaches the max-modes
		/// limit.
		/// </summary>
		private int Ct;
		/// <summary>
		/// Stage of the fit: 0 is peak picking, 1 and 2 are repeated optimization passes, and 3 is
		/// a final pass plus an optional residual update.
		/// </summary>
		private int Mode;
		private int Step;
		/// <summary>
		/// Counts mode-0 passes that did not end the fit, and starts at 0. Stopping on a low error
		/// waits until it reaches the min-modes limit.
		/// </summary>
		private int Iterations;
		public DravevexPreferenceParams Prefs;
		
		public int FitType;
		public StabilityParams Stability;
		public ModeShape[] DModes;
		public ModeShape LowerRes;
		public ModeShape UpperRes;
		public double[] RealData;
		public double[] ImagData;
		public double[] CohData;
		public double XScale;
		public int Residuals;
		public int Coherence;
		public double NN;
		public double XX;

		private double PreviousErrorRatio;
		private double PreviousImprovement;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lbQuality;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label label1;

		public DlgQualityOfFit()
		{
			Ct = 0;
			Mode = 0;
			Step = 0;

			InitializeComponent();
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			double ErrorRatio;
			System.Windows.Forms.Keys Key;
			int k;

			// The timer stays off while this tick's work runs and is re-armed at the end only if
			// the fit continues, so 1 ms ticks cannot stack up.
			timer1.Enabled = false;

			Key = System.Windows.Forms.Keys.Escape;
			k = 0;
			int IUseResiduals = 0;
			int IUseCoherence = 0;
			int IMaxModes = 20;
			int IMinModes = 5;
			double ErrorLimit = 0.01;
			double MaxStiffness = 1.0;
			double MaxDamping = 1.0;
			double MinDamping = 1.0;
			
			// set from prefs 
			if (FitType == 0)
			{
				// FitType 0 takes the Lobe limits; any other value takes the Rcsa set.
				IMaxModes = Prefs.LobeFitMaxModes;
				IMinModes =Prefs.LobeFitMinModes;
				ErrorLimit = Prefs.LobeFitErrorLimit ;
				IUseResiduals = Prefs.LobeFitUseResiduals;
				IUseCoherence = Prefs.LobeFitUseCoherence;
				MaxStiffness = Prefs.LobeFitMaxStiffness;
				MaxDamping =  Prefs.LobeFitMaxDamping;
				MinDamping = Prefs.LobeFitMinDamping;
				
			}
			else
			{
				IMaxModes = Prefs.RcsaFitMaxModes;
				IMinModes = Prefs.RcsaFitMinModes ;
				ErrorLimit = Prefs.RcsaFitErrorLimit ;
				IUseResiduals = Prefs.RcsaFitUseResiduals;
				IUseCoherence = Prefs.RcsaFitUseCoherence;
				MaxStiffness = Prefs.RcsaFitMaxStiffness ;
				MaxDamping = Prefs.RcsaFitMaxDamping ;
				MinDamping = Prefs.RcsaFitMinDamping ;
			}

			if (IUseCoherence == 0)
			{
				CohData = null;
			}

			if (IUseResiduals == 0)
			{
				LowerRes.Frequency = 0.0;
				UpperRes.Frequency = 0.0;
			}

			if (Mode == 0)
			{
				ErrorRatio = ModalParams.PeakPickOne (ref DModes, RealData, ImagData, CohData, XScale, NN, XX, ErrorLimit);
				
				// Both conditions are needed. With ErrorLimit 0.01, a ratio of 0.005 still
				// continues while Iterations is below IMinModes.
				if (ErrorRatio < ErrorLimit && Iterations >= IMinModes)
				{
					k = 1;
				}
				else
				{
					Mode = 1;
					Step = 0;
					// Quality is one minus the error ratio, as a percent: a ratio of 0.0325 shows
					// 96.75%.
					double DWork = (1.0 - ErrorRatio) * 100.0;

					lbQuality.Text  = "Quality of Fit: " + DWork.ToString("F2") + "%";

					Iterations++;
				}
			}

			// This is a plain if, not else-if, so a tick that leaves mode 0 starts mode 1 at once.
			// Modes 1 and 2 each make 5 Optimize calls per tick, so 30 steps take 6 ticks.
			if (Mode == 1)
			{
				for (i = 0; i < 5; i++)
				{
					ModalParams.Optimize (ref DModes, ref LowerRes, ref UpperRes,
						DModes.Length - 1, RealData, ImagData, XScale, NN, XX, 5, 1.02, 1.10, 0.0);

					// A negative result means Escape is held. Setting i to 5 ends the loop and k
					// marks the fit to finish.
					if (WindowsFunctions.GetAsyncKeyState(Key) < 0)
					{
						i = 5;
						k = 1;
					}

					Step++;
				}

				Redraw ();

				if (Step >= 30)
				{
					Mode = 2;
					Step = 0;
				}
			}

			else if (Mode == 2)
			{
				for (i = 0; i < 5; i++)
				{
					ModalParams.Optimize (ref DModes, ref LowerRes, ref UpperRes,
						-1, RealData, ImagData, XScale, NN, XX, 10, 1.02, 1.05, 0.0);

					if (WindowsFunctions.GetAsyncKeyState(Key) < 0)
					{
						i = 5;
						k = 1;
					}

					Step++;
				}

				Redraw ();

				if (Step >= 30)
				{
					Mode = 3;
					Step = 0;
				}
			}

			else if (Mode == 3)
			{
				ModalParams.Optimize (ref DModes, ref LowerRes, ref UpperRes, -1,
					RealData, ImagData, XScale, NN, XX, 5, 1.01, 1.025, 0.05);

				if (WindowsFunctions.GetAsyncKeyState(Key) < 0)
				{
					i = 5;
					k = 1;
				}

				Step++;

				// Mode 3 makes one Optimize call per tick, so it returns to mode 0 after two
				// ticks.
				if (Step >= 2)
				{
					if (IUseResiduals == 1)
					{
						for (i = 0; i < 10; i++)
						{
							ModalParams.UpdateResiduals (ref DModes, ref LowerRes,
								ref UpperRes, RealData, ImagData, XScale, NN, XX, 5);
						}
					}

					Mode = 0;
					Step = 0;
					Ct++;
				}
			}

			if (Ct >= IMaxModes || k == 1)
			{
				// Runs on every finish, including an Escape stop, so the caller always receives
				// pruned and sorted modes.
				ModalParams.DeleteStiffModes(ref DModes, MaxStiffness, MaxDamping, MinDamping); 
				
				ModalParams.SortModes (DModes, 0, 1);
				Close();
			}
			else
			{
				timer1.Enabled = true;
			}
		}

		void Redraw ()
		{
		}

		private void DlgQualityOfFit_Load(object sender, System.EventArgs e)
		{
			DModes = null;
			// Any modes or residual frequencies set before showing the dialog are discarded, so
			// each fit starts fresh.
			LowerRes.Frequency = 0.0;
			UpperRes.Frequency = 0.0;
			timer1.Enabled = true;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lbQuality = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbQuality
			// 
			this.lbQuality.AutoSize = true;
			this.lbQuality.Location = new System.Drawing.Point(144, 14);
			this.lbQuality.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbQuality.Name = "lbQuality";
			this.lbQuality.Size = new System.Drawing.Size(101, 20);
			this.lbQuality.TabIndex = 0;
			this.lbQuality.Text = "Quality of Fit:";
			// 
			// timer1
			// 
			this.timer1.Interval = 1;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 48);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(209, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "(Close this popup to cancel.)";
			// 
			// DlgQualityOfFit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(426, 77);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lbQuality);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgQualityOfFit";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Modal Fitting...";
			this.Load += new System.EventHandler(this.DlgQualityOfFit_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
