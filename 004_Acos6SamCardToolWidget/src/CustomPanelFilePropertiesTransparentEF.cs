/*
 * Builds a transparent elementary file definition from three hex grids and a life-cycle combo box.
 * The constructor sizes the grids and fills the combo box from a DataTable whose texts come from
 * the UIMessages resources. Each read of SelectedFileDefinition builds a new object from the
 * current control contents.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using RALNONO.SmartCard.Acos6Sam;

namespace Acos6SamCardToolWidget
{
    public partial class CustomPanelFilePropertiesTransparentEF : UserControl
    {
        #region Locals
        /// <summary>
        /// Supplies the localized life-cycle display texts by key; a key that is not found yields
        /// null text for that row.
        /// </summary>
        ResourceManager locRM = new ResourceManager("Acos6SamCardToolWidget.UIMessages", Assembly.GetExecutingAssembly()); 
        #endregion Locals
        #region Public Constructors
        public CustomPanelFilePropertiesTransparentEF()
        {
            InitializeComponent();
            // The file ID and file size grids get the same arguments; the short file ID grid gets
            // smaller ones, and only its first byte is read.
            DataGridViewHexFileID.InitializeHexGrid(1, 2, 2);
            DataGridViewHexFileSize.InitializeHexGrid(1, 2, 2);
            DataGridViewHexShortFileId.InitializeHexGrid(1, 1, 1);
            FillLifeCycleStates(ComboBoxLifeCycleStates);
        }
        private void FillLifeCycleStates(ComboBox cbo)
        {
            // Detaches any earlier binding before the new table is attached.
            cbo.DataSource = null;
            DataTable  dt = new DataTable();
            //the value source table for the combo box
            dt.Columns.Add("Value", typeof(LIFE_CYCLE_STATUS));
            dt.Columns.Add("Display", typeof(string));
            // Row order sets the list order, so index 0, the default chosen below, is Creation.
            dt.Rows.Add(LIFE_CYCLE_STATUS.Creation, locRM.GetString("Creation"));
            dt.Rows.Add(LIFE_CYCLE_STATUS.Initialization, locRM.GetString("Initialization"));
            dt.Rows.Add(LIFE_CYCLE_STATUS.Activated, locRM.GetString("Activated"));
            dt.Rows.Add(LIFE_CYCLE_STATUS.Deactivated, locRM.GetString("Deactivated"));
            dt.Rows.Add(LIFE_CYCLE_STATUS.Terminated, locRM.GetString("Termination"));
            //must accept changes 
            //for value to take effect
            dt.AcceptChanges();
            //provide data 
            //source
            cbo.DataSource = dt;
            //specify value member
            cbo.ValueMember = "Value";
            //specify display member
            cbo.DisplayMember = "Display";
            //set default
            cbo.SelectedIndex = 0;
        }
        #endregion Public Constructors

        #region Public Properties
        public Acos6SamFile SelectedFileDefinition
        {
            get 
            {
                FileId selectedFileId = new FileId(DataGridViewHexFileID.GetHexData());
                TransparentElementaryFile selectedTransparentEF =
                    new TransparentElementaryFile(selectedFileId);
                selectedTransparentEF.FileSize = new FileSize(DataGridViewHexFileSize.GetHexData());
                // The cast works because the ValueMember column is typed LIFE_CYCLE_STATUS, so
                // SelectedValue holds the enum value itself.
                selectedTransparentEF.LifeCycleStatus = (LIFE_CYCLE_STATUS)ComboBoxLifeCycleStates.SelectedValue;
                // Only byte 0 is taken, so the grid must return at least one byte here.
                selectedTransparentEF.ShortFileId = DataGridViewHexShortFileId.GetHexData()[0];
                return selectedTransparentEF;
            }
        } 
        #endregion Public Properties
    }
}
