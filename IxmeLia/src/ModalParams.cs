using System;
using System.Xml;

namespace IxmeLia
{
	/// <summary>
	/// The modal fit of the X, Y and Z directions: the fitted modes and the lower and upper
	/// residual modes of each direction. A direction with no fit holds no modes. Saved as
	/// "ModalParameters" (or the name the caller gives) in the .dravevex file.
	/// </summary>
	public partial class ModalParams
	{
		public ModeShape[] XModes;
		public ModeShape[] YModes;
		public ModeShape[] ZModes;
		public ModeShape XLower;
		public ModeShape XUpper;
		public ModeShape YLower;
		public ModeShape YUpper;
		public ModeShape ZLower;
		public ModeShape ZUpper;

		/// <summary>
		/// Constructor: no modes in any direction (empty lists; file readers set them to null
		/// before reading, so that a direction the file leaves out is null).
		/// </summary>
		public ModalParams()
		{
			XModes = new ModeShape[0];
			YModes = new ModeShape[0];
			ZModes = new ModeShape[0];
		}

		/// <summary>
		/// Saves the fit as "ModalParameters".
		/// </summary>
		public void FileWrite(XmlTextWriter w)
		{
			FileWrite(w, "ModalParameters");
		}

		/// <summary>
		/// Saves the fit under the given element name. Each direction's modes are listed as
		/// Mode elements inside XModes, YModes and ZModes; a direction with no modes is left out.
		/// </summary>
		public void FileWrite(XmlTextWriter w, string ElementName)
		{
			w.WriteStartElement("", ElementName, "");
			WriteModes(w, "XModes", XModes);
			WriteModes(w, "YModes", YModes);
			WriteModes(w, "ZModes", ZModes);
			WriteResidual(w, "XLower", XLower);
			WriteResidual(w, "XUpper", XUpper);
			WriteResidual(w, "YLower", YLower);
			WriteResidual(w, "YUpper", YUpper);
			WriteResidual(w, "ZLower", ZLower);
			WriteResidual(w, "ZUpper", ZUpper);
			w.WriteEndElement();
		}

		private static void WriteModes(XmlTextWriter w, string Name, ModeShape[] Modes)
		{
			if (Modes == null || Modes.Length == 0) return;
			w.WriteStartElement("", Name, "");
			for (int i = 0; i < Modes.Length; i++) Modes[i].FileWrite(w);
			w.WriteEndElement();
		}

		private static void WriteResidual(XmlTextWriter w, string Name, ModeShape Mode)
		{
			w.WriteStartElement("", Name, "");
			Mode.FileWrite(w);
			w.WriteEndElement();
		}

		/// <summary>
		/// Restores the fit from an Xml node of any name. Directions the node does not hold keep
		/// their modes.
		/// </summary>
		/// <returns>0: read; -1: a mode did not parse.</returns>
		public int FileRead(XmlNode Node)
		{
			int ret = 0;
			for (XmlNode node = Node.FirstChild; node != null; node = node.NextSibling)
			{
				switch (node.Name)
				{
					case "XModes": ret |= ReadModes(node, out XModes); break;
					case "YModes": ret |= ReadModes(node, out YModes); break;
					case "ZModes": ret |= ReadModes(node, out ZModes); break;
					case "XLower": ret |= ReadResidual(node, ref XLower); break;
					case "XUpper": ret |= ReadResidual(node, ref XUpper); break;
					case "YLower": ret |= ReadResidual(node, ref YLower); break;
					case "YUpper": ret |= ReadResidual(node, ref YUpper); break;
					case "ZLower": ret |= ReadResidual(node, ref ZLower); break;
					case "ZUpper": ret |= ReadResidual(node, ref ZUpper); break;
				}
			}
			return(ret);
		}

		private static int ReadModes(XmlNode Node, out ModeShape[] Modes)
		{
			int ret = 0;
			XmlNodeList list = Node.SelectNodes("Mode");
			Modes = new ModeShape[list.Count];
			for (int i = 0; i < list.Count; i++) ret |= Modes[i].FileRead(list[i]);
			return(ret);
		}

		private static int ReadResidual(XmlNode Node, ref ModeShape Mode)
		{
			XmlNode n = Node.SelectSingleNode("Mode");
			if (n == null) return(0);
			return(Mode.FileRead(n));
		}
	}
}
