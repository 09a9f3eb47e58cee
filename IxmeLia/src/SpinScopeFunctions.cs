/*
 * Scales raw samples by a sensor calibration factor, integrates or differentiates them in the time
 * domain, runs a filter chain over them, loads a saved measurement file, and writes or reads plot
 * range settings as XML. CreateScaledData produces the double array that IntDiffData and
 * FilterTimeData take by ref; IntDiffData may replace it with a new array, while the filter chain
 * passes the same array through every step. FileOpen builds fresh parameter objects for every out
 * and ref argument, then fills them from an XML file or, when XML parsing fails, from a
 * fixed-layout binary file, and reports the outcome as an integer code. WriteRangeStructXML and
 * ReadRangeStructXML share element names, so they must change together.
 */
using System;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading;
using System.Globalization;
using System.Xml;
using System.Security;
using System.Windows;
using System.Windows.Forms;


namespace IxmeLia
{
    /// <summary>
    /// Holds no state; apart from FileOpen, which swaps the current thread's culture while it runs
    /// and shows message boxes, each method works only on its arguments.
    /// </summary>
    public static class SpinScopeFunctions
    {
        /// <summary>
        /// Allocates a new array the length of RawData and multiplies each sample by
        /// Sens.CalFactor, widening float to double; a sample of 0.5 with CalFactor 20 becomes
        /// 10.0. A null RawData yields null rather than an empty array, and an empty RawData yields
        /// an empty array. Sens is read only inside the loop, so a null Sens fails only when there
        /// is at least one sample.
        /// </summary>
        public static void CreateScaledData(float[] RawData, ref double[] ScaledData, SensorParams Sens)
        {
            if(RawData == null)
            {
                ScaledData = null;
                return;
            }
            ScaledData = new double[RawData.Length];
            for (int i = 0; i < RawData.Length; i++)
                ScaledData[i] = RawData[i] * Sens.CalFactor;
        }

        /// <summary>
        /// Integrate selects the operation: 1 or 2 integrates once or twice in place, and -1 or -2
        /// differentiates once or twice, replacing ScaledData with a new array each time. A value
        /// of 0, or any value not listed, leaves the data unchanged. Freq is the sample rate,
        /// turned into a step of 1/Freq by the helpers, and DCOffset only matters for integration.
        /// </summary>
        public static void IntDiffData(ref double[] ScaledData, int Integrate, float Freq, bool DCOffset)
        {
            // The null and empty checks matter because IntegrateTimeDomain writes data[0] without
            // checking the length.
            if (ScaledData == null)
                return;
            if (ScaledData.Length == 0)
                return;
            switch (Integrate)
            {
                case 0: // No integration
                break;
                case 1: // Single integration
                    IntegrateTimeDomain(ref ScaledData, Freq, DCOffset);
                    break;
                case 2: // Double integration
                    // The second pass integrates the already integrated data, so with DCOffset it
                    // also removes the mean of the first result.
                    IntegrateTimeDomain(ref ScaledData, Freq, DCOffset);
                    IntegrateTimeDomain(ref ScaledData, Freq, DCOffset);
                    break;
                case -1: // Single differentation
                    ScaledData = DiffTimeDomain(ScaledData, Freq);
                    break;
                case -2: // Double differentation
                    // The first pass leaves the last element 0, and the second pass computes its
                    // second-last element from that 0.
                    ScaledData = DiffTimeDomain(ScaledData, Freq);
                    ScaledData = DiffTimeDomain(ScaledData, Freq);
                    break;
            }
        }

