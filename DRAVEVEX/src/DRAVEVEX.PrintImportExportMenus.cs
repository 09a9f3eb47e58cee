/*
 * Handles the main form's file-update, batch, merge, print, import/export and dynamic cutting
 * calculator menu commands. Most handlers first call CheckCopyProtection and check the licence
 * tier of the loaded data before they delegate to dialogs or to import, export and dashboard
 * routines that live elsewhere in the form. Printing is a single page that PrintDoc_PrintPage lays
 * out as fractions of the margin bounds: a header, a parameter table and then the current MaxPlot1
 * graphs. Several commands temporarily switch the displayed plot with ShowNewMaxPlot and restore
 * the saved CurrentPlot afterwards, so plot-dependent state is back to normal when they finish.
 */
namespace IxmeLia {

	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.IO;

	public partial class DRAVEVEX : System.Windows.Forms.Form {

		/// <summary>
		/// Re-saves each selected data file in place: it loads the file with FileOpen and then
		/// writes it back to the same path with FileSave. The form's FileName ends up pointing at
		/// the last selected file.
		/// </summary>
		private void menuUpdateFiles_Click(object sender, System.EventArgs e) {
			int c, status=0;
			// A nonzero result from the copy-protection check aborts before any dialog is shown.
			if (CheckCopyProtection() != 0)
				return;
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Title = "DRAVEVEX Speed Cast - Select Multiple Files to Update";
			dlg.Filter = "DRAVEVEX Data Files (*.dravevex)|*.dravevex|All files (*.*)|*.*";
			dlg.InitialDirectory = CurrentDirectory;
			dlg.FilterIndex = 0;
			dlg.RestoreDirectory = true;
			dlg.Multiselect = true;
			if (dlg.ShowDialog() != DialogResult.OK) {
				return;
			}

			// Files run strictly one after another, and each one, failed or not, adds a one-second
			// pause from the Sleep below.
			for (c = 0; c < dlg.FileNames.Length; ++c) {
				status = 0;
				FileName = dlg.FileNames[c];
				// A missing file gets its own message box and is skipped, but the loop goes on
				// with the remaining selections.
				if (!File.Exists(FileName)) {
					MessageBox.Show("Unable to open: "+FileName, "File Open Error!", MessageBoxButtons.OK);
					status = -1;
				}
				if (status==0) {
					FileOpen(FileName, 0, 1);
					FileSave(FileName, 0, 0, 1);
				}
				System.Threading.Thread.Sleep(1000);
			}
			// After the loop c equals the number of selected files, so skipped files are counted
			// too; for example, three selected with one missing still reports 3.
			MessageBox.Show(c.ToString()+" File(s) Updated", "File Update Complete");
		}
		/// <summary>
		/// Hands references to the form's current preferences, directory and measurement objects to
		/// the batch dialog and shows it modally. Nothing is read back from the dialog afterwards.
		/// </summary>
		public void BatchFileModify() {
			DlgBatch d = new DlgBatch();
			d.Prefs = Prefs;
			d.CD = CurrentDirectory;
			d.CurrentP = P;
			d.CurrentMachine = Machine;
			d.CurrentTool = Tool;
			d.CurrentHolder = Holder;
			d.CurrentAdapters = Adapters;
			d.CurrentMaterial = Material;
			d.CurrentCut = Cut;
			d.CurrentData = Data;
			d.CurrentStability = Stability;
			d.CurrentModes = Modes;
			d.CurrentArtifactDirect = ArtifactDirect;
			d.CurrentArtifactCross = ArtifactCross;
			d.CurrentCh = Ch;
			d.CurrentPlot = Plot;
			d.ShowDialog();
		}
		/// <summary>
		/// Counts the nonzero entries of Jumps by copying them in order into a scratch array; for
		/// {0, 2.5, 0, 1.2} it returns 2. Zero acts as the empty marker, so a genuine value of 0 is
		/// dropped as well.
		/// </summary>
		private int TrimJumpArray(double[] Jumps) {
			int c, NewLength=0;
			// Compress Jumps Array, and Count New Length
			double[] test = new double[Jumps.Length];
			for (c = 0; c < Jumps.Length; ++c) {
				if (Jumps[c] != 0) {
					test[NewLength] = Jumps[c];
					NewLength++;
				}
			}
			Jumps = new double[NewLength];
			for (c = 0; c < NewLength; ++c) {
				Jumps[c] = test[c];
			}
			return NewLength;
		}
		private void menuPrintSetup_Click(object sender, System.EventArgs e) {
			// Dialog to select Printer and Setup Print Page
			PageSetupDialog dlg = new PageSetupDialog();
			// The dialog starts from PrintDoc's current page and printer settings, and they are
			// copied back only when the user confirms with OK.
			dlg.PageSettings = PrintDoc.DefaultPageSettings;
			dlg.PrinterSettings = PrintDoc.PrinterSettings;
			if (dlg.ShowDialog() == DialogResult.OK) {
				PrintDoc.DefaultPageSettings = dlg.PageSettings;
				PrintDoc.PrinterSettings = dlg.PrinterSettings;
			}
			dlg.Dispose();
		}
		private void menuPrint_Click(object sender, System.EventArgs e) {
			// Dialog to select Printer
			PrintDialog dlg = new PrintDialog();
			dlg.Document = PrintDoc;
			if (dlg.ShowDialog() == DialogResult.OK) {
				// Print goes through PrintDoc, so the page content comes from its PrintPage
				// handler.
				PrintDoc.Print();
			}
			dlg.Dispose();
		}
		private void menuPrintPreview_Click(object sender, System.EventArgs e) {
			// Dialog to preview the printed page
			PrintPreviewDialog dlg = new PrintPreviewDialog();
			dlg.Document = PrintDoc;
			// The preview window is placed at (25,25) and sized 450 by 550.
			dlg.SetBounds(25,25,450,550);
			// Any exception while rendering the preview is turned into a message box, and the
			// dialog is disposed on both paths.
			try {
				dlg.ShowDialog();
			}
			catch {
				MessageBox.Show("An error occurred during printing.", "Unable to Print", MessageBoxButtons.OK);
			}
			finally { 
				dlg.Dispose();
			}
		}
		
