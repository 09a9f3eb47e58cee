/*
 * Holds the stability and receptance settings as public fields and fixed-size arrays whose lengths
 * come from the three constants. The constructor fills in the defaults, Copy makes an independent
 * duplicate, and FileWrite and FileRead turn the fields into one XML element and back. While they
 * run, both file methods set a period as the decimal separator on the current thread's culture,
 * then put back the previous culture, so saved numbers don't depend on the system locale. FileRead
 * overwrites only the fields it finds an entry for; every other field keeps what the object
 * already held, such as the constructor defaults.
 */
using System;
using System.Xml;

namespace IxmeLia
{
	/// <summary>
	/// Settings of the stability-lobe and receptance coupling (RCSA) calculations: the fit
	/// frequency range of each channel, the uncertainty bands, the receptance models and the
	/// model adjustments of the debug screen. Saved as "StabilityParameters" in the .dravevex file.
	/// </summary>
	public class StabilityParams
	{
		/// <summary>
		/// These array lengths set how many numbered entries FileWrite writes and FileRead accepts,
		/// so changing one changes the file layout.
		/// </summary>
		public const int Channels = 6;
		public const int Connections = 5;	// holder and four adapters
		public const int DebugModes = 15;

		public int[] FreqMin;				// fit range per channel, Hz
		public int[] FreqMax;
		public int[] RelFRF;				// 1: relative FRF of that channel is used
		public int UseModalFit;				// 1: lobes from the modal fit, 0: from the measured FRF
		public int SLE;						// surface location error: 0 off, 1 and 2 on
		public int Symmetric;
		public double TapSeparation;		// m

		// Uncertainty bands, as fractions
		public double UncertainDepth;
		public double UncertainWidth;
		public double UncertainSpeed;
		public double UncertainResonance;

		// Receptance coupling
		public int ReceptanceMethod;
		public int ReceptanceFitArtifact;
		public string ReceptanceTool;		// model files
		public string[] ReceptanceHolder;	// holder, then adapters 1-4
		public string ReceptanceArtifact;
		public double[] ReceptanceKTF;		// connection stiffness, holder then adapters
		public double[] ReceptanceCTF;		// connection damping
		public double WeakSpring;

		// Model adjustments in hundredths of a percent (10000 = 100%)
		public int DebugLength;
		public int DebugOD;
		public int DebugID;
		public int DebugMass;
		public int DebugStiffness;
		public int DebugRatio;
		public int DebugDamping;
		public int DebugReadEB;
		public int[] DebugEB;

		/// <summary>
		/// Constructor. Set everything to default.
		/// </summary>
		public StabilityParams()
		{
			int i;
			FreqMin = new int[Channels];
			FreqMax = new int[Channels];
			RelFRF = new int[Channels];
			for (i = 0; i < Channels; i++)
			{
				FreqMin[i] = 0;
				// The default fit range is 0 to 5000 Hz on every channel; RelFRF stays 0 because
				// new int arrays are zero-filled.
				FreqMax[i] = 5000;
			}
			UseModalFit = 0;
			SLE = 0;
			Symmetric = 0;
			TapSeparation = 0.0254;

			UncertainDepth = 0.1;
			UncertainWidth = 0.1;
			UncertainSpeed = 0.02;
			UncertainResonance = 0.04;

			ReceptanceMethod = 0;
			ReceptanceFitArtifact = 0;
			ReceptanceTool = "";
			ReceptanceHolder = new string[Connections];
			for (i = 0; i < Connections; i++) ReceptanceHolder[i] = "";
			ReceptanceArtifact = "";
			// Connection stiffness and damping start at 0 for every connection, because new double
			// arrays are zero-filled.
			ReceptanceKTF = new double[Connections];
			ReceptanceCTF = new double[Connections];
			WeakSpring = 0.1;

			DebugLength = 10000;
			DebugOD = 10000;
			DebugID = 10000;
			DebugMass = 10000;
			DebugStiffness = 10000;
			DebugRatio = 10000;
			DebugDamping = 10000;
			DebugReadEB = 0;
			DebugEB = new int[DebugModes];
			for (i = 0; i < DebugModes; i++) DebugEB[i] = 10000;
		}

