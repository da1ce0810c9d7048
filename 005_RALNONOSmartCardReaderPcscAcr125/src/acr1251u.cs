using System;
using System.IO;
using System.Runtime.InteropServices;

namespace RALNONO.SmartCardReader.Pcsc.Acr1251u
{
    public class Acr1251u:PcscReader
    {
        #region General
        /// <summary>
        /// CM
        /// 
        /// This constant holds the IOCTL value for control command.
        /// 
        /// Windows  = 0x003136B0 (SCARD_CTL_CODE(3500))
        /// </summary>
        public const UInt32 CONTROL_CODE = 0x003136B0;

        private byte[] _firmwareVersion;
        private byte[] _serialNumber;
        private byte _fidi;
        #endregion General

        #region LED
        private LedStates _ledStates;
        #endregion LED

        #region Default LED And Buzzer Behaviors

        private LedAndBuzzerBehavior _ledBuzzerBehaviour;

        #endregion Default LED And Buzzer Behaviors

        #region PICC Operating Parameters

        private PiccParameters _piccOperatingParameters;

        #endregion PICC Operating Parameters

        #region  Automatic PICC Polling
        private PiccPolling _piccPolling;

        private POLLING_INTERVAL _pollingInterval;
        #endregion  Automatic PICC Polling

        #region Buzzer
        private byte _timeout;
        #endregion Buzzer

        #region RC-531

        private byte[] _registerValue;

        #endregion RC-531

        #region Initialization

        public Acr1251u()
            :base()
        {
        }

        public Acr1251u(PcscDriver driver)
            :base(driver)
        {
        }

        public Acr1251u(PcscDriver driver, string readerName)
            :base (driver, readerName)
        {
            // These I/O request structures are created only by this constructor. The other two
            // constructors leave them, and every field below, to the base class and the default
            // values.
            this.pioSendRequest = new ScardIoRequest();
            this.pioRecvRequest = new ScardIoRequest();
            // The LEDs are assumed off until ledStatus or ledControl succeeds. Nothing is read
            // from the reader here.
            this._ledStates.Green = LED_STATE.OFF;
            this._ledStates.Red = LED_STATE.OFF;
            this._ledBuzzerBehaviour = new LedAndBuzzerBehavior();
            this._piccOperatingParameters = new PiccParameters();
            this._fidi = 0x00;
            this._serialNumber = new byte[20];
            // Like the ones below it, this value is a local default only. No command is sent while
            // the object is being built.
            this._timeout = 0x01;
            this._piccPolling = new PiccPolling();
            // This interval is not sent to the reader or updated by any method shown here. It
            // stays at 250 ms.
            this._pollingInterval = POLLING_INTERVAL.Interval250ms;
            this._registerValue = new byte[3];
        }
        #endregion Initialization

        #region Perperty

        public byte[] FirmwareVersion
        {
            get { return _firmwareVersion; }
        }

        public LedStates LedStates
        {
            get { return _ledStates; }
        }

        public LedAndBuzzerBehavior LedBuzzerBehavior
        {
            get { return _ledBuzzerBehaviour; }
        }

        public PiccParameters PiccOperatingParameters
        {
            get { return _piccOperatingParameters; }
        }

        public PiccPolling PollingSetting
        {
            get { return _piccPolling; }
        }

        public POLLING_INTERVAL PollingInterval
        {
            get { return _pollingInterval; }
        }

        public byte[] Rc531Register
        {
            get { return _registerValue; }
        }

        #endregion Property

        #region Methods

