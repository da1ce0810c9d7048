/*
 * Dialog that edits the option registers, security registers and life-cycle state of a
 * personalization file through check boxes and two radio buttons. Callers push the current values
 * in through the three setters and show the form. After it closes, they read the chosen values
 * back through the getters and check the response recorded by the Update or Cancel button. Each
 * getter builds a new register object from the controls' state at the moment of the call, so later
 * edits do not change an object already returned.
 */
using System;
using System.Windows.Forms;
using RALNONO.SmartCard.Acos3Combi;

namespace Acos3ContactlessCardToolWidget
{
    public partial class FormEditPersonalizationFile : FormNotifier
    {
        CExplorerTool controller;

        public FormEditPersonalizationFile(CExplorerTool controller)
        {
            InitializeComponent();
            this.controller = controller;
        }

        public Acos3OptionRegisters SelectedOptionRegisters
        {
            get
            {
                // Only the eight option flags below are copied from the check boxes. Any other
                // member of the new object keeps what its constructor gives it.
                Acos3OptionRegisters options = new Acos3OptionRegisters();
                options.Account = CheckBoxAccount.Checked;
                options.DebMac = CheckBoxDebitMAC.Checked;
                options.DebPin = CheckBoxDebitPIN.Checked;
                options.InqAut = CheckBoxInquireAuth.Checked;
                options.TrnsAuth = CheckBoxTransAuth.Checked;
                options.PinAlt = CheckBoxChangePIN.Checked;
                options.RevDeb = CheckBoxRevokeDebit.Checked;
                options.TriDes = CheckBox3DES.Checked;
                return options;
            }
            set
            {
                CheckBoxAccount.Checked = value.Account;
                CheckBoxDebitMAC.Checked = value.DebMac;
                CheckBoxDebitPIN.Checked = value.DebPin;
                CheckBoxInquireAuth.Checked = value.InqAut;
                CheckBoxTransAuth.Checked = value.TrnsAuth;
                CheckBoxChangePIN.Checked = value.PinAlt;
                CheckBoxRevokeDebit.Checked = value.RevDeb;
                CheckBox3DES.Checked = value.TriDes;
            }
        }

        public Acos3SecurityRegisters SelectedSecurityRegisters
        {
            get
            {
                // Each of the seven check boxes maps to one security flag. The getter and setter
                // use the same pairing, so a set followed by a get returns the same flags.
                Acos3SecurityRegisters sec = new Acos3SecurityRegisters();
                sec.AC1Des = CheckBoxAC1.Checked;
                sec.AC2Des = CheckBoxAC2.Checked;
                sec.AC3Des = CheckBoxAC3.Checked;
                sec.AC4Des = CheckBoxAC4.Checked;
                sec.AC5Des = CheckBoxAC5.Checked;
                sec.IcDes = CheckBoxIC.Checked;
                sec.PinDes = CheckBoxPIN.Checked;
                return sec;
            }
            set 
            {
                CheckBoxAC1.Checked = value.AC1Des;
                CheckBoxAC2.Checked = value.AC2Des;
                CheckBoxAC3.Checked = value.AC3Des;
                CheckBoxAC4.Checked = value.AC4Des;
                CheckBoxAC5.Checked = value.AC5Des;
                CheckBoxIC.Checked = value.IcDes;
                CheckBoxPIN.Checked = value.PinDes;
            }
        }

        public LIFE_CYCLE_STATE SelectedLifeCycleState
        {
            get
            {
                // If neither radio button is checked, the result falls through to User.
                if (RadioButtonPersonalization.Checked) return LIFE_CYCLE_STATE.Personalization;
                else return LIFE_CYCLE_STATE.User;
            }
            set
            {
                switch (value)
                {
                    // Manufacturer has no radio button of its own and is shown as Personalization,
                    // so setting Manufacturer and reading back returns Personalization. A value
                    // not listed here leaves both radio buttons as they were.
                    case LIFE_CYCLE_STATE.Manufacturer:
                    case LIFE_CYCLE_STATE.Personalization:
                        RadioButtonPersonalization.Checked = true;
                        break;
                    case LIFE_CYCLE_STATE.User:
                        RadioButtonUser.Checked = true;
                        break;
                }
            }
        }

        private void ButtonUpdate_Click(object sender, EventArgs e)
        {
            // The response is recorded before Close, so it is already set when the caller checks
            // it after the form closes.
            _response = USER_RESPONSE.Accept;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            Close();
        }
    }
}
