using System;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System.Security.Cryptography;
using MMSecurity;

#if MAC
#else
namespace IxmeLia
{
    public partial class DRAVEVEX : Form
    {
        private void StabilityParamsChanged(object sender, EventArgs e)
        {
            if (sender == MaxPlot1.ckShowCCPlot)
            {
                if (MaxPlot1.ckShowCCPlot.Checked)
                {
                    NeedToCalcLobes = true;
                }
            }

            if (Cut.WidthOfCut != MaxPlot1.LobeWidthOfCut)
            {
                Cut.WidthOfCut = MaxPlot1.LobeWidthOfCut;
                NeedToCalcLobes = true;
            }

            if (Cut.CutType != MaxPlot1.LobeCutType)
            {
                Cut.CutType = MaxPlot1.LobeCutType;
                NeedToCalcLobes = true;
            }

            if (Cut.CutDirection != MaxPlot1.LobeMillingDir)
            {
                Cut.CutDirection = MaxPlot1.LobeMillingDir;
                NeedToCalcLobes = true;
            }

            switch (P.MachineType)
            {
                case 2: // Boring 
                    break;
                case 6: //Plunge
                    if (Cut.PlungeStepover != MaxPlot1.LobeDepthOfCut)
                    {
                        Cut.PlungeStepover = MaxPlot1.LobeDepthOfCut;
                        NeedToCalcLobes = true;
                    }
                    if (P.CurrentPlungeStepover != MaxPlot1.LobeCurDepth)
                    {
                        P.CurrentPlungeStepover = MaxPlot1.LobeCurDepth;
                        NeedToCalcLobes = true;
                    }
                    break;
                default:
                    if (Cut.DepthOfCut != MaxPlot1.LobeDepthOfCut)
                    {
                        Cut.DepthOfCut = MaxPlot1.LobeDepthOfCut;
                    }
                    if (P.CurrentDOC != MaxPlot1.LobeCurDepth)
                    {
                        P.CurrentDOC = MaxPlot1.LobeCurDepth;
                    }
                    break;
            }

            if (P.CurrentSpeed != MaxPlot1.LobeCurSpeed)
            {
                P.CurrentSpeed = MaxPlot1.LobeCurSpeed;
            }

            //chipload and feedrate are redundant... can't use both separate because then they just alters each other
            if (P.CurrentChipload != MaxPlot1.LobeCurChipload)
            {
                P.CurrentChipload = MaxPlot1.LobeCurChipload;
                if (P.CurrentSpeed > 0 && Tool.Flutes > 0)
                {
                    P.CurrentFeedrate = -Math.Abs(P.CurrentChipload * Tool.Flutes * P.CurrentSpeed / 60.0);
                }
                else
                {
                    P.CurrentFeedrate = 0;
                }

                NeedToCalcLobes = true;
            }

            if (P.CurrentWidth != MaxPlot1.LobeCurWidth)
            {
                P.CurrentWidth = MaxPlot1.LobeCurWidth;
                NeedToCalcLobes = true;
            }

            if (Cut.ChipLoad != MaxPlot1.LobeChipload)
            {
                Cut.ChipLoad = MaxPlot1.LobeChipload;
                NeedToCalcLobes = true;
            }

            if (Cut.SpindleSpeed != MaxPlot1.LobeSpindleSpeed)
            {
                Cut.SpindleSpeed = MaxPlot1.LobeSpindleSpeed; 
            }

            switch(P.MachineType)
            {
                case 1:
                case 2:
                    break;
                default:
                    if (Cut.WidthOfCut == Tool.CutDiameter)
                    {
                        if (Cut.CutType != 0)
                        {
                            Cut.CutType = 0;
                            NeedToCalcLobes = true;
                        }
                    }

                    if (Cut.WidthOfCut < Tool.CutDiameter)
                    {
                        if (Cut.CutType == 0)
                        {
                            Cut.CutType = 1;
                            NeedToCalcLobes = true;
                        }
                    }
                    break;
            }


            int enable = 0;
            if (MaxPlot1.LobeSweepDirs)
            {
                enable = 1;
            }

            if (enable != Cut.DirectionSweepEnable)
            {
                Cut.DirectionSweepEnable = enable;
                NeedToCalcLobes = true;
            }

            if (Cut.DirectionSweepSteps != MaxPlot1.LobeSweepDirCount)
            {
                Cut.DirectionSweepSteps = MaxPlot1.LobeSweepDirCount;
                NeedToCalcLobes = true;
            }

            enable = 0;

            if (MaxPlot1.LobeSweepWidths)
            {
                enable = 1;
            }

            if (enable != Cut.WidthSweepEnable)
            {
                Cut.WidthSweepEnable = enable;
                NeedToCalcLobes = true;
            }

            if (Cut.WidthSweepSteps != MaxPlot1.LobeSweepWidthCount)
            {
                Cut.WidthSweepSteps = MaxPlot1.LobeSweepWidthCount;
                NeedToCalcLobes = true;
            }

            if (NeedToCalcLobes)
            {
                NeedToCalcRentero = true;
            }

            // adjust the plunge engagement angles per the stepover and engagement settings
            double holdWidth = 0;
            double angle = 0;
            double limit = 0;

            switch (P.MachineType)
            {
                case 6: //Plunge
                        switch (Cut.CutType)
                        {
                            case 0:	//Top/Bottom
                                angle = Math.Asin(Cut.PlungeStepover/Tool.CutDiameter)*180.0/Math.PI;
                                Cut.PlungeStartAngle = -90.0 - angle;
                                Cut.PlungeEndAngle = 90.0 + angle;
                                holdWidth = 0.0;
                                break;

                            case 1: //Face Stable
                                angle = Math.Asin(Cut.PlungeStepover/Tool.CutDiameter)*180.0/Math.PI;
                                Cut.PlungeStartAngle = -90.0 - angle;

                                if (Cut.WidthOfCut >= Tool.CutDiameter)
                                {
                                    Cut.PlungeEndAngle = 90;
                                }
                                else
                                {
                                    Cut.PlungeEndAngle = (180/Math.PI)*(Math.Asin(Cut.WidthOfCut/(Tool.CutDiameter*0.5) - 1.0));
                                }

                                if (Cut.PlungeEndAngle > 0)
                                {
                                    limit = 0.0;
                                }
                                else
                                {
                                    limit = Cut.PlungeEndAngle;
                                }

                                limit = -180 - limit;

                                if (Cut.PlungeStartAngle < limit)
                                {
                                    Cut.PlungeStartAngle = limit;
                                }

                                holdWidth = Tool.CutDiameter-Cut.WidthOfCut;
                                break;

                            case 2: //Circular
                                angle = Math.Asin(Cut.PlungeStepover/Tool.CutDiameter)*180.0/Math.PI;
                                if (Cut.WidthOfCut >= Tool.CutDiameter)
                                {
                                    Cut.PlungeStartAngle = -90;
                                }
                                else
                                {
                                    Cut.PlungeStartAngle = -(180/Math.PI)*(Math.Asin(Cut.WidthOfCut/(Tool.CutDiameter*0.5) - 1.0));
                                }

                                Cut.PlungeEndAngle = 90.0 + angle;
                                if (Cut.PlungeStartAngle < 0)
                                {
                                    limit = 0.0;
                                }
                                else
                                {
                                    limit = Cut.PlungeStartAngle;
                                }

                                limit = 180.0 - limit;
                                if (Cut.PlungeEndAngle > limit)
                                {
                                    Cut.PlungeEndAngle = limit;
                                }

                                holdWidth = 0.0;
                                break;

                            case 3: //Circular UP
                                holdWidth = (1-Math.Sin(Cut.PlungeEndAngle*3.1415926535897931/180.0))*Tool.CutDiameter*0.5;
                                Cut.PlungeStartAngle = (180.0/Math.PI)*Math.Asin(1.0-((holdWidth+Cut.WidthOfCut)/(Tool.CutDiameter*0.5)));
                                Cut.PlungeEndAngle = (180.0/Math.PI)*Math.Asin(1.0-(holdWidth/(Tool.CutDiameter*0.5)));
                                break;
                            case 4: //Circular DN
                                holdWidth = (1-Math.Sin(Cut.PlungeEndAngle*3.1415926535897931/180.0))*Tool.CutDiameter*0.5;
                                Cut.PlungeStartAngle = (180.0/Math.PI)*Math.Asin(1.0-((holdWidth+Cut.WidthOfCut)/(Tool.CutDiameter*0.5)));
                                Cut.PlungeEndAngle = (180.0/Math.PI)*Math.Asin(1.0-(holdWidth/(Tool.CutDiameter*0.5)));
                                break;
                        }
                        NeedToCalcLobes = true;
                break;
            }

            ShowNewMaxPlot(CurrentPlot, true);
        }