        /// <summary>
        /// Get reader firmware version.
        /// </summary>
        /// <param name="fw">Firmware version</param>
        /// <returns>Response of control command</returns>
        public ControlResponse getFirmwareVersion(out byte[] fw)
        {
            fw = null;
            byte[] command = { 0xE0, 0x00, 0x00, 0x18, 0x00 };

            // Create control command
            ControlCommand ctrlCmd = new ControlCommand(CONTROL_CODE, command, 5, 255);
            ctrlCmd.Description = "Get Firmware Version";

            // Transmit control command
            ControlResponse response = transmit(ctrlCmd);

            // Check success
            if (response.Status.ReturnCode == ErrorCodes.SUCCESS_CODE &&
                response.Length > 0)
            {
                // OP -> (OL = 0x00) + FW 0xE1 0x00 0x00 0x00 +  FL + FV
                if (response.Data[0] == 0xE1 &&
                    response.Data[1] == 0x00 &&
                    response.Data[2] == 0x00 &&
                    response.Data[3] == 0x00)
                {
                    // This is set only when the reply starts with E1 00 00 00. On any other reply
                    // fw stays null and the cached _firmwareVersion is left as it was.
                    fw = new byte[response.Length];
                    // Bytes 0-4 are the reply header (E1 00 00 00 plus a length byte), so the
                    // version text starts at offset 5. For a 12-byte reply, bytes 5..11 (7 bytes)
                    // are copied. fw is sized to the full reply length, so its last 5 bytes stay
                    // zero.
                    Array.Copy(response.Data, 5, fw, 0, response.Length - 5);
                    _firmwareVersion = fw;
                }
            }

            return response;
        }

        #region CON

        #region LED

        /// <summary>
        /// Read the status of the LED indicators.
        /// </summary>
        /// <param name="ledStates">The current state of the LEDS</param>
        /// <returns>Response of control command</returns>
        public ControlResponse ledStatus(out LedStates ledStates)
        {
            byte[] command = { 0xE0, 0x00, 0x00, 0x29, 0x00 };

            // Create control command
            ControlCommand ctrlCmd = new ControlCommand(CONTROL_CODE, command, command.Length, 6);
            ctrlCmd.Description = "Read LED States";

            // Transmit
            ControlResponse response = transmit(ctrlCmd);

            // Check success
            if (response.Status.ReturnCode == ErrorCodes.SUCCESS_CODE &&
                response.Length > 0)
            {
                // OP -> (OL = 0x01 ) + FW (1 Byte)
                if (response.Data[0] == 0xE1 &&
                    response.Data[1] == 0x00 &&
                    response.Data[2] == 0x00 &&
                    response.Data[3] == 0x00)
                {
                    // The state byte sits at offset 5, right after the 5-byte header. Bit 0 is the
                    // red LED and bit 1 is the green LED. The reply is only checked for a nonzero
                    // length, so a reply shorter than 6 bytes throws here.
                    byte b = response.Data[5];
                    if ((b & 0x01) == 0x01) _ledStates.Red = LED_STATE.ON;
                    else _ledStates.Red = LED_STATE.OFF;

                    if ((b & 0x02) == 0x02) _ledStates.Green = LED_STATE.ON;
                    else _ledStates.Green = LED_STATE.OFF;
                }
            }
            // If the command fails, the caller gets the last cached LED states rather than an
            // error value.
            ledStates = _ledStates;

            return response;
        }

        /// <summary>
        /// Control the LED indicators
        /// </summary>
        /// <param name="ledStates">State of LEDs</param>
        /// <returns>Response of control command</returns>
        public ControlResponse ledControl(LedStates ledStates)
        {
            byte data = 0x00;
            // These bits must match the layout that ledStatus decodes: 0x01 for red and 0x02 for
            // green. With both on, the byte is 0x03.
            if (ledStates.Red == LED_STATE.ON) data = Convert.ToByte(data | 0x01);
            if (ledStates.Green == LED_STATE.ON) data = Convert.ToByte(data | 0x02);

            // Command layout: E0 00 00, then the function byte (0x29 for LEDs), the data length
            // (0x01), and a placeholder data byte that is filled in below.
            byte[] command = { 0xE0, 0x00, 0x00, 0x29, 0x01, 0x00 };
            command[5] = data;

            // Create control command
            ControlCommand ctrlCmd = new ControlCommand(CONTROL_CODE, command, command.Length, 6);
            ctrlCmd.Description = "Set LED States";

            // Transmit
            ControlResponse response = transmit(ctrlCmd);

            // Check success
            if (response.Status.ReturnCode == ErrorCodes.SUCCESS_CODE &&
                response.Length > 0)
            {
                // OP -> (OL = 0x00 ) + FW (1 Byte)
                if (response.Data[0] == 0xE1 &&
                    response.Data[1] == 0x00 &&
                    response.Data[2] == 0x00 &&
                    response.Data[3] == 0x00)
                {
                    // The cache is updated only after the reader accepts the command, so LedStates
                    // reflects what the reader was last told, not what was merely asked for.
                    _ledStates = ledStates;
                }
            }

            return response;
        }

