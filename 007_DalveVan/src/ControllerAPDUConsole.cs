/*
 * Connects the APDU console window to a smart card. Transmit reads the command header, Lc, Le and
 * data from the form, builds the command buffer and sends it through the active card. It then
 * splits the reply into data and status word and writes both back to the form. ActiveCard can swap
 * the card at any time, and both construction and every swap refresh the reader name shown on the
 * form.
 */
using System;
using System.Text;
using System.Reflection;
using System.Resources;
using RALNONO;
using RALNONO.SmartCard;

namespace DalveVan
{
    public class ControllerAPDUConsole
    {
        #region Members

        //Card object for transmitting the APDU
        private RALNONO.SmartCard.SmartCard _card;

        //The reference of the console form
        private FormAPDUConsole form;

        //notifier to show notifications
        private INotifier notifier;

        //Resource Manager for UIMessages
        private ResourceManager localResource;

        #endregion

        #region Constructor

        /// <summary>
        /// The form must be non-null because the reader name is written to it at once; a null card
        /// is allowed and shows the localized no-connection text.
        /// </summary>
        public ControllerAPDUConsole(RALNONO.SmartCard.SmartCard card, FormAPDUConsole form, INotifier notifier)
        {
            _card = card;
            this.form = form;
            this.notifier = notifier;
            localResource = new ResourceManager("DalveVan.UIMessages", Assembly.GetExecutingAssembly());
            if (_card != null)
                form.ReaderName = _card.SmartCardReader.ReaderName;
            else
                form.ReaderName = localResource.GetString("NoConnectionAvailable");
        }

        #endregion

        #region Properties

        public FormAPDUConsole Form
        {
            get { return form; }
            set { form = value; }
        }

        public RALNONO.SmartCard.SmartCard ActiveCard
        {
            // Setting null puts the controller in a no-card state in which Transmit only warns.
            set
            {
                _card = value;
                if (_card != null)
                    form.ReaderName = _card.SmartCardReader.ReaderName;
                else
                    form.ReaderName = localResource.GetString("NoConnectionAvailable");
            }
            get { return _card; }
        }

        #endregion
        #region Methods

        public void Transmit()
        {
            if (_card == null)
            {
                notifier.NotifyWarning(localResource.GetString("NoactiveconnectiontoasmartcardreaderTransmitaborted"));
                return;
            }
            int sendLength = 0;
            int responseLength = 0;
            int lc = 0;
            int le = 0;
            lc = form.ParameterLc;
            le = form.ParameterLe;
            byte[] APDUBufferLc;

            // With no data field the buffer is the four header bytes plus one length byte, and
            // that fifth byte carries Le.
            if (lc == 0)
            {
                sendLength = 5;
                APDUBufferLc = new byte[sendLength];

                // Copy C-LA-INS-P1-P2
                System.Array.Copy(form.ParameterCommand, 0, APDUBufferLc, 0, 4);

                // Copy C-Lc
                APDUBufferLc[4] = Convert.ToByte(le);

                // Le 0 asks for up to 256 bytes, so the buffer is 256 + 2 = 258 to leave room for
                // SW1 and SW2; Le 16 gives 18.
                if (le != 0)
                    responseLength = 2 + le; // Le + 2 SWx 
                else
                    responseLength = 256 + 2; // 256 + 2 SWx bytes
            }
            else
            {
                // Example: Lc 3 gives 5 + 3 = 8 bytes. ParameterDataIn must hold at least Lc bytes
                // and ParameterCommand at least four.
                sendLength = 5 + lc; // 4 bytes of C-ALIP3-P1-P2 + 1 byte of C-Lc + Lc-value (data)
                APDUBufferLc = new byte[sendLength];

                // Copy C-LA-INS-P1-P2
                System.Array.Copy(form.ParameterCommand, 0, APDUBufferLc, 0, 4);

                // Copy C-Lc
                APDUBufferLc[4] = Convert.ToByte(lc);

                // Copy data
                System.Array.Copy(form.ParameterDataIn, 0, APDUBufferLc, 5, lc);

                if (le != 0)
                    responseLength = 2 + le; // Le + 2 SWx bytes
                else
                    responseLength = 2;
            }


            byte[] APDUResponse = new byte[responseLength];
            // responseLength goes in as the buffer capacity and is afterwards used as the count of
            // received bytes.
            StatusInfo status = _card.transmit(APDUBufferLc, sendLength, ref APDUResponse, ref responseLength);
            if (status.IsSuccess)
            {
                byte[] Buffer = new byte[2];
                // The last two received bytes are the status word; the bytes before them are the
                // response data, which may be empty.
                System.Array.Copy(APDUResponse, responseLength - 2, Buffer, 0, 2);
                byte[] DataBuffer = new byte[(responseLength - 2)];
                System.Array.Copy(APDUResponse, 0, DataBuffer, 0, DataBuffer.Length);
                form.ParameterDataOut = DataBuffer;
                form.ParameterSWStatus = Buffer;
            }
            // This runs even when the transmit fails, so the return code and description are
            // always shown.
            form.ParameterStatusInformation = status.ReturnCode + " - " + status.Description;
        }

        public void Unload()
        {
            form.Close();
        }
        #endregion
    }
}
