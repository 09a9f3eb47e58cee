using System.ComponentModel;
using System.Windows.Forms;

namespace IxmeLia
{
    partial class IxmeLiaMachineUC2
    {
        private IContainer components;
        private Label label1;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        public ComboBox cbMachine;
        public Button bnMachineAdd;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbMachine = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bnMachineAdd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbMachine
            // 
            this.cbMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMachine.FormattingEnabled = true;
            this.cbMachine.Location = new System.Drawing.Point(118, 3);
            this.cbMachine.Name = "cbMachine";
            this.cbMachine.Size = new System.Drawing.Size(398, 24);
            this.cbMachine.TabIndex = 1;
            this.cbMachine.SelectionChangeCommitted += new System.EventHandler(this.cbMachine_SelectionChangeCommitted);
            this.cbMachine.Leave += new System.EventHandler(this.cbMachine_Leave);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 25);
            this.label1.TabIndex = 4;
            this.label1.Text = "Machine Model";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bnMachineAdd
            // 
            this.bnMachineAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnMachineAdd.Location = new System.Drawing.Point(523, 3);
            this.bnMachineAdd.Margin = new System.Windows.Forms.Padding(4);
            this.bnMachineAdd.Name = "bnMachineAdd";
            this.bnMachineAdd.Size = new System.Drawing.Size(87, 24);
            this.bnMachineAdd.TabIndex = 17;
            this.bnMachineAdd.TabStop = false;
            this.bnMachineAdd.Text = "Add to DB";
            this.bnMachineAdd.UseVisualStyleBackColor = true;
            this.bnMachineAdd.Click += new System.EventHandler(this.bnMachineAdd_Click);
            // 
            // IxmeLiaMachineUC2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bnMachineAdd);
            this.Controls.Add(this.cbMachine);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "IxmeLiaMachineUC2";
            this.Size = new System.Drawing.Size(614, 33);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
