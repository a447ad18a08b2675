/*
 * Shows the logged-in user's SMS history in a list and the selected message below it.
 * ReloadControl clears the view and, based on selectedNodeName, runs one of three queries (group
 * sends, single sends, received messages); each row becomes an SMSData in smsDataArray, and
 * fillSMSListView adds one list row per entry in the same order. Selecting a row fills the header
 * boxes and runs a second query by SMSTextID for the message text. The context-menu delete removes
 * the selected messages' records in one transaction, then either drops the rows from the view or
 * reloads the whole list. The host sets DatabaseConnection, SelectedNodeName, MainFormLSC and
 * RecipientsArray before calling ReloadControl, since every query reads them.
 */
using System;
using System.Data.OleDb;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Data;
using System.Collections;
using Microsoft.Win32;
using System.Configuration;
using System.Reflection;
using System.Globalization;


namespace SMSClient
{
    public partial class ListSMSControl : UserControl
    {

        #region members and contructors

        /// <summary>
        /// Shared by every query here. Each method opens it itself and closes it afterwards, so it
        /// has to be closed between calls: opening an already open OleDbConnection throws.
        /// </summary>
        protected System.Data.OleDb.OleDbConnection oleDbConnection;
        /// <summary>
        /// Picks the tables queried, how the header boxes are filled and which delete statements
        /// run. Only "Node_event_SMS", "Node_user_SMS" and "Node_received_SMS" are recognized; any
        /// other value leaves the list empty.
        /// </summary>
        protected string selectedNodeName;
        /// <summary>
        /// Runs parallel to the list view rows: entry i is shown at row i after a fill, and the
        /// selection handler indexes it by row position. That only holds because ReloadControl
        /// clears both together and delete renumbers ListItemIndex.
        /// </summary>
        private System.Collections.ArrayList smsDataArray = new System.Collections.ArrayList();
        /// <summary>
        /// Only read by getRecipientName, to put a person's name next to a phone number.
        /// </summary>
        private System.Collections.ArrayList recipientsArray = new System.Collections.ArrayList();
        /// <summary>
        /// Supplies LogedUserID, which limits both send queries to the current user.
        /// </summary>
        private Form1 mainFormLSC;
        /// <summary>
        /// The UI culture is set before InitializeComponent so that the resource manager applies
        /// the localized texts for that culture. The change applies to the whole current thread,
        /// not only to this control.
        /// </summary>
        public ListSMSControl()
        {
            // Reads the .config file that belongs to the executing assembly's location.
            System.Configuration.Configuration conf =
                  ConfigurationManager.OpenExeConfiguration
                  (Assembly.GetExecutingAssembly().Location);

            // A Language setting of "Slovak" or "English" sets the culture. Without the key, or with
            // another value, the culture stays as it is.
            if (conf.AppSettings.Settings["Language"] != null)
            {
                // Hashtable uses ordinary string equality, so the value must match exactly:
                // "slovak" or "English " find no culture.
                Hashtable cultures = new Hashtable();
                cultures.Add("Slovak", new CultureInfo("sk"));
                cultures.Add("English", new CultureInfo("en"));
                String language = conf.AppSettings.Settings["Language"].Value;
                if (cultures.ContainsKey(language))
                    Thread.CurrentThread.CurrentUICulture = (CultureInfo)cultures[language];
            }

            InitializeComponent();
        }

        #endregion

        #region properties

        /// <summary>
        /// Write-only. Must be set before ReloadControl, a row selection or a delete, because each
        /// of them uses the connection.
        /// </summary>
        public OleDbConnection DatabaseConnection
        {
            set { oleDbConnection = value; }
        }
        /// <summary>
        /// Write-only and read each time a list, text or delete query is built. ReloadControl is
        /// what reads the rows for a new value.
        /// </summary>
        public string SelectedNodeName
        {
            set { selectedNodeName = value; }
        }
        #endregion

        #region properties

        public Form1 MainFormLSC
        {
            get { return mainFormLSC; }
            set { mainFormLSC = value; }
        }

        /// <summary>
        /// Names are looked up while rows are read, so a new list only shows up in the names after
        /// the next reload.
        /// </summary>
        public System.Collections.ArrayList RecipientsArray
        {
            set { recipientsArray = value; }
        }

