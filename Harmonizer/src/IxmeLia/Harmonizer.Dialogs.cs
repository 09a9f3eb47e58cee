/*
 * Event handlers on the main form that open modal dialogs and feed them the current entry of the
 * per-slot arrays (Tool, Material, MP, Machine) chosen by Num, along with the shared PP and HP
 * settings. The tool and material database editors work on a fresh copy and write it back only
 * when the user confirms. After either editor closes, the form reloads the manufacturer lists and
 * redraws. Bitmap export paints both graphs into an off-screen image at a user-chosen size and
 * then offers to save it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace IxmeLia
{
	public partial class Harmonizer : System.Windows.Forms.Form
    {
		private void bnToolDB_Click(object sender, System.EventArgs e)
		{
			// Tool Database
			IxmeLiaToolSearch dlg=new IxmeLiaToolSearch();
			// The dialog edits a new ToolParams filled from Tool[Num], so cancelling leaves the
			// current tool untouched.
			dlg.Tool=new ToolParams();
            dlg.Tool.Copy(Tool[Num]);
			dlg.XmlToolDB=ToolDB;
			dlg.Manufacturer=HP.ToolMake;
			// A separate preferences object carries only the four data-file names from PP into the
			// dialog.
			DravevexPreferenceParams TPP=new DravevexPreferenceParams();
			TPP.MachineFilename=PP.MachineFilename;
			TPP.HolderFilename=PP.HolderFilename;
			TPP.ToolFilename=PP.ToolFilename;
			TPP.MaterialFilename=PP.MaterialFilename;
			dlg.Prefs=TPP;
			dlg.MetricUnits=PP.MetricUnits;
			dlg.DC=0;
			dlg.FullEdit=true;
			dlg.FullFilename="";

			// Only an OK result copies the edited tool and manufacturer back; the list reload then
			// picks up the new manufacturer.
			if (dlg.ShowDialog()==DialogResult.OK)
			{ 
				Tool[Num].Copy(dlg.Tool); 
				HP.ToolMake=dlg.Manufacturer;
                LoadManufacturerLists(); 
			}

			dlg.Dispose();
            
            // Controls and screen are refreshed whether the dialog was accepted or cancelled.
            UpdateToolControls();
            ScreenUpdate(1, 0);	
		}

        private void menuSSV_Click(object sender, System.EventArgs e)
        {
            DlgSSV dlg = new DlgSSV();
            CutParams CP = new CutParams();
            CP.SpindleSpeed = MP[Num].SpindleSpeed;
            dlg.Cut = CP;
            dlg.Tool = Tool[Num];
            dlg.Modes = null;
            dlg.Machine = Machine[Num];
            // The dialog starts at the frequency currently held in MarkerFrequency.
            dlg.InitFreq = (double)MarkerFrequency;
            dlg.ShowDialog();
        }

        private void cbMainUnits_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            ScreenUpdate(0, 0, 0);
        }

        private void menuExportBitmap_Click(object sender, System.EventArgs e)
        {
            DlgExportHiRes dlg = new DlgExportHiRes();
            dlg.ShowDialog();
            // Size, magnification and the B value are read without checking how the dialog was
            // closed.
            int newW = dlg.W;
            int newH = dlg.H;
            int Mag = dlg.F;
            int BW = dlg.B;

            // create Bitmap
            Bitmap Bit = new Bitmap(newW, newH, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            Rectangle rect = new Rectangle(0, 0, Bit.Width, Bit.Height);
            Graphics g = Graphics.FromImage(Bit);
            g.FillRectangle(Brushes.LightBlue, rect);
            Rectangle rect2 = new Rectangle(); //make sure the same proportions as on in-window resize
            rect2.X = 0;
            rect2.Width = rect.Width;
            rect2.Y = 0;
            // The top graph gets 59% of the height, matching the in-window layout; a 1000 px tall
            // image gives a 590 px band.
            rect2.Height = (int)((float)rect.Height * 0.59);
            graph1.Graph[0].AxisPaint(rect2, g, 1, (float)Mag, BW);

            rect = new Rectangle(0, 0, Bit.Width, Bit.Height);
            rect2.X = 0;
            rect2.Width = rect.Width;
            // The bottom graph starts at 60% and spans 40%, so at 1000 px it covers 600 to 1000,
            // leaving a 10 px gap below the top band.
            rect2.Y = (int)(((float)rect.Height) * 0.6);
            rect2.Height = (int)(((float)rect.Height) * 0.4);
            // Clipping keeps the second graph's painting inside its own band so it cannot overdraw
            // the top graph.
            g.Clip = new Region(rect2);
            
            graph1.Graph[1].AxisPaint(rect2, g, 1, (float)Mag, BW);

            SaveFileDialog SFD = new SaveFileDialog();
            SFD.Title = "Export Graph as Bitmap";
            SFD.Filter = "Bitmap files (*.bmp)|*.bmp|All files (*.*)|*.*";
            // The bitmap is written only if a file name is chosen; otherwise the rendering is
            // discarded.
            if (SFD.ShowDialog() == DialogResult.OK)
            {
                Bit.Save(SFD.FileName);
            }
        }

        private void menuCompare_Click(object sender, System.EventArgs e)
        {
            // The comparison dialog receives this form as parent plus the form's arrays and
            // settings objects themselves.
            DlgCompare compareDlg = new DlgCompare();
            compareDlg.PP = PP;
            compareDlg.CurrentDirectory = CurrentDirectory;
            compareDlg.HParent = this;
            compareDlg.Num = Num;
            compareDlg.FileName = FileName;
            compareDlg.HP = HP;
            compareDlg.BF = BF;
            compareDlg.MP = MP;
            compareDlg.CP = CP;
            compareDlg.SP = SP;
            compareDlg.Tool = Tool;
            compareDlg.Holder = Holder;
            compareDlg.Machine = Machine;
            compareDlg.Material = Material;

            compareDlg.ShowDialog();
        }

        private void menuCuttingCalculator_Click(object sender, System.EventArgs e)
        {
            DlgCutCalc dlg = new DlgCutCalc();

            dlg.TP = Tool[Num];
            dlg.Mat = Material[Num];

            dlg.CP = new CutParams();
            dlg.TP = Tool[Num];
            dlg.CP.WidthOfCut = MP[Num].WidthOfCut;
            dlg.CP.DepthOfCut = MP[Num].DepthOfCut;
            dlg.CP.ChipLoad = MP[Num].ChipLoad;
            // The calculator is seeded with the tuned speed rather than the plain spindle speed
            // used by the SSV dialog.
            dlg.CP.SpindleSpeed = MP[Num].TunedSpeed;

            dlg.ShowDialog();

        }

        private void bnMaterialDB_Click(object sender, System.EventArgs e)
        {
            IxmeLiaMaterialSearch dlg = new IxmeLiaMaterialSearch();
            dlg.Material = new MaterialParams();
            // Same copy-then-commit pattern as the tool editor: Material[Num] changes only on OK.
            dlg.Material.Copy(Material[Num]);
            dlg.XmlMaterialDB = MaterialDB;
            dlg.Manufacturer = HP.MaterialMake;
            DravevexPreferenceParams TPP = new DravevexPreferenceParams();
            TPP.MachineFilename = PP.MachineFilename;
            TPP.HolderFilename = PP.HolderFilename;
            TPP.ToolFilename = PP.ToolFilename;
            TPP.MaterialFilename = PP.MaterialFilename;
            dlg.Prefs = TPP;
            dlg.MetricUnits = PP.MetricUnits;
            dlg.FullEdit = true;
            dlg.FullFilename = "";

            if (dlg.ShowDialog() == DialogResult.OK)
            { Material[Num].Copy(dlg.Material);  
              HP.MaterialMake = dlg.Manufacturer;
              LoadManufacturerLists(); }

            dlg.Dispose();
            
            UpdateMaterialControls();
            ScreenUpdate(1, 0);
        }

    }
}
