/*
 * Lets the user edit a machine's ten-point torque-versus-speed table, showing torque and power
 * side by side with a chart of both. Machine supplies the data in rpm and N-m.
 * WriteToMachineParams reads it, fills three columns of text boxes in the chosen units and
 * rebuilds the two plotted series. Each box's Leave handler parses the typed value, converts it
 * back to rpm or N-m, stores it in Machine and calls WriteToMachineParams again, so the display is
 * always rebuilt from Machine rather than from the boxes. Machine must be set before the form
 * loads, because the Load handler sets up the plot and does the first fill.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// button1 has DialogResult OK, so when the form is shown with ShowDialog, clicking it closes
	/// the form with that result; edits are already in Machine by then.
	/// </summary>
	public class IxmeLiaMachines2 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Row i of each of these arrays is the box for entry i of Machine's arrays; the Leave
        /// handlers compare sender against them to find which row was edited.
        /// </summary>
        private System.Windows.Forms.TextBox[] tbSpeed;
        private System.Windows.Forms.TextBox[] tbTorque;
        private System.Windows.Forms.TextBox[] tbPower;
        /// <summary>
        /// Used as an index into both unit lists, where index 0 is the imperial unit (ft-lbs, hp)
        /// and 1 the metric one (N-m, kW); the default 1 picks N-m and kW. It is read only on first
        /// show.
        /// </summary>
        public int MetricUnits = 1;
        /// <summary>
        /// The Leave handlers write edits straight into this object's TorqueSpeed and TorqueValue
        /// arrays; nothing else in the form holds the data.
        /// </summary>
        public MachineParams Machine;
        private System.Windows.Forms.RadioButton rbPower;
        private System.Windows.Forms.RadioButton rbTorque;
        private System.Windows.Forms.ComboBox cbPowerUnits;
        private System.Windows.Forms.ComboBox cbTorqueUnits;
        private System.Windows.Forms.TextBox tbPower10;
        private System.Windows.Forms.TextBox tbPower9;
        private System.Windows.Forms.TextBox tbPower8;
        private System.Windows.Forms.TextBox tbPower7;
        private System.Windows.Forms.TextBox tbPower6;
        private System.Windows.Forms.TextBox tbPower5;
        private System.Windows.Forms.TextBox tbPower4;
        private System.Windows.Forms.TextBox tbPower3;
        private System.Windows.Forms.TextBox tbPower2;
        private System.Windows.Forms.TextBox tbPower1;
        private System.Windows.Forms.TextBox tbTorque10;
        private System.Windows.Forms.TextBox tbTorque9;
        private System.Windows.Forms.TextBox tbTorque8;
        private System.Windows.Forms.TextBox tbTorque7;
        private System.Windows.Forms.TextBox tbTorque6;
        private System.Windows.Forms.TextBox tbTorque5;
        private System.Windows.Forms.TextBox tbTorque4;
        private System.Windows.Forms.TextBox tbTorque3;
        private System.Windows.Forms.TextBox tbTorque2;
        private System.Windows.Forms.TextBox tbTorque1;
        private System.Windows.Forms.TextBox tbSpeed10;
        private System.Windows.Forms.TextBox tbSpeed9;
        private System.Windows.Forms.TextBox tbSpeed8;
        private System.Windows.Forms.TextBox tbSpeed7;
        private System.Windows.Forms.TextBox tbSpeed6;
        private System.Windows.Forms.TextBox tbSpeed5;
        private System.Windows.Forms.TextBox tbSpeed4;
        private System.Windows.Forms.TextBox tbSpeed3;
        private System.Windows.Forms.TextBox tbSpeed2;
        private System.Windows.Forms.TextBox tbSpeed1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Holds two series that share X values: series 0 is torque and series 1 is power, both set
        /// up in the Load handler.
        /// </summary>
        private IxmeLiaPlot maxPlotTorque;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public IxmeLiaMachines2()
		{
			//
			// Required for Windows Form Designer support
			//
            tbSpeed=new TextBox[10];
            tbTorque=new TextBox[10];
            tbPower=new TextBox[10];
            InitializeComponent();
            // maxPlotTorque is created inside InitializeComponent, so this removal must come after
            // that call.
            maxPlotTorque.tabControl1.Controls.Remove(maxPlotTorque.tabMain);

            // The textbox fields stay null until InitializeComponent runs, so the arrays can only
            // be filled after it.
            tbSpeed[0]=tbSpeed1;
            tbSpeed[1]=tbSpeed2;
            tbSpeed[2]=tbSpeed3;
            tbSpeed[3]=tbSpeed4;
            tbSpeed[4]=tbSpeed5;
            tbSpeed[5]=tbSpeed6;
            tbSpeed[6]=tbSpeed7;
            tbSpeed[7]=tbSpeed8;
            tbSpeed[8]=tbSpeed9;
            tbSpeed[9]=tbSpeed10;

            tbTorque[0]=tbTorque1;
            tbTorque[1]=tbTorque2;
            tbTorque[2]=tbTorque3;
            tbTorque[3]=tbTorque4;
            tbTorque[4]=tbTorque5;
            tbTorque[5]=tbTorque6;
            tbTorque[6]=tbTorque7;
            tbTorque[7]=tbTorque8;
            tbTorque[8]=tbTorque9;
            tbTorque[9]=tbTorque10;

            tbPower[0]=tbPower1;
            tbPower[1]=tbPower2;
            tbPower[2]=tbPower3;
            tbPower[3]=tbPower4;
            tbPower[4]=tbPower5;
            tbPower[5]=tbPower6;
            tbPower[6]=tbPower7;
            tbPower[7]=tbPower8;
            tbPower[8]=tbPower9;
            tbPower[9]=tbPower10;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not on the finalizer
			// path.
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
            this.rbPower = new System.Windows.Forms.RadioButton();
            this.rbTorque = new System.Windows.Forms.RadioButton();
            this.cbPowerUnits = new System.Windows.Forms.ComboBox();
            this.cbTorqueUnits = new System.Windows.Forms.ComboBox();
            this.tbPower10 = new System.Windows.Forms.TextBox();
            this.tbPower9 = new System.Windows.Forms.TextBox();
            this.tbPower8 = new System.Windows.Forms.TextBox();
            this.tbPower7 = new System.Windows.Forms.TextBox();
            this.tbPower6 = new System.Windows.Forms.TextBox();
            this.tbPower5 = new System.Windows.Forms.TextBox();
            this.tbPower4 = new System.Windows.Forms.TextBox();
            this.tbPower3 = new System.Windows.Forms.TextBox();
            this.tbPower2 = new System.Windows.Forms.TextBox();
            this.tbPower1 = new System.Windows.Forms.TextBox();
            this.tbTorque10 = new System.Windows.Forms.TextBox();
            this.tbTorque9 = new System.Windows.Forms.TextBox();
            this.tbTorque8 = new System.Windows.Forms.TextBox();
            this.tbTorque7 = new System.Windows.Forms.TextBox();
            this.tbTorque6 = new System.Windows.Forms.TextBox();
            this.tbTorque5 = new System.Windows.Forms.TextBox();
            this.tbTorque4 = new System.Windows.Forms.TextBox();
            this.tbTorque3 = new System.Windows.Forms.TextBox();
            this.tbTorque2 = new System.Windows.Forms.TextBox();
            this.tbTorque1 = new System.Windows.Forms.TextBox();
            this.tbSpeed10 = new System.Windows.Forms.TextBox();
            this.tbSpeed9 = new System.Windows.Forms.TextBox();
            this.tbSpeed8 = new System.Windows.Forms.TextBox();
            this.tbSpeed7 = new System.Windows.Forms.TextBox();
            this.tbSpeed6 = new System.Windows.Forms.TextBox();
            this.tbSpeed5 = new System.Windows.Forms.TextBox();
            this.tbSpeed4 = new System.Windows.Forms.TextBox();
            this.tbSpeed3 = new System.Windows.Forms.TextBox();
            this.tbSpeed2 = new System.Windows.Forms.TextBox();
            this.tbSpeed1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.maxPlotTorque = new IxmeLiaPlot();
            this.SuspendLayout();
            // 
            // rbPower
            // 
            this.rbPower.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rbPower.Location = new System.Drawing.Point(176, 16);
            this.rbPower.Name = "rbPower";
            this.rbPower.Size = new System.Drawing.Size(96, 24);
            this.rbPower.TabIndex = 2;
            this.rbPower.Text = "Power";
            this.rbPower.Click += new System.EventHandler(this.cbUnits_SelectedIndexChanged);
            // 
            // rbTorque
            // 
            this.rbTorque.Checked = true;
            this.rbTorque.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rbTorque.Location = new System.Drawing.Point(96, 16);
            this.rbTorque.Name = "rbTorque";
            this.rbTorque.Size = new System.Drawing.Size(96, 24);
            this.rbTorque.TabIndex = 1;
            this.rbTorque.TabStop = true;
            this.rbTorque.Text = "Torque";
            this.rbTorque.Click += new System.EventHandler(this.cbUnits_SelectedIndexChanged);
            // 
            // cbPowerUnits
            // 
            this.cbPowerUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPowerUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbPowerUnits.Items.AddRange(new object[] {
            "hp",
            "kW"});
            this.cbPowerUnits.Location = new System.Drawing.Point(176, 40);
            this.cbPowerUnits.Name = "cbPowerUnits";
            this.cbPowerUnits.Size = new System.Drawing.Size(72, 24);
            this.cbPowerUnits.TabIndex = 4;
            this.cbPowerUnits.SelectedIndexChanged += new System.EventHandler(this.cbUnits_SelectedIndexChanged);
            // 
            // cbTorqueUnits
            // 
            this.cbTorqueUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTorqueUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbTorqueUnits.Items.AddRange(new object[] {
            "ft-lbs",
            "N-m"});
            this.cbTorqueUnits.Location = new System.Drawing.Point(96, 40);
            this.cbTorqueUnits.Name = "cbTorqueUnits";
            this.cbTorqueUnits.Size = new System.Drawing.Size(72, 24);
            this.cbTorqueUnits.TabIndex = 3;
            this.cbTorqueUnits.SelectedIndexChanged += new System.EventHandler(this.cbUnits_SelectedIndexChanged);
            // 
            // tbPower10
            // 
            this.tbPower10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbPower10.Location = new System.Drawing.Point(176, 288);
            this.tbPower10.Name = "tbPower10";
            this.tbPower10.Size = new System.Drawing.Size(72, 22);
            this.tbPower10.TabIndex = 39;
            this.tbPower10.Text = "tbPower10";
            this.tbPower10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPower10.Leave += new System.EventHandler(this.tbPower_Leave);
            // 
            // tbPower9
            // 
            this.tbPower9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbPower9.Location = new System.Drawing.Point(176, 264);
            this.tbPower9.Name = "tbPower9";
            this.tbPower9.Size = new System.Drawing.Size(72, 22);
            this.tbPower9.TabIndex = 36;
            this.tbPower9.Text = "tbPower9";
            this.tbPower9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPower9.Leave += new System.EventHandler(this.tbPower_Leave);
            // 
            // tbPower8
            // 
            this.tbPower8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbPower8.Location = new System.Drawing.Point(176, 240);
            this.tbPower8.Name = "tbPower8";
            this.tbPower8.Size = new System.Drawing.Size(72, 22);
            this.tbPower8.TabIndex = 33;
            this.tbPower8.Text = "tbPower8";
            this.tbPower8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPower8.Leave += new System.EventHandler(this.tbPower_Leave);
            // 
            // tbPower7
            // 
            this.tbPower7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbPower7.Location = new System.Drawing.Point(176, 216);
            this.tbPower7.Name = "tbPower7";
            this.tbPower7.Size = new System.Drawing.Size(72, 22);
            this.tbPower7.TabIndex = 30;
            this.tbPower7.Text = "tbPower7";
            this.tbPower7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPower7.Leave += new System.EventHandler(this.tbPower_Leave);
            // 
            // tbPower6
            // 
            this.tbPower6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbPower6.Location = new System.Drawing.Point(176, 192);
            this.tbPower6.Name = "tbPower6";
            this.tbPower6.Size = new System.Drawing.Size(72, 22);
            this.tbPower6.TabIndex = 27;
            this.tbPower6.Text = "tbPower6";
            this.tbPower6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPower6.Leave += new System.EventHandler(this.tbPower_Leave);
            // 
            // tbPower5
            // 
            this.tbPower5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbPower5.Location = new System.Drawing.Point(176, 168);
            this.tbPower5.Name = "tbPower5";
            this.tbPower5.Size = new System.Drawing.Size(72, 22);
            this.tbPower5.TabIndex = 24;
            this.tbPower5.Text = "tbPower5";
            this.tbPower5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPower5.Leave += new System.EventHandler(this.tbPower_Leave);
            // 
            // tbPower4
            // 
            this.tbPower4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbPower4.Location = new System.Drawing.Point(176, 144);
            this.tbPower4.Name = "tbPower4";
            this.tbPower4.Size = new System.Drawing.Size(72, 22);
            this.tbPower4.TabIndex = 21;
            this.tbPower4.Text = "tbPower4";
            this.tbPower4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPower4.Leave += new System.EventHandler(this.tbPower_Leave);
            // 
            // tbPower3
            // 
            this.tbPower3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbPower3.Location = new System.Drawing.Point(176, 120);
            this.tbPower3.Name = "tbPower3";
            this.tbPower3.Size = new System.Drawing.Size(72, 22);
            this.tbPower3.TabIndex = 18;
            this.tbPower3.Text = "tbPower3";
            this.tbPower3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPower3.Leave += new System.EventHandler(this.tbPower_Leave);
            // 
            // tbPower2
            // 
            this.tbPower2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbPower2.Location = new System.Drawing.Point(176, 96);
            this.tbPower2.Name = "tbPower2";
            this.tbPower2.Size = new System.Drawing.Size(72, 22);
            this.tbPower2.TabIndex = 15;
            this.tbPower2.Text = "tbPower2";
            this.tbPower2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPower2.Leave += new System.EventHandler(this.tbPower_Leave);
            // 
            // tbPower1
            // 
            this.tbPower1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbPower1.Location = new System.Drawing.Point(176, 72);
            this.tbPower1.Name = "tbPower1";
            this.tbPower1.Size = new System.Drawing.Size(72, 22);
            this.tbPower1.TabIndex = 12;
            this.tbPower1.Text = "tbPower1";
            this.tbPower1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPower1.Leave += new System.EventHandler(this.tbPower_Leave);
            // 
            // tbTorque10
            // 
            this.tbTorque10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbTorque10.Location = new System.Drawing.Point(96, 288);
            this.tbTorque10.Name = "tbTorque10";
            this.tbTorque10.Size = new System.Drawing.Size(72, 22);
            this.tbTorque10.TabIndex = 38;
            this.tbTorque10.Text = "tbTorque10";
            this.tbTorque10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTorque10.Leave += new System.EventHandler(this.tbTorque_Leave);
            // 
            // tbTorque9
            // 
            this.tbTorque9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbTorque9.Location = new System.Drawing.Point(96, 264);
            this.tbTorque9.Name = "tbTorque9";
            this.tbTorque9.Size = new System.Drawing.Size(72, 22);
            this.tbTorque9.TabIndex = 35;
            this.tbTorque9.Text = "tbTorque9";
            this.tbTorque9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTorque9.Leave += new System.EventHandler(this.tbTorque_Leave);
            // 
            // tbTorque8
            // 
            this.tbTorque8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbTorque8.Location = new System.Drawing.Point(96, 240);
            this.tbTorque8.Name = "tbTorque8";
            this.tbTorque8.Size = new System.Drawing.Size(72, 22);
            this.tbTorque8.TabIndex = 32;
            this.tbTorque8.Text = "tbTorque8";
            this.tbTorque8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTorque8.Leave += new System.EventHandler(this.tbTorque_Leave);
            // 
            // tbTorque7
            // 
            this.tbTorque7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbTorque7.Location = new System.Drawing.Point(96, 216);
            this.tbTorque7.Name = "tbTorque7";
            this.tbTorque7.Size = new System.Drawing.Size(72, 22);
            this.tbTorque7.TabIndex = 29;
            this.tbTorque7.Text = "tbTorque7";
            this.tbTorque7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTorque7.Leave += new System.EventHandler(this.tbTorque_Leave);
            // 
            // tbTorque6
            // 
            this.tbTorque6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbTorque6.Location = new System.Drawing.Point(96, 192);
            this.tbTorque6.Name = "tbTorque6";
            this.tbTorque6.Size = new System.Drawing.Size(72, 22);
            this.tbTorque6.TabIndex = 26;
            this.tbTorque6.Text = "tbTorque6";
            this.tbTorque6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTorque6.Leave += new System.EventHandler(this.tbTorque_Leave);
            // 
            // tbTorque5
            // 
            this.tbTorque5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbTorque5.Location = new System.Drawing.Point(96, 168);
            this.tbTorque5.Name = "tbTorque5";
            this.tbTorque5.Size = new System.Drawing.Size(72, 22);
            this.tbTorque5.TabIndex = 23;
            this.tbTorque5.Text = "tbTorque5";
            this.tbTorque5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTorque5.Leave += new System.EventHandler(this.tbTorque_Leave);
            // 
            // tbTorque4
            // 
            this.tbTorque4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbTorque4.Location = new System.Drawing.Point(96, 144);
            this.tbTorque4.Name = "tbTorque4";
            this.tbTorque4.Size = new System.Drawing.Size(72, 22);
            this.tbTorque4.TabIndex = 20;
            this.tbTorque4.Text = "tbTorque4";
            this.tbTorque4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTorque4.Leave += new System.EventHandler(this.tbTorque_Leave);
            // 
            // tbTorque3
            // 
            this.tbTorque3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbTorque3.Location = new System.Drawing.Point(96, 120);
            this.tbTorque3.Name = "tbTorque3";
            this.tbTorque3.Size = new System.Drawing.Size(72, 22);
            this.tbTorque3.TabIndex = 17;
            this.tbTorque3.Text = "tbTorque3";
            this.tbTorque3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTorque3.Leave += new System.EventHandler(this.tbTorque_Leave);
            // 
            // tbTorque2
            // 
            this.tbTorque2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbTorque2.Location = new System.Drawing.Point(96, 96);
            this.tbTorque2.Name = "tbTorque2";
            this.tbTorque2.Size = new System.Drawing.Size(72, 22);
            this.tbTorque2.TabIndex = 14;
            this.tbTorque2.Text = "tbTorque2";
            this.tbTorque2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTorque2.Leave += new System.EventHandler(this.tbTorque_Leave);
            // 
            // tbTorque1
            // 
            this.tbTorque1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbTorque1.Location = new System.Drawing.Point(96, 72);
            this.tbTorque1.Name = "tbTorque1";
            this.tbTorque1.Size = new System.Drawing.Size(72, 22);
            this.tbTorque1.TabIndex = 11;
            this.tbTorque1.Text = "tbTorque1";
            this.tbTorque1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTorque1.Leave += new System.EventHandler(this.tbTorque_Leave);
            // 
            // tbSpeed10
            // 
            this.tbSpeed10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbSpeed10.Location = new System.Drawing.Point(16, 288);
            this.tbSpeed10.Name = "tbSpeed10";
            this.tbSpeed10.Size = new System.Drawing.Size(72, 22);
            this.tbSpeed10.TabIndex = 37;
            this.tbSpeed10.Text = "tbSpeed10";
            this.tbSpeed10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSpeed10.Leave += new System.EventHandler(this.tbSpeed_Leave);
            // 
            // tbSpeed9
            // 
            this.tbSpeed9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbSpeed9.Location = new System.Drawing.Point(16, 264);
            this.tbSpeed9.Name = "tbSpeed9";
            this.tbSpeed9.Size = new System.Drawing.Size(72, 22);
            this.tbSpeed9.TabIndex = 34;
            this.tbSpeed9.Text = "tbSpeed9";
            this.tbSpeed9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSpeed9.Leave += new System.EventHandler(this.tbSpeed_Leave);
            // 
            // tbSpeed8
            // 
            this.tbSpeed8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbSpeed8.Location = new System.Drawing.Point(16, 240);
            this.tbSpeed8.Name = "tbSpeed8";
            this.tbSpeed8.Size = new System.Drawing.Size(72, 22);
            this.tbSpeed8.TabIndex = 31;
            this.tbSpeed8.Text = "tbSpeed8";
            this.tbSpeed8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSpeed8.Leave += new System.EventHandler(this.tbSpeed_Leave);
            // 
            // tbSpeed7
            // 
            this.tbSpeed7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbSpeed7.Location = new System.Drawing.Point(16, 216);
            this.tbSpeed7.Name = "tbSpeed7";
            this.tbSpeed7.Size = new System.Drawing.Size(72, 22);
            this.tbSpeed7.TabIndex = 28;
            this.tbSpeed7.Text = "tbSpeed7";
            this.tbSpeed7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSpeed7.Leave += new System.EventHandler(this.tbSpeed_Leave);
            // 
            // tbSpeed6
            // 
            this.tbSpeed6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbSpeed6.Location = new System.Drawing.Point(16, 192);
            this.tbSpeed6.Name = "tbSpeed6";
            this.tbSpeed6.Size = new System.Drawing.Size(72, 22);
            this.tbSpeed6.TabIndex = 25;
            this.tbSpeed6.Text = "tbSpeed6";
            this.tbSpeed6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSpeed6.Leave += new System.EventHandler(this.tbSpeed_Leave);
            // 
            // tbSpeed5
            // 
            this.tbSpeed5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbSpeed5.Location = new System.Drawing.Point(16, 168);
            this.tbSpeed5.Name = "tbSpeed5";
            this.tbSpeed5.Size = new System.Drawing.Size(72, 22);
            this.tbSpeed5.TabIndex = 22;
            this.tbSpeed5.Text = "tbSpeed5";
            this.tbSpeed5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSpeed5.Leave += new System.EventHandler(this.tbSpeed_Leave);
            // 
            // tbSpeed4
            // 
            this.tbSpeed4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbSpeed4.Location = new System.Drawing.Point(16, 144);
            this.tbSpeed4.Name = "tbSpeed4";
            this.tbSpeed4.Size = new System.Drawing.Size(72, 22);
            this.tbSpeed4.TabIndex = 19;
            this.tbSpeed4.Text = "bSpeed4";
            this.tbSpeed4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSpeed4.Leave += new System.EventHandler(this.tbSpeed_Leave);
            // 
            // tbSpeed3
            // 
            this.tbSpeed3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbSpeed3.Location = new System.Drawing.Point(16, 120);
            this.tbSpeed3.Name = "tbSpeed3";
            this.tbSpeed3.Size = new System.Drawing.Size(72, 22);
            this.tbSpeed3.TabIndex = 16;
            this.tbSpeed3.Text = "tbSpeed3";
            this.tbSpeed3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSpeed3.Leave += new System.EventHandler(this.tbSpeed_Leave);
            // 
            // tbSpeed2
            // 
            this.tbSpeed2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbSpeed2.Location = new System.Drawing.Point(16, 96);
            this.tbSpeed2.Name = "tbSpeed2";
            this.tbSpeed2.Size = new System.Drawing.Size(72, 22);
            this.tbSpeed2.TabIndex = 13;
            this.tbSpeed2.Text = "tbSpeed2";
            this.tbSpeed2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSpeed2.Leave += new System.EventHandler(this.tbSpeed_Leave);
            // 
            // tbSpeed1
            // 
            this.tbSpeed1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbSpeed1.Location = new System.Drawing.Point(16, 72);
            this.tbSpeed1.Name = "tbSpeed1";
            this.tbSpeed1.Size = new System.Drawing.Size(72, 22);
            this.tbSpeed1.TabIndex = 10;
            this.tbSpeed1.Text = "tbSpeed1";
            this.tbSpeed1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSpeed1.Leave += new System.EventHandler(this.tbSpeed_Leave);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label17.Location = new System.Drawing.Point(0, 40);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(104, 16);
            this.label17.TabIndex = 134;
            this.label17.Text = "Speed (rpm)";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(360, 424);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 24);
            this.button1.TabIndex = 40;
            this.button1.Text = "OK";
            // 
            // maxPlotTorque
            // 
            this.maxPlotTorque.BackColor = System.Drawing.Color.Black;
            this.maxPlotTorque.Location = new System.Drawing.Point(264, 16);
            this.maxPlotTorque.Name = "maxPlotTorque";
            this.maxPlotTorque.Size = new System.Drawing.Size(560, 392);
            this.maxPlotTorque.TabIndex = 171;
            // 
            // IxmeLiaMachines2
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(832, 462);
            this.Controls.Add(this.maxPlotTorque);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.rbPower);
            this.Controls.Add(this.rbTorque);
            this.Controls.Add(this.tbPower10);
            this.Controls.Add(this.tbPower9);
            this.Controls.Add(this.tbPower8);
            this.Controls.Add(this.tbPower7);
            this.Controls.Add(this.tbPower6);
            this.Controls.Add(this.tbPower5);
            this.Controls.Add(this.tbPower4);
            this.Controls.Add(this.tbPower3);
            this.Controls.Add(this.tbPower2);
            this.Controls.Add(this.tbPower1);
            this.Controls.Add(this.tbTorque10);
            this.Controls.Add(this.tbTorque9);
            this.Controls.Add(this.tbTorque8);
            this.Controls.Add(this.tbTorque7);
            this.Controls.Add(this.tbTorque6);
            this.Controls.Add(this.tbTorque5);
            this.Controls.Add(this.tbTorque4);
            this.Controls.Add(this.tbTorque3);
            this.Controls.Add(this.tbTorque2);
            this.Controls.Add(this.tbTorque1);
            this.Controls.Add(this.tbSpeed10);
            this.Controls.Add(this.tbSpeed9);
            this.Controls.Add(this.tbSpeed8);
            this.Controls.Add(this.tbSpeed7);
            this.Controls.Add(this.tbSpeed6);
            this.Controls.Add(this.tbSpeed5);
            this.Controls.Add(this.tbSpeed4);
            this.Controls.Add(this.tbSpeed3);
            this.Controls.Add(this.tbSpeed2);
            this.Controls.Add(this.tbSpeed1);
            this.Controls.Add(this.cbPowerUnits);
            this.Controls.Add(this.cbTorqueUnits);
            this.Controls.Add(this.label17);
            this.Name = "IxmeLiaMachines2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Machine Power/Torque Curve";
            this.Load += new System.EventHandler(this.IxmeLiaMachines2_Load);
            this.ResumeLayout(false);

        }
		#endregion



        /// <summary>
        /// Fills the boxes and the plot from Machine; Machine itself is never changed here. Pass 1
        /// only on first show, to set both unit lists to MetricUnits. Setting SelectedIndex raises
        /// SelectedIndexChanged, which calls back in with 0, so this does not loop.
        /// </summary>
        public void WriteToMachineParams(int UpdateUnits)
        {
            if(UpdateUnits==1)
            {
                // On first show cbPowerUnits is still -1 when the nested redraw fired here runs;
                // the checks below treat -1 like kW. The next assignment then redraws again with
                // both lists set. Setting an index a list already holds raises no event, but the
                // rest of this method still runs.
                cbTorqueUnits.SelectedIndex=MetricUnits;
                cbPowerUnits.SelectedIndex=MetricUnits;
            }
            int i;
            // Machine.TorqueSpeed and TorqueValue must hold at least ten entries here, since this
            // loop has no null or length check.
            for(i=0; i<10; i++)
            {
                tbSpeed[i].Text=Machine.TorqueSpeed[i].ToString();
                // Machine keeps torque in N-m and speed in rpm, so this gives kW. Example: 100 N-m
                // at 6000 rpm gives 2π·100·6000/60000 = 62.83 kW, or 84.22 hp after the 1.34048
                // factor.
                double Power= (2.0*Math.PI)*Machine.TorqueValue[i]*Machine.TorqueSpeed[i]/60000;

                // Only index 0 (ft-lbs) converts; 1 and -1 both show N-m.
                if(cbTorqueUnits.SelectedIndex==0)
                {
                    // N-m to ft-lbf; 100 N-m shows as 73.756.
                    tbTorque[i].Text=string.Format("{0:F3}", Machine.TorqueValue[i]*Units.NmToftlbf);
                }
                else
                {
                    tbTorque[i].Text=string.Format("{0:F3}", Machine.TorqueValue[i]);
                }

                if(cbPowerUnits.SelectedIndex==0)
                {
                    tbPower[i].Text=string.Format("{0:F3}", Power*Units.kWTohp);
                }
                else
                {
                    tbPower[i].Text=string.Format("{0:F3}", Power);
                }

                // Only the chosen quantity can be typed in; the other column is always derived
                // from it.
                if(rbTorque.Checked)
                {
                    tbTorque[i].Enabled=true;
                    tbPower[i].Enabled=false;
                }
                else
                {
                    tbTorque[i].Enabled=false;
                    tbPower[i].Enabled=true;
                }
            }
            // SMax starts at 0, so an entry with a negative speed is never plotted.
            double SMax=0.0;
            double Speed;
            double SpeedMax=0.0;
            double ValueMax=0.0;

            // Twelve points are plotted: point 0 stays at the origin, points 1 to 10 hold the
            // entries, and the last repeats the final accepted speed.
            for(i=0; i<12; i++)
            {
                maxPlotTorque.S[0].XData[i]=0.0;
                maxPlotTorque.S[0].YData[i]=0.0;
                maxPlotTorque.S[1].XData[i]=0.0;
                maxPlotTorque.S[1].YData[i]=0.0;
            }

            if(Machine.TorqueSpeed!=null)
            {
                // This loop also reads TorqueValue[i], so both arrays must be the same length.
                for(i=0; i<Machine.TorqueSpeed.Length; i++)
                {
                    if(Machine.TorqueSpeed[i]>SpeedMax)
                    {
                        SpeedMax=Machine.TorqueSpeed[i];
                    }
                    if(Machine.TorqueValue[i]>ValueMax)
                    {
                        ValueMax=Machine.TorqueValue[i];
                    }
                }
                // Example: speeds 1000 then 3000 first set X of points 1 to 11 to 1000, then X of
                // points 2 to 11 to 3000, giving (1000, torque 0) and (3000, torque 1). Point 11
                // never gets a Y value, so the curve ends with a drop to zero at the top speed.
                for(i=0; i<10; i++)
                {
                    // Entries past the array's end write nothing, leaving their points collapsed
                    // onto the last accepted speed.
                    if(Machine.TorqueSpeed.Length>i)
                    {
                        Speed=Machine.TorqueSpeed[i];
                        // An entry is plotted only if its speed is not below the highest speed
                        // plotted so far, so X never decreases along the curve.
                        if(Speed>=SMax)
                        {
                            // Every later point is moved to this speed, so any points not yet
                            // filled collapse onto the last accepted one and draw no extra line.
                            for(int k=i+1; k<12; k++)
                            {
                                maxPlotTorque.S[0].XData[k]=Speed;
                                maxPlotTorque.S[1].XData[k]=Speed;
                            }
                            maxPlotTorque.S[0].YData[i+1]=Machine.TorqueValue[i];
                            maxPlotTorque.S[1].YData[i+1]=(2.0*Math.PI)*Machine.TorqueValue[i]*Speed/60000;
                            // Point values are converted with the same index-0 tests as the boxes,
                            // so the chart and the columns always show the same units.
                            if(cbTorqueUnits.SelectedIndex==0)
                            {
                                maxPlotTorque.S[0].YData[i+1]=maxPlotTorque.S[0].YData[i+1]*Units.NmToftlbf;
                            }
                            if(cbPowerUnits.SelectedIndex==0)
                            {
                                maxPlotTorque.S[1].YData[i+1]=maxPlotTorque.S[1].YData[i+1]*Units.kWTohp;
                            }
                            SMax=Speed;
                        }
                    }
                }
            }

            // The axis titles follow the same tests, so the labels match whatever unit the numbers
            // were scaled to.
            if(cbTorqueUnits.SelectedIndex==0)
            {
                maxPlotTorque.G[0].YTitle="Torque (ft-lbf)";
            }
            else
            {
                maxPlotTorque.G[0].YTitle="Torque (N-m)";
            }
            if(cbPowerUnits.SelectedIndex==0)
            {
                maxPlotTorque.G[0].YRTitle="Power (hp)";
            }
            else
            {
                maxPlotTorque.G[0].YRTitle="Power (kW)";
            }

            RangeStruct Range;
            // The range for graph 0 is fetched, changed and set back on every redraw, so XDivs and
            // YDivs are forced to 1 each time.
            maxPlotTorque.GraphComputeRange(0, out Range);
            Range.XDivs=1;
            Range.YDivs=1;
            // Leaves 10% headroom above the highest torque and power.
            Range.YMax=Range.YMax*1.1;
            Range.YRMax=Range.YRMax*1.1;
            maxPlotTorque.GraphSetRange(0, 0, Range);
            maxPlotTorque.RedrawAll(false);
        }
        /// <summary>
        /// Runs when focus leaves any speed box. Example: typing "6000.5" or leaving the box empty
        /// makes Convert.ToInt32 throw, the catch swallows it, and the redraw puts the stored speed
        /// back into the box.
        /// </summary>
        private void tbSpeed_Leave(object sender, System.EventArgs e)
        {
            // Without this check, the Length test below would throw on a null array.
            if(Machine.TorqueSpeed==null)
            {
                return;
            }
            int i;
            int Index=-1;

            // The loop keeps scanning after a match; a sender that is not one of the ten boxes
            // leaves Index at -1.
            for(i=0; i<10; i++)
            {
                if(sender==tbSpeed[i])
                {
                    Index=i;
                }
            }
            // A box past the end of the stored array is ignored but still gets redrawn.
            if((Index>=0)&&(Index<Machine.TorqueSpeed.Length))
            {
                try
                {
                    // Speed must parse as a whole number; if parsing fails, the old value stays
                    // and the redraw below puts it back in the box.
                    Machine.TorqueSpeed[Index]=Convert.ToInt32(tbSpeed[Index].Text);
                }
                catch
                {}
            }
            // Runs even when parsing failed, so the box is always rewritten from Machine; the
            // power column and chart update with the new speed.
            WriteToMachineParams(0);
        }

        /// <summary>
        /// The typed torque is read in whatever unit the list shows and stored in N-m. Example:
        /// 73.756 typed while ft-lbs is selected is stored as about 100 N-m.
        /// </summary>
        private void tbTorque_Leave(object sender, System.EventArgs e)
        {
            if(Machine.TorqueValue==null)
            {
                return;
            }
            int i;
            int Index=-1;

            for(i=0; i<10; i++)
            {
                if(sender==tbTorque[i])
                {
                    Index=i;
                }
            }
            if((Index>=0)&&(Index<Machine.TorqueValue.Length))
            {
                try
                {
                    Machine.TorqueValue[Index]=Convert.ToDouble(tbTorque[Index].Text);
                    if(cbTorqueUnits.SelectedIndex==0)
                    {
                        // Converts ft-lbf back to N-m, the unit stored in Machine.
                        Machine.TorqueValue[Index]=Machine.TorqueValue[Index]*Units.ftlbfToNm;
                    }
                }
                catch
                {}
            }
            WriteToMachineParams(0);
        }

        /// <summary>
        /// Because the power boxes are enabled only in power mode, this handler changes torque only
        /// through the rows the user can reach there.
        /// </summary>
        private void tbPower_Leave(object sender, System.EventArgs e)
        {
            if(Machine.TorqueValue==null)
            {
                return;
            }
            double Power, Speed;

            int i;
            int Index=-1;

            for(i=0; i<10; i++)
            {
                if(sender==tbPower[i])
                {
                    Index=i;
                }
            }
            // Only the length of TorqueValue is checked, though TorqueSpeed is read through the
            // speed box below.
            if((Index>=0)&&(Index<Machine.TorqueValue.Length))
            {
                try
                {
                    // Power is never stored. The typed value is turned into the torque that gives
                    // it at this row's speed, which is read from the box the last redraw filled.
                    Power=Convert.ToDouble(tbPower[Index].Text);
                    if(cbPowerUnits.SelectedIndex==0)
                    {
                        // hp to kW.
                        Power=Power/Units.kWTohp;
                    }
                    // If the speed box text does not parse, the exception is caught here and the
                    // stored torque stays unchanged.
                    Speed=Convert.ToDouble(tbSpeed[Index].Text);
                    if(Speed>0)
                    {
                        // Inverse of the power formula. Example: 62.83 kW at 6000 rpm gives
                        // 62.83·60000/(2π·6000) ≈ 100 N-m.
                        Machine.TorqueValue[Index]=Power*1000*60/(2.0*Math.PI*Speed);
                    }
                    else
                    {
                        // At zero or negative speed no torque can be derived, so it is set to 0.
                        Machine.TorqueValue[Index]=0.0;
                    }
                }
                catch
                {}
            }
            WriteToMachineParams(0);
        }

        /// <summary>
        /// Builds the plot's two series, then makes the first fill. The order matters:
        /// WriteToMachineParams writes into S[0] and S[1] and sets titles on G[0], which must exist
        /// by then.
        /// </summary>
        private void IxmeLiaMachines2_Load(object sender, System.EventArgs e)
        {
            // Clearing first means a reload of the form starts with no leftover series.
            maxPlotTorque.ClearAllSeries();
            maxPlotTorque.ActivePane=0;
            // Both series are added to this single graph, index 0, which is the one
            // WriteToMachineParams scales.
            maxPlotTorque.SetGraphCount(1);
            maxPlotTorque.SetSeriesName(0, "Torque");
            // Both series need twelve-point arrays before WriteToMachineParams writes into S[0]
            // and S[1], so this setup must run before the call at the end.
            maxPlotTorque.SetSeriesData(0, new double[12], new double[12], 0.0, 0.0, 1.0, 1.0);
            maxPlotTorque.SetSeriesLook(0, 0, Color.Blue, 1, Color.Black);
            maxPlotTorque.GraphAddSeries(0, 0, true, 0);

            maxPlotTorque.SetSeriesName(1, "Power");
            maxPlotTorque.SetSeriesData(1, new double[12], new double[12], 0.0, 0.0, 1.0, 1.0);
            maxPlotTorque.SetSeriesLook(1, 0, Color.Red, 1, Color.Black);
            // The last argument puts power on a separate axis from torque; the right-axis title is
            // set in WriteToMachineParams.
            maxPlotTorque.GraphAddSeries(0, 1, true, 1);

            maxPlotTorque.G[0].Title="Torque Curve";
            maxPlotTorque.G[0].XTitle="Speed (rpm)";

            maxPlotTorque.RedrawAll(true);

            // Narrows the plot's tab control and calls its splitter handler directly with null
            // arguments, so the plot responds as if its splitter had been moved.
            maxPlotTorque.tabControl1.Width=24;
            maxPlotTorque.splitter1_SplitterMoved(null, null);

            // Passing 1 is what applies MetricUnits to both unit lists; every later redraw passes
            // 0 and keeps the user's choice.
            WriteToMachineParams(1);
        }

        /// <summary>
        /// Shared by both unit lists and by the Click of both radio buttons. A radio click needs
        /// the redraw because WriteToMachineParams is what switches which column is enabled.
        /// </summary>
        private void cbUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            WriteToMachineParams(0);
        }
    }
}
