namespace ValneTec.Utils
{
	/// <summary>
	/// DiffData holds data processed for the diff, ignoring eol characters.
	/// </summary>
	class DiffData
	{
		/// <summary>
		/// The length of the data array (not the total spanned lines).
		/// </summary>
		internal int Length;
		/// <summary>
		/// An array of integer, one integer per line.
		/// This integer holds the hash value for the line's data.
		/// </summary>
		internal int[] data;
		/// <summary>
		/// Used temporarily by some algorithm in this project.
		/// </summary>
		internal bool[] modified;

		internal DiffData(int[] initData)
		{
			// The caller's array is kept by reference, not copied.
			this.data = initData;
			this.Length = initData.Length;
			// There are two more entries than data, so indexes 0 to Length+1 are valid.
			this.modified = new bool[Length + 2];
		}
	}
}
