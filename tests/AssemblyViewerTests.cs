/*
 * Drives the AssemblyViewer form against pages written into a fresh temporary folder in the
 * script-variable form that WritePage produces. Before listing, Scan clears the form's private
 * list by reflection and then calls GetList and ReFilter, so each test sees only its own folder.
 * The first test checks that a subfolder is included and that holder, case and starts-with filters
 * narrow the record count. The second puts a recording script named xdg-open first on PATH and
 * checks that a double-click hands it the page path.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IxmeLia.Tests
{
    /// <summary>
    /// Tests in one xUnit collection do not run in parallel, which matters because the second test
    /// changes the process-wide PATH.
    /// </summary>
    [Collection("Forms")]
    public class AssemblyViewerTests
    {
        // A page as DRAVEVEX.Export.cs writes it: script variables, one per line.
        static void WritePage(string path, string name, string machine, string holder, string tool)
        {
            File.WriteAllText(path, "<html><script>\r\nvar Title = 'Dynamic Cutting Calculator (DCC): " + name + "';\r\n"
                + "var Machine = '" + machine + "';\r\nvar MachineModel = 'VF-2';\r\nvar Holder = '" + holder + "';\r\n"
                + "var HolderModel = 'H1';\r\nvar Tool = '" + tool + "';\r\nvar ToolModel = 'T1';\r\n"
                + "var Material = 'Al 7075';\r\nvar MaterialGroup = 'Aluminium';\r\nvar Flutes = 3;\r\n</script></html>\r\n");
        }

        // As a rescan does: drop what the saved folder listed at start, then scan dir.
        static void Scan(AssemblyViewer.AssemblyViewer form, string dir)
        {
            // GetField returns null for an unknown name, so renaming the field A makes this line
            // throw a NullReferenceException.
            typeof(AssemblyViewer.AssemblyViewer).GetField("A", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, null);
            form.GetList(dir);
            form.ReFilter();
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
                Scan(form, dir);
                // The string indexer searches only the form's direct children, so moving a control
                // into a container makes it return null here.
                Label count = (Label)form.Controls["lbRecordCount"];
                DataGridView grid = (DataGridView)form.Controls["dgAssembly"];
                // The page in sub is counted and listed third, after A1 and A2.
                Assert.Equal("Displaying Filtered Records (3 of 3)", count.Text);
                Assert.Equal("Lathe 2", grid.Rows[2].Cells["Machine"].Value);

                form.Controls["tbHolder"].Text = "shrink";
                form.ReFilter();
                // The match ignores case by default: lowercase "shrink" matches "Shrink 40" in A1
                // and B1 but not "Collet 40" in A2.
                Assert.Equal("Displaying Filtered Records (2 of 3)", count.Text);

                ((CheckBox)form.Controls["ckCase3"]).Checked = true;
                form.ReFilter();
                // With ckCase3 checked, lowercase "shrink" no longer matches "Shrink 40", so
                // nothing passes.
                Assert.Equal("Displaying Filtered Records (0 of 3)", count.Text);

                ((CheckBox)form.Controls["ckCase3"]).Checked = false;
                form.Controls["tbTool"].Text = "bor";
                ((Button)form.Controls["bnStartsWith4"]).PerformClick();
                // No ReFilter call comes first, so the count shows that the click itself
                // refilters; the holder filter "shrink" still applies, and of A1 and B1 only B1's
                // "Boring bar 16" starts with "bor".
                Assert.Equal("Displaying Filtered Records (1 of 3)", count.Text);
                Assert.Equal("B1", grid.Rows[0].Cells["Assembly"].Value);
            }
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// A double-click on a listed page opens it through the desktop's opener (here a recorder in
        /// place of xdg-open).
        /// </summary>
        [Fact]
        public void DoubleClickOpensThePageThroughTheDesktopOpener()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string page = Path.Combine(dir, "A1.htm"), opened = Path.Combine(dir, "opened");
            WritePage(page, "A1", "Mill 5", "Shrink 40", "Endmill 12");
            // The script writes its first argument, plus the newline echo adds, into the file
            // opened.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            string path0 = Environment.GetEnvironmentVariable("PATH");
            // Putting dir first makes this script be found before any real opener of that name;
            // the ":" separator assumes a Unix-style PATH.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path0);
            try
            {
                using (var form = new AssemblyViewer.AssemblyViewer())
                {
                    form.Show();
                    Scan(form, dir);
                    DataGridView grid = (DataGridView)form.Controls["dgAssembly"];
                    grid.CurrentCell = grid.Rows[0].Cells["Machine"];
                    typeof(AssemblyViewer.AssemblyViewer).GetMethod("dgAssembly_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid, EventArgs.Empty });
                    // The opener runs as a separate process, so the test polls up to 50 times 100
                    // ms for the file to be written before reading it.
                    for (int i = 0; i < 50 && !(File.Exists(opened) && new FileInfo(opened).Length > 0); i++) Thread.Sleep(100);
                    Assert.Equal(page + "\n", File.ReadAllText(opened));
                }
            }
            finally { Environment.SetEnvironmentVariable("PATH", path0); Directory.Delete(dir, true); }
        }
    }
}
