/*
 * Lets the user rebuild the current recording's six channel slots from its own channels and from
 * those of a second data file. On load, the form fills six drop-down lists through UpdateCBs.
 * Choosing a secondary file runs OpenMergeFile, which parses the XML into MergeP, MergeCh and
 * MergeData, and then the lists are rebuilt. On OK, bnOK_Click turns each list index back into a
 * file and channel with SelectionToNumber, gathers spectrum, coherence and channel setup for every
 * slot, and resamples secondary data when frequency resolutions differ. It then writes the results
 * into Data and Ch, so UpdateCBs and SelectionToNumber must enumerate enabled channels in the same
 * order.
 */
namespace IxmeLia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Dialog that fills the six channel slots of Data and Ch in place. Each slot takes a channel
    /// from the current file or from a secondary DRAVEVEX file. Results are written back only when OK is
    /// pressed; Cancel closes through its DialogResult and leaves Data and Ch untouched.
    /// </summary>
    public class DlgMergeFiles : Form
    {
        /// <summary>
        /// The caller must set Directory, FileName, P, Data and Ch before the form loads, because
        /// the Load handler and UpdateCBs read them without null checks. Ch is indexed 0 to 5.
        /// </summary>
        public string Directory;
        public string FileName;
        public DravevexParams P;
        public DravevexData Data;
        public DravevexChannel[] Ch;
        /// <summary>
        /// Secondary-file state is replaced by OpenMergeFile. MergeCh is allocated in the Load
        /// handler, so it has six entries before any file is chosen.
        /// </summary>
        private DravevexParams MergeP;
        private DravevexData MergeData;
        private DravevexChannel[] MergeCh;

        private IContainer components;
        private Label label1;
        private Label lbData1;
        private Label lbData2;
        private Label lbData3;
        private Label lbData4;
        private Label lbData5;
        private Label lbData6;
        private ComboBox cbData1;
        private ComboBox cbData2;
        private ComboBox cbData3;
        private ComboBox cbData6;
        private ComboBox cbData5;
        private ComboBox cbData4;
        private Label label2;
        private Button bnOK;
        private Button bnCancel;
        private TextBox tbSecondaryFile;
        private Button bnBrowse;
        private Label label3;
        private Label label4;
        private Label lbCurrent;
        private Label label6;
        private GroupBox groupBox1;
        /// <summary>
        /// The Load handler fills this with a suggested output name; nothing in this form reads it
        /// back.
        /// </summary>
        public TextBox tbMergedFile;

        public DlgMergeFiles()
        {
            this.InitializeComponent();
        }

        private void DlgMergeFiles_Load(object sender, EventArgs e)
        {
            this.lbCurrent.Text = this.FileName;
            // For a FileName of run.dravevex, the suggestion is run_Merged.dravevex in the same
            // folder.
            try
            {
                // If a merged name cannot be built from FileName, fall back to Merged.dravevex in
                // Directory.
                this.tbMergedFile.Text = System.IO.Path.GetDirectoryName(this.FileName) + "\\" + System.IO.Path.GetFileNameWithoutExtension(this.FileName) + "_Merged.dravevex";
            }
            catch
            {
                this.tbMergedFile.Text = this.Directory + "\\Merged.dravevex";
            }
            // These are placeholder channels so that UpdateCBs and SelectionToNumber can read
            // MergeCh[i].Enable before a secondary file is chosen.
            this.MergeCh = new DravevexChannel[6];
            for (int j = 0; j < 6; j++)
            {
                this.MergeCh[j] = new DravevexChannel();
            }
            // Row labels come from the current file's machine type, one per slot index 0 to 5.
            this.lbData1.Text = DravevexLabel.PlotTitle(this.P.MachineType, 0, 0);
            this.lbData2.Text = DravevexLabel.PlotTitle(this.P.MachineType, 1, 0);
            this.lbData3.Text = DravevexLabel.PlotTitle(this.P.MachineType, 2, 0);
            this.lbData4.Text = DravevexLabel.PlotTitle(this.P.MachineType, 3, 0);
            this.lbData5.Text = DravevexLabel.PlotTitle(this.P.MachineType, 4, 0);
            this.lbData6.Text = DravevexLabel.PlotTitle(this.P.MachineType, 5, 0);
            this.UpdateCBs();
        }

        /// <summary>
        /// Rebuilds all six lists with identical entries in one order: NO DATA at index 0, then
        /// each enabled current-file channel, then each enabled secondary channel. Earlier user
        /// choices are discarded, and each list is reset to its own channel if that channel is
        /// enabled, otherwise to NO DATA.
        /// </summary>
        private void UpdateCBs()
        {
            // clear all Items in each combobox
            this.cbData1.Items.Clear();
            this.cbData2.Items.Clear();
            this.cbData3.Items.Clear();
            this.cbData4.Items.Clear();
            this.cbData5.Items.Clear();
            this.cbData6.Items.Clear();
            // Add NO DATA Item to beginning of each combobox
            this.cbData1.Items.Insert(0, "NO DATA");
            this.cbData2.Items.Insert(0, "NO DATA");
            this.cbData3.Items.Insert(0, "NO DATA");
            this.cbData4.Items.Insert(0, "NO DATA");
            this.cbData5.Items.Insert(0, "NO DATA");
            this.cbData6.Items.Insert(0, "NO DATA");

            int i;
            // n counts the enabled channels seen so far and equals the item index of the last
            // inserted entry. It carries into the secondary loop, so secondary entries follow the
            // current ones.
            int n = 0;
            for (i=0; i < 6; i++)
            {
                if (this.Ch[i].Enable == 1)
                {
                    n++;
                    this.cbData1.Items.Insert(n, "CURRENT FILE: " + DravevexLabel.PlotTitle(this.P.MachineType, i, 0));
                    this.cbData2.Items.Insert(n, "CURRENT FILE: " + DravevexLabel.PlotTitle(this.P.MachineType, i, 0));
                    this.cbData3.Items.Insert(n, "CURRENT FILE: " + DravevexLabel.PlotTitle(this.P.MachineType, i, 0));
                    this.cbData4.Items.Insert(n, "CURRENT FILE: " + DravevexLabel.PlotTitle(this.P.MachineType, i, 0));
                    this.cbData5.Items.Insert(n, "CURRENT FILE: " + DravevexLabel.PlotTitle(this.P.MachineType, i, 0));
                    this.cbData6.Items.Insert(n, "CURRENT FILE: " + DravevexLabel.PlotTitle(this.P.MachineType, i, 0));
                }
                // If item is enabled, select it.
                // If not, select NO DATA Item
                if (i == 0)
                {
                    // Because n was just incremented for channel i, it is the index of channel i's
                    // own entry. For example, with channels 0 and 2 enabled, list 1 selects index
                    // 1 and list 3 selects index 2.
                    if (this.Ch[i].Enable == 1)
                    {
                        this.cbData1.SelectedIndex = n;
                    }
                    else
                    {
                        this.cbData1.SelectedIndex = 0;
                    }
                }
                if (i == 1)
                {
                    if (this.Ch[i].Enable == 1)
                    {
                        this.cbData2.SelectedIndex = n;
                    }
                    else
                    {
                        this.cbData2.SelectedIndex = 0;
                    }
                }
                if (i == 2)
                {
                    if (this.Ch[i].Enable == 1)
                    {
                        this.cbData3.SelectedIndex = n;
                    }
                    else
                    {
                        this.cbData3.SelectedIndex = 0;
                    }
                }
                if (i == 3)
                {
                    if (this.Ch[i].Enable == 1)
                    {
                        this.cbData4.SelectedIndex = n;
                    }
                    else
                    {
                        this.cbData4.SelectedIndex = 0;
                    }
                }
                if (i == 4)
                {
                    if (this.Ch[i].Enable == 1)
                    {
                        this.cbData5.SelectedIndex = n;
                    }
                    else
                    {
                        this.cbData5.SelectedIndex = 0;
                    }
                }
                if (i == 5)
                {
                    if (this.Ch[i].Enable == 1)
                    {
                        this.cbData6.SelectedIndex = n;
                    }
                    else
                    {
                        this.cbData6.SelectedIndex = 0;
                    }
                }
            }
            
            // loop over all series in the MergeCh[]
            for (i = 0; i < 6; i++)
            {
                if (this.MergeCh[i].Enable == 1)
                {
                    n++;
                    // Secondary entries are labelled with the current file's machine type, since P
                    // rather than MergeP is passed to PlotTitle.
                    this.cbData1.Items.Insert(n, "SECONDARY FILE:  " + DravevexLabel.PlotTitle(this.P.MachineType, i, 0));
                    this.cbData2.Items.Insert(n, "SECONDARY FILE:  " + DravevexLabel.PlotTitle(this.P.MachineType, i, 0));
                    this.cbData3.Items.Insert(n, "SECONDARY FILE:  " + DravevexLabel.PlotTitle(this.P.MachineType, i, 0));
                    this.cbData4.Items.Insert(n, "SECONDARY FILE:  " + DravevexLabel.PlotTitle(this.P.MachineType, i, 0));
                    this.cbData5.Items.Insert(n, "SECONDARY FILE:  " + DravevexLabel.PlotTitle(this.P.MachineType, i, 0));
                    this.cbData6.Items.Insert(n, "SECONDARY FILE:  " + DravevexLabel.PlotTitle(this.P.MachineType, i, 0));
                }
            }
        }

        // Allow user to select merge file
        private void bnBrowse_Click(object sender, EventArgs e)
        {
            // The lists are rebuilt even when the file dialog is cancelled, which resets every
            // selection to its default.
            OpenMergeFile();
            this.UpdateCBs();
        }

        /// <summary>
        /// A cancelled dialog changes nothing. A missing or unparsable file disables every
        /// secondary channel, so none is offered in the lists, while MergeP and MergeData keep
        /// their earlier values.
        /// </summary>
        private void OpenMergeFile()
        {
            int i;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Select Secondary DRAVEVEX Data File";
            openFileDialog.Filter = "DRAVEVEX Files (*.dravevex)|*.dravevex|All files (*.*)|*.*";
            openFileDialog.FilterIndex = 0;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.InitialDirectory = this.Directory;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string filename = openFileDialog.FileName;
            // The path is shown before validation, so a rejected file still appears in the box.
            this.tbSecondaryFile.Text = filename;
            if (File.Exists(filename) == false)
            {
                MessageBox.Show("Unable to locate Secondary File", "Merge Error", MessageBoxButtons.OK);
                for (i = 0; i < 6; i++ )
                {
                    this.MergeCh[i].Enable = 0;
                }
                return;
            }
            XmlDocument filexml = new XmlDocument();
            // rdok records whether the XML parsed; any load exception is swallowed and reported
            // below as an invalid file.
            int rdok = 0;
            try
            {
                filexml.Load(filename);
                rdok = 1;
            }
            catch
            {
                ;
            }
            if (rdok == 1)
            {
                // force the program to read the XML files with decimal points, rather than commas.
                CultureInfo cic = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
                // Two clones are kept: cic gets the dot separator and becomes current, while
                // currentCulture holds the original to restore after parsing.
                CultureInfo currentCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
                cic.NumberFormat.NumberDecimalSeparator = ".";
                Thread.CurrentThread.CurrentCulture = cic;

                XmlNodeList nodes = filexml.GetElementsByTagName("DravevexDataFile");
                // Nothing is read unless the root DravevexDataFile element is present. In that case
                // MergeP, MergeCh and MergeData keep whatever they held before.
                if (nodes.Count != 0)
                {
                    // Read in Parameter data from file
                    nodes = filexml.GetElementsByTagName("DravevexParameters");
                    // A missing DravevexParameters element leaves MergeP as a fresh instance.
                    this.MergeP = new DravevexParams();
                    if (nodes.Count != 0)
                    {
                        this.MergeP.FileRead(nodes[0]);
                    }

                    // Load channel paramaters
                    for (i = 0; i < 6; i++)
                    {
                        // Each slot gets a fresh channel before reading, so a ChannelN element
                        // absent from the file leaves that slot as a new instance rather than a
                        // value from an earlier file.
                        this.MergeCh[i] = new DravevexChannel();
                        if (i == 0) { nodes = filexml.GetElementsByTagName("Channel1"); }
                        if (i == 1) { nodes = filexml.GetElementsByTagName("Channel2"); }
                        if (i == 2) { nodes = filexml.GetElementsByTagName("Channel3"); }
                        if (i == 3) { nodes = filexml.GetElementsByTagName("Channel4"); }
                        if (i == 4) { nodes = filexml.GetElementsByTagName("Channel5"); }
                        if (i == 5) { nodes = filexml.GetElementsByTagName("Channel6"); }
                        if (nodes.Count != 0)
                        {
                            this.MergeCh[i].FileRead(nodes[0], i);
                        }
                    }
                    // Load data
                    this.MergeData = new DravevexData();
                    nodes = filexml.GetElementsByTagName("DravevexData");
                    if (nodes.Count != 0)
                    {
                        this.MergeData.FileRead(nodes[0], 1, 1);
                    }

                    // reset culture to original value
                    Thread.CurrentThread.CurrentCulture = currentCulture;
                }
                // reset culture to original value
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
            else
            {
                MessageBox.Show("Secondary File does not appear to be a valid DRAVEVEX data file.", "Merge File Error", MessageBoxButtons.OK);
                for (i = 0; i < 6; i++)
                {
                    this.MergeCh[i].Enable = 0;
                }
                return;
            }
            // Check that measurement frequencies are the same
            if (this.MergeData != null && this.Data.FreqRes != this.MergeData.FreqRes)
            {
                // This is only a warning. The merge still goes ahead, and bnOK_Click resamples
                // secondary data when the resolutions differ.
                MessageBox.Show("The Secondary File was recording at a different frequency than the current file.", "Merge File Warning", MessageBoxButtons.OK);
            }
        }

        // Convert item selection in the comboboxes to the current file or merge file data and the channel index
        public void SelectionToNumber(int Sel, out int SeriesNum, out int FileNum)
        {
            // Walks enabled channels in the order UpdateCBs inserted them, so Sel maps back to its
            // source. Example: current channels 0 and 2 plus secondary channel 1 give items 1, 2
            // and 3. Sel 3 passes n=1 and n=2 in the first loop, then matches at n=3 with
            // SeriesNum 1 and FileNum 1.
            int i;
            int n = 0;
            FileNum = 0;
            SeriesNum = 0;
            // Compare the selection to the plotnumber of each channel (ie. 1,2,3,.., Current1, Current2, Current3)
            for (i = 0; i < 6; i++)
            {
                if (this.Ch[i].Enable == 1)
                {
                    n++;
                    if (n == Sel)
                    {
                        SeriesNum = i;
                        return;
                    }
                }
            }

            // loop over all series in the MergeCh[] because no matches found
            FileNum = 1;
            // FileNum is already 1 here, so an unmatched Sel, including 0, returns SeriesNum 0 and
            // FileNum 1 after the message.
            for (i = 0; i < 6; i++)
            {
                if (this.MergeCh[i].Enable == 1)
                {
                    n++;
                    if (n == Sel)
                    {
                        SeriesNum = i;
                        return;
                    }
                }
            }
            // No Match Found
            MessageBox.Show("Unknown Series", "Merge Error", MessageBoxButtons.OK);
            return;
        }

        // Perform the merge based on user selections
        private void bnOK_Click(object sender, EventArgs e)
        {
            int i, j;
            int SelIndex = 0;    // Selection in combobox (0 is NO DATA, then current file series, then secondary file series)
            int SeriesNum, FileNum;
            // Results are built in these scratch arrays and copied into Data only after all six
            // slots are done, because a slot may take a current-file channel that an earlier slot
            // would otherwise have overwritten. The size 26218 holds two values per bin for 13109
            // bins.
            float[,] g = new float[6, 26218];
            float[,] coh = new float[6, 13109];
            // Slots left on NO DATA keep these fresh channels, which overwrite Ch[i] at the end.
            DravevexChannel[] ch = new DravevexChannel[6];
            for (i = 0; i < 6; i++)
            {
                ch[i] = new DravevexChannel();
            }

            // Loop over all 6 sensors
            for (i = 0; i < 6; i++)
            {
                // determine which comboboxes are for each sensor
                if (i == 0) { SelIndex = this.cbData1.SelectedIndex; }
                if (i == 1) { SelIndex = this.cbData2.SelectedIndex; }
                if (i == 2) { SelIndex = this.cbData3.SelectedIndex; }
                if (i == 3) { SelIndex = this.cbData4.SelectedIndex; }
                if (i == 4) { SelIndex = this.cbData5.SelectedIndex; }
                if (i == 5) { SelIndex = this.cbData6.SelectedIndex; }

                // set default series enable to 0;
                // initialize all data to 0.0;
                this.Data.Enable[i] = 0;
                // Each slot starts zeroed, so a NO DATA slot ends with zero spectrum and
                // coherence.
                for (j = 0; j < 13109; j++)
                {
                    g[i, j * 2] = 0.0f;
                    g[i, j * 2 + 1] = 0.0f;
                    coh[i, j] = 0.0f;
                }
                // If merging series data, get the series from the merge data
                if (SelIndex > 0)
                {
                    // Data.Enable is written at once; everything else waits for the copy-back
                    // loop.
                    this.Data.Enable[i] = 1;
                    this.SelectionToNumber(SelIndex, out SeriesNum, out FileNum);

                    // if this selection is from the current file (value of FileNum==0), 
                    // just copy the data from the current series
                    if (FileNum == 0)
                    {
                        for (j = 0; j < 13109; j++)
                        {
                            // Bin j occupies ComplexG columns 2j and 2j+1 and Coherence column j.
                            g[i, j * 2] = this.Data.ComplexG[SeriesNum, j * 2];
                            g[i, j * 2 + 1] = this.Data.ComplexG[SeriesNum, j * 2 + 1];
                            coh[i, j] = this.Data.Coherence[SeriesNum, j];
                        }
                        ch[i].Copy(this.Ch[SeriesNum]);
                    }
                    else
                    {
                        // if the two series are recorded at the same frequency,just 
                        // copy the data
                        if (this.Data.FreqRes == this.MergeData.FreqRes)
                        {
                            // Equal resolutions copy bins one for one.
                            for (j = 0; j < 13109; j++)
                            {
                                g[i, j * 2] = this.MergeData.ComplexG[SeriesNum, j * 2];
                                g[i, j * 2 + 1] = this.MergeData.ComplexG[SeriesNum, j * 2 + 1];
                                coh[i, j] = this.MergeData.Coherence[SeriesNum, j];
                            }
                            ch[i].Copy(this.MergeCh[SeriesNum]);
                        }
                        else
                        {
                            // Interpolation is required
                            for (j = 0; j < 13109; j++)
                            {
                                // calculate the frequency we are rendering at
                                float f = (float)(j * (this.Data.FreqRes / this.MergeData.FreqRes));
                                // determine the closest indexes in the frequency data
                                int lbn = (int)Math.Truncate(f);
                                // f is the fractional secondary bin at current bin j's frequency,
                                // and its two neighbours are blended linearly. For example, ratio
                                // 0.5 and j 3 give f 1.5, lbn 1, ubn 2 and fract 0.5, an equal mix
                                // of bins 1 and 2. Ratio 2 and j 3 give f 6, so bin 6 is taken
                                // whole.
                                int ubn = lbn + 1;
                                float fract = f - lbn;
                                // check that the indexes we are interpolating on are 
                                // within the valid range
                                if (lbn <= 13108 && ubn <= 13108) 
                                { 
                                    // Since ubn is lbn+1, the test limits lbn to 13107, and bins
                                    // beyond the secondary range are set to zero. With ratio 2,
                                    // that happens from j 6554 onward.
                                    g[i, j * 2] = (this.MergeData.ComplexG[SeriesNum, lbn * 2] * (1.0f - fract) + this.MergeData.ComplexG[SeriesNum, ubn * 2] * fract);
                                    g[i, j * 2 + 1] = (this.MergeData.ComplexG[SeriesNum, lbn * 2 + 1] * (1.0f - fract) + this.MergeData.ComplexG[SeriesNum, ubn * 2 + 1] * fract);
                                    coh[i, j] = (this.MergeData.Coherence[SeriesNum, lbn] * (1.0f - fract) + this.MergeData.Coherence[SeriesNum, ubn] * fract);
                                }
                                else
                                {
                                    g[i, j * 2] = 0.0f;
                                    g[i, j * 2 + 1] = 0.0f;
                                    coh[i, j] = 0.0f;
                                }
                            }
                            // The channel setup comes from the secondary file unchanged; only the
                            // data were resampled.
                            ch[i].Copy(this.MergeCh[SeriesNum]);
                        }
                    }
                }
            }
            // transfer the data back to the current data series
            for (i = 0; i < 6; i++)
            {
                // All six slots of Data and Ch are overwritten, including NO DATA slots.
                for (j = 0; j < 13109; j++)
                {
                    this.Data.ComplexG[i, j * 2] = g[i, j * 2];
                    this.Data.ComplexG[i, j * 2 + 1] = g[i, j * 2 + 1];
                    this.Data.Coherence[i, j] = coh[i, j];
                }
                this.Ch[i].Copy(ch[i]);
            }


            // return a dialog OK result to the main program.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the Load handler and the OK and Select click handlers. The six lists are
        /// drop-down-only, so a selection is always an item index.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.lbData1 = new Label();
            this.lbData2 = new Label();
            this.lbData3 = new Label();
            this.lbData4 = new Label();
            this.lbData5 = new Label();
            this.lbData6 = new Label();
            this.cbData1 = new ComboBox();
            this.cbData2 = new ComboBox();
            this.cbData3 = new ComboBox();
            this.cbData6 = new ComboBox();
            this.cbData5 = new ComboBox();
            this.cbData4 = new ComboBox();
            this.label2 = new Label();
            this.bnOK = new Button();
            this.bnCancel = new Button();
            this.tbSecondaryFile = new TextBox();
            this.bnBrowse = new Button();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lbCurrent = new Label();
            this.label6 = new Label();
            this.tbMergedFile = new TextBox();
            this.groupBox1 = new GroupBox();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.label1.Location = new Point(0x15, 0x3b);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x107, 0x16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Setup Information:";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.lbData1.Location = new Point(0x15, 0x57);
            this.lbData1.Name = "lbData1";
            this.lbData1.Size = new Size(0x126, 0x16);
            this.lbData1.TabIndex = 1;
            this.lbData1.Text = "Data 1:";
            this.lbData1.TextAlign = ContentAlignment.MiddleLeft;
            this.lbData2.Location = new Point(0x15, 0x75);
            this.lbData2.Name = "lbData2";
            this.lbData2.Size = new Size(0x126, 0x16);
            this.lbData2.TabIndex = 2;
            this.lbData2.Text = "Data 2:";
            this.lbData2.TextAlign = ContentAlignment.MiddleLeft;
            this.lbData3.Location = new Point(0x15, 0x93);
            this.lbData3.Name = "lbData3";
            this.lbData3.Size = new Size(0x126, 0x16);
            this.lbData3.TabIndex = 3;
            this.lbData3.Text = "Data 3:";
            this.lbData3.TextAlign = ContentAlignment.MiddleLeft;
            this.lbData4.Location = new Point(0x15, 0xb1);
            this.lbData4.Name = "lbData4";
            this.lbData4.Size = new Size(0x126, 0x16);
            this.lbData4.TabIndex = 4;
            this.lbData4.Text = "Data 4:";
            this.lbData4.TextAlign = ContentAlignment.MiddleLeft;
            this.lbData5.Location = new Point(0x15, 0xcf);
            this.lbData5.Name = "lbData5";
            this.lbData5.Size = new Size(0x126, 0x16);
            this.lbData5.TabIndex = 5;
            this.lbData5.Text = "Data 5:";
            this.lbData5.TextAlign = ContentAlignment.MiddleLeft;
            this.lbData6.Location = new Point(0x15, 0xed);
            this.lbData6.Name = "lbData6";
            this.lbData6.Size = new Size(0x126, 0x16);
            this.lbData6.TabIndex = 6;
            this.lbData6.Text = "Data 6:";
            this.lbData6.TextAlign = ContentAlignment.MiddleLeft;
            this.cbData1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbData1.FormattingEnabled = true;
            this.cbData1.Location = new Point(0x141, 0x57);
            this.cbData1.Name = "cbData1";
            this.cbData1.Size = new Size(0x17b, 0x18);
            this.cbData1.TabIndex = 7;
            this.cbData2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbData2.FormattingEnabled = true;
            this.cbData2.Location = new Point(0x141, 0x75);
            this.cbData2.Name = "cbData2";
            this.cbData2.Size = new Size(0x17b, 0x18);
            this.cbData2.TabIndex = 8;
            this.cbData3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbData3.FormattingEnabled = true;
            this.cbData3.Location = new Point(0x141, 0x93);
            this.cbData3.Name = "cbData3";
            this.cbData3.Size = new Size(0x17b, 0x18);
            this.cbData3.TabIndex = 9;
            this.cbData6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbData6.FormattingEnabled = true;
            this.cbData6.Location = new Point(0x141, 0xed);
            this.cbData6.Name = "cbData6";
            this.cbData6.Size = new Size(0x17b, 0x18);
            this.cbData6.TabIndex = 12;
            this.cbData5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbData5.FormattingEnabled = true;
            this.cbData5.Location = new Point(0x141, 0xcf);
            this.cbData5.Name = "cbData5";
            this.cbData5.Size = new Size(0x17b, 0x18);
            this.cbData5.TabIndex = 11;
            this.cbData4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbData4.FormattingEnabled = true;
            this.cbData4.Location = new Point(0x141, 0xb1);
            this.cbData4.Name = "cbData4";
            this.cbData4.Size = new Size(0x17b, 0x18);
            this.cbData4.TabIndex = 10;
            this.label2.Location = new Point(320, 0x3b);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x117, 0x16);
            this.label2.TabIndex = 13;
            this.label2.Text = "CURRENT FILE";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            this.bnOK.Location = new Point(0x119, 0x16e);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new Size(0x4c, 0x18);
            this.bnOK.TabIndex = 14;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new EventHandler(this.bnOK_Click);
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(0x178, 0x16e);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new Size(0x4c, 0x18);
            this.bnCancel.TabIndex = 15;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.UseVisualStyleBackColor = true;
            this.tbSecondaryFile.Location = new Point(0x83, 0x27);
            this.tbSecondaryFile.Name = "tbSecondaryFile";
            this.tbSecondaryFile.ReadOnly = true;
            this.tbSecondaryFile.Size = new Size(0x1eb, 0x16);
            this.tbSecondaryFile.TabIndex = 0x10;
            this.bnBrowse.Location = new Point(0x274, 0x26);
            this.bnBrowse.Name = "bnBrowse";
            this.bnBrowse.Size = new Size(0x4c, 0x18);
            this.bnBrowse.TabIndex = 1;
            this.bnBrowse.Text = "Select";
            this.bnBrowse.UseVisualStyleBackColor = true;
            this.bnBrowse.Click += new EventHandler(this.bnBrowse_Click);
            this.label3.Location = new Point(0x1a, 0x26);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x6b, 0x16);
            this.label3.TabIndex = 0x12;
            this.label3.Text = "Secondary File:";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.label4.Location = new Point(0x1a, 13);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x6b, 0x16);
            this.label4.TabIndex = 0x13;
            this.label4.Text = "Current File:";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            this.lbCurrent.AutoEllipsis = true;
            this.lbCurrent.Location = new Point(0x83, 13);
            this.lbCurrent.Name = "lbCurrent";
            this.lbCurrent.Size = new Size(0x23d, 0x16);
            this.lbCurrent.TabIndex = 20;
            this.lbCurrent.Text = "Current Filename";
            this.lbCurrent.TextAlign = ContentAlignment.MiddleLeft;
            this.label6.Location = new Point(0x10, 0x1b);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x6b, 0x16);
            this.label6.TabIndex = 0x15;
            this.label6.Text = "Merged File:";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            this.tbMergedFile.Location = new Point(0x7b, 0x1b);
            this.tbMergedFile.Name = "tbMergedFile";
            this.tbMergedFile.Size = new Size(0x23d, 0x16);
            this.tbMergedFile.TabIndex = 0x16;
            this.groupBox1.Controls.Add(this.tbMergedFile);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lbData1);
            this.groupBox1.Controls.Add(this.lbData2);
            this.groupBox1.Controls.Add(this.lbData3);
            this.groupBox1.Controls.Add(this.lbData4);
            this.groupBox1.Controls.Add(this.lbData5);
            this.groupBox1.Controls.Add(this.lbData6);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbData1);
            this.groupBox1.Controls.Add(this.cbData6);
            this.groupBox1.Controls.Add(this.cbData2);
            this.groupBox1.Controls.Add(this.cbData5);
            this.groupBox1.Controls.Add(this.cbData3);
            this.groupBox1.Controls.Add(this.cbData4);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new Point(8, 0x4c);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2cd, 0x116);
            this.groupBox1.TabIndex = 0x17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Merged File";
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2de, 0x18f);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.lbCurrent);
            base.Controls.Add(this.bnBrowse);
            base.Controls.Add(this.tbSecondaryFile);
            base.Controls.Add(this.bnCancel);
            base.Controls.Add(this.bnOK);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            this.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Margin = new Padding(3, 4, 3, 4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DlgMergeFiles";
            this.Text = "Merge DRAVEVEX Data Files";
            base.Load += new EventHandler(this.DlgMergeFiles_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
