/*
 * Edits a MaterialParams in a DlgParamsEdit form. It shows Ks in millions and the surface speed
 * with an " m/s" suffix, and ReadControls undoes both before it validates and stores the values.
 */
using System;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// The cut's workpiece material: name, group, specific cutting force and surface speed.
	/// </summary>
	public class IxmeLiaMaterialsForDravevex : DlgParamsEdit
	{
		public MaterialParams Material;
		public MaterialDatabase XmlMaterialDB;
		private TextBox tbName, tbGroup, tbKs, tbSurfaceSpeed;

		public IxmeLiaMaterialsForDravevex()
		{
			this.Text = "Material";
			tbName = AddField("Material Name");
			tbGroup = AddField("Material Group");
			tbKs = AddField("Cutting Force Ks (x 1e6)");
			tbSurfaceSpeed = AddField("Surface Speed");
		}

		protected override void WriteToControls()
		{
			tbName.Text = Material.Name;
			tbGroup.Text = Material.Group;
			// Ks is displayed divided by one million, so a stored 2,000,000 shows as 2.
			tbKs.Text = (Material.Ks / 1000000.0).ToString();
			tbSurfaceSpeed.Text = Material.SurfaceSpeed.ToString() + " m/s";
		}

		protected override bool ReadControls()
		{
			double Ks = Convert.ToDouble(tbKs.Text.Trim()) * 1000000.0;
			// The " m/s" suffix added by WriteToControls is stripped so the number parses; a value
			// typed without it also works.
			double V = Convert.ToDouble(tbSurfaceSpeed.Text.Replace("m/s", "").Trim());
			// Ks must be positive and the speed must not be negative; on rejection none of
			// Material's fields are assigned.
			if (Ks <= 0 || V < 0) return false;
			Material.Name = tbName.Text;
			Material.Group = tbGroup.Text;
			Material.Ks = Ks;
			Material.SurfaceSpeed = V;
			return true;
		}
	}
}
