using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace IxmeLia.Tests
{
	public class DravevexStartTests
	{
		/// <summary>
		/// DRAVEVEX starts as on a new machine: the start screen and the first-run request for a
		/// setup file are answered by closing them, the main window has its menus and plot, and the
		/// licence gate refuses (the hardware lock stand-in has no key).
		/// </summary>
		[Fact]
		public void StartsWithMenusAndPlotAndTheLockRefuses()
		{
			Timer Answer = new Timer();
			Answer.Interval = 200;
			Answer.Tick += delegate
			{
				List<Form> Open = new List<Form>();
				foreach (Form f in Application.OpenForms) if (!(f is DRAVEVEX) && !f.InvokeRequired) Open.Add(f);
				foreach (Form f in Open) f.Close();
			};
			Answer.Start();
			DRAVEVEX d = new DRAVEVEX(new string[0]);
			Answer.Stop();

			List<string> Menus = new List<string>();
			foreach (ToolStripItem i in d.MainMenuStrip.Items) Menus.Add(i.Text);
			Assert.Contains("&File", Menus);
			Assert.Contains("&Plot", Menus);
			Assert.NotNull(d.MaxPlot1.S[0].YData);
			Assert.NotEqual(0, d.CheckCopyProtection(false));
			d.Dispose();
		}
	}
}
