/*
 * Shows the VBA projects of the host Office application as a tree of project, category (document
 * objects, forms, modules, class modules), component and procedure nodes, and runs VBE actions on
 * the selected node. LoadTree builds the tree from scratch for the application type that connect
 * reports. It saves the expanded state of each node by its text path before clearing and restores
 * it afterwards. IsChanged walks the existing tree in the same order against the live projects: it
 * reports a change that needs a full rebuild, or it quietly rebuilds only the procedure children
 * of components whose code changed. UpdateTree, run whenever the mouse enters the tree, ties the
 * two together under a re-entry flag. The runtime type of each node's Tag marks its kind: string
 * for project and category rows, ComponentInfo for components, ProcInfo for procedures. Handlers
 * branch on that type and pass the work to connect or to VBE command bar controls, so SetConnect
 * must run before any tree work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ValneTec.Utils;
using PelneLia.Interop.VBAExtensibility;

namespace ValneTec.UserCtrl
{
	/// <summary>
	/// Registered for COM under a fixed ProgId and GUID, which hosts use to create the control, so
	/// changing either changes how it is found.
	/// </summary>
	[System.Runtime.InteropServices.ProgId("ValneTec.UserCtrl.UserControlCodeExplorer")]
	[System.Runtime.InteropServices.Guid("218922DE-C9F6-44B7-9F7E-5D80F9DE6937")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class UserControlCodeExplorer : UserControl
	{
		/// <summary>
		/// Indexes into the image list filled in InitializeComponent, whose keys 0 to 15 are set in
		/// this same order. Each private variant sits exactly one above its public kind (7/8, 9/10,
		/// 11/12), which AddNodeFromCode relies on when it adds 1 for private procedures.
		/// </summary>
		const int ICON_PROJECT = 0;
		const int ICON_OBJECT = 1;
		const int ICON_WORKBOOK = 2;
		const int ICON_SHEET = 3;
		const int ICON_FORM = 4;
		const int ICON_MODULE = 5;
		const int ICON_CLASS = 6;
		const int ICON_SUB = 7;
		const int ICON_SUB_P = 8;
		const int ICON_FUNCTION = 9;
		const int ICON_FUNCTION_P = 10;
		const int ICON_PROPERTY = 11;
		const int ICON_PROPERTY_P = 12;
		const int ICON_DECLARATION = 13;
		const int ICON_DOCUMENT = 14;
		const int ICON_OUTLOOK = 15;

		/// <summary>
		/// True only while TsmDelete_Click is changing a module; IsChanged returns false during
		/// that time, so a check that starts mid-delete does not rebuild the tree under the
		/// handler.
		/// </summary>
		private bool bIsJustDeleted = false;
		/// <summary>
		/// Re-entry guard for UpdateTree: while one check or rebuild is running, further calls
		/// return false at once.
		/// </summary>
		private bool bInTree = false;

		/// <summary>
		/// Null until SetConnect is called; nearly every method dereferences it without a check,
		/// RefreshTree being the only one that tests for null.
		/// </summary>
		Connect connect = null;

		public UserControlCodeExplorer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Must be called once before the tree is loaded, because all project lookups go through
		/// connect.OfficeApp or connect.GetVBE.
		/// </summary>
		public void SetConnect(Connect connect)
		{
			this.connect = connect;
			// Access gets no Insert UserForm entry; every other application type keeps it visible.
			this.tsmInsertUserForm.Visible = (connect.MainAppType == Connect.ApplicationType.Access) ? false : true;
		}

		/// <summary>
		/// Builds the workbook names in two passes. First come open workbooks whose project reports
		/// no file name, listed by workbook Name. Then come every VBE project with a file name,
		/// listed by file name only. For example, an unsaved "Book2" and a saved "C:\d\Book1.xlsm"
		/// give ["Book2", "Book1.xlsm"]. LoadTree and IsChanged walk this list in order, so the
		/// order fixes the order of the project nodes.
		/// </summary>
		public List<string> GetNamesOfWorkbooks()
		{
			List<string> lstNames = new List<string>();
			try
			{
				// The as-cast yields null when the host is not Excel; the dynamic read on the next
				// lines then throws, and the outer catch returns an empty list.
				var excelApp = connect.OfficeApp as Microsoft.Office.Interop.Excel.Application;
				dynamic dynamicApp = excelApp;
				// The AutomationSecurity value is read through dynamic dispatch before any
				// enumeration; if that read throws, nothing is listed.
				var automationSecurity = dynamicApp.Application.AutomationSecurity;

				// Unsaved workbooks are listed in this loop because the VBE pass below skips any
				// project without a file name.
				foreach (Microsoft.Office.Interop.Excel.Workbook wb in excelApp.Workbooks)
				{
					PelneLia.Interop.VBAExtensibility.VBProject vbp = (VBProject)wb.VBProject;
					string strFileName = "";
					try
					{
						// A FileName read that throws is treated like a null one, and the name
						// stays empty.
						if (vbp.FileName != null)
							strFileName = vbp.FileName;
					}
					catch
					{
					}
					// A workbook whose project has a file name is skipped here, so the second loop
					// lists it once, by file name.
					if (strFileName == "")
					{
						lstNames.Add(wb.Name); // active mode
					}
				}
				// Walks every project the VBE holds, not only those of open workbooks.
				foreach (PelneLia.Interop.VBAExtensibility.VBProject vbp in excelApp.VBE.VBProjects)
				{
					string strFileName = "";
					try
					{
						if (vbp.FileName != null)
							strFileName = vbp.FileName;
					}
					catch
					{
					}

					// Projects without a file name were already covered by the workbook loop, so
					// only named ones are added here.
					if (strFileName != "")
					{
						// Keeps only the file part, such as "Book1.xlsm"; GetVBExcelProjectByName
						// compares against the same stripped form.
						lstNames.Add(System.IO.Path.GetFileName(strFileName));
					}
				}
			}
			catch (Exception ex)
			{
				// Failures are only written to the console; the caller gets whatever names were
				// collected before the exception.
				Console.WriteLine(ex.Message);
			}

			// Never null; on total failure the list is empty, and LoadTree then builds an empty
			// tree.
			return lstNames;
		}

		/// <summary>
		/// Word counterpart of GetNamesOfWorkbooks, using the same two passes: open documents whose
		/// project has no file name by document Name, then every VBE project with a file name by
		/// file name.
		/// </summary>
		public List<string> GetNamesOfDocuments()
		{
			List<string> lstNames = new List<string>();
			try
			{
				// Null when the host is not Word, which sends control to the catch through the
				// dynamic read below.
				var wordApp = connect.OfficeApp as Microsoft.Office.Interop.Word.Application;
				dynamic dynamicApp = wordApp;
				// If reading AutomationSecurity throws, the list stays empty.
				var automationSecurity = dynamicApp.Application.AutomationSecurity;

				// Documents with an unnamed project are listed by Name here because the VBE loop
				// below skips them.
				foreach (Microsoft.Office.Interop.Word.Document doc in wordApp.Documents)
				{
					Microsoft.Vbe.Interop.VBProject vbp = doc.VBProject;
					string strFileName = "";
					try
					{
						if (vbp.FileName != null)
							strFileName = vbp.FileName;
					}
					catch
					{
					}
					// Only projects without a file name are added here, so saved documents are not
					// listed twice.
					if (strFileName == "")
					{
						lstNames.Add(doc.Name); // active mode
					}
				}
				// Every VBE project with a file name is added by its file part, as in the Excel
				// version.
				foreach (Microsoft.Vbe.Interop.VBProject vbp in wordApp.VBE.VBProjects)
				{
					string strFileName = "";
					try
					{
						if (vbp.FileName != null)
							strFileName = vbp.FileName;
					}
					catch
					{
					}
					if (strFileName != "")
					{
						lstNames.Add(System.IO.Path.GetFileName(strFileName));
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			return lstNames;
		}

		/// <summary>
		/// Access has a single pass over the VBE projects, so a project without a readable,
		/// non-empty file name never appears in the tree.
		/// </summary>
		public List<string> GetNamesOfDatabases()
		{
			List<string> lstNames = new List<string>();
			try
			{
				var accessApp = connect.OfficeApp as Microsoft.Office.Interop.Access.Application;
				dynamic dynamicApp = accessApp;
				var automationSecurity = dynamicApp.Application.AutomationSecurity;

				// The name of each project comes only from its FileName; Access offers no
				// document-by-name fallback here.
				foreach (Microsoft.Vbe.Interop.VBProject vbp in accessApp.VBE.VBProjects)
				{
					string strFileName = "";
					try
					{
						if (vbp.FileName != null)
							strFileName = vbp.FileName;
					}
					catch
					{
					}
					// Projects without a file name are dropped, so GetVBAccessProjectByName can
					// only find projects with a file name.
					if (strFileName != "")
					{
						lstNames.Add(System.IO.Path.GetFileName(strFileName));
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			return lstNames;
		}

		/// <summary>
		/// PowerPoint counterpart of the two-pass listing: open presentations with an unnamed
		/// project, then VBE projects with a file name.
		/// </summary>
		public List<string> GetNamesOfPresentations()
		{
			List<string> lstNames = new List<string>();
			try
			{
				var pptApp = connect.OfficeApp as Microsoft.Office.Interop.PowerPoint.Application;
				dynamic dynamicApp = pptApp;
				// Here AutomationSecurity is read on the application object itself, not on its
				// Application property as in Excel and Word.
				var automationSecurity = dynamicApp.AutomationSecurity;

				foreach (Microsoft.Office.Interop.PowerPoint.Presentation pres in pptApp.Presentations)
				{
					// The project is taken as dynamic, so its FileName is tested with "is string":
					// a value that is not a string leaves the name empty and lists the
					// presentation by Name.
					dynamic vbp = pres.VBProject;
					string strFileName = "";
					try
					{
						// The type test also covers a null FileName, which makes "is string"
						// false.
						if (vbp.FileName is string)
							strFileName = vbp.FileName;
					}
					catch
					{
					}
					// As in the other hosts, only presentations whose project has no file name are
					// listed by Name.
					if (strFileName == "")
					{
						lstNames.Add(pres.Name); // active mode
					}
				}
				// The VBE pass adds projects with a file name by their file part.
				foreach (Microsoft.Vbe.Interop.VBProject vbp in pptApp.VBE.VBProjects)
				{
					string strFileName = "";
					try
					{
						if (vbp.FileName != null)
							strFileName = vbp.FileName;
					}
					catch
					{
					}
					if (strFileName != "")
					{
						lstNames.Add(System.IO.Path.GetFileName(strFileName));
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			return lstNames;
		}

		/// <summary>
		/// Outlook has no document collection, so only VBE projects with a file name are listed,
		/// using the VBE that connect.GetVBE returns rather than OfficeApp.
		/// </summary>
		public List<string> GetNamesOfOutlooks()
		{
			List<string> lstNames = new List<string>();
			try
			{
				// Any failure to get the VBE or to enumerate it ends in the catch with an empty or
				// partial list.
				PelneLia.Interop.VBAExtensibility.VBE vbeApp = connect.GetVBE();
				foreach (Microsoft.Vbe.Interop.VBProject vbp in vbeApp.VBProjects)
				{
					string strFileName = "";
					try
					{
						if (vbp.FileName != null)
							strFileName = vbp.FileName;
					}
					catch
					{
					}
					if (strFileName != "")
					{
						lstNames.Add(System.IO.Path.GetFileName(strFileName));
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			return lstNames;
		}

		/// <summary>
		/// Resolves a name from GetNamesOfWorkbooks back to its project: first by an exact workbook
		/// Name match, then by the file part of each VBE project's FileName. Returns null when
		/// neither matches, and callers skip that name. The comparisons use ==, so they are ordinal
		/// and case-sensitive.
		/// </summary>
		public PelneLia.Interop.VBAExtensibility.VBProject GetVBExcelProjectByName(string strWorkbookName)
		{
			List<string> lstNames = new List<string>();
			var excelApp = connect.OfficeApp as Microsoft.Office.Interop.Excel.Application;
			// The workbook loop comes first, so an unsaved workbook, listed by Name, is found here
			// before the file-name search.
			foreach (Microsoft.Office.Interop.Excel.Workbook wb in excelApp.Workbooks)
			{
				if (wb.Name == strWorkbookName)
					return (VBProject)wb.VBProject;
			}
			// The fallback search covers projects listed by file name, such as "Book1.xlsm" from
			// "C:\d\Book1.xlsm".
			foreach (PelneLia.Interop.VBAExtensibility.VBProject vbp in excelApp.VBE.VBProjects)
			{
				string strFileName = "";
				try
				{
					if (vbp.FileName != null)
						strFileName = vbp.FileName;
				}
				catch
				{
				}
				// A project without a file name cannot match a file-name entry, so it is skipped.
				if (strFileName == "")
				{
					continue;
				}
				if (strWorkbookName == System.IO.Path.GetFileName(strFileName))
				{
					return vbp; 
				}
			}
			// Reached when the name matches no open workbook and no named project; LoadTree and
			// IsChanged then skip the entry.
			return null; 
		}

		/// <summary>
		/// Word lookup with the same order as the Excel version: document Name first, then the file
		/// part of each named VBE project.
		/// </summary>
		public Microsoft.Vbe.Interop.VBProject GetVBWordProjectByName(string strDocumentName)
		{
			List<string> lstNames = new List<string>();
			var wordApp = connect.OfficeApp as Microsoft.Office.Interop.Word.Application;
			// Throws when the host is not Word because wordApp is null; there is no catch here, so
			// callers' handlers receive the exception.
			foreach (Microsoft.Office.Interop.Word.Document doc in wordApp.Documents)
			{
				// Returns the document's project directly, which covers unsaved documents listed
				// by Name.
				if (doc.Name == strDocumentName)
					return doc.VBProject;
			}
			foreach (Microsoft.Vbe.Interop.VBProject vbp in wordApp.VBE.VBProjects)
			{
				string strFileName = "";
				try
				{
					if (vbp.FileName != null)
						strFileName = vbp.FileName;
				}
				catch
				{
				}
				if (strFileName == "")
				{
					continue;
				}
				if (strDocumentName == System.IO.Path.GetFileName(strFileName))
				{
					return vbp;
				}
			}
			return null;
		}

		/// <summary>
		/// Access lookup by the file part of each project's FileName only, matching
		/// GetNamesOfDatabases.
		/// </summary>
		public Microsoft.Vbe.Interop.VBProject GetVBAccessProjectByName(string strDocumentName)
		{
			List<string> lstNames = new List<string>();
			var accessApp = connect.OfficeApp as Microsoft.Office.Interop.Access.Application;
			// A null accessApp throws here; both callers run this inside a try.
			foreach (Microsoft.Vbe.Interop.VBProject vbp in accessApp.VBE.VBProjects)
			{
				string strFileName = "";
				try
				{
					if (vbp.FileName != null)
						strFileName = vbp.FileName;
				}
				catch
				{
				}
				if (strFileName == "")
				{
					continue;
				}
				if (strDocumentName == System.IO.Path.GetFileName(strFileName))
				{
					return vbp;
				}
			}
			return null;
		}

		/// <summary>
		/// PowerPoint lookup: presentation Name first, then the file part of each named VBE
		/// project.
		/// </summary>
		public Microsoft.Vbe.Interop.VBProject GetVBPowerPointProjectByName(string strDocumentName)
		{
			List<string> lstNames = new List<string>();
			var pptApp = connect.OfficeApp as Microsoft.Office.Interop.PowerPoint.Application;
			foreach (Microsoft.Office.Interop.PowerPoint.Presentation pres in pptApp.Presentations)
			{
				if (pres.Name == strDocumentName)
					return pres.VBProject;
			}
			foreach (Microsoft.Vbe.Interop.VBProject vbp in pptApp.VBE.VBProjects)
			{
				string strFileName = "";
				try
				{
					if (vbp.FileName != null)
						strFileName = vbp.FileName;
				}
				catch
				{
				}
				if (strFileName == "")
				{
					continue;
				}
				if (strDocumentName == System.IO.Path.GetFileName(strFileName))
				{
					return vbp;
				}
			}
			return null;
		}

		/// <summary>
		/// Outlook lookup by file part over the projects from connect.GetVBE, matching
		/// GetNamesOfOutlooks.
		/// </summary>
		public Microsoft.Vbe.Interop.VBProject GetVBOutlookProjectByName(string strDocumentName)
		{
			List<string> lstNames = new List<string>();
			var outlookApp = connect.OfficeApp as Microsoft.Office.Interop.Outlook.Application;
			// Uses the same VBE source as GetNamesOfOutlooks, so a name from that list resolves
			// against the same projects.
			PelneLia.Interop.VBAExtensibility.VBE vbe = connect.GetVBE();
			foreach (Microsoft.Vbe.Interop.VBProject vbp in vbe.VBProjects)
			{
				string strFileName = "";
				try
				{
					if (vbp.FileName != null)
						strFileName = vbp.FileName;
				}
				catch
				{
				}
				if (strFileName == "")
				{
					continue;
				}
				if (strDocumentName == System.IO.Path.GetFileName(strFileName))
				{
					return vbp;
				}
			}
			return null;
		}

		/// <summary>
		/// Compares the current tree with the live projects. Returns true when the structure
		/// differs and a full reload is needed. When only the code inside a component changed, it
		/// rebuilds that component's procedure nodes in place and still returns false. Any
		/// exception and the Other application type also give false. The walk visits projects,
		/// categories and components in exactly the order LoadTree adds them, and it relies on that
		/// order for its node indexes.
		/// </summary>
		public bool IsChanged()
		{
			// Set by TsmDelete_Click, which fixes the tree itself while it is deleting.
			if (bIsJustDeleted)
				return false;
			try
			{
				// Each branch below repeats the same walk; only the name source, the project
				// lookup and the document-category handling differ by host.
				if (connect.MainAppType == Connect.ApplicationType.Excel)
				{
					var excelApp = connect.OfficeApp as Microsoft.Office.Interop.Excel.Application;
					int iPos = 0;
					// A cheap first test: a different number of VBE projects and top-level nodes
					// counts as a change before any project is read.
					if (excelApp.VBE.VBProjects.Count != trvExplorer.Nodes.Count)
						return true;

					// The names come in the same order LoadTree used, so iPos can index
					// trvExplorer.Nodes directly.
					List<string> lstNames = GetNamesOfWorkbooks();
					foreach (string strName in lstNames)
					{
						// A name that cannot be resolved produced no node in LoadTree either, so
						// it is skipped here without moving iPos.
						PelneLia.Interop.VBAExtensibility.VBProject vbp = GetVBExcelProjectByName(strName);
						if (vbp == null)
							continue;
						// Maps a worksheet CodeName to its tab Name; for example, CodeName
						// "Sheet1" with tab "Data" gives the expected node text "Sheet1 (Data)".
						Dictionary<string, string> dicSheets = new Dictionary<string, string>();

						// A null workbook here throws on Worksheets, and the outer catch returns
						// false.
						Microsoft.Office.Interop.Excel.Workbook wb = connect.GetWorkbookByName(strName);
						foreach (Microsoft.Office.Interop.Excel.Worksheet sheet in wb.Worksheets)
							dicSheets[sheet.CodeName] = sheet.Name;

						// Only unprotected projects got nodes in LoadTree, so only they are
						// compared and only they advance iPos.
						if (vbp.Protection == PelneLia.Interop.VBAExtensibility.vbext_ProjectProtection.vbext_pp_none)
						{
							// Rebuilds the project text as LoadTree stored it in Tag, for example
							// "VBAProject (Book1.xlsm)"; a renamed or reordered project gives a
							// mismatch and a reload.
							string strName2 = string.Format("{0} ({1})", vbp.Name, strName);
							// Indexing past the end throws, and the catch turns that into false.
							TreeNode nodeProject = trvExplorer.Nodes[iPos];
							string strName3 = nodeProject.Tag.ToString();
							// The project Tag holds the same string as its text, set when the node
							// is created.
							if (strName3 != strName2)
							{
								return true;
							}
							// Counts only the category nodes that exist, because LoadTree skips
							// empty categories other than Excel's document objects.
							int posMajor = 0;
							// Four categories in the fixed order document objects, forms, standard
							// modules, class modules, which is the order LoadTree creates them in.
							for (int iMajor = 0; iMajor < 4; iMajor++)
							{
								string strMajor = "Microsoft Excel Objects";
								PelneLia.Interop.VBAExtensibility.vbext_ComponentType componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_Document;
								if (iMajor == 1)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_MSForm;
									strMajor = "Forms";
								}
								else if (iMajor == 2)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_StdModule;
									strMajor = "Modules";
								}
								else if (iMajor == 3)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_ClassModule;
									strMajor = "Class Modules";
								}

								TreeNode nodeMajor = null;
								int iMinor = 0;
								// Compares the project's component count with the total number of
								// component nodes across all its categories. For example, with 5
								// components and nodes of 2+1+2 the difference is 0; after a
								// module is inserted it becomes 6-5=1, and the method reports a
								// change.
								int iCountOfComponents = vbp.VBComponents.Count;
								foreach (TreeNode childProject in nodeProject.Nodes)
									iCountOfComponents -= childProject.Nodes.Count;
								// Any nonzero difference, whether from added or removed
								// components, needs a reload.
								if (iCountOfComponents != 0)
									return true;

								// Excel's document category is checked against the worksheet map
								// instead of by filtering component types.
								if (componentType == PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_Document)
								{
									// LoadTree always creates Excel's document category at
									// position 0, even when it is empty, so it is taken without a
									// Tag check.
									nodeMajor = nodeProject.Nodes[posMajor];
									posMajor++;
									// Expects ThisWorkbook plus one node per worksheet; for
									// example, 3 worksheets need 4 nodes, and adding a sheet fails
									// this test.
									if (nodeMajor.Nodes.Count != dicSheets.Count + 1)
										return true;

									// Each node is checked against the live component it names,
									// found by name.
									foreach (TreeNode childNode in nodeMajor.Nodes)
									{
										// The Tag holds a boxed ComponentInfo; the cast yields a
										// copy, so any change must be stored back into Tag.
										ComponentInfo ci = ((ComponentInfo)childNode.Tag);
										string strComponentName = ci.Compoment.Name;

										VBComponent vbc = GetVBComponent(vbp, strComponentName);
										if (vbc == null)
											return true;
										string strWholeName = childNode.Text;
										// Only worksheet nodes carry a tab name in their text, so
										// renaming a tab shows up here; ThisWorkbook's text is
										// just its name.
										if (strComponentName != "ThisWorkbook")
										{
											// A code name missing from dicSheets throws
											// KeyNotFoundException, which the outer catch turns
											// into false.
											string strWholeName2 = strComponentName + " (" + dicSheets[strComponentName] + ")";
											if (strWholeName != strWholeName2)
												return true;
										}

										// A changed line count means the code was edited, so only
										// this component's procedure nodes are rebuilt and no
										// reload is reported.
										if (vbc.CodeModule.CountOfLines != ci.LineCount)
										{
											AddNodeFromCode(childNode, vbc.CodeModule);
											// ComponentInfo is a struct, as its field-by-field
											// initialisation in LoadTree needs, so the new count
											// is written to the copy and the copy is boxed back
											// into Tag; without the next line the old count would
											// stay.
											ci.LineCount = vbc.CodeModule.CountOfLines;
											// Stores the updated copy so the next check compares
											// against the new line count.
											childNode.Tag = ci;
										}
										else
										{
											// With an unchanged line count the procedure list is
											// still recounted, because an edit that keeps the
											// number of lines can add or remove a procedure
											// header.
											List<ProcInfo> lstProcs = GetListProcedures(vbc.CodeModule);
											if (childNode.Nodes.Count != lstProcs.Count)
											{
												AddNodeFromCode(childNode, vbc.CodeModule);
												ci.LineCount = vbc.CodeModule.CountOfLines;
												childNode.Tag = ci;
											}
										}
									}
								}
								else
								{
									// Components are visited in VBComponents order, the same order
									// LoadTree used, so iMinor lines up with the component nodes
									// in this category.
									foreach (VBComponent component in vbp.VBComponents)
									{
										if (component.Type != componentType)
											continue;

										// The category node is fetched on the first matching
										// component, because LoadTree creates a category node only
										// once it has a component.
										if (nodeMajor == null)
										{
											// posMajor advances only for categories that exist,
											// keeping it in step with the project's child nodes.
											nodeMajor = nodeProject.Nodes[posMajor];
											// Category nodes store their caption in Tag, such as
											// "Modules"; a mismatch means a category appeared or
											// vanished.
											strName3 = nodeMajor.Tag.ToString();
											if (strName3 != strMajor)
											{
												return true;
											}
											posMajor++;
										}

										// An index past the category's children throws, and the
										// catch turns that into false.
										TreeNode nodeMinor = nodeMajor.Nodes[iMinor];
										ComponentInfo ci = (ComponentInfo)nodeMinor.Tag;
										// A different name at the same position means a rename or
										// a reorder, which needs a reload.
										if (component.Name != ci.Compoment.Name)
										{
											return true;
										}

										// Same in-place refresh as for document objects: line
										// count first, then the procedure count.
										if (component.CodeModule.CountOfLines != ci.LineCount)
										{
											AddNodeFromCode(nodeMinor, component.CodeModule);
											ci.LineCount = component.CodeModule.CountOfLines;
											nodeMinor.Tag = ci;
										}
										else
										{
											// The procedure list is rebuilt from the module each
											// time, so this costs one VBE scan per component on
											// every check.
											List<ProcInfo> lstProcs = GetListProcedures(component.CodeModule);
											if (nodeMinor.Nodes.Count != lstProcs.Count)
											{
												AddNodeFromCode(nodeMinor, component.CodeModule);
												ci.LineCount = component.CodeModule.CountOfLines;
												nodeMinor.Tag = ci;
											}
										}

										// Counts only components of this category, matching
										// LoadTree's order.
										iMinor++;
									}
								}
							}
							// Moves to the next project node only after an unprotected project has
							// been compared.
							iPos++;
						}
					}
				}
				else if (connect.MainAppType == Connect.ApplicationType.Word)
				{
					// Word differs from Excel only in that document objects are filtered by type
					// like the other categories, with no worksheet map.
					var wordApp = connect.OfficeApp as Microsoft.Office.Interop.Word.Application;
					int iPos = 0;
					// Same quick count check as for Excel.
					if (wordApp.VBE.VBProjects.Count != trvExplorer.Nodes.Count)
						return true;

					// Names come from GetNamesOfDocuments in the order LoadTree used.
					List<string> lstNames = GetNamesOfDocuments();
					foreach (string strName in lstNames)
					{
						Microsoft.Vbe.Interop.VBProject vbp = GetVBWordProjectByName(strName);
						if (vbp == null)
							continue;

						// Protected projects have no node, so they are skipped without advancing
						// iPos.
						if (vbp.Protection == Microsoft.Vbe.Interop.vbext_ProjectProtection.vbext_pp_none)
						{
							string strName2 = string.Format("{0} ({1})", vbp.Name, strName);
							TreeNode nodeProject = trvExplorer.Nodes[iPos];
							string strName3 = nodeProject.Tag.ToString();
							if (strName3 != strName2)
							{
								return true;
							}
							int posMajor = 0;
							// Same four categories in the same order as LoadTree's Word branch.
							for (int iMajor = 0; iMajor < 4; iMajor++)
							{
								string strMajor = "Microsoft Word Objects";
								PelneLia.Interop.VBAExtensibility.vbext_ComponentType componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_Document;
								if (iMajor == 1)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_MSForm;
									strMajor = "Forms";
								}
								else if (iMajor == 2)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_StdModule;
									strMajor = "Modules";
								}
								else if (iMajor == 3)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_ClassModule;
									strMajor = "Class Modules";
								}

								TreeNode nodeMajor = null;
								int iMinor = 0;
								int iCountOfComponents = vbp.VBComponents.Count;
								foreach (TreeNode childProject in nodeProject.Nodes)
									iCountOfComponents -= childProject.Nodes.Count;
								if (iCountOfComponents != 0)
									return true;

								// All four categories, including document objects, are matched by
								// component type, and each category node is found lazily.
								foreach (VBComponent component in vbp.VBComponents)
								{
									if (component.Type != componentType)
										continue;

									if (nodeMajor == null)
									{
										nodeMajor = nodeProject.Nodes[posMajor];
										strName3 = nodeMajor.Tag.ToString();
										if (strName3 != strMajor)
										{
											return true;
										}
										posMajor++;
									}

									TreeNode nodeMinor = nodeMajor.Nodes[iMinor];
									ComponentInfo ci = (ComponentInfo)nodeMinor.Tag;
									if (component.Name != ci.Compoment.Name)
									{
										return true;
									}

									if (component.CodeModule.CountOfLines != ci.LineCount)
									{
										AddNodeFromCode(nodeMinor, component.CodeModule);
										ci.LineCount = component.CodeModule.CountOfLines;
										nodeMinor.Tag = ci;
									}
									else
									{
										List<ProcInfo> lstProcs = GetListProcedures(component.CodeModule);
										if (nodeMinor.Nodes.Count != lstProcs.Count)
										{
											AddNodeFromCode(nodeMinor, component.CodeModule);
											ci.LineCount = component.CodeModule.CountOfLines;
											nodeMinor.Tag = ci;
										}
									}

									iMinor++;
								}
							}
							iPos++;
						}
					}
				}
				else if (connect.MainAppType == Connect.ApplicationType.Access)
				{
					// Access repeats the Word walk over the projects named by GetNamesOfDatabases.
					var accessApp = connect.OfficeApp as Microsoft.Office.Interop.Access.Application;
					int iPos = 0;
					if (accessApp.VBE.VBProjects.Count != trvExplorer.Nodes.Count)
						return true;

					// Only projects with a file name are in this list, matching the tree built by
					// LoadTree.
					List<string> lstNames = GetNamesOfDatabases();
					foreach (string strName in lstNames)
					{
						Microsoft.Vbe.Interop.VBProject vbp = GetVBAccessProjectByName(strName);
						if (vbp == null)
							continue;

						if (vbp.Protection == Microsoft.Vbe.Interop.vbext_ProjectProtection.vbext_pp_none)
						{
							string strName2 = string.Format("{0} ({1})", vbp.Name, strName);
							TreeNode nodeProject = trvExplorer.Nodes[iPos];
							string strName3 = nodeProject.Tag.ToString();
							if (strName3 != strName2)
							{
								return true;
							}
							int posMajor = 0;
							for (int iMajor = 0; iMajor < 4; iMajor++)
							{
								string strMajor = "Microsoft Access Objects";
								PelneLia.Interop.VBAExtensibility.vbext_ComponentType componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_Document;
								if (iMajor == 1)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_MSForm;
									strMajor = "Forms";
								}
								else if (iMajor == 2)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_StdModule;
									strMajor = "Modules";
								}
								else if (iMajor == 3)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_ClassModule;
									strMajor = "Class Modules";
								}

								TreeNode nodeMajor = null;
								int iMinor = 0;
								int iCountOfComponents = vbp.VBComponents.Count;
								foreach (TreeNode childProject in nodeProject.Nodes)
									iCountOfComponents -= childProject.Nodes.Count;
								if (iCountOfComponents != 0)
									return true;

								foreach (VBComponent component in vbp.VBComponents)
								{
									if (component.Type != componentType)
										continue;

									if (nodeMajor == null)
									{
										nodeMajor = nodeProject.Nodes[posMajor];
										strName3 = nodeMajor.Tag.ToString();
										if (strName3 != strMajor)
										{
											return true;
										}
										posMajor++;
									}

									TreeNode nodeMinor = nodeMajor.Nodes[iMinor];
									ComponentInfo ci = (ComponentInfo)nodeMinor.Tag;
									if (component.Name != ci.Compoment.Name)
									{
										return true;
									}

									if (component.CodeModule.CountOfLines != ci.LineCount)
									{
										AddNodeFromCode(nodeMinor, component.CodeModule);
										ci.LineCount = component.CodeModule.CountOfLines;
										nodeMinor.Tag = ci;
									}
									else
									{
										List<ProcInfo> lstProcs = GetListProcedures(component.CodeModule);
										if (nodeMinor.Nodes.Count != lstProcs.Count)
										{
											AddNodeFromCode(nodeMinor, component.CodeModule);
											ci.LineCount = component.CodeModule.CountOfLines;
											nodeMinor.Tag = ci;
										}
									}

									iMinor++;
								}
							}
							iPos++;
						}
					}
				}
				else if (connect.MainAppType == Connect.ApplicationType.PowerPoint)
				{
					// PowerPoint repeats the Word walk over the names from
					// GetNamesOfPresentations.
					var pptApp = connect.OfficeApp as Microsoft.Office.Interop.PowerPoint.Application;
					int iPos = 0;
					if (pptApp.VBE.VBProjects.Count != trvExplorer.Nodes.Count)
						return true;

					List<string> lstNames = GetNamesOfPresentations();
					foreach (string strName in lstNames)
					{
						Microsoft.Vbe.Interop.VBProject vbp = GetVBPowerPointProjectByName(strName);
						if (vbp == null)
							continue;

						if (vbp.Protection == Microsoft.Vbe.Interop.vbext_ProjectProtection.vbext_pp_none)
						{
							string strName2 = string.Format("{0} ({1})", vbp.Name, strName);
							TreeNode nodeProject = trvExplorer.Nodes[iPos];
							string strName3 = nodeProject.Tag.ToString();
							if (strName3 != strName2)
							{
								return true;
							}
							int posMajor = 0;
							for (int iMajor = 0; iMajor < 4; iMajor++)
							{
								string strMajor = "Microsoft PowerPoint Objects";
								PelneLia.Interop.VBAExtensibility.vbext_ComponentType componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_Document;
								if (iMajor == 1)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_MSForm;
									strMajor = "Forms";
								}
								else if (iMajor == 2)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_StdModule;
									strMajor = "Modules";
								}
								else if (iMajor == 3)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_ClassModule;
									strMajor = "Class Modules";
								}

								TreeNode nodeMajor = null;
								int iMinor = 0;
								int iCountOfComponents = vbp.VBComponents.Count;
								foreach (TreeNode childProject in nodeProject.Nodes)
									iCountOfComponents -= childProject.Nodes.Count;
								if (iCountOfComponents != 0)
									return true;

								foreach (VBComponent component in vbp.VBComponents)
								{
									if (component.Type != componentType)
										continue;

									if (nodeMajor == null)
									{
										nodeMajor = nodeProject.Nodes[posMajor];
										strName3 = nodeMajor.Tag.ToString();
										if (strName3 != strMajor)
										{
											return true;
										}
										posMajor++;
									}

									TreeNode nodeMinor = nodeMajor.Nodes[iMinor];
									ComponentInfo ci = (ComponentInfo)nodeMinor.Tag;
									if (component.Name != ci.Compoment.Name)
									{
										return true;
									}

									if (component.CodeModule.CountOfLines != ci.LineCount)
									{
										AddNodeFromCode(nodeMinor, component.CodeModule);
										ci.LineCount = component.CodeModule.CountOfLines;
										nodeMinor.Tag = ci;
									}
									else
									{
										List<ProcInfo> lstProcs = GetListProcedures(component.CodeModule);
										if (nodeMinor.Nodes.Count != lstProcs.Count)
										{
											AddNodeFromCode(nodeMinor, component.CodeModule);
											ci.LineCount = component.CodeModule.CountOfLines;
											nodeMinor.Tag = ci;
										}
									}

									iMinor++;
								}
							}
							iPos++;
						}
					}
				}
				else if (connect.MainAppType == Connect.ApplicationType.Outlook)
				{
					// Outlook skips the project-count check that the other hosts do first and goes
					// straight to the per-project walk.
					var outlookApp = connect.OfficeApp as Microsoft.Office.Interop.Outlook.Application;
					int iPos = 0;

					// Names come from the VBE of connect.GetVBE, as in LoadTree's Outlook branch.
					List<string> lstNames = GetNamesOfOutlooks();
					foreach (string strName in lstNames)
					{
						Microsoft.Vbe.Interop.VBProject vbp = GetVBOutlookProjectByName(strName);
						if (vbp == null)
							continue;

						if (vbp.Protection == Microsoft.Vbe.Interop.vbext_ProjectProtection.vbext_pp_none)
						{
							string strName2 = string.Format("{0} ({1})", vbp.Name, strName);
							TreeNode nodeProject = trvExplorer.Nodes[iPos];
							string strName3 = nodeProject.Tag.ToString();
							if (strName3 != strName2)
							{
								return true;
							}
							int posMajor = 0;
							for (int iMajor = 0; iMajor < 4; iMajor++)
							{
								string strMajor = "Microsoft Outlook Objects";
								PelneLia.Interop.VBAExtensibility.vbext_ComponentType componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_Document;
								if (iMajor == 1)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_MSForm;
									strMajor = "Forms";
								}
								else if (iMajor == 2)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_StdModule;
									strMajor = "Modules";
								}
								else if (iMajor == 3)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_ClassModule;
									strMajor = "Class Modules";
								}

								TreeNode nodeMajor = null;
								int iMinor = 0;
								int iCountOfComponents = vbp.VBComponents.Count;
								foreach (TreeNode childProject in nodeProject.Nodes)
									iCountOfComponents -= childProject.Nodes.Count;
								if (iCountOfComponents != 0)
									return true;

								foreach (VBComponent component in vbp.VBComponents)
								{
									if (component.Type != componentType)
										continue;

									if (nodeMajor == null)
									{
										nodeMajor = nodeProject.Nodes[posMajor];
										strName3 = nodeMajor.Tag.ToString();
										if (strName3 != strMajor)
										{
											return true;
										}
										posMajor++;
									}

									TreeNode nodeMinor = nodeMajor.Nodes[iMinor];
									ComponentInfo ci = (ComponentInfo)nodeMinor.Tag;
									if (component.Name != ci.Compoment.Name)
									{
										return true;
									}

									if (component.CodeModule.CountOfLines != ci.LineCount)
									{
										AddNodeFromCode(nodeMinor, component.CodeModule);
										ci.LineCount = component.CodeModule.CountOfLines;
										nodeMinor.Tag = ci;
									}
									else
									{
										List<ProcInfo> lstProcs = GetListProcedures(component.CodeModule);
										if (nodeMinor.Nodes.Count != lstProcs.Count)
										{
											AddNodeFromCode(nodeMinor, component.CodeModule);
											ci.LineCount = component.CodeModule.CountOfLines;
											nodeMinor.Tag = ci;
										}
									}

									iMinor++;
								}
							}
							iPos++;
						}
					}
				}
				else if (connect.MainAppType == Connect.ApplicationType.Other)
				{
				}				
			}
			catch
			{
				// Any COM or indexing failure reads as "no change", so the tree stays as it is
				// until a later check succeeds.
				return false;
			}
			// Reached when nothing structural differed; procedure nodes may still have been
			// refreshed in place above.
			return false;
		}

		/// <summary>
		/// Reloads the whole tree and then shows the red warning label when connect reports that
		/// access to the VBA project is not trusted.
		/// </summary>
		public void RefreshTree(bool bIsTrust = true)
		{
			// Does nothing before SetConnect has been called.
			if ((connect == null) && (connect == null)) return;
			
			// LoadTree keeps the expanded state across the rebuild.
			LoadTree();
			// The trust check runs after each reload, so the label follows changes to that
			// setting.
			lblWarning.Visible = !connect.IsTrustAccessToVBAProject();
		}

		/// <summary>
		/// Called on mouse enter. Returns true when a full reload happened and false when the tree
		/// was current, only refreshed in place, or a check was already running.
		/// </summary>
		public bool UpdateTree()
		{
			// Stops re-entry while IsChanged or RefreshTree is still running.
			if (bInTree)
				return false;

			// Set before the check so that nested calls during COM work return early.
			bInTree = true;
			// IsChanged may already have rebuilt some procedure nodes even when it returns false.
			if (IsChanged()) // If there is modification, modify the tree
			{
				// A structural change replaces the whole tree.
				RefreshTree();
				bInTree = false;
				return true;
			}
			else
			{
				// The flag is cleared on both paths; IsChanged catches its own exceptions, so the
				// flag is reached in this path.
				bInTree = false;
				return false;
			}
		}

		/// <summary>
		/// Finds a component by exact, case-sensitive name; returns null when there is none.
		/// </summary>
		VBComponent GetVBComponent(VBProject vbp, string codeName)
		{
			// VBComponents.Item is indexed from 1, so the loop runs from 1 through Count
			// inclusive.
			for (int i = 1; i <= vbp.VBComponents.Count; i++)
			{
				VBComponent vbc = vbp.VBComponents.Item(i);
				if (vbc.Name == codeName)
					return vbc;
			}
			return null;
		}

		/// <summary>
		/// Maps a node's text path to its expanded flag, for example "VBAProject
		/// (Book1.xlsm)/Modules/Module1" to false. It is filled before each reload and read after
		/// it, so it holds state across LoadTree calls.
		/// </summary>
		Dictionary<string, bool> dicExpand = new Dictionary<string, bool>();

		/// <summary>
		/// Records the expanded state of projects, categories and components; procedure nodes have
		/// no children and are not recorded.
		/// </summary>
		private void StoreCollapsed()
		{
			// Cleared first so that paths of nodes that are gone do not linger into the next
			// restore.
			dicExpand.Clear();
			foreach (TreeNode nodeBranch in trvExplorer.Nodes)
			{
				string strMinor = nodeBranch.Text;
				dicExpand[strMinor] = nodeBranch.IsExpanded;

				foreach (TreeNode nodeLeaf in nodeBranch.Nodes)
				{
					// Paths join node texts with "/"; two siblings with the same text share one
					// key, and the later one wins.
					string strKey = strMinor + "/" + nodeLeaf.Text;
					dicExpand[strKey] = nodeLeaf.IsExpanded;
					foreach (TreeNode nodeLeaf2 in nodeLeaf.Nodes)
					{
						string strKey2 = strKey + "/" + nodeLeaf2.Text;
						dicExpand[strKey2] = nodeLeaf2.IsExpanded;
					}
				}
			}
		}

		/// <summary>
		/// Applies the stored state for a path. An unknown path, which means a new node, gets a
		/// default: projects and categories (depth 0 and 1) expand, and components (depth 2)
		/// collapse, hiding their procedures.
		/// </summary>
		private void RestoreNodeCollapsed(TreeNode node, string text, int deep)
		{
			bool bExpand = false;
			// A stored entry always overrides the defaults below, including the Word special case.
			if (dicExpand.ContainsKey(text))
			{
				bExpand = dicExpand[text];
			}
			else
			{
				// For example, a newly inserted module at depth 2 starts collapsed, while a new
				// category at depth 1 starts expanded.
				bExpand = (deep != 2) ? true : false;
				// In Word, a project whose text is "Normal (Normal)" starts collapsed when it has
				// no stored state.
				if (connect.MainAppType == Connect.ApplicationType.Word)
				{
					if (text == "Normal (Normal)")
					{
						bExpand = false;
					}
				}
			}
			// Expanding or collapsing here passes through TrvExplorer_BeforeCollapse, which can
			// cancel a collapse while the last click point lies inside the node.
			if (bExpand) node.Expand(); else node.Collapse();
		}

		/// <summary>
		/// Walks the same three levels as StoreCollapsed and builds the same path keys, so each
		/// rebuilt node finds its earlier state by text.
		/// </summary>
		private void RestoreCollapsed()
		{
			foreach (TreeNode nodeMinor in trvExplorer.Nodes)
			{
				string strMinor = nodeMinor.Text;
				// Depth 0 is a project, 1 a category, 2 a component; the depth only matters for
				// paths with no stored entry.
				RestoreNodeCollapsed(nodeMinor, strMinor, 0);
				foreach (TreeNode nodeLeaf in nodeMinor.Nodes)
				{
					string strKey = strMinor + "/" + nodeLeaf.Text;
					RestoreNodeCollapsed(nodeLeaf, strKey, 1);
					foreach (TreeNode nodeLeaf2 in nodeLeaf.Nodes)
					{
						string strKey2 = strKey + "/" + nodeLeaf2.Text;
						// Component nodes default to collapsed unless their path was stored as
						// expanded.
						RestoreNodeCollapsed(nodeLeaf2, strKey2, 2);
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds every node from the live projects. It stores the expanded state first, clears
		/// the tree, adds one bold node per unprotected project with its category and component
		/// nodes and their procedures, and then restores the expanded state. Node keys follow the
		/// pattern project_N, object_N_C and module_N_C_I, and procedure keys add _procK to the
		/// component key.
		/// </summary>
		private void LoadTree()
		{
			// Must run before Nodes.Clear, or the state of the old nodes is lost.
			StoreCollapsed();
			// Each host has its own branch; an Other host leaves the old nodes in place and only
			// reapplies the expanded state.
			if (connect.MainAppType == Connect.ApplicationType.Excel)
			{
				try
				{
					// Cleared inside the try so that a failure partway leaves the tree empty
					// instead of half-old.
					trvExplorer.Nodes.Clear();
					var excelApp = connect.OfficeApp as Microsoft.Office.Interop.Excel.Application;
					// Advances for every resolved name, protected or not. For example, names [A, B
					// (protected), C] give keys project_0 and project_2, with no node for B.
					int posNode = 0;
					List<string> lstNames = GetNamesOfWorkbooks();
					foreach (string strName in lstNames)
					{
						PelneLia.Interop.VBAExtensibility.VBProject vbp = GetVBExcelProjectByName(strName);
						// Names that do not resolve add no node and do not advance posNode.
						if (vbp == null)
							continue;
						// Worksheet CodeName to tab Name, used both for the node text and to pick
						// which document components to show.
						Dictionary<string, string> dicSheets = new Dictionary<string, string>();

						Microsoft.Office.Interop.Excel.Workbook wb = connect.GetWorkbookByName(strName);
						foreach (Microsoft.Office.Interop.Excel.Worksheet sheet in wb.Worksheets)
							dicSheets[sheet.CodeName] = sheet.Name;

						// Protected projects get no node, which is why IsChanged advances its node
						// index only for unprotected ones.
						if (vbp.Protection == PelneLia.Interop.VBAExtensibility.vbext_ProjectProtection.vbext_pp_none)
						{
							// The key includes posNode so that keys differ between projects.
							string strKey = string.Format("project_{0}", posNode);
							// Node text and Tag are "project name (file or document name)", for
							// example "VBAProject (Book1.xlsm)"; IsChanged rebuilds this same
							// string to compare.
							string strName2 = string.Format("{0} ({1})", vbp.Name, strName);
							TreeNode nodeProject = trvExplorer.Nodes.Add(strKey, strName2, ICON_PROJECT);
							// A new bold Font is created for each project node.
							Font fNormal = new Font(trvExplorer.Font, FontStyle.Bold);
							nodeProject.NodeFont = fNormal;
							nodeProject.Text = strName2;
							nodeProject.SelectedImageIndex = ICON_PROJECT;
							// A string Tag is what marks project and category rows for the click,
							// select and menu handlers.
							nodeProject.Tag = strName2;
							// Categories are created in the fixed order that IsChanged walks:
							// document objects, forms, modules, class modules.
							for (int iOuter = 0; iOuter < 4; iOuter++)
							{
								// The category key combines project position and category number,
								// for example object_0_2 for the first project's Modules.
								string tagOuter = string.Format("object_{0}_{1}", posNode, iOuter);
								string strOuter = "Microsoft Excel Objects";
								PelneLia.Interop.VBAExtensibility.vbext_ComponentType componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_Document;
								if (iOuter == 1)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_MSForm;
									strOuter = "Forms";
								}
								else if (iOuter == 2)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_StdModule;
									strOuter = "Modules";
								}
								else if (iOuter == 3)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_ClassModule;
									strOuter = "Class Modules";
								}

								TreeNode nodeObject = null;
								int iti = 0;
								// Excel's document category is created even when it ends up empty;
								// the other categories appear only once a matching component
								// exists.
								if (componentType == PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_Document)
								{
									// This category node gets no Tag, so handlers that return on a
									// null Tag ignore it and BeforeSelect leaves the context menu
									// as it was.
									nodeObject = nodeProject.Nodes.Add(tagOuter, strOuter, ICON_OBJECT);

									string tag = string.Format("module_{0}_{1}_{2}", posNode, iOuter, iti);
									string str = "ThisWorkbook";
									int nCode = ICON_WORKBOOK;

									// Only a component named exactly "ThisWorkbook" gets the
									// workbook node; it takes index 0 in the category.
									VBComponent component = GetVBComponent(vbp, str);
									if (component != null)
									{
										TreeNode node = nodeObject.Nodes.Add(tag, str, nCode);
										node.SelectedImageIndex = nCode;
										ComponentInfo ci;
										ci.Compoment = component;
										ci.LineCount = component.CodeModule.CountOfLines;
										node.Tag = ci;

										AddNodeFromCode(node, component.CodeModule);
									}
									// Worksheets come in dictionary key order and appear only when
									// a component with the same CodeName exists; chart sheets are
									// not in this map.
									foreach (string strKey1 in dicSheets.Keys)
									{
										str = strKey1;
										component = GetVBComponent(vbp, str);
										if (component != null)
										{
											// iti advances only for worksheets that were added, so
											// they take indexes 1, 2 and so on after
											// ThisWorkbook's 0.
											iti++;
											tag = string.Format("module_{0}_{1}_{2}", posNode, iOuter, iti);
											// Text is "CodeName (tab name)", for example "Sheet1
											// (Data)", the same form IsChanged checks.
											str = str + " (" + dicSheets[str] + ")";
											nCode = ICON_SHEET;

											TreeNode node = nodeObject.Nodes.Add(tag, str, nCode);
											node.SelectedImageIndex = nCode;
											ComponentInfo ci;
											ci.Compoment = component;
											ci.LineCount = component.CodeModule.CountOfLines;
											node.Tag = ci;

											AddNodeFromCode(node, component.CodeModule);
										}
									}
								}
								else
								{
									// Forms, modules and class modules: each component of the
									// current type becomes one node, in VBComponents order.
									foreach (VBComponent component in vbp.VBComponents)
									{
										if (component.Type != componentType)
											continue;

										// The category node is created on the first match, so a
										// project with no forms has no Forms node.
										if (nodeObject == null)
										{
											nodeObject = nodeProject.Nodes.Add(tagOuter, strOuter, ICON_OBJECT);
											nodeObject.SelectedImageIndex = ICON_OBJECT;
											nodeObject.Tag = strOuter;
										}
										// iti is not advanced in this loop, so components in the
										// same category get the same key.
										string tag = string.Format("module_{0}_{1}_{2}", posNode, iOuter, iti);
										int nCode = 0;
										// The icon follows the component type; in this branch only
										// forms, standard modules and class modules reach the
										// switch.
										switch (component.Type)
										{
											case vbext_ComponentType.vbext_ct_Document:
												if (component.Name == "ThisWorkbook")
													nCode = ICON_WORKBOOK;
												else
													nCode = ICON_SHEET;
												break;
											case vbext_ComponentType.vbext_ct_MSForm:
												nCode = ICON_FORM;
												break;
											case vbext_ComponentType.vbext_ct_StdModule:
												nCode = ICON_MODULE;
												break;
											case vbext_ComponentType.vbext_ct_ClassModule:
												nCode = ICON_CLASS;
												break;
											default:
												break;
										}
										// Node text is the code module's name, which IsChanged
										// compares with the component's Name through the stored
										// ComponentInfo.
										string str = component.CodeModule.Name;
										TreeNode node = nodeObject.Nodes.Add(tag, str, nCode);
										node.SelectedImageIndex = nCode;
										ComponentInfo ci;
										ci.Compoment = component;
										ci.LineCount = component.CodeModule.CountOfLines;
										node.Tag = ci;
										
										// Adds the procedure children and stores their count
										// implicitly; the line count saved just above is what
										// IsChanged compares later.
										AddNodeFromCode(node, component.CodeModule);
									}
								}
							}
						}
						// Counted after the protection check, so protected projects still use up a
						// position number.
						posNode++;
					}
				}
				catch (Exception ex) // all invalid
				{
					// Any failure empties the tree and the message goes only to the console;
					// RestoreCollapsed still runs on the empty tree.
					trvExplorer.Nodes.Clear();
					Console.WriteLine(ex.Message);
				}
			}
			else if (connect.MainAppType == Connect.ApplicationType.Word)
			{
				try
				{
					// The Word branch handles all four categories through the type filter, so an
					// empty category never gets a node.
					trvExplorer.Nodes.Clear();
					var wordApp = connect.OfficeApp as Microsoft.Office.Interop.Word.Application;
					int posNode = 0;
					List<string> lstNames = GetNamesOfDocuments();
					foreach (string strName in lstNames)
					{
						Microsoft.Vbe.Interop.VBProject vbp = GetVBWordProjectByName(strName);
						if (vbp == null)
							continue;

						if (vbp.Protection == Microsoft.Vbe.Interop.vbext_ProjectProtection.vbext_pp_none)
						{
							string strKey = string.Format("project_{0}", posNode);
							string strName2 = string.Format("{0} ({1})", vbp.Name, strName);
							TreeNode nodeProject = trvExplorer.Nodes.Add(strKey, strName2, ICON_PROJECT);
							Font fNormal = new Font(trvExplorer.Font, FontStyle.Bold);
							nodeProject.NodeFont = fNormal;
							nodeProject.Text = strName2;
							nodeProject.SelectedImageIndex = ICON_PROJECT;
							nodeProject.Tag = strName2;
							for (int iOuter = 0; iOuter < 4; iOuter++)
							{
								string tagOuter = string.Format("object_{0}_{1}", posNode, iOuter);
								string strOuter = "Microsoft Word Objects";
								PelneLia.Interop.VBAExtensibility.vbext_ComponentType componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_Document;
								if (iOuter == 1)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_MSForm;
									strOuter = "Forms";
								}
								else if (iOuter == 2)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_StdModule;
									strOuter = "Modules";
								}
								else if (iOuter == 3)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_ClassModule;
									strOuter = "Class Modules";
								}

								TreeNode nodeObject = null;
								int iti = 0;
								// Components are visited in VBComponents order for every category,
								// matching IsChanged's Word walk.
								foreach (VBComponent component in vbp.VBComponents)
								{
									if (component.Type != componentType)
										continue;

									if (nodeObject == null)
									{
										nodeObject = nodeProject.Nodes.Add(tagOuter, strOuter, ICON_OBJECT);
										nodeObject.SelectedImageIndex = ICON_OBJECT;
										nodeObject.Tag = strOuter;
									}
									string tag = string.Format("module_{0}_{1}_{2}", posNode, iOuter, iti);
									int nCode = 0;
									switch (component.Type)
									{
										case vbext_ComponentType.vbext_ct_Document:
											// The component named "ThisDocument" gets the document
											// icon; other document modules get the sheet icon.
											if (component.Name == "ThisDocument")
												nCode = ICON_DOCUMENT;
											else
												nCode = ICON_SHEET;
											break;
										case vbext_ComponentType.vbext_ct_MSForm:
											nCode = ICON_FORM;
											break;
										case vbext_ComponentType.vbext_ct_StdModule:
											nCode = ICON_MODULE;
											break;
										case vbext_ComponentType.vbext_ct_ClassModule:
											nCode = ICON_CLASS;
											break;
										default:
											break;
									}
									string str = component.CodeModule.Name;
									TreeNode node = nodeObject.Nodes.Add(tag, str, nCode);
									node.SelectedImageIndex = nCode;
									ComponentInfo ci;
									ci.Compoment = component;
									ci.LineCount = component.CodeModule.CountOfLines;
									node.Tag = ci;
									
									AddNodeFromCode(node, component.CodeModule);
								}
							}
						}
						posNode++;
					}
				}
				catch (Exception ex) // all invalid
				{
					trvExplorer.Nodes.Clear();
					Console.WriteLine(ex.Message);
				}
			}
			else if (connect.MainAppType == Connect.ApplicationType.Access)
			{
				try
				{
					// The Access branch lists only projects with a file name, through
					// GetNamesOfDatabases.
					trvExplorer.Nodes.Clear();
					var accessApp = connect.OfficeApp as Microsoft.Office.Interop.Access.Application;
					int posNode = 0;
					List<string> lstNames = GetNamesOfDatabases();
					foreach (string strName in lstNames)
					{
						Microsoft.Vbe.Interop.VBProject vbp = GetVBAccessProjectByName(strName);
						if (vbp == null)
							continue;

						if (vbp.Protection == Microsoft.Vbe.Interop.vbext_ProjectProtection.vbext_pp_none)
						{
							string strKey = string.Format("project_{0}", posNode);
							string strName2 = string.Format("{0} ({1})", vbp.Name, strName);
							TreeNode nodeProject = trvExplorer.Nodes.Add(strKey, strName2, ICON_PROJECT);
							Font fNormal = new Font(trvExplorer.Font, FontStyle.Bold);
							nodeProject.NodeFont = fNormal;
							nodeProject.Text = strName2;
							nodeProject.SelectedImageIndex = ICON_PROJECT;
							nodeProject.Tag = strName2;
							for (int iOuter = 0; iOuter < 4; iOuter++)
							{
								string tagOuter = string.Format("object_{0}_{1}", posNode, iOuter);
								string strOuter = "Microsoft Access Objects";
								PelneLia.Interop.VBAExtensibility.vbext_ComponentType componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_Document;
								if (iOuter == 1)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_MSForm;
									strOuter = "Forms";
								}
								else if (iOuter == 2)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_StdModule;
									strOuter = "Modules";
								}
								else if (iOuter == 3)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_ClassModule;
									strOuter = "Class Modules";
								}

								TreeNode nodeObject = null;
								int iti = 0;
								foreach (VBComponent component in vbp.VBComponents)
								{
									if (component.Type != componentType)
										continue;

									if (nodeObject == null)
									{
										nodeObject = nodeProject.Nodes.Add(tagOuter, strOuter, ICON_OBJECT);
										nodeObject.SelectedImageIndex = ICON_OBJECT;
										nodeObject.Tag = strOuter;
									}
									string tag = string.Format("module_{0}_{1}_{2}", posNode, iOuter, iti);
									int nCode = 0;
									switch (component.Type)
									{
										case vbext_ComponentType.vbext_ct_Document:
											// Only a component named "ThisWorkbook" gets the
											// workbook icon; other document modules get the sheet
											// icon.
											if (component.Name == "ThisWorkbook")
												nCode = ICON_WORKBOOK;
											else
												nCode = ICON_SHEET;
											break;
										case vbext_ComponentType.vbext_ct_MSForm:
											nCode = ICON_FORM;
											break;
										case vbext_ComponentType.vbext_ct_StdModule:
											nCode = ICON_MODULE;
											break;
										case vbext_ComponentType.vbext_ct_ClassModule:
											nCode = ICON_CLASS;
											break;
										default:
											break;
									}
									string str = component.CodeModule.Name;
									TreeNode node = nodeObject.Nodes.Add(tag, str, nCode);
									node.SelectedImageIndex = nCode;
									ComponentInfo ci;
									ci.Compoment = component;
									ci.LineCount = component.CodeModule.CountOfLines;
									node.Tag = ci;
									
									AddNodeFromCode(node, component.CodeModule);
								}
							}
						}
						posNode++;
					}
				}
				catch (Exception ex) // all invalid
				{
					trvExplorer.Nodes.Clear();
					Console.WriteLine(ex.Message);
				}
			}
			else if (connect.MainAppType == Connect.ApplicationType.PowerPoint)
			{
				try
				{
					// The PowerPoint branch follows the same filtered walk over the names from
					// GetNamesOfPresentations.
					trvExplorer.Nodes.Clear();
					var pptApp = connect.OfficeApp as Microsoft.Office.Interop.PowerPoint.Application;
					int posNode = 0;
					List<string> lstNames = GetNamesOfPresentations();
					foreach (string strName in lstNames)
					{
						Microsoft.Vbe.Interop.VBProject vbp = GetVBPowerPointProjectByName(strName);
						if (vbp == null)
							continue;

						if (vbp.Protection == Microsoft.Vbe.Interop.vbext_ProjectProtection.vbext_pp_none)
						{
							string strKey = string.Format("project_{0}", posNode);
							string strName2 = string.Format("{0} ({1})", vbp.Name, strName);
							TreeNode nodeProject = trvExplorer.Nodes.Add(strKey, strName2, ICON_PROJECT);
							Font fNormal = new Font(trvExplorer.Font, FontStyle.Bold);
							nodeProject.NodeFont = fNormal;
							nodeProject.Text = strName2;
							nodeProject.SelectedImageIndex = ICON_PROJECT;
							nodeProject.Tag = strName2;
							for (int iOuter = 0; iOuter < 4; iOuter++)
							{
								string tagOuter = string.Format("object_{0}_{1}", posNode, iOuter);
								string strOuter = "Microsoft PowerPoint Objects";
								PelneLia.Interop.VBAExtensibility.vbext_ComponentType componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_Document;
								if (iOuter == 1)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_MSForm;
									strOuter = "Forms";
								}
								else if (iOuter == 2)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_StdModule;
									strOuter = "Modules";
								}
								else if (iOuter == 3)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_ClassModule;
									strOuter = "Class Modules";
								}

								TreeNode nodeObject = null;
								int iti = 0;
								foreach (VBComponent component in vbp.VBComponents)
								{
									if (component.Type != componentType)
										continue;

									if (nodeObject == null)
									{
										nodeObject = nodeProject.Nodes.Add(tagOuter, strOuter, ICON_OBJECT);
										nodeObject.SelectedImageIndex = ICON_OBJECT;
										nodeObject.Tag = strOuter;
									}
									string tag = string.Format("module_{0}_{1}_{2}", posNode, iOuter, iti);
									int nCode = 0;
									switch (component.Type)
									{
										case vbext_ComponentType.vbext_ct_Document:
											if (component.Name == "ThisWorkbook")
												nCode = ICON_WORKBOOK;
											else
												nCode = ICON_SHEET;
											break;
										case vbext_ComponentType.vbext_ct_MSForm:
											nCode = ICON_FORM;
											break;
										case vbext_ComponentType.vbext_ct_StdModule:
											nCode = ICON_MODULE;
											break;
										case vbext_ComponentType.vbext_ct_ClassModule:
											nCode = ICON_CLASS;
											break;
										default:
											break;
									}
									string str = component.CodeModule.Name;
									TreeNode node = nodeObject.Nodes.Add(tag, str, nCode);
									node.SelectedImageIndex = nCode;
									ComponentInfo ci;
									ci.Compoment = component;
									ci.LineCount = component.CodeModule.CountOfLines;
									node.Tag = ci;
									
									AddNodeFromCode(node, component.CodeModule);
								}
							}
						}
						posNode++;
					}
				}
				catch (Exception ex) // all invalid
				{
					trvExplorer.Nodes.Clear();
					Console.WriteLine(ex.Message);
				}
			}
			else if (connect.MainAppType == Connect.ApplicationType.Outlook)
			{
				try
				{
					trvExplorer.Nodes.Clear();
					// The Outlook branch takes its projects from connect.GetVBE through
					// GetNamesOfOutlooks.
					var outlookApp = connect.OfficeApp as Microsoft.Office.Interop.Outlook.Application;
					int posNode = 0;
					List<string> lstNames = GetNamesOfOutlooks();
					foreach (string strName in lstNames)
					{
						Microsoft.Vbe.Interop.VBProject vbp = GetVBOutlookProjectByName(strName);
						if (vbp == null)
							continue;

						if (vbp.Protection == Microsoft.Vbe.Interop.vbext_ProjectProtection.vbext_pp_none)
						{
							string strKey = string.Format("project_{0}", posNode);
							string strName2 = string.Format("{0} ({1})", vbp.Name, strName);
							TreeNode nodeProject = trvExplorer.Nodes.Add(strKey, strName2, ICON_PROJECT);
							Font fNormal = new Font(trvExplorer.Font, FontStyle.Bold);
							nodeProject.NodeFont = fNormal;
							nodeProject.Text = strName2;
							nodeProject.SelectedImageIndex = ICON_PROJECT;
							nodeProject.Tag = strName2;
							for (int iOuter = 0; iOuter < 4; iOuter++)
							{
								string tagOuter = string.Format("object_{0}_{1}", posNode, iOuter);
								string strOuter = "Microsoft Outlook Objects";
								PelneLia.Interop.VBAExtensibility.vbext_ComponentType componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_Document;
								if (iOuter == 1)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_MSForm;
									strOuter = "Forms";
								}
								else if (iOuter == 2)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_StdModule;
									strOuter = "Modules";
								}
								else if (iOuter == 3)
								{
									componentType = PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_ClassModule;
									strOuter = "Class Modules";
								}

								TreeNode nodeObject = null;
								int iti = 0;
								foreach (VBComponent component in vbp.VBComponents)
								{
									if (component.Type != componentType)
										continue;

									if (nodeObject == null)
									{
										nodeObject = nodeProject.Nodes.Add(tagOuter, strOuter, ICON_OBJECT);
										nodeObject.SelectedImageIndex = ICON_OBJECT;
										nodeObject.Tag = strOuter;
									}
									string tag = string.Format("module_{0}_{1}_{2}", posNode, iOuter, iti);
									int nCode = 0;
									switch (component.Type)
									{
										case vbext_ComponentType.vbext_ct_Document:
											// The component named "ThisOutlookSession" gets the
											// Outlook icon; other document modules get the sheet
											// icon.
											if (component.Name == "ThisOutlookSession")
												nCode = ICON_OUTLOOK;
											else
												nCode = ICON_SHEET;
											break;
										case vbext_ComponentType.vbext_ct_MSForm:
											nCode = ICON_FORM;
											break;
										case vbext_ComponentType.vbext_ct_StdModule:
											nCode = ICON_MODULE;
											break;
										case vbext_ComponentType.vbext_ct_ClassModule:
											nCode = ICON_CLASS;
											break;
										default:
											break;
									}
									string str = component.CodeModule.Name;
									TreeNode node = nodeObject.Nodes.Add(tag, str, nCode);
									node.SelectedImageIndex = nCode;
									ComponentInfo ci;
									ci.Compoment = component;
									ci.LineCount = component.CodeModule.CountOfLines;
									node.Tag = ci;
									
									AddNodeFromCode(node, component.CodeModule);
								}
							}
						}
						posNode++;
					}
				}
				catch (Exception ex) // all invalid
				{
					trvExplorer.Nodes.Clear();
					Console.WriteLine(ex.Message);
				}
			}
			// Runs for every host type, after the try blocks, so expanded state is reapplied even
			// after a failed load.
			RestoreCollapsed();
		}

		/// <summary>
		/// Replaces a component node's children with one node per entry from GetListProcedures,
		/// each tagged with its ProcInfo. The icon comes from the entry's kind: the declarations
		/// entry, Sub or Function for ordinary procedures, the property icon for any other kind,
		/// plus 1 for private entries.
		/// </summary>
		private void AddNodeFromCode(TreeNode node, CodeModule module)
		{
			// Clearing first makes this safe to call again on the same node after an edit.
			node.Nodes.Clear();
			List<ProcInfo> lstProcs = GetListProcedures(module);
			int iti = 0;
			int nCode = 0;
			foreach (ProcInfo pi in lstProcs)
			{
				// Procedure keys extend the component key, for example "module_0_2_0_proc3" for
				// the fourth entry.
				string tag = string.Format("{0}_proc{1}", node.Name, iti);
				// The declarations entry is recognised by its fixed name "(Declaration)", which
				// GetListProcedures gives it.
				if (pi.Name == "(Declaration)")
				{
					nCode = ICON_DECLARATION;
				}
				else
				{
					// A procedure kind of Proc splits into Sub or Function by the bIsSub flag;
					// Get, Let and Set kinds all take the property icon.
					if (pi.Kind == vbext_ProcKind.vbext_pk_Proc)
					{
						nCode = (pi.bIsSub ? ICON_SUB : ICON_FUNCTION);
					}
					else
					{
						// The property icon is used for every kind other than Proc.
						nCode = ICON_PROPERTY;
					}
				}
				// The private flag adds 1; for example, a private Function becomes 9+1=10, which
				// is ICON_FUNCTION_P.
				if (pi.bIsPrivate)
					nCode += 1;

				TreeNode nodeChild = node.Nodes.Add(tag, pi.Name, nCode);
				nodeChild.SelectedImageIndex = nCode;
				nodeChild.Tag = pi;

				iti++;
			}
		}

		/// <summary>
		/// Lists a module's procedures in line order. If the module has declaration lines, a
		/// "(Declaration)" entry comes first. It then jumps from procedure to procedure with the
		/// VBE line queries. Each entry keeps the line of its declaration, from ProcBodyLine, which
		/// the navigation handlers select. IsChanged compares the length of this list with a
		/// component's child count.
		/// </summary>
		private List<ProcInfo> GetListProcedures(CodeModule module)
		{
			List<ProcInfo> lstProcs = new List<ProcInfo>();

			// Scanning starts on the first line after the declarations section.
			int iti = module.CountOfDeclarationLines + 1;
			// A module with no declaration lines gets no declarations entry, so its first child is
			// its first procedure.
			if (module.CountOfDeclarationLines > 0)
			{
				ProcInfo pi;
				pi.Name = "(Declaration)";
				pi.StartLine = 1;
				pi.StartCol = 1;
				pi.EndLine = 1;
				pi.EndCol = 1;
				pi.Kind = vbext_ProcKind.vbext_pk_Proc;
				pi.bIsPrivate = false;
				pi.bIsSub = false;

				lstProcs.Add(pi);
			}

			// Scanning stops once iti reaches CountOfLines, using a strict less-than.
			while (iti < module.CountOfLines)
			{
				// Returns the name and kind of the procedure that contains line iti; the kind is
				// needed by every later query about that procedure.
				string proc = module.get_ProcOfLine(iti, out vbext_ProcKind kind);
				// The line of the Sub, Function or Property header itself, which navigation goes
				// to.
				int line = module.get_ProcBodyLine(proc, kind);
				string strLine = module[line, 1];
				// The procedure's start line as the VBE counts it, which can be before the header
				// line.
				int islines = module.get_ProcStartLine(proc, kind);
				if (islines < iti) // Deal the module situation:  the Property Let after the Property Set
				{
					iti++;
					continue;
				}

				// The line count from the start line, used to jump past this procedure.
				int dlines = module.get_ProcCountLines(proc, kind);
				ProcInfo pi;
				pi.Name = proc;
				// Start and end both point at the header line, column 1, so navigation places the
				// caret at the start of the declaration.
				pi.StartLine = line;
				pi.StartCol = 1;
				pi.EndLine = line;
				pi.EndCol = 1;
				pi.Kind = kind;
				// Lower-casing makes the tests below ignore case.
				strLine = strLine.ToLower();
				// Substring tests anywhere on the header line: "private " marks the entry private
				// and "sub " marks it a Sub.
				pi.bIsPrivate = (strLine.IndexOf("private ") == -1) ? false : true;
				pi.bIsSub = (strLine.IndexOf("sub ") == -1) ? false : true;

				lstProcs.Add(pi);

				iti = islines + dlines;
			}
			return lstProcs;
		}

		/// <summary>
		/// Double-clicking a procedure selects its header line in the parent component's code pane
		/// through connect.SetSelection; double-clicking a component shows its code pane.
		/// </summary>
		private void TrvExplorer_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			TreeNode curNode = e.Node;
			object tag = curNode.Tag;
			// Excel's document category node has no Tag and is ignored.
			if (tag == null) return;
			Type type = tag.GetType();
			// The Tag's type name tells node kinds apart: "String" marks project and category
			// rows, which have no code to show.
			if (type.Name == "String") return;
			VBComponent vbComponent = null;
			// Procedure nodes are only created by AddNodeFromCode, which is called only on
			// component nodes, so the parent's Tag is a ComponentInfo.
			if (type.Name == "ProcInfo")
			{
				ProcInfo pi = (ProcInfo)curNode.Tag;
				// The component is reached through the parent's stored ComponentInfo, not looked
				// up again by name.
				vbComponent = ((ComponentInfo)curNode.Parent.Tag).Compoment;
				PelneLia.Interop.VBAExtensibility.CodePane cp = vbComponent.CodeModule.CodePane;
				// Line and column come from the ProcInfo, which is the header line, column 1.
				connect.SetSelection(cp, pi.StartLine, pi.StartCol, pi.EndLine, pi.StartCol, false);
			}
			else if (type.Name == "ComponentInfo")
			{
				// Shows the component's own code pane without moving its selection.
				vbComponent = ((ComponentInfo)curNode.Tag).Compoment;
				// CodePane.Show brings the module's pane forward in the VBE.
				vbComponent.CodeModule.CodePane.Show();
			}
		}

		/// <summary>
		/// Where the last node click happened, in tree coordinates; TrvExplorer_BeforeCollapse
		/// reads it.
		/// </summary>
		Point ptMouse = new Point(0, 0);

		/// <summary>
		/// Selecting the node on any mouse button makes a right-click menu act on the clicked node,
		/// not on the previous selection.
		/// </summary>
		private void TrvExplorer_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// Setting SelectedNode raises BeforeSelect, which switches the context menu for this
			// node kind.
			trvExplorer.SelectedNode = e.Node;
			// Kept until the next click, so a later collapse is judged against this point.
			ptMouse = e.Location;
		}

		/// <summary>
		/// Stops a component or procedure node from collapsing when the last click landed inside
		/// the node's label bounds, such as during a double-click on the label. A click on the
		/// expand glyph lies outside Bounds, so the collapse goes through.
		/// </summary>
		private void TrvExplorer_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			TreeNode curNode = e.Node;
			object tag = curNode.Tag;
			if (tag == null) return;
			Type type = tag.GetType();
			// Project and category rows collapse normally.
			if (type.Name == "String") return;
			if (type.Name == "Int32") return;
			// Bounds covers the label area only, not the indent or the plus/minus glyph.
			Rectangle rt = curNode.Bounds;
			// Cancels when the stored point lies inside the label.
			e.Cancel = (rt.Contains(ptMouse));
		}

		/// <summary>
		/// Chooses the context menu and enables its items from the kind of node about to be
		/// selected: project and category rows, procedure rows, or document and other components. A
		/// node without a Tag leaves the menu as it was last set.
		/// </summary>
		private void TrvExplorer_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			TreeNode curNode = e.Node;
			object tag = curNode.Tag;
			if (tag == null) return;
			Type type = tag.GetType();
			// Project and category rows have no component, so View Code, View Object, Export and
			// Remove are disabled.
			if (type.Name == "String")
			{
				trvExplorer.ContextMenuStrip = cmsProject;
				tsmViewCode.Enabled = false;
				tsmViewObject.Enabled = false;

				tsmProperties.Enabled = true;
				tsmInsert.Enabled = true;
				tsmImport.Enabled = true;
				tsmExport.Enabled = false;
				tsmRemove.Enabled = false;
				tsmPrint.Enabled = true;
				tsmDockable.Enabled = true;
				tsmHide.Enabled = true;
			}
			else if (type.Name == "ProcInfo")
			{
				// Procedure rows switch to the code menu with Go To, Select, Comment, Delete,
				// Rename, Print and Collapse.
				trvExplorer.ContextMenuStrip = cmsCode;
			}
			else if (type.Name == "ComponentInfo")
			{
				// Component rows use the project menu with item states set by component type.
				trvExplorer.ContextMenuStrip = cmsProject;

				ComponentInfo ci = (ComponentInfo)curNode.Tag;
				VBComponent component = ci.Compoment;
				// Document modules can be viewed as objects but not removed.
				if (component.Type == vbext_ComponentType.vbext_ct_Document)
				{
					tsmViewCode.Enabled = true;
					tsmViewObject.Enabled = true;
					tsmProperties.Enabled = true;
					tsmInsert.Enabled = true;
					tsmImport.Enabled = true;
					tsmExport.Enabled = true;
					// Remove stays disabled for document modules.
					tsmRemove.Enabled = false;
					tsmPrint.Enabled = true;
					tsmDockable.Enabled = true;
					tsmHide.Enabled = true;
				}
				else
				{
					tsmViewCode.Enabled = true;
					// View Object is enabled only for document modules.
					tsmViewObject.Enabled = false;
					tsmProperties.Enabled = true;
					tsmInsert.Enabled = true;
					tsmImport.Enabled = true;
					tsmExport.Enabled = true;
					// Only components other than document modules can be removed.
					tsmRemove.Enabled = true;
					tsmPrint.Enabled = true;
					tsmDockable.Enabled = true;
					tsmHide.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Runs the first control on the VBE command bar named BarName whose caption equals
		/// CtrlCaption, or contains it when bInclude is set, and then returns. Captions include
		/// their "&amp;" accelerator markers, so callers must pass them as shown. When no bar or
		/// control matches, nothing happens.
		/// </summary>
		private void ExecuteControl(string BarName, string CtrlCaption, bool bInclude = false)
		{
			PelneLia.Interop.VBAExtensibility.VBE vbe = connect.GetVBE();
			foreach (Microsoft.Office.Core.CommandBar bar in vbe.CommandBars)
			{
				// Bars are matched by exact name; every bar with that name is searched.
				if (bar.Name == BarName)
				{
					foreach (Microsoft.Office.Core.CommandBarControl ctrl in bar.Controls)
					{
						// Substring matching is used where only the start of the caption is fixed,
						// as with "&Remove ".
						if (bInclude)
						{
							// IndexOf with a string argument compares with the current culture.
							if (ctrl.Caption.IndexOf(CtrlCaption) != -1)
							{
								ctrl.Execute();
								return;
							}
						}
						else
						{
							// Exact match, including accelerator markers and trailing dots.
							if (ctrl.Caption == CtrlCaption)
							{
								ctrl.Execute();
								return;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same behaviour as a double-click, but acting on the selected node from the context menu.
		/// </summary>
		private void TsmiViewCode_Click(object sender, EventArgs e)
		{
			TreeNode curNode = trvExplorer.SelectedNode;
			object tag = curNode.Tag;
			if (tag == null) return;
			Type type = tag.GetType();
			if (type.Name == "String") return;
			VBComponent vbComponent = null;
			if (type.Name == "ProcInfo")
			{
				ProcInfo pi = (ProcInfo)curNode.Tag;
				vbComponent = ((ComponentInfo)curNode.Parent.Tag).Compoment;
				PelneLia.Interop.VBAExtensibility.CodePane cp = vbComponent.CodeModule.CodePane;
				connect.SetSelection(cp, pi.StartLine, pi.StartCol, pi.EndLine, pi.StartCol, false);
			}
			else if (type.Name == "ComponentInfo")
			{
				vbComponent = ((ComponentInfo)curNode.Tag).Compoment;
				vbComponent.CodeModule.CodePane.Show();
			}
		}

		/// <summary>
		/// Sends Shift+F7 as keystrokes, so it acts on whichever window has focus when the menu
		/// closes.
		/// </summary>
		private void TsmViewObject_Click(object sender, EventArgs e)
		{
			// SendKeys.Send queues the keys for the active window and returns without waiting.
			System.Windows.Forms.SendKeys.Send("+{F7}");
		}

		/// <summary>
		/// Runs the VBE Project Window command with this exact caption.
		/// </summary>
		private void TsmProperties_Click(object sender, EventArgs e)
		{
			// The caption must match the VBE menu text exactly, accelerator included.
			ExecuteControl("Project Window", "VBAProject Prop&erties...", false);
		}

		/// <summary>
		/// Hidden in Access by SetConnect; otherwise runs the VBE Insert command for a UserForm.
		/// </summary>
		private void TsmInsertUserForm_Click(object sender, EventArgs e)
		{
			// The inserted component shows up in the tree on the next UpdateTree run.
			ExecuteControl("Project Window Insert", "&UserForm", false);
		}

		private void TsmInsertModule_Click(object sender, EventArgs e)
		{
			ExecuteControl("Project Window Insert", "&Module", false);
		}

		private void TsmInsertClassModule_Click(object sender, EventArgs e)
		{
			ExecuteControl("Project Window Insert", "&Class Module", false);
		}

		/// <summary>
		/// Runs the VBE import command; the tree updates on the next UpdateTree run.
		/// </summary>
		private void TsmImport_Click(object sender, EventArgs e)
		{
			ExecuteControl("Project Window", "&Import File...", false);
		}

		/// <summary>
		/// For a procedure row the export acts on its parent component; project and category rows
		/// do nothing.
		/// </summary>
		private void TsmExport_Click(object sender, EventArgs e)
		{
			TreeNode curNode = trvExplorer.SelectedNode;
			object tag = curNode.Tag;
			if (tag == null) return;
			Type type = tag.GetType();
			if (type.Name == "String") return;
			VBComponent vbComponent = null;
			if (type.Name == "ProcInfo")
			{
				ProcInfo pi = (ProcInfo)curNode.Tag;
				vbComponent = ((ComponentInfo)curNode.Parent.Tag).Compoment;
			}
			else if (type.Name == "ComponentInfo")
			{
				vbComponent = ((ComponentInfo)curNode.Tag).Compoment;
			}
			// No action when the Tag was neither a ProcInfo nor a ComponentInfo.
			if (vbComponent != null)
			{
				// The pane's window is hidden and then shown so that this component's pane is
				// brought forward before the built-in command runs.
				vbComponent.CodeModule.CodePane.Window.Visible = false;
				vbComponent.CodeModule.CodePane.Show();
				// Exact caption match for the Export command.
				ExecuteControl("Project Window", "&Export File...", false);
			}
		}

		/// <summary>
		/// Same pane activation as Export, then runs the VBE Remove command, matched by the start
		/// of its caption.
		/// </summary>
		private void TsmRemove_Click(object sender, EventArgs e)
		{
			TreeNode curNode = trvExplorer.SelectedNode;
			object tag = curNode.Tag;
			if (tag == null) return;
			Type type = tag.GetType();
			if (type.Name == "String") return;
			VBComponent vbComponent = null;
			if (type.Name == "ProcInfo")
			{
				ProcInfo pi = (ProcInfo)curNode.Tag;
				vbComponent = ((ComponentInfo)curNode.Parent.Tag).Compoment;
			}
			else if (type.Name == "ComponentInfo")
			{
				vbComponent = ((ComponentInfo)curNode.Tag).Compoment;
			}
			if (vbComponent != null)
			{
				vbComponent.CodeModule.CodePane.Window.Visible = false;
				vbComponent.CodeModule.CodePane.Show();
				// bInclude is true because only the "&Remove " prefix of the caption is fixed
				// here.
				ExecuteControl("Project Window", "&Remove ", true);
			}
		}

		private void TsmPrint_Click(object sender, EventArgs e)
		{
			ExecuteControl("Project Window", "&Print...", false);
		}

		/// <summary>
		/// Docking is done entirely by connect.
		/// </summary>
		private void TsmDockable_Click(object sender, EventArgs e)
		{
			this.connect.DockSuperProjectExplorer();
		}

		/// <summary>
		/// Hiding is done entirely by connect.
		/// </summary>
		private void TsmHide_Click(object sender, EventArgs e)
		{
			this.connect.HideSuperProjectExplorer();
		}

		/// <summary>
		/// Acts only on procedure rows; other rows do nothing.
		/// </summary>
		private void TsmGoto_Click(object sender, EventArgs e)
		{
			TreeNode curNode = trvExplorer.SelectedNode;
			object tag = curNode.Tag;
			if (tag == null) return;
			Type type = tag.GetType();
			if (type.Name == "String") return;
			VBComponent vbComponent = null;
			// Same selection call as the double-click handler.
			if (type.Name == "ProcInfo")
			{
				ProcInfo pi = (ProcInfo)curNode.Tag;
				vbComponent = ((ComponentInfo)curNode.Parent.Tag).Compoment;
				PelneLia.Interop.VBAExtensibility.CodePane cp = vbComponent.CodeModule.CodePane;
				connect.SetSelection(cp, pi.StartLine, pi.StartCol, pi.EndLine, pi.StartCol, false);
			}
		}

		/// <summary>
		/// Deletes the selected procedure through connect.DeleteProc, updates the parent's stored
		/// line count, rebuilds the parent's procedure nodes and selects a neighbour. Rows that are
		/// not procedures do nothing.
		/// </summary>
		private void TsmDelete_Click(object sender, EventArgs e)
		{
			TreeNode curNode = trvExplorer.SelectedNode;
			object tag = curNode.Tag;
			if (tag == null) return;
			Type type = tag.GetType();
			if (type.Name == "String") return;
			VBComponent vbComponent = null;
			// Only procedure rows can be deleted from this menu.
			if (type.Name == "ProcInfo")
			{
				// The position is saved before the rebuild replaces every sibling node.
				int index = curNode.Index;
				TreeNode parentNode = curNode.Parent;
				ProcInfo pi = (ProcInfo)curNode.Tag;
				ComponentInfo ci = (ComponentInfo)parentNode.Tag;
				vbComponent = ci.Compoment;
				PelneLia.Interop.VBAExtensibility.CodePane cp = vbComponent.CodeModule.CodePane;
				// Set before the edit so that an IsChanged run during the deletion returns false
				// instead of rebuilding the tree under this handler.
				bIsJustDeleted = true;
				// The ProcInfo carries the header line that connect uses to locate the procedure.
				connect.DeleteProc(cp, pi);
				// The new line count is stored so the next IsChanged sees the component as
				// unchanged.
				ci.LineCount = cp.CodeModule.CountOfLines;
				// ComponentInfo is a struct, so the updated copy must be boxed back into the
				// parent's Tag.
				parentNode.Tag = ci;
				// The procedures below the deleted one have moved up, so the module's children
				// are rebuilt from the code, as after Comment.
				AddNodeFromCode(parentNode, vbComponent.CodeModule);
				// Selects the previous procedure; for example, deleting index 3 selects index 2,
				// and deleting index 0 selects the entry that moved into position 0.
				if (index > 0) --index;
				if (index < parentNode.Nodes.Count)
					trvExplorer.SelectedNode = parentNode.Nodes[index];
				// Cleared after the tree is rebuilt, which lets later checks compare normally
				// again.
				bIsJustDeleted = false;
			}
		}

		/// <summary>
		/// Passes the selected procedure to connect.CommentProc, rebuilds the parent's procedure
		/// nodes from the module, keeps the parent expanded and selects the previous entry.
		/// </summary>
		private void TmsComment_Click(object sender, EventArgs e)
		{
			TreeNode curNode = trvExplorer.SelectedNode;
			object tag = curNode.Tag;
			if (tag == null) return;
			Type type = tag.GetType();
			if (type.Name == "String") return;
			VBComponent vbComponent = null;
			if (type.Name == "ProcInfo")
			{
				int index = curNode.Index;
				ProcInfo pi = (ProcInfo)curNode.Tag;
				vbComponent = ((ComponentInfo)curNode.Parent.Tag).Compoment;
				PelneLia.Interop.VBAExtensibility.CodePane cp = vbComponent.CodeModule.CodePane;
				// The module is changed through connect, and the tree is then re-read from the
				// module.
				connect.CommentProc(cp, pi);

				TreeNode parentNode = curNode.Parent;
				// AddNodeFromCode clears the children too, so this Clear empties the list before
				// the rebuild.
				parentNode.Nodes.Clear();
				AddNodeFromCode(parentNode, vbComponent.CodeModule);
				// Keeps the component open so the new selection is visible.
				parentNode.Expand();
				// Same neighbour rule as delete: index 2 selects 1, and index 0 stays 0 when that
				// position still exists.
				if (index > 0) --index;
				if (index < parentNode.Nodes.Count)
					trvExplorer.SelectedNode = parentNode.Nodes[index];
			}
		}

		/// <summary>
		/// Passes the selected procedure to connect.SelectProc; only procedure rows act.
		/// </summary>
		private void TmsSelect_Click(object sender, EventArgs e)
		{
			TreeNode curNode = trvExplorer.SelectedNode;
			object tag = curNode.Tag;
			if (tag == null) return;
			Type type = tag.GetType();
			if (type.Name == "String") return;
			VBComponent vbComponent = null;
			if (type.Name == "ProcInfo")
			{
				ProcInfo pi = (ProcInfo)curNode.Tag;
				vbComponent = ((ComponentInfo)curNode.Parent.Tag).Compoment;
				PelneLia.Interop.VBAExtensibility.CodePane cp = vbComponent.CodeModule.CodePane;
				// The pane is the parent component's, reached through its stored ComponentInfo.
				connect.SelectProc(cp, pi);
			}
		}

		/// <summary>
		/// Starts in-place editing of the selected node's label; TrvExplorer_AfterLabelEdit carries
		/// out the rename when editing ends.
		/// </summary>
		private void TmsRename_Click(object sender, EventArgs e)
		{
			var node = trvExplorer.SelectedNode;
			// LabelEdit stays enabled after this; nothing shown here turns it off again.
			trvExplorer.LabelEdit = true;
			if (!node.IsEditing)
			{
				// BeginEdit is skipped if the node is already being edited.
				node.BeginEdit();
			}
		}

		/// <summary>
		/// Renames the procedure in code through connect.RenameProc when a procedure label edit is
		/// committed, then stores the new name in the node's ProcInfo.
		/// </summary>
		private void TrvExplorer_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			TreeNode curNode = e.Node;
			string newLabel = e.Label;
			// The label is null when the edit is cancelled or left unchanged, and then nothing is
			// renamed.
			if (newLabel == null) return;
			object tag = curNode.Tag;
			if (tag == null) return;
			Type type = tag.GetType();
			if (type.Name == "String") return;
			VBComponent vbComponent = null;
			if (type.Name == "ProcInfo")
			{
				ProcInfo pi = (ProcInfo)curNode.Tag;
				vbComponent = ((ComponentInfo)curNode.Parent.Tag).Compoment;
				PelneLia.Interop.VBAExtensibility.CodePane cp = vbComponent.CodeModule.CodePane;
				// Passes both the old name from the ProcInfo and the new label.
				connect.RenameProc(cp, pi, pi.Name, newLabel);
				// ProcInfo is a struct, so the copy is changed and then boxed back into Tag on the
				// next line.
				pi.Name = newLabel;
				// Without this, later actions on this node would still use the old name.
				curNode.Tag = pi;
			}
		}

		/// <summary>
		/// Importing many files is done by connect; the tree follows on the next UpdateTree run.
		/// </summary>
		private void TsmImportFiles_Click(object sender, EventArgs e)
		{
			this.connect.ImportFiles();
		}

		private void TsmExportFiles_Click(object sender, EventArgs e)
		{
			this.connect.ExportFiles();
		}

		/// <summary>
		/// Walks up the parents to the top-level project node; a project node returns itself.
		/// </summary>
		private TreeNode GetProjectNode(TreeNode node)
		{
			// The tree is at most four levels deep, so this loop runs at most three times.
			while (node.Parent != null)
				node = node.Parent;

			return node;
		}

		/// <summary>
		/// Expands every component subtree in the selected node's project; the project and category
		/// nodes keep their own state.
		/// </summary>
		private void TsmExpandAll_Click(object sender, EventArgs e)
		{
			TreeNode node = trvExplorer.SelectedNode;
			TreeNode projectNode = GetProjectNode(node);
			// ExpandAll on a component also expands its procedure children, which have none of
			// their own.
			foreach (TreeNode nodeObject in projectNode.Nodes)
				foreach (TreeNode nodeModule in nodeObject.Nodes)
					nodeModule.ExpandAll();
		}

		/// <summary>
		/// Collapses every component node in the selected node's project, hiding their procedures
		/// while keeping the categories open.
		/// </summary>
		private void TsmCollapseAll_Click(object sender, EventArgs e)
		{
			TreeNode node = trvExplorer.SelectedNode;
			TreeNode projectNode = GetProjectNode(node);
			foreach (TreeNode nodeObject in projectNode.Nodes)
				foreach (TreeNode nodeModule in nodeObject.Nodes)
					nodeModule.Collapse();
		}

		/// <summary>
		/// Collapses the parent of the selected row, which for a procedure row is its component.
		/// </summary>
		private void TmsCollapseAll2_Click(object sender, EventArgs e)
		{
			var node = trvExplorer.SelectedNode;
			// The collapse goes through TrvExplorer_BeforeCollapse, which can cancel it when the
			// last click lies inside the component's label.
			node.Parent.Collapse();
		}

		/// <summary>
		/// Each time the pointer enters the tree, the tree is checked against the VBE and rebuilt
		/// if needed.
		/// </summary>
		private void TrvExplorer_MouseEnter(object sender, EventArgs e)
		{
			// The return value is not used here; UpdateTree refreshes or rebuilds the tree itself.
			UpdateTree();
		}

		/// <summary>
		/// Controls created in InitializeComponent. cmsProject serves project, category and
		/// component rows, and cmsCode serves procedure rows; TrvExplorer_BeforeSelect switches
		/// between them.
		/// </summary>
		private System.Windows.Forms.TreeView trvExplorer;
		private System.Windows.Forms.TableLayoutPanel tblPanel;
		private System.Windows.Forms.Panel pnlTree;
		private System.Windows.Forms.ContextMenuStrip cmsProject;
		private System.Windows.Forms.ToolStripMenuItem tsmViewCode;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem tsmProperties;
		private System.Windows.Forms.ToolStripMenuItem tsmViewObject;
		private System.Windows.Forms.ToolStripMenuItem tsmInsert;
		private System.Windows.Forms.ToolStripMenuItem tsmInsertUserForm;
		private System.Windows.Forms.ToolStripMenuItem tsmInsertModule;
		private System.Windows.Forms.ToolStripMenuItem tsmInsertClassModule;
		private System.Windows.Forms.ToolStripMenuItem tsmImport;
		private System.Windows.Forms.ToolStripMenuItem tsmExport;
		private System.Windows.Forms.ToolStripMenuItem tsmRemove;
		private System.Windows.Forms.ToolStripMenuItem tsmPrint;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem tsmDockable;
		private System.Windows.Forms.ToolStripMenuItem tsmHide;
		private System.Windows.Forms.ContextMenuStrip cmsCode;
		private System.Windows.Forms.ToolStripMenuItem tsmGoto;
		private System.Windows.Forms.ToolStripMenuItem tsmDelete;
		private System.Windows.Forms.ToolStripMenuItem tmsSelect;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem tmsComment;
		private System.Windows.Forms.ToolStripMenuItem tmsRename;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem tsmPrint2;
		private System.Windows.Forms.ToolStripMenuItem tsmImportFiles;
		private System.Windows.Forms.ToolStripMenuItem tsmExportFiles;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem tsmExpandAll;
		private System.Windows.Forms.ToolStripMenuItem tsmCollapseAll;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem tmsCollapseAll2;
		private System.Windows.Forms.Label lblWarning;

		/// <summary>
		/// Owns the context menus and the image list created with it, so disposing it releases
		/// them.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Releases the components container only when disposing is true, then lets the base class
		/// dispose the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires their events. The image list keys 0 to 15 are added in the
		/// order the ICON_ constants expect. tsmPrint2 on the code menu shares TsmPrint_Click, and
		/// the tree starts with cmsProject as its context menu.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ImageList imglist;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlCodeExplorer));
			this.trvExplorer = new System.Windows.Forms.TreeView();
			this.cmsProject = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmViewCode = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmViewObject = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsert = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertUserForm = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertModule = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertClassModule = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmImport = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmImportFiles = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmExport = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmExportFiles = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmDockable = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmHide = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmExpandAll = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmCollapseAll = new System.Windows.Forms.ToolStripMenuItem();
			this.tblPanel = new System.Windows.Forms.TableLayoutPanel();
			this.pnlTree = new System.Windows.Forms.Panel();
			this.cmsCode = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmGoto = new System.Windows.Forms.ToolStripMenuItem();
			this.tmsSelect = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tmsComment = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.tmsRename = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmPrint2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tmsCollapseAll2 = new System.Windows.Forms.ToolStripMenuItem();
			this.lblWarning = new System.Windows.Forms.Label();
			imglist = new System.Windows.Forms.ImageList(this.components);
			this.cmsProject.SuspendLayout();
			this.tblPanel.SuspendLayout();
			this.pnlTree.SuspendLayout();
			this.cmsCode.SuspendLayout();
			this.SuspendLayout();
			// 
			// imglist
			// 
			imglist.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglist.ImageStream")));
			imglist.TransparentColor = System.Drawing.Color.Transparent;
			imglist.Images.SetKeyName(0, "icon_vba_project.png");
			imglist.Images.SetKeyName(1, "icon_vba_object.ico");
			imglist.Images.SetKeyName(2, "icon_vba_workbook.png");
			imglist.Images.SetKeyName(3, "icon_vba_sheet.png");
			imglist.Images.SetKeyName(4, "icon_vba_form.png");
			imglist.Images.SetKeyName(5, "icon_vba_module.png");
			imglist.Images.SetKeyName(6, "icon_vba_class.png");
			imglist.Images.SetKeyName(7, "icon_vba_sub.png");
			imglist.Images.SetKeyName(8, "icon_vba_sub_p.png");
			imglist.Images.SetKeyName(9, "icon_vba_func.png");
			imglist.Images.SetKeyName(10, "icon_vba_func_p.png");
			imglist.Images.SetKeyName(11, "icon_vba_prop.png");
			imglist.Images.SetKeyName(12, "icon_vba_prop_p.png");
			imglist.Images.SetKeyName(13, "icon_vba_dec.png");
			imglist.Images.SetKeyName(14, "icon_vba_word.png");
			imglist.Images.SetKeyName(15, "icon_vba_outlook.png");
			// 
			// trvExplorer
			// 
			this.trvExplorer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.trvExplorer.ContextMenuStrip = this.cmsProject;
			resources.ApplyResources(this.trvExplorer, "trvExplorer");
			this.trvExplorer.ImageList = imglist;
			this.trvExplorer.Name = "trvExplorer";
			this.trvExplorer.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TrvExplorer_AfterLabelEdit);
			this.trvExplorer.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.TrvExplorer_BeforeCollapse);
			this.trvExplorer.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TrvExplorer_BeforeSelect);
			this.trvExplorer.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TrvExplorer_NodeMouseClick);
			this.trvExplorer.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TrvExplorer_NodeMouseDoubleClick);
			this.trvExplorer.MouseEnter += new System.EventHandler(this.TrvExplorer_MouseEnter);
			// 
			// cmsProject
			// 
			this.cmsProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmViewCode,
			this.tsmViewObject,
			this.toolStripSeparator1,
			this.tsmProperties,
			this.tsmInsert,
			this.tsmImport,
			this.tsmImportFiles,
			this.tsmExport,
			this.tsmExportFiles,
			this.tsmRemove,
			this.tsmPrint,
			this.toolStripSeparator2,
			this.tsmDockable,
			this.tsmHide,
			this.toolStripSeparator5,
			this.tsmExpandAll,
			this.tsmCollapseAll});
			this.cmsProject.Name = "contextMenuStrip";
			resources.ApplyResources(this.cmsProject, "cmsProject");
			// 
			// tsmViewCode
			// 
			resources.ApplyResources(this.tsmViewCode, "tsmViewCode");
			this.tsmViewCode.Name = "tsmViewCode";
			this.tsmViewCode.Click += new System.EventHandler(this.TsmiViewCode_Click);
			// 
			// tsmViewObject
			// 
			this.tsmViewObject.Image = global::ValneTec.Properties.Resources.icon_vba_view_object;
			this.tsmViewObject.Name = "tsmViewObject";
			resources.ApplyResources(this.tsmViewObject, "tsmViewObject");
			this.tsmViewObject.Click += new System.EventHandler(this.TsmViewObject_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// tsmProperties
			// 
			this.tsmProperties.Image = global::ValneTec.Properties.Resources.icon_vba_properties;
			this.tsmProperties.Name = "tsmProperties";
			resources.ApplyResources(this.tsmProperties, "tsmProperties");
			this.tsmProperties.Click += new System.EventHandler(this.TsmProperties_Click);
			// 
			// tsmInsert
			// 
			this.tsmInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmInsertUserForm,
			this.tsmInsertModule,
			this.tsmInsertClassModule});
			this.tsmInsert.Image = global::ValneTec.Properties.Resources.icon_vba_insert;
			this.tsmInsert.Name = "tsmInsert";
			resources.ApplyResources(this.tsmInsert, "tsmInsert");
			// 
			// tsmInsertUserForm
			// 
			this.tsmInsertUserForm.Image = global::ValneTec.Properties.Resources.icon_vba_insert_form;
			this.tsmInsertUserForm.Name = "tsmInsertUserForm";
			resources.ApplyResources(this.tsmInsertUserForm, "tsmInsertUserForm");
			this.tsmInsertUserForm.Click += new System.EventHandler(this.TsmInsertUserForm_Click);
			// 
			// tsmInsertModule
			// 
			this.tsmInsertModule.Image = global::ValneTec.Properties.Resources.icon_vba_insert_module;
			this.tsmInsertModule.Name = "tsmInsertModule";
			resources.ApplyResources(this.tsmInsertModule, "tsmInsertModule");
			this.tsmInsertModule.Click += new System.EventHandler(this.TsmInsertModule_Click);
			// 
			// tsmInsertClassModule
			// 
			this.tsmInsertClassModule.Image = global::ValneTec.Properties.Resources.icon_vba_insert_class;
			this.tsmInsertClassModule.Name = "tsmInsertClassModule";
			resources.ApplyResources(this.tsmInsertClassModule, "tsmInsertClassModule");
			this.tsmInsertClassModule.Click += new System.EventHandler(this.TsmInsertClassModule_Click);
			// 
			// tsmImport
			// 
			this.tsmImport.Image = global::ValneTec.Properties.Resources.icon_vba_import;
			this.tsmImport.Name = "tsmImport";
			resources.ApplyResources(this.tsmImport, "tsmImport");
			this.tsmImport.Click += new System.EventHandler(this.TsmImport_Click);
			// 
			// tsmImportFiles
			// 
			this.tsmImportFiles.Image = global::ValneTec.Properties.Resources.icon_vba_import;
			this.tsmImportFiles.Name = "tsmImportFiles";
			resources.ApplyResources(this.tsmImportFiles, "tsmImportFiles");
			this.tsmImportFiles.Click += new System.EventHandler(this.TsmImportFiles_Click);
			// 
			// tsmExport
			// 
			this.tsmExport.Image = global::ValneTec.Properties.Resources.icon_vba_export;
			this.tsmExport.Name = "tsmExport";
			resources.ApplyResources(this.tsmExport, "tsmExport");
			this.tsmExport.Click += new System.EventHandler(this.TsmExport_Click);
			// 
			// tsmExportFiles
			// 
			this.tsmExportFiles.Image = global::ValneTec.Properties.Resources.icon_vba_export;
			this.tsmExportFiles.Name = "tsmExportFiles";
			resources.ApplyResources(this.tsmExportFiles, "tsmExportFiles");
			this.tsmExportFiles.Click += new System.EventHandler(this.TsmExportFiles_Click);
			// 
			// tsmRemove
			// 
			this.tsmRemove.Image = global::ValneTec.Properties.Resources.delete_icon;
			this.tsmRemove.Name = "tsmRemove";
			resources.ApplyResources(this.tsmRemove, "tsmRemove");
			this.tsmRemove.Click += new System.EventHandler(this.TsmRemove_Click);
			// 
			// tsmPrint
			// 
			this.tsmPrint.Image = global::ValneTec.Properties.Resources.icon_vba_print;
			this.tsmPrint.Name = "tsmPrint";
			resources.ApplyResources(this.tsmPrint, "tsmPrint");
			this.tsmPrint.Click += new System.EventHandler(this.TsmPrint_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// tsmDockable
			// 
			this.tsmDockable.Name = "tsmDockable";
			resources.ApplyResources(this.tsmDockable, "tsmDockable");
			this.tsmDockable.Click += new System.EventHandler(this.TsmDockable_Click);
			// 
			// tsmHide
			// 
			this.tsmHide.Image = global::ValneTec.Properties.Resources.hide;
			this.tsmHide.Name = "tsmHide";
			resources.ApplyResources(this.tsmHide, "tsmHide");
			this.tsmHide.Click += new System.EventHandler(this.TsmHide_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// tsmExpandAll
			// 
			this.tsmExpandAll.Name = "tsmExpandAll";
			resources.ApplyResources(this.tsmExpandAll, "tsmExpandAll");
			this.tsmExpandAll.Click += new System.EventHandler(this.TsmExpandAll_Click);
			// 
			// tsmCollapseAll
			// 
			this.tsmCollapseAll.Name = "tsmCollapseAll";
			resources.ApplyResources(this.tsmCollapseAll, "tsmCollapseAll");
			this.tsmCollapseAll.Click += new System.EventHandler(this.TsmCollapseAll_Click);
			// 
			// tblPanel
			// 
			resources.ApplyResources(this.tblPanel, "tblPanel");
			this.tblPanel.Controls.Add(this.pnlTree, 0, 0);
			this.tblPanel.Name = "tblPanel";
			// 
			// pnlTree
			// 
			this.pnlTree.Controls.Add(this.trvExplorer);
			resources.ApplyResources(this.pnlTree, "pnlTree");
			this.pnlTree.Name = "pnlTree";
			// 
			// cmsCode
			// 
			this.cmsCode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmGoto,
			this.tmsSelect,
			this.toolStripSeparator3,
			this.tmsComment,
			this.tsmDelete,
			this.tmsRename,
			this.toolStripSeparator4,
			this.tsmPrint2,
			this.toolStripSeparator6,
			this.tmsCollapseAll2});
			this.cmsCode.Name = "cmsCode";
			resources.ApplyResources(this.cmsCode, "cmsCode");
			// 
			// tsmGoto
			// 
			this.tsmGoto.Image = global::ValneTec.Properties.Resources.icon_vba_goto;
			this.tsmGoto.Name = "tsmGoto";
			resources.ApplyResources(this.tsmGoto, "tsmGoto");
			this.tsmGoto.Click += new System.EventHandler(this.TsmGoto_Click);
			// 
			// tmsSelect
			// 
			this.tmsSelect.Image = global::ValneTec.Properties.Resources.icon_vba_select;
			this.tmsSelect.Name = "tmsSelect";
			resources.ApplyResources(this.tmsSelect, "tmsSelect");
			this.tmsSelect.Click += new System.EventHandler(this.TmsSelect_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// tmsComment
			// 
			this.tmsComment.Image = global::ValneTec.Properties.Resources.icon_vba_comment;
			this.tmsComment.Name = "tmsComment";
			resources.ApplyResources(this.tmsComment, "tmsComment");
			this.tmsComment.Click += new System.EventHandler(this.TmsComment_Click);
			// 
			// tsmDelete
			// 
			this.tsmDelete.Image = global::ValneTec.Properties.Resources.icon_vba_delete;
			this.tsmDelete.Name = "tsmDelete";
			resources.ApplyResources(this.tsmDelete, "tsmDelete");
			this.tsmDelete.Click += new System.EventHandler(this.TsmDelete_Click);
			// 
			// tmsRename
			// 
			this.tmsRename.Image = global::ValneTec.Properties.Resources.icon_vba_rename;
			this.tmsRename.Name = "tmsRename";
			resources.ApplyResources(this.tmsRename, "tmsRename");
			this.tmsRename.Click += new System.EventHandler(this.TmsRename_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// tsmPrint2
			// 
			this.tsmPrint2.Image = global::ValneTec.Properties.Resources.icon_vba_print;
			this.tsmPrint2.Name = "tsmPrint2";
			resources.ApplyResources(this.tsmPrint2, "tsmPrint2");
			this.tsmPrint2.Click += new System.EventHandler(this.TsmPrint_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// tmsCollapseAll2
			// 
			this.tmsCollapseAll2.Name = "tmsCollapseAll2";
			resources.ApplyResources(this.tmsCollapseAll2, "tmsCollapseAll2");
			this.tmsCollapseAll2.Click += new System.EventHandler(this.TmsCollapseAll2_Click);
			// 
			// lblWarning
			// 
			this.lblWarning.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.lblWarning, "lblWarning");
			this.lblWarning.ForeColor = System.Drawing.Color.Red;
			this.lblWarning.Name = "lblWarning";
			// 
			// UserControlCodeExplorer
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.lblWarning);
			this.Controls.Add(this.tblPanel);
			this.Name = "UserControlCodeExplorer";
			this.cmsProject.ResumeLayout(false);
			this.tblPanel.ResumeLayout(false);
			this.pnlTree.ResumeLayout(false);
			this.cmsCode.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
