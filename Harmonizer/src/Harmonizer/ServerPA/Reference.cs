#pragma warning disable 1591

namespace Harmonizer.ServerPA {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void GetPasswordCompletedEventHandler(object sender, GetPasswordCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void RunHarmonizerCompletedEventHandler(object sender, RunHarmonizerCompletedEventArgs e);
}

#pragma warning restore 1591
