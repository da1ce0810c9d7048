/*
 * Collects the settings for preparing an authentication: target card, cipher, key, auto get
 * response flag and a hex card challenge. The constructor picks ACOS, DES and the terminal key,
 * and disables the key group. The key group is enabled only while Mifare Ultralight C is checked.
 * Prepare or Cancel sets the response and closes the form, and the caller then reads the Selected
 * properties. The form hides its control box and makes Prepare its accept button, so Enter
 * triggers Prepare and the two buttons are the intended ways out.
 */
using System;
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard.Acos6Sam;

namespace Acos6SamCardToolWidget
{
    public class FormPrepareAuthentication : FormNotifier
    {
        /*
        *   Variables
        */
        private System.ComponentModel.IContainer components = null;
        private CCardCommands _controller;

        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton RadioButton3DES;
        private System.Windows.Forms.RadioButton RadioButtonDES;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// The designer gives this grid the eight text columns declared below, and the constructor
        /// sizes it through InitializeHexGrid.
        /// </summary>
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexCardChallenge;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RadioButtonMifareUltralightC;
        private System.Windows.Forms.RadioButton RadioButtonACOS;
        private System.Windows.Forms.GroupBox GroupBoxKeyToUse;
        private System.Windows.Forms.RadioButton RadioButtonBulkEncryptionKey;
        private System.Windows.Forms.RadioButton RadioButtonTerminalKey;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonPrepare;
        private System.Windows.Forms.CheckBox CheckBoxAutoGetResponse;

        /*
        *   Constructor
        */

        public FormPrepareAuthentication(CCardCommands controller)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            _controller = controller;

            //  set default card type
            RadioButtonACOS.Checked = true;

            //  set default algo
            RadioButtonDES.Checked = true;

            //  set default key use
            RadioButtonTerminalKey.Checked = true;

            //  set default of the group
            GroupBoxKeyToUse.Enabled = false;

            //  initialize datagrid for card challenge
            DataGridViewHexCardChallenge.InitializeHexGrid(1, 8, 8);
        }

        /*
        *   Properties
        */

        public bool SelectedAutoGetResponse
        {
            get { return CheckBoxAutoGetResponse.Checked; }
        }

        /// <summary>
        /// Returns UltralightC whenever the ACOS radio is not checked, including the case where
        /// neither radio is checked.
        /// </summary>
        public RALNONO.SmartCard.Acos6Sam.TARGET_CARD SelectedTargetCard
        {
            get
            {
                if (RadioButtonACOS.Checked)
                {
                    return TARGET_CARD.ACOS;
                }
                return TARGET_CARD.UltralightC;
            }
        }

        /// <summary>
        /// Disabling the key group does not clear its radios. If the user picks Ultralight C,
        /// chooses the bulk key and then goes back to ACOS, this still returns BulkEncryption.
        /// </summary>
        public RALNONO.SmartCard.Acos6Sam.TARGET_KEY SelectedTargetKey
        {
            get
            {
                if (RadioButtonBulkEncryptionKey.Checked)
                {
                    return TARGET_KEY.BulkEncryption; //bulk key
                }
                return  TARGET_KEY.TerminalKey; //terminal key
            }
        }

        public RALNONO.SmartCard.Acos6Sam.ENCRYPTION_ALGORITHM SelectedAlgorithm
        {
            get
            {
                if (RadioButton3DES.Checked)
                {
                    // Choosing 3DES maps to TriDES; anything else falls back to DES.
                    return ENCRYPTION_ALGORITHM.TriDES; // 3des
                }
                return ENCRYPTION_ALGORITHM.DES; //des
            }
        }

        public byte[] SelectedCardChallenge
        {
            get
            {
                // Returns whatever the grid's GetHexData yields for the challenge cells, with no
                // length check in this form.
                return DataGridViewHexCardChallenge.GetHexData();
            }
        }

        /*
        *   Event Handlers
        */

        private void RadioButtonMifareUltralightC_CheckedChanged(object sender, EventArgs e)
        {
            // The event fires on both check and uncheck, so moving back to ACOS disables the key
            // group again.
            GroupBoxKeyToUse.Enabled = RadioButtonMifareUltralightC.Checked;
        }

        private void ButtonPrepare_Click(object sender, EventArgs e)
        {
            // The response is set before Close so that it is already in place when the form
            // closes.
            _response = USER_RESPONSE.Accept;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Marks the dialog as cancelled, so the caller can tell a cancel apart from an Accept.
            _response = USER_RESPONSE.Cancel;
            Close();
        }

