/*
 * Shows modal message boxes for notices, errors, warnings and yes/no questions, with captions
 * looked up in the DalveVan.UIMessages resources; one resource manager, built in the constructor,
 * serves every call.
 */
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace DalveVan {
    public class NotifierGeneric : INotifier {
        private ResourceManager localResource;

        public NotifierGeneric() {
            // Reads resources embedded in this assembly, so each caption lookup follows the
            // current UI culture.
            localResource = new ResourceManager("DalveVan.UIMessages", Assembly.GetExecutingAssembly());
        }

        public void NotifySuccess(string notice) {
            MessageBox.Show(notice, localResource.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void NotifyError(string errorMsg) {
            MessageBox.Show(errorMsg, localResource.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void NotifyWarning(string warningMsg) {
            MessageBox.Show(warningMsg, localResource.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public bool AskYesNo(string question) {
            DialogResult answer = MessageBox.Show(question, localResource.GetString("RALNONOSmartCardandReaderTool"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any result other than Yes yields false.
            return answer == DialogResult.Yes;
        }
    }
}