        #endregion LED

        #region Default LED and Buzzer Behaviors

        /// <summary>
        /// Read the default LED and Buzzer behavior.
        /// </summary>
        /// <param name="led">The current LED and buzzer behavior</param>
        /// <returns>Response of control command</returns>
        public ControlResponse readDefaultLedAndBuzzerBehaviors(out LedAndBuzzerBehavior led)
        {
            byte[] command = { 0xE0, 0x00, 0x00, 0x21, 0x00 };

            // Create control command
            ControlCommand ctrlCmd = new ControlCommand(CONTROL_CODE, command, command.Length, 6);
            ctrlCmd.Description = "Read LED and Buzzer Behaviour";

            // Transmit
            ControlResponse response = transmit(ctrlCmd);

            // Check success
            if (response.Status.ReturnCode == ErrorCodes.SUCCESS_CODE &&
                response.Length > 0)
            {
                // OP -> (OL = 0x01 ) + FW (1 Byte)
                if (response.Data[0] == 0xE1 &&
                    response.Data[1] == 0x00 &&
                    response.Data[2] == 0x00 &&
                    response.Data[3] == 0x00)
                {
                    byte data = response.Data[5];
                    _ledBuzzerBehaviour = new LedAndBuzzerBehavior(data);
                }
            }
            // On failure this returns the cached behaviour, which is the default-constructed value
            // until a read or set succeeds.
            led = _ledBuzzerBehaviour;

            return response;
        }

        /// <summary>
        /// Specify the default LED and Buzzer behavior.
        /// </summary>
        /// <param name="ledBuzzzer">LED and buzzer behavior</param>
        /// <returns>Response of control command</returns>
        public ControlResponse setDefaultLedAndBuzzerBehaviors(LedAndBuzzerBehavior ledBuzzzer)
        {
            byte data = 0x00;

            data = ledBuzzzer.getByte();

            byte[] command = { 0xE0, 0x00, 0x00, 0x21, 0x01, 0x00 };
            command[5] = data;

            // Create control command
            ControlCommand ctrlCmd = new ControlCommand(CONTROL_CODE, command, command.Length, 6);
            ctrlCmd.Description = "Set LED And Buzzer Behaviour";

            ControlResponse response = transmit(ctrlCmd);
            if (response.Status.ReturnCode == ErrorCodes.SUCCESS_CODE &&
                response.Length > 0)
            {
                if (response.Data[0] == 0xE1 &&
                    response.Data[1] == 0x00 &&
                    response.Data[2] == 0x00 &&
                    response.Data[3] == 0x00)
                {
                    // The cache is replaced only on success, with the object the caller passed in.
                    // Later changes to that object by the caller will therefore show up in
                    // LedBuzzerBehavior.
                    _ledBuzzerBehaviour = ledBuzzzer;
                }
            }

            return response;
        }

        #endregion Default LED and Buzzer Behaviors

        #region Buzzer

        /// <summary>
        /// Control the buzzer on the ACR1251U-A1. 
        /// 0x00 -> OFF
        /// 0xFF -> ON
        /// </summary>
        public ControlResponse buzzerControl(byte duration)
        {
            byte[] command = { 0xE0, 0x00, 0x00, 0x28, 0x01, 0x00 };

            // The byte is sent to the reader as given, without checking its range.
            command[5] = duration;

            // Create control command
            ControlCommand ctrlCmd = new ControlCommand(CONTROL_CODE, command, command.Length, 6);
            ctrlCmd.Description = "Buzzer Control";

            // Transmit
            ControlResponse response = transmit(ctrlCmd);

            // The reply is returned without checking its header, and no buzzer state is cached.
            return response;

        }

        /// <summary>
        /// Buzzer status
        /// </summary>
        public ControlResponse buzzerStatus()
        {
            byte[] command = { 0xE0, 0x00, 0x00, 0x28, 0x00 };

            // Create control command
            ControlCommand ctrlCmd = new ControlCommand(CONTROL_CODE, command, command.Length, 6);
            ctrlCmd.Description = "Buzzer Status";

            // Transmit
            ControlResponse response = transmit(ctrlCmd);

            // The status byte, if any, is left in response.Data at offset 5 for the caller to
            // read. The method does not decode it.
            return response;
        }

