/*
 * Drives the SMS client's main window through its tree and buttons and checks what it writes to
 * its log, its settings file and its error log. Each test builds a fresh database with Ui and
 * starts the window with queued dialog answers. Before each action that opens a modal dialog, the
 * test queues one more answer, because the Ui timer hands out answers strictly in order.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace SMSClient.Tests
{
    [TestFixture]
    public class SMSServiceReportTests
    {
        [Test]
        public void TestConnectionTellsValidFromInvalidAndMissing()
        {
            string database = Ui.MakeDatabase("test-connection.mdb");
            // One login pair is queued, so the login dialog shown at startup is filled once and no
            // message box follows it.
            using (Form1 form = Ui.Start(database, "admin", "admin"))
            {
                Ui.Select(form, "Node_database");
                RichTextBox log = Ui.Find<RichTextBox>(form, "logTextBox");
                // The error log sits beside the application assembly; deleting it first means its
                // later contents come only from this test.
                string errorLog = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "ErrorLog.txt");
                File.Delete(errorLog);

                // Each click of the test button opens one message box, so a close answer is queued
                // before every click; the four clicks give the four boxes counted at the end.
                Ui.CloseMessageBox();
                Ui.Find<Button>(form, "btnTestConnection").PerformClick();
                Assert.AreEqual(Ui.Texts.GetString("valid_database_yes") + "\n", log.Text);

                Ui.Sql(database, "DROP TABLE EventUsers");
                Ui.CloseMessageBox();
                Ui.Find<Button>(form, "btnTestConnection").PerformClick();
                // The log is not cleared after the first check, so only its end is compared. The
                // error log must then hold a tab-delimited field 57.
                StringAssert.EndsWith(Ui.Texts.GetString("valid_database_no") + "\n", log.Text);
                StringAssert.Contains("\t57\t", File.ReadAllText(errorLog));

                // Overwriting the file with plain text keeps the path present but unreadable as a
                // database, and the negative result is still logged.
                File.WriteAllText(database, "not a database");
                log.Clear();
                Ui.CloseMessageBox();
                Ui.Find<Button>(form, "btnTestConnection").PerformClick();
                Assert.AreEqual(Ui.Texts.GetString("valid_database_no") + "\n", log.Text);

                File.Delete(database);
                log.Clear();
                Ui.CloseMessageBox();
                Ui.Find<Button>(form, "btnTestConnection").PerformClick();
                // With the file gone, nothing is written to the log, yet a message box is still
                // shown and closed.
                Assert.AreEqual("", log.Text);
                Assert.AreEqual(4, Ui.MessageBoxes);
            }
        }

        [Test]
        public void DatabaseSettingsSavesAndUsesTheChosenFile()
        {
            string missing = Path.Combine(Ui.Folder, "missing.mdb");
            string database = Ui.MakeDatabase("settings.mdb");
            // No logins are queued, so the window opens on a missing file and shows the report
            // control with its missing-file text.
            using (Form1 form = Ui.Start(missing))
            {
                StringAssert.Contains(Ui.Texts.GetString("no_database_file"), Ui.Find<RichTextBox>(form, "logTextBox").Text);
                Assert.IsTrue(Ui.Find<SMSServiceReport>(form, "smsServiceReport1").Visible);

                // The file dialog opens before the login dialog, so its answer is queued first;
                // the settings click then opens both in that order.
                Ui.OpenFile(database);
                Ui.Login("jana", "secret");
                Ui.Find<Button>(form, "button1").PerformClick();
                Assert.AreEqual(database, Ui.Setting("DataSource"));
                Assert.AreEqual(database, Ui.Find<TextBox>(form, "dataSourceTextBox").Text);

                Ui.Select(form, "Node_event_SMS");
                // The first row, read column by column, must carry a name and number from the
                // sample data.
                StringAssert.Contains("|Eva Kovacova|0905111222|", Ui.Rows(form, "smsListView")[0]);
            }
        }

        [Test]
        public void TextsFollowTheLanguageSetting()
        {
            try
            {
                Ui.Settings("", "Slovak");
                Assert.AreEqual("Nastavenia databázy", Ui.Find<Button>(new SMSServiceReport(), "button1").Text);
                Ui.Settings("", "English");
                Assert.AreEqual("Database settings", Ui.Find<Button>(new SMSServiceReport(), "button1").Text);

                // Without a Language key, or with another name, the windows are made in the language they had.
                Ui.Settings("", null);
                using (Form1 form = new Form1())
                    Assert.AreEqual("Database settings", Ui.Find<Button>(form, "button1").Text);
                // A language name with no matching texts acts like a missing key, so the English
                // set just before stays in force.
                Ui.Settings("", "German");
                using (Form1 form = new Form1())
                    Assert.AreEqual("Database settings", Ui.Find<Button>(form, "button1").Text);
            }
            finally
            {
                // The language chosen while building the windows stays on the test thread, so it
                // is reset here and later tests start without a leftover language.
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
            }
        }
    }
}
