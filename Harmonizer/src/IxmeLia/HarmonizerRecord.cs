using System;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace IxmeLia {
  /// <summary>
  /// Recording preferences, recording (the microphone through DirectSound capture, or the module
  /// of PP.DaqType), playback of the current run and Stop.
  /// </summary>
  public partial class Harmonizer : Form {

	/// <summary>
	/// Recording Preferences (DlgSoundParams): microphone or module, the module's device name,
	/// channels, ranges, grounding and sensors of signals A and B. OK keeps them, saves the
	/// preferences and connects the module again.
	/// </summary>
	private void EditMicrophone_Click(object sender, EventArgs e) {
		if (Recording != 0 || Playing != 0) {
			ErrorMessage("PREFERENCES ERROR: Stop the recording or playback first.");
			return;
		}
		DlgSoundParams dlg = new DlgSoundParams(Mike,PP.SensorFilename);
		dlg.Lang = PP.Language;
		dlg.Device = PP.DaqType;
		dlg.DACModuleType = PP.DaqType;
		dlg.DACDevice = PP.DaqName;
		dlg.DACChannels = Math.Max(1,Math.Min(2,PP.DaqChannels));
		dlg.DACChannel1 = 0;
		dlg.DACChannel2 = 1;
		dlg.DACRange1 = PP.SensorRange[0];
		dlg.DACRange2 = PP.SensorRange[1];
		dlg.DACAgnd1 = (PP.SensorAgnd[0] == 1);
		dlg.DACAgnd2 = (PP.SensorAgnd[1] == 1);
		dlg.DACSensor1 = SensorToStruct(PP.Sensor[0]);
		dlg.DACSensor2 = SensorToStruct(PP.Sensor[1]);
		if (dlg.ShowDialog() == DialogResult.OK) {
			Mike.Copy(dlg.Mp);
			PP.DaqType = (dlg.Device == 0) ? 0 : dlg.DACModuleType;
			PP.DaqName = dlg.DACDevice;
			PP.DaqChannels = dlg.DACChannels;
			PP.SensorRange[0] = dlg.DACRange1;
			PP.SensorRange[1] = dlg.DACRange2;
			PP.SensorAgnd[0] = dlg.DACAgnd1 ? 1 : 0;
			PP.SensorAgnd[1] = dlg.DACAgnd2 ? 1 : 0;
			SensorFromStruct(dlg.DACSensor1,PP.Sensor[0]);
			SensorFromStruct(dlg.DACSensor2,PP.Sensor[1]);
			SavePreferences();
			DacSetup();
			GraphUpdate(1,1);
		}
		dlg.Dispose();
	}

	/* The sensor database of the dialog holds SensorStruct entries; the preferences SensorParams */
	private static SensorStruct SensorToStruct(SensorParams S) {
		SensorStruct T = new SensorStruct();
		T.Name = S.Name;
		T.CalFactor = (float)S.CalFactor;
		T.CalUnitNum = S.UnitNum;
		T.CalUnitDen = S.UnitDen;
		T.ICP = (S.ICP == 1);
		T.HighPass = (S.HighPass == 1);
		return T;
	}

	private static void SensorFromStruct(SensorStruct T, SensorParams S) {
		if (T.Name == null) return;
		S.Name = T.Name;
		S.CalFactor = T.CalFactor;
		S.UnitNum = T.CalUnitNum;
		S.UnitDen = T.CalUnitDen;
		S.ICP = T.ICP ? 1 : 0;
		S.HighPass = T.HighPass ? 1 : 0;
	}

	//******************************************************************************************
	/// <summary>
	/// Records HP.RecordTime seconds at HP.RecordFrequency into the current run, again and again
	/// when HP.RecordLooping is 1, until Stop: from the microphone (PP.DaqType 0) through a
	/// circular capture buffer of that length, or from the module, whose blocks DacUpdated takes.
	/// </summary>
	private void RecordMenu_Click(object sender, EventArgs e) {
		if (Recording != 0) return;
		if (Playing != 0) {
			ErrorMessage("RECORDING ERROR: Recording is disabled during playback.");
			return;
		}
		ErrorMessage("");
		if (PP.DaqType == 0) {
			wfmt = new WaveFormat();
			wfmt.FormatTag = WaveFormatTag.Pcm;
			wfmt.SamplesPerSecond = HP.RecordFrequency;
			wfmt.Channels = 1;
			wfmt.BitsPerSample = 16;
			wfmt.BlockAlign = (short)(wfmt.Channels*(wfmt.BitsPerSample/8));
			wfmt.AverageBytesPerSecond = wfmt.BlockAlign*wfmt.SamplesPerSecond;
			cbd = new CaptureBufferDescription();
			cbd.Format = wfmt;
			cbd.BufferBytes = Math.Max(256,(int)(HP.RecordFrequency*HP.RecordTime))*wfmt.BlockAlign;
			try {
				Capt = new Capture(Mike.RecordingDevice);
				buffer = new CaptureBuffer(cbd,Capt);
			} catch (Exception ex) {
				ErrorMessage("RECORDING ERROR: The recording device could not be opened (" + ex.Message + ").");
				return;
			}
			LastReadPosition = 0;
			RecordingHasWrapped = 0;
			buffer.Start(true);
		}
		else {
			if (DacPrepare() != 0) {
				if (DAC == null || !DAC.IsConnected) ErrorMessage("RECORDING ERROR: No data acquisition module is connected. Choose one in the Recording Preferences.");
				return;
			}
			DAC.Start();
		}
		Recording = 1;
		labelMessage.Text = "Recording...";
		RecordTimer.Start();
	}

	/// <summary>
	/// Plays the current run's channel A at PP.PlaybackLevel percent through the sound device.
	/// </summary>
	private void PlayMenu_Click(object sender, EventArgs e) {
		short[] Data;
		int i;

		if (Playing != 0) return;
		if (Recording != 0) {
			ErrorMessage("PLAYBACK ERROR: Playback is disabled during recording.");
			return;
		}
		if (SP[Num].RecordingComplete == 0 || SP[Num].SoundDataA == null) {
			ErrorMessage("PLAYBACK ERROR: This run has no sound to play.");
			return;
		}
		Data = new short[SP[Num].SoundDataA.Length];
		for (i=0;i<Data.Length;i++) Data[i] = (short)Math.Max(-32768,Math.Min(32767,SP[Num].SoundDataA[i]*PP.PlaybackLevel/100.0));
		wfmt = new WaveFormat();
		wfmt.FormatTag = WaveFormatTag.Pcm;
		wfmt.SamplesPerSecond = SP[Num].SoundFreq;
		wfmt.Channels = 1;
		wfmt.BitsPerSample = 16;
		wfmt.BlockAlign = 2;
		wfmt.AverageBytesPerSecond = 2*wfmt.SamplesPerSecond;
		dev = new Device();
		dev.SetCooperativeLevel(this,CooperativeLevel.Normal);
		bd = new BufferDescription(wfmt);
		bd.BufferBytes = 2*Data.Length;
		buffer2 = new SecondaryBuffer(bd,dev);
		buffer2.Write(0,Data,LockFlag.EntireBuffer);
		buffer2.Play(0,BufferPlayFlags.Default);
		Playing = 1;
		labelMessage.Text = "Playing...";
		RecordTimer.Start();
	}

	/* Stops a recording (the run keeps what was recorded) or a playback */
	private void StopMenu_Click(object sender, EventArgs e) {
		RecordTimer.Stop();
		if (Recording != 0) {
			if (buffer != null) {
				buffer.Stop();
				buffer.Dispose();
				buffer = null;
				Capt.Dispose();
				Capt = null;
			}
			else if (DAC != null && DAC.Sampling == 1) DAC.StopNow();
			Recording = 0;
		}
		if (Playing != 0) {
			buffer2.Stop();
			buffer2.Dispose();
			buffer2 = null;
			dev.Dispose();
			dev = null;
			Playing = 0;
		}
		ErrorMessage("");
	}

	/// <summary>
	/// While recording from the microphone, each pass of the capture position over the end of the
	/// buffer completes a recording, which the run takes, oldest sample first; a single recording
	/// then stops. A module's recording ends when the module stops sampling, a playback when the
	/// buffer has played.
	/// </summary>
	private void RecordTimer_Tick(object sender, EventArgs e) {
		int CapturePosition, ReadPosition;

		if (Recording != 0 && buffer != null) {
			buffer.GetCurrentPosition(out CapturePosition,out ReadPosition);
			if (CapturePosition < LastReadPosition) RecordingHasWrapped = 1;
			LastReadPosition = CapturePosition;
			if (RecordingHasWrapped == 1) {
				RecordingHasWrapped = 0;
				SP[Num].SoundDataA = (short[])buffer.Read(CapturePosition,typeof(short),LockFlag.None,cbd.BufferBytes/2);
				SP[Num].SoundDataB = null;
				SP[Num].SoundFreq = wfmt.SamplesPerSecond;
				SP[Num].SoundIndex = 0;
				SP[Num].RecordingComplete = 1;
				SP[Num].Time = DateTime.Now;
				Modified = 1;
				if (HP.RecordLooping == 0) StopMenu_Click(null,null);
				if (CP[Num].DynamicThreshold == 1) {
					GetFFTFromSoundArray();
					FilterData();
					EstimateChatterThreshold();
				}
				CalculateAllAlarms();
				ScaleFFTGraph();
				GraphUpdate(1,1);
				ScreenUpdate(0,0);
			}
		}
		else if (Recording != 0 && (DAC == null || DAC.Sampling != 1)) StopMenu_Click(null,null);
		if (Playing != 0 && !buffer2.Status.Playing) StopMenu_Click(null,null);
	}
  }
}