		/// <summary>
		/// Duplicates one structure onto another, arrays included.
		/// </summary>
		public void Copy(StabilityParams s)
		{
			// The arrays are cloned so that later edits to either object's arrays never reach the
			// other. The strings are shared, which is harmless because strings are immutable. s
			// and all its arrays must be non-null.
			FreqMin = (int[])s.FreqMin.Clone();
			FreqMax = (int[])s.FreqMax.Clone();
			RelFRF = (int[])s.RelFRF.Clone();
			UseModalFit = s.UseModalFit;
			SLE = s.SLE;
			Symmetric = s.Symmetric;
			TapSeparation = s.TapSeparation;
			UncertainDepth = s.UncertainDepth;
			UncertainWidth = s.UncertainWidth;
			UncertainSpeed = s.UncertainSpeed;
			UncertainResonance = s.UncertainResonance;
			ReceptanceMethod = s.ReceptanceMethod;
			ReceptanceFitArtifact = s.ReceptanceFitArtifact;
			ReceptanceTool = s.ReceptanceTool;
			ReceptanceHolder = (string[])s.ReceptanceHolder.Clone();
			ReceptanceArtifact = s.ReceptanceArtifact;
			ReceptanceKTF = (double[])s.ReceptanceKTF.Clone();
			ReceptanceCTF = (double[])s.ReceptanceCTF.Clone();
			WeakSpring = s.WeakSpring;
			DebugLength = s.DebugLength;
			DebugOD = s.DebugOD;
			DebugID = s.DebugID;
			DebugMass = s.DebugMass;
			DebugStiffness = s.DebugStiffness;
			DebugRatio = s.DebugRatio;
			DebugDamping = s.DebugDamping;
			DebugReadEB = s.DebugReadEB;
			DebugEB = (int[])s.DebugEB.Clone();
		}

		/// <summary>
		/// Saves the settings to a .Net Xml stream writer. Arrays are written one element per
		/// entry, numbered from 1 (FreqMin1 ... FreqMin6).
		/// </summary>
		public void FileWrite(XmlTextWriter w)
		{
			int i;
			// There are two clones: the first keeps the caller's culture for restoring at the end,
			// and the second is modified. The thread culture governs every ToString on this thread
			// until it is restored.
			System.Globalization.CultureInfo oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo tempCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			// A decimal comma from the system locale therefore never reaches the file.
			tempCulture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

			w.WriteStartElement("", "StabilityParameters", "");
			for (i = 0; i < Channels; i++)
			{
				// Each element name carries a 1-based index and, for the frequencies, a unit after
				// an underscore; FileRead depends on this form. Example: channel index 2 is
				// written as FreqMin3_Hz.
				w.WriteElementString("FreqMin" + (i + 1) + "_Hz", FreqMin[i].ToString());
				w.WriteElementString("FreqMax" + (i + 1) + "_Hz", FreqMax[i].ToString());
				w.WriteElementString("RelFRF" + (i + 1), RelFRF[i].ToString());
			}
			w.WriteElementString("UseModalFit", UseModalFit.ToString());
			w.WriteElementString("SLE", SLE.ToString());
			w.WriteElementString("Symmetric", Symmetric.ToString());
			// "R" writes the round-trip form, so the double read back equals the one that was
			// saved.
			w.WriteElementString("TapSeparation_m", TapSeparation.ToString("R"));
			w.WriteElementString("UncertainDepth", UncertainDepth.ToString("R"));
			w.WriteElementString("UncertainWidth", UncertainWidth.ToString("R"));
			w.WriteElementString("UncertainSpeed", UncertainSpeed.ToString("R"));
			w.WriteElementString("UncertainResonance", UncertainResonance.ToString("R"));
			w.WriteElementString("ReceptanceMethod", ReceptanceMethod.ToString());
			w.WriteElementString("ReceptanceFitArtifact", ReceptanceFitArtifact.ToString());
			// The XML writer escapes any markup characters in the file names.
			w.WriteElementString("ReceptanceTool", ReceptanceTool);
			w.WriteElementString("ReceptanceArtifact", ReceptanceArtifact);
			for (i = 0; i < Connections; i++)
			{
				w.WriteElementString("ReceptanceHolder" + (i + 1), ReceptanceHolder[i]);
				w.WriteElementString("ReceptanceKTF" + (i + 1), ReceptanceKTF[i].ToString("R"));
				w.WriteElementString("ReceptanceCTF" + (i + 1), ReceptanceCTF[i].ToString("R"));
			}
			w.WriteElementString("WeakSpring", WeakSpring.ToString("R"));
			w.WriteElementString("DebugLength", DebugLength.ToString());
			w.WriteElementString("DebugOD", DebugOD.ToString());
			w.WriteElementString("DebugID", DebugID.ToString());
			w.WriteElementString("DebugMass", DebugMass.ToString());
			w.WriteElementString("DebugStiffness", DebugStiffness.ToString());
			w.WriteElementString("DebugRatio", DebugRatio.ToString());
			w.WriteElementString("DebugDamping", DebugDamping.ToString());
			w.WriteElementString("DebugReadEB", DebugReadEB.ToString());
			for (i = 0; i < DebugModes; i++)
			{
				w.WriteElementString("DebugEB" + (i + 1), DebugEB[i].ToString());
			}
			w.WriteEndElement();

			System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
		}

