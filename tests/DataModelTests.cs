using System.IO;
using System.Xml;
using IxmeLia;
using Xunit;

namespace IxmeLia.Tests
{
    public class DataModelTests
    {
        static DravevexProjectData Project(int speed)
        {
            var ad = new HolderParams[4];
            for (int i = 0; i < 4; i++) ad[i] = new HolderParams();
            ad[1].HolderNumber = "A-17";
            var ch = new DravevexChannel[6];
            for (int i = 0; i < 6; i++) ch[i] = new DravevexChannel();
            ch[0].Enable = 1; ch[1].Enable = 1; ch[1].Trigger = 75.5; ch[1].RespWindow = 1;
            var plot = new PlotRangeStruct[31];
            plot[29].XMax = 20000;
            var p = new DravevexParams { MachineType = (int)MachineType.Plunge, Customer = "ACME & Sons", CurrentChipload = 0.000125 };
            p.CompareFile[3] = "c.dravevex"; p.CompareEnable[3] = 1;
            var cut = new CutParams { SpindleSpeed = speed, WidthOfCut = 0.0035, CutType = 2 };
            var st = new StabilityParams { SLE = 1 };
            st.FreqMax[1] = 3200; st.ReceptanceKTF[2] = 1.5e7; st.DebugEB[14] = 9000;
            var modes = new ModalParams { XModes = new[] { new ModeShape { Frequency = 812.25, Stiffness = 2.5e7, Damping = 0.031, Enabled = 1, UpperBound = 900, LowerBound = 700 } } };
            modes.XUpper.Frequency = 4000;
            var data = new DravevexData { FreqRes = 0.5 };
            data.ComplexG[1, 7] = -3.5e-8f; data.Coherence[1, 3] = 0.97f;
            data.SaveStimFreq = new[] { 1.0, -2.5 };
            return new DravevexProjectData(p, new MachineParams(), new ToolParams(), ad, new HolderParams(), new MaterialParams(),
                cut, data, st, modes, new ModalParams(), new ModalParams(), ch, plot);
        }

        static string Save(DravevexProjectData prj, int setupOnly, int tier)
        {
            string file = Path.Combine(Path.GetTempPath(), "DataModel_" + System.Guid.NewGuid() + ".dravevex");
            Assert.Equal(0, prj.SaveToFile(file, setupOnly, tier));
            return file;
        }

        // DRAVEVEX's open check: the digest of the text with DataIntegrity set back to "0".
        static bool IntegrityHolds(string text, out string digest)
        {
            int tag = text.IndexOf("<DataIntegrity>", text.Length - 100);
            digest = text.Substring(tag + 15, 32);
            string zeroed = text.Substring(0, tag + 15) + "0" + text.Substring(tag + 47);
            return digest == Crypto.GetMd5Hash(zeroed);
        }

        [Fact]
        public void ProjectFileReadsBackIntoEqualObjects()
        {
            var saved = Project(12345);
            string file = Save(saved, 0, 2);
            string text = File.ReadAllText(file);
            string digest;
            Assert.True(IntegrityHolds(text, out digest));

            var doc = new XmlDocument();
            doc.Load(file);
            XmlNode Node(string name) { return doc.GetElementsByTagName(name)[0]; }
            var p = new DravevexParams(); Assert.Equal(0, p.FileRead(Node("DravevexParameters")));
            var cut = new CutParams(); Assert.Equal(0, cut.FileRead(Node("CuttingParameters")));
            var st = new StabilityParams(); Assert.Equal(0, st.FileRead(Node("StabilityParameters")));
            var ch = new DravevexChannel(); Assert.Equal(0, ch.FileRead(Node("Channel2"), 1));
            var modes = new ModalParams(); Assert.Equal(0, modes.FileRead(Node("ModalParameters")));
            var data = new DravevexData(); Assert.Equal(0, data.FileRead(Node("DravevexData"), 1, 0));
            var ad = new HolderParams(); ad.FileRead(Node("AdapterParameters2"));
            Assert.Null(doc.GetElementsByTagName("AdapterParameters1")[0]);

            Assert.Equal(saved.P.Time, p.Time);
            Assert.Equal("ACME & Sons", p.Customer);
            Assert.Equal(6, p.MachineType);
            Assert.Equal(0.000125, p.CurrentChipload);
            Assert.Equal("c.dravevex", p.CompareFile[3]);
            Assert.Equal(1, p.CompareEnable[3]);
            Assert.Equal(3, cut.Compare(saved.Cut));
            Assert.Equal(3200, st.FreqMax[1]);
            Assert.Equal(1.5e7, st.ReceptanceKTF[2]);
            Assert.Equal(9000, st.DebugEB[14]);
            Assert.Equal(1, st.SLE);
            Assert.Equal(75.5, ch.Trigger);
            Assert.Equal(1, ch.RespWindow);
            Assert.Single(modes.XModes);
            Assert.Equal(812.25, modes.XModes[0].Frequency);
            Assert.Equal(0.031, modes.XModes[0].Damping);
            Assert.Equal(4000, modes.XUpper.Frequency);
            Assert.Empty(modes.YModes);
            Assert.Equal(2, data.LicenseTier);
            Assert.Equal(0.5, data.FreqRes);
            Assert.Equal(new[] { 1, 1, 0, 0, 0, 0 }, data.Enable);
            Assert.Equal(-3.5e-8f, data.ComplexG[1, 7]);
            Assert.Equal(0.97f, data.Coherence[1, 3]);
            Assert.Equal(new[] { 1.0, -2.5 }, data.SaveStimFreq);
            Assert.Equal("A-17", ad.HolderNumber);
            File.Delete(file);
        }

