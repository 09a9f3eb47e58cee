using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// The adapters stacked between the spindle and the holder, edited in place in the array
    /// the caller hands in as Holder: each slot is picked and edited through the holder search,
    /// or cleared. A slot is used when its HolderNumber is set.
    /// </summary>
    public class DlgAdapters : Form
    {
        public DravevexPreferenceParams Prefs;
        public int DC = 0;
        public HolderParams[] Holder;
        public ToolParams Tool = new ToolParams();
        ListBox lbAdapters;

        public DlgAdapters()
        {
            lbAdapters = new ListBox();
            lbAdapters.Location = new Point(12, 12);
            lbAdapters.Size = new Size(420, 100);
            lbAdapters.DoubleClick += new EventHandler(bnEdit_Click);
            Button bnEdit = new Button();
            bnEdit.Text = "Edit...";
            bnEdit.Location = new Point(12, 122);
            bnEdit.Click += new EventHandler(bnEdit_Click);
            Button bnClear = new Button();
            bnClear.Text = "Clear";
            bnClear.Location = new Point(96, 122);
            bnClear.Click += new EventHandler(bnClear_Click);
            Button bnOK = new Button();
            bnOK.Text = "OK";
            bnOK.DialogResult = DialogResult.OK;
            bnOK.Location = new Point(356, 122);
            Controls.Add(lbAdapters);
            Controls.Add(bnEdit);
            Controls.Add(bnClear);
            Controls.Add(bnOK);
            AcceptButton = bnOK;
            ClientSize = new Size(444, 158);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Adapters";
            Load += new EventHandler(DlgAdapters_Load);
        }

        private void DlgAdapters_Load(object sender, EventArgs e)
        {
            WriteToList();
            if (lbAdapters.Items.Count > 0)
                lbAdapters.SelectedIndex = 0;
        }

        void WriteToList()
        {
            int Sel = lbAdapters.SelectedIndex;
            lbAdapters.Items.Clear();
            for (int i = 0; Holder != null && i < Holder.Length; i++)
            {
                string Units = (Prefs != null && Prefs.MetricUnits == 0) ? " in" : " mm";
                double L = Holder[i].GageLength * ((Prefs != null && Prefs.MetricUnits == 0) ? 39.37007874015748 : 1000.0);
                lbAdapters.Items.Add("Adapter " + (i + 1).ToString() + ": " +
                    (Holder[i].HolderNumber.Length > 0 ? Holder[i].LongName() + ", gage length " + L.ToString("F3") + Units : "(none)"));
            }
            lbAdapters.SelectedIndex = Math.Min(Sel, lbAdapters.Items.Count - 1);
        }

        private void bnEdit_Click(object sender, EventArgs e)
        {
            int i = lbAdapters.SelectedIndex;
            if (i < 0) return;
            IxmeLiaHolderSearch Dlg = new IxmeLiaHolderSearch();
            Dlg.Holder = new HolderParams();
            Dlg.Holder.Copy(Holder[i]);
            Dlg.Tool.Copy(Tool);
            Dlg.Manufacturer = Holder[i].Manufacturer;
            Dlg.Prefs = Prefs;
            Dlg.MetricUnits = (Prefs != null) ? Prefs.MetricUnits : 1;
            Dlg.DC = DC;
            Dlg.FullEdit = true;
            if (Dlg.ShowDialog() == DialogResult.OK)
                Holder[i].Copy(Dlg.Holder);
            Dlg.Dispose();
            WriteToList();
        }

        private void bnClear_Click(object sender, EventArgs e)
        {
            int i = lbAdapters.SelectedIndex;
            if (i < 0) return;
            Holder[i].Clear();
            WriteToList();
        }
    }
}
