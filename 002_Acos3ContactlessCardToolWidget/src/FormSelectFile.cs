/*
 * A modal picker for a file ID. The user either checks one of seven fixed options, each giving the
 * ID FF followed by 00 to 06, or checks the user-specified option and types two bytes into a hex
 * grid. SelectedFileID builds the ID from whichever option is checked when it is read. Select and
 * Cancel store the outcome in the inherited _response and close the form. Each radio button turns
 * bold while checked. The grid only has editable cells while the user-specified option is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;


namespace Acos3ContactlessCardToolWidget
{
    public class FormSelectFile : FormNotifier
    {
        #region Designer
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private RadioButton RadioButtonUserManagement;
        private RadioButton RadioButtonSecurity;
        private RadioButton RadioButtonPersonalization;
        private RadioButton RadioButtonManufacturer;
        private RadioButton RadioButtonMCU;
        private RadioButton RadioButtonUserSpecified;
        private RadioButton RadioButtonAccountSecurity;
        private RadioButton RadioButtonAccount;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexFileID;
        private Button ButtonSelect;
        private Button ButtonCancel;


        #endregion

        /// <summary>
        /// The grid starts empty; it gets cells only when RadioButtonUserSpecified_CheckedChanged
        /// runs.
        /// </summary>
        public FormSelectFile()
        {
            InitializeComponent();

            // Set grid to 0 rows
            DataGridViewHexFileID.InitializeHexGrid(1, 2, 0);
        }

        /// <summary>
        /// Built fresh on every read. The first checked option in the chain wins. If no option is
        /// checked, the default FF 00 is returned, the same value as the MCU choice. For example,
        /// with Account checked the ID is FF 05. With the user-specified option checked, the first
        /// two grid bytes are used as typed, e.g. 3F 01.
        /// </summary>
        public RALNONO.SmartCard.Acos3Combi.Acos3FileId SelectedFileID
        {
            get
            {
                byte[] data;
                data = new byte[] {0xFF, 0X00};

                if (RadioButtonMCU.Checked)
                    data[1] = 0x00;
                else if (RadioButtonManufacturer.Checked)
                    data[1] = 0x01;
                else if (RadioButtonPersonalization.Checked)
                    data[1] = 0x02;
                else if (RadioButtonSecurity.Checked)
                    data[1] = 0x03;
                else if (RadioButtonUserManagement.Checked)
                    data[1] = 0x04;
                else if (RadioButtonAccount.Checked)
                    data[1] = 0x05;
                else if (RadioButtonAccountSecurity.Checked)
                    data[1] = 0x06;
                else if (RadioButtonUserSpecified.Checked)
                    data = DataGridViewHexFileID.GetHexData();

                return new RALNONO.SmartCard.Acos3Combi.Acos3FileId(data[0], data[1]);
            }
        }

        #region Event Handlers
        /// <summary>
        /// Shared by the fixed options. A radio group raises CheckedChanged on both the newly
        /// checked button and the one losing the check, so exactly one of them ends up bold.
        /// </summary>
        private void EventHandler_RadioButtonCheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            Font oldFont = rb.Font;
            if (rb.Checked)
                rb.Font = new System.Drawing.Font(oldFont.FontFamily, oldFont.Size, System.Drawing.FontStyle.Bold);
            else
                rb.Font = new System.Drawing.Font(oldFont.FontFamily, oldFont.Size, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// Besides the bold toggle, this rebuilds the grid. Unchecking empties it, so no typed
        /// value stays visible or editable while a fixed option is chosen.
        /// </summary>
        private void RadioButtonUserSpecified_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            Font oldFont = rb.Font;
            if (rb.Checked)
            {
                rb.Font = new System.Drawing.Font(oldFont.FontFamily, oldFont.Size, System.Drawing.FontStyle.Bold);
                DataGridViewHexFileID.InitializeHexGrid(1, 2, 2);   // Grid will have 2 rows, 1 column, current value is 00 00
            }
            else
            {
                rb.Font = new System.Drawing.Font(oldFont.FontFamily, oldFont.Size, System.Drawing.FontStyle.Regular);
                DataGridViewHexFileID.InitializeHexGrid(1, 2, 0);   // 0 row initialization
            }
        }
        #endregion

        private void ButtonSelect_Click(object sender, EventArgs e)
        {
            // The result is stored before Close, so it can still be read from _response after the
            // form has closed.
            _response = USER_RESPONSE.Accept;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            Close();
        }

        /// <summary>
        /// Raised when editing finishes at the grid's last cell. Focus moves to Select so the user
        /// can confirm with one key.
        /// </summary>
        private void DataGridViewHexFileID_EventEditEndAtLastCell()
        {
            ButtonSelect.Focus();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent; it is disposed only on the managed
            // (disposing) path.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectFile));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexFileID = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.RadioButtonUserSpecified = new System.Windows.Forms.RadioButton();
            this.RadioButtonAccountSecurity = new System.Windows.Forms.RadioButton();
            this.RadioButtonAccount = new System.Windows.Forms.RadioButton();
            this.RadioButtonUserManagement = new System.Windows.Forms.RadioButton();
            this.RadioButtonSecurity = new System.Windows.Forms.RadioButton();
            this.RadioButtonPersonalization = new System.Windows.Forms.RadioButton();
            this.RadioButtonManufacturer = new System.Windows.Forms.RadioButton();
            this.RadioButtonMCU = new System.Windows.Forms.RadioButton();
            this.ButtonSelect = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileID)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.DataGridViewHexFileID);
            this.groupBox1.Controls.Add(this.RadioButtonUserSpecified);
            this.groupBox1.Controls.Add(this.RadioButtonAccountSecurity);
            this.groupBox1.Controls.Add(this.RadioButtonAccount);
            this.groupBox1.Controls.Add(this.RadioButtonUserManagement);
            this.groupBox1.Controls.Add(this.RadioButtonSecurity);
            this.groupBox1.Controls.Add(this.RadioButtonPersonalization);
            this.groupBox1.Controls.Add(this.RadioButtonManufacturer);
            this.groupBox1.Controls.Add(this.RadioButtonMCU);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // DataGridViewHexFileID
            // 
            this.DataGridViewHexFileID.AccessibleDescription = null;
            this.DataGridViewHexFileID.AccessibleName = null;
            this.DataGridViewHexFileID.AllowUserToAddRows = false;
            this.DataGridViewHexFileID.AllowUserToDeleteRows = false;
            this.DataGridViewHexFileID.AllowUserToResizeColumns = false;
            this.DataGridViewHexFileID.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexFileID, "DataGridViewHexFileID");
            this.DataGridViewHexFileID.AutoResize = true;
            this.DataGridViewHexFileID.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexFileID.BackgroundImage = null;
            this.DataGridViewHexFileID.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexFileID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexFileID.ColumnHeadersVisible = false;
            this.DataGridViewHexFileID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexFileID.Font = null;
            this.DataGridViewHexFileID.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexFileID.Name = "DataGridViewHexFileID";
            this.DataGridViewHexFileID.NumberOfColumns = 0;
            this.DataGridViewHexFileID.NumberOfEnabledCells = 0;
            this.DataGridViewHexFileID.NumberOfRows = 0;
            this.DataGridViewHexFileID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexFileID.RowHeadersVisible = false;
            this.DataGridViewHexFileID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexFileID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexFileID.ShowCellErrors = false;
            this.DataGridViewHexFileID.ShowCellToolTips = false;
            this.DataGridViewHexFileID.ShowEditingIcon = false;
            this.DataGridViewHexFileID.ShowRowErrors = false;
            this.DataGridViewHexFileID.UseColorScheme = true;
            this.DataGridViewHexFileID.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexFileID_EventEditEndAtLastCell);
            // 
            // RadioButtonUserSpecified
            // 
            this.RadioButtonUserSpecified.AccessibleDescription = null;
            this.RadioButtonUserSpecified.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonUserSpecified, "RadioButtonUserSpecified");
            this.RadioButtonUserSpecified.BackgroundImage = null;
            this.RadioButtonUserSpecified.Font = null;
            this.RadioButtonUserSpecified.Name = "RadioButtonUserSpecified";
            this.RadioButtonUserSpecified.TabStop = true;
            this.RadioButtonUserSpecified.UseVisualStyleBackColor = true;
            this.RadioButtonUserSpecified.CheckedChanged += new System.EventHandler(this.RadioButtonUserSpecified_CheckedChanged);
            // 
            // RadioButtonAccountSecurity
            // 
            this.RadioButtonAccountSecurity.AccessibleDescription = null;
            this.RadioButtonAccountSecurity.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonAccountSecurity, "RadioButtonAccountSecurity");
            this.RadioButtonAccountSecurity.BackgroundImage = null;
            this.RadioButtonAccountSecurity.Font = null;
            this.RadioButtonAccountSecurity.Name = "RadioButtonAccountSecurity";
            this.RadioButtonAccountSecurity.TabStop = true;
            this.RadioButtonAccountSecurity.UseVisualStyleBackColor = true;
            this.RadioButtonAccountSecurity.CheckedChanged += new System.EventHandler(this.EventHandler_RadioButtonCheckedChanged);
            // 
            // RadioButtonAccount
            // 
            this.RadioButtonAccount.AccessibleDescription = null;
            this.RadioButtonAccount.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonAccount, "RadioButtonAccount");
            this.RadioButtonAccount.BackgroundImage = null;
            this.RadioButtonAccount.Font = null;
            this.RadioButtonAccount.Name = "RadioButtonAccount";
            this.RadioButtonAccount.TabStop = true;
            this.RadioButtonAccount.UseVisualStyleBackColor = true;
            this.RadioButtonAccount.CheckedChanged += new System.EventHandler(this.EventHandler_RadioButtonCheckedChanged);
            // 
            // RadioButtonUserManagement
            // 
            this.RadioButtonUserManagement.AccessibleDescription = null;
            this.RadioButtonUserManagement.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonUserManagement, "RadioButtonUserManagement");
            this.RadioButtonUserManagement.BackgroundImage = null;
            this.RadioButtonUserManagement.Font = null;
            this.RadioButtonUserManagement.Name = "RadioButtonUserManagement";
            this.RadioButtonUserManagement.TabStop = true;
            this.RadioButtonUserManagement.UseVisualStyleBackColor = true;
            this.RadioButtonUserManagement.CheckedChanged += new System.EventHandler(this.EventHandler_RadioButtonCheckedChanged);
            // 
            // RadioButtonSecurity
            // 
            this.RadioButtonSecurity.AccessibleDescription = null;
            this.RadioButtonSecurity.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonSecurity, "RadioButtonSecurity");
            this.RadioButtonSecurity.BackgroundImage = null;
            this.RadioButtonSecurity.Font = null;
            this.RadioButtonSecurity.Name = "RadioButtonSecurity";
            this.RadioButtonSecurity.TabStop = true;
            this.RadioButtonSecurity.UseVisualStyleBackColor = true;
            this.RadioButtonSecurity.CheckedChanged += new System.EventHandler(this.EventHandler_RadioButtonCheckedChanged);
            // 
            // RadioButtonPersonalization
            // 
            this.RadioButtonPersonalization.AccessibleDescription = null;
            this.RadioButtonPersonalization.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonPersonalization, "RadioButtonPersonalization");
            this.RadioButtonPersonalization.BackgroundImage = null;
            this.RadioButtonPersonalization.Font = null;
            this.RadioButtonPersonalization.Name = "RadioButtonPersonalization";
            this.RadioButtonPersonalization.TabStop = true;
            this.RadioButtonPersonalization.UseVisualStyleBackColor = true;
            this.RadioButtonPersonalization.CheckedChanged += new System.EventHandler(this.EventHandler_RadioButtonCheckedChanged);
            // 
            // RadioButtonManufacturer
            // 
            this.RadioButtonManufacturer.AccessibleDescription = null;
            this.RadioButtonManufacturer.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonManufacturer, "RadioButtonManufacturer");
            this.RadioButtonManufacturer.BackgroundImage = null;
            this.RadioButtonManufacturer.Font = null;
            this.RadioButtonManufacturer.Name = "RadioButtonManufacturer";
            this.RadioButtonManufacturer.TabStop = true;
            this.RadioButtonManufacturer.UseVisualStyleBackColor = true;
            this.RadioButtonManufacturer.CheckedChanged += new System.EventHandler(this.EventHandler_RadioButtonCheckedChanged);
            // 
            // RadioButtonMCU
            // 
            this.RadioButtonMCU.AccessibleDescription = null;
            this.RadioButtonMCU.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonMCU, "RadioButtonMCU");
            this.RadioButtonMCU.BackgroundImage = null;
            this.RadioButtonMCU.Font = null;
            this.RadioButtonMCU.Name = "RadioButtonMCU";
            this.RadioButtonMCU.TabStop = true;
            this.RadioButtonMCU.UseVisualStyleBackColor = true;
            this.RadioButtonMCU.CheckedChanged += new System.EventHandler(this.EventHandler_RadioButtonCheckedChanged);
            // 
            // ButtonSelect
            // 
            this.ButtonSelect.AccessibleDescription = null;
            this.ButtonSelect.AccessibleName = null;
            resources.ApplyResources(this.ButtonSelect, "ButtonSelect");
            this.ButtonSelect.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonSelect.BackgroundImage = null;
            this.ButtonSelect.Font = null;
            this.ButtonSelect.Name = "ButtonSelect";
            this.ButtonSelect.UseVisualStyleBackColor = false;
            this.ButtonSelect.Click += new System.EventHandler(this.ButtonSelect_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.AccessibleDescription = null;
            this.ButtonCancel.AccessibleName = null;
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.BackgroundImage = null;
            this.ButtonCancel.Font = null;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // FormSelectFile
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonSelect);
            this.Controls.Add(this.groupBox1);
            this.Icon = null;
            this.Name = "FormSelectFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileID)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
