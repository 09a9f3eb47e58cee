using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// The cut dialogs' tool picker, on the pattern of IxmeLiaMachineUC2: pick a tool of the
    /// database by name, or type a name and add the tool (a same-name clash asks for a new name,
    /// a tool stored under another name asks what to do).
    /// </summary>
    public class IxmeLiaToolUC2 : UserControl
    {
        public int DC = 0;
        public ToolParams Tool;
        public ToolDatabase ToolDB;
        public event EventHandler ToolUpdate;
        public ComboBox cbTool;
        public Button bnToolAdd;
        // Maps each ToolDB.DB index to its cbTool item index.
        int[] IndexTool;

        public IxmeLiaToolUC2()
        {
            Label label1 = new Label();
            cbTool = new ComboBox();
            bnToolAdd = new Button();
            SuspendLayout();
            label1.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label1.Location = new Point(3, 3);
            label1.Size = new Size(109, 25);
            label1.Text = "Tool Name";
            label1.TextAlign = ContentAlignment.MiddleRight;
            cbTool.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbTool.Location = new Point(118, 3);
            cbTool.Name = "cbTool";
            cbTool.Size = new Size(398, 24);
            cbTool.SelectionChangeCommitted += new EventHandler(cbTool_SelectionChangeCommitted);
            cbTool.Leave += new EventHandler(cbTool_Leave);
            bnToolAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bnToolAdd.Location = new Point(523, 3);
            bnToolAdd.Name = "bnToolAdd";
            bnToolAdd.Size = new Size(87, 24);
            bnToolAdd.TabStop = false;
            bnToolAdd.Text = "Add to DB";
            bnToolAdd.Click += new EventHandler(bnToolAdd_Click);
            Controls.Add(bnToolAdd);
            Controls.Add(cbTool);
            Controls.Add(label1);
            Size = new Size(614, 33);
            ResumeLayout(false);
        }

        public void Configure(ToolParams T, ToolDatabase DB)
        {
            Tool = T;
            ToolDB = DB;
            ToolComboBoxUpdate();
            Redraw();
        }

        // Selects the stored tool equal to Tool; Add is offered (outside DC mode) when none is.
        public void Redraw()
        {
            int i;
            if (ToolDB.Compare(Tool, out i) == 3 && IndexTool[i] >= 0)
            {
                cbTool.SelectedIndex = IndexTool[i];
                bnToolAdd.Enabled = false;
            }
            else
            {
                cbTool.SelectedIndex = -1;
                cbTool.Text = Tool.Name;
                bnToolAdd.Enabled = (DC == 0);
            }
        }

        private void ToolComboBoxUpdate()
        {
            cbTool.Items.Clear();
            IndexTool = new int[ToolDB.DB == null ? 0 : ToolDB.DB.Length];
            for (int i = 0; i < IndexTool.Length; i++)
            {
                IndexTool[i] = cbTool.Items.Add(ToolDB.DB[i].Name);
            }
        }

        void Changed()
        {
            Redraw();
            if (ToolUpdate != null)
            {
                ToolUpdate(this, null);
            }
        }

        private void cbTool_SelectionChangeCommitted(object sender, EventArgs e)
        {
            for (int i = 0; i < IndexTool.Length; i++)
            {
                if (IndexTool[i] == cbTool.SelectedIndex)
                {
                    Tool.Copy(ToolDB.DB[i]);
                }
            }
            Changed();
        }

        // Only the name is taken from the typed text.
        private void cbTool_Leave(object sender, EventArgs e)
        {
            Tool.Name = cbTool.Text;
            Changed();
        }

        private void bnToolAdd_Click(object sender, EventArgs e)
        {
            int i, idx;
            i = ToolDB.Compare(Tool, out idx);
            if (i == 1)
            {   // Same name, other values: ask for a new name and try again.
                DlgToolRename dlg = new DlgToolRename();
                dlg.ToolDB = ToolDB;
                dlg.OldName = Tool.Name;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Tool.Name = dlg.textBox2.Text;
                    bnToolAdd_Click(null, null);
                    return;
                }
            }
            if (i == 2)
            {   // The same tool under another name.
                DlgToolSameName dlg = new DlgToolSameName();
                dlg.NewName = Tool.Name;
                dlg.OldName = ToolDB.DB[idx].Name;
                dlg.ShowDialog();
                if (dlg.Result == 1)
                    i = 0;
                else if (dlg.Result == 2)
                {
                    ToolDB.DB[idx].Copy(Tool);
                    ToolDB.Sort();
                    ToolDB.Save(false);
                }
                else if (dlg.Result == 3)
                    Tool.Copy(ToolDB.DB[idx]);
            }
            if (i == 0)
            {
                ToolDB.Add(Tool);
                ToolDB.Sort();
                ToolDB.Save(false);
            }
            ToolComboBoxUpdate();
            Changed();
        }
    }
}
