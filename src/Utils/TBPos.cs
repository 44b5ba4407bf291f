namespace ValneTec.Utils
{
    /// <summary>
    /// A saved toolbar position: its row in the editor's docking area and its left edge.
    /// </summary>
    public class TBPos
    {
        public int RowIndex { get; set; }
        public int Left { get; set; }
    }
}