        private void StabilityParamsSet()
        {
            MaxPlot1.LobeCutType = Cut.CutType;
            MaxPlot1.LobeToolDiameter = Tool.CutDiameter;
            MaxPlot1.LobeToolFlutes = Tool.Flutes;
            MaxPlot1.LobeMaterialName = Material.LongName(); 

            if (Stability.SLE == 1) 
           {
                MaxPlot1.bnLobeCC.Text = "Surface Location Error";
            }
            else if (Stability.SLE == 2)
            {
                MaxPlot1.bnLobeCC.Text = "Cutter Dynamic Displacement";
            }
            else
            {
                MaxPlot1.bnLobeCC.Text = "Chatter Frequencies";
            }

            switch (P.MachineType)
            {
                case 2: // Boring
                    MaxPlot1.WidthLabel = "Radial DOC";
                    MaxPlot1.LobeWidthOfCut = Cut.WidthOfCut;
                    MaxPlot1.LobeCurWidth = P.CurrentWidth;
                    if (Cut.CutType == 0)
                    {
                        MaxPlot1.DepthLabel = "N/A";
                    }
                    else
                    {
                        MaxPlot1.DepthLabel = "Orientation";
                    }
                    MaxPlot1.LobeDepthOfCut = 0.0;
                    MaxPlot1.LobeCurDepth = 0.0;
                    MaxPlot1.lbLobeWidthOfCutUnits.Text = "Radial DOC";
                    MaxPlot1.lbLobeCurWidthUnits.Text = "Radial DOC";
                    MaxPlot1.lbLobeFeedrateUnits.Text = "Feed (Ap)";
                    MaxPlot1.lbLobeCurFeedrateUnits.Text = "Feed (Ap)";
                    MaxPlot1.lbCutType.Visible = false;
                    MaxPlot1.cbCutType.Visible = false;
                    MaxPlot1.lbLobeDepthOfCutUnits.Text = "Depth (Ap)";
                    MaxPlot1.lbLobeCurDepthUnits.Text = "Stepover";
                    MaxPlot1.lbCutType.Text = "Milling Mode";
                    break;
                case 6:     // Plunge
                    MaxPlot1.WidthLabel = "Radial DOC";
                    MaxPlot1.LobeWidthOfCut = Cut.WidthOfCut;
                    MaxPlot1.LobeCurWidth = P.CurrentWidth;
                    MaxPlot1.DepthLabel = "Radial WOC";
                    MaxPlot1.LobeDepthOfCut = Cut.PlungeStepover;
                    MaxPlot1.LobeCurDepth = P.CurrentPlungeStepover;
                    MaxPlot1.lbLobeWidthOfCutUnits.Text = "Eng. (Ae)";
                    MaxPlot1.lbLobeCurWidthUnits.Text = "Eng. (Ae)";
                    MaxPlot1.lbLobeFeedrateUnits.Text = "Feed";
                    MaxPlot1.lbLobeCurFeedrateUnits.Text = "Feed";
                    MaxPlot1.lbCutType.Visible = true;
                    MaxPlot1.cbCutType.Visible = true;
                    MaxPlot1.lbLobeDepthOfCutUnits.Text = "Stepover";
                    MaxPlot1.lbLobeCurDepthUnits.Text = "Stepover";
                    MaxPlot1.lbCutType.Text = "Plunge Mode";
                    break;
                default:
                    MaxPlot1.WidthLabel = "Width";
                    MaxPlot1.LobeWidthOfCut = Cut.WidthOfCut;
                    MaxPlot1.LobeCurWidth = P.CurrentWidth;
                    MaxPlot1.DepthLabel = "Depth";
                    MaxPlot1.LobeDepthOfCut = Cut.DepthOfCut;
                    MaxPlot1.LobeCurDepth = P.CurrentDOC;
                    MaxPlot1.lbLobeWidthOfCutUnits.Text = "Width (Ae)";
                    MaxPlot1.lbLobeCurWidthUnits.Text = "Width (Ae)";
                    MaxPlot1.lbLobeFeedrateUnits.Text = "Feed";
                    MaxPlot1.lbLobeCurFeedrateUnits.Text = "Feed";
                    MaxPlot1.lbCutType.Visible = true;
                    MaxPlot1.cbCutType.Visible = true;
                    MaxPlot1.lbLobeDepthOfCutUnits.Text = "Depth (Ap)";
                    MaxPlot1.lbLobeCurDepthUnits.Text = "Depth (Ap)";
                    MaxPlot1.lbCutType.Text = "Milling Mode";
                    break;
            }
         
            MaxPlot1.LobeChipload = Cut.ChipLoad;
            MaxPlot1.LobeMillingDir = Cut.CutDirection;
            MaxPlot1.LobeSpindleSpeed = Cut.SpindleSpeed;
            
            if (Cut.DirectionSweepEnable == 1)
            {
                MaxPlot1.LobeSweepDirs = true;
            }
            else
            {
                MaxPlot1.LobeSweepDirs = false;
            }
            MaxPlot1.LobeSweepDirCount = Cut.DirectionSweepSteps;

            if (Cut.WidthSweepEnable == 1)
            {
                MaxPlot1.LobeSweepWidths = true;
            }
            else
            {
                MaxPlot1.LobeSweepWidths = false;
            }
            MaxPlot1.LobeSweepWidthCount = Cut.WidthSweepSteps;
            
            
            MaxPlot1.LobeCurChipload = Math.Abs(P.CurrentChipload);
            MaxPlot1.LobeCurSpeed = P.CurrentSpeed;
         }

