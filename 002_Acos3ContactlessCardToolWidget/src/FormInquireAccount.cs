/*
 * A dialog that asks for an account key and hex reference data, then records whether the user
 * accepted or cancelled. The constructor loads localized key names, each paired with an
 * ACCOUNT_KEY_NO value, into a DataTable bound to the key combo box. It also sets up the hex grid
 * with fixed sizes. Each button sets the base-class field _response and then closes the form,
 * after which the caller reads SelectedKeyNo and SelectedReferenceData.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Acos3ContactlessCardToolWidget
{   
    public class FormInquireAccount : FormNotifier
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonInquire;
        private System.Windows.Forms.ComboBox ComboBoxKeyNo;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.IContainer components = null;


        public FormInquireAccount()
        {
            // Display names for the keys come from the UIMessages resources embedded in this
            // assembly.
            ResourceManager resManager = new ResourceManager( "Acos3ContactlessCardToolWidget.UIMessages", System.Reflection.Assembly.GetExecutingAssembly());

            InitializeComponent();

            // Runs after InitializeComponent, because the grid object is only created there.
            DataGridViewHexData.InitializeHexGrid(1, 4, 4);

            ComboBoxKeyNo.Items.Clear();
            DataTable dt = new DataTable();
            dt.Columns.Add("Display", typeof(string));
            // Typing this column as the enum lets SelectedValue return a boxed enum, which
            // SelectedKeyNo can cast directly.
            dt.Columns.Add("Value", typeof(RALNONO.SmartCard.Acos3Combi.ACCOUNT_KEY_NO));
            dt.Rows.Add(new object[] { resManager.GetString("Certify"), RALNONO.SmartCard.Acos3Combi.ACCOUNT_KEY_NO.CertifyKey });
            dt.Rows.Add(new object[] { resManager.GetString("Credit"), RALNONO.SmartCard.Acos3Combi.ACCOUNT_KEY_NO.CreditKey });
            dt.Rows.Add(new object[] { resManager.GetString("Debit"), RALNONO.SmartCard.Acos3Combi.ACCOUNT_KEY_NO.DebitKey });
            dt.Rows.Add(new object[] { resManager.GetString("RevokeDebit"), RALNONO.SmartCard.Acos3Combi.ACCOUNT_KEY_NO.RevokeDebitKey });
            dt.AcceptChanges();
            // Binding the table and then naming its Display and Value columns makes the list show
            // localized text while handing back enum values.
            ComboBoxKeyNo.DataSource = dt;
            ComboBoxKeyNo.DisplayMember = "Display";
            ComboBoxKeyNo.ValueMember = "Value";
            // Preselects the first row, CertifyKey, so SelectedValue is never empty; the
            // DropDownList style blocks any typed-in value.
            ComboBoxKeyNo.SelectedIndex = 0;
        }

        /// <summary>
        ///  Get the selected Key No
        /// </summary>
        public RALNONO.SmartCard.Acos3Combi.ACCOUNT_KEY_NO SelectedKeyNo
        {
            get
            {
                // The unboxing cast works only because the bound Value column holds ACCOUNT_KEY_NO
                // values.
                return (RALNONO.SmartCard.Acos3Combi.ACCOUNT_KEY_NO)(ComboBoxKeyNo.SelectedValue);
            }
        }

        public byte[] SelectedReferenceData
        {
            get
            {
                // Reads the bytes currently entered in the hex grid at the moment it is called.
                return DataGridViewHexData.GetHexData();
            }
        }

        private void ButtonInquire_Click(object sender, System.EventArgs e)
        {
            // The response is set before Close so it is already in place when the caller checks it
            // after the form shuts.
            _response = USER_RESPONSE.Accept;
            Close();
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInquireAccount));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ComboBoxKeyNo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.DataGridViewHexData = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonInquire = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexData)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.ComboBoxKeyNo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.DataGridViewHexData);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ComboBoxKeyNo
            // 
            this.ComboBoxKeyNo.AccessibleDescription = null;
            this.ComboBoxKeyNo.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxKeyNo, "ComboBoxKeyNo");
            this.ComboBoxKeyNo.BackgroundImage = null;
            this.ComboBoxKeyNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxKeyNo.Font = null;
            this.ComboBoxKeyNo.FormattingEnabled = true;
            this.ComboBoxKeyNo.Name = "ComboBoxKeyNo";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // DataGridViewHexData
            // 
            this.DataGridViewHexData.AccessibleDescription = null;
            this.DataGridViewHexData.AccessibleName = null;
            this.DataGridViewHexData.AllowUserToAddRows = false;
            this.DataGridViewHexData.AllowUserToDeleteRows = false;
            this.DataGridViewHexData.AllowUserToResizeColumns = false;
            this.DataGridViewHexData.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexData, "DataGridViewHexData");
            this.DataGridViewHexData.AutoResize = true;
            this.DataGridViewHexData.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexData.BackgroundImage = null;
            this.DataGridViewHexData.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexData.ColumnHeadersVisible = false;
            this.DataGridViewHexData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexData.Font = null;
            this.DataGridViewHexData.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Ascii;
            this.DataGridViewHexData.Name = "DataGridViewHexData";
            this.DataGridViewHexData.NumberOfColumns = 0;
            this.DataGridViewHexData.NumberOfEnabledCells = 0;
            this.DataGridViewHexData.NumberOfRows = 0;
            this.DataGridViewHexData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexData.RowHeadersVisible = false;
            this.DataGridViewHexData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexData.ShowCellErrors = false;
            this.DataGridViewHexData.ShowCellToolTips = false;
            this.DataGridViewHexData.ShowEditingIcon = false;
            this.DataGridViewHexData.ShowRowErrors = false;
            this.DataGridViewHexData.UseColorScheme = true;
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
            // ButtonInquire
            // 
            this.ButtonInquire.AccessibleDescription = null;
            this.ButtonInquire.AccessibleName = null;
            resources.ApplyResources(this.ButtonInquire, "ButtonInquire");
            this.ButtonInquire.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonInquire.BackgroundImage = null;
            this.ButtonInquire.Font = null;
            this.ButtonInquire.Name = "ButtonInquire";
            this.ButtonInquire.UseVisualStyleBackColor = true;
            this.ButtonInquire.Click += new System.EventHandler(this.ButtonInquire_Click);
            // 
            // FormInquireAccount
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonInquire);
            this.Controls.Add(this.groupBox1);
            this.Icon = null;
            this.Name = "FormInquireAccount";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexData)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
