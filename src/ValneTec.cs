using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.Vbe.Interop;
using PelneLia.Interop.Extensibility;
using PelneLia.Interop.VBAExtensibility;
using Microsoft.Office.Core;

namespace ValneTec
{
	// The object for implementing an Add-in is a connect class.
	public partial class Connect : IDTExtensibility2
	{
		#region Declarations and constructor
		public enum ApplicationType
		{
			Excel,
			Word,
			PowerPoint,
			Access,
			Outlook,
			Visio,
			Other,
		}

		public enum Enum_Language
		{
			English,
			German,
			French,
			Spanish,
			ZhHanS, // Simplified Chinese
			ZhHanT, // Traditional Chinese
		}

		/// <summary>
		/// Start and end line and column of a selection within one code pane.
		/// </summary>
		private struct PaneSelection
		{
			public PelneLia.Interop.VBAExtensibility.CodePane pane;
			public int startline;
			public int startcolumn;
			public int endline;
			public int endcolumn;
		}

		private struct ShapeError
		{
			public bool IsError;
			public bool ErrorOnName;
			public bool ErrorOnAction;
			public bool ErrorOnType;
			public bool ErrorOnGroupItems;
		}

		private struct ShapeProc
		{
			public string ShapeName;
			public string Procedure;
			public string ShapeSheet;
		}
		#endregion
	}
}

namespace System.Drawing.Html
{
	/// <summary>
	/// An anonymous block box is created for the contents of any block
	/// container box when it is dynamically determined (by reference to
	/// the block-level elements within it) that the block container
	/// must contain only block-level elements. Any inline content is
	/// wrapped within an anonymous block box.
	/// </summary>
	public class CssAnonymousBlockBox : CssBox
	{
		#region Constructors

		/// <summary>
		/// Create a new <see cref="CssAnonymousBlockBox"/> under the given parent box.
		/// </summary>
		/// <param name="parent">The parent box</param>
		public CssAnonymousBlockBox(CssBox parent) : base(parent)
		{
			// Anonymous wrappers always lay out as blocks, whatever the content they wrap.
			Display = "block";
		}

		/// <summary>
		/// Create a new <see cref="CssAnonymousBlockBox"/> under the given parent box.
		/// </summary>
		/// <param name="parent">The parent box</param>
		public CssAnonymousBlockBox(CssBox parent, CssBox insertBefore) : this(parent)
		{
			int idx = parent.Boxes.IndexOf(insertBefore);
			// The box can only be placed in front of one of parent's own children; anything else
			// fails here.
			if (idx < 0)
			{
				throw new Exception("insertBefore box doesn't exist on parent");
			}

			//put the new box right in front of entry
			parent.Boxes.Remove(this);
			parent.Boxes.Insert(idx, this);
		}

		#endregion
	}

	/// <summary>
	/// An anonymous block box is created for the contents of any block
	/// container box when it is dynamically determined (by reference to
	/// the block-level elements within it) that the block container
	/// must contain only block-level elements. Any inline content is
	/// wrapped within an anonymous block box. This type of block is invisible.
	/// </summary>
	public class CssAnonymousSpaceBlockBox : CssAnonymousBlockBox
	{
		#region Constructors

		/// <summary>
		/// Create a new new <see cref="CssAnonymousSpaceBlockBox"/> under the given parent.
		/// </summary>
		/// <param name="parent">The parent box</param>
		public CssAnonymousSpaceBlockBox(CssBox parent) : base(parent)
		{
			// This overrides the "block" set by the base constructor.
			Display = "none";
		}

		public CssAnonymousSpaceBlockBox(CssBox parent, CssBox insertBefore) : base(parent, insertBefore)
		{
			// The chained constructors run first and set Display to "block", so this assignment
			// must come last to leave the box hidden.
			Display = "none";
		}

		#endregion
	}

	public class CssAnonymousBox : CssBox
	{
		public CssAnonymousBox(CssBox parentBox)
			: base(parentBox)
		{
		}
	}

	/// <summary>
	/// Html box that is not visible.
	/// </summary>
	public class CssAnonymousSpaceBox : CssAnonymousBox
	{
		#region Constructors

		/// <summary>
		/// Create a new new <see cref="CssAnonymousSpaceBox"/> under the given parent.
		/// </summary>
		/// <param name="parentBox">The parent box</param>
		public CssAnonymousSpaceBox(CssBox parentBox)
			: base(parentBox)
		{
		}

		#endregion
	}

}