        /// <summary>
        /// Running-sum integration in place with step delta = 1/sampleFrequency: each output is the
        /// previous output plus the current sample times delta. With includeDCOffset, the mean is
        /// subtracted from each sample after the first, and the first output is -mean*delta. With
        /// data {2,4,6} and sampleFrequency 1, the mean of 4 gives {-4,-4,-2}; without the offset
        /// the result is {2,6,12}. The array must hold at least one element.
        /// </summary>
        public static void IntegrateTimeDomain(ref double[] data, float sampleFrequency, bool includeDCOffset)
        {
            double delta = 1.0f / sampleFrequency;
            double MeanData = 0.0;
            int n;

            if (includeDCOffset == true)
            {
                // calculate mean value
                for (n = 0; n < data.Length; n++)
                {
                    // Each term is divided by the length as it is added, so the total equals the
                    // mean without a separate division at the end.
                    MeanData = MeanData + data[n] / data.Length;
                }

                // The first sample's own value does not enter here; the running sum starts from
                // the mean alone.
                data[0] = -1.0 * MeanData * delta;
                for (n = 1; n < data.Length; n++)
                {
                    // data[n-1] already holds an integrated value because the loop overwrites the
                    // array from the front, while data[n] on the right is still the original
                    // sample.
                    data[n] = data[n - 1] + (data[n] - MeanData) * delta;
                }                
            }
            else
            {
                data[0] = data[0] * delta;
                for (n = 1; n < data.Length; n++)
                {
                    data[n] = data[n - 1] + (data[n] * delta);
                }
            }
        }

        /// <summary>
        /// Forward difference scaled by the sample rate: output[n] = (data[n+1] - data[n]) / delta,
        /// with delta = 1/sampleFrequency. For example, {0,1,3} at 100 gives {100,200,0}. The input
        /// is left untouched and a new array of the same length is returned. Its last element stays
        /// 0 because no later sample exists, and an empty input returns an empty array.
        /// </summary>
        public static double[] DiffTimeDomain(double[] data, float sampleFrequency)
        {
            double[] output = new double[data.Length];

            double delta = 1.0f / sampleFrequency;

            for (int n = 0; n < data.Length - 1; n++)
            {
                output[n] = (data[n + 1] - data[n]) / delta;
            }
            return output;
        }

        /// <summary>
        /// Runs a fixed chain on ScaledData: the IIR filters first, then runout removal for each
        /// enabled ButterHigh filter, then impact and exponential time windows for enabled filters.
        /// Each step gets the same array, so any change it makes is seen by the steps after it, and
        /// reordering them changes the result. Ena is read by the same index as Filt, so it needs
        /// at least Filt.Length entries, and only the value 1 enables a filter.
        /// </summary>
        public static void FilterTimeData(ref double[] ScaledData, double Freq, IIR_FilterParams[] Filt, ModalParams Inverse, int[] Ena, int Sections, double PreTriggerTime)
        {
            
            if (ScaledData == null)
                return;
            if (ScaledData.Length == 0)
                return;
            // IIR Filter passband 
            msp.IIR_Filter(ScaledData, Freq, Filt, Ena);

            //Buttersworth HighpassFilter
            for (int i = 0; i < Filt.Length; i++)
            {
                // RunoutRemove is called once for each enabled filter of this type, so several
                // such filters run it several times.
                if ((Ena[i] == 1) && (Filt[i].Type == (int)FilterTypes.ButterHigh))
                    msp.RunoutRemove(ScaledData, Freq, Filt[i].Freq, Sections, PreTriggerTime);
            }
            // Time window, after IIR filters
            for (int i = 0; i < Filt.Length; i++)
            {
                if (Ena[i] == 1)
                {
                    // Sections is raised to at least 1 for the windows, while RunoutRemove above
                    // receives it unchanged. 1/Freq is passed as the sample period.
                    if (Filt[i].Type == (int)FilterTypes.TimeImpact)
                        msp.ImpactWindow(ScaledData, ScaledData.Length, Filt[i].StartTime, Filt[i].Duration, 1 / Freq, Math.Max(1, Sections));
                    if (Filt[i].Type == (int)FilterTypes.TimeExponential)
                        msp.ExpWindow(ScaledData, ScaledData.Length, Filt[i].StartTime, Filt[i].TimeConst, 1 / Freq, Math.Max(1, Sections));
                }
            }
        }

