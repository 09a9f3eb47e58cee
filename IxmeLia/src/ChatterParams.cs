/*
 * Holds the chatter-detection settings and moves them between instances, XML and an older binary
 * layout. The constructor fills in defaults. Copy duplicates another instance. FileWrite and the
 * XML FileRead write and read one ChatterParameters element. The binary FileRead reads a versioned
 * record and also returns a step value and a MachineParams built from the same record.
 * EnforceLimits clamps the main numeric fields into fixed ranges; nothing here calls it, so it
 * runs only when a caller asks. The ChatterFreq and ChatterMag arrays are fixed at five entries,
 * and every method here indexes them 0 to 4.
 */
using System;

namespace IxmeLia
{
    public class ChatterParams
    {
        /// <summary>
        /// EnforceLimits clamps this to 0..2; the default is 2.
        /// </summary>
        public int RegulationStrategy;
        public int ChatterStatus;
        public double ResonanceFactor;
        public int ResonanceHarmonics;
        public int MaxLobe;
        public double LobeSizeMax;
        public double LobeSizeMin;
        public double PDSpeedFactor;
        /// <summary>
        /// Single integer threshold, clamped to 0..100000; the default of 100 matches the one entry
        /// of ThresholdValues.
        /// </summary>
        public int Threshold;
        public int DynamicThreshold;
        public double EstimationFactor;
        public int SpindleFilterWidth;
        public int SpindleFilterEnable;
        public int SpindleSpeedTune;
        public int PSDFilter;
        public int BackgroundFiltersEnable;
        public int SigProcWindow;
        public int ChatterMax;
        public int ChatterMin;
        public int HarmonizerSpeed;
        /// <summary>
        /// EnforceLimits clamps this to 0 or 1.
        /// </summary>
        public int ResonanceDir;   // Vertical or Horizontal
        /// <summary>
        /// EnforceLimits clamps this to 8..18, and files older than version 1000000 get 16.
        /// </summary>
        public int FFTSize;
        public double StepOver;
        public int StopOnChatter;
        /// <summary>
        /// Scaling of the four sound channels; A and B are the first two under their first names.
        /// </summary>
        public double[] ChannelScaling;
        /// <summary>
        /// Indexes straight into ChannelScaling, so replacing that array (as Copy does) changes
        /// what A and B refer to.
        /// </summary>
        public double ChannelScalingA { get { return ChannelScaling[0]; } set { ChannelScaling[0] = value; } }
        public double ChannelScalingB { get { return ChannelScaling[1]; } set { ChannelScaling[1] = value; } }
        /// <summary>
        /// The chatter thresholds that replace the single Threshold. FileRead sets OldThreshold
        /// when a file holds only the single one; callers then make it the only entry.
        /// </summary>
        public double[] ThresholdValues;
        /// <summary>
        /// -1 means the list in ThresholdValues is current. Any other value is the single Threshold
        /// read from XML with no non-empty ThresholdValues element after it.
        /// </summary>
        public int OldThreshold;
        /// <summary>
        /// Alias with no storage of its own; the XML only ever holds it as ResonanceFactor.
        /// </summary>
        public double ResonanceRatio { get { return ResonanceFactor; } set { ResonanceFactor = value; } }
        /// <summary>
        /// This and the next two are carried only by the XML format; the binary FileRead leaves
        /// them unchanged.
        /// </summary>
        public double ResonanceValue;
        public double ResonanceLobeWidth;
        public double ResonanceSOH;
        public int ChannelCombineTime;
        public double ChannelBDelay;
        public int ChannelUnitsA;
        public int ChannelUnitsB;
        public int ChannelIntegrateA;
        public int ChannelIntegrateB;
        public int ChannelModifyA;
        public int ChannelModifyB;
        /// <summary>
        /// ChatterFreq[i] and ChatterMag[i] form a pair; both are written and read together in
        /// every format.
        /// </summary>
        public double[] ChatterFreq;
        public double[] ChatterMag;

