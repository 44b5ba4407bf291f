/*
 * Registers the add-in's keyboard shortcuts for the VBA editor and builds a code-library menu from
 * an XML folder tree. SetHOOK creates nine KeyboardHook objects and stores each in HookList. Each
 * hook has its own modifier and key combination, and a Pressed handler that runs its action
 * through UIThreadExecutor.Execute. Most handlers also require bActivated and a minimum license
 * tier, read at the moment the key is pressed. SetRecurceMenuButton walks the XML from a folder
 * path and attaches submenus for folders and clickable items for code entries, through AddMenuItem
 * and GetFaceImageById.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using ValneTec.Utils;
using Microsoft.Office.Core;
using PelneLia.Interop.Extensibility;


namespace ValneTec;
public partial class Connect : IDTExtensibility2
{
	/// <summary>
	/// Every hook follows the same steps: set the modifiers and key, attach Pressed, set
	/// AllowPassThrough true and AutoRepeat false, call EngageLocal, then add it to HookList. The
	/// local variable is reused, so HookList is the only reference this method keeps to each hook.
	/// </summary>
	private void SetHOOK()
	{
		// Ctrl+Alt+C runs CommentClick, and only at the Pro tier or above.
		ValneTec.Utils.KeyboardHook keyboardHook = new ValneTec.Utils.KeyboardHook();
		keyboardHook.Control = true;
		keyboardHook.Alt = true;
		keyboardHook.KEY = Keys.C;
		keyboardHook.Pressed += delegate(object o, EventArgs a)
		{
			ValneTec.Utils.UIThreadExecutor.Execute(delegate
			{
				// The activation and tier check sits inside the executed delegate, so a license
				// change takes effect without registering the hooks again.
				if (bActivated && ValneTec.Utils.LicenseInfo.CurrentTier >= ValneTec.Utils.Tiers.Pro)
				{
					CommentClick();
				}
			});
		};
		keyboardHook.AllowPassThrough = true;
		keyboardHook.AutoRepeat = false;
		keyboardHook.EngageLocal();
		HookList.Add(keyboardHook);
		keyboardHook = new ValneTec.Utils.KeyboardHook();
		// Alt+P runs Procedure and needs only the Basic tier.
		keyboardHook.Alt = true;
		keyboardHook.KEY = Keys.P;
		keyboardHook.Pressed += delegate(object o, EventArgs a)
		{
			ValneTec.Utils.UIThreadExecutor.Execute(delegate
			{
				if (bActivated && ValneTec.Utils.LicenseInfo.CurrentTier >= ValneTec.Utils.Tiers.Basic)
				{
					Procedure();
				}
			});
		};
		keyboardHook.AllowPassThrough = true;
		keyboardHook.AutoRepeat = false;
		keyboardHook.EngageLocal();
		HookList.Add(keyboardHook);
		keyboardHook = new ValneTec.Utils.KeyboardHook();
		keyboardHook.Control = true;
		keyboardHook.Alt = false;
		keyboardHook.Shift = true;
		keyboardHook.KEY = Keys.I;
		keyboardHook.Pressed += delegate(object o, EventArgs a)
		{
			ValneTec.Utils.UIThreadExecutor.Execute(delegate
			{
				AutoIndentClick();
			});
		};
		keyboardHook.AllowPassThrough = true;
		keyboardHook.AutoRepeat = false;
		keyboardHook.EngageLocal();
		HookList.Add(keyboardHook);
		keyboardHook = new ValneTec.Utils.KeyboardHook();
		keyboardHook.Control = true;
		// Ctrl+` toggles a bookmark, and Ctrl+Shift+` clears all bookmarks; only Shift tells the
		// two apart.
		keyboardHook.KEY = Keys.Oemtilde;
		keyboardHook.Pressed += delegate(object o, EventArgs a)
		{
			ValneTec.Utils.UIThreadExecutor.Execute(delegate
			{
				if (bActivated && ValneTec.Utils.LicenseInfo.CurrentTier >= ValneTec.Utils.Tiers.Pro)
				{
					try
					{
						// The editor's built-in button is reached by index 1, then by the captions
						// "edit", "Bookmarks" and the command name. If any lookup or the Execute
						// call throws, the empty catch ignores it and the key press does nothing.
						dynamic obj2 = _VBE.CommandBars[1].Controls["edit"];
						((CommandBarButton)obj2.Controls["Bookmarks"].Controls["Toggle Bookmark"]).Execute();
					}
					catch
					{
					}
				}
			});
		};
		keyboardHook.AllowPassThrough = true;
		keyboardHook.AutoRepeat = false;
		keyboardHook.EngageLocal();
		HookList.Add(keyboardHook);
		keyboardHook = new ValneTec.Utils.KeyboardHook();
		keyboardHook.Control = true;
		keyboardHook.KEY = Keys.D1;
		keyboardHook.Pressed += delegate(object o, EventArgs a)
		{
			ValneTec.Utils.UIThreadExecutor.Execute(delegate
			{
				if (bActivated && ValneTec.Utils.LicenseInfo.CurrentTier >= ValneTec.Utils.Tiers.Pro)
				{
					try
					{
						dynamic obj = _VBE.CommandBars[1].Controls["edit"];
						CommandBarButton commandBarButton = (CommandBarButton)obj.Controls["Bookmarks"].Controls["Next Bookmark"];
						// Next Bookmark and Previous Bookmark run only when the editor reports the
						// button as enabled.
						if (commandBarButton.Enabled)
						{
							commandBarButton.Execute();
						}
					}
					catch
					{
					}
				}
			});
		};
		keyboardHook.AllowPassThrough = true;
		keyboardHook.AutoRepeat = false;
		keyboardHook.EngageLocal();
		HookList.Add(keyboardHook);
		keyboardHook = new ValneTec.Utils.KeyboardHook();
		keyboardHook.Control = true;
		keyboardHook.KEY = Keys.D2;
		keyboardHook.Pressed += delegate(object o, EventArgs a)
		{
			ValneTec.Utils.UIThreadExecutor.Execute(delegate
			{
				if (bActivated && ValneTec.Utils.LicenseInfo.CurrentTier >= ValneTec.Utils.Tiers.Pro)
				{
					try
					{
						dynamic obj = _VBE.CommandBars[1].Controls["edit"];
						CommandBarButton commandBarButton = (CommandBarButton)obj.Controls["Bookmarks"].Controls["Previous Bookmark"];
						if (commandBarButton.Enabled)
						{
							commandBarButton.Execute();
						}
					}
					catch
					{
					}
				}
			});
		};
		keyboardHook.AllowPassThrough = true;
		keyboardHook.AutoRepeat = false;
		keyboardHook.EngageLocal();
		HookList.Add(keyboardHook);
		keyboardHook = new ValneTec.Utils.KeyboardHook();
		keyboardHook.Control = true;
		keyboardHook.Shift = true;
		keyboardHook.KEY = Keys.Oemtilde;
		keyboardHook.Pressed += delegate(object o, EventArgs a)
		{
			ValneTec.Utils.UIThreadExecutor.Execute(delegate
			{
				if (bActivated && ValneTec.Utils.LicenseInfo.CurrentTier >= ValneTec.Utils.Tiers.Pro)
				{
					try
					{
						dynamic obj = _VBE.CommandBars[1].Controls["edit"];
						CommandBarButton commandBarButton = (CommandBarButton)obj.Controls["Bookmarks"].Controls["Clear All Bookmarks"];
						if (commandBarButton.Enabled)
						{
							commandBarButton.Execute();
						}
					}
					catch
					{
					}
				}
			});
		};
		keyboardHook.AllowPassThrough = true;
		keyboardHook.AutoRepeat = false;
		keyboardHook.EngageLocal();
		HookList.Add(keyboardHook);
		keyboardHook = new ValneTec.Utils.KeyboardHook();
		keyboardHook.Control = true;
		keyboardHook.Shift = true;
		keyboardHook.KEY = Keys.B;
		keyboardHook.Pressed += delegate(object o, EventArgs a)
		{
			ValneTec.Utils.UIThreadExecutor.Execute(delegate
			{
				if (bActivated && ValneTec.Utils.LicenseInfo.CurrentTier >= ValneTec.Utils.Tiers.Pro)
				{
					try
					{
						// Ctrl+Shift+B moves back by decrementing curPsIndex before GotoCodePane
						// reads it. If GotoCodePane throws, the exception is swallowed, but
						// curPsIndex keeps its new value.
						curPsIndex--;
						GotoCodePane(curPsIndex);
					}
					catch
					{
					}
				}
			});
		};
		keyboardHook.AllowPassThrough = true;
		keyboardHook.AutoRepeat = false;
		keyboardHook.EngageLocal();
		HookList.Add(keyboardHook);
		keyboardHook = new ValneTec.Utils.KeyboardHook();
		keyboardHook.Control = true;
		keyboardHook.Shift = true;
		keyboardHook.KEY = Keys.F;
		keyboardHook.Pressed += delegate(object o, EventArgs a)
		{
			ValneTec.Utils.UIThreadExecutor.Execute(delegate
			{
				if (bActivated && ValneTec.Utils.LicenseInfo.CurrentTier >= ValneTec.Utils.Tiers.Pro)
				{
					try
					{
						// Ctrl+Shift+F is the forward counterpart and increments the same shared
						// index.
						curPsIndex++;
						GotoCodePane(curPsIndex);
					}
					catch
					{
					}
				}
			});
		};
		keyboardHook.AllowPassThrough = true;
		keyboardHook.AutoRepeat = false;
		keyboardHook.EngageLocal();
		HookList.Add(keyboardHook);
	}

	private void AddMenuItem(Component component, ToolStripMenuItem menuItem)
	{
		// Only ContextMenuStrip and ToolStripMenuItem parents are handled; any other component
		// type receives nothing.
		if (component is ContextMenuStrip)
		{
			((ContextMenuStrip)component).Items.Add(menuItem);
		}
		else if (component is ToolStripMenuItem)
		{
			((ToolStripMenuItem)component).DropDownItems.Add(menuItem);
		}
	}

	private Image GetFaceImageById(string faceid)
	{
		// The ResourceImage instance is created on first use and then reused for every later icon
		// lookup.
		if (resourceImage == null)
		{
			resourceImage = new ValneTec.Utils.ResourceImage();
		}
		return resourceImage.GetFaceImageByID(faceid);
	}

	private void SetRecurceMenuButton(Component component, string folderPath, XElement node = null)
	{
		if (component == null)
		{
			return;
		}
		// On the first call only a path is given, so the node is resolved and the method recurses
		// once with it. If the path matches no folder, the menu stays unchanged.
		if (node == null)
		{
			node = customCodeXmlManager.GetNodeFolderFromPath(folderPath);
			if (node == null)
			{
				return;
			}
			SetRecurceMenuButton(component, folderPath, node);
			return;
		}
		// There are two passes, so folders always come before files whatever the XML order. For
		// example, children File A, Folder X, File B produce the menu X, A, B.
		foreach (XElement item in node.Elements())
		{
			// The double negation is the same as Name == "Folder".
			if (!(item.Name != "Folder"))
			{
				// The Name attribute is required, because a missing one throws on .Value.
				string value = item.Attribute("Name").Value;
				ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(value);
				AddMenuItem(component, toolStripMenuItem);
				// Each child path extends the parent path with a backslash, e.g. "Lib" and "Text"
				// give "Lib\Text". The child node is passed along too, so the path lookup is not
				// repeated.
				string folderPath2 = folderPath + "\\" + value;
				SetRecurceMenuButton(toolStripMenuItem, folderPath2, item);
			}
		}
		foreach (XElement item2 in node.Elements())
		{
			if (!(item2.Name != "File"))
			{
				string value2 = item2.Attribute("Name").Value;
				// FaceId is optional, and without it the item has no image.
				XAttribute xAttribute = item2.Attribute("FaceId");
				Image image = null;
				if (xAttribute != null)
				{
					string faceid = xAttribute.Value;
					image = GetFaceImageById(faceid);
				}
				ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem(value2);
				AddMenuItem(component, toolStripMenuItem2);
				// Code is required, and it is kept in Tag for CodeLibraryMenuItem_Click to read.
				string value3 = item2.Attribute("Code").Value;
				toolStripMenuItem2.Tag = value3;
				if (image != null)
				{
					toolStripMenuItem2.Image = image;
				}
				toolStripMenuItem2.Click += CodeLibraryMenuItem_Click;
			}
		}
	}
}
