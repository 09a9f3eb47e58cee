using System.IO;
using System.Text;
using System.Xml;
using IxmeLia;
using Xunit;

namespace IxmeLia.Tests
{
    public class ParameterFileTests
    {
        static XmlDocument WriteAndRead(System.Action<XmlTextWriter> write)
        {
            var sw = new StringWriter();
            var w = new XmlTextWriter(sw);
            w.WriteStartDocument();
            w.WriteStartElement("Root");
            write(w);
            w.WriteEndElement();
            w.Flush();
            var doc = new XmlDocument();
            doc.LoadXml(sw.ToString());
            return doc;
        }

        [Fact]
        public void HarmonizerParamsXmlRoundTrip()
        {
            var hp = new HarmonizerParams { Description = "Spindle 2", RecordTime = 3.25, MaterialMake = "Alu", Graph1Max = 12.5 };
            hp.CompareFile[2] = "c.hr4";
            var doc = WriteAndRead(hp.FileWrite);
            var back = new HarmonizerParams();
            Assert.Equal(0, back.FileRead(doc, 0));
            Assert.Equal("Spindle 2", back.Description);
            Assert.Equal(3.25, back.RecordTime);
            Assert.Equal(12.5, back.Graph1Max);
            Assert.Equal("Alu", back.MaterialMake);
            Assert.Equal("c.hr4", back.CompareFile[2]);
            Assert.Equal(-1, new HarmonizerParams().FileRead(doc, 1));
        }

        [Fact]
        public void HarmonizerParamsBinaryRoundTrip()
        {
            var hp = new HarmonizerParams { Description = "ACME", RecordFrequency = 22050, Graph1Log = 1 };
            var ms = new MemoryStream();
            hp.FileWrite(new BinaryWriter(ms));
            ms.Position = 0;
            var back = new HarmonizerParams();
            back.FileRead(new BinaryReader(ms));
            Assert.Equal("ACME", back.Description);
            Assert.Equal(1, back.Graph1Log);
            Assert.Equal(22050, back.RecordFrequency);
        }

        [Fact]
        public void ToolDatabaseSavesLoadsAndFindsBestMatch()
        {
            string file = Path.Combine(Path.GetTempPath(), "IxmeLiaToolDB_test_" + System.Guid.NewGuid() + ".xml");
            var db = new ToolDatabase { FileName = file };
            var a = new ToolParams { Name = "Endmill B", Diameter = 0.5 };
            var b = new ToolParams { Name = "Endmill A", Diameter = 0.75 };
            db.Add(a);
            db.Add(b);
            db.Sort();
            Assert.Equal(0, db.Save(false));

            var back = new ToolDatabase();
            Assert.Equal(0, back.Load(file));
            Assert.Equal(2, back.DB.Length);
            Assert.Equal("Endmill A", back.DB[0].Name);
            int entry;
            Assert.Equal(3, back.Compare(b, out entry));
            Assert.Equal(0, entry);
            File.Delete(file);
            Assert.Equal(-1, new ToolDatabase().Load(file));
        }

        public class Holder { public string Name; public double Length; public double[] Runout = new double[3]; public int Flutes; }

        [Fact]
        public void ParseDataReadsAndWritesFieldsByName()
        {
            var h = new Holder();
            ParseData.FromString(h, "Name", "Collet", "");
            ParseData.FromString(h, "Length", "2.5", "F2");
            ParseData.FromString(h, "Runout1", "0.01", "F3");
            ParseData.FromString(h, "Flutes", "4", "");
            Assert.Equal("Collet", h.Name);
            Assert.Equal(2.5, h.Length);
            Assert.Equal(0.01, h.Runout[1]);
            Assert.Equal(4, h.Flutes);
            Assert.Equal("2.50", ParseData.ToString(h, "Length", "Length", "F2"));
            Assert.Equal("0.010", ParseData.ToString(h, "Runout1", "Runout", "F3"));
        }

        [Fact]
        public void ParseXmlReadsEitherDecimalSeparator()
        {
            Assert.Equal(1.5, ParseXML.GetDouble("1,5"));
            Assert.Equal(1.5, ParseXML.GetDouble("1.5"));
            Assert.Equal(0.0, ParseXML.GetDouble("abc"));
        }
    }
}
