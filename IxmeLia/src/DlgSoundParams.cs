/*
 * Edits the recording hardware settings, which are either a DirectSound capture device for a PC
 * microphone or an acquisition board with module type, one or two signals, and each signal's
 * channel, input range, ground reference and sensor. The constructor loads the sensor database
 * from the given directory and lists the capture devices with their GUIDs; the caller then fills
 * the public fields. Load translates the labels, fills the sensor lists and calls WriteToControls.
 * Every control handler stores its value in a public field and calls WriteToControls, which
 * redraws all controls from the fields, so the fields hold the whole state. OK and Cancel only set
 * DialogResult, and the caller reads the fields back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxmeLia;

namespace IxmeLia
{
	/// <summary>
	/// Public fields carry the settings in and out. The caller sets them before showing, Load
	/// pushes them into the controls, and each handler writes the control's value back. Device 0
	/// means microphone and any other value means the board.
	/// </summary>
	public class DlgSoundParams : System.Windows.Forms.Form
	{
		public int Device;
		public int Lang;
		/// <summary>
		/// A new object filled by Copy from the constructor's MP argument; the chosen capture
		/// device lands in Mp.RecordingDevice, so the caller reads the result here, not from the
		/// object it passed in.
		/// </summary>
		public MicrophoneParams Mp;
		public string DACDevice;
		public int DACModuleType;
		public int DACChannels;
		public int DACRange1;
		public int DACRange2;
		public int DACChannel1;
		public int DACChannel2;
		public bool DACAgnd1;
		public bool DACAgnd2;
		public SensorStruct DACSensor1;
		public SensorStruct DACSensor2;
		/// <summary>
		/// Folder of SensorDatabase.bin, used for loading in the constructor and for saving after
		/// the sensor editor returns OK.
		/// </summary>
		private string SensorDir;
		public SensorDatabase SensorDB;
		private System.Guid[] RecordingGUID;
		/// <summary>
		/// Used only while the constructor lists the devices, then set to null.
		/// </summary>
		private Microsoft.DirectX.DirectSound.CaptureDevicesCollection captureCollection;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox comboBoxModule;
		private System.Windows.Forms.Button buttonSensorDB;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox comboBoxSensor1;
		private System.Windows.Forms.ComboBox comboBoxSensor2;
		private System.Windows.Forms.CheckBox checkBoxICP2;
		private System.Windows.Forms.CheckBox checkBoxAC1;
		private System.Windows.Forms.CheckBox checkBoxAC2;
		private System.Windows.Forms.CheckBox checkBoxICP1;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.CheckBox checkBoxAgnd2;
		private System.Windows.Forms.CheckBox checkBoxAgnd1;
		private System.Windows.Forms.ComboBox comboBoxChannel2;
		private System.Windows.Forms.ComboBox comboBoxChannel1;
		private System.Windows.Forms.ComboBox comboBoxRange2;
		private System.Windows.Forms.ComboBox comboBoxRange1;
		private System.Windows.Forms.TextBox textBoxSensor2;
		private System.Windows.Forms.TextBox textBoxSensor1;
		private System.Windows.Forms.ComboBox comboBoxMikeDevice;
		private System.Windows.Forms.TextBox textBoxDACDevice;
		private System.Windows.Forms.ComboBox comboBoxChannels;
		private System.Windows.Forms.RadioButton radioMike;
		private System.Windows.Forms.RadioButton radioNidaq;
		private System.Windows.Forms.Label labelDevNo;
		private System.Windows.Forms.Label labelChannels;
		private System.Windows.Forms.Label labelRange;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// The capture devices are listed after InitializeComponent because comboBoxMikeDevice is
		/// created there; each device's description and GUID are stored at the same index.
		/// </summary>
		public DlgSoundParams(MicrophoneParams MP, string SensorDirectory)
		{
			Mp = new MicrophoneParams();
			
			Mp.Copy(MP);
			// Runs before the caller can set the sensors. An empty database is seeded from them
			// below, and a null Name would be inserted as a combo box item.
			if (DACSensor1.Name == null)
				DACSensor1.Name = "Unnamed";
			if (DACSensor2.Name == null)
				DACSensor2.Name = "Unnamed";
			SensorDir = SensorDirectory;
			SensorDB = new SensorDatabase();
			// buttonSensorDB_Click saves to the same path, so edits saved there are read back the
			// next time the dialog is built.
			SensorDB.Load(SensorDir + @"\SensorDatabase.bin");
			// Seeds two entries so both sensor lists have something to show. Entries must match
			// the Sensor array length.
			if (SensorDB.Entries == 0)
			{
				SensorDB.Entries = 2;
				SensorDB.Sensor = new SensorStruct[2];
				// The seeded entries copy the "Unnamed" defaults set above, not the sensors the
				// caller assigns later, so a caller's own sensors show as selected only if the
				// database already holds a match.
				SensorDB.Sensor[0] = DACSensor1;
				SensorDB.Sensor[1] = DACSensor2;
			}
			InitializeComponent();
			int Item = 0;

			// RecordingGUID runs parallel to comboBoxMikeDevice items, so index i names the device
			// whose GUID is RecordingGUID[i].
			captureCollection = new Microsoft.DirectX.DirectSound.CaptureDevicesCollection();
			RecordingGUID = new System.Guid[captureCollection.Count];
			foreach (Microsoft.DirectX.DirectSound.DeviceInformation di in captureCollection) 
			{
				comboBoxMikeDevice.Items.Insert(Item, di.Description);
				RecordingGUID[Item] = di.DriverGuid;
				Item++;
			}
			// Only the descriptions and GUIDs are kept after this point.
			captureCollection = null;
		
		}


		/// <summary>
		/// Fills both sensor lists from the same database in the same order, so index i in either
		/// list stands for SensorDB.Sensor[i], which comboBoxSensor_SelectedIndexChanged relies on.
		/// Setting SelectedIndex below raises that handler, which copies the entry into
		/// DACSensor1/2 and redraws.
		/// </summary>
		private void WriteToSensorBoxes()
		{
			comboBoxSensor1.Items.Clear();
			comboBoxSensor2.Items.Clear();
			int i = 0;
			// Clearing the lists resets their selection to -1. The sensor handler ignores -1, so
			// DACSensor1/2 survive the rebuild.
			for (i = 0; i < SensorDB.Entries; i++)
			{
				comboBoxSensor1.Items.Insert(i, SensorDB.Sensor[i].Name);
				comboBoxSensor2.Items.Insert(i, SensorDB.Sensor[i].Name);
			}
			i = 0;
			// A match needs both Name and CalFactor. If several entries match, the last one wins,
			// and with no match the list stays unselected.
			for (i = 0; i < SensorDB.Entries; i++)
			{
				if ((SensorDB.Sensor[i].Name == DACSensor1.Name) &&
					(SensorDB.Sensor[i].CalFactor == DACSensor1.CalFactor))
				comboBoxSensor1.SelectedIndex = i;
				if ((SensorDB.Sensor[i].Name == DACSensor2.Name) &&
					(SensorDB.Sensor[i].CalFactor == DACSensor2.CalFactor))
					comboBoxSensor2.SelectedIndex = i;
			}
		}

		/// <summary>
		/// Every handler ends by calling this, and setting SelectedIndex or Checked raises those
		/// handlers again. The loop settles because each handler stores the value its control
		/// already shows, so the second pass changes nothing.
		/// </summary>
		private void WriteToControls()
		{
			int i = 0;
			// Only the group for the chosen hardware is enabled, so the other kind's settings stay
			// stored but cannot be edited.
			if (Device == 0)
			{
				radioMike.Checked = true;
				radioNidaq.Checked = false;
				groupBox1.Enabled = true;
				groupBox2.Enabled = false;
			}
			else
			{
				radioMike.Checked = false;
				radioNidaq.Checked = true;
				groupBox1.Enabled = false;
				groupBox2.Enabled = true;
			}
			for (i = 0; i < comboBoxMikeDevice.Items.Count; i++)
			{
				// Setting SelectedIndex raises comboBoxMikeDevice_SelectedIndexChanged, which
				// stores the same GUID back. If no GUID matches, the list keeps its previous
				// selection and Mp.RecordingDevice is left as it was.
				if (RecordingGUID[i] == Mp.RecordingDevice)
					comboBoxMikeDevice.SelectedIndex = i;
			}
			textBoxDACDevice.Text = DACDevice;
			// The module items follow the preferences' DaqType numbers, and index 0 is the "Error!" entry.
			if ((DACModuleType < 0) || (DACModuleType >= comboBoxModule.Items.Count))
				DACModuleType = 0;
			comboBoxModule.SelectedIndex = DACModuleType;
			// DACChannels must be 1 or 2 and maps to index 0 ("A") or 1 ("A and B"). DACChannel1/2
			// must be 0-3 and DACRange1/2 must be 0-7, because none of them is clamped here and an
			// out-of-range index throws.
			comboBoxChannels.SelectedIndex = DACChannels - 1;
			comboBoxChannel1.SelectedIndex = DACChannel1;
			comboBoxChannel2.SelectedIndex = DACChannel2;
			comboBoxRange1.SelectedIndex = DACRange1;
			comboBoxRange2.SelectedIndex = DACRange2;
			checkBoxAgnd1.Checked = DACAgnd1;
			checkBoxAgnd2.Checked = DACAgnd2;
			// The ICP and AC boxes are disabled in the designer and only mirror the chosen sensor,
			// so they change only when another sensor is picked.
			checkBoxICP1.Checked = DACSensor1.ICP;
			checkBoxICP2.Checked = DACSensor2.ICP;
			checkBoxAC1.Checked = DACSensor1.HighPass;
			checkBoxAC2.Checked = DACSensor2.HighPass;
			// F4 gives four decimals, so 0.1 shows as "0.1000". CalUnitNum and CalUnitDen index
			// SensorInfo.Units.
			textBoxSensor1.Text = SensorInfo.GetUserCalibration(DACSensor1).ToString("F4") + 
					" " + SensorInfo.Units[DACSensor1.CalUnitNum] + "/" + SensorInfo.Units[DACSensor1.CalUnitDen];
			textBoxSensor2.Text = SensorInfo.GetUserCalibration(DACSensor2).ToString("F4") +
				" " + SensorInfo.Units[DACSensor2.CalUnitNum] + "/" + SensorInfo.Units[DACSensor2.CalUnitDen];
		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxMikeDevice = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBoxChannels = new System.Windows.Forms.ComboBox();
            this.labelChannels = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBoxChannel2 = new System.Windows.Forms.ComboBox();
            this.comboBoxChannel1 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBoxAgnd2 = new System.Windows.Forms.CheckBox();
            this.comboBoxRange2 = new System.Windows.Forms.ComboBox();
            this.comboBoxRange1 = new System.Windows.Forms.ComboBox();
            this.labelRange = new System.Windows.Forms.Label();
            this.checkBoxAgnd1 = new System.Windows.Forms.CheckBox();
            this.checkBoxICP2 = new System.Windows.Forms.CheckBox();
            this.buttonSensorDB = new System.Windows.Forms.Button();
            this.comboBoxSensor1 = new System.Windows.Forms.ComboBox();
            this.checkBoxAC1 = new System.Windows.Forms.CheckBox();
            this.textBoxSensor2 = new System.Windows.Forms.TextBox();
            this.checkBoxAC2 = new System.Windows.Forms.CheckBox();
            this.comboBoxSensor2 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBoxICP1 = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxSensor1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxModule = new System.Windows.Forms.ComboBox();
            this.textBoxDACDevice = new System.Windows.Forms.TextBox();
            this.labelDevNo = new System.Windows.Forms.Label();
            this.radioMike = new System.Windows.Forms.RadioButton();
            this.radioNidaq = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(256, 496);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(88, 24);
            this.button2.TabIndex = 8;
            this.button2.Text = "Cancel";
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(120, 496);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 24);
            this.button1.TabIndex = 7;
            this.button1.Text = "OK";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(8, 56);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(256, 24);
            this.button3.TabIndex = 101;
            this.button3.Text = "Windows Multimedia Properties";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.comboBoxMikeDevice);
            this.groupBox1.Location = new System.Drawing.Point(40, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(416, 88);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PC Microphone Properties";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 24);
            this.label9.TabIndex = 44;
            this.label9.Text = "Device";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxMikeDevice
            // 
            this.comboBoxMikeDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMikeDevice.Location = new System.Drawing.Point(56, 24);
            this.comboBoxMikeDevice.Name = "comboBoxMikeDevice";
            this.comboBoxMikeDevice.Size = new System.Drawing.Size(208, 21);
            this.comboBoxMikeDevice.TabIndex = 100;
            this.comboBoxMikeDevice.SelectedIndexChanged += new System.EventHandler(this.comboBoxMikeDevice_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxChannels);
            this.groupBox2.Controls.Add(this.labelChannels);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.comboBoxModule);
            this.groupBox2.Controls.Add(this.textBoxDACDevice);
            this.groupBox2.Controls.Add(this.labelDevNo);
            this.groupBox2.Location = new System.Drawing.Point(40, 176);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(416, 312);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "NIDAQ Data Aquisition Board Properties";
            // 
            // comboBoxChannels
            // 
            this.comboBoxChannels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannels.Items.AddRange(new object[] {
            "A",
            "A and B"});
            this.comboBoxChannels.Location = new System.Drawing.Point(128, 56);
            this.comboBoxChannels.Name = "comboBoxChannels";
            this.comboBoxChannels.Size = new System.Drawing.Size(240, 21);
            this.comboBoxChannels.TabIndex = 202;
            this.comboBoxChannels.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannels_SelectedIndexChanged);
            // 
            // labelChannels
            // 
            this.labelChannels.Location = new System.Drawing.Point(16, 56);
            this.labelChannels.Name = "labelChannels";
            this.labelChannels.Size = new System.Drawing.Size(104, 16);
            this.labelChannels.TabIndex = 57;
            this.labelChannels.Text = "Channels";
            this.labelChannels.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBoxChannel2);
            this.groupBox4.Controls.Add(this.comboBoxChannel1);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.checkBoxAgnd2);
            this.groupBox4.Controls.Add(this.comboBoxRange2);
            this.groupBox4.Controls.Add(this.comboBoxRange1);
            this.groupBox4.Controls.Add(this.labelRange);
            this.groupBox4.Controls.Add(this.checkBoxAgnd1);
            this.groupBox4.Controls.Add(this.checkBoxICP2);
            this.groupBox4.Controls.Add(this.buttonSensorDB);
            this.groupBox4.Controls.Add(this.comboBoxSensor1);
            this.groupBox4.Controls.Add(this.checkBoxAC1);
            this.groupBox4.Controls.Add(this.textBoxSensor2);
            this.groupBox4.Controls.Add(this.checkBoxAC2);
            this.groupBox4.Controls.Add(this.comboBoxSensor2);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.checkBoxICP1);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.textBoxSensor1);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Location = new System.Drawing.Point(8, 88);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(400, 216);
            this.groupBox4.TabIndex = 203;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Sensor Properties";
            // 
            // comboBoxChannel2
            // 
            this.comboBoxChannel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel2.Items.AddRange(new object[] {
            "Channel 1",
            "Channel 2",
            "Channel 3",
            "Channel 4"});
            this.comboBoxChannel2.Location = new System.Drawing.Point(248, 32);
            this.comboBoxChannel2.Name = "comboBoxChannel2";
            this.comboBoxChannel2.Size = new System.Drawing.Size(144, 21);
            this.comboBoxChannel2.TabIndex = 204;
            this.comboBoxChannel2.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            // 
            // comboBoxChannel1
            // 
            this.comboBoxChannel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel1.Items.AddRange(new object[] {
            "Channel 1",
            "Channel 2",
            "Channel 3",
            "Channel 4"});
            this.comboBoxChannel1.Location = new System.Drawing.Point(96, 32);
            this.comboBoxChannel1.Name = "comboBoxChannel1";
            this.comboBoxChannel1.Size = new System.Drawing.Size(144, 21);
            this.comboBoxChannel1.TabIndex = 203;
            this.comboBoxChannel1.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 32);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 24);
            this.label16.TabIndex = 50;
            this.label16.Text = "DAC Channel";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label6.Location = new System.Drawing.Point(288, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 24);
            this.label6.TabIndex = 48;
            this.label6.Text = "Signal B";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label5.Location = new System.Drawing.Point(112, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 24);
            this.label5.TabIndex = 47;
            this.label5.Text = "Signal A";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxAgnd2
            // 
            this.checkBoxAgnd2.Location = new System.Drawing.Point(248, 80);
            this.checkBoxAgnd2.Name = "checkBoxAgnd2";
            this.checkBoxAgnd2.Size = new System.Drawing.Size(160, 24);
            this.checkBoxAgnd2.TabIndex = 208;
            this.checkBoxAgnd2.Text = "Analog Ground Reference";
            this.checkBoxAgnd2.CheckedChanged += new System.EventHandler(this.checkBoxAgnd_CheckedChanged);
            // 
            // comboBoxRange2
            // 
            this.comboBoxRange2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRange2.Items.AddRange(new object[] {
            "+/- 10.00 Volts",
            "+/- 5.00 Volts",
            "+/- 2.50 Volts",
            "+/- 1.00 Volt",
            "+/- 0.50 Volts",
            "+/- 0.25 Volts",
            "+/- 0.10 Volts",
            "+/- 0.05 Volts"});
            this.comboBoxRange2.Location = new System.Drawing.Point(248, 56);
            this.comboBoxRange2.Name = "comboBoxRange2";
            this.comboBoxRange2.Size = new System.Drawing.Size(144, 21);
            this.comboBoxRange2.TabIndex = 206;
            this.comboBoxRange2.SelectedIndexChanged += new System.EventHandler(this.comboBoxRange_SelectedIndexChanged);
            // 
            // comboBoxRange1
            // 
            this.comboBoxRange1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRange1.Items.AddRange(new object[] {
            "+/- 10.00 Volts",
            "+/- 5.00 Volts",
            "+/- 2.50 Volts",
            "+/- 1.00 Volt",
            "+/- 0.50 Volts",
            "+/- 0.25 Volts",
            "+/- 0.10 Volts",
            "+/- 0.05 Volts"});
            this.comboBoxRange1.Location = new System.Drawing.Point(96, 56);
            this.comboBoxRange1.Name = "comboBoxRange1";
            this.comboBoxRange1.Size = new System.Drawing.Size(144, 21);
            this.comboBoxRange1.TabIndex = 205;
            this.comboBoxRange1.SelectedIndexChanged += new System.EventHandler(this.comboBoxRange_SelectedIndexChanged);
            // 
            // labelRange
            // 
            this.labelRange.Location = new System.Drawing.Point(16, 56);
            this.labelRange.Name = "labelRange";
            this.labelRange.Size = new System.Drawing.Size(72, 24);
            this.labelRange.TabIndex = 42;
            this.labelRange.Text = "Input Range";
            this.labelRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxAgnd1
            // 
            this.checkBoxAgnd1.Location = new System.Drawing.Point(96, 80);
            this.checkBoxAgnd1.Name = "checkBoxAgnd1";
            this.checkBoxAgnd1.Size = new System.Drawing.Size(160, 24);
            this.checkBoxAgnd1.TabIndex = 207;
            this.checkBoxAgnd1.Text = "Analog Ground Reference";
            this.checkBoxAgnd1.CheckedChanged += new System.EventHandler(this.checkBoxAgnd_CheckedChanged);
            // 
            // checkBoxICP2
            // 
            this.checkBoxICP2.Enabled = false;
            this.checkBoxICP2.Location = new System.Drawing.Point(280, 160);
            this.checkBoxICP2.Name = "checkBoxICP2";
            this.checkBoxICP2.Size = new System.Drawing.Size(16, 24);
            this.checkBoxICP2.TabIndex = 214;
            // 
            // buttonSensorDB
            // 
            this.buttonSensorDB.Location = new System.Drawing.Point(8, 168);
            this.buttonSensorDB.Name = "buttonSensorDB";
            this.buttonSensorDB.Size = new System.Drawing.Size(72, 32);
            this.buttonSensorDB.TabIndex = 217;
            this.buttonSensorDB.Text = "Edit Sensor Database";
            this.buttonSensorDB.Click += new System.EventHandler(this.buttonSensorDB_Click);
            // 
            // comboBoxSensor1
            // 
            this.comboBoxSensor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSensor1.Location = new System.Drawing.Point(96, 104);
            this.comboBoxSensor1.Name = "comboBoxSensor1";
            this.comboBoxSensor1.Size = new System.Drawing.Size(144, 21);
            this.comboBoxSensor1.TabIndex = 209;
            this.comboBoxSensor1.SelectedIndexChanged += new System.EventHandler(this.comboBoxSensor_SelectedIndexChanged);
            // 
            // checkBoxAC1
            // 
            this.checkBoxAC1.Enabled = false;
            this.checkBoxAC1.Location = new System.Drawing.Point(120, 184);
            this.checkBoxAC1.Name = "checkBoxAC1";
            this.checkBoxAC1.Size = new System.Drawing.Size(16, 24);
            this.checkBoxAC1.TabIndex = 215;
            // 
            // textBoxSensor2
            // 
            this.textBoxSensor2.Location = new System.Drawing.Point(248, 136);
            this.textBoxSensor2.Name = "textBoxSensor2";
            this.textBoxSensor2.ReadOnly = true;
            this.textBoxSensor2.Size = new System.Drawing.Size(144, 20);
            this.textBoxSensor2.TabIndex = 212;
            this.textBoxSensor2.Text = "textBoxSensor2";
            this.textBoxSensor2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // checkBoxAC2
            // 
            this.checkBoxAC2.Enabled = false;
            this.checkBoxAC2.Location = new System.Drawing.Point(280, 184);
            this.checkBoxAC2.Name = "checkBoxAC2";
            this.checkBoxAC2.Size = new System.Drawing.Size(16, 24);
            this.checkBoxAC2.TabIndex = 216;
            // 
            // comboBoxSensor2
            // 
            this.comboBoxSensor2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSensor2.Location = new System.Drawing.Point(248, 104);
            this.comboBoxSensor2.Name = "comboBoxSensor2";
            this.comboBoxSensor2.Size = new System.Drawing.Size(144, 21);
            this.comboBoxSensor2.TabIndex = 210;
            this.comboBoxSensor2.SelectedIndexChanged += new System.EventHandler(this.comboBoxSensor_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(136, 184);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(88, 24);
            this.label14.TabIndex = 53;
            this.label14.Text = "AC Coupling";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(296, 184);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 24);
            this.label10.TabIndex = 60;
            this.label10.Text = "AC Coupling";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(296, 160);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(88, 24);
            this.label15.TabIndex = 59;
            this.label15.Text = "ICP Sensor";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxICP1
            // 
            this.checkBoxICP1.Enabled = false;
            this.checkBoxICP1.Location = new System.Drawing.Point(120, 160);
            this.checkBoxICP1.Name = "checkBoxICP1";
            this.checkBoxICP1.Size = new System.Drawing.Size(16, 24);
            this.checkBoxICP1.TabIndex = 213;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(136, 160);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(88, 24);
            this.label13.TabIndex = 52;
            this.label13.Text = "ICP Sensor";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(16, 136);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 24);
            this.label12.TabIndex = 51;
            this.label12.Text = "Sensitivity";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxSensor1
            // 
            this.textBoxSensor1.Location = new System.Drawing.Point(96, 136);
            this.textBoxSensor1.Name = "textBoxSensor1";
            this.textBoxSensor1.ReadOnly = true;
            this.textBoxSensor1.Size = new System.Drawing.Size(144, 20);
            this.textBoxSensor1.TabIndex = 211;
            this.textBoxSensor1.Text = "textBoxSensor1";
            this.textBoxSensor1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(32, 104);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 24);
            this.label11.TabIndex = 49;
            this.label11.Text = "Sensor";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxModule
            // 
            this.comboBoxModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModule.Items.AddRange(new object[] {
            "Error!",
            "NI 6062E",
            "NI 9234",
            "Photon+",
            "NI USB-4431",
            "DT9837B",
            "Automated Artifact",
            "Quattro",
            "Kistler 5165A4"});
            this.comboBoxModule.Location = new System.Drawing.Point(184, 24);
            this.comboBoxModule.Name = "comboBoxModule";
            this.comboBoxModule.Size = new System.Drawing.Size(184, 21);
            this.comboBoxModule.TabIndex = 201;
            this.comboBoxModule.SelectedIndexChanged += new System.EventHandler(this.comboBoxModule_SelectedIndexChanged);
            // 
            // textBoxDACDevice
            // 
            this.textBoxDACDevice.Location = new System.Drawing.Point(128, 24);
            this.textBoxDACDevice.Name = "textBoxDACDevice";
            this.textBoxDACDevice.Size = new System.Drawing.Size(48, 20);
            this.textBoxDACDevice.TabIndex = 200;
            this.textBoxDACDevice.Text = "textBoxDACDevice";
            this.textBoxDACDevice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxDACDevice.Leave += new System.EventHandler(this.textBoxDACDevice_Leave);
            // 
            // labelDevNo
            // 
            this.labelDevNo.Location = new System.Drawing.Point(16, 24);
            this.labelDevNo.Name = "labelDevNo";
            this.labelDevNo.Size = new System.Drawing.Size(104, 16);
            this.labelDevNo.TabIndex = 0;
            this.labelDevNo.Text = "Device Number";
            this.labelDevNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioMike
            // 
            this.radioMike.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioMike.Location = new System.Drawing.Point(8, 8);
            this.radioMike.Name = "radioMike";
            this.radioMike.Size = new System.Drawing.Size(232, 24);
            this.radioMike.TabIndex = 9;
            this.radioMike.Text = "PC Microphone";
            this.radioMike.Click += new System.EventHandler(this.radioMikeNidaq_Click);
            // 
            // radioNidaq
            // 
            this.radioNidaq.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioNidaq.Location = new System.Drawing.Point(8, 144);
            this.radioNidaq.Name = "radioNidaq";
            this.radioNidaq.Size = new System.Drawing.Size(232, 24);
            this.radioNidaq.TabIndex = 10;
            this.radioNidaq.Text = "NIDAQ Board";
            this.radioNidaq.Click += new System.EventHandler(this.radioMikeNidaq_Click);
            // 
            // DlgSoundParams
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(466, 528);
            this.ControlBox = false;
            this.Controls.Add(this.radioNidaq);
            this.Controls.Add(this.radioMike);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DlgSoundParams";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Recording Hardware Setup";
            this.Load += new System.EventHandler(this.DlgSoundParams_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Translate.Text takes the English text as its key, and labels not listed here keep their
		/// designer text. The sensor lists are filled first, so their selections exist before
		/// WriteToControls draws the rest.
		/// </summary>
		private void DlgSoundParams_Load(object sender, System.EventArgs e)
		{
			radioMike.Text = Translate.Text("PC Microphone", Lang);
			labelDevNo.Text = Translate.Text("Device Number", Lang);
			groupBox1.Text = Translate.Text("PC Microphone Properties", Lang);
			button3.Text = Translate.Text("Windows Multimedia Properties", Lang);
			groupBox2.Text = Translate.Text("NIDAQ Data Aquisition Board Properties", Lang);
			labelChannels.Text = Translate.Text("Channels", Lang);
			labelRange.Text = Translate.Text("Range", Lang);

			checkBoxAgnd1.Text = Translate.Text("Analog Ground Reference", Lang);
			checkBoxAgnd2.Text = Translate.Text("Analog Ground Reference", Lang);
			label13.Text = Translate.Text("ICP Sensor", Lang);
			label15.Text = Translate.Text("ICP Sensor", Lang);
			WriteToSensorBoxes();
			WriteToControls();
		}

		/// <summary>
		/// Wired to Click rather than CheckedChanged, so WriteToControls setting Checked does not
		/// call back here. Any nonzero Device means the board, and this handler stores 1.
		/// </summary>
		private void radioMikeNidaq_Click(object sender, System.EventArgs e)
		{
			if (radioMike.Checked)
				Device = 0;
			else
				Device = 1;
			WriteToControls();
		}

		private void comboBoxMikeDevice_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int i = comboBoxMikeDevice.SelectedIndex;
			// SelectedIndex is -1 when nothing is selected.
			if (i >= 0 && i < RecordingGUID.Length)
				Mp.RecordingDevice = RecordingGUID[i];
			WriteToControls();
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process p = new System.Diagnostics.Process();
			// Opens the Windows Sound control panel without waiting for it.
			p.StartInfo.FileName = "control.exe";
			p.StartInfo.Arguments = "mmsys.cpl";
			// Dispose releases only the Process object; the started control panel keeps running.
			p.Start();
			p.Dispose();
	
		}

		private void textBoxDACDevice_Leave(object sender, System.EventArgs e)
		{
			// The device name the module connects to ("1", "Dev1", a coupler's address); empty
			// text falls back to device 1.
			DACDevice = textBoxDACDevice.Text.Trim();
			if (DACDevice.Length == 0)
				DACDevice = "1";
			WriteToControls();
		}

		private void comboBoxModule_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Clamped to the list, so an unselected list (-1) stores 0, the "Error!" entry;
			// picking the third entry stores DACModuleType 2.
			int i = comboBoxModule.SelectedIndex;
			if (i < 0)
				i = 0;
			if (i >= comboBoxModule.Items.Count)
				i = comboBoxModule.Items.Count - 1;
			DACModuleType = i;
			WriteToControls();
		}

		private void comboBoxChannels_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int i = comboBoxChannels.SelectedIndex;
			if (i < 0) i = 0;
			if (i > 1) i = 1;
			// Index 0 ("A") gives 1 channel and index 1 ("A and B") gives 2, the inverse of the
			// mapping in WriteToControls.
			DACChannels = i + 1;
			WriteToControls();
		}

		private void comboBoxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int i = -1;
			// Both channel lists share this handler, and the sender decides which field is
			// written; a -1 from an unselected list is treated as Channel 1.
			if (sender == comboBoxChannel1) i = comboBoxChannel1.SelectedIndex;
			if (sender == comboBoxChannel2) i = comboBoxChannel2.SelectedIndex;
			if (i < 0) i = 0;
			if (i > 3) i = 3;
			// The two signals may not share a channel. For example, with A on index 1, picking
			// index 1 for B leaves DACChannel2 unchanged, and WriteToControls reverts the combo
			// box.
			if (sender == comboBoxChannel1 && i != DACChannel2) DACChannel1 = i;
			if (sender == comboBoxChannel2 && i != DACChannel1) DACChannel2 = i;
			WriteToControls();
		}

		private void comboBoxRange_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int i = -1;
			if (sender == comboBoxRange1) i = comboBoxRange1.SelectedIndex;
			if (sender == comboBoxRange2) i = comboBoxRange2.SelectedIndex;
			if (i < 0) i = 0;
			// Eight ranges, where 0 is +/-10 V and 7 is +/-0.05 V.
			if (i > 7) i = 7;
			// Both range lists share this handler, and the sender picks DACRange1 or DACRange2.
			if (sender == comboBoxRange1) DACRange1 = i;
			if (sender == comboBoxRange2) DACRange2 = i;
			WriteToControls();
		}

		private void checkBoxAgnd_CheckedChanged(object sender, System.EventArgs e)
		{
			if (sender == checkBoxAgnd1) DACAgnd1 = checkBoxAgnd1.Checked;
			if (sender == checkBoxAgnd2) DACAgnd2 = checkBoxAgnd2.Checked;
			// WriteToControls sets Checked to the value just stored, which raises no further
			// CheckedChanged, so the call settles at once.
			WriteToControls();
		}

		private void comboBoxSensor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int i = -1;
			if (sender == comboBoxSensor1) i = comboBoxSensor1.SelectedIndex;
			if (sender == comboBoxSensor2) i = comboBoxSensor2.SelectedIndex;
			if (i >= 0 && i < SensorDB.Entries)
			{
				// Stores the database entry itself, so name, calibration, ICP and AC coupling all
				// follow the pick.
				if (sender == comboBoxSensor1) DACSensor1 = SensorDB.Sensor[i];
				if (sender == comboBoxSensor2) DACSensor2 = SensorDB.Sensor[i];
				WriteToControls();
			}
		}

		private void buttonSensorDB_Click(object sender, System.EventArgs e)
		{
			MaxSensorDB FormSensor = new MaxSensorDB();
			// The editor receives this dialog's SensorDB and hands back the database to keep in
			// FormSensor.SensorDB.
			FormSensor.SensorDB = SensorDB;
			// Only OK writes the database to disk. The lists are rebuilt before WriteToControls,
			// and a sensor stays selected only if an entry still matches its name and CalFactor.
			if (FormSensor.ShowDialog() == DialogResult.OK)
			{
				SensorDB = FormSensor.SensorDB;
				// Saved at once, whatever this dialog's own result turns out to be, to the same
				// file the constructor read.
				SensorDB.Save(SensorDir + @"\SensorDatabase.bin");
				WriteToSensorBoxes();
				WriteToControls();
			}
		}

	}
}
