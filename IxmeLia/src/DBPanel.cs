using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// A double-buffered panel: its Paint handler draws into an off-screen buffer, so a panel
	/// that is repainted on every scroll (the Harmonizer's history) does not flicker.
	/// </summary>
	public class DBPanel : Panel
	{
		public DBPanel()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			this.UpdateStyles();
		}
	}
}
