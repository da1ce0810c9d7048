using System;
using System.Windows.Forms;

namespace MifareClassicCardToolWidget.CustomControls
{
	/// <summary>
	/// CollapisbleCardPropertyPanel
	/// Partial Class that defines control that enables the user to send commands to PICC   
	/// </summary>
    public partial class PanelCardProperties : CollapsingPanelNotifier
	{
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public PanelCardProperties ()
		{
			InitializeComponent();

			// panel1 holds the serial number button only once InitializeComponent has run, so this
			// call has to stay after it.
			WireEvents(this.panel1);
		}

        #endregion

		#region User Methods

		/// <summary>
		/// Event handler for Card UID button click.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event argument.</param>
		private void ButtonCardSerialNumber_Click(object sender, EventArgs e)
		{
			this._controller.getUID ();
		}


		#endregion

		private void label1_Click(object sender, EventArgs e)
		{

		}
	}
}
