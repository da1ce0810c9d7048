/*
 * Displays an ACOS3 personalization file in a WinForms user control. It shows one record in a hex
 * grid, the number of user data files, a localized life cycle state, and checkboxes that mirror
 * the option and security option register flags. The constructor builds the designer layout, keeps
 * the controller, and prepares the hex grid. Callers then assign SelectedPersonalizationFile, and
 * each assignment rewrites every displayed field. Clicking the update link hands editing back to
 * the controller.
 */
namespace Acos3ContactlessCardToolWidget.ExplorerTool{
    public class CustomPanelPersonalizationFile : System.Windows.Forms.UserControl{
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Reads strings from the UIMessages resource in the executing assembly. The setter uses
        /// them so the life cycle label follows the current UI culture.
        /// </summary>
        System.Resources.ResourceManager localResource = new System.Resources.ResourceManager("Acos3ContactlessCardToolWidget.UIMessages", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing){
            // components is set only once InitializeComponent has run. The hex grid was built with
            // this container, so disposing it releases the grid as well.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent(){
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelPersonalizationFile));
            this.PanelData = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.LabelNumberOfFiles = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LabelLifeCycleState = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CheckBoxInqAut = new System.Windows.Forms.CheckBox();
            this.CheckBoxTrnsAut = new System.Windows.Forms.CheckBox();
            this.CheckBoxRevDeb = new System.Windows.Forms.CheckBox();
            this.CheckBoxDebPin = new System.Windows.Forms.CheckBox();
            this.CheckBoxDebMac = new System.Windows.Forms.CheckBox();
            this.CheckBoxPINAlt = new System.Windows.Forms.CheckBox();
            this.CheckBox3Des = new System.Windows.Forms.CheckBox();
            this.CheckBoxAccount = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CheckBoxIc = new System.Windows.Forms.CheckBox();
            this.CheckBoxPin = new System.Windows.Forms.CheckBox();
            this.CheckBoxAc5 = new System.Windows.Forms.CheckBox();
            this.CheckBoxAc4 = new System.Windows.Forms.CheckBox();
            this.CheckBoxAc3 = new System.Windows.Forms.CheckBox();
            this.CheckBoxAc2 = new System.Windows.Forms.CheckBox();
            this.CheckBoxAc1 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DataGridViewHexRecord0 = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.LinkLabelUpdate = new System.Windows.Forms.LinkLabel();
            this.PanelData.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord0)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelData
            // 
            resources.ApplyResources(this.PanelData, "PanelData");
            this.PanelData.BackgroundImage = null;
            this.PanelData.Controls.Add(this.groupBox4);
            this.PanelData.Controls.Add(this.label2);
            this.PanelData.Controls.Add(this.DataGridViewHexRecord0);
            this.PanelData.Name = "PanelData";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.groupBox1);
            this.groupBox4.Controls.Add(this.groupBox2);
            this.groupBox4.Controls.Add(this.groupBox3);
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.LabelNumberOfFiles);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Font = null;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // LabelNumberOfFiles
            // 
            resources.ApplyResources(this.LabelNumberOfFiles, "LabelNumberOfFiles");
            this.LabelNumberOfFiles.Name = "LabelNumberOfFiles";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.LabelLifeCycleState);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // LabelLifeCycleState
            // 
            resources.ApplyResources(this.LabelLifeCycleState, "LabelLifeCycleState");
            this.LabelLifeCycleState.Name = "LabelLifeCycleState";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.CheckBoxInqAut);
            this.groupBox2.Controls.Add(this.CheckBoxTrnsAut);
            this.groupBox2.Controls.Add(this.CheckBoxRevDeb);
            this.groupBox2.Controls.Add(this.CheckBoxDebPin);
            this.groupBox2.Controls.Add(this.CheckBoxDebMac);
            this.groupBox2.Controls.Add(this.CheckBoxPINAlt);
            this.groupBox2.Controls.Add(this.CheckBox3Des);
            this.groupBox2.Controls.Add(this.CheckBoxAccount);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // CheckBoxInqAut
            // 
            resources.ApplyResources(this.CheckBoxInqAut, "CheckBoxInqAut");
            this.CheckBoxInqAut.BackgroundImage = null;
            this.CheckBoxInqAut.Font = null;
            this.CheckBoxInqAut.Name = "CheckBoxInqAut";
            this.CheckBoxInqAut.UseVisualStyleBackColor = true;
            // 
            // CheckBoxTrnsAut
            // 
            resources.ApplyResources(this.CheckBoxTrnsAut, "CheckBoxTrnsAut");
            this.CheckBoxTrnsAut.BackgroundImage = null;
            this.CheckBoxTrnsAut.Font = null;
            this.CheckBoxTrnsAut.Name = "CheckBoxTrnsAut";
            this.CheckBoxTrnsAut.UseVisualStyleBackColor = true;
            // 
            // CheckBoxRevDeb
            // 
            resources.ApplyResources(this.CheckBoxRevDeb, "CheckBoxRevDeb");
            this.CheckBoxRevDeb.BackgroundImage = null;
            this.CheckBoxRevDeb.Font = null;
            this.CheckBoxRevDeb.Name = "CheckBoxRevDeb";
            this.CheckBoxRevDeb.UseVisualStyleBackColor = true;
            // 
            // CheckBoxDebPin
            // 
            resources.ApplyResources(this.CheckBoxDebPin, "CheckBoxDebPin");
            this.CheckBoxDebPin.BackgroundImage = null;
            this.CheckBoxDebPin.Font = null;
            this.CheckBoxDebPin.Name = "CheckBoxDebPin";
            this.CheckBoxDebPin.UseVisualStyleBackColor = true;
            // 
            // CheckBoxDebMac
            // 
            resources.ApplyResources(this.CheckBoxDebMac, "CheckBoxDebMac");
            this.CheckBoxDebMac.BackgroundImage = null;
            this.CheckBoxDebMac.Font = null;
            this.CheckBoxDebMac.Name = "CheckBoxDebMac";
            this.CheckBoxDebMac.UseVisualStyleBackColor = true;
            // 
            // CheckBoxPINAlt
            // 
            resources.ApplyResources(this.CheckBoxPINAlt, "CheckBoxPINAlt");
            this.CheckBoxPINAlt.BackgroundImage = null;
            this.CheckBoxPINAlt.Font = null;
            this.CheckBoxPINAlt.Name = "CheckBoxPINAlt";
            this.CheckBoxPINAlt.UseVisualStyleBackColor = true;
            // 
            // CheckBox3Des
            // 
            resources.ApplyResources(this.CheckBox3Des, "CheckBox3Des");
            this.CheckBox3Des.BackgroundImage = null;
            this.CheckBox3Des.Font = null;
            this.CheckBox3Des.Name = "CheckBox3Des";
            this.CheckBox3Des.UseVisualStyleBackColor = true;
            // 
            // CheckBoxAccount
            // 
            resources.ApplyResources(this.CheckBoxAccount, "CheckBoxAccount");
            this.CheckBoxAccount.BackgroundImage = null;
            this.CheckBoxAccount.Font = null;
            this.CheckBoxAccount.Name = "CheckBoxAccount";
            this.CheckBoxAccount.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.CheckBoxIc);
            this.groupBox3.Controls.Add(this.CheckBoxPin);
            this.groupBox3.Controls.Add(this.CheckBoxAc5);
            this.groupBox3.Controls.Add(this.CheckBoxAc4);
            this.groupBox3.Controls.Add(this.CheckBoxAc3);
            this.groupBox3.Controls.Add(this.CheckBoxAc2);
            this.groupBox3.Controls.Add(this.CheckBoxAc1);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // CheckBoxIc
            // 
            resources.ApplyResources(this.CheckBoxIc, "CheckBoxIc");
            this.CheckBoxIc.BackgroundImage = null;
            this.CheckBoxIc.Font = null;
            this.CheckBoxIc.Name = "CheckBoxIc";
            this.CheckBoxIc.UseVisualStyleBackColor = true;
            // 
            // CheckBoxPin
            // 
            resources.ApplyResources(this.CheckBoxPin, "CheckBoxPin");
            this.CheckBoxPin.BackgroundImage = null;
            this.CheckBoxPin.Font = null;
            this.CheckBoxPin.Name = "CheckBoxPin";
            this.CheckBoxPin.UseVisualStyleBackColor = true;
            // 
            // CheckBoxAc5
            // 
            resources.ApplyResources(this.CheckBoxAc5, "CheckBoxAc5");
            this.CheckBoxAc5.BackgroundImage = null;
            this.CheckBoxAc5.Font = null;
            this.CheckBoxAc5.Name = "CheckBoxAc5";
            this.CheckBoxAc5.UseVisualStyleBackColor = true;
            // 
            // CheckBoxAc4
            // 
            resources.ApplyResources(this.CheckBoxAc4, "CheckBoxAc4");
            this.CheckBoxAc4.BackgroundImage = null;
            this.CheckBoxAc4.Font = null;
            this.CheckBoxAc4.Name = "CheckBoxAc4";
            this.CheckBoxAc4.UseVisualStyleBackColor = true;
            // 
            // CheckBoxAc3
            // 
            resources.ApplyResources(this.CheckBoxAc3, "CheckBoxAc3");
            this.CheckBoxAc3.BackgroundImage = null;
            this.CheckBoxAc3.Font = null;
            this.CheckBoxAc3.Name = "CheckBoxAc3";
            this.CheckBoxAc3.UseVisualStyleBackColor = true;
            // 
            // CheckBoxAc2
            // 
            resources.ApplyResources(this.CheckBoxAc2, "CheckBoxAc2");
            this.CheckBoxAc2.BackgroundImage = null;
            this.CheckBoxAc2.Font = null;
            this.CheckBoxAc2.Name = "CheckBoxAc2";
            this.CheckBoxAc2.UseVisualStyleBackColor = true;
            // 
            // CheckBoxAc1
            // 
            resources.ApplyResources(this.CheckBoxAc1, "CheckBoxAc1");
            this.CheckBoxAc1.BackgroundImage = null;
            this.CheckBoxAc1.Font = null;
            this.CheckBoxAc1.Name = "CheckBoxAc1";
            this.CheckBoxAc1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // DataGridViewHexRecord0
            // 
            resources.ApplyResources(this.DataGridViewHexRecord0, "DataGridViewHexRecord0");
            this.DataGridViewHexRecord0.AllowUserToAddRows = false;
            this.DataGridViewHexRecord0.AllowUserToDeleteRows = false;
            this.DataGridViewHexRecord0.AllowUserToResizeColumns = false;
            this.DataGridViewHexRecord0.AllowUserToResizeRows = false;
            this.DataGridViewHexRecord0.AutoResize = true;
            this.DataGridViewHexRecord0.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRecord0.BackgroundImage = null;
            this.DataGridViewHexRecord0.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRecord0.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRecord0.ColumnHeadersVisible = false;
            this.DataGridViewHexRecord0.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRecord0.Font = null;
            this.DataGridViewHexRecord0.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexRecord0.Name = "DataGridViewHexRecord0";
            this.DataGridViewHexRecord0.NumberOfColumns = 0;
            this.DataGridViewHexRecord0.NumberOfEnabledCells = 0;
            this.DataGridViewHexRecord0.NumberOfRows = 0;
            this.DataGridViewHexRecord0.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRecord0.RowHeadersVisible = false;
            this.DataGridViewHexRecord0.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRecord0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRecord0.ShowCellErrors = false;
            this.DataGridViewHexRecord0.ShowCellToolTips = false;
            this.DataGridViewHexRecord0.ShowEditingIcon = false;
            this.DataGridViewHexRecord0.ShowRowErrors = false;
            this.DataGridViewHexRecord0.UseColorScheme = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // LinkLabelUpdate
            // 
            resources.ApplyResources(this.LinkLabelUpdate, "LinkLabelUpdate");
            this.LinkLabelUpdate.LinkColor = System.Drawing.Color.Blue;
            this.LinkLabelUpdate.Name = "LinkLabelUpdate";
            this.LinkLabelUpdate.TabStop = true;
            this.LinkLabelUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelUpdate_LinkClicked);
            // 
            // CustomPanelPersonalizationFile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.LinkLabelUpdate);
            this.Controls.Add(this.PanelData);
            this.Controls.Add(this.label1);
            this.Name = "CustomPanelPersonalizationFile";
            this.PanelData.ResumeLayout(false);
            this.PanelData.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel PanelData;
        private System.Windows.Forms.Label label2;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRecord0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox CheckBoxIc;
        private System.Windows.Forms.CheckBox CheckBoxPin;
        private System.Windows.Forms.CheckBox CheckBoxAc5;
        private System.Windows.Forms.CheckBox CheckBoxAc4;
        private System.Windows.Forms.CheckBox CheckBoxAc3;
        private System.Windows.Forms.CheckBox CheckBoxAc2;
        private System.Windows.Forms.CheckBox CheckBoxAc1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox CheckBoxInqAut;
        private System.Windows.Forms.CheckBox CheckBoxTrnsAut;
        private System.Windows.Forms.CheckBox CheckBoxRevDeb;
        private System.Windows.Forms.CheckBox CheckBoxDebPin;
        private System.Windows.Forms.CheckBox CheckBoxDebMac;
        private System.Windows.Forms.CheckBox CheckBoxPINAlt;
        private System.Windows.Forms.CheckBox CheckBox3Des;
        private System.Windows.Forms.CheckBox CheckBoxAccount;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label LabelNumberOfFiles;
        private System.Windows.Forms.Label LabelLifeCycleState;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel LinkLabelUpdate;

        /// <summary>
        /// Set once in the constructor and used only by the link handler, which does not check for
        /// null.
        /// </summary>
        private CExplorerTool controller;

        public CustomPanelPersonalizationFile(CExplorerTool controller){
            InitializeComponent();

            this.controller = controller;
            // Must run after InitializeComponent, which leaves the grid with zero rows and
            // columns. The grid has to be set up before the setter calls SetHexData on it.
            DataGridViewHexRecord0.InitializeHexGrid(1, 4, 0);
        }

        /// <summary>
        /// Write-only, so the control keeps no reference to the file after displaying it. A null
        /// value throws a NullReferenceException at the first member access, before any field is
        /// updated.
        /// </summary>
        public RALNONO.SmartCard.Acos3Combi.Acos3PersonalizationFile SelectedPersonalizationFile{
            set{
                // The enum's numeric value is used directly as the index into Records. For
                // example, a RecordNumbering whose value is 0 shows Records[0].
                int idx = (int)value.RecordNumbering;
                this.DataGridViewHexRecord0.SetHexData(value.Records[idx]);

                this.LabelNumberOfFiles.Text = value.NumberOfUserDataFiles.ToString();

                // Any state other than Personalization is displayed with the "User" string.
                if(value.LifeCycleState == RALNONO.SmartCard.Acos3Combi.LIFE_CYCLE_STATE.Personalization)
                    this.LabelLifeCycleState.Text = localResource.GetString("Personalization");
                else
                    this.LabelLifeCycleState.Text = localResource.GetString("User");

                // Each checkbox copies one option register flag. Every assignment sets all eight,
                // so no stale state remains from an earlier file.
                this.CheckBoxAccount.Checked =  value.OptionRegisters.Account;
                this.CheckBox3Des.Checked = value.OptionRegisters.TriDes;
                this.CheckBoxPINAlt.Checked = value.OptionRegisters.PinAlt;
                this.CheckBoxDebMac.Checked = value.OptionRegisters.DebMac;
                this.CheckBoxDebPin.Checked = value.OptionRegisters.DebPin;
                this.CheckBoxRevDeb.Checked = value.OptionRegisters.RevDeb;
                this.CheckBoxTrnsAut.Checked = value.OptionRegisters.TrnsAuth;
                this.CheckBoxInqAut.Checked = value.OptionRegisters.InqAut;

                // The seven security option flags are mapped the same way, AC1 through AC5
                // followed by the PIN and IC flags.
                this.CheckBoxAc1.Checked = value.SecurityOptionRegisters.AC1Des;
                this.CheckBoxAc2.Checked = value.SecurityOptionRegisters.AC2Des;
                this.CheckBoxAc3.Checked = value.SecurityOptionRegisters.AC3Des;
                this.CheckBoxAc4.Checked = value.SecurityOptionRegisters.AC4Des;
                this.CheckBoxAc5.Checked = value.SecurityOptionRegisters.AC5Des;
                this.CheckBoxPin.Checked = value.SecurityOptionRegisters.PinDes;
                this.CheckBoxIc.Checked = value.SecurityOptionRegisters.IcDes;
            }
        }

        private void LinkLabelUpdate_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e){
            // Nothing here reloads the display. Edited values appear only when
            // SelectedPersonalizationFile is assigned again.
            this.controller.editPersonalizationFile();
        }


    }
}
