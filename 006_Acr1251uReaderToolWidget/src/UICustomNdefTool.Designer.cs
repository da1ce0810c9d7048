namespace Acr1251uReaderToolWidget
{
    partial class UICustomNdefTool
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label LabelNdefToolHeader;
        private System.Windows.Forms.ToolTip ToolTipInfo;

        private bool mouseLeftClick = false;

        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.StatusStrip StatusStripNdefTool;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatus;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexNdefMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.ToolStrip ToolStripNdefMessage;
        private System.Windows.Forms.ToolStripButton ToolStripButtonClear;
        private System.Windows.Forms.ToolStripButton ToolStripButtonSend;
        private System.Windows.Forms.ToolStripButton ToolStripButtonReceive;
        private System.Windows.Forms.ToolStripButton ToolStripButtonStop;
        private System.Windows.Forms.Label LabelNdefMessage;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexReceivedMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox LabelDecodedMessage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel PanelData;
        private System.Windows.Forms.Panel PanelDataFormat;
        private System.Windows.Forms.Panel PanelText;
        private System.Windows.Forms.LinkLabel LinkLabelEncodeText;
        private System.Windows.Forms.Label LabelTextMessage;
        private System.Windows.Forms.TextBox TextBoxTextMessage;
        private System.Windows.Forms.Panel PanelUrl;
        private System.Windows.Forms.Label LabelUrlRecordUri;
        private System.Windows.Forms.Label LabelUrlRecordUriPrefix;
        private System.Windows.Forms.LinkLabel LinkLabelEncodeUrlRecord;
        private System.Windows.Forms.ComboBox ComboBoxUrlRecordUriPrefix;
        private System.Windows.Forms.TextBox TextBoxUrlRecordUri;
        private System.Windows.Forms.Panel PanelSmartPoster;
        private System.Windows.Forms.LinkLabel LinkLabelEncodeSmartPoster;
        private System.Windows.Forms.Label LabelSmartPosterTitle;
        private System.Windows.Forms.TextBox TextBoxSmartPosterUri;
        private System.Windows.Forms.Label LabelSmartPosterUri;
        private System.Windows.Forms.TextBox TextBoxSmartPosterTitle;
        private System.Windows.Forms.Label LabelSmartPosterAction;
        private System.Windows.Forms.ComboBox ComboBoxSmartPosterAction;
        private System.Windows.Forms.ComboBox ComboBoxSmartPosterUriPrefix;
        private System.Windows.Forms.Panel PanelVCard;
        private System.Windows.Forms.TextBox TextBoxVCardSurname;
        private System.Windows.Forms.LinkLabel LinkLabelEncodeVCard;
        private System.Windows.Forms.Label LabelVCardGivenName;
        private System.Windows.Forms.Label LabelVCardSUrname;
        private System.Windows.Forms.TextBox TextBoxVCardGivenName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton RadioButtonSmartPoster;
        private System.Windows.Forms.RadioButton RadioButtonVCard;
        private System.Windows.Forms.RadioButton RadioButtonUrl;
        private System.Windows.Forms.RadioButton RadioButtonText;
        private System.Windows.Forms.Label label2;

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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.PanelData = new System.Windows.Forms.Panel();
            this.PanelDataFormat = new System.Windows.Forms.Panel();
            this.PanelText = new System.Windows.Forms.Panel();
            this.LinkLabelEncodeText = new System.Windows.Forms.LinkLabel();
            this.LabelTextMessage = new System.Windows.Forms.Label();
            this.TextBoxTextMessage = new System.Windows.Forms.TextBox();
            this.PanelUrl = new System.Windows.Forms.Panel();
            this.LabelUrlRecordUri = new System.Windows.Forms.Label();
            this.LabelUrlRecordUriPrefix = new System.Windows.Forms.Label();
            this.LinkLabelEncodeUrlRecord = new System.Windows.Forms.LinkLabel();
            this.ComboBoxUrlRecordUriPrefix = new System.Windows.Forms.ComboBox();
            this.TextBoxUrlRecordUri = new System.Windows.Forms.TextBox();
            this.PanelSmartPoster = new System.Windows.Forms.Panel();
            this.LinkLabelEncodeSmartPoster = new System.Windows.Forms.LinkLabel();
            this.LabelSmartPosterTitle = new System.Windows.Forms.Label();
            this.TextBoxSmartPosterUri = new System.Windows.Forms.TextBox();
            this.LabelSmartPosterUri = new System.Windows.Forms.Label();
            this.TextBoxSmartPosterTitle = new System.Windows.Forms.TextBox();
            this.LabelSmartPosterAction = new System.Windows.Forms.Label();
            this.ComboBoxSmartPosterAction = new System.Windows.Forms.ComboBox();
            this.ComboBoxSmartPosterUriPrefix = new System.Windows.Forms.ComboBox();
            this.PanelVCard = new System.Windows.Forms.Panel();
            this.TextBoxVCardSurname = new System.Windows.Forms.TextBox();
            this.LinkLabelEncodeVCard = new System.Windows.Forms.LinkLabel();
            this.LabelVCardGivenName = new System.Windows.Forms.Label();
            this.LabelVCardSUrname = new System.Windows.Forms.Label();
            this.TextBoxVCardGivenName = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.RadioButtonSmartPoster = new System.Windows.Forms.RadioButton();
            this.RadioButtonVCard = new System.Windows.Forms.RadioButton();
            this.RadioButtonUrl = new System.Windows.Forms.RadioButton();
            this.RadioButtonText = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.DataGridViewHexNdefMessage = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolStripNdefMessage = new System.Windows.Forms.ToolStrip();
            this.ToolStripButtonClear = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonSend = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonReceive = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonStop = new System.Windows.Forms.ToolStripButton();
            this.LabelNdefMessage = new System.Windows.Forms.Label();
            this.LabelNdefToolHeader = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.DataGridViewHexReceivedMessage = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.LabelDecodedMessage = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.StatusStripNdefTool = new System.Windows.Forms.StatusStrip();
            this.ToolStripStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolTipInfo = new System.Windows.Forms.ToolTip(this.components);

            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.PanelData.SuspendLayout();
            this.PanelDataFormat.SuspendLayout();
            this.PanelText.SuspendLayout();
            this.PanelUrl.SuspendLayout();
            this.PanelSmartPoster.SuspendLayout();
            this.PanelVCard.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexNdefMessage)).BeginInit();
            this.ToolStripNdefMessage.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexReceivedMessage)).BeginInit();
            this.StatusStripNdefTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer1.Panel1.Controls.Add(this.LabelNdefToolHeader);
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.StatusStripNdefTool);
            this.splitContainer1.Size = new System.Drawing.Size(800, 600);
            this.splitContainer1.SplitterDistance = 222;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Location = new System.Drawing.Point(0, 17);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.AutoScroll = true;
            this.splitContainer3.Panel1.Controls.Add(this.PanelData);
            this.splitContainer3.Panel1.Controls.Add(this.label2);
            this.splitContainer3.Panel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.AutoScroll = true;
            this.splitContainer3.Panel2.Controls.Add(this.DataGridViewHexNdefMessage);
            this.splitContainer3.Panel2.Controls.Add(this.ToolStripNdefMessage);
            this.splitContainer3.Panel2.Controls.Add(this.LabelNdefMessage);
            this.splitContainer3.Panel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.splitContainer3.Size = new System.Drawing.Size(800, 205);
            this.splitContainer3.SplitterDistance = 390;
            this.splitContainer3.TabIndex = 9;
            // 
            // PanelData
            // 
            this.PanelData.AutoScroll = true;
            this.PanelData.AutoScrollMinSize = new System.Drawing.Size(320, 180);
            this.PanelData.AutoSize = true;
            this.PanelData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            
            this.PanelData.Controls.Add(this.PanelDataFormat);
            this.PanelData.Controls.Add(this.panel2);
            this.PanelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelData.Location = new System.Drawing.Point(0, 20);
            this.PanelData.Name = "PanelData";
            this.PanelData.Size = new System.Drawing.Size(390, 185);
            this.PanelData.TabIndex = 0;
            // 
            // PanelDataFormat
            // 
            this.PanelDataFormat.Controls.Add(this.PanelText);
            this.PanelDataFormat.Controls.Add(this.PanelUrl);
            this.PanelDataFormat.Controls.Add(this.PanelSmartPoster);
            this.PanelDataFormat.Controls.Add(this.PanelVCard);
            this.PanelDataFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelDataFormat.Location = new System.Drawing.Point(0, 37);
            this.PanelDataFormat.Name = "PanelDataFormat";
            this.PanelDataFormat.Padding = new System.Windows.Forms.Padding(3);
            this.PanelDataFormat.Size = new System.Drawing.Size(388, 146);
            this.PanelDataFormat.TabIndex = 13;
            // 
            // PanelText
            // 
            this.PanelText.Controls.Add(this.LinkLabelEncodeText);
            this.PanelText.Controls.Add(this.LabelTextMessage);
            this.PanelText.Controls.Add(this.TextBoxTextMessage);
            this.PanelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelText.Location = new System.Drawing.Point(3, 3);
            this.PanelText.Name = "PanelText";
            this.PanelText.Size = new System.Drawing.Size(382, 140);
            this.PanelText.TabIndex = 9;
            // 
            // LinkLabelEncodeText
            // 
            this.LinkLabelEncodeText.AutoSize = true;
            this.LinkLabelEncodeText.LinkColor = System.Drawing.Color.Black;
            this.LinkLabelEncodeText.Location = new System.Drawing.Point(76, 87);
            this.LinkLabelEncodeText.Name = "LinkLabelEncodeText";
            this.LinkLabelEncodeText.Size = new System.Drawing.Size(67, 13);
            this.LinkLabelEncodeText.TabIndex = 10;
            this.LinkLabelEncodeText.TabStop = true;
            this.LinkLabelEncodeText.Text = "Encode Text";
            this.LinkLabelEncodeText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelEncodeText_LinkClicked);
            // 
            // LabelTextMessage
            // 
            this.LabelTextMessage.AutoSize = true;
            this.LabelTextMessage.Location = new System.Drawing.Point(7, 11);
            this.LabelTextMessage.Name = "LabelTextMessage";
            this.LabelTextMessage.Size = new System.Drawing.Size(49, 13);
            this.LabelTextMessage.TabIndex = 4;
            this.LabelTextMessage.Text = "Message";
            // 
            // TextBoxTextMessage
            // 
            this.TextBoxTextMessage.Location = new System.Drawing.Point(79, 8);
            this.TextBoxTextMessage.MaxLength = 200;
            this.TextBoxTextMessage.Multiline = true;
            this.TextBoxTextMessage.Name = "TextBoxTextMessage";
            this.TextBoxTextMessage.Size = new System.Drawing.Size(227, 74);
            this.TextBoxTextMessage.TabIndex = 5;
            this.TextBoxTextMessage.Text = "Northwind Devices Inc.";
            // 
            // PanelUrl
            // 
            this.PanelUrl.Controls.Add(this.LabelUrlRecordUri);
            this.PanelUrl.Controls.Add(this.LabelUrlRecordUriPrefix);
            this.PanelUrl.Controls.Add(this.LinkLabelEncodeUrlRecord);
            this.PanelUrl.Controls.Add(this.ComboBoxUrlRecordUriPrefix);
            this.PanelUrl.Controls.Add(this.TextBoxUrlRecordUri);
            this.PanelUrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelUrl.Location = new System.Drawing.Point(3, 3);
            this.PanelUrl.Name = "PanelUrl";
            this.PanelUrl.Size = new System.Drawing.Size(382, 140);
            this.PanelUrl.TabIndex = 8;
            // 
            // LabelUrlRecordUri
            // 
            this.LabelUrlRecordUri.AutoSize = true;
            this.LabelUrlRecordUri.Location = new System.Drawing.Point(7, 38);
            this.LabelUrlRecordUri.Name = "LabelUrlRecordUri";
            this.LabelUrlRecordUri.Size = new System.Drawing.Size(25, 13);
            this.LabelUrlRecordUri.TabIndex = 10;
            this.LabelUrlRecordUri.Text = "URI";
            // 
            // LabelUrlRecordUriPrefix
            // 
            this.LabelUrlRecordUriPrefix.AutoSize = true;
            this.LabelUrlRecordUriPrefix.Location = new System.Drawing.Point(7, 11);
            this.LabelUrlRecordUriPrefix.Name = "LabelUrlRecordUriPrefix";
            this.LabelUrlRecordUriPrefix.Size = new System.Drawing.Size(56, 13);
            this.LabelUrlRecordUriPrefix.TabIndex = 3;
            this.LabelUrlRecordUriPrefix.Text = "URI Prefix";
            // 
            // LinkLabelEncodeUrlRecord
            // 
            this.LinkLabelEncodeUrlRecord.AutoSize = true;
            this.LinkLabelEncodeUrlRecord.LinkColor = System.Drawing.Color.Black;
            this.LinkLabelEncodeUrlRecord.Location = new System.Drawing.Point(76, 64);
            this.LinkLabelEncodeUrlRecord.Name = "LinkLabelEncodeUrlRecord";
            this.LinkLabelEncodeUrlRecord.Size = new System.Drawing.Size(101, 13);
            this.LinkLabelEncodeUrlRecord.TabIndex = 9;
            this.LinkLabelEncodeUrlRecord.TabStop = true;
            this.LinkLabelEncodeUrlRecord.Text = "Encode URL Record";
            this.LinkLabelEncodeUrlRecord.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelEncodeUrlRecord_LinkClicked);
            // 
            // ComboBoxUrlRecordUriPrefix
            // 
            this.ComboBoxUrlRecordUriPrefix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxUrlRecordUriPrefix.FormattingEnabled = true;
            this.ComboBoxUrlRecordUriPrefix.Items.AddRange(new object[] {
            "None",
            "http://www.",
            "https://www.",
            "http://",
            "https://",
            "tel:",
            "mailto:"});
            this.ComboBoxUrlRecordUriPrefix.Location = new System.Drawing.Point(79, 8);
            this.ComboBoxUrlRecordUriPrefix.Name = "ComboBoxUrlRecordUriPrefix";
            this.ComboBoxUrlRecordUriPrefix.Size = new System.Drawing.Size(98, 21);
            this.ComboBoxUrlRecordUriPrefix.TabIndex = 7;
            // 
            // TextBoxUrlRecordUri
            // 
            this.TextBoxUrlRecordUri.Location = new System.Drawing.Point(79, 35);
            this.TextBoxUrlRecordUri.MaxLength = 200;
            this.TextBoxUrlRecordUri.Name = "TextBoxUrlRecordUri";
            this.TextBoxUrlRecordUri.Size = new System.Drawing.Size(227, 21);
            this.TextBoxUrlRecordUri.TabIndex = 8;
            this.TextBoxUrlRecordUri.Text = "www.northwind.example";
            // 
            // PanelSmartPoster
            // 
            this.PanelSmartPoster.Controls.Add(this.LinkLabelEncodeSmartPoster);
            this.PanelSmartPoster.Controls.Add(this.LabelSmartPosterTitle);
            this.PanelSmartPoster.Controls.Add(this.TextBoxSmartPosterUri);
            this.PanelSmartPoster.Controls.Add(this.LabelSmartPosterUri);
            this.PanelSmartPoster.Controls.Add(this.TextBoxSmartPosterTitle);
            this.PanelSmartPoster.Controls.Add(this.LabelSmartPosterAction);
            this.PanelSmartPoster.Controls.Add(this.ComboBoxSmartPosterAction);
            this.PanelSmartPoster.Controls.Add(this.ComboBoxSmartPosterUriPrefix);
            this.PanelSmartPoster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelSmartPoster.Location = new System.Drawing.Point(3, 3);
            this.PanelSmartPoster.Name = "PanelSmartPoster";
            this.PanelSmartPoster.Size = new System.Drawing.Size(382, 140);
            this.PanelSmartPoster.TabIndex = 0;
            // 
            // LinkLabelEncodeSmartPoster
            // 
            this.LinkLabelEncodeSmartPoster.AutoSize = true;
            this.LinkLabelEncodeSmartPoster.LinkColor = System.Drawing.Color.Black;
            this.LinkLabelEncodeSmartPoster.Location = new System.Drawing.Point(76, 87);
            this.LinkLabelEncodeSmartPoster.Name = "LinkLabelEncodeSmartPoster";
            this.LinkLabelEncodeSmartPoster.Size = new System.Drawing.Size(107, 13);
            this.LinkLabelEncodeSmartPoster.TabIndex = 7;
            this.LinkLabelEncodeSmartPoster.TabStop = true;
            this.LinkLabelEncodeSmartPoster.Text = "Encode Smart Poster";
            this.LinkLabelEncodeSmartPoster.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelEncodeSmartPoster_LinkClicked);
            // 
            // LabelSmartPosterTitle
            // 
            this.LabelSmartPosterTitle.AutoSize = true;
            this.LabelSmartPosterTitle.Location = new System.Drawing.Point(7, 13);
            this.LabelSmartPosterTitle.Name = "LabelSmartPosterTitle";
            this.LabelSmartPosterTitle.Size = new System.Drawing.Size(27, 13);
            this.LabelSmartPosterTitle.TabIndex = 0;
            this.LabelSmartPosterTitle.Text = "Title";
            // 
            // TextBoxSmartPosterUri
            // 
            this.TextBoxSmartPosterUri.Location = new System.Drawing.Point(175, 35);
            this.TextBoxSmartPosterUri.MaxLength = 145;
            this.TextBoxSmartPosterUri.Name = "TextBoxSmartPosterUri";
            this.TextBoxSmartPosterUri.Size = new System.Drawing.Size(131, 21);
            this.TextBoxSmartPosterUri.TabIndex = 6;
            this.TextBoxSmartPosterUri.Text = "www.northwind.example";
            // 
            // LabelSmartPosterUri
            // 
            this.LabelSmartPosterUri.AutoSize = true;
            this.LabelSmartPosterUri.Location = new System.Drawing.Point(7, 40);
            this.LabelSmartPosterUri.Name = "LabelSmartPosterUri";
            this.LabelSmartPosterUri.Size = new System.Drawing.Size(25, 13);
            this.LabelSmartPosterUri.TabIndex = 1;
            this.LabelSmartPosterUri.Text = "URI";
            // 
            // TextBoxSmartPosterTitle
            // 
            this.TextBoxSmartPosterTitle.Location = new System.Drawing.Point(79, 10);
            this.TextBoxSmartPosterTitle.MaxLength = 50;
            this.TextBoxSmartPosterTitle.Name = "TextBoxSmartPosterTitle";
            this.TextBoxSmartPosterTitle.Size = new System.Drawing.Size(227, 21);
            this.TextBoxSmartPosterTitle.TabIndex = 5;
            this.TextBoxSmartPosterTitle.Text = "Northwind Devices Inc.";
            // 
            // LabelSmartPosterAction
            // 
            this.LabelSmartPosterAction.AutoSize = true;
            this.LabelSmartPosterAction.Location = new System.Drawing.Point(7, 67);
            this.LabelSmartPosterAction.Name = "LabelSmartPosterAction";
            this.LabelSmartPosterAction.Size = new System.Drawing.Size(37, 13);
            this.LabelSmartPosterAction.TabIndex = 2;
            this.LabelSmartPosterAction.Text = "Action";
            // 
            // ComboBoxSmartPosterAction
            // 
            this.ComboBoxSmartPosterAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxSmartPosterAction.FormattingEnabled = true;
            this.ComboBoxSmartPosterAction.Items.AddRange(new object[] {
            "No Action",
            "Do the Action",
            "Save for Later",
            "Open for Editing"});
            this.ComboBoxSmartPosterAction.Location = new System.Drawing.Point(79, 62);
            this.ComboBoxSmartPosterAction.Name = "ComboBoxSmartPosterAction";
            this.ComboBoxSmartPosterAction.Size = new System.Drawing.Size(116, 21);
            this.ComboBoxSmartPosterAction.TabIndex = 4;
            // 
            // ComboBoxSmartPosterUriPrefix
            // 
            this.ComboBoxSmartPosterUriPrefix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxSmartPosterUriPrefix.FormattingEnabled = true;
            this.ComboBoxSmartPosterUriPrefix.Items.AddRange(new object[] {
            "None",
            "http://www.",
            "https://www.",
            "http://",
            "https://",
            "tel:",
            "mailto:"});
            this.ComboBoxSmartPosterUriPrefix.Location = new System.Drawing.Point(79, 35);
            this.ComboBoxSmartPosterUriPrefix.Name = "ComboBoxSmartPosterUriPrefix";
            this.ComboBoxSmartPosterUriPrefix.Size = new System.Drawing.Size(90, 21);
            this.ComboBoxSmartPosterUriPrefix.TabIndex = 3;
            // 
            // PanelVCard
            // 
            this.PanelVCard.Controls.Add(this.TextBoxVCardSurname);
            this.PanelVCard.Controls.Add(this.LinkLabelEncodeVCard);
            this.PanelVCard.Controls.Add(this.LabelVCardGivenName);
            this.PanelVCard.Controls.Add(this.LabelVCardSUrname);
            this.PanelVCard.Controls.Add(this.TextBoxVCardGivenName);
            this.PanelVCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelVCard.Location = new System.Drawing.Point(3, 3);
            this.PanelVCard.Name = "PanelVCard";
            this.PanelVCard.Size = new System.Drawing.Size(382, 140);
            this.PanelVCard.TabIndex = 10;
            // 
            // TextBoxVCardSurname
            // 
            this.TextBoxVCardSurname.Location = new System.Drawing.Point(79, 35);
            this.TextBoxVCardSurname.MaxLength = 32;
            this.TextBoxVCardSurname.Name = "TextBoxVCardSurname";
            this.TextBoxVCardSurname.Size = new System.Drawing.Size(227, 21);
            this.TextBoxVCardSurname.TabIndex = 10;
            // 
            // LinkLabelEncodeVCard
            // 
            this.LinkLabelEncodeVCard.AutoSize = true;
            this.LinkLabelEncodeVCard.LinkColor = System.Drawing.Color.Black;
            this.LinkLabelEncodeVCard.Location = new System.Drawing.Point(76, 64);
            this.LinkLabelEncodeVCard.Name = "LinkLabelEncodeVCard";
            this.LinkLabelEncodeVCard.Size = new System.Drawing.Size(74, 13);
            this.LinkLabelEncodeVCard.TabIndex = 11;
            this.LinkLabelEncodeVCard.TabStop = true;
            this.LinkLabelEncodeVCard.Text = "Encode vCard";
            this.LinkLabelEncodeVCard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelEncodeVCard_LinkClicked);
            // 
            // LabelVCardGivenName
            // 
            this.LabelVCardGivenName.AutoSize = true;
            this.LabelVCardGivenName.Location = new System.Drawing.Point(7, 11);
            this.LabelVCardGivenName.Name = "LabelVCardGivenName";
            this.LabelVCardGivenName.Size = new System.Drawing.Size(64, 13);
            this.LabelVCardGivenName.TabIndex = 5;
            this.LabelVCardGivenName.Text = "Given Name";
            // 
            // LabelVCardSUrname
            // 
            this.LabelVCardSUrname.AutoSize = true;
            this.LabelVCardSUrname.Location = new System.Drawing.Point(7, 38);
            this.LabelVCardSUrname.Name = "LabelVCardSUrname";
            this.LabelVCardSUrname.Size = new System.Drawing.Size(49, 13);
            this.LabelVCardSUrname.TabIndex = 7;
            this.LabelVCardSUrname.Text = "Surname";
            // 
            // TextBoxVCardGivenName
            // 
            this.TextBoxVCardGivenName.Location = new System.Drawing.Point(79, 8);
            this.TextBoxVCardGivenName.MaxLength = 32;
            this.TextBoxVCardGivenName.Name = "TextBoxVCardGivenName";
            this.TextBoxVCardGivenName.Size = new System.Drawing.Size(227, 21);
            this.TextBoxVCardGivenName.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.RadioButtonSmartPoster);
            this.panel2.Controls.Add(this.RadioButtonVCard);
            this.panel2.Controls.Add(this.RadioButtonUrl);
            this.panel2.Controls.Add(this.RadioButtonText);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(388, 37);
            this.panel2.TabIndex = 15;
            // 
            // RadioButtonSmartPoster
            // 
            this.RadioButtonSmartPoster.AutoSize = true;
            this.RadioButtonSmartPoster.Location = new System.Drawing.Point(222, 8);
            this.RadioButtonSmartPoster.Name = "RadioButtonSmartPoster";
            this.RadioButtonSmartPoster.Size = new System.Drawing.Size(87, 17);
            this.RadioButtonSmartPoster.TabIndex = 7;
            this.RadioButtonSmartPoster.TabStop = true;
            this.RadioButtonSmartPoster.Text = "Smart Poster";
            this.RadioButtonSmartPoster.UseVisualStyleBackColor = true;
            this.RadioButtonSmartPoster.CheckedChanged += new System.EventHandler(this.RadioButtonSmartPoster_CheckedChanged);
            // 
            // RadioButtonVCard
            // 
            this.RadioButtonVCard.AutoSize = true;
            this.RadioButtonVCard.Location = new System.Drawing.Point(144, 8);
            this.RadioButtonVCard.Name = "RadioButtonVCard";
            this.RadioButtonVCard.Size = new System.Drawing.Size(54, 17);
            this.RadioButtonVCard.TabIndex = 6;
            this.RadioButtonVCard.TabStop = true;
            this.RadioButtonVCard.Text = "vCard";
            this.RadioButtonVCard.UseVisualStyleBackColor = true;
            this.RadioButtonVCard.CheckedChanged += new System.EventHandler(this.RadioButtonVCard_CheckedChanged);
            // 
            // RadioButtonUrl
            // 
            this.RadioButtonUrl.AutoSize = true;
            this.RadioButtonUrl.Location = new System.Drawing.Point(82, 8);
            this.RadioButtonUrl.Name = "RadioButtonUrl";
            this.RadioButtonUrl.Size = new System.Drawing.Size(44, 17);
            this.RadioButtonUrl.TabIndex = 5;
            this.RadioButtonUrl.TabStop = true;
            this.RadioButtonUrl.Text = "URL";
            this.RadioButtonUrl.UseVisualStyleBackColor = true;
            this.RadioButtonUrl.CheckedChanged += new System.EventHandler(this.RadioButtonUrl_CheckedChanged);
            // 
            // RadioButtonText
            // 
            this.RadioButtonText.AutoSize = true;
            this.RadioButtonText.Checked = true;
            this.RadioButtonText.Location = new System.Drawing.Point(13, 8);
            this.RadioButtonText.Name = "RadioButtonText";
            this.RadioButtonText.Size = new System.Drawing.Size(47, 17);
            this.RadioButtonText.TabIndex = 4;
            this.RadioButtonText.TabStop = true;
            this.RadioButtonText.Text = "Text";
            this.RadioButtonText.UseVisualStyleBackColor = true;
            this.RadioButtonText.CheckedChanged += new System.EventHandler(this.RadioButtonText_CheckedChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Firebrick;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(390, 17);
            this.label2.TabIndex = 15;
            this.label2.Text = "Data Format";
            // 
            // DataGridViewHexNdefMessage
            // 
            this.DataGridViewHexNdefMessage.AllowUserToAddRows = false;
            this.DataGridViewHexNdefMessage.AllowUserToDeleteRows = false;
            this.DataGridViewHexNdefMessage.AllowUserToResizeColumns = false;
            this.DataGridViewHexNdefMessage.AllowUserToResizeRows = false;
            this.DataGridViewHexNdefMessage.AutoResize = false;
            this.DataGridViewHexNdefMessage.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexNdefMessage.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexNdefMessage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexNdefMessage.ColumnHeadersVisible = false;
            this.DataGridViewHexNdefMessage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.DataGridViewHexNdefMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridViewHexNdefMessage.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexNdefMessage.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexNdefMessage.Location = new System.Drawing.Point(0, 45);
            this.DataGridViewHexNdefMessage.Margin = new System.Windows.Forms.Padding(5);
            this.DataGridViewHexNdefMessage.Name = "DataGridViewHexNdefMessage";
            this.DataGridViewHexNdefMessage.NumberOfColumns = 0;
            this.DataGridViewHexNdefMessage.NumberOfEnabledCells = 0;
            this.DataGridViewHexNdefMessage.NumberOfRows = 5;
            this.DataGridViewHexNdefMessage.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexNdefMessage.RowHeadersVisible = false;
            this.DataGridViewHexNdefMessage.RowHeadersWidth = 20;
            this.DataGridViewHexNdefMessage.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexNdefMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexNdefMessage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexNdefMessage.ShowCellErrors = false;
            this.DataGridViewHexNdefMessage.ShowCellToolTips = false;
            this.DataGridViewHexNdefMessage.ShowEditingIcon = false;
            this.DataGridViewHexNdefMessage.ShowRowErrors = false;
            this.DataGridViewHexNdefMessage.Size = new System.Drawing.Size(406, 160);
            this.DataGridViewHexNdefMessage.TabIndex = 11;
            this.DataGridViewHexNdefMessage.UseColorScheme = true;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ToolStripNdefMessage
            // 
            this.ToolStripNdefMessage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonClear,
            this.ToolStripButtonSend,
            this.ToolStripButtonReceive,
            this.ToolStripButtonStop});
            this.ToolStripNdefMessage.Location = new System.Drawing.Point(0, 20);
            this.ToolStripNdefMessage.Name = "ToolStripNdefMessage";
            this.ToolStripNdefMessage.Size = new System.Drawing.Size(406, 25);
            this.ToolStripNdefMessage.TabIndex = 12;
            this.ToolStripNdefMessage.Text = "toolStrip1";
            // 
            // ToolStripButtonClear
            // 
            this.ToolStripButtonClear.Image = global::Acr1251uReaderToolWidget.Properties.Resources.page_white;
            this.ToolStripButtonClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonClear.Name = "ToolStripButtonClear";
            this.ToolStripButtonClear.Size = new System.Drawing.Size(54, 22);
            this.ToolStripButtonClear.Text = "Clear";
            this.ToolStripButtonClear.Click += new System.EventHandler(this.ToolStripButtonClear_Click);
            // 
            // ToolStripButtonSend
            // 
            this.ToolStripButtonSend.Enabled = false;
            this.ToolStripButtonSend.Image = global::Acr1251uReaderToolWidget.Properties.Resources.send_message;
            this.ToolStripButtonSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonSend.Name = "ToolStripButtonSend";
            this.ToolStripButtonSend.Size = new System.Drawing.Size(102, 22);
            this.ToolStripButtonSend.Text = "Send Message";
            this.ToolStripButtonSend.Click += new System.EventHandler(this.ToolStripButtonSend_Click);
            // 
            // ToolStripButtonReceive
            // 
            this.ToolStripButtonReceive.Enabled = false;
            this.ToolStripButtonReceive.Image = global::Acr1251uReaderToolWidget.Properties.Resources.receive_message;
            this.ToolStripButtonReceive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonReceive.Name = "ToolStripButtonReceive";
            this.ToolStripButtonReceive.Size = new System.Drawing.Size(116, 22);
            this.ToolStripButtonReceive.Text = "Receive Message";
            this.ToolStripButtonReceive.Click += new System.EventHandler(this.ToolStripReceiveMessage_Click);
            // 
            // ToolStripButtonStop
            // 
            this.ToolStripButtonStop.Enabled = false;
            this.ToolStripButtonStop.Image = global::Acr1251uReaderToolWidget.Properties.Resources.Stop;
            this.ToolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonStop.Name = "ToolStripButtonStop";
            this.ToolStripButtonStop.Size = new System.Drawing.Size(51, 22);
            this.ToolStripButtonStop.Text = "Stop";
            this.ToolStripButtonStop.Click += new System.EventHandler(this.TooStripButtonStop_Click);
            // 
            // LabelNdefMessage
            // 
            this.LabelNdefMessage.BackColor = System.Drawing.Color.Firebrick;
            this.LabelNdefMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LabelNdefMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelNdefMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelNdefMessage.ForeColor = System.Drawing.Color.White;
            this.LabelNdefMessage.Location = new System.Drawing.Point(0, 3);
            this.LabelNdefMessage.Name = "LabelNdefMessage";
            this.LabelNdefMessage.Size = new System.Drawing.Size(406, 17);
            this.LabelNdefMessage.TabIndex = 10;
            this.LabelNdefMessage.Text = "Encoded NDEF Message";
            // 
            // LabelNdefToolHeader
            // 
            this.LabelNdefToolHeader.BackColor = System.Drawing.Color.Firebrick;
            this.LabelNdefToolHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LabelNdefToolHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelNdefToolHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelNdefToolHeader.ForeColor = System.Drawing.Color.White;
            this.LabelNdefToolHeader.Location = new System.Drawing.Point(0, 0);
            this.LabelNdefToolHeader.Name = "LabelNdefToolHeader";
            this.LabelNdefToolHeader.Size = new System.Drawing.Size(800, 17);
            this.LabelNdefToolHeader.TabIndex = 7;
            this.LabelNdefToolHeader.Text = "NDEF Tool";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.DataGridViewHexReceivedMessage);
            this.splitContainer2.Panel1.Controls.Add(this.label1);

            this.splitContainer2.Panel2.Controls.Add(this.LabelDecodedMessage);
            this.splitContainer2.Panel2.Controls.Add(this.label3);
            this.splitContainer2.Size = new System.Drawing.Size(800, 352);
            this.splitContainer2.SplitterDistance = 93;
            this.splitContainer2.TabIndex = 11;
            // 
            // DataGridViewHexReceivedMessage
            // 
            this.DataGridViewHexReceivedMessage.AllowUserToAddRows = false;
            this.DataGridViewHexReceivedMessage.AllowUserToDeleteRows = false;
            this.DataGridViewHexReceivedMessage.AllowUserToResizeColumns = false;
            this.DataGridViewHexReceivedMessage.AllowUserToResizeRows = false;
            this.DataGridViewHexReceivedMessage.AutoResize = false;
            this.DataGridViewHexReceivedMessage.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexReceivedMessage.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexReceivedMessage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexReceivedMessage.ColumnHeadersVisible = false;
            this.DataGridViewHexReceivedMessage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.DataGridViewHexReceivedMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridViewHexReceivedMessage.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexReceivedMessage.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexReceivedMessage.Location = new System.Drawing.Point(0, 17);
            this.DataGridViewHexReceivedMessage.Margin = new System.Windows.Forms.Padding(5);
            this.DataGridViewHexReceivedMessage.Name = "DataGridViewHexReceivedMessage";
            this.DataGridViewHexReceivedMessage.NumberOfColumns = 0;
            this.DataGridViewHexReceivedMessage.NumberOfEnabledCells = 0;
            this.DataGridViewHexReceivedMessage.NumberOfRows = 5;
            this.DataGridViewHexReceivedMessage.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexReceivedMessage.RowHeadersVisible = false;
            this.DataGridViewHexReceivedMessage.RowHeadersWidth = 20;
            this.DataGridViewHexReceivedMessage.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexReceivedMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexReceivedMessage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexReceivedMessage.ShowCellErrors = false;
            this.DataGridViewHexReceivedMessage.ShowCellToolTips = false;
            this.DataGridViewHexReceivedMessage.ShowEditingIcon = false;
            this.DataGridViewHexReceivedMessage.ShowRowErrors = false;
            this.DataGridViewHexReceivedMessage.Size = new System.Drawing.Size(800, 76);
            this.DataGridViewHexReceivedMessage.TabIndex = 11;
            this.DataGridViewHexReceivedMessage.UseColorScheme = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Column2";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Firebrick;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(800, 17);
            this.label1.TabIndex = 12;
            this.label1.Text = "Received NDEF Message";
            // 
            // LabelDecodedMessage
            // 
            this.LabelDecodedMessage.AcceptsReturn = true;
            this.LabelDecodedMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LabelDecodedMessage.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.LabelDecodedMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelDecodedMessage.Location = new System.Drawing.Point(0, 17);
            this.LabelDecodedMessage.Multiline = true;
            this.LabelDecodedMessage.Name = "LabelDecodedMessage";
            this.LabelDecodedMessage.ReadOnly = true;
            this.LabelDecodedMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.LabelDecodedMessage.ShortcutsEnabled = false;
            this.LabelDecodedMessage.Size = new System.Drawing.Size(800, 238);
            this.LabelDecodedMessage.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Firebrick;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(800, 17);
            this.label3.TabIndex = 14;
            this.label3.Text = "Decoded NDEF Message";
            // StatusStripNdefTool
            // 
            this.StatusStripNdefTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripStatus});
            this.StatusStripNdefTool.Location = new System.Drawing.Point(0, 352);
            this.StatusStripNdefTool.Name = "StatusStripNdefTool";
            this.StatusStripNdefTool.Size = new System.Drawing.Size(800, 22);
            this.StatusStripNdefTool.TabIndex = 10;
            this.StatusStripNdefTool.Text = "statusStrip1";
            // 
            // ToolStripStatus
            // 
            this.ToolStripStatus.Name = "ToolStripStatus";
            this.ToolStripStatus.Size = new System.Drawing.Size(39, 17);
            this.ToolStripStatus.Text = "Ready";
            // ToolTipInfo.
            // 
            this.ToolTipInfo.IsBalloon = true;
            this.ToolTipInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ToolTipInfo.ToolTipTitle = "Information";
            this.ToolTipInfo.Popup += new System.Windows.Forms.PopupEventHandler(this.ToolTipInfo_Popup);

            //
            // UICustomNdefTool
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.splitContainer1);
            this.Name = "UICustomNdefTool";
            this.Size = new System.Drawing.Size(800, 440);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.PanelData.ResumeLayout(false);
            this.PanelDataFormat.ResumeLayout(false);
            this.PanelText.ResumeLayout(false);
            this.PanelText.PerformLayout();
            this.PanelUrl.ResumeLayout(false);
            this.PanelUrl.PerformLayout();
            this.PanelSmartPoster.ResumeLayout(false);
            this.PanelSmartPoster.PerformLayout();
            this.PanelVCard.ResumeLayout(false);
            this.PanelVCard.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexNdefMessage)).EndInit();
            this.ToolStripNdefMessage.ResumeLayout(false);
            this.ToolStripNdefMessage.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexReceivedMessage)).EndInit();
            this.StatusStripNdefTool.ResumeLayout(false);
            this.StatusStripNdefTool.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Property
        private CNdefTool _controller;
        public CNdefTool controller
        {
            get { return _controller; }
            set { _controller = value; }
        }

        private CDeviceSettings _nfcController;
        public CDeviceSettings nfcController
        {
            get { return _nfcController; }
            set { _nfcController = value; }
        }
        #endregion
    }
}