		/// <summary>
		/// Lays out one printed page in fractions of MarginBounds: a machine-type image in the
		/// top-left 29% by 8%, a title to its right, and a two-column label/value table from 9.5%
		/// down in rows 2.5% apart. Graphs fill from 32.5% to 95% of the height, with the timestamp
		/// and a notice below them.
		/// </summary>
		protected void PrintDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev) {
			Rectangle printrect=new Rectangle();
			RectangleF drawarea=new RectangleF();
			printrect.X = ev.MarginBounds.X + (int)(ev.MarginBounds.Width * 0);
			printrect.Width = (int)(ev.MarginBounds.Width * .29);
			printrect.Y = ev.MarginBounds.Y;
			printrect.Height = (int)(ev.MarginBounds.Height * .08f);
			// The header image is chosen from imageList1 by P.MachineType, so that index must
			// exist in the image list.
			ev.Graphics.DrawImage(imageList1.Images[P.MachineType], printrect);
			// Define The Generic Printing Font
			System.Drawing.Font small1 = new System.Drawing.Font("Times New Roman", ev.MarginBounds.Height * 0.015f);
			System.Drawing.Font small2 = new System.Drawing.Font("Times New Roman", ev.MarginBounds.Height * 0.017f);

			StringFormat drawformat = new StringFormat();
			drawformat.Alignment = StringAlignment.Near;
			drawformat.LineAlignment = StringAlignment.Center;
			// Values too long for their cell are cut with an ellipsis instead of wrapping into the
			// next row.
			drawformat.Trimming = StringTrimming.EllipsisCharacter;

			string title = DravevexLabel.PlotTitle(P.MachineType, CurrentPlot, 0);
			drawarea.X = ev.MarginBounds.X + (ev.MarginBounds.Width *.30f);
			drawarea.Width = ev.MarginBounds.Width *.7f;
			drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.025f;
			drawarea.Height = ev.MarginBounds.Height*0.05f;
			ev.Graphics.DrawString(title, small2, Brushes.Black, drawarea, drawformat);

			drawarea.X = (float)ev.MarginBounds.X;
			drawarea.Width = ev.MarginBounds.Width*.25f;

			drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.095f;
			drawarea.Height = ev.MarginBounds.Height*0.025f;
			ev.Graphics.DrawString("FileName:", small1, Brushes.Black, drawarea, drawformat);

			// Draw Lines Left of Plot
			drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.12f;
			ev.Graphics.DrawString("Folder:", small1, Brushes.Black, drawarea, drawformat);
			drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.145f;
			ev.Graphics.DrawString("Description:", small1, Brushes.Black, drawarea, drawformat);
			drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.17f;
			ev.Graphics.DrawString("Machine:", small1, Brushes.Black, drawarea, drawformat);
			drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.195f;
			ev.Graphics.DrawString("Tool:", small1, Brushes.Black, drawarea, drawformat);
			drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.22f;
			ev.Graphics.DrawString("Material:", small1, Brushes.Black, drawarea, drawformat);

			// Plots 0 to 5 get measurement rows (sensors, bandwidth, integration); every other
			// plot gets cutting-parameter rows. The same range test is repeated below when the
			// values are drawn, so the two branches must stay in step.
			if (CurrentPlot >= 0 && CurrentPlot <= 5) {
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.245f;
				ev.Graphics.DrawString("Stimulus Sensor:", small1, Brushes.Black, drawarea, drawformat);
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.27f;
				ev.Graphics.DrawString("Response Sensor:", small1, Brushes.Black, drawarea, drawformat);
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.295f;
				ev.Graphics.DrawString("Bandwidth:", small1, Brushes.Black, drawarea, drawformat);

				drawarea.X = ev.MarginBounds.X + ev.MarginBounds.Width*.5f;
				ev.Graphics.DrawString("Integration:", small1, Brushes.Black, drawarea, drawformat);
			}

			else {
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.245f;
				ev.Graphics.DrawString("Cutting Edges:", small1, Brushes.Black, drawarea, drawformat);
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.27f;
				ev.Graphics.DrawString("Tool Diameter:", small1, Brushes.Black, drawarea, drawformat);
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.295f;
				ev.Graphics.DrawString("Cutting Direction:", small1, Brushes.Black, drawarea, drawformat);
				drawarea.X = ev.MarginBounds.X + ev.MarginBounds.Width*.5f;
				drawarea.Width = ev.MarginBounds.Width*.25f;
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.245f;
				ev.Graphics.DrawString("Spindle Speed:", small1, Brushes.Black, drawarea, drawformat);
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.27f;
				ev.Graphics.DrawString("Width of Cut:", small1, Brushes.Black, drawarea, drawformat);
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.295f;
				ev.Graphics.DrawString("Depth of Cut:", small1, Brushes.Black, drawarea, drawformat);

			}

			// Draw Description of Parameters next to Plot
			drawarea.X = ev.MarginBounds.X + (ev.MarginBounds.Width *.25f);
			drawarea.Width = ev.MarginBounds.Width*.75f;

			drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.095f;
			drawarea.Height = ev.MarginBounds.Height*0.025f;
			ev.Graphics.DrawString(Path.GetFileName(FileName), small1, Brushes.Black, drawarea, drawformat);


			drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.12f;
			// Path.GetDirectoryName can throw on an unusual FileName; the folder row is then
			// simply left blank.
			try {
				ev.Graphics.DrawString(Path.GetDirectoryName(FileName), small1, Brushes.Black, drawarea, drawformat);
			}
			catch {}

			drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.145f;
			ev.Graphics.DrawString(P.Description, small1, Brushes.Black, drawarea, drawformat);
			drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.17f;
			ev.Graphics.DrawString(Machine.Model, small1, Brushes.Black, drawarea, drawformat);
			drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.195f;
			ev.Graphics.DrawString(Tool.Name, small1, Brushes.Black, drawarea, drawformat);
			drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.22f;
			ev.Graphics.DrawString(Material.Name, small1, Brushes.Black, drawarea, drawformat);
			if (CurrentPlot >= 0 && CurrentPlot <= 5) {
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.245f;
				ev.Graphics.DrawString(Ch[CurrentPlot].StimSensor.Name, small1, Brushes.Black, drawarea, drawformat);
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.27f;
				ev.Graphics.DrawString(Ch[CurrentPlot].RespSensor.Name, small1, Brushes.Black, drawarea, drawformat);
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.295f;
				// Bandwidth is 40000 divided by the DECFACTOR entry chosen by P.Bandwidth; an
				// entry of 4 prints "10000 Hz".
				ev.Graphics.DrawString(String.Format("{0:F0} Hz", 40000d/DECFACTOR[P.Bandwidth]), small1, Brushes.Black, drawarea, drawformat);

				drawarea.X = ev.MarginBounds.X + ev.MarginBounds.Width*0.75f;
				// Integration is always read from Ch[1], whichever plot is current; values other
				// than 0, 1 and 2 leave the cell empty.
				switch (Ch[1].Integration) {
					case 0:
						ev.Graphics.DrawString("None", small1, Brushes.Black, drawarea, drawformat);
						break;
					case 1:
						ev.Graphics.DrawString("Single", small1, Brushes.Black, drawarea, drawformat);
						break;
					case 2:
						ev.Graphics.DrawString("Double", small1, Brushes.Black, drawarea, drawformat);
						break;
				}
			}
			else {
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.245f;
				ev.Graphics.DrawString(Tool.Flutes.ToString(), small1, Brushes.Black, drawarea, drawformat);
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.27f;
				// Lengths are multiplied by 1000 for millimetres or by 39.37007874015748 (inches
				// per metre) otherwise, so 0.0127 prints as "12.70 mm" or "0.500 in".
				if (Prefs.MetricUnits==1) {
					ev.Graphics.DrawString(String.Format("{0:F2} mm", Tool.CutDiameter*1000), small1, Brushes.Black, drawarea, drawformat);
				}
				else {
					ev.Graphics.DrawString(String.Format("{0:F3} in", Tool.CutDiameter*39.37007874015748), small1, Brushes.Black, drawarea, drawformat);
				}
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.295f;
				ev.Graphics.DrawString(String.Format("{0:F2} deg", Cut.CutDirection), small1, Brushes.Black, drawarea, drawformat);
				drawarea.X = ev.MarginBounds.X + ev.MarginBounds.Width*0.75f;
				drawarea.Width = ev.MarginBounds.Width*0.75f;
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.245f;
				ev.Graphics.DrawString(Cut.SpindleSpeed.ToString()+" rpm", small1, Brushes.Black, drawarea, drawformat);
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.27f;
				if (Prefs.MetricUnits==1) {
					ev.Graphics.DrawString(String.Format("{0:F2} mm", Cut.WidthOfCut*1000), small1, Brushes.Black, drawarea, drawformat);
				}
				else {
					ev.Graphics.DrawString(String.Format("{0:F3} in", Cut.WidthOfCut*39.37007874015748), small1, Brushes.Black, drawarea, drawformat);
				}
				drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.295f;
				if (Prefs.MetricUnits==1) {
					ev.Graphics.DrawString(String.Format("{0:F2} mm", Cut.DepthOfCut*1000), small1, Brushes.Black, drawarea, drawformat);
				}
				else {
					ev.Graphics.DrawString(String.Format("{0:F3} in", Cut.DepthOfCut*39.37007874015748), small1, Brushes.Black, drawarea, drawformat);
				}
			}
			// Print Date and Timestamp on Bottom of Printed Page
			drawarea.X = (float)ev.MarginBounds.X;
			drawarea.Width = ev.MarginBounds.Width;
			drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.95f;
			drawarea.Height = ev.MarginBounds.Height*0.025f;
			// DateTime.Now.ToString() uses the current culture's default date and time format.
			ev.Graphics.DrawString(DateTime.Now.ToString(), small1, Brushes.Black, drawarea, drawformat);
			drawarea.Y = ev.MarginBounds.Y + ev.MarginBounds.Height*0.975f;
			ev.Graphics.DrawString("Copyright 1990-2021, Northwind Machining Co.", small1, Brushes.Black, drawarea, drawformat);
			// Fonts and the StringFormat are disposed here because nothing after this point draws
			// text.
			small1.Dispose();
			small2.Dispose();
			drawformat.Dispose();

			// Get Location of MaxPlot Splitter To Adjust Size on Page
			double SplitPos = (double)MaxPlot1.splitter1.Location.X / (double)MaxPlot1.Width;
			if (SplitPos > .95) SplitPos = 1;
			// If Rainbow Plot, Multiple Plots on Page
			if (CurrentPlot >= 12 && CurrentPlot <= 17) {
				// CurrentPlot is saved here because ShowNewMaxPlot(28) below changes the displayed
				// plot, and the saved value is restored before the handler returns.
				int memory=CurrentPlot;

				printrect.X = ev.MarginBounds.X;
				printrect.Width = (int)(ev.MarginBounds.Width * SplitPos);
				printrect.Y = ev.MarginBounds.Y + (int)(ev.MarginBounds.Height * .325);
				printrect.Height = (int)(ev.MarginBounds.Height * .415);
				
				// Each region is clipped before drawing, so every graph stays inside its own
				// rectangle.
				ev.Graphics.Clip = new Region(printrect);
				MaxPlot1.PrintAllGraphs(printrect, ev.Graphics, 8, 0);
				// Add RHP if applicable
				 
				if (SplitPos < 1) {
					printrect.X = (int)(ev.MarginBounds.X + (ev.MarginBounds.Width * SplitPos));
					printrect.Width = (int)(ev.MarginBounds.Width * (1-SplitPos));
					// The right-hand panel is inset 3 units at the top and 6 units shorter than
					// the graph area.
					printrect.Y = ev.MarginBounds.Y + (int)(ev.MarginBounds.Height * .325) + 3;
					printrect.Height = (int)(ev.MarginBounds.Height * .415) - 6;

					ev.Graphics.Clip = new Region(printrect);
					MaxPlot1.PrintRHP(0, printrect, ev.Graphics, 8);
				}


				// Switches the display to plot 28 so that PrintGraph(0, …) renders that plot in
				// the lower band.
				ShowNewMaxPlot(28);
				printrect.X = ev.MarginBounds.X;
				printrect.Width = (int)(ev.MarginBounds.Width * SplitPos);
				printrect.Y = ev.MarginBounds.Y + (int)(ev.MarginBounds.Height * .74);
				printrect.Height = (int)(ev.MarginBounds.Height * .21);
				
				ev.Graphics.Clip = new Region(printrect);
				MaxPlot1.PrintGraph(0, printrect, ev.Graphics, 8, 0);
				if (SplitPos < 1) {
					printrect.X = (int)(ev.MarginBounds.X + (ev.MarginBounds.Width * SplitPos));
					printrect.Width = (int)(ev.MarginBounds.Width * (1-SplitPos));
					ev.Graphics.Clip = new Region(printrect);
					MaxPlot1.PrintRHP(0, printrect, ev.Graphics, 8);
				}

				// Reselects the modal tab and then restores the saved plot, so the on-screen view
				// is back as it was before printing.
				MaxPlot1.tabControl1.SelectedTab = MaxPlot1.tabModal;
				ShowNewMaxPlot(memory);
				
				
				
			}
			else {
				// Any other plot uses one band from 32.5% down to 95% of the margin height for all
				// of its graphs and right-hand panels.
				printrect.X = ev.MarginBounds.X;
				printrect.Width = (int)(ev.MarginBounds.Width * SplitPos);
				printrect.Y = ev.MarginBounds.Y + (int)(ev.MarginBounds.Height * .325);
				printrect.Height = (int)(ev.MarginBounds.Height * .625);
				ev.Graphics.Clip = new Region(printrect);
				MaxPlot1.PrintAllGraphs(printrect, ev.Graphics);
				// Add RHP if applicable
				if (SplitPos < 1) {
					printrect.X = (int)(ev.MarginBounds.X + (ev.MarginBounds.Width * SplitPos));
					printrect.Width = (int)(ev.MarginBounds.Width * (1-SplitPos));
					printrect.Y = ev.MarginBounds.Y + (int)(ev.MarginBounds.Height * .325);
					printrect.Height = (int)(ev.MarginBounds.Height * .625);
					ev.Graphics.Clip = new Region(printrect);
					MaxPlot1.PrintAllRHPs(printrect, ev.Graphics);
				}
			}
			
			// The layout always fits on one page.
			ev.HasMorePages = false;
		}


