using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Xml;
using Microsoft.Win32;

namespace IxmeLia
{
    /// <summary>
    /// Dialog box form used to enter custom code for to modify every file produced if it opens a batch of files 
    /// to modify.
    /// </summary>
	public partial class DlgBatch : Form
	{
        #region Attributes
        /// <summary>
        /// Incoming Preferences settings.
        /// </summary>
		public DravevexPreferenceParams Prefs;
        
        /// <summary>
        /// Path to current directory.
        /// </summary>
		public String CD;
        
        /// <summary>
        /// Incoming Dravevex Parameters.
        /// </summary>
		public DravevexParams P;

        /// <summary>
        /// Incoming Machine output powers at RPMs.
        /// </summary>
		public MachineParams Machine;

        /// <summary>
        /// Incoming Cutting Tool parameters.
        /// </summary>
		public ToolParams Tool;

        /// <summary>
        /// Incoming Tool Holder parameters.
        /// </summary>
		public HolderParams Holder;

        /// <summary>
        /// Incoming Tool Holder Adapter parameters.
        /// </summary>
		public HolderParams[] Adapters;
		
        /// <summary>
        /// Incoming Material parameters.
        /// </summary>
		public MaterialParams Material;

        /// <summary>
        /// Incoming Material cutting coefficients.
        /// </summary>
		public CutParams Cut;

        /// <summary>
        /// Incoming Tuning session file name and object.
        /// </summary>
		public DravevexData Data;

        /// <summary>
        /// Incoming Stability Analysis parameters.
        /// </summary>
		public StabilityParams Stability;

        /// <summary>
        /// Incoming Modal parameters.
        /// </summary>
		public ModalParams Modes;

        /// <summary>
        /// Incoming Artifact Modal parameters for Direct Response FRF.
        /// </summary>
		public ModalParams ArtifactDirect;

        /// <summary>
        /// Incoming Artifact Modal parameters for Cross Response FRF.
        /// </summary>
		public ModalParams ArtifactCross;

        /// <summary>
        /// Incoming six tuning channels of data.
        /// </summary>
		public DravevexChannel[] Ch;

        /// <summary>
        /// Incoming list of Plot Ranges.
        /// </summary>
		public PlotRangeStruct[] Plot;


        /// <summary>
        /// Outgoing Dravevex Parameters.
        /// </summary>
		public DravevexParams CurrentP;

        /// <summary>
        /// Outgoing Machine output powers at RPMs.
        /// </summary>
		public MachineParams CurrentMachine;

        /// <summary>
        /// Outgoing Cutting Tool parameters.
        /// </summary>
		public ToolParams CurrentTool;

        /// <summary>
        /// Outgoing Tool Holder parameters.
        /// </summary>
		public HolderParams CurrentHolder;

        /// <summary>
        /// Outgoing Tool Holder Adapter parameters.
        /// </summary>
		public HolderParams[] CurrentAdapters;

        /// <summary>
        /// Outgoing Material parameters.
        /// </summary>
		public MaterialParams CurrentMaterial;

        /// <summary>
        /// Outgoing Material cutting coefficients.
        /// </summary>
		public CutParams CurrentCut;

        /// <summary>
        /// Outgoing Tuning session file name and object.
        /// </summary>
		public DravevexData CurrentData;

        /// <summary>
        /// Outgoing Stability Analysis parameters.
        /// </summary>
		public StabilityParams CurrentStability;

        /// <summary>
        /// Outgoing Modal parameters.
        /// </summary>
		public ModalParams CurrentModes;

        /// <summary>
        /// Outgoing Artifact Modal parameters for Direct Response FRF.
        /// </summary>
		public ModalParams CurrentArtifactDirect;

        /// <summary>
        /// Outgoing Artifact Modal parameters for Cross Response FRF.
        /// </summary>
		public ModalParams CurrentArtifactCross;

        /// <summary>
        /// Outgoing six tuning channels of data.
        /// </summary>
		public DravevexChannel[] CurrentCh;

