/*
 * Shows an account file's contents read-only. The constructor sizes each hex grid and zeroes the
 * text boxes, so the panel shows blank values until a file is assigned. Setting
 * SelectedAccountFile is the only way data enters: it rewrites every field from the given file,
 * with nothing cached between assignments. The max-balance link hands control back to the
 * controller, which does the editing.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard.Acos3Combi;
using Utilities = RALNONO.Utilities.Utilities;
namespace Acos3ContactlessCardToolWidget.ExplorerTool
{
    public partial class CustomPanelAccountFile : UserControl
    {
        private ResourceManager localResource = new ResourceManager("Acos3ContactlessCardToolWidget.UIMessages", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Kept from the constructor and used only by the link handler.
        /// </summary>
        private CExplorerTool controller;

        public CustomPanelAccountFile(CExplorerTool controller)
        {
            InitializeComponent();
            this.controller = controller;
            // Record, AID and TTREF grids are one row of 4 hex cells; the two checksum grids below
            // are one row of 1 cell.
            DataGridViewHexRecord0.InitializeHexGrid(1, 4, (byte)0);
            DataGridViewHexRecord1.InitializeHexGrid(1, 4, (byte)0);
            DataGridViewHexRecord2.InitializeHexGrid(1, 4, (byte)0);
            DataGridViewHexRecord3.InitializeHexGrid(1, 4, (byte)0);
            DataGridViewHexRecord4.InitializeHexGrid(1, 4, (byte)0);
            DataGridViewHexAID.InitializeHexGrid(1, 4, (byte)0);
            DataGridViewHexChecksum.InitializeHexGrid(1, 1, (byte)0);
            DataGridViewHexBackupChecksum.InitializeHexGrid(1, 1, (byte)0);
            DataGridViewHexTTREFC.InitializeHexGrid(1, 4, (byte)0);
            DataGridViewHexTTREFD.InitializeHexGrid(1, 4, (byte)0);
            this.TextBoxMaxBalance.Text = "0";
            this.TextBoxATC.Text = "0";
            this.TextBoxBackupATC.Text = "0";
            this.TextBoxBalance0.Text = "0";
            this.TextBoxBalance1.Text = "0";
        }

        /// <summary>
        /// Write-only. Every field is overwritten on each assignment, so assigning a different file
        /// fully replaces the previous display.
        /// </summary>
        public Acos3AccountFile SelectedAccountFile
        {   set
            {   // Do not allow updating maximum balance if the data file is not updateable
                // Hides the max-balance link when the file's write access is Never, and shows it
                // for every other access value.
                if (value.WriteAccess == FILE_ACCESS.Never) this.LinkLabelUpdateMaxBalance.Visible = false;
                else this.LinkLabelUpdateMaxBalance.Visible = true;

                // Credit, Debit and RevokeDebit get localized names; any other value shows the
                // "NA" string.
                switch (value.TransactionType)
                {
                    case TRANSACTION_TYPE.Credit:
                        this.TextBoxTransactionType.Text = localResource.GetString("Credit");
                        break;
                    case TRANSACTION_TYPE.Debit:
                        this.TextBoxTransactionType.Text = localResource.GetString("Debit");
                        break;
                    case TRANSACTION_TYPE.RevokeDebit:
                        this.TextBoxTransactionType.Text = localResource.GetString("RevokeDebit");
                        break;
                    default:
                        this.TextBoxTransactionType.Text = localResource.GetString("NA");
                        break;
                }
                switch (value.BackupTransactionType)
                {
                    case TRANSACTION_TYPE.Credit:
                        this.TextBoxBackupTransactionType.Text = localResource.GetString("Credit");
                        break;
                    case TRANSACTION_TYPE.Debit:
                        this.TextBoxBackupTransactionType.Text = localResource.GetString("Debit");
                        break;
                    case TRANSACTION_TYPE.RevokeDebit:
                        this.TextBoxBackupTransactionType.Text = localResource.GetString("RevokeDebit");
                        break;
                    default:
                        this.TextBoxBackupTransactionType.Text = localResource.GetString("NA");
                        break;
                }
                // The custom format "0,0" groups thousands and keeps at least two digits. For
                // example, 5 shows as "05" and 1234567 as "1,234,567"; the separator follows the
                // current culture.
                TextBoxATC.Text = String.Format("{0:0,0}", Utilities.hexToDecimal(value.AccountTransactionCounter));
                TextBoxBackupATC.Text = String.Format("{0:0,0}", Utilities.hexToDecimal(value.BackupAccountTransactionCounter));

                // Shifts every record index by the file's numbering value. With a value of 1,
                // Record0 shows Records[1] and TTREFD shows Records[8], so Records needs at least
                // 8 + recordNumbering entries.
                int recordNumbering = (int)value.RecordNumbering;
                DataGridViewHexRecord0.SetHexData(value.Records[0 + recordNumbering]);
                DataGridViewHexRecord1.SetHexData(value.Records[1 + recordNumbering]);
                DataGridViewHexRecord2.SetHexData(value.Records[2 + recordNumbering]);
                DataGridViewHexRecord3.SetHexData(value.Records[3 + recordNumbering]);
                DataGridViewHexRecord4.SetHexData(value.Records[4 + recordNumbering]);
                DataGridViewHexAID.SetHexData(value.Records[5 + recordNumbering]);
                DataGridViewHexTTREFC.SetHexData(value.Records[6 + recordNumbering]);
                DataGridViewHexTTREFD.SetHexData(value.Records[7 + recordNumbering]);

                TextBoxBalance0.Text = String.Format("{0:0,0}", Utilities.hexToDecimal(value.Balance));
                // Wraps the single checksum byte in a one-element array to fill the 1×1 grid.
                DataGridViewHexChecksum.SetHexData(new byte[] { value.CheckSum });

                TextBoxBalance1.Text = String.Format("{0:0,0}", Utilities.hexToDecimal(value.BackupBalance));
                DataGridViewHexBackupChecksum.SetHexData(new byte[] { value.BackupCheckSum });

                TextBoxMaxBalance.Text = String.Format("{0:0,0}", Utilities.hexToDecimal(value.MaximumBalance));
            }
        }

        /// <summary>
        /// Ignores the displayed file and calls the controller's createAccountFile with no
        /// arguments.
        /// </summary>
        private void LinkLabelUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.controller.createAccountFile();
        }

    }
}
