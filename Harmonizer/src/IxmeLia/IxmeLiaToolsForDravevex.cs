/*
 * Edits a ToolParams in a DlgParamsEdit form. The diameter is shown multiplied by the base's
 * LengthFactor with LengthUnit appended, and ReadControls reverses that conversion before it
 * validates and stores the values.
 */
using System;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// The cut's tool: name, cutting diameter and number of cutting edges.
	/// </summary>
	public class IxmeLiaToolsForDravevex : DlgParamsEdit
	{
		public ToolParams Tool;
		public ToolDatabase XmlToolDB;
		private TextBox tbName, tbDiameter, tbFlutes;

		public IxmeLiaToolsForDravevex()
		{
			this.Text = "Tool";
			tbName = AddField("Tool Name");
			tbDiameter = AddField("Cutting Diameter");
			tbFlutes = AddField("Cutting Edges");
		}

		protected override void WriteToControls()
		{
			tbName.Text = Tool.Name;
			// The diameter is shown in display units to four decimals, followed by the unit text
			// that ReadControls strips again.
			tbDiameter.Text = (Tool.CutDiameter * LengthFactor).ToString("F4") + " " + LengthUnit;
			tbFlutes.Text = Tool.Flutes.ToString();
		}

		protected override bool ReadControls()
		{
			// Dividing by LengthFactor returns the typed display value to the stored unit, the
			// inverse of WriteToControls.
			double D = Convert.ToDouble(tbDiameter.Text.Replace(LengthUnit, "").Trim()) / LengthFactor;
			int F = Convert.ToInt32(tbFlutes.Text.Trim());
			if (D <= 0 || F <= 0) return false;
			Tool.Name = tbName.Text;
			Tool.CutDiameter = D;
			// The edge count is set through SetFlutes rather than assigned directly.
			Tool.SetFlutes(F);
			return true;
		}
	}
}
