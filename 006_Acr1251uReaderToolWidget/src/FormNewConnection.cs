/*
 * Dialog that collects a reader name, a share mode and a protocol. The caller fills ListOfReaders,
 * may preset the selections and IsNewConnection, shows the form, and after it closes reads the
 * Selected properties, with the Connect or Cancel choice kept in the inherited _response. The
 * share-mode buttons drive the protocol buttons: Shared or Exclusive enables T0 and T1 and checks
 * T0, while Direct leaves only Undefined. Checked radio buttons are drawn in bold.
 */
using System.Windows.Forms;
using RALNONO.SmartCardReader.Pcsc;
using Acr1251uReaderToolWidget.Custom_Controls;

namespace Acr1251uReaderToolWidget
{	
	public partial class FormNewConnection : FormNotifier
	{
		// variables

		private CConnection _controller;
        private string[] _listOfReader;		
		private bool _isNewConnection = true;
		//---------------------------------
		public FormNewConnection(CConnection controller)
		{
			InitializeComponent();
			// Neither button handler changes DialogResult, so it stays Cancel even after Connect.
			// The choice is read from _response instead.
			DialogResult = DialogResult.Cancel;			// default

			// connection settings
			RadioButtonDirect.Checked = true;
			RadioButtonUndefined.Checked = true;
			
			_controller = controller;
		}

		public bool IsNewConnection
		{
			get {return _isNewConnection;}
			set
			{
				_isNewConnection = value;
				// False hides the refresh link and locks the reader list. Setting ListOfReaders
				// afterwards re-enables the list when it has entries.
				if (value == true)
				{
					LinkLabelRefresh.Visible = true;
					ComboBoxReaders.Enabled = true;
				}
				else
				{
					LinkLabelRefresh.Visible = false;
					ComboBoxReaders.Enabled = false;
				}
			}
		}

		public string[] ListOfReaders
		{
			get {return _listOfReader;}
			set 
			{
                ComboBoxReaders.Items.Clear();
				// A null value empties the combo box but keeps the previous _listOfReader.
				if (value != null)
				{
					foreach (string readerName in value)
					{
						ComboBoxReaders.Items.Add(readerName);
					}
					_listOfReader = value;
				}

                if (ComboBoxReaders.Items.Count > 0)
                {
                    ComboBoxReaders.Enabled = true;
                }
                else
                {
                    // With no readers a placeholder entry is added, so SelectedIndex 0 below is
                    // always valid. SelectedReader then returns the placeholder text.
                    ComboBoxReaders.Items.Add("No Readers Available");
                    ComboBoxReaders.Enabled = false;                    
                }
				ComboBoxReaders.SelectedIndex = 0;
			}
		}
        public string[] getListReader
        {
            get { return _listOfReader; }
        }

		public string SelectedReader
		{
			get {return ComboBoxReaders.Text;}
			set {ComboBoxReaders.Text = value;}
		}

		public SCARD_PROTOCOL SelectedProtocol
		{
			get 
			{
				// T0 is tested first, then T1. Anything else, including no button checked, reads
				// as Undefined.
				if (RadioButtonT0.Checked)
					return SCARD_PROTOCOL.T0;
				else if (RadioButtonT1.Checked)
					return SCARD_PROTOCOL.T1;
				else
					return SCARD_PROTOCOL.Undefined;
			}
			set
			{                
				// Set SelectedShareMode before this, because changing the share mode runs the mode
				// handler, which re-checks T0 or Undefined.
				switch (value)
				{
					case SCARD_PROTOCOL.T0:
						RadioButtonT0.Checked = true;
						break;
					case SCARD_PROTOCOL.T1:
						RadioButtonT1.Checked = true;
						break;
					default:
						RadioButtonUndefined.Checked = true;
						break;
				}
			}
		}

		public SCARD_SHARE_MODE SelectedShareMode
		{
			get 
			{
				// With neither Shared nor Direct checked, the getter reports Exclusive.
				if (RadioButtonShared.Checked)
					return SCARD_SHARE_MODE.Shared;
				else if (RadioButtonDirect.Checked)
					return SCARD_SHARE_MODE.Direct;
				else
					return SCARD_SHARE_MODE.Exclusive;
			}
			set
			{
				switch (value)
				{
					case SCARD_SHARE_MODE.Shared:
						RadioButtonShared.Checked = true;
						break;
					case SCARD_SHARE_MODE.Direct:
						RadioButtonDirect.Checked = true;
						break;
					default:
						RadioButtonExclusive.Checked = true;
						break;
				}
			}
		}

        public CConnection Controller
		{
			set {_controller = value;}
		}

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			_response = USER_RESPONSE.Cancel;
			Close();
		}

		private void ButtonConnect_Click(object sender, System.EventArgs e)
		{
			_response = USER_RESPONSE.Accept;
			Close();
		}

		private void LinkLabelRefresh_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Needs a controller from the constructor or the Controller setter; a null one throws
			// here.
			_controller.RefreshReaderList();
		}

		private void RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton current = (RadioButton)sender;
			System.Drawing.Font font = current.Font;

			// The new font keeps the family and size and switches only between bold and regular.
			if (current.Checked)
				current.Font = new System.Drawing.Font(font.FontFamily, font.Size, System.Drawing.FontStyle.Bold);
			else
				current.Font = new System.Drawing.Font(font.FontFamily, font.Size, System.Drawing.FontStyle.Regular);
		}

		private void RadioButtonMode_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton current = (RadioButton)sender;
			System.Drawing.Font font = current.Font;

			if (current.Checked)
				current.Font = new System.Drawing.Font(font.FontFamily, font.Size, System.Drawing.FontStyle.Bold);
			else
				current.Font = new System.Drawing.Font(font.FontFamily, font.Size, System.Drawing.FontStyle.Regular);

			// The branch follows the sender's text, not its Checked state, so the button being
			// unchecked resets the protocols just as the one being checked does.
			if (current.Text == "Exclusive" || current.Text == "Shared")
			{
				RadioButtonT0.Enabled = true;
				RadioButtonT1.Enabled = true;
				RadioButtonUndefined.Enabled = false;
				RadioButtonT0.Checked = true;
			}
			else
			{
				RadioButtonT0.Enabled = false;
				RadioButtonT1.Enabled = false;
				RadioButtonUndefined.Enabled = true;
				RadioButtonUndefined.Checked = true;
			}
		}
	}//class
}//namespace
