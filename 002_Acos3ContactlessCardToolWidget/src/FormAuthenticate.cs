/*
 * Collects the inputs for an authentication exchange between a terminal and a card, then hands
 * them back to whoever opened the dialog. The DES/3DES choice sets the key grids to 8 or 16 bytes.
 * Two buttons fill the card random number (from controller.startSession) and an 8-byte terminal
 * challenge. The Encrypt button passes the algorithm, card random and terminal key to
 * controller.encryptForAuthenticate and shows the result. Authenticate or Cancel records _response
 * and closes the form, after which the caller reads the Selected* properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Diagnostics;

using RALNONO.Utilities;
using RALNONO.Gui;
using RALNONO.Gui.CustomControls;


namespace Acos3ContactlessCardToolWidget
{
	public class FormAuthenticate : FormNotifier
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton RadioButton3DES;
		private System.Windows.Forms.RadioButton RadioButtonDES;
		private System.Windows.Forms.GroupBox groupBox3;
		private DataGridViewHex DataGridViewHexCardKey;
		private System.Windows.Forms.Button ButtonGenerateRandomNumber;
		private System.Windows.Forms.Button ButtonGetCardRandomNumber;
		private System.Windows.Forms.GroupBox groupBox6;
		private DataGridViewHex DataGridViewHexParameterTerminalChallenge;
		private System.Windows.Forms.GroupBox groupBox5;
		private DataGridViewHex DataGridViewHexTerminalKey;
		private System.Windows.Forms.GroupBox groupBox4;
		private DataGridViewHex DataGridViewHexCardRandomNumber;
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.Button ButtonAuthenticate;
		private System.Windows.Forms.Button ButtonEncrypt;
		private System.Windows.Forms.GroupBox groupBox9;
		private DataGridViewHex DataGridViewHexEncryptedData;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox8;
		private DataGridViewHex DataGridViewHexParameterEncryptedData;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAuthenticate));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ButtonEncrypt = new System.Windows.Forms.Button();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.DataGridViewHexEncryptedData = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
			this.ButtonGetCardRandomNumber = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.DataGridViewHexTerminalKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.DataGridViewHexCardRandomNumber = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.DataGridViewHexCardKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.RadioButton3DES = new System.Windows.Forms.RadioButton();
			this.RadioButtonDES = new System.Windows.Forms.RadioButton();
			this.ButtonGenerateRandomNumber = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.DataGridViewHexParameterTerminalChallenge = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonAuthenticate = new System.Windows.Forms.Button();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.DataGridViewHexParameterEncryptedData = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.DataGridViewHexEncryptedData).BeginInit();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.DataGridViewHexTerminalKey).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.DataGridViewHexCardRandomNumber).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.DataGridViewHexCardKey).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.DataGridViewHexParameterTerminalChallenge).BeginInit();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.DataGridViewHexParameterEncryptedData).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.ButtonEncrypt,
																					this.groupBox9,
																					this.ButtonGetCardRandomNumber,
																					this.groupBox5,
																					this.groupBox4,
																					this.groupBox3,
																					this.groupBox2});
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// ButtonEncrypt
			// 
			this.ButtonEncrypt.AccessibleDescription = null;
			this.ButtonEncrypt.AccessibleName = null;
			resources.ApplyResources(this.ButtonEncrypt, "ButtonEncrypt");
			this.ButtonEncrypt.BackColor = System.Drawing.SystemColors.Control;
			this.ButtonEncrypt.BackgroundImage = null;
			this.ButtonEncrypt.Font = null;
			this.ButtonEncrypt.Name = "ButtonEncrypt";
			this.ButtonEncrypt.UseVisualStyleBackColor = false;
			this.ButtonEncrypt.Click += new System.EventHandler(this.ButtonEncrypt_Click);
			// 
			// groupBox9
			// 
			this.groupBox9.AccessibleDescription = null;
			this.groupBox9.AccessibleName = null;
			resources.ApplyResources(this.groupBox9, "groupBox9");
			this.groupBox9.BackColor = System.Drawing.Color.LightGray;
			this.groupBox9.BackgroundImage = null;
			this.groupBox9.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.DataGridViewHexEncryptedData});
			this.groupBox9.Font = null;
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.TabStop = false;
			// 
			// DataGridViewHexEncryptedData
			// 
			this.DataGridViewHexEncryptedData.AccessibleDescription = null;
			this.DataGridViewHexEncryptedData.AccessibleName = null;
			this.DataGridViewHexEncryptedData.AllowUserToAddRows = false;
			this.DataGridViewHexEncryptedData.AllowUserToDeleteRows = false;
			this.DataGridViewHexEncryptedData.AllowUserToResizeColumns = false;
			this.DataGridViewHexEncryptedData.AllowUserToResizeRows = false;
			resources.ApplyResources(this.DataGridViewHexEncryptedData, "DataGridViewHexEncryptedData");
			this.DataGridViewHexEncryptedData.AutoResize = true;
			this.DataGridViewHexEncryptedData.BackgroundColor = System.Drawing.Color.White;
			this.DataGridViewHexEncryptedData.BackgroundImage = null;
			this.DataGridViewHexEncryptedData.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.DataGridViewHexEncryptedData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridViewHexEncryptedData.ColumnHeadersVisible = false;
			this.DataGridViewHexEncryptedData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.DataGridViewHexEncryptedData.Font = null;
			this.DataGridViewHexEncryptedData.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
			this.DataGridViewHexEncryptedData.Name = "DataGridViewHexEncryptedData";
			this.DataGridViewHexEncryptedData.NumberOfColumns = 0;
			this.DataGridViewHexEncryptedData.NumberOfEnabledCells = 0;
			this.DataGridViewHexEncryptedData.NumberOfRows = 0;
			this.DataGridViewHexEncryptedData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.DataGridViewHexEncryptedData.RowHeadersVisible = false;
			this.DataGridViewHexEncryptedData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DataGridViewHexEncryptedData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DataGridViewHexEncryptedData.ShowCellErrors = false;
			this.DataGridViewHexEncryptedData.ShowCellToolTips = false;
			this.DataGridViewHexEncryptedData.ShowEditingIcon = false;
			this.DataGridViewHexEncryptedData.ShowRowErrors = false;
			this.DataGridViewHexEncryptedData.UseColorScheme = true;
			// 
			// ButtonGetCardRandomNumber
			// 
			this.ButtonGetCardRandomNumber.AccessibleDescription = null;
			this.ButtonGetCardRandomNumber.AccessibleName = null;
			resources.ApplyResources(this.ButtonGetCardRandomNumber, "ButtonGetCardRandomNumber");
			this.ButtonGetCardRandomNumber.BackColor = System.Drawing.SystemColors.Control;
			this.ButtonGetCardRandomNumber.BackgroundImage = null;
			this.ButtonGetCardRandomNumber.Font = null;
			this.ButtonGetCardRandomNumber.Name = "ButtonGetCardRandomNumber";
			this.ButtonGetCardRandomNumber.UseVisualStyleBackColor = false;
			this.ButtonGetCardRandomNumber.Click += new System.EventHandler(this.ButtonGetCardRandomNumber_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.AccessibleDescription = null;
			this.groupBox5.AccessibleName = null;
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.BackColor = System.Drawing.Color.LightGray;
			this.groupBox5.BackgroundImage = null;
			this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.DataGridViewHexTerminalKey});
			this.groupBox5.Font = null;
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// DataGridViewHexTerminalKey
			// 
			this.DataGridViewHexTerminalKey.AccessibleDescription = null;
			this.DataGridViewHexTerminalKey.AccessibleName = null;
			this.DataGridViewHexTerminalKey.AllowUserToAddRows = false;
			this.DataGridViewHexTerminalKey.AllowUserToDeleteRows = false;
			this.DataGridViewHexTerminalKey.AllowUserToResizeColumns = false;
			this.DataGridViewHexTerminalKey.AllowUserToResizeRows = false;
			resources.ApplyResources(this.DataGridViewHexTerminalKey, "DataGridViewHexTerminalKey");
			this.DataGridViewHexTerminalKey.AutoResize = true;
			this.DataGridViewHexTerminalKey.BackgroundColor = System.Drawing.Color.White;
			this.DataGridViewHexTerminalKey.BackgroundImage = null;
			this.DataGridViewHexTerminalKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.DataGridViewHexTerminalKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridViewHexTerminalKey.ColumnHeadersVisible = false;
			this.DataGridViewHexTerminalKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.DataGridViewHexTerminalKey.Font = null;
			this.DataGridViewHexTerminalKey.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
			this.DataGridViewHexTerminalKey.Name = "DataGridViewHexTerminalKey";
			this.DataGridViewHexTerminalKey.NumberOfColumns = 0;
			this.DataGridViewHexTerminalKey.NumberOfEnabledCells = 0;
			this.DataGridViewHexTerminalKey.NumberOfRows = 0;
			this.DataGridViewHexTerminalKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.DataGridViewHexTerminalKey.RowHeadersVisible = false;
			this.DataGridViewHexTerminalKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DataGridViewHexTerminalKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DataGridViewHexTerminalKey.ShowCellErrors = false;
			this.DataGridViewHexTerminalKey.ShowCellToolTips = false;
			this.DataGridViewHexTerminalKey.ShowEditingIcon = false;
			this.DataGridViewHexTerminalKey.ShowRowErrors = false;
			this.DataGridViewHexTerminalKey.UseColorScheme = true;
			this.DataGridViewHexTerminalKey.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexTerminalKey_EventEditEndAtLastCell);
			// 
			// groupBox4
			// 
			this.groupBox4.AccessibleDescription = null;
			this.groupBox4.AccessibleName = null;
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.BackColor = System.Drawing.Color.LightGray;
			this.groupBox4.BackgroundImage = null;
			this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.DataGridViewHexCardRandomNumber});
			this.groupBox4.Font = null;
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// DataGridViewHexCardRandomNumber
			// 
			this.DataGridViewHexCardRandomNumber.AccessibleDescription = null;
			this.DataGridViewHexCardRandomNumber.AccessibleName = null;
			this.DataGridViewHexCardRandomNumber.AllowUserToAddRows = false;
			this.DataGridViewHexCardRandomNumber.AllowUserToDeleteRows = false;
			this.DataGridViewHexCardRandomNumber.AllowUserToResizeColumns = false;
			this.DataGridViewHexCardRandomNumber.AllowUserToResizeRows = false;
			resources.ApplyResources(this.DataGridViewHexCardRandomNumber, "DataGridViewHexCardRandomNumber");
			this.DataGridViewHexCardRandomNumber.AutoResize = true;
			this.DataGridViewHexCardRandomNumber.BackgroundColor = System.Drawing.Color.White;
			this.DataGridViewHexCardRandomNumber.BackgroundImage = null;
			this.DataGridViewHexCardRandomNumber.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.DataGridViewHexCardRandomNumber.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridViewHexCardRandomNumber.ColumnHeadersVisible = false;
			this.DataGridViewHexCardRandomNumber.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.DataGridViewHexCardRandomNumber.Font = null;
			this.DataGridViewHexCardRandomNumber.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
			this.DataGridViewHexCardRandomNumber.Name = "DataGridViewHexCardRandomNumber";
			this.DataGridViewHexCardRandomNumber.NumberOfColumns = 0;
			this.DataGridViewHexCardRandomNumber.NumberOfEnabledCells = 0;
			this.DataGridViewHexCardRandomNumber.NumberOfRows = 0;
			this.DataGridViewHexCardRandomNumber.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.DataGridViewHexCardRandomNumber.RowHeadersVisible = false;
			this.DataGridViewHexCardRandomNumber.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DataGridViewHexCardRandomNumber.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DataGridViewHexCardRandomNumber.ShowCellErrors = false;
			this.DataGridViewHexCardRandomNumber.ShowCellToolTips = false;
			this.DataGridViewHexCardRandomNumber.ShowEditingIcon = false;
			this.DataGridViewHexCardRandomNumber.ShowRowErrors = false;
			this.DataGridViewHexCardRandomNumber.UseColorScheme = true;
			this.DataGridViewHexCardRandomNumber.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexCardRandomNumber_EventEditEndAtLastCell);
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = null;
			this.groupBox3.AccessibleName = null;
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.BackColor = System.Drawing.Color.LightGray;
			this.groupBox3.BackgroundImage = null;
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.DataGridViewHexCardKey});
			this.groupBox3.Font = null;
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// DataGridViewHexCardKey
			// 
			this.DataGridViewHexCardKey.AccessibleDescription = null;
			this.DataGridViewHexCardKey.AccessibleName = null;
			this.DataGridViewHexCardKey.AllowUserToAddRows = false;
			this.DataGridViewHexCardKey.AllowUserToDeleteRows = false;
			this.DataGridViewHexCardKey.AllowUserToResizeColumns = false;
			this.DataGridViewHexCardKey.AllowUserToResizeRows = false;
			resources.ApplyResources(this.DataGridViewHexCardKey, "DataGridViewHexCardKey");
			this.DataGridViewHexCardKey.AutoResize = true;
			this.DataGridViewHexCardKey.BackgroundColor = System.Drawing.Color.White;
			this.DataGridViewHexCardKey.BackgroundImage = null;
			this.DataGridViewHexCardKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.DataGridViewHexCardKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridViewHexCardKey.ColumnHeadersVisible = false;
			this.DataGridViewHexCardKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.DataGridViewHexCardKey.Font = null;
			this.DataGridViewHexCardKey.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
			this.DataGridViewHexCardKey.Name = "DataGridViewHexCardKey";
			this.DataGridViewHexCardKey.NumberOfColumns = 0;
			this.DataGridViewHexCardKey.NumberOfEnabledCells = 0;
			this.DataGridViewHexCardKey.NumberOfRows = 0;
			this.DataGridViewHexCardKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.DataGridViewHexCardKey.RowHeadersVisible = false;
			this.DataGridViewHexCardKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DataGridViewHexCardKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DataGridViewHexCardKey.ShowCellErrors = false;
			this.DataGridViewHexCardKey.ShowCellToolTips = false;
			this.DataGridViewHexCardKey.ShowEditingIcon = false;
			this.DataGridViewHexCardKey.ShowRowErrors = false;
			this.DataGridViewHexCardKey.UseColorScheme = true;
			this.DataGridViewHexCardKey.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexCardKey_EventEditEndAtLastCell);
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackColor = System.Drawing.Color.LightGray;
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.RadioButton3DES,
																					this.RadioButtonDES});
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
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
			this.RadioButton3DES.CheckedChanged += new System.EventHandler(this.RadioButton3DES_CheckedChanged);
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
			this.RadioButtonDES.CheckedChanged += new System.EventHandler(this.RadioButtonDES_CheckedChanged);
			// 
			// ButtonGenerateRandomNumber
			// 
			this.ButtonGenerateRandomNumber.AccessibleDescription = null;
			this.ButtonGenerateRandomNumber.AccessibleName = null;
			resources.ApplyResources(this.ButtonGenerateRandomNumber, "ButtonGenerateRandomNumber");
			this.ButtonGenerateRandomNumber.BackColor = System.Drawing.SystemColors.Control;
			this.ButtonGenerateRandomNumber.BackgroundImage = null;
			this.ButtonGenerateRandomNumber.Font = null;
			this.ButtonGenerateRandomNumber.Name = "ButtonGenerateRandomNumber";
			this.ButtonGenerateRandomNumber.UseVisualStyleBackColor = false;
			this.ButtonGenerateRandomNumber.Click += new System.EventHandler(this.ButtonGenerateRandomNumber_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.AccessibleDescription = null;
			this.groupBox6.AccessibleName = null;
			resources.ApplyResources(this.groupBox6, "groupBox6");
			this.groupBox6.BackColor = System.Drawing.Color.LightGray;
			this.groupBox6.BackgroundImage = null;
			this.groupBox6.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.DataGridViewHexParameterTerminalChallenge});
			this.groupBox6.Font = null;
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			// 
			// DataGridViewHexParameterTerminalChallenge
			// 
			this.DataGridViewHexParameterTerminalChallenge.AccessibleDescription = null;
			this.DataGridViewHexParameterTerminalChallenge.AccessibleName = null;
			this.DataGridViewHexParameterTerminalChallenge.AllowUserToAddRows = false;
			this.DataGridViewHexParameterTerminalChallenge.AllowUserToDeleteRows = false;
			this.DataGridViewHexParameterTerminalChallenge.AllowUserToResizeColumns = false;
			this.DataGridViewHexParameterTerminalChallenge.AllowUserToResizeRows = false;
			resources.ApplyResources(this.DataGridViewHexParameterTerminalChallenge, "DataGridViewHexParameterTerminalChallenge");
			this.DataGridViewHexParameterTerminalChallenge.AutoResize = true;
			this.DataGridViewHexParameterTerminalChallenge.BackgroundColor = System.Drawing.Color.White;
			this.DataGridViewHexParameterTerminalChallenge.BackgroundImage = null;
			this.DataGridViewHexParameterTerminalChallenge.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.DataGridViewHexParameterTerminalChallenge.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridViewHexParameterTerminalChallenge.ColumnHeadersVisible = false;
			this.DataGridViewHexParameterTerminalChallenge.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.DataGridViewHexParameterTerminalChallenge.Font = null;
			this.DataGridViewHexParameterTerminalChallenge.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
			this.DataGridViewHexParameterTerminalChallenge.Name = "DataGridViewHexParameterTerminalChallenge";
			this.DataGridViewHexParameterTerminalChallenge.NumberOfColumns = 0;
			this.DataGridViewHexParameterTerminalChallenge.NumberOfEnabledCells = 0;
			this.DataGridViewHexParameterTerminalChallenge.NumberOfRows = 0;
			this.DataGridViewHexParameterTerminalChallenge.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.DataGridViewHexParameterTerminalChallenge.RowHeadersVisible = false;
			this.DataGridViewHexParameterTerminalChallenge.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DataGridViewHexParameterTerminalChallenge.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DataGridViewHexParameterTerminalChallenge.ShowCellErrors = false;
			this.DataGridViewHexParameterTerminalChallenge.ShowCellToolTips = false;
			this.DataGridViewHexParameterTerminalChallenge.ShowEditingIcon = false;
			this.DataGridViewHexParameterTerminalChallenge.ShowRowErrors = false;
			this.DataGridViewHexParameterTerminalChallenge.UseColorScheme = true;
			this.DataGridViewHexParameterTerminalChallenge.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexTerminalRandomNumber_EventEditEndAtLastCell);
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
			// ButtonAuthenticate
			// 
			this.ButtonAuthenticate.AccessibleDescription = null;
			this.ButtonAuthenticate.AccessibleName = null;
			resources.ApplyResources(this.ButtonAuthenticate, "ButtonAuthenticate");
			this.ButtonAuthenticate.BackColor = System.Drawing.SystemColors.Control;
			this.ButtonAuthenticate.BackgroundImage = null;
			this.ButtonAuthenticate.Font = null;
			this.ButtonAuthenticate.Name = "ButtonAuthenticate";
			this.ButtonAuthenticate.UseVisualStyleBackColor = false;
			this.ButtonAuthenticate.Click += new System.EventHandler(this.ButtonAuthenticate_Click);
			// 
			// groupBox7
			// 
			this.groupBox7.AccessibleDescription = null;
			this.groupBox7.AccessibleName = null;
			resources.ApplyResources(this.groupBox7, "groupBox7");
			this.groupBox7.BackgroundImage = null;
			this.groupBox7.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.groupBox8,
																					this.groupBox6,
																					this.ButtonAuthenticate,
																					this.ButtonGenerateRandomNumber});
			this.groupBox7.Font = null;
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabStop = false;
			// 
			// groupBox8
			// 
			this.groupBox8.AccessibleDescription = null;
			this.groupBox8.AccessibleName = null;
			resources.ApplyResources(this.groupBox8, "groupBox8");
			this.groupBox8.BackColor = System.Drawing.Color.LightGray;
			this.groupBox8.BackgroundImage = null;
			this.groupBox8.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.DataGridViewHexParameterEncryptedData});
			this.groupBox8.Font = null;
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.TabStop = false;
			// 
			// DataGridViewHexParameterEncryptedData
			// 
			this.DataGridViewHexParameterEncryptedData.AccessibleDescription = null;
			this.DataGridViewHexParameterEncryptedData.AccessibleName = null;
			this.DataGridViewHexParameterEncryptedData.AllowUserToAddRows = false;
			this.DataGridViewHexParameterEncryptedData.AllowUserToDeleteRows = false;
			this.DataGridViewHexParameterEncryptedData.AllowUserToResizeColumns = false;
			this.DataGridViewHexParameterEncryptedData.AllowUserToResizeRows = false;
			resources.ApplyResources(this.DataGridViewHexParameterEncryptedData, "DataGridViewHexParameterEncryptedData");
			this.DataGridViewHexParameterEncryptedData.AutoResize = true;
			this.DataGridViewHexParameterEncryptedData.BackgroundColor = System.Drawing.Color.White;
			this.DataGridViewHexParameterEncryptedData.BackgroundImage = null;
			this.DataGridViewHexParameterEncryptedData.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.DataGridViewHexParameterEncryptedData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridViewHexParameterEncryptedData.ColumnHeadersVisible = false;
			this.DataGridViewHexParameterEncryptedData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.DataGridViewHexParameterEncryptedData.Font = null;
			this.DataGridViewHexParameterEncryptedData.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
			this.DataGridViewHexParameterEncryptedData.Name = "DataGridViewHexParameterEncryptedData";
			this.DataGridViewHexParameterEncryptedData.NumberOfColumns = 0;
			this.DataGridViewHexParameterEncryptedData.NumberOfEnabledCells = 0;
			this.DataGridViewHexParameterEncryptedData.NumberOfRows = 0;
			this.DataGridViewHexParameterEncryptedData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.DataGridViewHexParameterEncryptedData.RowHeadersVisible = false;
			this.DataGridViewHexParameterEncryptedData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DataGridViewHexParameterEncryptedData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DataGridViewHexParameterEncryptedData.ShowCellErrors = false;
			this.DataGridViewHexParameterEncryptedData.ShowCellToolTips = false;
			this.DataGridViewHexParameterEncryptedData.ShowEditingIcon = false;
			this.DataGridViewHexParameterEncryptedData.ShowRowErrors = false;
			this.DataGridViewHexParameterEncryptedData.UseColorScheme = true;
			// 
			// FormAuthenticate
			// 
			this.AcceptButton = this.ButtonAuthenticate;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightGray;
			this.BackgroundImage = null;
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox7,
																		  this.ButtonCancel,
																		  this.groupBox1});
			this.Font = null;
			this.Icon = null;
			this.Name = "FormAuthenticate";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.DataGridViewHexEncryptedData).EndInit();
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.DataGridViewHexTerminalKey).EndInit();
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.DataGridViewHexCardRandomNumber).EndInit();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.DataGridViewHexCardKey).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.DataGridViewHexParameterTerminalChallenge).EndInit();
			this.groupBox7.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.DataGridViewHexParameterEncryptedData).EndInit();
			this.ResumeLayout(false);
		}

		#region "Instance Variables"
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Card command object supplied by the caller. It is used to start the session and to
		/// compute the encrypted data.
		/// </summary>
		private CCardCommands controller;
		#endregion

		#region "Constructors"
		public FormAuthenticate(CCardCommands controller)
		{

			// This call is required by the Windows Forms Designer.
			InitializeComponent();

			// Add any initialization after the InitializeComponent() call
			this.controller = controller;
			// Setting this raises RadioButtonDES_CheckedChanged. DES is therefore the default, and
			// SelectedEncryptionAlgorithm reports DES until 3DES is picked.
			RadioButtonDES.Checked = true;

			DataGridViewHexCardKey.InitializeHexGrid(1, 8, 8);
			DataGridViewHexCardRandomNumber.InitializeHexGrid(1, 8, 8);
			// Unlike the other grids, this one gets 0 as its third argument. It is only filled by
			// ButtonEncrypt_Click.
			DataGridViewHexEncryptedData.InitializeHexGrid(1, 8, 0);
			DataGridViewHexTerminalKey.InitializeHexGrid(1, 8, 8);
			DataGridViewHexParameterTerminalChallenge.InitializeHexGrid(1, 8, 8);
			DataGridViewHexParameterEncryptedData.InitializeHexGrid(1, 8, 8);
		}
		#endregion
		#region "Public Properties"
		/// <summary>
		/// Any state other than DES checked maps to TriDES.
		/// </summary>
		public RALNONO.SmartCard.Acos3Combi.ENCRYPTION_ALGORITHM SelectedEncryptionAlgorithm
		{
			get 
			{
				if (RadioButtonDES.Checked)
					return RALNONO.SmartCard.Acos3Combi.ENCRYPTION_ALGORITHM.DES;
				else
					return RALNONO.SmartCard.Acos3Combi.ENCRYPTION_ALGORITHM.TriDES;
			}
		}

		public byte[] SelectedCardKey
		{
			// The byte count follows the current grid size: 8 for DES, 16 for 3DES after resizing.
			get	{ return DataGridViewHexCardKey.GetHexData(); }
		}

		public byte[] SelectedTerminalKey
		{
			get { return DataGridViewHexTerminalKey.GetHexData(); }
		}

		public byte[] SelectedCardRandomNumber
		{
			get { return DataGridViewHexCardRandomNumber.GetHexData(); }
		}

		public byte[] SelectedTerminalRandomNumber
		{
			get { return DataGridViewHexParameterTerminalChallenge.GetHexData(); }
		}

		public byte[] SelectedEncryptedData
		{
			get { return DataGridViewHexParameterEncryptedData.GetHexData(); }
		}

		#endregion

		#region "Event Handlers"
		private void RadioButtonDES_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires on the button being unchecked as well as the one being checked.
			// This guard makes each switch resize only once, from the newly checked side.
			if (((RadioButton)sender).Checked == true)
			{
				DataGridViewHexCardKey.ResizeHexGrid(1, 8, 8, false);
				DataGridViewHexTerminalKey.ResizeHexGrid(1, 8, 8, false);
			}
		}

		private void RadioButton3DES_CheckedChanged(object sender, System.EventArgs e)
		{
			if (((RadioButton)sender).Checked == true)
			{
				// 3DES keys span two rows of 8 cells, so each key grid holds 16 bytes.
				DataGridViewHexCardKey.ResizeHexGrid(2, 8, 16, false);
				DataGridViewHexTerminalKey.ResizeHexGrid(2, 8, 16, false);
			}
		}

		private void ButtonGetCardRandomNumber_Click(object sender, System.EventArgs e)
		{		
			byte[] random = controller.startSession();

			// A null from startSession becomes an eight-byte zero array, so the grid still
			// receives eight cells.
			if (random == null)
				random = new byte[8];

			DataGridViewHexCardRandomNumber.SetHexData(random);
		}

		private void ButtonGenerateRandomNumber_Click(object sender, System.EventArgs e)
		{
			// The length 8 matches the eight-cell challenge grid.
			byte[] terminalRandom = Utilities.getRandomNumber(8);
			DataGridViewHexParameterTerminalChallenge.SetHexData(terminalRandom);

			ButtonAuthenticate.Focus();
		}

		private void ButtonAuthenticate_Click(object sender, System.EventArgs e)
		{
			// _response is not declared in this class. The code that opened the form uses it to
			// tell Accept from Cancel after Close.
			_response = USER_RESPONSE.Accept;
			Close();
		}

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			_response = USER_RESPONSE.Cancel;
			Close();
		}

		/// <summary>
		/// These handlers chain focus in entry order: card key, get card random, card random,
		/// terminal key, generate, authenticate.
		/// </summary>
		private void DataGridViewHexCardKey_EventEditEndAtLastCell()
		{
			ButtonGetCardRandomNumber.Focus();
		}

		private void DataGridViewHexCardRandomNumber_EventEditEndAtLastCell()
		{
			DataGridViewHexTerminalKey.Focus();
		}

		private void DataGridViewHexTerminalKey_EventEditEndAtLastCell()
		{
			ButtonGenerateRandomNumber.Focus();
		}

		private void DataGridViewHexTerminalRandomNumber_EventEditEndAtLastCell()
		{
			ButtonAuthenticate.Focus();
		}
		#endregion

		private void ButtonEncrypt_Click(object sender, System.EventArgs e)
		{
			// The terminal key and card random are read from the grids at click time, so editing
			// them later needs another Encrypt. The result goes to both the display grid and the
			// parameter grid that SelectedEncryptedData returns.
			byte[] encdata = controller.encryptForAuthenticate(SelectedEncryptionAlgorithm, SelectedCardRandomNumber, SelectedTerminalKey);
			DataGridViewHexEncryptedData.SetHexData(encdata);
			DataGridViewHexParameterEncryptedData.SetHexData(encdata);
		}
	}
}
