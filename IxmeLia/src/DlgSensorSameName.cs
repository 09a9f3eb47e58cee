using System;

namespace IxmeLia
{
	/// <summary>
	/// Asks the user how to handle a sensor whose name is already in the database: the tool
	/// dialog with the words changed. Result: 1 Add, 2 Rename, 3 Switch, -1 Cancel.
	/// </summary>
	public class DlgSensorSameName : DlgToolSameName
	{
		public DlgSensorSameName()
		{
			this.Name = "DlgSensorSameName";
			this.Text = "Warning:  An identical sensor already exists in the database.";
			label1.Text = "Add this sensor to the database anyway.";
			// Runs after the tool dialog's own Load handler, so these texts win.
			this.Load += new System.EventHandler(this.DlgSensorSameName_Load);
		}

		private void DlgSensorSameName_Load(object sender, System.EventArgs e)
		{
			label2.Text = "Switch to the sensor in the database ("+OldName+").";
			label3.Text = "Rename the sensor in the database to ("+NewName+").";
		}
	}
}
