/*
 * Shows a message in a dialog without a control box and closes it once its timer has counted past
 * the given time.
 */
namespace IxmeLia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DlgMessageBoxTimeout : Form
    {
        /// <summary>
        /// Counter grows by 0.1 per tick, so at the WinForms timer's default 100 ms interval both
        /// values are roughly seconds.
        /// </summary>
        private double Timeout;
        private double Counter;
        private IContainer components;
        private Label lbMessage;
        private Timer timer1;

        public DlgMessageBoxTimeout(string Message, string Title, double Time)
        {
            this.InitializeComponent();
            this.Text = Title;
            this.lbMessage.Text = Message;
            this.Timeout = Time;
            this.Counter = 0.0;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Counter += 0.1;
            // The test is strict, so a Time of 2 closes after about 20 ticks.
            if (this.Counter > this.Timeout)
            {
                this.Close();
            }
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
        /// The timer is enabled here, so counting begins as soon as the form is built.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lbMessage = new Label();
            this.timer1 = new Timer(this.components);
            base.SuspendLayout();
            this.lbMessage.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbMessage.Location = new Point(14, 11);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new Size(0x215, 130);
            this.lbMessage.TabIndex = 0;
            this.lbMessage.Text = "label1";
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x22f, 0x99);
            base.ControlBox = false;
            base.Controls.Add(this.lbMessage);
            this.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Margin = new Padding(3, 4, 3, 4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DlgMessageBoxTimeout";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DlgMessageBoxTimeout";
            base.ResumeLayout(false);
        }
    }
}
