/*
 * Round-trips the parameter and database classes through XML and checks what comes back. Database
 * tests save to temporary files and load them into fresh instances. Single records go through an
 * in-memory document built by the Write helper. Other tests cover tab-delimited import keyed by
 * header names, search filtering, sensor unit conversion, torque-curve interpolation, and
 * interpolation in the connection database. Temporary files carry a GUID so runs do not collide.
 */
using System.IO;
using System.Text;
using System.Xml;
using IxmeLia;
using Xunit;

namespace IxmeLia.Tests
{
    public class SharedParamsTests
    {
        /// <summary>
        /// Yields a file in the temp folder named from the prefix, a fresh GUID and ".xml".
        /// </summary>
        static string TempFile(string name)
        {
            return Path.Combine(Path.GetTempPath(), name + "_" + System.Guid.NewGuid() + ".xml");
        }

        [Fact]
        public void DatabasesKeepNewFieldsThroughSaveAndLoad()
        {
            // Nose radius, ball nose, speed limit and a body taper angle are set so the round trip
            // covers fields beyond the name and sizes.
            var tool = new ToolParams { Name = "EM 12", CutterNo = "R390-12", CutDiameter = 0.012, Stickout = 0.045, BallNose = 1, SpeedMax = 24000, NoseRadius = 0.0008 };
            tool.BodyTaperAngle[2] = 1.5;
            var tools = new ToolDatabase { FileName = TempFile("Tool") };
            tools.Add(tool);
            Assert.Equal(0, tools.Save(false));
            var toolsBack = new ToolDatabase();
            toolsBack.Load(tools.FileName);
            // Compare returns 3 for a tool that matches in every field, as the sensor checks below
            // also expect. LongName joins the cutter number and the name with " : ".
            Assert.Equal(3, toolsBack.DB[0].Compare(tool));
            Assert.Equal(0.0008, toolsBack.DB[0].NoseRadius);
            Assert.Equal("R390-12 : EM 12", toolsBack.DB[0].LongName());

            var holder = new HolderParams { Name = "HSK63 ER32", HolderNumber = "H-100", ToolStyle = "Collet Chuck", ColletType = "ER32", GageLength = 0.1, MaxRPM = 20000 };
            var holders = new HolderDatabase { FileName = TempFile("Holder") };
            holders.Add(holder);
            Assert.Equal(0, holders.Save(false));
            var holdersBack = new HolderDatabase();
            holdersBack.Load(holders.FileName);
            // Holders are compared with Equals, not with a numeric Compare code.
            Assert.True(holdersBack.DB[0].Equals(holder));

            var machine = new MachineParams { Model = "VMC 5", Manufacturer = "Acme", Power = 15000, TorqueMax = 120, Bandwidth = 5, Inertia = 0.02 };
            var machines = new MachineDatabase { FileName = TempFile("Machine") };
            machines.Add(machine);
            machines.Save(false);
            var machinesBack = new MachineDatabase();
            machinesBack.Load(machines.FileName);
            int entry;
            // Changing only Power from 15000 to 11000 drops the result from IDENTICAL to
            // SAME_NAME_SAME_STR, so power is among the compared fields.
            Assert.Equal(MachineDatabase.IDENTICAL, machinesBack.Compare(machine, out entry));
            machine.Power = 11000;
            Assert.Equal(MachineDatabase.SAME_NAME_SAME_STR, machinesBack.Compare(machine, out entry));

            var material = new MaterialParams { Name = "AlSi7", Group = "N1", CustName = "Housing" };
            var materials = new MaterialDatabase { FileName = TempFile("Material") };
            materials.Add(material);
            materials.Save(false);
            var materialsBack = new MaterialDatabase();
            materialsBack.Load(materials.FileName);
            Assert.Equal(MaterialDatabase.IDENTICAL, materialsBack.Compare(material, out entry));

            var sensor = new SensorParams { Name = "Hammer", UnitNum = 0, UnitDen = 2, ICP = 1, HighPass = 1, Offset = 0.5, Delay = 2e-6 };
            // The calibration is given in user units, and the class stores it as CalFactor.
            sensor.SetUserCalibration(2.25);
            var sensors = new SensorDatabase { FileName = TempFile("Sensor") };
            sensors.Add(sensor);
            sensors.Save(false);
            var sensorsBack = new SensorDatabase();
            // For the sensor database, Load reports 1 here, whereas the connection database below
            // reports 0.
            Assert.Equal(1, sensorsBack.Load(sensors.FileName));
            Assert.Equal(3, sensorsBack.Compare(sensor, out entry));

            // Removes all five database files written above.
            foreach (var f in new[] { tools.FileName, holders.FileName, machines.FileName, materials.FileName, sensors.FileName })
                File.Delete(f);
        }