        /// <summary>
        /// Outgoing list of Plot Ranges.
        /// </summary>
		public PlotRangeStruct[] CurrentPlot;

        /// <summary>
        /// List of machines in the library.
        /// </summary>
		public MachineDatabase MachineDB;

        /// <summary>
        /// List materials in the library.
        /// </summary>
        public MaterialDatabase MaterialDB;

        /// <summary>
        /// List of tools in the library.
        /// </summary>
		public ToolDatabase ToolDB;

        /// <summary>
        /// List of holders in the library.
        /// </summary>
		public HolderDatabase HolderDB;

        /// <summary>
        /// List of valid sensors and frequency parameterizations.
        /// </summary>
		public SensorDatabase SensorDB;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
		public DlgBatch() : base()
		{
			InitializeComponent();

			return;
		}

        /// <summary>
        /// Apply button event.  Prompt for batch files to modify and apply.
        /// </summary>
		/// <param name="sender">Object that sent event to handler.</param>
		/// <param name="e">Event arguments.</param>
        private void bnApply_Click(object sender, EventArgs e)
        {
            int i, j, o;
            String s;
            XmlDocument doc;
            XmlNodeList nodes;
            XmlNode node;
            System.Globalization.CultureInfo culture;
            System.Globalization.CultureInfo culture2;
            int stat = 0;

            s = tbCode.Text;
            // Empty or one-character input does nothing and shows no message.
            if (s.Length < 2)
                return;
            Microsoft.CSharp.CSharpCodeProvider provider = new Microsoft.CSharp.CSharpCodeProvider();
            ICodeCompiler compiler = provider.CreateCompiler();
            Assembly assembly;

            CompilerParameters param = new CompilerParameters();
            CompilerResults cp = new CompilerResults(null);
            param.GenerateExecutable = false;
            param.ReferencedAssemblies.Add( "System.dll" );
            param.ReferencedAssemblies.Add("System.Windows.Forms.dll");
            param.ReferencedAssemblies.Add("System.Drawing.dll");
            // The wrapper's parameter types come from none of the system assemblies, so they must
            // resolve from the library that holds them. Otherwise every snippet fails to compile.
            param.ReferencedAssemblies.Add(typeof(DravevexParams).Assembly.Location);
            param.GenerateInMemory = true;
            // The code is compiled in memory as a library. Compiling happens once per Apply, and
            // that one assembly serves every selected file.
            cp = compiler.CompileAssemblyFromSource(param, DynamicCodeFromString(s));
            if (cp.Errors.HasErrors)
            {
                // Only the first compiler error is shown, and the batch stops before any file is
                // opened.
                MessageBox.Show(cp.Errors[0].ErrorText, "Error compiling Batch Code");
                return;
            }
            assembly = cp.CompiledAssembly;
            if (assembly == null)
                return;

            // The libraries are reloaded from the preference paths on every Apply and handed to
            // the snippet. This happens before the file prompt, so it also happens when the prompt
            // is cancelled.
            MachineDB = new MachineDatabase();
            MachineDB.Load(Prefs.MachineFilename);
            HolderDB = new HolderDatabase();
            HolderDB.Load(Prefs.HolderFilename);
            ToolDB = new ToolDatabase();
            ToolDB.Load(Prefs.ToolFilename);
            MaterialDB = new MaterialDatabase();
            MaterialDB.Load(Prefs.MaterialFilename);
            SensorDB = new SensorDatabase();
            SensorDB.Load(Prefs.SensorFilename);

            OpenFileDialog OpenFile = new OpenFileDialog();
            OpenFile.Title = "DRAVEVEX Speed Cast - Select Multiple Files";
            OpenFile.Filter = "DRAVEVEX Data Files (*.dravevex)|*.dravevex|All files (*.*)|*.*";
            OpenFile.InitialDirectory = CD;
            OpenFile.FilterIndex = 0;
            OpenFile.RestoreDirectory = true;
            OpenFile.Multiselect = true;
            if (OpenFile.ShowDialog() != DialogResult.OK)
                return;

            P = new DravevexParams();
            Machine = new MachineParams();
            Tool = new ToolParams();
            Holder = new HolderParams();
            // The array sizes must cover the loader's loops: 4 adapters, 6 channels and 55 plot
            // ranges, of which only indices 0–30 are read below.
            Adapters = new HolderParams[4];
            for (i = 0; i < 4; i++)
                Adapters[i] = new HolderParams();
            Material = new MaterialParams();
            Cut = new CutParams();
            Data = new DravevexData();
            Stability = new StabilityParams();
            Modes = new ModalParams();
            ArtifactDirect = new ModalParams();
            ArtifactCross = new ModalParams();
            Ch = new DravevexChannel[6];
            for (i = 0; i < 6; i++)
                Ch[i] = new DravevexChannel();
            Plot = new PlotRangeStruct[55];
            for (i = 0; i < 55; i++)
                Plot[i] = new PlotRangeStruct();

            for (i = 0; i < OpenFile.FileNames.Length; i++)
            {
                // o tracks the file's progress: -1 missing, 1 loaded, 2 snippet run, -3 save
                // failed. Only a file that reaches 2 is saved.
                o = 0;
                s = OpenFile.FileNames[i];
                // The loop runs on the UI thread without pumping messages, so Invalidate followed
                // by Update forces the label to repaint now.
                lbStatus.Text = "Status: " + s;
                lbStatus.Invalidate();
                lbStatus.Update();
                if (!File.Exists(s))
                {
                    MessageBox.Show("Unable to open: " + s, "File Open Error!", MessageBoxButtons.OK);
                    o = -1;
                }
                if (o == 0)
                {
                    doc = new XmlDocument();
                    stat = 0;
                    try
                    {
                        // XML that fails to load is skipped silently. The catch only keeps stat
                        // from being set.
                        doc.Load(s);
                        stat = 1;
                    }
                    catch
                    {
                    }
                    if (stat == 1)
                    {
                        culture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
                        culture2 = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
                        // Sets "." as the decimal separator so FileRead parses numbers the same
                        // way whatever the user's locale is. culture2 keeps the user's settings
                        // for the restore.
                        culture.NumberFormat.NumberDecimalSeparator = ".";
                        System.Threading.Thread.CurrentThread.CurrentCulture = culture;

                        // A file without a DravevexDataFile element is skipped with no message and is
                        // not saved.
                        nodes = doc.GetElementsByTagName("DravevexDataFile");
                        if (nodes.Count != 0)
                        {
                            nodes = doc.GetElementsByTagName("DravevexParameters");
                            // Each section object is recreated before reading, so a file that
                            // lacks a section gets constructor defaults rather than values from
                            // the previous file.
                            P = new DravevexParams();
                            if (nodes.Count != 0)
                                P.FileRead(nodes[0]);

                            // Tags Channel1 to Channel6 fill Ch[0] to Ch[5]. The zero-based index
                            // is passed on to FileRead.
                            for (j = 0; j < 6; j++)
                            {
                                Ch[j] = new DravevexChannel();
                                if (j == 0)
                                    nodes = doc.GetElementsByTagName("Channel1");
                                if (j == 1)
                                    nodes = doc.GetElementsByTagName("Channel2");
                                if (j == 2)
                                    nodes = doc.GetElementsByTagName("Channel3");
                                if (j == 3)
                                    nodes = doc.GetElementsByTagName("Channel4");
                                if (j == 4)
                                    nodes = doc.GetElementsByTagName("Channel5");
                                if (j == 5)
                                    nodes = doc.GetElementsByTagName("Channel6");
                                if (nodes.Count != 0)
                                    Ch[j].FileRead(nodes[0], j);
                            }

                            Tool = new ToolParams();
                            nodes = doc.GetElementsByTagName("ToolParameters");
                            if (nodes.Count != 0)
                                Tool.FileRead(nodes[0]);

                            for (j = 0; j < 4; j++)
                            {
                                Adapters[j] = new HolderParams();
                                // Tags are AdapterParameters1 to AdapterParameters4, which matches
                                // the four slots allocated above.
                                nodes = doc.GetElementsByTagName("AdapterParameters" + (j + 1).ToString());
                                if (nodes.Count != 0)
                                    Adapters[j].FileRead(nodes[0]);
                            }

                            Holder = new HolderParams();
                            nodes = doc.GetElementsByTagName("HolderParameters");
                            if (nodes.Count != 0)
                                Holder.FileRead(nodes[0]);

                            Material = new MaterialParams();
                            nodes = doc.GetElementsByTagName("MaterialParameters");
                            if (nodes.Count != 0)
                                Material.FileRead(nodes[0]);

                            Machine = new MachineParams();
                            nodes = doc.GetElementsByTagName("MachineParameters");
                            if (nodes.Count != 0)
                                Machine.FileRead(nodes[0]);

                            Cut = new CutParams();
                            nodes = doc.GetElementsByTagName("CuttingParameters");
                            if (nodes.Count != 0)
                                Cut.FileRead(nodes[0]);

                            Stability = new StabilityParams();
                            nodes = doc.GetElementsByTagName("StabilityParameters");
                            if (nodes.Count != 0)
                                Stability.FileRead(nodes[0]);

                            for (j = 0; j < 55; j++)
                                Plot[j] = new PlotRangeStruct();
                            nodes = doc.GetElementsByTagName("PlotRanges");
                            if (nodes.Count != 0)
                            {
                                node = nodes[0].FirstChild;
                                j = 0;
                                while (node != null)
                                {
                                    // PlotRange children fill slots 0–13, then jump to 28–30;
                                    // later ones are ignored. Example: 20 PlotRange nodes put the
                                    // first 14 in slots 0–13 and the next 3 in 28–30, and the last
                                    // 3 are dropped. Slots 14–27 and 31–54 are never read here.
                                    if (node.Name == "PlotRange" && j <= 30)
                                    {
                                        Plot[j].FileRead(node);
                                        j++;
                                        if (j == 14)
                                            j = 28;
                                    }
                                    node = node.NextSibling;
                                }
                            }

                            Modes = new ModalParams();
                            // Mode lists start null, so a file with no modal section carries no
                            // modes into the snippet or the save.
                            Modes.XModes = null;
                            Modes.YModes = null;
                            Modes.ZModes = null;
                            nodes = doc.GetElementsByTagName("ModalParameters");
                            if (nodes.Count != 0)
                                Modes.FileRead(nodes[0]);

                            ArtifactDirect = new ModalParams();
                            ArtifactDirect.XModes = null;
                            ArtifactDirect.YModes = null;
                            ArtifactDirect.ZModes = null;
                            ArtifactCross = new ModalParams();
                            ArtifactCross.XModes = null;
                            ArtifactCross.YModes = null;
                            ArtifactCross.ZModes = null;
                            nodes = doc.GetElementsByTagName("ArtifactModalParameters");
                            if (nodes.Count != 0)
                                ArtifactDirect.FileRead(nodes[0]);
                            nodes = doc.GetElementsByTagName("ArtifactModalCrossParameters");
                            if (nodes.Count != 0)
                                ArtifactCross.FileRead(nodes[0]);

                            Data = new DravevexData();
                            nodes = doc.GetElementsByTagName("DravevexData");
                            if (nodes.Count != 0)
                                Data.FileRead(nodes[0], 1, 1);

                            // The thread culture is put back before the snippet runs and before
                            // the file is saved.
                            System.Threading.Thread.CurrentThread.CurrentCulture = culture2;
                            o = 1;
                        }
                        System.Threading.Thread.CurrentThread.CurrentCulture = culture2;
                    }
                }

                if (o == 1)
                {
                    // run the compiled batch code
                    Type[] t;
                    BindingFlags methodFlags;
                    MethodInfo[] m;
                    t = assembly.GetTypes();
                    methodFlags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
                    // This takes the first type and its first declared method. That holds only
                    // while the wrapper emits MainCodeClass with MainCode as its only member.
                    m = t[0].GetMethods(methodFlags);
                    object o1;
                    o1 = Activator.CreateInstance(t[0]);
                    // The argument order must match the parameter list built in
                    // DynamicCodeFromString, one for one. The int returned by the snippet is
                    // ignored.
                    try
                    {
                        m[0].Invoke(o1, new object[] { P, Machine, Tool, Holder, Adapters, Material, Cut, Data, Stability, Modes, ArtifactDirect, ArtifactCross, Ch, Plot, CurrentP, CurrentMachine, CurrentTool, CurrentHolder, CurrentAdapters, CurrentMaterial, CurrentCut, CurrentData, CurrentStability, CurrentModes, CurrentArtifactDirect, CurrentArtifactCross, CurrentCh, CurrentPlot, MachineDB, MaterialDB, ToolDB, HolderDB, SensorDB });
                        o = 2;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show((ex.InnerException != null ? ex.InnerException.Message : ex.Message) + "\r\n" + s, "Error running Batch Code");
                    }
                }

                if (o == 2)
                {
                    DravevexProjectData ProjectData = new DravevexProjectData(P, Machine, Tool, Adapters, Holder, Material, Cut, Data, Stability, Modes, ArtifactDirect, ArtifactCross, Ch, Plot);
                    int n = 0;

                    // The file is written back to the same path it was read from, which replaces
                    // the original. A negative result means the save failed; the loop reports it
                    // and goes on to the next file.
                    stat = ProjectData.SaveToFile(s, n, Data.LicenseTier);
                    if (stat < 0)
                    {
                        MessageBox.Show("Unable to save to: " + s, "File Save Error!", MessageBoxButtons.OK);
                        o = -3;
                    }
                }
                // This adds one second per selected file. For example, 30 files take at least 30
                // seconds beyond the load, run and save work.
                System.Threading.Thread.Sleep(1000);
            }
            lbStatus.Text = "Status: Complete";
            lbStatus.Invalidate();
            lbStatus.Update();
        }

