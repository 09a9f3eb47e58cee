using System;

namespace IxmeLia
{
    /// <summary>
    /// Cut Data page of plunge milling: besides the common settings the stepover between plunges
    /// and the cutter's start and end angles.
    /// </summary>
    public partial class DlgPlungeCutData : DlgCutDataPage
    {
        public DlgPlungeCutData()
        {
            InitializeComponent();
        }

        protected override void Initialize()
        {
            cbUnitsStepover.SelectedIndex = (MetricUnits == 0) ? 0 : 1;
            base.Initialize();
        }

        public override void Set()
        {
            base.Set();
            tbStepover.Text = Length(CP.PlungeStepover, cbUnitsStepover);
            tbStartAngle.Text = string.Format("{0:F1}", CP.PlungeStartAngle);
            tbEndAngle.Text = string.Format("{0:F1}", CP.PlungeEndAngle);
        }

        /// <summary>
        /// A start angle that is not below the end angle is refused: both keep their old values.
        /// </summary>
        public override void Get()
        {
            base.Get();
            UserInput.TextBox(ref CP.PlungeStepover, tbStepover, 100000.0, 0.0, cbUnitsStepover, 0.0254, 0.001);
            double Start = CP.PlungeStartAngle, End = CP.PlungeEndAngle;
            UserInput.TextBox(ref Start, tbStartAngle, 180.0, -180.0);
            UserInput.TextBox(ref End, tbEndAngle, 180.0, -180.0);
            if (Start < End)
            {
                CP.PlungeStartAngle = Start;
                CP.PlungeEndAngle = End;
            }
            else
            {
                tbStartAngle.BackColor = tbEndAngle.BackColor = System.Drawing.Color.Pink;
            }
        }
    }
}
