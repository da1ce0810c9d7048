/*
 * Drives one calculator window that checks hex input and hands it to Utilities for several jobs:
 * DES or 3DES encryption and decryption in ECB or CBC, MAC calculation, session key derivation,
 * block XOR and ASCII/hex conversion. Two pieces of state, the mode and the option, decide what
 * the controls show and which path the Encrypt and Decrypt buttons take. Their property setters
 * relabel, enable, clear, show and hide controls, and the radio-button handlers drive them,
 * including the handlers the constructor fires when it checks the defaults. A click reads bytes
 * from the HexTextBox fields and passes them through a check method for that operation, which
 * writes the first problem it finds to the information label and otherwise calls the matching
 * Calculate method or Utilities routine. A static Instance property hands out the window and is
 * reset when the window closes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Resources;
using System.Reflection;

using RALNONO.Utilities;

using RALNONO.Gui;
using RALNONO.Gui.Interfaces;

namespace DalveVan
{
    public partial class FormDESCalculator : Form, ILocalizable
    {
        /// <summary>
        /// Top-level choice from the first radio group. CalculatorMode reacts to it by reshaping
        /// the form, and both click handlers switch on it before anything else.
        /// </summary>
        private enum CALCULATOR_MODES
        {
            DES,
            TRIDES,
            XOR,
            ASCII_HEX
        };

        /// <summary>
        /// Sub-choice from the second radio group, meaningful only in DES and TRIDES modes: XOR
        /// disables that group and ASCII_HEX hides it.
        /// </summary>
        private enum CALCULATOR_OPTIONS
        {
            ECB,
            CBC,
            MAC,
            SESSION_KEY
        };

        /// <summary>
        /// Backing fields start at ECB and DES, matching the buttons the constructor checks. Assign
        /// through the properties when the form must follow; writing a field directly changes which
        /// path the click handlers take without relabeling or clearing any control.
        /// </summary>
        private CALCULATOR_OPTIONS _calculatorOption = CALCULATOR_OPTIONS.ECB;
        private CALCULATOR_MODES _calculatorMode = CALCULATOR_MODES.DES;

        /// <summary>
        /// Holds the window handed out by Instance; OnFormClosing sets it back to null.
        /// </summary>
        private static FormDESCalculator _instance;
        /// <summary>
        /// Source of every localized label, button text and error message. The mode and option
        /// setters read from it, so it must exist before any radio button is checked.
        /// </summary>
        private System.Resources.ResourceManager localResource;

        public static FormDESCalculator Instance
        {
            get 
            {
                // Builds a form only when none is held. The first read after start, or after the
                // window closes, returns a new window; any later read while that window is still
                // held returns null, so callers must test for null before showing the result.
                if (_instance == null)
                {
                    _instance = new FormDESCalculator();
                    return _instance;
                }
                else
                    return null; 
            }
            // Used by OnFormClosing to drop the held window so the next read of Instance builds a
            // fresh one.
            set { _instance = value; }
        }

        /// <summary>
        /// Private, so the window can be obtained only through Instance.
        /// </summary>
        private FormDESCalculator()
        {
            InitializeComponent();

            // Initialize local variables.
            localResource = new System.Resources.ResourceManager("DalveVan.UIMessages",
               System.Reflection.Assembly.GetExecutingAssembly());

            // Checking DES fires its handler, which runs the CalculatorMode setter and then checks
            // ECB, so the option setter also runs. This is what builds the first labels, and it is
            // why localResource is created before this point. By the time ECB is assigned here it
            // is usually already checked, and the assignment raises no event, because
            // CheckedChanged fires only when the value actually changes.
            RadioButtonDES.Checked = true;
            RadioButtonECB.Checked = true;
            RadioButtonAsciiToHex.Checked = true;
            // Starts in the DES layout: the mode and option groups and the hex input box are
            // shown, while the ASCII/hex direction group and the plain text box are hidden.
            GroupBoxCalculatorModes.Visible = true;
            GroupBoxCalculatorOptions.Visible = true;
            GroupBoxAsciiHex.Visible = false;
            HexBoxDataIn.Visible = true;
            TextBoxAscii.Visible = false;
        }

        /***********************************************
		 *   Local properties
		 **********************************************/
        private CALCULATOR_MODES CalculatorMode
        {
            get { return _calculatorMode; }
            // Assigning a mode reshapes the form for it. Every branch empties the key, output and
            // session key boxes. The hex input box keeps its text except in ASCII_HEX, where it is
            // cleared and hidden.
            set
            {
                // Set the mode
                _calculatorMode = value;

                switch (_calculatorMode)
                {
                    // DES and 3DES modes
                    case CALCULATOR_MODES.DES:
                    // DES and 3DES share one layout. Only the key label differs, DESKey for DES
                    // and DESKey3 for 3DES.
                    case CALCULATOR_MODES.TRIDES:

                        // Show, Hide
                        GroupBoxCalculatorOptions.Enabled = true;
                        GroupBoxCalculatorOptions.Visible = true;
                        GroupBoxAsciiHex.Visible = false;
                        HexBoxDataIn.Visible = true;
                        TextBoxAscii.Visible = false;

                        // The vector label is reset to its normal text here, whatever the option
                        // setter last put on it.
                        LabelInitialVector.Text = localResource.GetString("InitialVector");
                        HexBoxInitialVector.Text = string.Empty;
                        // The vector box is enabled only when the option already selected uses it:
                        // CBC and MAC need a vector, and SESSION_KEY reads the card key from this
                        // box. With ECB it stays disabled, for example when switching from 3DES
                        // with ECB to DES.
                        switch (CalculatorOption)
                        {
                            case CALCULATOR_OPTIONS.CBC:
                            case CALCULATOR_OPTIONS.MAC:
                            case CALCULATOR_OPTIONS.SESSION_KEY:
                                HexBoxInitialVector.Enabled = true;
                                break;
                            default:
                                HexBoxInitialVector.Enabled = false;
                                break;
                        }

                        LabelDataIn.Text = localResource.GetString("DataIn");
                        LabelDataOut.Text = localResource.GetString("DataOut");
                        if (_calculatorMode == CALCULATOR_MODES.DES)
                            LabelKey.Text = localResource.GetString("DESKey");
                        else
                            LabelKey.Text = localResource.GetString("DESKey3");

                        ButtonEncrypt.Text = localResource.GetString("Encrypt");
                        // Decrypt is re-enabled and made visible here because XOR, ASCII_HEX and
                        // the MAC and session key options all hide it.
                        ButtonDecrypt.Enabled = true;

                        // Disable
                        HexBoxDataIn.Focus();
                        HexBoxSessionKey.Text = string.Empty;
                        HexBoxSessionKey.Enabled = false;

                        ButtonEncrypt.Visible = true;
                        ButtonDecrypt.Visible = true;
                        HexBoxKey.Enabled = true;
                        HexBoxKey.Text = string.Empty;
                        HexBoxDataOut.Enabled = true;
                        HexBoxDataOut.Text = string.Empty;
                        // Output stays read-only in this layout; within this form only the
                        // SESSION_KEY option makes it writable.
                        HexBoxDataOut.ReadOnly = true;

                        break;
                    // XOR reuses the DES boxes under new labels: the data-in box holds block 1,
                    // the key box holds block 2 and the output box shows their XOR. The option
                    // group stays visible but disabled, so the option cannot be changed from here,
                    // and the radio handler checks ECB afterwards.
                    case CALCULATOR_MODES.XOR:
                        // Disable 
                        GroupBoxCalculatorOptions.Enabled = false;
                        GroupBoxCalculatorOptions.Visible = true;
                        GroupBoxAsciiHex.Visible = false;
                        HexBoxDataIn.Visible = true;
                        TextBoxAscii.Visible = false;

                        LabelInitialVector.Text = localResource.GetString("InitialVector");
                        HexBoxInitialVector.Enabled = false;

                        // The vector box is disabled but not emptied here, so any earlier vector
                        // text stays visible but unused.
                        HexBoxDataIn.Focus();
                        ButtonEncrypt.Text = localResource.GetString("XORBlock");
                        LabelDataIn.Text = localResource.GetString("Block1");
                        LabelDataOut.Text = localResource.GetString("XORdBlock");
                        LabelKey.Text = localResource.GetString("Block2");

                        // Disable
                        HexBoxSessionKey.Text = string.Empty;
                        HexBoxSessionKey.Enabled = false;

                        // Visible
                        ButtonEncrypt.Text = localResource.GetString("XORBlock");
                        ButtonEncrypt.Visible = true;
                        ButtonDecrypt.Visible = false;
                        HexBoxKey.Enabled = true;
                        HexBoxKey.Text = string.Empty;
                        HexBoxDataOut.Enabled = true;
                        HexBoxDataOut.Text = string.Empty;
                        HexBoxDataOut.ReadOnly = true;
                        break;
                    // ASCII_HEX hides the option group and the hex input box and shows the plain
                    // text box in their place. The key, output and session key boxes are disabled
                    // and emptied. The data label follows whichever conversion direction is
                    // checked, using the same text the two direction handlers set.
                    case CALCULATOR_MODES.ASCII_HEX:

                        // Enable / Disable
                        GroupBoxCalculatorOptions.Visible = false;
                        GroupBoxAsciiHex.Visible = true;

                        HexBoxDataIn.Visible = false;
                        ButtonDecrypt.Visible = false;
                        TextBoxAscii.Visible = true;

                        LabelInitialVector.Text = localResource.GetString("InitialVector");
                        HexBoxInitialVector.Enabled = false;

                        // Emptying the hex input box also fires HexBoxDataIn_TextChanged, which
                        // clears the output a second time.
                        HexBoxDataIn.Text = string.Empty;

                        if(RadioButtonAsciiToHex.Checked)
                            LabelDataIn.Text = "ASCII: ";
                        else if(RadioButtonHexToAscii.Checked)
                            LabelDataIn.Text = "HEX: ";

                        LabelDataOut.Text = localResource.GetString("DataOut");
                        HexBoxKey.Enabled = false;
                        HexBoxKey.Text = string.Empty;

                        HexBoxDataOut.Enabled = false;
                        HexBoxDataOut.Text = string.Empty;

                        HexBoxSessionKey.Enabled = false;
                        HexBoxSessionKey.Text = string.Empty;

                        ButtonEncrypt.Text = localResource.GetString("Convert");
                        break;
                }
            }
        }

        private CALCULATOR_OPTIONS CalculatorOption
        {
            get { return _calculatorOption; }
            // Assigning an option relabels the form for it and empties the output and session key
            // boxes in every case. Unlike the mode setter it never clears the key or data-in
            // boxes, so switching between ECB and CBC keeps the user's key and data.
            set
            {
                _calculatorOption = value;

                switch (_calculatorOption)
                {
                    case CALCULATOR_OPTIONS.ECB:
                        // General
                        LabelInitialVector.Text = localResource.GetString("InitialVector");
                        LabelDataIn.Text = localResource.GetString("DataIn");
                        LabelDataOut.Text = localResource.GetString("DataOut");
                        // The key label depends on the mode already set. The radio handlers keep
                        // this right by setting the mode first and then checking ECB.
                        if (_calculatorMode == CALCULATOR_MODES.DES)
                            LabelKey.Text = localResource.GetString("DESKey");
                        else
                            LabelKey.Text = localResource.GetString("DESKey3");
                        ButtonEncrypt.Text = localResource.GetString("Encrypt");
                        ButtonDecrypt.Enabled = true;

                        // Disable
                        HexBoxInitialVector.Text = string.Empty;
                        // ECB uses no vector, so the box is emptied and disabled; the click
                        // handlers pass null for it on this path.
                        HexBoxInitialVector.Enabled = false;
                        HexBoxDataIn.Focus();

                        HexBoxSessionKey.Text = string.Empty;
                        HexBoxSessionKey.Enabled = false;

                        // Visible
                        ButtonEncrypt.Visible = true;
                        ButtonDecrypt.Visible = true;
                        HexBoxDataOut.Text = string.Empty;
                        HexBoxDataOut.ReadOnly = true;
                        break;
                    case CALCULATOR_OPTIONS.CBC:
                        // General 
                        LabelInitialVector.Text = localResource.GetString("InitialVector");
                        // CBC needs a vector of exactly 8 bytes, which the four encrypt and
                        // decrypt check methods test before anything else.
                        HexBoxInitialVector.Text = string.Empty;
                        HexBoxInitialVector.Enabled = true;
                        LabelDataIn.Text = localResource.GetString("DataIn");
                        LabelDataOut.Text = localResource.GetString("DataOut");
                        if (_calculatorMode == CALCULATOR_MODES.DES)
                            LabelKey.Text = localResource.GetString("DESKey");
                        else
                            LabelKey.Text = localResource.GetString("DESKey3");
                        ButtonEncrypt.Text = localResource.GetString("Encrypt");
                        ButtonDecrypt.Enabled = true;

                        // Disable
                        HexBoxDataIn.Focus();
                        HexBoxSessionKey.Text = string.Empty;
                        HexBoxSessionKey.Enabled = false;

                        // Visible
                        ButtonEncrypt.Visible = true;
                        ButtonDecrypt.Visible = true;
                        HexBoxDataOut.Text = string.Empty;
                        HexBoxDataOut.ReadOnly = true;
                        break;
                    // MAC reads its vector and key from the same boxes as CBC. The vector text is
                    // kept and focused rather than cleared. Decrypt is hidden because
                    // ButtonDecrypt_Click has no MAC branch.
                    case CALCULATOR_OPTIONS.MAC:
                        // General 
                        LabelInitialVector.Text = localResource.GetString("InitialVector");
                        HexBoxInitialVector.Enabled = true;
                        HexBoxInitialVector.Focus();
                        LabelDataIn.Text = localResource.GetString("DataIn");
                        LabelDataOut.Text = localResource.GetString("DataOut");
                        // The key label here is the generic Key text in both modes, because GetMAC
                        // accepts an 8- or 16-byte key either way.
                        LabelKey.Text = localResource.GetString("Key");
                        ButtonEncrypt.Text = localResource.GetString("GetMAC");

                        // Visible
                        ButtonEncrypt.Visible = true;
                        ButtonDecrypt.Visible = false;

                        // Disable
                        HexBoxSessionKey.Text = string.Empty;
                        HexBoxSessionKey.Enabled = false;
                        HexBoxDataOut.Text = string.Empty;
                        HexBoxDataOut.ReadOnly = true;
                        break;
                    // Session key mode repurposes the four boxes. The vector box holds the card
                    // key, data-in holds the card random number, the key box holds the terminal
                    // key, and the output box holds the terminal random number. The derived key
                    // goes to the session key box, which is enabled here.
                    case CALCULATOR_OPTIONS.SESSION_KEY:
                        // General 
                        LabelInitialVector.Text = localResource.GetString("CardKey");
                        LabelDataIn.Text = localResource.GetString("CardRandomNo");
                        LabelKey.Text = localResource.GetString("TerminalKey");
                        LabelDataOut.Text = localResource.GetString("TerminalRandomNo");

                        // Enable
                        HexBoxSessionKey.Text = string.Empty;
                        HexBoxSessionKey.Enabled = true;
                        HexBoxInitialVector.Enabled = true;

                        // Visible
                        ButtonEncrypt.Text = localResource.GetString("GetSessionKey");
                        ButtonEncrypt.Visible = true;
                        ButtonDecrypt.Visible = false;
                        HexBoxDataOut.Text = string.Empty;
                        // Output must be writable because ButtonEncrypt_Click reads the terminal
                        // random number from this box in this option.
                        HexBoxDataOut.ReadOnly = false;
                        break;
                }
            }
        }

        /***********************************************
		 *   Local methods
		 **********************************************/
        /// <summary>
        /// Display information inside information box
        /// </summary>
        /// <param name="info">information you would like to display</param>
        private void DisplayInfo(string info)
        {
            // Errors go to this single label. DisplayDataOut clears it when a result is shown.
            LabelInformation.Text = info;
        }

        /// <summary>
        /// Shows a result as hex in the output box and first clears the information label, so an
        /// earlier error does not sit beside a new result.
        /// </summary>
        private void DisplayDataOut(byte[] data)
        {
            // Clear display info
            DisplayInfo(string.Empty);

            HexBoxDataOut.Text = Utilities.hexToString(data);
        }

        /// <summary>
        /// Get the DES cipher of the input data using the input key and input initial vector 
        /// </summary>
        /// <param name="data">data in array of byte</param>
        /// <param name="key">DES key in array of byte</param>
        /// <param name="initialVector">Initial vector in array of byte</param>
        /// <param name="option">ECB or CBC</param>
        private void DESEncrypt(byte[] data, byte[] key, byte[] initialVector, CALCULATOR_OPTIONS option)
        {
            // Check initial vector only if the option is CBC
            if (option == CALCULATOR_OPTIONS.CBC)
            {
                // This early return comes before the data checks, so in CBC a missing or
                // wrong-length vector is reported even when the data is also missing. A 7-byte or
                // 9-byte vector stops here; only exactly 8 bytes passes.
                if (initialVector == null || initialVector.Length != 8)
                {
                    DisplayInfo(localResource.GetString("Pleaseenteran8byteInitialVector"));
                    return;
                }
            }

            // Checks run in order and only the first failure is shown. Data must be a whole number
            // of 8-byte blocks: 16 bytes pass, 12 bytes fail the multiple-of-8 test (12 % 8 = 4),
            // and 4 bytes fail the at-least-8 test before that. Single DES takes exactly an 8-byte
            // key.
            if (data == null)
                DisplayInfo(localResource.GetString("Pleaseenterdatatoencrypt"));
            else if (data.Length < 8)
                DisplayInfo(localResource.GetString("Datatoencryptmustbeatleast8bytes"));
            else if (data.Length % 8 != 0)
                DisplayInfo(localResource.GetString("Sizeofdatatoencryptmustbemultipleof8"));
            else if (key == null)
                DisplayInfo(localResource.GetString("PleaseenterDESkey"));
            else if (key.Length != 8)
                DisplayInfo(localResource.GetString("KeyforDESencryptionmustbe8bytes"));
            else if (option == CALCULATOR_OPTIONS.CBC && initialVector == null)
                DisplayInfo(localResource.GetString("Pleaseentertheinitialvector"));
            else
                CalculateDES(data, key, true, initialVector, option);
        }

        /// <summary>
        /// Same checks and order as DESEncrypt, with the decrypt wording, then calls CalculateDES
        /// with encrypt set to false.
        /// </summary>
        private void DESDecrypt(byte[] data, byte[] key, byte[] initialVector, CALCULATOR_OPTIONS option)
        {
            // Check initial vector only if the option is CBC
            if (option == CALCULATOR_OPTIONS.CBC)
            {
                if (initialVector == null || initialVector.Length != 8)
                {
                    DisplayInfo(localResource.GetString("Pleaseenteran8byteInitialVector"));
                    return;
                }
            }

            if (data == null)
                DisplayInfo(localResource.GetString("Pleaseenterdatatodecrypt"));
            else if (data.Length < 8)
                DisplayInfo(localResource.GetString("Datatodecryptmustbeatleast8bytes"));
            else if (data.Length % 8 != 0)
                DisplayInfo(localResource.GetString("Sizeofdatatodecryptmustbemultipleof8"));
            else if (key == null)
                DisplayInfo(localResource.GetString("PleaseenterDESkey"));
            else if (key.Length != 8)
                DisplayInfo(localResource.GetString("KeyforDESdecryptionmustbe8bytes"));
            else if (option == CALCULATOR_OPTIONS.CBC && initialVector == null)
                DisplayInfo(localResource.GetString("Pleaseentertheinitialvector"));
            else
                CalculateDES(data, key, false, initialVector, option);
        }

        /// <summary>
        /// Same as DESEncrypt except for the key check: the key must be 16 or 24 bytes.
        /// </summary>
        private void TriDESEncrypt(byte[] data, byte[] key, byte[] initialVector, CALCULATOR_OPTIONS option)
        {
            if (option == CALCULATOR_OPTIONS.CBC)
            {
                if (initialVector == null || initialVector.Length != 8)
                {
                    DisplayInfo(localResource.GetString("Pleaseenteran8byteInitialVector"));
                    return;
                }
            }

            // The data rules match single DES; only the key rule differs. Keys of 16 or 24 bytes
            // pass, while an 8-byte key is rejected here even though DES would accept it.
            if (data == null)
                DisplayInfo(localResource.GetString("Pleaseenterdatatoencrypt"));
            else if (data.Length < 8)
                DisplayInfo(localResource.GetString("Datatoencryptmustbeatleast8bytes"));
            else if (data.Length % 8 != 0)
                DisplayInfo(localResource.GetString("Sizeofdatatoencryptmustbemultipleof8"));
            else if (key == null)
                DisplayInfo(localResource.GetString("Pleaseenter3DESkey"));
            else if (key.Length != 16 && key.Length != 24)
                DisplayInfo(localResource.GetString("Keyfor3DESencryptionmustbe16or24bytes"));
            else if (option == CALCULATOR_OPTIONS.CBC && initialVector == null)
                DisplayInfo(localResource.GetString("Pleaseentertheinitialvector"));
            else
                Calculate3DES(data, key, true, initialVector, option);
        }

        /// <summary>
        /// Mirrors TriDESEncrypt, including the 16 or 24 byte key check, but uses the decrypt
        /// messages.
        /// </summary>
        private void TriDESDecrypt(byte[] data, byte[] key, byte[] initialVector, CALCULATOR_OPTIONS option)
        {
            if (option == CALCULATOR_OPTIONS.CBC)
            {
                if (initialVector == null || initialVector.Length != 8)
                {
                    DisplayInfo(localResource.GetString("Pleaseenteran8byteInitialVector"));
                    return;
                }
            }

            if (data == null)
                DisplayInfo(localResource.GetString("Pleaseenterdatatodecrypt"));
            else if (data.Length < 8)
                DisplayInfo(localResource.GetString("Datatodecryptmustbeatleast8bytes"));
            else if (data.Length % 8 != 0)
                DisplayInfo(localResource.GetString("Sizeofdatatodecryptmustbemultipleof8"));
            else if (key == null)
                DisplayInfo(localResource.GetString("Pleaseenter3DESkey"));
            else if (key.Length != 16 && key.Length != 24)
                DisplayInfo(localResource.GetString("Keyfor3DESdecryptionmustbe16or24bytes"));
            else if (option == CALCULATOR_OPTIONS.CBC && initialVector == null)
                DisplayInfo(localResource.GetString("Pleaseentertheinitialvector"));
            else
                Calculate3DES(data, key, false, initialVector, option);
        }

        /// <summary>
        /// Checks the single-DES session key inputs. All four null checks run before any length
        /// check, so an empty field is reported ahead of a wrong-length one. Every input must be
        /// exactly 8 bytes.
        /// </summary>
        private void DESSessionKey(byte[] cardKey, byte[] cardRandomNo, 
            byte[] terminalKey, byte[] terminalRandomNo)
        {
            if (cardKey == null)
                DisplayInfo(localResource.GetString("PleaseentertheCardKey"));
            else if (cardRandomNo == null)
                DisplayInfo(localResource.GetString("PleaseentertheCardRandomNumber"));
            else if (terminalKey == null)
                DisplayInfo(localResource.GetString("PleaseentertheTerminalKey"));
            else if (terminalRandomNo == null)
                DisplayInfo(localResource.GetString("PleaseentertheTerminalRandomNumber"));
            else if (cardKey.Length != 8)
                DisplayInfo(localResource.GetString("CardKeymustbe8bytes"));
            else if (cardRandomNo.Length != 8)
                DisplayInfo(localResource.GetString("CardRandomNumbermustbe8bytes"));
            else if (terminalKey.Length != 8)
                DisplayInfo(localResource.GetString("TerminalKeymustbe8bytes"));
            else if (terminalRandomNo.Length != 8)
                DisplayInfo(localResource.GetString("TerminalRandomNumbermustbe8bytes"));
            else
                CalculateDESSessionKey(cardKey, cardRandomNo, terminalKey, terminalRandomNo);
        }

        /// <summary>
        /// 3DES variant. Both keys must be exactly 16 bytes, and 24 is rejected here, unlike in
        /// TriDESEncrypt. The two random numbers stay at 8 bytes.
        /// </summary>
        private void TriDESSessionKey(byte[] cardKey, byte[] cardRandomNo,
            byte[] terminalKey, byte[] terminalRandomNo)
        {
            if (cardKey == null)
                DisplayInfo(localResource.GetString("PleaseentertheCardKey"));
            else if (cardRandomNo == null)
                DisplayInfo(localResource.GetString("PleaseentertheCardRandomNumber"));
            else if (terminalKey == null)
                DisplayInfo(localResource.GetString("PleaseentertheTerminalKey"));
            else if (terminalRandomNo == null)
                DisplayInfo(localResource.GetString("PleaseentertheTerminalRandomNumber"));
            else if (cardKey.Length != 16)
                DisplayInfo(localResource.GetString("CardKeymustbe16bytes"));
            else if (cardRandomNo.Length != 8)
                DisplayInfo(localResource.GetString("CardRandomNumbermustbe8bytes"));
            else if (terminalKey.Length != 16)
                DisplayInfo(localResource.GetString("TerminalKeymustbe16bytes"));
            else if (terminalRandomNo.Length != 8)
                DisplayInfo(localResource.GetString("TerminalRandomNumbermustbe8bytes"));
            else
                Calculate3DESSessionKey(cardKey, cardRandomNo, terminalKey, terminalRandomNo);
        }

        /// <summary>
        /// XOR block 1 with block 2 of equal length
        /// </summary>
        /// <param name="block1">block 1</param>
        /// <param name="block2">block 2</param>
        private void XORBlock(byte[] block1, byte[] block2)
        {
            // Focus moves to whichever box is empty so the user can fill it at once. Block 1 comes
            // from the data-in box and block 2 from the key box.
            if (block1 == null)
            {
                DisplayInfo(localResource.GetString("PleaseenterdataforBlock1"));
                HexBoxDataIn.Focus();
            }
            else if (block2 == null)
            {
                DisplayInfo(localResource.GetString("PleaseenterdataforBlock2"));
                HexBoxKey.Focus();
            }
            else
            {
                // Check block lengths
                if (block1.Length != block2.Length)
                {
                    // Lengths must match exactly, and no block size is imposed: two 3-byte blocks
                    // pass, while 8 and 16 bytes are rejected and the output box is left
                    // untouched.
                    DisplayInfo(localResource.GetString("BlockstobeXORedmustbeequalinlength"));
                    return;
                }

                byte[] xorBlock = Utilities.getXOR(block1, block2);
                DisplayDataOut(xorBlock);
            }
        }

        /// <summary>
        /// Get the Message Authentication Code (MAC) of the data
        /// </summary>
        /// <param name="initialVector">initial vector</param>
        /// <param name="data">data to be get DES MAC</param>
        /// <param name="key">DES / 3DES key</param>
        /// <param name="mode">mode is DES or 3DES</param>
        private void GetMAC(byte[] initialVector, byte[] data, byte[] key, CALCULATOR_MODES mode)
        {
            // Unlike encryption, the vector and data only need to be at least 8 bytes, with no
            // multiple-of-8 test here. The key test accepts 8 or 16 bytes in either mode; the mode
            // only picks the message wording and the isTriDES flag passed to Utilities.getMAC.
            if (initialVector == null || initialVector.Length < 8)
                DisplayInfo(localResource.GetString("InitialVectormustbeatleast8bytes"));
            else if (data == null || data.Length < 8)
                DisplayInfo(localResource.GetString("Pleaseenteran8bytedatatoMAC"));
            else if (key == null)
            {
                if (mode == CALCULATOR_MODES.TRIDES)
                    DisplayInfo(localResource.GetString("Pleaseenterthe16byte3DESKey"));
                else
                    DisplayInfo(localResource.GetString("Pleaseenterthe8byteDESKey"));
            }
            else if (key.Length != 8 && key.Length != 16)
            {
                if (mode == CALCULATOR_MODES.TRIDES)
                    DisplayInfo(localResource.GetString("Pleaseenterthe16byte3DESKey"));
                else
                    DisplayInfo(localResource.GetString("Pleaseenterthe8byteDESKey"));
            }
            else
            {
                byte[] mac;
                bool isTriDES = false;
                if (mode == CALCULATOR_MODES.TRIDES)
                    isTriDES = true;

                mac = Utilities.getMAC(initialVector, data, key, isTriDES);
                DisplayDataOut(mac);
            }
        }

        /// <summary>
        /// The encrypt flag picks the direction, and ECB ignores the vector. Only ECB and CBC have
        /// branches, so any other option would reach DisplayDataOut with output still null.
        /// DESEncrypt and DESDecrypt are only called with ECB or CBC.
        /// </summary>
        private void CalculateDES(byte[] data, byte[] key, bool encrypt, byte[] initialVector, CALCULATOR_OPTIONS option)
        {
            byte[] output = null;

            switch (option)
            {
                case CALCULATOR_OPTIONS.ECB:
                    if (encrypt)
                        output = Utilities.encryptDes(data, key, data.Length, CipherMode.ECB);
                    else
                        output = Utilities.decryptDes(data, key, data.Length, CipherMode.ECB);
                    break;
                case CALCULATOR_OPTIONS.CBC:
                    if (encrypt)
                        output = Utilities.encryptDes(data, key, initialVector, data.Length, CipherMode.CBC);
                    else
                        output = Utilities.decryptDes(data, key, initialVector, data.Length, CipherMode.CBC);
                    break;
            }

            DisplayDataOut(output);
        }

        /// <summary>
        /// Same shape as CalculateDES but uses the 3DES routines, which receive data.Length in two
        /// argument positions.
        /// </summary>
        private void Calculate3DES(byte[] data, byte[] key, bool encrypt, byte[] initialVector, CALCULATOR_OPTIONS option)
        {
            byte[] output = null;

            switch (option)
            {
                case CALCULATOR_OPTIONS.ECB:
                    if (encrypt)
                        output = Utilities.encrypt3Des(data, key, data.Length, CipherMode.ECB, data.Length);
                    else
                        output = Utilities.decrypt3Des(data, key, data.Length, CipherMode.ECB, data.Length);
                    break;
                case CALCULATOR_OPTIONS.CBC:
                    if (encrypt)
                        output = Utilities.encrypt3Des(data, key, initialVector, data.Length, CipherMode.CBC, data.Length);
                    else
                        output = Utilities.decrypt3Des(data, key, initialVector, data.Length, CipherMode.CBC, data.Length);
                    break;
            }

            DisplayDataOut(output);
        }

        /// <summary>
        /// Writes the derived key straight to the session key box instead of going through
        /// DisplayDataOut. The output box keeps the terminal random number, and the information
        /// label is not cleared.
        /// </summary>
        private void CalculateDESSessionKey(byte[] cardKey, byte[] cardRandomNo,
            byte[] terminalKey, byte[] terminalRandomNo)
        {
            byte[] sessionKey = Utilities.getDesSessionKey(cardKey, cardRandomNo, terminalKey, terminalRandomNo);
            HexBoxSessionKey.Text = Utilities.hexToString(sessionKey);
        }

        /// <summary>
        /// 3DES counterpart, writing to the same session key box.
        /// </summary>
        private void Calculate3DESSessionKey(byte[] cardKey, byte[] cardRandomNo,
            byte[] terminalKey, byte[] terminalRandomNo)
        {
            byte[] sessionKey = Utilities.get3DesSessionKey(cardKey, cardRandomNo, terminalKey, terminalRandomNo);
            HexBoxSessionKey.Text = Utilities.hexToString(sessionKey);
        }

        /***********************************************
		 *   Event handlers
		 **********************************************/
        #region Event handlers for forms and buttons

        /// <summary>
        ///  Calculate the Message Authentication Code (MAC) of the data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButtonMAC_CheckedChanged(object sender, EventArgs e)
        {
            // The option handlers act only when their button becomes checked, because
            // CheckedChanged also fires on the button that loses its check.
            if (RadioButtonMAC.Checked)
                CalculatorOption = CALCULATOR_OPTIONS.MAC;
        }

        /// <summary>
        /// Sets ECB as the way for DES / 3DES encryptiondecryption
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButtonECB_CheckedChanged(object sender, EventArgs e)
        {
            // Sets ECB, emptying and disabling the vector box.
            if (RadioButtonECB.Checked)
                CalculatorOption = CALCULATOR_OPTIONS.ECB;
        }

        /// <summary>
        /// Sets CBC as the way for DES / 3DES encryptiondecryption
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButtonCBC_CheckedChanged(object sender, EventArgs e)
        {
            // Sets CBC, emptying and enabling the vector box.
            if (RadioButtonCBC.Checked)
                CalculatorOption = CALCULATOR_OPTIONS.CBC;
        }

        private void RadioButtonXOR_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the mode only when checked, but checks ECB on both check and uncheck. If ECB is
            // already checked, that assignment raises no event and the option setter does not
            // rerun.
            if(RadioButtonXOR.Checked)
                CalculatorMode = CALCULATOR_MODES.XOR;

            RadioButtonECB.Checked = true;
        }

        private void RadioButtonAsciiHex_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the XOR handler, for the ASCII/hex mode.
            if(RadioButtonAsciiHex.Checked)
                CalculatorMode = CALCULATOR_MODES.ASCII_HEX;

            RadioButtonECB.Checked = true;
        }

        private void RadioButtonSessionKey_CheckedChanged(object sender, EventArgs e)
        {
            // Session key mode
            if (RadioButtonSessionKey.Checked)
                CalculatorOption = CALCULATOR_OPTIONS.SESSION_KEY;
        }

        /// <summary>
        /// DES mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButtonDES_CheckedChanged(object sender, EventArgs e)
        {
            // There is no Checked test here. This runs both when DES gains its check and when it
            // loses it, and each run sets the DES mode, which empties the key and output boxes,
            // and then checks ECB.
            HexBoxKey.Focus();
            CalculatorMode = CALCULATOR_MODES.DES;
            RadioButtonECB.Checked = true;
        }

        /// <summary>
        /// Triple DES mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton3DES_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs when 3DES loses its check, like the DES handler. The mode left in effect
            // is whichever of these handlers ran last.
            HexBoxKey.Focus();
            CalculatorMode = CALCULATOR_MODES.TRIDES;
            RadioButtonECB.Checked = true;
        }

        /// <summary>
        /// Clear the data in all fields
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClear_Click(object sender, EventArgs e)
        {
            // Empties the five hex boxes; the plain ASCII box and the information label are left
            // as they are.
            HexBoxInitialVector.Text = string.Empty;
            HexBoxDataOut.Text = string.Empty;
            HexBoxDataIn.Text = string.Empty;
            HexBoxKey.Text = string.Empty;
            HexBoxSessionKey.Text = string.Empty;
        }

        /// <summary>
        /// Encrypt data with the specified mode
        /// </summary>
        private void ButtonEncrypt_Click(object sender, EventArgs e)
        {
            // Pressing Enter also lands here, because the designer makes ButtonEncrypt the form's
            // AcceptButton. The boxes read depend on mode and option, and the bytes go straight to
            // the check method for that path.
            byte[] initialVector, cardKey, cardRandomNo, terminalKey, 
                terminalRandomNo, data, key, blockIn, blockOut;
            switch (CalculatorMode)
            {
                case CALCULATOR_MODES.DES:
                case CALCULATOR_MODES.TRIDES:

                    switch (CalculatorOption)
                    {
                        case CALCULATOR_OPTIONS.MAC:
                            // MAC reads the same three boxes for DES and 3DES and passes the mode
                            // on so GetMAC can choose.
                            initialVector = HexBoxInitialVector.GetHexData();
                            data = HexBoxDataIn.GetHexData();
                            key = HexBoxKey.GetHexData();

                            GetMAC(initialVector, data, key, CalculatorMode);

                            break;

                        case CALCULATOR_OPTIONS.ECB:

                            // ECB passes null for the vector; the check methods only look at the
                            // vector in CBC.
                            data = HexBoxDataIn.GetHexData();
                            key = HexBoxKey.GetHexData();

                            switch (CalculatorMode)
                            {
                                case CALCULATOR_MODES.DES:
                                    DESEncrypt(data, key, null, CALCULATOR_OPTIONS.ECB);
                                    break;
                                case CALCULATOR_MODES.TRIDES:
                                    TriDESEncrypt(data, key, null, CALCULATOR_OPTIONS.ECB);
                                    break;
                            }

                            break;

                        case CALCULATOR_OPTIONS.CBC:
                            initialVector = HexBoxInitialVector.GetHexData();
                            data = HexBoxDataIn.GetHexData();
                            key = HexBoxKey.GetHexData();

                            switch (CalculatorMode)
                            {
                                case CALCULATOR_MODES.DES:
                                    DESEncrypt(data, key, initialVector, CALCULATOR_OPTIONS.CBC);
                                    break;
                                case CALCULATOR_MODES.TRIDES:
                                    TriDESEncrypt(data, key, initialVector, CALCULATOR_OPTIONS.CBC);
                                    break;
                            }
                            break;
                        case CALCULATOR_OPTIONS.SESSION_KEY:
                            // Inputs come from the boxes the option setter relabeled: the card key
                            // from the vector box and the terminal random number from the output
                            // box.
                            cardKey = HexBoxInitialVector.GetHexData();
                            cardRandomNo = HexBoxDataIn.GetHexData();
                            terminalKey = HexBoxKey.GetHexData();
                            terminalRandomNo = HexBoxDataOut.GetHexData();

                            switch (CalculatorMode)
                            {
                                case CALCULATOR_MODES.DES:
                                    DESSessionKey(cardKey, cardRandomNo, terminalKey, terminalRandomNo);
                                    break;
                                case CALCULATOR_MODES.TRIDES:
                                    TriDESSessionKey(cardKey, cardRandomNo, terminalKey, terminalRandomNo);
                                    break;
                            }
                            break;
                    }

                    break;
                case CALCULATOR_MODES.XOR:

                    // Block 1 comes from the data-in box and block 2 from the key box, matching
                    // the XOR labels.
                    blockIn = HexBoxDataIn.GetHexData();
                    blockOut = HexBoxKey.GetHexData();

                    XORBlock(blockIn, blockOut);

                    break;
                case CALCULATOR_MODES.ASCII_HEX:
                    // ASCII-to-hex reads the plain text box, and hex-to-ASCII reads the hex input
                    // box that the direction handlers make visible. The result goes straight to
                    // the output box without DisplayDataOut, so the information label is not
                    // cleared.
                    if (RadioButtonAsciiToHex.Checked)
                        HexBoxDataOut.Text = Utilities.hexToString(Utilities.asciiToHex(TextBoxAscii.Text));
                    else if (RadioButtonHexToAscii.Checked)
                        HexBoxDataOut.Text = Utilities.hexToAscii(HexBoxDataIn.GetHexData());
                    break;
            }
        }

        /// <summary>
        /// Decrypt the data based on the mode
        /// </summary>
        private void ButtonDecrypt_Click(object sender, EventArgs e)
        {
            byte[] data, key, initialVector;

            // Only DES and 3DES with ECB or CBC decrypt. Other modes and options fall through and
            // do nothing, and their layouts hide this button.
            switch (CalculatorMode)
            {
                case CALCULATOR_MODES.DES:
                case CALCULATOR_MODES.TRIDES:

                    switch (CalculatorOption)
                    {
                        case CALCULATOR_OPTIONS.ECB:
                            data = HexBoxDataIn.GetHexData();
                            key = HexBoxKey.GetHexData();

                            switch (CalculatorMode)
                            {
                                case CALCULATOR_MODES.DES:
                                    DESDecrypt(data, key, null, CALCULATOR_OPTIONS.ECB);
                                    break;
                                case CALCULATOR_MODES.TRIDES:
                                    TriDESDecrypt(data, key, null, CALCULATOR_OPTIONS.ECB);
                                    break;
                            }

                            break;
                        case CALCULATOR_OPTIONS.CBC:
                            data = HexBoxDataIn.GetHexData();
                            key = HexBoxKey.GetHexData();
                            initialVector = HexBoxInitialVector.GetHexData();

                            switch (CalculatorMode)
                            {
                                case CALCULATOR_MODES.DES:
                                    DESDecrypt(data, key, initialVector, CALCULATOR_OPTIONS.CBC);
                                    break;
                                case CALCULATOR_MODES.TRIDES:
                                    TriDESDecrypt(data, key, initialVector, CALCULATOR_OPTIONS.CBC);
                                    break;
                            }
                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Clear data in Data Out if data in changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HexBoxDataIn_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the input empties the output, so a result never sits next to data it was
            // not computed from. Edits in the plain ASCII box have no such handler.
            HexBoxDataOut.Text = string.Empty;
        }

        private void HexBoxInitialVector_HexCharacterCountChanged(object sender, EventArgs e)
        {
            // All five count handlers share this pattern: cast the sender and show its
            // HexCharacterCount as decimal text in the label beside that box.
            HexTextBox textBox = (HexTextBox)sender;
            LabelVectorCount.Text = string.Format("{0}", textBox.HexCharacterCount);
        }

        private void HexBoxDataIn_HexCharacterCountChanged(object sender, EventArgs e)
        {
            HexTextBox textBox = (HexTextBox)sender;
            LabelDataInCount.Text = string.Format("{0}", textBox.HexCharacterCount);
        }

        private void HexBoxKey_HexCharacterCountChanged(object sender, EventArgs e)
        {
            HexTextBox textBox = (HexTextBox)sender;
            LabelKeyCount.Text = string.Format("{0}", textBox.HexCharacterCount);
        }

        private void HexBoxDataOut_HexCharacterCountChanged(object sender, EventArgs e)
        {
            HexTextBox textBox = (HexTextBox)sender;
            LabelDataOutCount.Text = string.Format("{0}", textBox.HexCharacterCount);
        }

        private void HexBoxSessionKey_HexCharacterCountChanged(object sender, EventArgs e)
        {
            HexTextBox textBox = (HexTextBox)sender;
            LabelSessionKeyCount.Text = string.Format("{0}", textBox.HexCharacterCount);
        }

        private void RadioButtonAsciiToHex_CheckedChanged(object sender, EventArgs e)
        {
            // Switches to typed ASCII input. It empties the plain box and the output, shows the
            // plain box in place of the hex box, and focuses it.
            if (RadioButtonAsciiToHex.Checked)
            {
                TextBoxAscii.Text = string.Empty;
                HexBoxDataOut.Text = string.Empty;

                LabelDataIn.Text = "ASCII: ";
                TextBoxAscii.Visible = true;
                HexBoxDataIn.Visible = false;
                TextBoxAscii.Focus();
            }
        }

        private void RadioButtonHexToAscii_CheckedChanged(object sender, EventArgs e)
        {
            // Reverse direction: the input is hex typed into the hex input box, so that box is
            // shown and the plain box is hidden and emptied.
            if (RadioButtonHexToAscii.Checked)
            {
                TextBoxAscii.Text = string.Empty;
                HexBoxDataOut.Text = string.Empty;

                LabelDataIn.Text = "HEX: ";
                TextBoxAscii.Visible = false;
                HexBoxDataIn.Visible = true;
                HexBoxDataIn.Focus();
            }
        }

        #endregion

        #region ILocalizable Members
        /// <summary>
        /// Drops the static reference as the window closes, so the next read of Instance builds a
        /// new form instead of returning null.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            Instance = null;
        }

        /// <summary>
        /// Calls localize between SuspendLayout and ResumeLayout so layout is recalculated once
        /// when it returns, then repaints the form.
        /// </summary>
        public void changeLanguage()
        {
            this.SuspendLayout();
            this.localize();
            this.ResumeLayout();
            this.Refresh();
        }
        #endregion
    }
}