		// Additional Menu Procedures
		public void MergeFiles() {
			// The merge dialog gets references to the current file, directory and data objects.
			// When the user confirms, FileName becomes the merged file's path from the dialog's
			// text box.
			DlgMergeFiles d = new DlgMergeFiles();
			d.FileName = FileName;
			d.Directory = CurrentDirectory;
			d.P = P;
			d.Data = Data;
			d.Ch = Ch;
			if (d.ShowDialog()==DialogResult.OK) {
				FileName = d.tbMergedFile.Text;
			}

			// Refresh Main Form
			SetMachineType(P.MachineType);
			ShowNewMaxPlot(CurrentPlot);

		}

		/// <summary>
		/// Overlays a fitted modal response on the current plot. For each frequency bin it sums the
		/// single-mode receptances of every entry in MaxPlot1.Modes, puts the real part in series
		/// 76 and the imaginary part in series 77, and then adds these series to the graphs.
		/// </summary>
		private void AddModalFitToPlot() {

			// Only plots 12 to 17 carry the modal-fit overlay; any other plot returns without
			// changes.
			if (CurrentPlot < 12 || CurrentPlot > 17) return;


			// Set Series to Plot Pseudo Transfer Function
			int Length = MaxPlot1.S[CurrentPlot*2].YData.Length;
			int n, mode;
			double xresolution =MaxPlot1.S[CurrentPlot*2].XScale;
			// Allocate Space for Cumulative Modal Response
			MaxPlot1.S[76].YData = new double[Length];
			MaxPlot1.S[77].YData = new double[Length];


			// Add Mode Fit Components to Series 76 & 77
			if (MaxPlot1.Modes != null) {
				for (mode=0; mode<MaxPlot1.Modes.Length; ++mode) {
					for (n=0; n<Length; ++n) {
						// re is the frequency ratio of bin n to the mode's natural frequency. At
						// resonance (re = 1) the real part is 0 and the imaginary part is
						// -1/(2·Stiffness·Damping); Stiffness 1e6 and Damping 0.05 give -1e-5.
						double re = ((double)n*xresolution / MaxPlot1.Modes[mode].Frequency);
						double den = MaxPlot1.Modes[mode].Stiffness * ((1-re*re)*(1-re*re) + 4*MaxPlot1.Modes[mode].Damping*MaxPlot1.Modes[mode].Damping*re*re);
						// (1-r^2)/den + j(-2*xi*r/den)
						MaxPlot1.S[76].YData[n] += (1 - re*re) / den;
						MaxPlot1.S[77].YData[n] += (0f - 2*MaxPlot1.Modes[mode].Damping*re / den);
					}
				}
			}

			// Name and Add to Graph
			MaxPlot1.SetSeriesName(76, DravevexLabel.DataSeries(P.MachineType, 76));
			MaxPlot1.SetSeriesLook(76, Prefs.PlotSeries[76].LineType, Prefs.PlotSeries[76].LineColor, Prefs.PlotSeries[76].LineThickness, Prefs.PlotSeries[76].FillColor);
			MaxPlot1.SetSeriesName(77, DravevexLabel.DataSeries(P.MachineType, 77));
			MaxPlot1.SetSeriesLook(77, Prefs.PlotSeries[77].LineType, Prefs.PlotSeries[77].LineColor, Prefs.PlotSeries[77].LineThickness, Prefs.PlotSeries[77].FillColor);
			// In magnitude mode, series 76 is overwritten with sqrt(re² + im²) and only graph 0 is
			// updated. Otherwise the real part goes to graph 0 and the imaginary part to graph 1.
			if (MaxPlot1.rbModalMag.Checked) {
				for (n=0; n<MaxPlot1.S[76].YData.Length; ++n) {
					MaxPlot1.S[76].YData[n] = Math.Sqrt(Math.Pow(MaxPlot1.S[76].YData[n],2) + Math.Pow(MaxPlot1.S[77].YData[n],2));
				}
				MaxPlot1.GraphAddSeries(0, 76, true, 0);
				// The look is set a second time with the line thickness raised by one, so the
				// magnitude overlay stands out.
				MaxPlot1.SetSeriesLook(76, Prefs.PlotSeries[76].LineType, Prefs.PlotSeries[76].LineColor, Prefs.PlotSeries[76].LineThickness+1, Prefs.PlotSeries[76].FillColor);
				// Scales are copied from the plot's own series so the overlay lines up with the
				// measured data.
				MaxPlot1.S[76].XScale = MaxPlot1.S[CurrentPlot*2].XScale;
				MaxPlot1.S[76].YScale = MaxPlot1.S[CurrentPlot*2].YScale;
				MaxPlot1.G[0].RedrawAll = true;
				MaxPlot1.G[0].GraphBox.Invalidate();
			}
			else {
				MaxPlot1.GraphAddSeries(0, 76, true, 0);
				MaxPlot1.GraphAddSeries(1, 77, true, 0);
				MaxPlot1.S[76].XScale = MaxPlot1.S[CurrentPlot*2].XScale;
				MaxPlot1.S[77].XScale = MaxPlot1.S[CurrentPlot*2+1].XScale;
				MaxPlot1.S[76].YScale = MaxPlot1.S[CurrentPlot*2].YScale;
				MaxPlot1.S[77].YScale = MaxPlot1.S[CurrentPlot*2+1].YScale;
				MaxPlot1.G[0].RedrawAll = true;
				MaxPlot1.G[1].RedrawAll = true;
				MaxPlot1.G[0].GraphBox.Invalidate();
				MaxPlot1.G[1].GraphBox.Invalidate();
			}

		}


