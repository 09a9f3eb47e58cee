using System;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// Tool picker of the cut-data pages, in the pattern of IxmeLiaMaterialUC2: a list of the
    /// tool database's entries. Picking one copies it into the page's ToolParams and raises
    /// ToolUpdate. With DC = 1 (a data collector sets the tool) the list is locked.
    /// </summary>
    public class IxmeLiaToolUC2 : UserControl
    {
        public int DC = 0;
        public ToolParams Tool;
        public ToolDatabase ToolDB;
        public event EventHandler ToolUpdate;

        private Label label1;
        private ComboBox cbTool;

        public IxmeLiaToolUC2()
        {
            InitializeComponent();
        }

        public void Configure(ToolParams T, ToolDatabase DB)
        {
            Tool = T;
            ToolDB = DB;
            cbTool.Items.Clear();
            if (ToolDB != null && ToolDB.DB != null)
                for (int i = 0; i < ToolDB.DB.Length; i++)
                    cbTool.Items.Add(ToolDB.DB[i].LongName());
            Redraw();
        }

        /// <summary>Selects the stored entry identical to Tool (Compare gives 3), else shows Tool's name as free text.</summary>
        public void Redraw()
        {
            cbTool.Enabled = DC != 1;
            if (Tool == null) return;
            int i = -1;
            if (ToolDB == null || ToolDB.Compare(Tool, out i) != 3) i = -1;
            cbTool.SelectedIndex = i;
            if (i < 0) cbTool.Text = Tool.LongName();
        }

        private void cbTool_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int i = cbTool.SelectedIndex;
            if (i < 0 || ToolDB == null || ToolDB.DB == null || i >= ToolDB.DB.Length) return;
            Tool.Copy(ToolDB.DB[i]);
            if (ToolUpdate != null) ToolUpdate(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.cbTool = new ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 25);
            this.label1.Text = "Tool";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTool
            // 
            this.cbTool.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbTool.Location = new System.Drawing.Point(100, 3);
            this.cbTool.Name = "cbTool";
            this.cbTool.Size = new System.Drawing.Size(400, 24);
            this.cbTool.TabIndex = 0;
            this.cbTool.SelectionChangeCommitted += new EventHandler(this.cbTool_SelectionChangeCommitted);
            // 
            // IxmeLiaToolUC2
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbTool);
            this.Name = "IxmeLiaToolUC2";
            this.Size = new System.Drawing.Size(510, 32);
            this.ResumeLayout(false);
        }
    }
}
