/*
 * A user control that shows the configured database source path and lets the user open the
 * database settings or test the connection. The host sets the path text and the OleDbConnection
 * separately through write-only properties. The test first checks that the shown path exists as a
 * file, then validates the stored connection, which is not built from that path here. Both buttons
 * cast ParentForm to Form1, so they work only when the control sits on a Form1.
 */
using System;
using System.Drawing;
using System.Collections;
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
using System.IO;
using System.Reflection;
using SMSClient.Properties;

namespace SMSClient
{
   /// <summary>
   /// Summary description for SMSServiceReport.
   /// </summary>
   public class SMSServiceReport : System.Windows.Forms.UserControl
   {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label4;
      /// <summary>
      /// This box is display only: it is read-only, skipped by Tab, and filled through
      /// Database_DataSource, and its text is the path the test button checks.
      /// </summary>
      private System.Windows.Forms.TextBox dataSourceTextBox;
      private System.Windows.Forms.Button button1;
      private System.Windows.Forms.Button btnTestConnection;
      private Form1 mainFormCHD = null;

      private OleDbConnection oleDbConnection = new OleDbConnection();
      private Login loginCHD = new Login();
      #region AditionalMethods

      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(SMSServiceReport));
         this.label2 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.dataSourceTextBox = new System.Windows.Forms.TextBox();
         this.button1 = new System.Windows.Forms.Button();
         this.btnTestConnection = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.ForeColor = System.Drawing.Color.Navy;
         this.label2.Name = "label2";
         // 
         // label4
         // 
         resources.ApplyResources(this.label4, "label4");
         this.label4.Name = "label4";
         // 
         // dataSourceTextBox
         // 
         this.dataSourceTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
         this.dataSourceTextBox.Cursor = System.Windows.Forms.Cursors.No;
         resources.ApplyResources(this.dataSourceTextBox, "dataSourceTextBox");
         this.dataSourceTextBox.Name = "dataSourceTextBox";
         this.dataSourceTextBox.ReadOnly = true;
         this.dataSourceTextBox.TabStop = false;
         // 
         // button1
         // 
         resources.ApplyResources(this.button1, "button1");
         this.button1.Name = "button1";
         this.button1.UseVisualStyleBackColor = true;
         this.button1.Click += new System.EventHandler(this.button1_Click);
         // 
         // btnTestConnection
         // 
         resources.ApplyResources(this.btnTestConnection, "btnTestConnection");
         this.btnTestConnection.Name = "btnTestConnection";
         this.btnTestConnection.UseVisualStyleBackColor = true;
         this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
         // 
         // SMSServiceReport
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.btnTestConnection);
         this.Controls.Add(this.button1);
         this.Controls.Add(this.dataSourceTextBox);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.label2);
         this.Name = "SMSServiceReport";
         this.ResumeLayout(false);
         this.PerformLayout();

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
      /// Uses the same culture selection as the recipient list: the Language setting picks sk or en
      /// as the UI culture before resources are applied.
      /// </summary>
      public SMSServiceReport()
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
      #endregion

      public OleDbConnection DatabaseConnection
      {
         set
         {
            this.oleDbConnection = value;
         }
      }
      public string Database_DataSource
      {
         set
         {
            dataSourceTextBox.Text = value;
         }
      }
      public Form1 MainFormCHD
      {
         get
         {
            return mainFormCHD;
         }
         set
         {
            mainFormCHD = value;
         }
      }

      /// <summary>
      /// Opens the settings dialog on the hosting Form1, so the call fails if the control has no
      /// Form1 host.
      /// </summary>
      private void button1_Click(object sender, System.EventArgs e)
      {
         ((Form1)this.ParentForm).ShowDatabaseSettings();
      }

      /// <summary>
      /// Success and failure are both reported twice, in the parent form's log with a trailing
      /// newline and in a message box. A missing file skips validation and only shows a message
      /// box.
      /// </summary>
      private void btnTestConnection_Click(object sender, EventArgs e)
      {
         if (System.IO.File.Exists(this.dataSourceTextBox.Text))
         {
            if (ValidDatabase.Validate(this.oleDbConnection))
            {
                ((Form1)this.ParentForm).WriteNormalInfo(Resources.valid_database_yes + "\n");
               
                MessageBox.Show(Resources.valid_database_yes, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                ((Form1)this.ParentForm).WriteErrorInfo(Resources.valid_database_no + "\n");
               
                MessageBox.Show(Resources.valid_database_no, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
         }
         else
         {
            MessageBox.Show("File does not exist!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
         }

      }
   }
}
