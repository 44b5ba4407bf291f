using System.Linq;
using Microsoft.Office.Core;
using PelneLia.Interop.Extensibility;
using Xunit;

namespace ValneTec.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheEditorLoadsTheAddInWithItsToolbarsWiredAndUnloadsIt()
        {
            string[] toolbars = { "ValneTec - Utilities Toolbar", "ValneTec - Code Library - Basic", "ValneTec - Code Library - Experienced",
                "ValneTec - Code Builders", "ValneTec - New Custom Builder", "ValneTec - Custom Code Library", "ValneTec - Clipboard History" };
            var host = new Host();
            using (host)
            {
                foreach (string caption in toolbars)
                    Assert.NotNull(host.Toolbar(caption));

                // A gated button answers with the licence message, as no licence is activated.
                host.Code = "Sub A()\nEnd Sub\n";
                var answers = Host.Answer(() => host.Control("ValneTec - Code Builders", "Procedure").Execute());
                Assert.Equal(new[] { "Please activate to unlock full features." }, answers);
                Assert.Equal("Sub A()\r\nEnd Sub", host.Code.TrimEnd());

                // Auto Indent is not gated: it re-indents the module shown.
                host.Code = "Sub A()\nx = 1\nEnd Sub\n";
                host.Control("ValneTec - Utilities Toolbar", "z Auto Indent").Execute();
                Assert.Contains("    x = 1", host.Code);

                // One button of each other toolbar, and the code's right-click menu, reach their handlers.
                foreach (string caption in new[] { "ValneTec - Code Library - Basic", "ValneTec - Code Library - Experienced" })
                    Assert.Equal(new[] { "Please activate to unlock full features." }, Host.Answer(() => host.Toolbar(caption).Controls[1].Execute()));
                Assert.Equal(new[] { Properties.Resources.Add_Folder }, Host.Answer(() => host.Control("ValneTec - Custom Code Library", "Add Folder").Execute()));
                host.Control("ValneTec - Clipboard History", "Show Preview").Execute();
                Assert.True(host.Field<Forms.FrmClipboardPreview>("dlgClipboardPreview").Visible);
                host.Pane.SetSelection(2, 1, 2, 10);
                host.Control("Code Window", "Comment").Execute();
                Assert.Contains("\n'    x = 1", host.Code);
            }

            // Unloading deletes the toolbars and every control the add-in added, the right-click menu's too.
            Assert.Empty(host.Vbe.CommandBars.Cast<CommandBar>().Select(b => b.Name).Intersect(toolbars));
            Assert.Equal(0, host.Toolbar("Code Window").Controls.Count);

            // Loading it again in the same session, as the Add-In Manager does, adds them back.
            var again = new Connect();
            System.Array custom = new object[0];
            again.OnConnection(host.Vbe, ext_ConnectMode.ext_cm_AfterStartup, new PelneLia.Interop.VBAExtensibility.AddInClass("ValneTec.Connect"), ref custom);
            Assert.All(toolbars, caption => Assert.NotEqual(0, host.Toolbar(caption).Controls.Count));
            again.OnDisconnection(ext_DisconnectMode.ext_dm_UserClosed, ref custom);
        }
    }
}