        private void GraphFunctionKeyPressed(object sender, KeyEventArgs e)
        {
        }

        private void menuAbout_Click(object sender, EventArgs e)
        {
            int i;
            string sN="";
            string sHN = "";
            int nYear = 0;
            try
            {
                int nCustomerNumber;
                int nProductNumber;
                int nCPUID;
                int nReadResult;
                nReadResult = HardwareLock.ReadHardwareLock(1, 64, 0, out nCustomerNumber, out nProductNumber, out nCPUID, Prefs.NetworkDongle);
                if (1 == nReadResult)
                {
                    nReadResult = HardwareLock.ReadHardwareLock(7, 64, 0, out nCustomerNumber, out nProductNumber, out nCPUID, Prefs.NetworkDongle);
                }
                if (1 == nReadResult)
                {
                    sHN = nCustomerNumber.ToString();
                    nReadResult = HardwareLock.ReadHardwareLock(5, 64, 0, out nCustomerNumber, out nProductNumber, out nCPUID, Prefs.NetworkDongle);
                    if (1 == nReadResult)
                    {
                        sN = nCustomerNumber.ToString() + "-" + nProductNumber.ToString();
                        for (i = 2015; ; i++)
                        {
                            nReadResult = HardwareLock.ReadHardwareLock(2, 128, i, out nCustomerNumber, out nProductNumber, out nCPUID, Prefs.NetworkDongle);
                            if (1 != nReadResult)
                                break;
                            nYear = i;
                        }
                    }
                }
            }
            catch
            {

            }
            DlgUpdateIxmeLia AboutDlg = new DlgUpdateIxmeLia();
            AboutDlg.ProductName = "MillMax";
            AboutDlg.lbAppName.Text = "Fabrikam MillMax™";
            AboutDlg.lbIxmeLia.Text = "MillMax Software";
            AboutDlg.bnCheckUpdates.Text = "Check for Updated MillMax Software";
            AboutDlg.lbCopyright.Text = "Copyright 2021";
            AboutDlg.lbWrittenBy.Text = "Written by: Alex Example and Sam Sample, Contoso Engineering";
            AboutDlg.InstallVersion = InstallVersion;
            AboutDlg.YEAR = nYear;
            AboutDlg.lbSerNo.Text = "Serial Number: "+sN;
            AboutDlg.lbKeyNo.Text = "Hardware Key: " + sHN;
            
            if (AboutDlg.ShowDialog() == DialogResult.Abort)
            {
                Close();
            }
            AboutDlg.Dispose();
        }

