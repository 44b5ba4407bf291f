/*
 * Covers two kinds of stored state the add-in reads at start: toolbar positions saved in the
 * registry at unload, and the licence and trial state. Each test runs a Host, changes stored
 * values, starts a fresh Host to see what was read back, and restores what it changed so other
 * tests start from the same state.
 */
using System;
using System.Reflection;
using Microsoft.Office.Core;
using Microsoft.Win32;
using ValneTec.Utils;
using Xunit;

namespace ValneTec.Tests
{
    public class SupportTypesTests
    {
        [Fact]
        public void ToolbarPositionsSavedAtUnloadComeBackAtTheNextStartAndAGarbledOneFallsBackToItsDefault()
        {
            int row, left, clipboardRow;
            using (var host = new Host())
            {
                CommandBar builders = host.Toolbar("ValneTec - Code Builders"), clipboard = host.Toolbar("ValneTec - Clipboard History");
                row = builders.RowIndex; left = builders.Left; clipboardRow = clipboard.RowIndex;
                builders.RowIndex = 3;
                builders.Left = 120;
                clipboard.RowIndex = 2;
            }

            // A value not written through RegEdit (here typed in as plain text) doesn't decode.
            string path = (string)typeof(RegEdit).GetField("RegPathName", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Writing the row as a plain string bypasses RegEdit's encoding, so the next start
            // cannot decode it.
            Registry.SetValue(path, RegEdit.TB7_ClipboardHistory_RowIndex, "2");

            using (var host = new Host())
            {
                CommandBar builders = host.Toolbar("ValneTec - Code Builders"), clipboard = host.Toolbar("ValneTec - Clipboard History");
                Assert.Equal(3, builders.RowIndex);
                Assert.Equal(120, builders.Left);
                // The garbled clipboard row falls back to its default of 8, while the builders'
                // values saved at unload come back.
                Assert.Equal(8, clipboard.RowIndex);
                // Putting the original values back lets this host's unload save them, undoing the
                // test's changes.
                builders.RowIndex = row; builders.Left = left; clipboard.RowIndex = clipboardRow;
            }
        }

        [Fact]
        public void AnInvalidLicenceCodeLeavesTheAddInLockedAtTheTrialTierUntilTheTrialEnds()
        {
            string code = LicService.GetLicenseCode(), trialStart = LicService.GetTrialStartDateString();
            try
            {
                LicService.SetLicenseCode("NOT-A-LICENCE");
                // Thirteen days into the trial the invalid code is ignored and the trial tier,
                // Developer, applies.
                LicService.SetTrialStartDate(DateTime.Now.AddDays(-13));
                using (var host = new Host())
                {
                    Assert.False(host.Field<bool>("bActivated"));
                    Assert.True(LicService.UsingTrial);
                    Assert.Equal(Tiers.Developer, LicenseInfo.CurrentTier);
                }

                // At fifteen days the trial is over, so with no valid licence the tier drops to
                // Nothing and the clipboard toolbar is hidden.
                LicService.SetTrialStartDate(DateTime.Now.AddDays(-15));
                using (var host = new Host())
                {
                    Assert.False(host.Field<bool>("bActivated"));
                    Assert.False(LicService.UsingTrial);
                    Assert.Equal(Tiers.Nothing, LicenseInfo.CurrentTier);
                    Assert.False(host.Toolbar("ValneTec - Clipboard History").Visible);
                }
            }
            finally
            {
                // Restores the licence code and trial start read at the top, whatever the asserts
                // did.
                LicService.SetLicenseCode(code);
                LicService.SetTrialStartDateString(trialStart);
            }
        }
    }
}
