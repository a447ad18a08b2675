/*
 * A user control that lists recipients in a five-column details view and reports the phone number
 * of the row the user picks. The host passes in the recipient list, the relation list and a group
 * index through write-only properties, then calls ReloadAllData to rebuild the rows. With a group
 * index of zero or more, only recipients linked to that group through the relations are shown;
 * with -1, every recipient is shown. Selecting a row copies its phone column into
 * SelectedPhoneNumber.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Timers;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Configuration;
using System.Drawing.Design;
using System.Reflection;
using System.Collections;
using SMSClient.Properties;




namespace SMSClient
{
   #region ListRecipients

   /// <summary>
   /// Summary description for ListRecipients.
   /// </summary>
   public class ListRecipients : System.Windows.Forms.UserControl
   {
      System.ComponentModel.IContainer components;

      private System.Windows.Forms.ListView listView1;
      private System.Windows.Forms.ColumnHeader columnID;
      private System.Windows.Forms.ColumnHeader columnName;
      private System.Windows.Forms.ColumnHeader columnSurname;
      private System.Windows.Forms.ColumnHeader columnPhone;
      private System.Windows.Forms.ColumnHeader columnDesription;

      protected string selectedNodeName = null;
      /// <summary>
      /// Holds the phone number of the last selected row; it is not reset when the selection is
      /// cleared or the list is reloaded.
      /// </summary>
      private string selectedPhoneNumber = null;
      private ArrayList recipientsArray = new ArrayList();
      private ArrayList relationsArray = new ArrayList();
      /// <summary>
      /// A value of -1 means no group filter; any value above -1 is compared with
      /// EventUsers.EventID in fillRecipientsListView.
      /// </summary>
      private int selectedGroupIndex = -1;
      #region AditionalMethods

      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(ListRecipients));
         this.listView1 = new System.Windows.Forms.ListView();
         this.columnID = new System.Windows.Forms.ColumnHeader();
         this.columnName = new System.Windows.Forms.ColumnHeader();
         this.columnSurname = new System.Windows.Forms.ColumnHeader();
         this.columnPhone = new System.Windows.Forms.ColumnHeader();
         this.columnDesription = new System.Windows.Forms.ColumnHeader();
         this.SuspendLayout();
         // 
         // listView1
         // 
         this.listView1.AccessibleDescription = null;
         this.listView1.AccessibleName = null;
         resources.ApplyResources(this.listView1, "listView1");
         this.listView1.BackgroundImage = null;
         this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnID,
            this.columnName,
            this.columnSurname,
            this.columnPhone,
            this.columnDesription});
         this.listView1.FullRowSelect = true;
         this.listView1.GridLines = true;
         this.listView1.MultiSelect = false;
         this.listView1.Name = "listView1";
         this.listView1.UseCompatibleStateImageBehavior = false;
         this.listView1.View = System.Windows.Forms.View.Details;
         this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
         // 
         // columnID
         // 
         resources.ApplyResources(this.columnID, "columnID");
         // 
         // columnName
         // 
         resources.ApplyResources(this.columnName, "columnName");
         // 
         // columnSurname
         // 
         resources.ApplyResources(this.columnSurname, "columnSurname");
         // 
         // columnPhone
         // 
         resources.ApplyResources(this.columnPhone, "columnPhone");
         // 
         // columnDesription
         // 
         resources.ApplyResources(this.columnDesription, "columnDesription");
         // 
         // ListRecipients
         // 
         this.AccessibleDescription = null;
         this.AccessibleName = null;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackgroundImage = null;
         this.Controls.Add(this.listView1);
         this.Font = null;
         this.Name = "ListRecipients";
         this.ResumeLayout(false);

      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The UI culture is set from the Language app setting before InitializeComponent so that
      /// ApplyResources loads the matching localized texts, and it applies to the whole current
      /// thread. Only "Slovak" and "English" are recognized; any other value, or no setting, leaves
      /// the culture unchanged.
      /// </summary>
      public ListRecipients()
      {
         System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(System.Reflection.Assembly.GetExecutingAssembly().Location);

         if (config.AppSettings.Settings["Language"] != null)
         {
            System.Collections.Hashtable cultures = new System.Collections.Hashtable();

            cultures.Add("Slovak", new System.Globalization.CultureInfo("sk"));
            cultures.Add("English", new System.Globalization.CultureInfo("en"));
            string language = config.AppSettings.Settings["Language"].Value;
            if (cultures.ContainsKey(language))
               Thread.CurrentThread.CurrentUICulture = (System.Globalization.CultureInfo)cultures[language];
         }
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
      }


      
      public string SelectedNodeName
      {
         set
         {
            this.selectedNodeName = value;
         }
      }
      public int SelectedGroupIndex
      {
         set
         {
            selectedGroupIndex = value;
         }
      }
      public string SelectedPhoneNumber
      {
         get
         {
            return this.selectedPhoneNumber;
         }

      }
      public ArrayList RecipientsArray
      {
         set
         {
            this.recipientsArray = value;
         }
      }
      public ArrayList RelationsArray
      {
         set
         {
            this.relationsArray = value;
         }
      }
      /// <summary>
      /// Clear first, since fillRecipientsListView only appends. The setters don't refresh the list,
      /// so call this after changing the arrays or the group index.
      /// </summary>
      public void ReloadAllData()
      {
         listView1.Items.Clear();
         fillRecipientsListView();
      }
      protected void fillRecipientsListView()
      {
         try
         {
             int idRecipient=-1;
                        
            // Each relation whose EventID equals the group index appends the recipients whose ID
            // equals its UserID, so rows follow the relation order and a recipient linked twice
            // appears twice. A UserID of -1 or lower matches every recipient. Example: with group
            // 2 and relations (2,5) and (3,7), only recipient 5 is shown.
            if (selectedGroupIndex > -1)
            {
               foreach (EventUsers relationData in this.relationsArray)
               {
                  if(relationData.EventID == selectedGroupIndex)
                  {
                     idRecipient = relationData.UserID;
                     foreach (RecipientData recipientData in this.recipientsArray)
                     {
                        if((idRecipient <= -1) || (recipientData.ID == idRecipient))
                        {
                            AddRecipientToListView(recipientData);
                        }
                     }
                  }
               }
            }
            else
            {
               foreach (RecipientData recipientData in this.recipientsArray)
               {
                  AddRecipientToListView(recipientData);
               }

            }
         }
         catch (Exception e)
         {
            // An element of the wrong type in either array fails its cast and ends up here, and
            // any rows added before the failure stay in the list.
            ErrorLog.Add(9, e.Message);
         }
      }
      private void AddRecipientToListView(RecipientData data)
      {
         ListViewItem listItem = new ListViewItem();
         listItem.Text = data.ID.ToString();
         listItem.SubItems.Add(data.Name);
         listItem.SubItems.Add(data.Surname);
         listItem.SubItems.Add(data.PhoneNumber);
         listItem.SubItems.Add(data.Description);
         listView1.Items.Add(listItem);
      }


      #endregion

      private void listView1_SelectedIndexChanged(object sender, EventArgs e)
      {
         if ((listView1.Items.Count > 0) && (listView1.SelectedItems.Count > 0))
         {
            ListViewItem itemSelected = listView1.SelectedItems[0];
            // Index 3 is the phone column because the item Text holds the ID, followed by the
            // name, surname, phone and description subitems in the order AddRecipientToListView
            // adds them.
            this.selectedPhoneNumber = itemSelected.SubItems[3].Text;
         }
      }
   }
   #endregion

}