        private void menuCalibrate_Click(object sender, EventArgs e)
        {
            if (sender == menuHardwareTest)
            {
                Calibrate(1);
            }
            else
            {
                Calibrate(0);
            }
        }

        public void menuPractice_Click(object sender, EventArgs e)
        {
            if (SetupDlg != null)
            {
                MessageBox.Show("Please close the Setup screen before proceeding.",
                "Unable to Practice while the Setup screen is open.", MessageBoxButtons.OK);
                return;
            }
           
            PracticeHit = 0;
            SettlingAttempts = -1;
            if (sender == null)
            {
                PracticeToMeasure = 1;
            }
            else
            {
                PracticeToMeasure = 0;
            }
            SettlingStart();
        }

        private void menuDCOffset_Click(object sender, EventArgs e)
        {
            if (CheckCopyProtection() != 0)
            {
                return;
            }
            DCTest = 1;
            DCOffsetStart();
        }

        public void menuMeasure_Click(object sender, EventArgs e)
        {
            if (SetupDlg != null)
            {
                MessageBox.Show("Please close the Setup screen before proceeding.",
                "Unable to Measure while the Setup screen is open.", MessageBoxButtons.OK);
                return;
            }
            // It is possible to accidently leave out the tool holder and get a bad measurement. Verify this is what the user wants to do.
           
            if (Prefs.BlueCheckMeasure == 1)
            {
                var result = System.Windows.Forms.MessageBox.Show("Measuring this setup:\r\n"+
                                                    "  Machine: " + Machine.CustName + "\r\n" +
                                                    "  Holder: " + Holder.CustName + "\r\n" +
                                                    "  Tool: " + Tool.CustName + "\r\n", "Measurement Verification", MessageBoxButtons.OKCancel);
                if (result == DialogResult.Cancel)
                {
                    menuSetup_Click(null, null);
                    return;
                }
                //clearing buffers + G, if 0

                if(P.ActiveChannel == 0)

                {
                    for (int i = 0; i < Data.ComplexG.GetLength(0); i++)
                        for (int j = 0; j < Data.ComplexG.GetLength(1); j++)
                            Data.ComplexG[i, j] = 0.0f;

                    for (int i = 0; i < Data.Coherence.GetLength(0); i++)
                        for (int j = 0; j < Data.Coherence.GetLength(1); j++)
                            Data.Coherence[i, j] = 0.0f;

                    SetDataTier(Data);
                }
            }

            DCTest = 0;
            DCOffsetStart();
        }

