using System.Linq;
using Microsoft.Office.Core;
using Xunit;

namespace ValneTec.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheEditorLoadsTheAddInWithItsToolbarsWiredAndUnloadsIt()
        {
            using (var host = new Host())
            {
                string[] toolbars = { "ValneTec - Utilities Toolbar", "ValneTec - Code Library - Basic", "ValneTec - Code Library - Experienced",
                    "ValneTec - Code Builders", "ValneTec - New Custom Builder", "ValneTec - Custom Code Library", "ValneTec - Clipboard History" };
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
            }
        }
    }
}
