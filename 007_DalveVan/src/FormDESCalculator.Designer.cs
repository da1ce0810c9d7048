using RALNONO.Gui;

namespace DalveVan
{
    partial class FormDESCalculator
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDESCalculator));
            this.LabelInitialVector = new System.Windows.Forms.Label();
            this.LabelDataIn = new System.Windows.Forms.Label();
            this.LabelKey = new System.Windows.Forms.Label();
            this.LabelDataOut = new System.Windows.Forms.Label();
            this.ButtonEncrypt = new System.Windows.Forms.Button();
            this.GroupBoxCalculatorModes = new System.Windows.Forms.GroupBox();
            this.RadioButtonAsciiHex = new System.Windows.Forms.RadioButton();
            this.RadioButton3DES = new System.Windows.Forms.RadioButton();
            this.RadioButtonXOR = new System.Windows.Forms.RadioButton();
            this.RadioButtonDES = new System.Windows.Forms.RadioButton();
            this.GroupBoxCalculatorOptions = new System.Windows.Forms.GroupBox();
            this.RadioButtonCBC = new System.Windows.Forms.RadioButton();
            this.RadioButtonSessionKey = new System.Windows.Forms.RadioButton();
            this.RadioButtonMAC = new System.Windows.Forms.RadioButton();
            this.RadioButtonECB = new System.Windows.Forms.RadioButton();
            this.ButtonDecrypt = new System.Windows.Forms.Button();
            this.ButtonClear = new System.Windows.Forms.Button();
            this.LabelVectorCount = new System.Windows.Forms.Label();
            this.LabelDataInCount = new System.Windows.Forms.Label();
            this.LabelKeyCount = new System.Windows.Forms.Label();
            this.LabelDataOutCount = new System.Windows.Forms.Label();
            this.LabelSessionKey = new System.Windows.Forms.Label();
            this.LabelSessionKeyCount = new System.Windows.Forms.Label();
            this.GroupBoxAsciiHex = new System.Windows.Forms.GroupBox();
            this.RadioButtonHexToAscii = new System.Windows.Forms.RadioButton();
            this.RadioButtonAsciiToHex = new System.Windows.Forms.RadioButton();
            this.TextBoxAscii = new System.Windows.Forms.TextBox();
            this.LabelInformation = new System.Windows.Forms.Label();
            this.HexBoxSessionKey = new HexTextBox(this.components);
            this.HexBoxDataOut = new HexTextBox(this.components);
            this.HexBoxKey = new HexTextBox(this.components);
            this.HexBoxInitialVector = new HexTextBox(this.components);
            this.HexBoxDataIn = new HexTextBox(this.components);
            this.GroupBoxCalculatorModes.SuspendLayout();
            this.GroupBoxCalculatorOptions.SuspendLayout();
            this.GroupBoxAsciiHex.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelInitialVector
            // 
            resources.ApplyResources(this.LabelInitialVector, "LabelInitialVector");
            this.LabelInitialVector.Name = "LabelInitialVector";
            // 
            // LabelDataIn
            // 
            resources.ApplyResources(this.LabelDataIn, "LabelDataIn");
            this.LabelDataIn.Name = "LabelDataIn";
            // 
            // LabelKey
            // 
            resources.ApplyResources(this.LabelKey, "LabelKey");
            this.LabelKey.Name = "LabelKey";
            // 
            // LabelDataOut
            // 
            resources.ApplyResources(this.LabelDataOut, "LabelDataOut");
            this.LabelDataOut.Name = "LabelDataOut";
            // 
            // ButtonEncrypt
            // 
            resources.ApplyResources(this.ButtonEncrypt, "ButtonEncrypt");
            this.ButtonEncrypt.Name = "ButtonEncrypt";
            this.ButtonEncrypt.UseVisualStyleBackColor = true;
            this.ButtonEncrypt.Click += new System.EventHandler(this.ButtonEncrypt_Click);
            // 
            // GroupBoxCalculatorModes
            // 
            this.GroupBoxCalculatorModes.Controls.Add(this.RadioButtonAsciiHex);
            this.GroupBoxCalculatorModes.Controls.Add(this.RadioButton3DES);
            this.GroupBoxCalculatorModes.Controls.Add(this.RadioButtonXOR);
            this.GroupBoxCalculatorModes.Controls.Add(this.RadioButtonDES);
            resources.ApplyResources(this.GroupBoxCalculatorModes, "GroupBoxCalculatorModes");
            this.GroupBoxCalculatorModes.Name = "GroupBoxCalculatorModes";
            this.GroupBoxCalculatorModes.TabStop = false;
            // 
            // RadioButtonAsciiHex
            // 
            resources.ApplyResources(this.RadioButtonAsciiHex, "RadioButtonAsciiHex");
            this.RadioButtonAsciiHex.Name = "RadioButtonAsciiHex";
            this.RadioButtonAsciiHex.TabStop = true;
            this.RadioButtonAsciiHex.UseVisualStyleBackColor = true;
            this.RadioButtonAsciiHex.CheckedChanged += new System.EventHandler(this.RadioButtonAsciiHex_CheckedChanged);
            // 
            // RadioButton3DES
            // 
            resources.ApplyResources(this.RadioButton3DES, "RadioButton3DES");
            this.RadioButton3DES.Name = "RadioButton3DES";
            this.RadioButton3DES.TabStop = true;
            this.RadioButton3DES.UseVisualStyleBackColor = true;
            this.RadioButton3DES.CheckedChanged += new System.EventHandler(this.RadioButton3DES_CheckedChanged);
            // 
            // RadioButtonXOR
            // 
            resources.ApplyResources(this.RadioButtonXOR, "RadioButtonXOR");
            this.RadioButtonXOR.Name = "RadioButtonXOR";
            this.RadioButtonXOR.TabStop = true;
            this.RadioButtonXOR.UseVisualStyleBackColor = true;
            this.RadioButtonXOR.CheckedChanged += new System.EventHandler(this.RadioButtonXOR_CheckedChanged);
            // 
            // RadioButtonDES
            // 
            resources.ApplyResources(this.RadioButtonDES, "RadioButtonDES");
            this.RadioButtonDES.Name = "RadioButtonDES";
            this.RadioButtonDES.TabStop = true;
            this.RadioButtonDES.UseVisualStyleBackColor = true;
            this.RadioButtonDES.CheckedChanged += new System.EventHandler(this.RadioButtonDES_CheckedChanged);
            // 
            // GroupBoxCalculatorOptions
            // 
            this.GroupBoxCalculatorOptions.Controls.Add(this.RadioButtonCBC);
            this.GroupBoxCalculatorOptions.Controls.Add(this.RadioButtonSessionKey);
            this.GroupBoxCalculatorOptions.Controls.Add(this.RadioButtonMAC);
            this.GroupBoxCalculatorOptions.Controls.Add(this.RadioButtonECB);
            resources.ApplyResources(this.GroupBoxCalculatorOptions, "GroupBoxCalculatorOptions");
            this.GroupBoxCalculatorOptions.Name = "GroupBoxCalculatorOptions";
            this.GroupBoxCalculatorOptions.TabStop = false;
            // 
            // RadioButtonCBC
            // 
            resources.ApplyResources(this.RadioButtonCBC, "RadioButtonCBC");
            this.RadioButtonCBC.Name = "RadioButtonCBC";
            this.RadioButtonCBC.TabStop = true;
            this.RadioButtonCBC.UseVisualStyleBackColor = true;
            this.RadioButtonCBC.CheckedChanged += new System.EventHandler(this.RadioButtonCBC_CheckedChanged);
            // 
            // RadioButtonSessionKey
            // 
            resources.ApplyResources(this.RadioButtonSessionKey, "RadioButtonSessionKey");
            this.RadioButtonSessionKey.Name = "RadioButtonSessionKey";
            this.RadioButtonSessionKey.TabStop = true;
            this.RadioButtonSessionKey.UseVisualStyleBackColor = true;
            this.RadioButtonSessionKey.CheckedChanged += new System.EventHandler(this.RadioButtonSessionKey_CheckedChanged);
            // 
            // RadioButtonMAC
            // 
            resources.ApplyResources(this.RadioButtonMAC, "RadioButtonMAC");
            this.RadioButtonMAC.Name = "RadioButtonMAC";
            this.RadioButtonMAC.TabStop = true;
            this.RadioButtonMAC.UseVisualStyleBackColor = true;
            this.RadioButtonMAC.CheckedChanged += new System.EventHandler(this.RadioButtonMAC_CheckedChanged);
            // 
            // RadioButtonECB
            // 
            resources.ApplyResources(this.RadioButtonECB, "RadioButtonECB");
            this.RadioButtonECB.Name = "RadioButtonECB";
            this.RadioButtonECB.TabStop = true;
            this.RadioButtonECB.UseVisualStyleBackColor = true;
            this.RadioButtonECB.CheckedChanged += new System.EventHandler(this.RadioButtonECB_CheckedChanged);
            // 
            // ButtonDecrypt
            // 
            resources.ApplyResources(this.ButtonDecrypt, "ButtonDecrypt");
            this.ButtonDecrypt.Name = "ButtonDecrypt";
            this.ButtonDecrypt.UseVisualStyleBackColor = true;
            this.ButtonDecrypt.Click += new System.EventHandler(this.ButtonDecrypt_Click);
            // 
            // ButtonClear
            // 
            resources.ApplyResources(this.ButtonClear, "ButtonClear");
            this.ButtonClear.Name = "ButtonClear";
            this.ButtonClear.UseVisualStyleBackColor = true;
            this.ButtonClear.Click += new System.EventHandler(this.ButtonClear_Click);
            // 
            // LabelVectorCount
            // 
            resources.ApplyResources(this.LabelVectorCount, "LabelVectorCount");
            this.LabelVectorCount.Name = "LabelVectorCount";
            // 
            // LabelDataInCount
            // 
            resources.ApplyResources(this.LabelDataInCount, "LabelDataInCount");
            this.LabelDataInCount.Name = "LabelDataInCount";
            // 
            // LabelKeyCount
            // 
            resources.ApplyResources(this.LabelKeyCount, "LabelKeyCount");
            this.LabelKeyCount.Name = "LabelKeyCount";
            // 
            // LabelDataOutCount
            // 
            resources.ApplyResources(this.LabelDataOutCount, "LabelDataOutCount");
            this.LabelDataOutCount.Name = "LabelDataOutCount";
            // 
            // LabelSessionKey
            // 
            resources.ApplyResources(this.LabelSessionKey, "LabelSessionKey");
            this.LabelSessionKey.Name = "LabelSessionKey";
            // 
            // LabelSessionKeyCount
            // 
            resources.ApplyResources(this.LabelSessionKeyCount, "LabelSessionKeyCount");
            this.LabelSessionKeyCount.Name = "LabelSessionKeyCount";
            // 
            // GroupBoxAsciiHex
            // 
            this.GroupBoxAsciiHex.Controls.Add(this.RadioButtonHexToAscii);
            this.GroupBoxAsciiHex.Controls.Add(this.RadioButtonAsciiToHex);
            resources.ApplyResources(this.GroupBoxAsciiHex, "GroupBoxAsciiHex");
            this.GroupBoxAsciiHex.Name = "GroupBoxAsciiHex";
            this.GroupBoxAsciiHex.TabStop = false;
            // 
            // RadioButtonHexToAscii
            // 
            resources.ApplyResources(this.RadioButtonHexToAscii, "RadioButtonHexToAscii");
            this.RadioButtonHexToAscii.Name = "RadioButtonHexToAscii";
            this.RadioButtonHexToAscii.UseVisualStyleBackColor = true;
            this.RadioButtonHexToAscii.CheckedChanged += new System.EventHandler(this.RadioButtonHexToAscii_CheckedChanged);
            // 
            // RadioButtonAsciiToHex
            // 
            resources.ApplyResources(this.RadioButtonAsciiToHex, "RadioButtonAsciiToHex");
            this.RadioButtonAsciiToHex.Checked = true;
            this.RadioButtonAsciiToHex.Name = "RadioButtonAsciiToHex";
            this.RadioButtonAsciiToHex.TabStop = true;
            this.RadioButtonAsciiToHex.UseVisualStyleBackColor = true;
            this.RadioButtonAsciiToHex.CheckedChanged += new System.EventHandler(this.RadioButtonAsciiToHex_CheckedChanged);
            // 
            // TextBoxAscii
            // 
            this.TextBoxAscii.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBoxAscii, "TextBoxAscii");
            this.TextBoxAscii.Name = "TextBoxAscii";
            this.TextBoxAscii.ShortcutsEnabled = false;
            // 
            // LabelInformation
            // 
            this.LabelInformation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.LabelInformation, "LabelInformation");
            this.LabelInformation.Name = "LabelInformation";
            // 
            // HexBoxSessionKey
            // 
            this.HexBoxSessionKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.HexBoxSessionKey, "HexBoxSessionKey");
            this.HexBoxSessionKey.Name = "HexBoxSessionKey";
            this.HexBoxSessionKey.ShortcutsEnabled = false;
            this.HexBoxSessionKey.HexCharacterCountChanged += new System.EventHandler(this.HexBoxSessionKey_HexCharacterCountChanged);
            // 
            // HexBoxDataOut
            // 
            this.HexBoxDataOut.BackColor = System.Drawing.Color.White;
            this.HexBoxDataOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.HexBoxDataOut, "HexBoxDataOut");
            this.HexBoxDataOut.Name = "HexBoxDataOut";
            this.HexBoxDataOut.ReadOnly = true;
            this.HexBoxDataOut.ShortcutsEnabled = false;
            this.HexBoxDataOut.HexCharacterCountChanged += new System.EventHandler(this.HexBoxDataOut_HexCharacterCountChanged);
            // 
            // HexBoxKey
            // 
            this.HexBoxKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.HexBoxKey, "HexBoxKey");
            this.HexBoxKey.Name = "HexBoxKey";
            this.HexBoxKey.ShortcutsEnabled = false;
            this.HexBoxKey.HexCharacterCountChanged += new System.EventHandler(this.HexBoxKey_HexCharacterCountChanged);
            // 
            // HexBoxInitialVector
            // 
            this.HexBoxInitialVector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.HexBoxInitialVector, "HexBoxInitialVector");
            this.HexBoxInitialVector.Name = "HexBoxInitialVector";
            this.HexBoxInitialVector.ShortcutsEnabled = false;
            this.HexBoxInitialVector.HexCharacterCountChanged += new System.EventHandler(this.HexBoxInitialVector_HexCharacterCountChanged);
            // 
            // HexBoxDataIn
            // 
            this.HexBoxDataIn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.HexBoxDataIn, "HexBoxDataIn");
            this.HexBoxDataIn.Name = "HexBoxDataIn";
            this.HexBoxDataIn.ShortcutsEnabled = false;
            this.HexBoxDataIn.TextChanged += new System.EventHandler(this.HexBoxDataIn_TextChanged);
            this.HexBoxDataIn.HexCharacterCountChanged += new System.EventHandler(this.HexBoxDataIn_HexCharacterCountChanged);
            // 
            // FormDESCalculator
            // 
            this.AcceptButton = this.ButtonEncrypt;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LabelInformation);
            this.Controls.Add(this.HexBoxSessionKey);
            this.Controls.Add(this.LabelSessionKey);
            this.Controls.Add(this.LabelSessionKeyCount);
            this.Controls.Add(this.ButtonClear);
            this.Controls.Add(this.HexBoxDataOut);
            this.Controls.Add(this.HexBoxKey);
            this.Controls.Add(this.HexBoxInitialVector);
            this.Controls.Add(this.ButtonDecrypt);
            this.Controls.Add(this.GroupBoxCalculatorModes);
            this.Controls.Add(this.ButtonEncrypt);
            this.Controls.Add(this.LabelDataOut);
            this.Controls.Add(this.LabelKey);
            this.Controls.Add(this.LabelDataIn);
            this.Controls.Add(this.LabelInitialVector);
            this.Controls.Add(this.LabelDataOutCount);
            this.Controls.Add(this.LabelKeyCount);
            this.Controls.Add(this.LabelDataInCount);
            this.Controls.Add(this.LabelVectorCount);
            this.Controls.Add(this.GroupBoxCalculatorOptions);
            this.Controls.Add(this.HexBoxDataIn);
            this.Controls.Add(this.TextBoxAscii);
            this.Controls.Add(this.GroupBoxAsciiHex);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.Name = "FormDESCalculator";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.GroupBoxCalculatorModes.ResumeLayout(false);
            this.GroupBoxCalculatorModes.PerformLayout();
            this.GroupBoxCalculatorOptions.ResumeLayout(false);
            this.GroupBoxCalculatorOptions.PerformLayout();
            this.GroupBoxAsciiHex.ResumeLayout(false);
            this.GroupBoxAsciiHex.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LabelInitialVector;
        private System.Windows.Forms.Label LabelDataIn;
        private System.Windows.Forms.Label LabelKey;
        private System.Windows.Forms.Label LabelDataOut;
        private System.Windows.Forms.Button ButtonEncrypt;
        private System.Windows.Forms.GroupBox GroupBoxCalculatorModes;
        private System.Windows.Forms.RadioButton RadioButton3DES;
        private System.Windows.Forms.RadioButton RadioButtonDES;
        private System.Windows.Forms.GroupBox GroupBoxCalculatorOptions;
        private System.Windows.Forms.RadioButton RadioButtonMAC;
        private System.Windows.Forms.RadioButton RadioButtonECB;
        private System.Windows.Forms.Button ButtonDecrypt;
        private HexTextBox HexBoxInitialVector;
        private HexTextBox HexBoxDataIn;
        private HexTextBox HexBoxKey;
        private HexTextBox HexBoxDataOut;
        private System.Windows.Forms.RadioButton RadioButtonXOR;
        private System.Windows.Forms.Button ButtonClear;
        private System.Windows.Forms.Label LabelVectorCount;
        private System.Windows.Forms.Label LabelDataInCount;
        private System.Windows.Forms.Label LabelKeyCount;
        private System.Windows.Forms.Label LabelDataOutCount;
        private System.Windows.Forms.RadioButton RadioButtonSessionKey;
        private System.Windows.Forms.Label LabelSessionKey;
        private System.Windows.Forms.Label LabelSessionKeyCount;
        private HexTextBox HexBoxSessionKey;
        private System.Windows.Forms.RadioButton RadioButtonCBC;
        private System.Windows.Forms.RadioButton RadioButtonAsciiHex;
        private System.Windows.Forms.GroupBox GroupBoxAsciiHex;
        private System.Windows.Forms.RadioButton RadioButtonHexToAscii;
        private System.Windows.Forms.RadioButton RadioButtonAsciiToHex;
        private System.Windows.Forms.TextBox TextBoxAscii;
        private System.Windows.Forms.Label LabelInformation;
    }
}
