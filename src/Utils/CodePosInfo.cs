using PelneLia.Interop.VBAExtensibility;

namespace ValneTec.Utils
{
    /// <summary>
    /// One "Find all" hit: the line's code, where it is (project, module, line, 1-based column),
    /// the length of the match and the code pane that shows it.
    /// </summary>
    public struct CodePosInfo
    {
        public string Code;
        public string ModuleName;
        public string ProjectName;
        public int Line;
        public int Col;
        public int Length;
        public CodePane Pane;
    }
}