        #endregion Buzzer

        #region PICC Operating Parameters

        /// <summary>
        /// Read the current value of the PICC Operation Parameter(s)
        /// </summary>
        /// <param name="operatingParameters">the current PICC Operating Parameter(s)</param>
        /// <returns>Response of control command</returns>
        public ControlResponse readPiccOperatingParameters(out PiccParameters operatingParameters)
        {
            byte[] command = { 0xE0, 0x00, 0x00, 0x20, 0x00 };

            // Create control command
            ControlCommand ctrlCmd = new ControlCommand(CONTROL_CODE, command, command.Length, 6);
            ctrlCmd.Description = "Read PICC Operating Parameters";

            // Transmit
            ControlResponse response = transmit(ctrlCmd);

            // Check success
            if (response.Status.ReturnCode == ErrorCodes.SUCCESS_CODE &&
                response.Length > 0)
            {
                // OP -> (OL = 0x01 ) + FW (1 Byte)
                if (response.Data[0] == 0xE1 &&
                    response.Data[1] == 0x00 &&
                    response.Data[2] == 0x00 &&
                    response.Data[3] == 0x00)
                {
                    byte data = response.Data[5];
                    _piccOperatingParameters = new PiccParameters(data);
                }
            }
            // On failure this returns the cached parameters, unchanged since the last successful
            // read or set.
            operatingParameters = _piccOperatingParameters;

            return response;
        }

        /// <summary>
        /// Specify the PICC Operating Parameter(s)
        /// </summary>
        /// <param name="operatingParameters">PICC Operating Parameter(s)</param>
        /// <returns>Response of control command</returns>
        public ControlResponse setPiccOperatingParameters(PiccParameters operatingParameters)
        {
            byte data = 0x00;

            data = operatingParameters.getByte();
            byte[] command = { 0xE0, 0x00, 0x00, 0x20, 0x01, 0x00 };
            command[5] = data;

            // Create control command
            ControlCommand ctrlCmd = new ControlCommand(CONTROL_CODE, command, command.Length, 6);
            ctrlCmd.Description = "Set PICC Operating Parameters";

            ControlResponse response = transmit(ctrlCmd);
            if (response.Status.ReturnCode == ErrorCodes.SUCCESS_CODE &&
                response.Length > 0)
            {
                if (response.Data[0] == 0xE1 &&
                    response.Data[1] == 0x00 &&
                    response.Data[2] == 0x00 &&
                    response.Data[3] == 0x00)
                {
                    // The passed object is cached only after the reader confirms with E1 00 00 00.
                    _piccOperatingParameters = operatingParameters;
                }
            }

            return response;
        }

        #endregion PICC Operating Parameters

        #region Automatic PICC Polling

        /// <summary>
        /// Configure the Automatic PICC Polling setting
        /// </summary>
        /// <param name="piccPolling">Polling Setting</param>
        /// <returns>Response of control command</returns>
        public ControlResponse setAutomaticPiccPolling(PiccPolling piccPolling)
        {
            byte data = 0x00;
            data = piccPolling.getByte();

            byte[] command = { 0xE0, 0x00, 0x00, 0x23, 0x01, 0x00 };
            command[5] = data;

            // Create control command
            ControlCommand ctrlCmd = new ControlCommand(CONTROL_CODE, command, command.Length, 6);
            ctrlCmd.Description = "Set Automatic PICC Polling";

            ControlResponse response = transmit(ctrlCmd);

            if (response.Status.ReturnCode == ErrorCodes.SUCCESS_CODE &&
                response.Length > 0)
            {
                if (response.Data[0] == 0xE1 &&
                    response.Data[1] == 0x00 &&
                    response.Data[2] == 0x00 &&
                    response.Data[3] == 0x00)
                {
                    // The cache changes only when the reader acknowledges. A rejected setting
                    // leaves the previous value in place.
                    _piccPolling = piccPolling;
                }
            }

            return response;
        }

