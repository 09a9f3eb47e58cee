using System;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Globalization;

namespace IxmeLia
{
    //holds a list of up to 20 scenarios to be compared on the screen at the same time
    public class FileCompareList
    {
        //variables
        private string[] filenames = new string[20];	// a maximum of 20 filenames in the comparison list
        /// <summary>
        /// Every per-scenario array is indexed by the same slot 0-19, so slot i in each array
        /// belongs to the same file.
        /// </summary>
        private bool[] compareEnabled = new bool[20];	// which files are enabled in the comparison list
        private bool _filesOpened = false;		// whether or not the files are still open
        private SpinScopeSetup[] setups = new SpinScopeSetup[20];		// setups for each scenario
        private Measurement[] measurements = new Measurement[20];	// measurements for each scenario
        private PlotInformation[] plotInfos = new PlotInformation[20];	// plotInfo for each scenario
        private Datalog[] datalogs = new Datalog[20];			// datalogs for each scenario.
        /// <summary>
        /// Four sensors and ten IIR filters per scenario, the same counts that FileCompareOpen
        /// requires in an XML file.
        /// </summary>
        public SensorParams[,] sensors = new SensorParams[20, 4];
        public IIR_FilterParams[,] filters = new IIR_FilterParams[20, 10];
        private MachineParams[] machines = new MachineParams[20];
        private MaterialParams[] materials = new MaterialParams[20];
        private ToolParams[] tools = new ToolParams[20];
        private int compareType = 0;		// 0 = individual files, 1 = logged files.
        private int startLogNum = 1;	// in the case of logged files, the starting log number
        private int endLogNum = 2;		// in the case of logged files, the ending log number
        private PlotType plotType = PlotType.DualTimeFreq;

        //constructor
        public FileCompareList()
        {
            //create setups instances
            for (int i = 0; i < 20; i++)
            {
                setups[i] = new SpinScopeSetup();
            }

            //create measurements instances
            for (int i = 0; i < 20; i++)
            {
                measurements[i] = new Measurement();
            }

            //create plotInfos instances
            for (int i = 0; i < 20; i++)
            {
                plotInfos[i] = new PlotInformation();
            }

            //create datalogs instances
            for (int i = 0; i < 20; i++)
            {
                datalogs[i] = new Datalog();
            }

            // Every element is allocated up front because Copy and the Set methods copy into
            // existing instances rather than replacing them.
            for (int j = 0; j < 20; j++)
            {
                for (int i = 0; i < 4; i++)
                {
                    sensors[j, i] = new SensorParams();
                }
            }

            for (int j = 0; j < 20; j++)
            {
                for (int i = 0; i < 10; i++)
                {
                    filters[j, i] = new IIR_FilterParams();
                }
            }

            for (int i = 0; i < 20; i++)
            {
                machines[i] = new MachineParams();
            }

            for (int i = 0; i < 20; i++)
            {
                materials[i] = new MaterialParams();
            }

            for (int i = 0; i < 20; i++)
            {
                tools[i] = new ToolParams();
            }

        }

        /// <summary>
        /// Copies the contents of the Source into this instance
        /// </summary>
        /// <param name="Source">FileCompareList to be copied</param>
        public void Copy(FileCompareList Source)
        {
            // The instances are copied member by member, so the two lists never share per-scenario
            // objects.
            if (Source == null)
            {
                NullReferenceException e = new NullReferenceException("Source was null in FileCompareList.Copy");
                e.Source = this.ToString();
                throw (e);
            }

            // Reads through the property, whose value is the private flag.
            _filesOpened = Source.filesOpened;
            compareType = Source.compareType;
            plotType = Source.plotType;
            startLogNum = Source.startLogNum;
            endLogNum = Source.endLogNum;

            for(int i=0; i<20; i++)
            {
                filenames[i] = Source.filenames[i];
                compareEnabled[i] = Source.compareEnabled[i];
                setups[i].Copy(Source.setups[i]);
                measurements[i].Copy(Source.measurements[i]);
                plotInfos[i].Copy(Source.plotInfos[i]);
                datalogs[i].Copy(Source.datalogs[i]);
                for (int j = 0; j < 4; j++)
                {
                    sensors[i, j].Copy(Source.sensors[i, j]);
                }

                for (int j = 0; j < 10; j++)
                {
                    filters[i, j].Copy(Source.filters[i, j]);
                }

                machines[i].Copy(Source.machines[i]);
                materials[i].Copy(Source.materials[i]);
                tools[i].Copy(Source.tools[i]);
            }
        }

