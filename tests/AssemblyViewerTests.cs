using System.IO;
using System.Windows.Forms;
using Xunit;

namespace IxmeLia.Tests
{
    [Collection("Forms")]
    public class AssemblyViewerTests
    {
        // A page as DRAVEVEX.13.cs writes it: script variables, one per line.
        static void WritePage(string path, string name, string machine, string holder, string tool)
        {
            File.WriteAllText(path, "<html><script>\r\nvar Title = 'Dynamic Cutting Calculator (DCC): " + name + "';\r\n"
                + "var Machine = '" + machine + "';\r\nvar MachineModel = 'VF-2';\r\nvar Holder = '" + holder + "';\r\n"
                + "var HolderModel = 'H1';\r\nvar Tool = '" + tool + "';\r\nvar ToolModel = 'T1';\r\n"
                + "var Material = 'Al 7075';\r\nvar MaterialGroup = 'Aluminium';\r\nvar Flutes = 3;\r\n</script></html>\r\n");
        }

        [Fact]
        public void ScansFolderAndSubfolderThenFiltersByFieldAndMode()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            WritePage(Path.Combine(dir, "A1.htm"), "A1", "Mill 5", "Shrink 40", "Endmill 12");
            WritePage(Path.Combine(dir, "A2.htm"), "A2", "Mill 7", "Collet 40", "Endmill 10");
            WritePage(Path.Combine(dir, "sub", "B1.htm"), "B1", "Lathe 2", "Shrink 40", "Boring bar 16");
            using (var form = new AssemblyViewer.AssemblyViewer())
            {
                form.Show();
                // As a rescan does: drop what the saved folder listed at start, then scan dir.
                typeof(AssemblyViewer.AssemblyViewer).GetField("A", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, null);
                form.GetList(dir);
                form.ReFilter();
                Label count = (Label)form.Controls["lbRecordCount"];
                DataGridView grid = (DataGridView)form.Controls["dgAssembly"];
                Assert.Equal("Displaying Filtered Records (3 of 3)", count.Text);
                Assert.Equal("Lathe 2", grid.Rows[2].Cells["Machine"].Value);

                form.Controls["tbHolder"].Text = "shrink";
                form.ReFilter();
                Assert.Equal("Displaying Filtered Records (2 of 3)", count.Text);

                ((CheckBox)form.Controls["ckCase3"]).Checked = true;
                form.ReFilter();
                Assert.Equal("Displaying Filtered Records (0 of 3)", count.Text);

                ((CheckBox)form.Controls["ckCase3"]).Checked = false;
                form.Controls["tbTool"].Text = "bor";
                ((Button)form.Controls["bnStartsWith4"]).PerformClick();
                Assert.Equal("Displaying Filtered Records (1 of 3)", count.Text);
                Assert.Equal("B1", grid.Rows[0].Cells["Assembly"].Value);
            }
            Directory.Delete(dir, true);
        }
    }
}
