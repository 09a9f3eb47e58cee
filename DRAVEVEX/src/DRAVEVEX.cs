/*
 * Sets up the DRAVEVEX main form for data collection. It hides and relabels menus, guards closing
 * with a save check, picks and configures the acquisition device, exports modal and plot data as
 * text, and keeps display flags in step with the plot control. ChangeDAC fills the shared fields
 * NewDAQ, SAMPFREQ, DCOFFTIME and DECFACTOR, and wires NewDAQ's events to DacCompleted and
 * DacOffset. Both export handlers pass CheckCopyProtection and Data.LicenseTier before any dialog
 * opens. ModeShapeChanged and MaxPlotChanged pick a plot number and hand it to ShowNewMaxPlot.
 * ModeShapeChanged also copies fitted modes into Modes and marks the data Modified.
 */
using System ;
using System.Windows.Forms ;
using System.Drawing ;
using System.Data.SqlClient ;
using System.Diagnostics;
using System.IO ;
using System.Xml.XPath;
using System.Reflection;
using Microsoft.Win32 ;
using Microsoft.Office.Interop.Excel ;
using SharpGL;
using MM;
using MMSecurity;

namespace IxmeLia
   {
   public partial class DRAVEVEX : Form
	   {
		/// <summary>
		/// Turns the full menu set into the reduced data-collection layout: the main buttons become
		/// the numbered steps 1 to 4 and most export, print and analysis entries are hidden. Only
		/// menuAltTool, menuVerifyDashboard and menuHelpTrainingSpeedCast can end up visible
		/// through this method.
		/// </summary>
		void UpdateMenusForDC()
  		 	{
  		 	// select the main menu
  		 	MaxPlot1.pictureBox1.Height=117;
  		 	// The name must match the embedded resource's full manifest name, default namespace
  		 	// plus file name, or no stream is found.
  		 	Stream iStream=Assembly.GetExecutingAssembly().GetManifestResourceStream("IxmeLia.MillMaxLogoSmall.jpg");
  		 	MaxPlot1.pictureBox1.BackgroundImage=Image.FromStream(iStream);
  		 	MaxPlot1.bnMain1.Visible=false;
  		 	// The ampersand makes the next letter the Alt-key mnemonic, so these four buttons
  		 	// answer to Alt+I, Alt+S, Alt+P and Alt+M.
  		 	MaxPlot1.bnMain2.Text="1. &Initialize";
  		 	MaxPlot1.bnMain3.Text="2. &Setup";
  		 	MaxPlot1.bnMain4.Text="3. &Practice";
  		 	MaxPlot1.bnMain5.Text="4. &Measure";
  		 	// These fixed Top values move the remaining buttons into the space left by the hidden
  		 	// bnMain1 and bnMain8.
  		 	MaxPlot1.bnMain7.Top=417;
  		 	MaxPlot1.bnMain8.Text="&Re-Save";
  		 	MaxPlot1.bnMain8.Top=370;
  		 	MaxPlot1.bnMain8.Visible=false;
  		 	MaxPlot1.bnMain10.Top=465;
  		 	
  		 	menuHelpLog.Text="&Stackup Configuration";
  		 	
  		 	// Chained assignment runs right to left, so all four print items get false from the
  		 	// one expression.
  		 	menuSepPrint.Visible=menuPrintPreview.Visible=
  		 		menuPrintSetup.Visible=menuPrint.Visible=false;
  		 		
		 	// disable certain export formats
		 	menuImport.Visible=false;
		 	menuExportAll.Visible=false;
		 	menuExportTab.Visible=false;
		 	menuExportStability.Visible=false;
		 	menuExportMatlab.Visible=false;
		 	menuExportUFF58.Visible=false;
		 	menuExportScreenCapture.Visible=false;
		 	menuExportModal.Visible=false;
		 	menuExportModal2.Visible=false;
		 	menuExportBitmap.Visible=false;
		 	menuExportDisplay.Visible=false;
		 	// The Export menu stays but is shown as "Publish"; every export child hidden above is
		 	// removed from it.
		 	menuExport.Text="Publish";
		 	menuBatchFile.Visible=false;
		 	menuImportDB.Visible=false;
		 		
		 	// disable certain options
		 	menuCutData.Visible=false;
		 	menuCurrentConditions.Visible=false;
		 	menuPlotLimits.Visible=false;
		 	// Only a value of exactly 1 shows the item; any other value hides it.
		 	if(Prefs.ShowAltTool==1) menuAltTool.Visible=true; else menuAltTool.Visible=false;
		 	menuModal.Visible=false;
		 	menuPlotRel.Visible=false;
		 	menuMachineLimits.Visible=false;
		 	if(Prefs.ShowDynamics==1) menuStability.Visible=true;
		 	menuStability.Visible=false;
		 	menuCuttingModule.Visible=false;
		 	menuCuttingModuleLine.Visible=false;
		 	menuPreferences.Visible=false;
		 	menuHardwareTest.Visible=false;
		 	menuDatabaseManager.Visible=false;
		 	menuVerifyDashboard.Visible=true;
		 	menuCompare.Visible=false;
		 	// Each chained assignment also reaches the matching item on the Pop context menu, so
		 	// both menus hide the same views.
		 	menuCompareRel.Visible=Pop.menuPopRel.Visible=false;
		 	menuPlotOriented.Visible=
		 	menuCompareOriented.Visible=Pop.menuPopOriented.Visible=false;
		 	menuPlotStability.Visible=
		 	menuCompareStability.Visible=Pop.menuPopStability.Visible=false;
		 	menuCompare3D.Visible=false;
		 	menuPlotAdvanced.Visible=false;
		 	menuSSV.Visible=false;
            menuHelpTrainingSpeedCast.Visible=true;
		 	Pop.menuPopStability.Visible=false;
			menuMainMerge.Visible=false;
  		 	}

        /// <summary>
        /// Runs as the form closes. If there are unsaved changes and IxroTraSave returns non-zero,
        /// the close is cancelled and neither the preferences write nor the hardware lock call
        /// runs.
        /// </summary>
        private void DataCollector_FormClosing(object sender, FormClosingEventArgs e)
        	{
			// see if we need to save the file
			if(Modified==1)
				{
				if(IxroTraSave()!=0)
					{
					e.Cancel=true;
					return;
					}
				}
			// Preferences are written only once the close is certain to go ahead.
			Prefs.FileWrite(1);

			// remove hardware lock     
			int Custom,Max,IllegalCode ;
			// The three out values are required by the signature but are not used afterwards.
			HardwareLock.ReadHardwareLock(-1,0,0,out Custom,out Max,out IllegalCode,Prefs.NetworkDongle) ;
       		}
        
        #region [=== Measurement System ===]
        /// <summary>
        /// Swaps the active acquisition device for the one whose DAQType value equals D, and loads
        /// that device's SAMPFREQ, DCOFFTIME and nine DECFACTOR entries.
        /// </summary>
        private void ChangeDAC(int D)
        	{
        	// disconnect existing DAC channels
        	if(NewDAQ!=null)
        		{
        		// The old device is disconnected and dropped before a new one is built, so two
        		// devices are never held at once.
        		NewDAQ.Disconnect();
        		NewDAQ=null;
        		}
        	
        	// This branch casts the enum to int, while the others cast D to DAQType; both compare
        	// the same integer values.
        	if(D==(int)DAQType.NationalInstruments6062E)
        		{
				NewDAQ=new DaqNI6062E();
				// DAC Constants
				SAMPFREQ=100000 ;
				DCOFFTIME=0.01 ;
				// Entries 0 to 7 follow either 2,4,8,20,40,80,200,400 or 1,2,4,10,20,40,100,200,
				// and entry 8 holds 5 or 3. Every device branch uses one of these two sets except
				// Artificial.
				DECFACTOR[0]=2 ;
				DECFACTOR[1]=4 ;
				DECFACTOR[2]=8 ;
				DECFACTOR[3]=20 ;
				DECFACTOR[4]=40 ;
				DECFACTOR[5]=80 ;
				DECFACTOR[6]=200 ;
				DECFACTOR[7]=400 ;
				DECFACTOR[8]=5 ;
        		}
        	else if((DAQType)D==DAQType.NationalInstruments9234)
        		{
				NewDAQ=new DaqNI9234();
				// DAC Constants
				SAMPFREQ=51200 ;
				DCOFFTIME=0.02 ;
				DECFACTOR[0]=1 ;
				DECFACTOR[1]=2 ;
				DECFACTOR[2]=4 ;
				DECFACTOR[3]=10 ;
				DECFACTOR[4]=20 ;
				DECFACTOR[5]=40 ;
				DECFACTOR[6]=100 ;
				DECFACTOR[7]=200 ;
				DECFACTOR[8]=3 ;
        		}
        	else if((DAQType)D==DAQType.NationalInstruments9233)
        		{
				NewDAQ=new DaqNI9233();
				// DAC Constants
				SAMPFREQ=51200 ;
				DCOFFTIME=0.02 ;
				DECFACTOR[0]=1 ;
				DECFACTOR[1]=2 ;
				DECFACTOR[2]=4 ;
				DECFACTOR[3]=10 ;
				DECFACTOR[4]=20 ;
				DECFACTOR[5]=40 ;
				DECFACTOR[6]=100 ;
				DECFACTOR[7]=200 ;
				DECFACTOR[8]=3 ;
        		}
        	else if((DAQType)D==DAQType.PhotonPlus)
        		{
				NewDAQ=new DaqPhotonPlus();
				// DAC Constants
				SAMPFREQ=96000 ;
				DCOFFTIME=0.01 ;
				DECFACTOR[0]=2 ;
				DECFACTOR[1]=4 ;
				DECFACTOR[2]=8 ;
				DECFACTOR[3]=20 ;
				DECFACTOR[4]=40 ;
				DECFACTOR[5]=80 ;
				DECFACTOR[6]=200 ;
				DECFACTOR[7]=400 ;
				DECFACTOR[8]=5 ;
        		}
			else if((DAQType)D==DAQType.NationalInstruments4431)
				{
				NewDAQ=new DaqNI4431();
				// DAC Constants
				SAMPFREQ=102400 ;
				DCOFFTIME=0.02 ;
				DECFACTOR[0]=2 ;
				DECFACTOR[1]=4 ;
				DECFACTOR[2]=8 ;
				DECFACTOR[3]=20 ;
				DECFACTOR[4]=40 ;
				DECFACTOR[5]=80 ;
				DECFACTOR[6]=200 ;
				DECFACTOR[7]=400 ;
				DECFACTOR[8]=5 ;
				}
        	else if((DAQType)D==DAQType.DataTranslationDT9837B)
        		{
				NewDAQ=new DaqDT9837B();
				// Parent is set for DT9837B, Artificial, Quattro, Kistler and Microphone devices,
				// but not for the NI or PhotonPlus devices.
				NewDAQ.Parent=this;
				// DAC Constants
				SAMPFREQ=100000 ;
				DCOFFTIME=0.02 ;
				DECFACTOR[0]=2 ;
				DECFACTOR[1]=4 ;
				DECFACTOR[2]=8 ;
				DECFACTOR[3]=20 ;
				DECFACTOR[4]=40 ;
				DECFACTOR[5]=80 ;
				DECFACTOR[6]=200 ;
				DECFACTOR[7]=400 ;
				DECFACTOR[8]=5 ;
        		}
        	else if((DAQType)D==DAQType.Artificial)
        		{
				NewDAQ=new DaqArtifact();
				NewDAQ.Parent=this;
				// DAC Constants
				SAMPFREQ=20000 ;	// this is the size of the waveform loaded into the DAC - not really SAMPL for the artifact
				// The artificial device uses no offset time and a factor of 1 in every slot.
				DCOFFTIME=0.00 ;
				DECFACTOR[0]=1 ;
				DECFACTOR[1]=1 ;
				DECFACTOR[2]=1 ;
				DECFACTOR[3]=1 ;
				DECFACTOR[4]=1 ;
				DECFACTOR[5]=1 ;
				DECFACTOR[6]=1 ;
				DECFACTOR[7]=1 ;
				DECFACTOR[8]=1 ;
        		}
        	else if((DAQType)D==DAQType.Quattro)
        		{
				NewDAQ=new DaqQuattro();
				NewDAQ.Parent=this;
				// DAC Constants
				SAMPFREQ=102400 ;
				DCOFFTIME=0.01 ;
				DECFACTOR[0]=2 ;
				DECFACTOR[1]=4 ;
				DECFACTOR[2]=8 ;
				DECFACTOR[3]=20 ;
				DECFACTOR[4]=40 ;
				DECFACTOR[5]=80 ;
				DECFACTOR[6]=200 ;
				DECFACTOR[7]=400 ;
				DECFACTOR[8]=5 ;
        		}
        	else if((DAQType)D==DAQType.KistlerCoupler5165A4)
        		{
				NewDAQ=new DaqKistler5165A4();
				NewDAQ.Parent=this;
				// DAC Constants
				SAMPFREQ=62500 ;
				DCOFFTIME=0.02 ;
				DECFACTOR[0]=1 ;
				DECFACTOR[1]=2 ;
				DECFACTOR[2]=4 ;
				DECFACTOR[3]=10 ;
				DECFACTOR[4]=20 ;
				DECFACTOR[5]=40 ;
				DECFACTOR[6]=100 ;
				DECFACTOR[7]=200 ;
				DECFACTOR[8]=3 ;
        		}
        	else if((DAQType)D==DAQType.Microphone)
        		{
				NewDAQ=new DaqMicrophone();
				NewDAQ.Parent=this;
				// DAC Constants
				SAMPFREQ=48000 ;
				DCOFFTIME=0.02 ;
				DECFACTOR[0]=1 ;
				DECFACTOR[1]=2 ;
				DECFACTOR[2]=4 ;
				DECFACTOR[3]=10 ;
				DECFACTOR[4]=20 ;
				DECFACTOR[5]=40 ;
				DECFACTOR[6]=100 ;
				DECFACTOR[7]=200 ;
				DECFACTOR[8]=3 ;
        		}
        	else
        		{
				// For an unmatched D, SAMPFREQ, DCOFFTIME and DECFACTOR keep whatever values the
				// previous device set.
				NewDAQ=new DaqBase();	// base class
				}

			// Clearing each delegate before adding leaves exactly one DacCompleted and one
			// DacOffset handler on the new device.
			NewDAQ.DacCompleteEvent=null;
			NewDAQ.DacCompleteEvent+=new EventHandler(DacCompleted);
			NewDAQ.DacOffsetEvent=null;
			NewDAQ.DacOffsetEvent+=new EventHandler(DacOffset);
        	}
        #endregion
		
        private void menuExportWindow_Click(object sender, EventArgs e)
        	{

        	}

        /// <summary>
        /// Writes X, Y and Z modal parameters as fixed-width text. When the sender is
        /// menuExportModal, a title and per-axis column headings come first; for any other sender
        /// only the data rows and blank separators are written.
        /// </summary>
        private void menuExportModal_Click(object sender, EventArgs e)
        	{
        	// check for copy protection
        	if(CheckCopyProtection()!=0) return ;

			// Check for license
			if(Data.LicenseTier>0)
			{
			   // Any LicenseTier above 0 blocks export before a file dialog is shown.
			   MessageBox.Show("This data file is not configured to allow export functions.","Export Error");
               return ;
            }

        	// Prompt for location
            SaveFileDialog saveFileDialog=new SaveFileDialog();
            saveFileDialog.Title="Export Modal Parameters as Text";
            saveFileDialog.Filter="Text files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog.FilterIndex=0;
            saveFileDialog.RestoreDirectory=true;
            saveFileDialog.FileName="";
            if(saveFileDialog.ShowDialog()!=DialogResult.OK) return ;

			// Create new file or overwrite a new one.
			StreamWriter OutFile ;
			try
				{
				// File.Create overwrites an existing file with the chosen name rather than
				// appending to it.
				OutFile=new StreamWriter((FileStream)File.Create(saveFileDialog.FileName)); }
			catch
				{
				MessageBox.Show("Unable to Export","The file ["+saveFileDialog.FileName+"] could not be opened.",MessageBoxButtons.OK) ;
				return ;
				}
			
			// write modal parameters
			if(sender==menuExportModal)
				{
				OutFile.WriteLine("DRAVEVEX Modal Parameter Export") ;
				OutFile.WriteLine("Sample Tooling Works") ;
				OutFile.WriteLine("") ;
				OutFile.WriteLine("X-Direction Modal Parameters") ;
				if(Prefs.MetricUnits==1) OutFile.WriteLine("Freq (Hz)     Stiffness (N/m)  Damping (%)") ;
				else OutFile.WriteLine("Freq (Hz)  Stiffness (lbf/in)  Damping (%)") ;
				} 

			// X-direction Modal Params
			int i ;
			// A null or empty mode array writes no rows, so that axis is left with only its
			// heading and a blank line.
			if(Modes.XModes!=null && Modes.XModes.Length>0)
				{
				for(i=0 ; i<Modes.XModes.Length; i++)
					{
				    // Frequency has width 9 with no decimals, stiffness is in 5-digit scientific
				    // notation, and the damping ratio times 100 gives a percent, so 0.035 prints
				    // as 3.50.
				    if(Prefs.MetricUnits==1)
				    	OutFile.WriteLine(String.Format("{0,9:F0}      {1,14:E5}       {2,6:F2}",Modes.XModes[i].Frequency,Modes.XModes[i].Stiffness,Modes.XModes[i].Damping*100)) ;
				    else
				    	OutFile.WriteLine(String.Format("{0,9:F0}      {1,14:E5}       {2,6:F2}",Modes.XModes[i].Frequency,Modes.XModes[i].Stiffness*0.0254*0.224809,Modes.XModes[i].Damping*100)) ;
					}
				}
			// A blank line follows each axis even when it had no modes, keeping the three blocks
			// apart.
			OutFile.WriteLine("") ;
			
			// Y-direction Modal Params
			if(sender==menuExportModal)
				{
				OutFile.WriteLine("Y-Direction Modal Parameters") ;
				if(Prefs.MetricUnits==1) OutFile.WriteLine("Freq (Hz)     Stiffness (N/m)  Damping (%)") ;
				else OutFile.WriteLine("Freq (Hz)  Stiffness (lbf/in)  Damping (%)") ;
				}

			if(Modes.YModes!=null && Modes.YModes.Length>0)
				{
				for(i=0 ; i<Modes.YModes.Length; i++)
					{
				    if(Prefs.MetricUnits==1)
				    	OutFile.WriteLine(String.Format("{0,9:F0}      {1,14:E5}       {2,6:F2}",Modes.YModes[i].Frequency,Modes.YModes[i].Stiffness,Modes.YModes[i].Damping*100)) ;
				    else
				    	OutFile.WriteLine(String.Format("{0,9:F0}      {1,14:E5}       {2,6:F2}",Modes.YModes[i].Frequency,Modes.YModes[i].Stiffness*0.0254*0.224809,Modes.YModes[i].Damping*100)) ;
					}
				}
			OutFile.WriteLine("") ;
			
			// Z-direction Modal Params
			if(sender==menuExportModal)
				{
				OutFile.WriteLine("Z-Direction Modal Parameters") ;
				if(Prefs.MetricUnits==1) OutFile.WriteLine("Freq (Hz)     Stiffness (N/m)  Damping (%)") ;
				else OutFile.WriteLine("Freq (Hz)  Stiffness (lbf/in)  Damping (%)") ;
				}

			if(Modes.ZModes!=null && Modes.ZModes.Length>0)
				{
				for(i=0 ; i<Modes.ZModes.Length; i++)
					{
				    if(Prefs.MetricUnits==1)
				    	OutFile.WriteLine(String.Format("{0,9:F0}      {1,14:E5}       {2,6:F2}",Modes.ZModes[i].Frequency,Modes.ZModes[i].Stiffness,Modes.ZModes[i].Damping*100)) ;
				    else
				    	OutFile.WriteLine(String.Format("{0,9:F0}      {1,14:E5}       {2,6:F2}",Modes.ZModes[i].Frequency,Modes.ZModes[i].Stiffness*0.0254*0.224809,Modes.ZModes[i].Damping*100)) ;
					}
				}
			OutFile.WriteLine("") ;			

			OutFile.Close() ;
			OutFile.Dispose() ;

        	}

        /// <summary>
        /// Exports the plot data as delimited text after a short cutting-parameter header. The same
        /// handler serves the comma export and, when the sender is menuExportTab, the tab-separated
        /// one.
        /// </summary>
        private void menuExportAll_Click(object sender, EventArgs e)
        	{
			// configure delimiter
			string Delim=",";
			// The delimiter is chosen first, before either gate that can return.
			if(sender==menuExportTab) Delim="\t";
			
        	// check for copy protection
        	if(CheckCopyProtection()!=0) return ;

			// Check for license
			if(Data.LicenseTier>0)
			{
			   MessageBox.Show("This data file is not configured to allow export functions.","Export Error");
               return ;
            }

            SaveFileDialog saveFileDialog=new SaveFileDialog();
            saveFileDialog.Title="Export Plot Data as Text";
            saveFileDialog.Filter="Text files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog.FilterIndex=0;
            saveFileDialog.RestoreDirectory=true;
            saveFileDialog.FileName="";
            if(saveFileDialog.ShowDialog()!=DialogResult.OK) return ;

			// Create new file or overwrite a new one.
			StreamWriter OutFile ;
			try
				{
				OutFile=new StreamWriter((FileStream)File.Create(saveFileDialog.FileName)); }
			catch
				{
				MessageBox.Show("Unable to Export Plot Data","The file ["+saveFileDialog.FileName+"] could not be opened.",MessageBoxButtons.OK) ;
				return ;
				}
			
			// write heading info
			OutFile.WriteLine("DRAVEVEX Text File Export") ;
			OutFile.WriteLine("Sample Tooling Works") ;
			OutFile.WriteLine("") ;
			
			// write parameter info
			if(Prefs.MetricUnits==1)
				{
				OutFile.WriteLine(String.Format("Cutting Edges: {0:D}",Tool.Flutes)) ;
				OutFile.WriteLine(String.Format("Radial Depth of Cut (Ae): {0:F2} mm",Cut.WidthOfCut)) ;
				// Ks times 1e-6 turns N/m² into N/mm²; 2.0E9 prints as 2000.000.
				OutFile.WriteLine(String.Format("Material Cutting Stiffness: {0:F3} N/mm^2",Material.Ks*0.001*0.001)) ;
				// PDlambda is scaled by 1000 for mm here and by 39.37 in/m below, so 0.0001 prints
				// as 0.100 mm or 0.0039 in.
				OutFile.WriteLine(String.Format("Process Damping Wavelength: {0:F3} mm",Material.PDlambda*1000)) ;
				}
			else
				{
				OutFile.WriteLine(String.Format("Cutting Edges: {0:D}",Tool.Flutes)) ;
				// 39.37007874015748 is inches per metre.
				OutFile.WriteLine(String.Format("Radial Depth of Cut (Ae): {0:F3} in",Cut.WidthOfCut*39.37007874015748)) ;
				// N/mm² equals MPa, and 1 MPa is 145.0378 psi, so 2000 N/mm² prints as 290075.6000
				// psi.
				OutFile.WriteLine(String.Format("Material Cutting Stiffness: {0:F4} psi",Material.Ks*0.001*0.001*145.0378)) ;
				OutFile.WriteLine(String.Format("Process Damping Wavelength: {0:F4} in",Material.PDlambda*39.37007874015748)) ;
				}

			OutFile.WriteLine("") ;
			
			// loop through the screen shots
			MaxPlot1.ExportAsText(-1,OutFile,Delim) ;
			
			// clean up
			OutFile.Close() ;
			OutFile.Dispose() ;
        	}
        
        /// <summary>
        /// Handles a change to the fitted mode shape. Outside plots 12 to 17, the current plot
        /// number is reduced to an axis offset and the matching plot from 12 to 17 is shown first.
        /// </summary>
        private void ModeShapeChanged(object sender, EventArgs e)
           {
            if(CurrentPlot<12 || CurrentPlot>17) 
            	{
				int Axis=0 ;
				// Six ranges of six plots each map onto offsets 0 to 5; for example 39 gives
				// 39-37=2 and shows plot 14. Any number outside these ranges gives offset 0 and
				// plot 12.
				if(CurrentPlot>=0 && CurrentPlot<=5) Axis=CurrentPlot ;
				if(CurrentPlot>=6 && CurrentPlot<=11) Axis=CurrentPlot-6 ;
				if(CurrentPlot>=31 && CurrentPlot<=36) Axis=CurrentPlot-31 ;
				if(CurrentPlot>=37 && CurrentPlot<=42) Axis=CurrentPlot-37 ;
				if(CurrentPlot>=43 && CurrentPlot<=48) Axis=CurrentPlot-43 ;
				if(CurrentPlot>=49 && CurrentPlot<=54) Axis=CurrentPlot-49 ;
            	ShowNewMaxPlot(Axis+12) ; 
            	}
            // These checks read CurrentPlot after any ShowNewMaxPlot call above. Only plots 12, 13
            // and 14 copy the fitted modes into X, Y and Z; 15 to 17 copy nothing.
            if(CurrentPlot==12) Modes.XModes=MaxPlot1.Modes ;
            if(CurrentPlot==13) Modes.YModes=MaxPlot1.Modes ;
            if(CurrentPlot==14) Modes.ZModes=MaxPlot1.Modes ;
            // Every mode change marks the file as modified and flags both derived results for
            // recalculation, even when no mode array was copied.
            Modified=1 ;
            NeedToCalcLobes=NeedToCalcRentero=true ;
            AddModalFitToPlot() ;
           }

        /// <summary>
        /// Copies series enable states from the active plot pane into the Show flags, but only for
        /// plots 28, 29, 30, 60 and 61.
        /// </summary>
        private void SeriesEnableChanged(object sender, EventArgs e)
           {
           int TempInt;

           if(CurrentPlot==28 || CurrentPlot==29 ||
              CurrentPlot==30 || CurrentPlot==60 ||
              CurrentPlot==61)
              {
		          try
		              {
              	        // SeriesToIndex gives a negative value when the series id is not in the
              	        // active pane, and the flag then keeps its earlier value.
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,81);
              	        if(TempInt>=0) ShowMachineParams=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,91);
              	        if(TempInt>=0) ShowCurrentConditions=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        
              	        // Several ids feed one flag here; 50, 52, 54 and 95 all set
              	        // ShowChatterLimit, so the last id present in the pane decides it. The
              	        // same holds for the groups of three below.
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,50);
              	        if(TempInt>=0) ShowChatterLimit=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,52);
              	        if(TempInt>=0) ShowChatterLimit=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,54);
              	        if(TempInt>=0) ShowChatterLimit=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,95);
              	        if(TempInt>=0) ShowChatterLimit=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,93);
              	        if(TempInt>=0) ShowAvgForce=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,56);
              	        if(TempInt>=0) ShowTorqueLimit=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,57);
              	        if(TempInt>=0) ShowTorqueLimit=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,58);
              	        if(TempInt>=0) ShowTorqueLimit=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,59);
              	        if(TempInt>=0) ShowFluteLength=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,60);
              	        if(TempInt>=0) ShowFluteLength=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,61);
              	        if(TempInt>=0) ShowFluteLength=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,62);
              	        if(TempInt>=0) ShowSpeedLimit=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,63);
              	        if(TempInt>=0) ShowSpeedLimit=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,64);
              	        if(TempInt>=0) ShowSpeedLimit=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,65);
              	        if(TempInt>=0) ShowInterfaceLimit=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,66);
              	        if(TempInt>=0) ShowInterfaceLimit=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,67);
              	        if(TempInt>=0) ShowInterfaceLimit=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,82);
              	        if(TempInt>=0) ShowShrinkFit=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,83);
              	        if(TempInt>=0) ShowShrinkFit=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,84);
              	        if(TempInt>=0) ShowShrinkFit=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,85);
              	        if(TempInt>=0) ShowToolBending=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,86);
              	        if(TempInt>=0) ShowToolBending=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,87);
              	        if(TempInt>=0) ShowToolBending=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,88);
              	        if(TempInt>=0) ShowSpindleBending=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,89);
              	        if(TempInt>=0) ShowSpindleBending=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,90);
              	        if(TempInt>=0) ShowSpindleBending=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        
              	        // Ids 78, 79 and 80 each drive a flag of their own.
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,78);
              	        if(TempInt>=0) ShowNaturalFreqs=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,79);
              	        if(TempInt>=0) ShowToothHarmonics=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        TempInt=MaxPlot1.SeriesToIndex(MaxPlot1.ActivePane,80);
              	        if(TempInt>=0) ShowResonanceBands=MaxPlot1.G[MaxPlot1.ActivePane].Ena[TempInt];
              	        
              	        }
              	     catch {}
              }
           }
           
		/// <summary>
		/// Shows the plot chosen either by a dashboard menu entry or by the text in the lobe-type
		/// box. Plot 28, used for the dashboard, is also one of the plots SeriesEnableChanged
		/// reacts to.
		/// </summary>
		void MaxPlotChanged(object sender, EventArgs e)
			{
			if(sender==menuPlotDashboard || sender==Pop.menuPopDashboard)
				{
				ucDashboard.Visible=true ;
				ShowNewMaxPlot(28) ;
				}
			else	// do something different for the different options in the dashboard
				{
				// Only the exact text "Dashboard" shows the dashboard control; any other choice
				// hides it before the new plot is drawn.
				if(MaxPlot1.cbLobeType.Text=="Dashboard") ucDashboard.Visible=true ;
				else ucDashboard.Visible=false ;
				// CutModule.GetLobingPlotNumber turns the selected text into the plot number
				// passed to ShowNewMaxPlot.
				ShowNewMaxPlot(CutModule.GetLobingPlotNumber(MaxPlot1.cbLobeType.Text)) ;
				}
			}
    	}
   }
