/*
 * Dialog for viewing, editing and looking up the first holder connection stiffness pair,
 * ReceptanceKTF[0] and ReceptanceCTF[0] in SP, and for asking DravevexParent to redraw comparison
 * plots with those values. Set copies the stored values into the text boxes, and Get parses the
 * boxes back into SP. The caller must assign DravevexParent, SP, Holder, Tool and Adapters before
 * showing the form, because Shown calls Set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	public class DlgRcsaConnectionStiffness : Form
	{
        public DRAVEVEX DravevexParent;
        public StabilityParams SP;
        public HolderParams Holder;
        public ToolParams Tool;
        public HolderParams[] Adapters;
        private IContainer components;
        private Button bnCalcRC0;
        private TextBox tbCTF0;
        private TextBox tbKTF0;
        private Label lbCTF;
        private Label lbKTF;
        private Button bnUpdateRCSA;
        private Button bnUpdateRCSAY;
        private Button bnRigidToWallX;
        private Button bnRigidToWallY;

		public DlgRcsaConnectionStiffness()
		{
			InitializeComponent();
		}

        public void Set()
        {
            tbKTF0.Text = SP.ReceptanceKTF[0].ToString();
            tbCTF0.Text = SP.ReceptanceCTF[0].ToString();
        }

        public void Get()
        {
            // Only index 0 of each array is read or written by this dialog.
            UserInput.TextBox(ref SP.ReceptanceKTF[0], tbKTF0, 1.0e50, -1.0e50);
            UserInput.TextBox(ref SP.ReceptanceCTF[0], tbCTF0, 1.0e50, -1.0e50);
        }

        private void bnCalcRC0_Click(object sender, EventArgs e)
        {
            // i is fixed at 0, so the length runs from the holder and the holder branch below is
            // taken.
            int i = 0;
            int j;
            double length = Tool.Stickout;
            ConnectionDatabase cd = new ConnectionDatabase();
            cd.Load();
            // Reads Adapters[0] to Adapters[3], adding the gage length of each slot whose
            // HolderNumber is non-empty. Example: stickout 50 with filled slots 0 and 2 of gage 20
            // and 30 gives length 100.
            for (j = i + 1; j < 5; ++j)
            {
                if (Adapters[j-1].HolderNumber.Length > 0)
                {
                    length += Adapters[j-1].GageLength;
                }
            }
            if (i == 0)
            {
                cd.FindBestMatch(Holder.ToolStyle, Holder.ColletType, Holder.Manufacturer, Holder.CCWS, Holder.ConnectionDiameter, length, out SP.ReceptanceKTF[i], out SP.ReceptanceCTF[i]);
            }
            else
            {
                cd.FindBestMatch(Adapters[i-1].ToolStyle, Adapters[i-1].ColletType, Adapters[i-1].Manufacturer, Adapters[i-1].CCWS, Adapters[i-1].ConnectionDiameter, length, out SP.ReceptanceKTF[i], out SP.ReceptanceCTF[i]);
            }
            // Shows the matched values that were written into SP.
            Set();
        }

        private void bnUpdateRCSA_Click(object sender, EventArgs e)
        {
            // Set before plotting so the parent recomputes. Both buttons share this handler: X
            // passes 62 and Y passes 63.
            DravevexParent.NeedToCalcRC = true;
            if (sender == bnUpdateRCSA)
            {
                DravevexParent.ComparePlot(62);
            }
            if (sender == bnUpdateRCSAY)
            {
                DravevexParent.ComparePlot(63);
            }
        }

        /// <summary>
        /// Both text boxes use this handler; Set after Get redisplays the value as it was stored.
        /// </summary>
        private void tbKTF0_Leave(object sender, EventArgs e)
        {
            Get();
            Set();
        }

        private void DlgRcsaConnectionStiffness_Shown(object sender, EventArgs e)
        {
            Set();
        }

        private void bnRigidToWallX_Click(object sender, EventArgs e)
        {
            DravevexParent.NeedToCalcRC = true;
            // Raised only around the plot call and cleared afterwards, so later plots use the
            // normal setting.
            DravevexParent.RigidToWall = 1;
            if (sender == bnRigidToWallX)
            {
                DravevexParent.ComparePlot(62);
            }
            if (sender == bnRigidToWallY)
            {
                DravevexParent.ComparePlot(63);
            }
            DravevexParent.RigidToWall = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            bnCalcRC0 = new Button();
            tbCTF0 = new TextBox();
            tbKTF0 = new TextBox();
            lbCTF = new Label();
            lbKTF = new Label();
            bnUpdateRCSA = new Button();
            bnUpdateRCSAY = new Button();
            bnRigidToWallX = new Button();
            bnRigidToWallY = new Button();
            SuspendLayout();
            // 
            // bnCalcRC0
            // 
            bnCalcRC0.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bnCalcRC0.Location = new Point(185, 33);
            bnCalcRC0.Name = "bnCalcRC0";
            bnCalcRC0.Size = new Size(51, 23);
            bnCalcRC0.TabIndex = 76;
            bnCalcRC0.TabStop = false;
            bnCalcRC0.Text = "Calc.";
            bnCalcRC0.UseVisualStyleBackColor = true;
            bnCalcRC0.Click += new EventHandler(bnCalcRC0_Click);
            // 
            // tbCTF0
            // 
            tbCTF0.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbCTF0.Location = new Point(99, 34);
            tbCTF0.Name = "tbCTF0";
            tbCTF0.Size = new Size(81, 22);
            tbCTF0.TabIndex = 73;
            tbCTF0.TextAlign = HorizontalAlignment.Right;
            tbCTF0.Leave += new EventHandler(tbKTF0_Leave);
            // 
            // tbKTF0
            // 
            tbKTF0.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbKTF0.Location = new Point(12, 34);
            tbKTF0.Name = "tbKTF0";
            tbKTF0.Size = new Size(81, 22);
            tbKTF0.TabIndex = 72;
            tbKTF0.TextAlign = HorizontalAlignment.Right;
            tbKTF0.Leave += new EventHandler(tbKTF0_Leave);
            // 
            // lbCTF
            // 
            lbCTF.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbCTF.Location = new Point(100, 16);
            lbCTF.Name = "lbCTF";
            lbCTF.Size = new Size(79, 18);
            lbCTF.TabIndex = 75;
            lbCTF.Text = "Holder CTF";
            lbCTF.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbKTF
            // 
            lbKTF.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbKTF.Location = new Point(14, 16);
            lbKTF.Name = "lbKTF";
            lbKTF.Size = new Size(79, 18);
            lbKTF.TabIndex = 74;
            lbKTF.Text = "Holder KTF";
            lbKTF.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bnUpdateRCSA
            // 
            bnUpdateRCSA.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bnUpdateRCSA.Location = new Point(12, 73);
            bnUpdateRCSA.Name = "bnUpdateRCSA";
            bnUpdateRCSA.Size = new Size(224, 34);
            bnUpdateRCSA.TabIndex = 77;
            bnUpdateRCSA.TabStop = false;
            bnUpdateRCSA.Text = "Update RCSA, Compare X";
            bnUpdateRCSA.UseVisualStyleBackColor = true;
            bnUpdateRCSA.Click += new EventHandler(bnUpdateRCSA_Click);
            // 
            // bnUpdateRCSAY
            // 
            bnUpdateRCSAY.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bnUpdateRCSAY.Location = new Point(12, 113);
            bnUpdateRCSAY.Name = "bnUpdateRCSAY";
            bnUpdateRCSAY.Size = new Size(224, 34);
            bnUpdateRCSAY.TabIndex = 78;
            bnUpdateRCSAY.TabStop = false;
            bnUpdateRCSAY.Text = "Update RCSA, Compare Y";
            bnUpdateRCSAY.UseVisualStyleBackColor = true;
            bnUpdateRCSAY.Click += new EventHandler(bnUpdateRCSA_Click);
            // 
            // bnRigidToWallX
            // 
            bnRigidToWallX.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bnRigidToWallX.Location = new Point(242, 73);
            bnRigidToWallX.Name = "bnRigidToWallX";
            bnRigidToWallX.Size = new Size(124, 34);
            bnRigidToWallX.TabIndex = 79;
            bnRigidToWallX.TabStop = false;
            bnRigidToWallX.Text = "Rigid To Wall X";
            bnRigidToWallX.UseVisualStyleBackColor = true;
            bnRigidToWallX.Click += new EventHandler(bnRigidToWallX_Click);
            // 
            // bnRigidToWallY
            // 
            bnRigidToWallY.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bnRigidToWallY.Location = new Point(242, 113);
            bnRigidToWallY.Name = "bnRigidToWallY";
            bnRigidToWallY.Size = new Size(124, 34);
            bnRigidToWallY.TabIndex = 80;
            bnRigidToWallY.TabStop = false;
            bnRigidToWallY.Text = "Rigid To Wall Y";
            bnRigidToWallY.UseVisualStyleBackColor = true;
            bnRigidToWallY.Click += new EventHandler(bnRigidToWallX_Click);
            // 
            // DlgRcsaConnectionStiffness
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(378, 205);
            Controls.Add(bnRigidToWallY);
            Controls.Add(bnRigidToWallX);
            Controls.Add(bnUpdateRCSAY);
            Controls.Add(bnUpdateRCSA);
            Controls.Add(bnCalcRC0);
            Controls.Add(tbCTF0);
            Controls.Add(tbKTF0);
            Controls.Add(lbCTF);
            Controls.Add(lbKTF);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgRcsaConnectionStiffness";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "RCSA Holder Connection Stiffness";
            TopMost = true;
            Shown += new EventHandler(DlgRcsaConnectionStiffness_Shown);
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
