/*
 * Carries nine settings as a struct: two integer indexes, one flag and six strings kept as raw
 * text. Nothing here parses or checks them.
 */
namespace ValneTec.Utils
{
    public struct LoopThrough 
    {
        public int CbxLoopsSelectedIndex { get; set; }
        public int CbxSheetSelectedIndex { get; set; }
        public string CbxSheetText { get; set; }
        public string TxtRangeText { get; set; }
        public string CbxEndCellText { get; set; }
        public bool ChkDefineCriteriaChecked { get; set; }
        public string TxtStartNumberText { get; set; }
        public string TxtEndNumberText { get; set; }
        public string TxtStepText { get; set; }
    }
}
