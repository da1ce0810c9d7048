/*
 * Drives the NFC panels of FormMain through reflection, calling private click handlers directly on
 * controls the tests fill in, because the form has no window to click. SetMode selects
 * peer-to-peer, a role, 424 kbps and active mode, then applies them. Each test then checks one of
 * three things: the command bytes found in the exported transmit log, the NDEF bytes the tool
 * encodes and the text it decodes them back to, or the progress statuses of the background worker.
 * Every test opens its own session and disconnects it at the end.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Acr1251uReaderToolWidget;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCardReader.Pcsc.Acr1251u;
using Xunit;

namespace SmartCardTool.Tests
{
    /// <summary>
    /// 006's NFC tab and NDEF tool (CDeviceSettings, CNdefTool, Nfc) as FormMain joins them,
    /// against the stand-in's contactless reader, which answers peer-to-peer commands "no peer".
    /// </summary>
    public class NdefTests
    {
        /// <summary>
        /// One shared set of click arguments: no link, left button. The handlers are invoked with a
        /// null sender.
        /// </summary>
        private static readonly LinkLabelLinkClickedEventArgs Left = new LinkLabelLinkClickedEventArgs(null, MouseButtons.Left);

        /// <summary>
        /// Finds only non-public instance fields on the object's runtime type. A wrong name makes
        /// GetField return null, so the lookup fails with a NullReferenceException instead of an
        /// assertion message.
        /// </summary>
        private static T F<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Invoke wraps any exception the handler throws in a TargetInvocationException.
        /// </summary>
        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        private static byte[] Hex(string s)
        {
            // Splits on single spaces, so byte pairs must be separated by exactly one space.
            return s.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray();
        }

        // Peer to Peer, the role, 424 kbps active, then Set Connection Mode.
        private static void SetMode(FormMain form, string role)
        {
            UICustomDeviceSettings ui = form.UiDeviceSettingsPanel;
            F<RadioButton>(ui, "RadioButtonPeerToPeer").Checked = true;
            F<RadioButton>(ui, role).Checked = true;
            F<RadioButton>(ui, "RadioButton424kbps").Checked = true;
            F<RadioButton>(ui, "RadioButtonActive").Checked = true;
            // Radio buttons only record the choice; this handler sends the mode commands that the
            // log assertions look for.
            Call(ui, "LinkLabelSetConnectionMode_LinkClicked", null, Left);
        }

        private static string ExportLogs(Session session)
        {
            // Passes the transmit controller's export event and export method to the shared
            // helper, which returns the log text.
            return Acr1251uTests.Export(h => session.Controllers.ControlTransmit.EventOnExportLogs += h, session.Controllers.ControlTransmit.exportLogs);
        }

        // Clicks the button, lets the worker run, clicks Stop; returns the statuses it reported.
        // The form has no window here, so the worker's log rows are added from its
        // thread: the test thread waits without pumping until the worker has stopped.
        private static System.Collections.Generic.List<string> RunThenStop(UICustomNdefTool ui, string button)
        {
            var status = new System.Collections.Generic.List<string>();
            // The handlers keep the worker in a private field, so the progress hook is attached
            // before the button starts it.
            System.ComponentModel.BackgroundWorker worker = F<System.ComponentModel.BackgroundWorker>(ui, "peerToPeerWorker");
            worker.ProgressChanged += (s, e) => status.Add(e.UserState.ToString());
            Call(ui, button, null, EventArgs.Empty);
            Thread.Sleep(300);
            Call(ui, "TooStripButtonStop_Click", null, EventArgs.Empty);
            Thread.Sleep(300);
            // Waits for the worker to finish, up to about 500 × 10 ms = 5 s past the stop click,
            // so a hung worker ends the loop rather than the test run.
            for (int i = 0; i < 500 && worker.IsBusy; i++) { Application.DoEvents(); Thread.Sleep(10); }
            Application.DoEvents();
            // Whatever the worker reported, the last status must be the cancellation text.
            Assert.Equal("Communication cancelled", F<ToolStripStatusLabel>(ui, "ToolStripStatus").Text);
            return status;
        }

        [Fact]
        public void SetConnectionModeEntersInitiatorModeAndOpensTheNdefTool()
        {
            FormMain form;
            Session session = Acr1251uTests.Open(Acr1251uTests.PICC, out form);
            SetMode(form, "RadioButtonInitiator");
            // Applying the mode sets the controller's flag, enables Send, and switches to the tab
            // that holds the NDEF tool.
            Assert.True(session.Controllers.DeviceSettings.nfcModeSet);
            Assert.True(F<ToolStripButton>(form.UiNdefToolPanel, "ToolStripButtonSend").Enabled);
            TabPage page = (TabPage)form.UiNdefToolPanel.Parent;
            Assert.Same(page, ((TabControl)page.Parent).SelectedTab);
            string logs = ExportLogs(session);
            Assert.Contains("> E0 00 00 40 03 00 00 00", logs); // card reader/writer on connect
            Assert.Contains("> E0 00 00 41 02 00 64", logs);    // initiator timeout 100
            Assert.Contains("> E0 00 00 40 03 08 01 03", logs); // initiator, active, 424 kbps
            session.ActiveConnection.disconnect();
        }

        [Fact]
        public void SamReaderHasTheNfcModesDisabled()
        {
            FormMain form;
            Session session = Acr1251uTests.Open(Acr1251uTests.SAM, out form);
            // A reader of the SAM kind gets the whole mode group disabled, so SetMode cannot be
            // used with it.
            Assert.False(F<GroupBox>(form.UiDeviceSettingsPanel, "GroupBoxMode").Enabled);
            session.ActiveConnection.disconnect();
        }

        [Fact]
        public void EncodedMessagesFollowTheNdefRecordLayoutAndDecodeBack()
        {
            FormMain form;
            Session session = Acr1251uTests.Open(Acr1251uTests.PICC, out form);
            UICustomNdefTool ui = form.UiNdefToolPanel;
            CNdefTool tool = session.Controllers.NdefTool;
            F<TextBox>(ui, "TextBoxSmartPosterTitle").Text = "Poster";
            F<ComboBox>(ui, "ComboBoxSmartPosterUriPrefix").SelectedIndex = 1;
            F<TextBox>(ui, "TextBoxSmartPosterUri").Text = "example.org";
            F<ComboBox>(ui, "ComboBoxSmartPosterAction").SelectedIndex = 2;
            Call(ui, "LinkLabelEncodeSmartPoster_LinkClicked", null, Left);
            byte[] sp = F<DataGridViewHex>(ui, "DataGridViewHexNdefMessage").GetHexData();
            // "Sp" record (MB ME SR, 36 bytes) nesting U (MB), T (status 02 "en") and act (ME).
            byte[] expected = Hex("D1 02 24 53 70 91 01 0C 55 01 65 78 61 6D 70 6C 65 2E 6F 72 67 11 01 09 54 02 65 6E 50 6F 73 74 65 72 51 03 01 61 63 74 01");
            // Only the leading bytes are compared, so any bytes the grid returns after the record
            // are ignored.
            Assert.Equal(expected, sp.Take(expected.Length).ToArray());
            Assert.Equal("Sp|http://www.|example.org|Save for Later|Poster", tool.interpretReceivedData(sp));

            // Payload length 0A is 1 status byte + 5 language bytes + 4 text bytes. The status
            // byte 05 is the length of the language code.
            Assert.Equal(Hex("D1 01 0A 54 05 65 6E 2D 55 53 48 69 21 21"), tool.encodeToNdefMessage("Hi!!"));
            Assert.Equal("T|Hi!!", tool.interpretReceivedData(tool.encodeToNdefMessage("Hi!!")));
            // Payload length 04 is one prefix code byte plus "a.b".
            Assert.Equal(Hex("D1 01 04 55 04 61 2E 62"), tool.encodeToNdefUri(URI_IDENTIFIER_CODE.HTTPS, "a.b"));
            Assert.Equal("U|https://|a.b", tool.interpretReceivedData(tool.encodeToNdefUri(URI_IDENTIFIER_CODE.HTTPS, "a.b")));
            byte[] vcard = tool.encodeToNdefVCard("Ada", "", "Lovelace");
            Assert.Equal(Hex("D2 0C"), vcard.Take(2).ToArray());
            // Length byte check: the header is 2 bytes, the length byte is 1, and the type field
            // is 12 bytes (0C, "text/x-vCard"). So the payload is the total length minus 15.
            Assert.Equal(vcard.Length - 15, vcard[2]);
            Assert.Contains("BEGIN:VCARD\r\nVERSION:3.0\r\n", System.Text.Encoding.ASCII.GetString(vcard));
            // The decoded fields list "Lovelace" before "Ada", the reverse of the argument order,
            // then an empty field for the blank argument.
            Assert.StartsWith("text/x-vCard|Lovelace|Ada||", tool.interpretReceivedData(vcard));
            session.ActiveConnection.disconnect();
        }

        [Fact]
        public void RecordCutShortDecodesAsNoMessage()
        {
            FormMain form;
            Session session = Acr1251uTests.Open(Acr1251uTests.PICC, out form);
            // The header declares a 15-byte payload, but only 3 bytes follow, so decoding returns
            // null instead of throwing.
            Assert.Null(session.Controllers.NdefTool.interpretReceivedData(Hex("D1 01 0F 54 05 65 6E")));
            session.ActiveConnection.disconnect();
        }

        [Fact]
        public void SendAsInitiatorAndReceiveAsTargetRunUntilStoppedWhenNoPeerAnswers()
        {
            FormMain form;
            Session session = Acr1251uTests.Open(Acr1251uTests.PICC, out form);
            UICustomNdefTool ui = form.UiNdefToolPanel;
            SetMode(form, "RadioButtonInitiator");
            // Fills the message grid with the encoded default text, so Send has something to
            // transmit.
            Call(ui, "LinkLabelEncodeText_LinkClicked", null, Left);
            Assert.Contains("No target detected", RunThenStop(ui, "ToolStripButtonSend_Click"));
            // The same session switches to target mode, so the log holds the exchanges of both
            // roles in order.
            SetMode(form, "RadioButtonTarget");
            Assert.Contains("Detecting initiator", RunThenStop(ui, "ToolStripReceiveMessage_Click"));
            string logs = ExportLogs(session);
            Assert.Contains("> E0 00 00 42 1F 11 01 03 01 FE", logs); // ATR_REQ, active, 424 kbps
            Assert.Contains("< E1 00 00 00 02 63 00", logs);          // no peer
            Assert.Contains("> E0 00 00 51 02 03 01", logs);          // target mode, 424 kbps, active
            Assert.Contains("> E0 00 00 58 00", logs);                // get initiator message
            session.ActiveConnection.disconnect();
        }
    }
}
