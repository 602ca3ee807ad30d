#pragma warning disable 1591

namespace QualeNex
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        internal Ribbon_QualeNex Ribbon_QualeNex
        {
            get
            {
                return this.GetRibbon<Ribbon_QualeNex>();
            }
        }
    }
}

#pragma warning restore 1591