		/// <summary>
		/// The import and export handlers below share one guard pattern: first the copy-protection
		/// check, then any data file with LicenseTier above 0 is refused.
		/// </summary>
		private void menuImportTPR_Click(object sender, System.EventArgs e) {
			if (CheckCopyProtection() != 0) return;
			if (Data.LicenseTier>0) {
				MessageBox.Show("This data file is not configured to allow import functions.", "Import Error");
				return;
			}
			ReadFromExcel();
		}
		private void menuImportUFF58_Click(object sender, System.EventArgs e) {
			if (CheckCopyProtection() != 0) return;
			if (Data.LicenseTier>0) {
				MessageBox.Show("This data file is not configured to allow import functions.", "Import Error");
				return;
			}
			ImportUFF58();
		}

		private void menuExportUFF58_Click(object sender, System.EventArgs e) {
			if (CheckCopyProtection() != 0) return;
			if (Data.LicenseTier>0) {
				MessageBox.Show("This data file is not configured to allow export functions.", "Export Error");
				return;
			}
			ExportUFF58();
		}
		private void menuExportStability_Click(object sender, System.EventArgs e) {
			if (CheckCopyProtection() != 0) return;
			if (Data.LicenseTier>0) {
				MessageBox.Show("This data file is not configured to allow export functions.", "Export Error");
				return;
			}
			ExportStabilityXML();
		}
		private void menuExportMatlab_Click(object sender, System.EventArgs e) {
			if (CheckCopyProtection() != 0) return;
			if (Data.LicenseTier>0) {
				MessageBox.Show("This data file is not configured to allow export functions.", "Export Error");
				return;
			}
			// The sender chooses the export mode: the real menu item passes 0 and the relative
			// item passes 24. Any other sender exports nothing.
			if (sender==menuExportMatlabReal) ExportMatlab(0);
			if (sender==menuExportMatlabRelative) ExportMatlab(24);
		}

