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

    static object Call(Harmonizer h, string Method, params object[] Args)
    {
        return typeof(Harmonizer).GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(h, Args);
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
    public void SavingIsRefusedWithoutTheHardwareKey()
    {
        string f = Path.Combine(Path.GetTempPath(), "HarmonizerSaveTest.hr4");
        File.Delete(f);
        Harmonizer h = Cut(0, 1000);
        Call(h, "FileSave", f, 0, 0);
        Assert.False(File.Exists(f));
        Assert.Contains("HARDWARE KEY", h.labelMessage.Text);
    }
}
