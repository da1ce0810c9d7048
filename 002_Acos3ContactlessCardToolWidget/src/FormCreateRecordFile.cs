/*
 * Lets the user define a record file as a two-byte file ID, a record count, a record length, read
 * and write access flags, and a secure-messaging flag for each direction. Every edit rebuilds an
 * Acos3RecordFile from the controls through the SelectedRecordFileDefinition getter, and
 * DisplayRecordFormat shows its bytes in the record grid as a live preview. A caller sets
 * FormMode, may preload a definition through the setter, and shows the form. Once the form closes,
 * the caller checks the inherited _response, which the Create and Cancel buttons set, and then
 * reads the definition back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RALNONO.SmartCard.Acos3Combi;
using System.Resources;
using System.Reflection;

namespace Acos3ContactlessCardToolWidget
{
    /// <summary>
    /// The _response field written by the button handlers is inherited from FormNotifier, which is
    /// where callers read the user's choice.
    /// </summary>
    public class FormCreateRecordFile : FormNotifier
    {
        System.Windows.Forms.GroupBox groupBox1;
        RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexFileID;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.GroupBox groupBox2;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.NumericUpDown NumericUpDownRecordCount;
        System.Windows.Forms.NumericUpDown NumericUpDownRecordLength;
        System.Windows.Forms.GroupBox groupBox3;
        System.Windows.Forms.CheckBox CheckBoxWriteSM;
        System.Windows.Forms.CheckBox CheckBoxWriteIC;
        System.Windows.Forms.CheckBox CheckBoxWritePIN;
        System.Windows.Forms.CheckBox CheckBoxWriteAC5;
        System.Windows.Forms.CheckBox CheckBoxWriteAC4;
        System.Windows.Forms.CheckBox CheckBoxWriteAC3;
        System.Windows.Forms.CheckBox CheckBoxWriteAC2;
        System.Windows.Forms.CheckBox CheckBoxWriteAC1;
        System.Windows.Forms.CheckBox CheckBoxReadSM;
        System.Windows.Forms.CheckBox CheckBoxReadIC;
        System.Windows.Forms.CheckBox CheckBoxReadPIN;
        System.Windows.Forms.CheckBox CheckBoxReadAC5;
        System.Windows.Forms.CheckBox CheckBoxReadAC4;
        System.Windows.Forms.CheckBox CheckBoxReadAC3;
        System.Windows.Forms.CheckBox CheckBoxReadAC2;
        System.Windows.Forms.CheckBox CheckBoxReadAC1;
        System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonCreate;
        System.Windows.Forms.GroupBox groupBox4;
        RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRecord;

        /// <summary>
        /// Holds components created with this container, such as the two hex grids, so Dispose can
        /// release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Supplies the localized window title and button caption that FormMode chooses.
        /// </summary>
        private ResourceManager localResource =
        new ResourceManager("Acos3ContactlessCardToolWidget.UIMessages",
        Assembly.GetExecutingAssembly());

        public enum FORM_MODE
        {
            New,
            Edit
        };

        private CExplorerTool controller;

        /// <summary>
        /// InitializeComponent must run before the grids are configured and before
        /// DisplayRecordFormat, because it creates the controls they use. The first preview
        /// reflects the designer defaults: count 1, length 1 and no flags set.
        /// </summary>
        public FormCreateRecordFile(CExplorerTool controller)
        {
            InitializeComponent();
            this.controller = controller;
            DataGridViewHexFileID.InitializeHexGrid(1, 2, 2);
            DataGridViewHexRecord.InitializeHexGrid(1, 7, 0);
            DisplayRecordFormat();
        }

        /// <summary>
        /// This property is write-only. New and Edit each change the window title and the Create
        /// button caption.
        /// </summary>
        public FORM_MODE FormMode
        {
            set
            {
                if (value == FORM_MODE.New)
                {
                    this.Text = localResource.GetString("CreateRecordFile");
                    ButtonCreate.Text = localResource.GetString("CreateRecordFile");
                }
                if (value == FORM_MODE.Edit)
                {
                    this.Text = localResource.GetString("EditRecordFile");
                    ButtonCreate.Text = localResource.GetString("UpdateRecordFile");
                }
            }
        }

        /// <summary>
        /// Each read builds a new definition from the current control state. Convert.ToByte cannot
        /// overflow here because both NumericUpDowns are limited to 1–255, so a count of 10 becomes
        /// byte 10. The file ID grid must return at least two bytes, because both indexes are read.
        /// </summary>
        public Acos3RecordFile SelectedRecordFileDefinition
        {
            get
            {
                byte[] tempId = DataGridViewHexFileID.GetHexData();
                Acos3FileId fileID = new Acos3FileId(tempId[0], tempId[1]);
                byte recordCount = Convert.ToByte(NumericUpDownRecordCount.Value);
                byte recordLength = Convert.ToByte(NumericUpDownRecordLength.Value);

                // default() starts every flag as false, so only the checkboxes that are ticked
                // grant a requirement.
                Acos3SecurityAttributes readSecAttributes = default(Acos3SecurityAttributes);
                readSecAttributes.AC1 = CheckBoxReadAC1.Checked;
                readSecAttributes.AC2 = CheckBoxReadAC2.Checked;
                readSecAttributes.AC3 = CheckBoxReadAC3.Checked;
                readSecAttributes.AC4 = CheckBoxReadAC4.Checked;
                readSecAttributes.AC5 = CheckBoxReadAC5.Checked;
                readSecAttributes.PIN = CheckBoxReadPIN.Checked;
                readSecAttributes.IC = CheckBoxReadIC.Checked;
                bool readSecMessaging = CheckBoxReadSM.Checked;

                Acos3SecurityAttributes writeSecAttributes = default(Acos3SecurityAttributes);
                writeSecAttributes.AC1 = CheckBoxWriteAC1.Checked;
                writeSecAttributes.AC2 = CheckBoxWriteAC2.Checked;
                writeSecAttributes.AC3 = CheckBoxWriteAC3.Checked;
                writeSecAttributes.AC4 = CheckBoxWriteAC4.Checked;
                writeSecAttributes.AC5 = CheckBoxWriteAC5.Checked;
                writeSecAttributes.PIN = CheckBoxWritePIN.Checked;
                writeSecAttributes.IC = CheckBoxWriteIC.Checked;
                bool writeSecMessaging = CheckBoxWriteSM.Checked;

                Acos3RecordFile newData = new Acos3RecordFile(fileID, recordCount, recordLength,
                    readSecAttributes, writeSecAttributes, readSecMessaging, writeSecMessaging);

                return newData;
            }
            set
            {
                // The definition is rebuilt from the incoming value's record number and bytes
                // before any control is filled. Assigning a Value outside 1–255 to a NumericUpDown
                // throws. Each Value or Checked assignment below can raise an event that calls
                // DisplayRecordFormat, which reads back half-updated controls. Only the last
                // refresh leaves the preview consistent.
                Acos3RecordFile definition = new Acos3RecordFile(value.RecordNo, value.getBytes());
                // Later change events may overwrite this preview with bytes rebuilt from the
                // controls.
                DataGridViewHexRecord.SetHexData(definition.getBytes());
                DataGridViewHexFileID.SetHexData(definition.FileId.getBytes());
                NumericUpDownRecordCount.Value = definition.RecordCount;
                NumericUpDownRecordLength.Value = definition.RecordLength;

                Acos3SecurityAttributes tempSecAttri = definition.ReadSecurityAttributes;
                CheckBoxReadAC1.Checked = tempSecAttri.AC1;
                CheckBoxReadAC2.Checked = tempSecAttri.AC2;
                CheckBoxReadAC3.Checked = tempSecAttri.AC3;
                CheckBoxReadAC4.Checked = tempSecAttri.AC4;
                CheckBoxReadAC5.Checked = tempSecAttri.AC5;
                CheckBoxReadPIN.Checked = tempSecAttri.PIN;
                CheckBoxReadIC.Checked = tempSecAttri.IC;
                CheckBoxReadSM.Checked = definition.ReadRequiresSecureMessaging;

                tempSecAttri = definition.WriteSecurityAttributes;
                CheckBoxWriteAC1.Checked = tempSecAttri.AC1;
                CheckBoxWriteAC2.Checked = tempSecAttri.AC2;
                CheckBoxWriteAC3.Checked = tempSecAttri.AC3;
                CheckBoxWriteAC4.Checked = tempSecAttri.AC4;
                CheckBoxWriteAC5.Checked = tempSecAttri.AC5;
                CheckBoxWritePIN.Checked = tempSecAttri.PIN;
                CheckBoxWriteIC.Checked = tempSecAttri.IC;
                CheckBoxWriteSM.Checked = definition.WriteRequiresSecureMessaging;
            }
        }

        /// <summary>
        /// _response is set before Close so that the caller sees Accept once the form is gone.
        /// </summary>
        private void ButtonCreate_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Accept;
            this.Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            this.Close();
        }

        /// <summary>
        /// If the typed value is above 255, the displayed text is forced back to "255", which is
        /// the upper bound.
        /// </summary>
        private void NumericUpDown_KeyUp(object sender, KeyEventArgs e)
        {
            NumericUpDown obj = (NumericUpDown)sender;
            if (Convert.ToInt16(obj.Value) > 255)
                obj.Text = "255";
        }

        /// <summary>
        /// Feeds the getter's encoding straight into the record grid, so the preview always uses
        /// the same conversion as the returned definition. Every change handler funnels through
        /// this method.
        /// </summary>
        private void DisplayRecordFormat()
        {
            DataGridViewHexRecord.SetHexData(SelectedRecordFileDefinition.getBytes());
        }

        /// <summary>
        /// Empty text is replaced with "1", which matches Minimum, before the preview is refreshed.
        /// </summary>
        private void NumericUpDown_Leave(object sender, EventArgs e)
        {
            NumericUpDown obj = (NumericUpDown)sender;
            if (obj.Text.Trim().Length <= 0)
                obj.Text = "1";
            DisplayRecordFormat();
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DisplayRecordFormat();
        }

        private void NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            DisplayRecordFormat();
        }

        /// <summary>
        /// The file ID grid refreshes the preview only when focus leaves it. Until then, the record
        /// bytes do not show ID edits.
        /// </summary>
        private void DataGridViewHexFileID_Leave(object sender, EventArgs e)
        {
            DisplayRecordFormat();
        }

        private void NumericUpDown_Scroll(object sender, ScrollEventArgs e)
        {
            DisplayRecordFormat();
        }

        /// <summary>
        /// Releases the container's components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from localized resources and sets both NumericUpDowns to the range
        /// 1–255, starting at 1. It wires every checkbox and both NumericUpDowns to the preview
        /// refresh handlers. ControlBox is false, so the two buttons are the only visible way to
        /// close the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCreateRecordFile));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexRecord = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CheckBoxWriteSM = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteIC = new System.Windows.Forms.CheckBox();
            this.CheckBoxWritePIN = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteAC5 = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteAC4 = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteAC3 = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteAC2 = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteAC1 = new System.Windows.Forms.CheckBox();
            this.NumericUpDownRecordCount = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDownRecordLength = new System.Windows.Forms.NumericUpDown();
            this.DataGridViewHexFileID = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CheckBoxReadSM = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadIC = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadPIN = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadAC5 = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadAC4 = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadAC3 = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadAC2 = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadAC1 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonCreate = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownRecordCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownRecordLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileID)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // groupBox1
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.NumericUpDownRecordCount);
            this.groupBox1.Controls.Add(this.NumericUpDownRecordLength);
            this.groupBox1.Controls.Add(this.DataGridViewHexFileID);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // groupBox4
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.DataGridViewHexRecord);
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // DataGridViewHexRecord
            this.DataGridViewHexRecord.AccessibleDescription = null;
            this.DataGridViewHexRecord.AccessibleName = null;
            this.DataGridViewHexRecord.AllowUserToAddRows = false;
            this.DataGridViewHexRecord.AllowUserToDeleteRows = false;
            this.DataGridViewHexRecord.AllowUserToResizeColumns = false;
            this.DataGridViewHexRecord.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexRecord, "DataGridViewHexRecord");
            this.DataGridViewHexRecord.AutoResize = true;
            this.DataGridViewHexRecord.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRecord.BackgroundImage = null;
            this.DataGridViewHexRecord.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRecord.ColumnHeadersVisible = false;
            this.DataGridViewHexRecord.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRecord.Font = null;
            this.DataGridViewHexRecord.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexRecord.Name = "DataGridViewHexRecord";
            this.DataGridViewHexRecord.NumberOfColumns = 0;
            this.DataGridViewHexRecord.NumberOfEnabledCells = 0;
            this.DataGridViewHexRecord.NumberOfRows = 0;
            this.DataGridViewHexRecord.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRecord.RowHeadersVisible = false;
            this.DataGridViewHexRecord.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRecord.ShowCellErrors = false;
            this.DataGridViewHexRecord.ShowCellToolTips = false;
            this.DataGridViewHexRecord.ShowEditingIcon = false;
            this.DataGridViewHexRecord.ShowRowErrors = false;
            this.DataGridViewHexRecord.UseColorScheme = true;
            // groupBox3
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.CheckBoxWriteSM);
            this.groupBox3.Controls.Add(this.CheckBoxWriteIC);
            this.groupBox3.Controls.Add(this.CheckBoxWritePIN);
            this.groupBox3.Controls.Add(this.CheckBoxWriteAC5);
            this.groupBox3.Controls.Add(this.CheckBoxWriteAC4);
            this.groupBox3.Controls.Add(this.CheckBoxWriteAC3);
            this.groupBox3.Controls.Add(this.CheckBoxWriteAC2);
            this.groupBox3.Controls.Add(this.CheckBoxWriteAC1);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // CheckBoxWriteSM
            this.CheckBoxWriteSM.AccessibleDescription = null;
            this.CheckBoxWriteSM.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteSM, "CheckBoxWriteSM");
            this.CheckBoxWriteSM.BackgroundImage = null;
            this.CheckBoxWriteSM.Font = null;
            this.CheckBoxWriteSM.Name = "CheckBoxWriteSM";
            this.CheckBoxWriteSM.UseVisualStyleBackColor = true;
            this.CheckBoxWriteSM.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // CheckBoxWriteIC
            this.CheckBoxWriteIC.AccessibleDescription = null;
            this.CheckBoxWriteIC.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteIC, "CheckBoxWriteIC");
            this.CheckBoxWriteIC.BackgroundImage = null;
            this.CheckBoxWriteIC.Font = null;
            this.CheckBoxWriteIC.Name = "CheckBoxWriteIC";
            this.CheckBoxWriteIC.UseVisualStyleBackColor = true;
            this.CheckBoxWriteIC.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // CheckBoxWritePIN
            this.CheckBoxWritePIN.AccessibleDescription = null;
            this.CheckBoxWritePIN.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWritePIN, "CheckBoxWritePIN");
            this.CheckBoxWritePIN.BackgroundImage = null;
            this.CheckBoxWritePIN.Font = null;
            this.CheckBoxWritePIN.Name = "CheckBoxWritePIN";
            this.CheckBoxWritePIN.UseVisualStyleBackColor = true;
            this.CheckBoxWritePIN.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // CheckBoxWriteAC5
            this.CheckBoxWriteAC5.AccessibleDescription = null;
            this.CheckBoxWriteAC5.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteAC5, "CheckBoxWriteAC5");
            this.CheckBoxWriteAC5.BackgroundImage = null;
            this.CheckBoxWriteAC5.Font = null;
            this.CheckBoxWriteAC5.Name = "CheckBoxWriteAC5";
            this.CheckBoxWriteAC5.UseVisualStyleBackColor = true;
            this.CheckBoxWriteAC5.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // CheckBoxWriteAC4
            this.CheckBoxWriteAC4.AccessibleDescription = null;
            this.CheckBoxWriteAC4.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteAC4, "CheckBoxWriteAC4");
            this.CheckBoxWriteAC4.BackgroundImage = null;
            this.CheckBoxWriteAC4.Font = null;
            this.CheckBoxWriteAC4.Name = "CheckBoxWriteAC4";
            this.CheckBoxWriteAC4.UseVisualStyleBackColor = true;
            this.CheckBoxWriteAC4.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // CheckBoxWriteAC3
            this.CheckBoxWriteAC3.AccessibleDescription = null;
            this.CheckBoxWriteAC3.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteAC3, "CheckBoxWriteAC3");
            this.CheckBoxWriteAC3.BackgroundImage = null;
            this.CheckBoxWriteAC3.Font = null;
            this.CheckBoxWriteAC3.Name = "CheckBoxWriteAC3";
            this.CheckBoxWriteAC3.UseVisualStyleBackColor = true;
            this.CheckBoxWriteAC3.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // CheckBoxWriteAC2
            this.CheckBoxWriteAC2.AccessibleDescription = null;
            this.CheckBoxWriteAC2.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteAC2, "CheckBoxWriteAC2");
            this.CheckBoxWriteAC2.BackgroundImage = null;
            this.CheckBoxWriteAC2.Font = null;
            this.CheckBoxWriteAC2.Name = "CheckBoxWriteAC2";
            this.CheckBoxWriteAC2.UseVisualStyleBackColor = true;
            this.CheckBoxWriteAC2.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // CheckBoxWriteAC1
            this.CheckBoxWriteAC1.AccessibleDescription = null;
            this.CheckBoxWriteAC1.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteAC1, "CheckBoxWriteAC1");
            this.CheckBoxWriteAC1.BackgroundImage = null;
            this.CheckBoxWriteAC1.Font = null;
            this.CheckBoxWriteAC1.Name = "CheckBoxWriteAC1";
            this.CheckBoxWriteAC1.UseVisualStyleBackColor = true;
            this.CheckBoxWriteAC1.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // NumericUpDownRecordCount
            this.NumericUpDownRecordCount.AccessibleDescription = null;
            this.NumericUpDownRecordCount.AccessibleName = null;
            resources.ApplyResources(this.NumericUpDownRecordCount, "NumericUpDownRecordCount");
            this.NumericUpDownRecordCount.Font = null;
            this.NumericUpDownRecordCount.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NumericUpDownRecordCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDownRecordCount.Name = "NumericUpDownRecordCount";
            this.NumericUpDownRecordCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDownRecordCount.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            this.NumericUpDownRecordCount.Leave += new System.EventHandler(this.NumericUpDown_Leave);
            this.NumericUpDownRecordCount.Scroll += new System.Windows.Forms.ScrollEventHandler(this.NumericUpDown_Scroll);
            this.NumericUpDownRecordCount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NumericUpDown_KeyUp);
            // NumericUpDownRecordLength
            this.NumericUpDownRecordLength.AccessibleDescription = null;
            this.NumericUpDownRecordLength.AccessibleName = null;
            resources.ApplyResources(this.NumericUpDownRecordLength, "NumericUpDownRecordLength");
            this.NumericUpDownRecordLength.Font = null;
            this.NumericUpDownRecordLength.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NumericUpDownRecordLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDownRecordLength.Name = "NumericUpDownRecordLength";
            this.NumericUpDownRecordLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDownRecordLength.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            this.NumericUpDownRecordLength.Leave += new System.EventHandler(this.NumericUpDown_Leave);
            this.NumericUpDownRecordLength.Scroll += new System.Windows.Forms.ScrollEventHandler(this.NumericUpDown_Scroll);
            this.NumericUpDownRecordLength.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NumericUpDown_KeyUp);
            // DataGridViewHexFileID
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
            this.DataGridViewHexFileID.Leave += new System.EventHandler(this.DataGridViewHexFileID_Leave);
            // label3
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // groupBox2
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.CheckBoxReadSM);
            this.groupBox2.Controls.Add(this.CheckBoxReadIC);
            this.groupBox2.Controls.Add(this.CheckBoxReadPIN);
            this.groupBox2.Controls.Add(this.CheckBoxReadAC5);
            this.groupBox2.Controls.Add(this.CheckBoxReadAC4);
            this.groupBox2.Controls.Add(this.CheckBoxReadAC3);
            this.groupBox2.Controls.Add(this.CheckBoxReadAC2);
            this.groupBox2.Controls.Add(this.CheckBoxReadAC1);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // CheckBoxReadSM
            this.CheckBoxReadSM.AccessibleDescription = null;
            this.CheckBoxReadSM.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadSM, "CheckBoxReadSM");
            this.CheckBoxReadSM.BackgroundImage = null;
            this.CheckBoxReadSM.Font = null;
            this.CheckBoxReadSM.Name = "CheckBoxReadSM";
            this.CheckBoxReadSM.UseVisualStyleBackColor = true;
            this.CheckBoxReadSM.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // CheckBoxReadIC
            this.CheckBoxReadIC.AccessibleDescription = null;
            this.CheckBoxReadIC.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadIC, "CheckBoxReadIC");
            this.CheckBoxReadIC.BackgroundImage = null;
            this.CheckBoxReadIC.Font = null;
            this.CheckBoxReadIC.Name = "CheckBoxReadIC";
            this.CheckBoxReadIC.UseVisualStyleBackColor = true;
            this.CheckBoxReadIC.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // CheckBoxReadPIN
            this.CheckBoxReadPIN.AccessibleDescription = null;
            this.CheckBoxReadPIN.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadPIN, "CheckBoxReadPIN");
            this.CheckBoxReadPIN.BackgroundImage = null;
            this.CheckBoxReadPIN.Font = null;
            this.CheckBoxReadPIN.Name = "CheckBoxReadPIN";
            this.CheckBoxReadPIN.UseVisualStyleBackColor = true;
            this.CheckBoxReadPIN.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // CheckBoxReadAC5
            this.CheckBoxReadAC5.AccessibleDescription = null;
            this.CheckBoxReadAC5.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadAC5, "CheckBoxReadAC5");
            this.CheckBoxReadAC5.BackgroundImage = null;
            this.CheckBoxReadAC5.Font = null;
            this.CheckBoxReadAC5.Name = "CheckBoxReadAC5";
            this.CheckBoxReadAC5.UseVisualStyleBackColor = true;
            this.CheckBoxReadAC5.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // CheckBoxReadAC4
            this.CheckBoxReadAC4.AccessibleDescription = null;
            this.CheckBoxReadAC4.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadAC4, "CheckBoxReadAC4");
            this.CheckBoxReadAC4.BackgroundImage = null;
            this.CheckBoxReadAC4.Font = null;
            this.CheckBoxReadAC4.Name = "CheckBoxReadAC4";
            this.CheckBoxReadAC4.UseVisualStyleBackColor = true;
            this.CheckBoxReadAC4.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // CheckBoxReadAC3
            this.CheckBoxReadAC3.AccessibleDescription = null;
            this.CheckBoxReadAC3.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadAC3, "CheckBoxReadAC3");
            this.CheckBoxReadAC3.BackgroundImage = null;
            this.CheckBoxReadAC3.Font = null;
            this.CheckBoxReadAC3.Name = "CheckBoxReadAC3";
            this.CheckBoxReadAC3.UseVisualStyleBackColor = true;
            this.CheckBoxReadAC3.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // CheckBoxReadAC2
            this.CheckBoxReadAC2.AccessibleDescription = null;
            this.CheckBoxReadAC2.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadAC2, "CheckBoxReadAC2");
            this.CheckBoxReadAC2.BackgroundImage = null;
            this.CheckBoxReadAC2.Font = null;
            this.CheckBoxReadAC2.Name = "CheckBoxReadAC2";
            this.CheckBoxReadAC2.UseVisualStyleBackColor = true;
            this.CheckBoxReadAC2.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // CheckBoxReadAC1
            this.CheckBoxReadAC1.AccessibleDescription = null;
            this.CheckBoxReadAC1.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadAC1, "CheckBoxReadAC1");
            this.CheckBoxReadAC1.BackgroundImage = null;
            this.CheckBoxReadAC1.Font = null;
            this.CheckBoxReadAC1.Name = "CheckBoxReadAC1";
            this.CheckBoxReadAC1.UseVisualStyleBackColor = true;
            this.CheckBoxReadAC1.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // label2
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // label1
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // ButtonCancel
            this.ButtonCancel.AccessibleDescription = null;
            this.ButtonCancel.AccessibleName = null;
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.BackgroundImage = null;
            this.ButtonCancel.Font = null;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // ButtonCreate
            this.ButtonCreate.AccessibleDescription = null;
            this.ButtonCreate.AccessibleName = null;
            resources.ApplyResources(this.ButtonCreate, "ButtonCreate");
            this.ButtonCreate.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCreate.BackgroundImage = null;
            this.ButtonCreate.Font = null;
            this.ButtonCreate.Name = "ButtonCreate";
            this.ButtonCreate.UseVisualStyleBackColor = true;
            this.ButtonCreate.Click += new System.EventHandler(this.ButtonCreate_Click);
            // FormCreateRecordFile
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonCreate);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.Name = "FormCreateRecordFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownRecordCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownRecordLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileID)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