        /// <summary>
        /// Utility function that dynamically wraps incoming code with wrapper object and main code function call.
        /// </summary>
        /// <param name="BaseCode">Text of code to wrap.</param>
        /// <returns>Wrapped code.</returns>
        string DynamicCodeFromString(string BaseCode)
        {
            int i;
            StringBuilder sb = new StringBuilder(1024);
            
            sb.Append("using System;\r\nusing System.Windows.Forms;\r\nusing System.Drawing;\r\n");
            sb.Append("namespace IxmeLia {");
            sb.Append("public class MainCodeClass {");
            // The snippet is pasted as the body of this method, so it sees these parameter names
            // directly (P, Ch, Plot, MachineDB and so on). It must not close this brace itself.
            sb.Append("public static int MainCode(DravevexParams P, MachineParams Machine, ToolParams Tool, HolderParams Holder, HolderParams[] Adapters, MaterialParams Material, CutParams Cut, DravevexData Data, StabilityParams Stability, ModalParams Modes, ModalParams ArtifactDirect, ModalParams ArtifactCross, DravevexChannel[] Ch, PlotRangeStruct[] Plot, DravevexParams CurrentP, MachineParams CurrentMachine, ToolParams CurrentTool, HolderParams CurrentHolder, HolderParams[] CurrentAdapters, MaterialParams CurrentMaterial, CutParams CurrentCut, DravevexData CurrentData, StabilityParams CurrentStability, ModalParams CurrentModes,  ModalParams CurrentArtifactDirect, ModalParams CurrentArtifactCross, DravevexChannel[] CurrentCh, PlotRangeStruct[] CurrentPlot, MachineDatabase MachineDB, MaterialDatabase MaterialDB, ToolDatabase ToolDB, HolderDatabase HolderDB, SensorDatabase SensorDB) {");
            for (i = 0; i < BaseCode.Length; i++)
                sb.Append(BaseCode[i]);
            // The trailing return lets a snippet with no return statement compile. A snippet that
            // returns early leaves this line unreachable, which is only a warning.
            sb.Append("return 0;} } }");
            return sb.ToString();
        }
    }
}
