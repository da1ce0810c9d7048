/*
 * Dialog for editing eleven 8-byte-wide hex fields: issuer code, PIN, card and terminal keys with
 * their right halves, and five application codes. The constructor shapes every grid the same way.
 * The caller then fills and reads the values through the byte[] properties, which write to and
 * read from the grids directly. Save and Cancel record the user's answer in the inherited
 * _response field and close the form. Each grid's end-of-last-cell event passes focus to the next
 * grid, so the values can be typed in one pass that ends on Save.
 */
using System;
using System.Timers;
using System.Windows.Forms;

namespace Acos3ContactlessCardToolWidget
{
    /// <summary>
    /// Form for editing the security file
    /// </summary>
    public partial class FormEditSecurityFile : FormNotifier
    {
        /// <summary>
        /// Kept from the constructor argument for the life of the form.
        /// </summary>
        private CExplorerTool controller;

        /// <summary>
        /// These controls are created and wired up in InitializeComponent in the designer partial,
        /// so renaming one means changing both files.
        /// </summary>
        private GroupBox GroupBoxSecurityKeys;
        private Label label15;
        private Label label18;
        private Label label10;
        private Label label11;
        private Label label7;
        private Label label8;
        private Label label2;
        private GroupBox groupBox2;
        private Label label1;
        private Label label3;
        private Label label4;
        private Label label5;
        private GroupBox groupBox3;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRightHalfTerminalKey;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRightHalfCardKey;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexAC1;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexAC2;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexAC3;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexAC4;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexAC5;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexIssuerCode;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexPIN;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexTerminalKey;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexCardKey;
        private GroupBox groupBox4;
        private Button ButtonCancel;
        private Button ButtonSave;

        /// <summary>
        /// Constructor of the class FormEditSecurityFile. Initializes its components.
        /// </summary>
        public FormEditSecurityFile(CExplorerTool controller)
        {
            // Must run first: until InitializeComponent runs, every grid field below is null and
            // the InitializeHexGrid calls would throw.
            InitializeComponent();
            this.controller = controller;
            // The designer leaves NumberOfRows, NumberOfColumns and NumberOfEnabledCells at 0, so
            // these identical (1, 8, 8) calls are what give each grid its shape.
            DataGridViewHexAC1.InitializeHexGrid(1, 8, 8);
            DataGridViewHexAC2.InitializeHexGrid(1, 8, 8);
            DataGridViewHexAC3.InitializeHexGrid(1, 8, 8);
            DataGridViewHexAC4.InitializeHexGrid(1, 8, 8);
            DataGridViewHexAC5.InitializeHexGrid(1, 8, 8);
            DataGridViewHexCardKey.InitializeHexGrid(1, 8, 8);
            DataGridViewHexIssuerCode.InitializeHexGrid(1, 8, 8);
            DataGridViewHexPIN.InitializeHexGrid(1, 8, 8);
            DataGridViewHexRightHalfCardKey.InitializeHexGrid(1, 8, 8);
            DataGridViewHexRightHalfTerminalKey.InitializeHexGrid(1, 8, 8);
            DataGridViewHexTerminalKey.InitializeHexGrid(1, 8, 8);
            
        }

        /// <summary>
        /// Gets or sets the issuer code.
        /// </summary>
        public byte[] SelectedIssuerCode
        {
            // Reads the grid's current contents at call time, so nothing is cached. After Cancel
            // it still returns whatever the user typed, because neither button restores the old
            // values.
            get 
            {
                return (DataGridViewHexIssuerCode.GetHexData());
            }
            set 
            {
                // Hands the array straight to the grid. How a short or long array is handled is up
                // to SetHexData.
                DataGridViewHexIssuerCode.SetHexData(value);             
            }
        }

        /// <summary>
        /// Gets or sets the PIN code.
        /// </summary>
        public byte[] SelectedPINCode
        {
            get 
            {
                return (DataGridViewHexPIN.GetHexData());
            }
            set 
            {
                DataGridViewHexPIN.SetHexData(value);             
            }
        }

        /// <summary>
        /// Gets or sets the card key.
        /// </summary>
        public byte[] SelectedCardKey
        {
            // Card key and its right half sit in separate grids and properties, and the pair is
            // only combined by callers.
            get 
            {
                return (DataGridViewHexCardKey.GetHexData());
            }
            set 
            {
                DataGridViewHexCardKey.SetHexData(value);             
            }
        }

        /// <summary>
        /// Gets or sets the terminal key.
        /// </summary>
        public byte[] SelectedTerminalKey
        {
            // Same pattern as the card key: the left part lives here and the right half in
            // SelectedRightHalfTerminalKey.
            get 
            {
                return DataGridViewHexTerminalKey.GetHexData();
            }
            set 
            {
                DataGridViewHexTerminalKey.SetHexData(value);             
            }
        }

