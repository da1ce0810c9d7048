/*
 * A dialog that lets the user pick one of seven security code types and enter an eight-byte code
 * in a hex grid. Submit or Cancel stores the answer in the inherited _response field and closes
 * the form. The caller then reads SelectedCodeType and SelectedCode. Checking the default box
 * fills the grid with a fixed code, and unchecking it clears the grid to eight zero bytes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RALNONO.SmartCard.Acos3Combi;
using RALNONO.Gui.CustomControls;

namespace Acos3ContactlessCardToolWidget
{
	public class FormSubmitCode : FormNotifier
	{
		#region private
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox ComboBoxCodeTypes;
		private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexCode;

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.Button ButtonSubmit;
		private System.Windows.Forms.CheckBox CheckBoxDefaultIC;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormSubmitCode ()
		{
			System.Resources.ResourceManager localResource = new System.Resources.ResourceManager("Acos3ContactlessCardToolWidget.UIMessages", System.Reflection.Assembly.GetExecutingAssembly());

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The order of these items must match the index switch in SelectedCodeType.
			ComboBoxCodeTypes.Items.Clear();
			ComboBoxCodeTypes.Items.Add(localResource.GetString("IssuerCodeIC"));
			ComboBoxCodeTypes.Items.Add(localResource.GetString("PIN"));
			ComboBoxCodeTypes.Items.Add(localResource.GetString("ApplicationCode1"));
			ComboBoxCodeTypes.Items.Add(localResource.GetString("ApplicationCode2"));
			ComboBoxCodeTypes.Items.Add(localResource.GetString("ApplicationCode3"));
			ComboBoxCodeTypes.Items.Add(localResource.GetString("ApplicationCode4"));
			ComboBoxCodeTypes.Items.Add(localResource.GetString("ApplicationCode5"));

			// Selecting index 0 makes the issuer code the starting choice.
			ComboBoxCodeTypes.SelectedIndex = 0;

			DataGridViewHexCode.InitializeHexGrid(1, 8, 8);
		}

		#region public

		public SECURITY_CODE_TYPE SelectedCodeType
		{
			get
			{
				// With no selection (index -1) or an unknown index, the result falls back to
				// IssuerCode.
				switch(ComboBoxCodeTypes.SelectedIndex)
				{
					case 0: return SECURITY_CODE_TYPE.IssuerCode;
					case 1: return SECURITY_CODE_TYPE.PIN;
					case 2: return SECURITY_CODE_TYPE.AC1;
					case 3: return SECURITY_CODE_TYPE.AC2;
					case 4: return SECURITY_CODE_TYPE.AC3;
					case 5: return SECURITY_CODE_TYPE.AC4;
					case 6: return SECURITY_CODE_TYPE.AC5;
				}

				return SECURITY_CODE_TYPE.IssuerCode;
			}
		}

		public byte[] SelectedCode
		{
			get
			{
				// Reads whatever the grid holds at the time of the call, so it reflects edits made
				// after the checkbox was toggled.
				return DataGridViewHexCode.GetHexData();
			}
		}

		#endregion

		#region private methods

		private void ButtonSubmit_Click ( object sender, System.EventArgs e )
		{
			// The response is set before Close so the caller sees it once the form has closed.
			_response = USER_RESPONSE.Accept;
			this.Close();
		}

		private void ButtonCancel_Click ( object sender, System.EventArgs e )
		{
			_response = USER_RESPONSE.Cancel;
			this.Close();
		}

		private void CheckBoxDefaultIC_CheckedChanged ( object sender, System.EventArgs e )
		{
			if(this.CheckBoxDefaultIC.Checked)
			{
				byte[] defaultIC = {0x41, 0x43, 0x4F, 0x53, 0x54, 0x45, 0x53, 0x54};	// ACOSTEST
				// The grid is reinitialized with 0 before the fixed bytes are loaded, and with 8
				// when the box is unchecked, where eight zero bytes replace whatever was entered.
				DataGridViewHexCode.InitializeHexGrid(0);
				DataGridViewHexCode.SetHexData(defaultIC);
			}
			else
			{
				DataGridViewHexCode.InitializeHexGrid(8);
				DataGridViewHexCode.SetHexData(new byte[8]);
			}
		}

		private void DataGridViewHexCode_EventEditEndAtLastCell ()
		{
			// Moving focus to Submit after the last cell lets the user confirm without another
			// click.
			ButtonSubmit.Focus();
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSubmitCode));
			this.label1 = new System.Windows.Forms.Label();
			this.ComboBoxCodeTypes = new System.Windows.Forms.ComboBox();
			this.DataGridViewHexCode = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.CheckBoxDefaultIC = new System.Windows.Forms.CheckBox();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonSubmit = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCode)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// ComboBoxCodeTypes
			// 
			this.ComboBoxCodeTypes.AccessibleDescription = null;
			this.ComboBoxCodeTypes.AccessibleName = null;
			resources.ApplyResources(this.ComboBoxCodeTypes, "ComboBoxCodeTypes");
			this.ComboBoxCodeTypes.BackgroundImage = null;
			this.ComboBoxCodeTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxCodeTypes.Font = null;
			this.ComboBoxCodeTypes.FormattingEnabled = true;
			this.ComboBoxCodeTypes.Name = "ComboBoxCodeTypes";
			// 
			// DataGridViewHexCode
			// 
			this.DataGridViewHexCode.AccessibleDescription = null;
			this.DataGridViewHexCode.AccessibleName = null;
			this.DataGridViewHexCode.AllowUserToAddRows = false;
			this.DataGridViewHexCode.AllowUserToDeleteRows = false;
			this.DataGridViewHexCode.AllowUserToResizeColumns = false;
			this.DataGridViewHexCode.AllowUserToResizeRows = false;
			resources.ApplyResources(this.DataGridViewHexCode, "DataGridViewHexCode");
			this.DataGridViewHexCode.AutoResize = true;
			this.DataGridViewHexCode.BackgroundColor = System.Drawing.Color.White;
			this.DataGridViewHexCode.BackgroundImage = null;
			this.DataGridViewHexCode.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.DataGridViewHexCode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridViewHexCode.ColumnHeadersVisible = false;
			this.DataGridViewHexCode.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.DataGridViewHexCode.Font = null;
			this.DataGridViewHexCode.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
			this.DataGridViewHexCode.Name = "DataGridViewHexCode";
			this.DataGridViewHexCode.NumberOfColumns = 0;
			this.DataGridViewHexCode.NumberOfEnabledCells = 0;
			this.DataGridViewHexCode.NumberOfRows = 0;
			this.DataGridViewHexCode.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.DataGridViewHexCode.RowHeadersVisible = false;
			this.DataGridViewHexCode.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DataGridViewHexCode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DataGridViewHexCode.ShowCellErrors = false;
			this.DataGridViewHexCode.ShowCellToolTips = false;
			this.DataGridViewHexCode.ShowEditingIcon = false;
			this.DataGridViewHexCode.ShowRowErrors = false;
			this.DataGridViewHexCode.UseColorScheme = true;
			this.DataGridViewHexCode.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexCode_EventEditEndAtLastCell);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.CheckBoxDefaultIC);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.ComboBoxCodeTypes);
			this.groupBox1.Controls.Add(this.DataGridViewHexCode);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// CheckBoxDefaultIC
			// 
			this.CheckBoxDefaultIC.AccessibleDescription = null;
			this.CheckBoxDefaultIC.AccessibleName = null;
			resources.ApplyResources(this.CheckBoxDefaultIC, "CheckBoxDefaultIC");
			this.CheckBoxDefaultIC.BackgroundImage = null;
			this.CheckBoxDefaultIC.Font = null;
			this.CheckBoxDefaultIC.Name = "CheckBoxDefaultIC";
			this.CheckBoxDefaultIC.UseVisualStyleBackColor = true;
			this.CheckBoxDefaultIC.CheckedChanged += new System.EventHandler(this.CheckBoxDefaultIC_CheckedChanged);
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
			// ButtonSubmit
			// 
			this.ButtonSubmit.AccessibleDescription = null;
			this.ButtonSubmit.AccessibleName = null;
			resources.ApplyResources(this.ButtonSubmit, "ButtonSubmit");
			this.ButtonSubmit.BackColor = System.Drawing.SystemColors.Control;
			this.ButtonSubmit.BackgroundImage = null;
			this.ButtonSubmit.Font = null;
			this.ButtonSubmit.Name = "ButtonSubmit";
			this.ButtonSubmit.UseVisualStyleBackColor = false;
			this.ButtonSubmit.Click += new System.EventHandler(this.ButtonSubmit_Click);
			// 
			// FormSubmitCode
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightGray;
			this.BackgroundImage = null;
			this.ControlBox = false;
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonSubmit);
			this.Controls.Add(this.groupBox1);
			this.Font = null;
			this.Icon = null;
			this.Name = "FormSubmitCode";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCode)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