		/// <summary>
		/// Restores the settings from an Xml node. Unknown tags are skipped.
		/// </summary>
		/// <returns>0: read; -1: wrong node or a value that does not parse.</returns>
		public int FileRead(XmlNode Node)
		{
			// This check comes before the culture changes, so a wrong node returns without
			// touching the thread.
			if (Node.Name != "StabilityParameters") return(-1);

			System.Globalization.CultureInfo oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo tempCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			tempCulture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

			int ret = 0;
			// Each child gets its own try, so a bad value sets ret to -1 while the remaining
			// entries are still read and the culture is still restored below.
			for (XmlNode node = Node.FirstChild; node != null; node = node.NextSibling)
			{
				try
				{
					string v = node.InnerText;
					string name = node.Name;
					// Numbered entries: a name followed by its 1-based index and an optional unit.
					string stem = name.Split('_')[0].TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
					int i = 0;
					string digits = name.Split('_')[0].Substring(stem.Length);
					// An index of 0 in the file becomes -1 here, the array write then throws, and
					// the entry counts as a bad value. An array stem with no number writes element
					// 0.
					if (digits.Length > 0) i = Convert.ToInt32(digits) - 1;

					// A stem that matches no case changes nothing, which is how unknown tags are
					// skipped.
					switch (stem)
					{
						// An index past the end of the array is dropped silently and does not set
						// ret.
						case "FreqMin": if (i < Channels) FreqMin[i] = Convert.ToInt32(v); break;
						case "FreqMax": if (i < Channels) FreqMax[i] = Convert.ToInt32(v); break;
						case "RelFRF": if (i < Channels) RelFRF[i] = Convert.ToInt32(v); break;
						case "ReceptanceHolder": if (i < Connections) ReceptanceHolder[i] = v; break;
						case "ReceptanceKTF": if (i < Connections) ReceptanceKTF[i] = ParseXML.GetDouble(v); break;
						case "ReceptanceCTF": if (i < Connections) ReceptanceCTF[i] = ParseXML.GetDouble(v); break;
						case "DebugEB": if (i < DebugModes) DebugEB[i] = Convert.ToInt32(v); break;
						case "UseModalFit": UseModalFit = Convert.ToInt32(v); break;
						case "SLE": SLE = Convert.ToInt32(v); break;
						case "Symmetric": Symmetric = Convert.ToInt32(v); break;
						case "TapSeparation": TapSeparation = ParseXML.GetDouble(v); break;
						case "UncertainDepth": UncertainDepth = ParseXML.GetDouble(v); break;
						case "UncertainWidth": UncertainWidth = ParseXML.GetDouble(v); break;
						case "UncertainSpeed": UncertainSpeed = ParseXML.GetDouble(v); break;
						case "UncertainResonance": UncertainResonance = ParseXML.GetDouble(v); break;
						case "ReceptanceMethod": ReceptanceMethod = Convert.ToInt32(v); break;
						case "ReceptanceFitArtifact": ReceptanceFitArtifact = Convert.ToInt32(v); break;
						case "ReceptanceTool": ReceptanceTool = v; break;
						case "ReceptanceArtifact": ReceptanceArtifact = v; break;
						case "WeakSpring": WeakSpring = ParseXML.GetDouble(v); break;
						case "DebugLength": DebugLength = Convert.ToInt32(v); break;
						case "DebugOD": DebugOD = Convert.ToInt32(v); break;
						case "DebugID": DebugID = Convert.ToInt32(v); break;
						case "DebugMass": DebugMass = Convert.ToInt32(v); break;
						case "DebugStiffness": DebugStiffness = Convert.ToInt32(v); break;
						case "DebugRatio": DebugRatio = Convert.ToInt32(v); break;
						case "DebugDamping": DebugDamping = Convert.ToInt32(v); break;
						case "DebugReadEB": DebugReadEB = Convert.ToInt32(v); break;
					}
				}
				catch
				{
					ret = -1;
				}
			}
			System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
			return(ret);
		}
	}
}