        /// <summary>
        /// Defaults must keep both arrays non-null and the chatter arrays at length five, because
        /// Copy and both FileRead methods index them without checks.
        /// </summary>
        public ChatterParams()
        {
            ChannelScaling = new double[4];
            // Scaling C and D can only be set here or from XML; the binary format carries only A
            // and B.
            ChannelScaling[2] = 10000;
            ChannelScaling[3] = 10000;
            // One-entry list equal to Threshold, with OldThreshold at -1 marking the list as
            // current.
            ThresholdValues = new double[1] { 100.0 };
            OldThreshold = -1;
            ResonanceValue = 0.0;
            ResonanceLobeWidth = 0.0;
            ResonanceSOH = 0.0;
            RegulationStrategy = 2;
            ChatterStatus = 0;
            ResonanceFactor = 2.5;
            ResonanceHarmonics = 20;
            MaxLobe = 10;
            LobeSizeMax = 1.0;
            LobeSizeMin = 0.95;
            PDSpeedFactor = 0.9;
            Threshold = 100;
            DynamicThreshold = 0;
            EstimationFactor = 100.0;
            SpindleFilterWidth = 5;
            SpindleFilterEnable = 1;
            SpindleSpeedTune = 1;
            PSDFilter = 0;
            BackgroundFiltersEnable = 0;
            SigProcWindow = 2;
            ChatterMax = 8000;
            ChatterMin = 100;
            HarmonizerSpeed = 0;
            ResonanceDir = 0;
            FFTSize = 16;
            StepOver = 0.5;
            StopOnChatter = 1;
            ChannelScalingA = 10000;
            ChannelScalingB = 10000;
            ChannelCombineTime = 0;
            ChannelBDelay = 0.000004;
            ChannelUnitsA = 0;
            ChannelUnitsB = 0;
            ChannelIntegrateA = 0;
            ChannelIntegrateB = 0;
            ChannelModifyA = 0;
            ChannelModifyB = 0;
            // Both start as five zeros and keep that length for the life of the instance.
            ChatterFreq = new double[5];
			ChatterMag = new double[5];
        }

        /// <summary>
        /// Makes this instance equal to cp. ChannelScaling and ThresholdValues get fresh clones, so
        /// later edits to either instance's lists do not reach the other. ChatterFreq and
        /// ChatterMag are copied element by element into this instance's own arrays. cp must have
        /// both lists non-null and chatter arrays of at least five entries.
        /// </summary>
        public void Copy(ChatterParams cp)
        {
            RegulationStrategy = cp.RegulationStrategy;
            ChatterStatus = cp.ChatterStatus;
            ResonanceFactor = cp.ResonanceFactor;
            ResonanceHarmonics = cp.ResonanceHarmonics;
            MaxLobe = cp.MaxLobe;
            LobeSizeMax = cp.LobeSizeMax;
            LobeSizeMin = cp.LobeSizeMin;
            PDSpeedFactor = cp.PDSpeedFactor;
            Threshold = cp.Threshold;
            DynamicThreshold = cp.DynamicThreshold;
            EstimationFactor = cp.EstimationFactor;
            SpindleFilterWidth = cp.SpindleFilterWidth;
            SpindleFilterEnable = cp.SpindleFilterEnable;
            SpindleSpeedTune = cp.SpindleSpeedTune;
            PSDFilter = cp.PSDFilter;
            BackgroundFiltersEnable = cp.BackgroundFiltersEnable;
            SigProcWindow = cp.SigProcWindow;
            ChatterMax = cp.ChatterMax;
            ChatterMin = cp.ChatterMin;
            HarmonizerSpeed = cp.HarmonizerSpeed;
            ResonanceDir = cp.ResonanceDir;
            FFTSize = cp.FFTSize;
            StepOver = cp.StepOver;
            StopOnChatter = cp.StopOnChatter;
            ChannelScalingA = cp.ChannelScalingA;
            ChannelScalingB = cp.ChannelScalingB;
            ChannelCombineTime = cp.ChannelCombineTime;
            ChannelBDelay = cp.ChannelBDelay;
            ChannelUnitsA = cp.ChannelUnitsA;
            ChannelUnitsB = cp.ChannelUnitsB;
            ChannelIntegrateA = cp.ChannelIntegrateA;
            ChannelIntegrateB = cp.ChannelIntegrateB;
            ChannelModifyA = cp.ChannelModifyA;
            ChannelModifyB = cp.ChannelModifyB;
            // This clone replaces the array, so it carries all four scalings, C and D included.
            ChannelScaling = (double[])cp.ChannelScaling.Clone();
            ThresholdValues = (double[])cp.ThresholdValues.Clone();
            OldThreshold = cp.OldThreshold;
            ResonanceValue = cp.ResonanceValue;
            ResonanceLobeWidth = cp.ResonanceLobeWidth;
            ResonanceSOH = cp.ResonanceSOH;
            // Fixed count of five; it assumes both instances' arrays have at least five entries.
            for (int i = 0; i < 5; i++)
            {
                ChatterFreq[i] = cp.ChatterFreq[i];
                ChatterMag[i] = cp.ChatterMag[i];
            }
         }