        /// <summary>
        /// The callback's output is wrapped in a Root element, and the text is parsed back into a
        /// DOM so FileRead works on real nodes. This is why the preferences are read from
        /// DocumentElement.FirstChild.
        /// </summary>
        static XmlDocument Write(System.Action<XmlTextWriter> write)
        {
            var sw = new StringWriter();
            var w = new XmlTextWriter(sw);
            w.WriteStartElement("Root");
            write(w);
            w.WriteEndElement();
            var doc = new XmlDocument();
            doc.LoadXml(sw.ToString());
            return doc;
        }

        [Fact]
        public void RunParametersRoundTripAndOldThresholdIsMarked()
        {
            var adapter = new HolderParams { HolderNumber = "A-1", GageLength = 0.05 };
            // The element name is chosen by the caller. Reading finds that element by tag and
            // passes the element itself, not the whole document.
            var doc = Write(w => adapter.FileWrite(w, "AdapterParameters2"));
            var adapterBack = new HolderParams();
            Assert.Equal(0, adapterBack.FileRead(doc.GetElementsByTagName("AdapterParameters2")[0]));
            Assert.Equal(0.05, adapterBack.GageLength);

            var mp = new MillingParams { TunedSpeed = 12345, MaxSpeed = 18000, MinSpeed = 500 };
            var mpBack = new MillingParams();
            mpBack.FileRead(Write(mp.FileWrite), 0);
            Assert.Equal(12345, mpBack.TunedSpeed);
            Assert.Equal(500, mpBack.MinSpeed);

            var cp = new ChatterParams { ThresholdValues = new[] { 50.0, 70.0 }, ResonanceValue = 3.5 };
            cp.ChannelScaling[3] = 2.5;
            // Presetting OldThreshold to -1 marks it unset. A file with a threshold list leaves it
            // at -1, while the old single-Threshold file below sets it to 80.
            var cpBack = new ChatterParams { OldThreshold = -1 };
            cpBack.FileRead(Write(cp.FileWrite), 0);
            Assert.Equal(new[] { 50.0, 70.0 }, cpBack.ThresholdValues);
            Assert.Equal(-1, cpBack.OldThreshold);
            Assert.Equal(2.5, cpBack.ChannelScaling[3]);
            Assert.Equal(3.5, cpBack.ResonanceValue);

            // A file from before the threshold list holds the single Threshold only.
            var old = new XmlDocument();
            // This document lacks the threshold list and holds only the single Threshold element.
            old.LoadXml("<Root><ChatterParameters><Threshold>80</Threshold></ChatterParameters></Root>");
            var cpOld = new ChatterParams { OldThreshold = -1 };
            cpOld.FileRead(old, 0);
            Assert.Equal(80, cpOld.OldThreshold);

            var prefs = new HarmonizerPreferenceParams();
            prefs.Sensor[1].Name = "Mic 2";
            prefs.Sensor[1].UnitNum = 3;
            // The & in the company name must be escaped on writing and restored on reading to come
            // back unchanged.
            prefs.Company = "Smith & Sons";
            var prefsDoc = Write(prefs.FileWrite);
            var prefsBack = new HarmonizerPreferenceParams();
            prefsBack.FileRead(prefsDoc.DocumentElement.FirstChild);
            Assert.Equal(3, prefsBack.Sensor[1].Compare(prefs.Sensor[1]));
            Assert.Equal("Smith & Sons", prefsBack.Company);
        }

