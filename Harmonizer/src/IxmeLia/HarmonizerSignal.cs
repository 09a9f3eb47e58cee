using System;
using System.Windows.Forms;

namespace IxmeLia {
  /// <summary>
  /// The signal core: spectrum of the current run's sound, the spindle and background filters,
  /// the chatter threshold, the chatter and resonance alarms and the recommended speed.
  /// FFT arrays follow msp.FFT: the first half holds the power of each bin, the second half its
  /// phase; channels A and B are combined as vectors, as the Waterfall display does.
  /// </summary>
  public partial class Harmonizer : Form {

	//******************************************************************************************
	/// <summary>
	/// Makes sure FFT_Resonance and FFT_Chatter hold a spectrum of the current FFT length (a
	/// blank one when nothing was recorded) and returns that length.
	/// </summary>
	public int VerifyFilteredFFTs() {
		int n = (int)Math.Pow(2,CP[Num].FFTSize);
		if (FFT_Resonance == null || FFT_Resonance.Length != n) FFT_Resonance = new double[n];
		if (FFT_Chatter == null || FFT_Chatter.Length != n) FFT_Chatter = new double[n];
		return n;
	}

	//******************************************************************************************
	/// <summary>
	/// Spectrum of the current run from SoundIndex on, over 2^FFTSize samples: channel A into
	/// FFT_Raw, channel B into FFT_RawB, and their combination (ChannelCombineTime) into
	/// FFT_Resonance. A shorter recording is zero-padded.
	/// </summary>
	public void GetFFTFromSoundArray() {
		int i,n,Half,Start,Length;
		double re,im,dF,scale;

		n = VerifyFilteredFFTs();
		Half = n/2;
		FFT_Raw = new double[n];
		FFT_RawB = new double[n];
		if (SP[Num].SoundDataA == null || SP[Num].SoundFreq <= 0) {
			for (i=0;i<n;i++) FFT_Resonance[i] = 0;
			return;
		}
		scale = Math.Pow(10,-PP.UnitMultiplier);
		dF = (double)SP[Num].SoundFreq/n;
		Length = SP[Num].SoundDataA.Length;
		Start = SP[Num].SoundIndex;
		if (Start+n > Length) Start = Length-n;
		if (Start < 0) Start = 0;

		if (CP[Num].ChannelCombineTime != 1) {
			double A = CP[Num].ChannelScaling[0]/SP[Num].SoundScaling[0]*scale;
			for (i=0;i<n && Start+i<Length;i++) FFT_Raw[i] = SP[Num].SoundDataA[Start+i]*A;
			msp.FFT(FFT_Raw,CP[Num].SigProcWindow,CP[Num].PSDFilter);
			FFT_Raw[0] = 0;
			msp.IntegrateFD(FFT_Raw,Half,dF,CP[Num].ChannelIntegrateA);
		}
		if (SP[Num].SoundDataB != null && CP[Num].ChannelCombineTime != 0) {
			double B = CP[Num].ChannelScaling[1]/SP[Num].SoundScaling[1]*scale;
			for (i=0;i<n && Start+i<SP[Num].SoundDataB.Length;i++) FFT_RawB[i] = SP[Num].SoundDataB[Start+i]*B;
			msp.FFT(FFT_RawB,CP[Num].SigProcWindow,CP[Num].PSDFilter);
			FFT_RawB[0] = 0;
			msp.DelayFD(FFT_RawB,n,dF,CP[Num].ChannelBDelay);
			msp.IntegrateFD(FFT_RawB,Half,dF,CP[Num].ChannelIntegrateB);
		}
		switch (CP[Num].ChannelCombineTime) {
			case 1:		/* B only */
				Array.Copy(FFT_RawB,FFT_Resonance,n);
				break;
			case 2:		/* A+B and A-B as vectors */
			case 3:
				for (i=0;i<Half;i++) {
					re = Math.Sqrt(FFT_Raw[i])*Math.Cos(FFT_Raw[i+Half]);
					im = Math.Sqrt(FFT_Raw[i])*Math.Sin(FFT_Raw[i+Half]);
					if (CP[Num].ChannelCombineTime == 2) {
						re += Math.Sqrt(FFT_RawB[i])*Math.Cos(FFT_RawB[i+Half]);
						im += Math.Sqrt(FFT_RawB[i])*Math.Sin(FFT_RawB[i+Half]);
					} else {
						re -= Math.Sqrt(FFT_RawB[i])*Math.Cos(FFT_RawB[i+Half]);
						im -= Math.Sqrt(FFT_RawB[i])*Math.Sin(FFT_RawB[i+Half]);
					}
					FFT_Resonance[i] = re*re+im*im;
					FFT_Resonance[i+Half] = Math.Atan2(im,re);
				}
				break;
			default:	/* A only */
				Array.Copy(FFT_Raw,FFT_Resonance,n);
				break;
		}
	}

