/*
 * Turns the per-run arrays into a table of 28 items by runs, and draws it either on panelHistory
 * or on a printed page. HistoryTitle gives each row's label and HistoryValue gives each cell's
 * text plus a colour flag. PaintHistory calls both for every cell. On screen it shifts the grid by
 * the two scroll bar values. On a printed page it scales the grid to fit the bounds. Rows 1, 5,
 * 14, 20 and 28 are drawn as bold shaded section rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia {
  /// <summary>
  /// The history table: one row per item (HistoryTitle), one column per run (HistoryValue),
  /// drawn on panelHistory (scrolled by the two scroll bars) and on the printed pages after the
  /// first, four runs a page.
  /// </summary>
  public partial class Harmonizer : Form {
	private const int HistoryItems = 28;
	private const int HistoryTitleWidth = 225;
	private const int HistoryColumnWidth = 100;
	private const int HistoryRowHeight = 22;

	/* Width of the whole table in pixels: the title column and every run up to MaxRegulations */
	private int HistoryWidth() {
		return HistoryTitleWidth+MaxRegulations*HistoryColumnWidth;
	}

	public string HistoryTitle(int Item) {
		switch (Item) {
			case 1: return "Run";
			case 2: return "Date and Time";
			case 3: return "Machine";
			case 4: return "Holder";
			case 5: return "Cutting Parameters";
			case 6: return "Spindle Speed (rpm)";
			case 7: return "Tuned Speed (rpm)";
			// Length labels follow PP.MetricUnits, matching the conversion factor HistoryValue
			// applies to the same rows.
			case 8: return PP.MetricUnits == 1 ? "Depth of Cut (mm)" : "Depth of Cut (in)";
			case 9: return PP.MetricUnits == 1 ? "Width of Cut (mm)" : "Width of Cut (in)";
			case 10: return PP.MetricUnits == 1 ? "Chip Load (mm)" : "Chip Load (in)";
			case 11: return "Cut Type";
			case 12: return "Minimum Speed (rpm)";
			case 13: return "Maximum Speed (rpm)";
			case 14: return "Tool and Material";
			case 15: return "Tool";
			case 16: return PP.MetricUnits == 1 ? "Tool Diameter (mm)" : "Tool Diameter (in)";
			case 17: return "Cutting Edges";
			case 18: return "Tooth Passing Frequency (Hz)";
			case 19: return "Material";
			case 20: return "Chatter Detection";
			case 21: return "Chatter Range (Hz)";
			case 22: return "Threshold";
			case 23: return "Chatter Frequency (Hz)";
			case 24: return "Chatter Magnitude";
			case 25: return "Chatter Alarms";
			case 26: return "Resonance Alarms";
			case 27: return "Recommended Speed (rpm)";
			case 28: return "Result";
		}
		return "";
	}

	/// <summary>
	/// Text of one history cell. Flag: 0 plain, 1 chatter (red), 2 resonance (yellow), 3 stable
	/// (green).
	/// </summary>
	public string HistoryValue(int Run, int Item, out int Flag) {
		// Stored lengths are scaled by 1000 for millimetres or by 1/0.0254 (about 39.37) for
		// inches, so they are taken to be in metres; 0.002 shows as 2.000 mm or 0.079 in.
		double L = PP.MetricUnits == 1 ? 1000.0 : 1/0.0254;
		Flag = 0;
		// Items 5, 14 and 20 have no case and fall through to an empty string, so their section
		// rows stay blank across the runs.
		switch (Item) {
			case 1: return (Run+1).ToString();
			case 2: return SP[Run].RecordingComplete == 0 ? "" : SP[Run].Time.ToString("g");
			case 3: return Machine[Run].Model;
			case 4: return Holder[Run].HolderNumber;
			case 6: return MP[Run].SpindleSpeed.ToString();
			case 7: return MP[Run].TunedSpeed.ToString();
			case 8: return (MP[Run].DepthOfCut*L).ToString("F3");
			case 9: return (MP[Run].WidthOfCut*L).ToString("F3");
			case 10: return (MP[Run].ChipLoad*L).ToString("F4");
			case 11: return MP[Run].CutType == 0 ? "Slot" : (MP[Run].CutType == 1 ? "Right Side" : "Left Side");
			case 12: return MP[Run].MinSpeed.ToString();
			case 13: return MP[Run].MaxSpeed.ToString();
			case 15: return Tool[Run].Name;
			case 16: return (Tool[Run].CutDiameter*L).ToString("F3");
			case 17: return Tool[Run].Flutes.ToString();
			// Tooth passing frequency is the tuned rpm times the edges over 60, for example 12000
			// rpm with 4 edges gives 800.0 Hz.
			case 18: return (MP[Run].TunedSpeed*Tool[Run].Flutes/60.0).ToString("F1");
			case 19: return Material[Run].Name;
			case 21: return CP[Run].ChatterMin.ToString() + " - " + CP[Run].ChatterMax.ToString();
			case 22:
				// Shows the largest threshold value; T starts at 0, so an array holding only
				// negatives prints 0.00.
				if (CP[Run].ThresholdValues == null || CP[Run].ThresholdValues.Length == 0) return "";
				double T = 0;
				for (int i=0;i<CP[Run].ThresholdValues.Length;i++) T = Math.Max(T,CP[Run].ThresholdValues[i]);
				return T.ToString("F2");
			// Frequency and magnitude are both shown only when the first chatter frequency is
			// positive, so a zero frequency blanks both cells.
			case 23: return CP[Run].ChatterFreq[0] > 0 ? CP[Run].ChatterFreq[0].ToString("F1") : "";
			case 24: return CP[Run].ChatterFreq[0] > 0 ? CP[Run].ChatterMag[0].ToString("F2") : "";
			case 25:
				if (AlarmChatter[Run] > 0) Flag = 1;
				return AlarmChatter[Run].ToString();
			case 26:
				if (AlarmResonance[Run] > 0) Flag = 2;
				return AlarmResonance[Run].ToString();
			case 27: return CP[Run].HarmonizerSpeed > 0 ? CP[Run].HarmonizerSpeed.ToString() : "";
			case 28:
				if (SP[Run].RecordingComplete == 0) return "No Data";
				// A status of 0 becomes flag 3 (green), and any other status is passed through as
				// the flag, so 1 is red and 2 is yellow; every status other than 0 and 1 is
				// labelled RESONANCE.
				Flag = (CP[Run].ChatterStatus == 0) ? 3 : CP[Run].ChatterStatus;
				if (CP[Run].ChatterStatus == 0) return "STABLE";
				if (CP[Run].ChatterStatus == 1) return "CHATTER";
				return "RESONANCE";
		}
		return "";
	}

	/// <summary>
	/// Draws the table into Bounds. Page 0 is the screen (all runs, moved by the scroll bars);
	/// page p > 0 prints runs 4(p-1) to 4(p-1)+3.
	/// </summary>
	public void PaintHistory(Graphics g, Rectangle Bounds, int Page) {
		int Run,Item,Flag,First,Last,x,y,ColWidth,RowHeight,TitleWidth;
		string s;
		Brush Back;

		if (Page == 0) {
			First = 0;
			// The run loop is inclusive, so the screen draws runs 0 through Num, and run Num gets
			// the light yellow default background.
			Last = Num;
			TitleWidth = HistoryTitleWidth;
			ColWidth = HistoryColumnWidth;
			RowHeight = HistoryRowHeight;
		}
		else {
			First = (Page-1)*4;
			// Page p covers at most four runs; for example page 2 has First 4 and Last min(Num,
			// 7).
			Last = Math.Min(Num,First+3);
			// The 0.36 title width plus four 0.16 columns fills exactly the page width.
			TitleWidth = (int)(Bounds.Width*0.36);
			ColWidth = (int)(Bounds.Width*0.16);
			// The height is split into 29 slots while only 28 rows are drawn, which leaves one
			// slot spare at the bottom.
			RowHeight = Bounds.Height/(HistoryItems+1);
		}
		// The font height is 45 percent of the row height, with a floor of 6 pixels; a 22 pixel
		// screen row gives 9.9 pixels.
		Font Normal = new Font("Arial",Math.Max(6,RowHeight*0.45f),GraphicsUnit.Pixel);
		Font Bold = new Font("Arial",Math.Max(6,RowHeight*0.45f),FontStyle.Bold,GraphicsUnit.Pixel);
		StringFormat sf = new StringFormat();
		sf.LineAlignment = StringAlignment.Center;
		sf.Trimming = StringTrimming.EllipsisCharacter;
		sf.FormatFlags = StringFormatFlags.NoWrap;
		// Only the screen is shifted by the scroll bars, and moving up or left scrolls the hidden
		// part into view.
		int ox = Bounds.X-(Page == 0 ? hScrollBar1.Value : 0);
		int oy = Bounds.Y-(Page == 0 ? vScrollBar1.Value : 0);

		for (Item=1;Item<=HistoryItems;Item++) {
			y = oy+(Item-1)*RowHeight;
			// These must match the items HistoryTitle treats as headings; section rows get no
			// indent and are drawn bold.
			bool Section = (Item == 1 || Item == 5 || Item == 14 || Item == 20 || Item == 28);
			g.FillRectangle(Section ? Brushes.LightSteelBlue : Brushes.White,ox,y,TitleWidth,RowHeight);
			g.DrawString((Section ? "" : "    ")+HistoryTitle(Item),Section ? Bold : Normal,Brushes.Black,new RectangleF(ox+2,y,TitleWidth-4,RowHeight),sf);
			for (Run=First;Run<=Last;Run++) {
				x = ox+TitleWidth+(Run-First)*ColWidth;
				s = HistoryValue(Run,Item,out Flag);
				switch (Flag) {
					case 1: Back = Brushes.Red; break;
					case 2: Back = Brushes.Yellow; break;
					case 3: Back = Brushes.Lime; break;
					// A colour flag takes priority over the section and current-run backgrounds.
					default: Back = Section ? Brushes.LightSteelBlue : (Run == Num ? Brushes.LightYellow : Brushes.White); break;
				}
				g.FillRectangle(Back,x,y,ColWidth,RowHeight);
				g.DrawString(s,Section ? Bold : Normal,Brushes.Black,new RectangleF(x+2,y,ColWidth-4,RowHeight),sf);
				g.DrawRectangle(Pens.Gray,x,y,ColWidth,RowHeight);
			}
			// The title border is drawn after the run cells.
			g.DrawRectangle(Pens.Gray,ox,y,TitleWidth,RowHeight);
		}
		// The fonts and the StringFormat are created for every paint, so they are disposed here to
		// release their GDI handles.
		Normal.Dispose();
		Bold.Dispose();
		sf.Dispose();
	}

	private void panelHistory_Paint(object sender, PaintEventArgs e) {
		PaintHistory(e.Graphics,panelHistory.ClientRectangle,0);
	}
  }
}
