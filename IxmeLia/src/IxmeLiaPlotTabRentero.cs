/*
 * Builds the Rentero tab page in code and exposes its controls as public fields for the owner to
 * read and wire. Four small factories make each control with a fixed position and size. Sweep and
 * graph radio buttons sit in separate panels, so each set is its own exclusive group. The
 * single-value and From/To text boxes share rows.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// The Rentero tab of DRAVEVEX's plot: what to sweep (nothing, speeds, chip loads or
	/// directions) with single values or From/To pairs, which graph to show (DOC or MRR), and
	/// the surface, best-MRR and export buttons. The owner puts tabRentero into the plot's tab
	/// control and handles the controls' events.
	/// </summary>
	public class IxmeLiaPlotTabRentero
	{
		public TabPage tabRentero;
		public RadioButton rbSingle;
		public RadioButton rbSpeeds;
		public RadioButton rbChipLoads;
		public RadioButton rbDirections;
		public TextBox tbRenteroSS;
		public TextBox tbRenteroSS1;
		public TextBox tbRenteroSS2;
		public Label lbRenteroChipLoad;
		public TextBox tbRenteroChipLoad;
		public TextBox tbRenteroChip1;
		public TextBox tbRenteroChip2;
		public TextBox tbRenteroDir;
		public TextBox tbRenteroDir1;
		public TextBox tbRenteroDir2;
		public RadioButton rbGraphDOC;
		public RadioButton rbGraphMRR;
		public Button bnRenteroSurface;
		public Button bnRenteroMRR;
		public Button bnRenteroMRRUp;
		public Button bnRenteroMRRDown;
		public Button bnRenteroExport;

		public IxmeLiaPlotTabRentero()
		{
			tabRentero = new TabPage("Rentero");
			tabRentero.BackColor = Color.FromArgb(235, 255, 235);
			Font F = new Font("Arial", 10F);

			// Radio buttons are exclusive only within their container, so this panel keeps the
			// sweep choice apart from the graph choice.
			Panel sweep = new Panel();
			sweep.Location = new Point(8, 8);
			sweep.Size = new Size(290, 56);
			rbSingle = Radio("Single Cut", 0, 0, true);
			rbSpeeds = Radio("Sweep Speeds", 140, 0, false);
			rbChipLoads = Radio("Sweep Chip Loads", 0, 28, false);
			rbDirections = Radio("Sweep Directions", 140, 28, false);
			sweep.Controls.AddRange(new Control[] { rbSingle, rbSpeeds, rbChipLoads, rbDirections });

			Label lbSS = Caption("Spindle Speed (rpm)", 76);
			// This is the only caption stored in a field; the other two are locals reachable only
			// through the tab's control list.
			lbRenteroChipLoad = Caption("Chipload (mm)", 108);
			Label lbDir = Caption("Direction (deg.)", 140);
			// Each row's full-width box (150 to 290) covers the same space as its From/To pair
			// (150 to 216 and 224 to 290), so showing one set means hiding the other.
			tbRenteroSS = Box(150, 76, 140);
			tbRenteroSS1 = Box(150, 76, 66);
			tbRenteroSS2 = Box(224, 76, 66);
			tbRenteroChipLoad = Box(150, 108, 140);
			tbRenteroChip1 = Box(150, 108, 66);
			tbRenteroChip2 = Box(224, 108, 66);
			tbRenteroDir = Box(150, 140, 140);
			tbRenteroDir1 = Box(150, 140, 66);
			tbRenteroDir2 = Box(224, 140, 66);

			Panel graph = new Panel();
			graph.Location = new Point(8, 176);
			graph.Size = new Size(290, 28);
			rbGraphDOC = Radio("DOC Graph", 0, 0, true);
			rbGraphMRR = Radio("MRR Graph", 140, 0, false);
			graph.Controls.AddRange(new Control[] { rbGraphDOC, rbGraphMRR });

			bnRenteroSurface = Push("Show Surface", 216);
			bnRenteroMRR = Push("Best MRR", 252);
			bnRenteroMRRUp = Push("Best MRR (Up Milling)", 288);
			bnRenteroMRRDown = Push("Best MRR (Down Milling)", 324);
			bnRenteroExport = Push("Export", 360);

			tabRentero.Controls.AddRange(new Control[] { sweep, lbSS, lbRenteroChipLoad, lbDir,
				tbRenteroSS, tbRenteroSS1, tbRenteroSS2, tbRenteroChipLoad, tbRenteroChip1, tbRenteroChip2,
				tbRenteroDir, tbRenteroDir1, tbRenteroDir2, graph,
				bnRenteroSurface, bnRenteroMRR, bnRenteroMRRUp, bnRenteroMRRDown, bnRenteroExport });
			// This loop sets the font only on direct children; the radio buttons inside the two
			// panels inherit it from their panel as the ambient font.
			foreach (Control c in tabRentero.Controls) c.Font = F;
		}

		/// <summary>
		/// The fixed width of 140 puts two buttons per row at X 0 and 140, filling the 290-pixel
		/// panels.
		/// </summary>
		private static RadioButton Radio(string Text, int X, int Y, bool Checked)
		{
			RadioButton r = new RadioButton();
			r.Text = Text;
			r.Location = new Point(X, Y);
			r.Size = new Size(140, 24);
			r.Checked = Checked;
			return r;
		}

		private static Label Caption(string Text, int Y)
		{
			Label l = new Label();
			l.Text = Text;
			// The 3-pixel drop lines the 20-pixel caption up with the 22-pixel text box on the
			// same row.
			l.Location = new Point(8, Y + 3);
			l.Size = new Size(140, 20);
			return l;
		}

		private static TextBox Box(int X, int Y, int W)
		{
			TextBox t = new TextBox();
			t.Location = new Point(X, Y);
			t.Size = new Size(W, 22);
			return t;
		}

		/// <summary>
		/// Buttons span the full 290-pixel column; callers space them 36 pixels apart, leaving a
		/// 6-pixel gap under each 30-pixel button.
		/// </summary>
		private static Button Push(string Text, int Y)
		{
			Button b = new Button();
			b.Text = Text;
			b.Location = new Point(8, Y);
			b.Size = new Size(290, 30);
			return b;
		}
	}
}
