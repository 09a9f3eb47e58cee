extern alias HarmonizerExe;
using System;
using System.IO;
using System.Reflection;
using IxmeLia;
using Xunit;

public class HarmonizerTests
{
    const int Rate = 44100;

    // A 10000 rpm, 4-flute cut: tooth passing at 666.7 Hz, a 16384-point spectrum.
    static Harmonizer Cut(double ChatterAmplitude, double Threshold)
    {
        Harmonizer h = new Harmonizer();
        h.MP[0].SpindleSpeed = 10000;
        h.MP[0].TunedSpeed = 10000;
        h.MP[0].MinSpeed = 1000;
        h.MP[0].MaxSpeed = 20000;
        h.Tool[0].SetFlutes(4);
        h.CP[0].FFTSize = 14;
        h.CP[0].ThresholdValues = new double[] { Threshold };
        Random r = new Random(7);
        h.SP[0].SoundFreq = Rate;
        h.SP[0].RecordingComplete = 1;
        h.SP[0].SoundDataA = new short[Rate];
        for (int i = 0; i < Rate; i++)
            h.SP[0].SoundDataA[i] = (short)(3000 * Math.Sin(2 * Math.PI * 10000 * 4 / 60.0 * i / Rate)
                + ChatterAmplitude * Math.Sin(2 * Math.PI * 2345 * i / Rate) + 2000 * (r.NextDouble() - 0.5));
        return h;
    }

    static object Call(object h, string Method, params object[] Args)
    {
        return h.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(h, Args);
    }

    static T Field<T>(object h, string Name)
    {
        return (T)h.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(h);
    }

    [Fact]
    public void ChatterOverTheThresholdAlarmsAndGivesALobeSpeed()
    {
        Harmonizer h = Cut(8000, 1000);
        Assert.Equal(1, h.CalculateAllAlarms());
        double f = h.CP[0].ChatterFreq[0];
        Assert.InRange(f, 2345 - 6, 2345 + 6);
        // The nearest allowed speed puts the 4th tooth-passing harmonic on the chatter.
        Assert.Equal(60 * f / (4 * 4), h.CP[0].HarmonizerSpeed, 0);
        int Flag;
        Assert.Equal("CHATTER", h.HistoryValue(0, 28, out Flag));
        Assert.Equal(1, Flag);

        // The tooth-passing tone, over the threshold too, is filtered out: without chatter the cut is stable.
        h = Cut(0, 1000);
        Assert.Equal(0, h.CalculateAllAlarms());
        Assert.Equal(0, h.CP[0].HarmonizerSpeed);
    }

    [Fact]
    public void ThresholdEstimatedOnAStableCutCatchesChatter()
    {
        Harmonizer h = Cut(0, 1e12);
        h.CP[0].EstimationFactor = 20;
        h.CalculateAllAlarms();
        h.EstimateChatterThreshold();
        double t = h.CP[0].ThresholdValues[0];
        Assert.True(t > 0 && t < 1e12);
        Assert.Equal(0, h.CalculateAllAlarms());

        Harmonizer c = Cut(8000, t);
        Assert.Equal(1, c.CalculateAllAlarms());
    }

    [Fact]
    public void OpenReadsTheRunsBackAndRecomputesTheAlarms()
    {
        string f = Path.Combine(Path.GetTempPath(), "HarmonizerOpenTest.hr4");
        Harmonizer h = Cut(8000, 1000);
        h.FileSaveDefaultSettings(f, 1);

        Harmonizer g = new Harmonizer();
        Call(g, "FileOpen", f, 1);
        Assert.Equal(Rate, g.SP[0].SoundDataA.Length);
        Assert.Equal(1, g.CP[0].ChatterStatus);
        File.Delete(f);
    }

    [Fact]
    public void OpenReadsTheOlderBinaryFileAndMakesAnAbsoluteFilterWidthAPercentage()
    {
        string f = Path.Combine(Path.GetTempPath(), "HarmonizerBinaryTest.hr4");
        Harmonizer h = Cut(8000, 1000);
        h.MP[0].SpindleSpeed = 6000;
        using (BinaryWriter w = new BinaryWriter(File.Create(f)))
        {
            w.Write("Harmonizer Version 4.00 Data File");
            h.HP.FileWrite(w);
            h.BF.FileWrite(w);
            w.Write(0);                                     // last run
            h.MP[0].FileWrite(w, h.Tool[0], h.Material[0]);
            // Chatter parameters in their oldest layout, without a version number.
            w.Write(2); w.Write(2.5); w.Write(20); w.Write(10); w.Write(1.0); w.Write(0.95); w.Write(0.9);
            w.Write(1000); w.Write(100.0); w.Write(20000); w.Write(1000);
            w.Write(300);                                   // spindle filter width in rpm
            w.Write(1); w.Write(1); w.Write(0); w.Write(2); w.Write(8000); w.Write(100);
            w.Write(0.0); w.Write(0.0); w.Write(0.0); w.Write(0);
            for (int i = 0; i < 10; i++) w.Write(0.0);
            h.SP[0].FileWrite(w, 1001);
        }
        Harmonizer g = new Harmonizer();
        Call(g, "FileOpen", f, 1);
        Assert.Equal(5, g.CP[0].SpindleFilterWidth);
        Assert.Equal(6000, g.MP[0].TunedSpeed);
        Assert.Equal(Rate, g.SP[0].SoundDataA.Length);
        Assert.Equal(1, g.CP[0].ChatterStatus);
        File.Delete(f);
    }

