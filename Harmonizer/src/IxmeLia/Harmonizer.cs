/*
 * Declares the state of a Windows Forms main window. This covers parameter objects and arrays, int
 * flags for recording, playback and modification, doubles for spectral peak, tooth-passing and
 * marker values, FFT result arrays, and Managed DirectX DirectSound objects for audio capture and
 * playback. It also holds printing state and the form's menu items, tabs, text boxes, combo boxes,
 * labels and custom controls. The class declares only fields, so it imposes no call order of its
 * own. Fields without an initializer start as null, 0 or 0.0 when the form is created; only Num
 * and Capt get explicit values. Every field from PP through PrintDoc except Animation is public,
 * so any code holding a reference to the form can read or overwrite this state directly.
 */
using System.Windows.Forms;
namespace IxmeLia
{
	/// <summary>
	/// Class Harmonizer: This file contains the methods that processes the harmonizer signal and
	/// determines if it is in chatter or stable, generating a feedback command with the read or
	/// filtered spindle speed. It also generates the spindle speed command.
	/// </summary>
	public partial class Harmonizer : System.Windows.Forms.Form
	{
		// Parameters to run the harmonizer controller ///////////////////////////////////
		public HarmonizerPreferenceParams PP;
		/// <summary>
		/// Unlike the array fields that follow, this holds a single MicrophoneParams object, and it
		/// stays null until something assigns it.
		/// </summary>
		public MicrophoneParams Mike;
		/// <summary>
		/// Field initializers run before the constructor body, so Num is already 8 when any
		/// constructor code reads it; being public and not readonly, it can be changed afterwards.
		/// </summary>
		public int Num = 8;
		/// <summary>
		/// A null string until assigned, so code that builds a path or title from it must handle
		/// the null case.
		/// </summary>
		public string FileName;
		public HarmonizerParams HP;
		public BackgroundFilters BF;
		public MillingParams[] MP;
		public ChatterParams[] CP;
		public SoundParams[] SP;
		/// <summary>
		/// Tool, Holder, Machine and Material are arrays with no initializer, so they are null
		/// until allocated; their lengths are fixed by whatever allocates them, and indexing before
		/// that throws NullReferenceException.
		/// </summary>
		public ToolParams[] Tool;
		public HolderParams[] Holder;
		public MachineParams[] Machine;
		public MaterialParams[] Material;
		// Parameters setting the Data Acquisition Controller ////////////////////////////
		public DaqBase DAC;//Data Acquisition hardware object has high delay in writing
		/// <summary>
		/// Stored as an int rather than a bool, so it starts at 0 and any nonzero value can be used
		/// to mark a change.
		/// </summary>
		public int Modified;// Flag to know if Harmonizer settings were changed
		public int ModifiedBug;// Flag to know if Harmonizer needs to submit a Modified
		public string CurrentDirectory;
		/// <summary>
		/// Starts at 0.0 like every other double field here until a value is stored.
		/// </summary>
		public double PeakMagnitude;//Magnitude of the maxima within resonance/tooth passing frequencies
		public double PeakPercentage;//Variable that indicates the ratio of the harmonizer magnitude at peak to the detection threshold
		/// <summary>
		/// ToothPassingMagnitude and ToothPassingFrequency are independent doubles with no stated
		/// units; nothing in the declaration ties the two together.
		/// </summary>
		public double ToothPassingMagnitude;
		public double ToothPassingFrequency;
		/// <summary>
		/// MarkerFrequency and MarkerMagnitude likewise form a frequency/magnitude pair, both 0.0
		/// until written.
		/// </summary>
		public double MarkerFrequency;
		public double MarkerMagnitude;
		/// <summary>
		/// Recording, RecordingHasWrapped, RecordingBlockToSave and Playing are all plain int
		/// fields that start at 0 when the form is created.
		/// </summary>
		public int Recording;// Flag to indicate that we are recording audio
		public int RecordingHasWrapped;// To indicate whether we are currently writing over samples we have just analyzed
		public int RecordingBlockToSave;// Number of the block to save next
		public int Playing;// Flag to indicate that we are now playing back a recorded file
		public int NominalSpindleSpeed;
		/// <summary>
		/// The only private non-control field in this block, so code outside the class cannot read
		/// or set it; as a float it has about seven significant decimal digits.
		/// </summary>
		private float Animation;
		/// <summary>
		/// MachineDB, HolderDB, ToolDB and MaterialDB are reference fields with no initializer, so
		/// each is null until an instance is assigned.
		/// </summary>
		public MachineDatabase MachineDB;
		public HolderDatabase HolderDB;
		public ToolDatabase ToolDB;
		public MaterialDatabase MaterialDB;
		public int[] IndexMach;// index of database records into the combo array
		/// <summary>
		/// Same kind of int index array as IndexMach, null until allocated.
		/// </summary>
		public int[] IndexHolder;
		public int[] IndexTool;
		/// <summary>
		/// An int flag like the others, 0 at creation.
		/// </summary>
		public int RecordingAllowed;
		public Wizard W;
		/// <summary>
		/// MaxChanCValue and MinChanCValue both start at 0.0, so a running maximum or minimum
		/// seeded from these defaults would begin at zero, not at the first sample.
		/// </summary>
		public double MaxChanCValue;
		public double MinChanCValue;
		public int RecordingFromDll;// Flag to indicate that we are recording through dll and it is okay for us to write to the buffer
		public Dravevex_Display MyDisplay;//A place to hold our overlaid picture of the box, in case the Cad person, driver, wants to see it
		/// <summary>
		/// A double that starts at 0.0.
		/// </summary>
		public double ChatterPercent;
		public int PeakEstimation;// Flag to indicate that we are currently estimating peak values for the initial curve
		/// <summary>
		/// AlarmChatter and AlarmResonance are int arrays with no initializer, null until
		/// allocated.
		/// </summary>
		public int[] AlarmChatter;
		public int[] AlarmResonance;
		/// <summary>
		/// A double used under a counter name; doubles represent every integer exactly up to 2^53,
		/// so adding 1 stays exact within that range.
		/// </summary>
		public double QuickFileCounter;
		public double[] ChanZ;// Record of what was recently in Chan Z; used in forcing a reset
		/// <summary>
		/// FFT_Raw, FFT_RawB, FFT_Chatter and FFT_Resonance are unallocated double arrays; their
		/// lengths come from whatever allocates them and may differ from each other.
		/// </summary>
		public double[] FFT_Raw;
		public double[] FFT_RawB;
		public double[] FFT_Chatter;
		public double[] FFT_Resonance;
		// Parameters for Runtime Audio Capture and Playback /////////////////////////////
		public Microsoft.DirectX.DirectSound.Capture Capt = null;
		/// <summary>
		/// In a DirectSound WaveFormat, BlockAlign must equal Channels times BitsPerSample divided
		/// by 8, and AverageBytesPerSecond must equal SamplesPerSecond times BlockAlign; for
		/// example, mono 16-bit at 44100 Hz gives BlockAlign 2 and 88200 bytes per second.
		/// </summary>
		public Microsoft.DirectX.DirectSound.WaveFormat wfmt;
		/// <summary>
		/// A CaptureBufferDescription carries the wave format and the buffer size in bytes used
		/// when a CaptureBuffer is created on a Capture device.
		/// </summary>
		public Microsoft.DirectX.DirectSound.CaptureBufferDescription cbd;
		/// <summary>
		/// An array of capture effect descriptions that can be attached to a capture buffer
		/// description; null until assigned.
		/// </summary>
		public Microsoft.DirectX.DirectSound.CaptureEffectDescription[] ced;
		/// <summary>
		/// A DirectSound capture buffer is circular: its capture and read positions wrap back to
		/// the start after the last byte, so any stored position must be treated modulo the buffer
		/// size.
		/// </summary>
		public Microsoft.DirectX.DirectSound.CaptureBuffer buffer;
		/// <summary>
		/// A DirectSound SecondaryBuffer is a playback buffer created on a Device; the device needs
		/// a cooperative level set against a window before playback works.
		/// </summary>
		public Microsoft.DirectX.DirectSound.SecondaryBuffer buffer2;
		/// <summary>
		/// The DirectSound output Device that a SecondaryBuffer is created on, null until
		/// constructed.
		/// </summary>
		public Microsoft.DirectX.DirectSound.Device dev;
		/// <summary>
		/// A BufferDescription gives the format, size and control flags of the secondary buffer
		/// built from it.
		/// </summary>
		public Microsoft.DirectX.DirectSound.BufferDescription bd;
		/// <summary>
		/// An int that starts at 0; as a position in a circular DirectSound buffer it has to be
		/// compared modulo the buffer size.
		/// </summary>
		public int LastReadPosition;
		/// <summary>
		/// An int counter that starts at 0 and is not reset by anything in this declaration.
		/// </summary>
		public int PagesPrinted;
		/// <summary>
		/// A PrintDocument raises PrintPage once per page and keeps printing only while the handler
		/// sets HasMorePages to true.
		/// </summary>
		public System.Drawing.Printing.PrintDocument PrintDoc;
		/////////////MAIN WINDOW CONTROLS////////////////////////////////////
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// A GraphHarmonizer custom control, distinct from the standard Windows Forms controls
		/// around it.
		/// </summary>
		private GraphHarmonizer graph1;
		/// <summary>
		/// A MainMenu becomes the form's menu bar once assigned to Form.Menu; the MenuItem fields
		/// are its entries and submenu items.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem EditChatterParams;
		private System.Windows.Forms.MenuItem EditMillingParams;
		/// <summary>
		/// NumericUpDown.Value is a decimal that must stay between Minimum and Maximum; setting it
		/// outside that range throws ArgumentOutOfRangeException.
		/// </summary>
		private System.Windows.Forms.NumericUpDown SpindleSpeedUpDown;
		private System.Windows.Forms.NumericUpDown ToolFlutesUpDown;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox ckChatterSettings;
		private System.Windows.Forms.CheckBox BackFilterBox;
		private System.Windows.Forms.MenuItem EditMicrophone;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label RegulationLabel;
		private System.Windows.Forms.Button FineTuneButton;
		private System.Windows.Forms.NumericUpDown SpindleMaxUpDown;
		private System.Windows.Forms.Button EstimateButton;
		private System.Windows.Forms.CheckBox AutoTune;
		/// <summary>
		/// A Windows Forms Timer raises Tick on the UI thread through the message loop, so Tick
		/// handlers never overlap each other, but a slow handler blocks the window; Interval is in
		/// milliseconds.
		/// </summary>
		private System.Windows.Forms.Timer RecordTimer;
		private System.Windows.Forms.MenuItem ImportWave;
		private System.Windows.Forms.MenuItem ExportWave;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem RecordMenu;
		private System.Windows.Forms.MenuItem PlayMenu;
		private System.Windows.Forms.MenuItem StopMenu;
		private System.Windows.Forms.MenuItem EditHarmParams;
		private System.Windows.Forms.MenuItem MenuOpen;
		/// <summary>
		/// Declared public, unlike the other menu items, so code outside the class can reach this
		/// entry.
		/// </summary>
		public System.Windows.Forms.MenuItem MenuSave;
		private System.Windows.Forms.MenuItem MenuSaveAs;
		private System.Windows.Forms.Label HighFreqLabel;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.MenuItem menuRecent1;
		private System.Windows.Forms.MenuItem menuRecent2;
		private System.Windows.Forms.MenuItem menuRecent3;
		private System.Windows.Forms.MenuItem menuRecent4;
		private System.Windows.Forms.MenuItem menuRecent5;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem MenuPrint;
		private System.Windows.Forms.MenuItem MenuPrintPreview;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Label labelMachine;
		private System.Windows.Forms.Label labelTool;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.MenuItem menuPreferences;
		private System.Windows.Forms.MenuItem MenuNew;
		private System.Windows.Forms.MenuItem MenuPrintSetup;
		private System.Windows.Forms.MenuItem menuExit;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuASCIIF;
		private System.Windows.Forms.MenuItem menuASCIIT;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label HarmSpeedLabel;
		/// <summary>
		/// Public, so other classes holding the form can write text to this label directly.
		/// </summary>
		public System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.Label labelLight;
		/// <summary>
		/// An ImageList holds images by index; a Label shows one through its ImageList and
		/// ImageIndex properties, and an index outside the list shows no image.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ImageList imageList2;
		/// <summary>
		/// RecordButton, PlayButton, BackButton, StopButton and RegulateButton are Label controls,
		/// not Buttons; a Label is not selectable, so it gets no keyboard focus or Enter/Space
		/// activation, only mouse input.
		/// </summary>
		private System.Windows.Forms.Label RecordButton;
		private System.Windows.Forms.Label PlayButton;
		private System.Windows.Forms.Label BackButton;
		private System.Windows.Forms.Label StopButton;
		private System.Windows.Forms.Label RegulateButton;
		private System.Windows.Forms.MenuItem menuImportH2;
		private System.Windows.Forms.MenuItem menuAnalyze;
		private System.Windows.Forms.MenuItem menuBack;
		private System.Windows.Forms.Label labelMaterial;
		private System.Windows.Forms.Label labelDiameter;
		private System.Windows.Forms.Label labelFlutes;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		/// <summary>
		/// A public DBPanel custom control.
		/// </summary>
		public DBPanel panelHistory;
		/// <summary>
		/// A user can only scroll up to Maximum minus LargeChange plus 1, not to Maximum itself;
		/// for example, Maximum 100 and LargeChange 10 stop at 91.
		/// </summary>
		private System.Windows.Forms.VScrollBar vScrollBar1;
		private System.Windows.Forms.HScrollBar hScrollBar1;
		private System.Windows.Forms.ImageList imageList3;
		/// <summary>
		/// The tab pages are shown only after being added to tabControl1.TabPages, in the order
		/// they are added.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabProject;
		private System.Windows.Forms.TabPage tabCutting;
		private System.Windows.Forms.TabPage tabChatter;
		private System.Windows.Forms.TabPage tabHistory;
		private System.Windows.Forms.TabPage tabPlots;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Label labelDesc;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label labelWorkpiece;
		/// <summary>
		/// A ComboBox reports SelectedIndex -1 and SelectedItem null when nothing is selected, so
		/// code reading the cut type must allow for that.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxCutType;
		/// <summary>
		/// TextBox.Text is a string; turning it into a number with double.Parse throws
		/// FormatException on empty or non-numeric text and follows the current culture's decimal
		/// separator.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxSpindleSpeed;
		private System.Windows.Forms.TextBox textBoxCutDir;
		private System.Windows.Forms.TextBox textBoxDepthOfCut;
		private System.Windows.Forms.TextBox textBoxWidthOfCut;
		private System.Windows.Forms.TextBox textBoxChipLoad;
		private System.Windows.Forms.TextBox textBoxToolDiameter;
		private System.Windows.Forms.TextBox textBoxCuttingEdges;
		private System.Windows.Forms.Label labelToolDiameter;
		private System.Windows.Forms.Label labelCuttingEdges;
		private System.Windows.Forms.Label labelChipLoad;
		private System.Windows.Forms.Label labelWidthOfCut;
		private System.Windows.Forms.Label labelDepthOfCut;
		private System.Windows.Forms.Label labelCutDir;
		private System.Windows.Forms.Label labelCutType;
		private System.Windows.Forms.Label labelSpindleSpeed;
		private System.Windows.Forms.Label labelProjectSettings;
		private System.Windows.Forms.Label labelCuttingParams;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label labelChatterRange;
		private System.Windows.Forms.TextBox textBoxEstFactor;
		private System.Windows.Forms.Label labelEstFactor;
		private System.Windows.Forms.TextBox textBoxChatterRangeMin;
		private System.Windows.Forms.TextBox textBoxChatterRangeMax;
		private System.Windows.Forms.Button buttonReset;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.Label lbDepth;
		private System.Windows.Forms.Label lbChipLoad;
		private System.Windows.Forms.TextBox tbDepth;
		private System.Windows.Forms.TextBox tbChipLoad;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.MenuItem menuParse;
		private System.Windows.Forms.MenuItem menuItem21;
		private System.Windows.Forms.MenuItem menuWeb;
		private System.Windows.Forms.MenuItem menuWeb2;
		private System.Windows.Forms.TabPage tabSigProp;
		private System.Windows.Forms.Label labelFFTLength;
		private System.Windows.Forms.ComboBox comboBoxFFTLength;
		private System.Windows.Forms.Label labelSigProc;
		private System.Windows.Forms.ComboBox comboBoxSigProc;
		/// <summary>
		/// RadioButtons with AutoCheck in the same container are mutually exclusive, so checking
		/// radioFFTNormal clears radioFFTPSD and the reverse.
		/// </summary>
		private System.Windows.Forms.RadioButton radioFFTNormal;
		private System.Windows.Forms.RadioButton radioFFTPSD;
		private System.Windows.Forms.MenuItem menuItem22;
		private System.Windows.Forms.MenuItem EditSigProp;
		private System.Windows.Forms.Label labelFilters;
		private System.Windows.Forms.CheckBox checkBoxAutoTune;
		private System.Windows.Forms.Button buttonBackground;
		private System.Windows.Forms.Label labelFilterWidth;
		/// <summary>
		/// The same mutual exclusion holds for radioRecordSingle and radioRecordLoop if they share
		/// a parent container.
		/// </summary>
		private System.Windows.Forms.RadioButton radioRecordSingle;
		private System.Windows.Forms.RadioButton radioRecordLoop;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox textRecordLength;
		private System.Windows.Forms.TextBox textRecordDevice;
		private System.Windows.Forms.Label labelRecordDev;
		private System.Windows.Forms.Label labelRecording;
		private System.Windows.Forms.Label labelRecordFreq;
		private System.Windows.Forms.Label labelScaling;
		private System.Windows.Forms.MenuItem menuASCIITC;
		private System.Windows.Forms.MenuItem menuWaterfallDisplay;
		private System.Windows.Forms.MenuItem menuShortDisplay;
		private System.Windows.Forms.MenuItem menuAverageDisplay;
		private System.Windows.Forms.TextBox tbFeedrate;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label labelFreqRes;
		private System.Windows.Forms.MenuItem menuAdvanced;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.TextBox tbRecordLength3;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label lbWidth;
		private System.Windows.Forms.TextBox tbWidth;
		private System.Windows.Forms.Button bnCutPro;
		private System.Windows.Forms.MenuItem menuAsciiHistory;
		private System.Windows.Forms.MenuItem menuOpenNextLog;
		private System.Windows.Forms.MenuItem menuOpenPrevLog;
		private System.Windows.Forms.MenuItem menuItem24;
		/// <summary>
		/// A CheckBox's Checked is true only in the Checked state; with ThreeState on,
		/// Indeterminate also reads as Checked true.
		/// </summary>
		private System.Windows.Forms.CheckBox cbDynamicThreshold;
		private System.Windows.Forms.MenuItem menuTestSim;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.MenuItem menuWizard;
		private System.Windows.Forms.MenuItem menuFtp;
		private System.Windows.Forms.CheckBox checkStopOnChatter;
		private System.Windows.Forms.Button bnSendToGARVIREL;
		private System.Windows.Forms.Button buttonSaveAs;
		private System.Windows.Forms.Button bnDravevexOverlay;
		private System.Windows.Forms.Label labelDravevexFile;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Button bnDravevexBrowse;
		private System.Windows.Forms.TabPage tabRange;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.CheckBox checkBoxGraph1Log;
		private System.Windows.Forms.TextBox textBoxGraph1Divs;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.CheckBox checkBoxGraph1Scale;
		private System.Windows.Forms.TextBox textBoxGraph1Min;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox textBoxGraph1Max;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox textBoxGraph1HDivs;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.CheckBox checkBoxGraph1HScale;
		private System.Windows.Forms.TextBox textBoxGraph1HMin;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.TextBox textBoxGraph1HMax;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.TextBox textBoxGraph2Divs;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.CheckBox checkBoxGraph2Scale;
		private System.Windows.Forms.TextBox textBoxGraph2Min;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox textBoxGraph2Max;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.MenuItem menuPlotRange;
		private System.Windows.Forms.TextBox tbRecordLength2;
		private System.Windows.Forms.TextBox textBoxQRNumber;
		private System.Windows.Forms.Label label25;
		/// <summary>
		/// ComboBox.Text can differ from the selected item when the style allows typing, so
		/// SelectedIndex and Text may disagree.
		/// </summary>
		private System.Windows.Forms.ComboBox cbQSDurationUnits;
		private System.Windows.Forms.TextBox tbQSDuration;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label lbQSInformation;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.CheckBox checkBoxQR;
		private System.Windows.Forms.CheckBox checkBoxQS;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox textBoxQSNumber;
		private System.Windows.Forms.TextBox textBoxQSFileName;
		private System.Windows.Forms.Label labelSQFileName;
		private System.Windows.Forms.TextBox tbRecordFreq;
		private System.Windows.Forms.Label label71;
		private System.Windows.Forms.ComboBox cbCustomerNo;
		private System.Windows.Forms.Label label72;
		private System.Windows.Forms.ComboBox cbCustomer;
        /// <summary>
        /// GroupBox controls act as containers, so controls added to one are positioned relative to
        /// it and hidden along with it.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.Label label60;        
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.ComboBox comboBox13;
        private System.Windows.Forms.ComboBox comboBox14;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.ComboBox comboBox15;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MenuItem menuDatabaseManager;
        /// <summary>
        /// bnThresholdDown and bnThresholdUp use the ButtonAutoRepeat type, while bnThresholdSet is
        /// a plain Button.
        /// </summary>
        private MM.ButtonAutoRepeat bnThresholdDown;
        private MM.ButtonAutoRepeat bnThresholdUp;
        private System.Windows.Forms.Button bnThresholdSet;
        private System.Windows.Forms.Button bnResEstimate;
        private System.Windows.Forms.Label label44;
        /// <summary>
        /// gbResonance and gbChatter are separate GroupBoxes, so radio buttons placed in different
        /// boxes would not exclude each other.
        /// </summary>
        private System.Windows.Forms.GroupBox gbResonance;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox tbResEstFactor;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox tbResRF;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.ComboBox cbResAlarmCrosses;
        private System.Windows.Forms.ComboBox cbResHarmonics;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.GroupBox gbChatter;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cbStepOver;
        private System.Windows.Forms.TextBox tbResValueFactor;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.ComboBox cbResSpeedRange;
        private System.Windows.Forms.ComboBox cbAlarmCrosses;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.ComboBox cbFilterWidth;
        private System.Windows.Forms.ComboBox cbResFilterWidth;
        private System.Windows.Forms.ComboBox cbFilterWidth2;
        private System.Windows.Forms.Label labelRegStrategy;
        private System.Windows.Forms.ComboBox comboBoxRegStrategy;
        private System.Windows.Forms.Label lbResonance;
        private System.Windows.Forms.Label lbChatter;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbShow;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.ComboBox cbIntegration;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Button bnMachineDB;
        /// <summary>
        /// cbMachSerial, bnMachineDetails and cbMachCust are public, so code outside the class can
        /// read or fill them directly.
        /// </summary>
        public System.Windows.Forms.ComboBox cbMachSerial;
        public System.Windows.Forms.Button bnMachineDetails;
        private System.Windows.Forms.Label lbSerial;
        public System.Windows.Forms.ComboBox cbMachCust;
        private System.Windows.Forms.ComboBox cbMachineManufacturer;
        private System.Windows.Forms.ComboBox cbMachine;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label lbCustomer;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.ComboBox cbToolModel;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.ComboBox cbToolCustomer;
        private System.Windows.Forms.Button bnToolDetails;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Button bnToolDB;
        private System.Windows.Forms.ComboBox cbToolManufacturer;
        private System.Windows.Forms.ComboBox cbHolderModel;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.ComboBox cbHolderCustomer;
        private System.Windows.Forms.Button bnHolderDetails;
        private System.Windows.Forms.Button bnHolderDB;
        private System.Windows.Forms.ComboBox cbHolderManufacturer;

        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.ComboBox cbToolPocket;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.ComboBox cbEMail;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.TextBox tbMaxSpeed;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.TextBox tbMinSpeed;
        private System.Windows.Forms.TextBox tbDisplayHarmonics;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox tbMachine;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.TextBox tbHolder;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.TextBox tbMaterial;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.TextBox tbTool;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Button bnMaterialDB;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cbMaterialManufacturer;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.ComboBox cbMatModel;
        private System.Windows.Forms.ComboBox cbMaterialCustomer;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox tbDate;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.TextBox tbFilename;
        /// <summary>
        /// upbChatter and upbResonance are UserProgressBar controls, a custom type rather than the
        /// standard ProgressBar.
        /// </summary>
        private UserProgressBar upbChatter;
        private UserProgressBar upbResonance;
        private System.Windows.Forms.Label lbGageLength;
        private System.Windows.Forms.TextBox tbGageLength;
        private System.Windows.Forms.MenuItem menuClearData;
        private System.Windows.Forms.MenuItem menuItem17;
        private System.Windows.Forms.MenuItem menuSSV;
        /// <summary>
        /// Each units ComboBox is separate from its value TextBox, so a number entered without a
        /// matching units selection carries no unit.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSpeedUnits;
        private System.Windows.Forms.ComboBox cbMaxSpeedUnits;
        private System.Windows.Forms.ComboBox cbDepthUnits;
        private System.Windows.Forms.ComboBox cbWidthUnits;
        private System.Windows.Forms.ComboBox cbChiploadUnits;
        private System.Windows.Forms.ComboBox cbCutDepthUnits;
        private System.Windows.Forms.ComboBox cbCutWidthUnits;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.ComboBox cbCutSpeedUnits;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.ComboBox cbCutChiploadUnits;
        private System.Windows.Forms.ComboBox cbCutToolDiameter;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.ComboBox cbTopChiploadUnits;
        private System.Windows.Forms.MenuItem menuExportBitmap;
        private System.Windows.Forms.MenuItem menuItem23;
        private System.Windows.Forms.MenuItem menuCompare;
		private System.Windows.Forms.MenuItem menuCuttingCalculator;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
	} //class
} //namespace