        /// <summary>
        /// Writes one ChatterParameters element with a child per setting. The thread culture is
        /// swapped for the duration and restored at the end.
        /// </summary>
        public void FileWrite(System.Xml.XmlTextWriter w)
        {
            // This is currently UI-specific!
            System.Globalization.CultureInfo OldInfo = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            System.Globalization.CultureInfo CI = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            // With "." as the decimal separator, 2.5 formatted "F6" is written as 2.500000 even
            // when the user's culture uses a comma, so FileRead can parse it back.
            CI.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = CI;

            // The child order matters for reading: Threshold comes before ThresholdValues, as the
            // existing comment notes.
            w.WriteStartElement("", "ChatterParameters", "");
            w.WriteElementString("HarmonizerSpeed_rpm", HarmonizerSpeed.ToString());
            w.WriteElementString("RegulationStrategy", RegulationStrategy.ToString());
            w.WriteElementString("ChatterStatus", ChatterStatus.ToString());
            w.WriteElementString("Threshold", Threshold.ToString());
            // After Threshold: reading the list clears the OldThreshold mark again.
            string[] Values = new string[ThresholdValues.Length];
            for (int i = 0; i < ThresholdValues.Length; i++)
                Values[i] = ThresholdValues[i].ToString("F3");
            w.WriteElementString("ThresholdValues", string.Join(" ", Values));
            w.WriteElementString("DynamicThreshold", DynamicThreshold.ToString());
            w.WriteElementString("EstimationFactor", EstimationFactor.ToString("F6"));
            w.WriteElementString("ChatterMax_Hz", ChatterMax.ToString());
            w.WriteElementString("ChatterMin_Hz", ChatterMin.ToString());
            w.WriteElementString("ResonanceFactor", ResonanceFactor.ToString("F6"));
            w.WriteElementString("ResonanceHarmonics", ResonanceHarmonics.ToString());
            w.WriteElementString("ResonanceDir", ResonanceDir.ToString());
            w.WriteElementString("ResonanceValue", ResonanceValue.ToString("F6"));
            w.WriteElementString("ResonanceLobeWidth", ResonanceLobeWidth.ToString("F6"));
            w.WriteElementString("ResonanceSOH", ResonanceSOH.ToString("F6"));
            w.WriteElementString("PDSpeedFactor", PDSpeedFactor.ToString("F6"));
            w.WriteElementString("MaxLobe", MaxLobe.ToString());
            w.WriteElementString("LobeSizeMax", LobeSizeMax.ToString("F6"));
            w.WriteElementString("LobeSizeMin", LobeSizeMin.ToString("F6"));
            w.WriteElementString("SpindleFilterWidth", SpindleFilterWidth.ToString());
            w.WriteElementString("SpindleFilterEnable", SpindleFilterEnable.ToString());
            w.WriteElementString("SpindleSpeedTune", SpindleSpeedTune.ToString());
            w.WriteElementString("PSDFilter", PSDFilter.ToString());
            w.WriteElementString("BackgroundFiltersEnable", BackgroundFiltersEnable.ToString());
            w.WriteElementString("SigProcWindow", SigProcWindow.ToString());
            w.WriteElementString("FFTSize", FFTSize.ToString());
            // StepOver keeps only three decimals, so 0.12345 is read back as 0.123.
            w.WriteElementString("StepOver", StepOver.ToString("F3"));
            w.WriteElementString("StopOnChatter", StopOnChatter.ToString());
            w.WriteElementString("ChannelUnitsA", ChannelUnitsA.ToString());
            w.WriteElementString("ChannelUnitsB", ChannelUnitsB.ToString());
            w.WriteElementString("ChannelScalingA", ChannelScalingA.ToString("F6"));
            w.WriteElementString("ChannelScalingB", ChannelScalingB.ToString("F6"));
            // C and D have no properties and are written straight from the array.
            w.WriteElementString("ChannelScalingC", ChannelScaling[2].ToString("F6"));
            w.WriteElementString("ChannelScalingD", ChannelScaling[3].ToString("F6"));
            w.WriteElementString("ChannelModifyA", ChannelModifyA.ToString());
            w.WriteElementString("ChannelModifyB", ChannelModifyB.ToString());
            w.WriteElementString("ChannelIntegrateA", ChannelIntegrateA.ToString());
            w.WriteElementString("ChannelIntegrateB", ChannelIntegrateB.ToString());
            w.WriteElementString("ChannelBDelay", ChannelBDelay.ToString("F6"));
            w.WriteElementString("ChannelCombineTime", ChannelCombineTime.ToString());
            // Exactly five tokens separated by single spaces, the only shape FileRead accepts for
            // this element.
            w.WriteElementString("ChatterFreqs_Hz",
                                    ChatterFreq[0].ToString("F3") + " " +
                                    ChatterFreq[1].ToString("F3") + " " +
                                    ChatterFreq[2].ToString("F3") + " " +
                                    ChatterFreq[3].ToString("F3") + " " +
                                    ChatterFreq[4].ToString("F3"));
            w.WriteElementString("ChatterMags",
                                    ChatterMag[0].ToString("F3") + " " +
                                    ChatterMag[1].ToString("F3") + " " +
                                    ChatterMag[2].ToString("F3") + " " +
                                    ChatterMag[3].ToString("F3") + " " +
                                    ChatterMag[4].ToString("F3"));

            w.WriteEndElement();
            // Restores the caller's culture saved before any writing.
            System.Threading.Thread.CurrentThread.CurrentCulture = OldInfo;
        }

