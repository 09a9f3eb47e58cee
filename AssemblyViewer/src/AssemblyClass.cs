namespace AssemblyViewer
{
    /// <summary>
    /// One DCC page found by AssemblyViewer.GetList: its file path, the assembly name from the page
    /// title, and the names DRAVEVEX writes into the page's script variables. Show is 1 while the
    /// entry passes the filters and 0 once one of them rejects it.
    /// </summary>
    public class AssemblyClass
    {
        public string URL = "";
        public string Name = "";
        public string Machine = "";
        public string MachineModel = "";
        public string Holder = "";
        public string HolderModel = "";
        public string Tool = "";
        public string ToolModel = "";
        public string Material = "";
        public string MaterialGroup = "";
        public int Show = 1;
    }
}
