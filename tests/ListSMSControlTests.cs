/*
 * These NUnit tests check the three SMS lists, the detail pane of a selected SMS, deleting SMS,
 * and a delete made while the database file is missing. SetUp builds a new database and logs in as
 * admin before each test, and TearDown disposes the form.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace SMSClient.Tests
{
    [TestFixture]
    public class ListSMSControlTests
    {
        /// <summary>
        /// A new form and database are made for each test, so a delete in one test cannot affect
        /// another.
        /// </summary>
        Form1 form;
        string database;

        [SetUp]
        public void Start()
        {
            database = Ui.MakeDatabase("sms.mdb");
            form = Ui.Start(database, "admin", "admin");
        }

        [TearDown]
        public void Stop()
        {
            form.Dispose();
        }

        /// <summary>
        /// Any cell containing 2026 becomes |date|, so rows can be compared without their time
        /// text.
        /// </summary>
        static string Dates(string row)
        {
            return System.Text.RegularExpressions.Regex.Replace(row, @"\|[^|]*2026[^|]*\|", "|date|");
        }

        [Test]
        public void GroupSMSListsTheUsersOwnWithNamesAndErrors()
        {
            Ui.Select(form, "Node_event_SMS");
            CollectionAssert.AreEqual(new[] { "1|Peter Novak|0900123456|date|Delivered", "2|Jan Horvath|0911333444|date|Delivered",
                "3|Eva Kovacova|0905111222|date|" + Ui.Texts.GetString("text_error_sending_sms") },
                Ui.Rows(form, "smsListView").ConvertAll(Dates));
        }

        [Test]
        public void UserSMSListsTheUsersOwnWithNamesAndErrors()
        {
            Ui.Select(form, "Node_user_SMS");
            // The empty name cell in row 3 is a number that matches no recipient.
            CollectionAssert.AreEqual(new[] { "1|Peter Novak|0900123456|date|Delivered",
                "2|Jan Horvath|0911333444|date|" + Ui.Texts.GetString("text_error_sending_sms"), "3||0944555666|date|Delivered" },
                Ui.Rows(form, "smsListView").ConvertAll(Dates));
        }

        [Test]
        public void ReceivedSMSListsAllInIDOrder()
        {
            Ui.Select(form, "Node_received_SMS");
            CollectionAssert.AreEqual(new[] { "1|local phone number|0900123456|date|", "2|local phone number|0911333444|date|",
                "3|local phone number|0905111222|date|" }, Ui.Rows(form, "smsListView").ConvertAll(Dates));
        }

        [Test]
        public void SelectedRowShowsItsDetailsAndText()
        {
            Ui.Select(form, "Node_event_SMS");
            Ui.Find<ListView>(form, "smsListView").Items[2].Selected = true;
            Assert.AreEqual(Ui.Texts.GetString("text_local_phone_number"), Ui.Find<TextBox>(form, "fromPhoneNumber").Text);
            Assert.AreEqual("0905111222 (Eva Kovacova)", Ui.Find<TextBox>(form, "toPhoneNumber").Text);
            StringAssert.Contains("2026", Ui.Find<TextBox>(form, "dateSMS").Text);
            Assert.AreEqual("The meeting moves to Monday", Ui.Find<RichTextBox>(form, "smsTextView").Text);
        }

        [Test]
        public void TwoDeletesRemoveExactlyTheChosenSMS()
        {
            Ui.Select(form, "Node_user_SMS");
            ListView list = Ui.Find<ListView>(form, "smsListView");
            // Row 1 is selected both times because the next SMS moves up into it after the first
            // delete. The two deletes remove the second and third listed SMS, and IDs 1 and 4 stay
            // in the database.
            for (int i = 0; i < 2; i++)
            {
                // Clearing first leaves exactly one row selected for each delete.
                list.SelectedItems.Clear();
                list.Items[1].Selected = true;
                list.ContextMenuStrip.Items["deleteToolStripMenuItem"].PerformClick();
            }
            Assert.AreEqual(1, list.Items.Count);
            StringAssert.Contains("|0900123456|", Ui.Rows(form, "smsListView")[0]);
            Assert.AreEqual("1,4", Ui.Sql(database, "SELECT group_concat(ID) FROM SimpleSMSList"));
            // The delete also removes the state rows whose recordID matches the deleted SMS IDs.
            Assert.AreEqual("1,4", Ui.Sql(database, "SELECT group_concat(recordID) FROM SimpleSMSStates"));
        }

        [Test]
        public void ADeleteThatCannotOpenTheDatabaseLeavesTheListWorking()
        {
            Ui.Select(form, "Node_user_SMS");
            ListView list = Ui.Find<ListView>(form, "smsListView");
            list.Items[1].Selected = true;
            // The file is deleted after the row is selected, so the delete cannot open the
            // database. Recreating the file then shows that the list still reloads all three rows.
            System.IO.File.Delete(database);
            list.ContextMenuStrip.Items["deleteToolStripMenuItem"].PerformClick();
            Ui.MakeDatabase("sms.mdb");

            Ui.Select(form, "Node_user_SMS");
            Assert.AreEqual(3, list.Items.Count);
        }
    }
}
