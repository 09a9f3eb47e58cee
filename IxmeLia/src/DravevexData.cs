using System;
using System.Xml;

namespace IxmeLia
{
	/// <summary>
	/// The measured data of the six channels: the complex frequency response (real and imaginary
	/// parts interleaved) and the coherence, at FreqRes Hz per point, with the licence tier the
	/// file was saved at. Saved as "DravevexData" in the .dravevex file.
	/// </summary>
	public class DravevexData
	{
		public const int Channels = 6;
		public const int FRF_SIZE = 13109;	// points per channel: 13109 x 0.3814 Hz = 5 kHz

		public double FreqRes;				// Hz per point
		public int LicenseTier;				// 0: full DRAVEVEX file; 1-3: data-collector tiers
		public int[] Enable;				// 1: the channel holds data
		public float[,] ComplexG;			// [channel, 2*point]: real at 2*point, imaginary at 2*point+1
		public float[,] Coherence;			// [channel, point]
		public double[] SaveStimFreq;		// saved stimulus spectrum, empty when none

		/// <summary>
		/// Constructor: empty data of every channel, channel 1 enabled.
		/// </summary>
		public DravevexData()
		{
			FreqRes = 0.38141734686093526;
			LicenseTier = 0;
			Enable = new int[Channels];
			Enable[0] = 1;
			ComplexG = new float[Channels, 2 * FRF_SIZE];
			Coherence = new float[Channels, FRF_SIZE];
			SaveStimFreq = new double[0];
		}

		/// <summary>
		/// Saves the data. Only the enabled channels' arrays are written, as Base64 of their
		/// 4-byte little-endian floats. Tier is the licence tier stored with the data.
		/// </summary>
		public void FileWrite(XmlTextWriter w, int Tier)
		{
			System.Globalization.CultureInfo oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo tempCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			tempCulture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

			w.WriteStartElement("", "DravevexData", "");
			w.WriteElementString("LicenseTier", Tier.ToString());
			w.WriteElementString("FreqRes_Hz", FreqRes.ToString("R"));
			for (int ch = 0; ch < Channels; ch++)
			{
				w.WriteElementString("Enable" + (ch + 1).ToString(), Enable[ch].ToString());
				if (Enable[ch] != 1) continue;
				WriteRow(w, "ComplexG" + (ch + 1).ToString(), ComplexG, ch);
				WriteRow(w, "Coherence" + (ch + 1).ToString(), Coherence, ch);
			}
			if (SaveStimFreq != null && SaveStimFreq.Length > 0)
			{
				byte[] bytes = new byte[SaveStimFreq.Length * 8];
				Buffer.BlockCopy(SaveStimFreq, 0, bytes, 0, bytes.Length);
				w.WriteStartElement("SaveStimFreq");
				w.WriteBase64(bytes, 0, bytes.Length);
				w.WriteEndElement();
			}
			w.WriteEndElement();

			System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
		}

		private static void WriteRow(XmlTextWriter w, string Name, float[,] Array, int Row)
		{
			int n = Array.GetLength(1);
			byte[] bytes = new byte[n * 4];
			Buffer.BlockCopy(Array, Row * n * 4, bytes, 0, bytes.Length);
			w.WriteStartElement(Name);
			w.WriteBase64(bytes, 0, bytes.Length);
			w.WriteEndElement();
		}

		private static void ReadRow(XmlNode Node, float[,] Array, int Row)
		{
			int n = Array.GetLength(1);
			byte[] bytes = Convert.FromBase64String(Node.InnerText);
			Buffer.BlockCopy(bytes, 0, Array, Row * n * 4, Math.Min(bytes.Length, n * 4));
		}

		/// <summary>
		/// Restores the data from its node. The callers hand in their licence flags (data
		/// collector, DRAVEVEX); the tier is taken from the file as written.
		/// </summary>
		/// <returns>0: read; -1: wrong node or a value that does not parse.</returns>
		public int FileRead(XmlNode Node, int LicenseDC, int LicenseDRAVEVEX)
		{
			if (Node.Name != "DravevexData") return(-1);

			System.Globalization.CultureInfo oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo tempCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			tempCulture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

			int ret = 0;
			for (XmlNode node = Node.FirstChild; node != null; node = node.NextSibling)
			{
				try
				{
					string name = node.Name;
					if (name == "LicenseTier") LicenseTier = Convert.ToInt32(node.InnerText);
					else if (name == "FreqRes_Hz") FreqRes = ParseXML.GetDouble(node.InnerText);
					else if (name == "SaveStimFreq")
					{
						byte[] bytes = Convert.FromBase64String(node.InnerText);
						SaveStimFreq = new double[bytes.Length / 8];
						Buffer.BlockCopy(bytes, 0, SaveStimFreq, 0, SaveStimFreq.Length * 8);
					}
					else
					{
						// Per-channel entries end in the channel number 1-6; other tags are skipped.
						int ch;
						if (!int.TryParse(name.Substring(name.Length - 1), out ch) || ch < 1 || ch > Channels) continue;
						ch--;
						string stem = name.Substring(0, name.Length - 1);
						if (stem == "Enable") Enable[ch] = Convert.ToInt32(node.InnerText);
						else if (stem == "ComplexG") ReadRow(node, ComplexG, ch);
						else if (stem == "Coherence") ReadRow(node, Coherence, ch);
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
