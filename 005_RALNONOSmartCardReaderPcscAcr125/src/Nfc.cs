using System;

namespace RALNONO.SmartCardReader.Pcsc.Acr1251u
{
    /// <summary>
    /// NFC Feature for ACR1251U Generation. 
    /// </summary>
    public class Nfc
    {
        #region Constants

        /// <summary>
        /// Control code for input or output control.
        /// </summary>
        public const uint CONTROL_CODE = 0x003136B0;

        #endregion
        
        #region Private members

        /// <summary>
        /// Set only by the reader constructor. Every command method transmits through it, so an
        /// instance built with the parameterless constructor has no reader to send to.
        /// </summary>
        private Acr1251u _reader;

        #endregion
        
        #region Public constructors

        /// <summary>
        /// A parameterless constructor.
        /// </summary>
        public Nfc() { }
        
        /// <summary>
        /// Construct an Nfc object for a reader.
        /// </summary>
        /// <param name="reader"></param>
        public Nfc(Acr1251u reader)
        {
            _reader = reader;
        }

        #endregion
        
        #region Public methods
        
        /// <summary>
        /// Initiator Mode Timeout (TO). 4-bytes long (VTO[32-bits]).
        /// </summary>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public ControlResponse setInitiatorModeTimeout(byte[] timeout)
        {
            // Every command here starts with E0 00 00, then a command byte, then a length byte
            // counting the bytes that follow. Here 0x02 covers the two timeout bytes.
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x41, 0x02,
                //To[32]
                0x00,
                0x00
            };
            // Only bytes 2 and 3 of the four-byte timeout are sent, in that order; e.g. {0x00,
            // 0x00, 0x01, 0xF4} sends 01 F4. A timeout shorter than four bytes throws
            // IndexOutOfRangeException.
            dataSend[5] = timeout[2];
            dataSend[6] = timeout[3];


            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0x08);
            command.Description = "Set Initiator Mode Timeout";

            ControlResponse response = _reader.transmit(command);

