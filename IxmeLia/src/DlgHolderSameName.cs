using System;

namespace IxmeLia
{
	/// <summary>
	/// Asks the user how to handle a holder whose name is already in the database: the tool
	/// dialog with the words changed. Result: 1 Add, 2 Rename, 3 Switch, -1 Cancel.
	/// </summary>
	public class DlgHolderSameName : DlgToolSameName
	{
		public DlgHolderSameName()
		{
			this.Name = "DlgHolderSameName";
			this.Text = "Warning:  An identical holder already exists in the database.";
			label1.Text = "Add this holder to the database anyway.";
			// Runs after the tool dialog's own Load handler, so these texts win.
			this.Load += new System.EventHandler(this.DlgHolderSameName_Load);
		}

		private void DlgHolderSameName_Load(object sender, System.EventArgs e)
		{
			label2.Text = "Switch to the holder in the database ("+OldName+").";
			label3.Text = "Rename the holder in the database to ("+NewName+").";
		}
	}
}