        /// <summary>
        /// Read-only in effect: the setter ignores the value, and only LoadCompareData,
        /// ClearCompareData and Copy change the flag.
        /// </summary>
        public bool filesOpened
        {
            get
            {
                return (_filesOpened);
            }
            set
            {
            }
        }

        /// <summary>
        /// Returns a string that represents the filename of the file selected for comparison at the selected index
        /// </summary>
        /// <param name="index">the index of the file to get the filename from (0-19)</param>
        /// <returns>the filename of the file selected for comparison</returns>
        public string GetFilename(int index)
        {
            if (index > 19 || index < 0)
            {
                IndexOutOfRangeException e = new IndexOutOfRangeException("Index was out of range in FileCompareList.GetFilename");
                e.Source = this.ToString();
                throw (e);
            }
            // Slots never assigned hold null, and callers get an empty string instead.
            if (filenames[index] == null)
            {
                return ("");
            }
            return (filenames[index]);
        }

        /// <summary>
        /// Returns the state of the enabled flag at the specified index
        /// </summary>
        /// <param name="index">the index of the check mark to get the state of</param>
        /// <returns>true/false</returns>
        public bool IsEnabled(int index)
        {
            if (index > 19 || index < 0)
            {
                IndexOutOfRangeException e = new IndexOutOfRangeException("Index was out of range in FileCompareList.IsEnabled");
                e.Source = this.ToString();
                throw (e);
            }
            return (compareEnabled[index]);
        }

        /// <summary>
        /// Returns the current selected dual plot type
        /// </summary>
        /// <returns>the currently selected dual plot type</returns>
        public PlotType GetPlotType()
        {
            return (plotType);
        }

        /// <summary>
        /// Returns the SpinScopeSetup instance at the specified index
        /// </summary>
        /// <param name="index">the index of the SpinScopeSetup to return (0-19)</param>
        /// <returns>the specified SpinScopeSetup instance</returns>
        public SpinScopeSetup GetSetupData(int index)
        {
            if (index > 19 || index < 0)
            {
                IndexOutOfRangeException e = new IndexOutOfRangeException("Index was out of range in FileCompareList.GetSetupData");
                e.Source = this.ToString();
                throw (e);
            }
            return (setups[index]);
        }

        /// <summary>
        /// Returns the Measurement instance at the specified index
        /// </summary>
        /// <param name="index">the index of the Measurement to return (0-19)</param>
        /// <returns>the specified Measurement instance</returns>
        public Measurement GetMeasurementData(int index)
        {
            if (index > 19 || index < 0)
            {
                IndexOutOfRangeException e = new IndexOutOfRangeException("Index was out of range in FileCompareList.GetMeasurementData");
                e.Source = this.ToString();
                throw (e);
            }
            return (measurements[index]);
        }

        /// <summary>
        /// Returns the PlotInformation instance at the specified index
        /// </summary>
        /// <param name="index">the index of the PlotInformation to return (0-19)</param>
        /// <returns>the specified PlotInformation instance</returns>
        public PlotInformation GetPlotInformation(int index)
        {
            if (index > 19 || index < 0)
            {
                IndexOutOfRangeException e = new IndexOutOfRangeException("Index was out of range in FileCompareList.GetPlotInformation");
                e.Source = this.ToString();
                throw (e);
            }
            return (plotInfos[index]);
        }

        /// <summary>
        /// Returns the Datalog instance at the specified index
        /// </summary>
        /// <param name="index">the index of the Datalog to return (0-19)</param>
        /// <returns>the specified Datalog instance</returns>
        public Datalog GetDatalogData(int index)
        {
            if (index > 19 || index < 0)
            {
                IndexOutOfRangeException e = new IndexOutOfRangeException("Index was out of range in FileCompareList.GetDatalogData");
                e.Source = this.ToString();
                throw (e);
            }
            return (datalogs[index]);
        }

        /// <summary>
        /// Returns the type of comparison (Individual = 0, Log = 1)
        /// </summary>
        /// <returns>the integer representation of the comparison type</returns>
        public int GetCompareType()
        {
            return (compareType);
        }

        /// <summary>
        /// Returns the starting log number
        /// </summary>
        /// <returns>the starting log number as an int</returns>
        public int GetStartLogNum()
        {
            return (startLogNum);
        }

        /// <summary>
        /// Returns the ending log number
        /// </summary>
        /// <returns>the ending log number as an int</returns>
        public int GetEndLogNum()
        {
            return (endLogNum);
        }