		/// <summary>
		/// Shows the dynamic cutting calculator in a dialog. Checks run in this order: copy
		/// protection, then rejection of machine type 3, then LicenseDC, then LicenseProAcc for
		/// tier 3 files, then an automatic modal fit if needed, and only then the tier 1 rejection.
		/// </summary>
		private void menuDCC_Click(object sender, System.EventArgs e) {
			if (CheckCopyProtection() != 0) return;
			int status=0;

			if (P.MachineType == 3) {
				MessageBox.Show("MillMax can not display the Dynamic Cutting Calculator for Artifact Measurements.", "Invalid Measurement Type!", MessageBoxButtons.OK);
				return;
			}

			if (LicenseDC != 1) {
				MessageBox.Show("Please verify that your hardware lock is configured to display the Dynamic Cutting Calculator.", "Hardware Lock Error!", MessageBoxButtons.OK);
				return;
			}
			if (Data.LicenseTier==3 && LicenseProAcc == 0) {
				MessageBox.Show("Please verify that your hardware lock is configured to display the Dynamic Cutting Calculator.", "Hardware Lock Error!", MessageBoxButtons.OK);
				return;
			}

			// Check to see if Modal Parameters Exist
			if (Stability.UseModalFit == 1) {
				if (Modes.XModes == null || Modes.XModes.Length < 2) {
					int MemPlot = CurrentPlot;
					ShowNewMaxPlot(12);
					bnModalAutoFit_Click(null, null);
					ShowNewMaxPlot(13);
					bnModalAutoFit_Click(null, null);
					ShowNewMaxPlot(MemPlot);
				}
			}
			if (Data.LicenseTier==1) {
				MessageBox.Show("This data file is not licensed to display the Dynamic Cutting Calculator.", "Licensing Error!", MessageBoxButtons.OK);
				return;
			}
			string HTML = DashboardAsString(out status);
			// MaxPlot1 is made visible again whatever status DashboardAsString returns.
			MaxPlot1.Visible = true;
			if (status==0) {
				DlgHTML d = new DlgHTML();
				d.webBrowser1.DocumentText = HTML;
				d.ShowDialog();
			}
		}