        /*
        *   Overrides
        */
        protected override void Dispose(bool disposing)
        {
            // Components is created in InitializeComponent, and this check guards against a form
            // whose initialization did not complete.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /*
        *   Designer
        */
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrepareAuthentication));
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.RadioButton3DES = new System.Windows.Forms.RadioButton();
            this.RadioButtonDES = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexCardChallenge = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RadioButtonMifareUltralightC = new System.Windows.Forms.RadioButton();
            this.RadioButtonACOS = new System.Windows.Forms.RadioButton();
            this.GroupBoxKeyToUse = new System.Windows.Forms.GroupBox();
            this.RadioButtonBulkEncryptionKey = new System.Windows.Forms.RadioButton();
            this.RadioButtonTerminalKey = new System.Windows.Forms.RadioButton();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonPrepare = new System.Windows.Forms.Button();
            this.CheckBoxAutoGetResponse = new System.Windows.Forms.CheckBox();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCardChallenge)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.GroupBoxKeyToUse.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox5
            //
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.RadioButton3DES);
            this.groupBox5.Controls.Add(this.RadioButtonDES);
            this.groupBox5.ForeColor = System.Drawing.Color.Black;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            //
            // RadioButton3DES
            //
            this.RadioButton3DES.AccessibleDescription = null;
            this.RadioButton3DES.AccessibleName = null;
            resources.ApplyResources(this.RadioButton3DES, "RadioButton3DES");
            this.RadioButton3DES.BackgroundImage = null;
            this.RadioButton3DES.Font = null;
            this.RadioButton3DES.Name = "RadioButton3DES";
            this.RadioButton3DES.TabStop = true;
            this.RadioButton3DES.UseVisualStyleBackColor = true;
            //
            // RadioButtonDES
            //
            this.RadioButtonDES.AccessibleDescription = null;
            this.RadioButtonDES.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonDES, "RadioButtonDES");
            this.RadioButtonDES.BackgroundImage = null;
            this.RadioButtonDES.Font = null;
            this.RadioButtonDES.Name = "RadioButtonDES";
            this.RadioButtonDES.TabStop = true;
            this.RadioButtonDES.UseVisualStyleBackColor = true;
            //
            // groupBox4
            //
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.DataGridViewHexCardChallenge);
            this.groupBox4.ForeColor = System.Drawing.Color.Black;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            //
            // DataGridViewHexCardChallenge
            //
            this.DataGridViewHexCardChallenge.AccessibleDescription = null;
            this.DataGridViewHexCardChallenge.AccessibleName = null;
            this.DataGridViewHexCardChallenge.AllowUserToAddRows = false;
            this.DataGridViewHexCardChallenge.AllowUserToDeleteRows = false;
            this.DataGridViewHexCardChallenge.AllowUserToResizeColumns = false;
            this.DataGridViewHexCardChallenge.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexCardChallenge, "DataGridViewHexCardChallenge");
            this.DataGridViewHexCardChallenge.AutoResize = true;
            this.DataGridViewHexCardChallenge.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexCardChallenge.BackgroundImage = null;
            this.DataGridViewHexCardChallenge.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexCardChallenge.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridViewHexCardChallenge.ColumnHeadersVisible = false;
            this.DataGridViewHexCardChallenge.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24});
            this.DataGridViewHexCardChallenge.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexCardChallenge.Font = null;
            this.DataGridViewHexCardChallenge.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexCardChallenge.Name = "DataGridViewHexCardChallenge";
            this.DataGridViewHexCardChallenge.NumberOfColumns = 0;
            this.DataGridViewHexCardChallenge.NumberOfEnabledCells = 0;
            this.DataGridViewHexCardChallenge.NumberOfRows = 0;
            this.DataGridViewHexCardChallenge.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexCardChallenge.RowHeadersVisible = false;
            this.DataGridViewHexCardChallenge.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexCardChallenge.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexCardChallenge.ShowCellErrors = false;
            this.DataGridViewHexCardChallenge.ShowCellToolTips = false;
            this.DataGridViewHexCardChallenge.ShowEditingIcon = false;
            this.DataGridViewHexCardChallenge.ShowRowErrors = false;
            this.DataGridViewHexCardChallenge.UseColorScheme = true;
            //
            // dataGridViewTextBoxColumn17
            //
            resources.ApplyResources(this.dataGridViewTextBoxColumn17, "dataGridViewTextBoxColumn17");
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            //
            // dataGridViewTextBoxColumn18
            //
            resources.ApplyResources(this.dataGridViewTextBoxColumn18, "dataGridViewTextBoxColumn18");
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            //
            // dataGridViewTextBoxColumn19
            //
            resources.ApplyResources(this.dataGridViewTextBoxColumn19, "dataGridViewTextBoxColumn19");
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            //
            // dataGridViewTextBoxColumn20
            //
            resources.ApplyResources(this.dataGridViewTextBoxColumn20, "dataGridViewTextBoxColumn20");
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            //
            // dataGridViewTextBoxColumn21
            //
            resources.ApplyResources(this.dataGridViewTextBoxColumn21, "dataGridViewTextBoxColumn21");
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            //
            // dataGridViewTextBoxColumn22
            //
            resources.ApplyResources(this.dataGridViewTextBoxColumn22, "dataGridViewTextBoxColumn22");
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            //
            // dataGridViewTextBoxColumn23
            //
            resources.ApplyResources(this.dataGridViewTextBoxColumn23, "dataGridViewTextBoxColumn23");
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            //
            // dataGridViewTextBoxColumn24
            //
            resources.ApplyResources(this.dataGridViewTextBoxColumn24, "dataGridViewTextBoxColumn24");
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            //
            // groupBox1
            //
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.RadioButtonMifareUltralightC);
            this.groupBox1.Controls.Add(this.RadioButtonACOS);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            //
            // RadioButtonMifareUltralightC
            //
            this.RadioButtonMifareUltralightC.AccessibleDescription = null;
            this.RadioButtonMifareUltralightC.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonMifareUltralightC, "RadioButtonMifareUltralightC");
            this.RadioButtonMifareUltralightC.BackgroundImage = null;
            this.RadioButtonMifareUltralightC.Font = null;
            this.RadioButtonMifareUltralightC.Name = "RadioButtonMifareUltralightC";
            this.RadioButtonMifareUltralightC.TabStop = true;
            this.RadioButtonMifareUltralightC.UseVisualStyleBackColor = true;
            this.RadioButtonMifareUltralightC.CheckedChanged += new System.EventHandler(this.RadioButtonMifareUltralightC_CheckedChanged);
            //
            // RadioButtonACOS
            //
            this.RadioButtonACOS.AccessibleDescription = null;
            this.RadioButtonACOS.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonACOS, "RadioButtonACOS");
            this.RadioButtonACOS.BackgroundImage = null;
            this.RadioButtonACOS.Font = null;
            this.RadioButtonACOS.Name = "RadioButtonACOS";
            this.RadioButtonACOS.TabStop = true;
            this.RadioButtonACOS.UseVisualStyleBackColor = true;
            //
            // GroupBoxKeyToUse
            //
            this.GroupBoxKeyToUse.AccessibleDescription = null;
            this.GroupBoxKeyToUse.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxKeyToUse, "GroupBoxKeyToUse");
            this.GroupBoxKeyToUse.BackgroundImage = null;
            this.GroupBoxKeyToUse.Controls.Add(this.RadioButtonBulkEncryptionKey);
            this.GroupBoxKeyToUse.Controls.Add(this.RadioButtonTerminalKey);
            this.GroupBoxKeyToUse.ForeColor = System.Drawing.Color.Black;
            this.GroupBoxKeyToUse.Name = "GroupBoxKeyToUse";
            this.GroupBoxKeyToUse.TabStop = false;
            //
            // RadioButtonBulkEncryptionKey
            //
            this.RadioButtonBulkEncryptionKey.AccessibleDescription = null;
            this.RadioButtonBulkEncryptionKey.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonBulkEncryptionKey, "RadioButtonBulkEncryptionKey");
            this.RadioButtonBulkEncryptionKey.BackgroundImage = null;
            this.RadioButtonBulkEncryptionKey.Font = null;
            this.RadioButtonBulkEncryptionKey.Name = "RadioButtonBulkEncryptionKey";
            this.RadioButtonBulkEncryptionKey.TabStop = true;
            this.RadioButtonBulkEncryptionKey.UseVisualStyleBackColor = true;
            //
            // RadioButtonTerminalKey
            //
            this.RadioButtonTerminalKey.AccessibleDescription = null;
            this.RadioButtonTerminalKey.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonTerminalKey, "RadioButtonTerminalKey");
            this.RadioButtonTerminalKey.BackgroundImage = null;
            this.RadioButtonTerminalKey.Font = null;
            this.RadioButtonTerminalKey.Name = "RadioButtonTerminalKey";
            this.RadioButtonTerminalKey.TabStop = true;
            this.RadioButtonTerminalKey.UseVisualStyleBackColor = true;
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
            // ButtonPrepare
            //
            this.ButtonPrepare.AccessibleDescription = null;
            this.ButtonPrepare.AccessibleName = null;
            resources.ApplyResources(this.ButtonPrepare, "ButtonPrepare");
            this.ButtonPrepare.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonPrepare.BackgroundImage = null;
            this.ButtonPrepare.Font = null;
            this.ButtonPrepare.Name = "ButtonPrepare";
            this.ButtonPrepare.UseVisualStyleBackColor = false;
            this.ButtonPrepare.Click += new System.EventHandler(this.ButtonPrepare_Click);
            //
            // CheckBoxAutoGetResponse
            //
            this.CheckBoxAutoGetResponse.AccessibleDescription = null;
            this.CheckBoxAutoGetResponse.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxAutoGetResponse, "CheckBoxAutoGetResponse");
            this.CheckBoxAutoGetResponse.BackgroundImage = null;
            this.CheckBoxAutoGetResponse.Font = null;
            this.CheckBoxAutoGetResponse.Name = "CheckBoxAutoGetResponse";
            this.CheckBoxAutoGetResponse.UseVisualStyleBackColor = true;
            //
            // FormPrepareAuthentication
            //
            this.AcceptButton = this.ButtonPrepare;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.CheckBoxAutoGetResponse);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonPrepare);
            this.Controls.Add(this.GroupBoxKeyToUse);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Icon = null;
            this.Name = "FormPrepareAuthentication";
            this.ShowInTaskbar = false;
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCardChallenge)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GroupBoxKeyToUse.ResumeLayout(false);
            this.GroupBoxKeyToUse.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
