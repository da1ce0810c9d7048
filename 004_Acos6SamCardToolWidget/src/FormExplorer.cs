using RALNONO.SmartCard.Acos6Sam;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// The card explorer's window: the card information and the file system read by CExplorerTool.
    /// </summary>
    public class FormExplorer : FormNotifier
    {
        private CExplorerTool _explorerTool;
        private Acos6SamCardInformation _cardInformation;
        private Acos6SamFileComposite _selectedFileSystem;

        public FormExplorer(CExplorerTool explorerTool)
        {
            _explorerTool = explorerTool;
        }

        public Acos6SamCardInformation CardInformation
        {
            get { return _cardInformation; }
            set { _cardInformation = value; }
        }

        public Acos6SamFileComposite SelectedFileSystem
        {
            get { return _selectedFileSystem; }
            set { _selectedFileSystem = value; }
        }
    }
}
