/*
 * A modal dialog that edits, in place, the sensor table held in the public SensorDB field. Load
 * lists the sensor names, fills both unit combos from SensorInfo.Units, selects the first entry
 * and calls WriteToControls to show it. The combo, checkbox and calibration handlers write one
 * field of the selected sensor and then call WriteToControls, so the settings group is redrawn
 * from the stored data. Add and Delete rebuild the Sensor array one slot larger or smaller and
 * refill the list. On closing, the selected index is saved in Selection for the caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxmeLia
{
	public class MaxSensorDB : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listBoxSensors;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.TextBox textBoxCal;
        private System.Windows.Forms.CheckBox checkBoxICP;
        private System.Windows.Forms.ComboBox comboBoxCalNum;
        private System.Windows.Forms.ComboBox comboBoxCalDen;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBoxHighPass;
        private System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.Label label5;
        private System.ComponentModel.Container components = null;

		public MaxSensorDB()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if ( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The form has no control box, so OK and Cancel (also bound to Enter and Escape through
		/// AcceptButton and CancelButton) close it by setting DialogResult.
		/// </summary>
		private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.listBoxSensors = new System.Windows.Forms.ListBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.textBoxCal = new System.Windows.Forms.TextBox();
            this.checkBoxICP = new System.Windows.Forms.CheckBox();
            this.checkBoxHighPass = new System.Windows.Forms.CheckBox();
            this.comboBoxCalNum = new System.Windows.Forms.ComboBox();
            this.comboBoxCalDen = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelWarning = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(416, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Filename:";
            // 
            // listBoxSensors
            // 
            this.listBoxSensors.Location = new System.Drawing.Point(8, 32);
            this.listBoxSensors.Name = "listBoxSensors";
            this.listBoxSensors.Size = new System.Drawing.Size(424, 173);
            this.listBoxSensors.TabIndex = 1;
            this.listBoxSensors.SelectedIndexChanged += new System.EventHandler(this.listBoxSensors_SelectedIndexChanged);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(8, 216);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(208, 32);
            this.buttonAdd.TabIndex = 2;
            this.buttonAdd.Text = "Add New Entry to Database";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(224, 216);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(208, 32);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Text = "Delete Selected Entry from Database";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // button3
            // 
            this.button3.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button3.Location = new System.Drawing.Point(120, 400);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(72, 24);
            this.button3.TabIndex = 4;
            this.button3.Text = "OK";
            // 
            // button4
            // 
            this.button4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button4.Location = new System.Drawing.Point(248, 400);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(72, 24);
            this.button4.TabIndex = 5;
            this.button4.Text = "Cancel";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(184, 16);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(136, 20);
            this.textBoxName.TabIndex = 6;
            this.textBoxName.Text = "textBox1";
            this.textBoxName.Leave += new System.EventHandler(this.textBoxName_Leave);
            // 
            // textBoxCal
            // 
            this.textBoxCal.Location = new System.Drawing.Point(184, 40);
            this.textBoxCal.Name = "textBoxCal";
            this.textBoxCal.Size = new System.Drawing.Size(136, 20);
            this.textBoxCal.TabIndex = 7;
            this.textBoxCal.Text = "textBox2";
            this.textBoxCal.Leave += new System.EventHandler(this.textBoxCal_Leave);
            // 
            // checkBoxICP
            // 
            this.checkBoxICP.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxICP.Location = new System.Drawing.Point(104, 88);
            this.checkBoxICP.Name = "checkBoxICP";
            this.checkBoxICP.Size = new System.Drawing.Size(152, 16);
            this.checkBoxICP.TabIndex = 8;
            this.checkBoxICP.Text = "ICP Sensor";
            this.checkBoxICP.Click += new System.EventHandler(this.checkBoxICP_Click);
            // 
            // checkBoxHighPass
            // 
            this.checkBoxHighPass.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxHighPass.Location = new System.Drawing.Point(104, 112);
            this.checkBoxHighPass.Name = "checkBoxHighPass";
            this.checkBoxHighPass.Size = new System.Drawing.Size(152, 16);
            this.checkBoxHighPass.TabIndex = 9;
            this.checkBoxHighPass.Text = "AC Coupling";
            this.checkBoxHighPass.Click += new System.EventHandler(this.checkBoxHighPass_Click);
            // 
            // comboBoxCalNum
            // 
            this.comboBoxCalNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCalNum.Location = new System.Drawing.Point(184, 64);
            this.comboBoxCalNum.Name = "comboBoxCalNum";
            this.comboBoxCalNum.Size = new System.Drawing.Size(56, 21);
            this.comboBoxCalNum.TabIndex = 10;
            this.comboBoxCalNum.SelectedIndexChanged += new System.EventHandler(this.comboBoxCalNum_SelectedIndexChanged);
            // 
            // comboBoxCalDen
            // 
            this.comboBoxCalDen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCalDen.Location = new System.Drawing.Point(264, 64);
            this.comboBoxCalDen.Name = "comboBoxCalDen";
            this.comboBoxCalDen.Size = new System.Drawing.Size(56, 21);
            this.comboBoxCalDen.TabIndex = 11;
            this.comboBoxCalDen.SelectedIndexChanged += new System.EventHandler(this.comboBoxCalDen_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.labelWarning);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.checkBoxICP);
            this.groupBox1.Controls.Add(this.textBoxCal);
            this.groupBox1.Controls.Add(this.textBoxName);
            this.groupBox1.Controls.Add(this.comboBoxCalNum);
            this.groupBox1.Controls.Add(this.checkBoxHighPass);
            this.groupBox1.Controls.Add(this.comboBoxCalDen);
            this.groupBox1.Location = new System.Drawing.Point(8, 256);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(424, 136);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sensor Settings";
            // 
            // labelWarning
            // 
            this.labelWarning.ForeColor = System.Drawing.Color.Red;
            this.labelWarning.Location = new System.Drawing.Point(328, 64);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(80, 16);
            this.labelWarning.TabIndex = 15;
            this.labelWarning.Text = "Invalid Units!";
            this.labelWarning.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(64, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 14;
            this.label4.Text = "Calibration Units";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(64, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 16);
            this.label3.TabIndex = 13;
            this.label3.Text = "Calibration Factor";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(64, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 16);
            this.label2.TabIndex = 12;
            this.label2.Text = "SensorName";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(240, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 16);
            this.label5.TabIndex = 16;
            this.label5.Text = "/";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MaxSensorDB
            // 
            this.AcceptButton = this.button3;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.button4;
            this.ClientSize = new System.Drawing.Size(448, 430);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.listBoxSensors);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MaxSensorDB";
            this.Text = "MaxSensorDB";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MaxSensorDB_Closing);
            this.Load += new System.EventHandler(this.MaxSensorDB_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		
		private void MaxSensorDB_Load(object sender, System.EventArgs e)
		{
            // SensorDB is read here, so the caller must assign it before the form is shown.
            label1.Text = "Filename: " + SensorDB.FileName;
			listBoxSensors.Items.Clear();
			
			for (int a = 0; a < SensorDB.Entries; a ++) {
				listBoxSensors.Items.Insert(a,SensorDB.Sensor[a].Name);
			}
			
			comboBoxCalNum.Items.Clear();
			// Each combo gets 21 unit entries, so a combo's SelectedIndex is the same number that
			// CalUnitNum and CalUnitDen store.
			for (int a = 0; a < 21; a ++) {
				comboBoxCalNum.Items.Insert(a,SensorInfo.Units[a]);
			}
			
			comboBoxCalDen.Items.Clear();
			for (int a = 0; a < 21; a ++) {
				comboBoxCalDen.Items.Insert(a,SensorInfo.Units[a]);
			}
			
			// This needs at least one entry; Delete keeps the table from dropping below one.
			listBoxSensors.SelectedIndex = 0;
			this.WriteToControls();
		}

		void WriteToControls()
		{
			int pos = listBoxSensors.SelectedIndex;
			
			textBoxName.Text = SensorDB.Sensor[pos].Name;
			// The calibration is shown through GetUserCalibration with four decimals, so 2.5
			// appears as "2.5000".
			textBoxCal.Text = SensorInfo.GetUserCalibration(SensorDB.Sensor[pos]).ToString("F4");
			comboBoxCalNum.SelectedIndex = SensorDB.Sensor[pos].CalUnitNum;
			comboBoxCalDen.SelectedIndex = SensorDB.Sensor[pos].CalUnitDen;
			checkBoxICP.Checked = SensorDB.Sensor[pos].ICP;
			checkBoxHighPass.Checked = SensorDB.Sensor[pos].HighPass;
			// An ICP sensor greys out the AC coupling box, but its stored value is still shown.
			if ( SensorDB.Sensor[pos].ICP ) {
				checkBoxHighPass.Enabled = false;
			} else {
				checkBoxHighPass.Enabled = true;
			}
			
			// Units count as valid only when exactly one of the two indexes is 2 or more. For
			// example, Num 3 with Den 0 is valid, while Num 3 with Den 5 and Num 0 with Den 1 are
			// both flagged.
			if ( ((SensorDB.Sensor[pos].CalUnitNum >= 2) && (SensorDB.Sensor[pos].CalUnitDen <2 ))
			     || ((SensorDB.Sensor[pos].CalUnitNum < 2) && (SensorDB.Sensor[pos].CalUnitDen >= 2))
			     ) {
			    	labelWarning.Text = "";
			    	comboBoxCalNum.BackColor = Color.White;			    	
			    	comboBoxCalDen.BackColor = Color.White;			    	
			}  else {
			    	labelWarning.Text = "Invalid Units!";			    	
			    	comboBoxCalNum.BackColor = Color.Red;			    	
			    	comboBoxCalDen.BackColor = Color.Red;							    	
			}
			
		}

		private void listBoxSensors_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.WriteToControls();
		}
		
		private void comboBoxCalNum_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int pos = listBoxSensors.SelectedIndex;
			SensorDB.Sensor[pos].CalUnitNum = comboBoxCalNum.SelectedIndex;
			this.WriteToControls();
		}
		
		
		private void comboBoxCalDen_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int pos = listBoxSensors.SelectedIndex;
			SensorDB.Sensor[pos].CalUnitDen = comboBoxCalDen.SelectedIndex;
			this.WriteToControls();
		}
		
		private void textBoxName_Leave(object sender, System.EventArgs e)
		{
			int a;
			int pos;
			
			pos = listBoxSensors.SelectedIndex;
			// The list is rebuilt only when the name really changed. Setting SelectedIndex again
			// reselects the edited row.
			if (textBoxName.Text != SensorDB.Sensor[pos].Name)	{
				SensorDB.Sensor[pos].Name = textBoxName.Text;
				listBoxSensors.Items.Clear();
				for (a = 0; a < SensorDB.Entries; a ++) {
					listBoxSensors.Items.Insert(a,SensorDB.Sensor[a].Name);
				}
				listBoxSensors.SelectedIndex = pos;
			}
		}
		
		private void textBoxCal_Leave(object sender, System.EventArgs e)
		{
			float cal = 1.0f;
			int pos = listBoxSensors.SelectedIndex;
			
			
			// Text that Convert.ToSingle cannot parse, including empty text, falls back to 1.0.
			try	{
				cal = Convert.ToSingle(textBoxCal.Text);
			}
			catch {
				cal = 1.0f;
			}
			// SetUserCalibration receives the sensor with the typed value already in CalFactor,
			// and its result replaces that value.
			SensorDB.Sensor[pos].CalFactor = cal;
			SensorDB.Sensor[pos].CalFactor = (float)SensorInfo.SetUserCalibration(SensorDB.Sensor[pos]);
			this.WriteToControls();
		}
		
		
		
		private void checkBoxICP_Click(object sender, System.EventArgs e)
		{
			int pos = listBoxSensors.SelectedIndex;
			
			SensorDB.Sensor[pos].ICP = checkBoxICP.Checked;
			this.WriteToControls();
		}

		private void checkBoxHighPass_Click(object sender, System.EventArgs e)
		{
			int pos = listBoxSensors.SelectedIndex;

			SensorDB.Sensor[pos].HighPass = checkBoxHighPass.Checked;
			this.WriteToControls();
		}
		
		
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			int a;
			int pos = listBoxSensors.SelectedIndex;
			// Deleting is refused when one entry is left, so WriteToControls always has a sensor
			// to index.
			if (SensorDB.Entries > 1) {
				SensorStruct[] temp = new SensorStruct[SensorDB.Entries];
				
				for (a = 0; a < SensorDB.Entries; a ++) {
					temp[a] = SensorDB.Sensor[a];
				}
				SensorDB.Sensor = new SensorStruct[SensorDB.Entries - 1];
				
				a = 0;
				// The entries before pos keep their slots, and the later ones shift down by one.
				// With 4 entries and pos 1, the new array is temp[0], temp[2], temp[3].
				while (a < pos) {
					SensorDB.Sensor[a] = temp[a];
					a ++;
				}
				a = pos;
				while (a < SensorDB.Entries - 1) {
					SensorDB.Sensor[a] = temp[a + 1];
					a ++;
				}
				
				temp = null;
				SensorDB.Entries = SensorDB.Entries - 1;
				
				// Deleting the last row moves the selection to the new last row.
				if ( pos >= SensorDB.Entries ) {
					pos = SensorDB.Entries - 1;
				}
				
				listBoxSensors.Items.Clear();
				for (a = 0; a < SensorDB.Entries; a ++) {
					listBoxSensors.Items.Insert(a,SensorDB.Sensor[a].Name);
				}
				listBoxSensors.SelectedIndex = pos;
			}
		}
		
		
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			int a;
			int pos = listBoxSensors.SelectedIndex;
			
			// The table holds at most 100 entries.
			if (SensorDB.Entries < 100 ) {
				SensorStruct[] temp = new SensorStruct[SensorDB.Entries];
				
				int oldpos;
				
				for (a = 0; a < SensorDB.Entries; a ++) {
					temp[a] = SensorDB.Sensor[a];
				}
				SensorDB.Sensor = new SensorStruct[SensorDB.Entries + 1];
				
				for (a = 0; a < SensorDB.Entries; a ++) {
					SensorDB.Sensor[a] = temp[a];
				}

				temp = null ;
				
				oldpos = pos;
				// The new entry is appended at the old count: with 5 entries, pos becomes 5 and
				// Entries becomes 6. It starts from the selected sensor's settings under the name
				// "New Entry".
				pos = SensorDB.Entries;
				SensorDB.Entries = SensorDB.Entries + 1;
				
				SensorDB.Sensor[pos] = SensorDB.Sensor[oldpos];
				SensorDB.Sensor[pos].Name = "New Entry";
				
				listBoxSensors.Items.Clear();
				for (a = 0; a < SensorDB.Entries; a ++) {
					listBoxSensors.Items.Insert(a,SensorDB.Sensor[a].Name);
				}
				listBoxSensors.SelectedIndex = pos;
			}
		}
		
		private void MaxSensorDB_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Selection lets the caller read which sensor was chosen after the dialog closes.
			// Edits already sit in SensorDB, and this form does not undo them on Cancel.
			Selection = this.listBoxSensors.SelectedIndex;
		}
		
		public SensorDatabase SensorDB;
		public int Selection;
	}
}