		/// <summary>
		/// Exports the calculator as HTML. Tier 1 and 2 files, machine type 3 and a LicenseProAcc
		/// of 0 are refused here, and copy protection and hardware licensing are checked again
		/// inside DynamicCuttingCalculator.
		/// </summary>
		private void menuExportDashboard_Click(object sender, System.EventArgs e) {

			if (Data.LicenseTier==1 || Data.LicenseTier==2) {
				MessageBox.Show("This data file is not configured to allow export functions.", "Export Error");
				return;
			}

			if (P.MachineType == 3) {
				MessageBox.Show("MillMax can not publish the Dynamic Cutting Calculator for Artifact Measurements.", "Invalid Measurement Type!", MessageBoxButtons.OK);
				return;
			}

			if (LicenseProAcc == 0) {
				MessageBox.Show("This software is not licensed to export the Dynamic Cutting Calculator.", "Export Error");
				return;
			}

			// Check to see if Modal Parameters Exist
			if (Stability.UseModalFit == 1) {
				if (Modes.XModes == null || Modes.XModes.Length < 2) {
					int MemPlot = CurrentPlot;
					ShowNewMaxPlot(12);
					bnModalAutoFit_Click(null, null);
					ShowNewMaxPlot(13);
					bnModalAutoFit_Click(null, null);
					ShowNewMaxPlot(MemPlot);
				}
			}

			// An empty name makes DynamicCuttingCalculator ask for the output path with a save
			// dialog.
			DynamicCuttingCalculator("");
		}

