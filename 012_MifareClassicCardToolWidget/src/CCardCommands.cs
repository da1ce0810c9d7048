/*
 * Runs card operations against a reader connection, pairing each one with a modal input dialog and
 * a log line. A caller first assigns ActiveConnection, which also takes over that connection's
 * logger. Each command method then follows the same path: show its dialog, stop unless the dialog
 * reports Accept, send one request through the connection, and write an Information entry only
 * when the returned APDU's status word signals success. The connection is the state shared by all
 * commands, and it must be set before any of them runs.
 */
using System;
using System.Windows.Forms;
using RALNONO.SmartCard;
using RALNONO.Utilities;
using MifareClassicCardToolWidget.CardCommands;

namespace MifareClassicCardToolWidget
{
    /// <summary>
    /// Abstraction of a card action. Ties together a notifier, 
    /// the connection, and mifare classic commands.
    /// </summary>
    public class CCardCommands
    {
        /// <summary>
        /// Shared by every command method; it stays null until ActiveConnection is assigned, so
        /// calling a command before then throws NullReferenceException.
        /// </summary>
        private Connection _connection;
        /// <summary>
        /// Copied from the connection when ActiveConnection is set; the command methods write
        /// through _connection.Logger directly rather than through this field.
        /// </summary>
        private ILogger _logger;
        private FormNotifier _notifier;

        #region Constructor and Initializers
        /// <summary>
        /// Constructor. Sets the default private variable values.
        /// </summary>
        public CCardCommands()
        {
            _connection = null;
            _logger = null;
        }

        /// <summary>
        /// Initialize this class with a connection
        /// </summary>
        public Connection ActiveConnection
        {
            set
            {
                // Assigning null throws on the next line, because the logger is read from the new
                // connection.
                _connection = value;
                // Overwrites any logger assigned earlier through Logger, so a different logger
                // must be set after ActiveConnection.
                _logger = _connection.Logger;
            }
        }

        /// <summary>
        /// Set the logger interface.
        /// </summary>
        public ILogger Logger
        {
            get { return _logger; }
            set { _logger = value; }
        }

        /// <summary>
        /// Initialize this class with a notifier 
        /// </summary>
        public FormNotifier Notifier
        {
            set { _notifier = value; }
        }
        #endregion

        #region Card Commands
        /// <summary>
        /// Get the card's UID.
        /// </summary>
        public void getUID()
        {
            byte[] rbuff;

            // The connection fills rbuff. It is logged as hex only on a successful status word; on
            // failure this method writes nothing.
            Apdu apdu = _connection.getUID(out rbuff);
            if (apdu.Response.SW.Success)
                _connection.Logger.write("UID: " + RALNONO.Utilities.Utilities.hexToString(rbuff) + Environment.NewLine, LOG_MESSAGE_TYPE.Information);
        }

        /// <summary>
        /// Load the authentication keys
        /// </summary>
        public void loadKey()
        {
            FormLoadKey f = new FormLoadKey();

            // ShowDialog blocks until the form closes; any response other than Accept ends the
            // method without a card call.
            f.ShowDialog();
            if (f.UserResponse == USER_RESPONSE.Accept)
            {
                // Key structure, key number and key bytes come straight from the dialog and go
                // unchanged to the connection.
                Apdu apdu = _connection.loadKey(f.SelectedKeyStructure, f.SelectedKeyNumber, f.SelectedKeyToLoad);
                if (apdu.Response.SW.Success)
                    _connection.Logger.write("Load Key OK" + Environment.NewLine, LOG_MESSAGE_TYPE.Information);
            }
        }

        /// <summary>
        /// Configures the access bits.
        /// </summary>
        public void easyKey()
        {
            FormEasyKey f = new FormEasyKey();

            f.ShowDialog();
            if (f.UserResponse == USER_RESPONSE.Accept)
            {
                // The length is fixed at 0x10, so all 16 bytes of the chosen block are written
                // with the dialog's data; the success message calls that block a sector trailer.
                Apdu apdu = _connection.writeBlock(f.SelectedTargetBlock, 0x10, f.SelectedDataToWrite);
                if (apdu.Response.SW.Success)
                    _connection.Logger.write("Sector Trailer Updated" + Environment.NewLine, LOG_MESSAGE_TYPE.Information);
            }
        }

        /// <summary>
        /// Authenticate the block
        /// </summary>
        public void authenticateBlock()
        {
            FormAuthenticateBlock f = new FormAuthenticateBlock();

            f.ShowDialog();
            if (f.UserResponse == USER_RESPONSE.Accept)
            {
                // The format uses X2, so block 4 logs as Block 04 Authenticated and block 63 as
                // Block 3F Authenticated.
                Apdu apdu = _connection.authenticateBlock(f.SelectedBlockNumber, f.SelectedKeyType, f.SelectedKeyNumber);
                if (apdu.Response.SW.Success)
                    _connection.Logger.write(String.Format("Block {0:X2} Authenticated" + Environment.NewLine, f.SelectedBlockNumber),
                        LOG_MESSAGE_TYPE.Information);
            }
        }