        /// <summary>
        /// Read the current setting on Automatic PICC Polling
        /// </summary>
        /// <param name="setting">PICC polling current setting</param>
        /// <returns>Response of control command</returns>
        public ControlResponse readAutomaticPiccPolling(out PiccPolling setting)
        {
            // The cached setting is assigned before the command is sent. It is assigned again
            // after the refresh below, so on success the out value matches PollingSetting.
            setting = _piccPolling;

            byte[] command = { 0xE0, 0x00, 0x00, 0x23, 0x00 };

            // Create control command
            ControlCommand ctrlCmd = new ControlCommand(CONTROL_CODE, command, command.Length, 6);
            ctrlCmd.Description = "Read Automatic PICC Polling";

            // Transmit
            ControlResponse response = transmit(ctrlCmd);

            // Check success
            if (response.Status.ReturnCode == ErrorCodes.SUCCESS_CODE &&
                response.Length > 0)
            {
                // OP -> (OL = 0x01 ) + FW (1 Byte)
                if (response.Data[0] == 0xE1 &&
                    response.Data[1] == 0x00 &&
                    response.Data[2] == 0x00 &&
                    response.Data[3] == 0x00)
                {
                    byte data = response.Data[5];
                    // The polling byte is decoded by PiccPolling. Its bit layout is not checked
                    // here.
                    _piccPolling = new PiccPolling(data);
                }
            }
            setting = _piccPolling;

            return response;
        }

        #endregion Automatic PICC Polling

        #endregion CON

        #region Utility

        /// <summary>
        /// Convert an integer number to byte array.
        /// <pre>
        /// int number = DATA_NOT_USED;
        /// byte[] numberAry = intToByte(number);
        /// </pre>
        /// </summary>
        /// <param name="nummber">The number</param>
        /// <returns>All byte array</returns>
        public static byte[] intToByte(int nummber)
        {
            byte[] numberAry = new byte[4];
            // The result is big endian, most significant byte first. For example, 0x01020304 gives
            // { 0x01, 0x02, 0x03, 0x04 } and -1 gives four 0xFF bytes. byteToInt(x, false)
            // reverses this.
            numberAry[0] = (byte)((nummber >> 24) & 0xFF);
            numberAry[1] = (byte)((nummber >> 16) & 0xFF);
            numberAry[2] = (byte)((nummber >> 8) & 0xFF);
            numberAry[3] = (byte)(nummber & 0xFF);
            return numberAry;
        }

        /// <summary>
        /// Convert a byte array to integer number. Big endian by default.
        /// <pre>
        /// byte[] numberAry = { 0x00, 0x00, 0x01, 0x00 };
        /// int number = byteToInt(numberAry);
        /// </pre>
        /// </summary>
        /// <param name="data">The byte array.</param>
        /// <returns>integer</returns>
        public static int byteToInt(byte[] data, bool isLittleEndian)
        {
            // The input is copied first, so the resizing and reversing below never change the
            // caller's array. A null array throws here.
            byte[] temp = new byte[data.Length];
            Array.Copy(data, temp, temp.Length);
            // A 4-byte input is read as is. A shorter input is padded with zero bytes at its
            // high-order end so its value is kept: little endian pads at the tail, big endian pads
            // at the head. An input longer than 4 bytes is cut down, keeping the low-order bytes.
            if (temp.Length != 4)
            {
                if (isLittleEndian)
                    Array.Resize(ref temp, 4);
                else
                {
                    // Reversing, resizing and reversing again puts the zero padding in front. For
                    // example, { 0x01, 0x00 } becomes { 0x00, 0x00, 0x01, 0x00 }, which reads as
                    // 256.
                    Array.Reverse(temp);
                    Array.Resize(ref temp, 4);
                    Array.Reverse(temp);
                }
            }

            // The top byte is shifted into the sign bit, so a high byte of 0x80 or more gives a
            // negative result. For example, { 0xFF, 0xFF, 0xFF, 0xFF } big endian reads as -1.
            if (isLittleEndian)
                return (temp[3] << 24) + (temp[2] << 16) + (temp[1] << 8) + (temp[0]);
            else
                return (temp[0] << 24) + (temp[1] << 16) + (temp[2] << 8) + (temp[3]);
        }

