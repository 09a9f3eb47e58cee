using System;
using System.Collections.Generic;

namespace IxmeLia
{
	/// <summary>
	/// Builds beam models (SpaModel, metres) of a tool and of a holder from their catalogue data,
	/// for the receptance coupling. Position 0 of a tool model is the end of its shank and
	/// LengthOverall its tip; position 0 of a holder model is the spindle face and GageLength its
	/// nose.
	/// </summary>
	public static class ModelGenerator
	{
		public enum ToolModel { GENERAL, MILLING_CUTTER, DRILLING_CUTTER, TWIS_DRILL, REAMER }

		public enum HolderModel { GENERAL, COLLET_CHUCK, WEIDON, HYDRAULIC_CHUCK }

		// The fluted part of a cutter is stiffer than a bar of its root but softer than one of its
		// cutting diameter; it is modelled as a bar of 80 % of the cutting diameter.
		const double FluteFactor = 0.8;

		/// <summary>
		/// Tool model from shank to tip: the shank (ShankLength at ShankDiameter, or the connection
		/// diameter), then the body sections (BodyLength, BodyDiameter, with their bores), a neck
		/// up to the flutes and the fluted CutLength. Carbide when BodyMaterialCode says so (HM,
		/// carbide), steel otherwise. ErrMsg is "OK" or says what is missing.
		/// </summary>
		public static ToolModel CreateSpaToolModel(ToolParams Tool, out SpaModel Model, out string ErrMsg)
		{
			Model = new SpaModel();
			ToolModel Type = ToolType(Tool.ToolType);
			double Shank = Tool.ShankDiameter > 0 ? Tool.ShankDiameter : (Tool.ConnectionDiameter > 0 ? Tool.ConnectionDiameter : Tool.CutDiameter);
			if (Tool.LengthOverall <= 0 || Tool.CutDiameter <= 0 || Shank <= 0)
			{
				ErrMsg = "Tool length and diameters must be given.";
				return Type;
			}

			string Code = (Tool.BodyMaterialCode ?? "").ToUpperInvariant();
			SpaMaterial Mat = (Code.Contains("HM") || Code.Contains("CARBIDE"))
				? new SpaMaterial("Carbide", 14500, 5.5e11, 0.22, 128, 128, 128)
				: new SpaMaterial("Steel", 7819.5, 2.035e11, 0.29, 0, 0, 255);
			Model.Materials.Add(Mat);

			List<double[]> Sections = new List<double[]>();   // length, OD, ID
			double Flutes = Math.Min(Tool.CutLength > 0 ? Tool.CutLength : 0, Tool.LengthOverall);
			double Rest = Tool.LengthOverall - Flutes;
			double ShankLength = Math.Min(Tool.ShankLength > 0 ? Tool.ShankLength : 0, Rest);
			Sections.Add(new double[] { ShankLength, Shank, 0 });
			Rest -= ShankLength;
			for (int i = 0; Tool.BodyLength != null && Tool.BodyDiameter != null && i < Math.Min(Tool.BodyLength.Length, Tool.BodyDiameter.Length); i++)
			{
				double L = Math.Min(Tool.BodyLength[i], Rest);
				if (L <= 0 || Tool.BodyDiameter[i] <= 0)
					continue;
				double Bore = (Tool.BodyInnerDiameter != null && i < Tool.BodyInnerDiameter.Length) ? Tool.BodyInnerDiameter[i] : 0;
				Sections.Add(new double[] { L, Tool.BodyDiameter[i], Bore < Tool.BodyDiameter[i] ? Math.Max(0, Bore) : 0 });
				Rest -= L;
			}
			// What is left between shank or body and flutes: the neck, or more shank when the
			// shank length is not given.
			if (Rest > 0)
			{
				if (ShankLength == 0)
					Sections[0][0] = Rest;
				else
					Sections.Add(new double[] { Rest, Tool.NeckDiameter > 0 ? Tool.NeckDiameter : Shank, 0 });
			}
			Sections.Add(new double[] { Flutes, Type == ToolModel.GENERAL ? Tool.CutDiameter : FluteFactor * Tool.CutDiameter, 0 });

			AddSections(Model, Sections, Mat.Name);
			ErrMsg = "OK";
			return Type;
		}