		/// <summary>
		/// Writes the HTML dashboard to SaveFileName, or to a path picked in a save dialog when
		/// SaveFileName is empty, and then opens the written file. It returns -1 on a failed check,
		/// a cancel or an open failure, and 0 otherwise.
		/// </summary>
		private int DynamicCuttingCalculator(string SaveFileName) {
			if (CheckCopyProtection() != 0) return -1;
			int status;

			if (LicenseDC != 1 || LicenseProAcc != 1) {
				MessageBox.Show("Please verify that your hardware lock is configured to publish the Dynamic Cutting Calculator.", "Hardware Lock Error!", MessageBoxButtons.OK);
				return -1;
			}
			// Only tiers 0 and 3 may publish.
			if (Data.LicenseTier != 0 && Data.LicenseTier != 3) {
				MessageBox.Show("This data file is not licensed to publish the Dynamic Cutting Calculator.", "Licensing Error!", MessageBoxButtons.OK);
				return -1;
			}

			ModifyForDataCollector();
			StreamWriter f;
			string filename;
			string AutoName = "";

			if (SaveFileName.Length > 0) {
				filename = SaveFileName;
			}
			else {
				// The suggested name is the data file's base name with .htm; for example,
				// "run1.dravevex" suggests "run1.htm".
				AutoName = Path.GetFileNameWithoutExtension(FileName)+".htm";
				SaveFileDialog dlg = new SaveFileDialog();
				dlg.Title = "Export Dashboard as HTML";
				dlg.Filter = "HTML Files (*.htm,*.html)|*.htm;*.html";
				dlg.InitialDirectory = Prefs.DataDirectory;
				dlg.FileName = AutoName;
				dlg.FilterIndex = 0;
				dlg.RestoreDirectory = true;
				if (dlg.ShowDialog() != DialogResult.OK)
					return -1;
				filename = dlg.FileName;
				dlg.Dispose();
			}
			try {
				// StreamWriter(path) overwrites an existing file of that name.
				f = new StreamWriter(filename);
			}
			catch {
				f = null;
				MessageBox.Show("Unable to open file: " + filename, "Error Exporting Data", MessageBoxButtons.OK);
				return -1;
			}
			status = 0;
			string dash = DashboardAsString(out status);
			// A nonzero status writes nothing, so an empty file is left behind and the method
			// still returns 0.
			if (status == 0) {
				f.Write(dash);
			}
			f.Flush();
			f.Close();

			MaxPlot1.Visible = true;

			if (status == 0) {
				try {
					// The written file is opened with its associated program, and a failure to
					// launch it is ignored.
					System.Diagnostics.Process.Start(filename);
				}
				catch {
				}
			}
			return 0;
		}
	}
}
