using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace IxmeLia
{
	/// <summary>
	/// A node of a part model: its axial Position (m) and the static Force (N) and Moment (N·m)
	/// applied there.
	/// </summary>
	public class SpaNode
	{
		public double Position;
		public double Force;
		public double Moment;

		public SpaNode(double Position)
		{
			this.Position = Position;
		}
	}

	/// <summary>
	/// An element between two nodes, Node1 and Node2 being 0-based indexes into SpaModel.Nodes.
	/// ElementType is the element's letter ("B" beam, "C" cone beam, "M" mass) and MName the name of
	/// its SpaMaterial.
	/// </summary>
	public class SpaElement
	{
		public int Node1;
		public int Node2;
		public string ElementType;
		public string MName;

		internal SpaElement Duplicate()
		{
			return (SpaElement)MemberwiseClone();
		}
	}

	/// <summary>A tube (ID 0 for a solid rod) of constant diameters in metres.</summary>
	public class SpaBeam : SpaElement
	{
		public double ID;
		public double OD;

		public SpaBeam(int Node1, int Node2, double ID, double OD, string ElementType, string MName)
		{
			this.Node1 = Node1;
			this.Node2 = Node2;
			this.ID = ID;
			this.OD = OD;
			this.ElementType = ElementType;
			this.MName = MName;
		}

		public double GetID1 { get { return ID; } }
		public double GetOD1 { get { return OD; } }
	}

	/// <summary>A tapered tube: ID1 and OD1 at Node1, ID2 and OD2 at Node2 (m).</summary>
	public class SpaConeBeam : SpaElement
	{
		public double ID1;
		public double OD1;
		public double ID2;
		public double OD2;

		public SpaConeBeam(int Node1, int Node2, double ID1, double OD1, double ID2, double OD2, string ElementType, string MName)
		{
			this.Node1 = Node1;
			this.Node2 = Node2;
			this.ID1 = ID1;
			this.OD1 = OD1;
			this.ID2 = ID2;
			this.OD2 = OD2;
			this.ElementType = ElementType;
			this.MName = MName;
		}
	}

	/// <summary>
	/// Mass without stiffness: a tube of diameters ID and OD, lumped at one node when Node1 equals
	/// Node2 (then of the given Length), otherwise spread between the two nodes.
	/// </summary>
	public class SpaMass : SpaElement
	{
		public double ID;
		public double OD;
		public double Length;

		public SpaMass(int Node1, int Node2, double ID, double OD, double Length, string ElementType, string MName)
		{
			this.Node1 = Node1;
			this.Node2 = Node2;
			this.ID = ID;
			this.OD = OD;
			this.Length = Length;
			this.ElementType = ElementType;
			this.MName = MName;
		}
	}

	/// <summary>Density (kg/m³), Young's Modulus (Pa), Poisson Ratio and display colour.</summary>
	public class SpaMaterial
	{
		public string Name;
		public double Density;
		public double Modulus;
		public double Ratio;
		public int Red;
		public int Green;
		public int Blue;

		public SpaMaterial(string Name, double Density, double Modulus, double Ratio, int Red, int Green, int Blue)
		{
			this.Name = Name;
			this.Density = Density;
			this.Modulus = Modulus;
			this.Ratio = Ratio;
			this.Red = Red;
			this.Green = Green;
			this.Blue = Blue;
		}
	}

	/// <summary>
	/// Beam model of a rotating part (artifact, holder, tool) along its axis, in metres: list-based
	/// form of SpaCalculations.SpaData. Elements holds SpaBeam, SpaConeBeam and SpaMass objects.
	/// </summary>
	public class SpaModel
	{
		public List<SpaNode> Nodes;
		public ArrayList Elements;
		public List<SpaMaterial> Materials;

		/// <summary>
		/// Longest beam element, in outer diameters, that FixLtoD leaves whole. Shorter elements
		/// keep the shear-deformable beam elements accurate up to the higher bending modes.
		/// </summary>
		const double MaxLtoD = 1.0;

		/// <summary>Nodes the legacy SpaData arrays and matrices hold.</summary>
		const int MaxNodes = 100;

		public SpaModel()
		{
			Nodes = new List<SpaNode>();
			Elements = new ArrayList();
			Materials = new List<SpaMaterial>();
		}

		/// <summary>
		/// Reads a model written as items separated by '|': "N,position" adds a node,
		/// "B,node1,node2,ID,OD,material" a beam (1-based nodes, 0-based index into the materials),
		/// "Mat,name,density,modulus,ratio,red,green,blue" a material. Lengths are in millimetres.
		/// Returns the number of items that could not be read.
		/// </summary>
		public int ModelFromString(string Model)
		{
			int Errors = 0;
			List<string[]> Beams = new List<string[]>();
			Nodes.Clear();
			Elements.Clear();
			Materials.Clear();

			foreach (string Item in Model.Split('|'))
			{
				string[] F = Item.Trim().Split(',');
				try
				{
					if (F[0] == "N" && F.Length >= 2)
						Nodes.Add(new SpaNode(Number(F[1]) * 0.001));
					else if (F[0] == "B" && F.Length >= 6)
						Beams.Add(F);
					else if (F[0] == "Mat" && F.Length >= 8)
						Materials.Add(new SpaMaterial(F[1], Number(F[2]), Number(F[3]), Number(F[4]),
							Convert.ToInt32(F[5]), Convert.ToInt32(F[6]), Convert.ToInt32(F[7])));
					else
						Errors++;
				}
				catch (FormatException)
				{
					Errors++;
				}
			}
			// Beams name their material by index, and the materials follow them in the string.
			foreach (string[] F in Beams)
			{
				try
				{
					int Mat = Convert.ToInt32(F[5]);
					int N1 = Convert.ToInt32(F[1]) - 1;
					int N2 = Convert.ToInt32(F[2]) - 1;
					if (Mat < 0 || Mat >= Materials.Count || N1 < 0 || N2 < 0 || N1 >= Nodes.Count || N2 >= Nodes.Count)
					{
						Errors++;
						continue;
					}
					Elements.Add(new SpaBeam(N1, N2, Number(F[3]) * 0.001, Number(F[4]) * 0.001, "B", Materials[Mat].Name));
				}
				catch (FormatException)
				{
					Errors++;
				}
			}
			return Errors;
		}

		private static double Number(string Text)
		{
			return Convert.ToDouble(Text, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Splits every beam longer than MaxLtoD outer diameters into equal shorter beams (up to
		/// MaxNodes nodes in all), keeping the nodes in axial order.
		/// </summary>
		public void FixLtoD()
		{
			List<double> Extra = new List<double>();
			for (double LtoD = MaxLtoD; ; LtoD *= 2)
			{
				Extra.Clear();
				foreach (SpaElement E in Elements)
				{
					double OD;
					if (E is SpaBeam)
						OD = ((SpaBeam)E).OD;
					else if (E is SpaConeBeam)
						OD = Math.Max(((SpaConeBeam)E).OD1, ((SpaConeBeam)E).OD2);
					else
						continue;
					double P1 = Nodes[E.Node1].Position;
					double P2 = Nodes[E.Node2].Position;
					if (OD <= 0)
						continue;
					int Pieces = (int)Math.Ceiling(Math.Abs(P2 - P1) / (LtoD * OD) - 1e-9);
					for (int k = 1; k < Pieces; k++)
						Extra.Add(P1 + (P2 - P1) * k / Pieces);
				}
				if (CountPositions(Extra) <= MaxNodes || Extra.Count == 0)
					break;
			}
			Renode(Extra);
		}

		/// <summary>
		/// Adds the nodes, elements and missing materials of Model, its positions shifted by Offset,
		/// and joins the two along the axis: coincident nodes become one and elements are split at
		/// the nodes they span, so overlapping parts (a tool in its holder) form one section.
		/// </summary>
		public void MergeModel(SpaModel Model, double Offset)
		{
			int First = Nodes.Count;
			foreach (SpaNode N in Model.Nodes)
			{
				SpaNode New = new SpaNode(N.Position + Offset);
				New.Force = N.Force;
				New.Moment = N.Moment;
				Nodes.Add(New);
			}
			foreach (SpaElement E in Model.Elements)
			{
				SpaElement New = E.Duplicate();
				New.Node1 += First;
				New.Node2 += First;
				Elements.Add(New);
			}
			foreach (SpaMaterial M in Model.Materials)
			{
				if (Materials.Find(delegate(SpaMaterial Own) { return Own.Name == M.Name; }) == null)
					Materials.Add(new SpaMaterial(M.Name, M.Density, M.Modulus, M.Ratio, M.Red, M.Green, M.Blue));
			}
			Renode(new List<double>());
		}

		/// <summary>
		/// Per section between neighbouring nodes, for a MATLAB script: Length, outer diameter
		/// D_out and inner diameter D_in of the outer tube with its material MatOut, and the
		/// material MatIn of a core filling the bore ("0" for none). Aux1 and Aux2 are the outer and
		/// inner diameters at the section's far end (equal to D_out and D_in but on cone beams).
		/// </summary>
		public void ModelToMatlab2(out double[] Length, out double[] D_out, out double[] Aux1, out double[] D_in, out double[] Aux2, out string[] MatOut, out string[] MatIn)
		{
			List<int> Order = SortedNodes();
			int Sections = Math.Max(0, Order.Count - 1);
			Length = new double[Sections];
			D_out = new double[Sections];
			Aux1 = new double[Sections];
			D_in = new double[Sections];
			Aux2 = new double[Sections];
			MatOut = new string[Sections];
			MatIn = new string[Sections];

			for (int s = 0; s < Sections; s++)
			{
				double A = Nodes[Order[s]].Position;
				double B = Nodes[Order[s + 1]].Position;
				Length[s] = B - A;
				MatOut[s] = "0";
				MatIn[s] = "0";
				double Best = -1;
				foreach (SpaElement E in Elements)
				{
					double Lo = Math.Min(Nodes[E.Node1].Position, Nodes[E.Node2].Position);
					double Hi = Math.Max(Nodes[E.Node1].Position, Nodes[E.Node2].Position);
					if (E is SpaMass || Lo > A + 1e-12 || Hi < B - 1e-12)
						continue;
					double O1, O2, I1, I2;
					Diameters(E, A, out O1, out I1);
					Diameters(E, B, out O2, out I2);
					if (O1 > Best)
					{
						// A wider tube becomes the outer one and the former outer one the core.
						if (Best > 0)
							MatIn[s] = MatOut[s];
						Best = O1;
						D_out[s] = O1;
						D_in[s] = I1;
						Aux1[s] = O2;
						Aux2[s] = I2;
						MatOut[s] = E.MName;
					}
					else
						MatIn[s] = E.MName;
				}
			}
		}

		// Diameters of a beam or cone beam at axial position X.
		private void Diameters(SpaElement E, double X, out double OD, out double ID)
		{
			if (E is SpaConeBeam)
			{
				SpaConeBeam C = (SpaConeBeam)E;
				double P1 = Nodes[C.Node1].Position;
				double P2 = Nodes[C.Node2].Position;
				double t = (P2 == P1) ? 0 : (X - P1) / (P2 - P1);
				OD = C.OD1 + (C.OD2 - C.OD1) * t;
				ID = C.ID1 + (C.ID2 - C.ID1) * t;
			}
			else
			{
				SpaBeam B = (SpaBeam)E;
				OD = B.OD;
				ID = B.ID;
			}
		}

		private List<int> SortedNodes()
		{
			List<int> Order = new List<int>();
			for (int i = 0; i < Nodes.Count; i++)
				Order.Add(i);
			Order.Sort(delegate(int a, int b) { return Nodes[a].Position.CompareTo(Nodes[b].Position); });
			return Order;
		}

		private int CountPositions(List<double> Extra)
		{
			List<double> All = new List<double>(Extra);
			foreach (SpaNode N in Nodes)
				All.Add(N.Position);
			return Distinct(All).Count;
		}

		private static List<double> Distinct(List<double> Positions)
		{
			List<double> Sorted = new List<double>(Positions);
			Sorted.Sort();
			List<double> Out = new List<double>();
			foreach (double P in Sorted)
			{
				if (Out.Count == 0 || P - Out[Out.Count - 1] > 1e-9)
					Out.Add(P);
			}
			return Out;
		}

		/// <summary>
		/// Rebuilds the nodes in axial order from the present positions plus Extra (coincident
		/// nodes join, their loads added) and splits each beam and cone beam at every node inside
		/// its span, so that each beam joins neighbouring nodes.
		/// </summary>
		private void Renode(List<double> Extra)
		{
			List<double> All = new List<double>(Extra);
			foreach (SpaNode N in Nodes)
				All.Add(N.Position);
			List<double> Positions = Distinct(All);

			List<SpaNode> NewNodes = new List<SpaNode>();
			foreach (double P in Positions)
				NewNodes.Add(new SpaNode(P));
			int[] Map = new int[Nodes.Count];
			for (int i = 0; i < Nodes.Count; i++)
			{
				Map[i] = IndexOf(Positions, Nodes[i].Position);
				NewNodes[Map[i]].Force += Nodes[i].Force;
				NewNodes[Map[i]].Moment += Nodes[i].Moment;
			}

			ArrayList NewElements = new ArrayList();
			foreach (SpaElement E in Elements)
			{
				int A = Map[E.Node1];
				int B = Map[E.Node2];
				if (E is SpaMass || Math.Abs(A - B) <= 1)
				{
					E.Node1 = A;
					E.Node2 = B;
					NewElements.Add(E);
					continue;
				}
				int Lo = Math.Min(A, B);
				int Hi = Math.Max(A, B);
				for (int k = Lo; k < Hi; k++)
				{
					double O1, I1, O2, I2;
					Diameters(E, Positions[k], out O1, out I1);
					Diameters(E, Positions[k + 1], out O2, out I2);
					if (E is SpaConeBeam)
						NewElements.Add(new SpaConeBeam(k, k + 1, I1, O1, I2, O2, E.ElementType, E.MName));
					else
						NewElements.Add(new SpaBeam(k, k + 1, I1, O1, E.ElementType, E.MName));
				}
			}
			Nodes = NewNodes;
			Elements = NewElements;
		}

		private static int IndexOf(List<double> Positions, double P)
		{
			int Best = 0;
			for (int i = 1; i < Positions.Count; i++)
			{
				if (Math.Abs(Positions[i] - P) < Math.Abs(Positions[Best] - P))
					Best = i;
			}
			return Best;
		}
	}
}