        [Fact]
        public void TabDelimitedImportReadsExportHeaders()
        {
            string txt = Path.Combine(Path.GetTempPath(), "holders_" + System.Guid.NewGuid() + ".txt");
            // The header row maps columns by name, and the unknown Colour column is ignored. The
            // blank line yields no record, so two holders result.
            File.WriteAllText(txt,
                "Name\tHolder Number\tManufacturer\tGage Length (m)\tColour\r\n" +
                "Shrink 12\tSF-12\tAcme\t0.08\tred\r\n" +
                "\r\n" +
                "Collet 32\tCC-32\tOther\t0.1\tblue\r\n");
            var db = new HolderDatabase();
            Assert.Equal(0, db.ImportTabDelimited(txt, "", null, null));
            Assert.Equal(2, db.DB.Length);
            // Collet 32, the file's later row, ends at index 0, ahead of the first row.
            Assert.Equal("Collet 32", db.DB[0].Name);
            Assert.Equal(0.08, db.DB[1].GageLength);

            var onlyAcme = new HolderDatabase();
            // With "Acme" as the filter, only the row whose manufacturer is Acme is kept.
            onlyAcme.ImportTabDelimited(txt, "Acme", null, null);
            Assert.Single(onlyAcme.DB);

            // "Yes" becomes BallNose 1, and a Flutes value of 2 yields two flute angles.
            File.WriteAllText(txt, "Name\tFlutes\tBall Nose\tCutting Diameter (m)\r\nBall 6\t2\tYes\t0.006\r\n");
            var tools = new ToolDatabase();
            Assert.Equal(0, tools.ImportTabDelimited(txt, "", null, null));
            Assert.Equal(1, tools.DB[0].BallNose);
            Assert.Equal(2, tools.DB[0].FluteAngles.Length);
            Assert.Equal(0.006, tools.DB[0].CutDiameter);

            // A file without a known column returns -1, and so does a file that has been deleted.
            File.WriteAllText(txt, "Colour\r\nred\r\n");
            Assert.Equal(-1, new MaterialDatabase().ImportTabDelimited(txt, "", null));
            File.Delete(txt);
            Assert.Equal(-1, new MachineDatabase().ImportTabDelimited(txt, "", null));
        }

        [Fact]
        public void SearchRecordListsMatchingEntries()
        {
            var db = new ToolDatabase();
            db.Add(new ToolParams { Name = "Rougher 10", CutDiameter = 0.010, Manufacturer = "Acme" });
            db.Add(new ToolParams { Name = "Finisher 10", CutDiameter = 0.010, Manufacturer = "Acme" });
            db.Add(new ToolParams { Name = "Finisher 12", CutDiameter = 0.012, Manufacturer = "Acme" });
            var search = new ToolParams();
            // A cleared search record matches all three tools. The name "finisher" matches both
            // Finisher entries despite the case. Adding the diameter 0.01 keeps only Finisher 10.
            search.ClearForSearch();
            Assert.Equal(3, db.CompareSearch(search));
            search.Name = "finisher";
            Assert.Equal(2, db.CompareSearch(search));
            search.CutDiameter = 0.01;
            Assert.Equal(1, db.CompareSearch(search));
            // The first call gives database index 1, which is Finisher 10. With 1 as the argument
            // nothing is found and -1 comes back.
            Assert.Equal(1, db.IndexFromSearch(search, 0));
            Assert.Equal(-1, db.IndexFromSearch(search, 1));
            // Afterwards, fields the search left unset, such as Stickout, read 0, while the set
            // diameter stays 0.01.
            search.ClearNegativeValues();
            Assert.Equal(0.0, search.Stickout);
            Assert.Equal(0.01, search.CutDiameter);
        }