        /// <summary>
        /// Sets the filename at the specified index
        /// </summary>
        /// <param name="index">the index of the file to change (0-19)</param>
        /// <param name="filename">the new filename</param>
        public void SetFilename(int index, string filename)
        {
            if (index > 19 || index < 0)
            {
                IndexOutOfRangeException e = new IndexOutOfRangeException("Index was out of range in FileCompareList.SetFilename");
                e.Source = this.ToString();
                throw (e);
            }
            if (filename == null)
            {
                NullReferenceException e = new NullReferenceException("FileCompareList.SetFilename, filename cannot be null");
                e.Source = this.ToString();
                throw (e);
            }

            filenames[index] = filename;
        }

        /// <summary>
        /// Sets the enabled flag of the fie at the specified index
        /// </summary>
        /// <param name="index">the index of the check mark to set (0-19)</param>
        /// <param name="setting">true/false</param>
        public void SetEnabled(int index, bool setting)
        {
            if (index > 19 || index < 0)
            {
                IndexOutOfRangeException e = new IndexOutOfRangeException("Index was out of range in FileCompareList.SetEnabled");
                e.Source = this.ToString();
                throw (e);
            }

            compareEnabled[index] = setting;
        }

        /// <summary>
        /// Sets the type of plot where dual plots are used
        /// </summary>
        /// <param name="setting">the PlotType to be used</param>
        public void SetPlotType(PlotType setting)
        {
            plotType = setting;
        }

        /// <summary>
        /// Sets the SpinScopeSetup instance at the specified index
        /// </summary>
        /// <param name="index">the index of the SpinScopeSetup instance to change (0-19)</param>
        /// <param name="setup">the new SpinScopeSetup instance</param>
        public void SetSetupData(int index, SpinScopeSetup setup)
        {
            if (index > 19 || index < 0)
            {
                IndexOutOfRangeException e = new IndexOutOfRangeException("Index was out of range in FileCompareList.SetSetupData");
                e.Source = this.ToString();
                throw (e);
            }

            if (setup == null)
            {
                NullReferenceException e = new NullReferenceException("FileCompareList.SetSetup, setup parameter cannot be null");
                e.Source = this.ToString();
                throw (e);
            }

            // The contents are copied into the slot's own instance, so later changes to the
            // argument do not affect this list.
            setups[index].Copy(setup);
        }

        /// <summary>
        /// Sets the Measurement instance at the specified index
        /// </summary>
        /// <param name="index">the index of the Measurement instance to change (0-19)</param>
        /// <param name="measurement">the new Measurement instance</param>
        public void SetMeasurementData(int index, Measurement measurement)
        {
            if (index > 19 || index < 0)
            {
                IndexOutOfRangeException e = new IndexOutOfRangeException("Index was out of range in FileCompareList.SetMeasurementData");
                e.Source = this.ToString();
                throw (e);
            }
            
            if (measurement == null)
            {
                NullReferenceException e = new NullReferenceException("FileCompareList.SetMeasurement, measurement parameter cannot be null");
                e.Source = this.ToString();
                throw (e);
            }

            measurements[index].Copy(measurement);
        }

        /// <summary>
        /// Sets the Datalog instance at the specified index
        /// </summary>
        /// <param name="index">the index of the Datalog instance to change (0-19)</param>
        /// <param name="datalog">the new Datalog instance</param>
        public void SetDatalogData(int index, Datalog datalog)
        {
            if (index > 19 || index < 0)
            {
                IndexOutOfRangeException e = new IndexOutOfRangeException("Index was out of range in FileCompareList.SetDataLogData");
                e.Source = this.ToString();
                throw (e);
            }

            if (datalog == null)
            {
                NullReferenceException e = new NullReferenceException("FileCompareList.SetDatalogData, datalog parameter cannot be null");
                e.Source = this.ToString();
                throw (e);
            }

            datalogs[index].Copy(datalog);
        }

        /// <summary>
        /// Sets the type of comparison (Individual = 0, Logs = 1)
        /// </summary>
        /// <param name="type">the integer representation of the compare type</param>
        public void SetCompareType(int type)
        {
            // Only 0 (individual files) and 1 (logged files) are accepted, matching the branches
            // in LoadCompareData.
            if (type < 0 || type > 1)
            {
                IndexOutOfRangeException e = new IndexOutOfRangeException("Type was out of range in FileCompareList.SetCompareType");
                e.Source = this.ToString();
                throw (e);
            }

            compareType = type;
        }

        /// <summary>
        /// Sets the starting log number
        /// </summary>
        /// <param name="number">the new log number as an int</param>
        public void SetStartLogNum(int number)
        {
            startLogNum = number;
        }

        /// <summary>
        /// Sets the ending log number
        /// </summary>
        /// <param name="number">the new log number as an int</param>
        public void SetEndLogNum(int number)
        {
            endLogNum = number;
        }

