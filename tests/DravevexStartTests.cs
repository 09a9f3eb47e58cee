using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IxmeLia.Tests
{
	public class DravevexStartTests
	{
		/// <summary>
		/// Answers every dialog that opens beside the main window: On sees it, then it is closed.
		/// </summary>
		static Timer AnswerDialogs(System.Action<Form> On)
		{
			Timer Answer = new Timer();
			Answer.Interval = 200;
			Answer.Tick += delegate
			{
				List<Form> Open = new List<Form>();
				foreach (Form f in Application.OpenForms) if (!(f is DRAVEVEX) && !f.InvokeRequired) Open.Add(f);
				foreach (Form f in Open)
				{
					On(f);
					if (f.Visible) f.Close();
				}
			};
			Answer.Start();
			return Answer;
		}

		/// <summary>
		/// DRAVEVEX starts as on a new machine: the start screen and the first-run request for a
		/// setup file are answered by closing them, the main window has its menus and plot, and the
		/// licence gate refuses (the hardware lock stand-in has no key).
		/// </summary>
		[Fact]
		public void StartsWithMenusAndPlotAndTheLockRefuses()
		{
			Timer Answer = AnswerDialogs(delegate { });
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

		/// <summary>
		/// The start screen connects the device of the preferences: the simulated DT9837 (number 0)
		/// shows its serial number and the main window then initializes it by itself; a number
		/// with no device offers Shut Down, which ends the program before its window opens.
		/// </summary>
		[Fact]
		public void StartScreenConnectsTheDeviceOfThePreferences()
		{
			string PrefsFile = DravevexPreferenceParams.PrefsFileName();
			byte[] Kept = System.IO.File.Exists(PrefsFile) ? System.IO.File.ReadAllBytes(PrefsFile) : null;
			string Number = "0";
			List<string> Seen = new List<string>();
			Timer Answer = AnswerDialogs(delegate (Form f)
			{
				foreach (Control c in f.Controls) Seen.Add(c.Text);
				if (f is DlgSplash && Number == "7")
					foreach (Control c in f.Controls) if (c.Text == "Shut Down") ((Button)c).PerformClick();
			});
			DravevexPreferenceParams Prefs = new DravevexPreferenceParams();
			Prefs.FileRead(1);
			Prefs.DaqType = 5;
			try
			{
				Prefs.DaqName = Number;
				Prefs.FileWrite(0);
				DRAVEVEX d = new DRAVEVEX(new string[0]);
				// the initialization button says so while the device is initialized
				d.MaxPlot1.bnMain2.TextChanged += delegate { Seen.Add(d.MaxPlot1.bnMain2.Text); };
				d.Show();
				for (int i = 0; i < 100 && !Seen.Contains("1. &Initialize"); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(100); }
				Assert.Contains(Seen, t => t.StartsWith("Data acquisition serial number: "));
				Assert.Contains("Please wait...", Seen);
				d.Dispose();

				// the program's start returns: the start screen's Shut Down ended it
				Prefs.DaqName = Number = "7";
				Prefs.FileWrite(0);
				typeof(DRAVEVEX).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
				Assert.Contains("The data acquisition hardware was not found.", Seen);
			}
			finally
			{
				Answer.Stop();
				if (Kept != null) System.IO.File.WriteAllBytes(PrefsFile, Kept);
				else System.IO.File.Delete(PrefsFile);
			}
		}
	}
}