	//******************************************************************************************
	/// <summary>
	/// FFT_Chatter = FFT_Resonance limited to ChatterMin..ChatterMax, with the spindle harmonics
	/// (SpindleFilterWidth percent of the spindle frequency wide) and the enabled background
	/// filters notched out. Background filter Type 0 notches one frequency, Type 1 it and its
	/// harmonics. A notch is at least 4 bins wide, the main lobe of a windowed tone.
	/// </summary>
	public void FilterData() {
		int i,k,n,Half,Lo,Hi;
		double dF,f,w;

		n = VerifyFilteredFFTs();
		Half = n/2;
		if (SP[Num].SoundFreq <= 0) return;
		dF = (double)SP[Num].SoundFreq/n;
		Array.Copy(FFT_Resonance,FFT_Chatter,n);
		Lo = (int)(CP[Num].ChatterMin/dF);
		Hi = (int)(CP[Num].ChatterMax/dF);
		for (i=0;i<Half;i++) {
			if (i < Lo || i > Hi) FFT_Chatter[i] = 0;
		}
		if (CP[Num].SpindleFilterEnable == 1 && MP[Num].TunedSpeed > 0) {
			f = MP[Num].TunedSpeed/60.0;
			w = Math.Max(4*dF,f*CP[Num].SpindleFilterWidth/100.0);
			for (k=1;k*f<Half*dF;k++) Notch(k*f,w,dF,Half);
		}
		if (CP[Num].BackgroundFiltersEnable == 1) {
			for (i=0;i<10;i++) {
				f = BF.Frequency[i];
				if (f <= 0) continue;
				w = Math.Max(4*dF,BF.Width[i]);
				if (BF.Type[i] == 1) {
					for (k=1;k*f<Half*dF;k++) Notch(k*f,w,dF,Half);
				}
				else Notch(f,w,dF,Half);
			}
		}
	}

	/* Zero the chatter bins within Width (Hz, full width) around Freq */
	private void Notch(double Freq, double Width, double dF, int Half) {
		int a = (int)Math.Floor((Freq-Width*0.5)/dF);
		int b = (int)Math.Ceiling((Freq+Width*0.5)/dF);
		for (int i=Math.Max(0,a);i<=b && i<Half;i++) FFT_Chatter[i] = 0;
	}

	//******************************************************************************************
	/// <summary>
	/// Chatter threshold at frequency Freq. ThresholdValues splits ChatterMin..ChatterMax into
	/// equal bands, one value each; a single value holds across the whole range.
	/// </summary>
	public double ThresholdAt(double Freq) {
		double[] T = CP[Num].ThresholdValues;
		if (T == null || T.Length == 0) return double.MaxValue;
		double span = CP[Num].ChatterMax-CP[Num].ChatterMin;
		int k = 0;
		if (span > 0) k = (int)((Freq-CP[Num].ChatterMin)/span*T.Length);
		if (k < 0) k = 0;
		if (k >= T.Length) k = T.Length-1;
		return T[k];
	}

	/// <summary>
	/// Dynamic threshold: each band of ThresholdValues becomes the peak filtered magnitude in that
	/// band scaled by EstimationFactor percent, so the spectrum just recorded (taken as stable)
	/// stays below it at 100 or more.
	/// </summary>
	public void EstimateChatterThreshold() {
		int i,k,n,Lo,Hi,Bands;
		double dF;

		n = VerifyFilteredFFTs();
		if (SP[Num].SoundFreq <= 0) return;
		dF = (double)SP[Num].SoundFreq/n;
		Lo = Math.Max(1,(int)(CP[Num].ChatterMin/dF));
		Hi = Math.Min(n/2-1,(int)(CP[Num].ChatterMax/dF));
		if (Hi <= Lo) return;
		Bands = (CP[Num].ThresholdValues == null || CP[Num].ThresholdValues.Length == 0) ? 1 : CP[Num].ThresholdValues.Length;
		double[] Peak = new double[Bands];
		int[] Count = new int[Bands];
		for (i=Lo;i<=Hi;i++) {
			if (FFT_Chatter[i] == 0) continue;		/* notched out */
			k = Math.Min(Bands-1,(i-Lo)*Bands/(Hi-Lo+1));
			Peak[k] = Math.Max(Peak[k],FFT_Chatter[i]);
			Count[k]++;
		}
		CP[Num].ThresholdValues = new double[Bands];
		for (k=0;k<Bands;k++) {
			if (Count[k] > 0) CP[Num].ThresholdValues[k] = CP[Num].EstimationFactor/100.0*Peak[k];
			else CP[Num].ThresholdValues[k] = (k > 0) ? CP[Num].ThresholdValues[k-1] : 0;
		}
		Modified = 1;
	}