        /// <summary>
        /// Returns 0 after a completed load from XML or binary, -1 if the file does not exist, -2
        /// if the binary fallback cannot open it, and -3 if the binary header does not match or its
        /// sample block fails validation. Every out and ref argument is first replaced by a fresh
        /// object, so callers never get their old values back. Filt and Sens always become new
        /// arrays of 10 and 4, possibly only partly filled on -3. Exceptions other than the handled
        /// ones reach the caller.
        /// </summary>
        public static int FileOpen(string fname, out SpinScopeSetup Setup, out Measurement Meas, out SpindleBalance Bal, out SpindleConditionClass SC,
            out Datalog Log, out FileCompareList Compare, ref IIR_FilterParams[] Filt, ref SensorParams[] Sens,
            out MachineParams Mach, out HolderParams Hold, out ToolParams Tool, out MaterialParams Mat, out ModalParams IFFT, out PlotInformation PltInf, out ModuleFRF FRF)
        {
            int i;
            // Both are clones of the current culture. LocalFormat uses a point as decimal
            // separator, so parsing through the current culture reads decimal numbers written with
            // a point whatever the user's settings. PrevFormat keeps the caller's culture so it
            // can be put back.
            CultureInfo LocalFormat = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            CultureInfo PrevFormat = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            LocalFormat.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = LocalFormat;

            //Note, ScopeView uses gains 10,5,2.5,1,0.5,.25,.1,.05
            //                        and offsets -10,-5,-2.5,-1,-.5,-.25,-.1,-.05 
            double[] m = { 10, 5, 2.5, 1, 0.5, 0.25, 0.1, 0.05, 10, 5, 2, 1, .5, .2, .1 };
            // Both tables are indexed by Setup.range from a binary file: entries 0 to 7 follow the
            // note above, and entries 8 to 14 have zero offset. They are used only to compute the
            // per-count scale of sample data when decimate is 1.
            double[] b = { -10, -5, -2.5, -1, -.5, -.25, -.1, -0.05, 0, 0, 0, 0, 0, 0, 0 };

            // Every result object is built before the file is touched, so a missing file or an
            // absent section leaves usable defaults.
            Setup = new SpinScopeSetup();
            Meas = new Measurement();
            Bal = new SpindleBalance();
            SC = new SpindleConditionClass();
            Log = new Datalog();
            PltInf = new PlotInformation();
            Compare = new FileCompareList();
            // Filt and Sens are replaced here with arrays of 10 and 4, which are the counts the
            // XML and binary readers below rely on.
            Filt = new IIR_FilterParams[10];
            for (i = 0; i < 10; i++)
                Filt[i] = new IIR_FilterParams();
            Sens = new SensorParams[4];
            for (i = 0; i < 4; i++)
                Sens[i] = new SensorParams();
            Mach = new MachineParams();
            Hold = new HolderParams();
            Tool = new ToolParams();
            Mat = new MaterialParams();
            IFFT = new ModalParams();
            FRF = new ModuleFRF();
            FRF.HitCounter = 4;

            // Open the file for reading
            if (File.Exists(fname))
            {
                // An XmlException anywhere in this block, including a file that is not XML at all,
                // sends control to the binary reader in the catch below. Other exceptions go to
                // the general catch, which shows a message and rethrows.
                try
                {
                    // Load the file into an xmldocument object
                    XmlDocument doc = new XmlDocument();
                    // A null XmlResolver stops Load from fetching external resources, such as
                    // DTDs, that the file references.
                    doc.XmlResolver = null;
                    doc.Load(fname);

                    // Check for the top-level element
                    XmlNodeList nodeList = doc.GetElementsByTagName("SpinScopeDataFile");
                    // Without a SpinScopeDataFile element nothing is read and the method still
                    // returns 0 with defaults. Each section below is found by tag name anywhere in
                    // the document, and only its first match is read. A missing section keeps its
                    // defaults, and a FileRead result of -1 shows a message but loading continues.
                    if ((nodeList != null) && (nodeList.Count > 0))
                    {
                        nodeList = doc.GetElementsByTagName("SpinScopeSetup");
                        if ((nodeList != null) && (nodeList.Count > 0))
                        {
                            if (Setup.FileRead(nodeList[0]) == -1)
                                MessageBox.Show("xml Setup.FileRead failed");
                        }

                        nodeList = doc.GetElementsByTagName("Measurement");
                        if ((nodeList != null) && (nodeList.Count > 0))
                        {
                            if (Meas.FileRead(nodeList[0]) == -1)
                                MessageBox.Show("xml measurement.FileRead failed");
                        }

                        nodeList = doc.GetElementsByTagName("SpindleBalance");
                        if ((nodeList != null) && (nodeList.Count > 0))
                        {
                            if (Bal.FileRead(nodeList[0]) == -1)
                                MessageBox.Show("xml balance.FileRead failed");
                        }

                        nodeList = doc.GetElementsByTagName("FrequencyResponse");
                        if ((nodeList != null) && (nodeList.Count > 0))
                        {
                            if (FRF.FileRead(nodeList[0]) == -1)
                                MessageBox.Show("xml frequencyresponse.FileRead failed");
                        }

                        nodeList = doc.GetElementsByTagName("SpindleCondition");
                        if ((nodeList != null) && (nodeList.Count > 0))
                        {
                            if (SC.FileRead(nodeList[0]) == -1)
                                MessageBox.Show("xml SpindleCondition.FileRead failed");
                        }
                        nodeList = doc.GetElementsByTagName("Datalog");
                        if ((nodeList != null) && (nodeList.Count > 0))
                        {
                            if (Log.FileRead(nodeList[0]) == -1)
                                MessageBox.Show("xml datalog.FileRead failed");
                        }

                        nodeList = doc.GetElementsByTagName("SpinScopeFileCompareList");
                        if ((nodeList != null) && (nodeList.Count > 0))
                        {
                            if (Compare.FileRead(nodeList[0]) == -1)
                                MessageBox.Show("xml fileCompareList.FileRead failed");
                        }

                        nodeList = doc.GetElementsByTagName("SensorParameters");
                        // Sensors need exactly four SensorParameters elements, matched to Sens in
                        // document order; any other count skips all of them with an error message
                        // and keeps the defaults.
                        if (nodeList.Count != 4)
                            MessageBox.Show("Not enough sensor parameters.", "SpinScope Error");
                        else
                        {
                            for (i = 0; i < 4; i++)
                            {
                                if ((nodeList != null) && (Sens[i].FileRead(nodeList[i]) == -1))
                                    MessageBox.Show("xml Sensors.FileRead failed");
                            }
                        }
                        nodeList = doc.GetElementsByTagName("FilterParameters");
                        // Filters follow the same rule with exactly ten FilterParameters elements.
                        if (nodeList.Count != 10)
                            MessageBox.Show("Not enough filter parameters.", "SpinScope Error");
                        else
                        {
                            for (i = 0; i < 10; i++)
                            {
                                if ((nodeList != null) && (Filt[i].FileRead(nodeList[i]) == -1))
                                    MessageBox.Show("xml FilterParameters.FileRead failed");
                            }
                        }

                        nodeList = doc.GetElementsByTagName("MachineParameters");
                        if ((nodeList != null) && (nodeList.Count > 0))
                        {
                            if (Mach.FileRead(nodeList[0]) == -1)
                                MessageBox.Show("xml activeMachine.FileRead failed");
                        }
                        nodeList = doc.GetElementsByTagName("MaterialParameters");
                        if ((nodeList != null) && (nodeList.Count > 0))
                        {
                            if (Mat.FileRead(nodeList[0]) == -1)
                                MessageBox.Show("xml activeMaterial.FileRead failed");
                        }
                        nodeList = doc.GetElementsByTagName("ToolParameters");
                        if ((nodeList != null) && (nodeList.Count > 0))
                        {
                            if (Tool.FileRead(nodeList[0]) == -1)
                                MessageBox.Show("xml activeTool.FileRead failed");
                        }
                        nodeList = doc.GetElementsByTagName("HolderParameters");
                        if ((nodeList != null) && (nodeList.Count > 0))
                        {
                            if (Hold.FileRead(nodeList[0]) == -1)
                                MessageBox.Show("xml activeHolder.FileRead failed");

                        }
                        nodeList = doc.GetElementsByTagName("PlotInformation");
                        if ((nodeList != null) && (nodeList.Count > 0))
                        {
                            if (PltInf.FileRead(nodeList[0]) == -1)                        
                                MessageBox.Show("xml PlotInformation.FileRead failed");
                        }
                    }
                }
                catch (XmlException)
                {
                    // The binary path reads the file field by field in a fixed order, so every
                    // read below must stay in sequence; adding, removing or resizing one read
                    // shifts all later fields.
                    FileStream fs;
                    BinaryReader br;

                    // If the file is in the old binary format try reading it
                    try
                    {
                        fs = File.OpenRead(fname);
                        br = new BinaryReader(fs);
                    }
                    catch
                    {
                        // If the file cannot be opened for binary reading, the culture is restored
                        // and -2 is returned.
                        Thread.CurrentThread.CurrentCulture = PrevFormat;
                        return -2;
                    }

                    try
                    {
                    // Read the header text, and see that it matches the old style
                    // SpinScope data files.
                    Setup.headerText = LegacyFileIO.ReadFixedLengthString(br, 26);
                    // The string from the first 26 bytes must equal this marker; any other header
                    // returns -3 without reading further.
                    if (Setup.headerText == "PCSCOPE DATA FILE") //spinScope file
                    {
                        int j, n, index;
                        int[] chanindex = new int[4];
                        UInt32 samps = 0;

                        Setup.version = br.ReadInt32();

                        Setup.description = LegacyFileIO.ReadFixedLengthString(br, 101);
                        Tool.Name = LegacyFileIO.ReadFixedLengthString(br, 101);
                        Hold.Name = "";
                        Mach.Model = LegacyFileIO.ReadFixedLengthString(br, 101);
                        // Per-channel settings come as runs of four values, one run per field,
                        // channel 0 first.
                        for (i = 0; i < 4; i++)
                            Setup.enable[i] = br.ReadInt32();
                        for (i = 0; i < 4; i++)
                            Setup.antiAlias[i] = br.ReadInt32();
                        for (i = 0; i < 4; i++)
                            Setup.aGnd[i] = br.ReadInt32();
                        for (i = 0; i < 4; i++)
                            Sens[i].ICP = br.ReadInt32();
                        for (i = 0; i < 4; i++)
                            Sens[i].HighPass = br.ReadInt32();
                        for (i = 0; i < 4; i++)
                            Setup.range[i] = br.ReadInt32();
                        for (i = 0; i < 4; i++)
                            Sens[i].CalFactor = Convert.ToDouble(br.ReadSingle());
                        for (i = 0; i < 4; i++)
                            Setup.oldUnits[i] = LegacyFileIO.ReadFixedLengthString(br, 26);
                        for (i = 0; i < 4; i++)
                            Setup.name[i] = LegacyFileIO.ReadFixedLengthString(br, 26);
                        Setup.trigMethod = br.ReadInt32();
                        Setup.trigLevel = br.ReadSingle();
                        Setup.trigSlope = br.ReadInt32();
                        Setup.trigMode = br.ReadInt32();
                        Setup.trigSource = br.ReadInt32();
                        Setup.trigTimer = br.ReadSingle();
                        Setup.trigTimerUnits = br.ReadInt32();
                        Setup.sampFreq = br.ReadSingle();
                        Setup.decimate = br.ReadInt32();
                        Setup.sampTime = br.ReadSingle();
                        Setup.preTrigTime = br.ReadSingle();
                        // These four values, and the single ReadInt32 below, are read only to move
                        // past them.
                        for (i = 0; i < 4; i++)
                            br.ReadInt32();
                        for (i = 0; i < 4; i++)
                            Setup.integration[i] = br.ReadInt32();
                        for (i = 0; i < 8; i++)
                            Setup.autoscaleLimits[i] = br.ReadDouble();
                        br.ReadInt32();
                        Setup.harmonics = br.ReadInt32();
                        Log.enable = br.ReadInt32();

                        Log.filename = LegacyFileIO.ReadFixedLengthString(br, 512);
                        Log.startLogNum = br.ReadInt32();
                        Log.logDurationUnits = br.ReadInt32();
                        int j1 = Log.logDurationUnits;
                        // Both branches consume four bytes, an int when the unit is samples and a
                        // float otherwise, so the filter block starts at the same position either
                        // way.
                        if (j1 == (int)LogDurationUnit.samples) Log.iVal = br.ReadInt32();
                        else Log.fVal = br.ReadSingle();

                        for (i = 0; i < 10; i++)
                        {
                            Filt[i].Type = br.ReadInt32();
                            Filt[i].Order = br.ReadInt32();
                            Filt[i].Freq = Convert.ToDouble(br.ReadSingle());
                            Filt[i].Band = Convert.ToDouble(br.ReadSingle());
                            Filt[i].Harm = br.ReadInt32();
                            int FilterChannel = br.ReadInt32();
                            // Bit k of FilterChannel assigns filter i to channel k; for example, 5
                            // (binary 0101) sets channels 0 and 2 and clears 1 and 3.
                            if ((FilterChannel & 1) > 0) Setup.filterChan[0, i] = 1; else Setup.filterChan[0, i] = 0;
                            if ((FilterChannel & 2) > 0) Setup.filterChan[1, i] = 1; else Setup.filterChan[1, i] = 0;
                            if ((FilterChannel & 4) > 0) Setup.filterChan[2, i] = 1; else Setup.filterChan[2, i] = 0;
                            if ((FilterChannel & 8) > 0) Setup.filterChan[3, i] = 1; else Setup.filterChan[3, i] = 0;
                        }

                        
                        // Eight 16-bit fields follow: year, month, one field that is read and
                        // discarded, then day, hour, minute, second and millisecond.
                        ushort year = br.ReadUInt16();
                        ushort month = br.ReadUInt16();
                        br.ReadUInt16();
                        ushort day = br.ReadUInt16();
                        ushort hr = br.ReadUInt16();
                        ushort min = br.ReadUInt16();
                        ushort sec = br.ReadUInt16();
                        ushort msec = br.ReadUInt16();

                        // DateTime throws on out-of-range parts such as month 0; the inner catch
                        // then closes the reader and rethrows.
                        Meas.Time = new DateTime(year, month, day, hr, min, sec, msec);
                        // Four cursor blocks of 48 bytes each (int, two doubles, int, two doubles,
                        // int, int) are read, and only the last int of each block is kept.
                        for (i = 0; i < 2; i++)
                        {
                            for (j = 0; j < 2; j++)
                            {
                                br.ReadInt32();
                                br.ReadDouble();
                                br.ReadDouble();

                                br.ReadInt32();
                                br.ReadDouble();
                                br.ReadDouble();
                                br.ReadInt32();
                                Meas.cursorIndex[i][j] = br.ReadInt32();
                            }
                        }
                        for (i = 0; i < 4; i++)
                            Meas.oldShowChan[i] = br.ReadUInt32();
                        for (i = 0; i < 2; i++)
                            Meas.FFTStart[i] = br.ReadInt32();
                        for (i = 0; i < 2; i++)
                            Meas.FFTLength[i] = br.ReadInt32();
                        samps = br.ReadUInt32();

                        // After this loop, j holds the number of enabled channels and
                        // chanindex[0..j-1] holds their slots; only the value 1 counts as enabled.
                        j = 0;
                        for (i = 0; i < 4; i++)
                            if (Setup.enable[i] == 1)
                            {
                                chanindex[j] = i;
                                j++;
                            }
                        double scale;
                        j1 = Setup.decimate;
                        // Sample data is read only when decimate is 1. For any other value, no
                        // sample block is read and the sensor records are read straight after
                        // samps.
                        if (j1 == 1)
                        {
                            // Channel ranges must select a known gain, and the sample count
                            // must fit into the data left in the file
                            bool validData = (samps <= int.MaxValue) && ((long)samps * 2 * j <= fs.Length - fs.Position);
                            // validData above needs samps*2*j bytes left, because each enabled
                            // channel stores samps 16-bit values: 1000 samples on 2 channels need
                            // 4000 bytes. The long cast keeps that product from overflowing. This
                            // loop also requires each enabled channel's range to index inside the
                            // 15 entries of m and b.
                            for (n = 0; n < j; n++)
                            {
                                if ((Setup.range[chanindex[n]] < 0) || (Setup.range[chanindex[n]] >= m.Length))
                                    validData = false;
                            }
                            // Failing either check closes the reader, restores the culture and
                            // returns -3 before any sample array is allocated.
                            if (!validData)
                            {
                                Thread.CurrentThread.CurrentCulture = PrevFormat;
                                br.Close();
                                return -3;
                            }
                            // n counts the enabled channels already filled, and chanindex[n] selects
                            // its range. index walks all channel slots. The loop ends once j
                            // enabled channels have been read.
                            for (n = 0, index = 0; n < j; index++)
                            {
                                // The scale is (m - b) / 4096 for the channel's range: range 0
                                // gives (10 - -10)/4096 ≈ 0.00488 per count, and range 8 gives
                                // 10/4096 ≈ 0.00244. chanindex[n] equals index whenever the branch
                                // below is taken.
                                scale = (m[Setup.range[chanindex[n]]] - b[Setup.range[chanindex[n]]]) / 4096.0f;

                                // Only fill the array if the channel is one of the enabled channels
                                if (Setup.enable[index] == 1)
                                {
                                    // Channels are stored one after another in slot order, each as
                                    // a complete block of samps values.
                                    Meas.RawData[index] = new float[(int)samps];
                                    for (i = 0; i < (long)samps; i++)
                                    {
                                        //decimation = 1 we need to translate spinscope xx bit file into 32 bit with scale factor
                                        Meas.RawData[index][i] = (float)(br.ReadInt16() * scale);
                                    }
                                    n++;
                                }
                            }
                        }

                        for (i = 0; i < 4; i++)
                        {
                            // plotEnabled follows whether a channel has sample data, so when
                            // decimate is not 1 it depends on RawData as built by Measurement.
                            if (Meas.RawData[i] != null) Meas.plotEnabled[i] = true; else Meas.plotEnabled[i] = false;
                        }
                        // Four sensor records follow the sample data, each a 100-byte name and two
                        // 32-bit unit values.
                        for (i = 0; i < 4; i++)
                        {
                            Sens[i].Name = LegacyFileIO.ReadFixedLengthString(br, 100);
                            Sens[i].UnitNum = br.ReadInt32();
                            Sens[i].UnitDen = br.ReadInt32();
                        }

                        // Meas.Setup and Meas.Sensors are filled through their Copy methods only
                        // after every binary field has been read.
                        Meas.Setup.Copy(Setup);
                        for (i = 0; i < 4; i++)
                            Meas.Sensors[i].Copy(Sens[i]);
                        br.Close();
                    }
                    else
                    {
                        Thread.CurrentThread.CurrentCulture = PrevFormat;
                        br.Close();
                        return -3;
                    }
                    }
                    catch
                    {
                        // Any read error in the binary path, such as reading past the end of the
                        // file, closes the reader, restores the culture and rethrows to the
                        // caller. The general catch below belongs to the outer try and does not
                        // see it.
                        br.Close();
                        Thread.CurrentThread.CurrentCulture = PrevFormat;
                        throw;
                    }
                }
                catch (Exception e)
                {
                    // Non-XML exceptions from the XML path are shown in a message box, then
                    // rethrown with the culture restored.
                    Thread.CurrentThread.CurrentCulture = PrevFormat;
                    MessageBox.Show("FileOpen: xml exception: " + e.ToString());
                    throw e;
                }
            }
            else
                return -1;
            // Reached after a completed XML or binary load; the saved culture is put back before
            // returning 0.
            Thread.CurrentThread.CurrentCulture = PrevFormat;
            return 0;
        }

