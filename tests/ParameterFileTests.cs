/*
 * Round-trips the parameter classes through XML and binary storage and checks the field parsers
 * used for table import and export. The XML tests go through WriteAndRead, so each FileRead sees
 * exactly what FileWrite produced. Binary tests write to a MemoryStream or a temp file and read
 * back into a fresh object. Each test then compares the fields it set.
 */
using System.IO;
using System.Text;
using System.Xml;
using IxmeLia;
using Xunit;

namespace IxmeLia.Tests
{
    public class ParameterFileTests
    {
        /// <summary>
        /// Wraps the writer's output in a single Root element so LoadXml gets a well-formed
        /// document.
        /// </summary>
        static XmlDocument WriteAndRead(System.Action<XmlTextWriter> write)
        {
            var sw = new StringWriter();
            var w = new XmlTextWriter(sw);
            w.WriteStartDocument();
            w.WriteStartElement("Root");
            write(w);
            w.WriteEndElement();
            // Without the flush, buffered output could be missing from sw.ToString().
            w.Flush();
            var doc = new XmlDocument();
            doc.LoadXml(sw.ToString());
            return doc;
        }

        [Fact]
        public void HarmonizerParamsXmlRoundTrip()
        {
            // The ampersand checks that escaping survives the round trip.
            var hp = new HarmonizerParams { Description = "Spindle 2", Customer = "Smith & Sons", RecordTime = 3.25, MaterialMake = "Alu", Graph1Max = 12.5 };
            hp.CompareFile[2] = "c.hr4";
            var doc = WriteAndRead(hp.FileWrite);
            var back = new HarmonizerParams();
            // Zero means the first parameter set was read.
            Assert.Equal(0, back.FileRead(doc, 0));
            Assert.Equal("Spindle 2", back.Description);
            Assert.Equal("Smith & Sons", back.Customer);
            Assert.Equal(3.25, back.RecordTime);
            Assert.Equal(12.5, back.Graph1Max);
            Assert.Equal("Alu", back.MaterialMake);
            Assert.Equal("c.hr4", back.CompareFile[2]);
            // FileWrite was called once, so asking for index 1 returns -1.
            Assert.Equal(-1, new HarmonizerParams().FileRead(doc, 1));
        }

        [Fact]
        public void RecordingDateAndFractionalSpindleSpeedReadBack()
        {
            // Seconds are included so the whole timestamp must survive, not just the date.
            var sp = new SoundParams { Time = new System.DateTime(2020, 3, 4, 5, 6, 7) };
            var spBack = new SoundParams();
            spBack.FileRead(WriteAndRead(sp.FileWrite), 0);
            Assert.Equal(sp.Time, spBack.Time);

            var sc = new SpindleConditionClass { SpindleSpeed = 12345.5, FFTCount = 8 };
            var scBack = new SpindleConditionClass();
            // This FileRead takes a node, here the first child of Root. The .5 speed checks that
            // the fractional part is kept.
            Assert.Equal(0, scBack.FileRead(WriteAndRead(sc.FileWrite).DocumentElement.FirstChild));
            Assert.Equal(12345.5, scBack.SpindleSpeed);
            Assert.Equal(8, scBack.FFTCount);
        }

        [Fact]
        public void HarmonizerParamsBinaryRoundTrip()
        {
            var hp = new HarmonizerParams { Description = "ACME", RecordFrequency = 22050, Graph1Log = 1 };
            var ms = new MemoryStream();
            hp.FileWrite(new BinaryWriter(ms));
            // Rewind, otherwise the reader would start at the end of what was written.
            ms.Position = 0;
            var back = new HarmonizerParams();
            back.FileRead(new BinaryReader(ms));
            Assert.Equal("ACME", back.Description);
            Assert.Equal(1, back.Graph1Log);
            Assert.Equal(22050, back.RecordFrequency);
        }

        [Fact]
        public void SensorDatabaseBinaryKeepsANonAsciiName()
        {
            // The Guid keeps concurrent runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "sensors_" + System.Guid.NewGuid() + ".dat");
            // The µ checks that the binary string encoding keeps non-ASCII characters.
            var db = new SensorDatabase { Entries = 1, Sensor = new[] { new SensorStruct { Name = "Kraft µ", CalFactor = 2.5f, CalUnitDen = 1 } } };
            Assert.True(db.Save(file));
            var back = new SensorDatabase();
            // Load reports the number of entries read.
            Assert.Equal(1, back.Load(file));
            Assert.Equal("Kraft µ", back.Sensor[0].Name);
            Assert.Equal(2.5f, back.Sensor[0].CalFactor);
            Assert.Equal(1, back.Sensor[0].CalUnitDen);
            File.Delete(file);
        }

        [Fact]
        public void ToolDatabaseSavesLoadsAndFindsBestMatch()
        {
            string file = Path.Combine(Path.GetTempPath(), "IxmeLiaToolDB_test_" + System.Guid.NewGuid() + ".xml");
            var db = new ToolDatabase { FileName = file };
            var a = new ToolParams { Name = "Endmill B", Diameter = 0.5, ToolType = "End & Face Mill" };
            var b = new ToolParams { Name = "Endmill A", Diameter = 0.75 };
            db.Add(a);
            db.Add(b);
            // After sorting, "Endmill A" comes first even though it was added second.
            db.Sort();
            Assert.Equal(0, db.Save(false));

            var back = new ToolDatabase();
            Assert.Equal(0, back.Load(file));
            Assert.Equal(2, back.DB.Length);
            Assert.Equal("Endmill A", back.DB[0].Name);
            Assert.Equal("End & Face Mill", back.DB[1].ToolType);
            int entry;
            // Compare reports 3 for b and gives entry 0, where b sits after the sort.
            Assert.Equal(3, back.Compare(b, out entry));
            Assert.Equal(0, entry);
            File.Delete(file);
            // Once the file is deleted, Load reports -1.
            Assert.Equal(-1, new ToolDatabase().Load(file));
        }

        [Fact]
        public void ParseDataReadsAndWritesToolFieldsByName()
        {
            // Field names and formats as ToolDatabase.Mapping hands them to the table import and the export.
            var t = new ToolParams { Name = "EM 12", CutDiameter = 0.012, Flutes = 3 };
            // The trailing digit selects an array element, so this sets BodyDiameter[1].
            ParseData.FromString(t, "BodyDiameter1", "0.02", "F6");
            Assert.Equal(0.02, t.BodyDiameter[1]);
            // The arguments are the field, the export column name and the number format. F6 gives
            // six decimals.
            Assert.Equal("0.020000", ParseData.ToString(t, "BodyDiameter1", "BodyDiameter2_m", "F6"));
            Assert.Equal("0.012000", ParseData.ToString(t, "CutDiameter", "Diameter_m", "F6"));
            // An empty format writes integers and strings as they are.
            Assert.Equal("3", ParseData.ToString(t, "Flutes", "Flutes", ""));
            Assert.Equal("EM 12", ParseData.ToString(t, "Name", "Name", ""));
        }

        [Fact]
        public void ParseXmlReadsEitherDecimalSeparator()
        {
            // A comma and a point are both accepted as the decimal separator, and text that cannot
            // be parsed yields 0.
            Assert.Equal(1.5, ParseXML.GetDouble("1,5"));
            Assert.Equal(1.5, ParseXML.GetDouble("1.5"));
            Assert.Equal(0.0, ParseXML.GetDouble("abc"));
        }
    }
}