        //xml writer
        public void FileWrite(XmlTextWriter w)
        {
            int j = 0;

            // Always writes exactly 20 compareEnabled and 20 filename elements, in slot order.
            // FileRead relies on that order to map them back to slots.
            w.WriteStartElement("", "SpinScopeFileCompareList", "");
            w.WriteElementString("compareType", compareType.ToString());
            w.WriteElementString("plotType", ((int)plotType).ToString());
            w.WriteElementString("startLogNum", startLogNum.ToString());
            w.WriteElementString("endLogNum", endLogNum.ToString());

            for (j = 0; j < compareEnabled.Length; j++)
            {
                w.WriteElementString("compareEnabled", compareEnabled[j].ToString());
            }
            for (j = 0; j < filenames.Length; j++)
            {
                // A null slot is written as an empty element and reads back as an empty string.
                w.WriteElementString("filename", filenames[j]);
            }
            w.WriteEndElement();
        }

        //xml reader
        public int FileRead(XmlNode Node)
        {
            if (Node == null)
            {
                return (-1);
            }
            if (Node.Name != "SpinScopeFileCompareList")
            {
                return (-1);
            }

            XmlNode ChildNode;
            ChildNode = Node.FirstChild;

            try
            {
                // Separate counters keep the enabled flags and the file names each in slot order,
                // even when the two kinds of element are interleaved.
                int iCntr = 0;
                int iCntr2 = 0;

                while (ChildNode != null)
                {
                    switch (ChildNode.Name)
                    {
                        case "compareType":
                            compareType = Convert.ToInt32(ChildNode.InnerXml);
                            break;
                        case "plotType":
                            // The integer is cast without a range check, so an unknown number
                            // becomes an undefined PlotType value.
                            plotType = (PlotType)Convert.ToInt32(ChildNode.InnerXml);
                            break;
                        case "startLogNum":
                            startLogNum = Convert.ToInt32(ChildNode.InnerXml);
                            break;
                        case "endLogNum":
                            endLogNum = Convert.ToInt32(ChildNode.InnerXml);
                            break;
                        case "compareEnabled":
                            // A 21st element is dropped and resets the counter, so any further
                            // elements overwrite from slot 0 again.
                            if (iCntr < 20)
                            {
                                compareEnabled[iCntr] = Convert.ToBoolean(ChildNode.InnerXml);
                                iCntr = iCntr + 1;
                            }
                            else
                            {
                                iCntr = 0;
                            }
                            break;
                        case "filename":
                            if (iCntr2 < 20)
                            {
                                filenames[iCntr2] = ChildNode.InnerText;
                                iCntr2 = iCntr2 + 1;
                            }
                            else
                            {
                                iCntr2 = 0;
                            }
                            break;
                        default:
                            break;
                    } //end switch
                    ChildNode = ChildNode.NextSibling;
                } //end while
            }
            catch
            {
                return (-1);
            }
            return (0);

        }

        //Initialize
        public void ClearCompareData()
        {
            //set up structures
            for (int i = 0; i < 20; i++)
            {
                setups[i] = new SpinScopeSetup();
                measurements[i] = new Measurement();
                plotInfos[i] = new PlotInformation();
                datalogs[i] = new Datalog();
                for (int j = 0; j < 4; j++)
                {
                    sensors[i, j] = new SensorParams();
                }
                for (int j = 0; j < 10; j++)
                {
                    filters[i, j] = new IIR_FilterParams();
                }
                machines[i] = new MachineParams();
                materials[i] = new MaterialParams();
                tools[i] = new ToolParams();
            }

            //reset other variables
            compareType = 0;
            startLogNum = 1;
            endLogNum = 2;
            plotType = PlotType.DualTimeFreq;

            _filesOpened = false;
        }

