/*
 * Exercises the Harmonizer form's chatter analysis, file reading, recording, printing and menu
 * handlers, mostly by calling its private members through reflection. Cut builds a one-second
 * synthetic recording from a known tooth-passing tone, an optional chatter tone and seeded noise,
 * so that alarm, threshold and lobe-speed results can be predicted. Other tests save such a run,
 * or rewrite or hand-build the file, and then open it again. Dialogs that the form shows modally
 * are answered by forms timers that poll Application.OpenForms and are armed before the call that
 * opens them. The extern alias picks the Harmonizer assembly's type where two referenced
 * assemblies define the same name.
 */
extern alias HarmonizerExe;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using IxmeLia;
using Xunit;

public class HarmonizerTests
{
    /// <summary>
    /// Samples per second of every synthetic recording; Cut writes exactly Rate samples, which is
    /// one second.
    /// </summary>
    const int Rate = 44100;

    // The NI driver of the simulated-module test checks the registry value that DaqTests sets;
    // without it, it shows a message box that nothing answers.
    static HarmonizerTests()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxmeLia.Tests.DaqTests).TypeHandle);
    }

    // A 10000 rpm, 4-flute cut: tooth passing at 666.7 Hz, a 16384-point spectrum.
    static Harmonizer Cut(double ChatterAmplitude, double Threshold, double Noise = 2000)
    {
        Harmonizer h = new Harmonizer();
        // Spindle and tuned speed of 10000 rpm inside a 1000 to 20000 rpm range; the 8793.75 rpm
        // lobe speed expected below lies inside that range.
        h.MP[0].SpindleSpeed = 10000;
        h.MP[0].TunedSpeed = 10000;
        h.MP[0].MinSpeed = 1000;
        h.MP[0].MaxSpeed = 20000;
        h.Tool[0].SetFlutes(4);
        // FFTSize is an exponent: 14 gives 16384 points and a bin width of 44100 / 16384, about
        // 2.69 Hz.
        h.CP[0].FFTSize = 14;
        h.CP[0].ThresholdValues = new double[] { Threshold };
        // A fixed seed makes the noise, and so every alarm result, repeat from run to run.
        Random r = new Random(7);
        h.SP[0].SoundFreq = Rate;
        h.SP[0].RecordingComplete = 1;
        h.SP[0].SoundDataA = new short[Rate];
        // The tooth tone has amplitude 3000 at 10000 x 4 / 60 cycles per second, and the noise is
        // uniform within half of Noise either way; with chatter 8000 and noise 2000 the largest
        // sum, 12000, still fits in a short.
        for (int i = 0; i < Rate; i++)
            h.SP[0].SoundDataA[i] = (short)(3000 * Math.Sin(2 * Math.PI * 10000 * 4 / 60.0 * i / Rate)
                + ChatterAmplitude * Math.Sin(2 * Math.PI * 2345 * i / Rate) + Noise * (r.NextDouble() - 0.5));
        return h;
    }

    /// <summary>
    /// Finds the method by name alone across public and non-public members, so an overloaded name
    /// would make GetMethod throw an ambiguity error.
    /// </summary>
    static object Call(object h, string Method, params object[] Args)
    {
        return h.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(h, Args);
    }

    /// <summary>
    /// Reads a field by name, public or not, such as a designer control that the tests can't
    /// otherwise reach.
    /// </summary>
    static T Field<T>(object h, string Name)
    {
        return (T)h.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(h);
    }

    [Fact]
    public void ChatterOverTheThresholdAlarmsAndGivesALobeSpeed()
    {
        // Chatter amplitude 8000 against a threshold of 1000, so one alarm is expected.
        Harmonizer h = Cut(8000, 1000);
        Assert.Equal(1, h.CalculateAllAlarms());
        double f = h.CP[0].ChatterFreq[0];
        // The ±6 Hz tolerance allows about two spectrum bins either side of the 2345 Hz tone.
        Assert.InRange(f, 2345 - 6, 2345 + 6);
        // The nearest allowed speed puts the 4th tooth-passing harmonic on the chatter.
        Assert.Equal(60 * f / (4 * 4), h.CP[0].HarmonizerSpeed, 0);
        int Flag;
        Assert.Equal("CHATTER", h.HistoryValue(0, 28, out Flag));
        Assert.Equal(1, Flag);
        // Chatter at 3.5 x tooth passing is beyond a highest stable lobe of 3: the process-damping speed, 0.9 x 10000 rpm.
        h.CP[0].MaxLobe = 3;
        h.CalculateAllAlarms();
        Assert.Equal(9000, h.CP[0].HarmonizerSpeed);

        // The tooth-passing tone, over the threshold too, is filtered out: without chatter the cut is stable.
        h = Cut(0, 1000);
        Assert.Equal(0, h.CalculateAllAlarms());
        Assert.Equal(0, h.CP[0].HarmonizerSpeed);
    }

    [Fact]
    public void ThresholdEstimatedOnAStableCutCatchesChatter()
    {
        // A quiet cut; the default EstimationFactor of 100 % puts the threshold on the recording's peak.
        Harmonizer h = Cut(0, 1e12, 30);
        h.CalculateAllAlarms();
        // Replaces ThresholdValues[0]; the estimate is then checked to lie between 0 and 1e12 and
        // to leave the same cut stable.
        h.EstimateChatterThreshold();
        double t = h.CP[0].ThresholdValues[0];
        Assert.True(t > 0 && t < 1e12);
        Assert.Equal(0, h.CalculateAllAlarms());

        // The same cut plus 8000 of chatter, judged against the estimated threshold, must raise an
        // alarm.
        Harmonizer c = Cut(8000, t, 30);
        Assert.Equal(1, c.CalculateAllAlarms());
    }

    [Fact]
    public void OpenReadsTheRunsBackAndRecomputesTheAlarms()
    {
        string f = Path.Combine(Path.GetTempPath(), "HarmonizerOpenTest.hr4");
        Harmonizer h = Cut(8000, 1000);
        h.FileSaveDefaultSettings(f, 1);

        Harmonizer g = new Harmonizer();
        // FileOpen is private and so is reached through reflection; reading the file back restores
        // the one-second sound and a chatter status of 1.
        Call(g, "FileOpen", f, 1);
        Assert.Equal(Rate, g.SP[0].SoundDataA.Length);
        Assert.Equal(1, g.CP[0].ChatterStatus);

        // Another program's XML is refused and the runs stay; so are a text file and an empty one,
        // which end before the binary header string.
        foreach (string Text in new[] { "<SpinScopeDataFile/>", "not a Harmonizer file\n", "" })
        {
            File.WriteAllText(f, Text);
            Call(g, "FileOpen", f, 0);
            Assert.StartsWith("FILE FORMAT ERROR", g.labelMessage.Text);
        }
        // The run read earlier survives all three refused files, so its chatter status is still 1.
        Assert.Equal(1, g.CP[0].ChatterStatus);
        File.Delete(f);
    }

    [Fact]
    public void OpenTakesTheSpindleSpeedAndTheMachinesLimitsWhereTheRunHasNone()
    {
        string f = Path.Combine(Path.GetTempPath(), "HarmonizerSpeedTagsTest.hr4");
        Harmonizer h = new Harmonizer();
        h.MP[0].SpindleSpeed = 8000;
        h.Machine[0].MinSpeed = 500;
        h.Machine[0].MaxSpeed = 12000;
        h.MP[0].TunedSpeed = 9000;                          // this build's writer: its tags are read
        h.MP[0].MinSpeed = 700;
        h.MP[0].MaxSpeed = 11000;
        h.FileSaveDefaultSettings(f, 1);
        Harmonizer g = new Harmonizer();
        int Flag;
        // Shows the spindle speed box and history columns 7, 12 and 13, which the asserts pair
        // with tuned, minimum and maximum speed.
        Func<string[]> Shown = () => new[] { Field<System.Windows.Forms.TextBox>(g, "textBoxSpindleSpeed").Text,
            g.HistoryValue(0, 7, out Flag), g.HistoryValue(0, 12, out Flag), g.HistoryValue(0, 13, out Flag) };
        Call(g, "FileOpen", f, 0);
        // With the tags present, the tuned speed of 9000 and the limits of 700 and 11000 come from
        // the file, not from the spindle speed or the machine.
        Assert.Equal(new[] { "9000", "9000", "700", "11000" }, Shown());
        // A file without them, as older writers make it.
        File.WriteAllText(f, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(f), "<(TunedSpeed|MinSpeed|MaxSpeed)_rpm>.*", ""));
        Call(g, "FileOpen", f, 0);
        // Without the tags, the tuned speed falls back to the 8000 rpm spindle speed and the
        // limits to the machine's 500 and 12000 rpm.
        Assert.Equal(new[] { "8000", "8000", "500", "12000" }, Shown());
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
            // The header string is checked first, and BinaryWriter writes it with a length prefix.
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
        // 300 rpm at the 6000 rpm spindle speed becomes 300 / 6000 = 5 %.
        Assert.Equal(5, g.CP[0].SpindleFilterWidth);
        // The old layout carries no tuned speed, so the 6000 rpm spindle speed is taken.
        Assert.Equal(6000, g.MP[0].TunedSpeed);
        Assert.Equal(Rate, g.SP[0].SoundDataA.Length);
        Assert.Equal(1, g.CP[0].ChatterStatus);
        File.Delete(f);
    }

    [Fact]
    public void RawWaveImportKeepsTheLeftChannelsUpper16Bits()
    {
        // What the wave import (behind the key) falls back to: 24-bit stereo, read chunk by chunk.
        string f = Path.Combine(Path.GetTempPath(), "HarmonizerRawTest.wav");
        using (BinaryWriter w = new BinaryWriter(File.Create(f)))
        {
            // A RIFF size of 48 is 4 bytes for WAVE, 24 for the fmt chunk with its header, 8 for
            // the data header and 12 data bytes.
            w.Write("RIFF".ToCharArray()); w.Write(4 + 24 + 8 + 12); w.Write("WAVE".ToCharArray());
            // PCM, 2 channels, 48000 Hz; a frame is two 3-byte samples, hence a byte rate of 48000
            // x 6 and a block align of 6.
            w.Write("fmt ".ToCharArray()); w.Write(16); w.Write((short)1); w.Write((short)2); w.Write(48000);
            w.Write(48000 * 6); w.Write((short)6); w.Write((short)24);
            w.Write("data".ToCharArray()); w.Write(12);
            w.Write(new byte[] { 0x11, 0x34, 0x12, 0x99, 0x99, 0x99 });   // left 0x123411 -> 0x1234
            w.Write(new byte[] { 0x00, 0x00, 0xFF, 0x00, 0x00, 0x00 });   // left -65536 -> -256
        }
        Harmonizer h = new Harmonizer();
        Call(h, "ImportWaveRawStyle", f);
        Assert.Equal(new short[] { 0x1234, -256 }, h.SP[0].SoundDataA);
        Assert.Equal(48000, h.SP[0].SoundFreq);

        // A 16-bit stereo file is not this reader's layout: refused with a message.
        byte[] b = File.ReadAllBytes(f);
        // Offset 34 is 12 RIFF bytes, 8 bytes of fmt header and 14 bytes of fields, which lands on
        // bits per sample; it changes from 24 to 16 while the rest of the header stays.
        b[34] = 16;
        File.WriteAllBytes(f, b);
        Call(h, "ImportWaveRawStyle", f);
        Assert.StartsWith("FILE IMPORT ERROR", h.labelMessage.Text);
        File.Delete(f);
    }

    [Fact]
    public void MachineDropDownListsTheDatabaseAndTakesTheChoice()
    {
        Harmonizer h = new Harmonizer();
        MachineParams A = new MachineParams();
        A.Model = "VF-2";
        A.MaxSpeed = 8100;
        MachineParams B = new MachineParams();
        B.Model = "DMU 50";
        B.MaxSpeed = 18000;
        h.MachineDB = new MachineDatabase();
        h.MachineDB.DB = new MachineParams[] { A, B };
        h.MachineDB.FileName = h.PP.MachineFilename + "\\IxmeLiaMachineDB.xml";   // the make-less file, already read
        // The handlers are called directly with a null sender, as the drop-down and commit events
        // would call them.
        Call(h, "cbMachine_DropDown", null, EventArgs.Empty);
        System.Windows.Forms.ComboBox Box = Field<System.Windows.Forms.ComboBox>(h, "cbMachine");
        Assert.Equal(2, Box.Items.Count);
        Box.SelectedIndex = 1;
        Call(h, "cbMachine_SelectionChangeCommitted", null, EventArgs.Empty);
        // Committing the second entry copies its model to the machine and its 18000 rpm to the
        // run's maximum speed.
        Assert.Equal("DMU 50", h.Machine[0].Model);
        Assert.Equal(18000, h.MP[0].MaxSpeed);
    }

    [Fact]
    public void BlocksFromTheSimulatedModuleBecomeTheRunsSound()
    {
        Harmonizer h = new Harmonizer();
        h.PP.DaqType = 2;                                   // NI 9234, simulated
        h.PP.DaqName = "Dev1";
        // DacSetup configures the acquisition object from the preferences, and DacPrepare must
        // return 0 before Start is called.
        h.DacSetup();
        Assert.Equal(0, h.DacPrepare());
        h.DAC.Start();
        DateTime End = DateTime.Now.AddSeconds(10);
        // Waits for the value 2 for up to 10 s while pumping messages; on a timeout the assert
        // below fails.
        while (h.SP[0].RecordingComplete != 2 && DateTime.Now < End)
        {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
        // Stopped before the asserts, so no further blocks arrive while they run.
        h.DAC.StopNow();
        Assert.Equal(2, h.SP[0].RecordingComplete);
        // The run's sound rate is the module's own rate, truncated to a whole number.
        Assert.Equal((int)h.DAC.Frequency, h.SP[0].SoundFreq);
        // RecordTime seconds at the module's own rate (51200 Hz for the 44100 asked).
        Assert.Equal((int)(h.DAC.Frequency * h.HP.RecordTime), h.SP[0].SoundDataA.Length);
    }

    [Fact]
    public void ModuleRecordingShowsTheSensorsBaseUnits()
    {
        Harmonizer h = new Harmonizer();
        h.PP.DaqType = 2;                                   // NI 9234, simulated, two 50 mV/Pa microphones
        h.PP.DaqName = "cDAQ1Mod1";
        h.PP.DaqChannels = 2;
        // Both channels get the same calibration of 50.
        for (int i = 0; i < 2; i++) { h.PP.Sensor[i].UnitNum = 0; h.PP.Sensor[i].UnitDen = 21; h.PP.Sensor[i].SetUserCalibration(50); }
        h.DacSetup();
        // With looping off there is a single recording, so Recording returns to 0 when it ends.
        h.HP.RecordLooping = 0;
        Call(h, "RecordMenu_Click", null, EventArgs.Empty);
        Wait(() => h.Recording == 0);
        // The hammer's 2.004 V and the response's 0.9726 V peaks at 20 Pa/V, in Pa on the time graph.
        GraphHarmonizer g = Field<GraphHarmonizer>(h, "graph1");
        // Takes the peak of the channel's values in sensor units, within 0.4 Pa.
        Assert.Equal(20 * 2.004, Enumerable.Range(0, g.Data[1].YData.Length).Max(i => g.Data[1].GetYValue(i)), 0.4);
        Assert.Equal(20 * 0.9726, Enumerable.Range(0, g.Data[3].YData.Length).Max(i => g.Data[3].GetYValue(i)), 0.4);
    }

    [Fact]
    public void SavingAndTheWaveJobsAreRefusedWithoutTheHardwareKey()
    {
        string f = Path.Combine(Path.GetTempPath(), "HarmonizerSaveTest.hr4");
        File.Delete(f);
        Harmonizer h = Cut(0, 1000);
        // The key check stops FileSave before it creates the file.
        Call(h, "FileSave", f, 0, 0);
        Assert.False(File.Exists(f));
        Assert.Contains("HARDWARE KEY", h.labelMessage.Text);

        // The wave and Harmonizer-2 imports and the wave export stop at the same gate, before
        // their file dialogs.
        short[] Sound = h.SP[0].SoundDataA;
        foreach (string Job in new string[] { "ImportWave_Click", "menuImportH2_Click", "ExportWave_Click" })
        {
            // Clears the message, so each job has to write the key notice itself.
            h.ErrorMessage("");
            Call(h, Job, null, EventArgs.Empty);
            Assert.Contains("HARDWARE KEY", h.labelMessage.Text);
        }
        // The same array reference shows that no job replaced the run's sound.
        Assert.Same(Sound, h.SP[0].SoundDataA);
    }

    [Fact]
    public void RecentFileMenuOpensTheFileLastOpened()
    {
        string f = Path.Combine(Path.GetTempPath(), "HarmonizerRecentTest.hr4");
        Cut(8000, 1000).FileSaveDefaultSettings(f, 1);
        Harmonizer h = new Harmonizer();
        // Opening a file puts its path into the first recent-file entry.
        Call(h, "FileOpen", f, 0);
        System.Windows.Forms.MenuItem Recent = Field<System.Windows.Forms.MenuItem>(h, "menuRecent1");
        Assert.Equal(f, Recent.Text);

        // ResetEverything clears the runs, so no alarm is found until the file is opened again.
        Call(h, "ResetEverything");
        Assert.Equal(0, h.CalculateAllAlarms());
        // The handler is given the menu item whose text holds the path to open.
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
        // The 10000 rpm tuned speed set by Cut survives the clear.
        Assert.Equal(10000, h.MP[0].TunedSpeed);
    }

    [Fact]
    public void PrintoutHasTheGraphsPageAndAHistoryPageForEachFourRuns()
    {
        Harmonizer h = Cut(8000, 1000);
        // Five runs make one graphs page plus two history pages of up to four runs each, 3 pages
        // in all.
        h.Num = 5;
        System.Drawing.Bitmap Page = new System.Drawing.Bitmap(850, 1100);
        // The page is drawn into an 850 x 1100 bitmap, and margins of 50 leave a 750 x 1000 area.
        System.Drawing.Printing.PrintPageEventArgs e = new System.Drawing.Printing.PrintPageEventArgs(System.Drawing.Graphics.FromImage(Page),
            new System.Drawing.Rectangle(50, 50, 750, 1000), new System.Drawing.Rectangle(0, 0, 850, 1100), new System.Drawing.Printing.PageSettings());
        Call(h, "PrintDoc_BeginPrint", null, new System.Drawing.Printing.PrintEventArgs());
        int Pages = 0;
        // Prints until HasMorePages is false; the cap of 10 ends the loop if it never clears.
        do { Call(h, "PrintDoc_PrintPage", null, e); Pages++; } while (e.HasMorePages && Pages < 10);
        Assert.Equal(3, Pages);
    }

    [Fact]
    public void UnitsDropDownShowsTheSpeedInHertz()
    {
        Harmonizer h = Cut(0, 1000);
        h.ScreenUpdate(1, 0);
        // Index 1 shows speed in Hertz: 10000 / 60 = 166.7 with one decimal.
        Field<System.Windows.Forms.ComboBox>(h, "cbSpeedUnits").SelectedIndex = 1;
        Call(h, "cbMainUnits_SelectionChangeCommitted", null, EventArgs.Empty);
        Assert.Equal((10000 / 60.0).ToString("F1"), Field<System.Windows.Forms.TextBox>(h, "textBoxSpindleSpeed").Text);
    }

    [Fact]
    public void SpectrumAxisInRpmTakesItsRangeInRpm()
    {
        Harmonizer h = Cut(8000, 1000);
        h.CalculateAllAlarms();
        GraphClass g = Field<GraphHarmonizer>(h, "graph1").Graph[0];
        // The first click switches the axis to rpm and scales both ranges by 60, so 8000 Hz
        // becomes 480000 rpm and the 22050 Hz limit becomes 1323000.
        Call(g, "ButtonHScale_Click", null, EventArgs.Empty);
        Assert.Equal("Frequency (RPM)", g.ButtonHScale.Text);
        Assert.Equal(8000 * 60, g.RangeCurrent.XMax);
        Assert.Equal(Rate / 2 * 60, g.RangeLimit.XMax);
        Call(g, "ButtonHScale_Click", null, EventArgs.Empty);   // harmonics, then Hz again
        Call(g, "ButtonHScale_Click", null, EventArgs.Empty);
        // Back in Hz, the view again ends at 8000.
        Assert.Equal(8000, g.RangeCurrent.XMax);
    }

    [Fact]
    public void MaterialDialogKeepsKsAndSurfaceSpeedOnAnUneditedOk()
    {
        Harmonizer h = new Harmonizer();
        h.Material[0].Ks = 1234.6e6;
        h.Material[0].SurfaceSpeed = 3.8;
        string Speed = null;
        // Waits for the dialog to be visible as well as open, then reads the shown surface speed
        // before pressing OK.
        System.Windows.Forms.Timer Tick = new System.Windows.Forms.Timer { Interval = 50 };
        Tick.Tick += (s, e) =>
        {
            IxmeLiaMaterialsForDravevex d = System.Windows.Forms.Application.OpenForms.OfType<IxmeLiaMaterialsForDravevex>().FirstOrDefault();
            if (d == null || !d.Visible) return;
            Tick.Stop();
            Speed = Field<System.Windows.Forms.TextBox>(d, "tbSurfaceSpeed").Text;
            d.AcceptButton.PerformClick();
        };
        Tick.Start();
        Call(h, "bnCutMaterialDetails_Click", null, EventArgs.Empty);
        Assert.Equal("3.8 m/s", Speed);
        // An OK without edits must leave Ks and the surface speed exactly as they were, with no
        // rounding through the shown text.
        Assert.Equal(1234.6e6, h.Material[0].Ks);
        Assert.Equal(3.8, h.Material[0].SurfaceSpeed);
    }

    [Fact]
    public void MarkerMovedOnTheSpectrumSetsTheMarkerFrequencyForSsv()
    {
        Harmonizer h = Cut(0, 1000);
        // Bin 1000 of a 16384-point spectrum at 44100 Hz.
        Field<GraphHarmonizer>(h, "graph1").OnMarkerMoved(null, new MarkerMovedEventArgs(1, 1000));
        // 1000 x 44100 / 16384 = 2691.65 Hz, compared to six decimals.
        Assert.Equal(1000 * 44100.0 / 16384, h.MarkerFrequency, 6);
    }

    [Fact]
    public void CompareListsTheRunsOfAHarmonizerFileOnly()
    {
        string f = Path.Combine(Path.GetTempPath(), "HarmonizerCompareTest.hr4");
        Cut(8000, 1000).FileSaveDefaultSettings(f, 1);
        // Both programs have a DlgCompare and a Wizard of their own: these are Harmonizer's.
        HarmonizerExe::IxmeLia.DlgCompare d = new HarmonizerExe::IxmeLia.DlgCompare();
        // ReadFile gives 1 for the one-run file saved above and -1 for XML of another kind.
        Assert.Equal(1, d.ReadFile(f));
        File.WriteAllText(f, "<Other/>");
        Assert.Equal(-1, d.ReadFile(f));
        File.Delete(f);
    }

    [Fact]
    public void WizardStepsOverPagesItShares()
    {
        HarmonizerExe::IxmeLia.Wizard w = new HarmonizerExe::IxmeLia.Wizard();
        // Each Next moves one page forward and Back moves one page back.
        Call(w, "bnNext_Click", null, EventArgs.Empty);
        Assert.Equal(Wiz.ConnectMike, w.State);
        Call(w, "bnNext_Click", null, EventArgs.Empty);
        Assert.Equal(Wiz.SelectMike, w.State);
        Call(w, "bnBack_Click", null, EventArgs.Empty);
        Assert.Equal(Wiz.ConnectMike, w.State);
    }

    static void Wait(Func<bool> Done)
    {
        // Pumps messages every 10 ms until Done holds or 10 s pass; the callers' asserts then
        // report a timeout.
        DateTime End = DateTime.Now.AddSeconds(10);
        while (!Done() && DateTime.Now < End)
        {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    [Fact]
    public void RecordTakesTheMicrophoneIntoTheRunAndPlayPlaysIt()
    {
        Harmonizer h = new Harmonizer();
        // DaqType 0 selects the microphone path rather than a module.
        h.PP.DaqType = 0;
        h.HP.RecordTime = 0.3;
        h.HP.RecordLooping = 0;
        h.ResetData(0);
        // With the dynamic threshold on, the 1e12 value is replaced by one estimated from the
        // recording, as the range check below shows.
        h.CP[0].DynamicThreshold = 1;
        h.CP[0].ThresholdValues = new double[] { 1e12 };
        Call(h, "PlayMenu_Click", null, EventArgs.Empty);         // nothing recorded yet
        Assert.StartsWith("PLAYBACK ERROR", h.labelMessage.Text);

        Call(h, "RecordMenu_Click", null, EventArgs.Empty);
        Assert.Equal(1, h.Recording);
        Wait(() => h.Recording == 0);
        Assert.Equal(1, h.SP[0].RecordingComplete);
        // 0.3 s at the record frequency, truncated to whole samples.
        Assert.Equal((int)(h.HP.RecordFrequency * 0.3), h.SP[0].SoundDataA.Length);
        // At least one nonzero sample shows that the microphone delivered sound.
        Assert.Contains(h.SP[0].SoundDataA, s => s != 0);
        Assert.InRange(h.CP[0].ThresholdValues[0], 1e-9, 1e11);  // estimated on the recording

        Call(h, "PlayMenu_Click", null, EventArgs.Empty);
        Assert.Equal(1, h.Playing);
        Call(h, "RecordMenu_Click", null, EventArgs.Empty);       // not while playing
        Assert.StartsWith("RECORDING ERROR", h.labelMessage.Text);
        Wait(() => h.Playing == 0);
        Assert.Equal(0, h.Playing);
    }

    [Fact]
    public void RecordingPreferencesChooseTheModuleAndItsDevice()
    {
        Harmonizer h = new Harmonizer();
        h.PreferencesFile = Path.Combine(Path.GetTempPath(), "HarmonizerPrefsTest.xml");
        // Answers the preferences dialog: picks the module radio button, module 5, a device and
        // range 3, then closes with OK by setting DialogResult.
        System.Windows.Forms.Timer Tick = new System.Windows.Forms.Timer { Interval = 50 };
        Tick.Tick += (s, e) =>
        {
            DlgSoundParams d = System.Windows.Forms.Application.OpenForms.OfType<DlgSoundParams>().FirstOrDefault();
            if (d == null) return;
            Tick.Stop();
            Field<System.Windows.Forms.RadioButton>(d, "radioNidaq").PerformClick();
            Field<System.Windows.Forms.ComboBox>(d, "comboBoxModule").SelectedIndex = 5;   // DT9837B
            System.Windows.Forms.TextBox Device = Field<System.Windows.Forms.TextBox>(d, "textBoxDACDevice");
            Device.Text = " ";                                  // empty: device 1
            Call(d, "textBoxDACDevice_Leave", null, EventArgs.Empty);
            Assert.Equal("1", Device.Text);
            // A device of 0 is kept as typed and becomes the device name.
            Device.Text = "0";
            Call(d, "textBoxDACDevice_Leave", null, EventArgs.Empty);
            Field<System.Windows.Forms.ComboBox>(d, "comboBoxRange1").SelectedIndex = 3;
            d.DialogResult = System.Windows.Forms.DialogResult.OK;
        };
        Tick.Start();
        Call(h, "EditMicrophone_Click", null, EventArgs.Empty);
        // Module 5 reaches both the preferences and the acquisition object, and the preferences
        // are written to the file set above.
        Assert.Equal(5, h.PP.DaqType);
        Assert.Equal("0", h.PP.DaqName);
        Assert.Equal(3, h.PP.SensorRange[0]);
        Assert.Equal(5, h.DAC.ModuleType);
        Assert.True(File.Exists(h.PreferencesFile));
        File.Delete(h.PreferencesFile);
    }

    // A DRAVEVEX file of a mill whose X and Y directions each have one mode, 800 Hz, k = 2e7 N/m, 3 %.
    static string DravevexFile()
    {
        DravevexParams P = new DravevexParams { MachineType = 3 };
        HolderParams[] Adapters = new HolderParams[4];
        for (int i = 0; i < 4; i++) Adapters[i] = new HolderParams();
        DravevexChannel[] Ch = new DravevexChannel[6];
        for (int i = 0; i < 6; i++) Ch[i] = new DravevexChannel();
        Ch[0].Enable = Ch[1].Enable = 1;
        // FreqRes 2 Hz over 2048 bins covers 0 to 4094 Hz, and only channels 0 and 1 are enabled.
        DravevexData Data = new DravevexData { FreqRes = 2, Enable = new int[] { 1, 1, 0, 0, 0, 0 } };
        Data.ComplexG = new float[6, 4096];
        for (int k = 0; k < 2048; k++)
        {
            // r is the bin frequency over the 800 Hz mode, and d is the squared magnitude of the
            // single-mode denominator, whose damping term is 2 x 0.03 x r.
            double r = k * 2 / 800.0, d = (1 - r * r) * (1 - r * r) + (0.06 * r) * (0.06 * r);
            for (int c = 0; c < 2; c++)
            {
                // Real and imaginary compliance are interleaved per bin; at r = 1 the real part is
                // 0 and the imaginary part is -1 / (0.06 x 2e7), about -8.3e-7 m/N.
                Data.ComplexG[c, 2 * k] = (float)((1 - r * r) / d / 2e7);
                Data.ComplexG[c, 2 * k + 1] = (float)(-0.06 * r / d / 2e7);
            }
        }
        StabilityParams St = new StabilityParams();
        St.RelFRF[0] = St.RelFRF[1] = 1;
        ToolParams Tool = new ToolParams { CutDiameter = 0.02 };
        Tool.SetFlutes(4);
        MachineParams Machine = new MachineParams { MaxSpeed = 20000 };
        PlotRangeStruct[] Plot = new PlotRangeStruct[31];
        string f = Path.Combine(Path.GetTempPath(), "HarmonizerOverlayTest.dravevex");
        // Ks 7e8 with a 10 mm width of cut and a 0.1 mm chip load give the cutting conditions for
        // the lobes the overlay draws.
        new DravevexProjectData(P, Machine, Tool, Adapters, new HolderParams(), new MaterialParams { Ks = 7e8 }, new CutParams { WidthOfCut = 0.01, ChipLoad = 0.0001 },
            Data, St, new ModalParams(), new ModalParams(), new ModalParams(), Ch, Plot).SaveToFile(f, 0, 0);
        return f;
    }

    [Fact]
    public void DravevexOverlayDrawsTheFilesLobesAndTheRuns()
    {
        Harmonizer h = Cut(8000, 1000);
        h.MP[0].DepthOfCut = 0.001;
        h.PP.DravevexFile = DravevexFile();
        System.Windows.Forms.Timer Tick = new System.Windows.Forms.Timer { Interval = 200 };
        // Series 50 holds the lobes and series 81 the run points; both are read once the display
        // is visible, and closing it lets the click handler return.
        double[] Lobes = null, Run = null;
        Tick.Tick += (s, e) =>
        {
            if (h.MyDisplay == null || !h.MyDisplay.Visible) return;
            Tick.Stop();
            Lobes = Field<IxmeLiaPlot>(h.MyDisplay, "MaxPlot1").S[50].YData;
            Run = Field<IxmeLiaPlot>(h.MyDisplay, "MaxPlot1").S[81].XData;
            h.MyDisplay.Close();
        };
        Tick.Start();
        Call(h, "bnDravevexOverlay_Click", null, EventArgs.Empty);
        Assert.NotNull(Lobes);
        Assert.InRange(Lobes.Min(), 0.001, 0.01);          // a few millimetres
        // The one run is plotted at its 10000 rpm spindle speed.
        Assert.Equal(new double[] { 10000 }, Run);
        File.Delete(h.PP.DravevexFile);
    }

    // Needs the local FTP server that .ci/run starts, with ftp.vendor.example pointed at it.
    [Fact]
    public void FtpUploadAsksForTheFolderMakesItAndSendsTheFiles()
    {
        Harmonizer h = new Harmonizer();
        h.PP.FtpFolder = "default";
        string Folder = "Test_" + Guid.NewGuid().ToString("N");
        // Two files named after the random folder, so they can be picked out in the server's list.
        string[] Files = { Path.Combine(Path.GetTempPath(), Folder + "_1.hr4"), Path.Combine(Path.GetTempPath(), Folder + "_2.hr4") };
        foreach (string f in Files) File.WriteAllText(f, "<HarmonizerDataFile/>");
        System.Windows.Forms.ListBox Listed = null;
        int Queries = 0;
        DateTime End = DateTime.Now.AddSeconds(20);
        System.Windows.Forms.Timer Tick = new System.Windows.Forms.Timer { Interval = 100 };
        Tick.Tick += (s, e) =>
        {
            // Copied to an array because closing a form changes OpenForms while it is being
            // walked.
            foreach (System.Windows.Forms.Form d in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
            {
                if (d is DlgStringQuery q && q.Visible)
                {
                    // The first time the folder question is cancelled: nothing is sent.
                    q.tbAnswer.Text = Folder;
                    q.DialogResult = ++Queries == 1 ? System.Windows.Forms.DialogResult.Cancel : System.Windows.Forms.DialogResult.OK;
                }
                else if (d is DlgFtp ftp && ftp.Visible)
                {
                    // On first sight the FTP dialog gets the two files and its list box is kept;
                    // the dialog is closed once both are listed or after 20 s.
                    if (Listed == null) { ftp.FileNames = (string[])Files.Clone(); Listed = Field<System.Windows.Forms.ListBox>(ftp, "lbFiles"); }
                    else if (Listed.Items.Count == 2 || DateTime.Now > End) ftp.Close();
                }
                else if (d.Modal && d.Visible && !(d is DlgStringQuery) && !(d is DlgFtp)) d.Close();   // the notice's mail fails here
            }
        };
        Tick.Start();
        h.menuFtp_Click(null, EventArgs.Empty);
        // Null because after the cancel the FTP dialog never appeared, and the folder preference
        // is unchanged.
        Assert.Null(Listed);
        Assert.Equal("default", h.PP.FtpFolder);
        h.menuFtp_Click(null, EventArgs.Empty);
        Tick.Stop();
        // The second, accepted answer is stored as the folder.
        Assert.Equal(Folder, h.PP.FtpFolder);
        Assert.Equal(new[] { Folder + "_1.hr4", Folder + "_2.hr4" }, Listed.Items.Cast<string>().OrderBy(n => n).ToArray());
        foreach (string f in Files) File.Delete(f);
    }

    [Fact]
    public void MachineDatabaseSearchTakesAWholeNumberTyped()
    {
        Harmonizer h = new Harmonizer();
        string Shown = null;
        System.Windows.Forms.Timer Tick = new System.Windows.Forms.Timer { Interval = 50 };
        Tick.Tick += (s, e) =>
        {
            IxmeLiaMachineSearch d = System.Windows.Forms.Application.OpenForms.OfType<IxmeLiaMachineSearch>().FirstOrDefault();
            if (d == null) return;
            Tick.Stop();
            object Panel = Field<object>(d, "MachinePanel");
            // Mapping column 0 names the parameter each box edits, and Boxes holds the boxes in
            // the same order.
            string[,] Mapping = (string[,])typeof(IxmeLiaParamPanel).GetField("Mapping", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Panel);
            System.Windows.Forms.Control[] Boxes = (System.Windows.Forms.Control[])typeof(IxmeLiaParamPanel).GetField("Boxes", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Panel);
            for (int i = 0; i < Boxes.Length; i++)
                if (Mapping[i, 0] == "MaxSpeed")
                {
                    Boxes[i].Text = "8100";
                    // Box_Leave parses and reformats the text as leaving the box would, and a
                    // whole number must come back unchanged as 8100.
                    typeof(IxmeLiaParamPanel).GetMethod("Box_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Panel, new object[] { Boxes[i], EventArgs.Empty });
                    Shown = Boxes[i].Text;
                }
            d.Close();
        };
        Tick.Start();
        Call(h, "bnMachineDB_Click", null, EventArgs.Empty);
        Assert.Equal("8100", Shown);
    }
}
