/*
 * Main window that builds its panels in InitializeComponent and exposes each one through a
 * property. The WidgetMain controller passed to the constructor is kept so the form can reach it.
 * Through these properties the controller can wire up or swap the connection, settings, transmit
 * and NDEF panels.
 */
using System;
using System.Windows.Forms;

using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;

using Acr1251uReaderToolWidget.Custom_Controls;

namespace Acr1251uReaderToolWidget
{
    public partial class FormMain : FormNotifier
	{
		private WidgetMain controller;
		public FormMain(WidgetMain controller)
		{
            // Must run before any property is read, because the properties return the panel fields
            // it creates.
            InitializeComponent();
            this.controller = controller;
		}

        /// <summary>
        /// A setter replaces only the field; the control already placed in the form's layout stays
        /// on screen.
        /// </summary>
        public UICustomConnectionPanel UiConnectionPanel
        {
            get { return ACR1251ConnectionPanel; }
            set { ACR1251ConnectionPanel = value; }
        }

        public UICustomDeviceTransmit UiControlTransmitPanel
        {
            get { return ACR1251DeviceTransmitPanel; }
            set { ACR1251DeviceTransmitPanel = value; }
        }

        public UICustomDirectTransmit UiDirectTransmitPanel
        {
            get { return ACR1251DirectTransmitPanel; }
            set { ACR1251DirectTransmitPanel = value; }
        }

        public UICustomDeviceSettings UiDeviceSettingsPanel
        {
            get { return ACR1251DeviceSettingsPanel; }
            set { ACR1251DeviceSettingsPanel = value; }
        }

        public UICustomApduTransmit UiApduTransmitPanel
        {
            get { return ACR1251ApduTransmitPanel; }
            set { ACR1251ApduTransmitPanel = value; }
        }

        public UICustomNdefTool UiNdefToolPanel
        {
            get { return Acr1251NdefToolPanel; }
            set { Acr1251NdefToolPanel = value; }
        }

		/// <summary>
		/// Index 0 is the "Control Transmit" page, the first tab added in the designer.
		/// </summary>
		public void ResetForm()
		{
            TabControlTransmit.SelectTab(0);
		}

        private void ACR1251ConnectionPanel_Load(object sender, EventArgs e)
        {

        }
    }
}
