/*
 * Tests that build FormMain and a Session the way the widget loads them, attach each controller to
 * its panel, and connect to the reader's PICC or SAM slot. The panel tests fill the panels'
 * private hex grids by reflection, run the controller's transmit, and read the result back through
 * the controller's log export event. Other tests check connection state and card data from the
 * ATR, a direct connection with no card, reader settings that go to the reader and back, and the
 * parameterless reader constructor.
 */
using System;
using System.Reflection;
using Acr1251uReaderToolWidget;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;
using RALNONO.SmartCardReader.Pcsc.Acr1251u;
using Xunit;

namespace SmartCardTool.Tests
{
    /// <summary>
    /// 006's controllers joined to FormMain's panels as WidgetMain.Load joins them, against the
    /// stand-in's Acr1251u readers.
    /// </summary>
    public class Acr1251uTests
    {
        /// <summary>
        /// Reader names that Open and the constructor test pass to connect; the PICC name is also
        /// the reader the MifareClassic tests use.
        /// </summary>
        internal const string PICC = "RALNONO ACR1251U PICC Interface 0";
        internal const string SAM = "RALNONO ACR1251U 1SAM ICC Interface 0";

        /// <summary>
        /// Opens a user-scope context, creates the form and session, and gives each controller its
        /// panel on the form before connecting, because the controllers read input from and write
        /// results to these panels. T0 | T1 lets the connection use either protocol.
        /// </summary>
        internal static Session Open(string reader, out FormMain form)
        {
            PcscDriver driver = new PcscDriver();
            driver.establishContext(SCARD_SCOPE.User);
            form = new FormMain(new WidgetMain());
            Session session = new Session(driver);
            // The form is the session's notifier.
            session.Notifier = form;
            session.Controllers.Connection.UIPanel = form.UiConnectionPanel;
            session.Controllers.ControlTransmit.UiPanel = form.UiControlTransmitPanel;
            session.Controllers.DirectTransmit.UiPanel = form.UiDirectTransmitPanel;
            session.Controllers.DeviceSettings.UiPanel = form.UiDeviceSettingsPanel;
            session.Controllers.ApduTransmit.UiPanel = form.UiApduTransmitPanel;
            session.Controllers.NdefTool.UiPanel = form.UiNdefToolPanel;
            Assert.True(session.ActiveConnection.connect(driver, reader, SCARD_SHARE_MODE.Shared, SCARD_PROTOCOL.T0 | SCARD_PROTOCOL.T1).IsSuccess);
            return session;
        }