        /// <summary>
        /// Joins each group message with its delivery states, one result row per recipient state,
        /// for the current user only. Rows are numbered from 1 in reader order. fillSMSListView
        /// runs after the connection is closed, even when the read failed, so rows read before an
        /// error are still shown.
        /// </summary>
        private void getListOfSendEventSMS()
        {
            try
            {

                String queryString = String.Format("SELECT GroupSMSList.recGroupID, GroupSMSStates.usPhoneNumber, GroupSMSStates.smsDeliveryTimestamp, GroupSMSList.egSMSText,"+
                    " GroupSMSStates.recordID, GroupSMSStates.smsDeliveryStatus, GroupSMSStates.smsMsgRef FROM GroupSMSStates "+
                    "INNER JOIN GroupSMSList ON GroupSMSStates.recordID = GroupSMSList.ID WHERE GroupSMSList.userID = {0}", mainFormLSC.LogedUserID);

                OleDbCommand command = new OleDbCommand(queryString, oleDbConnection);

                //open connection
                oleDbConnection.Open();

                OleDbDataReader reader = command.ExecuteReader();

                int index = 1;
                while (reader.Read())
                {
                    int recGroupID = reader.GetInt32(reader.GetOrdinal("recGroupID"));
                    SMSData smsData = new SMSData();
                    smsData.ID = index;
                    smsData.PhoneNumber = reader.GetValue(reader.GetOrdinal("usPhoneNumber")).ToString();
                    smsData.Name = getRecipientName(smsData.PhoneNumber);
                    smsData.Date = reader.GetValue(reader.GetOrdinal("smsDeliveryTimestamp")).ToString();
                    // recordID is the GroupSMSList ID. It is used later both to fetch the text and
                    // to delete the message's rows.
                    smsData.SMSTextID = reader.GetInt32(reader.GetOrdinal("recordID"));
                    // A message reference of 0 or more means the modem accepted the message, so
                    // the stored status text is shown. For -1 the resource error text is used
                    // instead. A DBNull status makes GetString throw, which ends the loop at the
                    // general catch.
                    if(reader.GetInt32(reader.GetOrdinal("smsMsgRef")) > -1)
                        smsData.Result = reader.GetString(reader.GetOrdinal("smsDeliveryStatus"));
                    else
                        smsData.Result = Properties.Resources.text_error_sending_sms;
                    smsDataArray.Add(smsData);
                    ++index;
                }
            }
            catch (OleDbException o_e)
            {
                ErrorLog.Add(53, o_e);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                ErrorLog.Add(6, e.Message);
            }
            oleDbConnection.Close();

            fillSMSListView();
        }

        /// <summary>
        /// Same pattern over the single-SMS tables, where the phone number is the sender's and the
        /// name is looked up from it. Here fillSMSListView sits inside the try, so an error while
        /// reading leaves the view empty even though earlier rows stay in smsDataArray.
        /// </summary>
        private void getListOfSendUserSMS()
        {
            try
            {

                String queryString = String.Format("SELECT SimpleSMSStates.usComputerName, SimpleSMSList.usSenderPhone, "+
                    "SimpleSMSStates.recordID, SimpleSMSStates.smsMsgRef, SimpleSMSStates.smsDeliveryStatus, "+
                    "SimpleSMSStates.smsDeliveryTimestamp FROM SimpleSMSList INNER JOIN SimpleSMSStates ON "+
                    "SimpleSMSList.ID = SimpleSMSStates.recordID WHERE SimpleSMSList.userID = {0}", mainFormLSC.LogedUserID);

                OleDbCommand command = new OleDbCommand(queryString, oleDbConnection);

                //open connection
                oleDbConnection.Open();

                OleDbDataReader reader = command.ExecuteReader();

                int index = 1;
                while (reader.Read())
                {
                    SMSData smsData = new SMSData();
                    smsData.ID = index;
                    smsData.PhoneNumber = reader.GetValue(reader.GetOrdinal("usSenderPhone")).ToString();
                    smsData.Date = reader.GetValue(reader.GetOrdinal("smsDeliveryTimestamp")).ToString();
                    smsData.SMSTextID = reader.GetInt32(reader.GetOrdinal("recordID"));
                    smsData.Name = getRecipientName(smsData.PhoneNumber);
                    if (reader.GetInt32(reader.GetOrdinal("smsMsgRef")) > -1)
                        smsData.Result = reader.GetString(reader.GetOrdinal("smsDeliveryStatus"));
                    else
                        smsData.Result = Properties.Resources.text_error_sending_sms;
                    smsDataArray.Add(smsData);
                    ++index;
                }

                fillSMSListView();
            }
            catch (OleDbException o_e)
            {
                ErrorLog.Add(54, o_e);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                ErrorLog.Add(7, e.Message);
            }
            oleDbConnection.Close();
        }

