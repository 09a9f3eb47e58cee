/*
 * Lets the user pick which mapped fields of the loaded records to export, previews up to ten
 * records, and writes every record as delimited text or XML. The caller sets Mapping, DB, DBType
 * and Folder before showing the form. When the form is shown, Alphabetize builds the sorted field
 * list, and ExcelCols maps each list position back to its Mapping row. Each selection or format
 * change calls UpdateSample, and GetLine and both export paths format values through
 * ParseData.ToString using Mapping columns 0, 2 and 3.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Xml;

namespace IxmeLia {

  /// <summary>
  /// Database Export
  /// </summary>  
  public partial class DatabaseExport : Form {
    /// <summary>
    /// Number of Mapping rows with a nonempty column 2, set by Alphabetize; it bounds the list
    /// positions used to index ExcelNames, ExcelCols and lbFields.
    /// </summary>
    public int Count;
    public string[,] Mapping;
    public object[] DB;
    public string Folder;
    public string DBType;
    public string[] ExcelNames;
    public int[] ExcelCols;

    /// <summary>
    /// Construtor
    /// </summary>  
    public DatabaseExport() {
      InitializeComponent();
    }

    /// <summary>
    /// Gets One Line Of Database
    /// </summary>
    /// <returns>String</returns>
    public string GetLine(int j) {
      int i,k;
      bool First;
      string st;

      // Stays a comma if no delimiter button is checked; the buttons share gbDelimiter, so at most
      // one of the checks below matches.
      string SEP=",";

      if (rbBar.Checked) {
        SEP="|";
      }
      if (rbTab.Checked) {
        SEP="\t";
      }
      if (rbComma.Checked) {
        SEP=",";
      }
      if (rbSemicolon.Checked) {
        SEP=";";
      }
      StringBuilder sb=new StringBuilder();
      // A null DB yields an empty line, while j of -1 passes this test for any non-null DB and
      // produces the header of sorted field names instead of record values.
      if (DB!=null && DB.Length>j) {
				object o=null;
				if (j>=0) {
					o=DB[j];
				}
        First=true;
        for (i=0;i<Count;i++) {
          if (lbFields.GetSelected(i)) {
            if (First) {
              First=false;
            }
            else {
              sb.Append(SEP);
            }
            k=ExcelCols[i];
						if (j>=0) {
							st=ParseData.ToString(o,Mapping[k,0],Mapping[k,2],Mapping[k,3]);		
						}
						else {
							st=ExcelNames[i];
						}
						// Separators inside a value become spaces so the value cannot split into
						// extra columns; with "|" selected, "a|b" is written as "a b".
						st=st.Replace(SEP," ");
						sb.Append(st);
          }
        }
      }
      return sb.ToString();
    }

    /// <summary>
    /// Update sample window in dialog box
    /// </summary>
    public void UpdateSample() {
      // The delimiter only affects text output, so its group is disabled while XML is chosen.
      gbDelimiter.Enabled=rbText.Checked;
      int i,j,k;

      if (rbText.Checked) {
        StringBuilder sb=new StringBuilder();
        // Runs from -1 to 9, giving the header plus up to ten records; rows beyond DB.Length come
        // out as blank lines.
        for (j=-1;j<10;j++) {
          sb.AppendLine(GetLine(j));
        }
        tbSample.Text=sb.ToString();
      }

      if (rbXML.Checked) {
        string st;
        string xml;
        StringWriter sw=new StringWriter();
        XmlTextWriter xtw=new XmlTextWriter(sw);
        xtw.Formatting=Formatting.Indented;
        xtw.Namespaces=false;
        xtw.WriteStartDocument();
        // The root element is named from DBType; each record becomes a DBType+"Parameters" element
        // with one child per selected field, named by Mapping column 2.
        xtw.WriteStartElement("","IxmeLia"+DBType+"DB","");
        for (j=0;j<10;j++) {
          if (DB!=null && DB.Length>j) {
						object o=null;
						o=DB[j];
						xtw.WriteStartElement("",DBType+"Parameters","");
						for (i=0;i<Count;i++) {
              if (lbFields.GetSelected(i)) {
                k=ExcelCols[i];
                st=ParseData.ToString(o,Mapping[k,0],Mapping[k,2],Mapping[k,3]);
                xtw.WriteElementString(Mapping[k,2],st);
              }
            }
            xtw.WriteEndElement();
          }
        }
        xtw.WriteEndElement();
        xtw.WriteEndDocument();
        xtw.Flush();
        xml=sw.ToString();
        xtw.Close();
        sw.Close();
        tbSample.Text=xml;
      }
    }

    //  Called when text/xml radio button clicked
    private void rbText_Click(object sender, EventArgs e) {
      UpdateSample();
    }

    //  Export button clicked
    private void bnExport_Click(object sender, EventArgs e) {
      int i,j,k;
      SaveFileDialog SF=new SaveFileDialog();
      if (rbXML.Checked) {
        SF.Filter = "Database Files (*.xml)|*.xml|All files (*.*)|*.*";
      }
      else {
        SF.Filter = "Text Files (*.txt)|*.txt|All files (*.*)|*.*";
      }
      SF.InitialDirectory=Folder;
      SF.RestoreDirectory=true;
      // On cancel, nothing is written and the dialog stays open.
      if (SF.ShowDialog()!=DialogResult.OK) {
        return;
      }
      string st,fn;
      fn=SF.FileName;
      SF.Dispose();

      if (rbXML.Checked) {
        // The XML file is written in UTF-16, matching Encoding.Unicode.
        XmlTextWriter xtw=new XmlTextWriter(fn, System.Text.Encoding.Unicode);
        xtw.Formatting=Formatting.Indented;
        xtw.Namespaces=false;
        xtw.WriteStartDocument();
        xtw.WriteStartElement("","IxmeLia"+DBType+"DB","");
        if (DB!=null) {
          for (j=0;j<DB.Length;j++) {
						object o=null;
						o=DB[j];
						xtw.WriteStartElement("", DBType+"Parameters", "");
						for (i=0;i<Count;i++) {
              if (lbFields.GetSelected(i)) {
                k=ExcelCols[i];
                st=ParseData.ToString(o,Mapping[k,0],Mapping[k,2],Mapping[k,3]);
                xtw.WriteElementString(Mapping[k,2], st);
              }
            }
            xtw.WriteEndElement();
          }
        }
        xtw.WriteEndElement();
        xtw.WriteEndDocument();
        xtw.Flush();
        xtw.Close();
      }
      else {
        StreamWriter SW=new StreamWriter(fn);
        // Starting at -1 writes the header line first, then one line per record.
        for (i=-1;i<DB.Length;i++) {
          SW.WriteLine(GetLine(i));
        }
        SW.Flush();
        SW.Close();
        SW.Dispose();
      }
      // Closes the dialog only after a completed export.
      this.Close();
    }

    private void DatabaseExport_Shown(object sender, EventArgs e) {
      this.Text="Export "+DBType+" Database";
      Alphabetize();
    }

    /// <summary>
    /// Builds ExcelNames from Mapping column 1 and ExcelCols from the row indexes, keeping only
    /// rows whose column 2 is nonempty, then bubble-sorts by name.
    /// </summary>
    private void Alphabetize() {
      Count=0;
      int i=0;
      for (i=0;i<Mapping.GetLength(0);i++) {
        if (Mapping[i,2].Length>0) {
          Count+=1;
        }
      }
      int j=0;
      ExcelNames=new string[Count];
      ExcelCols=new int[Count];
      for (i=0;i<Mapping.GetLength(0);i++) {
        if (Mapping[i,2].Length>0) {
          ExcelNames[j]=Mapping[i,1];
          ExcelCols[j]=i;
          j+=1;
        }
      }
      for (i=0;i<Count;i++) {
        for (j=0;j<Count-1;j++) {
          // Both arrays are swapped together so each ExcelCols entry keeps pointing at its own
          // name's Mapping row.
          if (ExcelNames[j].CompareTo(ExcelNames[j+1])>0) {
            int t;
            string st=ExcelNames[j];
            ExcelNames[j]=ExcelNames[j+1];
            ExcelNames[j+1]=st;
            t=ExcelCols[j];
            ExcelCols[j]=ExcelCols[j+1];
            ExcelCols[j+1]=t;
          }
        }
      }
      for (i=0;i<Count;i++) {
        // List position i must match ExcelNames[i] and ExcelCols[i], because GetLine and the
        // exports read the selection by that position.
        lbFields.Items.Insert(i,ExcelNames[i]);
      }
      // The form opens with the common fields preselected, and the sample reflects that selection.
      bnCommon_Click(null,null);
      UpdateSample();
    }

    private void bnCommon_Click(object sender, EventArgs e) {
      int i;
      for (i=Count-1;i>=0;i--) {
        bool y=false;
        // A field counts as common when its Mapping column 5 is nonempty; all other fields are
        // deselected.
        if (Mapping[ExcelCols[i],5].Length>0) {
          y=true;
        }
        lbFields.SetSelected(i,y);
      }
      UpdateSample();
    }

    private void bnAll_Click(object sender, EventArgs e) {
      int i;
      for (i=Count-1;i>=0;i--) {
        lbFields.SetSelected(i,true);
      }
      UpdateSample();
    }

    private void lbFields_Click(object sender, EventArgs e) {
      UpdateSample();
    }
	}
}
