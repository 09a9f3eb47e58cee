using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

namespace IxmeLia
{
    public class PopMenuItems : Form
    {
        public PopMenuItems()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.MenuStrip PopMenu;
        public System.Windows.Forms.ToolStripMenuItem PopMain;
        public System.Windows.Forms.ToolStripMenuItem menuPopRI;
        public System.Windows.Forms.ToolStripMenuItem menuPopRIAll;
        public System.Windows.Forms.ToolStripMenuItem menuPopRI1;
        public System.Windows.Forms.ToolStripMenuItem menuPopRI2;
        public System.Windows.Forms.ToolStripMenuItem menuPopRI3;
        public System.Windows.Forms.ToolStripMenuItem menuPopRI4;
        public System.Windows.Forms.ToolStripMenuItem menuPopRI5;
        public System.Windows.Forms.ToolStripMenuItem menuPopRI6;
        public System.Windows.Forms.ToolStripMenuItem menuPopCM;
        public System.Windows.Forms.ToolStripMenuItem menuPopCMAll;
        public System.Windows.Forms.ToolStripMenuItem menuPopCM1;
        public System.Windows.Forms.ToolStripMenuItem menuPopCM2;
        public System.Windows.Forms.ToolStripMenuItem menuPopCM3;
        public System.Windows.Forms.ToolStripMenuItem menuPopCM4;
        public System.Windows.Forms.ToolStripMenuItem menuPopCM5;
        public System.Windows.Forms.ToolStripMenuItem menuPopCM6;
        public System.Windows.Forms.ToolStripMenuItem menuPopRel;
        public System.Windows.Forms.ToolStripMenuItem menuPopRelAll;
        public System.Windows.Forms.ToolStripMenuItem menuPopRel1;
        public System.Windows.Forms.ToolStripMenuItem menuPopRel2;
        public System.Windows.Forms.ToolStripMenuItem menuPopRel3;
        public System.Windows.Forms.ToolStripMenuItem menuPopRel4;
        public System.Windows.Forms.ToolStripMenuItem menuPopRel5;
        public System.Windows.Forms.ToolStripMenuItem menuPopRel6;
        public System.Windows.Forms.ToolStripMenuItem menuPopOriented;
        public System.Windows.Forms.ToolStripMenuItem menuPopStability;
        public System.Windows.Forms.ToolStripMenuItem menuPopDOC;
        public System.Windows.Forms.ToolStripMenuItem menuPopMRR;
        public System.Windows.Forms.ToolStripMenuItem menuPopPower;
        public System.Windows.Forms.ToolStripMenuItem menuPop3D;
        public System.Windows.Forms.ToolStripSeparator menuPopSep2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem32;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem33;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem exportPlotDataEntireRangeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportPlotDataWindowOnlyToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator menuPopSep1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem menuPopSetDOC;
        public System.Windows.Forms.ToolStripMenuItem menuPopSetCC;
        public System.Windows.Forms.ToolStripMenuItem menuPopArea;
        public System.Windows.Forms.ToolStripMenuItem menuPopFeedrate;
        public System.Windows.Forms.ToolStripMenuItem menuComputedFRF;
        public System.Windows.Forms.ToolStripMenuItem menuPlotCalcRI1;
        public System.Windows.Forms.ToolStripMenuItem menuPlotCalcRI2;
        public System.Windows.Forms.ToolStripMenuItem menuPlotCalcRIAll;
        public System.Windows.Forms.ToolStripMenuItem menuPlotCalcMP1;
        public System.Windows.Forms.ToolStripMenuItem menuPlotCalcMP2;
        public System.Windows.Forms.ToolStripMenuItem menuPlotCalcMPAll;
        public System.Windows.Forms.ToolStripMenuItem menuPopDashboard;
        private void InitializeComponent()
        {
            this.PopMenu = new System.Windows.Forms.MenuStrip();
            this.PopMain = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPopRI = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopRIAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopRI1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopRI2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopRI3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopRI4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopRI5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopRI6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopCM = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopCMAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopCM1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopCM2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopCM3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopCM4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopCM5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopCM6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuComputedFRF = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCalcRIAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCalcRI1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCalcRI2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCalcMPAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCalcMP1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCalcMP2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopRel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopRelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopRel1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopRel2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopRel3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopRel4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopRel5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopRel6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopOriented = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopStability = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopDOC = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopFeedrate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopArea = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopMRR = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopPower = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopDashboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPopSetDOC = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopSetCC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPop3D = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPopSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
            
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.exportPlotDataEntireRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPlotDataWindowOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.PopMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // PopMenu
            // 
            this.PopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopMain});
            this.PopMenu.Location = new System.Drawing.Point(0, 0);
            this.PopMenu.Name = "PopMenu";
            this.PopMenu.Size = new System.Drawing.Size(292, 24);
            this.PopMenu.TabIndex = 0;
            this.PopMenu.Text = "PopMenu";
            // 
            // PopMain
            // 
            this.PopMain.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPopSep1,
            this.menuPopRI,
            this.menuPopCM,
            this.menuComputedFRF,
            this.menuPopRel,
            this.menuPopOriented,
            this.menuPopStability,
            this.menuPopSep2,
            this.toolStripMenuItem32,
            this.toolStripMenuItem33});
            this.PopMain.Name = "PopMain";
            this.PopMain.Size = new System.Drawing.Size(67, 20);
            this.PopMain.Text = "PopMain";
            // 
            // menuPopSep1
            // 
            this.menuPopSep1.Name = "menuPopSep1";
            this.menuPopSep1.Size = new System.Drawing.Size(238, 6);
            // 
            // menuPopRI
            // 
            this.menuPopRI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPopRIAll,
            this.menuPopRI1,
            this.menuPopRI2,
            this.menuPopRI3,
            this.menuPopRI4,
            this.menuPopRI5,
            this.menuPopRI6});
            this.menuPopRI.Name = "menuPopRI";
            this.menuPopRI.Size = new System.Drawing.Size(241, 22);
            this.menuPopRI.Text = "&Real / Imaginary";
            // 
            // menuPopRIAll
            // 
            this.menuPopRIAll.DoubleClickEnabled = true;
            this.menuPopRIAll.Name = "menuPopRIAll";
            this.menuPopRIAll.Size = new System.Drawing.Size(202, 22);
            this.menuPopRIAll.Text = "&All";
            // 
            // menuPopRI1
            // 
            this.menuPopRI1.Name = "menuPopRI1";
            this.menuPopRI1.Size = new System.Drawing.Size(202, 22);
            this.menuPopRI1.Text = "&1 X-Direction Tool";
            // 
            // menuPopRI2
            // 
            this.menuPopRI2.Name = "menuPopRI2";
            this.menuPopRI2.Size = new System.Drawing.Size(202, 22);
            this.menuPopRI2.Text = "&2 Y-Direction Tool";
            // 
            // menuPopRI3
            // 
            this.menuPopRI3.Name = "menuPopRI3";
            this.menuPopRI3.Size = new System.Drawing.Size(202, 22);
            this.menuPopRI3.Text = "&3 X-Direction Workpiece";
            // 
            // menuPopRI4
            // 
            this.menuPopRI4.Name = "menuPopRI4";
            this.menuPopRI4.Size = new System.Drawing.Size(202, 22);
            this.menuPopRI4.Text = "&4 Y-Direction Workpiece";
            // 
            // menuPopRI5
            // 
            this.menuPopRI5.Name = "menuPopRI5";
            this.menuPopRI5.Size = new System.Drawing.Size(202, 22);
            this.menuPopRI5.Text = "&5 X-Direction Cross";
            // 
            // menuPopRI6
            // 
            this.menuPopRI6.Name = "menuPopRI6";
            this.menuPopRI6.Size = new System.Drawing.Size(202, 22);
            this.menuPopRI6.Text = "&6 Y-Direction Cross";
            // 
            // menuPopCM
            // 
            this.menuPopCM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPopCMAll,
            this.menuPopCM1,
            this.menuPopCM2,
            this.menuPopCM3,
            this.menuPopCM4,
            this.menuPopCM5,
            this.menuPopCM6});
            this.menuPopCM.Name = "menuPopCM";
            this.menuPopCM.Size = new System.Drawing.Size(241, 22);
            this.menuPopCM.Text = "&Coherence/Flexibility";
            // 
            // menuPopCMAll
            // 
            this.menuPopCMAll.Name = "menuPopCMAll";
            this.menuPopCMAll.Size = new System.Drawing.Size(202, 22);
            this.menuPopCMAll.Text = "&All";
            // 
            // menuPopCM1
            // 
            this.menuPopCM1.Name = "menuPopCM1";
            this.menuPopCM1.Size = new System.Drawing.Size(202, 22);
            this.menuPopCM1.Text = "&1 X-Direction Tool";
            // 
            // menuPopCM2
            // 
            this.menuPopCM2.Name = "menuPopCM2";
            this.menuPopCM2.Size = new System.Drawing.Size(202, 22);
            this.menuPopCM2.Text = "&2 Y-Direction Tool";
            // 
            // menuPopCM3
            // 
            this.menuPopCM3.Name = "menuPopCM3";
            this.menuPopCM3.Size = new System.Drawing.Size(202, 22);
            this.menuPopCM3.Text = "&3 X-Direction Workpiece";
            // 
            // menuPopCM4
            // 
            this.menuPopCM4.Name = "menuPopCM4";
            this.menuPopCM4.Size = new System.Drawing.Size(202, 22);
            this.menuPopCM4.Text = "&4 Y-Direction Workpiece";
            // 
            // menuPopCM5
            // 
            this.menuPopCM5.Name = "menuPopCM5";
            this.menuPopCM5.Size = new System.Drawing.Size(202, 22);
            this.menuPopCM5.Text = "&5 X-Direction Cross";
            // 
            // menuPopCM6
            // 
            this.menuPopCM6.AutoToolTip = true;
            this.menuPopCM6.Name = "menuPopCM6";
            this.menuPopCM6.Size = new System.Drawing.Size(202, 22);
            this.menuPopCM6.Text = "&6 Y-Direction Cross";
            // 
            // menuComputedFRF
            // 
            this.menuComputedFRF.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPlotCalcRIAll, this.menuPlotCalcRI1, this.menuPlotCalcRI2,
            this.menuPlotCalcMPAll, this.menuPlotCalcMP1, this.menuPlotCalcMP2});
            this.menuComputedFRF.Name = "menuComputedFRF";
            this.menuComputedFRF.Size = new System.Drawing.Size(241, 22);
            this.menuComputedFRF.Text = "&Computed FRF";
            // 
            // menuPlotCalcRIAll
            // 
            this.menuPlotCalcRIAll.Name = "menuPlotCalcRIAll";
            this.menuPlotCalcRIAll.Size = new System.Drawing.Size(254, 22);
            this.menuPlotCalcRIAll.Text = "&Real / Imag &All";
            // 
            // menuPlotCalcRI1
            // 
            this.menuPlotCalcRI1.Name = "menuPlotCalcRI1";
            this.menuPlotCalcRI1.Size = new System.Drawing.Size(254, 22);
            this.menuPlotCalcRI1.Text = "Real / Imag &X-Direction Tool-Tip";
            // 
            // menuPlotCalcRI2
            // 
            this.menuPlotCalcRI2.Name = "menuPlotCalcRI2";
            this.menuPlotCalcRI2.Size = new System.Drawing.Size(254, 22);
            this.menuPlotCalcRI2.Text = "Real / Imag &Y-Direction Tool-Tip";
            // 
            // menuPlotCalcMPAll
            // 
            this.menuPlotCalcMPAll.Name = "menuPlotCalcMPAll";
            this.menuPlotCalcMPAll.Size = new System.Drawing.Size(254, 22);
            this.menuPlotCalcMPAll.Text = "&Mag. / Phase All";
            this.menuPlotCalcMPAll.Visible = false;
            // 
            // menuPlotCalcMP1
            // 
            this.menuPlotCalcMP1.Name = "menuPlotCalcMP1";
            this.menuPlotCalcMP1.Size = new System.Drawing.Size(254, 22);
            this.menuPlotCalcMP1.Text = "Flex. / Phase &X-Direction Tool-Tip";
            this.menuPlotCalcMP1.Visible = false;
            // 
            // menuPlotCalcMP2
            // 
            this.menuPlotCalcMP2.Name = "menuPlotCalcMP2";
            this.menuPlotCalcMP2.Size = new System.Drawing.Size(254, 22);
            this.menuPlotCalcMP2.Text = "Flex. / Phase &Y-Direction Tool-Tip";
            this.menuPlotCalcMP2.Visible = false;
            // 
            // menuPopRel
            // 
            this.menuPopRel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPopRelAll,
            this.menuPopRel1,
            this.menuPopRel2,
            this.menuPopRel3,
            this.menuPopRel4,
            this.menuPopRel5,
            this.menuPopRel6});
            this.menuPopRel.Name = "menuPopRel";
            this.menuPopRel.Size = new System.Drawing.Size(241, 22);
            this.menuPopRel.Text = "&Relative FRF";
            // 
            // menuPopRelAll
            // 
            this.menuPopRelAll.Name = "menuPopRelAll";
            this.menuPopRelAll.Size = new System.Drawing.Size(88, 22);
            this.menuPopRelAll.Text = "&All";
            // 
            // menuPopRel1
            // 
            this.menuPopRel1.Name = "menuPopRel1";
            this.menuPopRel1.Size = new System.Drawing.Size(88, 22);
            this.menuPopRel1.Text = "&1";
            // 
            // menuPopRel2
            // 
            this.menuPopRel2.Name = "menuPopRel2";
            this.menuPopRel2.Size = new System.Drawing.Size(88, 22);
            this.menuPopRel2.Text = "&2";
            // 
            // menuPopRel3
            // 
            this.menuPopRel3.Name = "menuPopRel3";
            this.menuPopRel3.Size = new System.Drawing.Size(88, 22);
            this.menuPopRel3.Text = "&3";
            // 
            // menuPopRel4
            // 
            this.menuPopRel4.Name = "menuPopRel4";
            this.menuPopRel4.Size = new System.Drawing.Size(88, 22);
            this.menuPopRel4.Text = "&4";
            // 
            // menuPopRel5
            // 
            this.menuPopRel5.Name = "menuPopRel5";
            this.menuPopRel5.Size = new System.Drawing.Size(88, 22);
            this.menuPopRel5.Text = "&5";
            // 
            // menuPopRel6
            // 
            this.menuPopRel6.Name = "menuPopRel6";
            this.menuPopRel6.Size = new System.Drawing.Size(88, 22);
            this.menuPopRel6.Text = "&6";
            // 
            // menuPopOriented
            // 
            this.menuPopOriented.Name = "menuPopOriented";
            this.menuPopOriented.Size = new System.Drawing.Size(241, 22);
            this.menuPopOriented.Text = "&Oriented FRF";
            // 
            // menuPopStability
            // 
            this.menuPopStability.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPopDOC,
            this.menuPopFeedrate,
            this.menuPopArea,
            this.menuPopMRR,
            this.menuPopPower,
            this.menuPopDashboard,
            this.toolStripMenuItem2,
            this.menuPopSetDOC,
            this.menuPopSetCC,
            this.toolStripMenuItem1,
            this.menuPop3D});
            this.menuPopStability.Name = "menuPopStability";
            this.menuPopStability.Size = new System.Drawing.Size(241, 22);
            this.menuPopStability.Text = "&Stability (PPCM) Plots";
            // 
            // menuPopDOC
            // 
            this.menuPopDOC.Name = "menuPopDOC";
            this.menuPopDOC.Size = new System.Drawing.Size(293, 22);
            this.menuPopDOC.Text = "&Depth of Cut";
            // 
            // menuPopFeedrate
            // 
            this.menuPopFeedrate.Name = "menuPopFeedrate";
            this.menuPopFeedrate.Size = new System.Drawing.Size(293, 22);
            this.menuPopFeedrate.Text = "&Axial Feedrate";
            // 
            // menuPopArea
            // 
            this.menuPopArea.Name = "menuPopArea";
            this.menuPopArea.Size = new System.Drawing.Size(293, 22);
            this.menuPopArea.Text = "&Cross Section Area";
            // 
            // menuPopMRR
            // 
            this.menuPopMRR.Name = "menuPopMRR";
            this.menuPopMRR.Size = new System.Drawing.Size(293, 22);
            this.menuPopMRR.Text = "&Metal Removal Rate";
            // 
            // menuPopPower
            // 
            this.menuPopPower.Name = "menuPopPower";
            this.menuPopPower.Size = new System.Drawing.Size(293, 22);
            this.menuPopPower.Text = "&Power";
            // 
            // menuPopDashboard
            // 
            this.menuPopDashboard.Name = "menuPopDashboard";
            this.menuPopDashboard.Size = new System.Drawing.Size(293, 22);
            this.menuPopDashboard.Text = "Dashboard";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(290, 6);
            // 
            // menuPopSetDOC
            // 
            this.menuPopSetDOC.ForeColor = System.Drawing.Color.Green;
            this.menuPopSetDOC.Name = "menuPopSetDOC";
            this.menuPopSetDOC.Size = new System.Drawing.Size(293, 22);
            this.menuPopSetDOC.Text = "&Set Cutting Parameters to Cursor Position";
            // 
            // menuPopSetCC
            // 
            this.menuPopSetCC.ForeColor = System.Drawing.Color.Blue;
            this.menuPopSetCC.Name = "menuPopSetCC";
            this.menuPopSetCC.Size = new System.Drawing.Size(293, 22);
            this.menuPopSetCC.Text = "Set &Current Conditions to Cursor Position";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(290, 6);
            // 
            // menuPop3D
            // 
            this.menuPop3D.Name = "menuPop3D";
            this.menuPop3D.Size = new System.Drawing.Size(293, 22);
            this.menuPop3D.Text = "&3D Depth of Cut Plot";
            // 
            // menuPopSep2
            // 
            this.menuPopSep2.Name = "menuPopSep2";
            this.menuPopSep2.Size = new System.Drawing.Size(238, 6);
            // 
            // toolStripMenuItem32
            // 
            this.toolStripMenuItem32.Name = "toolStripMenuItem32";
            this.toolStripMenuItem32.Size = new System.Drawing.Size(241, 22);
            this.toolStripMenuItem32.Text = "&Export Plot Data (Entire Range)";
            // 
            // toolStripMenuItem33
            // 
            this.toolStripMenuItem33.Name = "toolStripMenuItem33";
            this.toolStripMenuItem33.Size = new System.Drawing.Size(241, 22);
            this.toolStripMenuItem33.Text = "&Export Plot Data (Window Only)";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(235, 6);
            // 
            // exportPlotDataEntireRangeToolStripMenuItem
            // 
            this.exportPlotDataEntireRangeToolStripMenuItem.Name = "exportPlotDataEntireRangeToolStripMenuItem";
            this.exportPlotDataEntireRangeToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.exportPlotDataEntireRangeToolStripMenuItem.Text = "&Export Plot Data (Entire Range)";
            // 
            // exportPlotDataWindowOnlyToolStripMenuItem
            // 
            this.exportPlotDataWindowOnlyToolStripMenuItem.Name = "exportPlotDataWindowOnlyToolStripMenuItem";
            this.exportPlotDataWindowOnlyToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.exportPlotDataWindowOnlyToolStripMenuItem.Text = "&Export Plot Data (Window Only)";
            // 
            // PopMenuItems
            // 
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.PopMenu);
            this.Name = "PopMenuItems";
            this.MainMenuStrip = this.PopMenu;
            this.PopMenu.ResumeLayout(false);
            this.PopMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