        /// <summary>
        /// Reads every received message ordered by ID, with no user filter. Name is a fixed text
        /// and Result is not set. SMSTextID is the row's own ID, which the text query and the
        /// delete both use.
        /// </summary>
        private void getListOfReceivedSMS()
        {
            try
            {
                String queryString = "SELECT * FROM ReceivedSMSList ORDER BY ID";

                OleDbCommand command = new OleDbCommand(queryString, oleDbConnection);

                //open connection
                oleDbConnection.Open();

                OleDbDataReader reader = command.ExecuteReader();

                int index = 1;
                while (reader.Read())
                {
                    SMSData smsData = new SMSData();
                    smsData.ID = index;
                    smsData.Name = "local phone number";
                    smsData.PhoneNumber = reader.GetValue(reader.GetOrdinal("recSenderPhoneNumber")).ToString();
                    smsData.Date = reader.GetValue(reader.GetOrdinal("recSendTimeStamp")).ToString();
                    smsData.SMSTextID = reader.GetInt32(reader.GetOrdinal("ID"));
                    smsDataArray.Add(smsData);
                    ++index;
                }

                fillSMSListView();
            }
            catch (OleDbException o_e)
            {
                ErrorLog.Add(55, o_e);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                ErrorLog.Add(8, e.Message);
            }
            oleDbConnection.Close();
        }

        /// <summary>
        /// Appends one row per SMSData. The subitem order of number, name, phone, date and result
        /// matches the column order set in InitializeComponent. The method never clears the view,
        /// so calling it twice lists the rows twice; ReloadControl clears first.
        /// </summary>
        protected void fillSMSListView()
        {
            try
            {
                ListViewItem smsItem;
                foreach (SMSData smsData in smsDataArray)
                {
                    smsItem = new ListViewItem();
                    smsItem.Text = smsData.ID.ToString();
                    smsItem.SubItems.Add(smsData.Name);
                    smsItem.SubItems.Add(smsData.PhoneNumber);
                    smsItem.SubItems.Add(smsData.Date);
                    smsItem.SubItems.Add(smsData.Result);
                    // The index of the added row is stored so that the delete handler can map
                    // selected rows back to their entries.
                    smsData.ListItemIndex = smsListView.Items.Add(smsItem).Index;
                }

            }
            catch (Exception e)
            {
                ErrorLog.Add(9, e.Message);
            }
        }

