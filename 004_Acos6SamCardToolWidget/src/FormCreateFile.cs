/*
 * Builds a dialog for defining a new ACOS6-SAM file: the user picks a file type, fills in a
 * type-specific properties panel, and sets one access rule per operation row, and the form turns
 * these into a file definition with a Security Attribute Compact. Four sorted lists map each
 * ACCESS_MODE_TYPE to its access-condition, condition-setting, secure-messaging and SE ID
 * controls, and every rule change rebuilds the SAC from all four and shows its bytes in a preview
 * grid. Choosing a file type swaps the properties panel and relabels or disables rows. The
 * constructor must fill the access-condition combos before the file type is first applied, because
 * that step reads them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using System.Data;

using System.Collections;
using System.Reflection;
using System.IO;
using System.Resources;

using RALNONO.SmartCard;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard.Acos6Sam;

namespace Acos6SamCardToolWidget
{
    public partial class FormCreateFile : FormNotifier
    {
        #region Fields

        private SortedList<int, Control> controlGroups;
        /// <summary>
        /// Each of these four lists is filled in InitializeSACControls with the same seven keys, so
        /// one key selects the four controls that make up a single operation row.
        /// </summary>
        private SortedList<ACCESS_MODE_TYPE, ComboBox> accessConditionControls;
        private SortedList<ACCESS_MODE_TYPE, DataGridViewHex> seIdControls;
        private SortedList<ACCESS_MODE_TYPE, ComboBox> conditionSettingControls;
        private SortedList<ACCESS_MODE_TYPE, ComboBox> secureMessagingControls;
        /// <summary>
        /// Localized UI strings; it is created in InitializeSACControls, so every method that calls
        /// GetString must run after that.
        /// </summary>
        private ResourceManager locRM;

        /// <summary>
        /// Only the panel for the current file type is shown; SelectedFileDefinition reads the
        /// field matching SelectedFileType, and each setter call replaces that field with a new,
        /// empty panel.
        /// </summary>
        private CustomPanelFilePropertiesMF filePropertiesMF;
        private CustomPanelFilePropertiesDF filePropertiesDF;
        private CustomPanelFilePropertiesRecordEF fileProperitesRecordEF;
        private CustomPanelFilePropertiesTransparentEF filePropertiesTransparentEF;

        #endregion Fields

        #region Form Constructor

        public FormCreateFile()
        {
            InitializeComponent();

            controlGroups = new SortedList<int, Control>();

            // Must come first: it creates locRM, which FillComboBoxFileTypes and the
            // SelectedFileType setter use, and fills the access-condition combos that the setter
            // and getSAC read.
            InitializeSACControls();
            DataGridViewHexSACBytes.InitializeHexGrid(1, 8, 8);
            FillComboBoxFileTypes(this.ComboBoxFileTypes);

            // FillComboBoxFileTypes picks index 0 (MF) while its change handler is detached, so
            // the setter has not run yet; this call creates the MF properties panel and sets the
            // MF row labels.
            SelectedFileType = FILE_TYPE.MF;

            // Seeds the preview grid with the SAC built from the default control values, so it
            // matches the controls before the user changes anything.
            SecurityAttributeCompact newSac = getSAC(this.SelectedFileType);
            DataGridViewHexSACBytes.SetHexData(newSac.toBytes());
        }

        #endregion Form Constructor

        #region Properties

        /// <summary>
        /// The setter only swaps the field reference; it does not move the new combo into the form
        /// or attach the selection handler, and SelectedFileType reads whichever combo the field
        /// holds.
        /// </summary>
        public ComboBox FileTypeControl 
        { 
            get 
            { 
                return ComboBoxFileTypes;
            } 
            set 
            { 
                ComboBoxFileTypes = value;
            } 
        }

        /// <summary>
        /// The getter reads the combo's bound value, which is a FILE_TYPE because the Value column
        /// is typed as that enum; the setter does not change the combo's selection, so the two
        /// match only when the setter is called from the combo's own handler or with the combo's
        /// current value.
        /// </summary>
        public FILE_TYPE SelectedFileType
        {
            get
            {
                return (FILE_TYPE)ComboBoxFileTypes.SelectedValue;
            }
            set
            {
                FILE_TYPE fileType = value;

                //Fill File Properties
                switch (fileType)
                {
                    // Each case clears the host panel before adding a new properties panel, so
                    // index 0 is always the one just added and Dock Fill sizes it to the host.
                    case FILE_TYPE.Transparent_EF:
                        filePropertiesTransparentEF = new CustomPanelFilePropertiesTransparentEF();
                        PanelFileProperties.Controls.Clear();
                        PanelFileProperties.Controls.Add(filePropertiesTransparentEF);
                        PanelFileProperties.Controls[0].Dock = DockStyle.Fill;
                        break;
                    case FILE_TYPE.Cyclic_EF:
                    case FILE_TYPE.Internal_Cyclic_EF:
                    case FILE_TYPE.Internal_Linear_Variable_EF:
                    case FILE_TYPE.Linear_Fixed_EF:
                    case FILE_TYPE.Linear_Variable_EF:
                    case FILE_TYPE.Key_File:
                    case FILE_TYPE.PIN_File:
                        // The record panel is built from the getter, i.e. the combo's current
                        // value, rather than from fileType; from the selection-change handler
                        // these are the same.
                        fileProperitesRecordEF = new CustomPanelFilePropertiesRecordEF(SelectedFileType);
                        PanelFileProperties.Controls.Clear();
                        PanelFileProperties.Controls.Add(fileProperitesRecordEF);
                        PanelFileProperties.Controls[0].Dock = DockStyle.Fill;
                        break;
                    case FILE_TYPE.DF:
                        filePropertiesDF = new CustomPanelFilePropertiesDF();
                        PanelFileProperties.Controls.Clear();
                        PanelFileProperties.Controls.Add(filePropertiesDF);
                        PanelFileProperties.Controls[0].Dock = DockStyle.Fill;
                        break;
                    case FILE_TYPE.MF:
                        filePropertiesMF = new CustomPanelFilePropertiesMF();
                        PanelFileProperties.Controls.Clear();
                        PanelFileProperties.Controls.Add(filePropertiesMF);
                        PanelFileProperties.Controls[0].Dock = DockStyle.Fill;
                        break;
                    default:
                        break;
                }

                //Fill SAC Settings
                switch (fileType)
                {
                    // The CreateDF row is used only by MF and DF; its dependent controls follow
                    // the row's current access condition as in ToggleSACControls, e.g. Always or
                    // Never disables them and empties the SE ID grid.
                    case FILE_TYPE.MF:
                    case FILE_TYPE.DF:
                        this.ComboBoxCreateDFAccessCondition.Enabled = true;

                        switch ((ACCESS_MODE_CONDITION)this.ComboBoxCreateDFAccessCondition.SelectedValue)
                        {
                            case ACCESS_MODE_CONDITION.Always:
                            case ACCESS_MODE_CONDITION.Never:
                                ComboBoxCreateDFConditionSetting.Enabled = false;
                                ComboBoxCreateDFSecureMessaging.Enabled = false;
                                DataGridViewHexCreateDFSEID.InitializeHexGrid(0, false);
                                break;
                            default:
                                ComboBoxCreateDFConditionSetting.Enabled = true;
                                ComboBoxCreateDFSecureMessaging.Enabled = true;
                                DataGridViewHexCreateDFSEID.InitializeHexGrid(1, false);
                                break;
                        }

                        LabelCreateEF.Text = locRM.GetString("CreateEF");
                        LabelDeleteChild.Text = locRM.GetString("DeleteChild");
                        break;
                    // For EF types the CreateEF and DeleteChild rows are relabelled, here as
                    // Update and Read, and the CreateDF row is emptied and disabled; the same
                    // pattern repeats below with SetKey/GetKey and SetPIN/GetPIN labels.
                    case FILE_TYPE.Transparent_EF:
                    case FILE_TYPE.Linear_Fixed_EF:
                    case FILE_TYPE.Linear_Variable_EF:
                    case FILE_TYPE.Cyclic_EF:
                        DataGridViewHexCreateDFSEID.InitializeHexGrid(0, false);
                        ComboBoxCreateDFAccessCondition.Enabled = false;
                        ComboBoxCreateDFConditionSetting.Enabled = false;
                        ComboBoxCreateDFSecureMessaging.Enabled = false;
                        LabelCreateEF.Text = locRM.GetString("Update");
                        LabelDeleteChild.Text = locRM.GetString("Read");
                        break;
                    case FILE_TYPE.Internal_Linear_Variable_EF:
                    case FILE_TYPE.Internal_Cyclic_EF:
                    case FILE_TYPE.Key_File:
                        DataGridViewHexCreateDFSEID.InitializeHexGrid(0, false);
                        ComboBoxCreateDFAccessCondition.Enabled = false;
                        ComboBoxCreateDFConditionSetting.Enabled = false;
                        ComboBoxCreateDFSecureMessaging.Enabled = false;
                        LabelCreateEF.Text = locRM.GetString("SetKey");
                        LabelDeleteChild.Text = locRM.GetString("GetKey");
                        break;
                    case FILE_TYPE.PIN_File:
                        DataGridViewHexCreateDFSEID.InitializeHexGrid(0, false);
                        ComboBoxCreateDFAccessCondition.Enabled = false;
                        ComboBoxCreateDFConditionSetting.Enabled = false;
                        ComboBoxCreateDFSecureMessaging.Enabled = false;
                        LabelCreateEF.Text = locRM.GetString("SetPIN");
                        LabelDeleteChild.Text = locRM.GetString("GetPIN");
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Takes the definition from the properties panel of the current type and attaches a
        /// freshly built SAC; it depends on the setter having created that panel, otherwise the
        /// matching field is still null.
        /// </summary>
        public Acos6SamFile SelectedFileDefinition
        {
            get
            {
                Acos6SamFile file = null;

                //Fill File Properties

                switch (this.SelectedFileType)
                {
                    case FILE_TYPE.MF:
                        file = this.filePropertiesMF.SelectedFileDefinition;
                        file.SAC = getSAC(this.SelectedFileType);
                        break;
                    case FILE_TYPE.DF:
                        file = this.filePropertiesDF.SelectedFileDefinition;
                        file.SAC = getSAC(this.SelectedFileType);

                        break;
                    case FILE_TYPE.Transparent_EF:
                        file = this.filePropertiesTransparentEF.SelectedFileDefinition;
                        file.SAC = getSAC(this.SelectedFileType);
                        break;
                    // Every file type other than MF, DF and Transparent EF uses the record panel,
                    // matching the setter's record case group.
                    default:
                        file = this.fileProperitesRecordEF.SelectedFileDefinition;
                        file.SAC = getSAC(this.SelectedFileType);
                        break;
                }

                return file;
            }
        }

        #endregion Properties

        #region Private Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize all Security Attribute Compact controls
        /// </summary>
        private void InitializeSACControls()
        {
            // Strings are looked up in the UIMessages resources embedded in this assembly.
            locRM = new ResourceManager(
                "Acos6SamCardToolWidget.UIMessages",
                Assembly.GetExecutingAssembly());

            accessConditionControls = new SortedList<ACCESS_MODE_TYPE, ComboBox>();
            seIdControls = new SortedList<ACCESS_MODE_TYPE, DataGridViewHex>();
            conditionSettingControls = new SortedList<ACCESS_MODE_TYPE, ComboBox>();
            secureMessagingControls = new SortedList<ACCESS_MODE_TYPE, ComboBox>();

            //Access Condition ComboBoxes
            accessConditionControls.Add(ACCESS_MODE_TYPE.DeleteSelf, ComboBoxDeleteSelfAccessCondition);
            accessConditionControls.Add(ACCESS_MODE_TYPE.Terminate, ComboBoxTerminateAccessCondition);
            accessConditionControls.Add(ACCESS_MODE_TYPE.Activate, ComboBoxActivateAccessCondition);
            accessConditionControls.Add(ACCESS_MODE_TYPE.Deactivate, ComboBoxDeactivateAccessCondition);
            accessConditionControls.Add(ACCESS_MODE_TYPE.CreateDF, ComboBoxCreateDFAccessCondition);
            accessConditionControls.Add(ACCESS_MODE_TYPE.CreateEF, ComboBoxCreateEFAccessCondition);
            accessConditionControls.Add(ACCESS_MODE_TYPE.DeleteChild, ComboBoxDeleteChildAccessCondition);

            //Security Environment ID Text Boxes
            seIdControls.Add(ACCESS_MODE_TYPE.DeleteSelf, DataGridViewHexDeleteSelfSEID);
            seIdControls.Add(ACCESS_MODE_TYPE.Terminate, DataGridViewHexTerminateSEID);
            seIdControls.Add(ACCESS_MODE_TYPE.Activate, DataGridViewHexActivateSEID);
            seIdControls.Add(ACCESS_MODE_TYPE.Deactivate, DataGridViewHexDeactivateSEID);
            seIdControls.Add(ACCESS_MODE_TYPE.CreateDF, DataGridViewHexCreateDFSEID);
            seIdControls.Add(ACCESS_MODE_TYPE.CreateEF, DataGridViewHexCreateEFSEID);
            seIdControls.Add(ACCESS_MODE_TYPE.DeleteChild, DataGridViewHexDeleteChildSEID);

            //Condition Setting Combo Box
            conditionSettingControls.Add(ACCESS_MODE_TYPE.DeleteSelf, ComboBoxDeleteSelfConditionSetting);
            conditionSettingControls.Add(ACCESS_MODE_TYPE.Terminate, ComboBoxTerminateConditionSetting);
            conditionSettingControls.Add(ACCESS_MODE_TYPE.Activate, ComboBoxActivateConditionSetting);
            conditionSettingControls.Add(ACCESS_MODE_TYPE.Deactivate, ComboBoxDeactivateConditionSetting);
            conditionSettingControls.Add(ACCESS_MODE_TYPE.CreateDF, ComboBoxCreateDFConditionSetting);
            conditionSettingControls.Add(ACCESS_MODE_TYPE.CreateEF, ComboBoxCreateEFConditionSetting);
            conditionSettingControls.Add(ACCESS_MODE_TYPE.DeleteChild, ComboBoxDeleteChildConditionSetting);

            //Secure Messaging Combo Box
            secureMessagingControls.Add(ACCESS_MODE_TYPE.DeleteSelf, ComboBoxDeleteSelfSecureMessaging);
            secureMessagingControls.Add(ACCESS_MODE_TYPE.Terminate, ComboBoxTerminateSecureMessaging);
            secureMessagingControls.Add(ACCESS_MODE_TYPE.Activate, ComboBoxActivateSecureMessaging);
            secureMessagingControls.Add(ACCESS_MODE_TYPE.Deactivate, ComboBoxDeactivateSecureMessaging);
            secureMessagingControls.Add(ACCESS_MODE_TYPE.CreateDF, ComboBoxCreateDFSecureMessaging);
            secureMessagingControls.Add(ACCESS_MODE_TYPE.CreateEF, ComboBoxCreateEFSecureMessaging);
            secureMessagingControls.Add(ACCESS_MODE_TYPE.DeleteChild, ComboBoxDeleteChildSecureMessaging);

            // The loop visits the keys in sorted order; indexing the other three lists with the
            // same key works only because all four were filled with identical keys above.
            foreach (ACCESS_MODE_TYPE tag in accessConditionControls.Keys)
            {
                FillComboBoxAccessCondition(accessConditionControls[tag]);
                // Each control's Tag holds its ACCESS_MODE_TYPE as an int so event handlers can
                // map the sender back to its row.
                accessConditionControls[tag].Tag = (int)tag;

                InitializeSEIDDataGrid(seIdControls[tag]);
                seIdControls[tag].Tag = (int)tag;

                FillComboBoxConditionSetting(conditionSettingControls[tag]);
                conditionSettingControls[tag].Tag = (int)tag;

                FillComboBoxSecureMessaging(secureMessagingControls[tag]);
                secureMessagingControls[tag].Tag = (int)tag;

                // Index 0 of each access-condition combo is Always, which needs no condition
                // setting or secure messaging, so these start disabled to match.
                conditionSettingControls[tag].Enabled = false;
                secureMessagingControls[tag].Enabled = false;
            }
        }

        /// <summary>
        /// Fill Up File Types ComboBox
        /// </summary>
        private void FillComboBoxFileTypes(ComboBox cbo)
        {
            // Detaching first keeps repeated calls from adding the handler twice, and keeps the
            // binding and SelectedIndex = 0 from firing SelectedValueChanged, which would run the
            // SelectedFileType setter before the constructor is ready.
            cbo.SelectedValueChanged -= new EventHandler(ComboBoxFileType_SelectedValueChanged);

            // The Value column holds the enum value and Display holds the localized text; with
            // ValueMember set to Value, SelectedValue returns a FILE_TYPE that callers cast
            // directly.
            DataTable fileTypesData = new DataTable();
            fileTypesData.Columns.Add("Value", typeof(FILE_TYPE));
            fileTypesData.Columns.Add("Display", typeof(string));

            fileTypesData.Rows.Add(FILE_TYPE.MF, locRM.GetString("MasterFileMF"));
            fileTypesData.Rows.Add(FILE_TYPE.DF, locRM.GetString("DedicatedFileDF"));
            fileTypesData.Rows.Add(FILE_TYPE.Cyclic_EF, locRM.GetString("Cyclic"));
            fileTypesData.Rows.Add(FILE_TYPE.Internal_Cyclic_EF, locRM.GetString("InternalCyclic"));
            fileTypesData.Rows.Add(FILE_TYPE.Internal_Linear_Variable_EF, locRM.GetString("InternalLinearVariable"));
            fileTypesData.Rows.Add(FILE_TYPE.Linear_Fixed_EF, locRM.GetString("LinearFixed"));
            fileTypesData.Rows.Add(FILE_TYPE.Linear_Variable_EF, locRM.GetString("LinearVariable"));
            fileTypesData.Rows.Add(FILE_TYPE.Transparent_EF, locRM.GetString("Transparent"));
            fileTypesData.Rows.Add(FILE_TYPE.PIN_File, locRM.GetString("PIN"));
            fileTypesData.Rows.Add(FILE_TYPE.Key_File, locRM.GetString("KEY"));

            fileTypesData.AcceptChanges();

            // Clearing the DataSource first drops any earlier binding before the new table is
            // attached.
            cbo.DataSource = null;
            cbo.DataSource = fileTypesData;
            cbo.DisplayMember = "Display";
            cbo.ValueMember = "Value";

            cbo.SelectedIndex = 0;
            cbo.SelectedValueChanged += new EventHandler(ComboBoxFileType_SelectedValueChanged);
        }

        /// <summary>
        /// Fill up Access Condition
        /// </summary>
        private void FillComboBoxAccessCondition(ComboBox cbo)
        {
            // Removes any earlier subscription before re-adding it, so filling the same combo
            // twice still leaves one handler; SelectionChangeCommitted fires only on user commits,
            // so the SelectedIndex assignment below does not trigger it.
            cbo.SelectionChangeCommitted -= new EventHandler(ComboBoxAccessCondition_SelectionChangeCommitted);

            DataTable accessConditionsData = new DataTable();
            accessConditionsData.Columns.Add("Value", typeof(ACCESS_MODE_CONDITION));
            accessConditionsData.Columns.Add("Display", typeof(string));

            // Row order sets the default: index 0 is Always, which is why InitializeSACControls
            // disables the dependent controls after filling.
            accessConditionsData.Rows.Add(ACCESS_MODE_CONDITION.Always, locRM.GetString("Always"));
            accessConditionsData.Rows.Add(ACCESS_MODE_CONDITION.Never, locRM.GetString("Never"));
            accessConditionsData.Rows.Add(ACCESS_MODE_CONDITION.SecurityEnvironmentId, locRM.GetString("SEFile"));

            accessConditionsData.AcceptChanges();

            cbo.DataSource = null;
            cbo.DataSource = accessConditionsData;
            cbo.DisplayMember = "Display";
            cbo.ValueMember = "Value";
            cbo.SelectedIndex = 0;
            cbo.SelectionChangeCommitted += new EventHandler(ComboBoxAccessCondition_SelectionChangeCommitted);
        }

        /// <summary>
        /// Sets up an SE ID grid and leaves it in the same state ToggleSACControls gives an Always
        /// or Never row, with the last-cell edit event wired so finishing an SE ID refreshes the
        /// SAC preview.
        /// </summary>
        private void InitializeSEIDDataGrid(DataGridViewHex grid)
        {
            grid.EventEditEndAtLastCell -= new DataGridViewHex.delEditEndAtLastCell(DataGridViewHexSEId_EventEditEndAtLastCell);

            grid.InitializeHexGrid(1, 1, 1);
            grid.InitializeHexGrid(0, false);
            grid.EventEditEndAtLastCell += new DataGridViewHex.delEditEndAtLastCell(DataGridViewHexSEId_EventEditEndAtLastCell);
        }

        /// <summary>
        /// Fill up Condition Setting
        /// </summary>
        private void FillComboBoxConditionSetting(ComboBox cbo)
        {
            cbo.SelectionChangeCommitted -= new EventHandler(ComboBoxConditionSetting_SelectionChangeCommitted);

            DataTable conditionSettingData = new DataTable();
            conditionSettingData.Columns.Add("Value", typeof(ACCESS_MODE_CONDITION_TYPE));
            conditionSettingData.Columns.Add("Display", typeof(string));

            conditionSettingData.Rows.Add(ACCESS_MODE_CONDITION_TYPE.AtLeastOneCondition, locRM.GetString("AtLeastOne"));
            conditionSettingData.Rows.Add(ACCESS_MODE_CONDITION_TYPE.AllConditions, locRM.GetString("All"));

            conditionSettingData.AcceptChanges();

            cbo.DataSource = null;
            cbo.DataSource = conditionSettingData;
            cbo.DisplayMember = "Display";
            cbo.ValueMember = "Value";
            cbo.SelectedIndex = 0;
            cbo.SelectionChangeCommitted += new EventHandler(ComboBoxConditionSetting_SelectionChangeCommitted);
        }

        /// <summary>
        /// Fill up Secure Messaging
        /// </summary>
        private void FillComboBoxSecureMessaging(ComboBox cbo)
        {
            cbo.SelectionChangeCommitted -= new EventHandler(ComboBoxSecureMessaging_SelectionChangeCommitted);

            DataTable secureMessagingData = new DataTable();
            secureMessagingData.Columns.Add("Value", typeof(SECURE_MESSAGING_TYPE));
            secureMessagingData.Columns.Add("Display", typeof(string));

            secureMessagingData.Rows.Add(SECURE_MESSAGING_TYPE.None, locRM.GetString("None"));
            secureMessagingData.Rows.Add(SECURE_MESSAGING_TYPE.MACOnly, locRM.GetString("MACOnly"));
            secureMessagingData.Rows.Add(SECURE_MESSAGING_TYPE.ISOEncryptionAndMAC, locRM.GetString("ISOENCMAC"));

            secureMessagingData.AcceptChanges();

            cbo.DataSource = null;
            cbo.DataSource = secureMessagingData;
            cbo.DisplayMember = "Display";
            cbo.ValueMember = "Value";
            cbo.SelectedIndex = 0;
            cbo.SelectionChangeCommitted += new EventHandler(ComboBoxSecureMessaging_SelectionChangeCommitted);
        }

        /// <summary>
        /// Enables or disables the dependent controls of one row: Always and Never empty the SE ID
        /// grid and disable the condition-setting and secure-messaging combos, and any other
        /// condition (the list offers only SecurityEnvironmentId) enables them and gives the SE ID
        /// grid one cell.
        /// </summary>
        private void ToggleSACControls(ACCESS_MODE_CONDITION condition, int tag)
        {
            // The tag comes from the sender's Tag, set to the row's ACCESS_MODE_TYPE in
            // InitializeSACControls.
            ACCESS_MODE_TYPE type = (ACCESS_MODE_TYPE)tag;

            switch (condition)
            {
                case ACCESS_MODE_CONDITION.Always:
                case ACCESS_MODE_CONDITION.Never:
                    seIdControls[type].InitializeHexGrid(0, false);
                    conditionSettingControls[type].Enabled = false;
                    secureMessagingControls[type].Enabled = false;
                    break;
                default:
                    seIdControls[type].InitializeHexGrid(1, true);
                    conditionSettingControls[type].Enabled = true;
                    secureMessagingControls[type].Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Builds one AccessMode from the four controls stored under modeType, so modeType must be
        /// a key present in all four lists or the indexer throws KeyNotFoundException.
        /// </summary>
        private AccessMode getAccessMode(ACCESS_MODE_TYPE modeType)
        {
            ACCESS_MODE_TYPE recordModeType = modeType;

            if (modeType == ACCESS_MODE_TYPE.CreateEF || modeType == ACCESS_MODE_TYPE.Update)
                recordModeType = ACCESS_MODE_TYPE.Update;
            if (modeType == ACCESS_MODE_TYPE.Read || modeType == ACCESS_MODE_TYPE.DeleteChild)
                recordModeType = ACCESS_MODE_TYPE.Read;

            AccessMode mode = new AccessMode(modeType);

            mode.AccessModeCondition = (ACCESS_MODE_CONDITION)accessConditionControls[modeType].SelectedValue;
            mode.AccessModeConditionType = (ACCESS_MODE_CONDITION_TYPE)conditionSettingControls[modeType].SelectedValue;
            mode.SecureMessagingType = (SECURE_MESSAGING_TYPE)secureMessagingControls[modeType].SelectedValue;
            // The SE ID is the first byte of the row's hex grid.
            mode.SecurityEnvironmentId = seIdControls[modeType].GetHexData()[0];

            return mode;
        }

        /// <summary>
        /// Picks the SAC layout by file type: MF and DF get the MF/DF layout,
        /// Internal_Linear_Variable_EF gets the internal EF layout, and every other type, including
        /// Key_File, PIN_File and Internal_Cyclic_EF, gets the EF layout.
        /// </summary>
        private SecurityAttributeCompact getSAC(FILE_TYPE fileType)
        {
            SecurityAttributeCompact sac = null;
            switch (fileType)
            {
                case FILE_TYPE.MF:
                case FILE_TYPE.DF:
                    sac = getSACForMFDF();
                    break;
                case FILE_TYPE.Internal_Linear_Variable_EF: 
                    sac = getSACForKeyEF();
                    break;
                default:
                    sac = getSACForEF();
                    break;
            }
            return sac;
        }

        /// <summary>
        /// Reads all seven rows, including CreateDF, which the setter enables only for MF and DF.
        /// </summary>
        private SecurityAttributeCompactForMFDF getSACForMFDF()
        {
            SecurityAttributeCompactForMFDF sac = new SecurityAttributeCompactForMFDF();

            sac.Activate = this.getAccessMode(ACCESS_MODE_TYPE.Activate);
            sac.CreateDF = this.getAccessMode(ACCESS_MODE_TYPE.CreateDF);
            sac.CreateEF = this.getAccessMode(ACCESS_MODE_TYPE.CreateEF);
            sac.Deactivate = this.getAccessMode(ACCESS_MODE_TYPE.Deactivate);
            sac.DeleteChild = this.getAccessMode(ACCESS_MODE_TYPE.DeleteChild);
            sac.DeleteSelf = this.getAccessMode(ACCESS_MODE_TYPE.DeleteSelf);
            sac.Terminate = this.getAccessMode(ACCESS_MODE_TYPE.Terminate);

            return sac;
        }

        /// <summary>
        /// Read and Update come from the rows the setter relabels as Read and Update for plain EF
        /// types.
        /// </summary>
        private SecurityAttributeCompactForEF getSACForEF()
        {
            SecurityAttributeCompactForEF sac = new SecurityAttributeCompactForEF();

            sac.Activate = this.getAccessMode(ACCESS_MODE_TYPE.Activate);
            sac.Deactivate = this.getAccessMode(ACCESS_MODE_TYPE.Deactivate);
            sac.DeleteSelf = this.getAccessMode(ACCESS_MODE_TYPE.DeleteSelf);
            sac.Terminate = this.getAccessMode(ACCESS_MODE_TYPE.Terminate);
            sac.Read = this.getAccessMode(ACCESS_MODE_TYPE.Read);
            sac.Update = this.getAccessMode(ACCESS_MODE_TYPE.Update);

            return sac;
        }

        /// <summary>
        /// SetKey is taken from the Update row and GetKey from the Read row, the rows the setter
        /// labels SetKey and GetKey for key-type files.
        /// </summary>
        private SecurityAttributeCompactForInternalEF getSACForKeyEF()
        {
            SecurityAttributeCompactForInternalEF sac = new SecurityAttributeCompactForInternalEF();

            sac.Activate = this.getAccessMode(ACCESS_MODE_TYPE.Activate);
            sac.Deactivate = this.getAccessMode(ACCESS_MODE_TYPE.Deactivate);
            sac.DeleteSelf = this.getAccessMode(ACCESS_MODE_TYPE.DeleteSelf);
            sac.Terminate = this.getAccessMode(ACCESS_MODE_TYPE.Terminate);
            sac.SetKey = this.getAccessMode(ACCESS_MODE_TYPE.Update);
            sac.GetKey = this.getAccessMode(ACCESS_MODE_TYPE.Read);

            return sac;
        }

        #endregion Private Methods

        #region Event Handlers

        private void ComboBoxFileType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Applies the user's new choice: the setter swaps the properties panel and relabels
            // the SAC rows, but does not rebuild the SAC preview.
            SelectedFileType = (FILE_TYPE)ComboBoxFileTypes.SelectedValue;
        }

        private void ComboBoxAccessCondition_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox originatingControlCbo = (ComboBox)sender;
            int tag = Convert.ToInt32(originatingControlCbo.Tag);

            // Toggling comes before rebuilding the SAC so the SE ID grid is reinitialized before
            // getAccessMode reads its first byte.
            this.ToggleSACControls((ACCESS_MODE_CONDITION)originatingControlCbo.SelectedValue, tag);

            //Update SAC Control Status
            SecurityAttributeCompact sac = getSAC(this.SelectedFileType);
            DataGridViewHexSACBytes.SetHexData(sac.toBytes());
        }

        private void ComboBoxConditionSetting_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //Update SAC Control Status
            SecurityAttributeCompact sac = getSAC(this.SelectedFileType);
            DataGridViewHexSACBytes.SetHexData(sac.toBytes());
        }

        private void ComboBoxSecureMessaging_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //Update SAC Control Status
            SecurityAttributeCompact sac = getSAC(this.SelectedFileType);
            DataGridViewHexSACBytes.SetHexData(sac.toBytes());
        }

        /// <summary>
        /// Raised by an SE ID grid when editing ends at its last cell; the new SE ID byte is folded
        /// into a rebuilt SAC and the preview refreshed.
        /// </summary>
        private void DataGridViewHexSEId_EventEditEndAtLastCell()
        {
            SecurityAttributeCompact sac = getSAC(this.SelectedFileType);
            DataGridViewHexSACBytes.SetHexData(sac.toBytes());
        }

        private void ButtonCreate_Click(object sender, EventArgs e)
        {
            // _response is inherited from FormNotifier; setting it before Close lets the caller
            // tell Create from Cancel after the dialog closes.
            this._response = USER_RESPONSE.Accept;
            this.Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this._response = USER_RESPONSE.Cancel;
            this.Close();
        }

        private void ButtonShowTLV_Click(object sender, EventArgs e)
        {
            // Builds the full file definition, including the current SAC, from the shown
            // properties panel and serializes it to bytes.
            byte[] fileDefinitionBytes = this.SelectedFileDefinition.getFileDefinitionBytes();

            //show bytes
            FormTLVViewer f = new FormTLVViewer();
            f.SelectedTLVBytes = fileDefinitionBytes;
            f.ShowDialog();
        }

        #endregion Event Handlers
    }
}