        public void ModalViewTypeChange(object sender, EventArgs e)
        {
            ShowNewMaxPlot(CurrentPlot);
        }

        public void FreqSleTypeChange(object sender, EventArgs e)
        {
            Stability.SLE++;
            if (Stability.SLE > 2)
            {
                Stability.SLE = 0;
            }
            NeedToCalcLobes = true;
            ShowNewMaxPlot(CurrentPlot);
        }

        public void menuSetup_Click(object sender, EventArgs e)
        {
            if (SetupDlg != null)
            {
                return;
            }

            SetupDlg = new DlgDravevexSetup();
            SetupDlg.InstallYear = InstallYear;
            SetupDlg.Owner = this;
            SetupDlg.DravevexParent = this;
            SetupDlg.Filename = Path.GetFileNameWithoutExtension(FileName);
            SetupDlg.FullFilename = FileName;
            SetupDlg.Prefs = Prefs;
            SetupDlg.DravevexP = P;
            SetupDlg.MP = Machine;
            SetupDlg.TP = Tool;
            SetupDlg.Adapters = Adapters;
            SetupDlg.HP = Holder;
            SetupDlg.MatP = Material;
            SetupDlg.CP = Cut;
            SetupDlg.SP = Stability;
            SetupDlg.Channel = Ch;
            SetupDlg.PlotRange = Plot;
            SetupDlg.Modified = 0;
            SetupDlg.Data = Data;
            SetupDlg.CutModule = CutModule;
            SetupDlg.DataCollector = 1;
            SetupDlg.StartPage = 0;
            SetupDlg.Balloons = Prefs.Balloons;

            if (sender == menuSetup)
            {
                SetupDlg.StartPage = 0;
            }
            if (sender == menuSensors)
            {
                SetupDlg.StartPage = 1;
            }
            if (sender == menuMeasurement)
            {
                SetupDlg.StartPage = 2;
            }
            if (sender == menuPlotLimits)
            {
                SetupDlg.StartPage = 3;
            }
            if (sender == menuCutData)
            {
                SetupDlg.StartPage = 4;
            }
            if (sender == MaxPlot1.bnCuttingParameters)
            {
                SetupDlg.StartPage = 4;
            }
            if (sender == menuStability)
            {
                SetupDlg.StartPage = 5;
            }
            if (sender == menuMachineLimits)
            {
                SetupDlg.StartPage = 6;
            }
            if ((sender == menuCurrentConditions) || (sender == MaxPlot1.bnLobeCC))
            {
                SetupDlg.StartPage = 7;
            }
            if (sender == MaxPlot1.bnCurrentConditions)
            {
                SetupDlg.StartPage = 7;
            }

            if (sender == menuAltTool)
            {
                SetupDlg.StartPage = 8;
            }
            if (sender == menuAdvanced)
            {
                SetupDlg.StartPage = 9;
            }

            SetupDlg.FormClosed += new FormClosedEventHandler(SetupDlg_FormClosed);

           SetupDlg.Show();
           SetMachineType(P.MachineType);

        }

