namespace ValneTec.Forms
{
	// FrmFile casts the selected index of its combo boxes to these enums, so each follows the
	// item order of its combo in FrmFile.resx.

	/// <summary>
	/// A file-name test, as listed in each cbxCriteriaItem combo.
	/// </summary>
	public enum Criteria
	{
		None,
		Equals,
		DoesNotEqual,
		BeginsWith,
		DoesNotBeginWith,
		EndsWith,
		DoesNotEndWith,
		Contains,
		DoesNotContain,
	}

	/// <summary>
	/// What is done with each file, as listed in cbxAction.
	/// </summary>
	public enum FileAction
	{
		ListFiles,
		CopyFiles,
		MoveFiles,
		DeleteFiles,
		OpenFiles,
		MergeFiles,
		MergeFiles_MatchHeaders,
	}

	/// <summary>
	/// What happens to an opened workbook; chosen with buttons, not from a list.
	/// </summary>
	public enum OpenAction
	{
		KeepOpen,
		CloseAnsSave,
		CloseWithoutSaving,
	}

	/// <summary>
	/// Which files the Dir loop visits, as listed in cbxFileCriteria.
	/// </summary>
	public enum FileCriteria
	{
		None,
		AllFiles,
		ExcelFiles,
		ExcelAndCsvFiles,
	}
}
