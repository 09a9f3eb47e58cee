/*
 * Handles the modal-fit, measurement and practice buttons on MaxPlot1 and rebuilds the menus after
 * the machine type changes. CurrentPlot 12, 13 and 14 choose the X, Y or Z modes in Modes and the
 * matching MaxPlot1.S series. ReFit optimizes those modes in place, while AutoFit passes the same
 * data to a DlgQualityOfFit dialog and copies its DModes back afterwards. Both fitting paths read
 * their frequency limits from Stability through CalcFreqRangeForDir. SetMachineType must set
 * CutModule before UpdateMenuNow runs, because UpdateMenuNow reads the lobing plot names from
 * CutModule and relabels the menus from P.MachineType and Ch[0..5].Enable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using MySql.Data.MySqlClient;

namespace IxmeLia
{
	/// <summary>
	/// Summary description for DRAVEVEX.
	/// </summary>
	public partial class DRAVEVEX : Form
	{
		/// <summary>
		/// Refits the modes for the direction in CurrentPlot, using the series pairs 24/25, 26/27
		/// or 28/29, which AutoFit passes as RealData and ImagData. It runs up to 100 Optimize
		/// passes. Every tenth pass it redraws and checks the fit error, and it stops once the
		/// error has dropped by less than 0.0001 since the last check. Any other CurrentPlot value
		/// skips fitting and only redraws.
		/// </summary>
		private void bnModalReFit_Click(object sender,EventArgs e)
		{
			int I;
			double Error,ErrorNext;
			Color OldColor;

			// The button is turned red and repainted at once with Invalidate plus Update. The
			// fitting loop below runs inside this click handler, so normal painting would wait
			// until the loop finishes.
			OldColor=MaxPlot1.bnModalReFit.BackColor;
			MaxPlot1.bnModalReFit.BackColor=Color.Red;
			MaxPlot1.bnModalReFit.Invalidate();
			MaxPlot1.bnModalReFit.Update();

			// Trim the plots
			double MinFreq,MaxFreq;
			// CurrentPlot-12 turns plots 12..14 into direction 0..2. The MinFreq and MaxFreq it
			// returns bound the range that QualityOfFit and Optimize work over for every direction
			// below.
			DravevexCalculations.CalcFreqRangeForDir(P,CurrentPlot-12, Stability, out MinFreq, out MaxFreq);
			if (CurrentPlot==12)
			{
				// This is the baseline error before any pass, so the first check at I=9 measures
				// the gain over ten passes against the starting fit.
				ErrorNext=ModalParams.QualityOfFit(ref Modes.XModes,MaxPlot1.S[24].YData,MaxPlot1.S[25].YData,MaxPlot1.S[24].XScale,MinFreq,MaxFreq);
				for (I = 0;I < 100;I++)
				{
					// Optimize updates Modes.XModes through ref, with XLower and XUpper passed the
					// same way. The trailing numeric arguments are passed unchanged on every pass.
					ModalParams.Optimize(ref Modes.XModes,ref Modes.XLower,ref Modes.XUpper,-1,MaxPlot1.S[24].YData,MaxPlot1.S[25].YData,MaxPlot1.S[24].XScale,MinFreq,MaxFreq,5,1.01,1.025,0.1);
					// This test is true for I = 9, 19, ..., 99, so the redraw and the error check
					// happen at most ten times.
					if (I % 10==9)
					{
						ShowNewMaxPlot(CurrentPlot,true);

						// show it
						Error=ModalParams.QualityOfFit(ref Modes.XModes,MaxPlot1.S[24].YData,MaxPlot1.S[25].YData,MaxPlot1.S[24].XScale,MinFreq,MaxFreq);

						// if the change is small enough - bail out of the loop
						if ((ErrorNext-Error)<0.0001)
						{
							I=100;
						}
						// This check's error becomes the baseline for the check ten passes later.
						ErrorNext=Error;
					}
				}
			}
			// Runs the same procedure for the Y modes, using series 26 and 27 and the
			// YLower/YUpper limits.
			if (CurrentPlot==13)
			{
				ErrorNext=ModalParams.QualityOfFit(ref Modes.YModes,MaxPlot1.S[26].YData,MaxPlot1.S[27].YData,MaxPlot1.S[26].XScale,MinFreq,MaxFreq);
				for (I = 0;I < 100;I++)
				{
					ModalParams.Optimize(ref Modes.YModes,ref Modes.YLower,ref Modes.YUpper,-1,MaxPlot1.S[26].YData,MaxPlot1.S[27].YData,MaxPlot1.S[26].XScale,MinFreq,MaxFreq,5,1.01,1.025,0.1);
					if (I % 10==9)
					{
						ShowNewMaxPlot(CurrentPlot,true);

						// show it
						Error=ModalParams.QualityOfFit(ref Modes.YModes,MaxPlot1.S[26].YData,MaxPlot1.S[27].YData,MaxPlot1.S[26].XScale,MinFreq,MaxFreq);

						// if the change is small enough - bail out of the loop
						if ((ErrorNext-Error)<0.0001)
						{
							I=100;
						}
						ErrorNext=Error;
					}
				}
			}
			// Runs the same procedure for the Z modes, using series 28 and 29 and the
			// ZLower/ZUpper limits.
			if (CurrentPlot==14)
			{
				ErrorNext=ModalParams.QualityOfFit(ref Modes.ZModes,MaxPlot1.S[28].YData,MaxPlot1.S[29].YData,MaxPlot1.S[28].XScale,MinFreq,MaxFreq);
				for (I = 0;I < 100;I++)
				{
					ModalParams.Optimize(ref Modes.ZModes,ref Modes.ZLower,ref Modes.ZUpper,-1,MaxPlot1.S[28].YData,MaxPlot1.S[29].YData,MaxPlot1.S[29].XScale,MinFreq,MaxFreq,5,1.01,1.025,0.1);
					if (I % 10==9)
					{
						ShowNewMaxPlot(CurrentPlot,true);

						// show it
						Error=ModalParams.QualityOfFit(ref Modes.ZModes,MaxPlot1.S[28].YData,MaxPlot1.S[29].YData,MaxPlot1.S[28].XScale,MinFreq,MaxFreq);

						// if the change is small enough - bail out of the loop
						if ((ErrorNext-Error)<0.0001)
						{
							I=100;
						}
						ErrorNext=Error;
					}
				}
			}

			// This final redraw shows the result whether the loop ended early, ran all 100 passes
			// or never ran. The saved button colour is restored after it.
			ShowNewMaxPlot(CurrentPlot,true);
			MaxPlot1.bnModalReFit.BackColor=OldColor;
		}
		/// <summary>
		/// Fills a DlgQualityOfFit with the current direction's modes, its two data series, a
		/// further series and the frequency limits, and shows it modally. Afterwards it stores the
		/// dialog's DModes back into the matching Modes field and redraws. If CurrentPlot is not
		/// 12..14, no data is set, but the dialog is still shown.
		/// </summary>
		private void bnModalAutoFit_Click(object sender,EventArgs e)
		{	
			DlgQualityOfFit Window = new DlgQualityOfFit();
			int Idx;
			// FitType 0 is handed to the dialog unchanged.
			Window.FitType=0;

			// Get the copy
			Window.Prefs=Prefs;
			Window.Stability=Stability;
			// CohData comes from series 12, 14 and 16 for X, Y and Z. These are the first three of
			// the Idx*2+12 series scanned below.
			if (CurrentPlot==12)
			{
				Window.DModes=Modes.XModes;
				Window.RealData=MaxPlot1.S[24].YData;
				Window.ImagData=MaxPlot1.S[25].YData;
				Window.CohData=MaxPlot1.S[12].YData;
				Window.XScale=MaxPlot1.S[24].XScale;
			}
			if (CurrentPlot==13)
			{
				Window.DModes=Modes.YModes;
				Window.RealData=MaxPlot1.S[26].YData;
				Window.ImagData=MaxPlot1.S[27].YData;
				Window.CohData=MaxPlot1.S[14].YData;
				Window.XScale=MaxPlot1.S[26].XScale;
			}
			if (CurrentPlot==14)
			{
				Window.DModes=Modes.ZModes;
				Window.RealData=MaxPlot1.S[28].YData;
				Window.ImagData=MaxPlot1.S[29].YData;
				Window.CohData=MaxPlot1.S[16].YData;
				Window.XScale=MaxPlot1.S[29].XScale;
			}

            // The per-direction limits in Stability are recomputed only when LobeFitSetRange lies
            // in (0, 1]. Otherwise the existing limits are kept. Idx 0..5 read series 12, 14, 16,
            // 18, 20 and 22.
            if (Prefs.LobeFitSetRange > 0 && Prefs.LobeFitSetRange <= 1.0)
            {
                int FreqMin;
                int FreqMax;

                for(Idx=0; Idx<6; Idx++)
                {
                    DravevexCalculations.CalculateValidFreqRange(Prefs.LobeFitSetRange, MaxPlot1.S[Idx * 2 + 12].YData, MaxPlot1.S[Idx * 2 + 12].XScale, out FreqMin, out FreqMax);
                    // These writes must come before CalcFreqRangeForDir below. That call reads
                    // Stability, so the dialog receives the freshly computed limits.
                    Stability.FreqMax[Idx] = FreqMax;
                    Stability.FreqMin[Idx] = FreqMin;
                }
            }

			// trim the plots
			double MinFreq,MaxFreq;
            DravevexCalculations.CalcFreqRangeForDir(P, CurrentPlot - 12, Stability, out MinFreq, out MaxFreq);
			// NN receives the lower frequency limit and XX the upper one.
			Window.NN=MinFreq;
			Window.XX=MaxFreq;

            // show the window
            Window.ShowDialog();

			// get new parameters from the window
			if (CurrentPlot==12) Modes.XModes=Window.DModes;
			if (CurrentPlot==13) Modes.YModes=Window.DModes;
			if (CurrentPlot==14) Modes.ZModes=Window.DModes;

			// get rid of the window
			Window.Dispose();

			// show it
			ShowNewMaxPlot(CurrentPlot,true);
		}
		/// <summary>
		/// Clears Sampling, stops NewDAQ, switches the plot tab and waits 500 ms before redrawing
		/// the active channel. Thread.Sleep blocks the UI thread for that time. If channel 0 is
		/// active, its acquisition settings are then copied to channels 1 to 5.
		/// </summary>
		void bnDravevexAutoOK_Click(object sender, EventArgs e)
		{
			Sampling=0;
			NewDAQ.StopNow();
			MaxPlotTabUpdate("DRAVEVEX");
			Thread.Sleep(500);
			ShowNewMaxPlot(P.ActiveChannel);

			// if presets are not on - transfer the parameters that were used
			if (P.ActiveChannel==0)
			{
				// The loop starts at 1 because channel 0 is the source. The sensors are copied
				// with Copy and every other setting by plain assignment.
				for (int I=1;I < 6;I++)
				{
					Ch[I].StimSensor.Copy(Ch[0].StimSensor);
					Ch[I].RespSensor.Copy(Ch[0].RespSensor);
					Ch[I].Integration=Ch[0].Integration;
					Ch[I].StimRange=Ch[0].StimRange;
					Ch[I].RespRange=Ch[0].RespRange;
					Ch[I].StimAgnd=Ch[0].StimAgnd;
					Ch[I].RespAgnd=Ch[0].RespAgnd;
					Ch[I].Trigger=Ch[0].Trigger;
					Ch[I].StimUnder=Ch[0].StimUnder;
					Ch[I].RespUnder=Ch[0].RespUnder;
					Ch[I].StimOver=Ch[0].StimOver;
					Ch[I].RespOver=Ch[0].RespOver;
					Ch[I].StimDouble=Ch[0].StimDouble;
				}
			}		

			// done with practice for now 
			if (W.State==Wiz.Practice) W.SetState(Wiz.MeasureX);

			// got to automatically redo a measurement out of practice
			if (PracticeToMeasure==1) this.menuMeasure_Click(null,null);
			// The flag is cleared after the optional re-measure, so a later OK does not start
			// another measurement.
			PracticeToMeasure=0;
		}
		/// <summary>
		/// Returns without doing anything when CheckCopyProtection gives a non-zero result.
		/// Otherwise it cancels practice, sets PracticeHit to 0 and SettlingAttempts to -1, and
		/// then starts settling again.
		/// </summary>
		void bnDravevexAutoRestart_Click(object sender, EventArgs e)
		{
			if (CheckCopyProtection()!=0) return;

			// stop practice first
			PracticeCancel();

			// set up wizard again
			PracticeHit=0; SettlingAttempts=-1;
			// SettlingStart runs after the two counters are reset, so it starts from those values.
			SettlingStart();
		}
		/// <summary>
		/// Cancels practice without restarting settling, unlike the restart handler above.
		/// </summary>
		void bnDravevexAutoCancel_Click(object sender, EventArgs e)
		{
			// stop practice first
			PracticeCancel();
		}
        

		/// <summary>
		/// Shows plot 19 when the time radio button is checked and plot 20 otherwise.
		/// </summary>
		void bnDravevexAutoMode_Click(object sender, EventArgs e)
		{
			if (MaxPlot1.rbDravevexAutoTime.Checked) ShowNewMaxPlot(19); else ShowNewMaxPlot(20);
		}
		/// <summary>
		/// OK and Cancel share this handler, and the sender is matched by reference. OK calls
		/// MeasureComplete(true), Cancel calls MeasureComplete(false), and any other sender does
		/// nothing.
		/// </summary>
		void bnDravevexOK_Click(object sender, EventArgs e)
		{
			if (sender==(object)MaxPlot1.bnDravevexOK) MeasureComplete(true);
			if (sender==(object)MaxPlot1.bnDravevexCancel) MeasureComplete(false);
		}
		void bnDravevexReject_Click(object sender, EventArgs e)
		{
			MeasureReject();
		}
		/// <summary>
		/// Closes the current measurement with false before opening practice again through the menu
		/// handler.
		/// </summary>
		void bnDravevexRePractice_Click(object sender, EventArgs e)
		{
			MeasureComplete(false);
			menuPractice_Click(null,null);
		}
		/// <summary>
		/// MeasureCalculate runs before the redraw, so CurrentPlot is drawn from recalculated data.
		/// </summary>
		private void maxPlotShowAll_Click(object sender, EventArgs e)
		{
			MeasureCalculate();
			ShowNewMaxPlot(CurrentPlot);
		}
		/// <summary>
		/// Checks the radio buttons in order and acts on the first one checked. Time domain shows
		/// plot 22, frequency spectrum 23 and auto spectrum 24. Frequency response and coherence
		/// recalculate first and show P.ActiveChannel or 6+P.ActiveChannel, so channel 2 gives plot
		/// 8. With none checked, nothing happens.
		/// </summary>
		private void maxPlotDomain_Click(object sender, EventArgs e)
		{
			// base it on time or frequency domain
			if (MaxPlot1.rbDravevexTimeDomain.Checked)
			{	
				ShowNewMaxPlot(22);
				return;
			}
			if (MaxPlot1.rbDravevexFreqSpectrum.Checked)
			{	
				ShowNewMaxPlot(23);
				return;
			}
			if (MaxPlot1.rbDravevexAutoSpectrum.Checked)
			{	
				ShowNewMaxPlot(24);
				return;
			}
			if (MaxPlot1.rbDravevexFreqResp.Checked)
			{	MeasureCalculate();
				ShowNewMaxPlot(P.ActiveChannel);
				return;
			}
			if (MaxPlot1.rbDravevexCoherence.Checked)
			{	MeasureCalculate();
				ShowNewMaxPlot(6+P.ActiveChannel);
				return;
			}
		}
		
		/// <summary>
		/// Stores NewType and creates the matching CutModule. Milling and any unlisted value both
		/// get a plain ModuleBase. UpdateMenuNow runs last because it reads LobingPlotNames from
		/// the new module.
		/// </summary>
		private void SetMachineType(int NewType)
		{
			// set the type
			P.MachineType = NewType;

			switch(P.MachineType)
			{
				case (int)MachineType.Boring:
					CutModule = (ModuleBase)new ModuleBoring();
					break;
				case (int)MachineType.Facing:
					CutModule = (ModuleBase)new ModuleFacing();
					break;
				case (int)MachineType.Helical:
					CutModule = (ModuleBase)new ModuleHelical();
					break;
				case (int)MachineType.Milling:
					CutModule = (ModuleBase)new ModuleBase();
					break;
				case (int)MachineType.Plunge:
					CutModule = (ModuleBase)new ModulePlungeMilling();
					break;
				case (int)MachineType.RCSA:
					CutModule = (ModuleBase)new ModuleRCSA();
					break;
				case (int)MachineType.SmallTool:
					CutModule = (ModuleBase)new ModuleSmallTool();
					break;
				case (int)MachineType.ThinWall:
					CutModule = (ModuleBase)new ModuleThinWall();
					break;
				case (int)MachineType.Trochoidal:
					CutModule = (ModuleBase)new ModuleTrochoidal();
					break;
				case (int)MachineType.Turning:
					CutModule = (ModuleBase)new ModuleTurning();
					break;
                case (int)MachineType.Blade:
                    CutModule = (ModuleBase)new ModuleBlade();
                    break;
				default:
					CutModule = (ModuleBase)new ModuleBase();
					break;
			}

			// implement changes
			UpdateMenuNow();
		}
		/// <summary>
		/// Rebuilds the form title, the menu labels and menu visibility from FileName, LicenseSBIR,
		/// CutModule, P.MachineType and Ch[0..5].Enable. Defaults are set first and then overridden
		/// by the machine-type switch. Channel enable flags decide the per-channel items, and
		/// LobingChans decides the Rel items.
		/// </summary>
		private void UpdateMenuNow() 
		{
			// Set to 2 or 3 by the switch below. It is used only for the Rel2 to Rel6 visibility
			// tests at the end.
			int LobingChans=2;

			// Show saved file name
			menuSave.Text="&Save New [Save As]";
			menuSaveAs.Text="&Re-Save [Save]";
			MaxPlot1.bnMain8.Text = "&Re-Save";
			menuSave.Text="&Save New [Save As]";
			menuSaveAs.Text="&Re-Save [Save]";
			menuSave.Visible=false;
			menuSaveAs.Visible=false;

			string TextForName;
			// A null or empty FileName gives a single space. Any other name becomes " [name]",
			// which is appended to each window title set below.
			if ((FileName==System.String.Empty) | (FileName==(String)null))
			{
				TextForName=" ";
			}
			else
			{
				TextForName=" ["+FileName+"]";
			}

			// clear the checks on the cutting module items
            foreach (ToolStripMenuItem Curr in menuCuttingModule.DropDownItems)
            {
                Curr.Checked = false;
            }

			// RC 3
			menuMachineRC.Visible=false;
			// The dashboard item is shown only when LicenseSBIR equals 1.
			if (LicenseSBIR==1)
			{
				menuVerifyDashboard.Visible=true;
			}
			else
			{
				menuVerifyDashboard.Visible=false;
			}

            // Find the measurements required (most machines need an extra plot for turning in Z)
            LobingChans = 2;

			// RC - menu
			menuRC.Visible=false;

			menuComputedFRF.Visible=false;
			Pop.menuComputedFRF.Visible=false;
			menuCompareComputedFRF.Visible=false;

			// These are defaults that machine cases override. Plunge relabels the DOC items and
			// shows feed rate, and several cases hide the Area items.
			menuPlotDOC.Text = "F5 - &Depth of Cut (Ap)"; Pop.menuPopDOC.Text = "&Depth of Cut (Ap)";
			menuPlotFeedrate.Visible=false; Pop.menuPopFeedrate.Visible=false;
			menuPlotArea.Visible=true; Pop.menuPopArea.Visible=true;

			// The lobe type list is replaced with CutModule's names, keeping their order.
			MaxPlot1.cbLobeType.Items.Clear();
			string[] NewText = CutModule.LobingPlotNames();
			for (Int32 CntrText=0; CntrText < NewText.Length; CntrText++)
			{
				MaxPlot1.cbLobeType.Items.Insert(CntrText,NewText[CntrText]);
			}

			// This is the default title. Most cases in the switch replace it, but ThinWall and
			// Milling keep it.
			this.Text="Contoso MillMax™"+TextForName;
			
			// Hide/show machine display stuff
			MaxPlot1.DravevexMachineType=P.MachineType;
			MaxPlot1.lbCutType.Text="Milling Mode";

            // The same five cut types are inserted at indices 0 to 4 for every machine type.
            MaxPlot1.cbCutType.Items.Clear();
            MaxPlot1.cbCutType.Items.Insert(0, "Slot");
            MaxPlot1.cbCutType.Items.Insert(1, "Conventional (Up)");
            MaxPlot1.cbCutType.Items.Insert(2, "Climb (Down)");
            MaxPlot1.cbCutType.Items.Insert(3, "Facing");
            MaxPlot1.cbCutType.Items.Insert(4, "Channel Cutting");
			// Both sweep combos are re-enabled on every call, so a lock set by an earlier
			// Trochoidal or Boring selection is undone before the switch applies the current one.
			MaxPlot1.cbLobeSweepWidths.Enabled=true;
			MaxPlot1.cbLobeSweepDirs.Enabled=true;

            // Checks the menu item for the machine type. It sets LobingChans to 3 for Turning,
            // Plunge, Boring, Facing and Blade, and to 2 for all others.
            switch (P.MachineType)
            {
                case (int)MachineType.Trochoidal:
                    LobingChans = 2;
                    menuMachineTrochoidal.Checked = true;

                    menuPlotFeedrate.Visible = Pop.menuPopFeedrate.Visible = false;
                    menuPlotArea.Visible = Pop.menuPopArea.Visible = false;
                    this.Text = "DRAVEVEX Trochoidal Milling" + TextForName;

                    // The direction sweep setting and its combo are switched off together, so the
                    // stored setting matches the locked control.
                    Cut.DirectionSweepEnable = 0;
                    MaxPlot1.cbLobeSweepDirs.Enabled = false;
                    break;
                case (int)MachineType.Turning:
                    LobingChans = 3;
                    menuMachineTurning.Checked = true;

                    menuPlotArea.Visible = false;
                    Pop.menuPopArea.Visible = false;
                    this.Text = "Contoso MillMax™ for Turning" + TextForName;
                    break;
                case (int)MachineType.RCSA:
                    LobingChans = 2;
                    menuMachineRC.Checked = true;

                    menuRC.Visible = false;
                    menuComputedFRF.Visible = false;
                    Pop.menuComputedFRF.Visible = false;
                    menuCompareComputedFRF.Visible = false;
                    menuPlotArea.Visible = false;
                    Pop.menuPopArea.Visible = false;
                    this.Text = "Contoso MillMax™ for Predictive Milling" + TextForName;
                    break;
                case (int)MachineType.Helical:
                    LobingChans = 2;
                    menuMachineHelical.Checked = true;

                    this.Text = "Contoso MillMax™" + TextForName;
                    break;
                case (int)MachineType.Plunge:
                    LobingChans = 3;
                    menuMachinePlunge.Checked = true;

                    menuPlotDOC.Text = "F5 - &Feed Per Revolution";
                    Pop.menuPopDOC.Text = "&Feed Per Revolution";
                    menuPlotFeedrate.Visible = true;
                    Pop.menuPopFeedrate.Visible = true;
                    menuPlotArea.Visible = false;
                    Pop.menuPopArea.Visible = false;
                    this.Text = "Contoso MillMax™ for Plunge Milling" + TextForName;
                    break;
                case (int)MachineType.SmallTool:
                    LobingChans = 2;
                    menuMachineSmall.Checked = true;

                    menuPlotArea.Visible = false;
                    Pop.menuPopArea.Visible = false;
                    this.Text = "Contoso MillMax™ for Small Tool Milling" + TextForName;
                    break;
                case (int)MachineType.Boring:
                    LobingChans = 3;
                    menuMachineBoring.Checked = true;

                    menuPlotArea.Visible = false;
                    Pop.menuPopArea.Visible = false;
                    this.Text = "Contoso MillMax™ for Boring" + TextForName;

                    // Boring forces direction sweep on and width sweep off, and locks both combos
                    // so the user cannot change either.
                    Cut.DirectionSweepEnable = 1;
                    Cut.WidthSweepEnable = 0;
                    MaxPlot1.cbLobeSweepWidths.Enabled = false;
                    MaxPlot1.cbLobeSweepDirs.Enabled = false;
                    break;
                case (int)MachineType.ThinWall:
                    LobingChans = 2;
                    menuMachineThin.Checked = true;
                    break;
                case (int)MachineType.Facing:
                    LobingChans = 3;
                    menuMachineFacing.Checked = true;
                    this.Text = "Contoso MillMax™" + TextForName;
                    break;
                case (int)MachineType.Blade:
                    LobingChans = 3;
                    menuMachineBlade.Checked = true;
                    this.Text = "Contoso MillMax™ for Blade Milling" + TextForName;
                    break;
                // Any unlisted machine type falls through here and is treated as Milling.
                case (int)MachineType.Milling:
                default:
                    LobingChans = 2;
                    menuMachineMilling.Checked = true;
                    break;
            }

			// 0xx - for menu & popup - channel 1
			menuPlotRI1.Text=menuCompareRI1.Text=Pop.menuPopRI1.Text=DravevexLabel.PlotTitle(P.MachineType,0);
			menuPlotRI2.Text=menuCompareRI2.Text=Pop.menuPopRI2.Text=DravevexLabel.PlotTitle(P.MachineType,1);
			menuPlotRI3.Text=menuCompareRI3.Text=Pop.menuPopRI3.Text=DravevexLabel.PlotTitle(P.MachineType,2);
			menuPlotRI4.Text=menuCompareRI4.Text=Pop.menuPopRI4.Text=DravevexLabel.PlotTitle(P.MachineType,3);
			menuPlotRI5.Text=menuCompareRI5.Text=Pop.menuPopRI5.Text=DravevexLabel.PlotTitle(P.MachineType,4);
			menuPlotRI6.Text=menuCompareRI6.Text=Pop.menuPopRI6.Text=DravevexLabel.PlotTitle(P.MachineType,5);
			// The RI group label is fixed as "Flexibility" for all machine types.
			menuPlotRI.Text=menuCompareRI.Text=Pop.menuPopRI.Text="Flexibility";
			// The replacement is written only to the menuPlot and Pop items. The menuCompare items
			// keep the original PlotTitle text.
			menuPlotRI1.Text=Pop.menuPopRI1.Text=menuPlotRI1.Text.Replace("Real/Imag","Flexibility");
			menuPlotRI2.Text=Pop.menuPopRI2.Text=menuPlotRI2.Text.Replace("Real/Imag","Flexibility");
			menuPlotRI3.Text=Pop.menuPopRI3.Text=menuPlotRI3.Text.Replace("Real/Imag","Flexibility");
			menuPlotRI4.Text=Pop.menuPopRI4.Text=menuPlotRI4.Text.Replace("Real/Imag","Flexibility");
			menuPlotRI5.Text=Pop.menuPopRI5.Text=menuPlotRI5.Text.Replace("Real/Imag","Flexibility");
			menuPlotRI6.Text=Pop.menuPopRI6.Text=menuPlotRI6.Text.Replace("Real/Imag","Flexibility");

			// The CM titles use PlotTitle indices 6 to 11, which is the channel index plus 6. The
			// Rel titles that follow use 12 to 17.
			menuPlotCM1.Text=menuCompareCM1.Text=Pop.menuPopCM1.Text=DravevexLabel.PlotTitle(P.MachineType,6);
			menuPlotCM2.Text=menuCompareCM2.Text=Pop.menuPopCM2.Text=DravevexLabel.PlotTitle(P.MachineType,7);
			menuPlotCM3.Text=menuCompareCM3.Text=Pop.menuPopCM3.Text=DravevexLabel.PlotTitle(P.MachineType,8);
			menuPlotCM4.Text=menuCompareCM4.Text=Pop.menuPopCM4.Text=DravevexLabel.PlotTitle(P.MachineType,9);
			menuPlotCM5.Text=menuCompareCM5.Text=Pop.menuPopCM5.Text=DravevexLabel.PlotTitle(P.MachineType,10);
			menuPlotCM6.Text=menuCompareCM6.Text=Pop.menuPopCM6.Text=DravevexLabel.PlotTitle(P.MachineType,11);

			menuPlotRel1.Text=menuCompareRel1.Text=Pop.menuPopRel1.Text=DravevexLabel.PlotTitle(P.MachineType,12);
			menuPlotRel2.Text=menuCompareRel2.Text=Pop.menuPopRel2.Text=DravevexLabel.PlotTitle(P.MachineType,13);
			menuPlotRel3.Text=menuCompareRel3.Text=Pop.menuPopRel3.Text=DravevexLabel.PlotTitle(P.MachineType,14);
			menuPlotRel4.Text=menuCompareRel4.Text=Pop.menuPopRel4.Text=DravevexLabel.PlotTitle(P.MachineType,15);
			menuPlotRel5.Text=menuCompareRel5.Text=Pop.menuPopRel5.Text=DravevexLabel.PlotTitle(P.MachineType,16);
			menuPlotRel6.Text=menuCompareRel6.Text=Pop.menuPopRel6.Text=DravevexLabel.PlotTitle(P.MachineType,17);

			// Main-menu-only titles come from fixed PlotTitle ranges: FP 31–36, MP 37–42, MPC
			// 43–48, FPC 49–54 and RIC 74–79. One index is used per channel.
			menuPlotFP1.Text=DravevexLabel.PlotTitle(P.MachineType,31);
			menuPlotFP2.Text=DravevexLabel.PlotTitle(P.MachineType,32);
			menuPlotFP3.Text=DravevexLabel.PlotTitle(P.MachineType,33);
			menuPlotFP4.Text=DravevexLabel.PlotTitle(P.MachineType,34);
			menuPlotFP5.Text=DravevexLabel.PlotTitle(P.MachineType,35);
			menuPlotFP6.Text=DravevexLabel.PlotTitle(P.MachineType,36);

			menuPlotMP1.Text=DravevexLabel.PlotTitle(P.MachineType,37);
			menuPlotMP2.Text=DravevexLabel.PlotTitle(P.MachineType,38);
			menuPlotMP3.Text=DravevexLabel.PlotTitle(P.MachineType,39);
			menuPlotMP4.Text=DravevexLabel.PlotTitle(P.MachineType,40);
			menuPlotMP5.Text=DravevexLabel.PlotTitle(P.MachineType,41);
			menuPlotMP6.Text=DravevexLabel.PlotTitle(P.MachineType,42);

			menuPlotMPC1.Text=DravevexLabel.PlotTitle(P.MachineType,43);
			menuPlotMPC2.Text=DravevexLabel.PlotTitle(P.MachineType,44);
			menuPlotMPC3.Text=DravevexLabel.PlotTitle(P.MachineType,45);
			menuPlotMPC4.Text=DravevexLabel.PlotTitle(P.MachineType,46);
			menuPlotMPC5.Text=DravevexLabel.PlotTitle(P.MachineType,47);
			menuPlotMPC6.Text=DravevexLabel.PlotTitle(P.MachineType,48);

			menuPlotFPC1.Text=DravevexLabel.PlotTitle(P.MachineType,49);
			menuPlotFPC2.Text=DravevexLabel.PlotTitle(P.MachineType,50);
			menuPlotFPC3.Text=DravevexLabel.PlotTitle(P.MachineType,51);
			menuPlotFPC4.Text=DravevexLabel.PlotTitle(P.MachineType,52);
			menuPlotFPC5.Text=DravevexLabel.PlotTitle(P.MachineType,53);
			menuPlotFPC6.Text=DravevexLabel.PlotTitle(P.MachineType,54);

			menuPlotRIC1.Text=DravevexLabel.PlotTitle(P.MachineType,74);
			menuPlotRIC2.Text=DravevexLabel.PlotTitle(P.MachineType,75);
			menuPlotRIC3.Text=DravevexLabel.PlotTitle(P.MachineType,76);
			menuPlotRIC4.Text=DravevexLabel.PlotTitle(P.MachineType,77);
			menuPlotRIC5.Text=DravevexLabel.PlotTitle(P.MachineType,78);
			menuPlotRIC6.Text=DravevexLabel.PlotTitle(P.MachineType,79);

			// Hide/show relevant channels
			if (Ch[0].Enable==1) 
			{
				// Channel 1's items are shown only when Ch[0].Enable is exactly 1, and any other
				// value hides them. Each block below does the same for the next channel.
				menuPlotRI1.Visible=menuCompareRI1.Visible=Pop.menuPopRI1.Visible=true;
				menuPlotCM1.Visible=menuCompareCM1.Visible=Pop.menuPopCM1.Visible=true;
				menuPlotMP1.Visible=menuPlotFP1.Visible=menuPlotMPC1.Visible=menuPlotFPC1.Visible=true;
				menuPlotRIC1.Visible=true;
			} 
			else 
			{
				menuPlotRI1.Visible=menuCompareRI1.Visible=Pop.menuPopRI1.Visible=false;
				menuPlotCM1.Visible=menuCompareCM1.Visible=Pop.menuPopCM1.Visible=false;
				menuPlotMP1.Visible=menuPlotFP1.Visible=menuPlotMPC1.Visible=menuPlotFPC1.Visible=false;
				menuPlotRIC1.Visible=false;
			}
			if (Ch[1].Enable==1) 
			{
				menuPlotRI2.Visible=menuCompareRI2.Visible=Pop.menuPopRI2.Visible=true;
				menuPlotCM2.Visible=menuCompareCM2.Visible=Pop.menuPopCM2.Visible=true;
				menuPlotMP2.Visible=menuPlotFP2.Visible=menuPlotMPC2.Visible=menuPlotFPC2.Visible=true;
				menuPlotRIC2.Visible=true;
			} 
			else 
			{
				menuPlotRI2.Visible=menuCompareRI2.Visible=Pop.menuPopRI2.Visible=false;
				menuPlotCM2.Visible=menuCompareCM2.Visible=Pop.menuPopCM2.Visible=false;
				menuPlotMP2.Visible=menuPlotFP2.Visible=menuPlotMPC2.Visible=menuPlotFPC2.Visible=false;
				menuPlotRIC2.Visible=false;
			}
			if (Ch[2].Enable==1)
			{
				menuPlotRI3.Visible=menuCompareRI3.Visible=Pop.menuPopRI3.Visible=true;
				menuPlotCM3.Visible=menuCompareCM3.Visible=Pop.menuPopCM3.Visible=true;
				menuPlotMP3.Visible=menuPlotFP3.Visible=menuPlotMPC3.Visible=menuPlotFPC3.Visible=true;
				menuPlotRIC3.Visible=true;
			} 
			else 
			{
				menuPlotRI3.Visible=menuCompareRI3.Visible=Pop.menuPopRI3.Visible=false;
				menuPlotCM3.Visible=menuCompareCM3.Visible=Pop.menuPopCM3.Visible=false;
				menuPlotMP3.Visible=menuPlotFP3.Visible=menuPlotMPC3.Visible=menuPlotFPC3.Visible=false;
				menuPlotRIC3.Visible=false;
			}
			if (Ch[3].Enable==1)
			{
				menuPlotRI4.Visible=menuCompareRI4.Visible=Pop.menuPopRI4.Visible=true;
				menuPlotCM4.Visible=menuCompareCM4.Visible=Pop.menuPopCM4.Visible=true;
				menuPlotMP4.Visible=menuPlotFP4.Visible=menuPlotMPC4.Visible=menuPlotFPC4.Visible=true;
				menuPlotRIC4.Visible=true;
			} 
			else 
			{
				menuPlotRI4.Visible=menuCompareRI4.Visible=Pop.menuPopRI4.Visible=false;
				menuPlotCM4.Visible=menuCompareCM4.Visible=Pop.menuPopCM4.Visible=false;
				menuPlotMP4.Visible=menuPlotFP4.Visible=menuPlotMPC4.Visible=menuPlotFPC4.Visible=false;
				menuPlotRIC4.Visible=false;
			}
			if (Ch[4].Enable==1)
			{
				menuPlotRI5.Visible=menuCompareRI5.Visible=Pop.menuPopRI5.Visible=true;
				menuPlotCM5.Visible=menuCompareCM5.Visible=Pop.menuPopCM5.Visible=true;
				menuPlotMP5.Visible=menuPlotFP5.Visible=menuPlotMPC5.Visible=menuPlotFPC5.Visible=true;
				menuPlotRIC5.Visible=true;
			} 
			else 
			{
				menuPlotRI5.Visible=menuCompareRI5.Visible=Pop.menuPopRI5.Visible=false;
				menuPlotCM5.Visible=menuCompareCM5.Visible=Pop.menuPopCM5.Visible=false;
				menuPlotMP5.Visible=menuPlotFP5.Visible=menuPlotMPC5.Visible=menuPlotFPC5.Visible=false;
				menuPlotRIC5.Visible=false;
			}
			if (Ch[5].Enable==1)
			{
				menuPlotRI6.Visible=menuCompareRI6.Visible=Pop.menuPopRI6.Visible=true;
				menuPlotCM6.Visible=menuCompareCM6.Visible=Pop.menuPopCM6.Visible=true;
				menuPlotMP6.Visible=menuPlotFP6.Visible=menuPlotMPC6.Visible=menuPlotFPC6.Visible=true;
				menuPlotRIC6.Visible=true;
			} 
			else 
			{
				menuPlotRI6.Visible=menuCompareRI6.Visible=Pop.menuPopRI6.Visible=false;
				menuPlotCM6.Visible=menuCompareCM6.Visible=Pop.menuPopCM6.Visible=false;
				menuPlotMP6.Visible=menuPlotFP6.Visible=menuPlotMPC6.Visible=menuPlotFPC6.Visible=false;
				menuPlotRIC6.Visible=false;
			}

			// 1xx - for menu & popup - relationships
			if (LobingChans<2) 
			{
				// The Rel items follow LobingChans rather than the channel enable flags. With 2,
				// Rel2 is shown and Rel3 to Rel6 are hidden. With 3, Rel2 and Rel3 are shown. Rel1
				// is not changed by this method.
				menuPlotRel2.Visible=menuCompareRel2.Visible=Pop.menuPopRel2.Visible=false;
			}
			else 
			{
				menuPlotRel2.Visible=menuCompareRel2.Visible=Pop.menuPopRel2.Visible=true;
			}
			if (LobingChans<3) 
			{
				menuPlotRel3.Visible=menuCompareRel3.Visible=Pop.menuPopRel3.Visible=false;
			}
			else 
			{			
				menuPlotRel3.Visible=menuCompareRel3.Visible=Pop.menuPopRel3.Visible=true;
			}
			if (LobingChans<4) 
			{
				menuPlotRel4.Visible=menuCompareRel4.Visible=Pop.menuPopRel4.Visible=false;
			}
			else 
			{	
				menuPlotRel4.Visible=menuCompareRel4.Visible=Pop.menuPopRel4.Visible=true;
			}
			if (LobingChans<5) 
			{
				menuPlotRel5.Visible=menuCompareRel5.Visible=Pop.menuPopRel5.Visible=false;
			}
			else 
			{
				menuPlotRel5.Visible=menuCompareRel5.Visible=Pop.menuPopRel5.Visible=true;
			}
			if (LobingChans<6) 
			{
				menuPlotRel6.Visible=menuCompareRel6.Visible=Pop.menuPopRel6.Visible=false;
			} 
			else 
			{
				menuPlotRel6.Visible=menuCompareRel6.Visible=Pop.menuPopRel6.Visible=true;
			}
		}

	}
}
