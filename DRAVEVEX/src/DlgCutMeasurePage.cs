using System;

namespace IxmeLia
{
    /// <summary>
    /// Measurement page of the modules whose measured directions follow the cut (boring, turning,
    /// plunge milling, blades): besides the channels it edits the cut direction, CP.CutDirection,
    /// and names the tool TP.
    /// </summary>
    public partial class DlgCutMeasurePage : DlgMeasurePage
    {
        public CutParams CP = new CutParams();
        public ToolParams TP = new ToolParams();

        public DlgCutMeasurePage()
        {
            InitializeComponent();
        }

        public override void Set()
        {
            base.Set();
            lbTool.Text = "Tool: " + TP.Name;
            tbDirection.Text = string.Format("{0:F1}", CP.CutDirection);
        }

        public override void Get()
        {
            base.Get();
            UserInput.TextBox(ref CP.CutDirection, tbDirection, 360.0, -360.0);
        }

        private void tbDirection_Leave(object sender, EventArgs e) { Get(); Set(); }
    }
}