        [Fact]
        public void SensorCalibrationAndMachineTorque()
        {
            // 100 mV/G is 98.1 m/s² per volt.
            var s = new SensorParams { UnitNum = 0, UnitDen = 20, Offset = 2 };
            // 100 mV/G is 0.1 V per 9.81 m/s², which gives 98.1. GetUserCalibration inverts that
            // back to 100. The offset of 2 comes out as 2 × 9.81 = 19.62 in base units.
            s.SetUserCalibration(100);
            Assert.Equal(98.1, s.CalFactor, 6);
            Assert.Equal(100, s.GetUserCalibration(), 6);
            Assert.Equal("m/s²", s.GetBaseUnits());
            Assert.Equal(19.62, s.BaseOffset(), 6);
            var lb = new SensorParams { UnitNum = 3, UnitDen = 1 };
            // One unit for this setting stores 4.448222, the newton value of a pound-force.
            lb.SetUserCalibration(1);
            Assert.Equal(4.448222, lb.CalFactor, 6);

            // At 2000 rpm, between the points (1000, 100) and (3000, 50), the torque is 100 − 50 ×
            // 1000/2000 = 75. At 500 rpm it stays at 100 rather than interpolating toward 0. With
            // 10000 W of power, 10000 / (2000 × 2π/60) ≈ 47.75 is expected instead of 75.
            var m = new MachineParams { TorqueSpeed = new[] { 0, 1000, 3000 }, TorqueValue = new[] { 0.0, 100.0, 50.0 } };
            Assert.Equal(75.0, m.CalculateTorque(2000), 6);
            Assert.Equal(100.0, m.CalculateTorque(500), 6);
            m.Power = 10000;
            Assert.Equal(10000 / (2000 * 2 * System.Math.PI / 60), m.CalculateTorque(2000), 6);
        }

        [Fact]
        public void ConnectionDatabaseInterpolatesTheBestMatch()
        {
            string file = TempFile("Connection");
            // The file is written by hand in Unicode under an IxmeLiaConnectionDB root. It holds
            // two ER32 entries at 40 and 80 mm stick length and one ER16 entry.
            var w = new XmlTextWriter(file, Encoding.Unicode);
            w.WriteStartElement("IxmeLiaConnectionDB");
            new ConnectionParams { ToolStyle = "Collet Chuck", ColletType = "ER32", ConnectionDiameter = 0.012, StickLength = 0.04, KTF = 1e8, CTF = 100 }.FileWrite(w);
            new ConnectionParams { ToolStyle = "Collet Chuck", ColletType = "ER32", ConnectionDiameter = 0.012, StickLength = 0.08, KTF = 3e8, CTF = 300 }.FileWrite(w);
            new ConnectionParams { ToolStyle = "Collet Chuck", ColletType = "ER16", ConnectionDiameter = 0.012, StickLength = 0.06, KTF = 9e8, CTF = 900 }.FileWrite(w);
            w.WriteEndElement();
            w.Close();

            var db = new ConnectionDatabase();
            Assert.Equal(0, db.Load(file));
            double k, c;
            ConnectionParams entry;
            // The ER16 entry is skipped although its 60 mm stick is nearer. The 0.0125 diameter
            // still matches 0.012. Between 40 and 80 mm, 50 mm is a quarter of the way, giving k =
            // 1e8 + 0.25 × 2e8 = 1.5e8 and c = 100 + 0.25 × 200 = 150. The returned entry is the
            // 40 mm one.
            Assert.Equal(0, db.FindBestMatch("Collet Chuck", "ER32", "", "", 0.0125, 0.05, out k, out c, out entry));
            Assert.Equal(1.5e8, k, 0);
            Assert.Equal(150, c, 6);
            Assert.Equal(0.04, entry.StickLength);
            // With no Shrink Fit entry, the search returns -1 and k comes back 0.
            Assert.Equal(-1, db.FindBestMatch("Shrink Fit", "", "", "", 0.012, 0.05, out k, out c));
            Assert.Equal(0.0, k);
            File.Delete(file);
        }
    }
}
