/*
 * Runs impact-hammer tests on a form, from the practice hits that set the input ranges through the
 * measured hits that feed the plots. DCOffsetStart checks the connection and the channel setup,
 * then arms a short untriggered capture and sets Sampling to 2. MeasureStart arms a triggered
 * capture and sets Sampling to 3, and MeasureAcquire reads that capture back and stores one
 * stimulus and response pair per hit. PracticeAcquire grades each practice hit, may widen the
 * ranges, and re-arms through PracticeStart. PracticeCancel stops sampling and spreads the chosen
 * ranges to the other channels. A range code of 8 marks a channel that still needs the practice
 * procedure.
 */
using System;
using System.Drawing;

using System.Windows;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace IxmeLia
{
    public partial class DRAVEVEX : System.Windows.Forms.Form
    {
        /// <summary>
        /// Grades one practice hit on both channels, plots its waveforms and spectra, and may widen
        /// each channel's range before re-arming. Clip codes: 0 is good, 1 is an overload with no
        /// wider range, 2 is too weak, and 3 means the range was widened.
        /// </summary>
        public void PracticeAcquire()
        {
            int i, d;
            double[] s, a;

            NewDAQ.GetChannelData(0, out s);
            NewDAQ.GetChannelData(1, out a);

            // Both channels must hold exactly PRACTICESAMPLES values. Any other length shows an
            // error and cancels the whole practice run.
            if (s.Length != PRACTICESAMPLES || a.Length != PRACTICESAMPLES)
            {
                MessageBox.Show("Fatal Error During Practice Hits!", "DRAVEVEX Error", MessageBoxButtons.OK);
                PracticeCancel();
                return;
            }

            // The extremes start at ±1000 so that any real sample replaces them on the first pass.
            double sigMax = -1000;
            double sigMin = 1000;
            double aMax = -1000;
            double aMin = 1000;
            for (i = 0; i < PRACTICESAMPLES; i++)
            {
                sigMax = Math.Max(sigMax, s[i]);
                sigMin = Math.Min(sigMin, s[i]);
                aMax = Math.Max(aMax, a[i]);
                aMin = Math.Min(aMin, a[i]);
            }

            double[] sigSave = new double[PRACTICESAMPLES];
            double[] aSave = new double[PRACTICESAMPLES];
            // set new (total) practice hit's data
            for (i = 0; i < PRACTICESAMPLES; i++)
            {
                sigSave[i] = s[i];
                aSave[i] = a[i];
            }

            // Spacing between frequency bins, used as the x step of the spectrum series.
            double FREQRES = SAMPFREQ / FFT_SIZE;

            double[] src = new double[FFT_SIZE];
            double[] tmpRes = new double[FRF_SIZE];
            for (i = 0; i < FRF_SIZE; i++)
                tmpRes[i] = 0;
            for (d = 0; d < 1; d++)
            {
                // Each hit is zero-padded from PRACTICESAMPLES up to FFT_SIZE before the FFT. Only
                // the first FRF_SIZE output values are kept for plotting.
                for (i = 0; i < PRACTICESAMPLES; i++)
                    src[i] = sigSave[i + d * PRACTICESAMPLES];
                for (i = PRACTICESAMPLES; i < FFT_SIZE; i++)
                    src[i] = 0;
                msp.FFT(src, 0, 1);
                for (i = 0; i < FRF_SIZE; i++)
                    tmpRes[i] = tmpRes[i] + src[i];
            }
            // Series 40 and 41 hold the stimulus and response spectra, and series 38 and 39 hold
            // the raw time signals with an x step of 1/SAMPFREQ.
            MaxPlot1.SetSeriesData(40, null, tmpRes, 0, 0, FREQRES, 1); // unitless amplitude

            for (i = 0; i < FRF_SIZE; i++)
                tmpRes[i] = 0;
            for (d = 0; d < 1; d++)
            {
                for (i = 0; i < PRACTICESAMPLES; i++)
                    src[i] = aSave[i + d * PRACTICESAMPLES];
                for (i = PRACTICESAMPLES; i < FFT_SIZE; i++)
                    src[i] = 0;
                msp.FFT(src, 0, 1);
                for (i = 0; i < FRF_SIZE; i++)
                    tmpRes[i] = tmpRes[i] + src[i];
            }
            MaxPlot1.SetSeriesData(41, null, tmpRes, 0, 0, FREQRES, 1); // unitless amplitude
            src = null;
            tmpRes = null;

            MaxPlot1.SetSeriesData(38, null, sigSave, 0, 0, 1/SAMPFREQ, 1); // mVOlts
            MaxPlot1.SetSeriesData(39, null, aSave, 0, 0, 1/SAMPFREQ, 1); // mVolts

            // Plot 19 or plot 20 is shown, depending on the auto-time option.
            if (MaxPlot1.rbDravevexAutoTime.Checked)
                ShowNewMaxPlot(19);
            else
                ShowNewMaxPlot(20);

            int clip1 = 0, clip2 = 0;
            // The arrow width equals the capture length in seconds, PRACTICESAMPLES / SAMPFREQ.
            MaxPlot1.G[0].DravevexArrowWidth = PRACTICESAMPLES / SAMPFREQ;
            MaxPlot1.G[1].DravevexArrowWidth = PRACTICESAMPLES / SAMPFREQ;

            // Over-range means either peak is beyond 99.5% of the current range. GetLargerRange
            // writes the new level back into StimPracticeLevel. A nonzero return is treated as no
            // wider range, so the hit is marked too hard. A zero return reports "Range Increased".
            if (sigMax > ADCRANGE[StimPracticeLevel] * 0.995 || sigMin < -ADCRANGE[StimPracticeLevel] * 0.995)
            {
                if (NewDAQ.GetLargerRange(StimPracticeLevel, out StimPracticeLevel) != 0)
                {
                    clip1 = 1;
                    MaxPlot1.lbDravevexAutoHammer.Text = "Hammer: Too Hard";
                    MaxPlot1.lbDravevexAutoHammer.BackColor = System.Drawing.Color.FromArgb(255, 50, 50);
                    MaxPlot1.S[38].LineType = 11;
                    MaxPlot1.RedrawAll(false);
                    MessageBox.Show("The signal level from the Stimulus (hammer) channel is too large!" +
                    "\nCheck your sensor connections, or try using a less sensitive sensor.", "DRAVEVEX Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    clip1 = 3;
                    MaxPlot1.lbDravevexAutoHammer.Text = "Range Increased";
                    MaxPlot1.lbDravevexAutoHammer.BackColor = System.Drawing.Color.FromArgb(255, 50, 50);
                }
            }
            else if (sigMax < ADCRANGE[StimPracticeLevel] * 0.005 + NewDAQ.DCOffset[0])
            {
                clip1 = 2;
                MaxPlot1.lbDravevexAutoHammer.Text = "Hammer: Too Soft";
                MaxPlot1.lbDravevexAutoHammer.BackColor = System.Drawing.Color.FromArgb(255, 50, 50);
                MaxPlot1.S[38].LineType = 12;
                MaxPlot1.RedrawAll(false);
            }
            else
            {
                MaxPlot1.lbDravevexAutoHammer.Text = "Hammer: Good";
                MaxPlot1.lbDravevexAutoHammer.BackColor = System.Drawing.Color.Transparent;
            }

            // The response follows the same over-range rule as the stimulus, using
            // RespPracticeLevel and line type 11 for the flagged series.
            if (aMax > ADCRANGE[RespPracticeLevel] * 0.995 || aMin < -ADCRANGE[RespPracticeLevel] * 0.995)
            {
                if (NewDAQ.GetLargerRange(RespPracticeLevel, out RespPracticeLevel) != 0)
                {
                    clip2 = 1;
                    MaxPlot1.lbDravevexAutoAccel.Text = "Response: Too Large";
                    MaxPlot1.lbDravevexAutoAccel.BackColor = System.Drawing.Color.FromArgb(255, 50, 50);
                    MaxPlot1.S[39].LineType = 11;
                    MaxPlot1.RedrawAll(false);
                    MessageBox.Show("The signal level from the Response (accelerometer) channel is too large!" +
                    "\nCheck your sensor connections, or try using a less sensitive sensor.", "DRAVEVEX Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    clip2 = 3;
                    MaxPlot1.lbDravevexAutoAccel.Text = "Range Increased";
                    MaxPlot1.lbDravevexAutoAccel.BackColor = System.Drawing.Color.FromArgb(255, 50, 50);
                }
            }
            else if (aMax < ADCRANGE[RespPracticeLevel] * 0.005 || aMin > -ADCRANGE[RespPracticeLevel] * 0.005)
            {
                clip2 = 2;
                MaxPlot1.lbDravevexAutoAccel.Text = "Response: Too Small";
                MaxPlot1.lbDravevexAutoAccel.BackColor = System.Drawing.Color.FromArgb(255, 50, 50);
                MaxPlot1.S[39].LineType = 12;
                MaxPlot1.RedrawAll(false);
            }
            else
            {
                MaxPlot1.lbDravevexAutoAccel.Text = "Response: Good";
                MaxPlot1.lbDravevexAutoAccel.BackColor = System.Drawing.Color.Transparent;
            }

            // Whatever levels this hit reached, even after a widening, are stored on the active
            // channel. MeasureStart later reads them in place of the placeholder code 8.
            Ch[P.ActiveChannel].StimRange = StimPracticeLevel;
            Ch[P.ActiveChannel].RespRange = RespPracticeLevel;

            PracticeHit++;

            // GoodHits counts hits in a row where both channels had clip code 0. Any flagged hit
            // resets it to zero. Sound failures are ignored.
            if (clip1 == 0 && clip2 == 0)
            {
                GoodHits++;
                try { PlaySound(Path.GetDirectoryName(Application.ExecutablePath) + "\\GoodHit.wav", IntPtr.Zero, SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME); }
                catch { }
            }
            else
            {
                GoodHits = 0;
                try { PlaySound(Path.GetDirectoryName(Application.ExecutablePath) + "\\BadHit.wav", IntPtr.Zero, SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME); }
                catch { }
            }

            // Re-arms the hardware for the next practice hit, so this method runs once per hit
            // until the practice is cancelled.
            PracticeStart();
        }

        /// <summary>
        /// Stops acquisition and returns the display to the DRAVEVEX tab for the active channel.
        /// </summary>
        public void PracticeCancel()
        {
            Sampling = 0;
            NewDAQ.StopNow();
            // When PracticeToMeasure is 0, any other channel still holding code 8 takes the active
            // channel's stimulus or response range, so it no longer blocks MeasureStart.
            if (PracticeToMeasure == 0)
            {
                for (int i = 0; i < 6; i++)
                {
                    if (i != P.ActiveChannel && Ch[i].StimRange == 8)
                        Ch[i].StimRange = Ch[P.ActiveChannel].StimRange;
                    if (i != P.ActiveChannel && Ch[i].RespRange == 8)
                        Ch[i].RespRange = Ch[P.ActiveChannel].RespRange;
                }
            }
            MaxPlotTabUpdate("DRAVEVEX");
            ShowNewMaxPlot(P.ActiveChannel);
        }

        /// <summary>
        /// Clamps ActiveChannel to 0..5, then moves it forward, wrapping past 5, to the first
        /// enabled channel. Adding 1000 to i ends the loop early. If no channel is enabled, the six
        /// steps bring it back to the channel it started from.
        /// </summary>
        public void VerifyActiveChannel()
        {
            if (P.ActiveChannel < 0)
                P.ActiveChannel = 0;
            if (P.ActiveChannel > 5)
                P.ActiveChannel = 5;
            for (int i = 0; i < 6; i++)
                if (Ch[P.ActiveChannel].Enable == 1)
                    i += 1000;
                else
                {
                    P.ActiveChannel++;
                    if (P.ActiveChannel > 5)
                        P.ActiveChannel = 0;
                }
        }

        /// <summary>
        /// First stage of a measurement. It arms a capture of DCOFFTIME * SAMPFREQ samples with no
        /// trigger. Sampling = 2 tells the rest of the form which capture is running.
        /// </summary>
        public void DCOffsetStart()
        {
            // Unsaved data from an earlier measurement must be confirmed before it can be
            // overwritten.
            if (ModifiedData == 1)
                if (MessageBox.Show("You have not saved your file since you last measured.  This measurement may overwrite your previous measurement.  Do you want to proceed?", "Possible Data Loss", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
            // With no hardware connected, the method always returns. Even after a successful
            // connect, the user has to start the measurement again.
            if (!NewDAQ.IsConnected)
            {
                if (Prefs.DaqType == 0)
                    MessageBox.Show("You have not selected any data acquisition hardware.  " +
                        "Use the 'Preferences' menu to select a hardware device.", "Unable to Calibrate!", MessageBoxButtons.OK);
                else if (MessageBox.Show("Do you want to connect now?", "Not connected to data acquisition hardware.", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ChangeDAC(Prefs.DaqType);
                    // Waits one second after changing the device type, before connecting.
                    System.Threading.Thread.Sleep(1000);
                    int err;
                    string errVxs;
                    err = NewDAQ.Connect(Prefs.DaqName, out errVxs);
                    if (err != 0)
                    {
                        MessageBox.Show(errVxs, "Unable to Connect to Data Acquisition Device");
                        return;
                    }
                }
                return;
            }

            int i;
            Modified = 1;
            ModifiedData = 1;
            VerifyActiveChannel();
            // Module types 3, 6 and 7 skip this stage and start a triggered measurement at hit 0
            // at once.
            if (NewDAQ.ModuleType == 3 || NewDAQ.ModuleType == 6 || NewDAQ.ModuleType == 7)
            {
                Hit = 0;
                MeasureStart();
                return;
            }

            // Range code 8 means the channel has not been through practice yet. The current setup
            // is saved and the practice procedure opens in its place.
            if (Ch[P.ActiveChannel].StimRange == 8 || Ch[P.ActiveChannel].RespRange == 8)
            {
                MessageBox.Show("Press OK to start the Practice procedure.", "This measurement has been configured to use the Practice procedure.", MessageBoxButtons.OK);
                IxroTraSave();
                menuPractice_Click(null, null);
                return;
            }


            // The serial number is read only once. A failed read is ignored and SN stays 0.
            if (SN == 0)
                try { SN = NewDAQ.GetSerialNumber(); }
                catch { }
            NewDAQ.Frequency = 100000;
            NewDAQ.Samples = ((uint)(DCOFFTIME * SAMPFREQ));
            NewDAQ.Looping = 0;
            NewDAQ.TrigUsed = 0;
            for (i = 0; i < 4; i++)
                NewDAQ.ChanRange[i] = 0;
            // Module type 2 is set up with range 1 on all four inputs and a 50000 rate in place of
            // 100000.
            if (NewDAQ.ModuleType == 2)
            {
                for (i = 0; i < 4; i++)
                    NewDAQ.ChanRange[i] = 1;
                NewDAQ.Frequency = 50000;
            }
            DaqSetup();
            // Each hardware step returns nonzero on failure. That aborts the start and leaves
            // Sampling unchanged.
            if (NewDAQ.ConfigureSimModule(true, true) != 0)
                return;
            if (NewDAQ.Setup() != 0)
                return;
            if (NewDAQ.Start() != 0)
                return;
            Sampling = 2;
        }

        /// <summary>
        /// Arms a triggered capture for one hit. Refused while any sampling is active or while the
        /// channel still carries practice code 8.
        /// </summary>
        public void MeasureStart()
        {
            if (Sampling > 0)
            {
                MessageBox.Show("Sampling already in progress.", "Unable to start Measurement!", MessageBoxButtons.OK);
                return;
            }

            if (Ch[P.ActiveChannel].StimRange == 8 || Ch[P.ActiveChannel].RespRange == 8)
            {
                MessageBox.Show("Must run Practice test first", "DRAVEVEX Error", MessageBoxButtons.OK);
                return;
            }

            // These flags are set so that the derived results are computed again after new data
            // arrives.
            NeedToCalcLobes = true;
            NeedToCalcRentero = true;
            NeedToCalcRC = true;

            // Samples per hit: the acquisition time is rounded to samples, capped at DECFACTOR *
            // FFT_SIZE and never fewer than 2 * FFT_SIZE. For example, with FFT_SIZE 1024,
            // decimation 4 and 3000 requested, min(4096, 3000) = 3000 and max(2048, 3000) = 3000.
            // MeasureAcquire repeats this formula, and the two must agree.
            int total_samps = Math.Max(2 * FFT_SIZE, Math.Min(DECFACTOR[P.Bandwidth] * FFT_SIZE, (int)(Ch[P.ActiveChannel].SignalAcq * SAMPFREQ + 0.5)));
            int i, j;
            // The DAQ capture adds the DC-offset lead-in in front of the hit window. pre_samp is
            // the part of the hit window that comes after the pre-trigger time.
            int total_samps_daq = total_samps + (int)(DCOFFTIME * SAMPFREQ);
            int pre_samp = total_samps - (int)(Ch[P.ActiveChannel].PreTrigTime * SAMPFREQ + 0.5);
            double SR = SAMPFREQ / DECFACTOR[P.Bandwidth];
            double FREQRES = SR / FFT_SIZE;

            // The first hit resets the view to time domain and clears stored results. If the saved
            // frequency resolution equals the current one, only the active channel is cleared.
            // Otherwise all six channels are cleared, since their results used another resolution.
            if (Hit == 0)
            {
                Domain = 0;
                MaxPlotTabUpdate("Measure");
                MaxPlot1.ckDravevexShowAll.Checked = true;
                MaxPlot1.rbDravevexTimeDomain.Checked = true;
                MaxPlot1.rbDravevexFreqSpectrum.Checked = false;
                MaxPlot1.rbDravevexAutoSpectrum.Checked = false;
                MaxPlot1.rbDravevexFreqResp.Checked = false;
                MaxPlot1.rbDravevexCoherence.Checked = false;
                ShowNewMaxPlot(22);
                if (Data.FreqRes == FREQRES)
                {
                    for (j = 0; j < 2 * FRF_SIZE; j++)
                        Data.ComplexG[P.ActiveChannel, j] = 0;
                    for (j = 0; j < FRF_SIZE; j++)
                        Data.Coherence[P.ActiveChannel, j] = 0;
                }
                else
                {
                    for (i = 0; i < 6; i++)
                    {
                        for (j = 0; j < 2 * FRF_SIZE; j++)
                            Data.ComplexG[i, j] = 0;
                        for (j = 0; j < FRF_SIZE; j++)
                            Data.Coherence[i, j] = 0;
                    }
                }
                Data.FreqRes = SAMPFREQ / DECFACTOR[P.Bandwidth] / FFT_SIZE;
            }
            // Sets the plot title from the machine type. Unlisted types, 7 among them, get the
            // generic title.
            switch (P.MachineType)
            {
                case 1:
                    MaxPlot1.lbDravevexTitle.Text = "DRAVEVEX - Turning";
                    break;
                case 2:
                    MaxPlot1.lbDravevexTitle.Text = "DRAVEVEX - Boring";
                    break;
                case 3:
                    MaxPlot1.lbDravevexTitle.Text = "FENLEVEL MillMax™ 2-Point";
                    break;
                case 4:
                    MaxPlot1.lbDravevexTitle.Text = "DRAVEVEX - Small Tool";
                    break;
                case 5:
                    MaxPlot1.lbDravevexTitle.Text = "DRAVEVEX - Helical";
                    break;
                case 6:
                    MaxPlot1.lbDravevexTitle.Text = "DRAVEVEX - Plunge Milling";
                    break;
                case 10:
                    MaxPlot1.lbDravevexTitle.Text = "DRAVEVEX - Blade Milling";
                    break;
                case 8:
                    MaxPlot1.lbDravevexTitle.Text = "DRAVEVEX - Face/Feed Milling";
                    break;
                default:
                    MaxPlot1.lbDravevexTitle.Text = "FENLEVEL MillMax™";
                    break;
            }

            MaxPlot1.lbDravevexLabel.Text = CutModule.ShortSeriesName(P.ActiveChannel);

            double trigger = Ch[P.ActiveChannel].Trigger * 0.001;

            // "rail" the trigger level just to stay within the possible voltage range
            if (trigger > 5)
                trigger = 5;
            if (trigger < -5)
                trigger = -5;

            NewDAQ.Frequency = (int)SAMPFREQ;
            NewDAQ.Samples = ((uint)total_samps_daq);
            NewDAQ.Looping = 0;

            NewDAQ.TrigUsed = 1;
            NewDAQ.TrigSource = 0; // stim channel
            NewDAQ.TrigRange = Ch[P.ActiveChannel].StimRange;
            // Normally the stimulus channel starts the capture. During AA calibration the response
            // channel and its range are used for the trigger.
            if (AACalibrate) // trigger on the response channel for AA calibration
            {
                NewDAQ.TrigSource = 1; // resp channel
                NewDAQ.TrigRange = Ch[P.ActiveChannel].RespRange;
            }
            // Pre-trigger samples are the DC lead-in plus the pre-trigger time. With 500 lead-in
            // samples and 100 pre-trigger samples, 3500 - 2900 = 600. At least 10 are always kept.
            NewDAQ.TrigPreSamples = total_samps_daq - pre_samp;
            NewDAQ.TrigLevel = trigger;
            if (NewDAQ.TrigPreSamples < 10)
                NewDAQ.TrigPreSamples = 10;

            NewDAQ.ChanRange[0] = Ch[P.ActiveChannel].StimRange;
            NewDAQ.ChanRange[1] = Ch[P.ActiveChannel].RespRange;
            // Inputs 2 and 3 are not used for the hit, so they are set to the largest range.
            for (i = 2; i < 4; i++)
                NewDAQ.ChanRange[i] = NewDAQ.GetLargestRange();

            // For module type 6, hardware is set up and started only on hit 0. Later hits leave
            // Sampling as it is.
            if (NewDAQ.ModuleType != 6 || Hit <= 0)
            {
                DaqSetup();
                if (NewDAQ.ConfigureSimModule(true, true) != 0)
                    return;
                if (NewDAQ.Setup() != 0)
                    return;
                if (NewDAQ.Start() != 0)
                    return;
                Sampling = 3;
            }
        }

        /// <summary>
        /// Reads one finished hit, checks it, removes the offset, decimates it, scales it to units
        /// and stores it as plot series 100 + 2*Hit (stimulus) and 101 + 2*Hit (response), then
        /// advances Hit.
        /// </summary>
        public void MeasureAcquire()
        {
            int i, j, n, size, decSize, totalSize;
            double max;
            int doubleHit = 0;
            int[] overFlag = new int[2];
            int[] underFlag = new int[2];
            double[][] s = new double[2][];

            size = Math.Max(2 * FFT_SIZE, Math.Min(DECFACTOR[P.Bandwidth] * FFT_SIZE, (int)(Ch[P.ActiveChannel].SignalAcq * SAMPFREQ + 0.5)));
            // Length after decimation, rounded up: a size of 3000 with factor 4 gives 750.
            decSize = (size + DECFACTOR[P.Bandwidth] - 1) / DECFACTOR[P.Bandwidth];

            totalSize = size + (int)(DCOFFTIME * SAMPFREQ);
            NewDAQ.GetChannelData(0, out s[0]);
            NewDAQ.GetChannelData(1, out s[1]);

            // For module type 6, the stimulus samples are replaced by an inverse FFT of the saved
            // stimulus spectrum in place of the captured channel 0.
            if (NewDAQ.ModuleType == 6)
            {
                // rebuild the stimulus time signal from the saved stimulus spectrum
                double[] stim = new double[Data.SaveStimFreq.Length];
                for (i = 0; i < Data.SaveStimFreq.Length; i++)
                    stim[i] = Data.SaveStimFreq[i];
                msp.IFFT(stim, 2);
                for (i = 0; i < Data.SaveStimFreq.Length; i++)
                    s[0][i] = stim[i];
            }

            // A capture whose length is not exactly lead-in plus hit window is dropped without
            // storing anything, and Hit does not change.
            if (s[0].Length != totalSize || s[1].Length != totalSize)
                return;

            if (NewDAQ.ModuleType != 6)
            {
                for (j = 0; j < 2; j++)
                {
                    // Only positive peaks are checked. Stimulus underload is a peak at or below
                    // 1.5 times the scaled trigger level. Response underload is a peak at or below
                    // 0.02. Overload is a peak at 99.5% of the range or more. Each check runs only
                    // if its enable flag on channel 0 is set.
                    max = -1e10;
                    for (i = 0; i < totalSize; i++)
                        max = Math.Max(max, s[j][i]);
                    if (j == 0 && max <= Ch[P.ActiveChannel].Trigger * 0.0015 && Ch[0].StimUnder != 0)
                        underFlag[j] = 1;
                    if (j == 1 && max <= 0.02 && Ch[0].RespUnder != 0)
                        underFlag[j] = 1;
                    if (j == 0 && max >= ADCRANGE[Ch[P.ActiveChannel].StimRange] * 0.995 && Ch[0].StimOver != 0)
                        overFlag[j] = 1;
                    if (j == 1 && max >= ADCRANGE[Ch[P.ActiveChannel].RespRange] * 0.995 && Ch[0].RespOver != 0)
                        overFlag[j] = 1;
                }

                for (j = 0; j < 2; j++)
                {
                    // subtract the DC offset measured over the leading samples
                    double off = 0;
                    // The mean of the lead-in samples is the offset. The hit window is shifted to
                    // index 0 with that mean subtracted, and the freed tail is set to zero.
                    for (i = 0; i < DCOFFTIME * SAMPFREQ; i++)
                        off += s[j][i];
                    off /= DCOFFTIME * SAMPFREQ;
                    for (i = 0; i < size; i++)
                        s[j][i] = s[j][i + (int)(DCOFFTIME * SAMPFREQ)] - off;
                    for (i = size; i < totalSize; i++)
                        s[j][i] = 0;
                }

                if (Ch[0].StimDouble == 1)
                {
                    // n is the end of the allowed stimulus window in samples, clamped to 0..size.
                    // Any later sample above 1% of the peak inside the window counts as a double
                    // hit. A peak of 2.0 gives a threshold of 0.02.
                    n = (int)((Ch[P.ActiveChannel].StimStart + Ch[P.ActiveChannel].StimDur) * SAMPFREQ);
                    if (n < 0)
                        n = 0;
                    if (n >= size)
                        n = size;
                    max = s[0][0];
                    for (i = 0; i < n; i++)
                        max = Math.Max(max, s[0][i]);
                    for (i = n; i < size; i++)
                        if (s[0][i] > max * 0.01)
                            doubleHit = 1;
                }

                // Only one sound plays, chosen by priority: overload, then underload, then double
                // hit, then a good hit.
                if (overFlag[0] > 0 || overFlag[1] > 0)
                    try { PlaySound(Path.GetDirectoryName(Application.ExecutablePath) + "\\Overload.wav", IntPtr.Zero, SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME); }
                    catch { }
                else if (underFlag[0] > 0 || underFlag[1] > 0)
                    try { PlaySound(Path.GetDirectoryName(Application.ExecutablePath) + "\\Underload.wav", IntPtr.Zero, SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME); }
                    catch { }
                else if (doubleHit > 0)
                    try { PlaySound(Path.GetDirectoryName(Application.ExecutablePath) + "\\DoubleHit.wav", IntPtr.Zero, SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME); }
                    catch { }
                else
                    try { PlaySound(Path.GetDirectoryName(Application.ExecutablePath) + "\\GoodHit.wav", IntPtr.Zero, SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME); }
                    catch { }

                // Only clean hits are decimated, by DECFACTOR for the chosen bandwidth. Flagged
                // hits are zeroed but still stored, so they show as flagged series.
                if (!(doubleHit > 0 || underFlag[0] > 0 || overFlag[0] > 0 || underFlag[1] > 0 || overFlag[1] > 0)) // good hit...so decimate
                {
                    for (j = 0; j < 2; j++)
                    {
                        if (j == 0)
                            ProgressDlg.Text = "Processing Stimulus Data";
                        if (j == 1)
                            ProgressDlg.Text = "Processing Response Data";
                        msp.Decimate(s[j], size, DECFACTOR[P.Bandwidth], 2, ProgressDlg.progressBar1);
                    }
                }
                else
                {
                    for (j = 0; j < 2; j++)
                        for (i = 0; i < size; i++)
                            s[j][i] = 0;
                }
                // If the previous hit's series has a flagged line type above 9, Hit steps back.
                // The new hit then overwrites that slot: with Hit = 3, series 104 and 105 are
                // checked and this hit is written there.
                if (Hit > 0)
                    if (MaxPlot1.S[100 + Hit * 2 - 2].LineType > 9 || MaxPlot1.S[101 + Hit * 2 - 2].LineType > 9)
                        Hit--;
            }

            // Converts to engineering units with each sensor's calibration factor and base offset.
            // Module type 6 data goes through this step too.
            for (i = 0; i < size; i++)
            {
                s[0][i] = s[0][i] * Ch[P.ActiveChannel].StimSensor.CalFactor + Ch[P.ActiveChannel].StimSensor.BaseOffset();
                s[1][i] = s[1][i] * Ch[P.ActiveChannel].RespSensor.CalFactor + Ch[P.ActiveChannel].RespSensor.BaseOffset();
            }

            // Stimulus line type priority: overload 11 over underload 12 over double hit 13. The x
            // step is DECFACTOR / SAMPFREQ, and only decSize points are used.
            int lineType = 0;
            if (doubleHit > 0)
                lineType = 13;
            if (underFlag[0] > 0)
                lineType = 12;
            if (overFlag[0] > 0)
                lineType = 11;
            MaxPlot1.SetSeriesName(100 + Hit * 2, "Impact Meas. #" + Hit.ToString());
            MaxPlot1.SetSeriesLook(100 + Hit * 2, lineType, Color.Blue, 1, Color.Black);
            MaxPlot1.SetSeriesData(100 + Hit * 2, null, s[0], Hit, 0, (double)(DECFACTOR[P.Bandwidth]) / SAMPFREQ, 1, decSize);

            // The response series gets only the overload and underload marks. The double-hit test
            // looks at the stimulus alone.
            lineType = 0;
            if (underFlag[1] > 0)
                lineType = 12;
            if (overFlag[1] > 0)
                lineType = 11;
            MaxPlot1.SetSeriesName(101 + Hit * 2, "Response Meas. #" + Hit.ToString());
            MaxPlot1.SetSeriesLook(101 + Hit * 2, lineType, Color.Red, 1, Color.Black);
            MaxPlot1.SetSeriesData(101 + Hit * 2, null, s[1], Hit, 0, (double)(DECFACTOR[P.Bandwidth]) / SAMPFREQ, 1, decSize);

            // Hit advances after every stored pair. The step back earlier is what lets a flagged
            // hit be replaced.
            Hit++;
        }
    }
}