            return response;
        }

        /// <summary>
        /// NFC Mode Selector
        /// </summary>
        /// <param name="nfcMode"></param>
        /// <param name="operationMode"></param>
        /// <param name="speed"></param>
        /// <returns></returns>
        public ControlResponse enterInitiatorMode(NFC_MODE nfcMode, OPERATION_MODE operationMode, CONNECTION_SPEED speed)
        {
            // Length 0x03 covers mode, operation mode and speed. Each enum is cast to a byte, so
            // only the low byte of its value is sent.
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x40, 0x03,
                //NFC Mode
                (byte)nfcMode,
                //Operation Mode
                (byte)operationMode,
                //Speed
                (byte)speed
            };

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0x08);
            command.Description = "Enter Initiator Mode";

            ControlResponse response = _reader.transmit(command);

            return response;
        }

        /// <summary>
        /// ATR_REQ is the first message in the data phase. It is used to exchange information between a PCD target emulator and PICC target role.
        /// </summary>
        /// <param name="parameter">Parameters to be passed to the ATR_REQ.</param>
        /// <returns>The response received after executing the ATR Request.</returns>
        public ControlResponse atrRequest(AtrRequestParameter parameter)
        {
            // The length byte counts the NFC ID and general bytes plus 8 other bytes; e.g. a
            // 10-byte NFC ID and 4 general bytes give 22. The byte cast wraps totals above 255.
            int len = (parameter.nfcId.Length + parameter.generalBytes.Length + 8);
            // Byte 4 is a placeholder that is overwritten below once the length is known.
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x42, 0x00,
                0x11,
                //NFC Mode
                (byte)parameter.nfcMode,
                //Connection Speed
                (byte)parameter.connectionSpeed
            };
            dataSend[4] = (byte)len;

            dataSend = Helper.appendArrays(dataSend, parameter.nfcId);
            dataSend = Helper.appendArrays(dataSend, parameter.deviceId);
            dataSend = Helper.appendArrays(dataSend, parameter.sendBitRate);
            dataSend = Helper.appendArrays(dataSend, parameter.bitRate);
            dataSend = Helper.appendArrays(dataSend, parameter.optionalParameter);
            dataSend = Helper.appendArrays(dataSend, (byte)parameter.generalBytes.Length);
            dataSend = Helper.appendArrays(dataSend, parameter.generalBytes);

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0xFF);
            command.Description = "Attribute (ATR) Request";

            ControlResponse response = _reader.transmit(command);

            return response;
        }

        /// <summary>
        /// ATR_REQ is the first message in the data phase. It is used to exchange information between a PCD target emulator and PICC target role.
        /// </summary>
        /// <param name="mode">Operation mode of the reader.</param>
        /// <param name="speed">Connection speed to be used.</param>
        /// <param name="parameter">Parameters to be passed to the ATR_REQ.</param>
        /// <returns>The response received after executing the ATR Request.</returns>
        public ControlResponse atrRequest(OPERATION_MODE mode, CONNECTION_SPEED speed, byte[] parameter)
        {
            // The length byte counts 0x11, mode and speed plus the parameter; e.g. a 10-byte
            // parameter gives 13 and an 18-byte command. A parameter over 252 bytes makes the byte
            // cast wrap.
            int len = (parameter.Length + 3);
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x42, 0x00,
                0x11,
                //NFC Mode
                (byte)mode,
                //Connection Speed
                (byte) speed
            };
            dataSend[4] = (byte)len;
            // The parameter is copied after the eight fixed bytes. An empty parameter sends only
            // the fixed part with length 3, and a null parameter throws at parameter.Length.
            Array.Resize(ref dataSend, dataSend.Length + parameter.Length);
            Array.Copy(parameter, 0, dataSend, 8, parameter.Length);

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0xFF);
            command.Description = "Attribute (ATR) Request";

            ControlResponse response = _reader.transmit(command);

            return response;
        }

        /// <summary>
        /// Data Exchange Protocol (DEP); DEP_REQ is used to carry payload data between initiator and target. 
        /// </summary>
        /// <param name="dep">DEP Request</param>
        /// <returns></returns>
        public ControlResponse depExchange(byte[] dep)
        {
            // The length byte is the payload size, so dep must be at most 255 bytes; e.g. a 4-byte
            // dep gives a 9-byte command. A null dep throws NullReferenceException.
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x43, (byte)dep.Length
            };

            Array.Resize(ref dataSend, 5 + dep.Length);
            // The payload starts right after the five-byte header.
            Array.Copy(dep, 0, dataSend, 5, dep.Length);

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0x00000200);
            command.Description = "Data Exchange Protocol (DEP) Request";

            ControlResponse response = _reader.transmit(command);

            return response;
        }

        /// <summary>
        /// Deselection Request command is used to switch off a selected device (PICC target role or PCD target emulator).
        /// </summary>
        /// <param name="deviceId">Device ID of the target or initiator.</param>
        /// <returns></returns>
        public ControlResponse deselectRequest(byte deviceId)
        {
            // Length 0x02 covers the fixed 0x11 and the device ID. The ATR request carries the
            // same leading 0x11.
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x44, 0x02,
                0x11,
                //Device ID
                deviceId
            };

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0x07);
            command.Description = "Deselect (DSL) Request";

            ControlResponse response = _reader.transmit(command);

            return response;
        }

        /// <summary>
        /// Release (RLS) Request command releases the selected device (PICC target role or PCD target emulator).
        /// </summary>
        /// <param name="deviceId">Device ID</param>
        /// <returns></returns>
        public ControlResponse releaseRequest(byte deviceId)
        {
            // Same layout as deselectRequest, differing only in command byte 0x45.
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x45, 0x02,
                0x11,
                //Device ID
                deviceId
            };

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0x07);
            command.Description = "Release (RLS) Request";

            ControlResponse response = _reader.transmit(command);

            return response;
        }

        /// <summary>
        /// Activates Target mode.
        /// </summary>
        /// <returns></returns>
        public ControlResponse enterTargetMode()
        {
            // Length 0 with no payload. The overload below sends the same command byte 0x51 with
            // speed and operation mode added.
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x51, 0x00 };

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0x07);
            command.Description = "Enter Target Mode";

            ControlResponse response = _reader.transmit(command);

            return response;
        }

        /// <summary>
        /// Activates Target mode.
        /// </summary>
        /// <param name="connectionSpeed">Connection speed.</param>
        /// <param name="operationMode">Operation mode.</param>
        /// <returns></returns>
        public ControlResponse enterTargetMode(CONNECTION_SPEED connectionSpeed, OPERATION_MODE operationMode)
        {
            // Speed comes before operation mode here, the reverse of the order in
            // enterInitiatorMode.
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x51, 0x02,
                (byte)connectionSpeed,
                //Operation Mode
                (byte)operationMode
            };

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0x07);
            command.Description = "Enter Target Mode";

            ControlResponse response = _reader.transmit(command);

            return response;
        }
        
        /// <summary>
        /// Gets the inbound data from the device in initiator role.
        /// </summary>
        /// <param name="message">The inbound data.</param>
        /// <returns></returns>
        public ControlResponse getInitiatorMessage(out byte[] message)
        {
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x58, 0x00
            };

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0x00000200);
            command.Description = "Get Initiator Message";

            ControlResponse response = _reader.transmit(command);

            message = response.Data;

            return response;
        }

        /// <summary>
        /// Target Mode Timeout (TO). 4-bytes long (VTO[32-bits])
        /// </summary>
        /// <param name="timeout">4-bytes timeout.</param>
        /// <returns></returns>
        public ControlResponse setTargetModeTimeout(byte[] timeout)
        {
            // Same two-byte layout as setInitiatorModeTimeout, under command byte 0x59. Only
            // timeout[2] and timeout[3] are sent, and a timeout shorter than four bytes throws.
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x59, 0x02,
                //To[32]
                0x00,
                0x00
            };
            dataSend[5] = timeout[2];
            dataSend[6] = timeout[3];

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0x07);
            command.Description = "Set Target Mode Timeout";

            ControlResponse response = _reader.transmit(command);

            return response;
        }

        /// <summary>
        /// Passes an ATR response to the Acr1251 device.
        /// </summary>
        /// <param name="llcpParameter">General bytes.</param>
        /// <returns></returns>
        public ControlResponse atrResponse(byte[] llcpParameter)
        {
            // The length byte is llcpParameter.Length, so at most 255 bytes fit. The general bytes
            // follow the header at offset 5.
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x52, (byte)llcpParameter.Length
            };
            Array.Resize(ref dataSend, llcpParameter.Length + 5);

            Array.Copy(llcpParameter, 0, dataSend, 5, llcpParameter.Length);

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0x07);
            command.Description = "Attribute (ATR) Response";

            ControlResponse response = _reader.transmit(command);

            return response;
        }

        /// <summary>
        /// DEP_RES is used to carry payload data between initiator and target.
        /// </summary>
        /// <param name="depMessage">Data Exchange Protocol Message.</param>
        /// <returns></returns>
        public ControlResponse depResponse(byte[] depMessage)
        {
            // Same layout as atrResponse under command byte 0x53: payload length, then the payload
            // from offset 5.
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x53, (byte)depMessage.Length
            };

            Array.Resize(ref dataSend, depMessage.Length + 5);

            Array.Copy(depMessage, 0, dataSend, 5, depMessage.Length);

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0x07);
            command.Description = "Data Exchange Protocol (DEP) Response";

            ControlResponse response = _reader.transmit(command);

            return response;
        }

        /// <summary>
        /// Used to switch off the selected device and acknowledge a received DSL_REQ.
        /// </summary>
        /// <returns></returns>
        public ControlResponse deselectResponse()
        {
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x54, 0x00
            };

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0x07);
            command.Description = "Deselect (DSL) Response";

            ControlResponse response = _reader.transmit(command);

            return response;
        }

        /// <summary>
        /// Used to release the selected device and acknowledge a received RLS_REQ.
        /// </summary>
        /// <returns></returns>
        public ControlResponse releaseResponse()
        {
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x55, 0x00
            };

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0x07);
            command.Description = "Release (RLS) Response";

            ControlResponse response = _reader.transmit(command);

            return response;
        }

        /// <summary>
        /// Used to select the operation type to be performed in ACR1251 (either initiator or target role) and acknowledge a received PSL_REQ.
        /// </summary>
        /// <param name="brs">Bit Rate Selector.</param>
        /// <param name="fsl">Frame Size.</param>
        /// <returns></returns>
        public ControlResponse parameterSelectionResponse(byte brs, byte fsl)
        {
            // Length 0x02 covers brs and fsl, which are passed through without range checks.
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x56, 0x02,
            
                //Bit Rate Selector
                brs,
                //Frame Size
                fsl
            };

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0x07);
            command.Description = "Parameter Selection (PSL) Response";

            ControlResponse response = _reader.transmit(command);

            return response;
        }

        /// <summary>
        /// Used to acknowledge a received WUP_REQ.
        /// </summary>
        /// <returns></returns>
        public ControlResponse wakeUpResponse()
        {
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x57, 0x00
            };

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0x07);
            command.Description = "Wake Up (WUP) Response";

            ControlResponse response = _reader.transmit(command);

            return response;
        }

        /// <summary>
        /// Enters the reader to card emulation mode.
        /// </summary>
        /// <param name="nfcMode"></param>
        /// <returns></returns>
        public ControlResponse enterCardEmulationMode(NFC_MODE nfcMode)
        {
            // Same command byte 0x40 and layout as enterInitiatorMode, with operation mode and
            // speed fixed to zero.
            byte[] dataSend = new byte[] { 0xE0, 0x00, 0x00, 0x40, 0x03,
                //NFC Mode
                (byte)nfcMode,
                //Operation Mode
                0x00,
                //Speed
                0x00
            };

            ControlCommand command = new ControlCommand(CONTROL_CODE, dataSend, dataSend.Length, 0x08);
            // Description is set only for these three modes; any other nfcMode leaves it unset.
            if (nfcMode == NFC_MODE.CARD_READER_WRITER)
                command.Description = "Enter Card Reader/Writer Mode";
            else if (nfcMode == NFC_MODE.FELICA_CARD_EMULATION_MODE)
                command.Description = "Enter Felica Card Emulation Mode";
            else if (nfcMode == NFC_MODE.MIFARE_ULTRALIGHT_CARD_EMULATION_MODE)
                command.Description = "Enter Mifare Ultralight Card Emulation Mode";

            ControlResponse response = _reader.transmit(command);

            return response;
        }

        #endregion
    }
}