        /// <summary>
        /// Convert a byte array to integer number. Big endian by default.
        /// <pre>
        /// byte[] numberAry = { 0x00, 0x00, 0x01, 0x00 };
        /// int number = byteToInt(numberAry);
        /// </pre>
        /// </summary>
        /// <param name="data">The byte array.</param>
        /// <returns>integer</returns>
        public static int byteToInt(byte[] data)
        {
            return byteToInt(data, false);
        }

        #endregion Utility

        #endregion Methods

        #region Application
        /// <summary>
        /// Assembly part
        /// </summary>
        #region Assembly Attribute Accessors

        private String AssemblyName
        {
            get
            {
                String sName = String.Empty;
                sName = System.Reflection.Assembly.GetAssembly(typeof(Acr1251u)).GetName().Name;
                return sName;
            }
        }

        private String AssemblyTitle
        {
            get
            {
                Object[] attributes = System.Reflection.Assembly.GetAssembly(typeof(Acr1251u)).GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    System.Reflection.AssemblyTitleAttribute titleAttribute = (System.Reflection.AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // This is used when the title attribute is missing or empty. It falls back to the
                // file name from CodeBase, which is a URI, with the extension removed.
                return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetAssembly(typeof(Acr1251u)).CodeBase);
            }
        }

        private String AssemblyVersion
        {
            get
            {
                return System.Reflection.Assembly.GetAssembly(typeof(Acr1251u)).GetName().Version.ToString();

            }
        }

