namespace IxmeLia {
    using System;
    using System.Windows.Forms;

    public partial class IxmeLiaToolPanel : UserControl {

        /// <summary>
        /// Builds the scrollable entry layout; all edits route through tbGeneric_Leave, so new
        /// fields need the same wiring.
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbMaxSpeedUnits = new System.Windows.Forms.ComboBox();
            this.ckRougher = new System.Windows.Forms.CheckBox();
            this.cbFTMS = new System.Windows.Forms.ComboBox();
            this.ckVariableEdge = new System.Windows.Forms.CheckBox();
            this.cbBarcode = new System.Windows.Forms.ComboBox();
            this.cbMake = new System.Windows.Forms.ComboBox();
            this.cbToolMaterial = new System.Windows.Forms.ComboBox();
            this.cbToolStyleCode = new System.Windows.Forms.ComboBox();
            this.tbQuantity = new System.Windows.Forms.TextBox();
            this.lbQuantity = new System.Windows.Forms.Label();
            this.ckComplete = new System.Windows.Forms.CheckBox();
            this.tbBodyTaperAngle5 = new System.Windows.Forms.TextBox();
            this.lbBodyTaperAngle5 = new System.Windows.Forms.Label();
            this.tbBodyTaperAngle4 = new System.Windows.Forms.TextBox();
            this.lbBodyTaperAngle4 = new System.Windows.Forms.Label();
            this.tbBodyTaperAngle3 = new System.Windows.Forms.TextBox();
            this.lbBodyTaperAngle3 = new System.Windows.Forms.Label();
            this.tbBodyTaperAngle2 = new System.Windows.Forms.TextBox();
            this.lbBodyTaperAngle2 = new System.Windows.Forms.Label();
            this.tbUUID = new System.Windows.Forms.TextBox();
            this.lbUUID = new System.Windows.Forms.Label();
            this.tbCAD = new System.Windows.Forms.TextBox();
            this.lbCAD = new System.Windows.Forms.Label();
            this.bnPhoto2Browse = new System.Windows.Forms.Button();
            this.bnPhoto1Browse = new System.Windows.Forms.Button();
            this.tbPhoto2 = new System.Windows.Forms.TextBox();
            this.lbPhoto2 = new System.Windows.Forms.Label();
            this.tbPhoto1 = new System.Windows.Forms.TextBox();
            this.lbPhoto1 = new System.Windows.Forms.Label();
            this.lbImbalance = new System.Windows.Forms.Label();
            this.cbImbalanceUnits = new System.Windows.Forms.ComboBox();
            this.lbImbalance2 = new System.Windows.Forms.Label();
            this.lbImbalance3 = new System.Windows.Forms.Label();
            this.tbImbAngle = new System.Windows.Forms.TextBox();
            this.tbEccAngle = new System.Windows.Forms.TextBox();
            this.lbEccentricity3 = new System.Windows.Forms.Label();
            this.lbEccentricity2 = new System.Windows.Forms.Label();
            this.cbEccentricityUnits = new System.Windows.Forms.ComboBox();
            this.tbEccentricity = new System.Windows.Forms.TextBox();
            this.lbEccentricity = new System.Windows.Forms.Label();
            this.tbImbalance = new System.Windows.Forms.TextBox();
            this.tbLength5 = new System.Windows.Forms.TextBox();
            this.tbLength4 = new System.Windows.Forms.TextBox();
            this.tbLength3 = new System.Windows.Forms.TextBox();
            this.tbLength2 = new System.Windows.Forms.TextBox();
            this.tbDiameter5 = new System.Windows.Forms.TextBox();
            this.cbDiameterUnits5 = new System.Windows.Forms.ComboBox();
            this.lbBody5 = new System.Windows.Forms.Label();
            this.tbDiameter4 = new System.Windows.Forms.TextBox();
            this.cbDiameterUnits4 = new System.Windows.Forms.ComboBox();
            this.lbBody4 = new System.Windows.Forms.Label();
            this.tbDiameter3 = new System.Windows.Forms.TextBox();
            this.cbDiameterUnits3 = new System.Windows.Forms.ComboBox();
            this.lbBody3 = new System.Windows.Forms.Label();
            this.tbDiameter2 = new System.Windows.Forms.TextBox();
            this.cbDiameterUnits2 = new System.Windows.Forms.ComboBox();
            this.lbBody2 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.tbInnerL5 = new System.Windows.Forms.TextBox();
            this.tbInnerL4 = new System.Windows.Forms.TextBox();
            this.tbInnerL3 = new System.Windows.Forms.TextBox();
            this.tbInnerL2 = new System.Windows.Forms.TextBox();
            this.tbInnerL = new System.Windows.Forms.TextBox();
            this.tbInnerD5 = new System.Windows.Forms.TextBox();
            this.cbInnerUnits5 = new System.Windows.Forms.ComboBox();
            this.lbInner5 = new System.Windows.Forms.Label();
            this.tbInnerD4 = new System.Windows.Forms.TextBox();
            this.cbInnerUnits4 = new System.Windows.Forms.ComboBox();
            this.lbInner4 = new System.Windows.Forms.Label();
            this.tbInnerD3 = new System.Windows.Forms.TextBox();
            this.cbInnerUnits3 = new System.Windows.Forms.ComboBox();
            this.lbInner3 = new System.Windows.Forms.Label();
            this.tbInnerD2 = new System.Windows.Forms.TextBox();
            this.cbInnerUnits2 = new System.Windows.Forms.ComboBox();
            this.lbInner2 = new System.Windows.Forms.Label();
            this.tbInnerD = new System.Windows.Forms.TextBox();
            this.cbInnerUnits1 = new System.Windows.Forms.ComboBox();
            this.lbInner = new System.Windows.Forms.Label();
            this.tbBodyTaperAngle = new System.Windows.Forms.TextBox();
            this.lbBodyTaperAngle = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.tbWeight = new System.Windows.Forms.TextBox();
            this.cbWeightUnits = new System.Windows.Forms.ComboBox();
            this.lbWeight = new System.Windows.Forms.Label();
            this.lbRakeAngle = new System.Windows.Forms.Label();
            this.tbRakeAngle = new System.Windows.Forms.TextBox();
            this.lbRakeAngleUnits = new System.Windows.Forms.Label();
            this.tbLength1 = new System.Windows.Forms.TextBox();
            this.tbDiameter1 = new System.Windows.Forms.TextBox();
            this.cbDiameterUnits1 = new System.Windows.Forms.ComboBox();
            this.lbBody = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.tbPlungeDepthMax = new System.Windows.Forms.TextBox();
            this.cbPlungeDepthMaxUnits = new System.Windows.Forms.ComboBox();
            this.lbPlungeDepthMax = new System.Windows.Forms.Label();
            this.tbRampingAngleMax = new System.Windows.Forms.TextBox();
            this.lbRampingAngleMax = new System.Windows.Forms.Label();
            this.tbMaxSpeed = new System.Windows.Forms.TextBox();
            this.lbMaxSpeed = new System.Windows.Forms.Label();
            this.tbBackAngle = new System.Windows.Forms.TextBox();
            this.tbNoseRadius = new System.Windows.Forms.TextBox();
            this.cbNoseUnits = new System.Windows.Forms.ComboBox();
            this.lbNoseRadius = new System.Windows.Forms.Label();
            this.lbSideAngle = new System.Windows.Forms.Label();
            this.lbLeadAngle2 = new System.Windows.Forms.Label();
            this.tbSideAngle = new System.Windows.Forms.TextBox();
            this.tbLeadAngle = new System.Windows.Forms.TextBox();
            this.lbBackAngle2 = new System.Windows.Forms.Label();
            this.lbSideAngle2 = new System.Windows.Forms.Label();
            this.lbReliefAngle2 = new System.Windows.Forms.Label();
            this.tbReliefAngle = new System.Windows.Forms.TextBox();
            this.lbReliefAngle = new System.Windows.Forms.Label();
            this.lbLeadAngle = new System.Windows.Forms.Label();
            this.lbBackAngle = new System.Windows.Forms.Label();
            this.tbClampingLength = new System.Windows.Forms.TextBox();
            this.cbClampingLengthUnits = new System.Windows.Forms.ComboBox();
            this.lbClampingLength = new System.Windows.Forms.Label();
            this.lbHeadLength = new System.Windows.Forms.Label();
            this.tbHeadLength = new System.Windows.Forms.TextBox();
            this.cbHeadLengthUnits = new System.Windows.Forms.ComboBox();
            this.lbNeckDiameter = new System.Windows.Forms.Label();
            this.tbNeckDiameter = new System.Windows.Forms.TextBox();
            this.cbNeckDiameterUnits = new System.Windows.Forms.ComboBox();
            this.bnToolFluteNext = new System.Windows.Forms.Button();
            this.lbFlute = new System.Windows.Forms.Label();
            this.lbFlute5 = new System.Windows.Forms.Label();
            this.lbFlute4 = new System.Windows.Forms.Label();
            this.lbFlute3 = new System.Windows.Forms.Label();
            this.lbFlute2 = new System.Windows.Forms.Label();
            this.lbFlute1 = new System.Windows.Forms.Label();
            this.cbToolRunoutUnits = new System.Windows.Forms.ComboBox();
            this.tbToolRunout5 = new System.Windows.Forms.TextBox();
            this.tbToolRunout4 = new System.Windows.Forms.TextBox();
            this.tbToolRunout3 = new System.Windows.Forms.TextBox();
            this.tbToolRunout2 = new System.Windows.Forms.TextBox();
            this.tbToolRunout1 = new System.Windows.Forms.TextBox();
            this.lbRunout = new System.Windows.Forms.Label();
            this.tbToolAngle5 = new System.Windows.Forms.TextBox();
            this.tbToolAngle4 = new System.Windows.Forms.TextBox();
            this.tbToolAngle3 = new System.Windows.Forms.TextBox();
            this.tbToolAngle2 = new System.Windows.Forms.TextBox();
            this.tbToolAngle1 = new System.Windows.Forms.TextBox();
            this.lbAngle = new System.Windows.Forms.Label();
            this.lbHelixAngle2 = new System.Windows.Forms.Label();
            this.tbHelixAngle = new System.Windows.Forms.TextBox();
            this.lbHelixAngle = new System.Windows.Forms.Label();
            this.bnToolFlutePrev = new System.Windows.Forms.Button();
            this.tbCuttingDiameterMax = new System.Windows.Forms.TextBox();
            this.cbCuttingDiameterMax = new System.Windows.Forms.ComboBox();
            this.lbCuttingDiameterMax = new System.Windows.Forms.Label();
            this.tbCuttingDiameterMin = new System.Windows.Forms.TextBox();
            this.cbCuttingDiameterMin = new System.Windows.Forms.ComboBox();
            this.lbCuttingDiameterMin = new System.Windows.Forms.Label();
            this.ckTapered = new System.Windows.Forms.CheckBox();
            this.lbShankLength = new System.Windows.Forms.Label();
            this.tbShankLength = new System.Windows.Forms.TextBox();
            this.cbShankLengthUnits = new System.Windows.Forms.ComboBox();
            this.lbLengthBelowShank = new System.Windows.Forms.Label();
            this.tbLengthBelowShank = new System.Windows.Forms.TextBox();
            this.cbLengthBelowShankUnits = new System.Windows.Forms.ComboBox();
            this.tbShank = new System.Windows.Forms.TextBox();
            this.cbShankDiameterUnits = new System.Windows.Forms.ComboBox();
            this.lbShankDiameter = new System.Windows.Forms.Label();
            this.lbLengthOverall = new System.Windows.Forms.Label();
            this.tbLengthOverall = new System.Windows.Forms.TextBox();
            this.cbLengthOverallUnits = new System.Windows.Forms.ComboBox();
            this.tbDiameter = new System.Windows.Forms.TextBox();
            this.cbDiameterUnits = new System.Windows.Forms.ComboBox();
            this.tbLength = new System.Windows.Forms.TextBox();
            this.cbLengthUnits = new System.Windows.Forms.ComboBox();
            this.lbCuttingDiameter = new System.Windows.Forms.Label();
            this.lbCuttingLength = new System.Windows.Forms.Label();
            this.lbFlutes = new System.Windows.Forms.Label();
            this.tbFlutes = new System.Windows.Forms.TextBox();
            this.ckIndexable = new System.Windows.Forms.CheckBox();
            this.ckDamping = new System.Windows.Forms.CheckBox();
            this.lbToolStyleCode = new System.Windows.Forms.Label();
            this.ckChamfer = new System.Windows.Forms.CheckBox();
            this.ckBallNose = new System.Windows.Forms.CheckBox();
            this.ckVariablePitch = new System.Windows.Forms.CheckBox();
            this.ckVariableHelix = new System.Windows.Forms.CheckBox();
            this.tbConnectDia = new System.Windows.Forms.TextBox();
            this.cbConnectDiaUnits = new System.Windows.Forms.ComboBox();
            this.lbFormType = new System.Windows.Forms.Label();
            this.lbConnectDia = new System.Windows.Forms.Label();
            this.lbCCMS = new System.Windows.Forms.Label();
            this.tbStickout = new System.Windows.Forms.TextBox();
            this.cbStickoutUnits = new System.Windows.Forms.ComboBox();
            this.lbStickout = new System.Windows.Forms.Label();
            this.cbCCMS = new System.Windows.Forms.ComboBox();
            this.ckIntegralShank = new System.Windows.Forms.CheckBox();
            this.tbManInserts = new System.Windows.Forms.TextBox();
            this.lbManInserts = new System.Windows.Forms.Label();
            this.lbToolMaterial = new System.Windows.Forms.Label();
            this.tbSeries = new System.Windows.Forms.TextBox();
            this.lbToolSeries = new System.Windows.Forms.Label();
            this.tbCustName = new System.Windows.Forms.TextBox();
            this.lbCustName = new System.Windows.Forms.Label();
            this.lbMake = new System.Windows.Forms.Label();
            this.lbBarcode = new System.Windows.Forms.Label();
            this.cbCutterNo = new System.Windows.Forms.ComboBox();
            this.lbCutterNo = new System.Windows.Forms.Label();
            this.cbInsertGrade = new System.Windows.Forms.ComboBox();
            this.lbInsertGrade = new System.Windows.Forms.Label();
            this.cbToolType = new System.Windows.Forms.ComboBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.lbToolType = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cbMaxSpeedUnits);
            this.panel1.Controls.Add(this.ckRougher);
            this.panel1.Controls.Add(this.cbFTMS);
            this.panel1.Controls.Add(this.ckVariableEdge);
            this.panel1.Controls.Add(this.cbBarcode);
            this.panel1.Controls.Add(this.cbMake);
            this.panel1.Controls.Add(this.cbToolMaterial);
            this.panel1.Controls.Add(this.cbToolStyleCode);
            this.panel1.Controls.Add(this.tbQuantity);
            this.panel1.Controls.Add(this.lbQuantity);
            this.panel1.Controls.Add(this.ckComplete);
            this.panel1.Controls.Add(this.tbBodyTaperAngle5);
            this.panel1.Controls.Add(this.lbBodyTaperAngle5);
            this.panel1.Controls.Add(this.tbBodyTaperAngle4);
            this.panel1.Controls.Add(this.lbBodyTaperAngle4);
            this.panel1.Controls.Add(this.tbBodyTaperAngle3);
            this.panel1.Controls.Add(this.lbBodyTaperAngle3);
            this.panel1.Controls.Add(this.tbBodyTaperAngle2);
            this.panel1.Controls.Add(this.lbBodyTaperAngle2);
            this.panel1.Controls.Add(this.tbUUID);
            this.panel1.Controls.Add(this.lbUUID);
            this.panel1.Controls.Add(this.tbCAD);
            this.panel1.Controls.Add(this.lbCAD);
            this.panel1.Controls.Add(this.bnPhoto2Browse);
            this.panel1.Controls.Add(this.bnPhoto1Browse);
            this.panel1.Controls.Add(this.tbPhoto2);
            this.panel1.Controls.Add(this.lbPhoto2);
            this.panel1.Controls.Add(this.tbPhoto1);
            this.panel1.Controls.Add(this.lbPhoto1);
            this.panel1.Controls.Add(this.lbImbalance);
            this.panel1.Controls.Add(this.cbImbalanceUnits);
            this.panel1.Controls.Add(this.lbImbalance2);
            this.panel1.Controls.Add(this.lbImbalance3);
            this.panel1.Controls.Add(this.tbImbAngle);
            this.panel1.Controls.Add(this.tbEccAngle);
            this.panel1.Controls.Add(this.lbEccentricity3);
            this.panel1.Controls.Add(this.lbEccentricity2);
            this.panel1.Controls.Add(this.cbEccentricityUnits);
            this.panel1.Controls.Add(this.tbEccentricity);
            this.panel1.Controls.Add(this.lbEccentricity);
            this.panel1.Controls.Add(this.tbImbalance);
            this.panel1.Controls.Add(this.tbLength5);
            this.panel1.Controls.Add(this.tbLength4);
            this.panel1.Controls.Add(this.tbLength3);
            this.panel1.Controls.Add(this.tbLength2);
            this.panel1.Controls.Add(this.tbDiameter5);
            this.panel1.Controls.Add(this.cbDiameterUnits5);
            this.panel1.Controls.Add(this.lbBody5);
            this.panel1.Controls.Add(this.tbDiameter4);
            this.panel1.Controls.Add(this.cbDiameterUnits4);
            this.panel1.Controls.Add(this.lbBody4);
            this.panel1.Controls.Add(this.tbDiameter3);
            this.panel1.Controls.Add(this.cbDiameterUnits3);
            this.panel1.Controls.Add(this.lbBody3);
            this.panel1.Controls.Add(this.tbDiameter2);
            this.panel1.Controls.Add(this.cbDiameterUnits2);
            this.panel1.Controls.Add(this.lbBody2);
            this.panel1.Controls.Add(this.label39);
            this.panel1.Controls.Add(this.label40);
            this.panel1.Controls.Add(this.label41);
            this.panel1.Controls.Add(this.label42);
            this.panel1.Controls.Add(this.tbInnerL5);
            this.panel1.Controls.Add(this.tbInnerL4);
            this.panel1.Controls.Add(this.tbInnerL3);
            this.panel1.Controls.Add(this.tbInnerL2);
            this.panel1.Controls.Add(this.tbInnerL);
            this.panel1.Controls.Add(this.tbInnerD5);
            this.panel1.Controls.Add(this.cbInnerUnits5);
            this.panel1.Controls.Add(this.lbInner5);
            this.panel1.Controls.Add(this.tbInnerD4);
            this.panel1.Controls.Add(this.cbInnerUnits4);
            this.panel1.Controls.Add(this.lbInner4);
            this.panel1.Controls.Add(this.tbInnerD3);
            this.panel1.Controls.Add(this.cbInnerUnits3);
            this.panel1.Controls.Add(this.lbInner3);
            this.panel1.Controls.Add(this.tbInnerD2);
            this.panel1.Controls.Add(this.cbInnerUnits2);
            this.panel1.Controls.Add(this.lbInner2);
            this.panel1.Controls.Add(this.tbInnerD);
            this.panel1.Controls.Add(this.cbInnerUnits1);
            this.panel1.Controls.Add(this.lbInner);
            this.panel1.Controls.Add(this.tbBodyTaperAngle);
            this.panel1.Controls.Add(this.lbBodyTaperAngle);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Controls.Add(this.label38);
            this.panel1.Controls.Add(this.tbWeight);
            this.panel1.Controls.Add(this.cbWeightUnits);
            this.panel1.Controls.Add(this.lbWeight);
            this.panel1.Controls.Add(this.lbRakeAngle);
            this.panel1.Controls.Add(this.tbRakeAngle);
            this.panel1.Controls.Add(this.lbRakeAngleUnits);
            this.panel1.Controls.Add(this.tbLength1);
            this.panel1.Controls.Add(this.tbDiameter1);
            this.panel1.Controls.Add(this.cbDiameterUnits1);
            this.panel1.Controls.Add(this.lbBody);
            this.panel1.Controls.Add(this.label43);
            this.panel1.Controls.Add(this.tbPlungeDepthMax);
            this.panel1.Controls.Add(this.cbPlungeDepthMaxUnits);
            this.panel1.Controls.Add(this.lbPlungeDepthMax);
            this.panel1.Controls.Add(this.tbRampingAngleMax);
            this.panel1.Controls.Add(this.lbRampingAngleMax);
            this.panel1.Controls.Add(this.tbMaxSpeed);
            this.panel1.Controls.Add(this.lbMaxSpeed);
            this.panel1.Controls.Add(this.tbBackAngle);
            this.panel1.Controls.Add(this.tbNoseRadius);
            this.panel1.Controls.Add(this.cbNoseUnits);
            this.panel1.Controls.Add(this.lbNoseRadius);
            this.panel1.Controls.Add(this.lbSideAngle);
            this.panel1.Controls.Add(this.lbLeadAngle2);
            this.panel1.Controls.Add(this.tbSideAngle);
            this.panel1.Controls.Add(this.tbLeadAngle);
            this.panel1.Controls.Add(this.lbBackAngle2);
            this.panel1.Controls.Add(this.lbSideAngle2);
            this.panel1.Controls.Add(this.lbReliefAngle2);
            this.panel1.Controls.Add(this.tbReliefAngle);
            this.panel1.Controls.Add(this.lbReliefAngle);
            this.panel1.Controls.Add(this.lbLeadAngle);
            this.panel1.Controls.Add(this.lbBackAngle);
            this.panel1.Controls.Add(this.tbClampingLength);
            this.panel1.Controls.Add(this.cbClampingLengthUnits);
            this.panel1.Controls.Add(this.lbClampingLength);
            this.panel1.Controls.Add(this.lbHeadLength);
            this.panel1.Controls.Add(this.tbHeadLength);
            this.panel1.Controls.Add(this.cbHeadLengthUnits);
            this.panel1.Controls.Add(this.lbNeckDiameter);
            this.panel1.Controls.Add(this.tbNeckDiameter);
            this.panel1.Controls.Add(this.cbNeckDiameterUnits);
            this.panel1.Controls.Add(this.bnToolFluteNext);
            this.panel1.Controls.Add(this.lbFlute);
            this.panel1.Controls.Add(this.lbFlute5);
            this.panel1.Controls.Add(this.lbFlute4);
            this.panel1.Controls.Add(this.lbFlute3);
            this.panel1.Controls.Add(this.lbFlute2);
            this.panel1.Controls.Add(this.lbFlute1);
            this.panel1.Controls.Add(this.cbToolRunoutUnits);
            this.panel1.Controls.Add(this.tbToolRunout5);
            this.panel1.Controls.Add(this.tbToolRunout4);
            this.panel1.Controls.Add(this.tbToolRunout3);
            this.panel1.Controls.Add(this.tbToolRunout2);
            this.panel1.Controls.Add(this.tbToolRunout1);
            this.panel1.Controls.Add(this.lbRunout);
            this.panel1.Controls.Add(this.tbToolAngle5);
            this.panel1.Controls.Add(this.tbToolAngle4);
            this.panel1.Controls.Add(this.tbToolAngle3);
            this.panel1.Controls.Add(this.tbToolAngle2);
            this.panel1.Controls.Add(this.tbToolAngle1);
            this.panel1.Controls.Add(this.lbAngle);
            this.panel1.Controls.Add(this.lbHelixAngle2);
            this.panel1.Controls.Add(this.tbHelixAngle);
            this.panel1.Controls.Add(this.lbHelixAngle);
            this.panel1.Controls.Add(this.bnToolFlutePrev);
            this.panel1.Controls.Add(this.tbCuttingDiameterMax);
            this.panel1.Controls.Add(this.cbCuttingDiameterMax);
            this.panel1.Controls.Add(this.lbCuttingDiameterMax);
            this.panel1.Controls.Add(this.tbCuttingDiameterMin);
            this.panel1.Controls.Add(this.cbCuttingDiameterMin);
            this.panel1.Controls.Add(this.lbCuttingDiameterMin);
            this.panel1.Controls.Add(this.ckTapered);
            this.panel1.Controls.Add(this.lbShankLength);
            this.panel1.Controls.Add(this.tbShankLength);
            this.panel1.Controls.Add(this.cbShankLengthUnits);
            this.panel1.Controls.Add(this.lbLengthBelowShank);
            this.panel1.Controls.Add(this.tbLengthBelowShank);
            this.panel1.Controls.Add(this.cbLengthBelowShankUnits);
            this.panel1.Controls.Add(this.tbShank);
            this.panel1.Controls.Add(this.cbShankDiameterUnits);
            this.panel1.Controls.Add(this.lbShankDiameter);
            this.panel1.Controls.Add(this.lbLengthOverall);
            this.panel1.Controls.Add(this.tbLengthOverall);
            this.panel1.Controls.Add(this.cbLengthOverallUnits);
            this.panel1.Controls.Add(this.tbDiameter);
            this.panel1.Controls.Add(this.cbDiameterUnits);
            this.panel1.Controls.Add(this.tbLength);
            this.panel1.Controls.Add(this.cbLengthUnits);
            this.panel1.Controls.Add(this.lbCuttingDiameter);
            this.panel1.Controls.Add(this.lbCuttingLength);
            this.panel1.Controls.Add(this.lbFlutes);
            this.panel1.Controls.Add(this.tbFlutes);
            this.panel1.Controls.Add(this.ckIndexable);
            this.panel1.Controls.Add(this.ckDamping);
            this.panel1.Controls.Add(this.lbToolStyleCode);
            this.panel1.Controls.Add(this.ckChamfer);
            this.panel1.Controls.Add(this.ckBallNose);
            this.panel1.Controls.Add(this.ckVariablePitch);
            this.panel1.Controls.Add(this.ckVariableHelix);
            this.panel1.Controls.Add(this.tbConnectDia);
            this.panel1.Controls.Add(this.cbConnectDiaUnits);
            this.panel1.Controls.Add(this.lbFormType);
            this.panel1.Controls.Add(this.lbConnectDia);
            this.panel1.Controls.Add(this.lbCCMS);
            this.panel1.Controls.Add(this.tbStickout);
            this.panel1.Controls.Add(this.cbStickoutUnits);
            this.panel1.Controls.Add(this.lbStickout);
            this.panel1.Controls.Add(this.cbCCMS);
            this.panel1.Controls.Add(this.ckIntegralShank);
            this.panel1.Controls.Add(this.tbManInserts);
            this.panel1.Controls.Add(this.lbManInserts);
            this.panel1.Controls.Add(this.lbToolMaterial);
            this.panel1.Controls.Add(this.tbSeries);
            this.panel1.Controls.Add(this.lbToolSeries);
            this.panel1.Controls.Add(this.tbCustName);
            this.panel1.Controls.Add(this.lbCustName);
            this.panel1.Controls.Add(this.lbMake);
            this.panel1.Controls.Add(this.lbBarcode);
            this.panel1.Controls.Add(this.cbCutterNo);
            this.panel1.Controls.Add(this.lbCutterNo);
            this.panel1.Controls.Add(this.cbInsertGrade);
            this.panel1.Controls.Add(this.lbInsertGrade);
            this.panel1.Controls.Add(this.cbToolType);
            this.panel1.Controls.Add(this.tbName);
            this.panel1.Controls.Add(this.lbName);
            this.panel1.Controls.Add(this.lbToolType);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Location = new System.Drawing.Point(-1, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(667, 784);
            this.panel1.TabIndex = 0;
            // 
            // cbMaxSpeedUnits
            // 
            this.cbMaxSpeedUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaxSpeedUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMaxSpeedUnits.Items.AddRange(new object[] {
            "rpm",
            "SFM",
            "SMM"});
            this.cbMaxSpeedUnits.Location = new System.Drawing.Point(362, 1689);
            this.cbMaxSpeedUnits.Name = "cbMaxSpeedUnits";
            this.cbMaxSpeedUnits.Size = new System.Drawing.Size(112, 24);
            this.cbMaxSpeedUnits.TabIndex = 932;
            this.cbMaxSpeedUnits.TabStop = false;
            this.cbMaxSpeedUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // ckRougher
            // 
            this.ckRougher.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckRougher.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckRougher.Location = new System.Drawing.Point(67, 632);
            this.ckRougher.Name = "ckRougher";
            this.ckRougher.Size = new System.Drawing.Size(97, 20);
            this.ckRougher.TabIndex = 235;
            this.ckRougher.Text = "Rougher";
            this.ckRougher.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckRougher.UseVisualStyleBackColor = true;
            this.ckRougher.Click += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbFTMS
            // 
            this.cbFTMS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFTMS.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbFTMS.Items.AddRange(new object[] {
            "(I don\'t know)",
            "Male",
            "Female",
            "Unibody"});
            this.cbFTMS.Location = new System.Drawing.Point(244, 385);
            this.cbFTMS.Name = "cbFTMS";
            this.cbFTMS.Size = new System.Drawing.Size(224, 24);
            this.cbFTMS.TabIndex = 141;
            this.cbFTMS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.cbFTMS.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // ckVariableEdge
            // 
            this.ckVariableEdge.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckVariableEdge.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckVariableEdge.Location = new System.Drawing.Point(335, 658);
            this.ckVariableEdge.Name = "ckVariableEdge";
            this.ckVariableEdge.Size = new System.Drawing.Size(114, 20);
            this.ckVariableEdge.TabIndex = 242;
            this.ckVariableEdge.Text = "Variable Edge";
            this.ckVariableEdge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckVariableEdge.UseVisualStyleBackColor = true;
            this.ckVariableEdge.Click += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbBarcode
            // 
            this.cbBarcode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBarcode.Items.AddRange(new object[] {
            "(I don\'t know)"});
            this.cbBarcode.Location = new System.Drawing.Point(244, 189);
            this.cbBarcode.Name = "cbBarcode";
            this.cbBarcode.Size = new System.Drawing.Size(224, 24);
            this.cbBarcode.TabIndex = 106;
            this.cbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.cbBarcode.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbMake
            // 
            this.cbMake.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMake.Items.AddRange(new object[] {
            "(I don\'t know)",
            "Accupro",
            "Artifact",
            "Cleveland",
            "DataFlute",
            "Fullerton",
            "Garr Tool",
            "Harvey Tool",
            "Helical",
            "Horn USA",
            "Ingersoll",
            "Iscar",
            "Kennametal",
            "MA Ford",
            "Mitsubishi",
            "Morse Cutting Tools",
            "Niagara Cutter",
            "Onsrud",
            "OSG",
            "Putnam Tool",
            "Robb Jack",
            "Sandvik",
            "Seco",
            "SGS",
            "SwiftCarb",
            "Valenite",
            "Weldon",
            "Widia Hanita",
            "Widia Metal Removal"});
            this.cbMake.Location = new System.Drawing.Point(244, 44);
            this.cbMake.Name = "cbMake";
            this.cbMake.Size = new System.Drawing.Size(224, 24);
            this.cbMake.TabIndex = 26;
            this.cbMake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.cbMake.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbToolMaterial
            // 
            this.cbToolMaterial.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbToolMaterial.Items.AddRange(new object[] {
            "Aluminum",
            "Carbide",
            "Ceramic",
            "HSS",
            "M42 (8.0% Cobalt)",
            "Premium Particle Metal (8.5% Cobalt)",
            "Steel"});
            this.cbToolMaterial.Location = new System.Drawing.Point(244, 245);
            this.cbToolMaterial.Name = "cbToolMaterial";
            this.cbToolMaterial.Size = new System.Drawing.Size(224, 24);
            this.cbToolMaterial.Sorted = true;
            this.cbToolMaterial.TabIndex = 116;
            this.cbToolMaterial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.cbToolMaterial.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbToolStyleCode
            // 
            this.cbToolStyleCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToolStyleCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbToolStyleCode.Items.AddRange(new object[] {
            "(Other)",
            "Cylindrical Shank (ZYL)",
            "Weldon Flats (ZYL)",
            "Keyed and Bolted (FDA)",
            "Unibody",
            "Capto/CamFix (CCS)",
            "ClickIn",
            "ClickFit (ICF)",
            "Graflex (GMS)",
            "KM-UTS System (KMT)",
            "Komet (ABS)",
            "Screw Connection",
            "Screw Connection Coromant (SAC)",
            "Screw Connection Iscar MultiMaster (SAI)",
            "Screw Connection Iscar FlexFit (SAI)",
            "Screw Connection Kennametal (DLK)",
            "Screw Connection SECO Combimaster",
            "Screw Connection SECO Minimaster (SMM)",
            "Varilock System (VLS)"});
            this.cbToolStyleCode.Location = new System.Drawing.Point(244, 301);
            this.cbToolStyleCode.Name = "cbToolStyleCode";
            this.cbToolStyleCode.Size = new System.Drawing.Size(224, 24);
            this.cbToolStyleCode.TabIndex = 126;
            this.cbToolStyleCode.SelectionChangeCommitted += new System.EventHandler(this.cbUpdateLists_Leave);
            this.cbToolStyleCode.Leave += new System.EventHandler(this.cbUpdateLists_Leave);
            // 
            // tbQuantity
            // 
            this.tbQuantity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbQuantity.Location = new System.Drawing.Point(245, 1974);
            this.tbQuantity.Name = "tbQuantity";
            this.tbQuantity.Size = new System.Drawing.Size(104, 22);
            this.tbQuantity.TabIndex = 981;
            this.tbQuantity.Text = "tbQuantity";
            this.tbQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbQuantity.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbQuantity
            // 
            this.lbQuantity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbQuantity.Location = new System.Drawing.Point(52, 1974);
            this.lbQuantity.Name = "lbQuantity";
            this.lbQuantity.Size = new System.Drawing.Size(185, 24);
            this.lbQuantity.TabIndex = 980;
            this.lbQuantity.Text = "Quantity";
            this.lbQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckComplete
            // 
            this.ckComplete.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckComplete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckComplete.Location = new System.Drawing.Point(162, 1949);
            this.ckComplete.Name = "ckComplete";
            this.ckComplete.Size = new System.Drawing.Size(97, 20);
            this.ckComplete.TabIndex = 975;
            this.ckComplete.Text = "Complete";
            this.ckComplete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckComplete.UseVisualStyleBackColor = true;
            this.ckComplete.Click += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbBodyTaperAngle5
            // 
            this.tbBodyTaperAngle5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBodyTaperAngle5.Location = new System.Drawing.Point(362, 1337);
            this.tbBodyTaperAngle5.Name = "tbBodyTaperAngle5";
            this.tbBodyTaperAngle5.Size = new System.Drawing.Size(76, 22);
            this.tbBodyTaperAngle5.TabIndex = 721;
            this.tbBodyTaperAngle5.Text = "textBox25";
            this.tbBodyTaperAngle5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbBodyTaperAngle5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbBodyTaperAngle5.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbBodyTaperAngle5
            // 
            this.lbBodyTaperAngle5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBodyTaperAngle5.Location = new System.Drawing.Point(124, 1337);
            this.lbBodyTaperAngle5.Name = "lbBodyTaperAngle5";
            this.lbBodyTaperAngle5.Size = new System.Drawing.Size(343, 24);
            this.lbBodyTaperAngle5.TabIndex = 720;
            this.lbBodyTaperAngle5.Text = "Body Half Taper Angle 5 (BHTA)                      deg";
            this.lbBodyTaperAngle5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBodyTaperAngle4
            // 
            this.tbBodyTaperAngle4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBodyTaperAngle4.Location = new System.Drawing.Point(362, 1310);
            this.tbBodyTaperAngle4.Name = "tbBodyTaperAngle4";
            this.tbBodyTaperAngle4.Size = new System.Drawing.Size(76, 22);
            this.tbBodyTaperAngle4.TabIndex = 716;
            this.tbBodyTaperAngle4.Text = "textBox24";
            this.tbBodyTaperAngle4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbBodyTaperAngle4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbBodyTaperAngle4.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbBodyTaperAngle4
            // 
            this.lbBodyTaperAngle4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBodyTaperAngle4.Location = new System.Drawing.Point(124, 1310);
            this.lbBodyTaperAngle4.Name = "lbBodyTaperAngle4";
            this.lbBodyTaperAngle4.Size = new System.Drawing.Size(343, 24);
            this.lbBodyTaperAngle4.TabIndex = 715;
            this.lbBodyTaperAngle4.Text = "Body Half Taper Angle 4 (BHTA)                      deg";
            this.lbBodyTaperAngle4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBodyTaperAngle3
            // 
            this.tbBodyTaperAngle3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBodyTaperAngle3.Location = new System.Drawing.Point(362, 1283);
            this.tbBodyTaperAngle3.Name = "tbBodyTaperAngle3";
            this.tbBodyTaperAngle3.Size = new System.Drawing.Size(76, 22);
            this.tbBodyTaperAngle3.TabIndex = 711;
            this.tbBodyTaperAngle3.Text = "textBox23";
            this.tbBodyTaperAngle3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbBodyTaperAngle3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbBodyTaperAngle3.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbBodyTaperAngle3
            // 
            this.lbBodyTaperAngle3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBodyTaperAngle3.Location = new System.Drawing.Point(124, 1283);
            this.lbBodyTaperAngle3.Name = "lbBodyTaperAngle3";
            this.lbBodyTaperAngle3.Size = new System.Drawing.Size(343, 24);
            this.lbBodyTaperAngle3.TabIndex = 710;
            this.lbBodyTaperAngle3.Text = "Body Half Taper Angle 3 (BHTA)                      deg";
            this.lbBodyTaperAngle3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBodyTaperAngle2
            // 
            this.tbBodyTaperAngle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBodyTaperAngle2.Location = new System.Drawing.Point(362, 1256);
            this.tbBodyTaperAngle2.Name = "tbBodyTaperAngle2";
            this.tbBodyTaperAngle2.Size = new System.Drawing.Size(76, 22);
            this.tbBodyTaperAngle2.TabIndex = 706;
            this.tbBodyTaperAngle2.Text = "textBox22";
            this.tbBodyTaperAngle2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbBodyTaperAngle2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbBodyTaperAngle2.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbBodyTaperAngle2
            // 
            this.lbBodyTaperAngle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBodyTaperAngle2.Location = new System.Drawing.Point(124, 1256);
            this.lbBodyTaperAngle2.Name = "lbBodyTaperAngle2";
            this.lbBodyTaperAngle2.Size = new System.Drawing.Size(343, 24);
            this.lbBodyTaperAngle2.TabIndex = 705;
            this.lbBodyTaperAngle2.Text = "Body Half Taper Angle 2 (BHTA)                      deg";
            this.lbBodyTaperAngle2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbUUID
            // 
            this.tbUUID.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUUID.Location = new System.Drawing.Point(245, 2002);
            this.tbUUID.Name = "tbUUID";
            this.tbUUID.Size = new System.Drawing.Size(324, 22);
            this.tbUUID.TabIndex = 986;
            this.tbUUID.Text = "tbUUID";
            this.tbUUID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbUUID.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbUUID
            // 
            this.lbUUID.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUUID.Location = new System.Drawing.Point(52, 2002);
            this.lbUUID.Name = "lbUUID";
            this.lbUUID.Size = new System.Drawing.Size(185, 24);
            this.lbUUID.TabIndex = 985;
            this.lbUUID.Text = "Tool UUID";
            this.lbUUID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCAD
            // 
            this.tbCAD.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCAD.Location = new System.Drawing.Point(244, 1718);
            this.tbCAD.Name = "tbCAD";
            this.tbCAD.Size = new System.Drawing.Size(224, 22);
            this.tbCAD.TabIndex = 936;
            this.tbCAD.Text = "tbCAD";
            this.tbCAD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbCAD.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbCAD
            // 
            this.lbCAD.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCAD.Location = new System.Drawing.Point(30, 1718);
            this.lbCAD.Name = "lbCAD";
            this.lbCAD.Size = new System.Drawing.Size(206, 24);
            this.lbCAD.TabIndex = 935;
            this.lbCAD.Text = "CAD Model";
            this.lbCAD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bnPhoto2Browse
            // 
            this.bnPhoto2Browse.Location = new System.Drawing.Point(474, 1773);
            this.bnPhoto2Browse.Name = "bnPhoto2Browse";
            this.bnPhoto2Browse.Size = new System.Drawing.Size(94, 25);
            this.bnPhoto2Browse.TabIndex = 947;
            this.bnPhoto2Browse.Text = "Browse";
            this.bnPhoto2Browse.UseVisualStyleBackColor = true;
            this.bnPhoto2Browse.Click += new System.EventHandler(this.bnPhoto1Browse_Click);
            // 
            // bnPhoto1Browse
            // 
            this.bnPhoto1Browse.Location = new System.Drawing.Point(474, 1745);
            this.bnPhoto1Browse.Name = "bnPhoto1Browse";
            this.bnPhoto1Browse.Size = new System.Drawing.Size(94, 25);
            this.bnPhoto1Browse.TabIndex = 942;
            this.bnPhoto1Browse.Text = "Browse";
            this.bnPhoto1Browse.UseVisualStyleBackColor = true;
            this.bnPhoto1Browse.Click += new System.EventHandler(this.bnPhoto1Browse_Click);
            // 
            // tbPhoto2
            // 
            this.tbPhoto2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPhoto2.Location = new System.Drawing.Point(244, 1774);
            this.tbPhoto2.Name = "tbPhoto2";
            this.tbPhoto2.Size = new System.Drawing.Size(224, 22);
            this.tbPhoto2.TabIndex = 946;
            this.tbPhoto2.Text = "tbPhoto2";
            this.tbPhoto2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbPhoto2.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbPhoto2
            // 
            this.lbPhoto2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPhoto2.Location = new System.Drawing.Point(30, 1774);
            this.lbPhoto2.Name = "lbPhoto2";
            this.lbPhoto2.Size = new System.Drawing.Size(206, 24);
            this.lbPhoto2.TabIndex = 945;
            this.lbPhoto2.Text = "Photograph #2";
            this.lbPhoto2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPhoto1
            // 
            this.tbPhoto1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPhoto1.Location = new System.Drawing.Point(244, 1746);
            this.tbPhoto1.Name = "tbPhoto1";
            this.tbPhoto1.Size = new System.Drawing.Size(224, 22);
            this.tbPhoto1.TabIndex = 941;
            this.tbPhoto1.Text = "tbPhoto1";
            this.tbPhoto1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbPhoto1.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbPhoto1
            // 
            this.lbPhoto1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPhoto1.Location = new System.Drawing.Point(30, 1746);
            this.lbPhoto1.Name = "lbPhoto1";
            this.lbPhoto1.Size = new System.Drawing.Size(206, 24);
            this.lbPhoto1.TabIndex = 940;
            this.lbPhoto1.Text = "Photograph #1";
            this.lbPhoto1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbImbalance
            // 
            this.lbImbalance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbImbalance.Location = new System.Drawing.Point(100, 1802);
            this.lbImbalance.Name = "lbImbalance";
            this.lbImbalance.Size = new System.Drawing.Size(136, 24);
            this.lbImbalance.TabIndex = 950;
            this.lbImbalance.Text = "Imbalance";
            this.lbImbalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbImbalanceUnits
            // 
            this.cbImbalanceUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImbalanceUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbImbalanceUnits.Items.AddRange(new object[] {
            "lbm",
            "kg"});
            this.cbImbalanceUnits.Location = new System.Drawing.Point(324, 1802);
            this.cbImbalanceUnits.Name = "cbImbalanceUnits";
            this.cbImbalanceUnits.Size = new System.Drawing.Size(72, 24);
            this.cbImbalanceUnits.TabIndex = 952;
            this.cbImbalanceUnits.TabStop = false;
            this.cbImbalanceUnits.Leave += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbImbalance2
            // 
            this.lbImbalance2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbImbalance2.Location = new System.Drawing.Point(396, 1802);
            this.lbImbalance2.Name = "lbImbalance2";
            this.lbImbalance2.Size = new System.Drawing.Size(24, 24);
            this.lbImbalance2.TabIndex = 953;
            this.lbImbalance2.Text = "at";
            this.lbImbalance2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbImbalance3
            // 
            this.lbImbalance3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbImbalance3.Location = new System.Drawing.Point(510, 1802);
            this.lbImbalance3.Name = "lbImbalance3";
            this.lbImbalance3.Size = new System.Drawing.Size(72, 24);
            this.lbImbalance3.TabIndex = 954;
            this.lbImbalance3.Text = "degrees";
            this.lbImbalance3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbImbAngle
            // 
            this.tbImbAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbImbAngle.Location = new System.Drawing.Point(436, 1802);
            this.tbImbAngle.Name = "tbImbAngle";
            this.tbImbAngle.Size = new System.Drawing.Size(72, 22);
            this.tbImbAngle.TabIndex = 954;
            this.tbImbAngle.Text = "tbImbAngle";
            this.tbImbAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbImbAngle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbImbAngle.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbEccAngle
            // 
            this.tbEccAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEccAngle.Location = new System.Drawing.Point(436, 1830);
            this.tbEccAngle.Name = "tbEccAngle";
            this.tbEccAngle.Size = new System.Drawing.Size(72, 22);
            this.tbEccAngle.TabIndex = 959;
            this.tbEccAngle.Text = "tbEccAngle";
            this.tbEccAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbEccAngle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbEccAngle.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbEccentricity3
            // 
            this.lbEccentricity3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEccentricity3.Location = new System.Drawing.Point(510, 1830);
            this.lbEccentricity3.Name = "lbEccentricity3";
            this.lbEccentricity3.Size = new System.Drawing.Size(72, 24);
            this.lbEccentricity3.TabIndex = 959;
            this.lbEccentricity3.Text = "degrees";
            this.lbEccentricity3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbEccentricity2
            // 
            this.lbEccentricity2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEccentricity2.Location = new System.Drawing.Point(396, 1830);
            this.lbEccentricity2.Name = "lbEccentricity2";
            this.lbEccentricity2.Size = new System.Drawing.Size(24, 24);
            this.lbEccentricity2.TabIndex = 958;
            this.lbEccentricity2.Text = "at";
            this.lbEccentricity2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbEccentricityUnits
            // 
            this.cbEccentricityUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEccentricityUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEccentricityUnits.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbEccentricityUnits.Location = new System.Drawing.Point(324, 1830);
            this.cbEccentricityUnits.Name = "cbEccentricityUnits";
            this.cbEccentricityUnits.Size = new System.Drawing.Size(72, 24);
            this.cbEccentricityUnits.TabIndex = 957;
            this.cbEccentricityUnits.TabStop = false;
            this.cbEccentricityUnits.Leave += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // tbEccentricity
            // 
            this.tbEccentricity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEccentricity.Location = new System.Drawing.Point(244, 1830);
            this.tbEccentricity.Name = "tbEccentricity";
            this.tbEccentricity.Size = new System.Drawing.Size(72, 22);
            this.tbEccentricity.TabIndex = 956;
            this.tbEccentricity.Text = "tbEccentricity";
            this.tbEccentricity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbEccentricity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbEccentricity.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbEccentricity
            // 
            this.lbEccentricity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEccentricity.Location = new System.Drawing.Point(100, 1830);
            this.lbEccentricity.Name = "lbEccentricity";
            this.lbEccentricity.Size = new System.Drawing.Size(136, 24);
            this.lbEccentricity.TabIndex = 955;
            this.lbEccentricity.Text = "Eccentricity";
            this.lbEccentricity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbImbalance
            // 
            this.tbImbalance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbImbalance.Location = new System.Drawing.Point(244, 1802);
            this.tbImbalance.Name = "tbImbalance";
            this.tbImbalance.Size = new System.Drawing.Size(72, 22);
            this.tbImbalance.TabIndex = 951;
            this.tbImbalance.Text = "tbImbalance";
            this.tbImbalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbImbalance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbImbalance.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbLength5
            // 
            this.tbLength5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLength5.Location = new System.Drawing.Point(442, 1063);
            this.tbLength5.Name = "tbLength5";
            this.tbLength5.Size = new System.Drawing.Size(104, 22);
            this.tbLength5.TabIndex = 623;
            this.tbLength5.Text = "textBox7";
            this.tbLength5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLength5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbLength5.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbLength4
            // 
            this.tbLength4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLength4.Location = new System.Drawing.Point(442, 1035);
            this.tbLength4.Name = "tbLength4";
            this.tbLength4.Size = new System.Drawing.Size(104, 22);
            this.tbLength4.TabIndex = 618;
            this.tbLength4.Text = "textBox8";
            this.tbLength4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLength4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbLength4.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbLength3
            // 
            this.tbLength3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLength3.Location = new System.Drawing.Point(442, 1007);
            this.tbLength3.Name = "tbLength3";
            this.tbLength3.Size = new System.Drawing.Size(104, 22);
            this.tbLength3.TabIndex = 613;
            this.tbLength3.Text = "textBox9";
            this.tbLength3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLength3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbLength3.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbLength2
            // 
            this.tbLength2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLength2.Location = new System.Drawing.Point(442, 979);
            this.tbLength2.Name = "tbLength2";
            this.tbLength2.Size = new System.Drawing.Size(104, 22);
            this.tbLength2.TabIndex = 608;
            this.tbLength2.Text = "textBox10";
            this.tbLength2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLength2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbLength2.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbDiameter5
            // 
            this.tbDiameter5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDiameter5.Location = new System.Drawing.Point(189, 1062);
            this.tbDiameter5.Name = "tbDiameter5";
            this.tbDiameter5.Size = new System.Drawing.Size(104, 22);
            this.tbDiameter5.TabIndex = 621;
            this.tbDiameter5.Text = "textBox6";
            this.tbDiameter5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiameter5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbDiameter5.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbDiameterUnits5
            // 
            this.cbDiameterUnits5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiameterUnits5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDiameterUnits5.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbDiameterUnits5.Location = new System.Drawing.Point(552, 1062);
            this.cbDiameterUnits5.Name = "cbDiameterUnits5";
            this.cbDiameterUnits5.Size = new System.Drawing.Size(80, 24);
            this.cbDiameterUnits5.TabIndex = 624;
            this.cbDiameterUnits5.TabStop = false;
            this.cbDiameterUnits5.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbBody5
            // 
            this.lbBody5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBody5.Location = new System.Drawing.Point(-21, 1061);
            this.lbBody5.Name = "lbBody5";
            this.lbBody5.Size = new System.Drawing.Size(206, 24);
            this.lbBody5.TabIndex = 620;
            this.lbBody5.Text = "Body Diameter 5 (BD(5))";
            this.lbBody5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDiameter4
            // 
            this.tbDiameter4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDiameter4.Location = new System.Drawing.Point(189, 1034);
            this.tbDiameter4.Name = "tbDiameter4";
            this.tbDiameter4.Size = new System.Drawing.Size(104, 22);
            this.tbDiameter4.TabIndex = 616;
            this.tbDiameter4.Text = "textBox5";
            this.tbDiameter4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiameter4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbDiameter4.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbDiameterUnits4
            // 
            this.cbDiameterUnits4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiameterUnits4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDiameterUnits4.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbDiameterUnits4.Location = new System.Drawing.Point(552, 1035);
            this.cbDiameterUnits4.Name = "cbDiameterUnits4";
            this.cbDiameterUnits4.Size = new System.Drawing.Size(80, 24);
            this.cbDiameterUnits4.TabIndex = 619;
            this.cbDiameterUnits4.TabStop = false;
            this.cbDiameterUnits4.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbBody4
            // 
            this.lbBody4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBody4.Location = new System.Drawing.Point(-21, 1033);
            this.lbBody4.Name = "lbBody4";
            this.lbBody4.Size = new System.Drawing.Size(206, 24);
            this.lbBody4.TabIndex = 615;
            this.lbBody4.Text = "Body Diameter 4 (BD(4))";
            this.lbBody4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDiameter3
            // 
            this.tbDiameter3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDiameter3.Location = new System.Drawing.Point(189, 1006);
            this.tbDiameter3.Name = "tbDiameter3";
            this.tbDiameter3.Size = new System.Drawing.Size(104, 22);
            this.tbDiameter3.TabIndex = 611;
            this.tbDiameter3.Text = "textBox4";
            this.tbDiameter3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiameter3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbDiameter3.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbDiameterUnits3
            // 
            this.cbDiameterUnits3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiameterUnits3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDiameterUnits3.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbDiameterUnits3.Location = new System.Drawing.Point(552, 1007);
            this.cbDiameterUnits3.Name = "cbDiameterUnits3";
            this.cbDiameterUnits3.Size = new System.Drawing.Size(80, 24);
            this.cbDiameterUnits3.TabIndex = 614;
            this.cbDiameterUnits3.TabStop = false;
            this.cbDiameterUnits3.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbBody3
            // 
            this.lbBody3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBody3.Location = new System.Drawing.Point(-21, 1005);
            this.lbBody3.Name = "lbBody3";
            this.lbBody3.Size = new System.Drawing.Size(206, 24);
            this.lbBody3.TabIndex = 610;
            this.lbBody3.Text = "Body Diameter 3 (BD(3))";
            this.lbBody3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDiameter2
            // 
            this.tbDiameter2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDiameter2.Location = new System.Drawing.Point(189, 978);
            this.tbDiameter2.Name = "tbDiameter2";
            this.tbDiameter2.Size = new System.Drawing.Size(104, 22);
            this.tbDiameter2.TabIndex = 606;
            this.tbDiameter2.Text = "textBox3";
            this.tbDiameter2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiameter2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbDiameter2.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbDiameterUnits2
            // 
            this.cbDiameterUnits2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiameterUnits2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDiameterUnits2.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbDiameterUnits2.Location = new System.Drawing.Point(552, 979);
            this.cbDiameterUnits2.Name = "cbDiameterUnits2";
            this.cbDiameterUnits2.Size = new System.Drawing.Size(80, 24);
            this.cbDiameterUnits2.TabIndex = 609;
            this.cbDiameterUnits2.TabStop = false;
            this.cbDiameterUnits2.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbBody2
            // 
            this.lbBody2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBody2.Location = new System.Drawing.Point(-21, 977);
            this.lbBody2.Name = "lbBody2";
            this.lbBody2.Size = new System.Drawing.Size(206, 24);
            this.lbBody2.TabIndex = 605;
            this.lbBody2.Text = "Body Diameter 2 (BD(2))";
            this.lbBody2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(294, 1062);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(144, 24);
            this.label39.TabIndex = 622;
            this.label39.Text = "Body Length 5 (LB(5))";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(294, 1034);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(144, 24);
            this.label40.TabIndex = 617;
            this.label40.Text = "Body Length 4 (LB(4))";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(294, 1006);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(144, 24);
            this.label41.TabIndex = 612;
            this.label41.Text = "Body Length 3 (LB(3))";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(294, 978);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(144, 24);
            this.label42.TabIndex = 607;
            this.label42.Text = "Body Length 2 (LB(2))";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbInnerL5
            // 
            this.tbInnerL5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInnerL5.Location = new System.Drawing.Point(442, 1203);
            this.tbInnerL5.Name = "tbInnerL5";
            this.tbInnerL5.Size = new System.Drawing.Size(104, 22);
            this.tbInnerL5.TabIndex = 648;
            this.tbInnerL5.Text = "textBox17";
            this.tbInnerL5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbInnerL5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbInnerL5.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbInnerL4
            // 
            this.tbInnerL4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInnerL4.Location = new System.Drawing.Point(442, 1175);
            this.tbInnerL4.Name = "tbInnerL4";
            this.tbInnerL4.Size = new System.Drawing.Size(104, 22);
            this.tbInnerL4.TabIndex = 643;
            this.tbInnerL4.Text = "textBox18";
            this.tbInnerL4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbInnerL4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbInnerL4.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbInnerL3
            // 
            this.tbInnerL3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInnerL3.Location = new System.Drawing.Point(442, 1147);
            this.tbInnerL3.Name = "tbInnerL3";
            this.tbInnerL3.Size = new System.Drawing.Size(104, 22);
            this.tbInnerL3.TabIndex = 638;
            this.tbInnerL3.Text = "textBox19";
            this.tbInnerL3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbInnerL3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbInnerL3.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbInnerL2
            // 
            this.tbInnerL2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInnerL2.Location = new System.Drawing.Point(442, 1119);
            this.tbInnerL2.Name = "tbInnerL2";
            this.tbInnerL2.Size = new System.Drawing.Size(104, 22);
            this.tbInnerL2.TabIndex = 633;
            this.tbInnerL2.Text = "textBox20";
            this.tbInnerL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbInnerL2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbInnerL2.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbInnerL
            // 
            this.tbInnerL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInnerL.Location = new System.Drawing.Point(442, 1091);
            this.tbInnerL.Name = "tbInnerL";
            this.tbInnerL.Size = new System.Drawing.Size(104, 22);
            this.tbInnerL.TabIndex = 628;
            this.tbInnerL.Text = "tbInnerL";
            this.tbInnerL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbInnerL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbInnerL.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbInnerD5
            // 
            this.tbInnerD5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInnerD5.Location = new System.Drawing.Point(189, 1202);
            this.tbInnerD5.Name = "tbInnerD5";
            this.tbInnerD5.Size = new System.Drawing.Size(104, 22);
            this.tbInnerD5.TabIndex = 646;
            this.tbInnerD5.Text = "textBox12";
            this.tbInnerD5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbInnerD5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbInnerD5.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbInnerUnits5
            // 
            this.cbInnerUnits5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInnerUnits5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInnerUnits5.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbInnerUnits5.Location = new System.Drawing.Point(552, 1201);
            this.cbInnerUnits5.Name = "cbInnerUnits5";
            this.cbInnerUnits5.Size = new System.Drawing.Size(80, 24);
            this.cbInnerUnits5.TabIndex = 649;
            this.cbInnerUnits5.TabStop = false;
            this.cbInnerUnits5.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbInner5
            // 
            this.lbInner5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInner5.Location = new System.Drawing.Point(34, 1201);
            this.lbInner5.Name = "lbInner5";
            this.lbInner5.Size = new System.Drawing.Size(149, 24);
            this.lbInner5.TabIndex = 645;
            this.lbInner5.Text = "Body  Inner Diameter 5";
            this.lbInner5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbInnerD4
            // 
            this.tbInnerD4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInnerD4.Location = new System.Drawing.Point(189, 1174);
            this.tbInnerD4.Name = "tbInnerD4";
            this.tbInnerD4.Size = new System.Drawing.Size(104, 22);
            this.tbInnerD4.TabIndex = 641;
            this.tbInnerD4.Text = "textBox13";
            this.tbInnerD4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbInnerD4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbInnerD4.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbInnerUnits4
            // 
            this.cbInnerUnits4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInnerUnits4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInnerUnits4.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbInnerUnits4.Location = new System.Drawing.Point(552, 1173);
            this.cbInnerUnits4.Name = "cbInnerUnits4";
            this.cbInnerUnits4.Size = new System.Drawing.Size(80, 24);
            this.cbInnerUnits4.TabIndex = 644;
            this.cbInnerUnits4.TabStop = false;
            this.cbInnerUnits4.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbInner4
            // 
            this.lbInner4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInner4.Location = new System.Drawing.Point(34, 1173);
            this.lbInner4.Name = "lbInner4";
            this.lbInner4.Size = new System.Drawing.Size(149, 24);
            this.lbInner4.TabIndex = 640;
            this.lbInner4.Text = "Body Inner Diameter 4";
            this.lbInner4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbInnerD3
            // 
            this.tbInnerD3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInnerD3.Location = new System.Drawing.Point(189, 1146);
            this.tbInnerD3.Name = "tbInnerD3";
            this.tbInnerD3.Size = new System.Drawing.Size(104, 22);
            this.tbInnerD3.TabIndex = 636;
            this.tbInnerD3.Text = "textBox14";
            this.tbInnerD3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbInnerD3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbInnerD3.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbInnerUnits3
            // 
            this.cbInnerUnits3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInnerUnits3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInnerUnits3.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbInnerUnits3.Location = new System.Drawing.Point(552, 1145);
            this.cbInnerUnits3.Name = "cbInnerUnits3";
            this.cbInnerUnits3.Size = new System.Drawing.Size(80, 24);
            this.cbInnerUnits3.TabIndex = 639;
            this.cbInnerUnits3.TabStop = false;
            this.cbInnerUnits3.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbInner3
            // 
            this.lbInner3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInner3.Location = new System.Drawing.Point(34, 1145);
            this.lbInner3.Name = "lbInner3";
            this.lbInner3.Size = new System.Drawing.Size(149, 24);
            this.lbInner3.TabIndex = 635;
            this.lbInner3.Text = "Body Inner Diameter 3";
            this.lbInner3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbInnerD2
            // 
            this.tbInnerD2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInnerD2.Location = new System.Drawing.Point(189, 1118);
            this.tbInnerD2.Name = "tbInnerD2";
            this.tbInnerD2.Size = new System.Drawing.Size(104, 22);
            this.tbInnerD2.TabIndex = 631;
            this.tbInnerD2.Text = "textBox15";
            this.tbInnerD2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbInnerD2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbInnerD2.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbInnerUnits2
            // 
            this.cbInnerUnits2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInnerUnits2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInnerUnits2.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbInnerUnits2.Location = new System.Drawing.Point(552, 1117);
            this.cbInnerUnits2.Name = "cbInnerUnits2";
            this.cbInnerUnits2.Size = new System.Drawing.Size(80, 24);
            this.cbInnerUnits2.TabIndex = 634;
            this.cbInnerUnits2.TabStop = false;
            this.cbInnerUnits2.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbInner2
            // 
            this.lbInner2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInner2.Location = new System.Drawing.Point(34, 1117);
            this.lbInner2.Name = "lbInner2";
            this.lbInner2.Size = new System.Drawing.Size(149, 24);
            this.lbInner2.TabIndex = 630;
            this.lbInner2.Text = "Body Inner Diameter 2";
            this.lbInner2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbInnerD
            // 
            this.tbInnerD.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInnerD.Location = new System.Drawing.Point(189, 1090);
            this.tbInnerD.Name = "tbInnerD";
            this.tbInnerD.Size = new System.Drawing.Size(104, 22);
            this.tbInnerD.TabIndex = 626;
            this.tbInnerD.Text = "tbInnerD";
            this.tbInnerD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbInnerD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbInnerD.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbInnerUnits1
            // 
            this.cbInnerUnits1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInnerUnits1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInnerUnits1.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbInnerUnits1.Location = new System.Drawing.Point(552, 1089);
            this.cbInnerUnits1.Name = "cbInnerUnits1";
            this.cbInnerUnits1.Size = new System.Drawing.Size(80, 24);
            this.cbInnerUnits1.TabIndex = 629;
            this.cbInnerUnits1.TabStop = false;
            this.cbInnerUnits1.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbInner
            // 
            this.lbInner.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInner.Location = new System.Drawing.Point(34, 1089);
            this.lbInner.Name = "lbInner";
            this.lbInner.Size = new System.Drawing.Size(149, 24);
            this.lbInner.TabIndex = 625;
            this.lbInner.Text = " Body Inner Diameter";
            this.lbInner.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBodyTaperAngle
            // 
            this.tbBodyTaperAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBodyTaperAngle.Location = new System.Drawing.Point(363, 1228);
            this.tbBodyTaperAngle.Name = "tbBodyTaperAngle";
            this.tbBodyTaperAngle.Size = new System.Drawing.Size(76, 22);
            this.tbBodyTaperAngle.TabIndex = 701;
            this.tbBodyTaperAngle.Text = "tbBodyTaperAngle";
            this.tbBodyTaperAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbBodyTaperAngle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbBodyTaperAngle.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbBodyTaperAngle
            // 
            this.lbBodyTaperAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBodyTaperAngle.Location = new System.Drawing.Point(125, 1228);
            this.lbBodyTaperAngle.Name = "lbBodyTaperAngle";
            this.lbBodyTaperAngle.Size = new System.Drawing.Size(343, 24);
            this.lbBodyTaperAngle.TabIndex = 700;
            this.lbBodyTaperAngle.Text = "Body Half Taper Angle (BHTA)                      deg";
            this.lbBodyTaperAngle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(304, 1202);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(132, 24);
            this.label9.TabIndex = 647;
            this.label9.Text = "Body  Inner Length 5";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(304, 1174);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(132, 24);
            this.label22.TabIndex = 642;
            this.label22.Text = "Body Inner Length 4";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(304, 1146);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(132, 24);
            this.label36.TabIndex = 637;
            this.label36.Text = "Body Inner Length 3";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(304, 1118);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(132, 24);
            this.label37.TabIndex = 632;
            this.label37.Text = "Body Inner Length 2";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(304, 1090);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(132, 24);
            this.label38.TabIndex = 627;
            this.label38.Text = " Body Inner Length";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbWeight
            // 
            this.tbWeight.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbWeight.Location = new System.Drawing.Point(244, 1914);
            this.tbWeight.Name = "tbWeight";
            this.tbWeight.Size = new System.Drawing.Size(104, 22);
            this.tbWeight.TabIndex = 971;
            this.tbWeight.Text = "tbWeight";
            this.tbWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbWeight.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbWeightUnits
            // 
            this.cbWeightUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWeightUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbWeightUnits.Items.AddRange(new object[] {
            "lbm",
            "kg"});
            this.cbWeightUnits.Location = new System.Drawing.Point(356, 1913);
            this.cbWeightUnits.Name = "cbWeightUnits";
            this.cbWeightUnits.Size = new System.Drawing.Size(112, 24);
            this.cbWeightUnits.TabIndex = 972;
            this.cbWeightUnits.TabStop = false;
            this.cbWeightUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbWeight
            // 
            this.lbWeight.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWeight.Location = new System.Drawing.Point(51, 1914);
            this.lbWeight.Name = "lbWeight";
            this.lbWeight.Size = new System.Drawing.Size(185, 24);
            this.lbWeight.TabIndex = 970;
            this.lbWeight.Text = "Weight (WT)";
            this.lbWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRakeAngle
            // 
            this.lbRakeAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRakeAngle.Location = new System.Drawing.Point(100, 1607);
            this.lbRakeAngle.Name = "lbRakeAngle";
            this.lbRakeAngle.Size = new System.Drawing.Size(136, 24);
            this.lbRakeAngle.TabIndex = 915;
            this.lbRakeAngle.Text = "Rake Angle";
            this.lbRakeAngle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbRakeAngle
            // 
            this.tbRakeAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRakeAngle.Location = new System.Drawing.Point(244, 1607);
            this.tbRakeAngle.Name = "tbRakeAngle";
            this.tbRakeAngle.Size = new System.Drawing.Size(72, 22);
            this.tbRakeAngle.TabIndex = 916;
            this.tbRakeAngle.Text = "tbRakeAngle";
            this.tbRakeAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRakeAngle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbRakeAngle.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbRakeAngleUnits
            // 
            this.lbRakeAngleUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRakeAngleUnits.Location = new System.Drawing.Point(321, 1607);
            this.lbRakeAngleUnits.Name = "lbRakeAngleUnits";
            this.lbRakeAngleUnits.Size = new System.Drawing.Size(72, 24);
            this.lbRakeAngleUnits.TabIndex = 917;
            this.lbRakeAngleUnits.Text = "degrees";
            this.lbRakeAngleUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbLength1
            // 
            this.tbLength1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLength1.Location = new System.Drawing.Point(442, 951);
            this.tbLength1.Name = "tbLength1";
            this.tbLength1.Size = new System.Drawing.Size(104, 22);
            this.tbLength1.TabIndex = 603;
            this.tbLength1.Text = "textBox3";
            this.tbLength1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLength1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbLength1.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbDiameter1
            // 
            this.tbDiameter1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDiameter1.Location = new System.Drawing.Point(189, 950);
            this.tbDiameter1.Name = "tbDiameter1";
            this.tbDiameter1.Size = new System.Drawing.Size(104, 22);
            this.tbDiameter1.TabIndex = 601;
            this.tbDiameter1.Text = "textBox17";
            this.tbDiameter1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiameter1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbDiameter1.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbDiameterUnits1
            // 
            this.cbDiameterUnits1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiameterUnits1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDiameterUnits1.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbDiameterUnits1.Location = new System.Drawing.Point(552, 951);
            this.cbDiameterUnits1.Name = "cbDiameterUnits1";
            this.cbDiameterUnits1.Size = new System.Drawing.Size(80, 24);
            this.cbDiameterUnits1.TabIndex = 604;
            this.cbDiameterUnits1.TabStop = false;
            this.cbDiameterUnits1.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbBody
            // 
            this.lbBody.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBody.Location = new System.Drawing.Point(-21, 949);
            this.lbBody.Name = "lbBody";
            this.lbBody.Size = new System.Drawing.Size(206, 24);
            this.lbBody.TabIndex = 600;
            this.lbBody.Text = "Body Diameter (BD)";
            this.lbBody.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(294, 950);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(144, 24);
            this.label43.TabIndex = 602;
            this.label43.Text = "Body Length (LB)";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPlungeDepthMax
            // 
            this.tbPlungeDepthMax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPlungeDepthMax.Location = new System.Drawing.Point(244, 1886);
            this.tbPlungeDepthMax.Name = "tbPlungeDepthMax";
            this.tbPlungeDepthMax.Size = new System.Drawing.Size(104, 22);
            this.tbPlungeDepthMax.TabIndex = 966;
            this.tbPlungeDepthMax.Text = "tbPlungeDepthMax";
            this.tbPlungeDepthMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPlungeDepthMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbPlungeDepthMax.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbPlungeDepthMaxUnits
            // 
            this.cbPlungeDepthMaxUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlungeDepthMaxUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPlungeDepthMaxUnits.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbPlungeDepthMaxUnits.Location = new System.Drawing.Point(356, 1885);
            this.cbPlungeDepthMaxUnits.Name = "cbPlungeDepthMaxUnits";
            this.cbPlungeDepthMaxUnits.Size = new System.Drawing.Size(112, 24);
            this.cbPlungeDepthMaxUnits.TabIndex = 967;
            this.cbPlungeDepthMaxUnits.TabStop = false;
            this.cbPlungeDepthMaxUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbPlungeDepthMax
            // 
            this.lbPlungeDepthMax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPlungeDepthMax.Location = new System.Drawing.Point(51, 1886);
            this.lbPlungeDepthMax.Name = "lbPlungeDepthMax";
            this.lbPlungeDepthMax.Size = new System.Drawing.Size(185, 24);
            this.lbPlungeDepthMax.TabIndex = 965;
            this.lbPlungeDepthMax.Text = "Plunge Depth Max (AZ)";
            this.lbPlungeDepthMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbRampingAngleMax
            // 
            this.tbRampingAngleMax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRampingAngleMax.Location = new System.Drawing.Point(244, 1858);
            this.tbRampingAngleMax.Name = "tbRampingAngleMax";
            this.tbRampingAngleMax.Size = new System.Drawing.Size(104, 22);
            this.tbRampingAngleMax.TabIndex = 961;
            this.tbRampingAngleMax.Text = "tbRampingAngleMax";
            this.tbRampingAngleMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRampingAngleMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbRampingAngleMax.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbRampingAngleMax
            // 
            this.lbRampingAngleMax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRampingAngleMax.Location = new System.Drawing.Point(51, 1858);
            this.lbRampingAngleMax.Name = "lbRampingAngleMax";
            this.lbRampingAngleMax.Size = new System.Drawing.Size(185, 24);
            this.lbRampingAngleMax.TabIndex = 960;
            this.lbRampingAngleMax.Text = "Ramping Angle Max (RMPX)";
            this.lbRampingAngleMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMaxSpeed
            // 
            this.tbMaxSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMaxSpeed.Location = new System.Drawing.Point(244, 1690);
            this.tbMaxSpeed.Name = "tbMaxSpeed";
            this.tbMaxSpeed.Size = new System.Drawing.Size(112, 22);
            this.tbMaxSpeed.TabIndex = 931;
            this.tbMaxSpeed.Text = "tbMaxSpeed";
            this.tbMaxSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMaxSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbMaxSpeed.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbMaxSpeed
            // 
            this.lbMaxSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMaxSpeed.Location = new System.Drawing.Point(100, 1690);
            this.lbMaxSpeed.Name = "lbMaxSpeed";
            this.lbMaxSpeed.Size = new System.Drawing.Size(136, 24);
            this.lbMaxSpeed.TabIndex = 930;
            this.lbMaxSpeed.Text = "Max Speed (RPMX)";
            this.lbMaxSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBackAngle
            // 
            this.tbBackAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBackAngle.Location = new System.Drawing.Point(244, 1663);
            this.tbBackAngle.Name = "tbBackAngle";
            this.tbBackAngle.Size = new System.Drawing.Size(72, 22);
            this.tbBackAngle.TabIndex = 926;
            this.tbBackAngle.Text = "tbBackAngle";
            this.tbBackAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbBackAngle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbBackAngle.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbNoseRadius
            // 
            this.tbNoseRadius.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNoseRadius.Location = new System.Drawing.Point(245, 486);
            this.tbNoseRadius.Name = "tbNoseRadius";
            this.tbNoseRadius.Size = new System.Drawing.Size(104, 22);
            this.tbNoseRadius.TabIndex = 211;
            this.tbNoseRadius.Text = "tbNoseRadius";
            this.tbNoseRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNoseRadius.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbNoseRadius.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbNoseUnits
            // 
            this.cbNoseUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNoseUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbNoseUnits.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbNoseUnits.Location = new System.Drawing.Point(357, 485);
            this.cbNoseUnits.Name = "cbNoseUnits";
            this.cbNoseUnits.Size = new System.Drawing.Size(112, 24);
            this.cbNoseUnits.TabIndex = 212;
            this.cbNoseUnits.TabStop = false;
            this.cbNoseUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbNoseRadius
            // 
            this.lbNoseRadius.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNoseRadius.Location = new System.Drawing.Point(101, 486);
            this.lbNoseRadius.Name = "lbNoseRadius";
            this.lbNoseRadius.Size = new System.Drawing.Size(136, 24);
            this.lbNoseRadius.TabIndex = 210;
            this.lbNoseRadius.Text = "Nose Radius (RE)";
            this.lbNoseRadius.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSideAngle
            // 
            this.lbSideAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSideAngle.Location = new System.Drawing.Point(100, 1635);
            this.lbSideAngle.Name = "lbSideAngle";
            this.lbSideAngle.Size = new System.Drawing.Size(136, 24);
            this.lbSideAngle.TabIndex = 920;
            this.lbSideAngle.Text = "Side Angle (SA)";
            this.lbSideAngle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbLeadAngle2
            // 
            this.lbLeadAngle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLeadAngle2.Location = new System.Drawing.Point(321, 1551);
            this.lbLeadAngle2.Name = "lbLeadAngle2";
            this.lbLeadAngle2.Size = new System.Drawing.Size(72, 24);
            this.lbLeadAngle2.TabIndex = 907;
            this.lbLeadAngle2.Text = "degrees";
            this.lbLeadAngle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSideAngle
            // 
            this.tbSideAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSideAngle.Location = new System.Drawing.Point(244, 1635);
            this.tbSideAngle.Name = "tbSideAngle";
            this.tbSideAngle.Size = new System.Drawing.Size(72, 22);
            this.tbSideAngle.TabIndex = 921;
            this.tbSideAngle.Text = "tbSideAngle";
            this.tbSideAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSideAngle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbSideAngle.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbLeadAngle
            // 
            this.tbLeadAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLeadAngle.Location = new System.Drawing.Point(244, 1551);
            this.tbLeadAngle.Name = "tbLeadAngle";
            this.tbLeadAngle.Size = new System.Drawing.Size(72, 22);
            this.tbLeadAngle.TabIndex = 906;
            this.tbLeadAngle.Text = "tbLeadAngle";
            this.tbLeadAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLeadAngle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbLeadAngle.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbBackAngle2
            // 
            this.lbBackAngle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBackAngle2.Location = new System.Drawing.Point(321, 1663);
            this.lbBackAngle2.Name = "lbBackAngle2";
            this.lbBackAngle2.Size = new System.Drawing.Size(72, 24);
            this.lbBackAngle2.TabIndex = 927;
            this.lbBackAngle2.Text = "degrees";
            this.lbBackAngle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSideAngle2
            // 
            this.lbSideAngle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSideAngle2.Location = new System.Drawing.Point(321, 1635);
            this.lbSideAngle2.Name = "lbSideAngle2";
            this.lbSideAngle2.Size = new System.Drawing.Size(72, 24);
            this.lbSideAngle2.TabIndex = 922;
            this.lbSideAngle2.Text = "degrees";
            this.lbSideAngle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbReliefAngle2
            // 
            this.lbReliefAngle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbReliefAngle2.Location = new System.Drawing.Point(321, 1579);
            this.lbReliefAngle2.Name = "lbReliefAngle2";
            this.lbReliefAngle2.Size = new System.Drawing.Size(72, 24);
            this.lbReliefAngle2.TabIndex = 912;
            this.lbReliefAngle2.Text = "degrees";
            this.lbReliefAngle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbReliefAngle
            // 
            this.tbReliefAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbReliefAngle.Location = new System.Drawing.Point(244, 1579);
            this.tbReliefAngle.Name = "tbReliefAngle";
            this.tbReliefAngle.Size = new System.Drawing.Size(72, 22);
            this.tbReliefAngle.TabIndex = 911;
            this.tbReliefAngle.Text = "tbReliefAngle";
            this.tbReliefAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbReliefAngle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbReliefAngle.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbReliefAngle
            // 
            this.lbReliefAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbReliefAngle.Location = new System.Drawing.Point(100, 1579);
            this.lbReliefAngle.Name = "lbReliefAngle";
            this.lbReliefAngle.Size = new System.Drawing.Size(136, 24);
            this.lbReliefAngle.TabIndex = 910;
            this.lbReliefAngle.Text = "Relief Angle (RA)";
            this.lbReliefAngle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbLeadAngle
            // 
            this.lbLeadAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLeadAngle.Location = new System.Drawing.Point(100, 1551);
            this.lbLeadAngle.Name = "lbLeadAngle";
            this.lbLeadAngle.Size = new System.Drawing.Size(136, 24);
            this.lbLeadAngle.TabIndex = 905;
            this.lbLeadAngle.Text = "Lead Angle (PSIR)";
            this.lbLeadAngle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBackAngle
            // 
            this.lbBackAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBackAngle.Location = new System.Drawing.Point(100, 1663);
            this.lbBackAngle.Name = "lbBackAngle";
            this.lbBackAngle.Size = new System.Drawing.Size(136, 24);
            this.lbBackAngle.TabIndex = 925;
            this.lbBackAngle.Text = "Back Angle (BA)";
            this.lbBackAngle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbClampingLength
            // 
            this.tbClampingLength.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbClampingLength.Location = new System.Drawing.Point(244, 922);
            this.tbClampingLength.Name = "tbClampingLength";
            this.tbClampingLength.Size = new System.Drawing.Size(104, 22);
            this.tbClampingLength.TabIndex = 351;
            this.tbClampingLength.Text = "tbClampingLength";
            this.tbClampingLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbClampingLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbClampingLength.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbClampingLengthUnits
            // 
            this.cbClampingLengthUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClampingLengthUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbClampingLengthUnits.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbClampingLengthUnits.Location = new System.Drawing.Point(356, 921);
            this.cbClampingLengthUnits.Name = "cbClampingLengthUnits";
            this.cbClampingLengthUnits.Size = new System.Drawing.Size(112, 24);
            this.cbClampingLengthUnits.TabIndex = 352;
            this.cbClampingLengthUnits.TabStop = false;
            this.cbClampingLengthUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbClampingLength
            // 
            this.lbClampingLength.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbClampingLength.Location = new System.Drawing.Point(51, 922);
            this.lbClampingLength.Name = "lbClampingLength";
            this.lbClampingLength.Size = new System.Drawing.Size(185, 24);
            this.lbClampingLength.TabIndex = 350;
            this.lbClampingLength.Text = "Clamping Length (LSC)";
            this.lbClampingLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbHeadLength
            // 
            this.lbHeadLength.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHeadLength.Location = new System.Drawing.Point(77, 864);
            this.lbHeadLength.Name = "lbHeadLength";
            this.lbHeadLength.Size = new System.Drawing.Size(159, 24);
            this.lbHeadLength.TabIndex = 340;
            this.lbHeadLength.Text = "Head Length (HL)";
            this.lbHeadLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbHeadLength
            // 
            this.tbHeadLength.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbHeadLength.Location = new System.Drawing.Point(244, 866);
            this.tbHeadLength.Name = "tbHeadLength";
            this.tbHeadLength.Size = new System.Drawing.Size(104, 22);
            this.tbHeadLength.TabIndex = 341;
            this.tbHeadLength.Text = "tbHeadLength";
            this.tbHeadLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbHeadLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbHeadLength.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbHeadLengthUnits
            // 
            this.cbHeadLengthUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeadLengthUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbHeadLengthUnits.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbHeadLengthUnits.Location = new System.Drawing.Point(356, 865);
            this.cbHeadLengthUnits.Name = "cbHeadLengthUnits";
            this.cbHeadLengthUnits.Size = new System.Drawing.Size(112, 24);
            this.cbHeadLengthUnits.TabIndex = 342;
            this.cbHeadLengthUnits.TabStop = false;
            this.cbHeadLengthUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbNeckDiameter
            // 
            this.lbNeckDiameter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNeckDiameter.Location = new System.Drawing.Point(77, 892);
            this.lbNeckDiameter.Name = "lbNeckDiameter";
            this.lbNeckDiameter.Size = new System.Drawing.Size(159, 24);
            this.lbNeckDiameter.TabIndex = 345;
            this.lbNeckDiameter.Text = "Neck Diameter (DN)";
            this.lbNeckDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbNeckDiameter
            // 
            this.tbNeckDiameter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNeckDiameter.Location = new System.Drawing.Point(244, 894);
            this.tbNeckDiameter.Name = "tbNeckDiameter";
            this.tbNeckDiameter.Size = new System.Drawing.Size(104, 22);
            this.tbNeckDiameter.TabIndex = 346;
            this.tbNeckDiameter.Text = "tbNeckDiameter";
            this.tbNeckDiameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNeckDiameter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbNeckDiameter.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbNeckDiameterUnits
            // 
            this.cbNeckDiameterUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNeckDiameterUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbNeckDiameterUnits.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbNeckDiameterUnits.Location = new System.Drawing.Point(356, 893);
            this.cbNeckDiameterUnits.Name = "cbNeckDiameterUnits";
            this.cbNeckDiameterUnits.Size = new System.Drawing.Size(112, 24);
            this.cbNeckDiameterUnits.TabIndex = 347;
            this.cbNeckDiameterUnits.TabStop = false;
            this.cbNeckDiameterUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // bnToolFluteNext
            // 
            this.bnToolFluteNext.Enabled = false;
            this.bnToolFluteNext.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnToolFluteNext.Location = new System.Drawing.Point(112, 1492);
            this.bnToolFluteNext.Name = "bnToolFluteNext";
            this.bnToolFluteNext.Size = new System.Drawing.Size(80, 24);
            this.bnToolFluteNext.TabIndex = 825;
            this.bnToolFluteNext.TabStop = false;
            this.bnToolFluteNext.Text = "Next";
            this.bnToolFluteNext.Click += new System.EventHandler(this.bnToolFluteNext_Click);
            // 
            // lbFlute
            // 
            this.lbFlute.Enabled = false;
            this.lbFlute.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFlute.Location = new System.Drawing.Point(176, 1370);
            this.lbFlute.Name = "lbFlute";
            this.lbFlute.Size = new System.Drawing.Size(88, 24);
            this.lbFlute.TabIndex = 800;
            this.lbFlute.Text = "Flute";
            this.lbFlute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbFlute5
            // 
            this.lbFlute5.Enabled = false;
            this.lbFlute5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFlute5.Location = new System.Drawing.Point(208, 1492);
            this.lbFlute5.Name = "lbFlute5";
            this.lbFlute5.Size = new System.Drawing.Size(48, 24);
            this.lbFlute5.TabIndex = 826;
            this.lbFlute5.Text = "5";
            this.lbFlute5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFlute4
            // 
            this.lbFlute4.Enabled = false;
            this.lbFlute4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFlute4.Location = new System.Drawing.Point(208, 1468);
            this.lbFlute4.Name = "lbFlute4";
            this.lbFlute4.Size = new System.Drawing.Size(48, 24);
            this.lbFlute4.TabIndex = 820;
            this.lbFlute4.Text = "4";
            this.lbFlute4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFlute3
            // 
            this.lbFlute3.Enabled = false;
            this.lbFlute3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFlute3.Location = new System.Drawing.Point(208, 1444);
            this.lbFlute3.Name = "lbFlute3";
            this.lbFlute3.Size = new System.Drawing.Size(48, 24);
            this.lbFlute3.TabIndex = 815;
            this.lbFlute3.Text = "3";
            this.lbFlute3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFlute2
            // 
            this.lbFlute2.Enabled = false;
            this.lbFlute2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFlute2.Location = new System.Drawing.Point(208, 1420);
            this.lbFlute2.Name = "lbFlute2";
            this.lbFlute2.Size = new System.Drawing.Size(48, 24);
            this.lbFlute2.TabIndex = 810;
            this.lbFlute2.Text = "2";
            this.lbFlute2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFlute1
            // 
            this.lbFlute1.Enabled = false;
            this.lbFlute1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFlute1.Location = new System.Drawing.Point(208, 1396);
            this.lbFlute1.Name = "lbFlute1";
            this.lbFlute1.Size = new System.Drawing.Size(48, 24);
            this.lbFlute1.TabIndex = 806;
            this.lbFlute1.Text = "1";
            this.lbFlute1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbToolRunoutUnits
            // 
            this.cbToolRunoutUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToolRunoutUnits.Enabled = false;
            this.cbToolRunoutUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbToolRunoutUnits.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbToolRunoutUnits.Location = new System.Drawing.Point(433, 1371);
            this.cbToolRunoutUnits.Name = "cbToolRunoutUnits";
            this.cbToolRunoutUnits.Size = new System.Drawing.Size(72, 24);
            this.cbToolRunoutUnits.TabIndex = 803;
            this.cbToolRunoutUnits.TabStop = false;
            this.cbToolRunoutUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // tbToolRunout5
            // 
            this.tbToolRunout5.Enabled = false;
            this.tbToolRunout5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolRunout5.Location = new System.Drawing.Point(421, 1492);
            this.tbToolRunout5.Name = "tbToolRunout5";
            this.tbToolRunout5.Size = new System.Drawing.Size(72, 22);
            this.tbToolRunout5.TabIndex = 828;
            this.tbToolRunout5.Text = "tbToolRunout5";
            this.tbToolRunout5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbToolRunout5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbToolRunout_KeyPress);
            this.tbToolRunout5.Leave += new System.EventHandler(this.tbToolRunout_Leave);
            // 
            // tbToolRunout4
            // 
            this.tbToolRunout4.Enabled = false;
            this.tbToolRunout4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolRunout4.Location = new System.Drawing.Point(421, 1468);
            this.tbToolRunout4.Name = "tbToolRunout4";
            this.tbToolRunout4.Size = new System.Drawing.Size(72, 22);
            this.tbToolRunout4.TabIndex = 822;
            this.tbToolRunout4.Text = "tbToolRunout4";
            this.tbToolRunout4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbToolRunout4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbToolRunout_KeyPress);
            this.tbToolRunout4.Leave += new System.EventHandler(this.tbToolRunout_Leave);
            // 
            // tbToolRunout3
            // 
            this.tbToolRunout3.Enabled = false;
            this.tbToolRunout3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolRunout3.Location = new System.Drawing.Point(421, 1444);
            this.tbToolRunout3.Name = "tbToolRunout3";
            this.tbToolRunout3.Size = new System.Drawing.Size(72, 22);
            this.tbToolRunout3.TabIndex = 817;
            this.tbToolRunout3.Text = "tbToolRunout3";
            this.tbToolRunout3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbToolRunout3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbToolRunout_KeyPress);
            this.tbToolRunout3.Leave += new System.EventHandler(this.tbToolRunout_Leave);
            // 
            // tbToolRunout2
            // 
            this.tbToolRunout2.Enabled = false;
            this.tbToolRunout2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolRunout2.Location = new System.Drawing.Point(421, 1420);
            this.tbToolRunout2.Name = "tbToolRunout2";
            this.tbToolRunout2.Size = new System.Drawing.Size(72, 22);
            this.tbToolRunout2.TabIndex = 812;
            this.tbToolRunout2.Text = "tbToolRunout2";
            this.tbToolRunout2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbToolRunout2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbToolRunout_KeyPress);
            this.tbToolRunout2.Leave += new System.EventHandler(this.tbToolRunout_Leave);
            // 
            // tbToolRunout1
            // 
            this.tbToolRunout1.Enabled = false;
            this.tbToolRunout1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolRunout1.Location = new System.Drawing.Point(421, 1396);
            this.tbToolRunout1.Name = "tbToolRunout1";
            this.tbToolRunout1.Size = new System.Drawing.Size(72, 22);
            this.tbToolRunout1.TabIndex = 808;
            this.tbToolRunout1.Text = "tbToolRunout1";
            this.tbToolRunout1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbToolRunout1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbToolRunout_KeyPress);
            this.tbToolRunout1.Leave += new System.EventHandler(this.tbToolRunout_Leave);
            // 
            // lbRunout
            // 
            this.lbRunout.Enabled = false;
            this.lbRunout.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRunout.Location = new System.Drawing.Point(365, 1370);
            this.lbRunout.Name = "lbRunout";
            this.lbRunout.Size = new System.Drawing.Size(88, 24);
            this.lbRunout.TabIndex = 802;
            this.lbRunout.Text = "Runout";
            this.lbRunout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbToolAngle5
            // 
            this.tbToolAngle5.Enabled = false;
            this.tbToolAngle5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolAngle5.Location = new System.Drawing.Point(276, 1492);
            this.tbToolAngle5.Name = "tbToolAngle5";
            this.tbToolAngle5.Size = new System.Drawing.Size(72, 22);
            this.tbToolAngle5.TabIndex = 827;
            this.tbToolAngle5.Text = "tbToolAngle5";
            this.tbToolAngle5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbToolAngle5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbToolAngle_KeyPress);
            this.tbToolAngle5.Leave += new System.EventHandler(this.tbToolAngle_Leave);
            // 
            // tbToolAngle4
            // 
            this.tbToolAngle4.Enabled = false;
            this.tbToolAngle4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolAngle4.Location = new System.Drawing.Point(276, 1468);
            this.tbToolAngle4.Name = "tbToolAngle4";
            this.tbToolAngle4.Size = new System.Drawing.Size(72, 22);
            this.tbToolAngle4.TabIndex = 821;
            this.tbToolAngle4.Text = "tbToolAngle4";
            this.tbToolAngle4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbToolAngle4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbToolAngle_KeyPress);
            this.tbToolAngle4.Leave += new System.EventHandler(this.tbToolAngle_Leave);
            // 
            // tbToolAngle3
            // 
            this.tbToolAngle3.Enabled = false;
            this.tbToolAngle3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolAngle3.Location = new System.Drawing.Point(276, 1444);
            this.tbToolAngle3.Name = "tbToolAngle3";
            this.tbToolAngle3.Size = new System.Drawing.Size(72, 22);
            this.tbToolAngle3.TabIndex = 816;
            this.tbToolAngle3.Text = "tbToolAngle3";
            this.tbToolAngle3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbToolAngle3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbToolAngle_KeyPress);
            this.tbToolAngle3.Leave += new System.EventHandler(this.tbToolAngle_Leave);
            // 
            // tbToolAngle2
            // 
            this.tbToolAngle2.Enabled = false;
            this.tbToolAngle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolAngle2.Location = new System.Drawing.Point(276, 1420);
            this.tbToolAngle2.Name = "tbToolAngle2";
            this.tbToolAngle2.Size = new System.Drawing.Size(72, 22);
            this.tbToolAngle2.TabIndex = 811;
            this.tbToolAngle2.Text = "tbToolAngle2";
            this.tbToolAngle2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbToolAngle2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbToolAngle_KeyPress);
            this.tbToolAngle2.Leave += new System.EventHandler(this.tbToolAngle_Leave);
            // 
            // tbToolAngle1
            // 
            this.tbToolAngle1.Enabled = false;
            this.tbToolAngle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolAngle1.Location = new System.Drawing.Point(276, 1396);
            this.tbToolAngle1.Name = "tbToolAngle1";
            this.tbToolAngle1.Size = new System.Drawing.Size(72, 22);
            this.tbToolAngle1.TabIndex = 807;
            this.tbToolAngle1.Text = "tbToolAngle1";
            this.tbToolAngle1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbToolAngle1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbToolAngle_KeyPress);
            this.tbToolAngle1.Leave += new System.EventHandler(this.tbToolAngle_Leave);
            // 
            // lbAngle
            // 
            this.lbAngle.Enabled = false;
            this.lbAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAngle.Location = new System.Drawing.Point(270, 1370);
            this.lbAngle.Name = "lbAngle";
            this.lbAngle.Size = new System.Drawing.Size(88, 24);
            this.lbAngle.TabIndex = 801;
            this.lbAngle.Text = "Angle (deg)";
            this.lbAngle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbHelixAngle2
            // 
            this.lbHelixAngle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHelixAngle2.Location = new System.Drawing.Point(321, 1523);
            this.lbHelixAngle2.Name = "lbHelixAngle2";
            this.lbHelixAngle2.Size = new System.Drawing.Size(72, 24);
            this.lbHelixAngle2.TabIndex = 902;
            this.lbHelixAngle2.Text = "degrees";
            this.lbHelixAngle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbHelixAngle
            // 
            this.tbHelixAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbHelixAngle.Location = new System.Drawing.Point(244, 1523);
            this.tbHelixAngle.Name = "tbHelixAngle";
            this.tbHelixAngle.Size = new System.Drawing.Size(72, 22);
            this.tbHelixAngle.TabIndex = 901;
            this.tbHelixAngle.Text = "tbHelixAngle";
            this.tbHelixAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbHelixAngle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbHelixAngle.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbHelixAngle
            // 
            this.lbHelixAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHelixAngle.Location = new System.Drawing.Point(100, 1523);
            this.lbHelixAngle.Name = "lbHelixAngle";
            this.lbHelixAngle.Size = new System.Drawing.Size(136, 24);
            this.lbHelixAngle.TabIndex = 900;
            this.lbHelixAngle.Text = "Helix Angle (FHA)";
            this.lbHelixAngle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bnToolFlutePrev
            // 
            this.bnToolFlutePrev.Enabled = false;
            this.bnToolFlutePrev.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnToolFlutePrev.Location = new System.Drawing.Point(112, 1396);
            this.bnToolFlutePrev.Name = "bnToolFlutePrev";
            this.bnToolFlutePrev.Size = new System.Drawing.Size(80, 24);
            this.bnToolFlutePrev.TabIndex = 805;
            this.bnToolFlutePrev.TabStop = false;
            this.bnToolFlutePrev.Text = "Previous";
            this.bnToolFlutePrev.Click += new System.EventHandler(this.bnToolFlutePrev_Click);
            // 
            // tbCuttingDiameterMax
            // 
            this.tbCuttingDiameterMax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCuttingDiameterMax.Location = new System.Drawing.Point(244, 734);
            this.tbCuttingDiameterMax.Name = "tbCuttingDiameterMax";
            this.tbCuttingDiameterMax.Size = new System.Drawing.Size(104, 22);
            this.tbCuttingDiameterMax.TabIndex = 316;
            this.tbCuttingDiameterMax.Text = "tbCuttingDiameterMax";
            this.tbCuttingDiameterMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCuttingDiameterMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbCuttingDiameterMax.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbCuttingDiameterMax
            // 
            this.cbCuttingDiameterMax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCuttingDiameterMax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCuttingDiameterMax.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbCuttingDiameterMax.Location = new System.Drawing.Point(356, 733);
            this.cbCuttingDiameterMax.Name = "cbCuttingDiameterMax";
            this.cbCuttingDiameterMax.Size = new System.Drawing.Size(112, 24);
            this.cbCuttingDiameterMax.TabIndex = 317;
            this.cbCuttingDiameterMax.TabStop = false;
            this.cbCuttingDiameterMax.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbCuttingDiameterMax
            // 
            this.lbCuttingDiameterMax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCuttingDiameterMax.Location = new System.Drawing.Point(37, 733);
            this.lbCuttingDiameterMax.Name = "lbCuttingDiameterMax";
            this.lbCuttingDiameterMax.Size = new System.Drawing.Size(199, 24);
            this.lbCuttingDiameterMax.TabIndex = 315;
            this.lbCuttingDiameterMax.Text = "Cutting Diameter, Max (DCX)";
            this.lbCuttingDiameterMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCuttingDiameterMin
            // 
            this.tbCuttingDiameterMin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCuttingDiameterMin.Location = new System.Drawing.Point(244, 706);
            this.tbCuttingDiameterMin.Name = "tbCuttingDiameterMin";
            this.tbCuttingDiameterMin.Size = new System.Drawing.Size(104, 22);
            this.tbCuttingDiameterMin.TabIndex = 306;
            this.tbCuttingDiameterMin.Text = "tbCuttingDiameterMin";
            this.tbCuttingDiameterMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCuttingDiameterMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbCuttingDiameterMin.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbCuttingDiameterMin
            // 
            this.cbCuttingDiameterMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCuttingDiameterMin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCuttingDiameterMin.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbCuttingDiameterMin.Location = new System.Drawing.Point(356, 705);
            this.cbCuttingDiameterMin.Name = "cbCuttingDiameterMin";
            this.cbCuttingDiameterMin.Size = new System.Drawing.Size(112, 24);
            this.cbCuttingDiameterMin.TabIndex = 307;
            this.cbCuttingDiameterMin.TabStop = false;
            this.cbCuttingDiameterMin.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbCuttingDiameterMin
            // 
            this.lbCuttingDiameterMin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCuttingDiameterMin.Location = new System.Drawing.Point(37, 705);
            this.lbCuttingDiameterMin.Name = "lbCuttingDiameterMin";
            this.lbCuttingDiameterMin.Size = new System.Drawing.Size(199, 24);
            this.lbCuttingDiameterMin.TabIndex = 305;
            this.lbCuttingDiameterMin.Text = "Cutting Diameter, Min (DCN)";
            this.lbCuttingDiameterMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckTapered
            // 
            this.ckTapered.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckTapered.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckTapered.Location = new System.Drawing.Point(352, 632);
            this.ckTapered.Name = "ckTapered";
            this.ckTapered.Size = new System.Drawing.Size(97, 20);
            this.ckTapered.TabIndex = 237;
            this.ckTapered.Text = "Tapered";
            this.ckTapered.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckTapered.UseVisualStyleBackColor = true;
            this.ckTapered.Click += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbShankLength
            // 
            this.lbShankLength.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbShankLength.Location = new System.Drawing.Point(77, 760);
            this.lbShankLength.Name = "lbShankLength";
            this.lbShankLength.Size = new System.Drawing.Size(159, 24);
            this.lbShankLength.TabIndex = 325;
            this.lbShankLength.Text = "Shank Length (LS)";
            this.lbShankLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbShankLength
            // 
            this.tbShankLength.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbShankLength.Location = new System.Drawing.Point(244, 762);
            this.tbShankLength.Name = "tbShankLength";
            this.tbShankLength.Size = new System.Drawing.Size(104, 22);
            this.tbShankLength.TabIndex = 326;
            this.tbShankLength.Text = "tbShankLength";
            this.tbShankLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbShankLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbShankLength.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbShankLengthUnits
            // 
            this.cbShankLengthUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShankLengthUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbShankLengthUnits.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbShankLengthUnits.Location = new System.Drawing.Point(356, 761);
            this.cbShankLengthUnits.Name = "cbShankLengthUnits";
            this.cbShankLengthUnits.Size = new System.Drawing.Size(112, 24);
            this.cbShankLengthUnits.TabIndex = 327;
            this.cbShankLengthUnits.TabStop = false;
            this.cbShankLengthUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbLengthBelowShank
            // 
            this.lbLengthBelowShank.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLengthBelowShank.Location = new System.Drawing.Point(32, 836);
            this.lbLengthBelowShank.Name = "lbLengthBelowShank";
            this.lbLengthBelowShank.Size = new System.Drawing.Size(204, 24);
            this.lbLengthBelowShank.TabIndex = 335;
            this.lbLengthBelowShank.Text = "Length Below Shank (LBS)";
            this.lbLengthBelowShank.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLengthBelowShank
            // 
            this.tbLengthBelowShank.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLengthBelowShank.Location = new System.Drawing.Point(244, 838);
            this.tbLengthBelowShank.Name = "tbLengthBelowShank";
            this.tbLengthBelowShank.Size = new System.Drawing.Size(104, 22);
            this.tbLengthBelowShank.TabIndex = 336;
            this.tbLengthBelowShank.Text = "tbLengthBelowShank";
            this.tbLengthBelowShank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLengthBelowShank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbLengthBelowShank.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbLengthBelowShankUnits
            // 
            this.cbLengthBelowShankUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLengthBelowShankUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLengthBelowShankUnits.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbLengthBelowShankUnits.Location = new System.Drawing.Point(356, 837);
            this.cbLengthBelowShankUnits.Name = "cbLengthBelowShankUnits";
            this.cbLengthBelowShankUnits.Size = new System.Drawing.Size(112, 24);
            this.cbLengthBelowShankUnits.TabIndex = 337;
            this.cbLengthBelowShankUnits.TabStop = false;
            this.cbLengthBelowShankUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // tbShank
            // 
            this.tbShank.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbShank.Location = new System.Drawing.Point(244, 790);
            this.tbShank.Name = "tbShank";
            this.tbShank.Size = new System.Drawing.Size(104, 22);
            this.tbShank.TabIndex = 331;
            this.tbShank.Text = "tbShank";
            this.tbShank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbShank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbShank.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbShankDiameterUnits
            // 
            this.cbShankDiameterUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShankDiameterUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbShankDiameterUnits.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbShankDiameterUnits.Location = new System.Drawing.Point(356, 789);
            this.cbShankDiameterUnits.Name = "cbShankDiameterUnits";
            this.cbShankDiameterUnits.Size = new System.Drawing.Size(112, 24);
            this.cbShankDiameterUnits.TabIndex = 332;
            this.cbShankDiameterUnits.TabStop = false;
            this.cbShankDiameterUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbShankDiameter
            // 
            this.lbShankDiameter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbShankDiameter.Location = new System.Drawing.Point(48, 789);
            this.lbShankDiameter.Name = "lbShankDiameter";
            this.lbShankDiameter.Size = new System.Drawing.Size(188, 24);
            this.lbShankDiameter.TabIndex = 330;
            this.lbShankDiameter.Text = "Shank Diameter (DMM)";
            this.lbShankDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbLengthOverall
            // 
            this.lbLengthOverall.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLengthOverall.Location = new System.Drawing.Point(77, 592);
            this.lbLengthOverall.Name = "lbLengthOverall";
            this.lbLengthOverall.Size = new System.Drawing.Size(159, 24);
            this.lbLengthOverall.TabIndex = 230;
            this.lbLengthOverall.Text = "Overall Length (OAL)";
            this.lbLengthOverall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLengthOverall
            // 
            this.tbLengthOverall.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLengthOverall.Location = new System.Drawing.Point(244, 594);
            this.tbLengthOverall.Name = "tbLengthOverall";
            this.tbLengthOverall.Size = new System.Drawing.Size(104, 22);
            this.tbLengthOverall.TabIndex = 231;
            this.tbLengthOverall.Text = "tbLengthOverall";
            this.tbLengthOverall.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLengthOverall.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbLengthOverall.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbLengthOverallUnits
            // 
            this.cbLengthOverallUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLengthOverallUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLengthOverallUnits.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbLengthOverallUnits.Location = new System.Drawing.Point(356, 593);
            this.cbLengthOverallUnits.Name = "cbLengthOverallUnits";
            this.cbLengthOverallUnits.Size = new System.Drawing.Size(112, 24);
            this.cbLengthOverallUnits.TabIndex = 232;
            this.cbLengthOverallUnits.TabStop = false;
            this.cbLengthOverallUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // tbDiameter
            // 
            this.tbDiameter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDiameter.Location = new System.Drawing.Point(244, 459);
            this.tbDiameter.Name = "tbDiameter";
            this.tbDiameter.Size = new System.Drawing.Size(104, 22);
            this.tbDiameter.TabIndex = 206;
            this.tbDiameter.Text = "tbDiameter";
            this.tbDiameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiameter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbDiameter.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbDiameterUnits
            // 
            this.cbDiameterUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiameterUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDiameterUnits.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbDiameterUnits.Location = new System.Drawing.Point(356, 458);
            this.cbDiameterUnits.Name = "cbDiameterUnits";
            this.cbDiameterUnits.Size = new System.Drawing.Size(112, 24);
            this.cbDiameterUnits.TabIndex = 207;
            this.cbDiameterUnits.TabStop = false;
            this.cbDiameterUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // tbLength
            // 
            this.tbLength.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLength.Location = new System.Drawing.Point(244, 538);
            this.tbLength.Name = "tbLength";
            this.tbLength.Size = new System.Drawing.Size(104, 22);
            this.tbLength.TabIndex = 221;
            this.tbLength.Text = "tbLength";
            this.tbLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbLength.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbLengthUnits
            // 
            this.cbLengthUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLengthUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLengthUnits.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbLengthUnits.Location = new System.Drawing.Point(356, 537);
            this.cbLengthUnits.Name = "cbLengthUnits";
            this.cbLengthUnits.Size = new System.Drawing.Size(112, 24);
            this.cbLengthUnits.TabIndex = 222;
            this.cbLengthUnits.TabStop = false;
            this.cbLengthUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbCuttingDiameter
            // 
            this.lbCuttingDiameter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCuttingDiameter.Location = new System.Drawing.Point(100, 458);
            this.lbCuttingDiameter.Name = "lbCuttingDiameter";
            this.lbCuttingDiameter.Size = new System.Drawing.Size(136, 24);
            this.lbCuttingDiameter.TabIndex = 205;
            this.lbCuttingDiameter.Text = "Cutting Diameter (DC)";
            this.lbCuttingDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCuttingLength
            // 
            this.lbCuttingLength.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCuttingLength.Location = new System.Drawing.Point(27, 537);
            this.lbCuttingLength.Name = "lbCuttingLength";
            this.lbCuttingLength.Size = new System.Drawing.Size(209, 24);
            this.lbCuttingLength.TabIndex = 220;
            this.lbCuttingLength.Text = "Length, Cutting Edge (APMX)";
            this.lbCuttingLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbFlutes
            // 
            this.lbFlutes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFlutes.Location = new System.Drawing.Point(34, 511);
            this.lbFlutes.Name = "lbFlutes";
            this.lbFlutes.Size = new System.Drawing.Size(202, 24);
            this.lbFlutes.TabIndex = 215;
            this.lbFlutes.Text = "Effective Cutting Edges (ZEFP)";
            this.lbFlutes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbFlutes
            // 
            this.tbFlutes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFlutes.Location = new System.Drawing.Point(244, 512);
            this.tbFlutes.Name = "tbFlutes";
            this.tbFlutes.Size = new System.Drawing.Size(104, 22);
            this.tbFlutes.TabIndex = 216;
            this.tbFlutes.Text = "tbFlutes";
            this.tbFlutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFlutes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFlutes_KeyPress);
            this.tbFlutes.Leave += new System.EventHandler(this.tbFlutes_Leave);
            // 
            // ckIndexable
            // 
            this.ckIndexable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckIndexable.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckIndexable.Location = new System.Drawing.Point(295, 414);
            this.ckIndexable.Name = "ckIndexable";
            this.ckIndexable.Size = new System.Drawing.Size(97, 20);
            this.ckIndexable.TabIndex = 146;
            this.ckIndexable.Text = "Indexable";
            this.ckIndexable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckIndexable.UseVisualStyleBackColor = true;
            this.ckIndexable.Click += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // ckDamping
            // 
            this.ckDamping.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckDamping.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckDamping.Location = new System.Drawing.Point(468, 658);
            this.ckDamping.Name = "ckDamping";
            this.ckDamping.Size = new System.Drawing.Size(97, 20);
            this.ckDamping.TabIndex = 243;
            this.ckDamping.Text = "Damped";
            this.ckDamping.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckDamping.UseVisualStyleBackColor = true;
            this.ckDamping.Click += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbToolStyleCode
            // 
            this.lbToolStyleCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbToolStyleCode.Location = new System.Drawing.Point(30, 301);
            this.lbToolStyleCode.Name = "lbToolStyleCode";
            this.lbToolStyleCode.Size = new System.Drawing.Size(206, 24);
            this.lbToolStyleCode.TabIndex = 125;
            this.lbToolStyleCode.Text = "Tool Style Code (TSYC)";
            this.lbToolStyleCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckChamfer
            // 
            this.ckChamfer.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckChamfer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckChamfer.Location = new System.Drawing.Point(233, 632);
            this.ckChamfer.Name = "ckChamfer";
            this.ckChamfer.Size = new System.Drawing.Size(82, 20);
            this.ckChamfer.TabIndex = 236;
            this.ckChamfer.Text = "Chamfer";
            this.ckChamfer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckChamfer.UseVisualStyleBackColor = true;
            this.ckChamfer.Click += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // ckBallNose
            // 
            this.ckBallNose.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckBallNose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckBallNose.Location = new System.Drawing.Point(475, 488);
            this.ckBallNose.Name = "ckBallNose";
            this.ckBallNose.Size = new System.Drawing.Size(90, 20);
            this.ckBallNose.TabIndex = 213;
            this.ckBallNose.Text = "Ball Nose";
            this.ckBallNose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckBallNose.UseVisualStyleBackColor = true;
            this.ckBallNose.Click += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // ckVariablePitch
            // 
            this.ckVariablePitch.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckVariablePitch.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckVariablePitch.Location = new System.Drawing.Point(52, 658);
            this.ckVariablePitch.Name = "ckVariablePitch";
            this.ckVariablePitch.Size = new System.Drawing.Size(112, 20);
            this.ckVariablePitch.TabIndex = 240;
            this.ckVariablePitch.Text = "Variable Pitch";
            this.ckVariablePitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckVariablePitch.UseVisualStyleBackColor = true;
            this.ckVariablePitch.Click += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // ckVariableHelix
            // 
            this.ckVariableHelix.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckVariableHelix.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckVariableHelix.Location = new System.Drawing.Point(165, 658);
            this.ckVariableHelix.Name = "ckVariableHelix";
            this.ckVariableHelix.Size = new System.Drawing.Size(150, 20);
            this.ckVariableHelix.TabIndex = 241;
            this.ckVariableHelix.Text = "Variable Helix/Lead";
            this.ckVariableHelix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckVariableHelix.UseVisualStyleBackColor = true;
            this.ckVariableHelix.Click += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbConnectDia
            // 
            this.tbConnectDia.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbConnectDia.Location = new System.Drawing.Point(244, 679);
            this.tbConnectDia.Name = "tbConnectDia";
            this.tbConnectDia.Size = new System.Drawing.Size(104, 22);
            this.tbConnectDia.TabIndex = 301;
            this.tbConnectDia.Text = "tbConnectDia";
            this.tbConnectDia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbConnectDia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbConnectDia.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbConnectDiaUnits
            // 
            this.cbConnectDiaUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConnectDiaUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbConnectDiaUnits.Items.AddRange(new object[] {
            "inches",
            "mm",
            "text"});
            this.cbConnectDiaUnits.Location = new System.Drawing.Point(356, 678);
            this.cbConnectDiaUnits.Name = "cbConnectDiaUnits";
            this.cbConnectDiaUnits.Size = new System.Drawing.Size(112, 24);
            this.cbConnectDiaUnits.TabIndex = 302;
            this.cbConnectDiaUnits.TabStop = false;
            this.cbConnectDiaUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbFormType
            // 
            this.lbFormType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFormType.Location = new System.Drawing.Point(-2, 383);
            this.lbFormType.Name = "lbFormType";
            this.lbFormType.Size = new System.Drawing.Size(241, 24);
            this.lbFormType.TabIndex = 140;
            this.lbFormType.Text = "Form Type Machine Side (FMT MACH)";
            this.lbFormType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbConnectDia
            // 
            this.lbConnectDia.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbConnectDia.Location = new System.Drawing.Point(30, 677);
            this.lbConnectDia.Name = "lbConnectDia";
            this.lbConnectDia.Size = new System.Drawing.Size(209, 24);
            this.lbConnectDia.TabIndex = 300;
            this.lbConnectDia.Text = "Connection Diameter (DCON/DCB)";
            this.lbConnectDia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCCMS
            // 
            this.lbCCMS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCCMS.Location = new System.Drawing.Point(37, 328);
            this.lbCCMS.Name = "lbCCMS";
            this.lbCCMS.Size = new System.Drawing.Size(201, 24);
            this.lbCCMS.TabIndex = 130;
            this.lbCCMS.Text = "Connection Type (CCMS)";
            this.lbCCMS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbStickout
            // 
            this.tbStickout.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbStickout.Location = new System.Drawing.Point(245, 567);
            this.tbStickout.Name = "tbStickout";
            this.tbStickout.Size = new System.Drawing.Size(104, 22);
            this.tbStickout.TabIndex = 226;
            this.tbStickout.Text = "tbStickout";
            this.tbStickout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbStickout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbStickout.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // cbStickoutUnits
            // 
            this.cbStickoutUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStickoutUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbStickoutUnits.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbStickoutUnits.Location = new System.Drawing.Point(357, 566);
            this.cbStickoutUnits.Name = "cbStickoutUnits";
            this.cbStickoutUnits.Size = new System.Drawing.Size(112, 24);
            this.cbStickoutUnits.TabIndex = 227;
            this.cbStickoutUnits.TabStop = false;
            this.cbStickoutUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbStickout
            // 
            this.lbStickout.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStickout.Location = new System.Drawing.Point(75, 567);
            this.lbStickout.Name = "lbStickout";
            this.lbStickout.Size = new System.Drawing.Size(162, 24);
            this.lbStickout.TabIndex = 225;
            this.lbStickout.Text = "Length, Stickout (LF/LPR)";
            this.lbStickout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCCMS
            // 
            this.cbCCMS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCCMS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCCMS.Items.AddRange(new object[] {
            "(Other)",
            "ABS100",
            "ABS50",
            "ABS63",
            "ABS80",
            "CF4",
            "ER32",
            "Cylindrical (ZYL)",
            "Flats (ZYL)",
            "Arbor (FDA)",
            "Unibody",
            "C10",
            "C3",
            "C4",
            "C5",
            "C6",
            "C7",
            "C8",
            "E10",
            "E12",
            "E16",
            "E20",
            "E25",
            "GMS 0",
            "GMS 1",
            "GMS 2",
            "GMS 3",
            "GMS 4",
            "GMS 5",
            "GMS 6",
            "GMS 7",
            "MM08",
            "MM10",
            "MM12",
            "M06",
            "M08",
            "M10",
            "M12",
            "M16",
            "T05",
            "T06",
            "T08",
            "T10",
            "T12",
            "VLS 50",
            "VLS 63",
            "VLS 50",
            "KM32",
            "KM3225",
            "KM40",
            "KM50",
            "KM63",
            "KM63UT",
            "KM63XMZ",
            "KM80",
            "KM80ATC"});
            this.cbCCMS.Location = new System.Drawing.Point(244, 328);
            this.cbCCMS.Name = "cbCCMS";
            this.cbCCMS.Size = new System.Drawing.Size(224, 24);
            this.cbCCMS.TabIndex = 131;
            this.cbCCMS.SelectionChangeCommitted += new System.EventHandler(this.cbUpdateLists_Leave);
            this.cbCCMS.Leave += new System.EventHandler(this.cbUpdateLists_Leave);
            // 
            // ckIntegralShank
            // 
            this.ckIntegralShank.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckIntegralShank.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckIntegralShank.Location = new System.Drawing.Point(93, 412);
            this.ckIntegralShank.Name = "ckIntegralShank";
            this.ckIntegralShank.Size = new System.Drawing.Size(166, 24);
            this.ckIntegralShank.TabIndex = 145;
            this.ckIntegralShank.Text = "Integral";
            this.ckIntegralShank.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckIntegralShank.UseVisualStyleBackColor = true;
            this.ckIntegralShank.Click += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // tbManInserts
            // 
            this.tbManInserts.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbManInserts.Location = new System.Drawing.Point(244, 273);
            this.tbManInserts.Name = "tbManInserts";
            this.tbManInserts.Size = new System.Drawing.Size(224, 22);
            this.tbManInserts.TabIndex = 121;
            this.tbManInserts.Text = "tbManInserts";
            this.tbManInserts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbManInserts.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbManInserts
            // 
            this.lbManInserts.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbManInserts.Location = new System.Drawing.Point(30, 273);
            this.lbManInserts.Name = "lbManInserts";
            this.lbManInserts.Size = new System.Drawing.Size(206, 24);
            this.lbManInserts.TabIndex = 120;
            this.lbManInserts.Text = "Manufacturer Inserts";
            this.lbManInserts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbToolMaterial
            // 
            this.lbToolMaterial.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbToolMaterial.Location = new System.Drawing.Point(30, 245);
            this.lbToolMaterial.Name = "lbToolMaterial";
            this.lbToolMaterial.Size = new System.Drawing.Size(206, 24);
            this.lbToolMaterial.TabIndex = 115;
            this.lbToolMaterial.Text = "Tool Material (BMC)";
            this.lbToolMaterial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSeries
            // 
            this.tbSeries.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSeries.Location = new System.Drawing.Point(244, 99);
            this.tbSeries.Name = "tbSeries";
            this.tbSeries.Size = new System.Drawing.Size(224, 22);
            this.tbSeries.TabIndex = 36;
            this.tbSeries.Text = "tbSeries";
            this.tbSeries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbSeries.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbToolSeries
            // 
            this.lbToolSeries.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbToolSeries.Location = new System.Drawing.Point(30, 99);
            this.lbToolSeries.Name = "lbToolSeries";
            this.lbToolSeries.Size = new System.Drawing.Size(206, 24);
            this.lbToolSeries.TabIndex = 35;
            this.lbToolSeries.Text = "Tool/Insert Series";
            this.lbToolSeries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCustName
            // 
            this.tbCustName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCustName.Location = new System.Drawing.Point(244, 3);
            this.tbCustName.Name = "tbCustName";
            this.tbCustName.Size = new System.Drawing.Size(326, 22);
            this.tbCustName.TabIndex = 11;
            this.tbCustName.Text = "tbCustName";
            this.tbCustName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbCustName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbCustName_KeyUp);
            this.tbCustName.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbCustName
            // 
            this.lbCustName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCustName.Location = new System.Drawing.Point(-36, 3);
            this.lbCustName.Name = "lbCustName";
            this.lbCustName.Size = new System.Drawing.Size(272, 24);
            this.lbCustName.TabIndex = 10;
            this.lbCustName.Text = "Name";
            this.lbCustName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMake
            // 
            this.lbMake.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMake.Location = new System.Drawing.Point(110, 46);
            this.lbMake.Name = "lbMake";
            this.lbMake.Size = new System.Drawing.Size(128, 24);
            this.lbMake.TabIndex = 25;
            this.lbMake.Text = "Manufacturer";
            this.lbMake.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBarcode
            // 
            this.lbBarcode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBarcode.Location = new System.Drawing.Point(30, 190);
            this.lbBarcode.Name = "lbBarcode";
            this.lbBarcode.Size = new System.Drawing.Size(206, 24);
            this.lbBarcode.TabIndex = 105;
            this.lbBarcode.Text = "EDP/Barcode";
            this.lbBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCutterNo
            // 
            this.cbCutterNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCutterNo.Items.AddRange(new object[] {
            "(I don\'t know)"});
            this.cbCutterNo.Location = new System.Drawing.Point(244, 72);
            this.cbCutterNo.Name = "cbCutterNo";
            this.cbCutterNo.Size = new System.Drawing.Size(224, 24);
            this.cbCutterNo.Sorted = true;
            this.cbCutterNo.TabIndex = 31;
            this.cbCutterNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.cbCutterNo.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbCutterNo
            // 
            this.lbCutterNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCutterNo.Location = new System.Drawing.Point(18, 73);
            this.lbCutterNo.Name = "lbCutterNo";
            this.lbCutterNo.Size = new System.Drawing.Size(223, 24);
            this.lbCutterNo.TabIndex = 30;
            this.lbCutterNo.Text = "Tool Catalog (Model) Number";
            this.lbCutterNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInsertGrade
            // 
            this.cbInsertGrade.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInsertGrade.Items.AddRange(new object[] {
            "CrN ",
            "DLC",
            "K600",
            "KC610M",
            "KC625M",
            "KC633M",
            "KC635M",
            "KC639M",
            "KC643M",
            "KC651M",
            "KCN05",
            "KCPM15",
            "MDC",
            "PCD",
            "TiAlN",
            "TiCN ",
            "TiN ",
            "Uncoated"});
            this.cbInsertGrade.Location = new System.Drawing.Point(244, 124);
            this.cbInsertGrade.Name = "cbInsertGrade";
            this.cbInsertGrade.Size = new System.Drawing.Size(224, 24);
            this.cbInsertGrade.Sorted = true;
            this.cbInsertGrade.TabIndex = 41;
            this.cbInsertGrade.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.cbInsertGrade.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbInsertGrade
            // 
            this.lbInsertGrade.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInsertGrade.Location = new System.Drawing.Point(48, 125);
            this.lbInsertGrade.Name = "lbInsertGrade";
            this.lbInsertGrade.Size = new System.Drawing.Size(188, 24);
            this.lbInsertGrade.TabIndex = 40;
            this.lbInsertGrade.Text = "Tool Coating/Insert Grade";
            this.lbInsertGrade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbToolType
            // 
            this.cbToolType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToolType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbToolType.Items.AddRange(new object[] {
            "(Other)",
            "Artifact",
            "End Mill",
            "Face (Shell) Mill",
            "Half Side Mill",
            "Double Half Side Mill",
            "Slotting Cutter",
            "Threading Grooving Mill",
            "Boring Bar",
            "Rotating Borer (Boring Head)",
            "Prismatic Tool Holder (Turning Post)",
            "System Tool (Special)"});
            this.cbToolType.Location = new System.Drawing.Point(244, 215);
            this.cbToolType.Name = "cbToolType";
            this.cbToolType.Size = new System.Drawing.Size(224, 24);
            this.cbToolType.TabIndex = 111;
            this.cbToolType.SelectionChangeCommitted += new System.EventHandler(this.cbUpdateLists_Leave);
            this.cbToolType.Leave += new System.EventHandler(this.cbUpdateLists_Leave);
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbName.Location = new System.Drawing.Point(244, 164);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(326, 22);
            this.tbName.TabIndex = 101;
            this.tbName.Text = "tbName";
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGeneric_KeyPress);
            this.tbName.Leave += new System.EventHandler(this.tbGeneric_Leave);
            // 
            // lbName
            // 
            this.lbName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbName.Location = new System.Drawing.Point(100, 163);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(136, 24);
            this.lbName.TabIndex = 100;
            this.lbName.Text = "Tool Name";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbToolType
            // 
            this.lbToolType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbToolType.Location = new System.Drawing.Point(100, 215);
            this.lbToolType.Name = "lbToolType";
            this.lbToolType.Size = new System.Drawing.Size(136, 24);
            this.lbToolType.TabIndex = 110;
            this.lbToolType.Text = "Tool Item Type";
            this.lbToolType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(45, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(303, 24);
            this.label12.TabIndex = 15;
            this.label12.Text = "---------";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(45, 142);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(303, 24);
            this.label18.TabIndex = 45;
            this.label18.Text = "---------";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IxmeLiaToolPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IxmeLiaToolPanel";
            this.Size = new System.Drawing.Size(669, 782);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbMaxSpeedUnits;
        private System.Windows.Forms.CheckBox ckRougher;
        private System.Windows.Forms.ComboBox cbFTMS;
        private System.Windows.Forms.CheckBox ckVariableEdge;
        private System.Windows.Forms.ComboBox cbBarcode;
        private System.Windows.Forms.ComboBox cbMake;
        private System.Windows.Forms.ComboBox cbToolMaterial;
        private System.Windows.Forms.ComboBox cbToolStyleCode;
        private System.Windows.Forms.TextBox tbQuantity;
        private System.Windows.Forms.Label lbQuantity;
        private System.Windows.Forms.CheckBox ckComplete;
        private System.Windows.Forms.TextBox tbBodyTaperAngle5;
        private System.Windows.Forms.Label lbBodyTaperAngle5;
        private System.Windows.Forms.TextBox tbBodyTaperAngle4;
        private System.Windows.Forms.Label lbBodyTaperAngle4;
        private System.Windows.Forms.TextBox tbBodyTaperAngle3;
        private System.Windows.Forms.Label lbBodyTaperAngle3;
        private System.Windows.Forms.TextBox tbBodyTaperAngle2;
        private System.Windows.Forms.Label lbBodyTaperAngle2;
        private System.Windows.Forms.TextBox tbUUID;
        private System.Windows.Forms.Label lbUUID;
        private System.Windows.Forms.TextBox tbCAD;
        private System.Windows.Forms.Label lbCAD;
        private System.Windows.Forms.Button bnPhoto2Browse;
        private System.Windows.Forms.Button bnPhoto1Browse;
        private System.Windows.Forms.TextBox tbPhoto2;
        private System.Windows.Forms.Label lbPhoto2;
        private System.Windows.Forms.TextBox tbPhoto1;
        private System.Windows.Forms.Label lbPhoto1;
        private System.Windows.Forms.Label lbImbalance;
        private System.Windows.Forms.ComboBox cbImbalanceUnits;
        private System.Windows.Forms.Label lbImbalance2;
        private System.Windows.Forms.Label lbImbalance3;
        private System.Windows.Forms.TextBox tbImbAngle;
        private System.Windows.Forms.TextBox tbEccAngle;
        private System.Windows.Forms.Label lbEccentricity3;
        private System.Windows.Forms.Label lbEccentricity2;
        private System.Windows.Forms.ComboBox cbEccentricityUnits;
        private System.Windows.Forms.TextBox tbEccentricity;
        private System.Windows.Forms.Label lbEccentricity;
        private System.Windows.Forms.TextBox tbImbalance;
        private System.Windows.Forms.TextBox tbLength5;
        private System.Windows.Forms.TextBox tbLength4;
        private System.Windows.Forms.TextBox tbLength3;
        private System.Windows.Forms.TextBox tbLength2;
        private System.Windows.Forms.TextBox tbDiameter5;
        private System.Windows.Forms.ComboBox cbDiameterUnits5;
        private System.Windows.Forms.Label lbBody5;
        private System.Windows.Forms.TextBox tbDiameter4;
        private System.Windows.Forms.ComboBox cbDiameterUnits4;
        private System.Windows.Forms.Label lbBody4;
        private System.Windows.Forms.TextBox tbDiameter3;
        private System.Windows.Forms.ComboBox cbDiameterUnits3;
        private System.Windows.Forms.Label lbBody3;
        private System.Windows.Forms.TextBox tbDiameter2;
        private System.Windows.Forms.ComboBox cbDiameterUnits2;
        private System.Windows.Forms.Label lbBody2;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox tbInnerL5;
        private System.Windows.Forms.TextBox tbInnerL4;
        private System.Windows.Forms.TextBox tbInnerL3;
        private System.Windows.Forms.TextBox tbInnerL2;
        private System.Windows.Forms.TextBox tbInnerL;
        private System.Windows.Forms.TextBox tbInnerD5;
        private System.Windows.Forms.ComboBox cbInnerUnits5;
        private System.Windows.Forms.Label lbInner5;
        private System.Windows.Forms.TextBox tbInnerD4;
        private System.Windows.Forms.ComboBox cbInnerUnits4;
        private System.Windows.Forms.Label lbInner4;
        private System.Windows.Forms.TextBox tbInnerD3;
        private System.Windows.Forms.ComboBox cbInnerUnits3;
        private System.Windows.Forms.Label lbInner3;
        private System.Windows.Forms.TextBox tbInnerD2;
        private System.Windows.Forms.ComboBox cbInnerUnits2;
        private System.Windows.Forms.Label lbInner2;
        private System.Windows.Forms.TextBox tbInnerD;
        private System.Windows.Forms.ComboBox cbInnerUnits1;
        private System.Windows.Forms.Label lbInner;
        private System.Windows.Forms.TextBox tbBodyTaperAngle;
        private System.Windows.Forms.Label lbBodyTaperAngle;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox tbWeight;
        private System.Windows.Forms.ComboBox cbWeightUnits;
        private System.Windows.Forms.Label lbWeight;
        private System.Windows.Forms.Label lbRakeAngle;
        private System.Windows.Forms.TextBox tbRakeAngle;
        private System.Windows.Forms.Label lbRakeAngleUnits;
        private System.Windows.Forms.TextBox tbLength1;
        private System.Windows.Forms.TextBox tbDiameter1;
        private System.Windows.Forms.ComboBox cbDiameterUnits1;
        private System.Windows.Forms.Label lbBody;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox tbPlungeDepthMax;
        private System.Windows.Forms.ComboBox cbPlungeDepthMaxUnits;
        private System.Windows.Forms.Label lbPlungeDepthMax;
        private System.Windows.Forms.TextBox tbRampingAngleMax;
        private System.Windows.Forms.Label lbRampingAngleMax;
        private System.Windows.Forms.TextBox tbMaxSpeed;
        private System.Windows.Forms.Label lbMaxSpeed;
        private System.Windows.Forms.TextBox tbBackAngle;
        private System.Windows.Forms.TextBox tbNoseRadius;
        private System.Windows.Forms.ComboBox cbNoseUnits;
        private System.Windows.Forms.Label lbNoseRadius;
        private System.Windows.Forms.Label lbSideAngle;
        private System.Windows.Forms.Label lbLeadAngle2;
        private System.Windows.Forms.TextBox tbSideAngle;
        private System.Windows.Forms.TextBox tbLeadAngle;
        private System.Windows.Forms.Label lbBackAngle2;
        private System.Windows.Forms.Label lbSideAngle2;
        private System.Windows.Forms.Label lbReliefAngle2;
        private System.Windows.Forms.TextBox tbReliefAngle;
        private System.Windows.Forms.Label lbReliefAngle;
        private System.Windows.Forms.Label lbLeadAngle;
        private System.Windows.Forms.Label lbBackAngle;
        private System.Windows.Forms.TextBox tbClampingLength;
        private System.Windows.Forms.ComboBox cbClampingLengthUnits;
        private System.Windows.Forms.Label lbClampingLength;
        private System.Windows.Forms.Label lbHeadLength;
        private System.Windows.Forms.TextBox tbHeadLength;
        private System.Windows.Forms.ComboBox cbHeadLengthUnits;
        private System.Windows.Forms.Label lbNeckDiameter;
        private System.Windows.Forms.TextBox tbNeckDiameter;
        private System.Windows.Forms.ComboBox cbNeckDiameterUnits;
        private System.Windows.Forms.Button bnToolFluteNext;
        private System.Windows.Forms.Label lbFlute;
        private System.Windows.Forms.Label lbFlute5;
        private System.Windows.Forms.Label lbFlute4;
        private System.Windows.Forms.Label lbFlute3;
        private System.Windows.Forms.Label lbFlute2;
        private System.Windows.Forms.Label lbFlute1;
        private System.Windows.Forms.ComboBox cbToolRunoutUnits;
        private System.Windows.Forms.TextBox tbToolRunout5;
        private System.Windows.Forms.TextBox tbToolRunout4;
        private System.Windows.Forms.TextBox tbToolRunout3;
        private System.Windows.Forms.TextBox tbToolRunout2;
        private System.Windows.Forms.TextBox tbToolRunout1;
        private System.Windows.Forms.Label lbRunout;
        private System.Windows.Forms.TextBox tbToolAngle5;
        private System.Windows.Forms.TextBox tbToolAngle4;
        private System.Windows.Forms.TextBox tbToolAngle3;
        private System.Windows.Forms.TextBox tbToolAngle2;
        private System.Windows.Forms.TextBox tbToolAngle1;
        private System.Windows.Forms.Label lbAngle;
        private System.Windows.Forms.Label lbHelixAngle2;
        private System.Windows.Forms.TextBox tbHelixAngle;
        private System.Windows.Forms.Label lbHelixAngle;
        private System.Windows.Forms.Button bnToolFlutePrev;
        private System.Windows.Forms.TextBox tbCuttingDiameterMax;
        private System.Windows.Forms.ComboBox cbCuttingDiameterMax;
        private System.Windows.Forms.Label lbCuttingDiameterMax;
        private System.Windows.Forms.TextBox tbCuttingDiameterMin;
        private System.Windows.Forms.ComboBox cbCuttingDiameterMin;
        private System.Windows.Forms.Label lbCuttingDiameterMin;
        private System.Windows.Forms.CheckBox ckTapered;
        private System.Windows.Forms.Label lbShankLength;
        private System.Windows.Forms.TextBox tbShankLength;
        private System.Windows.Forms.ComboBox cbShankLengthUnits;
        private System.Windows.Forms.Label lbLengthBelowShank;
        private System.Windows.Forms.TextBox tbLengthBelowShank;
        private System.Windows.Forms.ComboBox cbLengthBelowShankUnits;
        private System.Windows.Forms.TextBox tbShank;
        private System.Windows.Forms.ComboBox cbShankDiameterUnits;
        private System.Windows.Forms.Label lbShankDiameter;
        private System.Windows.Forms.Label lbLengthOverall;
        private System.Windows.Forms.TextBox tbLengthOverall;
        private System.Windows.Forms.ComboBox cbLengthOverallUnits;
        private System.Windows.Forms.TextBox tbDiameter;
        private System.Windows.Forms.ComboBox cbDiameterUnits;
        private System.Windows.Forms.TextBox tbLength;
        private System.Windows.Forms.ComboBox cbLengthUnits;
        private System.Windows.Forms.Label lbCuttingDiameter;
        private System.Windows.Forms.Label lbCuttingLength;
        private System.Windows.Forms.Label lbFlutes;
        private System.Windows.Forms.TextBox tbFlutes;
        private System.Windows.Forms.CheckBox ckIndexable;
        private System.Windows.Forms.CheckBox ckDamping;
        private System.Windows.Forms.Label lbToolStyleCode;
        private System.Windows.Forms.CheckBox ckChamfer;
        private System.Windows.Forms.CheckBox ckBallNose;
        private System.Windows.Forms.CheckBox ckVariablePitch;
        private System.Windows.Forms.CheckBox ckVariableHelix;
        private System.Windows.Forms.TextBox tbConnectDia;
        private System.Windows.Forms.ComboBox cbConnectDiaUnits;
        private System.Windows.Forms.Label lbFormType;
        private System.Windows.Forms.Label lbConnectDia;
        private System.Windows.Forms.Label lbCCMS;
        private System.Windows.Forms.TextBox tbStickout;
        private System.Windows.Forms.ComboBox cbStickoutUnits;
        private System.Windows.Forms.Label lbStickout;
        private System.Windows.Forms.ComboBox cbCCMS;
        private System.Windows.Forms.CheckBox ckIntegralShank;
        private System.Windows.Forms.TextBox tbManInserts;
        private System.Windows.Forms.Label lbManInserts;
        private System.Windows.Forms.Label lbToolMaterial;
        private System.Windows.Forms.TextBox tbSeries;
        private System.Windows.Forms.Label lbToolSeries;
        private System.Windows.Forms.TextBox tbCustName;
        private System.Windows.Forms.Label lbCustName;
        private System.Windows.Forms.Label lbMake;
        private System.Windows.Forms.Label lbBarcode;
        private System.Windows.Forms.ComboBox cbCutterNo;
        private System.Windows.Forms.Label lbCutterNo;
        private System.Windows.Forms.ComboBox cbInsertGrade;
        private System.Windows.Forms.Label lbInsertGrade;
        private System.Windows.Forms.ComboBox cbToolType;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbToolType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label18;
    }
}
