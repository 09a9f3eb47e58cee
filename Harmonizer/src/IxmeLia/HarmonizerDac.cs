using System;
using System.Windows.Forms;

namespace IxmeLia {
  /// <summary>
  /// The data acquisition module chosen in the preferences (PP.DaqType; 0 is the microphone
  /// through DirectSound, which has no module) and the blocks it delivers.
  /// </summary>
  public partial class Harmonizer : Form {

	/// <summary>
	/// Creates the module for PP.DaqType, connects it to PP.DaqName, gives its channels the
	/// preferred sensors and ranges and routes its updates to DacUpdated.
	/// </summary>
	public void DacSetup() {
		string Message;
		int i;

		if (DAC != null && DAC.IsConnected) DAC.Disconnect();
		switch (PP.DaqType) {
			case 1: DAC = new DaqNI6062E(); break;
			case 2: DAC = new DaqNI9234(); break;
			case 3: DAC = new DaqPhotonPlus(); break;
			case 4: DAC = new DaqNI4431(); break;
			case 5: DAC = new DaqDT9837B(); break;
			case 7: DAC = new DaqQuattro(); break;
			case 8: DAC = new DaqKistler5165A4(); break;
			default: DAC = new DaqBase(); break;
		}
		DAC.Parent = this;
		if (PP.DaqType != 0) {
			DAC.Connect(PP.DaqName,out Message);
			if (!DAC.IsConnected) ErrorMessage("DATA ACQUISITION ERROR: " + Message);
		}
		for (i=0;i<4;i++) {
			DAC.ChanEnable[i] = (i < PP.DaqChannels);
			DAC.ChanAgnd[i] = (PP.SensorAgnd[i] == 1);
			DAC.ChanRange[i] = PP.SensorRange[i];
			DAC.ChanSensor[i].Copy(PP.Sensor[i]);
		}
		DAC.DacOffsetEvent = null;
		DAC.DacUpdatedEvent = null;
		DAC.DacCompleteEvent = null;
		DAC.DacUpdatedEvent += new System.EventHandler(DacUpdated);
	}

	/// <summary>
	/// Sets the connected module up for a recording of HP.RecordTime seconds at its rate nearest
	/// HP.RecordFrequency. Returns 0 when it is ready, -1 when there is no module.
	/// </summary>
	public int DacPrepare() {
		if (DAC == null || !DAC.IsConnected) return -1;
		DAC.SetFrequency(HP.RecordFrequency);
		DAC.Samples = (uint)Math.Max(256,DAC.Frequency*HP.RecordTime);
		DAC.Looping = HP.RecordLooping;
		DAC.TrigUsed = 0;
		DAC.Sampling = 0;
		if (DAC.Setup() != 0) {
			ErrorMessage("DATA ACQUISITION ERROR: The module could not be set up.");
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// A block arrived: the enabled channels 0 and 1 become the current run's sound in the sensor's
	/// base units (16-bit, full scale at the channel's range; SoundScaling is the count shown as
	/// ChannelScaling), and the alarms, graphs and window follow.
	/// </summary>
	private void DacUpdated(object sender, EventArgs e) {
		double[] R;
		short[] S;
		double Full;
		int ch,i;

		if (DAC == null) return;
		for (ch=0;ch<2;ch++) {
			S = null;
			if (DAC.ChanEnable[ch]) {
				DAC.GetChannelData(ch,out R);
				if (R != null) {
					Full = Math.Max(Math.Abs(DAC.RangeMax[DAC.ChanRange[ch]]*DAC.ChanSensor[ch].CalFactor)+Math.Abs(DAC.ChanSensor[ch].BaseOffset()),0.000001);
					SP[Num].SoundScaling[ch] = 32767.0/Full*CP[Num].ChannelScaling[ch];
					S = new short[R.Length];
					for (i=0;i<R.Length;i++) S[i] = (short)Math.Max(-32768,Math.Min(32767,(R[i]*DAC.ChanSensor[ch].CalFactor+DAC.ChanSensor[ch].BaseOffset())*32767.0/Full));
				}
			}
			if (ch == 0) SP[Num].SoundDataA = S;
			else SP[Num].SoundDataB = S;
		}
		if (SP[Num].SoundDataA == null) return;
		SP[Num].SoundFreq = (int)DAC.Frequency;
		SP[Num].SoundIndex = 0;
		SP[Num].RecordingComplete = 2;
		SP[Num].Time = DateTime.Now;
		if (CP[Num].DynamicThreshold == 1) {
			GetFFTFromSoundArray();
			FilterData();
			EstimateChatterThreshold();
		}
		CalculateAllAlarms();
		ScaleFFTGraph();
		GraphUpdate(1,1);
		ScreenUpdate(0,0);
		Modified = 1;
	}
  }
}
