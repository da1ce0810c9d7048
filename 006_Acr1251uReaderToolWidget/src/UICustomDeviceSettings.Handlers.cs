/*
 * Event handlers for a reader settings panel that pick the NFC mode (card reader/writer or
 * peer-to-peer initiator or target), the speed, the operation mode and the timeout, and pass them
 * to `controller`. Choosing initiator or target fills in default speed, mode and timeout and sends
 * that timeout to the controller at once. Applying the connection mode copies the choices onto the
 * controller before enabling the mode, then opens the NDEF tool tab. Timeouts from the target role
 * are multiplied by 100 before being converted to bytes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc.Acr1251u;


namespace Acr1251uReaderToolWidget
{
    public partial class UICustomDeviceSettings : UserControl
    {
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the radio buttons: a checked button shows in bold and an unchecked one in
            // regular, so the current choice stands out.
            RadioButton rb = (RadioButton)sender;
            Font origFont = rb.Font;
            if (rb.Checked)
                rb.Font = new Font(origFont.FontFamily, origFont.Size, FontStyle.Bold);
            else
                rb.Font = new Font(origFont.FontFamily, origFont.Size, FontStyle.Regular);

        }

        private void TabControlSettings_Selected(object sender, TabControlEventArgs e)
        {
        }

        private void ToolTipInfo_Popup(object sender, PopupEventArgs e)
        {
            // Tags are read as "Title|Text" and the part before the first '|' becomes the tooltip
            // title, e.g. "Timeout|Waiting time..." gives "Timeout". Each tag read here needs a
            // '|'.
            if (e.AssociatedControl.Tag != null)
            {
                String strTag = e.AssociatedControl.Tag.ToString();
                int index = strTag.IndexOf('|');
                strTag = strTag.Substring(0, index);
                ToolTipInfo.ToolTipTitle = strTag;
            }
        }

        private void NumericDuration_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key handled drops it, so only digits and control keys such as Backspace
            // reach the field.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void RadioButtonCardReaderWriter_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both check and uncheck, so only the newly checked case acts.
            // The peer-to-peer group is disabled and its controls reset here.
            if (RadioButtonCardReaderWriter.Checked)
            {
                controller.enableCardEmulationMode(NFC_MODE.CARD_READER_WRITER);
                GroupBoxPeerToPeer.Enabled = false;
                resetP2pControls();

                controller.UiPanel.Enabled = true;
            }
        }

        private void RadioButtonPerToPeer_CheckedChanged(object sender, EventArgs e)
        {
            // When peer-to-peer is unchecked, the NDEF tool's peer-to-peer controls are switched
            // off.
            if (RadioButtonPeerToPeer.Checked)
            {
                GroupBoxPeerToPeer.Enabled = true;
                controller.UiPanel.Enabled = true;
            }
            else
            {
                controller.session.Controllers.NdefTool.UiPanel.enableP2pControls(false);
            }
        }

        private void RadioButtonInitiator_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonInitiator.Checked)
            {
                nfcMode = NFC_MODE.PEER_TO_PEER_INITIATOR;
                PanelConnectionSpeed.Enabled = true;
                PanelOperationMode.Enabled = true;
                // Initiator defaults are 212 kbps and passive, with a timeout range up to 65535
                // and a value of 100.
                RadioButton212kbps.Checked = true;
                RadioButtonPassive.Checked = true;
                LinkLabelSetConnectionMode.Enabled = true;
                NumericUpDownTimeout.Maximum = 65535;
                NumericUpDownTimeout.Value = 100;
                LabelTimeoutValue.Tag = "Timeout|Waiting time for the peer to respond. The default value is 1000ms";
                // Called after the label's Tag changes, so the tooltip can show the new text.
                ToolTipsHandler.wireToolTipHandler(ToolTipInfo, this);
                // setTimeout reads this label text, so it has to be set first; the initiator
                // timeout is sent unscaled as 100.
                LabelTimeoutValue.Text = "100";
                setTimeout();
            }
        }

        private void RadioButtonTarget_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonTarget.Checked)
            {
                nfcMode = NFC_MODE.PEER_TO_PEER_TARGET;
                PanelConnectionSpeed.Enabled = true;
                PanelOperationMode.Enabled = true;
                RadioButtonPassive.Checked = true;
                RadioButton212kbps.Checked = true;
                LinkLabelSetConnectionMode.Enabled = true;
                // The cap of 655 keeps the scaled target timeout at or below 65500 (655 × 100),
                // under the initiator's 65535 limit.
                NumericUpDownTimeout.Maximum = 655;
                NumericUpDownTimeout.Value = 2;
                LabelTimeoutValue.Tag = "Timeout|Waiting time for the peer to respond. The default value is 200µms";
                ToolTipsHandler.wireToolTipHandler(ToolTipInfo, this);
                // The target default of 2 is sent as 200 after setTimeout multiplies it by 100.
                LabelTimeoutValue.Text = "2";
                setTimeout();
            }
        }

        private void LinkLabelSetTimeout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only a left click applies the timeout.
            if (e.Button != MouseButtons.Left)
                return;

            if (!RadioButtonInitiator.Checked && !RadioButtonTarget.Checked)
            {
                MessageBox.Show("Please select Connection Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                int timeout = (int)NumericUpDownTimeout.Value;
                byte[] bNewTimeout = new byte[2];
                // Target values are scaled by 100, e.g. 5 becomes 500 before conversion; initiator
                // values are sent as entered.
                if (nfcMode == NFC_MODE.PEER_TO_PEER_TARGET)
                    timeout *= 100;
                bNewTimeout = Acr1251u.intToByte(timeout);
                controller.setTimeout(nfcMode, bNewTimeout);
            }
        }

        void LinkLabelSetConnectionMode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            
            var operationMode = OPERATION_MODE.UNKNOWN;
            var connectionSpeed = CONNECTION_SPEED.UNKNOWN;

            // If no speed or mode button is checked, the value stays UNKNOWN and is passed on that
            // way.
            if (RadioButton106kbps.Checked)
                connectionSpeed = CONNECTION_SPEED.KBPS_106;
            else if (RadioButton212kbps.Checked)
                connectionSpeed = CONNECTION_SPEED.KBPS_212;
            else if (RadioButton424kbps.Checked)
                connectionSpeed = CONNECTION_SPEED.KBPS_424;

            if (RadioButtonPassive.Checked)
                operationMode = OPERATION_MODE.PASSIVE;
            else if (RadioButtonActive.Checked)
                operationMode = OPERATION_MODE.ACTIVE;

            // The choices are stored on the controller before enabling the mode; the nfcModeSet
            // check further down then reads the controller's own nfcMode.
            controller.nfcMode = nfcMode;
            controller.operationMode = operationMode;
            controller.connectionSpeed = connectionSpeed;

            // If nfcMode is neither peer-to-peer role, no enable call is made.
            if (nfcMode == NFC_MODE.PEER_TO_PEER_INITIATOR)
            {
                controller.enableInitiatorMode(operationMode, connectionSpeed);
            }
            else if (nfcMode == NFC_MODE.PEER_TO_PEER_TARGET)
            {
                controller.enableTargetMode(operationMode, connectionSpeed);
            }

            // After the mode is set, an initiator gets the NDEF tool's peer-to-peer controls and a
            // target gets message receiving.
            if (controller.nfcModeSet)
            {
                if (controller.nfcMode == NFC_MODE.PEER_TO_PEER_INITIATOR)
                    controller.session.Controllers.NdefTool.UiPanel.enableP2pControls(true);
                else
                    controller.session.Controllers.NdefTool.UiPanel.enableReceiveMessage();
            }

            // The NDEF tool panel sits on a TabPage inside a TabControl, so going up two parents
            // finds the tab to select.
            TabPage tabNdefTool = (TabPage)controller.session.Controllers.NdefTool.UiPanel.Parent;
            TabControl tabControl = (TabControl)tabNdefTool.Parent;
            tabControl.SelectedTab = tabNdefTool;
        }

        private void NumericUpDownTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void NumericDuration_Leave(object sender, EventArgs e)
        {
            // Index 1 is the NumericUpDown's edit box. A cleared field is filled with "0" when
            // focus leaves, so it is not left blank.
            if (NumericDuration.Controls[1].Text == "")
                NumericDuration.Controls[1].Text = "0";
        }

        private void NumericUpDownTimeout_Leave(object sender, EventArgs e)
        {
            if (NumericUpDownTimeout.Controls[1].Text == "")
                NumericUpDownTimeout.Controls[1].Text = "0";
        }


        private void GroupBoxPeerToPeer_Enter(object sender, EventArgs e)
        {
        }


        private void setTimeout()
        {
            // Uses the label text that the initiator and target handlers set just before calling
            // this, so it parses as "100" or "2".
            int timeout = Convert.ToInt32(LabelTimeoutValue.Text);
            byte[] bNewTimeout = new byte[2];
            if (nfcMode == NFC_MODE.PEER_TO_PEER_TARGET)
                timeout *= 100;
            bNewTimeout = Acr1251u.intToByte(timeout);
            controller.setTimeout(nfcMode, bNewTimeout);
        }

        protected override void Dispose(bool disposing)
        {
            // `components` is disposed only on an explicit Dispose, not during finalization, and
            // then the base control is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
