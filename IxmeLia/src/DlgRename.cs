/*
 * Asks for a replacement name when an item about to be added clashes with one already stored.
 * DlgRename builds its controls in code and fills the prompt and text box from OldName on Load. On
 * OK it trims the entry and accepts it only if it is non-empty, differs from OldName and passes
 * NameInUse. The subclasses fix the item word and override NameInUse to scan their database's DB
 * array. The caller sets OldName and the database field before ShowDialog, then reads
 * textBox2.Text after DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Asks for a new name when an item of the same name but other values is about to be added
	/// to a database. The caller sets OldName and the database, and on OK reads the new name
	/// from textBox2. OK is refused while the name is empty or already in the database.
	/// </summary>
	public class DlgRename : System.Windows.Forms.Form
	{
		/// <summary>
		/// Read only in Load and on OK, so it must be set before the dialog is shown.
		/// </summary>
		public string OldName = "";
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button bnOK;
		private System.Windows.Forms.Button bnCancel;
		private string ItemName;

		/// <summary>
		/// Item is the singular noun used in the title, the prompt and the refusal box; for
		/// example, "tool" gives the title "Rename the tool".
		/// </summary>
		public DlgRename(string Item)
		{
			ItemName = Item;
			this.label1 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.bnOK = new System.Windows.Forms.Button();
			this.bnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Size = new System.Drawing.Size(416, 24);
			this.textBox2.Location = new System.Drawing.Point(16, 48);
			this.textBox2.Size = new System.Drawing.Size(416, 20);
			this.bnOK.Location = new System.Drawing.Point(248, 88);
			this.bnOK.Size = new System.Drawing.Size(88, 24);
			this.bnOK.Text = "OK";
			// OK has no DialogResult of its own, so both its click and the Enter key
			// (AcceptButton) go through bnOK_Click and its checks, while Cancel closes directly
			// with DialogResult.Cancel.
			this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Location = new System.Drawing.Point(344, 88);
			this.bnCancel.Size = new System.Drawing.Size(88, 24);
			this.bnCancel.Text = "Cancel";
			this.AcceptButton = this.bnOK;
			this.CancelButton = this.bnCancel;
			this.ClientSize = new System.Drawing.Size(448, 128);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.bnOK);
			this.Controls.Add(this.bnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Rename the " + Item;
			this.Load += new System.EventHandler(this.DlgRename_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Filled here rather than in the constructor because OldName can only be set after
		/// construction.
		/// </summary>
		private void DlgRename_Load(object sender, System.EventArgs e)
		{
			label1.Text = "A " + ItemName + " named (" + OldName + ") is already in the database. New name:";
			textBox2.Text = OldName;
		}

		// True when the database already holds an item of this name.
		protected virtual bool NameInUse(string Name)
		{
			// With no database to consult, the base dialog refuses only empty or unchanged names.
			return false;
		}

		private void bnOK_Click(object sender, System.EventArgs e)
		{
			string Name = textBox2.Text.Trim();
			// Comparisons are exact and case-sensitive, so "Drill" and "drill" count as different
			// names.
			if (Name.Length == 0 || Name == OldName || NameInUse(Name))
			{
				MessageBox.Show("Please enter a name that is not in the database yet.", "Rename the " + ItemName, MessageBoxButtons.OK);
				return;
			}
			// Writes the trimmed text back, so the caller reads "T1" rather than " T1 " from
			// textBox2.
			textBox2.Text = Name;
			DialogResult = DialogResult.OK;
			Close();
		}
	}

	public class DlgToolRename : DlgRename
	{
		/// <summary>
		/// Set by the caller; while it or its DB array is null, NameInUse reports no clash.
		/// </summary>
		public ToolDatabase ToolDB;
		public DlgToolRename() : base("tool") {}
		/// <summary>
		/// Linear scan of every entry's Name that stops at the first match.
		/// </summary>
		protected override bool NameInUse(string Name)
		{
			if (ToolDB != null && ToolDB.DB != null)
				for (int i = 0; i < ToolDB.DB.Length; i++)
					if (ToolDB.DB[i].Name == Name)
						return true;
			return false;
		}
	}

	public class DlgHolderRename : DlgRename
	{
		public HolderDatabase HolderDB;
		public DlgHolderRename() : base("holder") {}
		protected override bool NameInUse(string Name)
		{
			if (HolderDB != null && HolderDB.DB != null)
				for (int i = 0; i < HolderDB.DB.Length; i++)
					if (HolderDB.DB[i].Name == Name)
						return true;
			return false;
		}
	}

	public class DlgMachineRename : DlgRename
	{
		public MachineDatabase MachineDB;
		public DlgMachineRename() : base("machine") {}
		/// <summary>
		/// Machines are matched on Model, so the entered text is checked against each machine's
		/// model.
		/// </summary>
		protected override bool NameInUse(string Name)
		{
			if (MachineDB != null && MachineDB.DB != null)
				for (int i = 0; i < MachineDB.DB.Length; i++)
					if (MachineDB.DB[i].Model == Name)
						return true;
			return false;
		}
	}

	// Materials are offered by their long name (name : tool material); either form counts.
	public class DlgMaterialRename : DlgRename
	{
		public MaterialDatabase MaterialDB;
		public DlgMaterialRename() : base("material") {}
		protected override bool NameInUse(string Name)
		{
			if (MaterialDB != null && MaterialDB.DB != null)
				for (int i = 0; i < MaterialDB.DB.Length; i++)
					if (MaterialDB.DB[i].Name == Name || MaterialDB.DB[i].LongName() == Name)
						return true;
			return false;
		}
	}
}