	//******************************************************************************************
	/// <summary>
	/// Computes the alarms of every run 0..Num and leaves the current run's spectra in the FFT
	/// arrays. Returns the current run's ChatterStatus: 0 stable, 1 chatter, 2 resonance.
	/// </summary>
	public int CalculateAllAlarms() {
		int Current = Num;
		for (Num=0;Num<=Current;Num++) CalculateAlarms();
		Num = Current;
		GetFFTFromSoundArray();
		FilterData();
		return CP[Num].ChatterStatus;
	}

	/* Alarms, chatter peaks and recommended speed of run Num */
	private void CalculateAlarms() {
		int i,k,n,Half,Lo,Hi,h;
		double dF,f,m,t;

		GetFFTFromSoundArray();
		FilterData();
		n = VerifyFilteredFFTs();
		Half = n/2;
		for (k=0;k<5;k++) { CP[Num].ChatterFreq[k] = 0; CP[Num].ChatterMag[k] = 0; }
		AlarmChatter[Num] = 0;
		AlarmResonance[Num] = 0;
		PeakMagnitude = 0;
		PeakPercentage = 0;
		ToothPassingMagnitude = 0;
		ToothPassingFrequency = MP[Num].TunedSpeed*Tool[Num].Flutes/60.0;
		if (SP[Num].SoundDataA == null || SP[Num].SoundFreq <= 0 || SP[Num].RecordingComplete == 0) {
			CP[Num].ChatterStatus = 0;
			CP[Num].HarmonizerSpeed = 0;
			return;
		}
		dF = (double)SP[Num].SoundFreq/n;

		/* The five largest local peaks of the filtered spectrum; those over the threshold alarm */
		Lo = Math.Max(1,(int)(CP[Num].ChatterMin/dF));
		Hi = Math.Min(Half-2,(int)(CP[Num].ChatterMax/dF));
		for (i=Lo;i<=Hi;i++) {
			m = FFT_Chatter[i];
			if (m <= 0 || m < FFT_Chatter[i-1] || m < FFT_Chatter[i+1]) continue;
			f = i*dF;
			for (k=0;k<5;k++) {
				if (m > CP[Num].ChatterMag[k]) {
					for (h=4;h>k;h--) {
						CP[Num].ChatterMag[h] = CP[Num].ChatterMag[h-1];
						CP[Num].ChatterFreq[h] = CP[Num].ChatterFreq[h-1];
					}
					CP[Num].ChatterMag[k] = m;
					CP[Num].ChatterFreq[k] = f;
					break;
				}
			}
			t = ThresholdAt(f);
			if (m > t) AlarmChatter[Num]++;
			if (t > 0 && 100.0*m/t > PeakPercentage) PeakPercentage = 100.0*m/t;
		}
		PeakMagnitude = CP[Num].ChatterMag[0];
		ChatterPercent = PeakPercentage;

		/* Resonance: a tooth-passing harmonic (its peak within ResonanceLobeWidth percent of its
		   frequency) over ResonanceValue and over ResonanceRatio times the mean of the others */
		if (ToothPassingFrequency > 0) {
			int H = 0;
			double[] Mag = new double[Math.Max(1,CP[Num].ResonanceHarmonics)+1];
			double Total = 0;
			for (h=1;h<=CP[Num].ResonanceHarmonics && h*ToothPassingFrequency<(Half-1)*dF;h++) {
				k = (int)Math.Round(h*ToothPassingFrequency/dF);
				int w = Math.Max(1,(int)(h*ToothPassingFrequency*CP[Num].ResonanceLobeWidth/100.0/dF));
				for (i=Math.Max(0,k-w);i<=Math.Min(Half-1,k+w);i++) Mag[h] = Math.Max(Mag[h],FFT_Resonance[i]);
				Total += Mag[h];
				H = h;
			}
			ToothPassingMagnitude = Mag[Math.Min(1,H)];
			for (h=1;h<=H && H>1;h++) {
				if (Mag[h] > CP[Num].ResonanceValue && Mag[h] > CP[Num].ResonanceRatio*(Total-Mag[h])/(H-1)) AlarmResonance[Num]++;
			}
		}

		if (AlarmChatter[Num] > 0) CP[Num].ChatterStatus = 1;
		else if (AlarmResonance[Num] > 0 && CP[Num].RegulationStrategy >= (int)RegStrategy.ChatterAndResonance
			&& CP[Num].RegulationStrategy != (int)RegStrategy.None) CP[Num].ChatterStatus = 2;
		else CP[Num].ChatterStatus = 0;
		CP[Num].HarmonizerSpeed = (CP[Num].ChatterStatus == 1) ? RecommendedSpeed(CP[Num].ChatterFreq[0]) : 0;
	}