        /// <summary>
        /// Reads the ChatterParameters element at position Index, counting from zero in document
        /// order, and assigns each recognised child. Fields whose element is missing keep their
        /// current values, and unknown elements are ignored. Returns -1 when the document has Index
        /// or fewer such elements. Returns 1 when at least one child failed to parse; that child is
        /// skipped and the rest are still read. Otherwise returns 0.
        /// </summary>
        public int FileRead(System.Xml.XmlDocument Doc, int Index)
        {
            int ret = 0;
            string[] ss;
            // This is currently UI-specific
            System.Globalization.CultureInfo OldInfo = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            System.Globalization.CultureInfo CI = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            CI.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = CI;

            // The search covers the whole document, so Index picks among all ChatterParameters
            // elements at any depth.
            System.Xml.XmlNodeList xn = Doc.GetElementsByTagName("ChatterParameters");
            if (xn != null && xn.Count > Index)
            {
                System.Xml.XmlNode X = xn[Index].FirstChild;
                while (X != null)
                {
                    // The try is per child, so one bad value only leaves that field as it was.
                    try
                    {
                        switch (X.Name)
                        {
                            case "HarmonizerSpeed_rpm": HarmonizerSpeed = System.Convert.ToInt32(X.InnerXml); break;
                            case "RegulationStrategy": RegulationStrategy = System.Convert.ToInt32(X.InnerXml); break;
                            case "ChatterStatus": ChatterStatus = System.Convert.ToInt32(X.InnerXml); break;
                            // Records the single threshold in OldThreshold. A later non-empty
                            // ThresholdValues element resets it to -1, so a file from FileWrite
                            // ends with -1, while a file with only Threshold keeps the mark.
                            case "Threshold": Threshold = System.Convert.ToInt32(X.InnerXml); OldThreshold = Threshold; break;
                            case "ThresholdValues":
                                // RemoveEmptyEntries tolerates extra spaces. An empty element
                                // leaves both the list and OldThreshold unchanged.
                                ss = X.InnerXml.Split(new char[] {' '}, System.StringSplitOptions.RemoveEmptyEntries);
                                if (ss.Length > 0)
                                {
                                    ThresholdValues = new double[ss.Length];
                                    for (int i = 0; i < ss.Length; i++)
                                        ThresholdValues[i] = ParseXML.GetDouble(ss[i]);
                                    // The mark is cleared only after every token parsed; a bad
                                    // token jumps to the catch with the list partly filled and
                                    // OldThreshold still set.
                                    OldThreshold = -1;
                                }
                                break;
                            case "ResonanceValue": ResonanceValue = ParseXML.GetDouble(X.InnerXml); break;
                            case "ResonanceLobeWidth": ResonanceLobeWidth = ParseXML.GetDouble(X.InnerXml); break;
                            case "ResonanceSOH": ResonanceSOH = ParseXML.GetDouble(X.InnerXml); break;
                            case "ChannelScalingC": ChannelScaling[2] = ParseXML.GetDouble(X.InnerXml); break;
                            case "ChannelScalingD": ChannelScaling[3] = ParseXML.GetDouble(X.InnerXml); break;
                            case "DynamicThreshold": DynamicThreshold = System.Convert.ToInt32(X.InnerXml); break;
                            case "EstimationFactor": EstimationFactor = ParseXML.GetDouble(X.InnerXml); break;
                            case "ChatterMax_Hz": ChatterMax = System.Convert.ToInt32(X.InnerXml); break;
                            case "ChatterMin_Hz": ChatterMin = System.Convert.ToInt32(X.InnerXml); break;
                            case "ResonanceFactor": ResonanceFactor = ParseXML.GetDouble(X.InnerXml); break;
                            case "ResonanceHarmonics": ResonanceHarmonics = System.Convert.ToInt32(X.InnerXml); break;
                            case "ResonanceDir": ResonanceDir = System.Convert.ToInt32(X.InnerXml); break;
                            case "PDSpeedFactor": PDSpeedFactor = ParseXML.GetDouble(X.InnerXml); break;
                            case "MaxLobe": MaxLobe = System.Convert.ToInt32(X.InnerXml); break;
                            case "LobeSizeMax": LobeSizeMax = ParseXML.GetDouble(X.InnerXml); break;
                            case "LobeSizeMin": LobeSizeMin = ParseXML.GetDouble(X.InnerXml); break;
                            case "SpindleFilterWidth": SpindleFilterWidth = System.Convert.ToInt32(X.InnerXml); break;
                            case "SpindleFilterEnable": SpindleFilterEnable = System.Convert.ToInt32(X.InnerXml); break;
                            case "SpindleSpeedTune": SpindleSpeedTune = System.Convert.ToInt32(X.InnerXml); break;
                            case "PSDFilter": PSDFilter = System.Convert.ToInt32(X.InnerXml); break;
                            case "BackgroundFiltersEnable": BackgroundFiltersEnable = System.Convert.ToInt32(X.InnerXml); break;
                            case "SigProcWindow": SigProcWindow = System.Convert.ToInt32(X.InnerXml); break;
                            case "FFTSize": FFTSize = System.Convert.ToInt32(X.InnerXml); break;
                            case "StepOver": StepOver = System.Convert.ToDouble(X.InnerXml); break;
                            case "StopOnChatter": StopOnChatter = System.Convert.ToInt32(X.InnerXml); break;
                            case "ChannelUnitsA": ChannelUnitsA = System.Convert.ToInt32(X.InnerXml); break;
                            case "ChannelUnitsB": ChannelUnitsB = System.Convert.ToInt32(X.InnerXml); break;
                            case "ChannelScalingA": ChannelScalingA = ParseXML.GetDouble(X.InnerXml); break;
                            case "ChannelScalingB": ChannelScalingB = ParseXML.GetDouble(X.InnerXml); break;
                            case "ChannelModifyA": ChannelModifyA = System.Convert.ToInt32(X.InnerXml); break;
                            case "ChannelModifyB": ChannelModifyB = System.Convert.ToInt32(X.InnerXml); break;
                            case "ChannelIntegrateA": ChannelIntegrateA = System.Convert.ToInt32(X.InnerXml); break;
                            case "ChannelIntegrateB": ChannelIntegrateB = System.Convert.ToInt32(X.InnerXml); break;
                            case "ChannelBDelay": ChannelBDelay = ParseXML.GetDouble(X.InnerXml); break;
                            case "ChannelCombineTime": ChannelCombineTime = System.Convert.ToInt32(X.InnerXml); break;
                            case "ChatterFreqs_Hz":
                                // Plain split on single spaces: "1 2 3 4 5" gives five tokens, but
                                // a doubled space gives six and the whole element is ignored.
                                ss = X.InnerXml.Split(' ');
                                if (ss != null && ss.Length == 5)
                                {
                                    for (int i = 0; i < 5; i++)
                                        ChatterFreq[i] = ParseXML.GetDouble(ss[i]);
                                }
                                break;
                            case "ChatterMags":
                                ss = X.InnerXml.Split(' ');
                                if (ss != null && ss.Length == 5)
                                {
                                    for (int i = 0; i < 5; i++)
                                        ChatterMag[i] = ParseXML.GetDouble(ss[i]);
                                }
                                break;
                        }
                    }
                    catch
                    {
                        // Marks the partial failure without stopping the walk over the remaining
                        // siblings.
                        ret = 1;
                    }
                    X = X.NextSibling;
                }
            }
            else
                ret = -1;
            System.Threading.Thread.CurrentThread.CurrentCulture = OldInfo;
            return ret;
        }

