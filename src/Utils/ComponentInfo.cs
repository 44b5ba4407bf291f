using PelneLia.Interop.VBAExtensibility;

namespace ValneTec.Utils
{
    /// <summary>
    /// Kept in a code explorer tree node's Tag: the component and its line count when the node was
    /// built, so a changed count shows the module was edited.
    /// </summary>
    public struct ComponentInfo
    {
        public VBComponent Compoment;
        public int LineCount;
    }
}
