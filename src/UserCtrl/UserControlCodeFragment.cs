using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ValneTec.UserCtrl
{
    /// <summary>
    /// The "Code Fragments" tool window: Connect.ShowCodeFragment hosts it through CreateToolWindow with
    /// this ProgId and Guid and hands it the add-in through SetConnect; the first commit fixes
    /// nothing more of it.
    /// </summary>
    [ComVisible(true)]
    [Guid("3284FB2F-FB1E-43F1-8F40-ABCB5C60373D")]
    [ProgId("ValneTec.UserCtrl.UserControlCodeFragment")]
    public partial class UserControlCodeFragment : UserControl
    {
        private Connect connect;

        public UserControlCodeFragment()
        {
            InitializeComponent();
        }

        public void SetConnect(Connect connect)
        {
            this.connect = connect;
        }
    }
}
