/*
 * A pop-up form that collects a one-byte PIN reference, a one-byte length and a block of PIN
 * bytes, and exposes them through read-only properties. The constructor builds the controls,
 * stores the controller and sets up the three hex grids. Finishing the length cell reinitialises
 * the PIN grid from the entered length, and finishing the PIN grid moves focus to the Verify
 * button. Either button stores Accept or Cancel in the inherited response field and closes the
 * form, so callers should check UserResponse before trusting the selected values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RALNONO.Gui.CustomControls;

namespace Acos6SamCardToolWidget
{
	/// <summary>
	/// <para>This class lets the user enter the PIN reference, length and code for a Verify command</para>
	/// </summary>
	public class FormVerify : FormNotifier
    {
        #region Variables

        /// <summary>Form controls</summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonVerify;
        private System.Windows.Forms.Label label3;
        private DataGridViewHex DataGridViewHexLength;
        private DataGridViewHex DataGridViewHexPIN;
        private System.Windows.Forms.Label label1;
        private DataGridViewHex DataGridViewHexPinId;
        private CCardCommands controller;

        #endregion

        #region Form functions

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {            
            // This class's own container, separate from the private one in FormNotifier; the grids
            // were created with it, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
				base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVerify));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.DataGridViewHexPinId = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.DataGridViewHexLength = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexPIN = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonVerify = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexPinId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexLength)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexPIN)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.DataGridViewHexPinId);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.DataGridViewHexLength);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // DataGridViewHexPinId
            // 
            this.DataGridViewHexPinId.AllowUserToAddRows = false;
            this.DataGridViewHexPinId.AllowUserToDeleteRows = false;
            this.DataGridViewHexPinId.AllowUserToResizeColumns = false;
            this.DataGridViewHexPinId.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexPinId, "DataGridViewHexPinId");
            this.DataGridViewHexPinId.AutoResize = true;
            this.DataGridViewHexPinId.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexPinId.BackgroundImage = null;
            this.DataGridViewHexPinId.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexPinId.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexPinId.ColumnHeadersVisible = false;
            this.DataGridViewHexPinId.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexPinId.Font = null;
            this.DataGridViewHexPinId.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexPinId.Name = "DataGridViewHexPinId";
            this.DataGridViewHexPinId.NumberOfColumns = 0;
            this.DataGridViewHexPinId.NumberOfEnabledCells = 0;
            this.DataGridViewHexPinId.NumberOfRows = 0;
            this.DataGridViewHexPinId.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexPinId.RowHeadersVisible = false;
            this.DataGridViewHexPinId.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexPinId.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexPinId.ShowCellErrors = false;
            this.DataGridViewHexPinId.ShowCellToolTips = false;
            this.DataGridViewHexPinId.ShowEditingIcon = false;
            this.DataGridViewHexPinId.ShowRowErrors = false;
            this.DataGridViewHexPinId.UseColorScheme = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // DataGridViewHexLength
            // 
            this.DataGridViewHexLength.AllowUserToAddRows = false;
            this.DataGridViewHexLength.AllowUserToDeleteRows = false;
            this.DataGridViewHexLength.AllowUserToResizeColumns = false;
            this.DataGridViewHexLength.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexLength, "DataGridViewHexLength");
            this.DataGridViewHexLength.AutoResize = true;
            this.DataGridViewHexLength.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexLength.BackgroundImage = null;
            this.DataGridViewHexLength.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexLength.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexLength.ColumnHeadersVisible = false;
            this.DataGridViewHexLength.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexLength.Font = null;
            this.DataGridViewHexLength.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexLength.Name = "DataGridViewHexLength";
            this.DataGridViewHexLength.NumberOfColumns = 0;
            this.DataGridViewHexLength.NumberOfEnabledCells = 0;
            this.DataGridViewHexLength.NumberOfRows = 0;
            this.DataGridViewHexLength.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexLength.RowHeadersVisible = false;
            this.DataGridViewHexLength.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexLength.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexLength.ShowCellErrors = false;
            this.DataGridViewHexLength.ShowCellToolTips = false;
            this.DataGridViewHexLength.ShowEditingIcon = false;
            this.DataGridViewHexLength.ShowRowErrors = false;
            this.DataGridViewHexLength.UseColorScheme = true;
            this.DataGridViewHexLength.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexLength_EventEditEndAtLastCell);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.DataGridViewHexPIN);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // DataGridViewHexPIN
            // 
            this.DataGridViewHexPIN.AllowUserToAddRows = false;
            this.DataGridViewHexPIN.AllowUserToDeleteRows = false;
            this.DataGridViewHexPIN.AllowUserToResizeColumns = false;
            this.DataGridViewHexPIN.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexPIN, "DataGridViewHexPIN");
            this.DataGridViewHexPIN.AutoResize = true;
            this.DataGridViewHexPIN.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexPIN.BackgroundImage = null;
            this.DataGridViewHexPIN.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexPIN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexPIN.ColumnHeadersVisible = false;
            this.DataGridViewHexPIN.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexPIN.Font = null;
            this.DataGridViewHexPIN.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexPIN.Name = "DataGridViewHexPIN";
            this.DataGridViewHexPIN.NumberOfColumns = 0;
            this.DataGridViewHexPIN.NumberOfEnabledCells = 0;
            this.DataGridViewHexPIN.NumberOfRows = 0;
            this.DataGridViewHexPIN.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexPIN.RowHeadersVisible = false;
            this.DataGridViewHexPIN.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexPIN.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexPIN.ShowCellErrors = false;
            this.DataGridViewHexPIN.ShowCellToolTips = false;
            this.DataGridViewHexPIN.ShowEditingIcon = false;
            this.DataGridViewHexPIN.ShowRowErrors = false;
            this.DataGridViewHexPIN.UseColorScheme = true;
            this.DataGridViewHexPIN.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexData_EventEditEndAtLastCell);
            // 
            // ButtonCancel
            // 
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.BackgroundImage = null;
            this.ButtonCancel.Font = null;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonVerify
            // 
            resources.ApplyResources(this.ButtonVerify, "ButtonVerify");
            this.ButtonVerify.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonVerify.BackgroundImage = null;
            this.ButtonVerify.Font = null;
            this.ButtonVerify.Name = "ButtonVerify";
            this.ButtonVerify.UseVisualStyleBackColor = false;
            this.ButtonVerify.Click += new System.EventHandler(this.ButtonAppend_Click);
            // 
            // FormVerify
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonVerify);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = null;
            this.Name = "FormVerify";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexPinId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexLength)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexPIN)).EndInit();
            this.ResumeLayout(false);

        }
		
		/// <summary>
		/// Hides nothing in the base class because the base field is private; InitializeComponent
		/// assigns this one.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The constructor.
        /// </summary>
        public FormVerify(CCardCommands controller)
        {
            // Designer support
            InitializeComponent();

            this.controller = controller;

            // Initialize grids
            DataGridViewHexLength.InitializeHexGrid(1,1,1);
            // Length and PIN reference grids each hold a single byte, which the properties below
            // read at index 0.
            DataGridViewHexPinId.InitializeHexGrid(1, 1, 1);
            // Uses the 16-column layout instead of the single-cell setup, since the PIN grid is
            // resized later from the length.
            InitializeDataGrid(DataGridViewHexPIN);
         }

        #endregion

        #region Form properties

        /// <summary>
        /// The selected length (last byte of Verify APDU command)
        /// </summary>
        public Byte SelectedLength
        {
            get
            {
                // Reads the first byte of the length grid; the PIN grid reinitialisation relies on
                // this value.
                return DataGridViewHexLength.GetHexData()[0];
            }
        }

        /// <summary>
        /// The selected pin ID (Reference byte of Verify APDU command)
        /// </summary>
        public Byte SelectedPINId
        {
            get
            {
                return DataGridViewHexPinId.GetHexData()[0];
            }
        }

        /// <summary>
        /// The PIN codes (Data field of Verify APDU command)
        /// </summary>
        public Byte[] SelectedPIN
        {
            get
            {
                return DataGridViewHexPIN.GetHexData();
            }
        }

        #endregion

        #region Events Handlers
        
        /// <summary>
        /// Initialize datagrids
        /// </summary>
        private void InitializeDataGrid(DataGridViewHex grid)
        {
            grid.ColumnHeadersVisible = true;
            grid.AutoSize = false;
            grid.AutoResize = false;
            grid.ScrollBars = ScrollBars.Vertical;
            // The header loop below indexes columns 0 to 15, so this grid must keep at least 16
            // columns.
            grid.InitializeHexGrid(1, 16, 0);

            // Update Row Header Header for Data
            for (int i = 0; i < 16; i++)
            {
                // Labels each column with its offset in two hex digits, e.g. column 10 gets "+0A".
                grid.Columns[i].HeaderText = "+" + i.ToString("X2");
            }
        }

        /// <summary>
        /// <para>Handles the click of a button, accepts the entered values and closes the form</para>
        /// </summary>
        /// <param name="sender">Event issuer</param>
        /// <param name="e">Event arguments</param>
        private void ButtonAppend_Click(object sender, System.EventArgs e)
        {
            // Stored in the field read by UserResponse, letting the caller tell Verify from Cancel
            // after Close.
            _response = USER_RESPONSE.Accept;
            this.Close();
        }

        /// <summary>
        /// <para>Handles the click of a button and cancel the operation</para>
        /// </summary>
        /// <param name="sender">Event issuer</param>
        /// <param name="e">Event arguments</param>
        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            this.Close();
        }

        /// <summary>
        /// <para>Handles the edition of the PIN length; the number of pin bytes is changed accordingly.</para>
        /// </summary>
        private void DataGridViewHexLength_EventEditEndAtLastCell()
        {
            // Called when the last length cell is edited; the PIN grid is rebuilt, so any PIN
            // bytes already typed are re-entered by the user.
            DataGridViewHexPIN.InitializeHexGrid(SelectedLength);
        }

        /// <summary>
        /// <para>Handles the edition pf the PIN code; we give the focus to the Verify button once the pin code is completed.</para>
        /// </summary>
        private void DataGridViewHexData_EventEditEndAtLastCell()
        {
            this.ButtonVerify.Focus();
        }

        #endregion
    }
}
