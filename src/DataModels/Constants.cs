namespace ValneTec.DataModels
{
    public static class Constants
    {
        /// <summary>
        /// Spaces per nesting level in the code FrmLoops.GenerateCode writes.
        /// </summary>
        public const int INDENT_LEN = 4;
    }
}
