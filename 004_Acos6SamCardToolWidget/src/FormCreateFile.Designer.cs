namespace Acos6SamCardToolWidget
{
    partial class FormCreateFile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCreateFile));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ComboBoxFileTypes = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PanelFileProperties = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexSACBytes = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.GroupBoxSecureMessaging = new System.Windows.Forms.GroupBox();
            this.ComboBoxDeleteChildSecureMessaging = new System.Windows.Forms.ComboBox();
            this.ComboBoxCreateEFSecureMessaging = new System.Windows.Forms.ComboBox();
            this.ComboBoxCreateDFSecureMessaging = new System.Windows.Forms.ComboBox();
            this.ComboBoxDeactivateSecureMessaging = new System.Windows.Forms.ComboBox();
            this.ComboBoxActivateSecureMessaging = new System.Windows.Forms.ComboBox();
            this.ComboBoxTerminateSecureMessaging = new System.Windows.Forms.ComboBox();
            this.ComboBoxDeleteSelfSecureMessaging = new System.Windows.Forms.ComboBox();
            this.GroupBoxConditionSetting = new System.Windows.Forms.GroupBox();
            this.ComboBoxDeleteChildConditionSetting = new System.Windows.Forms.ComboBox();
            this.ComboBoxCreateEFConditionSetting = new System.Windows.Forms.ComboBox();
            this.ComboBoxCreateDFConditionSetting = new System.Windows.Forms.ComboBox();
            this.ComboBoxDeactivateConditionSetting = new System.Windows.Forms.ComboBox();
            this.ComboBoxActivateConditionSetting = new System.Windows.Forms.ComboBox();
            this.ComboBoxTerminateConditionSetting = new System.Windows.Forms.ComboBox();
            this.ComboBoxDeleteSelfConditionSetting = new System.Windows.Forms.ComboBox();
            this.LabelDeleteChild = new System.Windows.Forms.Label();
            this.LabelCreateEF = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.GroupBoxAccessCondition = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexDeleteChildSEID = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexCreateEFSEID = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexCreateDFSEID = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexDeactivateSEID = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexActivateSEID = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexTerminateSEID = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.DataGridViewHexDeleteSelfSEID = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ComboBoxDeleteChildAccessCondition = new System.Windows.Forms.ComboBox();
            this.ComboBoxCreateEFAccessCondition = new System.Windows.Forms.ComboBox();
            this.ComboBoxCreateDFAccessCondition = new System.Windows.Forms.ComboBox();
            this.ComboBoxDeactivateAccessCondition = new System.Windows.Forms.ComboBox();
            this.ComboBoxActivateAccessCondition = new System.Windows.Forms.ComboBox();
            this.ComboBoxTerminateAccessCondition = new System.Windows.Forms.ComboBox();
            this.ComboBoxDeleteSelfAccessCondition = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ButtonCreate = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonShowTLV = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexSACBytes)).BeginInit();
            this.GroupBoxSecureMessaging.SuspendLayout();
            this.GroupBoxConditionSetting.SuspendLayout();
            this.GroupBoxAccessCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexDeleteChildSEID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCreateEFSEID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCreateDFSEID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexDeactivateSEID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexActivateSEID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTerminateSEID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexDeleteSelfSEID)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.ComboBoxFileTypes);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ComboBoxFileTypes
            // 
            resources.ApplyResources(this.ComboBoxFileTypes, "ComboBoxFileTypes");
            this.ComboBoxFileTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxFileTypes.FormattingEnabled = true;
            this.ComboBoxFileTypes.Name = "ComboBoxFileTypes";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // PanelFileProperties
            // 
            resources.ApplyResources(this.PanelFileProperties, "PanelFileProperties");
            this.PanelFileProperties.Name = "PanelFileProperties";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Controls.Add(this.GroupBoxSecureMessaging);
            this.groupBox2.Controls.Add(this.GroupBoxConditionSetting);
            this.groupBox2.Controls.Add(this.LabelDeleteChild);
            this.groupBox2.Controls.Add(this.LabelCreateEF);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.GroupBoxAccessCondition);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.DataGridViewHexSACBytes);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // DataGridViewHexSACBytes
            // 
            this.DataGridViewHexSACBytes.AllowUserToAddRows = false;
            this.DataGridViewHexSACBytes.AllowUserToDeleteRows = false;
            this.DataGridViewHexSACBytes.AllowUserToResizeColumns = false;
            this.DataGridViewHexSACBytes.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexSACBytes, "DataGridViewHexSACBytes");
            this.DataGridViewHexSACBytes.AutoResize = true;
            this.DataGridViewHexSACBytes.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexSACBytes.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexSACBytes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexSACBytes.ColumnHeadersVisible = false;
            this.DataGridViewHexSACBytes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexSACBytes.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexSACBytes.Name = "DataGridViewHexSACBytes";
            this.DataGridViewHexSACBytes.NumberOfColumns = 0;
            this.DataGridViewHexSACBytes.NumberOfEnabledCells = 0;
            this.DataGridViewHexSACBytes.NumberOfRows = 0;
            this.DataGridViewHexSACBytes.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexSACBytes.RowHeadersVisible = false;
            this.DataGridViewHexSACBytes.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexSACBytes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexSACBytes.ShowCellErrors = false;
            this.DataGridViewHexSACBytes.ShowCellToolTips = false;
            this.DataGridViewHexSACBytes.ShowEditingIcon = false;
            this.DataGridViewHexSACBytes.ShowRowErrors = false;
            this.DataGridViewHexSACBytes.UseColorScheme = true;
            // 
            // GroupBoxSecureMessaging
            // 
            resources.ApplyResources(this.GroupBoxSecureMessaging, "GroupBoxSecureMessaging");
            this.GroupBoxSecureMessaging.Controls.Add(this.ComboBoxDeleteChildSecureMessaging);
            this.GroupBoxSecureMessaging.Controls.Add(this.ComboBoxCreateEFSecureMessaging);
            this.GroupBoxSecureMessaging.Controls.Add(this.ComboBoxCreateDFSecureMessaging);
            this.GroupBoxSecureMessaging.Controls.Add(this.ComboBoxDeactivateSecureMessaging);
            this.GroupBoxSecureMessaging.Controls.Add(this.ComboBoxActivateSecureMessaging);
            this.GroupBoxSecureMessaging.Controls.Add(this.ComboBoxTerminateSecureMessaging);
            this.GroupBoxSecureMessaging.Controls.Add(this.ComboBoxDeleteSelfSecureMessaging);
            this.GroupBoxSecureMessaging.Name = "GroupBoxSecureMessaging";
            this.GroupBoxSecureMessaging.TabStop = false;
            // 
            // ComboBoxDeleteChildSecureMessaging
            // 
            resources.ApplyResources(this.ComboBoxDeleteChildSecureMessaging, "ComboBoxDeleteChildSecureMessaging");
            this.ComboBoxDeleteChildSecureMessaging.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDeleteChildSecureMessaging.FormattingEnabled = true;
            this.ComboBoxDeleteChildSecureMessaging.Name = "ComboBoxDeleteChildSecureMessaging";
            // 
            // ComboBoxCreateEFSecureMessaging
            // 
            resources.ApplyResources(this.ComboBoxCreateEFSecureMessaging, "ComboBoxCreateEFSecureMessaging");
            this.ComboBoxCreateEFSecureMessaging.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCreateEFSecureMessaging.FormattingEnabled = true;
            this.ComboBoxCreateEFSecureMessaging.Name = "ComboBoxCreateEFSecureMessaging";
            // 
            // ComboBoxCreateDFSecureMessaging
            // 
            resources.ApplyResources(this.ComboBoxCreateDFSecureMessaging, "ComboBoxCreateDFSecureMessaging");
            this.ComboBoxCreateDFSecureMessaging.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCreateDFSecureMessaging.FormattingEnabled = true;
            this.ComboBoxCreateDFSecureMessaging.Name = "ComboBoxCreateDFSecureMessaging";
            // 
            // ComboBoxDeactivateSecureMessaging
            // 
            resources.ApplyResources(this.ComboBoxDeactivateSecureMessaging, "ComboBoxDeactivateSecureMessaging");
            this.ComboBoxDeactivateSecureMessaging.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDeactivateSecureMessaging.FormattingEnabled = true;
            this.ComboBoxDeactivateSecureMessaging.Name = "ComboBoxDeactivateSecureMessaging";
            // 
            // ComboBoxActivateSecureMessaging
            // 
            resources.ApplyResources(this.ComboBoxActivateSecureMessaging, "ComboBoxActivateSecureMessaging");
            this.ComboBoxActivateSecureMessaging.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxActivateSecureMessaging.FormattingEnabled = true;
            this.ComboBoxActivateSecureMessaging.Name = "ComboBoxActivateSecureMessaging";
            // 
            // ComboBoxTerminateSecureMessaging
            // 
            resources.ApplyResources(this.ComboBoxTerminateSecureMessaging, "ComboBoxTerminateSecureMessaging");
            this.ComboBoxTerminateSecureMessaging.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxTerminateSecureMessaging.FormattingEnabled = true;
            this.ComboBoxTerminateSecureMessaging.Name = "ComboBoxTerminateSecureMessaging";
            // 
            // ComboBoxDeleteSelfSecureMessaging
            // 
            resources.ApplyResources(this.ComboBoxDeleteSelfSecureMessaging, "ComboBoxDeleteSelfSecureMessaging");
            this.ComboBoxDeleteSelfSecureMessaging.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDeleteSelfSecureMessaging.FormattingEnabled = true;
            this.ComboBoxDeleteSelfSecureMessaging.Name = "ComboBoxDeleteSelfSecureMessaging";
            // 
            // GroupBoxConditionSetting
            // 
            resources.ApplyResources(this.GroupBoxConditionSetting, "GroupBoxConditionSetting");
            this.GroupBoxConditionSetting.Controls.Add(this.ComboBoxDeleteChildConditionSetting);
            this.GroupBoxConditionSetting.Controls.Add(this.ComboBoxCreateEFConditionSetting);
            this.GroupBoxConditionSetting.Controls.Add(this.ComboBoxCreateDFConditionSetting);
            this.GroupBoxConditionSetting.Controls.Add(this.ComboBoxDeactivateConditionSetting);
            this.GroupBoxConditionSetting.Controls.Add(this.ComboBoxActivateConditionSetting);
            this.GroupBoxConditionSetting.Controls.Add(this.ComboBoxTerminateConditionSetting);
            this.GroupBoxConditionSetting.Controls.Add(this.ComboBoxDeleteSelfConditionSetting);
            this.GroupBoxConditionSetting.Name = "GroupBoxConditionSetting";
            this.GroupBoxConditionSetting.TabStop = false;
            // 
            // ComboBoxDeleteChildConditionSetting
            // 
            resources.ApplyResources(this.ComboBoxDeleteChildConditionSetting, "ComboBoxDeleteChildConditionSetting");
            this.ComboBoxDeleteChildConditionSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDeleteChildConditionSetting.FormattingEnabled = true;
            this.ComboBoxDeleteChildConditionSetting.Name = "ComboBoxDeleteChildConditionSetting";
            // 
            // ComboBoxCreateEFConditionSetting
            // 
            resources.ApplyResources(this.ComboBoxCreateEFConditionSetting, "ComboBoxCreateEFConditionSetting");
            this.ComboBoxCreateEFConditionSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCreateEFConditionSetting.FormattingEnabled = true;
            this.ComboBoxCreateEFConditionSetting.Name = "ComboBoxCreateEFConditionSetting";
            // 
            // ComboBoxCreateDFConditionSetting
            // 
            resources.ApplyResources(this.ComboBoxCreateDFConditionSetting, "ComboBoxCreateDFConditionSetting");
            this.ComboBoxCreateDFConditionSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCreateDFConditionSetting.FormattingEnabled = true;
            this.ComboBoxCreateDFConditionSetting.Name = "ComboBoxCreateDFConditionSetting";
            // 
            // ComboBoxDeactivateConditionSetting
            // 
            resources.ApplyResources(this.ComboBoxDeactivateConditionSetting, "ComboBoxDeactivateConditionSetting");
            this.ComboBoxDeactivateConditionSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDeactivateConditionSetting.FormattingEnabled = true;
            this.ComboBoxDeactivateConditionSetting.Name = "ComboBoxDeactivateConditionSetting";
            // 
            // ComboBoxActivateConditionSetting
            // 
            resources.ApplyResources(this.ComboBoxActivateConditionSetting, "ComboBoxActivateConditionSetting");
            this.ComboBoxActivateConditionSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxActivateConditionSetting.FormattingEnabled = true;
            this.ComboBoxActivateConditionSetting.Name = "ComboBoxActivateConditionSetting";
            // 
            // ComboBoxTerminateConditionSetting
            // 
            resources.ApplyResources(this.ComboBoxTerminateConditionSetting, "ComboBoxTerminateConditionSetting");
            this.ComboBoxTerminateConditionSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxTerminateConditionSetting.FormattingEnabled = true;
            this.ComboBoxTerminateConditionSetting.Name = "ComboBoxTerminateConditionSetting";
            // 
            // ComboBoxDeleteSelfConditionSetting
            // 
            resources.ApplyResources(this.ComboBoxDeleteSelfConditionSetting, "ComboBoxDeleteSelfConditionSetting");
            this.ComboBoxDeleteSelfConditionSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDeleteSelfConditionSetting.FormattingEnabled = true;
            this.ComboBoxDeleteSelfConditionSetting.Name = "ComboBoxDeleteSelfConditionSetting";
            // 
            // LabelDeleteChild
            // 
            resources.ApplyResources(this.LabelDeleteChild, "LabelDeleteChild");
            this.LabelDeleteChild.Name = "LabelDeleteChild";
            // 
            // LabelCreateEF
            // 
            resources.ApplyResources(this.LabelCreateEF, "LabelCreateEF");
            this.LabelCreateEF.Name = "LabelCreateEF";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // GroupBoxAccessCondition
            // 
            resources.ApplyResources(this.GroupBoxAccessCondition, "GroupBoxAccessCondition");
            this.GroupBoxAccessCondition.Controls.Add(this.DataGridViewHexDeleteChildSEID);
            this.GroupBoxAccessCondition.Controls.Add(this.DataGridViewHexCreateEFSEID);
            this.GroupBoxAccessCondition.Controls.Add(this.DataGridViewHexCreateDFSEID);
            this.GroupBoxAccessCondition.Controls.Add(this.DataGridViewHexDeactivateSEID);
            this.GroupBoxAccessCondition.Controls.Add(this.DataGridViewHexActivateSEID);
            this.GroupBoxAccessCondition.Controls.Add(this.DataGridViewHexTerminateSEID);
            this.GroupBoxAccessCondition.Controls.Add(this.label3);
            this.GroupBoxAccessCondition.Controls.Add(this.DataGridViewHexDeleteSelfSEID);
            this.GroupBoxAccessCondition.Controls.Add(this.ComboBoxDeleteChildAccessCondition);
            this.GroupBoxAccessCondition.Controls.Add(this.ComboBoxCreateEFAccessCondition);
            this.GroupBoxAccessCondition.Controls.Add(this.ComboBoxCreateDFAccessCondition);
            this.GroupBoxAccessCondition.Controls.Add(this.ComboBoxDeactivateAccessCondition);
            this.GroupBoxAccessCondition.Controls.Add(this.ComboBoxActivateAccessCondition);
            this.GroupBoxAccessCondition.Controls.Add(this.ComboBoxTerminateAccessCondition);
            this.GroupBoxAccessCondition.Controls.Add(this.ComboBoxDeleteSelfAccessCondition);
            this.GroupBoxAccessCondition.Name = "GroupBoxAccessCondition";
            this.GroupBoxAccessCondition.TabStop = false;
            // 
            // DataGridViewHexDeleteChildSEID
            // 
            this.DataGridViewHexDeleteChildSEID.AllowUserToAddRows = false;
            this.DataGridViewHexDeleteChildSEID.AllowUserToDeleteRows = false;
            this.DataGridViewHexDeleteChildSEID.AllowUserToResizeColumns = false;
            this.DataGridViewHexDeleteChildSEID.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexDeleteChildSEID, "DataGridViewHexDeleteChildSEID");
            this.DataGridViewHexDeleteChildSEID.AutoResize = true;
            this.DataGridViewHexDeleteChildSEID.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexDeleteChildSEID.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexDeleteChildSEID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexDeleteChildSEID.ColumnHeadersVisible = false;
            this.DataGridViewHexDeleteChildSEID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexDeleteChildSEID.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexDeleteChildSEID.Name = "DataGridViewHexDeleteChildSEID";
            this.DataGridViewHexDeleteChildSEID.NumberOfColumns = 0;
            this.DataGridViewHexDeleteChildSEID.NumberOfEnabledCells = 0;
            this.DataGridViewHexDeleteChildSEID.NumberOfRows = 0;
            this.DataGridViewHexDeleteChildSEID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexDeleteChildSEID.RowHeadersVisible = false;
            this.DataGridViewHexDeleteChildSEID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexDeleteChildSEID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexDeleteChildSEID.ShowCellErrors = false;
            this.DataGridViewHexDeleteChildSEID.ShowCellToolTips = false;
            this.DataGridViewHexDeleteChildSEID.ShowEditingIcon = false;
            this.DataGridViewHexDeleteChildSEID.ShowRowErrors = false;
            this.DataGridViewHexDeleteChildSEID.UseColorScheme = true;
            // 
            // DataGridViewHexCreateEFSEID
            // 
            this.DataGridViewHexCreateEFSEID.AllowUserToAddRows = false;
            this.DataGridViewHexCreateEFSEID.AllowUserToDeleteRows = false;
            this.DataGridViewHexCreateEFSEID.AllowUserToResizeColumns = false;
            this.DataGridViewHexCreateEFSEID.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexCreateEFSEID, "DataGridViewHexCreateEFSEID");
            this.DataGridViewHexCreateEFSEID.AutoResize = true;
            this.DataGridViewHexCreateEFSEID.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexCreateEFSEID.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexCreateEFSEID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexCreateEFSEID.ColumnHeadersVisible = false;
            this.DataGridViewHexCreateEFSEID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexCreateEFSEID.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexCreateEFSEID.Name = "DataGridViewHexCreateEFSEID";
            this.DataGridViewHexCreateEFSEID.NumberOfColumns = 0;
            this.DataGridViewHexCreateEFSEID.NumberOfEnabledCells = 0;
            this.DataGridViewHexCreateEFSEID.NumberOfRows = 0;
            this.DataGridViewHexCreateEFSEID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexCreateEFSEID.RowHeadersVisible = false;
            this.DataGridViewHexCreateEFSEID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexCreateEFSEID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexCreateEFSEID.ShowCellErrors = false;
            this.DataGridViewHexCreateEFSEID.ShowCellToolTips = false;
            this.DataGridViewHexCreateEFSEID.ShowEditingIcon = false;
            this.DataGridViewHexCreateEFSEID.ShowRowErrors = false;
            this.DataGridViewHexCreateEFSEID.UseColorScheme = true;
            // 
            // DataGridViewHexCreateDFSEID
            // 
            this.DataGridViewHexCreateDFSEID.AllowUserToAddRows = false;
            this.DataGridViewHexCreateDFSEID.AllowUserToDeleteRows = false;
            this.DataGridViewHexCreateDFSEID.AllowUserToResizeColumns = false;
            this.DataGridViewHexCreateDFSEID.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexCreateDFSEID, "DataGridViewHexCreateDFSEID");
            this.DataGridViewHexCreateDFSEID.AutoResize = true;
            this.DataGridViewHexCreateDFSEID.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexCreateDFSEID.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexCreateDFSEID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexCreateDFSEID.ColumnHeadersVisible = false;
            this.DataGridViewHexCreateDFSEID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexCreateDFSEID.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexCreateDFSEID.Name = "DataGridViewHexCreateDFSEID";
            this.DataGridViewHexCreateDFSEID.NumberOfColumns = 0;
            this.DataGridViewHexCreateDFSEID.NumberOfEnabledCells = 0;
            this.DataGridViewHexCreateDFSEID.NumberOfRows = 0;
            this.DataGridViewHexCreateDFSEID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexCreateDFSEID.RowHeadersVisible = false;
            this.DataGridViewHexCreateDFSEID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexCreateDFSEID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexCreateDFSEID.ShowCellErrors = false;
            this.DataGridViewHexCreateDFSEID.ShowCellToolTips = false;
            this.DataGridViewHexCreateDFSEID.ShowEditingIcon = false;
            this.DataGridViewHexCreateDFSEID.ShowRowErrors = false;
            this.DataGridViewHexCreateDFSEID.UseColorScheme = true;
            // 
            // DataGridViewHexDeactivateSEID
            // 
            this.DataGridViewHexDeactivateSEID.AllowUserToAddRows = false;
            this.DataGridViewHexDeactivateSEID.AllowUserToDeleteRows = false;
            this.DataGridViewHexDeactivateSEID.AllowUserToResizeColumns = false;
            this.DataGridViewHexDeactivateSEID.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexDeactivateSEID, "DataGridViewHexDeactivateSEID");
            this.DataGridViewHexDeactivateSEID.AutoResize = true;
            this.DataGridViewHexDeactivateSEID.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexDeactivateSEID.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexDeactivateSEID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexDeactivateSEID.ColumnHeadersVisible = false;
            this.DataGridViewHexDeactivateSEID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexDeactivateSEID.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexDeactivateSEID.Name = "DataGridViewHexDeactivateSEID";
            this.DataGridViewHexDeactivateSEID.NumberOfColumns = 0;
            this.DataGridViewHexDeactivateSEID.NumberOfEnabledCells = 0;
            this.DataGridViewHexDeactivateSEID.NumberOfRows = 0;
            this.DataGridViewHexDeactivateSEID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexDeactivateSEID.RowHeadersVisible = false;
            this.DataGridViewHexDeactivateSEID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexDeactivateSEID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexDeactivateSEID.ShowCellErrors = false;
            this.DataGridViewHexDeactivateSEID.ShowCellToolTips = false;
            this.DataGridViewHexDeactivateSEID.ShowEditingIcon = false;
            this.DataGridViewHexDeactivateSEID.ShowRowErrors = false;
            this.DataGridViewHexDeactivateSEID.UseColorScheme = true;
            // 
            // DataGridViewHexActivateSEID
            // 
            this.DataGridViewHexActivateSEID.AllowUserToAddRows = false;
            this.DataGridViewHexActivateSEID.AllowUserToDeleteRows = false;
            this.DataGridViewHexActivateSEID.AllowUserToResizeColumns = false;
            this.DataGridViewHexActivateSEID.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexActivateSEID, "DataGridViewHexActivateSEID");
            this.DataGridViewHexActivateSEID.AutoResize = true;
            this.DataGridViewHexActivateSEID.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexActivateSEID.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexActivateSEID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexActivateSEID.ColumnHeadersVisible = false;
            this.DataGridViewHexActivateSEID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexActivateSEID.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexActivateSEID.Name = "DataGridViewHexActivateSEID";
            this.DataGridViewHexActivateSEID.NumberOfColumns = 0;
            this.DataGridViewHexActivateSEID.NumberOfEnabledCells = 0;
            this.DataGridViewHexActivateSEID.NumberOfRows = 0;
            this.DataGridViewHexActivateSEID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexActivateSEID.RowHeadersVisible = false;
            this.DataGridViewHexActivateSEID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexActivateSEID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexActivateSEID.ShowCellErrors = false;
            this.DataGridViewHexActivateSEID.ShowCellToolTips = false;
            this.DataGridViewHexActivateSEID.ShowEditingIcon = false;
            this.DataGridViewHexActivateSEID.ShowRowErrors = false;
            this.DataGridViewHexActivateSEID.UseColorScheme = true;
            // 
            // DataGridViewHexTerminateSEID
            // 
            this.DataGridViewHexTerminateSEID.AllowUserToAddRows = false;
            this.DataGridViewHexTerminateSEID.AllowUserToDeleteRows = false;
            this.DataGridViewHexTerminateSEID.AllowUserToResizeColumns = false;
            this.DataGridViewHexTerminateSEID.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexTerminateSEID, "DataGridViewHexTerminateSEID");
            this.DataGridViewHexTerminateSEID.AutoResize = true;
            this.DataGridViewHexTerminateSEID.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexTerminateSEID.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexTerminateSEID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexTerminateSEID.ColumnHeadersVisible = false;
            this.DataGridViewHexTerminateSEID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexTerminateSEID.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexTerminateSEID.Name = "DataGridViewHexTerminateSEID";
            this.DataGridViewHexTerminateSEID.NumberOfColumns = 0;
            this.DataGridViewHexTerminateSEID.NumberOfEnabledCells = 0;
            this.DataGridViewHexTerminateSEID.NumberOfRows = 0;
            this.DataGridViewHexTerminateSEID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexTerminateSEID.RowHeadersVisible = false;
            this.DataGridViewHexTerminateSEID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexTerminateSEID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexTerminateSEID.ShowCellErrors = false;
            this.DataGridViewHexTerminateSEID.ShowCellToolTips = false;
            this.DataGridViewHexTerminateSEID.ShowEditingIcon = false;
            this.DataGridViewHexTerminateSEID.ShowRowErrors = false;
            this.DataGridViewHexTerminateSEID.UseColorScheme = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // DataGridViewHexDeleteSelfSEID
            // 
            this.DataGridViewHexDeleteSelfSEID.AllowUserToAddRows = false;
            this.DataGridViewHexDeleteSelfSEID.AllowUserToDeleteRows = false;
            this.DataGridViewHexDeleteSelfSEID.AllowUserToResizeColumns = false;
            this.DataGridViewHexDeleteSelfSEID.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexDeleteSelfSEID, "DataGridViewHexDeleteSelfSEID");
            this.DataGridViewHexDeleteSelfSEID.AutoResize = true;
            this.DataGridViewHexDeleteSelfSEID.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexDeleteSelfSEID.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexDeleteSelfSEID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexDeleteSelfSEID.ColumnHeadersVisible = false;
            this.DataGridViewHexDeleteSelfSEID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexDeleteSelfSEID.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexDeleteSelfSEID.Name = "DataGridViewHexDeleteSelfSEID";
            this.DataGridViewHexDeleteSelfSEID.NumberOfColumns = 0;
            this.DataGridViewHexDeleteSelfSEID.NumberOfEnabledCells = 0;
            this.DataGridViewHexDeleteSelfSEID.NumberOfRows = 0;
            this.DataGridViewHexDeleteSelfSEID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexDeleteSelfSEID.RowHeadersVisible = false;
            this.DataGridViewHexDeleteSelfSEID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexDeleteSelfSEID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexDeleteSelfSEID.ShowCellErrors = false;
            this.DataGridViewHexDeleteSelfSEID.ShowCellToolTips = false;
            this.DataGridViewHexDeleteSelfSEID.ShowEditingIcon = false;
            this.DataGridViewHexDeleteSelfSEID.ShowRowErrors = false;
            this.DataGridViewHexDeleteSelfSEID.UseColorScheme = true;
            // 
            // ComboBoxDeleteChildAccessCondition
            // 
            resources.ApplyResources(this.ComboBoxDeleteChildAccessCondition, "ComboBoxDeleteChildAccessCondition");
            this.ComboBoxDeleteChildAccessCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDeleteChildAccessCondition.FormattingEnabled = true;
            this.ComboBoxDeleteChildAccessCondition.Name = "ComboBoxDeleteChildAccessCondition";
            // 
            // ComboBoxCreateEFAccessCondition
            // 
            resources.ApplyResources(this.ComboBoxCreateEFAccessCondition, "ComboBoxCreateEFAccessCondition");
            this.ComboBoxCreateEFAccessCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCreateEFAccessCondition.FormattingEnabled = true;
            this.ComboBoxCreateEFAccessCondition.Name = "ComboBoxCreateEFAccessCondition";
            // 
            // ComboBoxCreateDFAccessCondition
            // 
            resources.ApplyResources(this.ComboBoxCreateDFAccessCondition, "ComboBoxCreateDFAccessCondition");
            this.ComboBoxCreateDFAccessCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCreateDFAccessCondition.FormattingEnabled = true;
            this.ComboBoxCreateDFAccessCondition.Name = "ComboBoxCreateDFAccessCondition";
            // 
            // ComboBoxDeactivateAccessCondition
            // 
            resources.ApplyResources(this.ComboBoxDeactivateAccessCondition, "ComboBoxDeactivateAccessCondition");
            this.ComboBoxDeactivateAccessCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDeactivateAccessCondition.FormattingEnabled = true;
            this.ComboBoxDeactivateAccessCondition.Name = "ComboBoxDeactivateAccessCondition";
            // 
            // ComboBoxActivateAccessCondition
            // 
            resources.ApplyResources(this.ComboBoxActivateAccessCondition, "ComboBoxActivateAccessCondition");
            this.ComboBoxActivateAccessCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxActivateAccessCondition.FormattingEnabled = true;
            this.ComboBoxActivateAccessCondition.Name = "ComboBoxActivateAccessCondition";
            // 
            // ComboBoxTerminateAccessCondition
            // 
            resources.ApplyResources(this.ComboBoxTerminateAccessCondition, "ComboBoxTerminateAccessCondition");
            this.ComboBoxTerminateAccessCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxTerminateAccessCondition.FormattingEnabled = true;
            this.ComboBoxTerminateAccessCondition.Name = "ComboBoxTerminateAccessCondition";
            // 
            // ComboBoxDeleteSelfAccessCondition
            // 
            resources.ApplyResources(this.ComboBoxDeleteSelfAccessCondition, "ComboBoxDeleteSelfAccessCondition");
            this.ComboBoxDeleteSelfAccessCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDeleteSelfAccessCondition.FormattingEnabled = true;
            this.ComboBoxDeleteSelfAccessCondition.Name = "ComboBoxDeleteSelfAccessCondition";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ButtonCreate
            // 
            resources.ApplyResources(this.ButtonCreate, "ButtonCreate");
            this.ButtonCreate.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCreate.Name = "ButtonCreate";
            this.ButtonCreate.UseVisualStyleBackColor = false;
            this.ButtonCreate.Click += new System.EventHandler(this.ButtonCreate_Click);
            // 
            // ButtonCancel
            // 
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonShowTLV
            // 
            resources.ApplyResources(this.ButtonShowTLV, "ButtonShowTLV");
            this.ButtonShowTLV.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonShowTLV.Name = "ButtonShowTLV";
            this.ButtonShowTLV.UseVisualStyleBackColor = false;
            this.ButtonShowTLV.Click += new System.EventHandler(this.ButtonShowTLV_Click);
            // 
            // FormCreateFile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ControlBox = false;
            this.Controls.Add(this.ButtonShowTLV);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonCreate);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.PanelFileProperties);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormCreateFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexSACBytes)).EndInit();
            this.GroupBoxSecureMessaging.ResumeLayout(false);
            this.GroupBoxConditionSetting.ResumeLayout(false);
            this.GroupBoxAccessCondition.ResumeLayout(false);
            this.GroupBoxAccessCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexDeleteChildSEID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCreateEFSEID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCreateDFSEID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexDeactivateSEID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexActivateSEID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTerminateSEID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexDeleteSelfSEID)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.ComboBox ComboBoxFileTypes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel PanelFileProperties;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox GroupBoxAccessCondition;
        private System.Windows.Forms.Label label3;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexDeleteSelfSEID;
        private System.Windows.Forms.ComboBox ComboBoxDeleteChildAccessCondition;
        private System.Windows.Forms.ComboBox ComboBoxCreateEFAccessCondition;
        private System.Windows.Forms.ComboBox ComboBoxCreateDFAccessCondition;
        private System.Windows.Forms.ComboBox ComboBoxDeactivateAccessCondition;
        private System.Windows.Forms.ComboBox ComboBoxActivateAccessCondition;
        private System.Windows.Forms.ComboBox ComboBoxTerminateAccessCondition;
        private System.Windows.Forms.ComboBox ComboBoxDeleteSelfAccessCondition;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox GroupBoxSecureMessaging;
        private System.Windows.Forms.ComboBox ComboBoxDeleteChildSecureMessaging;
        private System.Windows.Forms.ComboBox ComboBoxCreateEFSecureMessaging;
        private System.Windows.Forms.ComboBox ComboBoxCreateDFSecureMessaging;
        private System.Windows.Forms.ComboBox ComboBoxDeactivateSecureMessaging;
        private System.Windows.Forms.ComboBox ComboBoxActivateSecureMessaging;
        private System.Windows.Forms.ComboBox ComboBoxTerminateSecureMessaging;
        private System.Windows.Forms.ComboBox ComboBoxDeleteSelfSecureMessaging;
        private System.Windows.Forms.GroupBox GroupBoxConditionSetting;
        private System.Windows.Forms.ComboBox ComboBoxDeleteChildConditionSetting;
        private System.Windows.Forms.ComboBox ComboBoxCreateEFConditionSetting;
        private System.Windows.Forms.ComboBox ComboBoxCreateDFConditionSetting;
        private System.Windows.Forms.ComboBox ComboBoxDeactivateConditionSetting;
        private System.Windows.Forms.ComboBox ComboBoxActivateConditionSetting;
        private System.Windows.Forms.ComboBox ComboBoxTerminateConditionSetting;
        private System.Windows.Forms.ComboBox ComboBoxDeleteSelfConditionSetting;
        private System.Windows.Forms.Label LabelDeleteChild;
        private System.Windows.Forms.Label LabelCreateEF;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexDeleteChildSEID;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexCreateEFSEID;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexCreateDFSEID;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexDeactivateSEID;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexActivateSEID;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexTerminateSEID;
        private System.Windows.Forms.Button ButtonCreate;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.GroupBox groupBox6;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexSACBytes;
        private System.Windows.Forms.Button ButtonShowTLV;
    }
}
