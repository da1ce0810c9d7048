/*
 * Asks which challenge length to request, offering Eight and Four. Eight is preselected because
 * addComboBox selects the first item, and the property casts the selection back to
 * CHALLENGE_LENGTH.
 */
using System.Windows.Forms;
using RALNONO.SmartCard.Acos6Sam;

namespace Acos6SamCardToolWidget
{
    public class FormGetChallenge : FormParameters
    {
        private ComboBox ComboBoxChallengeLength;

        public FormGetChallenge()
        {
            this.Text = "Get Challenge";
            ComboBoxChallengeLength = addComboBox("Challenge length:", CHALLENGE_LENGTH.Eight, CHALLENGE_LENGTH.Four);
            addButtons("Get");
        }

        public CHALLENGE_LENGTH SelectedChallengeLength
        {
            get { return (CHALLENGE_LENGTH)ComboBoxChallengeLength.SelectedItem; }
        }
    }
}
