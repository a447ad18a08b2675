using System;
using System.Windows.Forms;

namespace SMSClient
{
    /// <summary>
    /// The login dialog: Form1 checks the name and password that it returns with OK.
    /// </summary>
    public partial class Login : Form
    {
        #region members and contructors

        public Login()
        {
            InitializeComponent();
        }

        #endregion

        #region properties

        public string UserName
        {
            get { return textBoxUserName.Text; }
        }

        public string Password
        {
            get { return textBoxPassword.Text; }
        }

        #endregion
    }
}