    [Fact]
    public void SavingIsRefusedWithoutTheHardwareKey()
    {
        string f = Path.Combine(Path.GetTempPath(), "HarmonizerSaveTest.hr4");
        File.Delete(f);
        Harmonizer h = Cut(0, 1000);
        Call(h, "FileSave", f, 0, 0);
        Assert.False(File.Exists(f));
        Assert.Contains("HARDWARE KEY", h.labelMessage.Text);
    }

    [Fact]
    public void RecentFileMenuOpensTheFileLastOpened()
    {
        string f = Path.Combine(Path.GetTempPath(), "HarmonizerRecentTest.hr4");
        Cut(8000, 1000).FileSaveDefaultSettings(f, 1);
        Harmonizer h = new Harmonizer();
        Call(h, "FileOpen", f, 0);
        System.Windows.Forms.MenuItem Recent = Field<System.Windows.Forms.MenuItem>(h, "menuRecent1");
        Assert.Equal(f, Recent.Text);

        Call(h, "ResetEverything");
        Assert.Equal(0, h.CalculateAllAlarms());
        Call(h, "menuRecent_Click", Recent, EventArgs.Empty);
        Assert.Equal(1, h.CP[0].ChatterStatus);
        File.Delete(f);
    }

    [Fact]
    public void ClearDataKeepsTheSettingsAndDropsTheSound()
    {
        Harmonizer h = Cut(8000, 1000);
        h.CalculateAllAlarms();
        h.Modified = 0;
        Call(h, "menuClearData_Click", null, EventArgs.Empty);
        Assert.Equal(0, h.SP[0].RecordingComplete);
        Assert.Equal(0, h.CP[0].ChatterStatus);
        Assert.Equal(10000, h.MP[0].TunedSpeed);
    }

    [Fact]
    public void PrintoutHasTheGraphsPageAndAHistoryPageForEachFourRuns()
    {
        Harmonizer h = Cut(8000, 1000);
        h.Num = 5;
        System.Drawing.Bitmap Page = new System.Drawing.Bitmap(850, 1100);
        System.Drawing.Printing.PrintPageEventArgs e = new System.Drawing.Printing.PrintPageEventArgs(System.Drawing.Graphics.FromImage(Page),
            new System.Drawing.Rectangle(50, 50, 750, 1000), new System.Drawing.Rectangle(0, 0, 850, 1100), new System.Drawing.Printing.PageSettings());
        Call(h, "PrintDoc_BeginPrint", null, new System.Drawing.Printing.PrintEventArgs());
        int Pages = 0;
        do { Call(h, "PrintDoc_PrintPage", null, e); Pages++; } while (e.HasMorePages && Pages < 10);
        Assert.Equal(3, Pages);
    }

    [Fact]
    public void UnitsDropDownShowsTheSpeedInHertz()
    {
        Harmonizer h = Cut(0, 1000);
        h.ScreenUpdate(1, 0);
        Field<System.Windows.Forms.ComboBox>(h, "cbSpeedUnits").SelectedIndex = 1;
        Call(h, "cbMainUnits_SelectionChangeCommitted", null, EventArgs.Empty);
        Assert.Equal((10000 / 60.0).ToString("F1"), Field<System.Windows.Forms.TextBox>(h, "textBoxSpindleSpeed").Text);
    }

    [Fact]
    public void CompareListsTheRunsOfAHarmonizerFileOnly()
    {
        string f = Path.Combine(Path.GetTempPath(), "HarmonizerCompareTest.hr4");
        Cut(8000, 1000).FileSaveDefaultSettings(f, 1);
        // Both programs have a DlgCompare and a Wizard of their own: these are Harmonizer's.
        HarmonizerExe::IxmeLia.DlgCompare d = new HarmonizerExe::IxmeLia.DlgCompare();
        Assert.Equal(1, d.ReadFile(f));
        File.WriteAllText(f, "<Other/>");
        Assert.Equal(-1, d.ReadFile(f));
        File.Delete(f);
    }

    [Fact]
    public void WizardStepsOverPagesItShares()
    {
        HarmonizerExe::IxmeLia.Wizard w = new HarmonizerExe::IxmeLia.Wizard();
        Call(w, "bnNext_Click", null, EventArgs.Empty);
        Assert.Equal(Wiz.ConnectMike, w.State);
        Call(w, "bnNext_Click", null, EventArgs.Empty);
        Assert.Equal(Wiz.SelectMike, w.State);
        Call(w, "bnBack_Click", null, EventArgs.Empty);
        Assert.Equal(Wiz.ConnectMike, w.State);
    }
}