        /// <summary>
        /// Loads all of the necessary files into memory for comparison
        /// </summary>
        public void LoadCompareData()
        {
            //depending on the type of comparison, do the appropriate load
            if (compareType == 0)	//individual files
            {
                //open the enabled files
                for (int i = 0; i < 20; i++)
                {
                    if (compareEnabled[i])
                    {
                        FileCompareOpen(filenames[i], i);
                    }
                }
            }
            else if (compareType == 1)  // logged files
            {
                // The log name and folder always come from slot 0's datalog.
                string loggedName = datalogs[0].filename;
                string loggedPath = datalogs[0].loggedFilePath;
                //make sure start and end logs make sense
                if (endLogNum < startLogNum || startLogNum < 0 || startLogNum == endLogNum)
                {
                    MessageBox.Show("Starting and ending log numbers are not correct.");
                    return;
                }
                //maximum of twenty files to compare...
                if ((endLogNum - startLogNum) >= 20)
                {
                    MessageBox.Show("Cannot open more than 20 logs at a time, opening as many as possible.");
                    return;
                }

                int index = 0;
                for(int i=startLogNum; i<=endLogNum; i++)
                {
                    try
                    {
                        string nameToOpen;
                        // D4 pads the log number to four digits, for example 7 gives
                        // "...\LoggedData - 0007.spin". The .pcs name is used only when no .spin
                        // file exists.
                        if (File.Exists(loggedPath + "\\" + loggedName + " - " + (i.ToString("D4") + ".spin")))
                        {
                            nameToOpen = loggedPath + "\\" + loggedName + " - " + (i.ToString("D4") + ".spin");
                        }
                        else
                        {
                            nameToOpen = loggedPath + "\\" + loggedName + " - " + (i.ToString("D4") + ".pcs");
                        }
                        // FileCompareOpen reports most problems itself with a message box. Only
                        // exceptions that escape it reach the catch below.
                        FileCompareOpen(nameToOpen, index);
                        filenames[index] = nameToOpen;
                        SetEnabled(index, true);
                        index++;
                    }
                    catch
                    {
                        // The message path is built without the backslash separator, so it can
                        // differ from the path that was actually tried.
                        string nameToOpen = datalogs[0].loggedFilePath + loggedName + " - " + (i.ToString("D4") + ".spin");
                        MessageBox.Show("Tried to open: " + nameToOpen + " - had a problem. Aborted.", "SpinScope Message");
                        _filesOpened = false;
                        return;
                    }
                }
                // The files-open flag is set even when some files failed with only a message, and
                // also in individual mode.
                index = 0;
            }
            _filesOpened = true;	//make sure the program knows the files are open still
        }