        /// <summary>
        /// Strips spaces and parentheses only from the stored recipient number and compares it
        /// exactly with the database number, which is left as it is. For example, "(0905) 123 456"
        /// becomes "0905123456" and matches only that exact text. The first match gives "Name
        /// Surname"; with no match or an error the result is an empty string.
        /// </summary>
        private string getRecipientName(string phoneNumber)
        {
            string name = "";
            try
            {
                foreach (RecipientData recipient in recipientsArray)
                {
                    String s = recipient.PhoneNumber;
                    s = s.Replace(" ", "");
                    s = s.Replace("(", "");
                    s = s.Replace(")", "");
                    if (s == phoneNumber)
                    {
                        name = String.Format("{0} {1}", recipient.Name, recipient.Surname);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.Add(10, e.Message);
            }
            return name;
        }

        protected void getSMSText(int smsTextID)
        {
            string textFrom = string.Empty;
            try
            {
                OleDbCommand command = oleDbConnection.CreateCommand();
                // Each node has its own table and text column, while the ID value comes from
                // SMSData.SMSTextID.
                switch (selectedNodeName)
                {
                    case "Node_event_SMS":
                        command.CommandText = String.Format("SELECT * FROM GroupSMSList WHERE ID={0}", smsTextID.ToString());
                        textFrom = "egSMSText";
                        break;
                    case "Node_user_SMS":
                        command.CommandText = String.Format("SELECT * FROM SimpleSMSList WHERE ID={0}", smsTextID.ToString());
                        textFrom = "usSMSText";
                        break;
                    case "Node_received_SMS":
                        command.CommandText = String.Format("SELECT * FROM ReceivedSMSList WHERE ID={0}", smsTextID.ToString());
                        textFrom = "recSMSText";
                        break;
                }
                // This return comes before Open, so skipping the Close below leaves nothing open.
                // The text box keeps whatever it showed.
                if (textFrom == string.Empty)
                    return;
                
                oleDbConnection.Open();
                OleDbDataReader reader = command.ExecuteReader();

                // If several rows match, the last one's text remains. If none match, the text box
                // keeps its previous text.
                while (reader.Read())
                    smsTextView.Text = reader.GetValue(reader.GetOrdinal(textFrom)).ToString();
            }
            catch (OleDbException o_e)
            {
                ErrorLog.Add(56, o_e);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                ErrorLog.Add(12, e.Message);
            }
            oleDbConnection.Close();
        }

        /// <summary>
        /// ListView raises this event for deselection as well as selection. e.IsSelected is not
        /// checked, so both load that row's details. e.ItemIndex is used directly as a position in
        /// smsDataArray.
        /// </summary>
        private void smsListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                if (smsDataArray.Count == 0)
                    return;
                int index = e.ItemIndex;
                
                // The index is lowered by one step only. For example, with 5 entries an index of 5
                // becomes 4, while an index of 6 would still be out of range and end at the catch.
                if (index >= smsDataArray.Count)
                    --index;
                
                SMSData smsData = (SMSData)smsDataArray[index];
                
                if (smsData == null)
                    return;

                // The direction follows the node: the local number is the sender for group sends
                // and the receiver for received messages. For single sends the looked-up name goes
                // in the "from" box.
                switch (selectedNodeName)
                {
                    case "Node_event_SMS":
                        fromPhoneNumber.Text = Properties.Resources.text_local_phone_number;
                        toPhoneNumber.Text = smsData.PhoneNumber;
                        if (smsData.Name != null && smsData.Name.Length > 0)
                            toPhoneNumber.Text += " ("+smsData.Name+")";
                        break;
                    case "Node_user_SMS":
                        fromPhoneNumber.Text = smsData.Name;
                        toPhoneNumber.Text = smsData.PhoneNumber;
                        break;
                    case "Node_received_SMS":
                        toPhoneNumber.Text = Properties.Resources.text_local_phone_number;
                        fromPhoneNumber.Text = smsData.PhoneNumber;
                        break;
                }

                dateSMS.Text = smsData.Date;
                // Runs a database query on every selection change, opening and closing the shared
                // connection itself.
                getSMSText(smsData.SMSTextID);
            }
            catch (Exception o_e)
            {
                ErrorLog.Add(16, o_e.Message);
            }
            
        }

        /// <summary>
        /// Clears the array, the rows and all detail boxes before reading, so a node with no rows,
        /// or an unknown node, ends with an empty view. The delete handler also calls it to resync
        /// after a failure.
        /// </summary>
        public void ReloadControl()
        {
            try
            {
                smsDataArray.Clear();
                smsListView.Items.Clear();
                toPhoneNumber.Text = "";
                fromPhoneNumber.Text = "";
                dateSMS.Text = "";
                smsTextView.Text = "";

                if (selectedNodeName == "Node_event_SMS")
                    getListOfSendEventSMS();
                else if (selectedNodeName == "Node_user_SMS")
                    getListOfSendUserSMS();
                else if (selectedNodeName == "Node_received_SMS")
                    getListOfReceivedSMS();
            }
            catch (Exception e)
            {
                ErrorLog.Add(5, e.Message);
            }
        } 
        #endregion



        /// <summary>
        /// Wired to Load in InitializeComponent. Rows are loaded only through ReloadControl.
        /// </summary>
        private void ListSMSControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// All selected rows are deleted inside one transaction on the shared connection. For the
        /// send nodes, the state rows are removed by recordID, which takes every recipient state of
        /// that message and not only the selected row, and then the message row itself. Rows other
        /// than the selected one that share the message stay in the view until the next reload.
        /// </summary>
        private void deleteToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            ArrayList deletedItems = new ArrayList();
            OleDbCommand command = oleDbConnection.CreateCommand();
            // Set when the delete fails or is rolled back: nothing is committed and the list is
            // read again, so that it shows what the database holds.
            bool failed = false;

