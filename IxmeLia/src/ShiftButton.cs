using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Key label that draws the two words of its text as a black and a red
	/// legend; the red one is drawn large while shifted.
	/// </summary>
	public class ShiftButton : System.Windows.Forms.Label
	{
		public bool Shifted;

		private System.ComponentModel.Container components = null;

		#region Window Designer Generated Code

		public ShiftButton()
		{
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = "ShiftButton";
			this.Size = new System.Drawing.Size(72, 48);
		}
		#endregion
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Image 1 is shown while the mouse is pressed and image 0 after release.
			ImageIndex = 1;
			base.OnMouseDown (e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			ImageIndex = 0;
			base.OnMouseUp (e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			int Wide;
			int Split;
			string Str;

			Font F1 = new Font("Microsoft Sans Serif", 14.25F);
			Font F2 = new Font("Microsoft Sans Serif", 9F);
			StringFormat SF = new StringFormat();
			SF.Alignment = StringAlignment.Center;
			SF.LineAlignment = StringAlignment.Center;

			// The legends are centred across this width.
			Wide = e.ClipRectangle.Width;

			// Text must contain a space, or IndexOf returns -1 and Substring throws. The black
			// legend is the text before the first space.
			Split = Text.IndexOf(" ");
			Str = Text.Substring(0, Split);

			if (Shifted)
				e.Graphics.DrawString(Str, F2, Brushes.Black, new Rectangle(0, 22, Wide, 20), SF);
			else
				e.Graphics.DrawString(Str, F1, Brushes.Black, new Rectangle(0, 16, Wide, 28), SF);

			// The red legend is the remainder, including the leading space.
			Str = Text.Substring(Split, Text.Length-Split);

			if (Shifted)
				e.Graphics.DrawString(Str, F1, Brushes.Red, new Rectangle(0, 0, Wide, 36), SF);
			else
				e.Graphics.DrawString(Str, F2, Brushes.Red, new Rectangle(0, 0, Wide, 28), SF);

			// The fonts and format are created on every paint, so they are disposed here each
			// time.
			SF.Dispose();
			F1.Dispose();
			F2.Dispose();
		}
	}
}
