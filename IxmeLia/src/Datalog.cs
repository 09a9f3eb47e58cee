/*
 * Holds one set of datalogging settings: the start and end log numbers, the duration units and
 * value, an enable flag, the log file name and folder, and the sampling times. The constructor
 * sets defaults, and Copy duplicates every field from another instance. FileWrite emits a Datalog
 * element with one child per field, and FileRead parses the same child names back. Because
 * FileRead switches on each child's name, child order does not matter, unknown children are
 * skipped and missing ones keep their current values.
 */
using System;
using System.Xml;

namespace IxmeLia
{
    public class Datalog
    {
        public int startLogNum;
        public int endLogNum;
        public int logDurationUnits;
        /// <summary>
        /// When FileCompareList reads a legacy binary file, only one of iVal and fVal is filled:
        /// iVal if logDurationUnits is 4, fVal otherwise. The other keeps its earlier value.
        /// </summary>
        public int iVal;
        public int enable;
        public float fVal;
        public string filename;
        public string loggedFilePath;
        public double samplingTime;
        public double samplingInterval;
        public double loggingDuration;

        /// <summary>
        /// FileCompareList builds logged names from datalogs[0] as folder\name - NNNN.spin. With
        /// these defaults, log 1 becomes C:\Temp\LoggedData - 0001.spin, and startLogNum 1 to
        /// endLogNum 2 spans two logs.
        /// </summary>
        public Datalog()
        {
            startLogNum = 1;
            endLogNum = 2;
            samplingTime = 20.0;
            samplingInterval = 20.0;
            loggingDuration = 60.0;
            filename = "LoggedData";
            loggedFilePath = "C:\\Temp";
        }

        /// <summary>
        /// Copies the Datalog data in Source to this instance
        /// </summary>
        /// <param name="Source">The Datalog to copy</param>
        public void Copy(Datalog Source)
        {
            // All eleven fields are copied, so a new field must also be added here, in FileRead
            // and in FileWrite.
            enable = Source.enable;
            filename = Source.filename;
            loggedFilePath = Source.loggedFilePath;
            fVal = Source.fVal;
            iVal = Source.iVal;
            logDurationUnits = Source.logDurationUnits;
            startLogNum = Source.startLogNum;
            endLogNum = Source.endLogNum;
            loggingDuration = Source.loggingDuration;
            samplingTime = Source.samplingTime;
            samplingInterval = Source.samplingInterval;
        }

        public int FileRead(XmlNode Node)
        {
            XmlNode ChildNode;

            // A wrong element name returns -1 before anything changes, but a conversion failure
            // later returns -1 with earlier children already assigned.
            if (Node.Name != "Datalog")
            {
                return -1;
            }

            ChildNode = Node.FirstChild;
            try
            {
                while (ChildNode != null)
                {
                    switch (ChildNode.Name)
                    {
                        case "startLogNum":
                            startLogNum = Convert.ToInt32(ChildNode.InnerXml);
                            break;
                        case "endLogNum":
                            endLogNum = Convert.ToInt32(ChildNode.InnerXml);
                            break;
                        case "logDurationUnits":
                            logDurationUnits = Convert.ToInt32(ChildNode.InnerXml);
                            break;
                        case "iVal":
                            iVal = Convert.ToInt32(ChildNode.InnerXml);
                            break;
                        case "enable":
                            enable = Convert.ToInt32(ChildNode.InnerXml);
                            break;
                        case "fVal":
                            // The float and double fields parse with the thread's current culture.
                            // FileCompareOpen sets the decimal separator to '.' before reading, so
                            // "0.5" reads back as one half.
                            fVal = Convert.ToSingle(ChildNode.InnerXml);
                            break;
                        case "loggingDuration":
                            loggingDuration = Convert.ToDouble(ChildNode.InnerXml);
                            break;
                        case "samplingTime":
                            samplingTime = Convert.ToDouble(ChildNode.InnerXml);
                            break;
                        case "samplingInterval":
                            samplingInterval = Convert.ToDouble(ChildNode.InnerXml);
                            break;
                        case "filename":
                            // InnerText decodes escaped characters, so a name or path containing
                            // '&' that WriteElementString escaped reads back unchanged.
                            filename = ChildNode.InnerText;
                            break;
                        case "loggedFilePath":
                            loggedFilePath = ChildNode.InnerText;
                            break;
                        default:
                            break;
                    }//end switch
                    ChildNode = ChildNode.NextSibling;
                } //end while
            }
            catch
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Writes the contents of this instance to the Xml writer
        /// </summary>
        /// <param name="w">Xml Writer</param>
        public void FileWrite(XmlTextWriter w)
        {
            // The element names written here must match the case labels in FileRead, or the value
            // is silently skipped on reading.
            w.WriteStartElement("", "Datalog", "");
            w.WriteElementString("startLogNum", startLogNum.ToString());
            w.WriteElementString("endLogNum", endLogNum.ToString());
            w.WriteElementString("logDurationUnits", logDurationUnits.ToString());
            w.WriteElementString("iVal", iVal.ToString());
            w.WriteElementString("enable", enable.ToString());
            w.WriteElementString("fVal", fVal.ToString());
            w.WriteElementString("filename", filename);
            w.WriteElementString("loggedFilePath", loggedFilePath);
            w.WriteElementString("samplingTime", samplingTime.ToString());
            w.WriteElementString("samplingInterval", samplingInterval.ToString());
            w.WriteElementString("loggingDuration", loggingDuration.ToString());
            w.WriteEndElement();
        }
    }
}
