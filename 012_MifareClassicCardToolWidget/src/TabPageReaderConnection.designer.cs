namespace MifareClassicCardToolWidget
{
    partial class TabPageReaderConnection
    {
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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ToolStripLabelReaderDisplay = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLabelReaderValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLabelShareModeDisplay = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLabelShareModeValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLabelProtocolDisplay = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLabelProtocolValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.RichTextBoxLogs = new System.Windows.Forms.RichTextBox();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripLabelReaderDisplay,
            this.ToolStripLabelReaderValue,
            this.ToolStripLabelShareModeDisplay,
            this.ToolStripLabelShareModeValue,
            this.ToolStripLabelProtocolDisplay,
            this.ToolStripLabelProtocolValue});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 498);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(666, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ToolStripLabelReaderDisplay
            // 
            this.ToolStripLabelReaderDisplay.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelReaderDisplay.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripLabelReaderDisplay.Name = "ToolStripLabelReaderDisplay";
            this.ToolStripLabelReaderDisplay.Size = new System.Drawing.Size(46, 17);
            this.ToolStripLabelReaderDisplay.Text = "Reader";
            // 
            // ToolStripLabelReaderValue
            // 
            this.ToolStripLabelReaderValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelReaderValue.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripLabelReaderValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripLabelReaderValue.Name = "ToolStripLabelReaderValue";
            this.ToolStripLabelReaderValue.Size = new System.Drawing.Size(87, 17);
            this.ToolStripLabelReaderValue.Text = "Reader Name";
            // 
            // ToolStripLabelShareModeDisplay
            // 
            this.ToolStripLabelShareModeDisplay.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelShareModeDisplay.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripLabelShareModeDisplay.Name = "ToolStripLabelShareModeDisplay";
            this.ToolStripLabelShareModeDisplay.Size = new System.Drawing.Size(68, 17);
            this.ToolStripLabelShareModeDisplay.Text = "Share Mode";
            // 
            // ToolStripLabelShareModeValue
            // 
            this.ToolStripLabelShareModeValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelShareModeValue.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripLabelShareModeValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripLabelShareModeValue.Name = "ToolStripLabelShareModeValue";
            this.ToolStripLabelShareModeValue.Size = new System.Drawing.Size(42, 17);
            this.ToolStripLabelShareModeValue.Text = "Mode";
            // 
            // ToolStripLabelProtocolDisplay
            // 
            this.ToolStripLabelProtocolDisplay.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelProtocolDisplay.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripLabelProtocolDisplay.Name = "ToolStripLabelProtocolDisplay";
            this.ToolStripLabelProtocolDisplay.Size = new System.Drawing.Size(50, 17);
            this.ToolStripLabelProtocolDisplay.Text = "Protocol";
            // 
            // ToolStripLabelProtocolValue
            // 
            this.ToolStripLabelProtocolValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelProtocolValue.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripLabelProtocolValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripLabelProtocolValue.Name = "ToolStripLabelProtocolValue";
            this.ToolStripLabelProtocolValue.Size = new System.Drawing.Size(42, 17);
            this.ToolStripLabelProtocolValue.Text = "Value";
            // 
            // RichTextBoxLogs
            // 
            this.RichTextBoxLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBoxLogs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RichTextBoxLogs.Location = new System.Drawing.Point(0, 0);
            this.RichTextBoxLogs.Name = "RichTextBoxLogs";
            this.RichTextBoxLogs.Size = new System.Drawing.Size(666, 498);
            this.RichTextBoxLogs.TabIndex = 2;
            this.RichTextBoxLogs.Text = "";
            // 
            // TabPageReaderConnection
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.RichTextBoxLogs);
            this.Controls.Add(this.statusStrip1);
            this.Name = "TabPageReaderConnection";
            this.Size = new System.Drawing.Size(666, 520);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        #region Winform Controls

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelShareModeDisplay;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelShareModeValue;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelProtocolDisplay;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelProtocolValue;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelReaderDisplay;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelReaderValue;
        private System.Windows.Forms.RichTextBox RichTextBoxLogs;

        #endregion
    }
}