	/// <summary>
	/// Stable speed for chatter at ChatterFreq: the tooth-passing frequency is put on the chatter
	/// frequency divided by a whole lobe number N (1..MaxLobe), taking the speed nearest the
	/// current one that the machine allows. Beyond the highest lobe, the process-damping speed
	/// (PDSpeedFactor times the current speed) is given. 0 when no speed fits.
	/// </summary>
	public int RecommendedSpeed(double ChatterFreq) {
		int N,Best,Lobes;
		double s;

		if (ChatterFreq <= 0 || Tool[Num].Flutes <= 0 || MP[Num].TunedSpeed <= 0) return 0;
		Best = 0;
		Lobes = Math.Max(1,CP[Num].MaxLobe);
		if (60.0*ChatterFreq/(MP[Num].TunedSpeed*Tool[Num].Flutes) > Lobes) Lobes = 0;	/* beyond the highest lobe: no lobe speed */
		for (N=1;N<=Lobes;N++) {
			s = 60.0*ChatterFreq/(Tool[Num].Flutes*N)*CP[Num].LobeSizeMax;
			if (MP[Num].MaxSpeed > 0 && s > MP[Num].MaxSpeed) continue;
			if (s < MP[Num].MinSpeed) break;
			if (Best == 0 || Math.Abs(s-MP[Num].TunedSpeed) < Math.Abs(Best-MP[Num].TunedSpeed)) Best = (int)Math.Round(s);
		}
		if (Best == 0) {
			s = MP[Num].TunedSpeed*CP[Num].PDSpeedFactor;
			if (s >= MP[Num].MinSpeed) Best = (int)Math.Round(s);
		}
		return Best;
	}

	//******************************************************************************************
	/// <summary>
	/// Sets the frequency graph's range: fixed (HP.Graph1HScale/Graph1Scale 0) or from the
	/// chatter range and the largest magnitude and threshold in it (1), in the X units shown.
	/// </summary>
	public void ScaleFFTGraph() {
		int i,n;
		double X1,X2,Y1,Y2,dF,XFactor;

		n = VerifyFilteredFFTs();
		XFactor = 1;
		if (graph1.Graph[0].XScaleVaries == 2) XFactor = 60;
		if (graph1.Graph[0].XScaleVaries == 3 && Tool[Num].Flutes > 0) XFactor = 60.0/Tool[Num].Flutes;
		if (HP.Graph1HScale == 1) { X1 = 0; X2 = CP[Num].ChatterMax*XFactor; }
		else { X1 = HP.Graph1HMin; X2 = HP.Graph1HMax; }
		if (HP.Graph1Scale == 1) {
			Y1 = 0;
			Y2 = 0.0000000001;
			dF = (SP[Num].SoundFreq > 0) ? (double)SP[Num].SoundFreq/n : 1;
			for (i=0;i<n/2;i++) {
				if (i*dF*XFactor < X1 || i*dF*XFactor > X2) continue;
				Y2 = Math.Max(Y2,FFT_Chatter[i]);
				if (CP[Num].SpindleFilterEnable != 1) Y2 = Math.Max(Y2,FFT_Resonance[i]);
			}
			if (CP[Num].ThresholdValues != null) {
				for (i=0;i<CP[Num].ThresholdValues.Length;i++) Y2 = Math.Max(Y2,CP[Num].ThresholdValues[i]);
			}
			Y2 = Y2*1.25;
			if (HP.Graph1Log == 1) Y1 = Y2*0.00001;
		}
		else { Y1 = Math.Min(HP.Graph1Min,HP.Graph1Max); Y2 = Math.Max(HP.Graph1Min,HP.Graph1Max); }
		graph1.SetAxisLimits(0,0,(SP[Num].SoundFreq > 0 ? SP[Num].SoundFreq : HP.RecordFrequency)*0.5*XFactor,0,Math.Max(Y2,1e30),0,100);
		graph1.SetAxisRanges(0,X1,X2,HP.Graph1HDivs,Y1,Y2,HP.Graph1Divs,HP.Graph1Log,0,100);
	}
  }
}
