/*
 * Computes how a shaft-like assembly responds to force and moment at its joint. For X and then Y
 * it builds the assembly receptances at the coupling point from fitted modes or measured FRFs,
 * optionally decouples an artifact model from them, and then couples holder, adapter and tool
 * models onto the result. Component receptances come from one of two paths. ReceptanceFromModel
 * chains Timoshenko beam sections built by TimoFreeFree. The other path runs ConstructMatrices and
 * SolveMatrices for a modal solution, and ReceptanceCouplingTimoshenko sums its modes. Each
 * receptance is a [2, N] array with the real part in row 0 and the imaginary part in row 1, and
 * the coupling helpers overwrite their first group of arrays in place. SpaData node numbers start
 * at 1, with 0 meaning ground, while SpaModel node indices start at 0.
 */
using System;
using System.Text;
using System.Windows.Forms;

#pragma warning disable 0168

namespace IxmeLia
{
    /// <summary>
    /// Holds only static methods, the nested SpaData model class and the plain structs it stores.
    /// There is no instance state, and the static MAX_ constants below set the capacity of
    /// SpaData's element arrays.
    /// </summary>
    public class SpaCalculations
    {
		/// <summary>
		/// Copies a SpaModel into a SpaData, turning 0-based node indices into SpaData's 1-based
		/// slots (New node k goes to Old.Node[k+1]). Node, beam and spring counts restart at zero,
		/// but Materials is not reset, so materials are appended after the entries already counted,
		/// and Old.Masses keeps its count. Beams and cone beams become BEAM entries, masses only
		/// update node numbers, and elements with any other type name are skipped.
		/// </summary>
		public static void ConvertNewToOldModel(SpaModel New, SpaData Old)
		{
			int	i, Masses = 0;
			SpaBeam Beam;
			SpaConeBeam ConBeam;
			bool	KeepElement;
			double	MinNodePos, MaxNodePos;

			// Positions are clamped to ±1e7, and the trimming loops at the end compare against
			// these exact values, so both steps must use the same two limits.
			MinNodePos = -10000000;
			MaxNodePos = +10000000;

			Old.Beams = 0;
			Old.Nodes = 0;
			Old.Springs = 0;

			// The frequency range is overwritten on every conversion, so a caller that needs
			// another range sets it afterwards, as CalcReceptanceCoupling2 does.
			Old.MinFreq = 0;
			Old.MaxFreq = 500000;

			//Nodes

			foreach(SpaNode node in New.Nodes)
			{
				// Old.Nodes+1 is the next free slot because SpaData nodes start at slot 1; number
				// 0 stands for ground in springs.
				Old.Node[Old.Nodes+1].Position = node.Position;
				Old.Node[Old.Nodes+1].Moment = node.Moment;
				Old.Node[Old.Nodes+1].Force = node.Force;

				// A node within 0.0001 of a limit snaps onto it: a position of 9999999.99995 plus
				// 0.0001 exceeds MaxNodePos, so it becomes exactly 1e7.
				if(Old.Node[Old.Nodes+1].Position - 0.0001 < MinNodePos)
					Old.Node[Old.Nodes+1].Position = MinNodePos;
				if(Old.Node[Old.Nodes+1].Position + 0.0001 > MaxNodePos)
					Old.Node[Old.Nodes+1].Position = MaxNodePos;

				Old.Nodes ++;
			}

			//Elements

			foreach(SpaElement Element in New.Elements)
			{
				// Masses keep their entries in Old and take the nodes of New's masses, in the same order.
				if(Element.GetType().Name == "SpaMass")
				{	Old.Mass[Masses].Node1 = Element.Node1+1;
					// The post-increment moves only the local index into Old.Mass, so the i-th
					// mass element of New updates the i-th existing mass entry.
					Old.Mass[Masses++].Node2 = Element.Node2+1;
				}
				// Types are matched by their runtime name, so a class derived from SpaBeam under
				// another name falls through all three tests.
				if(Element.GetType().Name == "SpaBeam")
				{	Beam = (SpaBeam)Element;

					// A beam is dropped when both its ends lie beyond the same limit in the
					// unclamped New positions, or when its clamped Old end positions coincide,
					// which also catches zero-length beams.
					KeepElement = true;

					if(New.Nodes[Element.Node1].Position < MinNodePos && New.Nodes[Element.Node2].Position < MinNodePos)
						KeepElement = false;
					if(New.Nodes[Element.Node1].Position > MaxNodePos && New.Nodes[Element.Node2].Position > MaxNodePos)
						KeepElement = false;
					// This test reads Old.Node, which the node loop has already filled and
					// clamped, so that loop must run first. Two ends clamped onto the same limit
					// compare equal here.
					if(Old.Node[Beam.Node1+1].Position == Old.Node[Beam.Node2+1].Position)
						KeepElement = false;

					// Only the GetID1 and GetOD1 values are carried, and node numbers gain 1 to
					// match Old.Node's 1-based slots.
					if(KeepElement)
					{	Old.Beam[Old.Beams].ID = Beam.GetID1;
						Old.Beam[Old.Beams].OD = Beam.GetOD1;
						Old.Beam[Old.Beams].MName = Beam.MName;
						Old.Beam[Old.Beams].Node1 = Beam.Node1+1;
						Old.Beam[Old.Beams].Node2 = Beam.Node2+1;
						Old.Beams ++;
					}
				}
				// A cone beam becomes a uniform BEAM whose diameters are the means of its two
				// ends. For example, OD1 0.04 and OD2 0.06 give an OD of 0.05.
				if(Element.GetType().Name == "SpaConeBeam")
				{	ConBeam = (SpaConeBeam)Element;

					KeepElement = true;

					if(New.Nodes[Element.Node1].Position < MinNodePos && New.Nodes[Element.Node2].Position < MinNodePos)
						KeepElement = false;
					if(New.Nodes[Element.Node1].Position > MaxNodePos && New.Nodes[Element.Node2].Position > MaxNodePos)
						KeepElement = false;
					if(Old.Node[Element.Node1+1].Position == Old.Node[Element.Node2+1].Position)
						KeepElement = false;

					if(KeepElement)
					{	Old.Beam[Old.Beams].ID = (ConBeam.ID1+ConBeam.ID2) *0.5;
						Old.Beam[Old.Beams].OD = (ConBeam.OD1+ConBeam.OD2) *0.5;
						Old.Beam[Old.Beams].MName = ConBeam.MName;
						Old.Beam[Old.Beams].Node1 = Element.Node1+1;
						Old.Beam[Old.Beams].Node2 = Element.Node2+1;
						Old.Beams ++;
					}
				}
			}

			// Materials

			foreach(SpaMaterial Material in New.Materials)
			{
				// New materials are written after the entries Old already counts. In the read,
				// convert and convert-back sequence of CalcReceptanceCoupling2, the file's
				// materials are therefore followed by the converted ones. MaterialNumber returns
				// the first match by name.
				Old.Material[Old.Materials].Name = Material.Name;
				Old.Material[Old.Materials].Modulus = Material.Modulus;
				Old.Material[Old.Materials].Ratio = Material.Ratio;
				Old.Material[Old.Materials].Density = Material.Density;
				Old.Materials ++;
			}

			// Fix Min and Max

			while(Old.Node[2].Position == MinNodePos)
			{
				// While node 2 sits on MinNodePos it is removed: every later node moves down one
				// slot, every beam's node numbers drop by 1, and the count shrinks. For example,
				// nodes at −1e7, −1e7 and 0.1 become −1e7 and 0.1, leaving node 1 as the only node
				// at the lower limit.
				for(i=2; i<Old.Nodes; i++)
				{
					Old.Node[i+0].Position = Old.Node[i+1].Position;
					Old.Node[i+0].Force = Old.Node[i+1].Force;
					Old.Node[i+0].Moment = Old.Node[i+1].Moment;
				}
				for(i=0; i<Old.Beams; i++)
				{
					Old.Beam[i].Node1 --;
					Old.Beam[i].Node2 --;
				}
				Old.Nodes --;
			}

			// At the upper end, the last node is removed only while both it and the one before it
			// sit on MaxNodePos. Beams that referenced the removed node are pointed at its
			// predecessor, and no other node moves.
			while(Old.Node[Old.Nodes].Position == MaxNodePos && Old.Node[Old.Nodes-1].Position == MaxNodePos)
			{
				for(i=0; i<Old.Beams; i++)
				{
					if(Old.Beam[i].Node1 == Old.Nodes)
						Old.Beam[i].Node1 = Old.Nodes-1;
					if(Old.Beam[i].Node2 == Old.Nodes)
						Old.Beam[i].Node2 = Old.Nodes-1;
				}
				Old.Nodes --;
			}
		}

		/// <summary>
		/// Rebuilds New from scratch, replacing its node, element and material lists. Old node k
		/// (1-based) becomes list index k−1 carrying only its position. Beams and masses get
		/// 0-based node numbers. Springs, bearings, cone beams and damping are not carried over.
		/// </summary>
		public static void ConvertOldToNewModel(SpaData Old, SpaModel New)
		{
			int i;

   			New.Nodes = new System.Collections.Generic.List<SpaNode>();
    		New.Elements = new System.Collections.ArrayList();
    		New.Materials = new System.Collections.Generic.List<SpaMaterial>();

			// Nodes

			for(i=0; i<Old.Nodes; i++)
				New.Nodes.Add(new SpaNode(Old.Node[i+1].Position));

			// Elements

			for(i=0; i<Old.Beams; i++)
				New.Elements.Add(new SpaBeam(Old.Beam[i].Node1-1, Old.Beam[i].Node2-1, Old.Beam[i].ID, Old.Beam[i].OD, "B", Old.Beam[i].MName));

			// Masses are appended after all beams, so the element order is beams first, then
			// masses. ConvertNewToOldModel pairs masses back with Old.Mass entries by this order.
			for(i=0; i<Old.Masses; i++)
				New.Elements.Add(new SpaMass(Old.Mass[i].Node1-1, Old.Mass[i].Node2-1, Old.Mass[i].ID, Old.Mass[i].OD, Old.Mass[i].Length, "M", Old.Mass[i].MName));

			// Materials

			for(i=0; i<Old.Materials; i++)
				New.Materials.Add(new SpaMaterial(Old.Material[i].Name, Old.Material[i].Density, Old.Material[i].Modulus, Old.Material[i].Ratio, Old.Material[i].Red, Old.Material[i].Green, Old.Material[i].Blue));
		}

        public static void RCSA_ExportFRF(string filename,
            double[,] HAA, double[,] LAA, double[,] NAA, double[,] PAA)
        {
        }

        /// <summary>
        /// Runs the full coupling with RigidToWall 0, so the measured or fitted assembly
        /// receptances are kept rather than replaced by a rigid ground.
        /// </summary>
        public static int CalcReceptanceCoupling2(double dFreqRes,
                    StabilityParams Stability,
                    MaxPlotSeries RealXFrf,
                    MaxPlotSeries ImagXFrf,
                    MaxPlotSeries RealYFrf,
                    MaxPlotSeries ImagYFrf,
                    MaxPlotSeries RealXCross,
                    MaxPlotSeries ImagXCross,
                    MaxPlotSeries RealYCross,
                    MaxPlotSeries ImagYCross,
                    MaxPlotSeries RealXRC,
                    MaxPlotSeries ImagXRC,
                    MaxPlotSeries RealYRC,
                    MaxPlotSeries ImagYRC,
                    MaxPlotSeries RealXTool,
                    MaxPlotSeries ImagXTool,
                    MaxPlotSeries RealYTool,
                    MaxPlotSeries ImagYTool,
                    ModalParams ModesDirect,
                    ModalParams ModesCross,
					double[] KTF,
					double[] CTF,
                    StringBuilder Log)
        {
            return CalcReceptanceCoupling2(dFreqRes, Stability,
                    RealXFrf, ImagXFrf, RealYFrf, ImagYFrf,
                    RealXCross, ImagXCross, RealYCross, ImagYCross,
                    RealXRC, ImagXRC, RealYRC, ImagYRC,
                    RealXTool, ImagXTool, RealYTool, ImagYTool,
                    ModesDirect, ModesCross, KTF, CTF, Log, 0);
        }

