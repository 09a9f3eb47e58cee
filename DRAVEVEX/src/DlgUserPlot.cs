/*
 * Lets the user lay out one to four preview graphs, each showing one to ten data series picked
 * from Data, and shows the result in MaxPlot1. Plt holds the choices for every pane, and Sel picks
 * which pane the rows of controls edit. Get copies the controls into Plt and Set copies Plt back.
 * The preview's ActivePaneChanged event moves Sel, and the combo and name handlers push Plt into
 * the preview through UpdateGraphData and UpdateGraphLook. Pp must be set before Load runs, and
 * Data before the first series is chosen or renamed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
    public class DlgUserPlot : Form
    {
        /// <summary>
        /// Index of the pane being edited, used as the first index into the per-pane arrays of Plt.
        /// It starts at 0, so the first pane is edited until the preview reports another one.
        /// </summary>
        private int Sel;
        /// <summary>
        /// Holds the per-pane choices that Get writes and Set reads: GraphCount, SeriesCount[pane],
        /// SeriesNumber[pane, row] and SeriesName[pane, row].
        /// </summary>
        private UserPlot Plt;
        /// <summary>
        /// Element i is row i + 1 of the panel, so the loops can reach the numbered designer
        /// controls by index.
        /// </summary>
        private ComboBox[] cbPlotSeries;
        private TextBox[] tbSeriesName;
        /// <summary>
        /// Read only in Load, where PlotSeries.Length sets how many items each series combo lists.
        /// </summary>
        public DravevexPreferenceParams Pp;
        /// <summary>
        /// Source of XData, YData and scales, indexed by the series numbers stored in Plt.
        /// </summary>
        public IxmeLiaPlot Data;
        private IContainer components = null;
        private IxmeLiaPlot MaxPlot1;
        private NumericUpDown udGraphCount;
        private Label label1;
        private Label lbActivePane;
        private Label label2;
        private NumericUpDown udSeriesCount;
        private TextBox tbSeriesName1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private Button bnFillColor;
        private Button bnLineColor;
        private ComboBox cbLineType;
        private ComboBox cbPlotSeries1;
        private Panel panel1;
        private ComboBox cbPlotSeries6;
        private ComboBox cbPlotSeries5;
        private ComboBox cbPlotSeries4;
        private ComboBox cbPlotSeries3;
        private ComboBox cbPlotSeries2;
        private ComboBox cbPlotSeries10;
        private ComboBox cbPlotSeries9;
        private ComboBox cbPlotSeries8;
        private ComboBox cbPlotSeries7;
        private TextBox tbSeriesName10;
        private TextBox tbSeriesName9;
        private TextBox tbSeriesName8;
        private TextBox tbSeriesName7;
        private TextBox tbSeriesName6;
        private TextBox tbSeriesName5;
        private TextBox tbSeriesName4;
        private TextBox tbSeriesName3;
        private TextBox tbSeriesName2;

        public DlgUserPlot()
        {
            Plt = new UserPlot();
            // Ten rows, matching the maximum of udSeriesCount.
            cbPlotSeries = new ComboBox[10];
            tbSeriesName = new TextBox[10];

            // The arrays can be filled only after InitializeComponent, because the controls are
            // null until it runs.
            this.InitializeComponent();

            cbPlotSeries[0] = cbPlotSeries1;
            cbPlotSeries[1] = cbPlotSeries2;
            cbPlotSeries[2] = cbPlotSeries3;
            cbPlotSeries[3] = cbPlotSeries4;
            cbPlotSeries[4] = cbPlotSeries5;
            cbPlotSeries[5] = cbPlotSeries6;
            cbPlotSeries[6] = cbPlotSeries7;
            cbPlotSeries[7] = cbPlotSeries8;
            cbPlotSeries[8] = cbPlotSeries9;
            cbPlotSeries[9] = cbPlotSeries10;

            tbSeriesName[0] = tbSeriesName1;
            tbSeriesName[1] = tbSeriesName2;
            tbSeriesName[2] = tbSeriesName3;
            tbSeriesName[3] = tbSeriesName4;
            tbSeriesName[4] = tbSeriesName5;
            tbSeriesName[5] = tbSeriesName6;
            tbSeriesName[6] = tbSeriesName7;
            tbSeriesName[7] = tbSeriesName8;
            tbSeriesName[8] = tbSeriesName9;
            tbSeriesName[9] = tbSeriesName10;

            // The preview keeps only these four side tabs, in this order.
            MaxPlot1.tabControl1.TabPages.Clear();
            MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabLegend);
            MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabCursors);
            MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabRange);
            MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabSigProp);
            MaxPlot1.tabControl1.Width = 200;

            // From here on, clicking a pane in the preview drives Sel.
            MaxPlot1.ActivePaneChanged += new EventHandler(MaxPlot1_ActivePaneChanged);
        }

        private void DlgUserPlot_Load(object sender, EventArgs e)
        {
            // Pp must be assigned before the dialog loads. An item's index equals its series
            // number, because SelectedIndex is stored as an index into Data.S. If Pp.PlotSeries is
            // empty, setting SelectedIndex to 0 throws.
            for (int g = 0; g < 10; g++)
            {
                // Clearing first leaves each combo with exactly Pp.PlotSeries.Length items.
                cbPlotSeries[g].Items.Clear();
                for (int i = 0; i < Pp.PlotSeries.Length; i++)
                {
                    // For i = 3 the item text is "3 " followed by the label
                    // DravevexLabel.DataSeries returns for 3.
                    cbPlotSeries[g].Items.Insert(i, i.ToString() + " " + DravevexLabel.DataSeries(0, i));
                }
                // Plt is not updated here, so the stored series numbers keep whatever values
                // UserPlot starts with until a row is committed or Get runs.
                cbPlotSeries[g].SelectedIndex = 0;
            }

            // Passes Plt.GraphCount to the preview. No series data is loaded at this point.
            RedrawAll();
        }

        private void MaxPlot1_ActivePaneChanged(object sender, EventArgs e)
        {
            // Sel follows the preview's active pane. Set loads that pane's stored choices into the
            // controls.
            Sel = MaxPlot1.ActivePane;
            Set();
            Redraw();
        }

        private void udSeriesCount_ValueChanged(object sender, EventArgs e)
        {
            // The count is stored before Redraw, because Redraw reads it back to show rows and set
            // the spinner. The preview graph is not rebuilt here, so a new count reaches the plot
            // only at the next combo commit.
            Plt.SeriesCount[Sel] = (int)udSeriesCount.Value;
            Redraw();
        }

        private void udGraphCount_ValueChanged(object sender, EventArgs e)
        {
            // The active pane's choices are stored before the graph count is applied to the
            // preview.
            Get();
            // Only the number of panes changes. The series in each graph are not rebuilt.
            RedrawAll();
        }

        private void cbPlotSeries1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            for (int i = 0; i < 10; i++)
            {
                // All ten rows are read back, but only the row that raised the event has its name
                // reset to the series label. The other rows keep their typed names.
                Plt.SeriesNumber[Sel, i] = cbPlotSeries[i].SelectedIndex;
            }
            // The reset name is the label of the newly chosen series. For example, picking item 5
            // in row 3 sets SeriesName[Sel, 2] to DataSeries(0, 5).
            if (sender == cbPlotSeries[0]) Plt.SeriesName[Sel, 0] = DravevexLabel.DataSeries(0, Plt.SeriesNumber[Sel, 0]);
            if (sender == cbPlotSeries[1]) Plt.SeriesName[Sel, 1] = DravevexLabel.DataSeries(0, Plt.SeriesNumber[Sel, 1]);
            if (sender == cbPlotSeries[2]) Plt.SeriesName[Sel, 2] = DravevexLabel.DataSeries(0, Plt.SeriesNumber[Sel, 2]);
            if (sender == cbPlotSeries[3]) Plt.SeriesName[Sel, 3] = DravevexLabel.DataSeries(0, Plt.SeriesNumber[Sel, 3]);
            if (sender == cbPlotSeries[4]) Plt.SeriesName[Sel, 4] = DravevexLabel.DataSeries(0, Plt.SeriesNumber[Sel, 4]);
            if (sender == cbPlotSeries[5]) Plt.SeriesName[Sel, 5] = DravevexLabel.DataSeries(0, Plt.SeriesNumber[Sel, 5]);
            if (sender == cbPlotSeries[6]) Plt.SeriesName[Sel, 6] = DravevexLabel.DataSeries(0, Plt.SeriesNumber[Sel, 6]);
            if (sender == cbPlotSeries[7]) Plt.SeriesName[Sel, 7] = DravevexLabel.DataSeries(0, Plt.SeriesNumber[Sel, 7]);
            if (sender == cbPlotSeries[8]) Plt.SeriesName[Sel, 8] = DravevexLabel.DataSeries(0, Plt.SeriesNumber[Sel, 8]);
            if (sender == cbPlotSeries[9]) Plt.SeriesName[Sel, 9] = DravevexLabel.DataSeries(0, Plt.SeriesNumber[Sel, 9]);
            // This pushes the reset name into its text box.
            Set();
            // Only the active pane's graph is rebuilt. The other panes keep their series.
            UpdateGraphData(Sel);
            MaxPlot1.RedrawAll(false);
        }

        private void tbSeriesName1_Leave(object sender, EventArgs e)
        {
            // All ten name boxes share this handler. Get stores the typed names for the active
            // pane, and Set rewrites the controls from Plt.
            Get();
            Set();
            // A name change needs only the look refresh. The series stay in place and the range is
            // not recomputed.
            UpdateGraphLook(Sel);
            MaxPlot1.RedrawAll(false);
        }

        /// <summary>
        /// Copies the controls into Plt for the pane Sel.
        /// </summary>
        public void Get()
        {
            // GraphCount is stored here as well, which is why the graph-count handler calls Get
            // before RedrawAll.
            Plt.GraphCount = (int)udGraphCount.Value;
            for (int j = 0; j < 10; j++)
            {
                Plt.SeriesNumber[Sel, j] = cbPlotSeries[j].SelectedIndex;
                // Hidden rows are read back too, so their values are kept for when the count grows
                // again.
                Plt.SeriesName[Sel, j] = tbSeriesName[j].Text;
            }
        }

        /// <summary>
        /// Copies Plt for the pane Sel back into the controls.
        /// </summary>
        public void Set()
        {
            for (int i = 0; i < 10; i++)
            {
                // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so this
                // never re-enters the combo handler.
                cbPlotSeries[i].SelectedIndex = Plt.SeriesNumber[Sel, i];
                tbSeriesName[i].Text = Plt.SeriesName[Sel, i];
            }
        }

        public void RedrawAll()
        {
            MaxPlot1.SetGraphCount(Plt.GraphCount);
        }

        public void Redraw()
        {
            Boolean tf = true;
            // For example, with Sel = 1 and GraphCount = 3 this reads "Plot 2 of 3".
            lbActivePane.Text = "Plot " + (Sel + 1).ToString() + " of " + Plt.GraphCount.ToString();
            // The value must lie within 1..10 or NumericUpDown throws. Writing it raises
            // ValueChanged, which calls back into Redraw. The second pass writes the same value,
            // so no further event fires.
            udSeriesCount.Value = Plt.SeriesCount[Sel];
            // Row 1 is always shown. Row i is shown only while the series count is at least i, so
            // a count of 3 shows rows 1 to 3.
            for (int i = 2; i <= 10; i++)
            {
                if (Plt.SeriesCount[Sel] >= i) tf = true;
                else tf = false;
                cbPlotSeries[i - 1].Visible = tf;
                tbSeriesName[i - 1].Visible = tf;
            }
        }

        public void UpdateGraphData(int g)
        {
            // Clearing first drops series left over from a larger count before the current rows
            // are added again.
            MaxPlot1.G[g].ClearAllSeries();
            // Only the first SeriesCount[g] rows are plotted. Later rows keep their stored choices
            // in Plt.
            for (int s = 0; s < Plt.SeriesCount[g]; s++)
            {
                // Each graph owns a block of 25 slots in MaxPlot1.S, and series s of graph g sits
                // in slot s + g * 25. For example, graph 2, series 3 uses slot 53. With at most 4
                // graphs and 10 series, the highest slot used is 84.
                MaxPlot1.S[s + g * 25].XData = Data.S[Plt.SeriesNumber[g, s]].XData;
                MaxPlot1.S[s + g * 25].YData = Data.S[Plt.SeriesNumber[g, s]].YData;
                MaxPlot1.S[s + g * 25].XScale = Data.S[Plt.SeriesNumber[g, s]].XScale;
                MaxPlot1.S[s + g * 25].YScale = Data.S[Plt.SeriesNumber[g, s]].YScale;
                // UpdateGraphLook below replaces this name with the one held in Plt.
                MaxPlot1.SetSeriesName(s + g * 25, "Cat");
                MaxPlot1.GraphAddSeries(g, s + g * 25, true, 0);
            }
            // The look is applied before the range is computed. That way the offsets have already
            // been reset to 0 and the scales reapplied when the range is measured.
            UpdateGraphLook(g);
            RangeStruct XY;
            // The range is computed only after every series has been added, so it covers all of
            // them.
            MaxPlot1.GraphComputeRange(g, out XY);
            MaxPlot1.GraphSetRange(g, 0, XY);
        }

        public void UpdateGraphLook(int g)
        {
            for (int s = 0; s < Plt.SeriesCount[g]; s++)
            {
                // Every series gets the same fixed look: zero offsets, line type 0, a blue line of
                // thickness 1 and a red fill. None of it is read from the dialog's controls.
                MaxPlot1.S[s + g * 25].XOffset = 0;
                MaxPlot1.S[s + g * 25].YOffset = 0;
                MaxPlot1.S[s + g * 25].XScale = Data.S[Plt.SeriesNumber[g, s]].XScale;
                MaxPlot1.S[s + g * 25].YScale = Data.S[Plt.SeriesNumber[g, s]].YScale;
                MaxPlot1.S[s + g * 25].LineType = 0;
                MaxPlot1.S[s + g * 25].LineColor = Color.Blue;
                MaxPlot1.S[s + g * 25].LineThickness = 1;
                MaxPlot1.S[s + g * 25].FillColor = Color.Red;
                // Replaces the placeholder name set in UpdateGraphData.
                MaxPlot1.SetSeriesName(s + g * 25, Plt.SeriesName[g, s]);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposes the child controls, including MaxPlot1.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It sets the graph count range to 1 to 4 and the series count range to 1
        /// to 10. One SelectionChangeCommitted handler serves all ten series combos, and one Leave
        /// handler serves all ten name boxes. The rows sit about 27 pixels apart in panel1, which
        /// is 138 pixels high with AutoScroll on, so the lower rows are reached by scrolling.
        /// </summary>
        private void InitializeComponent()
        {
            this.MaxPlot1 = new IxmeLiaPlot();
            this.udGraphCount = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.lbActivePane = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.udSeriesCount = new System.Windows.Forms.NumericUpDown();
            this.tbSeriesName1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.bnFillColor = new System.Windows.Forms.Button();
            this.bnLineColor = new System.Windows.Forms.Button();
            this.cbLineType = new System.Windows.Forms.ComboBox();
            this.cbPlotSeries1 = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbSeriesName10 = new System.Windows.Forms.TextBox();
            this.tbSeriesName9 = new System.Windows.Forms.TextBox();
            this.tbSeriesName8 = new System.Windows.Forms.TextBox();
            this.tbSeriesName7 = new System.Windows.Forms.TextBox();
            this.tbSeriesName6 = new System.Windows.Forms.TextBox();
            this.tbSeriesName5 = new System.Windows.Forms.TextBox();
            this.tbSeriesName4 = new System.Windows.Forms.TextBox();
            this.tbSeriesName3 = new System.Windows.Forms.TextBox();
            this.tbSeriesName2 = new System.Windows.Forms.TextBox();
            this.cbPlotSeries10 = new System.Windows.Forms.ComboBox();
            this.cbPlotSeries9 = new System.Windows.Forms.ComboBox();
            this.cbPlotSeries8 = new System.Windows.Forms.ComboBox();
            this.cbPlotSeries7 = new System.Windows.Forms.ComboBox();
            this.cbPlotSeries6 = new System.Windows.Forms.ComboBox();
            this.cbPlotSeries5 = new System.Windows.Forms.ComboBox();
            this.cbPlotSeries4 = new System.Windows.Forms.ComboBox();
            this.cbPlotSeries3 = new System.Windows.Forms.ComboBox();
            this.cbPlotSeries2 = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.udGraphCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udSeriesCount)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MaxPlot1
            // 
            this.MaxPlot1.BackColor = System.Drawing.Color.Black;
            this.MaxPlot1.Location = new System.Drawing.Point(16, 228);
            this.MaxPlot1.Name = "MaxPlot1";
            this.MaxPlot1.Size = new System.Drawing.Size(947, 474);
            this.MaxPlot1.TabIndex = 0;
            // 
            // udGraphCount
            // 
            this.udGraphCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udGraphCount.Location = new System.Drawing.Point(185, 12);
            this.udGraphCount.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.udGraphCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udGraphCount.Name = "udGraphCount";
            this.udGraphCount.Size = new System.Drawing.Size(53, 29);
            this.udGraphCount.TabIndex = 1;
            this.udGraphCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udGraphCount.ValueChanged += new System.EventHandler(this.udGraphCount_ValueChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(167, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Number of Plots:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbActivePane
            // 
            this.lbActivePane.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbActivePane.Location = new System.Drawing.Point(303, 15);
            this.lbActivePane.Name = "lbActivePane";
            this.lbActivePane.Size = new System.Drawing.Size(509, 23);
            this.lbActivePane.TabIndex = 3;
            this.lbActivePane.Text = "Plot X of X";
            this.lbActivePane.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(267, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(212, 23);
            this.label2.TabIndex = 5;
            this.label2.Text = "Number of Data Series:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // udSeriesCount
            // 
            this.udSeriesCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udSeriesCount.Location = new System.Drawing.Point(479, 48);
            this.udSeriesCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udSeriesCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udSeriesCount.Name = "udSeriesCount";
            this.udSeriesCount.Size = new System.Drawing.Size(53, 29);
            this.udSeriesCount.TabIndex = 4;
            this.udSeriesCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udSeriesCount.ValueChanged += new System.EventHandler(this.udSeriesCount_ValueChanged);
            // 
            // tbSeriesName1
            // 
            this.tbSeriesName1.Location = new System.Drawing.Point(224, 9);
            this.tbSeriesName1.Name = "tbSeriesName1";
            this.tbSeriesName1.Size = new System.Drawing.Size(220, 20);
            this.tbSeriesName1.TabIndex = 7;
            this.tbSeriesName1.Leave += new System.EventHandler(this.tbSeriesName1_Leave);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(450, 9);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(60, 20);
            this.textBox2.TabIndex = 8;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(516, 9);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(60, 20);
            this.textBox3.TabIndex = 9;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(582, 9);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(60, 20);
            this.textBox4.TabIndex = 10;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(648, 9);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(60, 20);
            this.textBox5.TabIndex = 11;
            // 
            // bnFillColor
            // 
            this.bnFillColor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnFillColor.Location = new System.Drawing.Point(883, 6);
            this.bnFillColor.Name = "bnFillColor";
            this.bnFillColor.Size = new System.Drawing.Size(40, 24);
            this.bnFillColor.TabIndex = 81;
            this.bnFillColor.TabStop = false;
            // 
            // bnLineColor
            // 
            this.bnLineColor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnLineColor.Location = new System.Drawing.Point(837, 6);
            this.bnLineColor.Name = "bnLineColor";
            this.bnLineColor.Size = new System.Drawing.Size(40, 24);
            this.bnLineColor.TabIndex = 78;
            this.bnLineColor.TabStop = false;
            // 
            // cbLineType
            // 
            this.cbLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLineType.FormattingEnabled = true;
            this.cbLineType.Items.AddRange(new object[] {
            "Line",
            "Fill Above",
            "Fill Below",
            "Dots",
            "Data Marker",
            "Line and Uncertainty",
            "Fill Above and Uncertainty",
            "Fill Below and Uncertainty"});
            this.cbLineType.Location = new System.Drawing.Point(714, 8);
            this.cbLineType.Name = "cbLineType";
            this.cbLineType.Size = new System.Drawing.Size(137, 21);
            this.cbLineType.TabIndex = 79;
            // 
            // cbPlotSeries1
            // 
            this.cbPlotSeries1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlotSeries1.FormattingEnabled = true;
            this.cbPlotSeries1.Location = new System.Drawing.Point(18, 8);
            this.cbPlotSeries1.Name = "cbPlotSeries1";
            this.cbPlotSeries1.Size = new System.Drawing.Size(203, 21);
            this.cbPlotSeries1.TabIndex = 77;
            this.cbPlotSeries1.SelectionChangeCommitted += new System.EventHandler(this.cbPlotSeries1_SelectionChangeCommitted);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tbSeriesName10);
            this.panel1.Controls.Add(this.tbSeriesName9);
            this.panel1.Controls.Add(this.tbSeriesName8);
            this.panel1.Controls.Add(this.tbSeriesName7);
            this.panel1.Controls.Add(this.tbSeriesName6);
            this.panel1.Controls.Add(this.tbSeriesName5);
            this.panel1.Controls.Add(this.tbSeriesName4);
            this.panel1.Controls.Add(this.tbSeriesName3);
            this.panel1.Controls.Add(this.tbSeriesName2);
            this.panel1.Controls.Add(this.cbPlotSeries10);
            this.panel1.Controls.Add(this.cbPlotSeries9);
            this.panel1.Controls.Add(this.cbPlotSeries8);
            this.panel1.Controls.Add(this.cbPlotSeries7);
            this.panel1.Controls.Add(this.cbPlotSeries6);
            this.panel1.Controls.Add(this.cbPlotSeries5);
            this.panel1.Controls.Add(this.cbPlotSeries4);
            this.panel1.Controls.Add(this.cbPlotSeries3);
            this.panel1.Controls.Add(this.cbPlotSeries2);
            this.panel1.Controls.Add(this.cbPlotSeries1);
            this.panel1.Controls.Add(this.bnFillColor);
            this.panel1.Controls.Add(this.tbSeriesName1);
            this.panel1.Controls.Add(this.bnLineColor);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.cbLineType);
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Controls.Add(this.textBox5);
            this.panel1.Location = new System.Drawing.Point(16, 84);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(947, 138);
            this.panel1.TabIndex = 82;
            // 
            // tbSeriesName10
            // 
            this.tbSeriesName10.Location = new System.Drawing.Point(224, 251);
            this.tbSeriesName10.Name = "tbSeriesName10";
            this.tbSeriesName10.Size = new System.Drawing.Size(220, 20);
            this.tbSeriesName10.TabIndex = 99;
            this.tbSeriesName10.Leave += new System.EventHandler(this.tbSeriesName1_Leave);
            // 
            // tbSeriesName9
            // 
            this.tbSeriesName9.Location = new System.Drawing.Point(224, 225);
            this.tbSeriesName9.Name = "tbSeriesName9";
            this.tbSeriesName9.Size = new System.Drawing.Size(220, 20);
            this.tbSeriesName9.TabIndex = 98;
            this.tbSeriesName9.Leave += new System.EventHandler(this.tbSeriesName1_Leave);
            // 
            // tbSeriesName8
            // 
            this.tbSeriesName8.Location = new System.Drawing.Point(224, 198);
            this.tbSeriesName8.Name = "tbSeriesName8";
            this.tbSeriesName8.Size = new System.Drawing.Size(220, 20);
            this.tbSeriesName8.TabIndex = 97;
            this.tbSeriesName8.Leave += new System.EventHandler(this.tbSeriesName1_Leave);
            // 
            // tbSeriesName7
            // 
            this.tbSeriesName7.Location = new System.Drawing.Point(224, 171);
            this.tbSeriesName7.Name = "tbSeriesName7";
            this.tbSeriesName7.Size = new System.Drawing.Size(220, 20);
            this.tbSeriesName7.TabIndex = 96;
            this.tbSeriesName7.Leave += new System.EventHandler(this.tbSeriesName1_Leave);
            // 
            // tbSeriesName6
            // 
            this.tbSeriesName6.Location = new System.Drawing.Point(224, 144);
            this.tbSeriesName6.Name = "tbSeriesName6";
            this.tbSeriesName6.Size = new System.Drawing.Size(220, 20);
            this.tbSeriesName6.TabIndex = 95;
            this.tbSeriesName6.Leave += new System.EventHandler(this.tbSeriesName1_Leave);
            // 
            // tbSeriesName5
            // 
            this.tbSeriesName5.Location = new System.Drawing.Point(224, 116);
            this.tbSeriesName5.Name = "tbSeriesName5";
            this.tbSeriesName5.Size = new System.Drawing.Size(220, 20);
            this.tbSeriesName5.TabIndex = 94;
            this.tbSeriesName5.Leave += new System.EventHandler(this.tbSeriesName1_Leave);
            // 
            // tbSeriesName4
            // 
            this.tbSeriesName4.Location = new System.Drawing.Point(224, 90);
            this.tbSeriesName4.Name = "tbSeriesName4";
            this.tbSeriesName4.Size = new System.Drawing.Size(220, 20);
            this.tbSeriesName4.TabIndex = 93;
            this.tbSeriesName4.Leave += new System.EventHandler(this.tbSeriesName1_Leave);
            // 
            // tbSeriesName3
            // 
            this.tbSeriesName3.Location = new System.Drawing.Point(224, 63);
            this.tbSeriesName3.Name = "tbSeriesName3";
            this.tbSeriesName3.Size = new System.Drawing.Size(220, 20);
            this.tbSeriesName3.TabIndex = 92;
            this.tbSeriesName3.Leave += new System.EventHandler(this.tbSeriesName1_Leave);
            // 
            // tbSeriesName2
            // 
            this.tbSeriesName2.Location = new System.Drawing.Point(224, 35);
            this.tbSeriesName2.Name = "tbSeriesName2";
            this.tbSeriesName2.Size = new System.Drawing.Size(220, 20);
            this.tbSeriesName2.TabIndex = 91;
            this.tbSeriesName2.Leave += new System.EventHandler(this.tbSeriesName1_Leave);
            // 
            // cbPlotSeries10
            // 
            this.cbPlotSeries10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlotSeries10.FormattingEnabled = true;
            this.cbPlotSeries10.Location = new System.Drawing.Point(18, 251);
            this.cbPlotSeries10.Name = "cbPlotSeries10";
            this.cbPlotSeries10.Size = new System.Drawing.Size(203, 21);
            this.cbPlotSeries10.TabIndex = 90;
            this.cbPlotSeries10.SelectionChangeCommitted += new System.EventHandler(this.cbPlotSeries1_SelectionChangeCommitted);
            // 
            // cbPlotSeries9
            // 
            this.cbPlotSeries9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlotSeries9.FormattingEnabled = true;
            this.cbPlotSeries9.Location = new System.Drawing.Point(18, 224);
            this.cbPlotSeries9.Name = "cbPlotSeries9";
            this.cbPlotSeries9.Size = new System.Drawing.Size(203, 21);
            this.cbPlotSeries9.TabIndex = 89;
            this.cbPlotSeries9.SelectionChangeCommitted += new System.EventHandler(this.cbPlotSeries1_SelectionChangeCommitted);
            // 
            // cbPlotSeries8
            // 
            this.cbPlotSeries8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlotSeries8.FormattingEnabled = true;
            this.cbPlotSeries8.Location = new System.Drawing.Point(18, 197);
            this.cbPlotSeries8.Name = "cbPlotSeries8";
            this.cbPlotSeries8.Size = new System.Drawing.Size(203, 21);
            this.cbPlotSeries8.TabIndex = 88;
            this.cbPlotSeries8.SelectionChangeCommitted += new System.EventHandler(this.cbPlotSeries1_SelectionChangeCommitted);
            // 
            // cbPlotSeries7
            // 
            this.cbPlotSeries7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlotSeries7.FormattingEnabled = true;
            this.cbPlotSeries7.Location = new System.Drawing.Point(18, 170);
            this.cbPlotSeries7.Name = "cbPlotSeries7";
            this.cbPlotSeries7.Size = new System.Drawing.Size(203, 21);
            this.cbPlotSeries7.TabIndex = 87;
            this.cbPlotSeries7.SelectionChangeCommitted += new System.EventHandler(this.cbPlotSeries1_SelectionChangeCommitted);
            // 
            // cbPlotSeries6
            // 
            this.cbPlotSeries6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlotSeries6.FormattingEnabled = true;
            this.cbPlotSeries6.Location = new System.Drawing.Point(18, 143);
            this.cbPlotSeries6.Name = "cbPlotSeries6";
            this.cbPlotSeries6.Size = new System.Drawing.Size(203, 21);
            this.cbPlotSeries6.TabIndex = 86;
            this.cbPlotSeries6.SelectionChangeCommitted += new System.EventHandler(this.cbPlotSeries1_SelectionChangeCommitted);
            // 
            // cbPlotSeries5
            // 
            this.cbPlotSeries5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlotSeries5.FormattingEnabled = true;
            this.cbPlotSeries5.Location = new System.Drawing.Point(18, 116);
            this.cbPlotSeries5.Name = "cbPlotSeries5";
            this.cbPlotSeries5.Size = new System.Drawing.Size(203, 21);
            this.cbPlotSeries5.TabIndex = 85;
            this.cbPlotSeries5.SelectionChangeCommitted += new System.EventHandler(this.cbPlotSeries1_SelectionChangeCommitted);
            // 
            // cbPlotSeries4
            // 
            this.cbPlotSeries4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlotSeries4.FormattingEnabled = true;
            this.cbPlotSeries4.Location = new System.Drawing.Point(18, 89);
            this.cbPlotSeries4.Name = "cbPlotSeries4";
            this.cbPlotSeries4.Size = new System.Drawing.Size(203, 21);
            this.cbPlotSeries4.TabIndex = 84;
            this.cbPlotSeries4.SelectionChangeCommitted += new System.EventHandler(this.cbPlotSeries1_SelectionChangeCommitted);
            // 
            // cbPlotSeries3
            // 
            this.cbPlotSeries3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlotSeries3.FormattingEnabled = true;
            this.cbPlotSeries3.Location = new System.Drawing.Point(18, 62);
            this.cbPlotSeries3.Name = "cbPlotSeries3";
            this.cbPlotSeries3.Size = new System.Drawing.Size(203, 21);
            this.cbPlotSeries3.TabIndex = 83;
            this.cbPlotSeries3.SelectionChangeCommitted += new System.EventHandler(this.cbPlotSeries1_SelectionChangeCommitted);
            // 
            // cbPlotSeries2
            // 
            this.cbPlotSeries2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlotSeries2.FormattingEnabled = true;
            this.cbPlotSeries2.Location = new System.Drawing.Point(18, 35);
            this.cbPlotSeries2.Name = "cbPlotSeries2";
            this.cbPlotSeries2.Size = new System.Drawing.Size(203, 21);
            this.cbPlotSeries2.TabIndex = 82;
            this.cbPlotSeries2.SelectionChangeCommitted += new System.EventHandler(this.cbPlotSeries1_SelectionChangeCommitted);
            // 
            // DlgUserPlot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(975, 714);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.udSeriesCount);
            this.Controls.Add(this.lbActivePane);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.udGraphCount);
            this.Controls.Add(this.MaxPlot1);
            this.Name = "DlgUserPlot";
            this.Text = "DlgUserPlot";
            this.Load += new System.EventHandler(this.DlgUserPlot_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udGraphCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udSeriesCount)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
