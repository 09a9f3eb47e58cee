/*
 * Saves the current RCSA results as an indented XML data file, opens entries from a five-item
 * recent-files menu, keeps that list and its menu items in step, asks whether to save before
 * changes are discarded, and resolves relative comparison-file paths against the open file's
 * folder. The save builds the whole document in memory under a culture that uses "." as the
 * decimal separator, and restores the caller's culture on both of its normal exits. It writes a
 * "0" placeholder into DataIntegrity, hashes the text, and puts the hash in place of the
 * placeholder before writing to disk. Opening a recent file consults FileModified first when the
 * form is marked modified, and RecentFilesUpdate keeps Prefs.RecentFile ordered most-recent-first.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Xml;

using VBExcel = Microsoft.Office.Interop.Excel;
using Excel19 = Microsoft.Office.Interop.Excel;

using MySql.Data.Common;
using MySql.Data.MySqlClient;

using Microsoft.Win32;
using SharpGL;
using SharpGL.Enumerations;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace IxmeLia
{
    public partial class DRAVEVEX : System.Windows.Forms.Form
    {
        private void menuSaveAsRCSA_Click(object sender, EventArgs e)
        {
            int i;
            int LastMachineType, j;
            string Fname;
            XmlTextWriter xf;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "DRAVEVEX RCSA Results - Save File";
            saveFileDialog1.Filter = "DRAVEVEX Data Files (*.dravevex)|*.dravevex|All files (*.*)|*.*";
            saveFileDialog1.InitialDirectory = CurrentDirectory;
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.FileName = Path.GetFileName(this.FileName);
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            Fname = saveFileDialog1.FileName;
            DlgSaveProgress ProgressForm = new DlgSaveProgress();
            ProgressForm.Show();
            ProgressForm.Refresh();
            StringBuilder sb = new StringBuilder();
            System.IO.StringWriter sw = new System.IO.StringWriter(sb);
            xf = new XmlTextWriter(sw);
            // ci gets "." as the decimal separator so every number written below has the same
            // format; ci0 is the unchanged copy that is restored on the error path and at the end.
            System.Globalization.CultureInfo ci = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            System.Globalization.CultureInfo ci0 = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            ci.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            xf.Formatting = Formatting.Indented;
            xf.Namespaces = false;
            xf.WriteStartDocument();
            xf.WriteStartElement("", "DravevexDataFile", "");
            i = 0;
            // P is written with MachineType 0, and the real value is put back straight away;
            // SetMachineType near the end reapplies it.
            LastMachineType = P.MachineType;
            P.MachineType = 0;
            P.FileWrite(xf);
            P.MachineType = LastMachineType;
            Machine.FileWrite(xf);
            Holder.FileWrite(xf);
            Tool.FileWrite(xf);
            Material.FileWrite(xf);
            Cut.FileWrite(xf);
            Stability.FileWrite(xf);
            // Channels 0 and 1 are written through a temporary copy with Integration 0 and both
            // calibration factors 1, so Ch[0] and Ch[1] themselves are not changed.
            DravevexChannel Chtemp = new DravevexChannel();
            Chtemp.Copy(Ch[0]);
            Chtemp.Integration = 0;
            Chtemp.StimSensor.CalFactor = 1;
            Chtemp.RespSensor.CalFactor = 1;
            Chtemp.FileWrite(xf, 0);
            Chtemp.Copy(Ch[1]);
            Chtemp.Integration = 0;
            Chtemp.StimSensor.CalFactor = 1;
            Chtemp.RespSensor.CalFactor = 1;
            Chtemp.FileWrite(xf, 1);
            // Ch[4] and Ch[5] are written into slots 2 and 3, and slots 4 and 5 are filled from a
            // freshly constructed channel.
            Ch[4].FileWrite(xf, 2);
            Ch[5].FileWrite(xf, 3);
            DravevexChannel Ch_Temp = new DravevexChannel();
            Ch_Temp.FileWrite(xf, 4);
            Ch_Temp.FileWrite(xf, 5);
            xf.WriteStartElement("", "PlotRanges", "");
            // Seventeen plots go into PlotRanges: indexes 0–13 followed by 28–30.
            for (i = 0; i < 14; i++) Plot[i].FileWrite(xf);
            for (i = 28; i <= 30; i++) Plot[i].FileWrite(xf);
            xf.WriteEndElement();
            Modes.FileWrite(xf);
            ArtifactDirect.FileWrite(xf, "ArtifactModalParameters");
            ArtifactCross.FileWrite(xf, "ArtifactModalCrossParameters");
            for (i = 0; i < 6; i++) Data.Enable[i] = Ch[i].Enable;
            DravevexData RCSA_Result = new DravevexData();
            RCSA_Result.FreqRes = Data.FreqRes;
            RCSA_Result.Enable[0] = 1;
            // The result is taken from these plot series only when both exist and hold exactly
            // 13109 points. Element j of series 68 goes to even slot 2j and series 69 to odd slot
            // 2j+1, so j = 3 fills slots 6 and 7. If the check fails, row 0 keeps the values it
            // was constructed with.
            if (MaxPlot1.S[68].YData != null && MaxPlot1.S[69].YData != null && MaxPlot1.S[68].YData.Length == 13109 && MaxPlot1.S[69].YData.Length == 13109)
            {
                for (j = 0; j < 13109; j++)
                {
                    RCSA_Result.ComplexG[0, j * 2] = (float)MaxPlot1.S[68].YData[j];
                    RCSA_Result.ComplexG[0, j * 2 + 1] = (float)MaxPlot1.S[69].YData[j];
                }
                for (j = 0; j < 13109; j++) RCSA_Result.Coherence[0, j] = Data.Coherence[0, j];
            }
            RCSA_Result.Enable[1] = 0;
            // Row 1 is enabled only when series 70 and 71 pass the same check.
            if (MaxPlot1.S[70].YData != null && MaxPlot1.S[71].YData != null && MaxPlot1.S[70].YData.Length == 13109 && MaxPlot1.S[71].YData.Length == 13109)
            {
                RCSA_Result.Enable[1] = 1;
                for (j = 0; j < 13109; j++)
                {
                    RCSA_Result.ComplexG[1, j * 2] = (float)MaxPlot1.S[70].YData[j];
                    RCSA_Result.ComplexG[1, j * 2 + 1] = (float)MaxPlot1.S[71].YData[j];
                }
                for (j = 0; j < 13109; j++) RCSA_Result.Coherence[1, j] = Data.Coherence[1, j];
            }

            // Rows 2 and 3 copy Data rows 4 and 5, and their enable flags come from channels 4 and
            // 5 through Data.Enable. Rows 4 and 5 are disabled.
            RCSA_Result.Enable[2] = Data.Enable[4];
            RCSA_Result.Enable[3] = Data.Enable[5];
            RCSA_Result.Enable[4] = 0;
            RCSA_Result.Enable[5] = 0;
            for (j = 0; j < 13109; j++)
            {
                RCSA_Result.ComplexG[2, j * 2] = Data.ComplexG[4, j * 2];
                RCSA_Result.ComplexG[2, j * 2 + 1] = Data.ComplexG[4, j * 2 + 1];
                RCSA_Result.ComplexG[3, j * 2] = Data.ComplexG[5, j * 2];
                RCSA_Result.ComplexG[3, j * 2 + 1] = Data.ComplexG[5, j * 2 + 1];
            }
            for (j = 0; j < 13109; j++)
            {
                RCSA_Result.Coherence[2, j] = Data.Coherence[4, j];
                RCSA_Result.Coherence[3, j] = Data.Coherence[5, j];
            }
            RCSA_Result.FileWrite(xf, 0);
            // The placeholder "0" is what gets replaced by the hash after the MD5 has been
            // computed over the text that still contains it.
            xf.WriteElementString("DataIntegrity", "0");
            xf.WriteEndElement();
            // Both writers are flushed and closed before sb is read, so the buffer holds the
            // complete document.
            xf.Flush();
            sw.Flush();
            xf.Close();
            sw.Close();
            try
            {
                XmlTextWriter xw = new XmlTextWriter(Fname, new UTF8Encoding(false));
                // A StringWriter makes the declaration say utf-16. It is changed to utf-8 to match
                // the UTF8Encoding (without a byte-order mark) that the file is written with. This
                // is done before hashing, so the hash covers the utf-8 text.
                sb.Replace("utf-16", "utf-8");
                string hash = Crypto.GetMd5Hash(sb.ToString());
                sb.Replace("<DataIntegrity>0", "<DataIntegrity>" + hash);
                // WriteRaw puts the prepared text into the file as it stands, with no further
                // escaping.
                xw.WriteRaw(sb.ToString());
                xw.Flush();
                xw.Close();
            }
            catch {
                ProgressForm.Close();
                ProgressForm.Dispose();
                MessageBox.Show("Unable to save to: " + Fname, "File Save Error!", MessageBoxButtons.OK);
                System.Threading.Thread.CurrentThread.CurrentCulture = ci0;
                return;
            }
            // The next dialog starts in the saved file's folder; if no folder can be taken from
            // the name, it falls back to the preferences data directory.
            try { CurrentDirectory = Path.GetDirectoryName(Fname); }
            catch { CurrentDirectory = Prefs.DataDirectory; }
            // This blocks the UI thread for one second while the progress form stays visible.
            Thread.Sleep(1000);
            ProgressForm.Close();
            ProgressForm.Dispose();
            System.Threading.Thread.CurrentThread.CurrentCulture = ci0;
            SetMachineType(P.MachineType);
            Modified = 0;
            ModifiedData = 0;
            return;
        }
        private void menuRecent_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // Because of short-circuiting, the save prompt appears only when Modified is 1; a
            // result of 1 (Cancel, or a save that did not succeed) leaves the current file open.
            if (Modified == 1 && FileModified() == 1) { return; }
            int i = -1;
            if (item == menuRecent1) i = 0;
            if (item == menuRecent2) i = 1;
            if (item == menuRecent3) i = 2;
            if (item == menuRecent4) i = 3;
            if (item == menuRecent5) i = 4;
            if (i >= 0)
            {
                // After the file is opened, acquisition is set up again, and the simulation module
                // is configured only when the device reports that it is connected.
                FileOpen(Prefs.RecentFile[i], 0, 0);
                DaqSetup();
                if (NewDAQ.IsConnected) NewDAQ.ConfigureSimModule(true, false);
            }
            return;
        }
        /// <summary>
        /// Type 1 moves fname to the front of the list; any other Type only refreshes the menu
        /// items. An empty fname returns before the menus are refreshed.
        /// </summary>
        private void RecentFilesUpdate(int Type, string fname)
        {
            if (Type == 1)
            {
                int i;
                if (fname == "") return;
                int n = 4;
                // n is the last index that matches, or 4 when there is no match. For the list
                // [A,B,C,D,E] and fname C, n = 2: slot 2 takes B and slot 1 takes A, giving
                // [C,A,B,D,E]. A new name instead pushes E off the end.
                for (i = 0; i < 5; i++) { if (fname == Prefs.RecentFile[i]) { n = i; } }
                for (i = n; i > 0; i--) { Prefs.RecentFile[i] = Prefs.RecentFile[i - 1]; }
                Prefs.RecentFile[0] = fname;
                FileName = fname;
            }
            // Each item shows only the file name, and items whose entry is empty are hidden.
            menuRecent1.Text = Path.GetFileName(Prefs.RecentFile[0]);
            if (Prefs.RecentFile[0] == "") menuRecent1.Visible = false; else menuRecent1.Visible = true;
            menuRecent2.Text = Path.GetFileName(Prefs.RecentFile[1]);
            if (Prefs.RecentFile[1] == "") menuRecent2.Visible = false; else menuRecent2.Visible = true;
            menuRecent3.Text = Path.GetFileName(Prefs.RecentFile[2]);
            if (Prefs.RecentFile[2] == "") menuRecent3.Visible = false; else menuRecent3.Visible = true;
            menuRecent4.Text = Path.GetFileName(Prefs.RecentFile[3]);
            if (Prefs.RecentFile[3] == "") menuRecent4.Visible = false; else menuRecent4.Visible = true;
            menuRecent5.Text = Path.GetFileName(Prefs.RecentFile[4]);
            if (Prefs.RecentFile[4] == "") menuRecent5.Visible = false; else menuRecent5.Visible = true;
            return;
        }
        private int FileModified()// returns 1 to abort, 0 to continue
        {
            int Test = 0;
            // No returns 0. Cancel, or closing the box, returns 1. Yes starts at 1 and becomes 0
            // only if the copy-protection check returns 0 and saving under the existing name
            // returns 0.
            System.Windows.Forms.DialogResult result1 = MessageBox.Show("Do you want to save your changes?", "Warning: The current file has been modified since it was last saved.", System.Windows.Forms.MessageBoxButtons.YesNoCancel);
            if (result1 == System.Windows.Forms.DialogResult.No) { Test = 0; }
            if (result1 == System.Windows.Forms.DialogResult.Cancel) { Test = 1; }
            if (result1 == System.Windows.Forms.DialogResult.Yes)
            {
                Test = 1;
                if (CheckCopyProtection() == 0)
                {
                    // When FileName has at most one character, FileSave is called with its second
                    // argument set to 1 and its result is not checked, so Test stays 1.
                    if (FileName.Length > 1) { if (FileSave(FileName, 0, 0, 0) == 0) Test = 0; }
                    else FileSave(FileName, 1, 0, 0);
                }
            }
            return Test;
        }
        public string GetCompareFileName(string f)
        {
            FileInfo  fi = new FileInfo(f);
            string fr = fi.FullName;
            try
            {
                // A leading ".\" or a bare (not rooted) file name resolves against the current data file's
                // folder; any other path keeps the FileInfo full path. If FileName cannot supply a
                // folder, the exception is swallowed and that full path is returned.
                if (f.StartsWith(@".\") == true) fr = Path.GetDirectoryName(FileName) + f.Substring(1);
                else if (f.Contains(@"\") == false && !Path.IsPathRooted(f)) fr = Path.GetDirectoryName(FileName) + @"\" + f;
            }
            catch { }
            // If f is ".\run2.dravevex" and FileName is C:\data\cut.dravevex, Substring(1) keeps
            // the backslash and gives C:\data\run2.dravevex. A bare run2.dravevex gets a backslash
            // added and reaches the same result.
            return fr;
        }

    }
}
