/*
 * Drives a four-channel acquisition device over HTTP. Named parameters are read and written with
 * small JSON POSTs to /api/param/get and /api/param/set, /api/daq/start returns a stream key, and
 * /api/daq/download/{key} is read asynchronously as a binary stream. The expected order is
 * Connect2 (stores Device and checks the reported type), then Setup (writes channel and rate
 * parameters and sizes blocks), then Start (allocates Data and opens the download). DacCallback
 * then fills Data on a worker thread and raises events through Parent.Invoke, while GetPosition
 * and the Get...Data methods read the shared Data, BlockNumber, TriggerFound and TriggerOffset.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.IO;

namespace IxmeLia {
    public class DaqKistler5165A4 : DaqBase {
        private int[] OldIcp;
        private int[] OldAgnd;
        private int[] OldHighPass;
        /// <summary>
        /// Serves as the run flag of the read loop: DacCallback keeps reading only while this is
        /// non-null, and KistlerStop sets it to null.
        /// </summary>
        public HttpWebRequest KistlerRead = null;
        private bool IgnoreBadData;

        /// <summary>
        /// Key returned by /api/daq/start; KistlerStop sends it back to end the stream, and Start
        /// treats a key shorter than two characters as failure.
        /// </summary>
        public string StreamID = "";

        public DaqKistler5165A4() {
            Device = "0";
            // 88200 samples at 44100 Hz gives two seconds of capture per channel.
            Samples = 88200; Frequency = 44100; Looping = 0; Sampling = 0; ModuleType = 8;
            StreamID = "0";
            ChanRange = new int[4]; ChanEnable = new bool[4];
            ChanAgnd = new bool[4];
            OldIcp = new int[4]; OldAgnd = new int[4]; OldHighPass = new int[4];
            ChanSensor = new SensorParams[4];
            DCOffset = new double[4];
            // TrigPreSamples is the number of samples kept before the trigger point; at 44100 Hz,
            // 2400 samples is about 54 ms.
            TrigUsed = 0; TrigSlope = 0; TrigRange = 1; TrigSource = 0; TrigLevel = 0.1; TrigPreSamples = 2400;
            for (int i = 0; i < 4; i++) {
                ChanSensor[i] = new SensorParams();
            }
        }

        /// <summary>
        /// Releases the device connection when the object is collected while still connected.
        /// </summary>
        ~DaqKistler5165A4() {
            if (IsConnected) {
                Disconnect();
            }
        }

        public void Disconnect2() {
        }

        public override int GetSmallestRange() {
            return 0;
        }

        public override int GetLargestRange() {
            return 0;
        }

        /// <summary>
        /// Only range index 0 exists, so NewRange is always 0; the return value is 0 when
        /// CurrentRange is above 0 and 1 otherwise.
        /// </summary>
        public override int GetLargerRange(int CurrentRange, out int NewRange) {
            if (CurrentRange > 0) {
                NewRange = 0; return 0;
            }
            NewRange = 0;
            return 1;
        }

        /// <summary>
        /// Any requested range is stored as 0, so the trigger test in DacCallback always uses
        /// RangeMax[0].
        /// </summary>
        public override int SetRange(int Ch, int NewRange) {
            ChanRange[Ch] = 0;
            return ChanRange[Ch];
        }

        /// <summary>
        /// Clamps the request to 6250–208333, writes it, then reads it back so Frequency holds the
        /// rate the device reports. If the readback does not parse (for example "Error"), the
        /// clamped request is kept. Example: 250000 becomes 208333; the int cast drops any
        /// fraction.
        /// </summary>
        public override double SetFrequency(double NewFreq) {
            if (NewFreq < 6250) { NewFreq = 6250; }
            if (NewFreq > 208333) { NewFreq = 208333; }
            if (IsConnected) {
                KistlerSetParameter("/daq/samplingRate", NewFreq.ToString());
                string Stemp = KistlerGetParameter("/daq/samplingRate");
                try {
                    NewFreq = Convert.ToDouble(Stemp);
                } catch { }
            }
            Frequency = (int)NewFreq;
            return Frequency;
        }

        /// <summary>
        /// Splits the reply on double quotes and accepts it only if piece 7 echoes ParamName, piece
        /// 9 is "value" and piece 11 exists; otherwise it returns "Error". Network failures are not
        /// caught here, so callers such as Connect2 wrap the call in try.
        /// </summary>
        private string KistlerGetParameter(string ParamName) {
            string RequestResult = "Error";

            HttpWebRequest getRequest = (HttpWebRequest)WebRequest.Create("http://" + Device + "/api/param/get");
            // This is a process-wide setting: the body goes out with the headers instead of
            // waiting for a 100-Continue reply.
            ServicePointManager.Expect100Continue = false;
            getRequest.Method = "POST";
            getRequest.ContentType = "application/json";
            // ParamName is pasted into the JSON without escaping, so it must not contain quotes or
            // backslashes.
            string postData = "{ \"params\": [\"" + ParamName + "\"]}";
            var stream = new StreamWriter(getRequest.GetRequestStream());
            stream.Write(postData);
            stream.Flush();
            stream.Close();
            HttpWebResponse response = (HttpWebResponse)getRequest.GetResponse();
            var sr = new StreamReader(response.GetResponseStream());
            string countdata = sr.ReadToEnd();
            string[] ResultArray = countdata.Split(new char[] { '"' });
            if ((ResultArray != null) && (ResultArray.Length >= 12)) {
                if ((ResultArray[7] == ParamName) && (ResultArray[9] == "value")) {
                    RequestResult = ResultArray[11];
                }
            }
            return RequestResult;
        }

        /// <summary>
        /// Returns the raw reply body, or "Error" without sending anything when not connected; no
        /// caller here inspects the result.
        /// </summary>
        private string KistlerSetParameter(string ParamName, string ParamValue) {
            if (!IsConnected) { return "Error"; }
            HttpWebRequest getRequest = (HttpWebRequest)WebRequest.Create("http://" + Device + "/api/param/set");
            ServicePointManager.Expect100Continue = false;
            getRequest.Method = "POST";
            getRequest.ContentType = "application/json";
            string postData = "{ \"params\": [{\"name\": \"" + ParamName + "\", \"value\": \"" + ParamValue + "\"}]}";
            var stream = new StreamWriter(getRequest.GetRequestStream());
            stream.Write(postData);
            stream.Flush();
            stream.Close();
            HttpWebResponse response = (HttpWebResponse)getRequest.GetResponse();
            var sr = new StreamReader(response.GetResponseStream());
            string countdata = sr.ReadToEnd();
            return countdata;
        }

        /// <summary>
        /// Clears KistlerRead before anything else, even when not connected, so a running
        /// DacCallback loop exits at its next check; only then is the stop request posted with
        /// StreamID.
        /// </summary>
        private void KistlerStop() {
            KistlerRead = null;
            if (!IsConnected) { return; }

            HttpWebRequest getRequest = (HttpWebRequest)WebRequest.Create("http://" + Device + "/api/daq/stop");
            ServicePointManager.Expect100Continue = false;
            getRequest.Method = "POST";
            getRequest.ContentType = "application/json";
            string postData = "{ \"key\" : \"" + StreamID + "\" }";
            var stream = new StreamWriter(getRequest.GetRequestStream());
            stream.Write(postData);
            stream.Flush();
            stream.Close();
            HttpWebResponse response = (HttpWebResponse)getRequest.GetResponse();
            var sr = new StreamReader(response.GetResponseStream());
            string countdata = sr.ReadToEnd();
        }

        /// <summary>
        /// Marks the device connected only if its reported type equals "5165A4". A mismatch or any
        /// exception returns -1 and leaves IsConnected false.
        /// </summary>
        public override int Connect2(string DeviceNumber, out string ConnectMessage) {
            IsConnected = false;
            ConnectMessage = "Kistler 5165A4 - Connection Error";
            Device = DeviceNumber;
            try {
                string Stemp = KistlerGetParameter("/deviceInformation/type");
                if (Stemp != "5165A4") { return -1; }
                IsConnected = true;
            } catch {
                ConnectMessage = "Kistler 5165A4 - Connection Error"; return -1;
            }
            ConnectMessage = "Kistler 5165A4 - Connected";
            return 0;
        }

        /// <summary>
        /// A reply of "Error" or any non-numeric text makes Convert throw, which gives -1.
        /// </summary>
        public override int GetSerialNumber() {
            int Serial = -1;
            try {
                Serial = Convert.ToInt32(KistlerGetParameter("/deviceInformation/serialNumber"));
            } catch {
                Serial = -1;
            }
            return Serial;
        }

        /// <summary>
        /// Returns -1 only on an exception; a malformed reply still returns 0, with T set to
        /// "Error".
        /// </summary>
        public override int GetModuleType(out string T) {
            T = "Error!";
            try {
                T = KistlerGetParameter("/deviceInformation/type");
            } catch {
                return -1;
            }
            return 0;
        }

        public override void Calibrate() {
            
        }

        public override uint ReadModuleType() {
            return 0;
        }

        public override int ConfigureSimModule(bool DisplayDialog, bool DisplayErrorMessage) {
            return 0;
        }

        public override int ConfigureSimModule(int ConfigType) {
            return 0;
        }

        /// <summary>
        /// Refuses while a capture is running (Sampling == 1), stops any earlier stream, and writes
        /// the output format and per-channel sensor settings. The sensor type selection is 1 for
        /// ICP channels and 2 otherwise, with sensitivity 1000 in both cases. At least one channel
        /// must be enabled.
        /// </summary>
        public override int Setup() {
            int i;
            int j;
            short Portcount;
            short[] Chans = new short[4];

            if (Sampling == 1) {
                MessageBox.Show("Data Aquisition is already in progress.", "Unable to Setup Data Aquisition", MessageBoxButtons.OK);
                return -1;
            }

            Sampling = 0;

            Portcount = 0;

            if (!IsConnected) {
                return -1;
            }
            KistlerStop();

            KistlerSetParameter("/daq/fileFormat", "2");
            KistlerSetParameter("/daq/separator", "0");
            for (i = 0; i < 4; i++) {
                // Device parameter paths number channels from 1, while the arrays here are indexed
                // from 0.
                j = i + 1;
                if (ChanEnable[i]) {
                    Chans[Portcount] = (short)i;
                    Portcount++;
                }
                if (ChanSensor[i].ICP == 1) {
                    KistlerSetParameter("/measChannel/" + j.ToString() + "/sensor/type/selected", "1");
                    KistlerSetParameter("/measChannel/" + j.ToString() + "/sensor/type/iepe/constCurrent", "0");
                    KistlerSetParameter("/measChannel/" + j.ToString() + "/sensor/type/iepe/sensitivity", "1000");
                } else {
                    KistlerSetParameter("/measChannel/" + j.ToString() + "/sensor/type/selected", "2");
                    KistlerSetParameter("/measChannel/" + j.ToString() + "/sensor/type/voltage/sensitivity", "1000");
                }
            }
            if (Portcount == 0) {
                MessageBox.Show("You must enable at least one channel for aquisition.", "Unable to Setup Data Aquisition",
                    MessageBoxButtons.OK);
                return -1;
            }

            KistlerSetParameter("/daq/samplingRate", Frequency.ToString());
            BlockNumber = 0;
            // Blocks are 0.2 s in looping mode and 0.25 s otherwise, capped at Samples. At 44100
            // Hz: looping gives 8820, one-shot gives 11025; with Samples = 256 the one-shot block
            // becomes 256.
            if (Looping == 1) {
                BlockSize = (int)(Frequency * 0.2);
            } else {
                BlockSize = (int)(Frequency * 0.25);
                if (BlockSize > Samples) { BlockSize = (int)Samples; }
            }
            
            return 0;
        }


        /// <summary>
        /// Counts the enabled channels, allocates one Data row per enabled channel and resets the
        /// trigger state. The 1000 placed in DCOffset is replaced by block means before the trigger
        /// search begins, because means are computed from block 0 while the search waits until
        /// BlockNumber &gt; 2.
        /// </summary>
        public override int Start() {
            int i;
            short Portcount;

            if (Sampling == 1) {
                MessageBox.Show("Data Aquisition is already in progress.", "Unable to Start Data Aquisition", MessageBoxButtons.OK);
                return -1;
            }
            if (!IsConnected) {
                return -1;
            }
            Sampling = 0;

            Portcount = 0;
            for (i = 0; i < 4; i++) {
                if (ChanEnable[i]) { Portcount++; }
                DCOffset[i] = 1000;
            }
            Data = new double[Portcount, Samples];
            TriggerFound = 0; TriggerOffset = 0; BlockTotal = 0;
            IgnoreBadData = false;

            //Create HTTP request to pull data
            StreamID = "";
            HttpWebRequest getRequest = (HttpWebRequest)WebRequest.Create("http://" + Device + "/api/daq/start");
            ServicePointManager.Expect100Continue = false;
            getRequest.Method = "POST";
            getRequest.ContentType = "application/json";
            string postData = "{ \"scanLimit\" : \"0\" }";
            var stream = new StreamWriter(getRequest.GetRequestStream());
            stream.Write(postData);
            stream.Flush();
            stream.Close();
            HttpWebResponse response = (HttpWebResponse)getRequest.GetResponse();
            var sr = new StreamReader(response.GetResponseStream());
            string countdata = sr.ReadToEnd();
            
            string[] ResultArray = countdata.Split(new char[] { '"' });
            // Expects piece 3 of the quote-split reply to be "key" and takes piece 5 as the stream
            // key.
            if ((ResultArray!=null)&&(ResultArray.Length>=6)&&(ResultArray[3]=="key")) {
                StreamID = ResultArray[5];
            }
            if (StreamID.Length<2) { return -1; }

            // The download GET runs asynchronously: DacCallback is called on a pool thread once
            // the response arrives. Sampling is set to 1 only after the request is issued.
            KistlerRead = (HttpWebRequest)WebRequest.Create("http://" + Device + "/api/daq/download/" + StreamID);
            ServicePointManager.Expect100Continue = false;
            KistlerRead.KeepAlive = true;
            KistlerRead.Method = "GET";
            KistlerRead.ContentType = "application/json";
            KistlerRead.BeginGetResponse(new AsyncCallback(DacCallback), KistlerRead);
            Sampling = 1;
            return 0;
        }


        /// <summary>
        /// Each scan in the stream is 16 bytes: four 4-byte floats, one per device channel in
        /// order, so one block of BlockSize scans is BlockSize*16 bytes. Chans maps Data rows to
        /// device channels, and j ends as the enabled-channel count. Without a trigger,
        /// TriggerFound is set at once, so every block counts toward the capture.
        /// </summary>
        private void DacCallback(IAsyncResult asyncResult) {
            int i, j;
            double val, ptemp;
            int Abort = 0;
            int Literations;

            byte[] AsyncData = new byte[BlockSize * 16];
            j = 0;
            int[] Chans = new int[4];
            for (i = 0; i < 4; i++) { if (ChanEnable[i]) { Chans[j] = i; j++; } }
            if (TrigUsed == 0) { TriggerFound = 1; TriggerOffset = 0; }
            var httpWebRequest = (HttpWebRequest)asyncResult.AsyncState;
            using (var response = (HttpWebResponse)httpWebRequest.EndGetResponse(asyncResult)) {
                using (var reader = new BinaryReader(response.GetResponseStream())) {
                    // The loop ends when KistlerStop nulls KistlerRead, when the stream ends, or
                    // when the capture completes.
                    while ((KistlerRead != null) && (Abort == 0)) {
                        AsyncData = reader.ReadBytes(BlockSize * 16);
                        // An empty read means the stream ended. A read shorter than a full block
                        // is neither stored nor counted in BlockNumber.
                        if ((AsyncData == null) || (AsyncData.Length == 0)) { break; }
                        if ((AsyncData != null) && (AsyncData.Length == BlockSize * 16)) {
                            Literations = BlockSize;
                            // In one-shot mode after the trigger, the last block is cut so writes
                            // stop at Samples + TriggerOffset. Example: Samples 88200, BlockSize
                            // 11025, TriggerOffset 5000, BlockNumber 8: 88200 + 11025 = 99225 >
                            // 93200, so Literations = 93200 − 88200 = 5000.
                            if ((Looping == 0) && (TriggerFound == 1) && (BlockSize * BlockNumber + Literations > Samples + TriggerOffset)) {
                                Literations = (int)(Samples + TriggerOffset - BlockSize * BlockNumber);
                            }
                            for (i = 0; i < Literations; i++) {
                                // The column index wraps modulo Samples, so Data is a ring buffer
                                // that keeps being overwritten until the trigger fires. Row r of
                                // Data takes the float of the r-th enabled channel of every scan.
                                Data[0, (i + BlockSize * BlockNumber) % Samples] = BitConverter.ToSingle(AsyncData, i * 16 + 4 * Chans[0]);
                            }
                            if (j > 1) {
                                for (i = 0; i < Literations; i++) {
                                    Data[1, (i + BlockSize * BlockNumber) % Samples] = BitConverter.ToSingle(AsyncData, i * 16 + 4 * Chans[1]);
                                }
                            }
                            if (j > 2) {
                                for (i = 0; i < Literations; i++) {
                                    Data[2, (i + BlockSize * BlockNumber) % Samples] = BitConverter.ToSingle(AsyncData, i * 16 + 4 * Chans[2]);
                                }
                            }
                            if (j > 3) {
                                for (i = 0; i < Literations; i++) {
                                    Data[3, (i + BlockSize * BlockNumber) % Samples] = BitConverter.ToSingle(AsyncData, i * 16 + 4 * Chans[3]);
                                }
                            }

                            // The search starts only from the fourth block. It reads the trigger
                            // channel directly from the raw scan, so TrigSource is a device
                            // channel 0–3, not a Data row. It fires above TrigLevel plus that
                            // channel's DC offset, or at 90% of RangeMax. Example: BlockNumber 3,
                            // BlockSize 11025, i = 100 gives TriggerOffset 33175 − 2400 = 30775.
                            // Setting i to Literations ends the scan at the first hit.
                            if (TrigUsed == 1) {
                                if (TriggerFound == 0 && BlockNumber > 2) { //Dont look corrupted data
                                    for (i = 0; i < Literations; i++) {
                                        ptemp = BitConverter.ToSingle(AsyncData, i * 16 + 4 * TrigSource);
                                        if ((ptemp > TrigLevel + DCOffset[TrigSource]) || (ptemp >= 0.9 * RangeMax[ChanRange[TrigSource]])) {
                                            TriggerFound = 1;
                                            TriggerOffset = i + BlockSize * BlockNumber - TrigPreSamples;
                                            i = Literations;
                                        }
                                    }
                                }
                                // Until the trigger fires, each enabled channel's DCOffset is the
                                // mean of the current block. Parent.Invoke runs the handler on the
                                // UI thread and blocks this reader until it returns.
                                if (TriggerFound == 0) {
                                    val = 0;
                                    for (i = 0; i < Literations; i++) {
                                        val += Data[0, (i + BlockSize * BlockNumber) % Samples];
                                    }
                                    DCOffset[Chans[0]] = val / BlockSize;
                                    if (j >= 2) {
                                        val = 0;
                                        for (i = 0; i < Literations; i++) {
                                            val += Data[1, (i + BlockSize * BlockNumber) % Samples];
                                        }
                                        DCOffset[Chans[1]] = val / BlockSize;
                                    }
                                    for (int r = 2; r < j; r++) {
                                        val = 0;
                                        for (i = 0; i < Literations; i++) {
                                            val += Data[r, (i + BlockSize * BlockNumber) % Samples];
                                        }
                                        DCOffset[Chans[r]] = val / BlockSize;
                                    }
                                    if (DacOffsetEvent != null) { 
                                        EventHandler Handler = new EventHandler(DacOffsetEvent);
                                        this.Parent.Invoke(Handler, null, null);
                                    }
                                }
                            }
                            
                            // Incremented only after the trigger scan, so TriggerOffset is
                            // computed from the block's own starting index.
                            BlockNumber++;

                            if (TriggerFound == 1) {
                                if (DacUpdatedEvent != null) {
                                    EventHandler Handler = new EventHandler(DacUpdatedEvent);
                                    this.Parent.Invoke(Handler, this, null);
                                }
                                // A one-shot capture ends once Samples points follow the trigger.
                                // Continuing the example above: 30775 + 88200 = 118975 is first
                                // reached at BlockNumber 11 (121275). Looping mode never sets
                                // Abort here.
                                if ((Looping == 0) && (BlockNumber * BlockSize - TriggerOffset >= Samples)) { Abort = 1; }
                            }
                        }
                    }//while
                    // Only a completed one-shot capture reaches this block; a loop that ends
                    // because KistlerRead was cleared or the stream ended does not raise
                    // DacCompleteEvent here.
                    if (Abort == 1) {
                        KistlerStop();
                        Sampling = 2;
                        if (DacCompleteEvent != null) {
                            EventHandler Handler = new EventHandler(DacCompleteEvent);
                            this.Parent.Invoke(Handler, this, null);
                        }
                    }
                } //using
            }//using
        }


        /// <summary>
        /// Clears KistlerRead through KistlerStop, so the callback loop exits at its next check.
        /// Unlike DacCallback, it raises DacCompleteEvent directly on the calling thread.
        /// </summary>
        public override void StopNow() {
            IgnoreBadData = true;
            KistlerStop();
            Sampling = 2;
            if (DacCompleteEvent != null) { DacCompleteEvent(this, null); }
        }

        /// <summary>
        /// Reports how many samples have arrived since the trigger point; in looping mode this
        /// keeps growing past Samples.
        /// </summary>
        public override int GetPosition(out uint Retrieved) {
            if (TriggerFound == 0) {
                Retrieved = 0;
            } else {
                Retrieved = (uint)(BlockSize * BlockNumber - TriggerOffset);
            }
            return 0;
        }

        /// <summary>
        /// Maps the device channel to its Data row. It returns null if the enabled set or Samples
        /// changed since Start, or if the channel is disabled. Normally the window is Samples
        /// points from TriggerOffset; once looping has wrapped, it is the last Samples points, and
        /// the modulo unrolls the ring. A negative start is clamped to 0, which shortens the copy:
        /// TriggerOffset −2400 gives j = 0, k = 85800, so the last 2400 entries stay 0.
        /// </summary>
        public override void GetChannelData(int Channel, out double[] Result) {
            int i, j, k;
            int errorflag = 0;
            int Portcount;
            int Y;
            int[] ChanMap = new int[4];

            for (i = 0; i < 4; i++) { ChanMap[i] = -1; }
            Portcount = 0;
            for (i = 0; i < 4; i++) {
                if (ChanEnable[i]) { ChanMap[i] = Portcount; Portcount++; }
            }

            j = Data.GetLength(0);
            Y = Data.GetLength(1);
            if (j != Portcount) { errorflag = -1; }
            if (Y != Samples) { errorflag = -2; }
            if (ChanMap[Channel] < 0) { errorflag = -3; }

            if (errorflag == 0) {
                Result = new double[Samples];
                if (Looping == 1 && (BlockSize * BlockNumber - TriggerOffset) > Samples) {
                    j = BlockSize * BlockNumber - (int)Samples; k = BlockSize * BlockNumber;
                } else {
                    j = TriggerOffset; k = (int)(TriggerOffset + Samples);
                }
                if (j < 0) { j = 0; }

                for (i = 0; i < k - j; i++) {
                    Result[i] = Data[ChanMap[Channel], (i + j) % Samples];
                }
            } else {
                Result = null;
            }
        }

        /// <summary>
        /// Copies Length raw points starting at the absolute index FirstPoint, taken modulo
        /// Samples, with no trigger alignment. On error it shows a MessageBox and returns null;
        /// Length may not exceed Samples.
        /// </summary>
        public override void GetStreamingData(int Channel, int FirstPoint, int Length, out double[] Result) {
            int i, Absolute;
            int errorflag = 0;
            int Portcount;
            int Y;
            int[] ChanMap = new int[4];
            for (i = 0; i < 4; i++) { ChanMap[i] = -1; }
            Portcount = 0;
            for (i = 0; i < 4; i++) {
                if (ChanEnable[i]) { ChanMap[i] = Portcount; Portcount++; }
            }

            i = Data.GetLength(0);
            Y = Data.GetLength(1);
            if (i != Portcount) { errorflag = -1; }
            if (Y != Samples) { errorflag = -2; }
            if (ChanMap[Channel] < 0) { errorflag = -3; }
            if (Length > Samples) { errorflag = -4; }

            if (errorflag == 0) {
                Result = new double[Length];
                Absolute = FirstPoint;
                for (i = 0; i < Length; i++) {
                    Result[i] = Data[ChanMap[Channel], (i + Absolute) % Samples];
                }
            } else {
                MessageBox.Show("Data Streaming Error: " + errorflag.ToString());
                Result = null;
            }
        }

        /// <summary>
        /// Uses the same window as GetChannelData, thinned to Length points: it reads every
        /// (int)(1/Step)-th sample and stores it at (int)(i*Step). Example: Samples 88200, Length
        /// 882 gives Step 0.01 and stride 100, so i = 0…88100 fills indices 0…881.
        /// </summary>
        public override void GetPartialData(int Channel, int FirstPoint, int Length, out double[] Result) {
            int i, j, k;
            int errorflag = 0;
            int Portcount;
            int Y;
            int[] ChanMap = new int[4];

            for (i = 0; i < 4; i++) { ChanMap[i] = -1; }
            Portcount = 0;
            for (i = 0; i < 4; i++) {
                if (ChanEnable[i]) { ChanMap[i] = Portcount; Portcount++; }
            }

            j = Data.GetLength(0);
            Y = Data.GetLength(1);
            if (j != Portcount) { errorflag = -1; }
            if (Y != Samples) { errorflag = -2; }
            if (ChanMap[Channel] < 0) { errorflag = -3; }
            if (Length > Samples) { errorflag = -4; }

            if (errorflag == 0) {
                Result = new double[Length];
                if (Looping == 1 && (BlockSize * BlockNumber - TriggerOffset) > Samples) {
                    j = BlockSize * BlockNumber - (int)Samples; k = BlockSize * BlockNumber;
                } else {
                    j = TriggerOffset; k = (int)(TriggerOffset + Samples);
                }
                if (j < 0) { j = 0; }

                double Step = ((double)Length / (double)Samples);
                for (i = 0; i < k - j; ) {
                    Result[(int)(i * Step)] = Data[ChanMap[Channel], (i + j) % Samples];
                    i += (int)(1 / Step);
                }
            } else {
                Result = null;
            }

            return;
        }

        /// <summary>
        /// Clamps the settings to fixed ranges. Disabled channels get ICP, HighPass and Agnd
        /// cleared, and an ICP channel always gets HighPass 1.
        /// </summary>
        public void EnforceLimits() {
            Frequency = Math.Min(Math.Max(Frequency, 1), 200000);
            Samples = Math.Min(Math.Max(Samples, 256), 1323000);
            TrigRange = Math.Min(Math.Max(TrigRange, 0), 7);
            TrigSource = Math.Min(Math.Max(TrigSource, 0), 3);
            for (int i = 0; i < 4; i++) {
                if (ChanEnable[i] == false) { ChanSensor[i].ICP = 0; ChanSensor[i].HighPass = 0; ChanAgnd[i] = false; }
                if (ChanSensor[i].ICP == 1) { ChanSensor[i].HighPass = 1; }
            }
        }

    }//class
}//namespace
