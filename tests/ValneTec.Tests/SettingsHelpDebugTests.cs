/*
 * Drives the add-in inside a Host through its settings, language, help, about and debug commands,
 * and checks what each leaves behind in toolbars, the registry, the UI culture, files and
 * workbooks. The dialogs are modal, so OnDialog starts a WinForms timer before the command runs.
 * The timer ticks on the message loop the modal dialog pumps, finds the dialog and hands it to a
 * callback that fills in controls and clicks a button. Tests that change stored settings,
 * environment variables or temp files undo them in finally blocks, so later tests and later Hosts
 * start from the defaults.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using ValneTec.Forms;
using ValneTec.Utils;
using Xunit;
using static ValneTec.Tests.Host;

namespace ValneTec.Tests
{
    public class SettingsHelpDebugTests
    {
        /// <summary>Runs the action; the first modal dialog of type T that it opens is handed to drive.</summary>
        static void OnDialog<T>(Action action, Action<T> drive) where T : Form
        {
            // A WinForms timer ticks on the UI thread, so it still fires while action is blocked
            // inside the modal dialog's own message loop; the 50 ms interval keeps the wait for
            // the dialog short.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only a form that is both modal and visible counts, so a non-modal window of the
                // same type left open by an earlier step is not driven by mistake.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible);
                if (form == null) return;
                // Stopping before drive runs hands the dialog over once; a later tick must not
                // find and drive a second dialog while drive is still working on this one.
                timer.Stop();
                drive(form);
            };
            timer.Start();
            // The finally stops the timer even when no dialog appeared or action threw, so it
            // cannot drive a dialog opened later by another test.
            try { action(); }
            finally { timer.Stop(); }
        }

        [Fact]
        public void SettingsHidesABuilderButtonAndTheClipboardToolbarOnOkAndTheChoiceSurvivesARestart()
        {
            try
            {
                // The first host applies the choices; the second, created after the first is
                // disposed, shows whether they were stored and read back at the next start.
                using (var host = new Host())
                {
                    // Unchecks the Loops Builder entry in the menu list and ticks the
                    // clipboard-history box; neither takes effect until OK is clicked.
                    Action<FrmSetting> hideLoopsAndHistory = f =>
                    {
                        CheckedListBox menus = Get<CheckedListBox>(f, "clbMenus");
                        menus.SetItemChecked(menus.Items.IndexOf(SH_MenuItem.LoopsBuilder), false);
                        Get<CheckBox>(f, "chkHideClipboardHistory").Checked = true;
                    };
                    // Cancel keeps everything as it was.
                    OnDialog<FrmSetting>(() => host.Call("SettingShow"), f => { hideLoopsAndHistory(f); Get<Button>(f, "btnCancel").PerformClick(); });
                    Assert.True(host.Control("ValneTec - Code Builders", "Loops").Visible);
                    Assert.True(host.Toolbar("ValneTec - Clipboard History").Visible);

                    OnDialog<FrmSetting>(() => host.Call("SettingShow"), f => { hideLoopsAndHistory(f); Get<Button>(f, "btnOK").PerformClick(); });
                    Assert.False(host.Control("ValneTec - Code Builders", "Loops").Visible);
                    // Procedure stays visible, so OK hides only the unchecked builder button and
                    // not the whole toolbar.
                    Assert.True(host.Control("ValneTec - Code Builders", "Procedure").Visible);
                    Assert.False(host.Toolbar("ValneTec - Clipboard History").Visible);
                }
                // A new Host reads its settings at start, so these checks prove the hidden state
                // survived a restart.
                using (var host = new Host())
                {
                    Assert.False(host.Control("ValneTec - Code Builders", "Loops").Visible);
                    Assert.False(host.Toolbar("ValneTec - Clipboard History").Visible);
                }
            }
            finally
            {
                // Restores the defaults whether or not the asserts passed, since the hidden state
                // would otherwise carry into every later Host.
                RegEdit.SetMenuVisible(SH_MenuItem.LoopsBuilder, true);
                RegEdit.SetHideClipboardHistory(false);
            }
        }

        [Fact]
        public void GermanSwitchesTheCultureAndResetsTheCaptionsAndEnglishSwitchesBack()
        {
            using (var host = new Host())
            {
                CommandBarButton loops = host.Field<CommandBarButton>("_buttonLoops");
                // A New Custom Builder button once clicked carries its menu's culture in its tag.
                CommandBarButton custom = host.Field<System.Collections.Generic.List<CommandBarButton>>("_listNewCustomTopMenuButton")[0];
                // Appending a culture to the tag gives the language switch a caption on this
                // button to reset.
                custom.Tag += ":en-us";
                try
                {
                    // Captions set to a placeholder show whether the switch rewrites them from
                    // resources.
                    loops.Caption = "x";
                    custom.Caption = "x";
                    // Execute fires the button's Click handler as if the user had pressed it.
                    host.Field<CommandBarButton>("_buttonGerman").Execute();
                    Assert.NotEqual("x", custom.Caption);
                    Assert.Equal("de", System.Globalization.CultureInfo.CurrentUICulture.Name);
                    // The choice is also written through RegEdit, so a later start would come up
                    // in German.
                    Assert.Equal("de", RegEdit.GetCultureName());
                    Assert.Equal(ValneTec.Properties.Resources._Loops, loops.Caption);
                    // Flag reads each button's corner pixel: blue marks the chosen language, white
                    // the other one.
                    Assert.Equal(System.Drawing.Color.Blue.ToArgb(), Flag(host, "_buttonGerman").ToArgb());
                    Assert.Equal(System.Drawing.Color.White.ToArgb(), Flag(host, "_buttonEnglish").ToArgb());
                }
                finally
                {
                    // Switching back in finally leaves the process culture and the stored setting
                    // at English for the tests that follow, even when an assert failed.
                    host.Field<CommandBarButton>("_buttonEnglish").Execute();
                }
                Assert.Equal("en-US", System.Globalization.CultureInfo.CurrentUICulture.Name);
                Assert.Equal(System.Drawing.Color.Blue.ToArgb(), Flag(host, "_buttonEnglish").ToArgb());
            }
        }

        [Fact]
        public void HelpHandsTheAddInsHelpFileToTheHelpViewer()
        {
            // Mono's help viewer is the program named by MONO_HELP_VIEWER: here a script noting what it is asked to open.
            string viewer = Path.Combine(Path.GetTempPath(), "p2-help-" + Guid.NewGuid());
            // The script writes its first argument, the file the add-in asks to open, into a file
            // named after the script plus .out.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > \"$0.out\"\n");
            // The script must be executable to be launched at all; WaitForExit ensures chmod has
            // finished before the add-in runs it.
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            try
            {
                using (var host = new Host())
                {
                    // Answer gathers the messages the command shows; none are expected here.
                    Assert.Empty(Host.Answer(() => host.Control("ValneTec - Utilities Toolbar", "Help").Execute()));
                    // The viewer runs as a separate process, so the test polls up to 100 times at
                    // 50 ms, about five seconds, until the .out file exists and holds text.
                    for (int i = 0; i < 100 && !(File.Exists(viewer + ".out") && new FileInfo(viewer + ".out").Length > 0); i++)
                        System.Threading.Thread.Sleep(50);
                    // The file handed over is valnetec.chm in the folder the add-in assembly was
                    // loaded from.
                    Assert.Equal(Path.Combine(Path.GetDirectoryName(typeof(Connect).Assembly.Location), "valnetec.chm"),
                        File.ReadAllText(viewer + ".out").Trim());
                }
            }
            finally
            {
                // Clearing the variable and deleting both files keeps the fake viewer away from
                // other tests.
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
                File.Delete(viewer);
                File.Delete(viewer + ".out");
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndTheNewerOneTheVersionServiceOffers()
        {
            // A fresh temp folder serves as the version service's data, so each run starts with no
            // leftover version.txt.
            string data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p2-about-" + Guid.NewGuid())).FullName;
            string current = typeof(Connect).Assembly.GetName().Version.ToString();
            try
            {
                using (var host = new Host())
                using (Host.StartServers(data))
                {
                    // Two cases in turn: a newer version offered, then an empty reply naming no
                    // version.
                    foreach (string offered in new[] { "99.0.0.0", "" })
                    {
                        // An empty offer writes an empty file rather than the key with nothing
                        // after it.
                        File.WriteAllText(Path.Combine(data, "version.txt"), offered == "" ? "" : "vba=" + offered);
                        string version = null, newVersion = null;
                        OnDialog<FrmHelp>(() => host.Control("ValneTec - Utilities Toolbar", "About").Execute(), f =>
                        {
                            version = Get<Label>(f, "lblVersion").Text;
                            // A hidden label counts as no offer, so its text is ignored while it
                            // is invisible.
                            newVersion = Get<Label>(f, "lblNewVersion").Visible ? Get<Label>(f, "lblNewVersion").Text : "";
                            f.Close();
                        });
                        Assert.Equal("Version " + current, version);
                        Assert.Equal(offered == "" ? "" : "New version 99.0.0.0 is available!", newVersion);
                    }
                }
            }
            finally { Directory.Delete(data, true); }
        }

        [Fact]
        public void DebugBuildsTheFiveSheetReportOfTheChosenWorkbook()
        {
            using (var host = new Host())
            {
                // Giving the workbook a path is what gets it offered in FrmDebug; without one the
                // list is empty, as the next test checks.
                host.Book.Path = Path.GetTempPath().TrimEnd('/');
                // A named range, plus a module where Main calls Helper, gives the report sheets
                // something to list.
                host.Book.Names.Add("Rate", "=Sheet1!$A$1");
                host.Code = "Sub Main()\n    Range(\"A1\").Value = 1\n    Helper\nEnd Sub\nSub Helper()\nEnd Sub\n";
                // Clicking OK with the dialog's default choice builds the report for Book1.
                OnDialog<FrmDebug>(() => host.Call("ButtonDebug_Click"), f => Get<Button>(f, "btnOK").PerformClick());

                // The report opens as a second workbook beside Book1.
                Assert.Equal(2, host.Excel.Workbooks.Count);
                var report = host.Excel.Workbooks[2];
                Assert.Equal(new[] { "Excel_Named_Ranges", "VBA_Ranges", "Shape_Procedures", "Procedures List", "Formulas" },
                    report.Sheets.Cast<Microsoft.Office.Interop.Excel.Worksheet>().Select(ws => ws.Name));
                var procs = (Microsoft.Office.Interop.Excel.Worksheet)report.Sheets["Procedures List"];
                // Row 4 holds the first procedure: column 2 its name, column 4 the procedures it
                // calls, each followed by a newline.
                Assert.Equal("Main", procs.Cells[4, 2].Value);
                Assert.Equal("Helper" + Environment.NewLine, procs.Cells[4, 4].Value);
                // The named range's name lands in row 3, column 3 of its sheet.
                Assert.Equal("Rate", ((Microsoft.Office.Interop.Excel.Worksheet)report.Sheets["Excel_Named_Ranges"]).Cells[3, 3].Value);

                // The log of the run, beside the add-in, reports no error.
                string log = new DirectoryInfo(Path.GetDirectoryName(typeof(Connect).Assembly.Location))
                    .GetFiles("*_Book1.log", SearchOption.AllDirectories).OrderBy(f => f.LastWriteTimeUtc).Last().FullName;
                Assert.Contains("Successfully Done!", File.ReadAllText(log));
                // The report switched Excel to manual calculation only while it was built.
                Assert.Equal(Microsoft.Office.Interop.Excel.XlCalculation.xlCalculationAutomatic, host.Excel.Calculation);
            }
        }

        [Fact]
        public void DebugOffersOnlySavedWorkbooksAndCancelBuildsNoReport()
        {
            using (var host = new Host())
            {
                // Starting at -1 means an assert of 0 cannot pass just because the callback never
                // ran.
                int offered = -1;
                OnDialog<FrmDebug>(() => host.Call("ButtonDebug_Click"), f =>
                {
                    offered = Get<ComboBox>(f, "cbxWorkbook").Items.Count;
                    Get<Button>(f, "btnCancel").PerformClick();
                });
                // Book1 has no path in this test, so no workbook is offered.
                Assert.Equal(0, offered);
                // Cancel leaves only Book1 open: no report workbook was created.
                Assert.Equal(1, host.Excel.Workbooks.Count);
                // The add-in's queued work, halted only while a report is built, goes on.
                Assert.False(UIThreadExecutor.s_bCancelExecuting);
            }
        }

        /// <summary>The corner pixel of a language button's flag: the chosen language's flag is framed in blue.</summary>
        static System.Drawing.Color Flag(Host host, string button) =>
            ((System.Drawing.Bitmap)((PelneLia.Interop.Stdole.PictureDisp)host.Field<CommandBarButton>(button).Picture).Image).GetPixel(0, 0);
    }
}
