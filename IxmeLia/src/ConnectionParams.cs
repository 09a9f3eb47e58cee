/*
 * Holds one connection's style, maker, collet, tool-side connection, diameter, stick length,
 * stiffness KTF and damping CTF, and moves them to and from a ConnectionParameters XML element.
 * FileWrite emits the same element names that FileRead matches. Both force "." as the decimal
 * separator while they work, so files read back the same whatever the machine's regional settings.
 */
using System;
using System.Xml;
using System.Threading;
using System.Globalization;

namespace IxmeLia
{
	/// <summary>
	/// One measured connection between a holder (or adapter) and what it carries: the holder's
	/// connection style (ToolStyle), collet, tool-side connection (CCWS) and diameter, the stick
	/// length from the connection to the tool tip that was measured, and the connection's
	/// translational stiffness KTF (N/m) and damping CTF that receptance coupling uses.
	/// </summary>
	public class ConnectionParams
	{
		public string ToolStyle;
		public string Manufacturer;
		public string ColletType;
		public string CCWS;
		public double ConnectionDiameter;
		public double StickLength;
		public double KTF;
		public double CTF;

		/// <summary>
		/// Starts with empty strings and zeros, so fields missing from a file keep these values
		/// after FileRead.
		/// </summary>
		public ConnectionParams()
		{
			ToolStyle = "";
			Manufacturer = "";
			ColletType = "";
			CCWS = "";
			ConnectionDiameter = 0.0;
			StickLength = 0.0;
			KTF = 0.0;
			CTF = 0.0;
		}

		/// <summary>
		/// Copies every field of C across; the two objects share only the immutable strings.
		/// </summary>
		public void Copy(ConnectionParams C)
		{
			ToolStyle = C.ToolStyle;
			Manufacturer = C.Manufacturer;
			ColletType = C.ColletType;
			CCWS = C.CCWS;
			ConnectionDiameter = C.ConnectionDiameter;
			StickLength = C.StickLength;
			KTF = C.KTF;
			CTF = C.CTF;
		}

		/// <summary>
		/// Returns 0 on success and -1 for a wrong element name or an unparsable number. Children
		/// it doesn't recognise are ignored.
		/// </summary>
		public int FileRead(XmlNode Node)
		{
			if (Node.Name != "ConnectionParameters")
				return -1;

			CultureInfo OldCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo NewCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			NewCulture.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = NewCulture;

			try
			{
				for (XmlNode N = Node.FirstChild; N != null; N = N.NextSibling)
				{
					switch (N.Name)
					{
						case "ToolStyle":
							ToolStyle = N.InnerText;
							break;
						case "Manufacturer":
							Manufacturer = N.InnerText;
							break;
						case "ColletType":
							ColletType = N.InnerText;
							break;
						case "CCWS":
							CCWS = N.InnerText;
							break;
						case "ConnectionDiameter_m":
							ConnectionDiameter = Convert.ToDouble(N.InnerXml);
							break;
						case "StickLength_m":
							StickLength = Convert.ToDouble(N.InnerXml);
							break;
						case "KTF_Nperm":
							KTF = Convert.ToDouble(N.InnerXml);
							break;
						case "CTF":
							CTF = Convert.ToDouble(N.InnerXml);
							break;
					}
				}
			}
			catch
			{
				Thread.CurrentThread.CurrentCulture = OldCulture;
				return -1;
			}

			Thread.CurrentThread.CurrentCulture = OldCulture;
			return 0;
		}

		/// <summary>
		/// Lengths are written in fixed notation with six decimals, and stiffness and damping in
		/// exponent form with eight, all under the "." separator culture.
		/// </summary>
		public void FileWrite(XmlTextWriter w)
		{
			CultureInfo OldCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo NewCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			NewCulture.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = NewCulture;

			w.WriteStartElement("", "ConnectionParameters", "");
			w.WriteElementString("ToolStyle", ToolStyle);
			w.WriteElementString("Manufacturer", Manufacturer);
			w.WriteElementString("ColletType", ColletType);
			w.WriteElementString("CCWS", CCWS);
			w.WriteElementString("ConnectionDiameter_m", ConnectionDiameter.ToString("F6"));
			w.WriteElementString("StickLength_m", StickLength.ToString("F6"));
			w.WriteElementString("KTF_Nperm", KTF.ToString("E8"));
			w.WriteElementString("CTF", CTF.ToString("E8"));
			w.WriteEndElement();

			// The caller's culture is restored only on this normal path; an exception thrown by
			// the writer would leave the separator changed.
			Thread.CurrentThread.CurrentCulture = OldCulture;
		}
	}
}