        /// <summary>
        /// Reads one binary record in a fixed field order that must match the file byte for byte.
        /// MachineParams is built fresh with ten-entry torque tables and returned through Mach, and
        /// the step distance is returned through SS. Later versions append blocks; for older files
        /// those blocks fall back to defaults.
        /// </summary>
        public void FileRead(System.IO.BinaryReader br, out double SS, out MachineParams Mach)
        {
            Mach = new MachineParams();
            Mach.TorqueSpeed = new Int32[10];
            Mach.TorqueValue = new double[10];
            int i, version;

            // A leading int in 1000000..1000100 is a version number. Anything else means the
            // record has no version field.
            version = br.ReadInt32();
            if (version < 1000000 || version > 1000100)
            {
                // Rewinds the four bytes just read, so the next read takes them as
                // RegulationStrategy. For example, a headerless record starting with 2 is re-read
                // as strategy 2 and handled as version 999999.
                br.BaseStream.Seek(-4, System.IO.SeekOrigin.Current);
                version = 999999;
            }
            RegulationStrategy = br.ReadInt32();
            ResonanceFactor = br.ReadDouble();
            ResonanceHarmonics = br.ReadInt32();
            MaxLobe = br.ReadInt32();
            LobeSizeMax = br.ReadDouble();
            LobeSizeMin = br.ReadDouble();
            PDSpeedFactor = br.ReadDouble();
            Threshold = br.ReadInt32();
            // The binary files hold the single threshold only, which becomes the whole list.
            ThresholdValues = new double[1] { Threshold };
            // OldThreshold is not touched here, so it keeps whatever value it had before the call.
            EstimationFactor = br.ReadDouble();
            Mach.MaxSpeed = br.ReadInt32();
            Mach.MinSpeed = br.ReadInt32();
            SpindleFilterWidth = br.ReadInt32();
            SpindleFilterEnable = br.ReadInt32();
            SpindleSpeedTune = br.ReadInt32();
            BackgroundFiltersEnable = br.ReadInt32();
            SigProcWindow = br.ReadInt32();
            ChatterMax = br.ReadInt32();
            ChatterMin = br.ReadInt32();
            SS = br.ReadDouble();      // StepDistance is now Stepper specific -- not stored here, but still must be read
            br.ReadDouble();           // StepInterval is now Stepper specific -- not stored here, but still must be read
            br.ReadDouble();           // Jump is now Stepper specific -- not stored here, but still must be read
            HarmonizerSpeed = br.ReadInt32();
            // Each later block is gated on a minimum version. A version-1000002 record reads
            // through the channel block, then the chatter pairs, and then takes the default
            // machine and DynamicThreshold 0.
            if (version >= 1000000)
            {
                // One int in this block is read and discarded to stay aligned with the file.
                br.ReadInt32();
                ResonanceDir = br.ReadInt32();
                FFTSize = br.ReadInt32();
            }
            else
            {
                ResonanceDir = 0;
                FFTSize = 16;
            }
            // Only A and B are in the record; ChannelScaling C and D keep their current values.
            if (version >= 1000001)
            {
                ChannelScalingA = br.ReadDouble();
                ChannelScalingB = br.ReadDouble();
            }
            else
            {
                ChannelScalingA = 10000;
                ChannelScalingB = 10000;
            }
            if (version >= 1000002)
            {
                br.ReadInt32();        // Channel A Enable is now Stepper specific -- not stored here, but still must be read
                ChannelCombineTime = br.ReadInt32();
                ChannelBDelay = br.ReadDouble();
                ChannelUnitsA = br.ReadInt32();
                ChannelUnitsB = br.ReadInt32();
                ChannelIntegrateA = br.ReadInt32();
                ChannelIntegrateB = br.ReadInt32();
            }
            else
            {
                ChannelCombineTime = 0;
                ChannelBDelay = 0.000004;
                ChannelUnitsA = 0;
                ChannelUnitsB = 0;
                ChannelIntegrateA = 0;
                ChannelIntegrateB = 0;
            }
            // Unlike in XML, frequency and magnitude are interleaved per pair: f0, m0, f1, m1 and
            // so on.
            for (i = 0; i < 5; i++)
            {
                ChatterFreq[i] = br.ReadDouble();
                ChatterMag[i] = br.ReadDouble();
            }

            if (version >= 1000003)
            {
                // BinaryReader.ReadString expects a length-prefixed string, so the record must
                // have been written with BinaryWriter.Write(string).
                Mach.Name = br.ReadString();
                for (i = 0; i < 10; i++)
                {
                    Mach.TorqueSpeed[i] = br.ReadInt32();
                    Mach.TorqueValue[i] = br.ReadDouble();
                }
            }
            else
            {
                Mach.Name = "Default Machine";
                for (i = 0; i < 10; i++)
                {
                    Mach.TorqueSpeed[i] = 0;
                    Mach.TorqueValue[i] = 0;
                }
            }
            // Last field of the record; PSDFilter, ChannelModifyA/B and the resonance value fields
            // are not in the binary format and stay as they were.
            if (version >= 1000004)
                DynamicThreshold = br.ReadInt32();
            else
                DynamicThreshold = 0;
        }

