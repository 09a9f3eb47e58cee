/*
 * Holds the user's database preferences, a units flag and the paths of the material, sensor,
 * machine, holder and tool databases, and stores them as a small XML file in the Common Documents
 * folder. FileWrite serializes the fields through FileWriteParams. FileRead loads the file and
 * hands its DBPreferences element to FileReadParams. After every FileRead, whether or not the file
 * was found or parsed, each path that is still "Default" or empty is replaced by a database file
 * beside the executable. Copy takes the same fields from a DravevexPreferenceParams object.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;

namespace IxmeLia
{
    public class DatabasePreferenceParams
    {
        public int MetricUnits;
        public string MaterialFilename;
        public string SensorFilename;
        public string MachineFilename;
		public string HolderFilename;
        public string ToolFilename;
        /// <summary>
        /// Every path starts as the "Default" marker, which FileRead later turns into a path beside
        /// the executable, and MetricUnits starts at 1.
        /// </summary>
        public DatabasePreferenceParams()
        {
            this.MetricUnits = 1;
			this.MaterialFilename = "Default";
            this.SensorFilename = "Default";
            this.MachineFilename = "Default";
			this.HolderFilename = "Default";
            this.ToolFilename = "Default";
        }
        public void Copy(DravevexPreferenceParams pp)
        {
            this.MetricUnits = pp.MetricUnits;
            this.MaterialFilename = pp.MaterialFilename;
            this.SensorFilename = pp.SensorFilename;
            this.MachineFilename = pp.MachineFilename;
			this.HolderFilename = pp.HolderFilename;
            this.ToolFilename = pp.ToolFilename;
        }
        public void FileWrite()
        {
            string filename = "";
            // Shared file under Common Documents (special folder id 0x2e); FileRead must build the
            // same path.
            filename = ShellFunctions.GetSpecialFolderPath(0x2e) + "\\IxmeLia" + "\\DB" + "\\DBPrefs.xml";
            // The folder tree is created first because opening the file for writing fails when its
            // folder does not exist. Any failure here is reported in a message box instead of
            // being thrown to the caller.
            try
            {
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(filename)) == false)
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(filename));
                }
                // The file is written as UTF-16 text with an XML declaration, and FileWriteParams
                // supplies the single root element.
                XmlTextWriter w = new XmlTextWriter(filename, System.Text.Encoding.Unicode);
                w.Formatting = System.Xml.Formatting.Indented;
                w.Namespaces = false;
                w.WriteStartDocument();
                FileWriteParams(w);
                w.Flush();
                w.Close();
            }
            catch
            {
                MessageBox.Show("The file " + filename + " could not be written to.", "Error Saving Preferences");
                return;
            }
        }
        /// <summary>
        /// Writes one DBPreferences element with one child per field. FileReadParams matches these
        /// exact element names, so renaming one here stops it from being read back.
        /// </summary>
        public void FileWriteParams(XmlTextWriter w)
        {
            w.WriteStartElement("", "DBPreferences", "");
            w.WriteElementString("MetricUnits", this.MetricUnits.ToString());
            w.WriteElementString("MaterialFilename", this.MaterialFilename);
            w.WriteElementString("SensorFilename", this.SensorFilename);
            w.WriteElementString("MachineFilename", this.MachineFilename);
			w.WriteElementString("HolderFilename", this.HolderFilename);
            w.WriteElementString("ToolFilename", this.ToolFilename);
            w.WriteEndElement();
        }
        public int FileRead()
        {
            // Stays -1 when the file is missing or cannot be loaded. It becomes 0 once the XML is
            // loaded, even if FileReadParams returns -1 partway through.
            int ret = -1;
            XmlNodeList nl;
            string filename = "";
			filename = ShellFunctions.GetSpecialFolderPath(0x2e) + "\\IxmeLia" + "\\DB" + "\\DBPrefs.xml";
            if (System.IO.File.Exists(filename) == true)
            {
                try
                {
                    XmlDocument nd = new XmlDocument();
                    nd.XmlResolver = null;
                    nd.Load(filename);
                    nl = nd.GetElementsByTagName("DBPreferences");
                    // GetElementsByTagName returns a list that may be empty. With no DBPreferences
                    // element, nl[0] is null, the call throws, and the catch leaves ret at -1.
                    if (nl != null)
                    {
                        FileReadParams(nl[0]);
                    }
                    ret = 0;
                }
                catch
                {
                }
            }
			// Runs even when the file was absent, so callers get concrete paths for all five
			// databases. For example, with the executable in a folder named App, a "Default"
			// MachineFilename becomes App\IxmeLiaMachineDB.xml.
			string path = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
			if (this.MachineFilename == "Default" || this.MachineFilename == "")
			{
				this.MachineFilename = path + "\\IxmeLiaMachineDB.xml";
			}
			if (this.HolderFilename == "Default" || this.HolderFilename == "")
			{
				this.HolderFilename = path + "\\IxmeLiaHolderDB.xml";
			}
			if (this.ToolFilename == "Default" || this.ToolFilename == "")
			{
				this.ToolFilename = path + "\\IxmeLiaToolDB.xml";
			}
			if (this.MaterialFilename == "Default" || this.MaterialFilename == "")
			{
				this.MaterialFilename = path + "\\IxmeLiaMaterialDB.xml";
			}
			if (this.SensorFilename == "Default" || this.SensorFilename == "")
			{
				this.SensorFilename = path + "\\IxmeLiaSensorDB.xml";
			}
            return (ret);
        }
        /// <summary>
        /// Returns -1 without changing anything if the node is not DBPreferences. Children are
        /// matched by name in any order. Unknown ones are skipped, and a repeated element
        /// overwrites the earlier value.
        /// </summary>
        public int FileReadParams(XmlNode Node)
        {
            if (Node.Name != "DBPreferences")
            {
                return (-1);
            }
            XmlNode node = Node.FirstChild;
            try
            {
                while (node != null)
                {
                    if (node.Name == "MetricUnits")
                    {
                        // A non-integer value throws here and the catch returns -1. Fields read
                        // before it keep their new values, and later ones keep their old values.
                        this.MetricUnits = Convert.ToInt32(node.InnerXml);
                        node = node.NextSibling;
                    }
                    else if (node.Name == "MaterialFilename")
                    {
                        this.MaterialFilename = node.InnerText;
                        node = node.NextSibling;
                    }
                    else if (node.Name == "SensorFilename")
                    {
                        this.SensorFilename = node.InnerText;
                        node = node.NextSibling;
                    }
                    else if (node.Name == "MachineFilename")
                    {
                        this.MachineFilename = node.InnerText;
                        node = node.NextSibling;
                    }
					else if (node.Name == "HolderFilename")
					{
						this.HolderFilename = node.InnerText;
						node = node.NextSibling;
					}
                    else if (node.Name == "ToolFilename")
                    {
                        this.ToolFilename = node.InnerText;
                        node = node.NextSibling;
                    }
                    else
                    {
                        node = node.NextSibling;
                    }
                }
            }
            catch
            {
                return (-1);
            }
            return (0);
        }
    }
}