        void SetupDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (SetupDlg.Modified == 1)
            {
                Modified = 1;
            }
            int i;
            string s = Prefs.DataDirectory+"\\" + SetupDlg.Filename + ".dravevex";
            FileName = s;
            SetMachineType(P.MachineType);
            SetupDlg.Dispose();
            SetupDlg = null;

            for (i = 1; i < 6; i++)
            {
                Ch[i].StimSensor.Copy(Ch[0].StimSensor);
                Ch[i].RespSensor.Copy(Ch[0].RespSensor);
                Ch[i].Integration = Ch[0].Integration;
                Ch[i].StimRange = Ch[0].StimRange;
                Ch[i].RespRange = Ch[0].RespRange;
                Ch[i].StimAgnd = Ch[0].StimAgnd;
                Ch[i].RespAgnd = Ch[0].RespAgnd;
                Ch[i].Trigger = Ch[0].Trigger;
                Ch[i].StimUnder = Ch[0].StimUnder;
                Ch[i].RespUnder = Ch[0].RespUnder;
                Ch[i].StimOver = Ch[0].StimOver;
                Ch[i].RespOver = Ch[0].RespOver;
                Ch[i].StimDouble = Ch[0].StimDouble;
            }
            ShowNewMaxPlot(CurrentPlot);
            MaxPlot1.MaxPlotClass_SetActivePlotPane(MaxPlot1.G[0], null);
            DaqSetup();
            if (NewDAQ.IsConnected)
                NewDAQ.ConfigureSimModule(true, false);
        }

        private void menuMachine_Click(object sender, EventArgs e)
        {
            Modified = 1;
            if (sender == menuMachineMilling)
            {
                P.MachineType = 0;
            }
            if (sender == menuMachineTurning)
            {
                P.MachineType = 1;
            }
            if (sender == menuMachineBoring)
            {
                P.MachineType = 2;
            }
            if (sender == menuMachineRC)
            {
                P.MachineType = 3;
            }
            if (sender == menuMachineSmall)
            {
                P.MachineType = 4;
            }
            
            if (sender == menuMachineHelical)
            {
                P.MachineType = 5;
            }
            if (sender == menuMachinePlunge)
            {
                P.MachineType = 6;
            }
            if (sender == menuMachineTrochoidal)
            {
                P.MachineType = 7;
            }
            if (sender == menuMachineFacing)
            {
                P.MachineType = 8;
            }
            if (sender == menuMachineThin)
            {
                P.MachineType = 9;
            }
            if (sender == menuMachineBlade)
            {
                P.MachineType = 10;
            }
            
            SetMachineType(P.MachineType);
            NeedToCalcLobes = true;
            NeedToCalcRentero = true;
            NeedToCalcRC = true;
            ShowNewMaxPlot(CurrentPlot);
        }
    }
}
#endif