        /// <summary>
        /// Reads the named private DataGridViewHex field of a panel and loads the bytes into it; a
        /// wrong field name makes GetField return null and the call throw.
        /// </summary>
        private static void SetGrid(object panel, string grid, params byte[] data)
        {
            DataGridViewHex g = (DataGridViewHex)panel.GetType().GetField(grid, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
            // One row, with as many columns as there are bytes and a length of data.Length.
            g.InitializeHexGrid(1, data.Length, data.Length);
            g.SetHexData(data);
        }

        /// <summary>
        /// Subscribes a handler that keeps the text the export event delivers, runs the export, and
        /// returns the text; it stays null if the event is not raised during export.
        /// </summary>
        internal static string Export(Action<delEventOnExportLogs> subscribe, Action export)
        {
            string text = null;
            subscribe(logs => text = logs);
            export();
            return text;
        }

        [Fact]
        public void HostFindsTheReaderTypeThroughTheParameterlessConstructor()
        {
            Acr1251u reader = new Acr1251u();
            // Building the reader with no arguments still gives it a driver.
            Assert.NotNull(reader.Driver);
            Assert.Equal(READER_TYPE.Contactless, new Acr1251u(new PcscDriver(), PICC).ReaderType);
        }

        [Fact]
        public void ConnectReadsFirmwareAndCardFromTheAtr()
        {
            FormMain form;
            Session session = Open(PICC, out form);
            Assert.Equal(CONNECTION_STATE.Connected, session.ActiveConnection.State);
            // The card type and firmware version are filled in during connect.
            Assert.Equal(CARD_TYPE.Mifare1K, session.ActiveConnection.ContactlessCardInformation.CardType);
            Assert.StartsWith("STANDIN", System.Text.Encoding.ASCII.GetString(session.ActiveConnection.Reader.FirmwareVersion));
            session.ActiveConnection.disconnect();
        }

        [Fact]
        public void DirectConnectionReachesTheReaderWithoutACard()
        {
            FormMain form;
            Session session = Open(PICC, out form);
            session.ActiveConnection.disconnect();
            PcscDriver driver = new PcscDriver();
            driver.establishContext(SCARD_SCOPE.User);
            // Direct mode with an undefined protocol reaches the reader itself, so no card is
            // detected while the firmware version can still be read.
            Assert.True(session.ActiveConnection.connect(driver, PICC, SCARD_SHARE_MODE.Direct, SCARD_PROTOCOL.Undefined).IsSuccess);
            Assert.False(session.ActiveConnection.CardDetected);
            Assert.NotNull(session.ActiveConnection.Reader.FirmwareVersion);
            session.ActiveConnection.disconnect();
        }

        [Fact]
        public void SamSlotReadsContactCardSerialAndVersion()
        {
            FormMain form;
            Session session = Open(SAM, out form);
            ContactCardInformation info = session.ActiveConnection.ContactCardInformation;
            Assert.True(info.CardDetected);
            Assert.Equal(CARD_TYPE.ACOS6, info.CardType);
            // The serial number of the card in the SAM slot is 8 bytes long.
            Assert.Equal(8, info.SerialNumber.Length);
            session.ActiveConnection.disconnect();
        }

        [Fact]
        public void DeviceSettingsSetAndReadBackThroughTheReader()
        {
            FormMain form;
            Session session = Open(PICC, out form);
            CDeviceSettings settings = session.Controllers.DeviceSettings;
            form.UiDeviceSettingsPanel.SelectedLedStates = new LedStates { Green = LED_STATE.ON, Red = LED_STATE.OFF };
            settings.setLedStates();
            // The panel is set to the opposite states before reading, so the values asserted below
            // can only come from the reader.
            form.UiDeviceSettingsPanel.SelectedLedStates = new LedStates { Green = LED_STATE.OFF, Red = LED_STATE.ON };
            settings.getLedStates();
            Assert.Equal(LED_STATE.ON, form.UiDeviceSettingsPanel.SelectedLedStates.Green);
            Assert.Equal(LED_STATE.OFF, form.UiDeviceSettingsPanel.SelectedLedStates.Red);

            form.UiDeviceSettingsPanel.SelectedAutomaticPiccPolling = new PiccPolling { automaticPiccPolling = true, pollingInterval = POLLING_INTERVAL.Interval1sec };
            settings.setAutomaticPiccPolling();
            // The polling setting is sent and read back before the reader's setting byte is
            // compared.
            settings.getAutomaticPiccPolling();
            Assert.Equal(0x21, session.ActiveConnection.Reader.PollingSetting.getByte());
            session.ActiveConnection.disconnect();
        }

        [Fact]
        public void ControlTransmitSendsTheTypedCommandAndLogsItsStatus()
        {
            FormMain form;
            Session session = Open(PICC, out form);
            UICustomDeviceTransmit panel = form.UiControlTransmitPanel;
            SetGrid(panel, "DataGridViewHexLength", 6);
            SetGrid(panel, "DataGridViewHexCommand", 0xE0, 0x00, 0x00, 0x28, 0x01, 0x05);
            // Sends the 6-byte command typed in the grid.
            session.Controllers.ControlTransmit.transmit();
            // A control code the reader does not know: the log keeps the PC/SC error.
            SetGrid(panel, "DataGridViewHexControlCode", 0xB1, 0x36, 0x31, 0x00);
            // Only the control code grid changes, so the same 6 bytes go out under the new code.
            session.Controllers.ControlTransmit.transmit();
            string logs = Export(h => session.Controllers.ControlTransmit.EventOnExportLogs += h, session.Controllers.ControlTransmit.exportLogs);
            Assert.Contains("> E0 00 00 28 01 05", logs);
            Assert.Contains("< E1 00 00 00 01 05", logs);
            // The failed transmit logs its code followed by " - ".
            Assert.Contains("< 50 - ", logs);
            session.ActiveConnection.disconnect();
        }

        [Fact]
        public void ApduTransmitBuildsTheApduFromHeaderDataAndLe()
        {
            FormMain form;
            Session session = Open(PICC, out form);
            UICustomApduTransmit panel = form.UiApduTransmitPanel;
            SetGrid(panel, "DataGridViewHexApdu", 0xFF, 0xD6, 0x00, 0x07, 0x02);
            SetGrid(panel, "DataGridViewHexData", 0xAB, 0xCD);
            // Editing P2 after the data keeps the Data In bytes; only an Lc edit rebuilds them.
            ((DataGridViewHex)typeof(UICustomApduTransmit).GetField("DataGridViewHexApdu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel))[3, 0].Value = "08";
            SetGrid(panel, "DataGridViewHexLe", 0x00);
            // This sends FF D6 00 08 02 AB CD, which writes the two bytes to block 8.
            session.Controllers.ApduTransmit.transmit();
            // No data: Le takes the P3 place.
            SetGrid(panel, "DataGridViewHexApdu", 0xFF, 0xB0, 0x00, 0x08, 0x00);
            SetGrid(panel, "DataGridViewHexLe", 0x02);
            // The APDU grid ends in 00 and Le is 02, so the command sent is FF B0 00 08 02.
            session.Controllers.ApduTransmit.transmit();
            TransmitData last = session.ActiveConnection.Reader.LastTransmitData;
            Assert.Equal(new byte[] { 0xFF, 0xB0, 0x00, 0x08, 0x02 }, last.Command.CommandBytes);
            // The read returns AB CD, which proves the write went to block 8, the edited P2.
            Assert.Equal(new byte[] { 0xAB, 0xCD, 0x90, 0x00 }, last.Response.Data);
            string logs = Export(h => session.Controllers.ApduTransmit.EventOnExportLogs += h, session.Controllers.ApduTransmit.exportLogs);
            Assert.Contains("> FF D6 00 08 02 AB CD", logs);
            session.ActiveConnection.disconnect();
        }

        [Fact]
        public void DirectTransmitPanelIsJoinedAndLogsRawBytes()
        {
            FormMain form;
            Session session = Open(PICC, out form);
            Assert.Same(form.UiDirectTransmitPanel, session.Controllers.DirectTransmit.UiPanel);
            SetGrid(form.UiDirectTransmitPanel, "DataGridViewHexLength", 5);
            SetGrid(form.UiDirectTransmitPanel, "DataGridViewHexCommand", 0xFF, 0xCA, 0x00, 0x00, 0x00);
            // An expected length of 6 covers the 4 UID bytes and the 2 status bytes.
            SetGrid(form.UiDirectTransmitPanel, "DataGridViewHexExpectedLength", 6);
            session.Controllers.DirectTransmit.transmit();
            string logs = Export(h => session.Controllers.DirectTransmit.EventOnExportLogs += h, session.Controllers.DirectTransmit.exportLogs);
            Assert.Contains("< 04 A1 B2 C3 90 00", logs);
            session.ActiveConnection.disconnect();
        }
    }
}
