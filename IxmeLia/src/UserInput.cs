using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Reads a number typed into a page's text box. Max and Min are in the stored (SI) units; a
	/// value outside them, or text that is not a number, is refused: the stored value stays as it
	/// was, the box turns pink and -1 is returned. An accepted value gives 0.
	/// </summary>
	public static class UserInput
	{
		public static int TextBox(ref double Value, System.Windows.Forms.TextBox tb, double Max, double Min)
		{
			return(TextBox(ref Value, tb, Max, Min, null, 1.0, 1.0));
		}

		/// <summary>
		/// The typed number is multiplied by Factor0 when the units box shows its first entry
		/// (inches, hp...) or there is no units box, and by Factor1 for any other entry (mm, kW...).
		/// </summary>
		public static int TextBox(ref double Value, System.Windows.Forms.TextBox tb, double Max, double Min,
			ComboBox cbUnits, double Factor0, double Factor1)
		{
			double d;
			try
			{
				d = Convert.ToDouble(tb.Text);
			}
			catch
			{
				return(Refuse(tb));
			}
			d *= (cbUnits != null && cbUnits.SelectedIndex > 0) ? Factor1 : Factor0;
			if (double.IsNaN(d) || d > Max || d < Min)
			{
				return(Refuse(tb));
			}
			Value = d;
			tb.BackColor = SystemColors.Window;
			return(0);
		}

		public static int TextBox(ref int Value, System.Windows.Forms.TextBox tb, int Max, int Min)
		{
			double d = Value;
			if (TextBox(ref d, tb, Max, Min) != 0)
			{
				return(-1);
			}
			Value = (int)Math.Round(d);
			return(0);
		}

		private static int Refuse(System.Windows.Forms.TextBox tb)
		{
			tb.BackColor = Color.Pink;
			return(-1);
		}
	}
}