        /// <summary>
        /// Builds assembly receptances (h, l, n, p) at the coupling point for X and then Y. It
        /// decouples the artifact model if one is set, couples the holder, up to four adapters and
        /// the tool, and writes real and imaginary results into the RC and Tool series. It returns
        /// −1 only when a model file cannot be read. Missing fits or a missing relative FRF are
        /// logged and end the direction loop, and matrix failures are only logged. In those cases
        /// the method still returns 0.
        /// </summary>
        public static int CalcReceptanceCoupling2(double dFreqRes,
                    StabilityParams Stability,
                    MaxPlotSeries RealXFrf,
                    MaxPlotSeries ImagXFrf,
                    MaxPlotSeries RealYFrf,
            		MaxPlotSeries ImagYFrf,
		            MaxPlotSeries RealXCross,
            		MaxPlotSeries ImagXCross,
		            MaxPlotSeries RealYCross,
            		MaxPlotSeries ImagYCross,
		            MaxPlotSeries RealXRC,
            		MaxPlotSeries ImagXRC,
		            MaxPlotSeries RealYRC,
            		MaxPlotSeries ImagYRC,
		            MaxPlotSeries RealXTool,
            		MaxPlotSeries ImagXTool,
		            MaxPlotSeries RealYTool,
            		MaxPlotSeries ImagYTool,
                    ModalParams ModesDirect,
                    ModalParams ModesCross,
					double[] KTF,
					double[] CTF,
                    StringBuilder Log,
					int RigidToWall)
        {
            int i;
            int N = FRF_SIZE;
            double Zeta, AreaET, AreaNA;
            double[] f = new double[N];

            // N equals FRF_SIZE, so f[i] = dFreqRes·i. With dFreqRes 0.5, f[10] is 5. Point i of
            // every receptance array belongs to f[i].
            for (i = 0; i < N; i++)
                f[i] = dFreqRes * (i + FRF_SIZE - N);

            // Assembly receptances at the coupling point
            double[,] h11 = new double[2, N];
            double[,] n11 = new double[2, N];
            double[,] l11 = new double[2, N];
            double[,] p11 = new double[2, N];

            // Component receptances
            double[,] hr11 = new double[2, N];
            double[,] lr11 = new double[2, N];
            double[,] nr11 = new double[2, N];
            double[,] pr11 = new double[2, N];
            // The index pairs name the component's ends: 11 and 22 are driving-point terms at each
            // end, and 12 and 21 are the cross terms. These sixteen arrays are refilled for the
            // artifact, each holder and the tool in turn, and each coupling step reads whatever
            // the last fill left.
            double[,] hr12 = new double[2, N];
            double[,] lr12 = new double[2, N];
            double[,] nr12 = new double[2, N];
            double[,] pr12 = new double[2, N];
            double[,] hr21 = new double[2, N];
            double[,] lr21 = new double[2, N];
            double[,] nr21 = new double[2, N];
            double[,] pr21 = new double[2, N];
            double[,] hr22 = new double[2, N];
            double[,] lr22 = new double[2, N];
            double[,] nr22 = new double[2, N];
            double[,] pr22 = new double[2, N];

            SpaModel New;
            // LegacyArtifact stays null when the artifact setting is "Ignore", which later skips
            // both its setup and the decoupling step.
            SpaData LegacyArtifact = null;
            string ArtifactModel = Stability.ReceptanceArtifact;
            if (ArtifactModel != "Ignore")
            {
                LegacyArtifact = new SpaData();
                // A value without a dot is treated as a model name and resolved to an .spa file in
                // the shared artifact folder. A value with a dot is used as a path as given.
                if (!ArtifactModel.Contains("."))
                {
                    // 46 = CSIDL_COMMON_DOCUMENTS
                    ArtifactModel = ShellFunctions.GetSpecialFolderPath(46) + "\\IxmeLia\\Shared\\ArtifactModels\\" + ArtifactModel + ".spa";
                }
                // LegacyFileRead fails only when the file cannot be opened, so an empty or
                // unreadable-content file passes this check with zero nodes.
                if (LegacyArtifact.LegacyFileRead(ArtifactModel) != 0)
                {
                    if (Log != null)
                        Log.Append("  Error Reading Artifact Model: " + ArtifactModel + "\r\n");
                    return -1;
                }
                New = new SpaModel();
                // Each model makes a round trip old → new → old so that FixLtoD can be applied.
                // The round trip also clamps and trims nodes, and drops springs and
                // bearings read from the file.
                SpaCalculations.ConvertOldToNewModel(LegacyArtifact, New);
                New.FixLtoD();
                SpaCalculations.ConvertNewToOldModel(New, LegacyArtifact);
            }

            SpaData[] LegacyHolder = new SpaData[5];
            // All five slots depend on ReceptanceHolder[0]: when it is "Ignore", no holder or
            // adapter is loaded even if later slots name files. Slot 0 must read successfully. A
            // later slot that fails to read is set to null and is simply skipped during coupling.
            for (int HolderNum = 0; HolderNum < 5; HolderNum++)
            {
                LegacyHolder[HolderNum] = null;
                if (Stability.ReceptanceHolder[0] != "Ignore")
                {
                    LegacyHolder[HolderNum] = new SpaData();
                    int Result = LegacyHolder[HolderNum].LegacyFileRead(Stability.ReceptanceHolder[HolderNum]);
                    if (HolderNum == 0 && Result != 0)
                    {
                        if (Log != null)
                            Log.Append("  Error Reading Holder Model: " + Stability.ReceptanceHolder[0] + "\r\n");
                        return -1;
                    }
                    else if (Result == 0)
                    {
                        New = new SpaModel();
                        SpaCalculations.ConvertOldToNewModel(LegacyHolder[HolderNum], New);
                        New.FixLtoD();
                        SpaCalculations.ConvertNewToOldModel(New, LegacyHolder[HolderNum]);
                    }
                    else
                        LegacyHolder[HolderNum] = null;
                }
            }

            SpaData LegacyTool = null;
            if (Stability.ReceptanceTool != "Ignore")
            {
                LegacyTool = new SpaData();
                if (LegacyTool.LegacyFileRead(Stability.ReceptanceTool) != 0)
                {
                    if (Log != null)
                        Log.Append("  Error Reading Tool Model: " + Stability.ReceptanceTool + "\r\n");
                    return -1;
                }
                New = new SpaModel();
                SpaCalculations.ConvertOldToNewModel(LegacyTool, New);
                New.FixLtoD();
                SpaCalculations.ConvertNewToOldModel(New, LegacyTool);
            }

            /**** Artifact holder model ****/

            if (LegacyArtifact != null)
            {
                // The wide MinFreq to MaxFreq window lets SolveMatrices include modes up to 1e7 in
                // CalcMode1..CalcMode2, instead of the 500000 set by the conversion above.
                LegacyArtifact.MinFreq = 0; // Hz
                LegacyArtifact.MaxFreq = 10000000; // Hz
                for (i = 0; i < 200; i++)
                    LegacyArtifact.Damping[i] = 0.00075;
                // Each Debug value is a scale in units of 1/10000: 10000 leaves a quantity
                // unchanged, and 10500 makes it 5 % larger. The node loop runs to <= Nodes so that
                // the last 1-based node is included.
                for (i = 0; i <= LegacyArtifact.Nodes; i++)
                    LegacyArtifact.Node[i].Position = LegacyArtifact.Node[i].Position * (Stability.DebugLength / 10000.0);
                for (i = 0; i <= LegacyArtifact.Beams; i++)
                    LegacyArtifact.Beam[i].ID = LegacyArtifact.Beam[i].ID * (Stability.DebugID / 10000.0);
                for (i = 0; i <= LegacyArtifact.Beams; i++)
                    LegacyArtifact.Beam[i].OD = LegacyArtifact.Beam[i].OD * (Stability.DebugOD / 10000.0);
                for (i = 0; i <= LegacyArtifact.Materials; i++)
                    LegacyArtifact.Material[i].Density = LegacyArtifact.Material[i].Density * (Stability.DebugMass / 10000.0);
                for (i = 0; i <= LegacyArtifact.Materials; i++)
                    LegacyArtifact.Material[i].Modulus = LegacyArtifact.Material[i].Modulus * (Stability.DebugStiffness / 10000.0);
                for (i = 0; i <= LegacyArtifact.Materials; i++)
                    LegacyArtifact.Material[i].Ratio = LegacyArtifact.Material[i].Ratio * (Stability.DebugRatio / 10000.0);
                // Damping is scaled after being set to 0.00075, so a DebugDamping of 20000 gives
                // 0.0015 for every mode.
                for (i = 0; i < 200; i++)
                    LegacyArtifact.Damping[i] = LegacyArtifact.Damping[i] * (Stability.DebugDamping / 10000.0);
                // Both directions of ModalDamping receive the scaled values. SolveMatrices later
                // copies Damping into ModalDamping for its own direction, so the scaling carries
                // through either way.
                for (i = 0; i < 200; i++)
                    LegacyArtifact.ModalDamping[0, i] = LegacyArtifact.Damping[i];
                for (i = 0; i < 200; i++)
                    LegacyArtifact.ModalDamping[1, i] = LegacyArtifact.Damping[i];
                // The weak springs use Stability.WeakSpring rather than the 0.1 default. They are
                // added here, after the Debug length scaling, so they attach to the final node
                // count.
                LegacyArtifact.AddWeakSprings(Stability.WeakSpring);
            }

            /**** Tool holder model ****/

            for (int HolderNum = 0; HolderNum < 5; HolderNum++)
            {
                if (LegacyHolder[HolderNum] != null)
                {
                    // Holders and the tool get the same fixed damping and weak springs as the
                    // artifact, but none of its Debug scaling.
                    LegacyHolder[HolderNum].MinFreq = 0; // Hz
                    LegacyHolder[HolderNum].MaxFreq = 10000000; // Hz
                    for (i = 0; i < 200; i++)
                        LegacyHolder[HolderNum].Damping[i] = 0.00075;
                    LegacyHolder[HolderNum].AddWeakSprings(Stability.WeakSpring);
                }
            }

            /**** Tool model ****/

            if (LegacyTool != null)
            {
                LegacyTool.MinFreq = 0; // Hz
                LegacyTool.MaxFreq = 10000000; // Hz
                for (i = 0; i < 200; i++)
                    LegacyTool.Damping[i] = 0.00075;
                LegacyTool.AddWeakSprings(Stability.WeakSpring);
            }

            // The wait dialog is shown modelessly and refreshed by hand with Invalidate and
            // Update, because the work below runs on the calling thread and no message pumping
            // happens until it ends.
            DlgWait Splash = new DlgWait();
            Splash.Show();

            /**** Couple the models ****/
            double omega_n, d_n;
            // Fixed modulus and density of the equivalent beam used for the EB shape factors and
            // for method 5. They do not come from any model file.
            double E = 2e+11;
            double Rho = 7800;

            double BeamLength, a_real, A1, C1, E1, G1, B1, D1, F1, H1, cs1;

            CSML.Complex Ei = new CSML.Complex();
            CSML.Complex Hdn_n = new CSML.Complex();
            CSML.Complex Hd = new CSML.Complex();
            CSML.Complex num = new CSML.Complex();
            CSML.Complex den_m = new CSML.Complex();

            // The output series get fresh zeroed arrays before either direction runs, so a
            // direction that stops early leaves zeros rather than old data.
            RealXRC.YData = new double[FRF_SIZE];
            ImagXRC.YData = new double[FRF_SIZE];
            RealXTool.YData = new double[FRF_SIZE];
            ImagXTool.YData = new double[FRF_SIZE];
            RealYRC.YData = new double[FRF_SIZE];
            ImagYRC.YData = new double[FRF_SIZE];
            RealYTool.YData = new double[FRF_SIZE];
            ImagYTool.YData = new double[FRF_SIZE];

            // Direction 0 is X and 1 is Y. Any break in this loop ends the loop, so a failure in X
            // also skips Y.
            for (int Direction = 0; Direction < 2; Direction++)
            {
                // The assembly sums are cleared for each direction because the mode loop below
                // adds into them.
                for (i = 0; i < N; i++)
                {
                    h11[0, i] = 0;
                    h11[1, i] = 0;
                    l11[0, i] = 0;
                    l11[1, i] = 0;
                    n11[0, i] = 0;
                    n11[1, i] = 0;
                    p11[0, i] = 0;
                    p11[1, i] = 0;
                }

                string D;
                ModeShape[] Modes;
                ModeShape[] ModesCr;
                ModeShape Lower, Upper;

                if (Direction == 0)
                {
                    D = "X";
                    Modes = ModesDirect.XModes;
                    ModesCr = ModesCross.XModes;
                    Lower = ModesDirect.XLower;
                    Upper = ModesDirect.XUpper;
                }
                else
                {
                    D = "Y";
                    Modes = ModesDirect.YModes;
                    ModesCr = ModesCross.YModes;
                    Lower = ModesDirect.YLower;
                    Upper = ModesDirect.YUpper;
                }

                // With no fitted direct modes for this direction, the calculation stops here, and
                // no receptance for this or any later direction is built.
                if (Modes == null || Modes.Length == 0)
                {
                    if (Log != null)
                        Log.Append("    ERROR: " + D + "-Modal Parameters Not Fitted.\r\n");
                    break;
                }

                // Methods 2 and 3 need cross-point fits because their shape factor cs1 comes from
                // the ratio of direct to cross modal stiffness.
                if (Stability.ReceptanceMethod == 2 || Stability.ReceptanceMethod == 3)
                    if (ModesCr == null || ModesCr.Length == 0)
                    {
                        if (Log != null)
                            Log.Append("    ERROR: " + D + "-Cross Modal Parameters Not Fitted.\r\n");
                        break;
                    }

                ModeShape[] All;
                // When Lower.Frequency is positive, the Lower and Upper modes are appended after
                // the fitted ones. For example, 4 fitted modes give All a length of 6, with Lower
                // at index 4 and Upper at index 5.
                if (Lower.Frequency > 0.0)
                    All = new ModeShape[Modes.Length + 2]; // Add Lower and Upper Modes
                else
                    All = new ModeShape[Modes.Length];

                for (i = 0; i < Modes.Length; i++)
                    All[i] = Modes[i];

                if (Lower.Frequency > 0.0)
                {
                    All[All.Length - 2] = Lower;
                    All[All.Length - 1] = Upper;
                }

                Splash.Text = "Calculating " + D + "-Direction Receptance Coupling...";
                if (Log != null)
                    Log.Append("  Calculating " + D + "-Direction Receptance Coupling...\r\n");

                // A zero RelFRF entry for this direction stops the calculation before any
                // receptance is built for it.
                if (Stability.RelFRF[Direction] == 0)
                {
                    if (Log != null)
                        Log.Append("    ERROR: No Relative FRF Found.\r\n");
                    break;
                }

                Splash.Invalidate();
                Splash.Update();
                Splash.lbMessage.Text = String.Format("Fitting");
                Splash.lbMessage.Invalidate();
                Splash.lbMessage.Update();

                if (Stability.ReceptanceMethod == 0 || Stability.ReceptanceMethod == 1 || Stability.ReceptanceMethod == 5)
                {
                    if (Log != null)
                        Log.Append("    Using EB Beam Approximation for Shape Factors.\r\n");
                }
                if (Stability.ReceptanceMethod == 2 || Stability.ReceptanceMethod == 3)
                {
                    if (Log != null)
                        Log.Append("    Using Cross Measurement Shape Factors.\r\n");
                }

                // Build the measured receptances from the fitted modes

                double Wn, Rat, cs3;
                int M;

                // Modes whose Frequency is zero or negative add nothing to any sum.
                for (M = 0; M < All.Length; M++)
                {
                    if (All[M].Frequency > 0)
                    {
                        // For the equivalent beam, Frequency is used directly as omega_n, and the
                        // 2π appears inside the BeamLength formula instead. Method 5 below forms
                        // its own 2π·f.
                        omega_n = All[M].Frequency;
                        // Zeta is doubled only for the equivalent beam's complex stiffness Ei,
                        // whose imaginary part is E·I·2ζ. The modal sum below reloads the
                        // undoubled ratio.
                        Zeta = All[M].Damping * 2;
                        // d_n is an equivalent beam diameter derived from the mode's stiffness and
                        // frequency. AreaET and AreaNA are the area and second moment of area of a
                        // solid circle of that diameter.
                        d_n = 0.0032930000000000004 * Math.Pow(All[M].Stiffness, 0.4) / Math.Pow(All[M].Frequency, 0.6);
                        AreaET = Math.PI * d_n * d_n / 4;
                        AreaNA = Math.PI * d_n * d_n * d_n * d_n / 64;
                        Ei.Re = E * AreaNA;
                        Ei.Im = E * AreaNA * Zeta;
                        // BeamLength is derived from d_n, E, Rho and the mode frequency, and only
                        // method 5 uses it.
                        BeamLength = Math.Sqrt(Math.Pow(1.87510407, 2) * d_n * Math.Sqrt(E / 16 / Rho) / (2 * Math.PI * omega_n));
                        // cs1 links rotation to displacement for this mode: l and n gain Hd·cs1,
                        // and p gains Hd·cs1². The default comes from the mode's frequency and
                        // stiffness. For methods 2 and above, fitted modes that have a cross fit
                        // use (1 − K_direct/K_cross)/TapSeparation instead. For example, 1e7 and
                        // 2e7 with a separation of 0.0254 give 0.5/0.0254 ≈ 19.69.
                        cs1 = Math.Sqrt(0.813 * Math.Pow(All[M].Frequency, 1.6) * Math.Pow(All[M].Stiffness, -0.4));
                        if (Stability.ReceptanceMethod >= 2 && Modes != null && ModesCr != null && M < Modes.Length && M < ModesCr.Length)
                            cs1 = (1 - Modes[M].Stiffness / ModesCr[M].Stiffness) / Stability.TapSeparation;

                        // With DebugReadEB 1, the first 15 modes store cs1 as 10000 + 100·cs1,
                        // clamped to 10..20000. For example, cs1 2.5 is stored as 10250. The clamp
                        // bounds what can be stored to cs1 values between −99.9 and 100.
                        if (Stability.DebugReadEB == 1 && M < 15)
                        {
                            Stability.DebugEB[M] = (int)(10000 + cs1 * 100);
                            if (Stability.DebugEB[M] < 10) Stability.DebugEB[M] = 10;
                            if (Stability.DebugEB[M] > 20000) Stability.DebugEB[M] = 20000;
                        }

                        // With DebugReadEB 0, a stored value other than 10000 overrides cs1 as
                        // (value − 10000)·0.01, so 10250 gives back 2.5. A stored 10000 leaves the
                        // computed cs1 in place.
                        if (Stability.DebugReadEB == 0 && M < 15 && Stability.DebugEB[M] != 10000)
                            cs1 = (Stability.DebugEB[M] - 10000) * 0.01;

                        for (i = 0; i < N; i++)
                        {
                            // Methods other than 5 add a single-degree-of-freedom term 1/(Kn(1 −
                            // r² + 2jζr)), split into real and imaginary parts over its squared
                            // magnitude cs3. At r = 1 with ζ 0.03 and Kn 1e7, the term is
                            // −j/(2ζKn) ≈ −j1.67e−6.
                            if (Stability.ReceptanceMethod != 5)
                            {
                                Wn = All[M].Frequency;
                                double Kn = All[M].Stiffness;
                                Zeta = All[M].Damping;
                                Rat = i * dFreqRes / Wn;
                                cs3 = Kn * ((1 - Rat * Rat) * (1 - Rat * Rat) + 4 * Zeta * Zeta * Rat * Rat);
                                Hd.Re = (1 - Rat * Rat) / cs3;
                                Hd.Im = -2 * Zeta * Rat / cs3;
                                h11[0, i] += Hd.Re;
                                h11[1, i] += Hd.Im;
                                l11[0, i] += Hd.Re * cs1;
                                l11[1, i] += Hd.Im * cs1;
                                n11[0, i] += Hd.Re * cs1;
                                n11[1, i] += Hd.Im * cs1;
                                p11[0, i] += Hd.Re * cs1 * cs1;
                                p11[1, i] += Hd.Im * cs1 * cs1;
                            }

                            // Method 5 adds, for each mode, the closed-form tip receptances of a
                            // uniform clamped–free Euler–Bernoulli beam with complex stiffness Ei.
                            // Hdn_n is the complex wavenumber λ = (ω²ρA/EI)^¼. a_real and b_real
                            // are the real and imaginary parts of λL, so the sine, cosine, sinh
                            // and cosh of the complex λL can be built from real functions.
                            if (Stability.ReceptanceMethod == 5)
                            {
                                double Omega = 2 * Math.PI * i * dFreqRes;
                                Hdn_n = CSML.Complex.Pow(Omega * Omega * Rho * AreaET / Ei, 0.25);
                                a_real = Hdn_n.Re * BeamLength;
                                double b_real = Hdn_n.Im * BeamLength;
                                A1 = Math.Sin(a_real);
                                B1 = Math.Sin(b_real);
                                C1 = Math.Cos(a_real);
                                D1 = Math.Cos(b_real);
                                E1 = Math.Sinh(a_real);
                                F1 = Math.Sinh(b_real);
                                G1 = Math.Cosh(a_real);
                                H1 = Math.Cosh(b_real);

                                // Using sin(a+ib) = sin a·cosh b + i·cos a·sinh b and the matching
                                // identities, num is sin(λL)cosh(λL) − cos(λL)sinh(λL), and den_m
                                // starts as 1 + cos(λL)cosh(λL). Dividing by λ³EI gives the
                                // displacement-per-force term h.
                                num.Re = A1 * H1 * D1 * G1 - C1 * F1 * E1 * B1 - C1 * H1 * E1 * D1 - A1 * F1 * G1 * B1;
                                num.Im = C1 * F1 * D1 * G1 + A1 * H1 * E1 * B1 + A1 * F1 * E1 * D1 - C1 * H1 * G1 * B1;
                                den_m.Re = 1 + C1 * H1 * D1 * G1 + A1 * F1 * E1 * B1;
                                den_m.Im = C1 * H1 * E1 * B1 - A1 * F1 * D1 * G1;
                                den_m = CSML.Complex.Pow(Hdn_n, 3) * Ei * den_m;
                                Hd = num / den_m;
                                h11[0, i] += Hd.Re;
                                h11[1, i] += Hd.Im;

                                // This numerator is sin(λL)sinh(λL). Over λ²EI(1 + cos·cosh), it
                                // is the mixed term added to both l and n.
                                num.Re = A1 * H1 * E1 * D1 - C1 * F1 * G1 * B1;
                                num.Im = C1 * F1 * E1 * D1 + A1 * H1 * G1 * B1;
                                den_m.Re = 1 + C1 * H1 * D1 * G1 + A1 * F1 * E1 * B1;
                                den_m.Im = C1 * H1 * E1 * B1 - A1 * F1 * D1 * G1;
                                den_m = CSML.Complex.Pow(Hdn_n, 2) * Ei * den_m;
                                Hd = num / den_m;
                                l11[0, i] += Hd.Re;
                                l11[1, i] += Hd.Im;
                                n11[0, i] += Hd.Re;
                                n11[1, i] += Hd.Im;

                                // This numerator is sin(λL)cosh(λL) + cos(λL)sinh(λL). Over λEI(1
                                // + cos·cosh), it gives the rotation-per-moment term p.
                                num.Re = A1 * H1 * D1 * G1 - C1 * F1 * E1 * B1 + C1 * H1 * E1 * D1 + A1 * F1 * G1 * B1;
                                num.Im = C1 * F1 * D1 * G1 + A1 * H1 * E1 * B1 - A1 * F1 * E1 * D1 + C1 * H1 * G1 * B1;
                                den_m.Re = 1 + C1 * H1 * D1 * G1 + A1 * F1 * E1 * B1;
                                den_m.Im = C1 * H1 * E1 * B1 - A1 * F1 * D1 * G1;
                                den_m = Hdn_n * Ei * den_m;
                                Hd = num / den_m;
                                p11[0, i] += Hd.Re;
                                p11[1, i] += Hd.Im;

                                //   G1 : cosh(a*L)
                                //   H1 : cosh(b*L)
                                //   A1 : sin(a*L)
                                //   B1 : sin(b*L)
                                //   C1 : cos(a*L)
                                //   D1 : cos(b*L)
                                //   E1 : sinh(a*L)
                                //   F1 : sinh(b*L)
                            }
                        }
                    }
                }

                // With ReceptanceFitArtifact 0, the measured FRF replaces h11 while l, n and p
                // keep their fitted values. Any other value keeps the fitted h11 as well.
                if (Stability.ReceptanceFitArtifact == 0)
                {
                    if (Direction == 0)
                    {
                        for (i = 0; i < FRF_SIZE; i++)
                        {
                            h11[0, i] = RealXFrf.YData[i];
                            h11[1, i] = ImagXFrf.YData[i];
                        }
                    }
                    else if (Direction == 1)
                    {
                        for (i = 0; i < FRF_SIZE; i++)
                        {
                            h11[0, i] = RealYFrf.YData[i];
                            h11[1, i] = ImagYFrf.YData[i];
                        }
                    }
                }

                /**** Synthesis approach ****/
                if (Stability.ReceptanceMethod == 4)
                {
                    if (Log != null)
                        Log.Append("    Using Synthesis Approach.\r\n");
                    // Method 4 replaces l, n and p. l is the finite difference (h −
                    // cross)/TapSeparation between the direct and cross measurements, n equals l,
                    // and p = l·n/h = l²/h, all in complex arithmetic.
                    for (i = 0; i < FRF_SIZE; i++)
                    {
                        if (Direction == 0)
                        {
                            l11[0, i] = (1.0 / Stability.TapSeparation) * (h11[0, i] - RealXCross.YData[i]);
                            l11[1, i] = (1.0 / Stability.TapSeparation) * (h11[1, i] - ImagXCross.YData[i]);
                        }
                        else if (Direction == 1)
                        {
                            l11[0, i] = (1.0 / Stability.TapSeparation) * (h11[0, i] - RealYCross.YData[i]);
                            l11[1, i] = (1.0 / Stability.TapSeparation) * (h11[1, i] - ImagYCross.YData[i]);
                        }

                        n11[0, i] = l11[0, i];
                        n11[1, i] = l11[1, i];

                        ComplexMath.Multiply(n11[0, i], n11[1, i], l11[0, i], l11[1, i], out p11[0, i], out p11[1, i]);
                        ComplexMath.Divide(p11[0, i], p11[1, i], h11[0, i], h11[1, i], out p11[0, i], out p11[1, i]);
                    }
                }

				/****	DeCouple the Artifact Prior to Coupling the Tooling	****/
				if (LegacyArtifact != null)
				{
					Splash.lbMessage.Text = String.Format("DeCoupling Artifact");
					Splash.lbMessage.Invalidate();
					Splash.lbMessage.Update();

					if (Log != null)
						Log.Append("    DeCoupling Artifact.\r\n");
                    // Methods 1, 3 and 5 build the model receptances by chaining beam sections
                    // with ReceptanceFromModel. The other methods solve the whole model for modes
                    // and sum them. The same choice is made for every holder and for the tool.
                    if (Stability.ReceptanceMethod == 1 || Stability.ReceptanceMethod == 3 || Stability.ReceptanceMethod == 5)
                    {
                        int Els = 1;
                        if (Log != null)
                            Log.Append("    Using Element-By-Element Approach.\r\n");
                        ReceptanceFromModel(LegacyArtifact, f, 
                            hr11, lr11, nr11, pr11,
                            hr22, lr22, nr22, pr22,
                            hr12, lr12, nr12, pr12,
                            hr21, lr21, nr21, pr21, Els);
                    }
                    else
                    {
                        if(Log != null)
                            Log.Append("    Using Whole Model Approach.\r\n");                        
                        // ConstructMatrices must succeed before SolveMatrices, which reads K and
                        // M. The static call (true) comes first, then the modal call (false) fills
                        // the mode data passed below.
                        if(LegacyArtifact.ConstructMatrices() == 0)
                        {
                            LegacyArtifact.SolveMatrices(true,  0);
                            LegacyArtifact.SolveMatrices(false, 0);

                            // Direction 0 of the model is used for both X and Y, so the same model
                            // receptances serve both passes. In these arrays, 22 is node 1 and 11
                            // is the last node.
                            ReceptanceCouplingTimoshenko(dFreqRes, 0, LegacyArtifact.Nodes,
                                LegacyArtifact.CalcMode1, LegacyArtifact.CalcMode2, LegacyArtifact.ModeShape, 
                                LegacyArtifact.ModalStiffness, LegacyArtifact.ModalDamping, LegacyArtifact.NaturalFreq,
                                hr11, lr11, nr11, pr11,
                                hr12, lr12, nr12, pr12,
                                hr21, lr21, nr21, pr21,
                                hr22, lr22, nr22, pr22);
                        }
                        else if(Log != null)
                            Log.Append("    ERROR: Unable to Construct Matrices!\r\n");                        
                    }
                    // RCDecouple replaces h11..p11 in place with H21(H11 − S)⁻¹H12 − H22. This is
                    // the algebraic inverse of RCCoupleForward, so the artifact's contribution is
                    // removed from the assembly.
                    RCDecouple(f.Length, h11, l11, n11, p11,
                        hr11, lr11, nr11, pr11, hr12, lr12, nr12, pr12,
                        hr21, lr21, nr21, pr21, hr22, lr22, nr22, pr22);
				}

				// Coupling onto zero receptances makes RCCoupleForward return H11 − H12·H22⁻¹·H21,
				// which is the component clamped at its joint end. The tool step below also forces
				// rigid coupling when this flag is set.
				if (RigidToWall == 1)
				{
					// Null out the assembly receptances when simulating a rigid wall.
					for (i = 0; i < N; i++)
					{
						h11[0, i] = 0;
						h11[1, i] = 0;
						l11[0, i] = 0;
						l11[1, i] = 0;
						n11[0, i] = 0;
						n11[1, i] = 0;
						p11[0, i] = 0;
						p11[1, i] = 0;
					}
				}

                // CpTooling records the last holder slot that was actually coupled, and the tool
                // joint then uses KTF[CpTooling] and CTF[CpTooling]. For example, with the holder
                // and adapter 2 present it is 2, while adapter 2 itself was joined through index
                // 1.
                int CpTooling = 0;

                /**** Couple holder model ****/
                for (int HolderNum = 0; HolderNum < 5; HolderNum++)
				{
                    string Msg = "";
                    if (HolderNum == 0)
                        Msg = "Holder";
                    else
                        Msg = "Adapter" + HolderNum;
					if (LegacyHolder[HolderNum] != null)
					{
                        Splash.lbMessage.Text = String.Format("Coupling " + Msg);
                        Splash.lbMessage.Invalidate();
                        Splash.lbMessage.Update();
						if (Log != null)
						{
							if (HolderNum == 0)
								Log.Append("    Coupling Holder to Machine\r\n");
							else
								Log.Append("    Coupling " + Msg + ".\r\n");
						}
                        if (Stability.ReceptanceMethod == 1 || Stability.ReceptanceMethod == 3 || Stability.ReceptanceMethod == 5)
                        {
                            if (Log != null)
                                Log.Append("      Using Element-By-Element Approach.\r\n");
                            ReceptanceFromModel(LegacyHolder[HolderNum], f,
                                hr11, lr11, nr11, pr11,
                                hr22, lr22, nr22, pr22,
                                hr12, lr12, nr12, pr12,
                                hr21, lr21, nr21, pr21);
                        }
                        else
                        {
                            if (Log != null)
                                Log.Append("      Using Whole Model Approach.\r\n");
                            if (LegacyHolder[HolderNum].ConstructMatrices() == 0)
                            {
                                LegacyHolder[HolderNum].SolveMatrices(true, 0);
                                LegacyHolder[HolderNum].SolveMatrices(false, 0);
                                for (i = 0; i < 200; i++)
                                    LegacyHolder[HolderNum].ModalDamping[0, i] = 0.00075;
                                ReceptanceCouplingTimoshenko(dFreqRes, 0, LegacyHolder[HolderNum].Nodes,
                                    LegacyHolder[HolderNum].CalcMode1, LegacyHolder[HolderNum].CalcMode2, LegacyHolder[HolderNum].ModeShape,
                                    LegacyHolder[HolderNum].ModalStiffness, LegacyHolder[HolderNum].ModalDamping, LegacyHolder[HolderNum].NaturalFreq,
                                    hr11, lr11, nr11, pr11,
                                    hr12, lr12, nr12, pr12,
                                    hr21, lr21, nr21, pr21,
                                    hr22, lr22, nr22, pr22);
                            }
                            else if (Log != null)
                                Log.Append("      ERROR: Unable to Construct Matrices!\r\n");
                        }
                        // The holder in slot 0 always couples rigidly. Adapter k couples flexibly
                        // unless KTF[k−1] and CTF[k−1] are both 0. The HolderNum test comes first,
                        // so index −1 is never read.
                        if (HolderNum == 0 || (KTF[HolderNum - 1] == 0 && CTF[HolderNum - 1] == 0))
						{
							if (Log != null)
								Log.Append("      Using Rigid Coupling.\r\n");
							RCCoupleForward(f.Length, h11, l11, n11, p11,
								hr11, lr11, nr11, pr11, hr12, lr12, nr12, pr12,
								hr21, lr21, nr21, pr21, hr22, lr22, nr22, pr22);
						}
						else
						{
							if (Log != null)
								Log.Append("      Using Flexible Coupling.\r\n");
							// Only the tilt-coupling stiffness and damping (ktf, ctf) are nonzero.
							// The translational and moment joint terms are passed as 0.
							RCCoupleForwardFlex(f, 0, 0, KTF[HolderNum - 1],
								0, 0, CTF[HolderNum - 1],
								h11, l11, n11, p11,
								hr11, lr11, nr11, pr11, hr12, lr12, nr12, pr12,
								hr21, lr21, nr21, pr21, hr22, lr22, nr22, pr22);
						}
                        CpTooling = HolderNum;
					}
				}
                Splash.lbMessage.Text = String.Format("Coupling Tool");
                Splash.lbMessage.Invalidate();
                Splash.lbMessage.Update();

				/**** Couple tool model ****/
				if (LegacyTool != null)
				{
					if (Log != null)
						Log.Append("    Coupling Tool.\r\n");
					if (Stability.ReceptanceMethod == 1 || Stability.ReceptanceMethod == 3 || Stability.ReceptanceMethod == 5)
					{
						if (Log != null)
							Log.Append("      Using Element-By-Element Approach.\r\n");
						ReceptanceFromModel(LegacyTool, f, hr11, lr11, nr11, pr11,
							hr22, lr22, nr22, pr22, hr12, lr12, nr12, pr12, hr21, lr21, nr21, pr21);
					}
					else
					{
						if (Log != null)
							Log.Append("      Using Whole Model Approach.\r\n");
						if (LegacyTool.ConstructMatrices() == 0)
						{
							LegacyTool.SolveMatrices(true, 0);
							LegacyTool.SolveMatrices(false, 0);
							for (i = 0; i < 200; i++)
								LegacyTool.ModalDamping[0, i] = 0.00075;
							ReceptanceCouplingTimoshenko(dFreqRes, 0, LegacyTool.Nodes,
								LegacyTool.CalcMode1, LegacyTool.CalcMode2, LegacyTool.ModeShape,
								LegacyTool.ModalStiffness, LegacyTool.ModalDamping, LegacyTool.NaturalFreq,
								hr11, lr11, nr11, pr11, hr12, lr12, nr12, pr12, hr21, lr21, nr21, pr21, hr22, lr22, nr22, pr22);
						}
						else if (Log != null)
							Log.Append("      ERROR: Unable to Construct Matrices!\r\n");
					}
					// Rigid coupling is used when the tool's joint values are both zero, or
					// whenever RigidToWall is 1, regardless of KTF and CTF.
					if ((KTF[CpTooling] == 0 && CTF[CpTooling] == 0) || RigidToWall == 1)
					{
						if (Log != null)
							Log.Append("      Using Rigid Coupling.\r\n");
						RCCoupleForward(f.Length, h11, l11, n11, p11,
							hr11, lr11, nr11, pr11, hr12, lr12, nr12, pr12,
							hr21, lr21, nr21, pr21, hr22, lr22, nr22, pr22);
					}
					else
					{
						if (Log != null)
							Log.Append("      Using Flexible Coupling.\r\n");
						RCCoupleForwardFlex(f, 0, 0, KTF[CpTooling],
							0, 0, CTF[CpTooling],
							h11, l11, n11, p11,
							hr11, lr11, nr11, pr11, hr12, lr12, nr12, pr12,
							hr21, lr21, nr21, pr21, hr22, lr22, nr22, pr22);
					}
				}

                // The RC series receive h11, the coupled assembly. The Tool series receive hr11,
                // the receptance last computed for a component, which is the tool's when a tool
                // model is set. Scales are copied from the input FRF series.
                if (Direction == 0)
                {
                    for (i = 0; i < FRF_SIZE; i++)
                    {
                        RealXRC.YData[i] = h11[0, i];
                        ImagXRC.YData[i] = h11[1, i];
                        RealXRC.XScale = RealXFrf.XScale;
                        ImagXRC.XScale = ImagXFrf.XScale;
                        RealXTool.YData[i] = hr11[0, i];
                        ImagXTool.YData[i] = hr11[1, i];
                        RealXTool.XScale = RealXFrf.XScale;
                        ImagXTool.XScale = ImagXFrf.XScale;
                    }
                }

                // With Symmetric 1, the X results are also written as Y, and Direction becomes 1,
                // so the loop increment makes it 2 and the Y pass is skipped.
                if (Stability.Symmetric == 1 && Direction == 0)
                    Direction = 1;

                if (Direction == 1)
                {
                    for (i = 0; i < FRF_SIZE; i++)
                    {
                        RealYRC.YData[i] = h11[0, i];
                        ImagYRC.YData[i] = h11[1, i];
                        RealYRC.XScale = RealYFrf.XScale;
                        ImagYRC.XScale = ImagYFrf.XScale;
                        RealYTool.YData[i] = hr11[0, i];
                        ImagYTool.YData[i] = hr11[1, i];
                        RealYTool.XScale = RealYFrf.XScale;
                        ImagYTool.XScale = ImagYFrf.XScale;
                    }
                }
            }

            // Every break in the direction loop lands here, so the dialog is closed and disposed
            // on those paths too.
            Splash.Close();
            Splash.Dispose();

            return 0;
        }

