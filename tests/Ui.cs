/*
 * Runs the SMS client as a user would. The helpers write its config file, build SQLite databases
 * from script files, find controls by name, pick tree nodes and read list views. Modal dialogs are
 * answered from a shared queue of actions. Each action is queued before the step that opens its
 * dialog, and a timer hands the next action to the next new modal form. Start resets that queue,
 * its counter and the settings, so tests call it first.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace SMSClient.Tests
{
    /// <summary>
    /// Runs SMSClient as a user does: its settings, a database made from src/Schema.sql and
    /// stubs/sample.sql, and answers for the modal dialogs it opens, given on a timer in their order.
    /// </summary>
    public static class Ui
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "smsclient-tests");
        public static readonly ResourceManager Texts = new ResourceManager("SMSClient.Properties.Resources", typeof(Form1).Assembly);
        /// <summary>
        /// Root of the source tree, three folders above the test assembly's folder; the schema and
        /// sample scripts are read from it.
        /// </summary>
        static readonly string sources = Path.Combine(Path.GetDirectoryName(typeof(Ui).Assembly.Location), "../../..");
        static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        static readonly Timer timer = new Timer();
        /// <summary>
        /// The last form given an answer. A form can stay open and visible for a while after its
        /// answer runs, and this keeps it from taking a second one.
        /// </summary>
        static Form answered;
        /// <summary>
        /// Counts message boxes closed through CloseMessageBox; Start sets it back to zero.
        /// </summary>
        public static int MessageBoxes;

        static Ui()
        {
            timer.Interval = 50;
            // Windows Forms timer ticks run on the UI thread, also while a modal dialog runs its
            // own message loop, so answers reach dialogs that block the test code. At most one
            // form is answered per tick, and answers are used in queue order whatever kind of
            // dialog is open.
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                    if (form.Modal && form.Visible && form != answered && answers.Count > 0)
                    {
                        answered = form;
                        answers.Dequeue()(form);
                        return;
                    }
            };
            timer.Start();
        }

        public static void Settings(string dataSource, string language)
        {
            Configuration conf = ConfigurationManager.OpenExeConfiguration(typeof(Form1).Assembly.Location);
            // All existing keys are removed first, so a null language leaves no Language key at
            // all. DataSource is written every time, even when it is empty.
            conf.AppSettings.Settings.Clear();
            if (language != null)
                conf.AppSettings.Settings.Add("Language", language);
            conf.AppSettings.Settings.Add("DataSource", dataSource);
            conf.Save();
        }

        public static string Setting(string key)
        {
            // A missing key makes the indexer return null, so reading Value then throws.
            return ConfigurationManager.OpenExeConfiguration(typeof(Form1).Assembly.Location).AppSettings.Settings[key].Value;
        }

        public static string MakeDatabase(string name)
        {
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, name);
            // Deleting first makes the scripts run on a new file rather than on one left from an
            // earlier run.
            File.Delete(path);
            Sql(path, File.ReadAllText(Path.Combine(sources, "src/Schema.sql")) + File.ReadAllText(Path.Combine(sources, "stubs/sample.sql")));
            return path;
        }

        public static string Sql(string path, string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + path))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = sql;
                // ExecuteScalar gives the first column of the first row, or null when there is
                // none, which Convert turns into an empty string.
                return Convert.ToString(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// Shows Form1 as Program.Main does on the given database, logging in with each pair in turn.
        /// </summary>
        public static Form1 Start(string dataSource, params string[] logins)
        {
            Settings(dataSource, "English");
            answers.Clear();
            answered = null;
            MessageBoxes = 0;
            // Logins come in user-name and password pairs. Between two pairs a message box answer
            // is queued, so every login but the last expects a message box after it. An odd count
            // of strings reads past the end of the array.
            for (int i = 0; i < logins.Length; i += 2)
            {
                Login(logins[i], logins[i + 1]);
                if (i + 2 < logins.Length)
                    CloseMessageBox();
            }
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        public static void Login(string userName, string password)
        {
            answers.Enqueue(delegate (Form login)
            {
                Find<TextBox>(login, "textBoxUserName").Text = userName;
                Find<TextBox>(login, "textBoxPassword").Text = password;
                Find<Button>(login, "buttonOK").PerformClick();
            });
        }

        public static void CloseMessageBox()
        {
            answers.Enqueue(delegate (Form messageBox)
            {
                ++MessageBoxes;
                messageBox.Close();
            });
        }

        public static void OpenFile(string path)
        {
            answers.Enqueue(delegate (Form fileDialog)
            {
                // Puts the path into the dialog's editable combo box, then clicks the button whose
                // text is Open. Both are found by scanning only the dialog's direct controls.
                foreach (Control control in fileDialog.Controls)
                    if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                        control.Text = path;
                foreach (Control control in fileDialog.Controls)
                    if (control is Button && control.Text == "Open")
                        ((Button)control).PerformClick();
            });
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants and returns the first match; when nothing matches, indexing
            // the empty array throws.
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static void Select(Form1 form, string path)
        {
            TreeView tree = Find<TreeView>(form, "treeView1");
            // Clearing the selection first makes the final assignment a change even when the same
            // node was already selected, so selection events fire again.
            tree.SelectedNode = null;
            TreeNode node = null;
            // Each slash-separated part is matched against the name or text of children one level
            // down. The last matching child wins, and a part with no match leaves the search at
            // the previous level. For example, Node_database selects that top-level node.
            foreach (string name in path.Split('/'))
                foreach (TreeNode child in (node == null ? tree.Nodes : node.Nodes))
                    if (child.Name == name || child.Text == name)
                        node = child;
            tree.SelectedNode = node;
        }

        /// <summary>
        /// The rows of a list view as its columns show them, joined by '|'.
        /// </summary>
        public static List<string> Rows(Control parent, string listName)
        {
            List<string> rows = new List<string>();
            foreach (ListViewItem item in Find<ListView>(parent, listName).Items)
            {
                List<string> cells = new List<string>();
                // SubItems starts with the item's own text, so the first cell is the first column.
                foreach (ListViewItem.ListViewSubItem cell in item.SubItems)
                    cells.Add(cell.Text);
                rows.Add(string.Join("|", cells));
            }
            return rows;
        }
    }
}
