/*
 * Builds editor panels of label-and-box rows, each row tied by reflection to a public field of a
 * record object. CreateRows makes one row per row of the mapping table: a CheckBox when the format
 * column is "I", a TextBox otherwise. WriteRows fills each box from its field, sets the length
 * units in the labels and stacks the visible rows, and Get parses the boxes back into the fields.
 * Leaving a box or pressing Enter runs Get and then WriteRows, and WriteRows first calls
 * ParamChanged, which the three subclasses turn into their SimpleChange delegate. Each subclass
 * supplies only its table and its record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// The delegates carry no arguments, so the owner reads the record itself.
    /// </summary>
    public delegate void MachineParamChanged();
    public delegate void MaterialParamChanged();
    public delegate void HolderParamChanged();

    /// <summary>
    /// The editor panel of the Machine, Holder and Material searches, the plain form of
    /// IxmeLiaToolPanel: one row (label and box) for each field of the database's Mapping table
    /// (field, display name, XML name, format, -, common). Lengths (display names ending in "(m)")
    /// show in inches or millimetres after MetricUnits; fields not marked common show only with
    /// ShowAll. Empty boxes and negative numbers are "not part of the search", as in the tool panel.
    /// </summary>
    public class IxmeLiaParamPanel : UserControl
    {
        public int MetricUnits = 1;
        public int DC = 0;
        /// <summary>
        /// When Search is 1, check boxes are three-state so a flag can be left out of the search.
        /// </summary>
        public int Search = 0;
        public int ShowAll = 0;
        public bool SearchDisplay = false;

        /// <summary>
        /// Column 0 must name a public field of Record's type; otherwise GetField returns null and
        /// the GetValue and SetValue calls throw.
        /// </summary>
        string[,] Mapping;
        Label[] Labels;
        Control[] Boxes;

        protected virtual object Record { get { return null; } }
        protected virtual void ParamChanged() { }

        protected void CreateRows(string[,] FieldMapping)
        {
            Mapping = FieldMapping;
            int n = Mapping.GetLength(0);
            Labels = new Label[n];
            Boxes = new Control[n];
            AutoScroll = true;
            SuspendLayout();
            for (int i = 0; i < n; i++)
            {
                Labels[i] = new Label();
                // Rows start 26 px apart, so row 3 sits at y 84; WriteRows later restacks the
                // visible ones.
                Labels[i].Location = new Point(8, 6 + 26 * i);
                Labels[i].Size = new Size(260, 22);
                Labels[i].TextAlign = ContentAlignment.MiddleRight;
                Labels[i].Text = Mapping[i, 1];
                if (Mapping[i, 3] == "I")
                {
                    CheckBox ck = new CheckBox();
                    // A CheckBox has no text to leave or confirm, so its Click runs the same
                    // Get-and-redraw as a TextBox's Leave.
                    ck.Click += new EventHandler(Box_Leave);
                    Boxes[i] = ck;
                }
                else
                {
                    TextBox tb = new TextBox();
                    tb.Leave += new EventHandler(Box_Leave);
                    tb.KeyPress += new KeyPressEventHandler(Box_KeyPress);
                    Boxes[i] = tb;
                }
                Boxes[i].Location = new Point(276, 6 + 26 * i);
                Boxes[i].Size = new Size(220, 22);
                Controls.Add(Labels[i]);
                Controls.Add(Boxes[i]);
            }
            ResumeLayout(false);
        }

        bool IsLength(int i)
        {
            return Mapping[i, 1].EndsWith("(m)");
        }

        /// <summary>
        /// Shows the record. UpdateUnits and UpdateLists are taken as the tool panel takes them;
        /// the rows here have no unit boxes or lists, so only the units of the lengths follow
        /// MetricUnits each time.
        /// </summary>
        protected void WriteRows()
        {
            // Runs before the record check and before the boxes are refilled, so the owner's
            // callback sees the record as Get has just written it, even when no record is set.
            ParamChanged();
            object R = Record;
            if (R == null || Mapping == null)
                return;
            // y advances only for shown rows, so hidden rows leave no gap.
            int y = 6;
            for (int i = 0; i < Boxes.Length; i++)
            {
                FieldInfo F = R.GetType().GetField(Mapping[i, 0]);
                object V = F.GetValue(R);
                if (Boxes[i] is CheckBox)
                {
                    CheckBox ck = (CheckBox)Boxes[i];
                    ck.ThreeState = (Search == 1);
                    // The field must be an int; -1 shows as Indeterminate, 1 as Checked, and 0 or
                    // any other value as Unchecked.
                    int Flag = (int)V;
                    ck.CheckState = Flag < 0 ? CheckState.Indeterminate : (Flag == 1 ? CheckState.Checked : CheckState.Unchecked);
                }
                else if (V is string)
                {
                    Boxes[i].Text = (string)V;
                }
                else
                {
                    double D = Convert.ToDouble(V);
                    if (IsLength(i))
                    {
                        // The label is rebuilt from the table each time, so "X (m)" becomes "X
                        // (in)" when MetricUnits is 0 and "X (mm)" otherwise.
                        Labels[i].Text = Mapping[i, 1].Replace("(m)", MetricUnits == 0 ? "(in)" : "(mm)");
                        IxmeLiaToolPanel.WriteToSearchTextBox((TextBox)Boxes[i], D, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, MetricUnits);
                    }
                    else
                    {
                        // An int field gives "{0:F0}", a double with format "F2" gives "{0:F2}",
                        // and an empty format gives "{0:G}"; both factors are 1.
                        string Format = "{0:" + (V is int ? "F0" : (Mapping[i, 3].Length > 0 ? Mapping[i, 3] : "G")) + "}";
                        IxmeLiaToolPanel.WriteToSearchTextBox((TextBox)Boxes[i], D, Format, 1.0, Format, 1.0, 1);
                    }
                }
                // Column 5 "Y" marks a common field, which shows even when ShowAll is 0.
                bool Show = (ShowAll == 1 || Mapping[i, 5] == "Y");
                Labels[i].Visible = Boxes[i].Visible = Show;
                if (Show)
                {
                    // AutoScrollPosition.Y is negative when scrolled; at -52 the first shown row
                    // gets Top -46, which keeps rows aligned with the scrolled content.
                    Labels[i].Top = Boxes[i].Top = AutoScrollPosition.Y + y;
                    y += 26;
                }
            }
        }

        /// <summary>
        /// Copies every box back into the record.
        /// </summary>
        public void Get()
        {
            object R = Record;
            if (R == null || Mapping == null)
                return;
            for (int i = 0; i < Boxes.Length; i++)
            {
                FieldInfo F = R.GetType().GetField(Mapping[i, 0]);
                if (Boxes[i] is CheckBox)
                {
                    CheckState S = ((CheckBox)Boxes[i]).CheckState;
                    // The inverse of the mapping in WriteRows, except that a stored 2 comes back
                    // as 0.
                    F.SetValue(R, S == CheckState.Indeterminate ? -1 : (S == CheckState.Checked ? 1 : 0));
                }
                else if (F.FieldType == typeof(string))
                {
                    F.SetValue(R, Boxes[i].Text);
                }
                else
                {
                    // D starts from the field's current value and is passed by ref, so that value
                    // is written back unless the read changes it.
                    double D = Convert.ToDouble(F.GetValue(R));
                    if (IsLength(i))
                        IxmeLiaToolPanel.ReadNumberWithUnits(ref D, (TextBox)Boxes[i], 0.0254, 0.001, 4, 3, MetricUnits);
                    else
                        IxmeLiaToolPanel.ReadNumberWithUnits(ref D, (TextBox)Boxes[i], 1.0, 1.0, 6, 6);
                    // Any negative becomes -1, and other values round to even: 2.6 gives 3 and 2.5
                    // gives 2.
                    if (F.FieldType == typeof(int))
                        F.SetValue(R, D < 0.0 ? -1 : (int)Math.Round(D));
                    else
                        F.SetValue(R, D);
                }
            }
        }

        private void Box_Leave(object sender, EventArgs e)
        {
            // Get runs before WriteRows, so the redraw shows each value as parsed and reformatted.
            Get();
            WriteRows();
        }

        private void Box_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                Get();
                WriteRows();
                // Handled stops the Return key from also reaching the TextBox.
                e.Handled = true;
            }
        }
    }

    public class IxmeLiaMachinePanel : IxmeLiaParamPanel
    {
        public MachineParams Machine;
        public ToolParams Tool;
        public MachineParamChanged SimpleChange;

        public IxmeLiaMachinePanel()
        {
            // The rows are built once, in the constructor, from the static Mapping table.
            CreateRows(MachineDatabase.Mapping);
        }
        protected override object Record { get { return Machine; } }
        protected override void ParamChanged()
        {
            if (SimpleChange != null) SimpleChange();
        }
        public void Set(int UpdateUnits, int UpdateLists)
        {
            WriteRows();
        }
    }

    public class IxmeLiaHolderPanel : IxmeLiaParamPanel
    {
        public HolderParams Holder;
        public ToolParams Tool;
        public HolderParamChanged SimpleChange;

        public IxmeLiaHolderPanel()
        {
            CreateRows(HolderDatabase.Mapping);
        }
        protected override object Record { get { return Holder; } }
        protected override void ParamChanged()
        {
            if (SimpleChange != null) SimpleChange();
        }
        public void WriteToHolderParams(int UpdateUnits, int UpdateLists)
        {
            WriteRows();
        }
    }

    public class IxmeLiaMaterialPanel : IxmeLiaParamPanel
    {
        public MaterialParams Material;
        public MaterialParamChanged SimpleChange;

        public IxmeLiaMaterialPanel()
        {
            CreateRows(MaterialDatabase.Mapping);
        }
        /// <summary>
        /// Record reads the field on every call, so the search form can switch between Material and
        /// PreviewMaterial without rebuilding the rows.
        /// </summary>
        protected override object Record { get { return Material; } }
        protected override void ParamChanged()
        {
            if (SimpleChange != null) SimpleChange();
        }
        public void WriteToMaterialParams(int UpdateUnits)
        {
            WriteRows();
        }
    }
}