        /// <summary>
        /// Gets or sets the right half of the card key.
        /// </summary>
        public byte[] SelectedRightHalfCardKey
        {
            get 
            {
                return DataGridViewHexRightHalfCardKey.GetHexData();
            }
            set 
            {
                DataGridViewHexRightHalfCardKey.SetHexData(value);             
            }
        }

        /// <summary>
        /// Gets or sets the right half of the terminal key.
        /// </summary>
        public byte[] SelectedRightHalfTerminalKey
        {
            get 
            {
                return DataGridViewHexRightHalfTerminalKey.GetHexData();
            }
            set 
            {
                DataGridViewHexRightHalfTerminalKey.SetHexData(value);             
            }
        }

        /// <summary>
        /// Gets or sets application code 1.
        /// </summary>
        public byte[] SelectedApplicationCode1
        {
            // Application codes 1 to 5 each map one-to-one onto DataGridViewHexAC1 to AC5.
            get 
            {
                return DataGridViewHexAC1.GetHexData();
            }
            set 
            {
                DataGridViewHexAC1.SetHexData(value);             
            }
        }

        /// <summary>
        /// Gets or sets application code 2.
        /// </summary>
        public byte[] SelectedApplicationCode2
        {
            get 
            {
                return DataGridViewHexAC2.GetHexData();
            }
            set 
            {
                DataGridViewHexAC2.SetHexData(value);             
            }
        }

        /// <summary>
        /// Gets or sets application code 3.
        /// </summary>
        public byte[] SelectedApplicationCode3
        {
            get 
            {
                return DataGridViewHexAC3.GetHexData();
            }
            set 
            {
                DataGridViewHexAC3.SetHexData(value);             
            }
        }

        /// <summary>
        /// Gets or sets application code 4.
        /// </summary>
        public byte[] SelectedApplicationCode4
        {
            get 
            {
                return DataGridViewHexAC4.GetHexData();
            }
            set 
            {
                DataGridViewHexAC4.SetHexData(value);             
            }
        }

        /// <summary>
        /// Gets or sets application code 5.
        /// </summary>
        public byte[] SelectedApplicationCode5
        {
            get 
            {
                return DataGridViewHexAC5.GetHexData();
            }
            set 
            {
                DataGridViewHexAC5.SetHexData(value);             
            }
        }

        /// <summary>
        /// Accepts the edited values and closes the dialog.
        /// </summary>
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            // _response is not declared in this class, so it comes from the FormNotifier base. It
            // is set before Close so the answer is already recorded when the form closes.
            _response = USER_RESPONSE.Accept;
            Close();
        }

        /// <summary>
        /// Mirrors Save with USER_RESPONSE.Cancel. The designer sets ControlBox to false, so the
        /// window has no title-bar close button and these two buttons are the form's own ways to
        /// close it.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            Close();
        }

        /// <summary>
        /// Start of the focus chain: IssuerCode, PIN, CardKey, RightHalfCardKey, TerminalKey,
        /// RightHalfTerminalKey, AC1 to AC5, then Save. Each handler runs when its grid raises
        /// EventEditEndAtLastCell and moves focus one step on.
        /// </summary>
        void DataGridViewHexIssuerCode_EventEditEndAtLastCell()
        {
            DataGridViewHexPIN.Focus();
        }

        void DataGridViewHexPIN_EventEditEndAtLastCell()
        {
            DataGridViewHexCardKey.Focus();
        }

        void DataGridViewHexCardKey_EventEditEndAtLastCell()
        {
            DataGridViewHexRightHalfCardKey.Focus();
        }

        void DataGridViewHexRightHalfCardKey_EventEditEndAtLastCell()
        {
            DataGridViewHexTerminalKey.Focus();
        }

        void DataGridViewHexTerminalKey_EventEditEndAtLastCell()
        {
            DataGridViewHexRightHalfTerminalKey.Focus();
        }

        /// <summary>
        /// Here the chain leaves the key group boxes and enters the application code group, going
        /// to AC1.
        /// </summary>
        void DataGridViewHexRightHalfTerminalKey_EventEditEndAtLastCell()
        {
            DataGridViewHexAC1.Focus();
        }

        void DataGridViewHexAC1_EventEditEndAtLastCell()
        {
            DataGridViewHexAC2.Focus();
        }
        void DataGridViewHexAC2_EventEditEndAtLastCell()
        {
            DataGridViewHexAC3.Focus();
        }
        void DataGridViewHexAC3_EventEditEndAtLastCell()
        {
            DataGridViewHexAC4.Focus();
        }

        void DataGridViewHexAC4_EventEditEndAtLastCell()
        {
            DataGridViewHexAC5.Focus();
        }

        /// <summary>
        /// End of the chain: after the last application code, focus lands on Save rather than
        /// wrapping back to the first grid.
        /// </summary>
        void DataGridViewHexAC5_EventEditEndAtLastCell()
        {
            ButtonSave.Focus();
        }
    }
}