        /// <summary>
        /// Writes one RangeStruct element with seventeen children: AutoScale, six Top values, two
        /// top scale limits, six Bot values and two bottom scale limits. Values use ToString with
        /// the current thread culture. ReadRangeStructXML parses with the current culture too, so
        /// the same decimal separator must be in effect for both. Element names must match the case
        /// labels there.
        /// </summary>
        public static void WriteRangeStructXML(XmlTextWriter w, int AutoScale, double TopScaleRangeMin, double TopScaleRangeMax, double BotScaleRangeMin, double BotScaleRangeMax, RangeStruct Top, RangeStruct Bot)
        {
            w.WriteStartElement("", "RangeStruct", "");
            w.WriteElementString("AutoScale", AutoScale.ToString());
            w.WriteElementString("TopXMin", Top.XMin.ToString());
            w.WriteElementString("TopXMax", Top.XMax.ToString());
            w.WriteElementString("TopYMin", Top.YMin.ToString());
            w.WriteElementString("TopYMax", Top.YMax.ToString());
            w.WriteElementString("TopXDivs", Top.XDivs.ToString());
            w.WriteElementString("TopYDivs", Top.YDivs.ToString());
            w.WriteElementString("TopScaleRangeMin", TopScaleRangeMin.ToString());
            w.WriteElementString("TopScaleRangeMax", TopScaleRangeMax.ToString());
            w.WriteElementString("BotXMin", Bot.XMin.ToString());
            w.WriteElementString("BotXMax", Bot.XMax.ToString());
            w.WriteElementString("BotYMin", Bot.YMin.ToString());
            w.WriteElementString("BotYMax", Bot.YMax.ToString());
            w.WriteElementString("BotXDivs", Bot.XDivs.ToString());
            w.WriteElementString("BotYDivs", Bot.YDivs.ToString());
            w.WriteElementString("BotScaleRangeMin", BotScaleRangeMin.ToString());
            w.WriteElementString("BotScaleRangeMax", BotScaleRangeMax.ToString());
            w.WriteEndElement();
        }