        /// <summary>
        /// function used to open files from FileCompareList
        /// </summary>
        /// <param name="fname">filename to open</param>
        /// <param name="index">index of the data structures to store data in (0-19)</param>
        private void FileCompareOpen(string fname, int index)
        {
            int i;

            // One clone is changed to use '.' as the decimal separator so Convert reads the stored
            // numbers the same way in every locale. The other clone keeps the user's culture to
            // restore afterwards.
            System.Globalization.CultureInfo cStd = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            System.Globalization.CultureInfo cBackup = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            cStd.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = cStd;

            if (File.Exists(fname))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, the load does not fetch external DTDs or entities.
                    doc.XmlResolver = null;
                    doc.Load(fname);
                    XmlNodeList xnl;
                    xnl = doc.GetElementsByTagName("SpinScopeDataFile");
                    // GetElementsByTagName returns a list that may be empty, never null, so these
                    // checks always pass. xnl[0] on an empty list is null.
                    if (xnl != null)
                    {
                        xnl = doc.GetElementsByTagName("SpinScopeSetup");
                        if (xnl != null)
                        {
                            if (setups[index].FileRead(xnl[0]) == -1)
                            {
                                MessageBox.Show("xml setups[index].FileRead failed");
                            }
                        }
                        xnl = doc.GetElementsByTagName("Measurement");
                        if (xnl != null)
                        {
                            if (measurements[index].FileRead(xnl[0]) == -1)
                            {
                                MessageBox.Show("xml measurement[index].FileRead failed");
                            }
                        }
                        xnl = doc.GetElementsByTagName("Datalog");
                        if (xnl != null)
                        {
                            if (datalogs[index].FileRead(xnl[0]) == -1)
                            {
                                MessageBox.Show("xml datalog.FileRead failed");
                            }
                        }
                        xnl = doc.GetElementsByTagName("SensorParameters");
                        // Sensor and filter blocks are read only when the exact counts (4 and 10)
                        // are present. Otherwise the slot keeps its previous values.
                        if (xnl.Count != 4)
                        {
                            MessageBox.Show("Not enough sensor parameters.", "SpinScope Error");
                        }
                        else
                        {
                            for (i = 0; i < 4; i++)
                            {
                                if (xnl != null)
                                {
                                    if (sensors[index, i].FileRead(xnl[i]) == -1)
                                    {
                                        MessageBox.Show("xml Sensors.FileRead failed");
                                    }
                                }
                            }
                        }
                        xnl = doc.GetElementsByTagName("FilterParameters");
                        if (xnl.Count != 10)
                        {
                            MessageBox.Show("Not enough filter parameters.", "SpinScope Error");
                        }
                        else
                        {
                            for (i = 0; i < 10; i++)
                            {
                                if (xnl != null)
                                {
                                    if (filters[index, i].FileRead(xnl[i]) == -1)
                                    {
                                        MessageBox.Show("xml FilterParameters.FileRead failed");
                                    }
                                }
                            }
                        }
                        xnl = doc.GetElementsByTagName("MachineParameters");
                        if (xnl != null)
                        {
                            if (machines[index].FileRead(xnl[0]) == -1)
                            {
                                MessageBox.Show("xml activeMachine.FileRead failed");
                            }
                        }
                        xnl = doc.GetElementsByTagName("MaterialParameters");
                        if (xnl != null)
                        {
                            if (materials[index].FileRead(xnl[0]) == -1)
                            {
                                MessageBox.Show("xml activeMaterial.FileRead failed");
                            }
                        }
                        xnl = doc.GetElementsByTagName("ToolParameters");
                        if (xnl != null)
                        {
                            if (tools[index].FileRead(xnl[0]) == -1)
                            {
                                MessageBox.Show("xml activeTool.FileRead failed");
                            }
                        }
                    }
                }
                catch
                {
                    // Legacy binary layout: every read consumes bytes in file order, so adding,
                    // removing or reordering a read shifts every later field.
                    BinaryReader binReader;
                    try
                    {
                        binReader = new BinaryReader(File.OpenRead(fname));
                    }
                    catch
                    {
                        MessageBox.Show("FILE OPEN ERROR: The file [" + fname + "] could not be opened.");
                        Thread.CurrentThread.CurrentCulture = cBackup;
                        return;
                    }
                    // The file is treated as legacy data only if the 26-character header matches
                    // this text.
                    setups[index].headerText = LegacyFileIO.ReadFixedLengthString(binReader, 26);
                    if (setups[index].headerText == "PCSCOPE DATA FILE")
                    {
                        int j;
                        int[] enabledVals = new int[4];
                        UInt32 fileSamples = 0;

                        //read variables
                        setups[index].version = binReader.ReadInt32();										//int
                        setups[index].description = LegacyFileIO.ReadFixedLengthString(binReader, 101);		//char[101]
                        tools[index].Name = LegacyFileIO.ReadFixedLengthString(binReader, 101);				//char[101]
                        machines[index].Model = LegacyFileIO.ReadFixedLengthString(binReader, 101);		//char[101]
                        for (i = 0; i < 4; i++)
                        {
                            setups[index].enable[i] = binReader.ReadInt32();									//int[4] - channel enable
                        }
                        for (i = 0; i < 4; i++)
                        {
                            setups[index].antiAlias[i] = binReader.ReadInt32();								//int[4] - anti-alias filter
                        }
                        for (i = 0; i < 4; i++)
                        {
                            setups[index].aGnd[i] = binReader.ReadInt32();									//int[4] - ac/gnd
                        }
                        for (i = 0; i < 4; i++)
                        {
                            sensors[index, i].ICP = binReader.ReadInt32();									//int[4] - icp on off
                        }
                        for (i = 0; i < 4; i++)
                        {
                            sensors[index, i].HighPass = binReader.ReadInt32();								//int[4] - high pass on off
                        }
                        for (i = 0; i < 4; i++)
                        {
                            setups[index].range[i] = binReader.ReadInt32();									//int[4] - range
                        }
                        for (i = 0; i < 4; i++)
                        {
                            sensors[index, i].CalFactor = Convert.ToDouble(binReader.ReadSingle());			//float[4] - cal factors
                        }
                        for (i = 0; i < 4; i++)
                        {
                            setups[index].oldUnits[i] = LegacyFileIO.ReadFixedLengthString(binReader, 26); //char[4][26] - units
                        }
                        for (i = 0; i < 4; i++)
                        {
                            setups[index].name[i] = LegacyFileIO.ReadFixedLengthString(binReader, 26); //char[4][26] - channel names
                        }
                        setups[index].trigMethod = binReader.ReadInt32();									//int - trigger method
                        setups[index].trigLevel = binReader.ReadSingle();									//float - trigger level
                        setups[index].trigSlope = binReader.ReadInt32();									//int - trigger slope
                        setups[index].trigMode = binReader.ReadInt32();									//int - trigger mode
                        setups[index].trigSource = binReader.ReadInt32();									//int - trigger source
                        setups[index].trigTimer = binReader.ReadSingle();									//float - trigger timer
                        setups[index].trigTimerUnits = binReader.ReadInt32();								//int - trigger timer units
                        setups[index].sampFreq = binReader.ReadSingle();									//float - sampling frequency
                        setups[index].decimate = binReader.ReadInt32();									//int - decimation
                        setups[index].sampTime = binReader.ReadSingle();									//float - sampling time
                        setups[index].preTrigTime = binReader.ReadSingle();									//float - pre trigger time
                        // The four offset words are skipped only to keep the stream aligned.
                        for (i = 0; i < 4; i++)
                        {
                            binReader.ReadInt32();															 //[4] - offset - theres no equivalency in new format
                        }
                        for (i = 0; i < 4; i++)
                        {
                            setups[index].integration[i] = binReader.ReadInt32();							//int[4] - integration
                        }
                        for (i = 0; i < 8; i++)
                        {
                            setups[index].autoscaleLimits[i] = binReader.ReadDouble();						//double[8] autoscale limits
                        }
                        binReader.ReadInt32();																//old noppe - unused
                        setups[index].harmonics = binReader.ReadInt32();

                        datalogs[index].enable = binReader.ReadInt32();									//int - datalogging enable
                        datalogs[index].filename = LegacyFileIO.ReadFixedLengthString(binReader, 512); //char[512] - datalogging filename
                        datalogs[index].startLogNum = binReader.ReadInt32();								//int - datalogging start log number
                        datalogs[index].logDurationUnits = binReader.ReadInt32();							//int - datalogging duration units
                        int units = datalogs[index].logDurationUnits;
                        // A single four-byte slot holds either an int or a float, chosen by the
                        // duration units already read.
                        if (units == 4)
                        {
                            datalogs[index].iVal = binReader.ReadInt32();
                        }
                        else
                        {
                            datalogs[index].fVal = binReader.ReadSingle();
                        }

                        for (i = 0; i < 10; i++)
                        {
                            filters[index, i].Type = binReader.ReadInt32();									//iir int - type
                            filters[index, i].Order = binReader.ReadInt32();									//iir int - order
                            filters[index, i].Freq = Convert.ToDouble(binReader.ReadSingle());				//iir float - freq
                            filters[index, i].Band = Convert.ToDouble(binReader.ReadSingle());				//iir float - band
                            filters[index, i].Harm = binReader.ReadInt32();									//iir int - harm
                            int apply = binReader.ReadInt32();
                            // bits 0-3 correspond to sensors.  this does not get stored in new format
                            if ((apply & 1) > 0)
                            {
                                setups[index].filterChan[0, i] = 1;
                            }
                            else
                            {
                                setups[index].filterChan[0, i] = 0;
                            }
                            if ((apply & 2) > 0)
                            {
                                setups[index].filterChan[1, i] = 1;
                            }
                            else
                            {
                                setups[index].filterChan[1, i] = 0;
                            }
                            if ((apply & 4) > 0)
                            {
                                setups[index].filterChan[2, i] = 1;
                            }
                            else
                            {
                                setups[index].filterChan[2, i] = 0;
                            }
                            if ((apply & 8) > 0)
                            {
                                setups[index].filterChan[3, i] = 1;
                            }
                            else
                            {
                                setups[index].filterChan[3, i] = 0;
                            }
                        } //end iir
                        int year = binReader.ReadUInt16();													//time year
                        int month = binReader.ReadUInt16();												//time month
                        // The time block is a Win32 SYSTEMTIME layout of eight 16-bit fields.
                        // Day-of-week is read only to keep the stream aligned.
                        binReader.ReadUInt16();															//time day of week - unnecessary
                        int day = binReader.ReadUInt16();													//time day
                        int hour = binReader.ReadUInt16();													//time hour
                        int minute = binReader.ReadUInt16();												//time minute
                        int second = binReader.ReadUInt16();												//time second
                        int millisecond = binReader.ReadUInt16();											//time millisecond
                        // DateTime throws on out-of-range fields, and that exception is not caught
                        // inside this catch block.
                        measurements[index].Time = new DateTime(year, month, day, hour, minute, second, millisecond);	//set as TIME in MEASUREMENT

                        //measurement

                        for (int k = 0; k < 2; k++)
                        {
                            for (int m = 0; m < 2; m++)
                            {
                                binReader.ReadInt32();//[k][m] time type - unnecessary
                                binReader.ReadDouble();//[k][m] ref time - unnecessary
                                binReader.ReadDouble();//[k][m] x scale - unnecessary
                                binReader.ReadInt32();//[k][m] channel - unnecessary
                                binReader.ReadDouble();//[k][m] y scale - unnecessary
                                binReader.ReadDouble();//[k][m] y offset - unnecessary
                                binReader.ReadInt32();//[k][m] scaled=1 or raw=0 - unnecessary
                                binReader.ReadInt32();//[k][m] autscale - unnecessary
                            }
                        }
                        for (i = 0; i < 4; i++)
                        {
                            measurements[index].oldShowChan[i] = binReader.ReadUInt32();	//UINT32 [4]  	//$ != 0 -> show channel *$
                        }
                        for (i = 0; i < 2; i++)
                        {
                            measurements[index].FFTStart[i] = binReader.ReadInt32();      //int[2]		//$ starting point in time domain for fft $
                        }
                        for (i = 0; i < 2; i++)
                        {
                            measurements[index].FFTLength[i] = binReader.ReadInt32();		//int[2]		//$ length of fft$
                        }
                        fileSamples = (UInt32)binReader.ReadUInt32();		//UINT32		//$ number of samples in file*$
                        /*************load data form file********************/
                        j = 0;
                        // Collects the enabled channel numbers in order. j ends as the count of
                        // channels whose samples follow in the file.
                        for (int k = 0; k < (4); k++)
                        {
                            if (setups[index].enable[k] == 1)
                            {
                                enabledVals[j] = k;
                                j++;
                            }
                        }
                        int chan;
                        units = setups[index].decimate;
                        // Raw samples are read only when decimate is 1.
                        if (units == 1)
                        {
                            int channel = 0;
                            double aToD;
                            // Volts per range code. Codes 0-7 are bipolar (offset -range), and
                            // codes 8-14 are unipolar (offset 0).
                            double[] ranges = new double[] { 10.0, 5.0, 2.5, 1.0, 0.5, 0.25, 0.10, 0.05, 10, 5, 2.0, 1.0, 0.5, 0.2, 0.1 };
                            double[] offsets = new double[] { -10.0, -5.0, -2.5, -1.0, -0.5, -0.25, -0.10, -0.05, 0, 0, 0, 0, 0, 0, 0 };
                            chan = 0;
                            while (chan < j)
                            {
                                int rangeIndex = setups[index].range[enabledVals[chan]];
                                // A range code outside the table rejects the file instead of
                                // indexing out of bounds.
                                if (rangeIndex < 0 || rangeIndex >= ranges.Length || rangeIndex >= offsets.Length)
                                {
                                    binReader.Close();
                                    MessageBox.Show("FILE FORMAT ERROR: The file [" + fname + "] is not a valid PCScope data file.");
                                    Thread.CurrentThread.CurrentCulture = cBackup;
                                    return;
                                }
                                // Volts per count over a 12-bit span: code 0 gives 20/4096 =
                                // 0.00488 V, and code 8 gives 10/4096 = 0.00244 V.
                                aToD = (ranges[rangeIndex] - offsets[rangeIndex]) / 4096.0;
                                // channel walks over the physical channels 0-3, while chan counts
                                // the channels loaded so far. Disabled channels get no sample
                                // block.
                                if (setups[index].enable[channel] == 1)
                                {
                                    long remainingBytes = binReader.BaseStream.Length - binReader.BaseStream.Position;
                                    // Each sample takes 2 bytes, so fileSamples * 2 must fit in
                                    // the rest of the stream. This check comes before the
                                    // allocation, so a corrupt count cannot allocate a huge array.
                                    if ((long)fileSamples * sizeof(Int16) > remainingBytes)
                                    {
                                        binReader.Close();
                                        MessageBox.Show("FILE FORMAT ERROR: The file [" + fname + "] is not a valid PCScope data file.");
                                        Thread.CurrentThread.CurrentCulture = cBackup;
                                        return;
                                    }
                                    measurements[index].RawData[channel] = new Single[fileSamples];
                                    for (i = 0; i < (long)fileSamples; i++)
                                    {
                                        measurements[index].RawData[channel][i] = (float)(binReader.ReadInt16() * aToD);
                                    }
                                    chan++;
                                }
                                channel++;
                            }
                        } //end old way of copying data
                        //measurement sensor params
                        for (i = 0; i < 4; i++)
                        {
                            sensors[index, i].Name = LegacyFileIO.ReadFixedLengthString(binReader, 100);
                            sensors[index, i].UnitNum = binReader.ReadInt32();
                            sensors[index, i].UnitDen = binReader.ReadInt32();
                        }
                        //Compatibility.  Make sure setups matches in measurement class
                        measurements[index].Setup.Copy(setups[index]);
                        binReader.Close();
                    }
                    else
                    {
                        binReader.Close();
                        MessageBox.Show("FILE FORMAT ERROR: The file [" + fname + "] is not a valid PCScope data file.");
                    }
                }
            }
            else
            {
                MessageBox.Show("The file [" + fname + "] does not exist.", "Error Message");
            }
            // The user's culture is restored on the fall-through paths. The early returns above
            // restore it themselves.
            Thread.CurrentThread.CurrentCulture = cBackup;
            // Runs whatever the outcome above, even for a missing file, so the measurement's
            // channel names always follow the slot's setup.
            for (i = 0; i < 4; i++)
            {
                measurements[index].Setup.name[i] = setups[index].name[i];
            }
        }
    }
}
