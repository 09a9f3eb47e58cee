/*
 * Shows a dialog listing the files in Dir whose names end in .dravevex, then fills in each row's
 * type, channel states, description and four customer names from that file's XML on a background
 * worker. The Load handler counts the matching files, sizes parallel arrays to that count, marks
 * every description "Wait..." and adds one placeholder item per file before starting the worker.
 * The worker walks Pos from 0 to Count, stores its results in the shared arrays and reports
 * progress after each file, which repaints the list. The owner-drawn list reads those arrays by
 * row index, and the buttons close the form with Result 0, 1 or 2.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;

namespace IxmeLia
{
    /// <summary>
    /// Lists the DRAVEVEX files in Dir and fills in each row's details on a background worker. The
    /// caller sets Dir before showing the form, then reads Result and File.
    /// </summary>
    public class FileOpenDetails : System.Windows.Forms.Form
    {
        // Count is the number of DRAVEVEX files
        // Pos is the file currently being read
        private int Count, Pos;
        /// <summary>
        /// Set only by the buttons: 0 for OK or a double click, 1 for the Windows dialog button, 2
        /// for Cancel.
        /// </summary>
        public int Result;
        /// <summary>
        /// Folder to list, read in Load; file paths are built as Dir + "\\" + name.
        /// </summary>
        public string Dir;
        /// <summary>
        /// Full path of the chosen file, set only when OK is pressed with a row selected.
        /// </summary>
        public string File;

        /// <summary>
        /// Names and the arrays below are parallel, with one slot per listed file, indexed by list
        /// box row.
        /// </summary>
        private string[] Names;
        private string[] Descriptions;
        /// <summary>
        /// Holds -1 until the file is read or when reading fails; DrawItem names the values 0 to 4.
        /// </summary>
        private int[] Type;
        /// <summary>
        /// Six characters, '+' or '-', one per channel 1 to 6 in order.
        /// </summary>
        private string[] ChEna;
        /// <summary>
        /// Customer names from the Tool, Holder, Machine and Material sections; each stays empty
        /// when its section is absent.
        /// </summary>
        private string[] T, H, M, Mat;

        // Create your component declarations here
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox lbFiles;
        private System.ComponentModel.BackgroundWorker worker1;
        private System.Windows.Forms.Button bnOK;
        private System.Windows.Forms.Button bnCancel;
        private System.Windows.Forms.Button bnWindows;

        /// <summary>
        /// The constructor for the form.
        /// </summary>
        public FileOpenDetails()
        {
            Count = 0;
            // Pos is not reset anywhere else, so the worker walks the list once per form.
            Pos = 0;

            InitializeComponent();
        }

        #region Event Handlers

        private void lbFiles_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            int i;

            // Rows are 40 high (see MeasureItem); this 20-pixel box holds the file name on the top
            // line and is moved down 20 for the detail line.
            Rectangle R = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, 20);

            Font B = new Font("Arial", 10, FontStyle.Bold);
            Font F = new Font("Arial", 10, FontStyle.Regular);

            // Each row is painted whole here, so the highlight and the alternating stripes are
            // chosen here: an unselected row 3 is odd and gets WhiteSmoke.
            if (e.Index == lbFiles.SelectedIndex)
            {
                e.Graphics.FillRectangle(Brushes.LightBlue, e.Bounds);
            }
            else
            {
                if (e.Index % 2 == 0)
                {
                    e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.WhiteSmoke, e.Bounds);                    
                }
            }
            // Names stays null when the folder can't be read or holds no DRAVEVEX files.
            if (Names == null || e.Index >= Names.Length) return;

            // Write Filename
            e.Graphics.DrawString(Names[e.Index], B, Brushes.Black, R);

            // The description stays "Wait..." until the worker reaches this row; a row that failed
            // shows "Error Loading File", no type text and six red dots.
            if (Descriptions[e.Index] != "Wait...")
            {
                // Valid file
                R.X = e.Bounds.X + 50;
                R.Y = e.Bounds.Y + 20;
                // Type -1 and any value above 4 match no case and leave the column blank.
                switch (Type[e.Index])
                {
                    case 0: e.Graphics.DrawString("Milling", F, Brushes.Black, R); break;
                    case 1: e.Graphics.DrawString("Turning", F, Brushes.Black, R); break;
                    case 2: e.Graphics.DrawString("Boring",  F, Brushes.Black, R); break;
                    case 3: e.Graphics.DrawString("R.C.",    F, Brushes.Black, R); break;
                    case 4: e.Graphics.DrawString("Small Tool", F, Brushes.Black, R); break;
                }

                // Write channel enable status
                for (i = 0; i < 6; i++)
                {
                    // Dots sit 10 pixels apart starting at X+120, so the sixth one starts at
                    // X+170.
                    if (ChEna[e.Index][i] == '+')
                    {
                        e.Graphics.FillEllipse(Brushes.Green, e.Bounds.X + 120 + i * 10, e.Bounds.Y + 24, 9, 9);
                    }
                    else
                    {
                        e.Graphics.FillEllipse(Brushes.Red, e.Bounds.X + 120 + i * 10, e.Bounds.Y + 24, 9, 9);
                    }
                }

                // Description
                R.X = e.Bounds.X + 200; R.Width = 190;
                // Detail columns: the description is 190 wide at X+200, then the machine, holder,
                // tool and material names are 140 wide at 400, 550, 700 and 850.
                e.Graphics.DrawString(Descriptions[e.Index], F, Brushes.Black, R);

                R.X = e.Bounds.X + 400; R.Width = 140;
                e.Graphics.DrawString(M[e.Index], F, Brushes.Black, R);
                
                R.X = e.Bounds.X + 550;
                e.Graphics.DrawString(H[e.Index], F, Brushes.Black, R);

                R.X = e.Bounds.X + 700;
                e.Graphics.DrawString(T[e.Index], F, Brushes.Black, R);

                R.X = e.Bounds.X + 850;
                e.Graphics.DrawString(Mat[e.Index], F, Brushes.Black, R);
            }

            B.Dispose();
            F.Dispose();
            // Drawn last so the focus outline sits over the fill and the text.
            e.DrawFocusRectangle();
        }

        private void lbFiles_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
        {
            // Room for two 20-pixel text lines per row.
            e.ItemHeight = 40;
        }

        private void lbFiles_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Repaints every row so the previous selection loses its LightBlue fill, since
            // DrawItem colours rows only from SelectedIndex.
            lbFiles.Invalidate();
        }

        private void FileOpenDetails_Load(object sender, System.EventArgs e)
        {
            int i, j;
            DirectoryInfo di = new DirectoryInfo(this.Dir);
            FileInfo[] Files;

            try
            {
                // A folder that is missing or can't be read leaves Files null and the list empty.
                Files = di.GetFiles();
            }
            catch
            {
                Files = null;
            }
            if (Files == null) return;

            // Get number of .DRAVEVEX files in the directory
            this.Count = 0;
            // This first pass only counts, so the arrays can be sized exactly before the second
            // pass fills them.
            for (i = 0; i < Files.Length; i++)
            {
                if (Files[i].Name.EndsWith(".dravevex", StringComparison.CurrentCultureIgnoreCase))
                {
                    this.Count++;
                }
            }
            // With no matches, Names stays null and the worker is never started.
            if (this.Count == 0) return;

            j = 0;

            // Names is the file names
            Names = new string[this.Count];
            
            // Descriptions is the project description
            Descriptions = new string[this.Count];

            Type = new int[this.Count];
            ChEna = new string[this.Count];
            T = new string[this.Count];
            H = new string[this.Count];
            M = new string[this.Count];
            Mat = new string[this.Count];
            for (i = 0; i < this.Count; i++)
            {
                // Empty defaults let DrawItem draw these columns before their section is read, or
                // when it is absent.
                T[i] = ""; H[i] = ""; M[i] = ""; Mat[i] = "";
            }
            for (i = 0; i < Files.Length; i++)
            {
                // Uses the same test as the counting pass, so j ends equal to Count and rows
                // follow the order GetFiles returned.
                if (Files[i].Name.EndsWith(".dravevex", StringComparison.CurrentCultureIgnoreCase))
                {
                    Names[j] = Files[i].Name;
                    Descriptions[j] = "Wait...";
                    j++;
                }
            }

            lbFiles.Items.Clear();
            for (i = 0; i < this.Count; i++)
            {
                // Items are only the row index as text; DrawItem draws from the arrays instead.
                lbFiles.Items.Insert(i, i.ToString());
            }

            // Started only after every array is allocated, because both the worker and DrawItem
            // index them by row.
            worker1.RunWorkerAsync();
        }

        private void worker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // do the actual async operation here...

            int i;
            string Str;
            XmlDocument Doc;
            XmlNodeList Nodes;
            DravevexParams Prm = null;
            // Reused for every file; the finally block clears its slots after each one.
            DravevexChannel[] CP = new DravevexChannel[6];

            while (Pos < this.Count)
            {
                // Defaults are set first, so both the missing-file path and the catch leave a
                // drawable row.
                Type[Pos] = -1;
                ChEna[Pos] = "------";

                Str = Dir + "\\" + Names[Pos];
                // A file that is no longer there is marked as an error without parsing.
                if (!System.IO.File.Exists(Str))
                {
                    Descriptions[Pos] = "Error Loading File";
                }
                else
                {
                    try
                    {
                        Doc = new XmlDocument();
                        Doc.Load(Str);

                        // A file without DravevexParameters or any Channel1..6 section ends in the
                        // catch below.
                        Nodes = Doc.GetElementsByTagName("DravevexParameters"); 
                        Prm = new DravevexParams();
                        Prm.FileRead(Nodes[0]);

                        for (i = 0; i < 6; i++)
                        {
                            CP[i] = new DravevexChannel();
                            // Picks the section named Channel1 to Channel6 for i from 0 to 5.
                            if (i == 0) Nodes = Doc.GetElementsByTagName("Channel1");
                            if (i == 1) Nodes = Doc.GetElementsByTagName("Channel2");
                            if (i == 2) Nodes = Doc.GetElementsByTagName("Channel3");
                            if (i == 3) Nodes = Doc.GetElementsByTagName("Channel4");
                            if (i == 4) Nodes = Doc.GetElementsByTagName("Channel5");
                            if (i == 5) Nodes = Doc.GetElementsByTagName("Channel6");
                            CP[i].FileRead(Nodes[0], i);
                        }

                        string Ch = "";
                        // Only Enable == 1 counts as on; for example, channels 1 and 3 enabled
                        // give "+-+---".
                        if (CP[0].Enable == 1) Ch += "+"; else Ch += "-";
                        if (CP[1].Enable == 1) Ch += "+"; else Ch += "-";
                        if (CP[2].Enable == 1) Ch += "+"; else Ch += "-";
                        if (CP[3].Enable == 1) Ch += "+"; else Ch += "-";
                        if (CP[4].Enable == 1) Ch += "+"; else Ch += "-";
                        if (CP[5].Enable == 1) Ch += "+"; else Ch += "-";
                        ChEna[Pos] = Ch;

                        Type[Pos] = Prm.MachineType;
                        Descriptions[Pos] = Prm.Description;

                        MachineParams MP = new MachineParams();
                        Nodes = Doc.GetElementsByTagName("MachineParameters");
                        // These four sections are optional; when one is absent its column keeps
                        // the empty string.
                        if (Nodes.Count != 0)
                        {
                            MP.FileRead(Nodes[0]);
                            M[Pos] = MP.CustName;
                        }

                        HolderParams HP = new HolderParams();
                        Nodes = Doc.GetElementsByTagName("HolderParameters");
                        if (Nodes.Count != 0)
                        {
                            HP.FileRead(Nodes[0]);
                            H[Pos] = HP.CustName;
                        }

                        ToolParams TP = new ToolParams();
                        Nodes = Doc.GetElementsByTagName("ToolParameters");
                        if (Nodes.Count != 0)
                        {
                            TP.FileRead(Nodes[0]);
                            T[Pos] = TP.CustName;
                        }

                        MaterialParams MAP = new MaterialParams();
                        Nodes = Doc.GetElementsByTagName("MaterialParameters");
                        if (Nodes.Count != 0)
                        {
                            MAP.FileRead(Nodes[0]);
                            Mat[Pos] = MAP.CustName;
                        }
                    }
                    catch
                    {
                        Descriptions[Pos] = "Error Loading File";
                        // Reset because Type and ChEna may already hold this file's values when a
                        // later section throws.
                        Type[Pos] = -1;
                        ChEna[Pos] = "------";
                    }
                    finally
                    {
                        Prm = null;
                        for (i = 0; i < 6; i++)
                        {
                            CP[i] = null;
                        }
                    }
                }

                // Pos is passed as the progress value; the handler ignores it and repaints the
                // whole list.
                worker1.ReportProgress(Pos);
                Pos++;
            }
        }

        private void worker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Runs on the UI thread and repaints with whatever the worker has stored so far.
            lbFiles.Invalidate();
        }

        private void bnOK_Click(object sender, System.EventArgs e)
        {
            // With no row selected, File keeps its old value but Result is still 0, so the caller
            // checks File as well.
            if (lbFiles.SelectedIndex >= 0)
            {
                this.File = Dir + "\\" + Names[lbFiles.SelectedIndex];
            }
            this.Result = 0;
            this.Close();
        }

        private void lbFiles_DoubleClick(object sender, System.EventArgs e)
        {
            // bnOK_Click ignores its arguments, so nulls are passed.
            bnOK_Click(null, null);
        }

        private void bnWindows_Click(object sender, System.EventArgs e)
        {
            this.Result = 1;
            this.Close();
        }

        private void bnCancel_Click(object sender, System.EventArgs e)
        {
            this.Result = 2;
            this.Close();
        }

        private void lbFiles_KeyUp(object sender, KeyEventArgs e)
        {
            // Bound to KeyDown in InitializeComponent; repaints so that keyboard selection moves
            // the highlight.
            lbFiles.Invalidate();
        }

        #endregion //Event Handlers

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// OwnerDrawVariable on the list box is what sends every row through MeasureItem and
        /// DrawItem.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbFiles = new System.Windows.Forms.ListBox();
            this.worker1 = new System.ComponentModel.BackgroundWorker();
            this.bnOK = new System.Windows.Forms.Button();
            this.bnCancel = new System.Windows.Forms.Button();
            this.bnWindows = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbFiles
            // 
            this.lbFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFiles.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lbFiles.FormattingEnabled = true;
            this.lbFiles.Location = new System.Drawing.Point(14, 10);
            this.lbFiles.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbFiles.Name = "lbFiles";
            this.lbFiles.Size = new System.Drawing.Size(738, 485);
            this.lbFiles.TabIndex = 0;
            this.lbFiles.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbFiles_DrawItem);
            this.lbFiles.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lbFiles_MeasureItem);
            this.lbFiles.DoubleClick += new System.EventHandler(this.lbFiles_DoubleClick);
            this.lbFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbFiles_MouseDown);
            this.lbFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbFiles_KeyUp);
            // 
            // worker1
            // 
            this.worker1.WorkerReportsProgress = true;
            this.worker1.WorkerSupportsCancellation = true;
            this.worker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker1_DoWork);
            this.worker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker1_ProgressChanged);
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnOK.Location = new System.Drawing.Point(288, 505);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(89, 27);
            this.bnOK.TabIndex = 1;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnCancel.Location = new System.Drawing.Point(386, 505);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(89, 27);
            this.bnCancel.TabIndex = 2;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.UseVisualStyleBackColor = true;
            this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
            // 
            // bnWindows
            // 
            this.bnWindows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnWindows.Location = new System.Drawing.Point(12, 505);
            this.bnWindows.Name = "bnWindows";
            this.bnWindows.Size = new System.Drawing.Size(209, 27);
            this.bnWindows.TabIndex = 3;
            this.bnWindows.Text = "Show Windows File Open Dialog";
            this.bnWindows.UseVisualStyleBackColor = true;
            this.bnWindows.Click += new System.EventHandler(this.bnWindows_Click);
            // 
            // FileOpenDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 541);
            this.Controls.Add(this.bnWindows);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.lbFiles);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FileOpenDetails";
            this.Text = "File Open";
            this.Load += new System.EventHandler(this.FileOpenDetails_Load);
            this.ResumeLayout(false);

        }
        #endregion //Windows Form Designer generated code
    }
}
