/*
 * A Windows Forms dialog that edits one SensorParams object (Sensor) and keeps it in step with a
 * SensorDatabase (XmlSensorDB). The caller must set both fields before the form loads, because
 * Load reads the database file name and fills the sensor list. Each edit handler writes its
 * control's value into Sensor and then calls WriteToSensorParams. That method redraws every
 * control from Sensor and, through UpdateSensorButtons, compares Sensor with the database to
 * choose the list entry and the Add/Update/Delete state. Add, Delete and picking another sensor
 * from the list write changes back to the database and save it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Summary description for SensorGUI.
	/// </summary>
	public class SensorGUI : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button bnOK;
		private System.Windows.Forms.TextBox tbSensorName;
		private System.Windows.Forms.TextBox tbSensorCalibration;
		private System.Windows.Forms.ComboBox cbSensorNum;
		private System.Windows.Forms.ComboBox cbSensorDen;
		private System.Windows.Forms.CheckBox checkSensorHighPass;
		private System.Windows.Forms.CheckBox checkSensorIcp;
		private System.Windows.Forms.ComboBox cbSensor;
		private System.Windows.Forms.Button bnAdd;
		private System.Windows.Forms.Button bnDelete;
		private System.Windows.Forms.TextBox tbOffset;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lbOffsetUnits;
		private System.Windows.Forms.TextBox tbFilename;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox tbDelay;
		private System.Windows.Forms.Label label7;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public int Modified = 0;

		/// <summary>
		/// The sensor being edited; every handler dereferences it. Most handlers change it in place
		/// with Copy, but Delete can replace it with a new SensorParams.
		/// </summary>
		public SensorParams Sensor = null;
		public SensorDatabase XmlSensorDB;

		public SensorGUI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.tbSensorName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tbSensorCalibration = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbSensorNum = new System.Windows.Forms.ComboBox();
			this.cbSensorDen = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.checkSensorIcp = new System.Windows.Forms.CheckBox();
			this.checkSensorHighPass = new System.Windows.Forms.CheckBox();
			this.bnAdd = new System.Windows.Forms.Button();
			this.bnDelete = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lbOffsetUnits = new System.Windows.Forms.Label();
			this.tbOffset = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.bnOK = new System.Windows.Forms.Button();
			this.cbSensor = new System.Windows.Forms.ComboBox();
			this.tbFilename = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tbDelay = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbSensorName
			// 
			this.tbSensorName.Location = new System.Drawing.Point(192, 24);
			this.tbSensorName.Name = "tbSensorName";
			this.tbSensorName.Size = new System.Drawing.Size(360, 22);
			this.tbSensorName.TabIndex = 0;
			this.tbSensorName.Text = "tbSensorName";
			this.tbSensorName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbSensorName_KeyUp);
			this.tbSensorName.Leave += new System.EventHandler(this.tbSensorName_Leave);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(160, 24);
			this.label1.TabIndex = 1;
			this.label1.Text = "Sensor Name";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(0, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(184, 24);
			this.label2.TabIndex = 3;
			this.label2.Text = "Sensitivity (Calibration)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbSensorCalibration
			// 
			this.tbSensorCalibration.Location = new System.Drawing.Point(192, 48);
			this.tbSensorCalibration.Name = "tbSensorCalibration";
			this.tbSensorCalibration.Size = new System.Drawing.Size(176, 22);
			this.tbSensorCalibration.TabIndex = 2;
			this.tbSensorCalibration.Text = "tbSensorCalibration";
			this.tbSensorCalibration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSensorCalibration.Leave += new System.EventHandler(this.tbSensorCalibration_Leave);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(0, 73);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(184, 24);
			this.label3.TabIndex = 5;
			this.label3.Text = "Calibration Units";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbSensorNum
			// 
			this.cbSensorNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSensorNum.Items.AddRange(new object[] {
															 "mV",
															 "V",
															 "N",
															 "lb",
															 "oz",
															 "mm",
															 "cm",
															 "m",
															 "in",
															 "ft",
															 "mm/s",
															 "cm/s",
															 "m/s",
															 "in/s",
															 "ft/s",
															 "mm/s^2",
															 "cm/s^2",
															 "m/s^2",
															 "in/s^2",
															 "ft/s^2",
															 "G",
															 "Pa",
															 "kPa",
															 "psi",
															 "°C",
															 "°F",
															 "kW",
															 "hp"});
			this.cbSensorNum.Location = new System.Drawing.Point(192, 73);
			this.cbSensorNum.Name = "cbSensorNum";
			this.cbSensorNum.Size = new System.Drawing.Size(72, 24);
			this.cbSensorNum.TabIndex = 6;
			this.cbSensorNum.SelectionChangeCommitted += new System.EventHandler(this.cbSensorNum_SelectionChangeCommitted);
			// 
			// cbSensorDen
			// 
			this.cbSensorDen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSensorDen.Items.AddRange(new object[] {
															 "mV",
															 "V",
															 "N",
															 "lb",
															 "oz",
															 "mm",
															 "cm",
															 "m",
															 "in",
															 "ft",
															 "mm/s",
															 "cm/s",
															 "m/s",
															 "in/s",
															 "ft/s",
															 "mm/s^2",
															 "cm/s^2",
															 "m/s^2",
															 "in/s^2",
															 "ft/s^2",
															 "G",
															 "Pa",
															 "kPa",
															 "psi",
															 "°C",
															 "°F",
															 "kW",
															 "hp"});
			this.cbSensorDen.Location = new System.Drawing.Point(296, 73);
			this.cbSensorDen.Name = "cbSensorDen";
			this.cbSensorDen.Size = new System.Drawing.Size(72, 24);
			this.cbSensorDen.TabIndex = 7;
			this.cbSensorDen.SelectionChangeCommitted += new System.EventHandler(this.cbSensorDen_SelectionChangeCommitted);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(272, 73);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(16, 24);
			this.label4.TabIndex = 8;
			this.label4.Text = "/";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkSensorIcp
			// 
			this.checkSensorIcp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkSensorIcp.Location = new System.Drawing.Point(80, 150);
			this.checkSensorIcp.Name = "checkSensorIcp";
			this.checkSensorIcp.Size = new System.Drawing.Size(128, 24);
			this.checkSensorIcp.TabIndex = 9;
			this.checkSensorIcp.Text = "ICP Sensor";
			this.checkSensorIcp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkSensorIcp.Click += new System.EventHandler(this.checkSensorIcp_Click);
			// 
			// checkSensorHighPass
			// 
			this.checkSensorHighPass.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkSensorHighPass.Location = new System.Drawing.Point(80, 174);
			this.checkSensorHighPass.Name = "checkSensorHighPass";
			this.checkSensorHighPass.Size = new System.Drawing.Size(128, 24);
			this.checkSensorHighPass.TabIndex = 10;
			this.checkSensorHighPass.Text = "AC Coupling";
			this.checkSensorHighPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkSensorHighPass.Click += new System.EventHandler(this.checkSensorHighPass_Click);
			// 
			// bnAdd
			// 
			this.bnAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnAdd.Location = new System.Drawing.Point(8, 72);
			this.bnAdd.Name = "bnAdd";
			this.bnAdd.Size = new System.Drawing.Size(88, 24);
			this.bnAdd.TabIndex = 11;
			this.bnAdd.Text = "Add";
			this.bnAdd.Click += new System.EventHandler(this.bnAdd_Click);
			// 
			// bnDelete
			// 
			this.bnDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnDelete.Location = new System.Drawing.Point(104, 72);
			this.bnDelete.Name = "bnDelete";
			this.bnDelete.Size = new System.Drawing.Size(88, 24);
			this.bnDelete.TabIndex = 13;
			this.bnDelete.Text = "Delete";
			this.bnDelete.Click += new System.EventHandler(this.bnDelete_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label6,
																					this.tbDelay,
																					this.label7,
																					this.lbOffsetUnits,
																					this.tbOffset,
																					this.label5,
																					this.checkSensorIcp,
																					this.tbSensorName,
																					this.cbSensorDen,
																					this.tbSensorCalibration,
																					this.cbSensorNum,
																					this.label1,
																					this.label4,
																					this.checkSensorHighPass,
																					this.label3,
																					this.label2});
			this.groupBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(8, 112);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(568, 207);
			this.groupBox1.TabIndex = 17;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Sensor Parameters";
			// 
			// lbOffsetUnits
			// 
			this.lbOffsetUnits.Location = new System.Drawing.Point(374, 100);
			this.lbOffsetUnits.Name = "lbOffsetUnits";
			this.lbOffsetUnits.Size = new System.Drawing.Size(63, 24);
			this.lbOffsetUnits.TabIndex = 13;
			this.lbOffsetUnits.Text = "Offset";
			this.lbOffsetUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbOffset
			// 
			this.tbOffset.Location = new System.Drawing.Point(192, 100);
			this.tbOffset.Name = "tbOffset";
			this.tbOffset.Size = new System.Drawing.Size(176, 22);
			this.tbOffset.TabIndex = 11;
			this.tbOffset.Text = "tbOffset";
			this.tbOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbOffset.Leave += new System.EventHandler(this.tbOffset_Leave);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(0, 100);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(184, 24);
			this.label5.TabIndex = 12;
			this.label5.Text = "Offset";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bnOK
			// 
			this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnOK.Location = new System.Drawing.Point(250, 325);
			this.bnOK.Name = "bnOK";
			this.bnOK.Size = new System.Drawing.Size(88, 24);
			this.bnOK.TabIndex = 18;
			this.bnOK.Text = "OK";
			// 
			// cbSensor
			// 
			this.cbSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSensor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbSensor.Location = new System.Drawing.Point(8, 40);
			this.cbSensor.Name = "cbSensor";
			this.cbSensor.Size = new System.Drawing.Size(568, 24);
			this.cbSensor.TabIndex = 19;
			this.cbSensor.SelectionChangeCommitted += new System.EventHandler(this.cbSensor_SelectionChangeCommitted);
			// 
			// tbFilename
			// 
			this.tbFilename.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbFilename.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbFilename.Location = new System.Drawing.Point(8, 12);
			this.tbFilename.Name = "tbFilename";
			this.tbFilename.ReadOnly = true;
			this.tbFilename.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
			this.tbFilename.Size = new System.Drawing.Size(568, 15);
			this.tbFilename.TabIndex = 89;
			this.tbFilename.Text = "Filename:";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(374, 125);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(104, 24);
			this.label6.TabIndex = 16;
			this.label6.Text = "microseconds";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbDelay
			// 
			this.tbDelay.Location = new System.Drawing.Point(192, 125);
			this.tbDelay.Name = "tbDelay";
			this.tbDelay.Size = new System.Drawing.Size(176, 22);
			this.tbDelay.TabIndex = 14;
			this.tbDelay.Text = "tbDelay";
			this.tbDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbDelay.Leave += new System.EventHandler(this.tbDelay_Leave);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(0, 125);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(184, 24);
			this.label7.TabIndex = 15;
			this.label7.Text = "Delay";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SensorGUI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(8, 18);
			this.ClientSize = new System.Drawing.Size(586, 359);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.tbFilename,
																		  this.cbSensor,
																		  this.bnOK,
																		  this.groupBox1,
																		  this.bnDelete,
																		  this.bnAdd});
			this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SensorGUI";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "IxmeLia Sensor Database";
			this.Load += new System.EventHandler(this.SensorGUI_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		// Control Events ================================================

		private void SensorGUI_Load(object sender, System.EventArgs e)
		{
			// Write the database to the ComboBox
			tbFilename.Text = "Filename: "+XmlSensorDB.FileName;
			// WriteToSensorCombo already ends with WriteToSensorParams(0), so this call redraws
			// the controls a second time.
			WriteToSensorCombo();
			WriteToSensorParams(1);
		
		}
		// Write the database to the ComboBox
		private void WriteToSensorCombo()
		{
			cbSensor.Items.Clear();
			// Index 0 is the placeholder, so list index i+1 maps to DB[i], and the handlers
			// subtract 1 to get back to the database index.
			cbSensor.Items.Insert(0, "Not in database");
			if(XmlSensorDB.DB != null)
			{
				for(int i=0; i<XmlSensorDB.DB.Length; i++)
				{
					cbSensor.Items.Insert(i+1, XmlSensorDB.DB[i].Name);
				}
			}
			// Clearing Items drops the selection, and this redraw restores it through
			// UpdateSensorButtons.
			WriteToSensorParams(0);
		}

		/// <summary>
		/// Choosing "Not in database" gives Ind = -1, which fails the range check, so nothing
		/// changes.
		/// </summary>
		private void cbSensor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			int Ind;
			SensorParams SelSensor = new SensorParams();

			// Get the index from the combo box
			Ind = ((System.Windows.Forms.ComboBox)sender).SelectedIndex-1;
		
			// Make sure that it is valid
			if(XmlSensorDB.DB != null)
				if(Ind >= 0 && Ind < XmlSensorDB.DB.Length)
				{
					// Copy the sensor from the database to the Selected Sensor
					SelSensor.Copy(XmlSensorDB.DB[Ind]);
					// before changing, make sure that the Sensor was updated
					ChangeDB();
					// SelSensor was copied before ChangeDB ran, so the chosen entry is kept even
					// when ChangeDB adds to or overwrites the database.
					Sensor.Copy(SelSensor);
                    WriteToSensorParams(0);
				}
		}

		private void bnAdd_Click(object sender, System.EventArgs e)
		{
			int Index;
			int Update;

			// Compare result codes as handled here: 0 means not stored, 1 means the sensor matches
			// an entry at Index, 2 means only the name is shared with the entry at Index, and 3
			// means it cannot be added or updated.
			Update = XmlSensorDB.Compare(Sensor, out Index);
			// The Sensor is Already in the Database, so update
			if(Update == 1)
			{
				XmlSensorDB.DB[Index].Copy(Sensor);
				XmlSensorDB.Save(false);
				WriteToSensorCombo();
			}
			// The SensorName Already Exists
			if(Update == 2)
			{
				DlgSensorSameName SameName = new DlgSensorSameName();
				SameName.NewName = Sensor.Name;
				SameName.OldName = XmlSensorDB.DB[Index].Name;
				SameName.ShowDialog();
				switch(SameName.Result)
				{
					// Change Name
					case 1:
						// This turns the same-name case into a plain add, which the Update == 0
						// block below then performs.
						Update = 0;
						break;
					// Update the Sensor
					case 2:
						XmlSensorDB.DB[Index].Copy(Sensor);
						XmlSensorDB.Sort();
						WriteToSensorCombo();
						XmlSensorDB.Save(false);
						break;
					// Revert to use existing sensor
					case 3:
						// Reverting overwrites the edits with the stored entry and saves nothing.
						Sensor.Copy(XmlSensorDB.DB[Index]);
						break;
					default:
						break;
				}
			}

			if(Update == 3)
			{
				MessageBox.Show("Unable to add/update this sensor in the database.", "Sensor is already in database.", MessageBoxButtons.OK);
			}

			if(Update == 0)
			{
				XmlSensorDB.Add(Sensor);
				XmlSensorDB.Sort();
				XmlSensorDB.Save(false);
				WriteToSensorCombo();
			}
			WriteToSensorParams(0);
		}

		private void bnDelete_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("DELETE SENSOR: "+Sensor.Name, "Are you sure that you want to delete this sensor from the Sensor Database?", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				// The entry deleted is the one selected in the list, and UpdateSensorButtons keeps
				// that selection matched to Sensor.
				int Ind = cbSensor.SelectedIndex-1;
				if(Ind >= 0 && XmlSensorDB.DB != null && XmlSensorDB.DB.Length > Ind)
				{
					XmlSensorDB.Delete(Ind);
					// Sensor takes the entry that moved into the deleted slot, otherwise the one
					// before it, otherwise a blank sensor. Example: with 3 entries and Ind 2
					// deleted, 2 remain, so DB[1] is loaded.
					if(XmlSensorDB.DB.Length > Ind)
						Sensor.Copy(XmlSensorDB.DB[Ind]);
					else
						if(Ind > 0)
						Sensor.Copy(XmlSensorDB.DB[Ind-1]);
					else
						Sensor = new SensorParams();
					XmlSensorDB.Sort();
					XmlSensorDB.Save(false);
					WriteToSensorCombo();
				}
			}
		}

		// Write the data from the Sensor to the Sensor Params
		public void WriteToSensorParams(int UpdateUnits)
		{
			// Write the Sensor Name to the Params
			if(Sensor.ICP == 1)
				Sensor.HighPass = 1;
			
			// The ICP check above forces HighPass on in Sensor itself, not only in the display.
			tbSensorName.Text = Sensor.Name;
			double cal = Sensor.GetUserCalibration();
			// Values from 0.5 to 999 use fixed notation (10.2 shows as "10.200"); anything else,
			// zero included, uses scientific notation (0.01 shows as "1.000E-002").
			if(cal >= 0.5 && cal <= 999)
			{
				tbSensorCalibration.Text = cal.ToString("F3");
			}
			else
			{
				tbSensorCalibration.Text = cal.ToString("E3");
			}
			
			// The indexes point into the 28-item unit lists, so a UnitNum or UnitDen outside 0–27
			// throws ArgumentOutOfRangeException.
			cbSensorNum.SelectedIndex = Sensor.UnitNum;
			cbSensorDen.SelectedIndex = Sensor.UnitDen;

			if(Sensor.ICP == 1)
				checkSensorIcp.Checked = true;
			else
				checkSensorIcp.Checked = false;


			if(Sensor.HighPass == 1)
				checkSensorHighPass.Checked = true;
			else
				checkSensorHighPass.Checked = false;


			
			// AC coupling is locked while ICP is set, because HighPass was already forced on.
			if (Sensor.ICP == 1)
				checkSensorHighPass.Enabled = false;
			else
				checkSensorHighPass.Enabled = true;

			// Indexes 0 and 1 are mV and V. Both boxes turn red unless exactly one side is a
			// voltage unit, or both are V with CalFactor 1.0. For example, mV/G (0, 20) stays
			// white, while m/s per in/s (12, 13) turns red.
			if(((Sensor.UnitNum >= 2 && Sensor.UnitDen < 2)
				|| (Sensor.UnitNum < 2 && Sensor.UnitDen >= 2)
				|| (Sensor.UnitNum == 1 && Sensor.UnitDen == 1 && Sensor.CalFactor == 1.0)) == false)
			{
				cbSensorNum.BackColor = System.Drawing.Color.Red;
				cbSensorDen.BackColor = System.Drawing.Color.Red;
			}
			else
			{
				cbSensorNum.BackColor = System.Drawing.Color.White;
				cbSensorDen.BackColor = System.Drawing.Color.White;
			}


			// Zero shows as "0.000" instead of scientific notation, and negative offsets always
			// use E3.
			if((Sensor.Offset >= 0.5 && Sensor.Offset <= 999) || Sensor.Offset == 0)
			{
				tbOffset.Text = Sensor.Offset.ToString("F3");
			}
			else
			{
				tbOffset.Text = Sensor.Offset.ToString("E3");
			}
			
			// Keep offset units constant
			lbOffsetUnits.Text = Sensor.GetUserUnits();



			// Delay is stored in seconds and shown in microseconds, so 0.000025 shows as "25.000".
			tbDelay.Text = (Sensor.Delay*1000000).ToString("F3");
			

			UpdateSensorButtons();
		}

		// Compares the Current Sensor with the Database, updates the Combobox, and set the
		// sensor database button to "Update" or "Add" as necessary
		private void UpdateSensorButtons()
		{
			int Result;
			int Ind;

			Result = XmlSensorDB.Compare(Sensor, out Ind);
			
			// Result 0 or 2 shows Add and selects the placeholder. Result 1 or 3 selects the
			// matching entry, and result 3 also disables Add.
			if(Result == 0 || Result == 2)
			{
				bnAdd.Text = "Add";
				bnDelete.Enabled = false;
				cbSensor.SelectedIndex = 0;
			}
			else
			{
				bnAdd.Text = "Update";
				bnDelete.Enabled = true;
				cbSensor.SelectedIndex = Ind+1;
			}

			if(Result == 3)
			{
				bnAdd.Enabled = false;
			}
			else
				bnAdd.Enabled = true;
		}

		private void tbSensorName_Leave(object sender, System.EventArgs e)
		{
			Sensor.Name = tbSensorName.Text;
			WriteToSensorParams(0);
		}

		private void tbSensorCalibration_Leave(object sender, System.EventArgs e)
		{
			double CalNum = 1;

			try
			{
				// If the text does not parse, Sensor is left unchanged and the redraw below puts
				// the stored value back in the box.
				CalNum = Convert.ToDouble(tbSensorCalibration.Text);
				Sensor.SetUserCalibration(CalNum);
			}
			catch
			{;
			}
			WriteToSensorParams(0);
		}

		private void cbSensorNum_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			Sensor.UnitNum = cbSensorNum.SelectedIndex;
			// The number on screen is read again after the unit change, so SetUserCalibration
			// applies it against the new units.
			tbSensorCalibration_Leave(null, null);
			WriteToSensorParams(0);
		}

		private void cbSensorDen_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			Sensor.UnitDen = cbSensorDen.SelectedIndex;
			tbSensorCalibration_Leave(null, null);
			WriteToSensorParams(0);
		}


		private void checkSensorIcp_Click(object sender, System.EventArgs e)
		{
			if(checkSensorIcp.Checked == true)
			{
				Sensor.ICP = 1;
				Sensor.HighPass = 1; // The ICP Sensor requires high pass (AC Coupling)
			}
			else
				Sensor.ICP = 0;
			
			WriteToSensorParams(0);
		}

		private void checkSensorHighPass_Click(object sender, System.EventArgs e)
		{
			// This box can only be clicked while ICP is off, because WriteToSensorParams disables
			// it otherwise.
			if(checkSensorHighPass.Checked == true)
				Sensor.HighPass = 1;
			else
				Sensor.HighPass = 0;

			WriteToSensorParams(0);
		}

		// Updates the database if the new Sensor doesn't matches an entry in the database
		// and was not reverted to using an existing sensor in the database
		private void ChangeDB()
		{
			int i;
			// UpdateIndex keeps the first entry with the same name. Any exact Equals match sets it
			// to -2, which no later name match can replace, and -2 skips both prompts.
			int UpdateIndex, NewName = -1;
			
			UpdateIndex = -1;
			if(XmlSensorDB.DB != null)
				for(i=0; i<XmlSensorDB.DB.Length; i++)
				{
					if(XmlSensorDB.DB[i].Name == Sensor.Name && UpdateIndex == -1)
						UpdateIndex = i;
					if(XmlSensorDB.DB[i].Equals(Sensor))
						UpdateIndex = -2;
				}

			// A sensor with an empty name is never offered for adding.
			if(UpdateIndex == -1 && Sensor.Name != "")
				if(MessageBox.Show("This sensor is not in the Sensor Database.  If you do not add the Sensor to the database, then the current settings will be lost.", "Do want to add "+Sensor.Name+" to the Sensor Database?", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					XmlSensorDB.Add(Sensor);
					XmlSensorDB.Save(false);
					WriteToSensorCombo();
				}

			if(UpdateIndex >= 0)
				if(MessageBox.Show("The sensor properties do not exactly match the database.  If you do not update the database, then the current settings will be lost.", "Do you want to update "+Sensor.Name+" in the sensor Database?", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				XmlSensorDB.DB[UpdateIndex].Copy(Sensor);
				XmlSensorDB.Save(false);
				WriteToSensorCombo();
			}
		}

		/// <summary>
		/// Only the buttons and list selection are refreshed here, so the text box is not rewritten
		/// while the user types.
		/// </summary>
		private void tbSensorName_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Sensor.Name = tbSensorName.Text;
			UpdateSensorButtons();		
		}

		private void tbOffset_Leave(object sender, System.EventArgs e)
		{
			try
			{
				Sensor.Offset = Convert.ToDouble(tbOffset.Text);
			}
			catch
			{;
			}
			WriteToSensorParams(0);
		}

		private void tbDelay_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Converts microseconds back to seconds, so 25 becomes 0.000025.
				Sensor.Delay = Convert.ToDouble(tbDelay.Text)*0.000001;
			}
			catch
			{;
			}
			WriteToSensorParams(0);
		}

	}
}
