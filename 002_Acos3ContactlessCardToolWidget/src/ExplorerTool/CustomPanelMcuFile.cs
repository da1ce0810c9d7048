/*
 * A user control that shows one MCU file's card serial number and card version as hex grids, plus
 * a readable version line. Data enters only through the write-only SelectedMcuFile setter. The
 * setter resets both grids, loads the raw bytes, then builds the label text from a localized
 * prefix and the formatted version bytes. The constructor's InitializeComponent call creates the
 * grids and labels, so it must run before the setter is used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard.Acos3Combi;
using RALNONO.Utilities;

namespace Acos3ContactlessCardToolWidget.ExplorerTool
{
    public class CustomPanelMcuFile : UserControl
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel PanelData;
        private DataGridViewHex DataGridViewHexCardSerialNumber;
        private System.Windows.Forms.Label LabelCardVersion;
        private System.Windows.Forms.Label LabelCardSerialNumber;
        private System.Windows.Forms.Label label3;
        private DataGridViewHex DataGridViewHexCardVersion;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Supplies the localized "CardVersion1" prefix from the UIMessages resources in the
        /// executing assembly.
        /// </summary>
        private ResourceManager localResource = new ResourceManager("Acos3ContactlessCardToolWidget.UIMessages",
                                                 System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CustomPanelMcuFile()
        {
            InitializeComponent();
        }//constructor

        public Acos3McuFile SelectedMcuFile
        {
            set
            {
                // Both grids are re-initialized on every assignment, before the new bytes are
                // loaded.
                DataGridViewHexCardSerialNumber.InitializeHexGrid(1, 8, 0);
                DataGridViewHexCardVersion.InitializeHexGrid(1, 8, 0);

                DataGridViewHexCardSerialNumber.SetHexData(value.CardSerialNumber);
                DataGridViewHexCardVersion.SetHexData(value.CardVersion);

                // Assigning here instead of appending clears any text left from a previously shown
                // file.
                LabelCardVersion.Text = localResource.GetString("CardVersion1") + Environment.NewLine;
                // Requires CardVersion to hold at least 8 bytes, or the indexing throws. Bytes 0–3
                // go through hexToAscii, byte 4 prints in decimal because {1} has no format, and
                // bytes 5–7 print as two-digit hex. For example, bytes 4–7 of 3, 1, 10, 0 render
                // as "3 v.01.0A.00" after the ASCII part.
                LabelCardVersion.Text += String.Format("{0}{1} v.{2:X2}.{3:X2}.{4:X2}",
                            Utilities.hexToAscii(value.CardVersion, 0, 4),
                            value.CardVersion[4],
                            value.CardVersion[5],
                            value.CardVersion[6],
                            value.CardVersion[7]);
            }
        }//SelectedMcuFile

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which owns both hex grids because they were
            // constructed with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelMcuFile));
            this.label1 = new System.Windows.Forms.Label();
            this.PanelData = new System.Windows.Forms.Panel();
            this.LabelCardVersion = new System.Windows.Forms.Label();
            this.LabelCardSerialNumber = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.DataGridViewHexCardVersion = new DataGridViewHex(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.DataGridViewHexCardSerialNumber = new DataGridViewHex(this.components);
            this.PanelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCardVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCardSerialNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // PanelData
            // 
            this.PanelData.AccessibleDescription = null;
            this.PanelData.AccessibleName = null;
            resources.ApplyResources(this.PanelData, "PanelData");
            this.PanelData.BackgroundImage = null;
            this.PanelData.Controls.Add(this.LabelCardVersion);
            this.PanelData.Controls.Add(this.LabelCardSerialNumber);
            this.PanelData.Controls.Add(this.label3);
            this.PanelData.Controls.Add(this.DataGridViewHexCardVersion);
            this.PanelData.Controls.Add(this.label2);
            this.PanelData.Controls.Add(this.DataGridViewHexCardSerialNumber);
            this.PanelData.Font = null;
            this.PanelData.Name = "PanelData";
            // 
            // LabelCardVersion
            // 
            this.LabelCardVersion.AccessibleDescription = null;
            this.LabelCardVersion.AccessibleName = null;
            resources.ApplyResources(this.LabelCardVersion, "LabelCardVersion");
            this.LabelCardVersion.BackColor = System.Drawing.Color.White;
            this.LabelCardVersion.Name = "LabelCardVersion";
            // 
            // LabelCardSerialNumber
            // 
            this.LabelCardSerialNumber.AccessibleDescription = null;
            this.LabelCardSerialNumber.AccessibleName = null;
            resources.ApplyResources(this.LabelCardSerialNumber, "LabelCardSerialNumber");
            this.LabelCardSerialNumber.BackColor = System.Drawing.Color.White;
            this.LabelCardSerialNumber.Name = "LabelCardSerialNumber";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // DataGridViewHexCardVersion
            // 
            this.DataGridViewHexCardVersion.AccessibleDescription = null;
            this.DataGridViewHexCardVersion.AccessibleName = null;
            this.DataGridViewHexCardVersion.AllowUserToAddRows = false;
            this.DataGridViewHexCardVersion.AllowUserToDeleteRows = false;
            this.DataGridViewHexCardVersion.AllowUserToResizeColumns = false;
            this.DataGridViewHexCardVersion.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexCardVersion, "DataGridViewHexCardVersion");
            this.DataGridViewHexCardVersion.AutoResize = true;
            this.DataGridViewHexCardVersion.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexCardVersion.BackgroundImage = null;
            this.DataGridViewHexCardVersion.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexCardVersion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexCardVersion.ColumnHeadersVisible = false;
            this.DataGridViewHexCardVersion.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexCardVersion.Font = null;
            this.DataGridViewHexCardVersion.HexGridDisplayMode = default(DataGridViewHex.HexGridMode);
            this.DataGridViewHexCardVersion.Name = "DataGridViewHexCardVersion";
            this.DataGridViewHexCardVersion.NumberOfColumns = 0;
            this.DataGridViewHexCardVersion.NumberOfEnabledCells = 0;
            this.DataGridViewHexCardVersion.NumberOfRows = 0;
            this.DataGridViewHexCardVersion.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexCardVersion.RowHeadersVisible = false;
            this.DataGridViewHexCardVersion.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexCardVersion.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexCardVersion.ShowCellErrors = false;
            this.DataGridViewHexCardVersion.ShowCellToolTips = false;
            this.DataGridViewHexCardVersion.ShowEditingIcon = false;
            this.DataGridViewHexCardVersion.ShowRowErrors = false;
            this.DataGridViewHexCardVersion.UseColorScheme = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // DataGridViewHexCardSerialNumber
            // 
            this.DataGridViewHexCardSerialNumber.AccessibleDescription = null;
            this.DataGridViewHexCardSerialNumber.AccessibleName = null;
            this.DataGridViewHexCardSerialNumber.AllowUserToAddRows = false;
            this.DataGridViewHexCardSerialNumber.AllowUserToDeleteRows = false;
            this.DataGridViewHexCardSerialNumber.AllowUserToResizeColumns = false;
            this.DataGridViewHexCardSerialNumber.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexCardSerialNumber, "DataGridViewHexCardSerialNumber");
            this.DataGridViewHexCardSerialNumber.AutoResize = true;
            this.DataGridViewHexCardSerialNumber.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexCardSerialNumber.BackgroundImage = null;
            this.DataGridViewHexCardSerialNumber.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexCardSerialNumber.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexCardSerialNumber.ColumnHeadersVisible = false;
            this.DataGridViewHexCardSerialNumber.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexCardSerialNumber.Font = null;
            this.DataGridViewHexCardSerialNumber.HexGridDisplayMode = default(DataGridViewHex.HexGridMode);
            this.DataGridViewHexCardSerialNumber.Name = "DataGridViewHexCardSerialNumber";
            this.DataGridViewHexCardSerialNumber.NumberOfColumns = 0;
            this.DataGridViewHexCardSerialNumber.NumberOfEnabledCells = 0;
            this.DataGridViewHexCardSerialNumber.NumberOfRows = 0;
            this.DataGridViewHexCardSerialNumber.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexCardSerialNumber.RowHeadersVisible = false;
            this.DataGridViewHexCardSerialNumber.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexCardSerialNumber.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexCardSerialNumber.ShowCellErrors = false;
            this.DataGridViewHexCardSerialNumber.ShowCellToolTips = false;
            this.DataGridViewHexCardSerialNumber.ShowEditingIcon = false;
            this.DataGridViewHexCardSerialNumber.ShowRowErrors = false;
            this.DataGridViewHexCardSerialNumber.UseColorScheme = true;
            // 
            // CustomPanelMcuFile
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.PanelData);
            this.Controls.Add(this.label1);
            this.Name = "CustomPanelMcuFile";
            this.PanelData.ResumeLayout(false);
            this.PanelData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCardVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCardSerialNumber)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code
    }//CustomPanelMcuFile class
}//namespace Acos3ContactlessCardToolWidget.ExplorerTool
