using System;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// The Cut Data page common to the milling modules: the tool (picked from ToolDB or typed),
    /// its diameter and flutes, the spindle speed, the feed per tooth and the radial width of cut,
    /// with the entry and exit angles they give. Each module has its own page class deriving from
    /// this one, since DlgDravevexSetup reads a page back by its exact type.
    /// </summary>
    public partial class DlgCutDataPage : UserControl
    {
        public int MetricUnits = 0;
        public CutParams CP = new CutParams();
        public ToolParams TP = new ToolParams();
        public ToolDatabase ToolDB;

        public DlgCutDataPage()
        {
            InitializeComponent();
        }

        private void DlgCutDataPage_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        protected virtual void Initialize()
        {
            int Units = (MetricUnits == 0) ? 0 : 1;
            cbUnitsToolDiameter.SelectedIndex = Units;
            cbUnitsFeedPerTooth.SelectedIndex = Units;
            cbUnitsWidth.SelectedIndex = Units;
            cbToolName.Items.Clear();
            if (ToolDB != null && ToolDB.DB != null)
            {
                for (int i = 0; i < ToolDB.DB.Length; i++)
                {
                    cbToolName.Items.Add(ToolDB.DB[i].Name);
                }
            }
            Set();
        }

        /// <summary>
        /// Shows a length in m in the unit of its box: inches (first entry) or mm.
        /// </summary>
        protected static string Length(double Value, ComboBox cbUnits)
        {
            if (cbUnits.SelectedIndex == 1) { return(string.Format("{0:F3}", Value * 1000.0)); }
            return(string.Format("{0:F4}", Value * 39.37007874015748));
        }

        public virtual void Set()
        {
            int Index = -1;
            if (ToolDB != null && ToolDB.DB != null && ToolDB.Compare(TP, out Index) == 3)
            {
                cbToolName.SelectedIndex = Index;
            }
            else
            {
                cbToolName.SelectedIndex = -1;
                cbToolName.Text = TP.Name;
            }
            tbToolDiameter.Text = Length(TP.CutDiameter, cbUnitsToolDiameter);
            tbToolFlutes.Text = TP.Flutes.ToString();
            tbSpindleSpeed.Text = CP.SpindleSpeed.ToString();
            if (cbUnitsFeedPerTooth.SelectedIndex == 1) { tbFeedPerTooth.Text = string.Format("{0:F3}", CP.ChipLoad * 1000.0); }
            else { tbFeedPerTooth.Text = string.Format("{0:F5}", CP.ChipLoad * 39.37007874015748); }
            tbWidth.Text = Length(CP.WidthOfCut, cbUnitsWidth);
            double Start, End;
            CP.GetCutAngles(TP.CutDiameter, out Start, out End);
            lbAngles.Text = string.Format("Angles {0:F1} to {1:F1} deg", Start, End);
        }

        public virtual void Get()
        {
            if (cbToolName.SelectedIndex < 0)
            {
                TP.Name = cbToolName.Text;
            }
            int Flutes = TP.Flutes;
            UserInput.TextBox(ref Flutes, tbToolFlutes, 100, 1);
            if (Flutes != TP.Flutes)
            {
                TP.SetFlutes(Flutes);
            }
            UserInput.TextBox(ref TP.CutDiameter, tbToolDiameter, 10000.0, 0.001, cbUnitsToolDiameter, 0.0254, 0.001);
            UserInput.TextBox(ref CP.SpindleSpeed, tbSpindleSpeed, 100000, 0);
            UserInput.TextBox(ref CP.ChipLoad, tbFeedPerTooth, 10000.0, 1e-10, cbUnitsFeedPerTooth, 0.0254, 0.001);
            UserInput.TextBox(ref CP.WidthOfCut, tbWidth, 100000.0, 0.0, cbUnitsWidth, 0.0254, 0.001);
        }

        private void cbToolName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A database tool replaces the page's tool; the cutting parameters stay.
            Get();
            TP.Copy(ToolDB.DB[cbToolName.SelectedIndex]);
            Set();
        }

        protected void tb_Leave(object sender, EventArgs e) { Get(); Set(); }

        /// <summary>
        /// Only Set runs, so the stored value is shown again in the new unit.
        /// </summary>
        protected void cbUnits_SelectionChangeCommitted(object sender, EventArgs e) { Set(); }
    }
}
