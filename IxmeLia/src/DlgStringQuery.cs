/*
 * Builds a fixed-size prompt window in code: a question label above a text box, with OK and Cancel
 * at the lower right. The public label and text box let a caller set the question and read the
 * answer.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Asks one question (lbQuestion) and hands back the typed answer (tbAnswer); OK or Cancel.
	/// </summary>
	public class DlgStringQuery : Form
	{
		public Label lbQuestion;
		public TextBox tbAnswer;
		private Button bnOK;
		private Button bnCancel;

		public DlgStringQuery()
		{
			lbQuestion = new Label();
			tbAnswer = new TextBox();
			bnOK = new Button();
			bnCancel = new Button();
			SuspendLayout();
			lbQuestion.Location = new Point(12, 12);
			lbQuestion.Size = new Size(400, 20);
			tbAnswer.Location = new Point(12, 38);
			tbAnswer.Size = new Size(400, 20);
			bnOK.Location = new Point(256, 70);
			bnOK.Text = "OK";
			// Giving each button a DialogResult makes a click close a modally shown form with that
			// result, so no click handlers are needed. AcceptButton and CancelButton tie Enter and
			// Esc to the same buttons.
			bnOK.DialogResult = DialogResult.OK;
			bnCancel.Location = new Point(337, 70);
			bnCancel.Text = "Cancel";
			bnCancel.DialogResult = DialogResult.Cancel;
			ClientSize = new Size(424, 105);
			Controls.AddRange(new Control[] { lbQuestion, tbAnswer, bnOK, bnCancel });
			AcceptButton = bnOK;
			CancelButton = bnCancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
		}
	}
}