        /// <summary>
        /// Clamps each listed field into a fixed range, with Math.Max applied first and Math.Min
        /// second. For example, FFTSize 20 becomes 18, FFTSize 4 becomes 8, and RegulationStrategy
        /// -1 becomes 0. Every field is clamped on its own, so no pair such as ChatterMin and
        /// ChatterMax is compared. Fields not listed here, including ThresholdValues,
        /// DynamicThreshold, StepOver and the channel settings, are left as they are.
        /// </summary>
        public void EnforceLimits()
        {
            RegulationStrategy = Math.Min(Math.Max(RegulationStrategy, 0), 2);
            ResonanceFactor = Math.Min(Math.Max(ResonanceFactor, 0), 100);
            ResonanceHarmonics = Math.Min(Math.Max(ResonanceHarmonics, 1), 100);
            MaxLobe = Math.Min(Math.Max(MaxLobe, 0), 50);
            LobeSizeMax = Math.Min(Math.Max(LobeSizeMax, 0.8), 1.5);
            LobeSizeMin = Math.Min(Math.Max(LobeSizeMin, 0.66), 1.25);
            PDSpeedFactor = Math.Min(Math.Max(PDSpeedFactor, 0.1), 1);
            Threshold = Math.Min(Math.Max(Threshold, 0), 100000);
            EstimationFactor = Math.Min(Math.Max(EstimationFactor, 0), 100000);
            SpindleFilterWidth = Math.Min(Math.Max(SpindleFilterWidth, 0), 25);
            SpindleFilterEnable = Math.Min(Math.Max(SpindleFilterEnable, 0), 1);
            SpindleSpeedTune = Math.Min(Math.Max(SpindleSpeedTune, 0), 1);
            PSDFilter = Math.Min(Math.Max(PSDFilter, 0), 1);
            BackgroundFiltersEnable = Math.Min(Math.Max(BackgroundFiltersEnable, 0), 1);
            SigProcWindow = Math.Min(Math.Max(SigProcWindow, 0), 4);
            ChatterMax = Math.Min(Math.Max(ChatterMax, 0), 100000);
            ChatterMin = Math.Min(Math.Max(ChatterMin, 0), 100000);
            ResonanceDir = Math.Min(Math.Max(ResonanceDir, 0), 1);
            FFTSize = Math.Min(Math.Max(FFTSize, 8), 18);
            return;
        }

    }
}
