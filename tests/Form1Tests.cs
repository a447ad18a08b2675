/*
 * These NUnit tests start Form1 on a fresh database through the Ui helper and check the login loop
 * and which recipients each group node lists.
 */
using NUnit.Framework;

namespace SMSClient.Tests
{
    [TestFixture]
    public class Form1Tests
    {
        [Test]
        public void LoginRefusesWrongPairsUntilTheRightOne()
        {
            // The first two pairs are refused, each with one message box, before the third pair
            // logs in as user 2.
            using (Form1 form = Ui.Start(Ui.MakeDatabase("login.mdb"), "admin", "wrong", "", "", "jana", "secret"))
            {
                Assert.AreEqual(2, Ui.MessageBoxes);
                Assert.AreEqual(2, form.LogedUserID);
            }
        }

        [Test]
        public void GroupNodeListsOnlyItsRecipients()
        {
            using (Form1 form = Ui.Start(Ui.MakeDatabase("recipients.mdb"), "admin", "admin"))
            {
                Ui.Select(form, "Node_recipients");
                Assert.AreEqual(3, Ui.Rows(form, "listView1").Count);

                // Family holds only recipients 1 and 3. Each row reads
                // ID|Name|Surname|PhoneNumber|Description.
                Ui.Select(form, "Node_recipients/Family");
                CollectionAssert.AreEqual(new[] { "1|Peter|Novak|0900 123 456|brother", "3|Jan|Horvath|0911 333 444|neighbour" },
                    Ui.Rows(form, "listView1"));

                Ui.Select(form, "Node_recipients/Work");
                Ui.Find<System.Windows.Forms.ListView>(form, "listView1").Items[0].Selected = true;
                Assert.AreEqual("(0905) 111 222", Ui.Find<ListRecipients>(form, "listRecipients1").SelectedPhoneNumber);
            }
        }
    }
}
