/*
 * Drives a data acquisition board through nidaq32.dll, and a small module attached to its digital
 * port 0, which is driven bit by bit. The constructor sets up the port lines and a counter, then
 * reads the module type. Public fields hold the device, rate, sample count, channel and trigger
 * settings. These are saved and loaded through the registry, clamped by EnforceLimits, and sent to
 * a type-2 module as serial bytes by Download. An acquisition runs Setup, then Start, then
 * GetPosition polled until it finishes, then Stop. Any nonzero driver status other than -10401 is
 * reported in a message box.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace IxmeLia
{
    /// <summary>
    /// Settings live in public fields that callers set directly, so EnforceLimits (called from
    /// ModuleConfig) is what keeps them in range before they reach hardware.
    /// </summary>
    public class NidaqWrapper
    {
        /// <summary>
        /// Board number passed to every driver call; EnforceLimits clamps it to 1..2, so the 0 that
        /// RegistryRead sets on a parse failure becomes 1 there.
        /// </summary>
        public short Device = 1;
        /// <summary>
        /// Samples per channel; Setup and Start multiply it by the enabled channel count, and by 2
        /// when Looping is nonzero.
        /// </summary>
        public uint Samples = 88200;
        public int Frequency = 44100;
        /// <summary>
        /// Nonzero selects double-buffered mode (DAQ_DB_Config mode 1) and doubles the buffer and
        /// scan count.
        /// </summary>
        public int Looping = 0;
        /// <summary>
        /// Interleaved scan buffer filled by the driver; allocated by Setup, handed to SCAN_Start
        /// and dropped by Stop, so Setup must run again after every Stop.
        /// </summary>
        public short[] Data = null;
        /// <summary>
        /// 1 from Start until DAQ_Check reports completion or Stop clears the scan; while it is 1,
        /// Start does nothing.
        /// </summary>
        public int Sampling = 0;

        public uint ModuleType = 0;
        /// <summary>
        /// Parallel tables indexed 0..7 by ChanRange and TrigRange; NIRangeID supplies the gain
        /// code sent to SCAN_Setup and the module.
        /// </summary>
        public static double[] NIRange = new double[] { 10, 5, 2.5, 1, 0.5, 0.25, 0.1, 0.05 };
        public static int[] NIRangeID = new int[] {-1,1,2,5,10,20,50,100};
        /// <summary>
        /// Per-channel index into NIRangeID; EnforceLimits does not clamp it, so each value must be
        /// 0..7 before Setup.
        /// </summary>
        public int[] ChanRange = new int[4];
        public bool[] ChanEnable = new bool[4];
        public bool[] ChanAgnd = new bool[4];
        public SensorStruct[] ChanSensor = new SensorStruct[4];

        public bool TrigUsed = true;
        public int TrigRange = 1;
        public int TrigSource = 0;

        /// <summary>
        /// ICP bits used as the earlier state of channels not yet switched when ModuleConfig and
        /// the finalizer step the ICP bits.
        /// </summary>
        private bool[] IcpOld = new bool[4];

        /// <summary>
        /// Constructor
        /// </summary>
        public NidaqWrapper()
        {
            // Every exception is swallowed, so if the driver cannot be loaded or fails, ModuleType
            // stays 0 and the object is still usable for settings.
            try
            {
                DIG_Line_Config(Device, 0, 0, 1);
                DIG_Line_Config(Device, 0, 1, 1);
                DIG_Line_Config(Device, 0, 2, 1);
                DIG_Line_Config(Device, 0, 3, 1);
                DIG_Line_Config(Device, 0, 4, 0);

                GPCTR_Control(Device, 13400, 31200); 
                GPCTR_Set_Application(Device, 13400, 29600);
                GPCTR_Change_Parameter(Device, 13400, 33700, 19400);  // 2 Register Non Buffered Single Period Measurement
                GPCTR_Change_Parameter(Device, 13400, 13500, 13);
                GPCTR_Change_Parameter(Device, 13400, 13600, 12);
                Select_Signal(Device, 17700, 17700, 24100);  // Reset signal on CTR 0 to PFI12 and buffer it.
                GPCTR_Control(Device, 13400, 29300); 
                
                // An all-ones read of 255 is treated as type 1, and anything else outside 1..2
                // becomes 0. For example, a read of 2 stays 2 and 7 becomes 0.
                ModuleType=ReadModuleType();
                if (ModuleType==255) {ModuleType=1;}
                if ((ModuleType<1) | (ModuleType>2)) {ModuleType=0;}
            } catch {}
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~NidaqWrapper()
        {
            // Clears the ICP bits for channel 0, then 1, 2 and 3, with about half a second between
            // steps, so finalization blocks for about 1.5 s whatever the module type is.
            try
            {
                // turn off bits one at a time, with a half second delay in between each.
                // this eliminates the little pop that we get from lower frequency components
                Download((uint)(16 + (IcpOld[3] ? 8 : 0) + (IcpOld[2] ? 4 : 0) + (IcpOld[1] ? 2 : 0)));
                // Subtracting TickCount values stays correct across the counter's wraparound,
                // because int subtraction wraps by default.
                int Start = System.Environment.TickCount;
                while (System.Environment.TickCount - Start < 500) {}
                Download((uint)(16 + (IcpOld[3] ? 8 : 0) + (IcpOld[2] ? 4 : 0)));
                Start = System.Environment.TickCount;
                while (System.Environment.TickCount - Start < 500) {}
                Download((uint)(16 + (IcpOld[3] ? 8 : 0)));
                Start = System.Environment.TickCount;
                while (System.Environment.TickCount - Start < 500) {}
                Download(16);

            } catch {}
        }

        /// <summary>
        /// Read Module Type
        /// </summary>
        public uint ReadModuleType()
        {
            DIG_Out_Line(Device, 0, 2, 0);
            DIG_Out_Line(Device, 0, 2, 1);
            DIG_Out_Line(Device, 0, 2, 0);

            short check;
            uint res=0;
            for (int i = 0; i < 8; i++) {
                DIG_Out_Line(Device, 0, 0, 0);
                DIG_In_Line(Device, 0, 4, out check);
                // Bits arrive most significant first. The sequence 0,0,0,0,0,0,1,0 builds res = 2;
                // each check is taken as 0 or 1.
                res = (uint)((long)(res << 1) + check);
                DIG_Out_Line(Device, 0, 0, 1);
            }

            return res;
        }

        public void ModuleConfig()
        {
            // Clamping first keeps the TrigRange index valid and makes ICP imply HighPass before
            // any bits are sent.
            EnforceLimits();

            switch (ModuleType) {
                case 1:
                    for (int i = 0; i < 3; i++) {
                        DIG_Out_Line(Device, 0, 1, (short)(((NIRangeID[TrigRange] >> i) & 1)));
                    }
                    break;
                case 2:
                    // In each byte the upper bits pick the target: 0 for ground, 16 for ICP, 32
                    // for high-pass, 48 for trigger range and 64 for trigger source. Channel n
                    // uses bit n, so channels 0 and 2 grounded give 5.
                    Download((uint)((ChanAgnd[3] ? 8 : 0) + (ChanAgnd[2] ? 4 : 0) + (ChanAgnd[1] ? 2 : 0) + (ChanAgnd[0] ? 1 : 0)));
                    Download((uint)(32 + (ChanSensor[3].HighPass ? 8 : 0) + (ChanSensor[2].HighPass ? 4 : 0) + (ChanSensor[1].HighPass ? 2 : 0) + (ChanSensor[0].HighPass ? 1 : 0)));
                    // The gain code is masked to three bits. For example, index 0 gives -1 & 7 =
                    // 7, and index 4 gives 10 & 7 = 2.
                    Download((uint)(48 + ((NIRangeID[TrigRange]) & 7)));
                    Download((uint)(64 + (TrigSource & 7)));

                    // switch ICP bits one at a time, with a half second delay in between each
                    Download((uint)(16 + (IcpOld[3] ? 8 : 0) + (IcpOld[2] ? 4 : 0) + (IcpOld[1] ? 2 : 0) + (ChanSensor[0].ICP ? 1 : 0)));
                    int Start = System.Environment.TickCount;
                    while (System.Environment.TickCount - Start < 500) {}
                    Download((uint)(16 + (IcpOld[3] ? 8 : 0) + (IcpOld[2] ? 4 : 0) + (ChanSensor[1].ICP ? 2 : 0) + (ChanSensor[0].ICP ? 1 : 0)));
                    Start = System.Environment.TickCount;
                    while (System.Environment.TickCount - Start < 500) {}
                    Download((uint)(16 + (IcpOld[3] ? 8 : 0) + (ChanSensor[2].ICP ? 4 : 0) + (ChanSensor[1].ICP ? 2 : 0) + (ChanSensor[0].ICP ? 1 : 0)));
                    Start = System.Environment.TickCount;
                    while (System.Environment.TickCount - Start < 500) {}
                    Download((uint)(16 + (ChanSensor[3].ICP ? 8 : 0) + (ChanSensor[2].ICP ? 4 : 0) + (ChanSensor[1].ICP ? 2 : 0) + (ChanSensor[0].ICP ? 1 : 0)));
                    break;
            }
        }

        public void Download(uint uData)
        {
            DIG_Out_Line(Device, 0, 2, 0);
            DIG_Out_Line(Device, 0, 1, 0);
            for (int i = 7; i >= 0; i--) {
                DIG_Out_Line(Device, 0, 0, 0);
                short data = (short)((uData >> i) & 1);
                DIG_Out_Line(Device, 0, 3, data);
                DIG_Out_Line(Device, 0, 0, 1);
            }
            DIG_Out_Line(Device, 0, 1, 1);
            DIG_Out_Line(Device, 0, 1, 0);
        }

        public void Setup()
        {
            // configure channels
            short ActiveChannels;
            // Mode stays 0 for module types 0 to 3, while types 4 and 5 would select input modes 1
            // and 2.
            short i, Mode, Status;
            short[] Channel = new short[4];
            short[] Gain = new short[4];
            ActiveChannels = 0;
            for (i = 0; i < 4; i++) {
                if (ChanEnable[i]) {
                    // Enabled channels are packed into the scan list in order. Enabling channels 0
                    // and 2 gives Channel {0,2} and Gain codes at indices 0 and 1.
                    Channel[ActiveChannels] = i;
                    Gain[ActiveChannels] = (short)NIRangeID[ChanRange[i]];
                    Mode = 0;
                    switch (ModuleType) {
                        case 1: Mode = 0;
                            break;
                        case 2: Mode = 0;
                            break;
                        case 3: Mode = 0;
                            break;
                        case 4: Mode = 1;
                            break;
                        case 5: Mode = 2;
                            break;
                    }
                    Status = AI_Configure(Device, i, Mode, 20, 0, 0); // driveAIS = 0;
                    ShowStatus(Status, "AI_Configure");
                    ActiveChannels += 1;
                }
            }

            if (Looping == 0) {
                // The buffer is never below 65536 elements. At 88200 samples with two channels it
                // holds 176400, or 352800 when looping.
                Data = new short[Math.Max(Samples * ActiveChannels, 65536)];
                Status = DAQ_DB_Config(Device, 0);
            } else {
                Data = new short[Math.Max(Samples * ActiveChannels * 2, 65536)];
                Status = DAQ_DB_Config(Device, 1);
            }
            ShowStatus(Status,  "DAQ_DB_Config");

            // No pre-trigger samples are requested.
            Status = DAQ_StopTrigger_Config(Device, 0, 0);
            ShowStatus(Status, "DAQ_StopTrigger_Config");

            Status = Select_Signal(Device, 20900, 11400, 15900);	
            ShowStatus(Status, "Select_Signal");

            // With no channel enabled, the scan list is sent with a count of 0.
            Status = SCAN_Setup(Device, ActiveChannels, Channel, Gain);
            ShowStatus(Status, "SCAN_Setup");
        }

        public void Start()
        {
            // Start recounts the enabled channels instead of reusing Setup's count, so ChanEnable
            // must not change between Setup and Start or the count and buffer disagree.
            if (Sampling == 0) {
                int i;
                short ActiveChannels = 0;
                for (i = 0; i < 4; i++) {
                    if (ChanEnable[i]) {
                        ActiveChannels++;
                    }
                }

                short Status;
                // Derives the sample-interval count for a 50 ns tick, rounded and clamped to
                // 40..65535. At 44100 Hz, 1/(44100*50e-9) + 0.5 = 454.0, giving 454 and an actual
                // rate of about 44053 Hz. Rates below about 305 Hz all clamp to 65535.
                ushort Tb = (ushort)Math.Max(Math.Min(1 / ((double)Frequency * 50E-9) + 0.5, 65535), 40);

                if (Looping == 0) {
                    // The count is the total over all channels, which fits inside the buffer Setup
                    // allocated.
                    Status = SCAN_Start(Device, Data, (uint)((long)Samples * ActiveChannels), -3, 80, -3, Tb);
                } else {
                    Status = SCAN_Start(Device, Data, (uint)((long)Samples * ActiveChannels * 2), -3, 80, -3, Tb);
                }
                ShowStatus(Status, "SCAN_Start");
                // Sampling is set even when SCAN_Start returns an error, so GetPosition then polls
                // the failed scan.
                Sampling = 1;
            }
        }

        /// <summary>
        /// Returns 0 with the number of samples retrieved, or -1 with Retrieved 0 when DAQ_Check
        /// fails. When not sampling, it reports Samples, as if the scan were complete.
        /// </summary>
        public int GetPosition(out uint Retrieved)
        {
            if (Sampling == 1) {
                short Status, CheckStatus;
                Status = DAQ_Check(Device, out CheckStatus, out Retrieved);
                ShowStatus(Status,"DAQ_Check");
                // A nonzero progress value means the scan has finished, so clearing Sampling lets
                // the next Start run.
                if (CheckStatus != 0) {
                    Sampling = 0;
                }
                if (Status != 0) {
                    Retrieved = 0;
                    return -1;
                }
            } else {
                Retrieved = Samples;
            }
            return 0;
        }

        public void Stop()
        {
            short Status;
            if (Sampling == 1) {
                Status = DAQ_Clear(Device);
                ShowStatus(Status, "DAQ_Clear");
                Sampling = 0;
            }
            // Double buffering is switched off and the buffer released even if no scan was
            // running; GC.Collect then reclaims the large array.
            Status = DAQ_DB_Config(Device, 0);
            ShowStatus((short)Status, "DAQ_DB_Config");
            Data = null;

            GC.Collect();
        }

        /// <summary>
        /// Zero and -10401 are silent. Other negative codes are errors and positive codes are
        /// warnings, each shown in a modal box that blocks the calling thread.
        /// </summary>
        private void ShowStatus(short Status, string Function)
        {
            if (Status == 0) {return;}

            //0 -10401 Pre-trigger scans not complete, trigger not satisfied.
            //1 -10400 Post-trigger scans not complete, trigger not satisfied.

            if (Status == -10401) {return;}

            if (Status < 0) {
                MessageBox.Show(Function + " returned NI-DAQ Error " + Status.ToString("D"), "NIDAQ");  
                
            }
            else {
                MessageBox.Show(Function + " returned NI-DAQ Warning " + Status.ToString("D"), "NIDAQ");
            }
        }

        /// <summary>
        /// Values are stored as strings, with booleans written as "True" or "False". Frequency,
        /// Samples, Looping and ChanRange are not saved.
        /// </summary>
        public void RegistryWrite(RegistryKey key)
        {
            key.SetValue("DACDevice", Device.ToString("D"));
            key.SetValue("DACTrigUsed", TrigUsed.ToString());
            key.SetValue("DACTrigRange", TrigRange.ToString("D"));
            key.SetValue("DACTrigSource", TrigSource.ToString("D"));
            for (int i = 0; i < 4; i++) {
                key.SetValue("DACChanEnable" + i.ToString("D"), ChanEnable[i].ToString());
                key.SetValue("DACChanAgnd" + i.ToString("D"), ChanAgnd[i].ToString());
                key.SetValue("DACChanIcp" + i.ToString("D"), ChanSensor[i].ICP.ToString());
                key.SetValue("DACChanHighPass" + i.ToString("D"), ChanSensor[i].HighPass.ToString());
            }
        }

        public void RegistryRead(RegistryKey key)
        {
            // A missing value defaults to "X", which fails to convert and falls into the catch. A
            // value stored as a non-string fails the cast the same way. Booleans become true only
            // for the exact text "True".
            try { Device = Convert.ToInt16((string)key.GetValue("DACDevice", "X")); } catch {Device = 0;}
            try { if ((string)key.GetValue("DACTrigUsed", "X") == "True") {TrigUsed = true;}
            else {TrigUsed = false;} } catch {TrigUsed = false;}
            try { TrigRange = Convert.ToInt32((string)key.GetValue("DACTrigRange", "X")); } catch {TrigRange = 1;}
            try { TrigSource = Convert.ToInt32((string)key.GetValue("DACTrigSource", "X"));  } catch {TrigSource = 0;}

            for (int i = 0; i < 4; i++) {
                try { if ((string)key.GetValue("DACChanEnable" + i.ToString("D"), "X") == "True") {ChanEnable[i] = true;}
                else {ChanEnable[i] = false;} } catch {ChanEnable[i] = false;}
                try { if ((string)key.GetValue("DACChanAgnd" + i.ToString("D"), "X") == "True") {ChanAgnd[i] = true;}
                else {ChanAgnd[i] = false;} } catch {ChanAgnd[i] = false;}
                try { if ((string)key.GetValue("DACChanHighPass" + i.ToString("D"), "X") == "True") {ChanSensor[i].HighPass = true;}
                else {ChanSensor[i].HighPass = false;} } catch {ChanSensor[i].HighPass = false;}
                try { if ((string)key.GetValue("DACChanIcp" + i.ToString("D"), "X") == "True") {ChanSensor[i].ICP = true;}
                else {ChanSensor[i].ICP = false;} } catch {ChanSensor[i].ICP = false;}
            }
        }

        /// <summary>
        /// Example clamps: Frequency 250000 becomes 200000 and Samples 100 becomes 256. A disabled
        /// channel loses its ICP, high-pass and ground flags, and ICP forces high-pass on.
        /// </summary>
        public void EnforceLimits()
        {
            Device = Math.Min(Math.Max(Device, (short)1), (short)2);
            Frequency = Math.Min(Math.Max(Frequency, 1), 200000);
            Samples = Math.Min(Math.Max(Samples, 256), 1323000);
            TrigRange = Math.Min(Math.Max(TrigRange, 0), 7);
            TrigSource = Math.Min(Math.Max(TrigSource, 0), 3);

            for (int i = 0; i < 4; i++) {
                if (!ChanEnable[i]) {
                    ChanSensor[i].ICP = false;
                    ChanSensor[i].HighPass = false;
                    ChanAgnd[i] = false;
                }
                if (ChanSensor[i].ICP) {
                    ChanSensor[i].HighPass = true;
                }
            }
        }

        #region NIDAQCAP Declarations

        // Functions

        [DllImport("nidaq32.dll")]
        public static extern short DAQ_DB_Config(short Device, short Mode);

        /// <summary>
        /// Every import returns the driver's status code, which ShowStatus treats as 0 for success,
        /// negative for an error and positive for a warning.
        /// </summary>
        [DllImport("nidaq32.dll")]
        public static extern short DAQ_Clear(short Device);

        [DllImport("nidaq32.dll")]
        public static extern short AI_Configure(short Device, short Channel, short InputMode,
            short InputRange, short Polarity, short DriveAIS);

        [DllImport("nidaq32.dll")]
        public static extern short DAQ_StopTrigger_Config(short Device,short PreTrig, uint PreTrigCnt);

        [DllImport("nidaq32.dll")]
        public static extern short SCAN_Setup(short Device, short NumChans, short[] Chans, short[] Gains);
 
        [DllImport("nidaq32.dll")]
        public static extern short SCAN_Start(short Device, short[] Data, uint Count,
            short tb1, ushort si1, short tb2, ushort si2);

        /// <summary>
        /// GetPosition reads a nonzero Progress as the end of the scan.
        /// </summary>
        [DllImport("nidaq32.dll")]
        public static extern short DAQ_Check(short Device, out short Progress, out uint Retrieved);

        [DllImport("nidaq32.dll")]
        public static extern short DIG_Line_Config(short Device, short Port, short Line, short Direction);

        [DllImport("nidaq32.dll")]
        public static extern short DIG_Out_Line(short Device, short Port, short Line, short State);

        [DllImport("nidaq32.dll")]
        public static extern short DIG_In_Line(short Device, short Port, short Line, out short State);

        [DllImport("nidaq32.dll")]
        public static extern short GPCTR_Control(short Device, uint gpCounterNumber, uint action);

        [DllImport("nidaq32.dll")]
        public static extern short GPCTR_Set_Application(short Device, uint gpCounterNumber, uint application);

        [DllImport("nidaq32.dll")]
        public static extern short GPCTR_Change_Parameter(short Device, uint gpCounterNumber, uint paramID, uint paramValue);

        [DllImport("nidaq32.dll")]
        public static extern short Select_Signal(short Device, uint Signal, uint Source, uint SourceSpec);
        #endregion
    }
}