        [Fact]
        public void IntegrityDigestFollowsTheContent()
        {
            string a = Save(Project(12345), 0, 0), b = Save(Project(12346), 0, 0), setup = Save(Project(12345), 1, 0);
            string ta = File.ReadAllText(a), tb = File.ReadAllText(b), digestA, digestB;
            Assert.True(IntegrityHolds(ta, out digestA));
            Assert.True(IntegrityHolds(tb, out digestB));
            Assert.NotEqual(digestA, digestB);
            Assert.False(IntegrityHolds(ta.Replace("12345", "12346"), out digestA));
            // A setup-only file holds no data.
            Assert.DoesNotContain("<DravevexData>", File.ReadAllText(setup));
            File.Delete(a); File.Delete(b); File.Delete(setup);
        }

        [Fact]
        public void CutAnglesFollowTheCutType()
        {
            var cut = new CutParams { WidthOfCut = 0.0025 };
            double s, e;
            cut.GetCutAngles(0.01, out s, out e);
            Assert.Equal(new[] { -90.0, 90.0 }, new[] { s, e });
            cut.CutType = 1;
            cut.GetCutAngles(0.01, out s, out e);
            Assert.Equal(-90.0, s); Assert.Equal(-30.0, e, 9);
            cut.CutType = 2;
            cut.GetCutAngles(0.01, out s, out e);
            Assert.Equal(30.0, s, 9); Assert.Equal(90.0, e);
            cut.CutType = 3;
            cut.GetCutAngles(0.01, out s, out e);
            Assert.Equal(-14.4775, s, 4); Assert.Equal(14.4775, e, 4);
        }

        [Fact]
        public void PreferencesSurviveARestart()
        {
            string file = Path.Combine(Path.GetTempPath(), "Prefs_" + System.Guid.NewGuid(), "DravevexPreferences.xml");
            var pp = new DravevexPreferenceParams { DaqType = (int)DAQType.Quattro, LobeFitErrorLimit = 0.015, FtpFolder = "shop 3" };
            pp.RecentFile[4] = "last.dravevex";
            pp.CustomerList[2] = "ACME|4711";
            pp.PlotSeries[201].LineColor = System.Drawing.Color.FromArgb(255, 1, 2, 3);
            pp.CompareSeries[19, 55].LineType = (int)TraceType.ttCenteredBar;
            Assert.Equal(0, pp.FileWrite(1, file));
            var back = new DravevexPreferenceParams();
            Assert.Equal(0, back.FileRead(1, file));
            Assert.Equal(7, back.DaqType);
            Assert.Equal(0.015, back.LobeFitErrorLimit);
            Assert.Equal("shop 3", back.FtpFolder);
            Assert.Equal("last.dravevex", back.RecentFile[4]);
            Assert.Equal("ACME|4711", back.CustomerList[2]);
            Assert.Equal(pp.PlotSeries[201].LineColor.ToArgb(), back.PlotSeries[201].LineColor.ToArgb());
            Assert.Equal(22, back.CompareSeries[19, 55].LineType);
            Assert.Equal(-1, new DravevexPreferenceParams().FileRead(1, file + ".missing"));
            Directory.Delete(Path.GetDirectoryName(file), true);
        }
    }
}
