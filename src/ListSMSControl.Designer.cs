namespace SMSClient
{
    partial class ListSMSControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListSMSControl));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.smsListView = new System.Windows.Forms.ListView();
            this.column_index = new System.Windows.Forms.ColumnHeader();
            this.column_name = new System.Windows.Forms.ColumnHeader();
            this.column_phone_number = new System.Windows.Forms.ColumnHeader();
            this.column_date = new System.Windows.Forms.ColumnHeader();
            this.column_result = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toPhoneNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateSMS = new System.Windows.Forms.TextBox();
            this.fromPhoneNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.smsTextView = new System.Windows.Forms.RichTextBox();
            this.smsListContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.smsListContextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.smsListView);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            // 
            // smsListView
            // 
            resources.ApplyResources(this.smsListView, "smsListView");
            this.smsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.column_index,
            this.column_name,
            this.column_phone_number,
            this.column_date,
            this.column_result});
            this.smsListView.ContextMenuStrip = this.smsListContextMenuStrip1;
            this.smsListView.FullRowSelect = true;
            this.smsListView.GridLines = true;
            this.smsListView.Name = "smsListView";
            this.smsListView.UseCompatibleStateImageBehavior = false;
            this.smsListView.View = System.Windows.Forms.View.Details;
            this.smsListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.smsListView_ItemSelectionChanged);
            // 
            // column_index
            // 
            resources.ApplyResources(this.column_index, "column_index");
            // 
            // column_name
            // 
            resources.ApplyResources(this.column_name, "column_name");
            // 
            // column_phone_number
            // 
            resources.ApplyResources(this.column_phone_number, "column_phone_number");
            // 
            // column_date
            // 
            resources.ApplyResources(this.column_date, "column_date");
            // 
            // column_result
            // 
            resources.ApplyResources(this.column_result, "column_result");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.smsTextView, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.toPhoneNumber);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dateSMS);
            this.panel1.Controls.Add(this.fromPhoneNumber);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Name = "panel1";
            // 
            // toPhoneNumber
            // 
            resources.ApplyResources(this.toPhoneNumber, "toPhoneNumber");
            this.toPhoneNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toPhoneNumber.Name = "toPhoneNumber";
            this.toPhoneNumber.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // dateSMS
            // 
            resources.ApplyResources(this.dateSMS, "dateSMS");
            this.dateSMS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dateSMS.Name = "dateSMS";
            this.dateSMS.ReadOnly = true;
            // 
            // fromPhoneNumber
            // 
            resources.ApplyResources(this.fromPhoneNumber, "fromPhoneNumber");
            this.fromPhoneNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fromPhoneNumber.Name = "fromPhoneNumber";
            this.fromPhoneNumber.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // smsTextView
            // 
            resources.ApplyResources(this.smsTextView, "smsTextView");
            this.smsTextView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.smsTextView.Name = "smsTextView";
            // 
            // smsListContextMenuStrip1
            // 
            resources.ApplyResources(this.smsListContextMenuStrip1, "smsListContextMenuStrip1");
            this.smsListContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.smsListContextMenuStrip1.Name = "smsListContextMenuStrip1";
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click_1);
            // 
            // ListSMSControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ListSMSControl";
            this.Load += new System.EventHandler(this.ListSMSControl_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.smsListContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip smsListContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ListView smsListView;
        private System.Windows.Forms.ColumnHeader column_index;
        private System.Windows.Forms.ColumnHeader column_name;
        private System.Windows.Forms.ColumnHeader column_phone_number;
        private System.Windows.Forms.ColumnHeader column_date;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox toPhoneNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox dateSMS;
        private System.Windows.Forms.TextBox fromPhoneNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox smsTextView;
        private System.Windows.Forms.ColumnHeader column_result;



    }
}