		/*******************************************************************************/
		/*										                      	               */
		/*					       Calculations									       */
		/*										  						               */
		/*******************************************************************************/

		public static int ReceptanceFromModel(SpaData SD, double[] f,
			double[,] h11, double[,] l11, double[,] n11, double[,] p11,
			double[,] h22, double[,] l22, double[,] n22, double[,] p22,
			double[,] h12, double[,] l12, double[,] n12, double[,] p12,
			double[,] h21, double[,] l21, double[,] n21, double[,] p21)
		{
			// Uses one sub-element per beam section.
			return ReceptanceFromModel(SD, f,
				h11, l11, n11, p11, h22, l22, n22, p22,
				h12, l12, n12, p12, h21, l21, n21, p21, 1);
		}

		/// <summary>
		/// Builds the free-free receptances of a stepped shaft by chaining beam sections between
		/// consecutive nodes j and j+1. Each section's 4×4 receptance set is coupled end to end
		/// onto the running totals. It assumes nodes are numbered in order along the shaft and
		/// returns 0, or −1 after a message if a beam's material is not defined.
		/// </summary>
		public static int ReceptanceFromModel(SpaData SD, double[] f,
			double[,] h11, double[,] l11, double[,] n11, double[,] p11,
			double[,] h22, double[,] l22, double[,] n22, double[,] p22,
			double[,] h12, double[,] l12, double[,] n12, double[,] p12,
			double[,] h21, double[,] l21, double[,] n21, double[,] p21, int els)
		{
			int result, result_;
			int ind, num;
			int j;
			int i;
			int k;
			int Length;

			double Diameter, Thickness, Length2;
			double E, E2, Density, Density2, Ratio, Ratio2;
			double Loss, I1, I2, EIr, EIi, Area1, Area2;
			double G1, G2, AreaSum, AatG, MR, ShpeFac, MPL, BB;

			// Length is the number of frequency points. The per-section arrays allocated here are
			// replaced by TimoFreeFree's out arrays for each section.
			Length = f.Length;

			double[,] h11_, l11_, n11_, p11_, h12_, l12_, n12_, p12_, h21_, l21_, n21_, p21_, h22_, l22_, n22_, p22_;
			h11_ = new double[2, Length];
			l11_ = new double[2, Length];
			n11_ = new double[2, Length];
			p11_ = new double[2, Length];
			h12_ = new double[2, Length];
			l12_ = new double[2, Length];
			n12_ = new double[2, Length];
			p12_ = new double[2, Length];
			h21_ = new double[2, Length];
			l21_ = new double[2, Length];
			n21_ = new double[2, Length];
			p21_ = new double[2, Length];
			h22_ = new double[2, Length];
			l22_ = new double[2, Length];
			n22_ = new double[2, Length];
			p22_ = new double[2, Length];

			ind = 0;

			// Section j runs between nodes j and j+1, giving up to Nodes−1 sections. An interval
			// with no beam adds nothing, and the next section is joined directly onto the running
			// totals.
			for (j = 1; j < SD.Nodes; j++)
			{
				result = -1;
				result_ = -1;
				// At most two beams may share an interval. The one with the larger OD becomes
				// result_ (outer) and the other becomes result (inner); with one beam, both point
				// at it. A third beam on the same nodes only shows a message box and is otherwise
				// ignored.
				for (i = 0; i < SD.Beams; i++)
				{
					if (SD.Beam[i].Node1 == j && SD.Beam[i].Node2 == j + 1 || SD.Beam[i].Node2 == j && SD.Beam[i].Node1 == j + 1)
					{
						if (result == -1 && result_ == -1)
						{
							result = i; // element of smaller diameter.
							result_ = i; // element of larger diameter.
						}
						else if (result == result_)
						{
							if (SD.Beam[i].OD > SD.Beam[result].OD)
							{
								result_ = i;
							}
							else
							{
								result = i;
							}
						}
						else
						{
						    MessageBox.Show("Error Constructing Matrices");
						}
					}
				}

				if (result_ >= 0)
				{
                    // The section's geometry comes from the outer beam: its OD is the outer
                    // diameter, its ID the bore, and its length the distance between its nodes.
                    Diameter = SD.Beam[result_].OD;
					Thickness = SD.Beam[result_].ID;
					Length2 = Math.Abs(SD.Node[SD.Beam[result_].Node1].Position - SD.Node[SD.Beam[result_].Node2].Position);
					// A beam whose material is not defined stops the calculation, as in
					// ConstructMatrices.
					foreach (int b in new int[] { result_, result })
						if (MaterialNumber(SD.Beam[b].MName, SD.Materials, SD.Material) < 0)
						{	MessageBox.Show(String.Format("Material specified for Beam {0:D} is not defined.", b+1),
								"Error Constructing Matrices", MessageBoxButtons.OK);
							return(-1);
						}
					E  = SD.Material[MaterialNumber(SD.Beam[result_].MName, SD.Materials, SD.Material)].Modulus;
					Density = SD.Material[MaterialNumber(SD.Beam[result_].MName, SD.Materials, SD.Material)].Density;
					Ratio = SD.Material[MaterialNumber(SD.Beam[result_].MName, SD.Materials, SD.Material)].Ratio;

					// Inner beam sharing the same nodes

					if (result != result_)
					{
                        E2 = SD.Material[MaterialNumber(SD.Beam[result].MName, SD.Materials, SD.Material)].Modulus;
                        Density2 = SD.Material[MaterialNumber(SD.Beam[result].MName, SD.Materials, SD.Material)].Density;
                        Ratio2 = SD.Material[MaterialNumber(SD.Beam[result].MName, SD.Materials, SD.Material)].Ratio;
					}
					else
					{
                        // With no separate inner beam, E2, Density2 and Ratio2 are 0, so the bore
                        // adds no stiffness or mass. Area2 and I2 are still counted in AreaSum, MR
                        // and ShpeFac.
                        E2 = 0;
						Density2 = 0;
						Ratio2 = 0;
					}

					// Plug In

                    Loss = 0.0015;
                    // The outer tube and a solid core of the bore's diameter are combined: EI and
                    // GA add, mass per length sums density times area, and ShpeFac is the radius
                    // of gyration √((I1+I2)/AreaSum). The loss factor 0.0015 turns into the
                    // imaginary part of EI.
                    I1 = Math.PI / 64 * (Math.Pow(Diameter, 4) - Math.Pow(Thickness, 4));
                    I2 = Math.PI / 64 * Math.Pow(Thickness, 4);
                    EIr = E * I1 + E2 * I2;
                    EIi = EIr * Loss;
                    Area1 = Math.PI / 4 * (Math.Pow(Diameter, 2) - Math.Pow(Thickness, 2));
                    Area2 = Math.PI / 4 * Math.Pow(Thickness, 2);
                    G1 = E / (2 * (1 + Ratio));
                    G2 = E2 / (2 * (1 + Ratio2));
                    AreaSum = Area1 + Area2;
                    AatG = G1 * Area1 + G2 * Area2;
                    MR = (Ratio * Area1 + Ratio2 * Area2) / AreaSum;
                    ShpeFac = Math.Pow((I1 + I2) / AreaSum, 0.5);
                    MPL = Density * Area1 + Density2 * Area2;

                    // BB is the Timoshenko shear coefficient of a circular section. For a solid
                    // section with ratio 0.29 it is 6·1.29²/(7 + 3.48 + 0.336) ≈ 0.923. A bored
                    // section uses the hollow-circle form with the outer beam's Ratio.
                    if (Thickness == 0)
                        BB = 6.0 * Math.Pow(1.0 + MR, 2) / (7 + 12 * MR + 4 * Math.Pow(MR, 2));
                    else
                        BB = 6.0 * Math.Pow(1.0 + Ratio, 2) * Math.Pow(Math.Pow(Thickness, 2) + Math.Pow(Diameter, 2), 2) / (7 * Math.Pow(Thickness, 4) + 34 * Math.Pow(Thickness, 2) * Math.Pow(Diameter, 2) + 7 * Math.Pow(Diameter, 4) + Ratio * (12 * Math.Pow(Thickness, 4) + 48 * Math.Pow(Thickness, 2) * Math.Pow(Diameter, 2) + 12 * Math.Pow(Diameter, 4)) + Math.Pow(Ratio, 2) * (4 * Math.Pow(Thickness, 4) + 16 * Math.Pow(Thickness, 2) * Math.Pow(Diameter, 2) + 4 * Math.Pow(Diameter, 4)));

					ind = ind + 1; // Number of elements.

					num = els;

                    TimoFreeFree(f, EIr, EIi, Length2, AatG, BB, ShpeFac, MPL, num,
                              out h11_, out l11_, out n11_, out p11_,
                              out h22_, out l22_, out n22_, out p22_,
                              out h12_, out l12_, out n12_, out p12_,
                              out h21_, out l21_, out n21_, out p21_);

                    // The first section is copied as is. Each later section is joined to the
                    // totals by RCCoupleFreeFree, which writes the joined result into the
                    // section's own arrays, and the copy below makes that the new running total.
                    if (ind > 1)
						RCCoupleFreeFree(Length, h11_, l11_, n11_, p11_, h12_, l12_, n12_, p12_, h21_, l21_, n21_, p21_, h22_, l22_, n22_, p22_,
							h11, l11, n11, p11, h12, l12, n12, p12, h21, l21, n21, p21, h22, l22, n22, p22);

					// Copying values, rather than reassigning references, leaves the result in the
					// caller's arrays.
					for (i = 0; i < 2; i++)
					{
						for (k = 0; k < Length; k++)
						{
							h11[i, k] = h11_[i, k];
							h12[i, k] = h12_[i, k];
							h21[i, k] = h21_[i, k];
							h22[i, k] = h22_[i, k];
							l11[i, k] = l11_[i, k];
							l12[i, k] = l12_[i, k];
							l21[i, k] = l21_[i, k];
							l22[i, k] = l22_[i, k];
							n11[i, k] = n11_[i, k];
							n12[i, k] = n12_[i, k];
							n21[i, k] = n21_[i, k];
							n22[i, k] = n22_[i, k];
							p11[i, k] = p11_[i, k];
	                        p12[i, k] = p12_[i, k];
							p21[i, k] = p21_[i, k];
							p22[i, k] = p22_[i, k];
						}
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Fills SD with one of several built-in artifact geometries chosen by exact name, all
		/// using a single material called "Steel", and returns 0. An unknown name returns −1.
		/// </summary>
		public static int LoadDefaultArtifact(SpaData SD, string ArtifactName)
		{
			int i;
			int Found = 0;

			SD.NormalizeNode = 1;
			SD.ExciteNode = 1;
			SD.ResponseNode = 1;

			// Beam slots 0–99 receive consecutive node pairs and the material name before the name
			// is checked, so they are overwritten even when −1 is returned.
			for (i = 0; i < 100; i++)
			{
				SD.Beam[i].Node1 = i + 1;
				SD.Beam[i].Node2 = i + 2;
				SD.Beam[i].MName = "Steel";
			}

			// Each case builds positions as running sums of segment lengths and gives each
			// consecutive-node beam its diameters. For example, four of the three-node cases place
			// nodes at 0, 0.02 and 0.06, with a solid first beam and a bored second one.
			switch (ArtifactName)
			{
				case "Mikron Artifact":
					Found = 1;
					SD.Nodes = 4;
					SD.Beams = 3;
					SD.Node[1].Position = 0;
					SD.Node[2].Position = SD.Node[1].Position + 0.01555;
					SD.Node[3].Position = SD.Node[2].Position + 0.00073;
					SD.Node[4].Position = SD.Node[3].Position + 0.06267;
					SD.Beam[0].OD = 0.0527;
					SD.Beam[0].ID = 0;
					SD.Beam[1].OD = 0.0527;
					SD.Beam[1].ID = 0.0445;
					SD.Beam[2].OD = 0.0634;
					SD.Beam[2].ID = 0.0445;
					break;
				case "HSK63 Artifact":
					Found = 1;
					SD.Nodes = 3;
					SD.Beams = 2;
					SD.Node[1].Position = 0;
					SD.Node[2].Position = SD.Node[1].Position + 0.02;
					SD.Node[3].Position = SD.Node[2].Position + 0.04;
					SD.Beam[0].OD = 0.0526;
					SD.Beam[0].ID = 0;
					SD.Beam[1].OD = 0.0526;
					SD.Beam[1].ID = 0.03;
					break;
				case "HSK100 Artifact":
					Found = 1;
					SD.Nodes = 3;
					SD.Beams = 2;
					SD.Node[1].Position = 0;
					SD.Node[2].Position = SD.Node[1].Position + 0.02;
					SD.Node[3].Position = SD.Node[2].Position + 0.04;
					SD.Beam[0].OD = 0.1;
					SD.Beam[0].ID = 0;
					SD.Beam[1].OD = 0.1;
					SD.Beam[1].ID = 0.08;
					break;
				case "CAT40 Artifact":
					Found = 1;
					SD.Nodes = 3;
					SD.Beams = 2;
					SD.Node[1].Position = 0;
					SD.Node[2].Position = SD.Node[1].Position + 0.02;
					SD.Node[3].Position = SD.Node[2].Position + 0.04;
					SD.Beam[0].OD = 0.04445;
					SD.Beam[0].ID = 0;
					SD.Beam[1].OD = 0.04445;
					SD.Beam[1].ID = 0.025;
					break;
				case "CAT50 Artifact":
					Found = 1;
					SD.Nodes = 3;
					SD.Beams = 2;
					SD.Node[1].Position = 0;
					SD.Node[2].Position = SD.Node[1].Position + 0.02;
					SD.Node[3].Position = SD.Node[2].Position + 0.04;
					SD.Beam[0].OD = 0.06985;
					SD.Beam[0].ID = 0;
					SD.Beam[1].OD = 0.06985;
					SD.Beam[1].ID = 0.045;
					break;
				case "HSK63A Short":
					Found = 1;
					SD.Nodes = 7;
					SD.Beams = 6;
					SD.Node[1].Position = 0;
					SD.Node[2].Position = SD.Node[1].Position + 0.01;
					SD.Node[3].Position = SD.Node[2].Position + 0.005;
					SD.Node[4].Position = SD.Node[3].Position + 0.006;
					SD.Node[5].Position = SD.Node[4].Position + 0.005;
					SD.Node[6].Position = SD.Node[5].Position + 0.02;
					SD.Node[7].Position = SD.Node[6].Position + 0.04;
					SD.Beam[0].OD = 0.063;
					SD.Beam[0].ID = 0.035;
					SD.Beam[1].OD = 0.063;
					SD.Beam[1].ID = 0.016;
					SD.Beam[2].OD = 0.0547;
					SD.Beam[2].ID = 0.016;
					SD.Beam[3].OD = 0.063;
					SD.Beam[3].ID = 0;
					SD.Beam[4].OD = 0.0525;
					SD.Beam[4].ID = 0;
					SD.Beam[5].OD = 0.0525;
					SD.Beam[5].ID = 0.03;
					break;
				case "HSK63A Long":
					Found = 1;
					SD.Nodes = 7;
					SD.Beams = 6;
					SD.Node[1].Position = 0;
					SD.Node[2].Position = SD.Node[1].Position + 0.01;
					SD.Node[3].Position = SD.Node[2].Position + 0.005;
					SD.Node[4].Position = SD.Node[3].Position + 0.006;
					SD.Node[5].Position = SD.Node[4].Position + 0.005;
					SD.Node[6].Position = SD.Node[5].Position + 0.02;
					SD.Node[7].Position = SD.Node[6].Position + 0.1;
					SD.Beam[0].OD = 0.063;
					SD.Beam[0].ID = 0.035;
					SD.Beam[1].OD = 0.063;
					SD.Beam[1].ID = 0.016;
					SD.Beam[2].OD = 0.0547;
					SD.Beam[2].ID = 0.016;
					SD.Beam[3].OD = 0.063;
					SD.Beam[3].ID = 0;
					SD.Beam[4].OD = 0.0525;
					SD.Beam[4].ID = 0;
					SD.Beam[5].OD = 0.0525;
					SD.Beam[5].ID = 0.03;
					break;
				case "MTRC Example1":
					Found = 1;
					SD.Nodes = 3;
					SD.Beams = 2;
					SD.Node[1].Position = 0;
					SD.Node[2].Position = SD.Node[1].Position + 0.02;
					SD.Node[3].Position = SD.Node[2].Position + 0.1;
					SD.Beam[0].OD = 0.0525;
					SD.Beam[0].ID = 0;
					SD.Beam[1].OD = 0.0525;
					SD.Beam[1].ID = 0.03;
					break;
				case "MTRC Example2":
					Found = 1;
					SD.Nodes = 3;
					SD.Beams = 2;
					SD.Node[1].Position = 0;
					SD.Node[2].Position = SD.Node[1].Position + 0.01982;
					SD.Node[3].Position = SD.Node[2].Position + 0.04006;
					SD.Beam[0].OD = 0.05259;
					SD.Beam[0].ID = 0;
					SD.Beam[1].OD = 0.05259;
					SD.Beam[1].ID = 0.02983;
					break;
			}

			// Only a recognized name gets the material, zeroed spring, mass and bearing counts,
			// damping 0.0015 for all 200 modes, and the default weak springs. AddWeakSprings
			// relies on the Nodes value set in the switch.
			if (Found == 1)
			{
				SD.Materials = 1;
				SD.Material[0].Name = "Steel";
				SD.Material[0].Density = 7819.5;
				SD.Material[0].Modulus = 2.035e+11;
				SD.Material[0].Ratio = 0.29;
				SD.Springs = 0;
				SD.Masses = 0;
				SD.Bearings = 0;
				SD.MinFreq = 0;
				SD.MaxFreq = 200000;
				for (i = 0; i < 200; i++)
					SD.Damping[i] = 0.0015;
				// Springs and Bearings were just zeroed, so this leaves exactly one weak-spring
				// bearing and two springs.
				SD.AddWeakSprings();
				return 0;
			}
			return -1;
		}

		/*********************************************************************/
		/*   Free-free Timoshenko beam receptances by direct inversion       */
		/*********************************************************************/
		public static void TimoFreeFree(double[] f, double EI_r, double EI_i, double L, double AG, double kp, double rg, double mpl, int n,
			out double[,] h11, out double[,] l11, out double[,] n11, out double[,] p11,
			out double[,] h22, out double[,] l22, out double[,] n22, out double[,] p22,
			out double[,] h12, out double[,] l12, out double[,] n12, out double[,] p12,
			out double[,] h21, out double[,] l21, out double[,] n21, out double[,] p21)
		{
			// Returns the free–free receptances of a uniform Timoshenko beam of length L divided
			// into n equal sub-elements. End 1 is the first pair of degrees of freedom and end 2
			// the last pair. All sixteen outputs are new arrays, so the caller's references are
			// replaced rather than filled.
			h11 = new double[2, f.Length];
			l11 = new double[2, f.Length];
			n11 = new double[2, f.Length];
			p11 = new double[2, f.Length];
			h12 = new double[2, f.Length];
			l12 = new double[2, f.Length];
			n12 = new double[2, f.Length];
			p12 = new double[2, f.Length];
			h21 = new double[2, f.Length];
			l21 = new double[2, f.Length];
			n21 = new double[2, f.Length];
			p21 = new double[2, f.Length];
			h22 = new double[2, f.Length];
			l22 = new double[2, f.Length];
			n22 = new double[2, f.Length];
			p22 = new double[2, f.Length];

			int r, c, el, FreqNum;
			// EI is complex (stiffness plus loss part), so Phi and every matrix term below are
			// complex as well.
			CSML.Complex EI = new CSML.Complex(EI_r, EI_i);
			CSML.Complex Phi = new CSML.Complex();
			// The CSML matrices here are indexed from 1. Each 4×4 element matrix orders its
			// degrees of freedom as translation and rotation at the first end, then at the second.
			// Off-diagonal and second-end terms are filled from symmetry. The rotary-inertia part
			// scales with (rg/L)².
			CSML.Matrix MassE = new CSML.Matrix(4, 4);
			CSML.Matrix MassT = new CSML.Matrix(4, 4);
			CSML.Matrix MassR = new CSML.Matrix(4, 4);
			CSML.Matrix StiffE = new CSML.Matrix(4, 4);
			CSML.Matrix StiffB = new CSML.Matrix(4, 4);
			CSML.Matrix StiffS = new CSML.Matrix(4, 4);

			// L becomes the sub-element length; for example, 0.06 with n 3 gives 0.02. Phi =
			// 12EI/(kp·AG·L²) is the shear-deformation ratio of one sub-element.
			L /= n;
			Phi = 12 * EI / (kp * AG * L * L);

			// Translational mass
			MassT[1, 1] = mpl * L / ((1 + Phi) * (1 + Phi)) / 840 * (312 + 588 * Phi + 280 * (Phi * Phi));
			MassT[1, 2] = mpl * L / ((1 + Phi) * (1 + Phi)) / 840 * ((44 + 77 * Phi + 35 * (Phi * Phi)) * L);
			MassT[1, 3] = mpl * L / ((1 + Phi) * (1 + Phi)) / 840 * (108 + 252 * Phi + 140 * (Phi * Phi));
			MassT[1, 4] = mpl * L / ((1 + Phi) * (1 + Phi)) / 840 * (-(26 + 63 * Phi + 35 * (Phi * Phi)) * L);
			MassT[2, 1] = MassT[1, 2];
			MassT[2, 2] = mpl * L / ((1 + Phi) * (1 + Phi)) / 840 * ((8 + 14 * Phi + 7 * (Phi * Phi)) * L * L);
			MassT[2, 3] = mpl * L / ((1 + Phi) * (1 + Phi)) / 840 * ((26 + 63 * Phi + 35 * (Phi * Phi)) * L);
			MassT[2, 4] = mpl * L / ((1 + Phi) * (1 + Phi)) / 840 * (-(6 + 14 * Phi + 7 * (Phi * Phi)) * L * L);
			MassT[3, 1] = MassT[1, 3];
			MassT[3, 2] = MassT[2, 3];
			MassT[3, 3] = MassT[1, 1];
			MassT[3, 4] = -MassT[1, 2];
			MassT[4, 1] = MassT[1, 4];
			MassT[4, 2] = MassT[2, 4];
			MassT[4, 3] = MassT[3, 4];
			MassT[4, 4] = MassT[2, 2];

			// Rotary inertia
			MassR[1, 1] = mpl * L / ((1 + Phi) * (1 + Phi)) * (rg / L * (rg / L)) / 30 * 36;
			MassR[1, 2] = mpl * L / ((1 + Phi) * (1 + Phi)) * (rg / L * (rg / L)) / 30 * ((3 - 15 * Phi) * L);
			MassR[1, 3] = mpl * L / ((1 + Phi) * (1 + Phi)) * (rg / L * (rg / L)) / 30 * -36;
			MassR[1, 4] = mpl * L / ((1 + Phi) * (1 + Phi)) * (rg / L * (rg / L)) / 30 * ((3 - 15 * Phi) * L);
			MassR[2, 1] = MassR[1, 2];
			MassR[2, 2] = mpl * L / ((1 + Phi) * (1 + Phi)) * (rg / L * (rg / L)) / 30 * ((4 + 5 * Phi + 10 * (Phi * Phi)) * L * L);
			MassR[2, 3] = mpl * L / ((1 + Phi) * (1 + Phi)) * (rg / L * (rg / L)) / 30 * (-(3 - 15 * Phi) * L);
			MassR[2, 4] = mpl * L / ((1 + Phi) * (1 + Phi)) * (rg / L * (rg / L)) / 30 * (-(1 + 5 * Phi - 5 * (Phi * Phi)) * L * L);
			MassR[3, 1] = MassR[1, 3];
			MassR[3, 2] = MassR[2, 3];
			MassR[3, 3] = MassR[1, 1];
			MassR[3, 4] = -MassR[1, 2];
			MassR[4, 1] = MassR[1, 4];
			MassR[4, 2] = MassR[2, 4];
			MassR[4, 3] = MassR[3, 4];
			MassR[4, 4] = MassR[2, 2];

			// Bending stiffness
			StiffB[1, 1] = EI / (L * L * L * ((1 + Phi) * (1 + Phi))) * 12;
			StiffB[1, 2] = EI / (L * L * L * ((1 + Phi) * (1 + Phi))) * (6 * L);
			StiffB[1, 3] = -StiffB[1, 1];
			StiffB[1, 4] = StiffB[1, 2];
			StiffB[2, 1] = StiffB[1, 2];
			StiffB[2, 2] = EI / (L * L * L * ((1 + Phi) * (1 + Phi))) * ((4 + 2 * Phi + Phi * Phi) * L * L);
			StiffB[2, 3] = -StiffB[1, 2];
			StiffB[2, 4] = EI / (L * L * L * ((1 + Phi) * (1 + Phi))) * ((2 - 2 * Phi - Phi * Phi) * L * L);
			StiffB[3, 1] = StiffB[1, 3];
			StiffB[3, 2] = StiffB[2, 3];
			StiffB[3, 3] = StiffB[1, 1];
			StiffB[3, 4] = -StiffB[1, 2];
			StiffB[4, 1] = StiffB[1, 4];
			StiffB[4, 2] = StiffB[2, 4];
			StiffB[4, 3] = StiffB[3, 4];
			StiffB[4, 4] = StiffB[2, 2];

			// Shear stiffness
			StiffS[1, 1] = kp * AG * (Phi * Phi) / (4 * L * ((1 + Phi) * (1 + Phi))) * 4;
			StiffS[1, 2] = kp * AG * (Phi * Phi) / (4 * L * ((1 + Phi) * (1 + Phi))) * (2 * L);
			StiffS[1, 3] = kp * AG * (Phi * Phi) / (4 * L * ((1 + Phi) * (1 + Phi))) * -4;
			StiffS[1, 4] = kp * AG * (Phi * Phi) / (4 * L * ((1 + Phi) * (1 + Phi))) * (2 * L);
			StiffS[2, 1] = kp * AG * (Phi * Phi) / (4 * L * ((1 + Phi) * (1 + Phi))) * (2 * L);
			StiffS[2, 2] = kp * AG * (Phi * Phi) / (4 * L * ((1 + Phi) * (1 + Phi))) * (L * L);
			StiffS[2, 3] = kp * AG * (Phi * Phi) / (4 * L * ((1 + Phi) * (1 + Phi))) * (-2 * L);
			StiffS[2, 4] = kp * AG * (Phi * Phi) / (4 * L * ((1 + Phi) * (1 + Phi))) * (L * L);
			StiffS[3, 1] = kp * AG * (Phi * Phi) / (4 * L * ((1 + Phi) * (1 + Phi))) * -4;
			StiffS[3, 2] = kp * AG * (Phi * Phi) / (4 * L * ((1 + Phi) * (1 + Phi))) * (-2 * L);
			StiffS[3, 3] = kp * AG * (Phi * Phi) / (4 * L * ((1 + Phi) * (1 + Phi))) * 4;
			StiffS[3, 4] = kp * AG * (Phi * Phi) / (4 * L * ((1 + Phi) * (1 + Phi))) * (-2 * L);
			StiffS[4, 1] = kp * AG * (Phi * Phi) / (4 * L * ((1 + Phi) * (1 + Phi))) * (2 * L);
			StiffS[4, 2] = kp * AG * (Phi * Phi) / (4 * L * ((1 + Phi) * (1 + Phi))) * (L * L);
			StiffS[4, 3] = kp * AG * (Phi * Phi) / (4 * L * ((1 + Phi) * (1 + Phi))) * (-2 * L);
			StiffS[4, 4] = kp * AG * (Phi * Phi) / (4 * L * ((1 + Phi) * (1 + Phi))) * (L * L);

			// Added together, the bending and shear parts give the usual Timoshenko stiffness. For
			// example, term [2,2] sums to EI(4+Phi)/(L(1+Phi)) and term [1,1] to 12EI/(L³(1+Phi)).
			MassE = MassT + MassR;
			StiffE = StiffB + StiffS;

			// Assemble the n sub-elements
			CSML.Matrix MassG = new CSML.Matrix(n * 2 + 2, n * 2 + 2);
			CSML.Matrix StiffG = new CSML.Matrix(n * 2 + 2, n * 2 + 2);
			// Sub-element el occupies global rows and columns 2el+1 to 2el+4 and overlaps its
			// neighbour in two of them, so n sub-elements give 2n+2 degrees of freedom: 4 for n 1
			// and 8 for n 3.
			for (el = 0; el < n; el++)
			{
				for (r = 1; r <= 4; r++)
				{
					for (c = 1; c <= 4; c++)
					{
						MassG[r + el * 2, c + el * 2] = MassG[r + el * 2, c + el * 2] + MassE[r, c];
						StiffG[r + el * 2, c + el * 2] = StiffG[r + el * 2, c + el * 2] + StiffE[r, c];
					}
				}
			}

			int Dof = MassG.ColumnCount;
			int Size = Dof * 2;
			// Dyn holds the complex dynamic stiffness Z = K − ω²M in real form [[Re Z, −Im Z], [Im
			// Z, Re Z]]. Its inverse has the same block pattern built from Z⁻¹, so afterwards
			// Dyn[r, c] is Re(Z⁻¹) and Dyn[r + Dof, c] is Im(Z⁻¹).
			double[,] Dyn = new double[Size, Size];
			int irow = 0;
			int icol = 0;
			double big, dum, pivinv, fac;
			int[] indxc = new int[Size];
			int[] indxr = new int[Size];
			int[] ipiv = new int[Size];

			// Dyn and the pivot arrays are shared across frequencies. Dyn is fully rewritten
			// below, and ipiv is cleared before each inversion.
			for (FreqNum = 0; FreqNum < f.Length; FreqNum++)
			{
				double Omega = f[FreqNum] * 2 * Math.PI;

				// Real representation of the complex dynamic stiffness
				for (r = 0; r < Dof; r++)
				{
					for (c = 0; c < Dof; c++)
					{
						Dyn[r, c] = -MassG[r + 1, c + 1].Re * Omega * Omega + StiffG[r + 1, c + 1].Re;
						Dyn[r + Dof, c] = -MassG[r + 1, c + 1].Im * Omega * Omega + StiffG[r + 1, c + 1].Im;
						Dyn[r, c + Dof] = MassG[r + 1, c + 1].Im * Omega * Omega - StiffG[r + 1, c + 1].Im;
						Dyn[r + Dof, c + Dof] = -MassG[r + 1, c + 1].Re * Omega * Omega + StiffG[r + 1, c + 1].Re;
					}
				}

				// Gauss-Jordan inversion with full pivoting
				for (r = 0; r < Size; r++)
					ipiv[r] = 0;

				// In-place Gauss–Jordan inversion with full pivoting. Each pass picks the largest
				// unused element as the pivot, swaps its row onto the diagonal, and records the
				// row and column in indxr and indxc.
				for (r = 0; r < Size; r++)
				{
					big = 0;
					for (c = 0; c < Size; c++)
					{
						if (ipiv[c] != 1)
						{
							for (el = 0; el < Size; el++)
							{
								if (ipiv[el] == 0 && Math.Abs(Dyn[c, el]) >= big)
								{
									big = Math.Abs(Dyn[c, el]);
									irow = c;
									icol = el;
								}
							}
						}
					}
					ipiv[icol]++;
					if (irow != icol)
					{
						for (c = 0; c < Size; c++)
						{
							dum = Dyn[irow, c];
							Dyn[irow, c] = Dyn[icol, c];
							Dyn[icol, c] = dum;
						}
					}
					indxr[r] = irow;
					indxc[r] = icol;
					pivinv = 1 / Dyn[icol, icol];
					Dyn[icol, icol] = 1;
					for (c = 0; c < Size; c++)
						Dyn[icol, c] *= pivinv;
					for (c = 0; c < Size; c++)
					{
						if (c != icol)
						{
							fac = Dyn[c, icol];
							Dyn[c, icol] = 0;
							for (el = 0; el < Size; el++)
								Dyn[c, el] -= Dyn[icol, el] * fac;
						}
					}
				}
				// Undoing the recorded swaps as column exchanges, in reverse order of the passes,
				// restores the column order of the true inverse.
				for (r = Size - 1; r >= 0; r--)
				{
					if (indxr[r] != indxc[r])
					{
						for (c = 0; c < Size; c++)
						{
							dum = Dyn[c, indxr[r]];
							Dyn[c, indxr[r]] = Dyn[c, indxc[r]];
							Dyn[c, indxc[r]] = dum;
						}
					}
				}

				// Only corner entries are read: degrees of freedom 0 and 1 belong to end 1, and
				// Dof−2 and Dof−1 to end 2. The l and n terms, which pair a translation with a
				// rotation, are negated, while h and p keep their sign.
				h11[0, FreqNum] = Dyn[0, 0];
				h11[1, FreqNum] = Dyn[Dof, 0];
				l11[0, FreqNum] = -Dyn[0, 1];
				l11[1, FreqNum] = -Dyn[Dof, 1];
				n11[0, FreqNum] = -Dyn[1, 0];
				n11[1, FreqNum] = -Dyn[1 + Dof, 0];
				p11[0, FreqNum] = Dyn[1, 1];
				p11[1, FreqNum] = Dyn[1 + Dof, 1];
				h12[0, FreqNum] = Dyn[0, Dof - 2];
				h12[1, FreqNum] = Dyn[Dof, Dof - 2];
				l12[0, FreqNum] = -Dyn[0, Dof - 1];
				l12[1, FreqNum] = -Dyn[Dof, Dof - 1];
				n12[0, FreqNum] = -Dyn[1, Dof - 2];
				n12[1, FreqNum] = -Dyn[1 + Dof, Dof - 2];
				p12[0, FreqNum] = Dyn[1, Dof - 1];
				p12[1, FreqNum] = Dyn[1 + Dof, Dof - 1];
				h21[0, FreqNum] = Dyn[Dof - 2, 0];
				h21[1, FreqNum] = Dyn[Dof - 2 + Dof, 0];
				l21[0, FreqNum] = -Dyn[Dof - 2, 1];
				l21[1, FreqNum] = -Dyn[Dof - 2 + Dof, 1];
				n21[0, FreqNum] = -Dyn[Dof - 1, 0];
				n21[1, FreqNum] = -Dyn[Dof - 1 + Dof, 0];
				p21[0, FreqNum] = Dyn[Dof - 1, 1];
				p21[1, FreqNum] = Dyn[Dof - 1 + Dof, 1];
				h22[0, FreqNum] = Dyn[Dof - 2, Dof - 2];
				h22[1, FreqNum] = Dyn[Dof - 2 + Dof, Dof - 2];
				l22[0, FreqNum] = -Dyn[Dof - 2, Dof - 1];
				l22[1, FreqNum] = -Dyn[Dof - 2 + Dof, Dof - 1];
				n22[0, FreqNum] = -Dyn[Dof - 1, Dof - 2];
				n22[1, FreqNum] = -Dyn[Dof - 1 + Dof, Dof - 2];
				p22[0, FreqNum] = Dyn[Dof - 1, Dof - 1];
				p22[1, FreqNum] = Dyn[Dof - 1 + Dof, Dof - 1];
			}
		}

		/// <summary>
		/// Joins end 2 of the first component (the 11..22 arrays) rigidly to end 3 of the second
		/// (the 33..44 arrays). The receptances of the remaining ends 1 and 4 are written into the
		/// first component's arrays, and the second component is only read. With G = (H22 + H33)⁻¹,
		/// the results are H11 − H12·G·H21, H43·G·H21, H12·G·H34 and H44 − H43·G·H34.
		/// </summary>
		public static void RCCoupleFreeFree(int Length,
			double[,] H11, double[,] L11, double[,] N11, double[,] P11,
			double[,] H12, double[,] L12, double[,] N12, double[,] P12,
			double[,] H21, double[,] L21, double[,] N21, double[,] P21,
			double[,] H22, double[,] L22, double[,] N22, double[,] P22,
			double[,] H33, double[,] L33, double[,] N33, double[,] P33,
			double[,] H34, double[,] L34, double[,] N34, double[,] P34,
			double[,] H43, double[,] L43, double[,] N43, double[,] P43,
			double[,] H44, double[,] L44, double[,] N44, double[,] P44)
		{
			int i;
			double hr, hi, lr, li, nr, ni, pr, pi;

			for (i = 0; i < Length; i++)
			{
				hr = H22[0, i] + H33[0, i];
				hi = H22[1, i] + H33[1, i];
				lr = L22[0, i] + L33[0, i];
				li = L22[1, i] + L33[1, i];
				nr = N22[0, i] + N33[0, i];
				ni = N22[1, i] + N33[1, i];
				pr = P22[0, i] + P33[0, i];
				pi = P22[1, i] + P33[1, i];
				ComplexMath.MatrixInvert22(hr, hi, lr, li, nr, ni, pr, pi, out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				ComplexMath.MatrixMultiply22(hr, hi, lr, li, nr, ni, pr, pi, H21[0, i], H21[1, i], L21[0, i], L21[1, i], N21[0, i], N21[1, i], P21[0, i], P21[1, i], out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				ComplexMath.MatrixMultiply22(H12[0, i], H12[1, i], L12[0, i], L12[1, i], N12[0, i], N12[1, i], P12[0, i], P12[1, i], hr, hi, lr, li, nr, ni, pr, pi, out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				H11[0, i] = H11[0, i] - hr;
				H11[1, i] = H11[1, i] - hi;
				L11[0, i] = L11[0, i] - lr;
				L11[1, i] = L11[1, i] - li;
				N11[0, i] = N11[0, i] - nr;
				N11[1, i] = N11[1, i] - ni;
				P11[0, i] = P11[0, i] - pr;
				P11[1, i] = P11[1, i] - pi;
			}
			for (i = 0; i < Length; i++)
			{
				hr = H22[0, i] + H33[0, i];
				hi = H22[1, i] + H33[1, i];
				lr = L22[0, i] + L33[0, i];
				li = L22[1, i] + L33[1, i];
				nr = N22[0, i] + N33[0, i];
				ni = N22[1, i] + N33[1, i];
				pr = P22[0, i] + P33[0, i];
				pi = P22[1, i] + P33[1, i];
				ComplexMath.MatrixInvert22(hr, hi, lr, li, nr, ni, pr, pi, out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				ComplexMath.MatrixMultiply22(hr, hi, lr, li, nr, ni, pr, pi, H21[0, i], H21[1, i], L21[0, i], L21[1, i], N21[0, i], N21[1, i], P21[0, i], P21[1, i], out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				ComplexMath.MatrixMultiply22(H43[0, i], H43[1, i], L43[0, i], L43[1, i], N43[0, i], N43[1, i], P43[0, i], P43[1, i], hr, hi, lr, li, nr, ni, pr, pi, out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				H21[0, i] = hr;
				H21[1, i] = hi;
				L21[0, i] = lr;
				L21[1, i] = li;
				N21[0, i] = nr;
				N21[1, i] = ni;
				P21[0, i] = pr;
				P21[1, i] = pi;
			}
			for (i = 0; i < Length; i++)
			{
				hr = H22[0, i] + H33[0, i];
				hi = H22[1, i] + H33[1, i];
				lr = L22[0, i] + L33[0, i];
				li = L22[1, i] + L33[1, i];
				nr = N22[0, i] + N33[0, i];
				ni = N22[1, i] + N33[1, i];
				pr = P22[0, i] + P33[0, i];
				pi = P22[1, i] + P33[1, i];
				ComplexMath.MatrixInvert22(hr, hi, lr, li, nr, ni, pr, pi, out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				ComplexMath.MatrixMultiply22(hr, hi, lr, li, nr, ni, pr, pi, H34[0, i], H34[1, i], L34[0, i], L34[1, i], N34[0, i], N34[1, i], P34[0, i], P34[1, i], out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				ComplexMath.MatrixMultiply22(H12[0, i], H12[1, i], L12[0, i], L12[1, i], N12[0, i], N12[1, i], P12[0, i], P12[1, i], hr, hi, lr, li, nr, ni, pr, pi, out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				H12[0, i] = hr;
				H12[1, i] = hi;
				L12[0, i] = lr;
				L12[1, i] = li;
				N12[0, i] = nr;
				N12[1, i] = ni;
				P12[0, i] = pr;
				P12[1, i] = pi;
			}
			// H22 is replaced only in this last loop because each earlier loop rebuilds H22 + H33
			// from its unchanged value. Moving this loop earlier would change the other three
			// results.
			for (i = 0; i < Length; i++)
			{
				hr = H22[0, i] + H33[0, i];
				hi = H22[1, i] + H33[1, i];
				lr = L22[0, i] + L33[0, i];
				li = L22[1, i] + L33[1, i];
				nr = N22[0, i] + N33[0, i];
				ni = N22[1, i] + N33[1, i];
				pr = P22[0, i] + P33[0, i];
				pi = P22[1, i] + P33[1, i];
				ComplexMath.MatrixInvert22(hr, hi, lr, li, nr, ni, pr, pi, out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				ComplexMath.MatrixMultiply22(hr, hi, lr, li, nr, ni, pr, pi, H34[0, i], H34[1, i], L34[0, i], L34[1, i], N34[0, i], N34[1, i], P34[0, i], P34[1, i], out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				ComplexMath.MatrixMultiply22(H43[0, i], H43[1, i], L43[0, i], L43[1, i], N43[0, i], N43[1, i], P43[0, i], P43[1, i], hr, hi, lr, li, nr, ni, pr, pi, out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				H22[0, i] = H44[0, i] - hr;
				H22[1, i] = H44[1, i] - hi;
				L22[0, i] = L44[0, i] - lr;
				L22[1, i] = L44[1, i] - li;
				N22[0, i] = N44[0, i] - nr;
				N22[1, i] = N44[1, i] - ni;
				P22[0, i] = P44[0, i] - pr;
				P22[1, i] = P44[1, i] - pi;
			}
		}

        /// <summary>
        /// Single-pass form of the coupling. It synthesizes l, n and p from the measured direct and
        /// cross FRFs with a fixed tap separation of 0.0254. It then decouples the artifact through
        /// its whole-model modes and couples the holder from ReceptanceHolder[4] and then the tool
        /// onto the X receptances. The method returns −1 after a message box when a model cannot be
        /// read.
        /// </summary>
        public static int ObsoleteCalcReceptanceCoupling(double dFreqRes,
                    StabilityParams Stability,
                    MaxPlotSeries RealXFrf,
                    MaxPlotSeries ImagXFrf,
                    MaxPlotSeries RealYFrf,
                    MaxPlotSeries ImagYFrf,
                    MaxPlotSeries RealXCross,
                    MaxPlotSeries ImagXCross,
                    MaxPlotSeries RealYCross,
                    MaxPlotSeries ImagYCross,
                    MaxPlotSeries RealXRC,
                    MaxPlotSeries ImagXRC,
                    MaxPlotSeries RealYRC,
                    MaxPlotSeries ImagYRC,
                    MaxPlotSeries RealXTool,
                    MaxPlotSeries ImagXTool,
                    MaxPlotSeries RealYTool,
                    MaxPlotSeries ImagYTool,
                    MaxPlotSeries CohDirect,
                    MaxPlotSeries CohCross)
        {
            int i;
            double TapSeparation;
            int N = FRF_SIZE;
            double[] f = new double[N];

            for (i = 0; i < N; i++)
                f[i] = dFreqRes * (i + FRF_SIZE - N);

            double[,] hX = new double[2, FRF_SIZE];
            double[,] lX = new double[2, FRF_SIZE];
            double[,] nX = new double[2, FRF_SIZE];
            double[,] pX = new double[2, FRF_SIZE];
            double[,] hY = new double[2, FRF_SIZE];
            double[,] lY = new double[2, FRF_SIZE];
            double[,] nY = new double[2, FRF_SIZE];
            double[,] pY = new double[2, FRF_SIZE];

            double[,] hr11 = new double[2, N];
            double[,] lr11 = new double[2, N];
            double[,] nr11 = new double[2, N];
            double[,] pr11 = new double[2, N];
            double[,] hr12 = new double[2, N];
            double[,] lr12 = new double[2, N];
            double[,] nr12 = new double[2, N];
            double[,] pr12 = new double[2, N];
            double[,] hr21 = new double[2, N];
            double[,] lr21 = new double[2, N];
            double[,] nr21 = new double[2, N];
            double[,] pr21 = new double[2, N];
            double[,] hr22 = new double[2, N];
            double[,] lr22 = new double[2, N];
            double[,] nr22 = new double[2, N];
            double[,] pr22 = new double[2, N];

            SpaData Artifact = new SpaData();
            // A built-in artifact name is tried first, then the same string as a file path. The
            // method stops only when both fail.
            if (LoadDefaultArtifact(Artifact, Stability.ReceptanceArtifact) != 0 && Artifact.LegacyFileRead(Stability.ReceptanceArtifact) != 0)
            {
                MessageBox.Show(Stability.ReceptanceArtifact, "Error Reading Artifact Model");
                return -1;
            }
            SpaData Holder = new SpaData();
            if (Holder.LegacyFileRead(Stability.ReceptanceHolder[4]) != 0)
            {
                MessageBox.Show(Stability.ReceptanceHolder[4], "Error Reading Holder Model");
                return -1;
            }
            SpaData Tool = new SpaData();
            if (Tool.LegacyFileRead(Stability.ReceptanceTool) != 0)
            {
                MessageBox.Show(Stability.ReceptanceTool, "Error Reading Tool Model");
                return -1;
            }

            Artifact.NormalizeNode = 1;
            Artifact.ExciteNode = 1;
            Artifact.ResponseNode = 1;

            // The synthesis below uses l = (h − cross)/TapSeparation, n = l and p = l²/h, the same
            // scheme as method 4 of CalcReceptanceCoupling2.
            TapSeparation = 0.0254;
            for (i = 0; i < FRF_SIZE; i++)
            {
                hX[0, i] = RealXFrf.YData[i];
                hX[1, i] = ImagXFrf.YData[i];
                lX[0, i] = 1 / TapSeparation * (RealXFrf.YData[i] - RealXCross.YData[i]);
                lX[1, i] = 1 / TapSeparation * (ImagXFrf.YData[i] - ImagXCross.YData[i]);
                nX[0, i] = lX[0, i];
                nX[1, i] = lX[1, i];
                ComplexMath.Multiply(nX[0, i], nX[1, i], lX[0, i], lX[1, i], out pX[0, i], out pX[1, i]);
                ComplexMath.Divide(pX[0, i], pX[1, i], hX[0, i], hX[1, i], out pX[0, i], out pX[1, i]);

                hY[0, i] = RealYFrf.YData[i];
                hY[1, i] = ImagYFrf.YData[i];
                lY[0, i] = 1 / TapSeparation * (RealYFrf.YData[i] - RealYCross.YData[i]);
                lY[1, i] = 1 / TapSeparation * (ImagYFrf.YData[i] - ImagYCross.YData[i]);
                nY[0, i] = lY[0, i];
                nY[1, i] = lY[1, i];
                ComplexMath.Multiply(nY[0, i], nY[1, i], lY[0, i], lY[1, i], out pY[0, i], out pY[1, i]);
                ComplexMath.Divide(pY[0, i], pY[1, i], hY[0, i], hY[1, i], out pY[0, i], out pY[1, i]);
            }

            /**** DeCouple artifact ****/
            Artifact.AddWeakSprings(Stability.WeakSpring);
            if (Artifact.ConstructMatrices() == 0)
            {
                Artifact.SolveMatrices(true, 0);
                Artifact.SolveMatrices(false, 0);
                for (i = 0; i < 200; i++)
                    Artifact.ModalDamping[0, i] = 0.00075;
                ReceptanceCouplingTimoshenko(dFreqRes, 0, Artifact.Nodes,
                    Artifact.CalcMode1, Artifact.CalcMode2, Artifact.ModeShape,
                    Artifact.ModalStiffness, Artifact.ModalDamping, Artifact.NaturalFreq,
                    hr11, lr11, nr11, pr11, hr12, lr12, nr12, pr12,
                    hr21, lr21, nr21, pr21, hr22, lr22, nr22, pr22);
            }
            RCDecouple(f.Length, hX, lX, nX, pX,
                hr11, lr11, nr11, pr11, hr12, lr12, nr12, pr12,
                hr21, lr21, nr21, pr21, hr22, lr22, nr22, pr22);

            /**** Couple holder ****/
            if (Stability.ReceptanceMethod == 1 || Stability.ReceptanceMethod == 3 || Stability.ReceptanceMethod == 5)
            {
                ReceptanceFromModel(Holder, f, hr11, lr11, nr11, pr11,
                    hr22, lr22, nr22, pr22, hr12, lr12, nr12, pr12, hr21, lr21, nr21, pr21);
            }
            else
            {
                Holder.AddWeakSprings(Stability.WeakSpring);
                if (Holder.ConstructMatrices() == 0)
                {
                    Holder.SolveMatrices(true, 0);
                    Holder.SolveMatrices(false, 0);
                    for (i = 0; i < 200; i++)
                        Holder.ModalDamping[0, i] = 0.00075;
                    ReceptanceCouplingTimoshenko(dFreqRes, 0, Holder.Nodes,
                        Holder.CalcMode1, Holder.CalcMode2, Holder.ModeShape,
                        Holder.ModalStiffness, Holder.ModalDamping, Holder.NaturalFreq,
                        hr11, lr11, nr11, pr11, hr12, lr12, nr12, pr12,
                        hr21, lr21, nr21, pr21, hr22, lr22, nr22, pr22);
                }
            }
            RCCoupleForward(f.Length, hX, lX, nX, pX,
                hr11, lr11, nr11, pr11, hr12, lr12, nr12, pr12,
                hr21, lr21, nr21, pr21, hr22, lr22, nr22, pr22);

            /**** Couple tool ****/
            if (Stability.ReceptanceMethod == 1 || Stability.ReceptanceMethod == 3 || Stability.ReceptanceMethod == 5)
            {
                ReceptanceFromModel(Tool, f, hr11, lr11, nr11, pr11,
                    hr22, lr22, nr22, pr22, hr12, lr12, nr12, pr12, hr21, lr21, nr21, pr21);
            }
            else
            {
                Tool.AddWeakSprings(Stability.WeakSpring);
                if (Tool.ConstructMatrices() == 0)
                {
                    Tool.SolveMatrices(true, 0);
                    Tool.SolveMatrices(false, 0);
                    for (i = 0; i < 200; i++)
                        Tool.ModalDamping[0, i] = 0.00075;
                    ReceptanceCouplingTimoshenko(dFreqRes, 0, Tool.Nodes,
                        Tool.CalcMode1, Tool.CalcMode2, Tool.ModeShape,
                        Tool.ModalStiffness, Tool.ModalDamping, Tool.NaturalFreq,
                        hr11, lr11, nr11, pr11, hr12, lr12, nr12, pr12,
                        hr21, lr21, nr21, pr21, hr22, lr22, nr22, pr22);
                }
            }
            RCCoupleForward(f.Length, hX, lX, nX, pX,
                hr11, lr11, nr11, pr11, hr12, lr12, nr12, pr12,
                hr21, lr21, nr21, pr21, hr22, lr22, nr22, pr22);

            // The RC series receive copies of the measured FRFs, and the Frf series receive hX and
            // hY, so the caller's input series are changed. Both Tool series receive hr11.
            RealXRC.YData = new double[FRF_SIZE];
            ImagXRC.YData = new double[FRF_SIZE];
            RealYRC.YData = new double[FRF_SIZE];
            ImagYRC.YData = new double[FRF_SIZE];
            RealXTool.YData = new double[FRF_SIZE];
            ImagXTool.YData = new double[FRF_SIZE];
            RealYTool.YData = new double[FRF_SIZE];
            ImagYTool.YData = new double[FRF_SIZE];

            for (i = 0; i < FRF_SIZE; i++)
            {
                RealXRC.YData[i] = RealXFrf.YData[i];
                ImagXRC.YData[i] = ImagXFrf.YData[i];
                RealXRC.XScale = RealXFrf.XScale;
                ImagXRC.XScale = ImagXFrf.XScale;
                RealXFrf.YData[i] = hX[0, i];
                ImagXFrf.YData[i] = hX[1, i];
                RealXTool.YData[i] = hr11[0, i];
                ImagXTool.YData[i] = hr11[1, i];
                RealXTool.XScale = RealXFrf.XScale;
                ImagXTool.XScale = ImagXFrf.XScale;

                RealYRC.YData[i] = RealYFrf.YData[i];
                ImagYRC.YData[i] = ImagYFrf.YData[i];
                RealYRC.XScale = RealYFrf.XScale;
                ImagYRC.XScale = ImagYFrf.XScale;
                RealYFrf.YData[i] = hY[0, i];
                ImagYFrf.YData[i] = hY[1, i];
                RealYTool.YData[i] = hr11[0, i];
                ImagYTool.YData[i] = hr11[1, i];
                RealYTool.XScale = RealYFrf.XScale;
                ImagYTool.XScale = ImagYFrf.XScale;
            }
            return 0;
        }

		/// <summary>
		/// Forms the receptances at the two end nodes of a solved SpaData model by summing modes
		/// CalcMode1 to CalcMode2 of one direction. Each mode adds φ_resp·φ_exc/(k(1 − r² + 2jζr)),
		/// with ModeShape indexed [direction, DOF, mode]. Here the 22 set is node 1 (DOFs 0 and 1)
		/// and the 11 set is the last node, the reverse of TimoFreeFree's end numbering.
		/// </summary>
		public static void ReceptanceCouplingTimoshenko(double dF, int Direction, int Nodes,
			int[] CalcMode1, int[] CalcMode2, double[,,] Shape,
			double[,] ModalStiffness, double[,] ModalDamping, double[,] NaturalFreq,
			double[,] h11, double[,] l11, double[,] n11, double[,] p11,
			double[,] h12, double[,] l12, double[,] n12, double[,] p12,
			double[,] h21, double[,] l21, double[,] n21, double[,] p21,
			double[,] h22, double[,] l22, double[,] n22, double[,] p22)
		{
			// All sixteen arrays are cleared at each frequency point before the modes are summed,
			// so earlier contents never carry over. FRF_SIZE sets the number of points filled.
			for (int i = 0; i < FRF_SIZE; i++)
			{
				int Mode;
				for (int j = 0; j < 2; j++)
				{
					h11[j, i] = 0;
					l11[j, i] = 0;
					n11[j, i] = 0;
					p11[j, i] = 0;
					h12[j, i] = 0;
					l12[j, i] = 0;
					n12[j, i] = 0;
					p12[j, i] = 0;
					h21[j, i] = 0;
					l21[j, i] = 0;
					n21[j, i] = 0;
					p21[j, i] = 0;
					h22[j, i] = 0;
					l22[j, i] = 0;
					n22[j, i] = 0;
					p22[j, i] = 0;
				}
				for (Mode = CalcMode1[Direction]; Mode <= CalcMode2[Direction]; Mode++)
				{
					double Rat = i * dF / NaturalFreq[Direction, Mode];
					double Den = Math.Pow(1 - Rat * Rat, 2) + Math.Pow(2 * ModalDamping[Direction, Mode] * Rat, 2);
					// Modes at or below 0.01 are left out, so the Rat and Den just computed are
					// discarded for them.
					if (NaturalFreq[Direction, Mode] > 0.01)
					{
						double Shp;
						double ReNum = 1 - Rat * Rat;
						double ImNum = -2 * ModalDamping[Direction, Mode] * Rat;
						double Div = Den * ModalStiffness[Direction, Mode];
						// Resp and Exc are translation DOF indices, and +1 selects the rotation at
						// that node. l pairs the response rotation with the excitation
						// translation, and n pairs the response translation with the excitation
						// rotation.
						int Resp = 0;
						int Exc = 0;

						Shp = Shape[Direction, Resp, Mode] * Shape[Direction, Exc, Mode];
						h22[0, i] += Shp * ReNum / Div;
						h22[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Resp + 1, Mode] * Shape[Direction, Exc, Mode];
						l22[0, i] += Shp * ReNum / Div;
						l22[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Resp, Mode] * Shape[Direction, Exc + 1, Mode];
						n22[0, i] += Shp * ReNum / Div;
						n22[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Resp + 1, Mode] * Shape[Direction, Exc + 1, Mode];
						p22[0, i] += Shp * ReNum / Div;
						p22[1, i] += Shp * ImNum / Div;

						// With Nodes 4, Resp 6 is the last node's translation and 7 its rotation.
						Resp = 2 * Nodes - 2;
						Exc = 0;
						Shp = Shape[Direction, Resp, Mode] * Shape[Direction, Exc, Mode];
						h21[0, i] += Shp * ReNum / Div;
						h21[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Resp + 1, Mode] * Shape[Direction, Exc, Mode];
						l21[0, i] += Shp * ReNum / Div;
						l21[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Resp, Mode] * Shape[Direction, Exc + 1, Mode];
						n21[0, i] += Shp * ReNum / Div;
						n21[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Resp + 1, Mode] * Shape[Direction, Exc + 1, Mode];
						p21[0, i] += Shp * ReNum / Div;
						p21[1, i] += Shp * ImNum / Div;

						Resp = 0;
						Exc = 2 * Nodes - 2;
						Shp = Shape[Direction, Resp, Mode] * Shape[Direction, Exc, Mode];
						h12[0, i] += Shp * ReNum / Div;
						h12[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Resp + 1, Mode] * Shape[Direction, Exc, Mode];
						l12[0, i] += Shp * ReNum / Div;
						l12[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Resp, Mode] * Shape[Direction, Exc + 1, Mode];
						n12[0, i] += Shp * ReNum / Div;
						n12[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Resp + 1, Mode] * Shape[Direction, Exc + 1, Mode];
						p12[0, i] += Shp * ReNum / Div;
						p12[1, i] += Shp * ImNum / Div;

						Resp = 2 * Nodes - 2;
						Exc = 2 * Nodes - 2;
						Shp = Shape[Direction, Resp, Mode] * Shape[Direction, Exc, Mode];
						h11[0, i] += Shp * ReNum / Div;
						h11[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Resp + 1, Mode] * Shape[Direction, Exc, Mode];
						l11[0, i] += Shp * ReNum / Div;
						l11[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Resp, Mode] * Shape[Direction, Exc + 1, Mode];
						n11[0, i] += Shp * ReNum / Div;
						n11[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Resp + 1, Mode] * Shape[Direction, Exc + 1, Mode];
						p11[0, i] += Shp * ReNum / Div;
						p11[1, i] += Shp * ImNum / Div;
					}
				}
			}
		}

		/// <summary>
		/// Computes the same sixteen sums as ReceptanceCouplingTimoshenko, with the first node's
		/// degrees of freedom written as 0 and 1 and the last node's as Tip and Tip+1. Each output
		/// array receives identical terms in the same mode order.
		/// </summary>
		public static void ReceptanceCouplingTimoshenko2(double dF, int Direction, int Nodes,
			int[] CalcMode1, int[] CalcMode2, double[,,] Shape,
			double[,] ModalStiffness, double[,] ModalDamping, double[,] NaturalFreq,
			double[,] h11, double[,] l11, double[,] n11, double[,] p11,
			double[,] h12, double[,] l12, double[,] n12, double[,] p12,
			double[,] h21, double[,] l21, double[,] n21, double[,] p21,
			double[,] h22, double[,] l22, double[,] n22, double[,] p22)
		{
			for (int i = 0; i < FRF_SIZE; i++)
			{
				int Mode;
				for (int j = 0; j < 2; j++)
				{
					h11[j, i] = 0;
					l11[j, i] = 0;
					n11[j, i] = 0;
					p11[j, i] = 0;
					h12[j, i] = 0;
					l12[j, i] = 0;
					n12[j, i] = 0;
					p12[j, i] = 0;
					h21[j, i] = 0;
					l21[j, i] = 0;
					n21[j, i] = 0;
					p21[j, i] = 0;
					h22[j, i] = 0;
					l22[j, i] = 0;
					n22[j, i] = 0;
					p22[j, i] = 0;
				}
				for (Mode = CalcMode1[Direction]; Mode <= CalcMode2[Direction]; Mode++)
				{
					double Rat = i * dF / NaturalFreq[Direction, Mode];
					double Den = Math.Pow(1 - Rat * Rat, 2) + Math.Pow(2 * ModalDamping[Direction, Mode] * Rat, 2);
					if (NaturalFreq[Direction, Mode] > 0.01)
					{
						double ReNum = 1 - Rat * Rat;
						double ImNum = -2 * ModalDamping[Direction, Mode] * Rat;
						double Div = Den * ModalStiffness[Direction, Mode];
						int Tip = 2 * Nodes - 2;

						double Shp = Shape[Direction, Tip, Mode] * Shape[Direction, Tip, Mode];
						h11[0, i] += Shp * ReNum / Div;
						h11[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Tip + 1, Mode] * Shape[Direction, Tip, Mode];
						l11[0, i] += Shp * ReNum / Div;
						l11[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Tip, Mode] * Shape[Direction, Tip + 1, Mode];
						n11[0, i] += Shp * ReNum / Div;
						n11[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Tip + 1, Mode] * Shape[Direction, Tip + 1, Mode];
						p11[0, i] += Shp * ReNum / Div;
						p11[1, i] += Shp * ImNum / Div;

						Shp = Shape[Direction, 0, Mode] * Shape[Direction, Tip, Mode];
						h12[0, i] += Shp * ReNum / Div;
						h12[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, 1, Mode] * Shape[Direction, Tip, Mode];
						l12[0, i] += Shp * ReNum / Div;
						l12[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, 0, Mode] * Shape[Direction, Tip + 1, Mode];
						n12[0, i] += Shp * ReNum / Div;
						n12[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, 1, Mode] * Shape[Direction, Tip + 1, Mode];
						p12[0, i] += Shp * ReNum / Div;
						p12[1, i] += Shp * ImNum / Div;

						Shp = Shape[Direction, Tip, Mode] * Shape[Direction, 0, Mode];
						h21[0, i] += Shp * ReNum / Div;
						h21[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Tip + 1, Mode] * Shape[Direction, 0, Mode];
						l21[0, i] += Shp * ReNum / Div;
						l21[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Tip, Mode] * Shape[Direction, 1, Mode];
						n21[0, i] += Shp * ReNum / Div;
						n21[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, Tip + 1, Mode] * Shape[Direction, 1, Mode];
						p21[0, i] += Shp * ReNum / Div;
						p21[1, i] += Shp * ImNum / Div;

						Shp = Shape[Direction, 0, Mode] * Shape[Direction, 0, Mode];
						h22[0, i] += Shp * ReNum / Div;
						h22[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, 1, Mode] * Shape[Direction, 0, Mode];
						l22[0, i] += Shp * ReNum / Div;
						l22[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, 0, Mode] * Shape[Direction, 1, Mode];
						n22[0, i] += Shp * ReNum / Div;
						n22[1, i] += Shp * ImNum / Div;
						Shp = Shape[Direction, 1, Mode] * Shape[Direction, 1, Mode];
						p22[0, i] += Shp * ReNum / Div;
						p22[1, i] += Shp * ImNum / Div;
					}
				}
			}
		}

		/// <summary>
		/// Linear search of the first Materials entries, matching the name with String.CompareTo,
		/// which is case-sensitive and culture-aware. It returns the first matching index, or −1,
		/// which ConstructMatrices and ReceptanceFromModel report as an undefined material.
		/// </summary>
		public static int MaterialNumber(string Name, int Materials, MATERIAL[] Material)
		{
			for (int i = 0; i < Materials; i++)
			{
				if (Name.CompareTo(Material[i].Name) == 0)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Same search over the first Bearings entries by name. ConstructMatrices reports −1 as an
		/// undefined bearing.
		/// </summary>
		public static int BearingNumber(string Name, int Bearings, BEARING[] Bearing)
		{
			for (int i = 0; i < Bearings; i++)
			{
				if (Name.CompareTo(Bearing[i].Name) == 0)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Replaces S in place with H21(H11 − S)⁻¹H12 − H22, per frequency point. Given the result
		/// of RCCoupleForward and the same component H, this recovers the substructure that had
		/// been coupled at end 2.
		/// </summary>
		public static void RCDecouple(int Length,
			double[,] SH, double[,] SL, double[,] SN, double[,] SP,
			double[,] H11, double[,] L11, double[,] N11, double[,] P11,
			double[,] H12, double[,] L12, double[,] N12, double[,] P12,
			double[,] H21, double[,] L21, double[,] N21, double[,] P21,
			double[,] H22, double[,] L22, double[,] N22, double[,] P22)
		{
			for (int i = 0; i < Length; i++)
			{
				double hr = H11[0, i] - SH[0, i];
				double hi = H11[1, i] - SH[1, i];
				double lr = L11[0, i] - SL[0, i];
				double li = L11[1, i] - SL[1, i];
				double nr = N11[0, i] - SN[0, i];
				double ni = N11[1, i] - SN[1, i];
				double pr = P11[0, i] - SP[0, i];
				double pi = P11[1, i] - SP[1, i];
				ComplexMath.MatrixInvert22(hr, hi, lr, li, nr, ni, pr, pi, out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				ComplexMath.MatrixMultiply22(hr, hi, lr, li, nr, ni, pr, pi, H12[0, i], H12[1, i], L12[0, i], L12[1, i], N12[0, i], N12[1, i], P12[0, i], P12[1, i], out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				ComplexMath.MatrixMultiply22(H21[0, i], H21[1, i], L21[0, i], L21[1, i], N21[0, i], N21[1, i], P21[0, i], P21[1, i], hr, hi, lr, li, nr, ni, pr, pi, out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				SH[0, i] = hr - H22[0, i];
				SH[1, i] = hi - H22[1, i];
				SL[0, i] = lr - L22[0, i];
				SL[1, i] = li - L22[1, i];
				SN[0, i] = nr - N22[0, i];
				SN[1, i] = ni - N22[1, i];
				SP[0, i] = pr - P22[0, i];
				SP[1, i] = pi - P22[1, i];
			}
		}

		/// <summary>
		/// Rigidly couples a substructure S to end 2 of component H and replaces S in place with
		/// the receptances at H's end 1: H11 − H12(H22 + S)⁻¹H21. Repeated calls stack components,
		/// each on the result of the last.
		/// </summary>
		public static void RCCoupleForward(int Length,
			double[,] SH, double[,] SL, double[,] SN, double[,] SP,
			double[,] H11, double[,] L11, double[,] N11, double[,] P11,
			double[,] H12, double[,] L12, double[,] N12, double[,] P12,
			double[,] H21, double[,] L21, double[,] N21, double[,] P21,
			double[,] H22, double[,] L22, double[,] N22, double[,] P22)
		{
			for (int i = 0; i < Length; i++)
			{
				double hr = H22[0, i] + SH[0, i];
				double hi = H22[1, i] + SH[1, i];
				double lr = L22[0, i] + SL[0, i];
				double li = L22[1, i] + SL[1, i];
				double nr = N22[0, i] + SN[0, i];
				double ni = N22[1, i] + SN[1, i];
				double pr = P22[0, i] + SP[0, i];
				double pi = P22[1, i] + SP[1, i];
				ComplexMath.MatrixInvert22(hr, hi, lr, li, nr, ni, pr, pi, out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				ComplexMath.MatrixMultiply22(hr, hi, lr, li, nr, ni, pr, pi, H21[0, i], H21[1, i], L21[0, i], L21[1, i], N21[0, i], N21[1, i], P21[0, i], P21[1, i], out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				ComplexMath.MatrixMultiply22(H12[0, i], H12[1, i], L12[0, i], L12[1, i], N12[0, i], N12[1, i], P12[0, i], P12[1, i], hr, hi, lr, li, nr, ni, pr, pi, out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				SH[0, i] = H11[0, i] - hr;
				SH[1, i] = H11[1, i] - hi;
				SL[0, i] = L11[0, i] - lr;
				SL[1, i] = L11[1, i] - li;
				SN[0, i] = N11[0, i] - nr;
				SN[1, i] = N11[1, i] - ni;
				SP[0, i] = P11[0, i] - pr;
				SP[1, i] = P11[1, i] - pi;
			}
		}

		/// <summary>
		/// Works like RCCoupleForward but with a joint between S and end 2. The joint matrix [[kxf,
		/// ktf], [ktf, ktm]] plus jω times the matching damping is inverted and added to H22 + S
		/// before the main inversion. Both calls in this class pass kxf, ktm, cxf and ctm as 0, so
		/// the joint matrix has a zero diagonal and only ktf and ctf act.
		/// </summary>
		public static void RCCoupleForwardFlex(double[] f,
			double kxf, double ktm, double ktf, double cxf, double ctm, double ctf,
			double[,] SH, double[,] SL, double[,] SN, double[,] SP,
			double[,] H11, double[,] L11, double[,] N11, double[,] P11,
			double[,] H12, double[,] L12, double[,] N12, double[,] P12,
			double[,] H21, double[,] L21, double[,] N21, double[,] P21,
			double[,] H22, double[,] L22, double[,] N22, double[,] P22)
		{
			for (int i = 0; i < f.Length; i++)
			{
				double hr, hi, lr, li, nr, ni, pr, pi;

				// Joint stiffness, inverted to joint compliance
				double jh_r = kxf;
				double jh_i = cxf * 2 * Math.PI * f[i];
				double jl_r = ktf;
				double jl_i = ctf * 2 * Math.PI * f[i];
				double jn_r = ktf;
				double jn_i = ctf * 2 * Math.PI * f[i];
				double jp_r = ktm;
				double jp_i = ctm * 2 * Math.PI * f[i];
				ComplexMath.MatrixInvert22(jh_r, jh_i, jl_r, jl_i, jn_r, jn_i, jp_r, jp_i, out jh_r, out jh_i, out jl_r, out jl_i, out jn_r, out jn_i, out jp_r, out jp_i);

				hr = H22[0, i] + SH[0, i] + jh_r;
				hi = H22[1, i] + SH[1, i] + jh_i;
				lr = L22[0, i] + SL[0, i] + jl_r;
				li = L22[1, i] + SL[1, i] + jl_i;
				nr = N22[0, i] + SN[0, i] + jn_r;
				ni = N22[1, i] + SN[1, i] + jn_i;
				pr = P22[0, i] + SP[0, i] + jp_r;
				pi = P22[1, i] + SP[1, i] + jp_i;
				ComplexMath.MatrixInvert22(hr, hi, lr, li, nr, ni, pr, pi, out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				ComplexMath.MatrixMultiply22(hr, hi, lr, li, nr, ni, pr, pi, H21[0, i], H21[1, i], L21[0, i], L21[1, i], N21[0, i], N21[1, i], P21[0, i], P21[1, i], out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				ComplexMath.MatrixMultiply22(H12[0, i], H12[1, i], L12[0, i], L12[1, i], N12[0, i], N12[1, i], P12[0, i], P12[1, i], hr, hi, lr, li, nr, ni, pr, pi, out hr, out hi, out lr, out li, out nr, out ni, out pr, out pi);
				SH[0, i] = H11[0, i] - hr;
				SH[1, i] = H11[1, i] - hi;
				SL[0, i] = L11[0, i] - lr;
				SL[1, i] = L11[1, i] - li;
				SN[0, i] = N11[0, i] - nr;
				SN[1, i] = N11[1, i] - ni;
				SP[0, i] = P11[0, i] - pr;
				SP[1, i] = P11[1, i] - pi;
			}
		}

        	/// <summary>
        	/// Capacities of the SpaData arrays. Node lines are accepted for numbers 1 to MAX_NODES
        	/// − 1 = 100, which at two degrees of freedom per node fits the 200-row K and M.
        	/// </summary>
        	static int MAX_NODES     = 101;
			static int MAX_BEAMS     = 300;
			static int MAX_CONBEAMS  = 300;
			static int MAX_BEARINGS  = 101;
			static int MAX_SPRINGS   = 100;
			static int MAX_MASSES    = 300;
			static int MAX_MATERIALS = 101;

            /// <summary>
            /// Number of frequency points in every receptance array and output series built here.
            /// </summary>
            static int FRF_SIZE      = 13109;

		/// <summary>
		/// Holds a shaft model and its solution: 1-based node slots with 0 reserved for ground,
		/// fixed-capacity element arrays with separate counts, per-mode damping, the matrices from
		/// ConstructMatrices and the modal results from SolveMatrices for two directions. The
		/// counts, not the array lengths, mark which entries are in use.
		/// </summary>
		public class SpaData
		{
			public string  Title;
			public string  Date;
			public string  Time;

			public int NormalizeNode;
			public int ExciteNode;
			public int ResponseNode;

			/// <summary>
			/// Frequency window that SolveMatrices uses to choose CalcMode1 and CalcMode2.
			/// </summary>
			public int MinFreq;
			public int MaxFreq;
			public int NodeSize;
			public double HGridSpacing;
			public double VGridSpacing;

			public double SnapLength;
			public double DefaultDamping;

			public CutParams Cut;

			public int ToolFlutes;
			public double ToolDiameter;
			public int HorizontalSpindle;

			public double MinSpindleSpeed;
			public double MaxSpindleSpeed;

			public double PowerLimit;
			public double TorqueLimit;
			public double SurfSpdLimit;
			public double BaseSpeed;
			public double CuttingStiffness;

			public int PDEnabled;
			public double PDcoefficient;
			public double PDlambda;

			public int	Nodes;
			public int	Beams;
			public int	ConBeams;
			public int	Masses;
			public int	Springs;
			public int	Materials;
			public int	Bearings;

			public NODE  []Node;
			public BEAM  []Beam;
			public CONBEAM[]ConBeam;
			public MASS  []Mass;
			public SPRING[]Spring;
			public MATERIAL[]Material;
			public BEARING[]Bearing;
			/// <summary>
			/// Damping ratio for each mode, one of 200 slots. After SolveMatrices, slot i belongs
			/// to the i-th lowest mode.
			/// </summary>
			public double []Damping;

			/// <summary>
			/// Global stiffness and mass, 200×200, allocated fresh by each ConstructMatrices call.
			/// DOF 2(n−1) is the translation of node n and 2(n−1)+1 its rotation.
			/// </summary>
			public double[,] K;
			public double[,] M;
			public double[,] ModalMass;
			public double[,] ModalStiffness;
			public double[,] ModalDamping;
			public double[,] StaticDisplacement;
			public double[,] ReactionForces;
			public double[,] NaturalFreq;
			/// <summary>
			/// Indexed [direction, DOF, mode]. Each mode is scaled so that its translation at
			/// NormalizeNode is 1.
			/// </summary>
			public double[,,] ModeShape;
			/// <summary>
			/// Inclusive range of sorted mode indices that ReceptanceCouplingTimoshenko sums.
			/// CalcMode1 0 with CalcMode2 −1 selects no mode.
			/// </summary>
			public int[] CalcMode1;
			public int[] CalcMode2;
			public int[] CalcNNode;
			public int[] CalcRNode;
			public int[] CalcENode;
			public int[] CalcMinFreq;
			public int[] CalcMaxFreq;
			public double[] NormStaticK;

			/// <summary>
			/// Allocates each element array at its MAX size and fills it with default structs. K
			/// and M stay null until ConstructMatrices runs.
			/// </summary>
			public SpaData()
			{
				Cut = new CutParams();
				Damping = new double[200];

				Node       = new NODE[     MAX_NODES    ];
				Beam       = new BEAM[     MAX_BEAMS    ];
				ConBeam    = new CONBEAM[  MAX_CONBEAMS ];
				Mass       = new MASS[     MAX_MASSES   ];
				Spring     = new SPRING[   MAX_SPRINGS  ];
				Material   = new MATERIAL[ MAX_MATERIALS];
				Bearing    = new BEARING[  MAX_BEARINGS ];

				for (int i = 0; i < Node.Length; i++)
					Node[i] = new NODE();
				for (int i = 0; i < Beam.Length; i++)
					Beam[i] = new BEAM();
				for (int i = 0; i < ConBeam.Length; i++)
					ConBeam[i] = new CONBEAM();
				for (int i = 0; i < Mass.Length; i++)
					Mass[i] = new MASS();
				for (int i = 0; i < Spring.Length; i++)
					Spring[i] = new SPRING();
				for (int i = 0; i < Material.Length; i++)
					Material[i] = new MATERIAL();
				for (int i = 0; i < Bearing.Length; i++)
					Bearing[i] = new BEARING();

				ModalMass         = new double[2,200];
				ModalStiffness    = new double[2,200];
				ModalDamping      = new double[2,200];
				StaticDisplacement= new double[2,200];
				ReactionForces    = new double[2,200];
				NaturalFreq       = new double[2,200];
				ModeShape         = new double[2,200,200];
				NormStaticK       = new double[2];

				CalcMode1         = new int[2];
				CalcMode2         = new int[2];
				CalcNNode         = new int[2];
				CalcRNode         = new int[2];
				CalcENode         = new int[2];
				CalcMinFreq       = new int[2];
				CalcMaxFreq       = new int[2];
			}

			/// <summary>
			/// Uses the default stiffness of 0.1.
			/// </summary>
			public void        AddWeakSprings()
			{
				AddWeakSprings(0.1);
			}
			/// <summary>
			/// Adds one bearing named "DravevexWeakSpring" of linear stiffness K and zero rotational
			/// stiffness. It grounds node 1 and the last node through two springs. Each call
			/// appends a new bearing and two springs, so calling it twice doubles the grounding
			/// stiffness. It must be called after Nodes is final.
			/// </summary>
			public void        AddWeakSprings(double K)
			{
				// Ground both ends of the model through a weak linear spring.

				Bearings++;
				Bearing[Bearings-1].LinearK = K;
				Bearing[Bearings-1].RotationalK = 0;
				Bearing[Bearings-1].Name = "DravevexWeakSpring";
				// Node2 = 0 marks ground. ConstructMatrices maps that to index −1 and skips those
				// rows and columns, so only the model side of each spring enters K.
				Springs += 2;
				Spring[Springs-1].Node1 = 1;
				Spring[Springs-1].Node2 = 0;
				Spring[Springs-1].BName = "DravevexWeakSpring";

				Spring[Springs-2].Node1 = Nodes;
				Spring[Springs-2].Node2 = 0;
				Spring[Springs-2].BName = "DravevexWeakSpring";
			}
			/// <summary>
			/// Returns −1 only when the file cannot be opened. Otherwise it resets the element
			/// counts and node settings, passes each line to LegacyTextLineRead, and returns 0.
			/// Title, the cut settings and DefaultDamping keep their previous values unless the
			/// file sets them.
			/// </summary>
			public int LegacyFileRead(string FileName)
			{
				int i;
				int size;
				System.IO.StreamReader sr;
				char[] OneChar = new Char[1];
				string OneLine;

				try
				{	sr = new System.IO.StreamReader(FileName);
				}
				catch
				{	return(-1);
				}

				if(sr != null)
				{	Nodes = 0;
					Beams = 0;
					ConBeams = 0;
					Springs = 0;
					Masses = 0;
					Bearings = 0;
					Materials = 0;
					NormalizeNode = 1;
					ExciteNode = 1;
					ResponseNode = 1;
					// A damping of −1 marks modes not set by a [Ratio] line. After reading, those
					// modes take DefaultDamping, so the [DefaultDamping] line may appear anywhere
					// in the file.
					for(i=0; i<200; i++)
						Damping[i] = -1;
					OneChar[0] = ' ';
					size = 1;
					// Characters are read one at a time, and a line ends at '\r', '\n', a NUL or
					// the end of the file, so "\r\n" produces an extra empty line that matches no
					// tag. Reading stops at the first NUL or at the end of the file.
					while(OneChar[0] != 0 && size != 0)
					{	OneLine = "";
						size = sr.ReadBlock(OneChar, 0, 1);
						while(OneChar[0] != '\n' && OneChar[0] != '\r' && OneChar[0] != 0 && size != 0)
						{	OneLine = OneLine + OneChar[0].ToString();
							size = sr.ReadBlock(OneChar, 0, 1);
						}
						LegacyTextLineRead(OneLine);
					}
					sr.Close();
				}
				sr = null;

				for(i=0; i<200; i++)
				{	if(Damping[i] < 0) Damping[i] = this.DefaultDamping;
				}
				return(0);
			}
			/// <summary>
			/// Parses one line by its leading tag, taking the value from the rest of the line.
			/// Scalar tags set their field to 0 on a value that does not convert. Element lines
			/// that fail are dropped whole and are appended only while their count is below its
			/// MAX. Lines without a known tag are ignored.
			/// </summary>
			public void LegacyTextLineRead(string OneLine)
			{	int		i;
				int		Node1, Node2;
				double	ID, OD, L;
				int		Red, Green, Blue;
				double	Density, Modulus, Ratio;
				int		Mode;
				double	Dmp;
				string	arg;
				string	[]Split;
				char[]	sep = new char[1];

				sep[0] = ' ';

				// The version value is extracted but not stored.
				if(OneLine.StartsWith("[Version]"))
				{	arg = OneLine.Substring(9);
				}
				else if(OneLine.StartsWith("[Title]"))
				{	arg = OneLine.Substring(7);
					Title = arg;
				}
				else if(OneLine.StartsWith("[Data]"))
				{	arg = OneLine.Substring(6);
					Date = arg;
				}
				else if(OneLine.StartsWith("[Time]"))
				{	arg = OneLine.Substring(6);
					Time = arg;
				}
				else if(OneLine.StartsWith("[NormalizeNode]"))
				{	arg = OneLine.Substring(15);
					try
					{	NormalizeNode = Convert.ToInt32(arg);
					}
					catch
					{	NormalizeNode = 0;
					}
				}
				else if(OneLine.StartsWith("[MaxFreq]"))
				{	arg = OneLine.Substring(9);
					try
					{	MaxFreq =  Convert.ToInt32(arg);
					}
					catch
					{	MaxFreq = 0;
					}
				}
				else if(OneLine.StartsWith("[MinFreq]"))
				{	arg = OneLine.Substring(9);
					try
					{	MinFreq =  Convert.ToInt32(arg);
					}
					catch
					{	MinFreq = 0;
					}
				}
				else if(OneLine.StartsWith("[TFENode]"))
				{	arg = OneLine.Substring(9);
					try
					{	ExciteNode =  Convert.ToInt32(arg);
					}
					catch
					{	ExciteNode = 0;
					}
				}
				else if(OneLine.StartsWith("[TFRNode]"))
				{	arg = OneLine.Substring(9);
					try
					{	ResponseNode =  Convert.ToInt32(arg);
					}
					catch
					{	ResponseNode = 0;
					}
				}
				else if(OneLine.StartsWith("[NodeSize]"))
				{	arg = OneLine.Substring(10);
					try
					{	NodeSize =  Convert.ToInt32(arg);
					}
					catch
					{	NodeSize = 0;
					}
				}
				else if(OneLine.StartsWith("[GridVert]"))
				{	arg = OneLine.Substring(10);
					// Grid and length-increment values are written to the file in thousandths, so
					// "5" becomes 0.005. LegacyFileWrite multiplies by 1000 again.
					try
					{	VGridSpacing =  Convert.ToDouble(arg);
						VGridSpacing *= 0.001;
					}
					catch
					{	VGridSpacing = 0;
					}
				}
				else if(OneLine.StartsWith("[GridHorz]"))
				{	arg = OneLine.Substring(10);
					try
					{	HGridSpacing =  Convert.ToDouble(arg);
						HGridSpacing *= 0.001;
					}
					catch
					{	HGridSpacing = 0;
					}
				}
				else if(OneLine.StartsWith("[LengthInc]"))
				{	arg = OneLine.Substring(11);
					try
					{	SnapLength =  Convert.ToDouble(arg);
						SnapLength *= 0.001;
					}
					catch
					{	SnapLength = 0;
					}
				}
				else if(OneLine.StartsWith("[ToolDiameter]"))
				{	arg = OneLine.Substring(14);
					try
					{	ToolDiameter =  Convert.ToDouble(arg);
					}
					catch
					{	ToolDiameter = 0;
					}
				}
				else if(OneLine.StartsWith("[ToolFlutes]"))
				{	arg = OneLine.Substring(12);
					try
					{	ToolFlutes =  Convert.ToInt32(arg);
					}
					catch
					{	ToolFlutes = 0;
					}
				}
				else if(OneLine.StartsWith("[FeedPerTooth]"))
				{	arg = OneLine.Substring(14);
					try
					{	Cut.ChipLoad =  Convert.ToDouble(arg);
					}
					catch
					{	Cut.ChipLoad = 0;
					}
				}
				else if(OneLine.StartsWith("[CutWidth]"))
				{	arg = OneLine.Substring(10);
					try
					{	Cut.WidthOfCut =  Convert.ToDouble(arg);
					}
					catch
					{	Cut.WidthOfCut = 0;
					}
				}
				else if(OneLine.StartsWith("[CutDirection]"))
				{	arg = OneLine.Substring(14);
					try
					{	Cut.CutDirection =  Convert.ToDouble(arg);
					}
					catch
					{	Cut.CutDirection = 0;
					}
				}
				else if(OneLine.StartsWith("[CutMode]"))
				{	arg = OneLine.Substring(9);
					try
					{	Cut.CutType =  Convert.ToInt32(arg);
					}
					catch
					{	Cut.CutType = 0;
					}
				}
				else if(OneLine.StartsWith("[SweepDir]"))
				{	arg = OneLine.Substring(10);
					try
					{	Cut.DirectionSweepEnable =  Convert.ToInt32(arg);
					}
					catch
					{	Cut.DirectionSweepEnable = 0;
					}
				}
				else if(OneLine.StartsWith("[SweepDirSteps]"))
				{	arg = OneLine.Substring(15);
					try
					{	Cut.DirectionSweepSteps =  Convert.ToInt32(arg);
					}
					catch
					{	Cut.DirectionSweepSteps = 0;
					}
				}
				else if(OneLine.StartsWith("[SweepImmersion]"))
				{	arg = OneLine.Substring(16);
					try
					{	Cut.WidthSweepEnable =  Convert.ToInt32(arg);
					}
					catch
					{	Cut.WidthSweepEnable = 0;
					}
				}
				else if(OneLine.StartsWith("[SweepImmersionSteps]"))
				{	arg = OneLine.Substring(21);
					try
					{	Cut.WidthSweepSteps =  Convert.ToInt32(arg);
					}
					catch
					{	Cut.WidthSweepSteps = 0;
					}
				}
				else if(OneLine.StartsWith("[MinSpindleSpeed]"))
				{	arg = OneLine.Substring(17);
					try
					{	MinSpindleSpeed =  Convert.ToDouble(arg);
					}
					catch
					{	MinSpindleSpeed = 0;
					}
				}
				else if(OneLine.StartsWith("[MaxSpindleSpeed]"))
				{	arg = OneLine.Substring(17);
					try
					{	MaxSpindleSpeed =  Convert.ToDouble(arg);
					}
					catch
					{	MaxSpindleSpeed = 0;
					}
				}
				else if(OneLine.StartsWith("[CuttingStiffness]"))
				{	arg = OneLine.Substring(18);
					try
					{	CuttingStiffness =  Convert.ToDouble(arg);
					}
					catch
					{	CuttingStiffness = 0;
					}
				}
				else if(OneLine.StartsWith("[HorizontalSpindle]"))
				{	arg = OneLine.Substring(19);
					try
					{	HorizontalSpindle =  Convert.ToInt32(arg);
					}
					catch
					{	HorizontalSpindle = 0;
					}
				}
				else if(OneLine.StartsWith("[Ratio]"))
				{	arg = OneLine.Substring(7);
					try
					{	Split = arg.Split(sep, StringSplitOptions.RemoveEmptyEntries);
						// The format is "[Ratio] mode pct%", padded with spaces as written. A '%'
						// after the percentage is dropped if present.
						if(Split.Length == 2)
						{	Mode = Convert.ToInt32(Split[0]);
							Dmp =  Convert.ToDouble(Split[1].TrimEnd('%'));
							// For example, "[Ratio]    3   1.50%" sets Damping[2] to 0.015. Modes
							// outside 1..200 and lines that fail to convert are ignored.
							if(Mode >= 1 && Mode <= 200)
								Damping[Mode-1] = Dmp*0.01;
						}
					}
					catch
					{
					}
				}
				else if(OneLine.StartsWith("[DefaultDamping]"))
				{	arg = OneLine.Substring(16);
					// A '%' sign after the percentage is dropped if present. For example, "0.15"
					// (as written) and " 0.15%" both become 0.0015.
					try
					{	arg = arg.Trim();
						arg = arg.TrimEnd('%');
						DefaultDamping =  Convert.ToDouble(arg);
						DefaultDamping *= 0.01;
					}
					catch
					{	DefaultDamping = 0;
					}
				}
				else if(OneLine.StartsWith("[PDEnabled]"))
				{	arg = OneLine.Substring(11);
					try
					{	PDEnabled =  Convert.ToInt32(arg);
					}
					catch
					{	PDEnabled = 0;
					}
				}
				else if(OneLine.StartsWith("[PDcoefficient]"))
				{	arg = OneLine.Substring(15);
					try
					{	PDcoefficient =  Convert.ToDouble(arg);
					}
					catch
					{	PDcoefficient = 0;
					}
				}
				else if(OneLine.StartsWith("[PDlambda]"))
				{	arg = OneLine.Substring(10);
					try
					{	PDlambda =  Convert.ToDouble(arg);
					}
					catch
					{	PDlambda = 0;
					}
				}
				else if(OneLine.StartsWith("[PowerLimit]"))
				{	arg = OneLine.Substring(12);
					try
					{	PowerLimit =  Convert.ToDouble(arg);
					}
					catch
					{	PowerLimit = 0;
					}
				}
				else if(OneLine.StartsWith("[BaseSpeed]"))
				{	arg = OneLine.Substring(11);
					try
					{	BaseSpeed =  Convert.ToDouble(arg);
					}
					catch
					{	BaseSpeed = 0;
					}
				}
				else if(OneLine.StartsWith("[TorqueLimit]"))
				{	arg = OneLine.Substring(13);
					try
					{	TorqueLimit =  Convert.ToDouble(arg);
					}
					catch
					{	TorqueLimit = 0;
					}
				}
				else if(OneLine.StartsWith("[SurfSpdLimit]"))
				{	arg = OneLine.Substring(14);
					try
					{	SurfSpdLimit =  Convert.ToDouble(arg);
					}
					catch
					{	SurfSpdLimit = 0;
					}
				}
				else if(OneLine.StartsWith("[Node]"))
				{	arg = OneLine.Substring(6);
					try
					{	arg = arg.Replace("   ", " ");
						arg = arg.Replace("  ", " ");
						arg = arg.Trim();
						Split = arg.Split(sep);
						if(Split.Length >= 2)
						{	Node1 =  Convert.ToInt32(Split[0]);
							L =      Convert.ToDouble(Split[1]);
							// Exactly four fields fill Force and Moment from the third and fourth
							// fields. Any other count leaves both at 0.
							if(Split.Length == 4)
							{	OD = Convert.ToDouble(Split[2]);
								ID = Convert.ToDouble(Split[3]);
							}
							else
							{	OD = 0;
								ID = 0;
							}
							// Node numbers outside 1..100 are ignored. Nodes becomes the highest
							// number seen, so nodes may come in any order, and skipped slots keep
							// their previous contents.
							if(Node1 > 0 && Node1 < MAX_NODES)
							{	if(Nodes < Node1) Nodes = Node1;
								Node[Node1].Position  = L;
								Node[Node1].Force     = OD;
								Node[Node1].Moment    = ID;
							}
						}
					}
					catch
					{
					}
				}
				else if(OneLine.StartsWith("[Beam]"))
				{	if(Beams < MAX_BEAMS)
					{	arg = OneLine.Substring(6);
						try
						{	arg = arg.Replace("   ", " ");
							arg = arg.Replace("  ", " ");
							arg = arg.Trim();
							Split = arg.Split(sep);
							// The fields are N1, N2, ID, OD and then the material name. Extra
							// fields are joined back with single spaces, so names may contain
							// spaces.
							if(Split.Length >= 5)
							{	Node1 =     Convert.ToInt32(Split[0]);
								Node2 =     Convert.ToInt32(Split[1]);
								ID =        Convert.ToDouble(Split[2]);
								OD =        Convert.ToDouble(Split[3]);
								Beam[Beams].Node1 = Node1;
								Beam[Beams].Node2 = Node2;
								Beam[Beams].ID = ID;
								Beam[Beams].OD = OD;
								Beam[Beams].MName = Split[4];
								for(i=5; i<Split.Length; i++)
									Beam[Beams].MName = Beam[Beams].MName + " " + Split[i];
								Beams++;
							}
						}
						catch
						{
						}
					}	
				}
				else if(OneLine.StartsWith("[Mass]"))
				{	if(Masses < MAX_MASSES)
					{	arg = OneLine.Substring(6);
						try
						{	arg = arg.Replace("   ", " ");
							arg = arg.Replace("  ", " ");
							arg = arg.Trim();
							Split = arg.Split(sep);
							// The fields are N1, N2, ID, OD, Length and the name. Equal N1 and N2
							// make a lumped mass in ConstructMatrices.
							if(Split.Length >= 6)
							{	Node1 =     Convert.ToInt32(Split[0]);
								Node2 =     Convert.ToInt32(Split[1]);
								ID =        Convert.ToDouble(Split[2]);
								OD =        Convert.ToDouble(Split[3]);
								L =         Convert.ToDouble(Split[4]);
								Mass[Masses].Node1 = Node1;
								Mass[Masses].Node2 = Node2;
								Mass[Masses].ID = ID;
								Mass[Masses].OD = OD;
								Mass[Masses].Length = L;
								Mass[Masses].MName = Split[5];
								for(i=6; i<Split.Length; i++)
									Mass[Masses].MName = Mass[Masses].MName + " " + Split[i];
								Masses++;
							}
						}
						catch
						{
						}
					}
				}
				else if(OneLine.StartsWith("[Spring]"))
				{	if(Springs < MAX_SPRINGS)
					{	arg = OneLine.Substring(8);
						try
						{	arg = arg.Replace("   ", " ");
							arg = arg.Replace("  ", " ");
							arg = arg.Trim();
							Split = arg.Split(sep);
							// The fields are N1, N2 and the bearing name, where 0 as a node means
							// ground.
							if(Split.Length >= 3)
							{	Node1 = Convert.ToInt32(Split[0]);
								Node2 = Convert.ToInt32(Split[1]);
								Spring[Springs].Node1 = Node1;
								Spring[Springs].Node2 = Node2;
								Spring[Springs].BName = Split[2];
								for(i=3; i<Split.Length; i++)
									Spring[Springs].BName = Spring[Springs].BName + " " + Split[i];
								Springs++;
							}
						}
						catch
						{
						}
					}
				}
				else if(OneLine.StartsWith("[Material]"))
				{	if(Materials < MAX_MATERIALS)
					{	arg = OneLine.Substring(10);
						try
						{	arg = arg.Replace("   ", " ");
							arg = arg.Replace("  ", " ");
							arg = arg.Trim();
							Split = arg.Split(sep);
							// The fields are Density, Modulus, Ratio, Red, Green and Blue, then
							// the name.
							if(Split.Length >= 7)
							{	Density = Convert.ToDouble(Split[0]);
								Modulus = Convert.ToDouble(Split[1]);
								Ratio =   Convert.ToDouble(Split[2]);
								Red =     Convert.ToInt32(Split[3]);
								Green =   Convert.ToInt32(Split[4]);
								Blue =    Convert.ToInt32(Split[5]);
								Material[Materials].Density = Density;
								Material[Materials].Modulus = Modulus;
								Material[Materials].Ratio   = Ratio;
								Material[Materials].Red   = Red;
								Material[Materials].Green = Green;
								Material[Materials].Blue  = Blue;
								Material[Materials].Name = Split[6];
								for(i=7; i<Split.Length; i++)
									Material[Materials].Name = Material[Materials].Name + " " + Split[i];
								Materials++;
							}
						}
						catch
						{
						}
					}
				}
				else if(OneLine.StartsWith("[Bearing]"))
				{	if(Bearings < MAX_BEARINGS)
					{	arg = OneLine.Substring(9);
						try
						{	arg = arg.Replace("   ", " ");
							arg = arg.Replace("  ", " ");
							arg = arg.Trim();
							Split = arg.Split(sep);
							// The fields are LinearK, RotationalK and then the name. The locals
							// Modulus and Ratio only carry the two stiffnesses.
							if(Split.Length >= 3)
							{	Modulus = Convert.ToDouble(Split[0]);
								Ratio =   Convert.ToDouble(Split[1]);
								Bearing[Bearings].Name = Split[2];
								Bearing[Bearings].LinearK       = Modulus;
								Bearing[Bearings].RotationalK   = Ratio;
								for(i=3; i<Split.Length; i++)
									Bearing[Bearings].Name = Bearing[Bearings].Name + " " + Split[i];
								Bearings++;
							}
						}
						catch
						{
						}
					}
				}
			}
			/*********************************************************************/
			/*       Construct M & K Mass and Stiffness Matrices				 */
			/*            using Timoshenko Beam Elements                         */
			/*********************************************************************/
			public int ConstructMatrices()
			{
				// Assembles K and M from beams, masses and springs and returns 0. It returns −1
				// after a message box for an undefined material or bearing, a zero thickness or
				// length, or a spring that joins a node to itself. Each element's end with the
				// smaller Position becomes its first end, so element node numbers need not be
				// ordered.
				int Row, Col;
				int r, c;
				int k;
				int Mat;
				int	N1;
				int	N2;
				double L;       // Length
				double ID;      // Inner Diameter
				double OD;      // Outer Diameter
				double A;       // Area
				double I;       // Inertia
				double Dens;    // Density
				double E;       // Modulus of Elasticity
				double P;       // Poisson Ratio
				double Dr, Dr1;
				double Kappa;   // Shear coefficient
				double Phi, Phi2, Phi1;
				double Mt, Mr, Kb;
				double LumpM, LumpJ;
				double LinK, RotK;

				double[,]MassE  = new double[4,4];
				double[,]StiffE = new double[4,4];

				// Fresh matrices on each call mean that rebuilding a model does not add onto
				// earlier terms.
				M = new double[200,200];
				K = new double[200,200];

				for(k=0; k<Beams; k++)
				{	if(Node[Beam[k].Node1].Position < Node[Beam[k].Node2].Position)
					{	N1 = Beam[k].Node1-1;
						N2 = Beam[k].Node2-1;
					}
					else
					{	N1 = Beam[k].Node2-1;
						N2 = Beam[k].Node1-1;
					}

					// ID and OD may be given in either order, and the smaller value is treated as
					// the bore.
					ID = Math.Min(Beam[k].ID, Beam[k].OD);
					OD = Math.Max(Beam[k].ID, Beam[k].OD);
					Mat = MaterialNumber(Beam[k].MName, Materials, Material);
					if(Mat < 0)
					{	MessageBox.Show(String.Format("Material specified for Beam {0:D} is not defined.", k+1),
							"Error Constructing Mass and Stiffness Matrices", MessageBoxButtons.OK);
						return(-1);
					}
					Dens = Material[Mat].Density;
					E    = Material[Mat].Modulus;
					P    = Material[Mat].Ratio;
					L = Math.Abs(Node[N1+1].Position - Node[N2+1].Position);

					if(OD == ID || OD == 0)
					{	MessageBox.Show(String.Format("Thickness of Beam {0:D} is zero.", k+1),
							"Error Constructing Mass and Stiffness Matrices", MessageBoxButtons.OK);
						return(-1);
					}
					if(L == 0)
					{	MessageBox.Show(String.Format("Length of Beam {0:D} is zero.", k+1),
							"Error Constructing Mass and Stiffness Matrices", MessageBoxButtons.OK);
						return(-1);
					}

					A    = Math.PI / 4 * (OD*OD - ID*ID);
					I    = Math.PI * (Math.Pow(OD, 4) - Math.Pow(ID, 4)) / 64;
					// Kappa is a tube shear coefficient computed from Dr, the squared diameter
					// ratio; a solid beam (Dr 0) gives 7.8/8.8 ≈ 0.886. Phi =
					// 24(1+P)I/(Kappa·A·L²) equals 12EI/(Kappa·G·A·L²) with G = E/(2(1+P)).
					Dr   = ID*ID / (OD*OD);
					Dr1  = (1 + Dr) * (1 + Dr);
					Kappa = 7.8 * Dr1 / (8.8 * Dr1 + 23.6 * Dr);
					Phi  = 24 * (1 + P) * I / (Kappa * A * L * L);
					Phi2 = Phi * Phi;
					Phi1 = Phi + 1;
					// Mt and Mr scale the translational and rotary parts of the consistent
					// Timoshenko mass matrix, and Kb scales the stiffness. The terms match
					// TimoFreeFree's, with bending and shear already combined.
					Mt   = Dens * A * L / (Phi1 * Phi1 * 840);
					Mr   = Dens * I / (Phi1 * Phi1 * L * 30);
					Kb   = E * I / (Phi1 * L * L * L);

					MassE[0, 0] = Mt * (312 + 588 * Phi + 280 * Phi2) + Mr * 36;
					MassE[0, 1] = (Mt * (44 + 77 * Phi + 35 * Phi2) + Mr * (3 - 15 * Phi)) * L;
					MassE[0, 2] = Mt * (108 + 252 * Phi + 140 * Phi2) - Mr * 36;
					MassE[0, 3] = (-Mt * (26 + 63 * Phi + 35 * Phi2) + Mr * (3 - 15 * Phi)) * L;
					MassE[1, 0] = MassE[0, 1];
					MassE[1, 1] = (Mt * (8 + 14 * Phi + 7 * Phi2) + Mr * (4 + 5 * Phi + 10 * Phi2)) * L * L;
					MassE[1, 2] = (Mt * (26 + 63 * Phi + 35 * Phi2) - Mr * (3 - 15 * Phi)) * L;
					MassE[1, 3] = (-Mt * (6 + 14 * Phi + 7 * Phi2) - Mr * (1 + 5 * Phi - 5 * Phi2)) * L * L;
					MassE[2, 0] = MassE[0, 2];
					MassE[2, 1] = MassE[1, 2];
					MassE[2, 2] = MassE[0, 0];
					MassE[2, 3] = -MassE[0, 1];
					MassE[3, 0] = MassE[0, 3];
					MassE[3, 1] = MassE[1, 3];
					MassE[3, 2] = MassE[2, 3];
					MassE[3, 3] = MassE[1, 1];

					StiffE[0, 0] = Kb * 12;
					StiffE[0, 1] = Kb * 6 * L;
					StiffE[0, 2] = -StiffE[0, 0];
					StiffE[0, 3] = StiffE[0, 1];
					StiffE[1, 0] = StiffE[0, 1];
					StiffE[1, 1] = Kb * (4 + Phi) * L * L;
					StiffE[1, 2] = -StiffE[0, 1];
					StiffE[1, 3] = Kb * (2 - Phi) * L * L;
					StiffE[2, 0] = StiffE[0, 2];
					StiffE[2, 1] = StiffE[1, 2];
					StiffE[2, 2] = StiffE[0, 0];
					StiffE[2, 3] = -StiffE[0, 1];
					StiffE[3, 0] = StiffE[0, 3];
					StiffE[3, 1] = StiffE[1, 3];
					StiffE[3, 2] = StiffE[2, 3];
					StiffE[3, 3] = StiffE[1, 1];

					// Indices 0–1 map to the first end's degrees of freedom 2·N1 and 2·N1+1, and
					// indices 2–3 to the second end's. A beam from node 3 to node 4 fills rows and
					// columns 4 to 7.
					for(r=0; r<4; r++)
					{	for(c=0; c<4; c++)
						{	if(r < 2)
								Row = 2 * N1 + r;
							else
								Row = 2 * N2 + r - 2;
							if(c < 2)
								Col = 2 * N1 + c;
							else
								Col = 2 * N2 + c - 2;
							M[Row, Col] += MassE[r, c];
							K[Row, Col] += StiffE[r, c];
						}
					}
				}

				for(k=0; k<Masses; k++)
				{	if(Node[Mass[k].Node1].Position < Node[Mass[k].Node2].Position)
					{	N1 = Mass[k].Node1-1;
						N2 = Mass[k].Node2-1;
					}
					else
					{	N1 = Mass[k].Node2-1;
						N2 = Mass[k].Node1-1;
					}

					ID = Math.Min(Mass[k].ID, Mass[k].OD);
					OD = Math.Max(Mass[k].ID, Mass[k].OD);
					Mat = MaterialNumber(Mass[k].MName, Materials, Material);
					if(Mat < 0)
					{	MessageBox.Show(String.Format("Material specified for Mass {0:D} is not defined.", k+1),
							"Error Constructing Mass and Stiffness Matrices", MessageBoxButtons.OK);
						return(-1);
					}
					Dens = Material[Mat].Density;
					E    = Material[Mat].Modulus;
					P    = Material[Mat].Ratio;

					if(OD == ID || OD == 0)
					{	MessageBox.Show(String.Format("Thickness of Mass {0:D} is zero.", k+1),
							"Error Constructing Mass and Stiffness Matrices", MessageBoxButtons.OK);
						return(-1);
					}

					// LumpJ = m(OD² + ID² + 4L²/3)/16, which equals m(OD²+ID²)/16 + mL²/12, the
					// moment of inertia of a hollow cylinder about a diameter through its centre.
					if(N1 == N2)
					{	// Lumped mass at a single node
						L = Mass[k].Length;
						A = Math.PI / 4 * (OD*OD - ID*ID);
						LumpM = A * L * Dens;
						LumpJ = LumpM * (OD*OD + ID*ID + 4.0 / 3 * L * L) / 16;
						M[2 * N1, 2 * N1] += LumpM;
						M[2 * N1 + 1, 2 * N1 + 1] += LumpJ;
					}
					else
					{	L = Math.Abs(Node[N1+1].Position - Node[N2+1].Position);
						A = Math.PI / 4 * (OD*OD - ID*ID);
						I = Math.PI * (Math.Pow(OD, 4) - Math.Pow(ID, 4)) / 64;
						Dr  = ID*ID / (OD*OD);
						Dr1 = (1 + Dr) * (1 + Dr);
						if(L == 0)
						{	MessageBox.Show(String.Format("Length of Mass {0:D} is zero.", k+1),
								"Error Constructing Mass and Stiffness Matrices", MessageBoxButtons.OK);
							return(-1);
						}
						Kappa = 7.8 * Dr1 / (8.8 * Dr1 + 23.6 * Dr);
						Phi  = 24 * (1 + P) * 1.3 * I / (Kappa * A * L * L);
						Phi2 = Phi * Phi;
						Phi1 = Phi + 1;
						Mt   = Dens * A * L / (Phi1 * Phi1 * 840);
						Mr   = Dens * I / (Phi1 * Phi1 * L * 30);

						MassE[0, 0] = Mt * (312 + 588 * Phi + 280 * Phi2) + Mr * 36;
						MassE[0, 1] = (Mt * (44 + 77 * Phi + 35 * Phi2) + Mr * (3 - 15 * Phi)) * L;
						MassE[0, 2] = Mt * (108 + 252 * Phi + 140 * Phi2) - Mr * 36;
						MassE[0, 3] = (-Mt * (26 + 63 * Phi + 35 * Phi2) + Mr * (3 - 15 * Phi)) * L;
						MassE[1, 0] = MassE[0, 1];
						MassE[1, 1] = (Mt * (8 + 14 * Phi + 7 * Phi2) + Mr * (4 + 5 * Phi + 10 * Phi2)) * L * L;
						MassE[1, 2] = (Mt * (26 + 63 * Phi + 35 * Phi2) - Mr * (3 - 15 * Phi)) * L;
						MassE[1, 3] = (-Mt * (6 + 14 * Phi + 7 * Phi2) - Mr * (1 + 5 * Phi - 5 * Phi2)) * L * L;
						MassE[2, 0] = MassE[0, 2];
						MassE[2, 1] = MassE[1, 2];
						MassE[2, 2] = MassE[0, 0];
						MassE[2, 3] = -MassE[0, 1];
						MassE[3, 0] = MassE[0, 3];
						MassE[3, 1] = MassE[1, 3];
						MassE[3, 2] = MassE[2, 3];
						MassE[3, 3] = MassE[1, 1];

						for(r=0; r<4; r++)
						{	for(c=0; c<4; c++)
							{	if(r < 2)
									Row = 2 * N1 + r;
								else
									Row = 2 * N2 + r - 2;
								if(c < 2)
									Col = 2 * N1 + c;
								else
									Col = 2 * N2 + c - 2;
								M[Row, Col] += MassE[r, c];
							}
						}
					}
				}

				// A spring couples its two nodes by LinearK on translation and RotationalK on
				// rotation.
				for(k=0; k<Springs; k++)
				{	if(Node[Spring[k].Node1].Position < Node[Spring[k].Node2].Position)
					{	N1 = Spring[k].Node1-1;
						N2 = Spring[k].Node2-1;
					}
					else
					{	N1 = Spring[k].Node2-1;
						N2 = Spring[k].Node1-1;
					}

					Mat = BearingNumber(Spring[k].BName, Bearings, Bearing);
					if(Mat < 0)
					{	MessageBox.Show(String.Format("Bearing specified for Spring {0:D} is not defined.", k+1),
							"Error Constructing Mass and Stiffness Matrices", MessageBoxButtons.OK);
						return(-1);
					}
					if(N1 == N2)
					{	MessageBox.Show(String.Format("Spring {0:D} must connect between two dissimilar nodes.", k+1),
							"Error Constructing Mass and Stiffness Matrices", MessageBoxButtons.OK);
						return(-1);
					}
					LinK = Bearing[Mat].LinearK;
					RotK = Bearing[Mat].RotationalK;

					StiffE[0, 0] = LinK;
					StiffE[0, 1] = 0;
					StiffE[0, 2] = -LinK;
					StiffE[0, 3] = 0;
					StiffE[1, 0] = 0;
					StiffE[1, 1] = RotK;
					StiffE[1, 2] = 0;
					StiffE[1, 3] = -RotK;
					StiffE[2, 0] = -LinK;
					StiffE[2, 1] = 0;
					StiffE[2, 2] = LinK;
					StiffE[2, 3] = 0;
					StiffE[3, 0] = 0;
					StiffE[3, 1] = -RotK;
					StiffE[3, 2] = 0;
					StiffE[3, 3] = RotK;

					for(r=0; r<4; r++)
					{	for(c=0; c<4; c++)
						{	if(r < 2)
								Row = 2 * N1 + r;
							else
								Row = 2 * N2 + r - 2;
							if(c < 2)
								Col = 2 * N1 + c;
							else
								Col = 2 * N2 + c - 2;
							// For a spring to ground, the rows and columns of node 0 come out
							// negative and are skipped, so only the model node's diagonal terms
							// are added.
							if(Row >= 0 && Col >= 0)
								K[Row, Col] += StiffE[r, c];
						}
					}
				}
				return(0); 
			}
			/// <summary>
			/// Writes the model in the text format that LegacyTextLineRead parses, and returns
			/// silently if the file cannot be opened.
			/// </summary>
			public void LegacyFileWrite(string FileName)
			{	int i;
				System.IO.StreamWriter sw;

				try
				{	sw = new System.IO.StreamWriter(FileName);
				}
				catch
				{	return;
				}

				float Version = 1;
				sw.WriteLine("[Version]SPA Version " + Version.ToString("F2"));
				sw.WriteLine("[Title]" + Title);
				sw.WriteLine("[Date]" + Date);
				sw.WriteLine("[Time]" + Time);
				sw.WriteLine("[NormalizeNode]" + NormalizeNode.ToString());
				sw.WriteLine("[MinFreq]" + MinFreq.ToString());
				sw.WriteLine("[MaxFreq]" + MaxFreq.ToString());
				sw.WriteLine("[TFENode]" + ExciteNode.ToString());
				sw.WriteLine("[TFRNode]" + ResponseNode.ToString());
				sw.WriteLine("[NodeSize]" + NodeSize.ToString());
				sw.WriteLine(String.Format("[GridVert]{0:F4}", VGridSpacing * 1000));
				sw.WriteLine(String.Format("[GridHorz]{0:F4}", HGridSpacing * 1000));
				sw.WriteLine(String.Format("[LengthInc]{0:F4}", SnapLength * 1000));
				sw.WriteLine("[ToolDiameter]" + ToolDiameter.ToString("F2"));
				sw.WriteLine("[ToolFlutes]" + ToolFlutes.ToString());
				sw.WriteLine("[FeedPerTooth]" + Cut.ChipLoad.ToString("F4"));
				if(HorizontalSpindle == 1)
					sw.WriteLine("[HorizontalSpindle]1");
				else
					sw.WriteLine("[HorizontalSpindle]0");
				sw.WriteLine(String.Format("[DefaultDamping]{0:F2}", DefaultDamping * 100));
				sw.WriteLine("");

				// Column header lines start with a space and match no tag, so they are ignored
				// when the file is read back.
				sw.WriteLine(" Node    #  Position         Force        Moment");
				for(i=0; i<Nodes; i++)
					sw.WriteLine(String.Format("[Node] {0,3} {1,9:F4} {2,13:E} {3,13:E}",
						i+1, Node[i+1].Position, Node[i+1].Force, Node[i+1].Moment));
				sw.WriteLine("");

				sw.WriteLine(" Beam   N1  N2        ID        OD Material");
				for(i=0; i<Beams; i++)
					sw.WriteLine(String.Format("[Beam] {0,3} {1,3} {2,9:F4} {3,9:F4} {4:S}",
						Beam[i].Node1, Beam[i].Node2, Beam[i].ID, Beam[i].OD, Beam[i].MName));
				sw.WriteLine("");

				sw.WriteLine(" ConBeam   N1  N2        ID1       OD1       ID2       OD2 Material");
				for(i=0; i<ConBeams; i++)
					sw.WriteLine(String.Format("[ConBeam] {0,3} {1,3} {2,9:F4} {3,9:F4} {4,9:F4} {5,9:F4} {6:S}",
						ConBeam[i].Node1, ConBeam[i].Node2, ConBeam[i].ID1, ConBeam[i].OD1, ConBeam[i].ID2, ConBeam[i].OD2, ConBeam[i].MName));
				sw.WriteLine("");

				sw.WriteLine(" Mass   N1  N2        ID        OD    Length Material");
				for(i=0; i<Masses; i++)
					sw.WriteLine(String.Format("[Mass] {0,3} {1,3} {2,9:F4} {3,9:F4} {4,9:F4} {5:S}",
						Mass[i].Node1, Mass[i].Node2, Mass[i].ID, Mass[i].OD, Mass[i].Length, Mass[i].MName));
				sw.WriteLine("");

				sw.WriteLine(" Spring   N1  N2 Bearing");
				for(i=0; i<Springs; i++)
					sw.WriteLine(String.Format("[Spring] {0,3} {1,3} {2:S}",
						Spring[i].Node1, Spring[i].Node2, Spring[i].BName));
				sw.WriteLine("");

				sw.WriteLine(" Material        Density       Modulus         Ratio Red Grn Blu Name");
				for(i=0; i<Materials; i++)
					sw.WriteLine(String.Format("[Material] {0,13:E} {1,13:E} {2,13:E} {3,3} {4,3} {5,3} {6:S}",
						Material[i].Density, Material[i].Modulus, Material[i].Ratio, Material[i].Red, Material[i].Green, Material[i].Blue, Material[i].Name));
				sw.WriteLine("");

				sw.WriteLine(" Bearing        LinearK   RotationalK Name");
				for(i=0; i<Bearings; i++)
					sw.WriteLine(String.Format("[Bearing] {0,13:E} {1,13:E} {2,3}",
						Bearing[i].LinearK, Bearing[i].RotationalK, Bearing[i].Name));
				sw.WriteLine("");

				sw.WriteLine(" Ratio  Mode  Damping");
				// Only modes whose damping differs from DefaultDamping get a [Ratio] line. On
				// reading, unlisted modes take DefaultDamping again.
				for(i=0; i<200; i++)
				{	if(Damping[i] != DefaultDamping)
						sw.WriteLine(String.Format("[Ratio] {0,4} {1,6:F2}%", i+1, Damping[i] * 100));
				}
				sw.Close();
			}
			/// <summary>
			/// Needs K and M from ConstructMatrices. With bCalcStaticK it solves for a unit force
			/// at NormalizeNode, stores NormStaticK[Direction] = 1/displacement and returns.
			/// Otherwise it solves the static loads, including self-weight when HorizontalSpindle
			/// is 1, computes spring reaction forces, and fills mode frequencies, shapes, modal
			/// mass and modal stiffness for Direction.
			/// </summary>
			public void SolveMatrices(bool bCalcStaticK, int Direction)
			{
				int NodeNum, i, j, Pass;
				double	m, temp, L, Density, ID, OD;
				double[,] Ma = new double[200, 200];
				double[,] Mb = new double[200, 200];
				double[] Ld = new double[200];
				double[,] Mc = new double[200, 200];
				double[] Le = new double[200];
				double[] E2 = new double[200];

				// Ma is a working copy because the Cholesky calls overwrite their matrix. Only the
				// leading 2·Nodes rows and columns are used.
				for(i=0; i<Nodes*2; i++)
				{	for(j=0; j<Nodes*2; j++)
						Ma[i,j] = K[i,j];
				}
				for(NodeNum=1; NodeNum<=Nodes; NodeNum++)
				{	Ld[NodeNum*2-2] = Node[NodeNum].Force;
					Ld[NodeNum*2-1] = Node[NodeNum].Moment;
				}
				if(bCalcStaticK)
				{	for(NodeNum=1; NodeNum<=Nodes; NodeNum++)
					{	Ld[NodeNum*2-2] = 0;
						Ld[NodeNum*2-1] = 0;
					}
				    // The unit load goes on NormalizeNode's translation DOF, 2n−2, so node 1 loads
				    // DOF 0.
				    Ld[NormalizeNode*2-2] = 1;
				}
				// Each beam's weight m = 9.81·ρ·A·L is split half to each end node. End moments of
				// m·L/4 are applied with opposite signs, and their sign depends on which end lies
				// nearer the origin.
				if(HorizontalSpindle == 1 && !bCalcStaticK)
				{	for(i=0; i<Beams; i++)
                    {
						L = Math.Abs(Node[Beam[i].Node1].Position - Node[Beam[i].Node2].Position);
						j = MaterialNumber(Beam[i].MName, Materials, Material);
						if(j >= 0)
							Density = Material[j].Density;
						else
							Density = 0;
						ID = Math.Min(Beam[i].ID, Beam[i].OD);
						OD = Math.Max(Beam[i].ID, Beam[i].OD);
						m = 9.81 * (Math.PI / 4 * Density * L * (OD * OD - ID * ID));
						Ld[Beam[i].Node1*2-2] = Ld[Beam[i].Node1*2-2] - 0.5 * m;
						Ld[Beam[i].Node2*2-2] = Ld[Beam[i].Node2*2-2] - 0.5 * m;
						if(Node[Beam[i].Node1].Position < Node[Beam[i].Node2].Position)
							temp = m * L * 0.5;
						else
							temp = -m * L * 0.5;
						Ld[Beam[i].Node1*2-1] = Ld[Beam[i].Node1*2-1] - 0.5 * temp;
						Ld[Beam[i].Node2*2-1] = Ld[Beam[i].Node2*2-1] + 0.5 * temp;
					}
					for(i=0; i<Masses; i++)
                    {
						// For a lumped mass both halves land on the same node, giving its full
						// weight, and the two moment terms cancel.
						if(Mass[i].Node1 == Mass[i].Node2)
							L = Mass[i].Length;
						else
							L = Math.Abs(Node[Mass[i].Node1].Position - Node[Mass[i].Node2].Position);
						j = MaterialNumber(Mass[i].MName, Materials, Material);
						if(j >= 0)
							Density = Material[j].Density;
						else
							Density = 0;
						ID = Math.Min(Mass[i].ID, Mass[i].OD);
						OD = Math.Max(Mass[i].ID, Mass[i].OD);
						m = 9.81 * (Math.PI / 4 * Density * L * (OD * OD - ID * ID));
						Ld[Mass[i].Node1*2-2] = Ld[Mass[i].Node1*2-2] - 0.5 * m;
						Ld[Mass[i].Node2*2-2] = Ld[Mass[i].Node2*2-2] - 0.5 * m;
						if(Node[Mass[i].Node1].Position < Node[Mass[i].Node2].Position)
							temp = m * L * 0.5;
						else
							temp = -m * L * 0.5;
						Ld[Mass[i].Node1*2-1] = Ld[Mass[i].Node1*2-1] - 0.5 * temp;
						Ld[Mass[i].Node2*2-1] = Ld[Mass[i].Node2*2-1] + 0.5 * temp;
					}
				}
				MatrixMath.CholeskyDecomp(Ma, Nodes*2);
				Le = new double[200];
				MatrixMath.CholeskyBack(Ma, Nodes*2, Ld, Le);
				for(i=0; i<200; i++)
					StaticDisplacement[Direction, i] = Le[i];
				Le = null;

				if(bCalcStaticK)
				{	NormStaticK[Direction] = 1 / StaticDisplacement[Direction, NormalizeNode*2-2];
					return;
				}

				// Each node's reaction sums its springs. A spring to ground contributes stiffness
				// times the node's displacement, and a spring to another node contributes
				// stiffness times the relative displacement, separately for LinearK and
				// RotationalK.
				for(NodeNum=1; NodeNum<=Nodes; NodeNum++)
				{	ReactionForces[Direction, NodeNum*2-2] = 0;
					ReactionForces[Direction, NodeNum*2-1] = 0;
					for(i=0; i<Springs; i++)
					{	if(Spring[i].Node1 == NodeNum && Spring[i].Node2 == 0)
                        {
							ReactionForces[Direction, NodeNum*2-2] += Bearing[BearingNumber(Spring[i].BName, Bearings, Bearing)].LinearK
								                                      * StaticDisplacement[Direction, NodeNum*2-2];
                            ReactionForces[Direction, NodeNum*2-1] += Bearing[BearingNumber(Spring[i].BName, Bearings, Bearing)].RotationalK
                                                                      * StaticDisplacement[Direction, NodeNum*2-1];
						}
                        if(Spring[i].Node1 == 0      && Spring[i].Node2 == NodeNum)
                        {
                            ReactionForces[Direction, NodeNum*2-2] += Bearing[BearingNumber(Spring[i].BName, Bearings, Bearing)].LinearK
                                                                      * StaticDisplacement[Direction, NodeNum*2-2];
                            ReactionForces[Direction, NodeNum*2-1] += Bearing[BearingNumber(Spring[i].BName, Bearings, Bearing)].RotationalK
                                                                      * StaticDisplacement[Direction, NodeNum*2-1];
						}
                        if(Spring[i].Node1 == NodeNum && Spring[i].Node2 != 0)
                        {
							ReactionForces[Direction, NodeNum*2-2] += Bearing[BearingNumber(Spring[i].BName, Bearings, Bearing)].LinearK
								* (StaticDisplacement[Direction, NodeNum*2-2] - StaticDisplacement[Direction, Spring[i].Node2*2-2]);
                            ReactionForces[Direction, NodeNum*2-1] += Bearing[BearingNumber(Spring[i].BName, Bearings, Bearing)].RotationalK
                                * (StaticDisplacement[Direction, NodeNum*2-1] - StaticDisplacement[Direction, Spring[i].Node2*2-1]);
						}
                        if(Spring[i].Node1 != 0      && Spring[i].Node2 == NodeNum)
                        {
                            ReactionForces[Direction, NodeNum*2-2] += Bearing[BearingNumber(Spring[i].BName, Bearings, Bearing)].LinearK
                                * (StaticDisplacement[Direction, NodeNum*2-2] - StaticDisplacement[Direction, Spring[i].Node1*2-2]);
                            ReactionForces[Direction, NodeNum*2-1] += Bearing[BearingNumber(Spring[i].BName, Bearings, Bearing)].RotationalK
                                * (StaticDisplacement[Direction, NodeNum*2-1] - StaticDisplacement[Direction, Spring[i].Node1*2-1]);
						}
					}
				}

				// These calls reduce K·φ = λ·M·φ to a symmetric standard problem. M is factored
				// and its triangle inverted in Ma, and K is sandwiched between that factor and its
				// transpose. TriDiagonal and QLAlgorithm then give eigenvalues in E2 and vectors
				// in Mb, which are mapped back through Ma into Mc.
				for(i=0; i<Nodes*2; i++)
				{	for(j=0; j<Nodes*2; j++)
						Ma[i,j] = M[i,j];
				}
				MatrixMath.CholeskyDecomp(Ma, Nodes*2);
				MatrixMath.InvertTriangle(Ma, Nodes*2, 1);
				MatrixMath.Multiply(Ma, Nodes*2, Nodes*2, K, Nodes*2, Nodes*2, Mb);
				MatrixMath.Transpose(Ma, Nodes*2, Nodes*2);
				MatrixMath.Multiply(Mb, Nodes*2, Nodes*2, Ma, Nodes*2, Nodes*2, Mc);
				for(i=0; i<Nodes*2; i++)
				{	for(j=0; j<Nodes*2; j++)
						Mb[i,j] = Mc[i,j];
				}
				MatrixMath.TriDiagonal(Mb, E2, Ld, Nodes*2);
		  		MatrixMath.QLAlgorithm(Mb, E2, Ld, Nodes*2);
				MatrixMath.Multiply(Ma, Nodes*2, Nodes*2, Mb, Nodes*2, Nodes*2, Mc);
				// Each mode column is scaled so its translation at NormalizeNode is 1. A zero at
				// that position leaves the column unscaled.
				for(j=0; j<Nodes*2; j++)
				{	double Div = Mc[NormalizeNode*2-2, j];
					if(Div == 0)
						Div = 1;
					for(i=0; i<Nodes*2; i++)
						Mc[i, j] = Mc[i, j] / Div;
				}
				for(i=0; i<Nodes*2; i++)
				{	for(j=0; j<Nodes*2; j++)
						Ma[i,j] = Mc[i,j];
				}
				MatrixMath.Transpose(Ma, Nodes*2, Nodes*2);
				// Modal mass and stiffness are the diagonals of ΦᵀMΦ and ΦᵀKΦ for these scaled
				// shapes, so they depend on the choice of NormalizeNode.
				MatrixMath.Multiply(Ma, Nodes*2, Nodes*2, M, Nodes*2, Nodes*2, Mb);
				MatrixMath.Multiply(Mb, Nodes*2, Nodes*2, Mc, Nodes*2, Nodes*2, Ma);
				for(i=0; i<Nodes*2; i++)
					ModalMass[Direction, i] = Ma[i,i];
				for(i=0; i<Nodes*2; i++)
				{	for(j=0; j<Nodes*2; j++)
						Ma[i,j] = Mc[i,j];
				}

				MatrixMath.Transpose(Ma, Nodes*2, Nodes*2);
				MatrixMath.Multiply(Ma, Nodes*2, Nodes*2, K, Nodes*2, Nodes*2, Mb);
				MatrixMath.Multiply(Mb, Nodes*2, Nodes*2, Mc, Nodes*2, Nodes*2, Ma);
				for(i=0; i<Nodes*2; i++)
					ModalStiffness[Direction, i] = Ma[i,i];
				// Damping is copied by position before sorting, so Damping[i] belongs to the i-th
				// lowest mode once the sort below has run.
				for(i=0; i<200; i++)
					ModalDamping[Direction, i] = Damping[i];
				// A bubble sort orders modes by ascending eigenvalue and swaps modal stiffness,
				// modal mass and shape columns along with them. NaturalFreq is computed afterwards
				// from the sorted E2, so it needs no swap.
				for(Pass=0; Pass<Nodes*2; Pass++)
				{	for(i=1; i<Nodes*2; i++)
					{	if(E2[i] < E2[i-1])
						{	m = E2[i]; E2[i] = E2[i-1]; E2[i-1] = m;
							m = ModalStiffness[Direction,i] ; ModalStiffness[Direction,i] = ModalStiffness[Direction,i-1];
							ModalStiffness[Direction,i-1] = m;
							m = ModalMass[Direction,i] ; ModalMass[Direction,i] = ModalMass[Direction,i-1];
							ModalMass[Direction,i-1] = m;
							for(j=0; j<Nodes*2; j++)
							{	m = Mc[j,i]; Mc[j,i] = Mc[j,i-1]; Mc[j,i-1] = m;	}
					}	}
				}

				for(i=0; i<200; i++)
				{	for(j=0; j<200; j++)
						ModeShape[Direction,i,j] = Mc[i,j];
				}
				for(i=0; i<Nodes*2; i++)
				{	if(E2[i] < 0)
						E2[i] = 0;
					NaturalFreq[Direction, i] = Math.Sqrt(E2[i]) / (2 * Math.PI);
				}
				// CalcMode1 ends one past the last mode below MinFreq, and CalcMode2 at the last
				// mode below MaxFreq. With frequencies 0, 0, 150 and 900, MinFreq 100 and MaxFreq
				// 500, both are 2, so only the 150 mode is summed.
				CalcMode1[Direction] = 0;
				CalcMode2[Direction] = -1;
				for(i=0; i<Nodes*2; i++)
				{	if(NaturalFreq[Direction,i] < MinFreq)
						CalcMode1[Direction] = i+1;
					if(NaturalFreq[Direction,i] < MaxFreq)
						CalcMode2[Direction] = i;
				}
				CalcNNode[Direction] = NormalizeNode;
				CalcENode[Direction] = ExciteNode;
				CalcRNode[Direction] = ResponseNode;
				CalcMinFreq[Direction] = MinFreq;
				CalcMaxFreq[Direction] = MaxFreq;
			}
    	}

    /**   STRUCTURES   **/

	public struct NODE
	{
		/// <summary>
		/// Coordinate along the model axis, and element lengths are differences of these values.
		/// </summary>
		public double Position;
		/// <summary>
		/// Static loads that SolveMatrices applies at the node. LegacyTextLineRead fills them from
		/// the third and fourth fields of a node line.
		/// </summary>
		public double Force;
		public double	Moment;
		public int	Selected;
	};

	public struct BEAM
	{
		/// <summary>
		/// 1-based node numbers. ConstructMatrices orders the ends by position, so either order
		/// works there.
		/// </summary>
		public int	Node1;
		public int	Node2;
		/// <summary>
		/// ConstructMatrices accepts ID and OD in either order, while ReceptanceFromModel uses them
		/// exactly as given.
		/// </summary>
		public double	ID;
		public double	OD;
		public string MName;
		public int	Selected;
	};

	public struct CONBEAM
	{
		/// <summary>
		/// LegacyFileWrite writes these entries, but none of the calculations here read them.
		/// </summary>
		public int   Node1;
		public int   Node2;
		public double  ID1;
		public double  OD1;
		public double  ID2;
		public double  OD2;
		public string MName;
		public int   Selected;
	};

	public struct MASS
	{
		/// <summary>
		/// Equal node numbers make a lumped mass that uses Length. Otherwise the mass spans both
		/// nodes, and ConstructMatrices takes the length from the node positions.
		/// </summary>
		public int	Node1;
		public int	Node2;
		public double	ID;
		public double	OD;
		public string	MName;
		public double	Length;
		public int	Selected;
	};

	public struct SPRING
	{
		/// <summary>
		/// Node number 0 stands for ground.
		/// </summary>
		public int	Node1;
		public int	Node2;
		/// <summary>
		/// Selects a BEARING by name through BearingNumber.
		/// </summary>
		public string BName;
		public int	Selected;
	};

	public struct MATERIAL
	{
		public string Name;
		public double Density;
		public double Modulus;
		public double Ratio;
		/// <summary>
		/// The colour values are read, written and converted, but no calculation here uses them.
		/// </summary>
		public int Red;
		public int Green;
		public int Blue;
	};

	public struct BEARING
	{
		public string Name;
		/// <summary>
		/// LinearK acts on the translations and RotationalK on the rotations of a spring's two
		/// nodes.
		/// </summary>
		public double LinearK;
		public double RotationalK;
	};
    }
}
