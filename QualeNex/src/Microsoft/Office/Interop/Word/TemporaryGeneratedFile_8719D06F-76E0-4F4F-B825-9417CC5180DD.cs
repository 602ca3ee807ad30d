/*
 * Declares three delegate signatures for Word document events involving a ContentControl. Each
 * carries a type identifier so the runtime can treat it as equivalent to the same-named type
 * elsewhere.
 */
namespace Microsoft.Office.Interop.Word {
    /// <summary>
    /// The ContentControl argument is marshalled as a COM interface pointer, and both parameters
    /// are input-only.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.DocumentEvents2_ContentControlAfterAddEventHandler" +
        "")]
    public delegate void DocumentEvents2_ContentControlAfterAddEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ContentControl NewContentControl, [System.Runtime.InteropServices.InAttribute()] bool InUndoRedo);
    
    /// <summary>
    /// Takes one input parameter, the ContentControl, marshalled as a COM interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.DocumentEvents2_ContentControlOnEnterEventHandler" +
        "")]
    public delegate void DocumentEvents2_ContentControlOnEnterEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ContentControl ContentControl);
    
    /// <summary>
    /// Cancel is passed by reference and marked both in and out, so a value the handler assigns is
    /// copied back to the caller.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.DocumentEvents2_ContentControlOnExitEventHandler" +
        "")]
    public delegate void DocumentEvents2_ContentControlOnExitEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ContentControl ContentControl, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);
}
