using PelneLia.Interop.VBAExtensibility;

namespace ValneTec.Utils
{
    /// <summary>
    /// One procedure of a code module as the code explorer lists it: name, kind, position, and
    /// whether it is Private and a Sub.
    /// </summary>
    public struct ProcInfo
    {
        public string Name;
        public int StartLine;
        public int StartCol;
        public int EndLine;
        public int EndCol;
        public vbext_ProcKind Kind;
        public bool bIsPrivate;
        public bool bIsSub;
    }
}
