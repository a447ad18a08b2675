namespace SMSClient
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode(resources.GetString("Node_event_SMS.Text"));
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode(resources.GetString("Node_user_SMS.Text"));
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode(resources.GetString("Node_received_SMS.Text"));
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode(resources.GetString("Node_recipients.Text"));
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode(resources.GetString("Node_database.Text"));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.listSMSControl1 = new SMSClient.ListSMSControl();
            this.listRecipients1 = new SMSClient.ListRecipients();
            this.smsServiceReport1 = new SMSClient.SMSServiceReport();
            this.logTextBox = new System.Windows.Forms.RichTextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.SplitterDistance = 180;
            // 
            // treeView1
            // 
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.HideSelection = false;
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "Node_event_SMS";
            treeNode2.Name = "Node_user_SMS";
            treeNode3.Name = "Node_received_SMS";
            treeNode4.Name = "Node_recipients";
            treeNode5.Name = "Node_database";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.listSMSControl1);
            this.splitContainer2.Panel1.Controls.Add(this.listRecipients1);
            this.splitContainer2.Panel1.Controls.Add(this.smsServiceReport1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.logTextBox);
            this.splitContainer2.SplitterDistance = 440;
            // 
            // listSMSControl1
            // 
            resources.ApplyResources(this.listSMSControl1, "listSMSControl1");
            this.listSMSControl1.Name = "listSMSControl1";
            // 
            // listRecipients1
            // 
            resources.ApplyResources(this.listRecipients1, "listRecipients1");
            this.listRecipients1.Name = "listRecipients1";
            // 
            // smsServiceReport1
            // 
            resources.ApplyResources(this.smsServiceReport1, "smsServiceReport1");
            this.smsServiceReport1.Name = "smsServiceReport1";
            // 
            // logTextBox
            // 
            resources.ApplyResources(this.logTextBox, "logTextBox");
            this.logTextBox.Name = "logTextBox";
            this.logTextBox.ReadOnly = true;
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private ListSMSControl listSMSControl1;
        private ListRecipients listRecipients1;
        private SMSServiceReport smsServiceReport1;
        private System.Windows.Forms.RichTextBox logTextBox;
    }
}