        /// <summary>
        /// Fills AutoScale, the four scale limits and the fields of Top and Bot from the children
        /// of a RangeStruct node. The values come back through these ref parameters, and the
        /// returned RangeStruct is the one created at the start. A node with another name returns
        /// at once and leaves every ref argument as passed. Unknown child names are skipped, and if
        /// a name repeats, the later value wins.
        /// </summary>
        public static RangeStruct ReadRangeStructXML(XmlNode Node, ref int AutoScale, ref double TopScaleRangeMin, ref double TopScaleRangeMax, ref double BotScaleRangeMin, ref double BotScaleRangeMax, ref RangeStruct Top, ref RangeStruct Bot)
        {
            XmlNode a;
            RangeStruct r=new RangeStruct();

            if (Node.Name != "RangeStruct") return r;
            a = Node.FirstChild;
            // A parse failure, such as text that does not fit the current culture's number format,
            // ends the walk silently. Fields read before it keep their new values, and later
            // fields keep the values passed in.
            try
            {
                while (a != null)
                {
                    switch (a.Name)
                    {
                        case "AutoScale": AutoScale = Convert.ToInt32(a.InnerXml); break;
                        case "TopXMin": Top.XMin = Convert.ToDouble(a.InnerXml); break;
                        case "TopXMax": Top.XMax = Convert.ToDouble(a.InnerXml); break;
                        case "TopYMin": Top.YMin = Convert.ToDouble(a.InnerXml); break;
                        case "TopYMax": Top.YMax = Convert.ToDouble(a.InnerXml); break;
                        case "TopXDivs": Top.XDivs = Convert.ToInt32(a.InnerXml); break;
                        case "TopYDivs": Top.YDivs = Convert.ToInt32(a.InnerXml); break;
                        case "TopScaleRangeMin": TopScaleRangeMin = Convert.ToDouble(a.InnerXml); break;
                        case "TopScaleRangeMax": TopScaleRangeMax = Convert.ToDouble(a.InnerXml); break;
                        case "BotXMin": Bot.XMin = Convert.ToDouble(a.InnerXml); break;
                        case "BotXMax": Bot.XMax = Convert.ToDouble(a.InnerXml); break;
                        case "BotYMin": Bot.YMin = Convert.ToDouble(a.InnerXml); break;
                        case "BotYMax": Bot.YMax = Convert.ToDouble(a.InnerXml); break;
                        case "BotXDivs": Bot.XDivs = Convert.ToInt32(a.InnerXml); break;
                        case "BotYDivs": Bot.YDivs = Convert.ToInt32(a.InnerXml); break;
                        case "BotScaleRangeMin": BotScaleRangeMin = Convert.ToDouble(a.InnerXml); break;
                        case "BotScaleRangeMax": BotScaleRangeMax = Convert.ToDouble(a.InnerXml); break;
                    }
                    a = a.NextSibling;
                }
            }
            catch
            {
            }
            return r;
        }

    }
}
