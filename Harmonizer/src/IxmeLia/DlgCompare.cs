/*
 * Fills a detail list with one row per run. The rows start with runs 0 through Num of the caller's
 * own arrays, then every run read from each non-empty path in HP.CompareFile. FileName, Num, MP,
 * CP, Tool and HP must be set before showing, since Load builds the list at once. Adding or
 * removing files edits the HP object the caller passed, and every change rebuilds the whole list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace IxmeLia
{
	/// <summary>
	/// The Harmonizer's comparison: the runs of the open data side by side with the runs of up to
	/// four other Harmonizer files (HP.CompareFile), one row a run.
	/// </summary>
	public class DlgCompare : System.Windows.Forms.Form
	{
		public Harmonizer HParent;
		public HarmonizerPreferenceParams PP;
		public string CurrentDirectory;
		public int Num;
		public string FileName;
		public HarmonizerParams HP;
		public BackgroundFilters BF;
		public MillingParams[] MP;
		public ChatterParams[] CP;
		public SoundParams[] SP;
		public ToolParams[] Tool;
		public HolderParams[] Holder;
		public MachineParams[] Machine;
		public MaterialParams[] Material;
		private System.Windows.Forms.ListView lvRuns;
		private System.Windows.Forms.Button bnAdd;
		private System.Windows.Forms.Button bnClear;
		private System.Windows.Forms.Button bnClose;

		public DlgCompare()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lvRuns = new System.Windows.Forms.ListView();
			this.bnAdd = new System.Windows.Forms.Button();
			this.bnClear = new System.Windows.Forms.Button();
			this.bnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lvRuns.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lvRuns.Location = new System.Drawing.Point(8, 8);
			this.lvRuns.Size = new System.Drawing.Size(744, 330);
			this.lvRuns.View = View.Details;
			this.lvRuns.FullRowSelect = true;
			this.lvRuns.GridLines = true;
			foreach (string c in new string[] { "File", "Run", "Speed (rpm)", "Depth (mm)", "Flutes", "Chatter Freq. (Hz)", "Chatter Mag.", "Result", "Recommended (rpm)" })
				this.lvRuns.Columns.Add(c, c == "File" ? 160 : 76);
			this.bnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.bnAdd.Location = new System.Drawing.Point(8, 346);
			this.bnAdd.Size = new System.Drawing.Size(100, 26);
			this.bnAdd.Text = "Add File...";
			this.bnAdd.Click += new System.EventHandler(this.bnAdd_Click);
			this.bnClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.bnClear.Location = new System.Drawing.Point(116, 346);
			this.bnClear.Size = new System.Drawing.Size(100, 26);
			this.bnClear.Text = "Remove Files";
			this.bnClear.Click += new System.EventHandler(this.bnClear_Click);
			this.bnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.bnClose.DialogResult = DialogResult.OK;
			this.bnClose.Location = new System.Drawing.Point(652, 346);
			this.bnClose.Size = new System.Drawing.Size(100, 26);
			this.bnClose.Text = "Close";
			this.AcceptButton = this.bnClose;
			this.ClientSize = new System.Drawing.Size(760, 380);
			this.Controls.AddRange(new Control[] { this.lvRuns, this.bnAdd, this.bnClear, this.bnClose });
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.Text = "Harmonizer - Compare";
			this.Load += new System.EventHandler(this.DlgCompare_Load);
			this.ResumeLayout(false);
		}

		private void DlgCompare_Load(object sender, System.EventArgs e)
		{
			FillList();
		}

		/* The open data first, then each comparison file that can be read */
		private void FillList()
		{
			int i;
			lvRuns.Items.Clear();
			string Name = (FileName == null || FileName.Length == 0) ? "(current data)" : Path.GetFileName(FileName);
			// The bound is inclusive, so MP, CP and Tool need at least Num+1 entries; Num 0 gives
			// one row.
			for (i = 0; i <= Num; i++) AddRun(Name, i, MP[i], CP[i], Tool[i]);
			for (i = 0; i < HP.CompareFile.Length; i++)
			{
				if (HP.CompareFile[i] != null && HP.CompareFile[i].Length > 0)
				{
					// An unreadable file still gets a row, with Run -1, so AddRun fills only the
					// name column.
					if (ReadFile(HP.CompareFile[i]) < 0) AddRun(Path.GetFileName(HP.CompareFile[i]) + " (not readable)", -1, null, null, null);
				}
			}
		}

		/// <summary>
		/// Lists the runs of one Harmonizer XML file; returns the number of runs, -1 when the file
		/// is not one.
		/// </summary>
		public int ReadFile(string fname)
		{
			XmlDocument doc = new XmlDocument();
			// With no resolver, loading fetches no external DTDs or entities the file refers to.
			doc.XmlResolver = null;
			try { doc.Load(fname); } catch { return -1; }
			// Well-formed XML without a HarmonizerDataFile element is rejected the same way as a
			// load failure.
			if (doc.GetElementsByTagName("HarmonizerDataFile").Count == 0) return -1;
			XmlNodeList Tools = doc.GetElementsByTagName("ToolParameters");
			// Runs is the number of CuttingParameters elements. A run past the last ToolParameters
			// element keeps a freshly made ToolParams.
			int Runs = doc.GetElementsByTagName("CuttingParameters").Count;
			for (int i = 0; i < Runs; i++)
			{
				MillingParams M = new MillingParams();
				ChatterParams C = new ChatterParams();
				ToolParams T = new ToolParams();
				M.FileRead(doc, i);
				C.FileRead(doc, i);
				if (Tools.Count > i) T.FileRead(Tools[i]);
				AddRun(Path.GetFileName(fname), i, M, C, T);
			}
			return Runs;
		}

		private void AddRun(string Name, int Run, MillingParams M, ChatterParams C, ToolParams T)
		{
			ListViewItem Item = new ListViewItem(Name);
			// A negative Run marks a placeholder row that shows only the name, so M, C and T may
			// then be null.
			if (Run >= 0)
			{
				Item.SubItems.Add((Run + 1).ToString());
				Item.SubItems.Add(M.TunedSpeed.ToString());
				// DepthOfCut is scaled by 1000 for the mm column, so 0.0025 shows as 2.500.
				Item.SubItems.Add((M.DepthOfCut * 1000).ToString("F3"));
				Item.SubItems.Add(T.Flutes.ToString());
				Item.SubItems.Add(C.ChatterFreq[0] > 0 ? C.ChatterFreq[0].ToString("F1") : "");
				Item.SubItems.Add(C.ChatterFreq[0] > 0 ? C.ChatterMag[0].ToString("F2") : "");
				// Status 0 reads Stable, 1 reads Chatter and any other value reads Resonance;
				// chatter rows are also tinted.
				Item.SubItems.Add(C.ChatterStatus == 0 ? "Stable" : (C.ChatterStatus == 1 ? "Chatter" : "Resonance"));
				Item.SubItems.Add(C.HarmonizerSpeed > 0 ? C.HarmonizerSpeed.ToString() : "");
				if (C.ChatterStatus == 1) Item.BackColor = System.Drawing.Color.MistyRose;
			}
			lvRuns.Items.Add(Item);
		}

		private void bnAdd_Click(object sender, System.EventArgs e)
		{
			int i;
			for (i = 0; i < HP.CompareFile.Length; i++)
			{
				// Stops at the first empty slot, and that slot receives the chosen file.
				if (HP.CompareFile[i] == null || HP.CompareFile[i].Length == 0) break;
			}
			if (i >= HP.CompareFile.Length)
			{
				MessageBox.Show("Up to " + HP.CompareFile.Length.ToString() + " files can be compared. Remove the files first.", "Harmonizer - Compare");
				return;
			}
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Title = "Harmonizer - Compare File";
			dlg.Filter = "Harmonizer 4 files (*.hr4)|*.hr4|All files (*.*)|*.*";
			dlg.InitialDirectory = CurrentDirectory;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				HP.CompareFile[i] = dlg.FileName;
				FillList();
			}
			dlg.Dispose();
		}

		private void bnClear_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < HP.CompareFile.Length; i++) HP.CompareFile[i] = "";
			FillList();
		}
	}
}
