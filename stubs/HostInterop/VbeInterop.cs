// Stand-in for the host's object model: the few Microsoft.Vbe.Interop (VBIDE) types the code names
// beside the PelneLia ones; VBProjectClass and VBComponentsClass in VbeClasses.cs implement them.
using System.Collections;

namespace Microsoft.Vbe.Interop
{
    public enum vbext_ProjectProtection
    {
        vbext_pp_none = 0,
        vbext_pp_locked = 1
    }

    public interface VBProject
    {
        string Name { get; set; }
        string FileName { get; }
        vbext_ProjectProtection Protection { get; }
        VBComponents VBComponents { get; }
    }

    public interface VBComponents : IEnumerable
    {
        int Count { get; }
    }
}
