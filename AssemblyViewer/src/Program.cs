/*
 * Starts the application by enabling visual styles and then running the AssemblyViewer form until
 * it closes, on a single-threaded apartment thread.
 */
namespace AssemblyViewer
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// Starts the DCC Viewer window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or Windows Forms throws an
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new AssemblyViewer());
        }
    }
}
