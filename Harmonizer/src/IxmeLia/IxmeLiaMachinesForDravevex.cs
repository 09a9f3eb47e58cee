/*
 * Edits a MachineParams in a DlgParamsEdit form: the constructor adds the fields, WriteToControls
 * fills them in, and ReadControls checks them before writing back.
 */
using System;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// The cut's machine: model and spindle speed limits.
	/// </summary>
	public class IxmeLiaMachinesForDravevex : DlgParamsEdit
	{
		public MachineParams Machine;
		public MachineDatabase XmlMachineDB;
		private TextBox tbModel, tbMinSpeed, tbMaxSpeed;

		public IxmeLiaMachinesForDravevex()
		{
			this.Text = "Machine";
			tbModel = AddField("Machine Model");
			tbMinSpeed = AddField("Minimum Speed (rpm)");
			tbMaxSpeed = AddField("Maximum Speed (rpm)");
		}

		protected override void WriteToControls()
		{
			tbModel.Text = Machine.Model;
			tbMinSpeed.Text = Machine.MinSpeed.ToString();
			tbMaxSpeed.Text = Machine.MaxSpeed.ToString();
		}

		protected override bool ReadControls()
		{
			// Convert.ToInt32 throws on non-numeric text before any field of Machine is changed.
			int Min = Convert.ToInt32(tbMinSpeed.Text.Trim());
			int Max = Convert.ToInt32(tbMaxSpeed.Text.Trim());
			// The minimum must be non-negative and the maximum strictly above it; rejected input
			// leaves Machine unchanged.
			if (Min < 0 || Max <= Min) return false;
			Machine.Model = tbModel.Text;
			Machine.MinSpeed = Min;
			Machine.MaxSpeed = Max;
			return true;
		}
	}
}
