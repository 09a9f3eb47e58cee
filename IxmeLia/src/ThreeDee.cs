/*
 * Hosts a ThreeDeePB that fills the control, with one scroll bar under it and one beside it. A
 * change to either bar copies both bar values into pb and asks pb to repaint.
 */
using System;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// The 3D preview of the cut-data pages: a ThreeDeePB (pb) that the page draws on through
    /// pb.Draw3D, with a horizontal scroll bar that turns the view about the vertical axis
    /// (pb.Horiz, -180 to 180 degrees) and a vertical one that tilts it (pb.Vert, -90 to 90).
    /// </summary>
    public class ThreeDee : UserControl
    {
        public ThreeDeePB pb;
        private HScrollBar hScrollBar1;
        private VScrollBar vScrollBar1;

        public ThreeDee()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pb = new ThreeDeePB();
            this.hScrollBar1 = new HScrollBar();
            this.vScrollBar1 = new VScrollBar();
            this.SuspendLayout();
            // 
            // pb
            // 
            this.pb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pb.Location = new System.Drawing.Point(0, 0);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(184, 184);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.hScrollBar1.LargeChange = 10;
            this.hScrollBar1.Location = new System.Drawing.Point(0, 184);
            this.hScrollBar1.Maximum = 189;
            this.hScrollBar1.Minimum = -180;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(184, 16);
            this.hScrollBar1.ValueChanged += new EventHandler(this.ScrollBar_ValueChanged);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.vScrollBar1.LargeChange = 10;
            this.vScrollBar1.Location = new System.Drawing.Point(184, 0);
            this.vScrollBar1.Maximum = 99;
            this.vScrollBar1.Minimum = -90;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(16, 184);
            this.vScrollBar1.ValueChanged += new EventHandler(this.ScrollBar_ValueChanged);
            // 
            // ThreeDee
            // 
            this.Controls.Add(this.pb);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.vScrollBar1);
            this.Name = "ThreeDee";
            this.Size = new System.Drawing.Size(200, 200);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Both bars use this handler, and both values are copied on every change. A user can move
        /// a bar only as far as Maximum - LargeChange + 1, so 189 and 99 with a LargeChange of 10
        /// give 180 and 90.
        /// </summary>
        private void ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            pb.Horiz = hScrollBar1.Value;
            pb.Vert = vScrollBar1.Value;
            pb.Invalidate();
        }
    }
}
