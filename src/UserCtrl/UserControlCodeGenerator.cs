using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ValneTec.UserCtrl
{
    /// <summary>
    /// The "AI Code Generator" tool window: Connect.ShowCodeGenerator hosts it through CreateToolWindow with
    /// this ProgId and Guid and hands it the add-in through SetConnect; the first commit fixes
    /// nothing more of it.
    /// </summary>
    [ComVisible(true)]
    [Guid("8BD9CB79-AA2B-44D4-8FED-4455CE9F335A")]
    [ProgId("ValneTec.UserCtrl.UserControlCodeGenerator")]
    public partial class UserControlCodeGenerator : UserControl
    {
        private Connect connect;

        public UserControlCodeGenerator()
        {
            InitializeComponent();
        }

        public void SetConnect(Connect connect)
        {
            this.connect = connect;
        }
    }
}