        /// <summary>
        /// Reads the block
        /// </summary>
        public void readBlock()
        {
            FormReadBlock f = new FormReadBlock();

            f.ShowDialog();
            if (f.UserResponse == USER_RESPONSE.Accept)
            {
                byte[] rbuff;

                // Requests SelectedLength bytes from the chosen block into rbuff.
                Apdu apdu = _connection.readBlock(f.SelectedTargetBlock, f.SelectedLength, out rbuff);
                if (apdu.Response.SW.Success)
                {
                    // The dialog's ASCII choice decides the rendering: hexToAscii for text,
                    // otherwise hexToString for hex digits.
                    if (f.SelectedShowInAscii)
                        _connection.Logger.write("ASCII Data: " + RALNONO.Utilities.Utilities.hexToAscii(rbuff) + Environment.NewLine, LOG_MESSAGE_TYPE.Information);
                    else
                        _connection.Logger.write("Data: " + RALNONO.Utilities.Utilities.hexToString(rbuff) + Environment.NewLine, LOG_MESSAGE_TYPE.Information);
                }
            }
        }

        /// <summary>
        /// Writes the block
        /// </summary>
        public void writeBlock()
        {
            FormWriteBlock f = new FormWriteBlock();

            f.ShowDialog();
            if (f.UserResponse == USER_RESPONSE.Accept)
            {
                // If SelectedLength is a wider integer, the cast keeps only its low 8 bits in the
                // default unchecked context, so 272 would become 16.
                Apdu apdu = _connection.writeBlock(f.SelectedTargetBlock, (byte)f.SelectedLength, f.SelectedDataToWrite);
                if (apdu.Response.SW.Success)
                    _connection.Logger.write("Write Block OK" + Environment.NewLine, LOG_MESSAGE_TYPE.Information);
            }
        }

        /// <summary>
        /// Stores the value
        /// </summary>
        public void storeValue()
        {
            FormStoreValue f = new FormStoreValue();

            f.ShowDialog();
            if (f.UserResponse == USER_RESPONSE.Accept)
            {
                // Passes the block and value from the dialog as they are; encoding the value onto
                // the card is left to the connection.
                Apdu apdu = _connection.storeValue(f.SelectedTargetBlock, f.SelectedValueToStore);
                if (apdu.Response.SW.Success)
                    _connection.Logger.write("Store Value OK" + Environment.NewLine, LOG_MESSAGE_TYPE.Information);
            }
        }

        /// <summary>
        /// Reads the value
        /// </summary>
        public void readValue()
        {
            FormReadValue f = new FormReadValue();

            f.ShowDialog();
            if (f.UserResponse == USER_RESPONSE.Accept)
            {
                byte[] rbuff;

                // The value comes back as raw bytes in rbuff and is logged as hex, not converted
                // to a number.
                Apdu apdu = _connection.readValue(f.SelectedTargetBlock, out rbuff);
                if (apdu.Response.SW.Success)
                    _connection.Logger.write("Value Read: " + RALNONO.Utilities.Utilities.hexToString(rbuff) + Environment.NewLine, LOG_MESSAGE_TYPE.Information);
            }
        }

        /// <summary>
        /// Increments the value
        /// </summary>
        public void incrementValue()
        {
            FormIncrementValue f = new FormIncrementValue();

            f.ShowDialog();
            if (f.UserResponse == USER_RESPONSE.Accept)
            {
                // Applies the increment in one connection call; the resulting value is not read
                // back or logged.
                Apdu apdu = _connection.increment(f.SelectedTargetBlock, f.SelectedIncrementValue);
                if (apdu.Response.SW.Success)
                    _connection.Logger.write("Increment Value Block OK" + Environment.NewLine, LOG_MESSAGE_TYPE.Information);
            }
        }

        /// <summary>
        /// Decrements the value
        /// </summary>
        public void decrementValue()
        {
            FormDecrementValue f = new FormDecrementValue();

            f.ShowDialog();
            if (f.UserResponse == USER_RESPONSE.Accept)
            {
                // Same shape as incrementValue; the new value must be checked with readValue
                // afterwards if needed.
                Apdu apdu = _connection.decrement(f.SelectedTargetBlock, f.SelectedDecrementValue);
                if (apdu.Response.SW.Success)
                    _connection.Logger.write("Decrement Value Block OK" + Environment.NewLine, LOG_MESSAGE_TYPE.Information);
            }
        }

        /// <summary>
        /// Copies a value block
        /// </summary>
        public void copyValueBlock()
        {
            FormCopyValueBlock f = new FormCopyValueBlock();

            f.ShowDialog();
            if (f.UserResponse == USER_RESPONSE.Accept)
            {
                // Source precedes target in this call, matching the dialog's two fields.
                Apdu apdu = _connection.copyValueBlock(f.SelectedSourceBlock, f.SelectedTargetBlock);
                if (apdu.Response.SW.Success)
                    _connection.Logger.write("Copy Value Block OK" + Environment.NewLine, LOG_MESSAGE_TYPE.Information);
            }
        }
        #endregion
    }
}
