/*
 * Shows a dialog that collects the settings for preparing a credit or debit account transaction:
 * the transaction type, DES or 3DES, a transaction-authentication flag, an auto get-response flag,
 * and three hex byte fields for amount, TTREF and ATREF. The constructor takes a CCardCommands
 * controller, whose locRM resource manager supplies the localized captions. Checking the credit or
 * debit radio button sets FormMode, which relabels the window, the prepare button and the TTREF
 * group box. Prepare and Cancel only record the choice in _response and close the form. After that
 * the caller reads _response and the Selected* properties, which read the controls' current state
 * directly.
 */
using System;
using System.Windows.Forms;
using RALNONO.SmartCard.Acos6Sam;

namespace Acos6SamCardToolWidget
{
    public class FormPrepareAccountTransaction : FormNotifier
    {
        #region Region Properties

        /// <summary>
        /// Write-only. 1 applies the credit captions and 2 the debit captions; any other value
        /// leaves the captions as they were. It reads _controller, so it must not run before the
        /// constructor assigns it.
        /// </summary>
        public int FormMode
        {
            set
            {
                if (value == 1)
                {
                    this.Text = _controller.locRM.GetString("PrepareACOSAccountTransactionCredit");
                    ButtonPrepare.Text = _controller.locRM.GetString("PrepareCredit");
                    GroupBoxTtref.Text = _controller.locRM.GetString("TTREFCredit");
                }
                else if (value == 2)
                {
                    this.Text = _controller.locRM.GetString("PrepareACOSAccountTransactionDebit");
                    ButtonPrepare.Text = _controller.locRM.GetString("PrepareDebit");
                    GroupBoxTtref.Text = _controller.locRM.GetString("TTREFDebit");
                }
            }
        }

        /// <summary>
        /// Uses the same codes as FormMode. Debit (2) is also returned when neither radio button is
        /// checked, because only the credit button is tested.
        /// </summary>
        public int SelectedTransactionType
        {
            get
            {
                if (RadioButtonCredit.Checked)
                    return 1;
                else
                    return 2;
            }
        }

        /// <summary>
        /// Only 3DES is tested, so DES is the fallback whenever 3DES is not checked.
        /// </summary>
        public ENCRYPTION_ALGORITHM SelectedAlgorithm
        {
            get
            {
                if (RadioButton3DES.Checked) return ENCRYPTION_ALGORITHM.TriDES;
                else return ENCRYPTION_ALGORITHM.DES;
            }
        }

        public Boolean SelectedTransactionAuthIsEnabled
        {
            get { return CheckBoxTrnsAuthIsEnabled.Checked; }
        }

        /// <summary>
        /// The byte count comes from how the constructor shapes this grid. The same holds for
        /// SelectedTTREF and SelectedATREF.
        /// </summary>
        public Byte[] SelectedAmount
        {
            get { return (DataGridViewHexAmount.GetHexData()); }
        }

        public Byte[] SelectedTTREF
        {
            get { return (DataGridViewHexTtref.GetHexData()); }
        }

        public Byte[] SelectedATREF
        {
            get { return (DataGridViewHexAtref.GetHexData()); }
        }

        public Boolean SelectedAutoGetResponse
        {
            get { return (CheckBoxAutoGetResponse.Checked); }
        }

        #endregion

        #region Region Constructors

        public FormPrepareAccountTransaction(CCardCommands controller)
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            // This must come before any step that can set FormMode, because FormMode dereferences
            // _controller.
            _controller = controller;

            // The designer sets each grid's row, column and enabled-cell counts to zero, so these
            // calls are what give the amount, TTREF and ATREF grids their shape.
            DataGridViewHexAmount.InitializeHexGrid(1, 3, 3);
            DataGridViewHexTtref.InitializeHexGrid(1, 4, 4);
            DataGridViewHexAtref.InitializeHexGrid(1, 6, 6);

            // These defaults give a predictable starting state. If checking the credit button
            // changes its state, its CheckedChanged handler sets FormMode to 1 and loads the
            // credit captions.
            RadioButtonDES.Checked = true;
            CheckBoxTrnsAuthIsEnabled.Checked = false;
            CheckBoxAutoGetResponse.Checked = false;
            RadioButtonCredit.Checked = true;
        }