		/// <summary>
		/// Holder model from the spindle face to the nose: a steel body of GageLength whose nose
		/// holds the tool in a bore of the tool's Diameter (m), or for a collet chuck a collet
		/// pocket of ColletDiameter and ColletDepth. A hydraulic chuck is modelled solid: the tool
		/// model is joined at its nose. The body's outer diameter is taken as that of a nose around
		/// the bore (twice the bore plus 10 mm). ErrMsg is "OK" or says what is missing.
		/// </summary>
		public static HolderModel CreateSpaHolderModel(HolderParams Holder, out SpaModel Model, out string ErrMsg, double ColletDepth, double ColletDiameter, double Diameter)
		{
			Model = new SpaModel();
			HolderModel Type = HolderType(Holder);
			double Bore = Diameter > 0 ? Diameter : Holder.ConnectionDiameter;
			double Depth = 0;
			if (Type == HolderModel.COLLET_CHUCK && ColletDiameter > 0)
			{
				Bore = ColletDiameter;
				Depth = ColletDepth;
			}
			else if (Type != HolderModel.HYDRAULIC_CHUCK)
				Depth = 3 * Bore;
			if (Holder.GageLength <= 0 || Bore <= 0)
			{
				ErrMsg = "Holder gage length and connection diameter must be given.";
				return Type;
			}
			Depth = Math.Min(Depth, 0.5 * Holder.GageLength);

			SpaMaterial Steel = new SpaMaterial("Steel", 7819.5, 2.035e11, 0.29, 0, 0, 255);
			Model.Materials.Add(Steel);
			double OD = 2 * Bore + 0.01;
			List<double[]> Sections = new List<double[]>();
			Sections.Add(new double[] { Holder.GageLength - Depth, OD, 0 });
			if (Depth > 0)
				Sections.Add(new double[] { Depth, OD, Bore });
			AddSections(Model, Sections, Steel.Name);
			ErrMsg = "OK";
			return Type;
		}

		private static ToolModel ToolType(string Type)
		{
			string T = (Type ?? "").ToLowerInvariant();
			if (T.Contains("twist"))
				return ToolModel.TWIS_DRILL;
			if (T.Contains("drill"))
				return ToolModel.DRILLING_CUTTER;
			if (T.Contains("ream"))
				return ToolModel.REAMER;
			if (T.Contains("mill") || T.Contains("cutter"))
				return ToolModel.MILLING_CUTTER;
			return ToolModel.GENERAL;
		}

		private static HolderModel HolderType(HolderParams Holder)
		{
			if ((Holder.FormTypeWS ?? "").Equals("Hydraulic", StringComparison.CurrentCultureIgnoreCase))
				return HolderModel.HYDRAULIC_CHUCK;
			if (Holder.ToolStyle == "Collet Chuck")
				return HolderModel.COLLET_CHUCK;
			if ((Holder.ToolStyle ?? "").StartsWith("Weldon"))
				return HolderModel.WEIDON;
			return HolderModel.GENERAL;
		}

		// Sections of (length, OD, ID) one after another from position 0, one beam each.
		private static void AddSections(SpaModel Model, List<double[]> Sections, string MName)
		{
			double Position = 0;
			Model.Nodes.Add(new SpaNode(Position));
			foreach (double[] S in Sections)
			{
				if (S[0] <= 0)
					continue;
				Position += S[0];
				Model.Nodes.Add(new SpaNode(Position));
				Model.Elements.Add(new SpaBeam(Model.Nodes.Count - 2, Model.Nodes.Count - 1, S[2], S[1], "B", MName));
			}
		}
	}
}