            try
            {
                //open connection
                oleDbConnection.Open();

                OleDbTransaction transaction = oleDbConnection.BeginTransaction();
                command.Transaction = transaction;

                foreach (ListViewItem item in smsListView.SelectedItems)
                {
                    int smsTextID = 0;
                    SMSData smsData = null;

                    //delete from states table
                    try
                    {
                        // The row is queued for removal from the view. If a database delete fails,
                        // the list is read again instead.
                        deletedItems.Add(item);
                        foreach (SMSData sms in smsDataArray)
                        {
                            // Selected rows are mapped back to their SMSData through the position
                            // stored when the list was filled and renumbered after each delete. If
                            // nothing matches, smsTextID stays 0 and smsData stays null.
                            if (sms.ListItemIndex == item.Index)
                            {
                                smsTextID = sms.SMSTextID;
                                smsData = sms;
                                break;
                            }
                        }

                        if (selectedNodeName == "Node_event_SMS")
                            command.CommandText = String.Format("DELETE FROM GroupSMSStates WHERE recordID={0}", smsTextID);
                        else if (selectedNodeName == "Node_user_SMS")
                            command.CommandText = String.Format("DELETE FROM SimpleSMSStates WHERE recordID={0}", smsTextID);
                        else if (selectedNodeName == "Node_received_SMS")
                            command.CommandText = String.Format("DELETE FROM ReceivedSMSList WHERE ID={0}", smsTextID);
                    
                        // ExecuteNonQuery returns the number of affected rows, so a delete that
                        // matches nothing returns 0 and does not roll back. After a rollback here,
                        // failed stays false; the later Commit on the finished transaction throws,
                        // and the outer catch then sets failed.
                        if (command.ExecuteNonQuery() == -1)
                            transaction.Rollback();
                    }
                    catch (OleDbException o_e)
                    {
                        ErrorLog.Add(70, o_e);
                        transaction.Rollback();
                        failed = true;
                        break;
                    }
                    catch (Exception o_e)
                    {
                        Console.WriteLine(o_e.Message);
                        transaction.Rollback();
                        ErrorLog.Add(44, o_e.Message);
                        failed = true;
                        break;
                    }

                    //delete from send sms table
                    try
                    {
                        // For the received node no new statement is set, so the same
                        // ReceivedSMSList delete runs a second time and finds no further row.
                        if (selectedNodeName == "Node_event_SMS")
                            command.CommandText = String.Format("DELETE FROM GroupSMSList WHERE ID={0}", smsTextID);
                        else if (selectedNodeName == "Node_user_SMS")
                            command.CommandText = String.Format("DELETE FROM SimpleSMSList WHERE ID={0}", smsTextID);

                        if (command.ExecuteNonQuery() == -1)
                            transaction.Rollback();
                        // The entry leaves the array before the commit. If a later row fails,
                        // ReloadControl rebuilds the array anyway. When no entry matched, smsData
                        // is null and nothing is removed.
                        smsDataArray.Remove(smsData);
                    }
                    catch (OleDbException o_e)
                    {
                        ErrorLog.Add(71, o_e);
                        transaction.Rollback();
                        failed = true;
                        break;
                    }
                    catch (Exception o_e)
                    {
                        Console.WriteLine(o_e.Message);
                        transaction.Rollback();
                        ErrorLog.Add(45, o_e.Message);
                        failed = true;
                        break;
                    }
                }

                // Commits only when no row broke out of the loop with an error.
                if (!failed)
                    transaction.Commit();
            }
            catch (OleDbException o_e)
            {
                ErrorLog.Add(72, o_e);
                failed = true;
            }
            catch (Exception o_e)
            {
                ErrorLog.Add(47, o_e.Message);
                failed = true;
            }
            finally
            {
                // Runs on every path, so the connection is closed before ReloadControl opens it
                // again.
                oleDbConnection.Close();
            }

            if (failed)
            {
                ReloadControl();
                return;
            }

            try
            {
                // Rows are removed only after the loop. This keeps item.Index unchanged while the
                // loop uses it to find each row's SMSData. For example, with rows 0 to 4 and row 1
                // deleted, the remaining entries are renumbered 0 to 3, matching their new row
                // positions.
                foreach (ListViewItem item in deletedItems)
                    item.Remove();
                deletedItems.Clear(); 
                // The rows behind the deleted ones moved up, so their stored positions follow.
                foreach (SMSData sms in smsDataArray)
                    sms.ListItemIndex = smsDataArray.IndexOf(sms);
            }
            catch (Exception o_e)
            {
                ErrorLog.Add(46, o_e.Message);
            }
        }
    }
}
