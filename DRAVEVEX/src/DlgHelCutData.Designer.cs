namespace IxmeLia
{
    partial class DlgHelCutData
    {
        //supporting variables
        public int MetricUnits;
        public int DataCollector; //if we are running as a data collector
        public ToolDatabase ToolDB;

        public CutParams CP;        //local parameters
        public ToolParams TP;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbCuttingParameters = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.threeDee1 = new IxmeLia.ThreeDee();
            this.cbUnitsLimitDepth = new System.Windows.Forms.ComboBox();
            this.tbLimitDepth = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbFeedrate = new System.Windows.Forms.TextBox();
            this.cbUnitsDepth = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbSpindleSpeed = new System.Windows.Forms.TextBox();
            this.tbDepth = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.lbDepth = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbEndAngle = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbStartAngle = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbUnitsWidth = new System.Windows.Forms.ComboBox();
            this.tbWidth = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbCutType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbToolProperties = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbToolCutType = new System.Windows.Forms.ComboBox();
            this.bnToolAdd = new System.Windows.Forms.Button();
            this.cbToolName = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbToolFlutes = new System.Windows.Forms.TextBox();
            this.cbToolType = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cbUnitsToolDiameter = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbToolDiameter = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.tbDirection = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gbCuttingParameters.SuspendLayout();
            this.gbToolProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCuttingParameters
            // 
            this.gbCuttingParameters.Controls.Add(this.label6);
            this.gbCuttingParameters.Controls.Add(this.tbDirection);
            this.gbCuttingParameters.Controls.Add(this.label5);
            this.gbCuttingParameters.Controls.Add(this.label12);
            this.gbCuttingParameters.Controls.Add(this.label11);
            this.gbCuttingParameters.Controls.Add(this.threeDee1);
            this.gbCuttingParameters.Controls.Add(this.cbUnitsLimitDepth);
            this.gbCuttingParameters.Controls.Add(this.tbLimitDepth);
            this.gbCuttingParameters.Controls.Add(this.label1);
            this.gbCuttingParameters.Controls.Add(this.tbFeedrate);
            this.gbCuttingParameters.Controls.Add(this.cbUnitsDepth);
            this.gbCuttingParameters.Controls.Add(this.label20);
            this.gbCuttingParameters.Controls.Add(this.tbSpindleSpeed);
            this.gbCuttingParameters.Controls.Add(this.tbDepth);
            this.gbCuttingParameters.Controls.Add(this.label19);
            this.gbCuttingParameters.Controls.Add(this.lbDepth);
            this.gbCuttingParameters.Controls.Add(this.label9);
            this.gbCuttingParameters.Controls.Add(this.tbEndAngle);
            this.gbCuttingParameters.Controls.Add(this.label10);
            this.gbCuttingParameters.Controls.Add(this.label7);
            this.gbCuttingParameters.Controls.Add(this.tbStartAngle);
            this.gbCuttingParameters.Controls.Add(this.label8);
            this.gbCuttingParameters.Controls.Add(this.cbUnitsWidth);
            this.gbCuttingParameters.Controls.Add(this.tbWidth);
            this.gbCuttingParameters.Controls.Add(this.label3);
            this.gbCuttingParameters.Controls.Add(this.cbCutType);
            this.gbCuttingParameters.Controls.Add(this.label2);
            this.gbCuttingParameters.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCuttingParameters.Location = new System.Drawing.Point(10, 5);
            this.gbCuttingParameters.Name = "gbCuttingParameters";
            this.gbCuttingParameters.Size = new System.Drawing.Size(606, 334);
            this.gbCuttingParameters.TabIndex = 0;
            this.gbCuttingParameters.TabStop = false;
            this.gbCuttingParameters.Text = "Target Cutting Parameters";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(264, 133);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 18);
            this.label12.TabIndex = 45;
            this.label12.Text = "rpm";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(2, 133);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 18);
            this.label11.TabIndex = 44;
            this.label11.Text = "Orbit Speed";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // threeDee1
            // 
            this.threeDee1.BackColor = System.Drawing.SystemColors.Control;
            this.threeDee1.Location = new System.Drawing.Point(341, 24);
            this.threeDee1.Name = "threeDee1";
            this.threeDee1.Size = new System.Drawing.Size(264, 144);
            this.threeDee1.TabIndex = 43;
            // 
            // cbUnitsLimitDepth
            // 
            this.cbUnitsLimitDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsLimitDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsLimitDepth.FormattingEnabled = true;
            this.cbUnitsLimitDepth.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsLimitDepth.Location = new System.Drawing.Point(263, 103);
            this.cbUnitsLimitDepth.Name = "cbUnitsLimitDepth";
            this.cbUnitsLimitDepth.Size = new System.Drawing.Size(71, 24);
            this.cbUnitsLimitDepth.TabIndex = 42;
            this.cbUnitsLimitDepth.TabStop = false;
            this.cbUnitsLimitDepth.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
            // 
            // tbLimitDepth
            // 
            this.tbLimitDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLimitDepth.Location = new System.Drawing.Point(159, 104);
            this.tbLimitDepth.Name = "tbLimitDepth";
            this.tbLimitDepth.Size = new System.Drawing.Size(96, 22);
            this.tbLimitDepth.TabIndex = 4;
            this.tbLimitDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLimitDepth.Leave += new System.EventHandler(this.tbLeave);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 18);
            this.label1.TabIndex = 40;
            this.label1.Text = "Bore Diameter";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbFeedrate
            // 
            this.tbFeedrate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFeedrate.Location = new System.Drawing.Point(159, 131);
            this.tbFeedrate.Name = "tbFeedrate";
            this.tbFeedrate.Size = new System.Drawing.Size(96, 22);
            this.tbFeedrate.TabIndex = 5;
            this.tbFeedrate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFeedrate.Leave += new System.EventHandler(this.tbLeave);
            // 
            // cbUnitsDepth
            // 
            this.cbUnitsDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsDepth.FormattingEnabled = true;
            this.cbUnitsDepth.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsDepth.Location = new System.Drawing.Point(263, 76);
            this.cbUnitsDepth.Name = "cbUnitsDepth";
            this.cbUnitsDepth.Size = new System.Drawing.Size(71, 24);
            this.cbUnitsDepth.TabIndex = 34;
            this.cbUnitsDepth.TabStop = false;
            this.cbUnitsDepth.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(261, 26);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(74, 18);
            this.label20.TabIndex = 33;
            this.label20.Text = "rpm";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSpindleSpeed
            // 
            this.tbSpindleSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSpindleSpeed.Location = new System.Drawing.Point(159, 24);
            this.tbSpindleSpeed.Name = "tbSpindleSpeed";
            this.tbSpindleSpeed.Size = new System.Drawing.Size(96, 22);
            this.tbSpindleSpeed.TabIndex = 1;
            this.tbSpindleSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSpindleSpeed.Leave += new System.EventHandler(this.tbLeave);
            // 
            // tbDepth
            // 
            this.tbDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDepth.Location = new System.Drawing.Point(159, 76);
            this.tbDepth.Name = "tbDepth";
            this.tbDepth.Size = new System.Drawing.Size(96, 22);
            this.tbDepth.TabIndex = 3;
            this.tbDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDepth.Leave += new System.EventHandler(this.tbLeave);
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(13, 26);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(140, 18);
            this.label19.TabIndex = 29;
            this.label19.Text = "Spindle Speed";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDepth
            // 
            this.lbDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDepth.Location = new System.Drawing.Point(13, 77);
            this.lbDepth.Name = "lbDepth";
            this.lbDepth.Size = new System.Drawing.Size(140, 18);
            this.lbDepth.TabIndex = 30;
            this.lbDepth.Text = "Axial Feed Per Rev.";
            this.lbDepth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(529, 219);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 19);
            this.label9.TabIndex = 20;
            this.label9.Text = "deg.";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbEndAngle
            // 
            this.tbEndAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEndAngle.Location = new System.Drawing.Point(462, 218);
            this.tbEndAngle.Name = "tbEndAngle";
            this.tbEndAngle.Size = new System.Drawing.Size(62, 22);
            this.tbEndAngle.TabIndex = 10;
            this.tbEndAngle.TabStop = false;
            this.tbEndAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbEndAngle.Leave += new System.EventHandler(this.tbLeave);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(383, 220);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 19);
            this.label10.TabIndex = 18;
            this.label10.Text = "End Angle";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(529, 191);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 19);
            this.label7.TabIndex = 17;
            this.label7.Text = "deg.";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbStartAngle
            // 
            this.tbStartAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbStartAngle.Location = new System.Drawing.Point(462, 190);
            this.tbStartAngle.Name = "tbStartAngle";
            this.tbStartAngle.Size = new System.Drawing.Size(62, 22);
            this.tbStartAngle.TabIndex = 9;
            this.tbStartAngle.TabStop = false;
            this.tbStartAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbStartAngle.Leave += new System.EventHandler(this.tbLeave);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(383, 192);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(78, 19);
            this.label8.TabIndex = 15;
            this.label8.Text = "Start Angle";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbUnitsWidth
            // 
            this.cbUnitsWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsWidth.FormattingEnabled = true;
            this.cbUnitsWidth.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsWidth.Location = new System.Drawing.Point(263, 49);
            this.cbUnitsWidth.Name = "cbUnitsWidth";
            this.cbUnitsWidth.Size = new System.Drawing.Size(71, 24);
            this.cbUnitsWidth.TabIndex = 5;
            this.cbUnitsWidth.TabStop = false;
            this.cbUnitsWidth.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
            // 
            // tbWidth
            // 
            this.tbWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbWidth.Location = new System.Drawing.Point(159, 50);
            this.tbWidth.Name = "tbWidth";
            this.tbWidth.Size = new System.Drawing.Size(96, 22);
            this.tbWidth.TabIndex = 2;
            this.tbWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbWidth.Leave += new System.EventHandler(this.tbWidth_Leave);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 19);
            this.label3.TabIndex = 6;
            this.label3.Text = "Stock Removal";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCutType
            // 
            this.cbCutType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCutType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCutType.FormattingEnabled = true;
            this.cbCutType.Location = new System.Drawing.Point(159, 160);
            this.cbCutType.Name = "cbCutType";
            this.cbCutType.Size = new System.Drawing.Size(175, 24);
            this.cbCutType.TabIndex = 8;
            this.cbCutType.SelectedIndexChanged += new System.EventHandler(this.cbCutType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(51, 163);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 19);
            this.label2.TabIndex = 3;
            this.label2.Text = "Milling Mode";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbToolProperties
            // 
            this.gbToolProperties.Controls.Add(this.label17);
            this.gbToolProperties.Controls.Add(this.cbToolCutType);
            this.gbToolProperties.Controls.Add(this.bnToolAdd);
            this.gbToolProperties.Controls.Add(this.cbToolName);
            this.gbToolProperties.Controls.Add(this.label18);
            this.gbToolProperties.Controls.Add(this.tbToolFlutes);
            this.gbToolProperties.Controls.Add(this.cbToolType);
            this.gbToolProperties.Controls.Add(this.label13);
            this.gbToolProperties.Controls.Add(this.label15);
            this.gbToolProperties.Controls.Add(this.cbUnitsToolDiameter);
            this.gbToolProperties.Controls.Add(this.label14);
            this.gbToolProperties.Controls.Add(this.tbToolDiameter);
            this.gbToolProperties.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbToolProperties.Location = new System.Drawing.Point(9, 345);
            this.gbToolProperties.Name = "gbToolProperties";
            this.gbToolProperties.Size = new System.Drawing.Size(607, 172);
            this.gbToolProperties.TabIndex = 1;
            this.gbToolProperties.TabStop = false;
            this.gbToolProperties.Text = "Tool Properties";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(5, 82);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 19);
            this.label17.TabIndex = 46;
            this.label17.Text = "Type of Cut";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbToolCutType
            // 
            this.cbToolCutType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbToolCutType.Items.AddRange(new object[] {
            "(Other)",
            "Channel",
            "Contouring",
            "Finish",
            "Interrupted",
            "Pocketing",
            "Roughing",
            "Surfacing"});
            this.cbToolCutType.Location = new System.Drawing.Point(103, 80);
            this.cbToolCutType.Name = "cbToolCutType";
            this.cbToolCutType.Size = new System.Drawing.Size(175, 24);
            this.cbToolCutType.Sorted = true;
            this.cbToolCutType.TabIndex = 3;
            this.cbToolCutType.Leave += new System.EventHandler(this.tbLeave);
            // 
            // bnToolAdd
            // 
            this.bnToolAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnToolAdd.Location = new System.Drawing.Point(507, 22);
            this.bnToolAdd.Name = "bnToolAdd";
            this.bnToolAdd.Size = new System.Drawing.Size(85, 24);
            this.bnToolAdd.TabIndex = 44;
            this.bnToolAdd.TabStop = false;
            this.bnToolAdd.Text = "Add to DB";
            this.bnToolAdd.UseVisualStyleBackColor = true;
            this.bnToolAdd.Click += new System.EventHandler(this.bnToolAdd_Click);
            // 
            // cbToolName
            // 
            this.cbToolName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbToolName.FormattingEnabled = true;
            this.cbToolName.Items.AddRange(new object[] {
            "mm",
            "inches"});
            this.cbToolName.Location = new System.Drawing.Point(103, 22);
            this.cbToolName.Name = "cbToolName";
            this.cbToolName.Size = new System.Drawing.Size(398, 24);
            this.cbToolName.TabIndex = 1;
            this.cbToolName.SelectionChangeCommitted += new System.EventHandler(this.cbToolName_SelectionChangeCommitted);
            this.cbToolName.Leave += new System.EventHandler(this.cbToolName_Leave);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(16, 25);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(85, 19);
            this.label18.TabIndex = 42;
            this.label18.Text = "Tool Name";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbToolFlutes
            // 
            this.tbToolFlutes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolFlutes.Location = new System.Drawing.Point(103, 109);
            this.tbToolFlutes.Name = "tbToolFlutes";
            this.tbToolFlutes.Size = new System.Drawing.Size(96, 22);
            this.tbToolFlutes.TabIndex = 4;
            this.tbToolFlutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbToolFlutes.Leave += new System.EventHandler(this.tbLeave);
            // 
            // cbToolType
            // 
            this.cbToolType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbToolType.FormattingEnabled = true;
            this.cbToolType.Items.AddRange(new object[] {
            "(Other)",
            "Finisher",
            "Rougher",
            "Variable Helix",
            "Varialbe Pitch",
            "Indexable",
            "Steep Helix",
            "Bull Nose",
            "Ball Nose"});
            this.cbToolType.Location = new System.Drawing.Point(103, 51);
            this.cbToolType.Name = "cbToolType";
            this.cbToolType.Size = new System.Drawing.Size(175, 24);
            this.cbToolType.TabIndex = 2;
            this.cbToolType.Leave += new System.EventHandler(this.tbLeave);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(6, 111);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(96, 19);
            this.label13.TabIndex = 34;
            this.label13.Text = "Cutting Edges";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(6, 54);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 19);
            this.label15.TabIndex = 29;
            this.label15.Text = "Type of Cutter";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbUnitsToolDiameter
            // 
            this.cbUnitsToolDiameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsToolDiameter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsToolDiameter.FormattingEnabled = true;
            this.cbUnitsToolDiameter.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsToolDiameter.Location = new System.Drawing.Point(521, 53);
            this.cbUnitsToolDiameter.Name = "cbUnitsToolDiameter";
            this.cbUnitsToolDiameter.Size = new System.Drawing.Size(71, 24);
            this.cbUnitsToolDiameter.TabIndex = 33;
            this.cbUnitsToolDiameter.TabStop = false;
            this.cbUnitsToolDiameter.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(320, 56);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(96, 19);
            this.label14.TabIndex = 31;
            this.label14.Text = "Diameter";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbToolDiameter
            // 
            this.tbToolDiameter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolDiameter.Location = new System.Drawing.Point(417, 54);
            this.tbToolDiameter.Name = "tbToolDiameter";
            this.tbToolDiameter.Size = new System.Drawing.Size(96, 22);
            this.tbToolDiameter.TabIndex = 5;
            this.tbToolDiameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbToolDiameter.Leave += new System.EventHandler(this.tbLeave);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(260, 194);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 19);
            this.label6.TabIndex = 47;
            this.label6.Text = "deg.";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDirection
            // 
            this.tbDirection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDirection.Location = new System.Drawing.Point(159, 192);
            this.tbDirection.Name = "tbDirection";
            this.tbDirection.Size = new System.Drawing.Size(96, 22);
            this.tbDirection.TabIndex = 48;
            this.tbDirection.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(49, 194);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 19);
            this.label5.TabIndex = 46;
            this.label5.Text = "Milling Direction";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DlgHelCutData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gbToolProperties);
            this.Controls.Add(this.gbCuttingParameters);
            this.Name = "DlgHelCutData";
            this.Size = new System.Drawing.Size(625, 525);
            this.Load += new System.EventHandler(this.DlgHelCutData_Load);
            this.gbCuttingParameters.ResumeLayout(false);
            this.gbCuttingParameters.PerformLayout();
            this.gbToolProperties.ResumeLayout(false);
            this.gbToolProperties.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbCuttingParameters;
        private System.Windows.Forms.ComboBox cbUnitsWidth;
        private System.Windows.Forms.TextBox tbWidth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbCutType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbEndAngle;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbStartAngle;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox gbToolProperties;
        private System.Windows.Forms.TextBox tbToolFlutes;
        private System.Windows.Forms.ComboBox cbToolType;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbUnitsToolDiameter;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbToolDiameter;
        private System.Windows.Forms.Button bnToolAdd;
        private System.Windows.Forms.ComboBox cbToolName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbSpindleSpeed;
        private System.Windows.Forms.TextBox tbDepth;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lbDepth;
        private System.Windows.Forms.ComboBox cbUnitsDepth;
        private System.Windows.Forms.TextBox tbFeedrate;
        private System.Windows.Forms.ComboBox cbUnitsLimitDepth;
        private System.Windows.Forms.TextBox tbLimitDepth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbToolCutType;
        private System.Windows.Forms.Label label17;
        //3D Visual display variables
        public float ToolRotAngle;
        private ThreeDee threeDee1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbDirection;
        private System.Windows.Forms.Label label5;

    }
}
