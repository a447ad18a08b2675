/*
 * The main window: it picks the UI culture from the Language setting, builds the controls, then on
 * Load connects to the database file named by the DataSource setting. Connecting makes one
 * OleDbConnection that this form shares with listSMSControl1 and smsServiceReport1, and the form
 * opens and closes it around each of its own queries. If the file exists, the recipients, groups
 * and group members are read into the controls, the user must log in, and only then is the
 * selected node shown. Picking a tree node makes exactly one of the three controls visible, and
 * messages go to the coloured log pane below them.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SMSClient
{
    public partial class Form1 : Form
    {
        #region members and contructors

        /// <summary>
        /// Replaced on each connectDatabase call, and the new object is handed to both controls.
        /// Between this form's own queries it is left closed.
        /// </summary>
        private OleDbConnection oleDbConnection;
        /// <summary>
        /// loginUser resets this to -1 each time, so it is -1 while the login dialog is open.
        /// </summary>
        private int logedUserID = -1;
        private System.Configuration.Configuration conf;

        public Form1()
        {
            // The configuration of the running executable. The same object is read for Language
            // and DataSource and saved by ShowDatabaseSettings.
            conf = ConfigurationManager.OpenExeConfiguration
                  (Assembly.GetExecutingAssembly().Location);

            // The same culture setup as the controls, before InitializeComponent.
            if (conf.AppSettings.Settings["Language"] != null)
            {
                // Only these two Language values change the culture. Any other value, or a missing
                // setting, keeps the thread's default UI culture.
                Hashtable cultures = new Hashtable();
                cultures.Add("Slovak", new CultureInfo("sk"));
                cultures.Add("English", new CultureInfo("en"));
                String language = conf.AppSettings.Settings["Language"].Value;
                if (cultures.ContainsKey(language))
                    Thread.CurrentThread.CurrentUICulture = (CultureInfo)cultures[language];
            }

            InitializeComponent();
            // The back references can be set only after InitializeComponent has created both
            // controls.
            listSMSControl1.MainFormLSC = this;
            smsServiceReport1.MainFormCHD = this;
        }

        #endregion

        #region properties

        /// <summary>
        /// The Users.ID of whoever logged in, -1 before a login.
        /// </summary>
        public int LogedUserID
        {
            get { return logedUserID; }
        }

        #endregion

        #region log

        /// <summary>
        /// No newline is added, so callers end their own lines, as connectDatabase does with "\n".
        /// </summary>
        public void WriteNormalInfo(string text)
        {
            writeInfo(text, Color.Black);
        }

        public void WriteErrorInfo(string text)
        {
            writeInfo(text, Color.Red);
        }

        private void writeInfo(string text, Color color)
        {
            // Putting the caret at the end and setting SelectionColor before AppendText colours
            // only the new text. Earlier entries keep their colours.
            logTextBox.SelectionStart = logTextBox.TextLength;
            logTextBox.SelectionColor = color;
            logTextBox.AppendText(text);
        }

        #endregion

        #region database

        /// <summary>
        /// A missing DataSource setting becomes an empty path. File.Exists then returns false for
        /// it, so the database node is shown instead.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            KeyValueConfigurationElement dataSource = conf.AppSettings.Settings["DataSource"];
            connectDatabase(dataSource == null ? "" : dataSource.Value);
        }

        /// <summary>
        /// Lets the user choose another database file, saves it as DataSource and connects to it.
        /// </summary>
        public void ShowDatabaseSettings()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = Properties.Resources.text_open_db_file;
            openFileDialog.Filter = Properties.Resources.text_db_filter;
            if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                return;

            conf.AppSettings.Settings.Remove("DataSource");
            conf.AppSettings.Settings.Add("DataSource", openFileDialog.FileName);
            // Only the changed settings are written to the executable's config file, so the new
            // path is used on the next start.
            conf.Save(ConfigurationSaveMode.Modified);
            // The whole start sequence runs again, including a new login.
            connectDatabase(openFileDialog.FileName);
        }

        private void connectDatabase(string dataSource)
        {
            // The controls get the new connection even when the file check below fails.
            oleDbConnection = new OleDbConnection();
            // The path is appended as it stands, for example Data Source=C:\sms\data.mdb.
            oleDbConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dataSource;
            listSMSControl1.DatabaseConnection = oleDbConnection;
            smsServiceReport1.DatabaseConnection = oleDbConnection;
            smsServiceReport1.Database_DataSource = dataSource;

            if (!File.Exists(dataSource))
            {
                // Another file is chosen on the database node.
                WriteErrorInfo(Properties.Resources.no_database_file + "\n");
                // Selecting the node raises AfterSelect, which shows smsServiceReport1 through
                // showNode.
                treeView1.SelectedNode = treeView1.Nodes["Node_database"];
                return;
            }

            // Data is read before the login, and showNode runs only after loginUser has set
            // LogedUserID.
            readRecipients();
            loginUser();
            if (treeView1.SelectedNode != null)
                showNode(treeView1.SelectedNode);
        }

        /// <summary>
        /// Reads the recipients and their relations for both lists, and one node per group.
        /// </summary>
        private void readRecipients()
        {
            // The lists start empty, so a failed query still hands the controls empty or partial
            // lists, never null.
            ArrayList recipientsArray = new ArrayList();
            ArrayList relationsArray = new ArrayList();
            TreeNode recipientsNode = treeView1.Nodes["Node_recipients"];
            // Old group nodes are cleared first, so reconnecting does not add them twice.
            recipientsNode.Nodes.Clear();
            try
            {
                oleDbConnection.Open();

                OleDbDataReader reader = new OleDbCommand("SELECT * FROM Recipients", oleDbConnection).ExecuteReader();
                while (reader.Read())
                {
                    RecipientData recipient = new RecipientData();
                    recipient.ID = reader.GetInt32(reader.GetOrdinal("ID"));
                    // GetValue().ToString() turns a DBNull into an empty string, where GetString
                    // would throw.
                    recipient.Name = reader.GetValue(reader.GetOrdinal("Name")).ToString();
                    recipient.Surname = reader.GetValue(reader.GetOrdinal("Surname")).ToString();
                    recipient.PhoneNumber = reader.GetValue(reader.GetOrdinal("PhoneNumber")).ToString();
                    recipient.Description = reader.GetValue(reader.GetOrdinal("Description")).ToString();
                    recipientsArray.Add(recipient);
                }

                // A group node keeps the group's Events.ID in its Tag.
                reader = new OleDbCommand("SELECT * FROM Events ORDER BY ID", oleDbConnection).ExecuteReader();
                while (reader.Read())
                    recipientsNode.Nodes.Add(reader.GetValue(reader.GetOrdinal("Name")).ToString()).Tag =
                        reader.GetInt32(reader.GetOrdinal("ID"));

                reader = new OleDbCommand("SELECT * FROM EventUsers", oleDbConnection).ExecuteReader();
                while (reader.Read())
                {
                    EventUsers relation = new EventUsers();
                    relation.EventID = reader.GetInt32(reader.GetOrdinal("EventID"));
                    relation.UserID = reader.GetInt32(reader.GetOrdinal("UserID"));
                    relationsArray.Add(relation);
                }
            }
            catch (OleDbException o_e)
            {
                // Code 50 marks a database error and 1 any other error. In both cases, rows read
                // before the failure are kept.
                ErrorLog.Add(50, o_e);
            }
            catch (Exception e)
            {
                ErrorLog.Add(1, e.Message);
            }
            // ListSMSControl expects the connection closed after each use.
            oleDbConnection.Close();

            listSMSControl1.RecipientsArray = recipientsArray;
            listRecipients1.RecipientsArray = recipientsArray;
            listRecipients1.RelationsArray = relationsArray;
        }

        /// <summary>
        /// Asks for a name and password until they match a user; Cancel ends the program.
        /// </summary>
        private void loginUser()
        {
            // One dialog is reused, so after a refused pair its fields still hold what was typed.
            Login login = new Login();
            logedUserID = -1;
            while (logedUserID == -1)
            {
                // Cancel or closing the dialog ends the whole process with exit code 0. Control
                // never returns to the form.
                if (login.ShowDialog(this) != DialogResult.OK)
                    Environment.Exit(0);
                // findUser returns -1 both for an unknown pair and after a database error, so
                // either case repeats the prompt.
                logedUserID = findUser(login.UserName, login.Password);
                if (logedUserID == -1)
                    MessageBox.Show(Properties.Resources.invalid_name_pass, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private int findUser(string userName, string password)
        {
            int userID = -1;
            try
            {
                // The ? marks are bound in the order the parameters are added, so UserName must
                // come before Password. Password is bracketed because it is a reserved word in Jet
                // SQL.
                OleDbCommand command = new OleDbCommand("SELECT ID FROM Users WHERE UserName = ? AND [Password] = ?", oleDbConnection);
                command.Parameters.AddWithValue("UserName", userName);
                command.Parameters.AddWithValue("Password", password);

                oleDbConnection.Open();
                OleDbDataReader reader = command.ExecuteReader();
                // Only the first matching row counts. If several rows have the same pair, the
                // first one's ID is used.
                if (reader.Read())
                    userID = reader.GetInt32(reader.GetOrdinal("ID"));
            }
            catch (OleDbException o_e)
            {
                ErrorLog.Add(51, o_e);
            }
            catch (Exception e)
            {
                ErrorLog.Add(2, e.Message);
            }
            // This runs on every path, because both catches swallow the exception and fall
            // through.
            oleDbConnection.Close();
            return userID;
        }

        #endregion

        #region tree

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            showNode(e.Node);
        }

        /// <summary>
        /// All three controls are hidden first, and each case shows one, so exactly one is visible
        /// afterwards.
        /// </summary>
        private void showNode(TreeNode node)
        {
            listSMSControl1.Visible = false;
            listRecipients1.Visible = false;
            smsServiceReport1.Visible = false;
            switch (node.Name)
            {
                case "Node_event_SMS":
                case "Node_user_SMS":
                case "Node_received_SMS":
                    // Each selection rebuilds the SMS list for the chosen node.
                    listSMSControl1.SelectedNodeName = node.Name;
                    listSMSControl1.ReloadControl();
                    listSMSControl1.Visible = true;
                    break;
                case "Node_database":
                    smsServiceReport1.Visible = true;
                    break;
                default:
                    // The recipients node lists everyone, a group node only its group.
                    listRecipients1.SelectedNodeName = node.Name;
                    // The recipients node has no Tag and passes -1. A group node passes its
                    // Events.ID, for example 2 for the Events row with ID 2.
                    listRecipients1.SelectedGroupIndex = (node.Tag == null) ? -1 : (int)node.Tag;
                    listRecipients1.ReloadAllData();
                    listRecipients1.Visible = true;
                    break;
            }
        }

        #endregion
    }
}