        private String AssemblyDescription
        {
            get
            {
                Object[] attributes = System.Reflection.Assembly.GetAssembly(typeof(Acr1251u)).GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);

                if (attributes.Length == 0)
                {
                    // A missing attribute gives an empty string, not null.
                    return "";
                }
                return ((System.Reflection.AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        private String AssemblyGUID
        {
            get
            {
                Object[] attributes = System.Reflection.Assembly.GetAssembly(typeof(Acr1251u)).GetCustomAttributes(typeof(System.Runtime.InteropServices.GuidAttribute), false);

                if (attributes.Length == 0)
                {
                    // A missing Guid attribute gives an empty string, not null.
                    return "";
                }

                return ((System.Runtime.InteropServices.GuidAttribute)attributes[0]).Value;
            }
        }

        private String AssemblyPath
        {
            get
            {
                String sPath = String.Empty;
                sPath = System.Reflection.Assembly.GetAssembly(typeof(Acr1251u)).Location.ToString();
                // A trailing backslash is added so that callers can append a file name directly.
                sPath = Path.GetDirectoryName(sPath) + "\\";
                return sPath;
            }
        }
        #endregion
        #endregion Assembly
    }

    #region Enume
    /// <summary>
    /// The CardStatus enumeration specifies the status of the smart card
    /// inside the card reader.
    /// </summary>
    public enum CardStatus
    {
        Unknown = 0x00,
        CardFound = 0x01,
        CardNotFound = 0x02,
        Error = 0x03
    }

    /// <summary>
    /// The operation mode of the card
    /// </summary>
    public enum OPERATION_MODE : byte
    {
        /// <summary>
        /// Unknown
        /// 
        /// The state of mode is unknown
        /// </summary>
        UNKNOWN = 0,

        /// <summary>
        /// Active mode 
        /// </summary>
        ACTIVE = 1,

        /// <summary>
        /// Passive mode
        /// </summary>
        PASSIVE = 2
    }

    /// <summary>
    /// Type of message defined in the PICC and PCD to exchange ATR,  WUP,
    /// activation, and deactivation.
    /// </summary>
    public enum MESSAGE_TYPES : byte
    {
        /// <summary>
        /// This request is the first activation request that is sent from 
        /// the PCD to the PICC. It is to get the ATR of the PICC.
        /// </summary>
        ATR_REQUEST = 0,

        /// <summary>
        /// This response is the first activation response that is sent from
        /// the PICC to the PCD. It is the PICC's ATR.
        /// </summary>
        ATR_RESPONSE = 1,

        /// <summary>
        /// This request is only used in passive target mode. It can wake up
        /// the PICC via this message.
        /// </summary>
        WUP_REQUEST = 2,

        /// <summary>
        /// This response is used in response to the WUP request. It is the
        /// PICC's ATR.
        /// </summary>
        WUP_RESPONSE = 3,

        PSL_REQUEST = 4,

        PSL_RESPONSE = 5,

        DEP_REQUEST = 6,

        DEP_RESPONSE = 7,

        DSL_REQUEST = 8,

        DSL_RESPONSE = 9,

        /// <summary>
        /// This message is used to deactivate the PICC in the card reader.
        /// </summary>
        RLS_REQUEST = 10,

        /// <summary>
        /// This message is used in response to the deactivation request.
        /// There is no status code in this field. The PCD will consider the
        /// PCD have been successfully deactivated.
        /// </summary>
        RLS_RESPONSE = 11
    }

    /// <summary>
    /// The data transfer speed.
    /// </summary>
    public enum CONNECTION_SPEED : byte
    {
        UNKNOWN = 0x00,

        KBPS_106 = 0x01,

        KBPS_212 = 0x02,

        KBPS_424 = 0x03
    }


    public enum NFC_MODE : byte
    {
        /// <summary>
        /// Card Reader Writer mode
        /// </summary>
        CARD_READER_WRITER = 0x00,

        /// <summary>
        /// Mifare ultralight card emulation
        /// </summary>
        MIFARE_ULTRALIGHT_CARD_EMULATION_MODE = 0x01,

        /// <summary>
        /// Felica card emulation mode
        /// </summary>
        FELICA_CARD_EMULATION_MODE = 0x03,

        /// <summary>
        /// Peer-to-Peer Target mode
        /// </summary>
        PEER_TO_PEER_TARGET = 0x04,

        /// <summary>
        /// Initiator for demo purpose
        /// </summary>
        INITIATOR_DEMO = 0x06,

        /// <summary>
        /// Peer-to-Peer Initiator mode
        /// </summary>
        PEER_TO_PEER_INITIATOR = 0x08

    }

    /// <summary>
    /// The LED state
    /// </summary>
    public enum LED_STATE : byte
    {
        /// <summary>
        /// LED OFF
        /// </summary>
        OFF = 0x00,

        /// <summary>
        /// LED ON
        /// </summary>
        ON = 0x01,
    }

    /// <summary>
    /// Automatic PICC polling:
    /// 
    /// </summary>
    public enum AUTO_POLLING
    {
        /// <summary>
        /// either ICC or PICC can be polled by ACR1251U-A1. ICC has a higher priority.
        /// </summary>
        EiherIccAndPicc = 1,

        /// <summary>
        /// only ICC can be polled by ACR1251U-A1.
        /// </summary>
        OnlyIcc = 2,

        /// <summary>
        /// both ICC and PICC can be polled by ACR1251U-A1.
        /// </summary>
        BothIccAndPicc = 3,
    }


    /// <summary>
    /// Polling interval in PICC polling:
    /// The interval will take effect when the Auto PICC Polling is enabled.
    /// </summary>
    public enum POLLING_INTERVAL : byte
    {
        Interval250ms = 0x00,

        Interval500ms = 0x01,

        Interval1sec = 0x02,

        /// <summary>
        /// The value names are kept as they stand. Only the byte value is meaningful to the reader.
        /// </summary>
        Interval25sec = 0x03


    }

    public enum PDU_TYPES : byte
    {
        SYMMETRY = 0x00,
        PARAMETER_EXCHANGE = 0x01,
        AGGREGATED_FRAME = 0x02,
        UNNUMBERED_INFORMATION = 0x03,
        CONNECT = 0x04,
        DISCONNECT = 0x05,
        CONNECTION_COMPLETE = 0x06,
        DISCONNECTED_MODE = 0x07,
        FRAME_REJECT = 0x08,
        SERVICE_NAME_LOOKUP = 0x09,
        INFORMATION = 0x0C,
        RECEIVE_READY = 0x0D,
        RECEIVE_NOT_READY = 0x0E
    }


    public enum RECEIVE_STATE : byte
    {
        RECEIVE_IDLE = 0x00,
        RECEIVE_CONNECTED = 0x01,
        RECEIVE_FINISHED = 0x02,
        RECEIVE_DISCONNECTED = 0x03
    }
    #endregion Enum
}