        #endregion

        #region Region Free the Resource Being Used

        /// <summary>
        /// The three hex grids were created with this components container, so disposing the
        /// container here releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Forms Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrepareAccountTransaction));
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.CheckBoxTrnsAuthIsEnabled = new System.Windows.Forms.CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.RadioButton3DES = new System.Windows.Forms.RadioButton();
            this.RadioButtonDES = new System.Windows.Forms.RadioButton();
            this.GroupBoxTtref = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexTtref = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.dataGridViewTextBoxColumn57 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn58 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn59 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn60 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn61 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn62 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn63 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn64 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexAtref = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.dataGridViewTextBoxColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn40 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexAmount = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonPrepare = new System.Windows.Forms.Button();
            this.CheckBoxAutoGetResponse = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RadioButtonDebit = new System.Windows.Forms.RadioButton();
            this.RadioButtonCredit = new System.Windows.Forms.RadioButton();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.GroupBoxTtref.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTtref)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAtref)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAmount)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox11
            // 
            this.groupBox11.AccessibleDescription = null;
            this.groupBox11.AccessibleName = null;
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.BackgroundImage = null;
            this.groupBox11.Controls.Add(this.CheckBoxTrnsAuthIsEnabled);
            this.groupBox11.ForeColor = System.Drawing.Color.Black;
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            // 
            // CheckBoxTrnsAuthIsEnabled
            // 
            this.CheckBoxTrnsAuthIsEnabled.AccessibleDescription = null;
            this.CheckBoxTrnsAuthIsEnabled.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxTrnsAuthIsEnabled, "CheckBoxTrnsAuthIsEnabled");
            this.CheckBoxTrnsAuthIsEnabled.BackgroundImage = null;
            this.CheckBoxTrnsAuthIsEnabled.Font = null;
            this.CheckBoxTrnsAuthIsEnabled.Name = "CheckBoxTrnsAuthIsEnabled";
            this.CheckBoxTrnsAuthIsEnabled.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.AccessibleDescription = null;
            this.groupBox10.AccessibleName = null;
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.BackgroundImage = null;
            this.groupBox10.Controls.Add(this.RadioButton3DES);
            this.groupBox10.Controls.Add(this.RadioButtonDES);
            this.groupBox10.ForeColor = System.Drawing.Color.Black;
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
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
            // GroupBoxTtref
            // 
            this.GroupBoxTtref.AccessibleDescription = null;
            this.GroupBoxTtref.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxTtref, "GroupBoxTtref");
            this.GroupBoxTtref.BackgroundImage = null;
            this.GroupBoxTtref.Controls.Add(this.DataGridViewHexTtref);
            this.GroupBoxTtref.ForeColor = System.Drawing.Color.Black;
            this.GroupBoxTtref.Name = "GroupBoxTtref";
            this.GroupBoxTtref.TabStop = false;
            // 
            // DataGridViewHexTtref
            // 
            this.DataGridViewHexTtref.AccessibleDescription = null;
            this.DataGridViewHexTtref.AccessibleName = null;
            this.DataGridViewHexTtref.AllowUserToAddRows = false;
            this.DataGridViewHexTtref.AllowUserToDeleteRows = false;
            this.DataGridViewHexTtref.AllowUserToResizeColumns = false;
            this.DataGridViewHexTtref.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexTtref, "DataGridViewHexTtref");
            this.DataGridViewHexTtref.AutoResize = true;
            this.DataGridViewHexTtref.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexTtref.BackgroundImage = null;
            this.DataGridViewHexTtref.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexTtref.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridViewHexTtref.ColumnHeadersVisible = false;
            this.DataGridViewHexTtref.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn57,
            this.dataGridViewTextBoxColumn58,
            this.dataGridViewTextBoxColumn59,
            this.dataGridViewTextBoxColumn60,
            this.dataGridViewTextBoxColumn61,
            this.dataGridViewTextBoxColumn62,
            this.dataGridViewTextBoxColumn63,
            this.dataGridViewTextBoxColumn64});
            this.DataGridViewHexTtref.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexTtref.Font = null;
            this.DataGridViewHexTtref.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexTtref.Name = "DataGridViewHexTtref";
            this.DataGridViewHexTtref.NumberOfColumns = 0;
            this.DataGridViewHexTtref.NumberOfEnabledCells = 0;
            this.DataGridViewHexTtref.NumberOfRows = 0;
            this.DataGridViewHexTtref.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexTtref.RowHeadersVisible = false;
            this.DataGridViewHexTtref.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexTtref.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexTtref.ShowCellErrors = false;
            this.DataGridViewHexTtref.ShowCellToolTips = false;
            this.DataGridViewHexTtref.ShowEditingIcon = false;
            this.DataGridViewHexTtref.ShowRowErrors = false;
            this.DataGridViewHexTtref.UseColorScheme = true;
            // 
            // dataGridViewTextBoxColumn57
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn57, "dataGridViewTextBoxColumn57");
            this.dataGridViewTextBoxColumn57.Name = "dataGridViewTextBoxColumn57";
            // 
            // dataGridViewTextBoxColumn58
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn58, "dataGridViewTextBoxColumn58");
            this.dataGridViewTextBoxColumn58.Name = "dataGridViewTextBoxColumn58";
            // 
            // dataGridViewTextBoxColumn59
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn59, "dataGridViewTextBoxColumn59");
            this.dataGridViewTextBoxColumn59.Name = "dataGridViewTextBoxColumn59";
            // 
            // dataGridViewTextBoxColumn60
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn60, "dataGridViewTextBoxColumn60");
            this.dataGridViewTextBoxColumn60.Name = "dataGridViewTextBoxColumn60";
            // 
            // dataGridViewTextBoxColumn61
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn61, "dataGridViewTextBoxColumn61");
            this.dataGridViewTextBoxColumn61.Name = "dataGridViewTextBoxColumn61";
            // 
            // dataGridViewTextBoxColumn62
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn62, "dataGridViewTextBoxColumn62");
            this.dataGridViewTextBoxColumn62.Name = "dataGridViewTextBoxColumn62";
            // 
            // dataGridViewTextBoxColumn63
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn63, "dataGridViewTextBoxColumn63");
            this.dataGridViewTextBoxColumn63.Name = "dataGridViewTextBoxColumn63";
            // 
            // dataGridViewTextBoxColumn64
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn64, "dataGridViewTextBoxColumn64");
            this.dataGridViewTextBoxColumn64.Name = "dataGridViewTextBoxColumn64";
            // 
            // groupBox6
            // 
            this.groupBox6.AccessibleDescription = null;
            this.groupBox6.AccessibleName = null;
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.BackgroundImage = null;
            this.groupBox6.Controls.Add(this.DataGridViewHexAtref);
            this.groupBox6.ForeColor = System.Drawing.Color.Black;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // DataGridViewHexAtref
            // 
            this.DataGridViewHexAtref.AccessibleDescription = null;
            this.DataGridViewHexAtref.AccessibleName = null;
            this.DataGridViewHexAtref.AllowUserToAddRows = false;
            this.DataGridViewHexAtref.AllowUserToDeleteRows = false;
            this.DataGridViewHexAtref.AllowUserToResizeColumns = false;
            this.DataGridViewHexAtref.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexAtref, "DataGridViewHexAtref");
            this.DataGridViewHexAtref.AutoResize = true;
            this.DataGridViewHexAtref.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexAtref.BackgroundImage = null;
            this.DataGridViewHexAtref.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexAtref.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridViewHexAtref.ColumnHeadersVisible = false;
            this.DataGridViewHexAtref.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn33,
            this.dataGridViewTextBoxColumn34,
            this.dataGridViewTextBoxColumn35,
            this.dataGridViewTextBoxColumn36,
            this.dataGridViewTextBoxColumn37,
            this.dataGridViewTextBoxColumn38,
            this.dataGridViewTextBoxColumn39,
            this.dataGridViewTextBoxColumn40});
            this.DataGridViewHexAtref.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexAtref.Font = null;
            this.DataGridViewHexAtref.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexAtref.Name = "DataGridViewHexAtref";
            this.DataGridViewHexAtref.NumberOfColumns = 0;
            this.DataGridViewHexAtref.NumberOfEnabledCells = 0;
            this.DataGridViewHexAtref.NumberOfRows = 0;
            this.DataGridViewHexAtref.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexAtref.RowHeadersVisible = false;
            this.DataGridViewHexAtref.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexAtref.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexAtref.ShowCellErrors = false;
            this.DataGridViewHexAtref.ShowCellToolTips = false;
            this.DataGridViewHexAtref.ShowEditingIcon = false;
            this.DataGridViewHexAtref.ShowRowErrors = false;
            this.DataGridViewHexAtref.UseColorScheme = true;
            // 
            // dataGridViewTextBoxColumn33
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn33, "dataGridViewTextBoxColumn33");
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            // 
            // dataGridViewTextBoxColumn34
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn34, "dataGridViewTextBoxColumn34");
            this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            // 
            // dataGridViewTextBoxColumn35
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn35, "dataGridViewTextBoxColumn35");
            this.dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
            // 
            // dataGridViewTextBoxColumn36
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn36, "dataGridViewTextBoxColumn36");
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            // 
            // dataGridViewTextBoxColumn37
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn37, "dataGridViewTextBoxColumn37");
            this.dataGridViewTextBoxColumn37.Name = "dataGridViewTextBoxColumn37";
            // 
            // dataGridViewTextBoxColumn38
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn38, "dataGridViewTextBoxColumn38");
            this.dataGridViewTextBoxColumn38.Name = "dataGridViewTextBoxColumn38";
            // 
            // dataGridViewTextBoxColumn39
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn39, "dataGridViewTextBoxColumn39");
            this.dataGridViewTextBoxColumn39.Name = "dataGridViewTextBoxColumn39";
            // 
            // dataGridViewTextBoxColumn40
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn40, "dataGridViewTextBoxColumn40");
            this.dataGridViewTextBoxColumn40.Name = "dataGridViewTextBoxColumn40";
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.DataGridViewHexAmount);
            this.groupBox4.ForeColor = System.Drawing.Color.Black;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // DataGridViewHexAmount
            // 
            this.DataGridViewHexAmount.AccessibleDescription = null;
            this.DataGridViewHexAmount.AccessibleName = null;
            this.DataGridViewHexAmount.AllowUserToAddRows = false;
            this.DataGridViewHexAmount.AllowUserToDeleteRows = false;
            this.DataGridViewHexAmount.AllowUserToResizeColumns = false;
            this.DataGridViewHexAmount.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexAmount, "DataGridViewHexAmount");
            this.DataGridViewHexAmount.AutoResize = true;
            this.DataGridViewHexAmount.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexAmount.BackgroundImage = null;
            this.DataGridViewHexAmount.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexAmount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridViewHexAmount.ColumnHeadersVisible = false;
            this.DataGridViewHexAmount.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16});
            this.DataGridViewHexAmount.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexAmount.Font = null;
            this.DataGridViewHexAmount.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexAmount.Name = "DataGridViewHexAmount";
            this.DataGridViewHexAmount.NumberOfColumns = 0;
            this.DataGridViewHexAmount.NumberOfEnabledCells = 0;
            this.DataGridViewHexAmount.NumberOfRows = 0;
            this.DataGridViewHexAmount.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexAmount.RowHeadersVisible = false;
            this.DataGridViewHexAmount.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexAmount.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexAmount.ShowCellErrors = false;
            this.DataGridViewHexAmount.ShowCellToolTips = false;
            this.DataGridViewHexAmount.ShowEditingIcon = false;
            this.DataGridViewHexAmount.ShowRowErrors = false;
            this.DataGridViewHexAmount.UseColorScheme = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn9, "dataGridViewTextBoxColumn9");
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // dataGridViewTextBoxColumn10
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn10, "dataGridViewTextBoxColumn10");
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            // 
            // dataGridViewTextBoxColumn11
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn11, "dataGridViewTextBoxColumn11");
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            // 
            // dataGridViewTextBoxColumn12
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn12, "dataGridViewTextBoxColumn12");
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            // 
            // dataGridViewTextBoxColumn13
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn13, "dataGridViewTextBoxColumn13");
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            // 
            // dataGridViewTextBoxColumn14
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn14, "dataGridViewTextBoxColumn14");
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            // 
            // dataGridViewTextBoxColumn15
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn15, "dataGridViewTextBoxColumn15");
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            // 
            // dataGridViewTextBoxColumn16
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn16, "dataGridViewTextBoxColumn16");
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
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
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.RadioButtonDebit);
            this.groupBox1.Controls.Add(this.RadioButtonCredit);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // RadioButtonDebit
            // 
            this.RadioButtonDebit.AccessibleDescription = null;
            this.RadioButtonDebit.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonDebit, "RadioButtonDebit");
            this.RadioButtonDebit.BackgroundImage = null;
            this.RadioButtonDebit.Font = null;
            this.RadioButtonDebit.Name = "RadioButtonDebit";
            this.RadioButtonDebit.TabStop = true;
            this.RadioButtonDebit.UseVisualStyleBackColor = true;
            this.RadioButtonDebit.CheckedChanged += new System.EventHandler(this.RadioButtonDebit_CheckedChanged);
            // 
            // RadioButtonCredit
            // 
            this.RadioButtonCredit.AccessibleDescription = null;
            this.RadioButtonCredit.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonCredit, "RadioButtonCredit");
            this.RadioButtonCredit.BackgroundImage = null;
            this.RadioButtonCredit.Font = null;
            this.RadioButtonCredit.Name = "RadioButtonCredit";
            this.RadioButtonCredit.TabStop = true;
            this.RadioButtonCredit.UseVisualStyleBackColor = true;
            this.RadioButtonCredit.CheckedChanged += new System.EventHandler(this.RadioButtonCredit_CheckedChanged);
            // 
            // FormPrepareAccountTransaction
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CheckBoxAutoGetResponse);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonPrepare);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.GroupBoxTtref);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox4);
            this.Icon = null;
            this.Name = "FormPrepareAccountTransaction";
            this.ShowInTaskbar = false;
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.GroupBoxTtref.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTtref)).EndInit();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAtref)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAmount)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Region Variables

        /// <summary>
        /// This is the container passed to each DataGridViewHex in InitializeComponent; Dispose
        /// frees everything it holds.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Supplies the locRM resource manager that FormMode reads. It stays null until the
        /// constructor sets it.
        /// </summary>
        private CCardCommands _controller = null;

        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.CheckBox CheckBoxTrnsAuthIsEnabled;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.RadioButton RadioButton3DES;
        private System.Windows.Forms.RadioButton RadioButtonDES;
        private System.Windows.Forms.GroupBox GroupBoxTtref;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexTtref;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn57;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn58;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn59;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn60;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn61;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn62;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn63;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn64;
        private System.Windows.Forms.GroupBox groupBox6;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexAtref;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private System.Windows.Forms.GroupBox groupBox4;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonPrepare;
        private System.Windows.Forms.CheckBox CheckBoxAutoGetResponse;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RadioButtonDebit;
        private System.Windows.Forms.RadioButton RadioButtonCredit;

        #endregion

        #region Region

        /// <summary>
        /// CheckedChanged fires on both the button that loses its check and the one that gains it.
        /// The Checked guard lets only the newly selected button set FormMode, so the captions
        /// always match the current choice.
        /// </summary>
        private void RadioButtonCredit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (RadioButtonCredit.Checked)
                FormMode = 1;
        }

        private void RadioButtonDebit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (RadioButtonDebit.Checked)
                FormMode = 2;
        }

        /// <summary>
        /// Stores Accept before closing. The caller should read the Selected* properties only when
        /// _response is Accept.
        /// </summary>
        private void ButtonPrepare_Click(object sender, System.EventArgs e)
        {
            _response = USER_RESPONSE.Accept;
            this.Close();
        }

        /// <summary>
        /// Stores Cancel and closes; nothing entered in the dialog is applied or sent.
        /// </summary>
        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            this.Close();
        }

        #endregion
    }
}
