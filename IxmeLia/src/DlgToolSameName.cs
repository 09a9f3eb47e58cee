/*
 * Modal choice shown when a tool matches one already stored. The caller fills OldName and NewName,
 * the Load handler writes them into the Switch and Rename captions, and each of Add, Rename and
 * Switch stores its code in Result and closes the form, which the caller reads afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Asks the user how to handle a tool that already exists in the database.
	/// </summary>
	public class DlgToolSameName : System.Windows.Forms.Form
	{
		public string OldName;
		public string NewName;
		/// <summary>
		/// Stays -1 if the user presses Cancel or closes the window; Add sets 1, Rename 2 and
		/// Switch 3.
		/// </summary>
		public int Result = -1;

		public MachineDatabase MachineDB;

		#region Windows Designer Code

		private System.Windows.Forms.Button bnAdd;
		private System.Windows.Forms.Button bnRename;
		private System.Windows.Forms.Button bnSwitch;
		private System.Windows.Forms.Button button1;
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label label2;
		private System.ComponentModel.Container components = null;

		public DlgToolSameName()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.bnAdd = new System.Windows.Forms.Button();
			this.bnRename = new System.Windows.Forms.Button();
			this.bnSwitch = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// bnAdd
			// 
			this.bnAdd.Location = new System.Drawing.Point(16, 24);
			this.bnAdd.Name = "bnAdd";
			this.bnAdd.Size = new System.Drawing.Size(88, 24);
			this.bnAdd.TabIndex = 0;
			this.bnAdd.Text = "Add";
			this.bnAdd.Click += new System.EventHandler(this.bnAdd_Click);
			// 
			// bnRename
			// 
			this.bnRename.Location = new System.Drawing.Point(16, 88);
			this.bnRename.Name = "bnRename";
			this.bnRename.Size = new System.Drawing.Size(88, 24);
			this.bnRename.TabIndex = 2;
			this.bnRename.Text = "Rename";
			this.bnRename.Click += new System.EventHandler(this.bnRename_Click);
			// 
			// bnSwitch
			// 
			this.bnSwitch.Location = new System.Drawing.Point(16, 56);
			this.bnSwitch.Name = "bnSwitch";
			this.bnSwitch.Size = new System.Drawing.Size(88, 24);
			this.bnSwitch.TabIndex = 1;
			this.bnSwitch.Text = "Switch";
			this.bnSwitch.Click += new System.EventHandler(this.bnSwitch_Click);
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(232, 128);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(88, 24);
			this.button1.TabIndex = 3;
			this.button1.Text = "Cancel";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(112, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(416, 24);
			this.label1.TabIndex = 4;
			this.label1.Text = "Add this tool to the database anyway.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(112, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(416, 24);
			this.label3.TabIndex = 5;
			this.label3.Text = "Rename the tool in the database as ()";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(112, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(416, 24);
			this.label2.TabIndex = 6;
			this.label2.Text = "Switch to the tool from the database ()";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DlgToolSameName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(552, 166);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.bnSwitch);
			this.Controls.Add(this.bnRename);
			this.Controls.Add(this.bnAdd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgToolSameName";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Warning:  An identical tool already exists in the database.";
			this.Load += new System.EventHandler(this.DlgSameName_Load);
			this.ResumeLayout(false);

		}
		#endregion

		
		private void DlgSameName_Load(object sender, System.EventArgs e)
		{
			// Set once at Load, so changing OldName or NewName while the dialog is open leaves the
			// captions as they were.
			label2.Text = "Switch to the tool in the database ("+OldName+").";
			label3.Text = "Rename the tool in the database to ("+NewName+").";
		}

		private void bnAdd_Click(object sender, System.EventArgs e)
		{
			Result = 1;
			Close();
		}

		private void bnRename_Click(object sender, System.EventArgs e)
		{
			Result = 2;
			Close();	
		}

		private void bnSwitch_Click(object sender, System.EventArgs e)
		{
			Result = 3;
			Close();
		}
	}
}
