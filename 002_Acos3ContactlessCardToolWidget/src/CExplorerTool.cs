/*
 * Drives an ACOS3 card explorer window over one smart-card connection. It reads the card's
 * internal files into a file system object cached on the connection, shows that object in an
 * explorer form, and turns each explorer command into a modal dialog followed by writes through
 * the file system. ActiveConnection must be set before any other call, because every method
 * dereferences the connection. showExplorerTool must run before the command handlers and
 * closeExplorerTool, which use the form it creates. Connection events for reset, disconnect, file
 * system and record changes feed back into that form, re-reading the card or refreshing one file
 * while the form is visible.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Text;
using System.Collections.Generic;
using RALNONO;
using RALNONO.SmartCard;
using Acos3ContactlessCardToolWidget.ExplorerTool;
using RALNONO.SmartCard.Acos3Combi;


namespace Acos3ContactlessCardToolWidget
{
    /// <summary>
    /// Implements ILogger only with members that discard what they receive. Real progress output
    /// goes through the connection's own logger held in _logger.
    /// </summary>
    public class CExplorerTool : ILogger
    {
        /// <summary>
        /// Kept from the constructor; nothing in this class reads it.
        /// </summary>
        private Session             session;
        /// <summary>
        /// The connection whose FileSystem property caches the parsed card contents. Every command
        /// reads and writes through it, so it must be non-null before any command runs.
        /// </summary>
        private Connection          _connection;
        /// <summary>
        /// Created anew by each showExplorerTool call and used by every command handler as dialog
        /// owner, message target and view to refresh.
        /// </summary>
        private FormExplorer        mainExplorerForm;
        /// <summary>
        /// Copied from the connection's Logger whenever the connection is assigned or reset.
        /// readAcos3FileSystem writes its progress lines here, not to this class's own no-op
        /// ILogger members.
        /// </summary>
        private ILogger             _logger;
        /// <summary>
        /// Looks up every user-facing message by key from the UIMessages resources embedded in this
        /// assembly.
        /// </summary>
        private ResourceManager     localResource = new ResourceManager("Acos3ContactlessCardToolWidget.UIMessages", Assembly.GetExecutingAssembly());
        
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        public CExplorerTool(Session session)
        {
            // The connection, logger and form start out null. ActiveConnection and
            // showExplorerTool fill them in before any command can work.
            this.session        = session;
            this._connection    = null;
            this._logger        = null;
            this.mainExplorerForm = null;
        }

        // Property: ActiveConnection
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        public Connection  ActiveConnection
        {
            // Returns whatever connection was last assigned, or null if none has been set.
            get
            {
                return this._connection;
            }

            // Assigning also takes the connection's logger and subscribes this tool to its four
            // events. The value must not be null, because value.Logger is read right away.
            set
            {
                // The reference is stored before the events are wired, so the handlers below
                // always attach to the new connection.
                this._connection = value;
                this._logger     = value.Logger;

                // Re-register events
                this._connection.EventDisconnected          -= new delConnectionOperation(EventDisconnected);
                // Removing a handler before adding it keeps one subscription per handler when the
                // same connection is assigned again. With ordinary events, removing a delegate
                // that is not attached does nothing.
                this._connection.EventDisconnected          += new delConnectionOperation(EventDisconnected);

                // The same remove-then-add pair for reset, so EventReset can rebind to the
                // connection it receives.
                this._connection.EventReset     -= new delConnectionOperation(EventReset);
                this._connection.EventReset     += new delConnectionOperation(EventReset);

                // Record-level changes are routed to EventFileRecordUpdated, which refreshes one
                // file in the form.
                this._connection.EventFileRecordUpdated     -= new delFileRecordUpdated(EventFileRecordUpdated);
                this._connection.EventFileRecordUpdated     += new delFileRecordUpdated(EventFileRecordUpdated);

                // File-system-level changes go to EventFileSystemUpdated, which re-reads the card
                // after it has been cleared.
                this._connection.EventFileSystemUpdated     -= new delConnectionFileSystemUpdated(EventFileSystemUpdated);
                this._connection.EventFileSystemUpdated     += new delConnectionFileSystemUpdated(EventFileSystemUpdated);
            }
        }

        // Command Handler: Show Explorer
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        public void showExplorerTool(FormNotifier parentForm)
        {
            // A fresh form is built on every call. If the user declines either question below,
            // this form is kept in the field but never shown.
            this.mainExplorerForm           = new FormExplorer(this);
            
            // The card is read only when the connection has no cached file system yet. Later calls
            // reuse the cached object and show the form at once.
            if (this._connection.FileSystem == null)
            {
                StringBuilder message = new StringBuilder();
                message.AppendLine(localResource.GetString("ThiswillreadtheACOS3InternalFilesThisoperationmaytakesometimetocomplete"));
                message.AppendLine();
                message.AppendLine(localResource.GetString("Doyouwanttocontinue"));
                // Reading every internal file can be slow, so the user can stop here before any
                // card access happens.
                if (this.mainExplorerForm.AskYesNoQuestion(message.ToString()) == USER_RESPONSE.No) return;

                // The issuer code must be submitted and verified before the internal files can be
                // read or written. This is checked only when the connection says it has not been
                // submitted yet.
                if (!this._connection.IsSubmittedIssuerCode)
                {
                    message = new StringBuilder();
                    message.AppendLine(localResource.GetString("ItisrequiredtosubmitandverifytheIssuerCodeICtoreadandwritetotheinternalfiles"));
                    message.AppendLine();
                    message.AppendLine(localResource.GetString("Doyouwanttocontinue"));
                    if (this.mainExplorerForm.AskYesNoQuestion(message.ToString()) == USER_RESPONSE.No) return;

                    // Submission is delegated to a CCardCommands instance bound to this
                    // connection, with the new form as its notifier for prompts and messages.
                    CCardCommands cmd       = new CCardCommands();
                    cmd.ActiveConnection    = this._connection;
                    cmd.Notifier            = this.mainExplorerForm;
                    // If submission fails, the method returns without reading the card, and the
                    // cached file system stays null.
                    if (!cmd.submitCode()) return;
                }

                // The freshly read file system is cached on the connection, so later show calls
                // and command handlers share this one object.
                this._connection.FileSystem = this.readAcos3FileSystem();
            }

            // The connection's name is appended to the localized title, so each connection's
            // explorer window can be told apart.
            this.mainExplorerForm.Text      = localResource.GetString("ACOS3CardExplorer") + this._connection.ConnectionName;
            this.mainExplorerForm.SelectedFileSystem = this._connection.FileSystem;
            this.mainExplorerForm.Owner     = parentForm;
            // The window is opened without blocking, and the command handlers below are then
            // invoked from it.
            this.mainExplorerForm.Show();
        }

        // Command Handler: Close Explorer
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        public void closeExplorerTool(bool closedFromForm)
        {
            // When the form itself started the close, calling Close again is skipped. Otherwise
            // the form is closed unless it has already been disposed.
            if (!closedFromForm)
            {
                if (!this.mainExplorerForm.IsDisposed) this.mainExplorerForm.Close();
            }

            // Clearing Owner detaches the closed form from the parent window passed to
            // showExplorerTool.
            this.mainExplorerForm.Owner                  = null;

            // Unsubscribes the disconnect, reset and file-system handlers that ActiveConnection
            // attached. The record-updated handler is left attached.
            this._connection.EventDisconnected          -= new delConnectionOperation(EventDisconnected);
            this._connection.EventReset                 -= new delConnectionOperation(EventReset);
            this._connection.EventFileSystemUpdated     -= new delConnectionFileSystemUpdated(EventFileSystemUpdated);
        }

        // Explorer Command Handler: Read all Acos3Files
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        public void readAcos3Files()
        {
            // Replaces the cached file system with a new full read and pushes it to the form. Edit
            // handlers call this too when the card layout has changed.
            this._connection.FileSystem     = this.readAcos3FileSystem();

            // Update current FileSystem
            this.mainExplorerForm.UpdateFileSystem(this._connection.FileSystem);
        }

        // Explorer Command Handler: Create Record File
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        public void createRecordFile()
        {
            // The dialog is modal, so everything after ShowDialog runs only once the user has
            // closed it.
            FormCreateRecordFile form       = new FormCreateRecordFile(this);
            form.FormMode                   = FormCreateRecordFile.FORM_MODE.New;
            form.Owner                      = this.mainExplorerForm;
            form.ShowDialog();

            // Only an Accept response writes to the card. Any other response falls straight
            // through to refocusing the explorer.
            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                // Create the record file
                Acos3RecordFile recordFileDef           = form.SelectedRecordFileDefinition;
                // The user management file creates the data file on the card. It returns the new
                // user data file entry, or null when creation failed.
                Acos3UserDataFile recordFile            = this._connection.FileSystem.UserManagement.createUserDataFile(recordFileDef);
                if (recordFile == null)
                {
                    this.mainExplorerForm.NotifyError(localResource.GetString("Anerrorwasencounteredwhilecreatingtherecorddatafile") + Environment.NewLine + 
                                                        localResource.GetString("Pleaseseethelogsformoreinformation"));
                }
                else
                {
                    // The definition is rebuilt from the created entry's record number and bytes
                    // as they now stand on the card.
                    recordFileDef                       = new Acos3RecordFile(recordFile.RecordNo, recordFile.getBytes());

                    // Update current FileSystem
                    this.mainExplorerForm.UpdateFileSystem(this._connection.FileSystem);
                }
            }

            // Focus goes back to the explorer whether the dialog was accepted, cancelled or
            // failed.
            this.mainExplorerForm.Focus();
        }

        // Explorer Command Handler: Edit Record File
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        public void editRecordFile(int userDataFileRecordNo)
        {
            // The argument is used directly as the key into UserDataFiles. The caller must pass a
            // record number the collection holds.
            Acos3UserDataFile userDataFileDef       = this._connection.FileSystem.UserManagement.UserDataFiles[userDataFileRecordNo];
            // Builds a record-file view of the stored entry, keeping its record number, so the
            // dialog opens with the current layout.
            Acos3RecordFile recordFileDef           = new Acos3RecordFile(userDataFileDef.RecordNo, userDataFileDef.getBytes());

            // The same dialog as createRecordFile, switched to edit mode and preloaded with the
            // existing definition.
            FormCreateRecordFile form               = new FormCreateRecordFile(this);
            form.FormMode                           = FormCreateRecordFile.FORM_MODE.Edit;
            form.SelectedRecordFileDefinition       = recordFileDef;
            form.Owner                              = this.mainExplorerForm;
            form.ShowDialog();

            // Only an Accept response writes to the card. Any other response leaves the card and
            // the view as they were.
            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                // Update the record file
                recordFileDef                           = new Acos3RecordFile(recordFileDef.RecordNo, form.SelectedRecordFileDefinition.getBytes());
                // The rebuilt definition keeps the original record number and takes only the bytes
                // from the dialog. The dialog therefore cannot move the entry to another record.
                bool result                             = this._connection.FileSystem.UserManagement.updateUserDataFile(recordFileDef);
                // On success only this one data file is redrawn. The whole file system is not
                // reloaded.
                if (result)
                {
                    // Refresh UI
                    this.mainExplorerForm.UpdateDataFile(recordFileDef);
                }
                else
                {
                    this.mainExplorerForm.NotifyError(localResource.GetString("Anerrorwasencounteredwhileupdatingthedatafile") + Environment.NewLine +
                                                        localResource.GetString("Pleaseseethelogsformoreinformation"));
                }
            }
        }

        // Explorer Command Handler: Create Binary File
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        public void createBinaryFile()
        {
            // The binary counterpart of createRecordFile, using the binary file dialog in new
            // mode.
            FormCreateBinaryFile form       = new FormCreateBinaryFile(this);
            form.Owner                      = this.mainExplorerForm;
            form.FormMode                   = FormCreateBinaryFile.FORM_MODE.New;
            form.ShowDialog();

            // As with record files, only Accept triggers creation on the card.
            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                // Create the binary file
                Acos3BinaryFile binaryFileDef           = form.SelectedRecordFileDefinition;
                // A null result means the card rejected the creation.
                Acos3UserDataFile binaryFile            = this._connection.FileSystem.UserManagement.createUserDataFile(binaryFileDef);
                if (binaryFile == null)
                {
                    // Unlike the record-file path, this error message does not point the user to
                    // the logs.
                    this.mainExplorerForm.NotifyError(localResource.GetString("Anerrorwasencounteredwhilecreatingthebinarydatafile"));
                }
                else
                {
                    // Rebuilds the binary definition from what the card now holds for the new
                    // entry.
                    binaryFileDef                       = new Acos3BinaryFile(binaryFile.RecordNo, binaryFile.getBytes());

                    // Update current FileSystem
                    this.mainExplorerForm.UpdateFileSystem(this._connection.FileSystem);
                }
            }

            // Returns focus to the explorer in every outcome.
            this.mainExplorerForm.Focus();
        }

        // Explorer Command Handler: Edit Binary File
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        public void editBinaryFile(int userDataFileRecordNo)
        {
            // The argument is used directly as the key into UserDataFiles, as in editRecordFile.
            Acos3UserDataFile userDataFileDef       = this._connection.FileSystem.UserManagement.UserDataFiles[userDataFileRecordNo];
            // Wraps the stored entry as a binary-file definition that keeps its record number, for
            // display in the dialog.
            Acos3BinaryFile binaryFileDef           = new Acos3BinaryFile(userDataFileDef.RecordNo, userDataFileDef.getBytes());

            // The binary file dialog, switched to edit mode and preloaded with the existing
            // definition.
            FormCreateBinaryFile form               = new FormCreateBinaryFile(this);
            form.FormMode                           = FormCreateBinaryFile.FORM_MODE.Edit;
            form.SelectedRecordFileDefinition       = binaryFileDef;
            form.Owner                              = this.mainExplorerForm;
            form.ShowDialog();

            // Only an Accept response writes to the card.
            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                // Update the binary file
                binaryFileDef                           = new Acos3BinaryFile(binaryFileDef.RecordNo, form.SelectedRecordFileDefinition.getBytes());
                // The update returns true on success. On failure the card write did not go
                // through, and an error is shown instead of refreshing.
                bool result                             = this._connection.FileSystem.UserManagement.updateUserDataFile(binaryFileDef);
                if (result)
                {
                    // Refresh UI
                    this.mainExplorerForm.UpdateDataFile(binaryFileDef);
                }
                else
                {
                    this.mainExplorerForm.NotifyError(localResource.GetString("Anerrorwasencounteredwhileupdatingthedatafile") + Environment.NewLine +
                                                        localResource.GetString("Pleaseseethelogsformoreinformation"));
                }
            }
        }

        // Explorer Command Handler: Create or Edit Account File
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        public void createAccountFile()
        {
            // One dialog serves both creation and editing. The current option registers are always
            // preloaded.
            FormSetupAccountFile form           = new FormSetupAccountFile(this);
            form.Owner                          = this.mainExplorerForm;
            form.SelectedOptionRegisters        = this._connection.FileSystem.Personalization.OptionRegisters;
            // If the account file already exists on the card, its values and its security file's
            // keys are copied into the dialog, so accepting without changes writes them back
            // unchanged.
            if (this._connection.FileSystem.Personalization.AccountFile.IsCreated)
            {
                Acos3AccountFile accountFile    = this._connection.FileSystem.Personalization.AccountFile;
                form.SelectedAID                = accountFile.AID;
                form.SelectedTTREFC             = accountFile.TTREF_C;
                form.SelectedTTREFD             = accountFile.TTREF_D;
                form.SelectedMaximumBalance     = accountFile.MaximumBalance;

                // The account security file is reached through the account file, so it is only
                // read here when the account file exists.
                Acos3AccountSecurityFile accountSecurityFile        = accountFile.AccountSecurityFile;
                form.SelectedCreditKey              = accountSecurityFile.CreditKey;
                form.SelectedDebitKey               = accountSecurityFile.DebitKey;
                form.SelectedCertifyKey             = accountSecurityFile.CertifyKey;
                form.SelectedRevokeDebitKey         = accountSecurityFile.RevokeDebitKey;
                form.SelectedRightHalfCreditKey     = accountSecurityFile.RightHalfCreditKey;
                form.SelectedRightHalfDebitKey      = accountSecurityFile.RightHalfDebitKey;
                form.SelectedRightHalfCertifyKey    = accountSecurityFile.RightHalfCertifyKey;
                form.SelectedRightHalfRevokeDebitKey    = accountSecurityFile.RightHalfRevokeDebitKey;

            }
            // Modal dialog. Nothing below changes the card unless the user accepts.
            form.ShowDialog();

            // Three stages follow: set the option bits, write the account file records, then write
            // the security file records. Each stage runs only if the previous one returned true.
            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                // Only five option register bits are passed on to createAccountFile. The other
                // registers chosen in the dialog are not used here.
                Acos3OptionRegisters optionRegisters        = form.SelectedOptionRegisters;

                // Setup AccountOptionRegisters
                bool result                                 = this._connection.FileSystem.Personalization.createAccountFile(optionRegisters.DebMac,
                                                                                                    optionRegisters.DebPin, optionRegisters.RevDeb,
                                                                                                    optionRegisters.TrnsAuth, optionRegisters.InqAut);

                // Setup AccountFile
                int recordNumberOffsetForMF = (int) ((Acos3InternalFile) this._connection.FileSystem.Manufacturer).RecordNumbering;
                // Keys are record numbers. The offset read from the manufacturer file's
                // RecordNumbering shifts every key by the same amount. If the cast yields 0 the
                // account keys are 1, 3, 4, 5, 6 and 7; if it yields 1 they become 2, 4, 5, 6, 7
                // and 8.
                SortedList<int, byte[]> updatedRecords      = new SortedList<int,byte[]>();
                // Runs only if createAccountFile succeeded.
                if (result)
                {
                    // Offsets 1 and 3 get the same fixed four-byte value. Offsets 0 and 2 are not
                    // written.
                    updatedRecords.Add(recordNumberOffsetForMF + 1, new byte[] { 0,0,1,0 });
                    updatedRecords.Add(recordNumberOffsetForMF + 3, new byte[] { 0,0,1,0 });
                    // Offsets 4 to 7 take the dialog's maximum balance, AID and the two TTREF
                    // values, in that order.
                    updatedRecords.Add(recordNumberOffsetForMF + 4, form.SelectedMaximumBalance);
                    updatedRecords.Add(recordNumberOffsetForMF + 5, form.SelectedAID);
                    updatedRecords.Add(recordNumberOffsetForMF + 6, form.SelectedTTREFC);
                    updatedRecords.Add(recordNumberOffsetForMF + 7, form.SelectedTTREFD);
                    // All six account records go out in one call, in ascending key order, because
                    // SortedList keeps its keys sorted.
                    result                      = this._connection.FileSystem.Personalization.AccountFile.updateRecords(updatedRecords);
                }

                // Setup AccountSecurityFile
                if (result)
                {
                    // Runs only if the account file write succeeded.
                    Acos3AccountSecurityFile accountSecurityFile        = this._connection.FileSystem.Personalization.AccountFile.AccountSecurityFile;
                    // The same SortedList is cleared and reused. Add throws on a duplicate key,
                    // which the distinct offsets 0 to 7 avoid.
                    updatedRecords.Clear();
                    // Offsets 0 to 3 hold the debit, credit, certify and revoke-debit keys. This
                    // order differs from the order the dialog lists them in.
                    updatedRecords.Add(recordNumberOffsetForMF + 0, form.SelectedDebitKey);
                    updatedRecords.Add(recordNumberOffsetForMF + 1, form.SelectedCreditKey);
                    updatedRecords.Add(recordNumberOffsetForMF + 2, form.SelectedCertifyKey);
                    updatedRecords.Add(recordNumberOffsetForMF + 3, form.SelectedRevokeDebitKey);
                    // Offsets 4 to 7 hold the right halves in the same debit, credit, certify,
                    // revoke-debit order as offsets 0 to 3.
                    updatedRecords.Add(recordNumberOffsetForMF + 4, form.SelectedRightHalfDebitKey);
                    updatedRecords.Add(recordNumberOffsetForMF + 5, form.SelectedRightHalfCreditKey);
                    updatedRecords.Add(recordNumberOffsetForMF + 6, form.SelectedRightHalfCertifyKey);
                    updatedRecords.Add(recordNumberOffsetForMF + 7, form.SelectedRightHalfRevokeDebitKey);
                    result                              = accountSecurityFile.updateRecords(updatedRecords);
                }

                // The whole tree is refreshed, then the account file node is added to it. Any
                // failing stage leads to the single error message instead.
                if (result)
                {
                    this.mainExplorerForm.UpdateFileSystem(this._connection.FileSystem);
                    this.mainExplorerForm.AddAccountFile(this._connection.FileSystem.Personalization.AccountFile);
                }
                else
                {
                    this.mainExplorerForm.NotifyError(localResource.GetString("AnerrorwasencounteredwhileattemptingtosetuptheAccountFilesPleaseseethelogsforinformation"));
                }
            }

            this.mainExplorerForm.Focus();
        }

        // Explorer Command Handler: Edit Manufacturer File
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        public void editManufacturerFile()
        {
            // The dialog is preloaded with the card's current fuse state, MAC-on-inquire flag and
            // record numbering.
            FormEditManufacturerSettings form           = new FormEditManufacturerSettings(this);
            form.Owner                                  = this.mainExplorerForm;
            form.SelectedBlowFuse                       = this._connection.FileSystem.Manufacturer.FuseIsBlown;
            form.SelectedInquireMAC                     = this._connection.FileSystem.Manufacturer.InquireAccountMAC;
            form.SelectedRecordNumbering                = this._connection.FileSystem.Manufacturer.RecordNumbering;
            form.ShowDialog();

            // Only Accept leads to card writes or refreshes.
            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                bool result                                 = true;
                // The checkbox starts as the current fuse state, so on a card whose fuse is
                // already blown this confirmation is asked again on each Accept.
                if (form.SelectedBlowFuse)
                {
                    StringBuilder message                   = new StringBuilder();
                    message.AppendLine(localResource.GetString("BlowingtheManufacturerFusewillsetthecardtoitsPersonalizationState"));
                    message.AppendLine(localResource.GetString("WheninthisstatetheManufacturerFilecannolongerbeupdated"));
                    message.AppendLine("");
                    message.AppendLine(localResource.GetString("Areyousureyouwanttoblowthemanufacturerfuse"));
                    // Declining does not cancel. The whole edit restarts with a new dialog
                    // preloaded from the card, and this call returns once that nested call
                    // finishes.
                    if (form.AskYesNoQuestion(message.ToString()) == USER_RESPONSE.No)
                    {
                        this.editManufacturerFile();
                        return;
                    }
                    // If blowing the fuse fails, result turns false and the settings update below
                    // is skipped.
                    result                              = this._connection.FileSystem.Manufacturer.blowManufacturerFuse();
                }

                // The numbering scheme is captured before the settings update, so it can be
                // compared with the dialog's choice afterwards.
                RECORD_NUMBERING    oldRecordNumberingScheme = this._connection.FileSystem.Manufacturer.RecordNumbering;
                if (result)
                {
                    // Writes the MAC flag and record numbering together. This runs only if the
                    // fuse step succeeded or was not requested.
                    result                              = this._connection.FileSystem.Manufacturer.updateManufacturerSettings(
                                                                        form.SelectedInquireMAC, form.SelectedRecordNumbering);
                }

                // The refresh checks below still run after an error, since either change may
                // already have reached the card.
                if (!result)
                {
                    form.NotifyError(localResource.GetString("AnerrorwasencounteredwhileattemptingtoupdatetheManufacturerFile") + Environment.NewLine + 
                                         localResource.GetString("Pleaseseethelogsformoreinformation"));
                }

                // Refresh the UI if the fuse was blown
                if (this._connection.FileSystem.Manufacturer.FuseIsBlown)
                {
                    // Reassigning SelectedFileSystem with the same object makes the form redraw
                    // from the cached data. The card is not read again here.
                    form.NotifyInformation(localResource.GetString("TheManufacturerfusewasblownTheACOS3Filesystemwillberefreshed"));
                    this.mainExplorerForm.SelectedFileSystem              = this._connection.FileSystem;
                }

                // Refresh the UI if the RECORD_NUMBERING has changed
                if (oldRecordNumberingScheme != form.SelectedRecordNumbering)
                {
                    // A changed numbering scheme shifts the record numbers of the other files, so
                    // the whole card is read again instead of redrawing cached data. The
                    // comparison uses the dialog's choice, so it triggers a re-read even if the
                    // update failed.
                    form.NotifyInformation(localResource.GetString("TheRecordNumberingschemehaschangedTheACOS3Filesystemwillberefreshed"));
                    this.readAcos3Files();
                }
            }
        }

        // Explorer Command Handler: Edit Personalization File
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        public void editPersonalizationFile()
        {
            // The personalization file is cached in a local. Every later read and write in this
            // method goes through that one object.
            Acos3PersonalizationFile personalization    = this._connection.FileSystem.Personalization;
            FormEditPersonalizationFile form            = new FormEditPersonalizationFile(this);
            form.Owner                                  = this.mainExplorerForm;
            form.SelectedLifeCycleState                 = personalization.LifeCycleState;
            form.SelectedOptionRegisters                = personalization.OptionRegisters;
            form.SelectedSecurityRegisters              = personalization.SecurityOptionRegisters;
            // Modal dialog preloaded with the life-cycle state and both option register sets.
            form.ShowDialog();

            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                bool result                             = true;
                // Captured before the update, so a change to the Account bit can be detected after
                // the dialog's registers are written.
                bool oldAccountBit                      = personalization.OptionRegisters.Account; // compare to new value later
                // The user state locks the personalization file, so it needs its own confirmation.
                // Declining restarts the whole edit with a fresh dialog.
                if (form.SelectedLifeCycleState == LIFE_CYCLE_STATE.User)
                {
                    StringBuilder message               = new StringBuilder();
                    message.AppendLine(localResource.GetString("YouareabouttosetthecardtotheUserState"));
                    message.AppendLine(localResource.GetString("WheninthisstatethePersonalizationFilecannolongerbeupdated"));
                    message.AppendLine(localResource.GetString("Otherinternalfileswillhavelimitedaccessandthecardcannolongerbecleared"));
                    message.AppendLine("");
                    message.AppendLine(localResource.GetString("AreyousureyouwanttosetthecardtoUserState"));
                    if (form.AskYesNoQuestion(message.ToString()) == USER_RESPONSE.No)
                    {
                        this.editPersonalizationFile();
                        return;
                    }
                }

                // The current count of user data files is passed back unchanged, cast to byte;
                // values above 255 would wrap. Only the two register sets come from the dialog.
                result                                  = personalization.updatePersonalizationSettings((byte) personalization.NumberOfUserDataFiles,
                        form.SelectedOptionRegisters, form.SelectedSecurityRegisters);

                // The user state is set only after the settings were written successfully, so the
                // card is not locked with half-applied settings.
                if (result && form.SelectedLifeCycleState == LIFE_CYCLE_STATE.User)
                {
                    result                              = personalization.setToUserState();
                    if (result)
                    {
                        form.NotifyInformation(localResource.GetString("AreyousureyouwanttosetthecardtoUserState"));
                        // Reassigning SelectedFileSystem redraws the form from the cached file
                        // system for the new state.
                        this.mainExplorerForm.SelectedFileSystem          = this._connection.FileSystem;
                    }
                }

                // Refresh the UI if the Account bit has changed
                if (oldAccountBit != form.SelectedOptionRegisters.Account)
                {
                    // Both branches redraw the form the same way and differ only in the message.
                    // This runs even when the update failed.
                    if (form.SelectedOptionRegisters.Account)
                    {
                        form.NotifyInformation(localResource.GetString("TheAccountFilehasbeenactivatedTheACOS3Filesystemwillberefreshed"));
                        this.mainExplorerForm.SelectedFileSystem          = this._connection.FileSystem;
                    }
                    else
                    {
                        form.NotifyInformation(localResource.GetString("TheAccountFilehasbeendeactivatedTheACOS3Filesystemwillberefreshed"));
                        this.mainExplorerForm.SelectedFileSystem          = this._connection.FileSystem;
                    }
                }

                // The error is reported after any refresh, covering failure of either the settings
                // update or the user-state switch.
                if (!result)
                {
                    form.NotifyError(localResource.GetString("AnerrorwasencounteredwhileattemptingtoupdatethePersonalizationFile") + Environment.NewLine + 
                                        localResource.GetString("Pleaseseethelogsformoreinformation"));
                }
            }
        }

        // Explorer Command Handler: Edit Security File
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        public void editSecurityFile()
        {
            // Each security record the dialog can change is preloaded from the cached security
            // file. That file holds data only if readAcos3FileSystem could read it with the issuer
            // code submitted.
            FormEditSecurityFile form               = new FormEditSecurityFile(this);
            form.Owner                              = this.mainExplorerForm;
            form.SelectedApplicationCode1           = this._connection.FileSystem.Security.ApplicationCode1;
            form.SelectedApplicationCode2           = this._connection.FileSystem.Security.ApplicationCode2;
            form.SelectedApplicationCode3           = this._connection.FileSystem.Security.ApplicationCode3;
            form.SelectedApplicationCode4           = this._connection.FileSystem.Security.ApplicationCode4;
            form.SelectedApplicationCode5           = this._connection.FileSystem.Security.ApplicationCode5;
            form.SelectedCardKey                    = this._connection.FileSystem.Security.CardKey;
            form.SelectedTerminalKey                = this._connection.FileSystem.Security.TerminalKey;
            form.SelectedIssuerCode                 = this._connection.FileSystem.Security.IssuerCode;
            form.SelectedPINCode                    = this._connection.FileSystem.Security.PIN;
            form.SelectedRightHalfCardKey           = this._connection.FileSystem.Security.RightHalfCardKey;
            form.SelectedRightHalfTerminalKey       = this._connection.FileSystem.Security.RightHalfTerminalKey;
            form.ShowDialog();

            // Only Accept writes to the card.
            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                // Gather New Security Keys to Update
                SortedList<Acos3SecurityFile.SECURITY_FILE_RECORD, byte[]> updatedRecords = new SortedList<Acos3SecurityFile.SECURITY_FILE_RECORD, byte[]>();
                // All eleven editable records are written in one call, changed or not. The
                // counters are left to clearSecurityCounters.
                updatedRecords.Add(Acos3SecurityFile.SECURITY_FILE_RECORD.AppCode1, form.SelectedApplicationCode1);
                updatedRecords.Add(Acos3SecurityFile.SECURITY_FILE_RECORD.AppCode2, form.SelectedApplicationCode2);
                updatedRecords.Add(Acos3SecurityFile.SECURITY_FILE_RECORD.AppCode3, form.SelectedApplicationCode3);
                updatedRecords.Add(Acos3SecurityFile.SECURITY_FILE_RECORD.AppCode4, form.SelectedApplicationCode4);
                updatedRecords.Add(Acos3SecurityFile.SECURITY_FILE_RECORD.AppCode5, form.SelectedApplicationCode5);
                updatedRecords.Add(Acos3SecurityFile.SECURITY_FILE_RECORD.IssuerCode, form.SelectedIssuerCode);
                updatedRecords.Add(Acos3SecurityFile.SECURITY_FILE_RECORD.PIN, form.SelectedPINCode);
                updatedRecords.Add(Acos3SecurityFile.SECURITY_FILE_RECORD.CardKey, form.SelectedCardKey);
                updatedRecords.Add(Acos3SecurityFile.SECURITY_FILE_RECORD.TerminalKey, form.SelectedTerminalKey);
                updatedRecords.Add(Acos3SecurityFile.SECURITY_FILE_RECORD.RightHalfCardKey, form.SelectedRightHalfCardKey); 
                updatedRecords.Add(Acos3SecurityFile.SECURITY_FILE_RECORD.RightHalfTerminalKey, form.SelectedRightHalfTerminalKey);

                // Update the Security file
                bool result = this._connection.FileSystem.Security.updateRecords(updatedRecords);

                // A false result means the security file write failed, and the user is pointed to
                // the logs.
                if (!result)
                {
                    form.NotifyError(localResource.GetString("AnerrorwasencounteredwhileattemptingtoupdatetheSecurityFile") + Environment.NewLine + 
                                        localResource.GetString("Pleaseseethelogsformoreinformation"));
                }
            }
        }

        // Explorer Command Handler: Clear Security Counters
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        public void clearSecurityCounters()
        {
            // A single yes/no confirmation. Any answer other than Yes leaves the card untouched.
            USER_RESPONSE res       = this.mainExplorerForm.AskYesNoQuestion(localResource.GetString("Areyousureyouwanttoresetthesecuritycounters"));
            if (res == USER_RESPONSE.Yes)
            {
                // Gather Security Counter Records to Update
                SortedList<Acos3SecurityFile.SECURITY_FILE_RECORD, byte[]> updatedRecords = new SortedList<Acos3SecurityFile.SECURITY_FILE_RECORD, byte[]>();
                // Each counter record is overwritten with eight zero bytes. The other security
                // records are not part of this write.
                updatedRecords.Add(Acos3SecurityFile.SECURITY_FILE_RECORD.CurrentCounters, new byte[8]);
                updatedRecords.Add(Acos3SecurityFile.SECURITY_FILE_RECORD.StartingCounters, new byte[8]);

                // Update the Security file
                bool result             = this._connection.FileSystem.Security.updateRecords(updatedRecords);

                // Only failure is reported. On success no message is shown and the view is not
                // refreshed.
                if (!result)
                {
                    this.mainExplorerForm.NotifyError(localResource.GetString("Anerrorwasencounteredwhileattemptingtoresetthesecuritycounters") + Environment.NewLine + 
                                                        localResource.GetString("Pleaseseethelogsformoreinformation"));
                }
            }
        }

        // Private: Read All Acos3Files
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        private Acos3FileSystem readAcos3FileSystem()
        {
            // Captured once at the start, so the choice to read the security file matches the
            // issuer code state when reading began.
            bool isSubmittedIC          =  this._connection.IsSubmittedIssuerCode;

            // Progress goes to the connection's logger, bracketed by START and STOP lines so one
            // full read can be picked out in the log.
            this._logger.write(localResource.GetString("ReadingACOS3InternalFilesSTART"), LOG_MESSAGE_TYPE.Information);
            this._logger.writeLine();

            // A new file system object is built for this connection every time. Callers replace
            // the cached one with the result.
            Acos3FileSystem acos3FileSystem     = new Acos3FileSystem(this._connection);
            this._logger.writeLine(localResource.GetString("ReadingManufacturerFile"), LOG_MESSAGE_TYPE.Information);
            // The manufacturer, MCU and personalization files are read in every case.
            acos3FileSystem.Manufacturer.getRecords();

            this._logger.writeLine(localResource.GetString("ReadingMCUFile"), LOG_MESSAGE_TYPE.Information);
            acos3FileSystem.Mcu.getRecords();

            this._logger.writeLine(localResource.GetString("ReadingPersonalizationFile"), LOG_MESSAGE_TYPE.Information);
            acos3FileSystem.Personalization.getRecords();

            // The security file is read only when the issuer code had been submitted; otherwise it
            // is skipped and the skip is logged.
            if (isSubmittedIC)
            {
                this._logger.writeLine(localResource.GetString("ReadingSecurityFile"), LOG_MESSAGE_TYPE.Information);
                acos3FileSystem.Security.getRecords();
            }
            else
            {
                this._logger.writeLine(localResource.GetString("ReadingSecurityFileSkipped"), LOG_MESSAGE_TYPE.Information);
            }

            this._logger.writeLine(localResource.GetString("ReadingUserFileManagementFile"), LOG_MESSAGE_TYPE.Information);
            // The user management file, which holds the user data file entries, is also read in
            // every case.
            acos3FileSystem.UserManagement.getRecords();

            // The account and account security files are read only when the account file reports
            // that it exists. This check follows the personalization read.
            if (acos3FileSystem.Personalization.AccountFile.IsCreated)
            {
                this._logger.writeLine(localResource.GetString("ReadingAccountFile"), LOG_MESSAGE_TYPE.Information);
                acos3FileSystem.Personalization.AccountFile.getRecords();

                this._logger.writeLine(localResource.GetString("ReadingAccountSecurityFile"), LOG_MESSAGE_TYPE.Information);
                acos3FileSystem.Personalization.AccountFile.AccountSecurityFile.getRecords();
            }
            else
            {
                // Both skips are logged so the log shows why these two files hold no data.
                this._logger.writeLine(localResource.GetString("ReadingAccountFileSkippedAccountBitisnotset"), LOG_MESSAGE_TYPE.Information);
                this._logger.writeLine(localResource.GetString("ReadingAccountSecurityFileSkippedAccountBitisnotset"), LOG_MESSAGE_TYPE.Information);
            }

            this._logger.write(localResource.GetString("ReadingACOS3InternalFilesSTOP"), LOG_MESSAGE_TYPE.Information);
            this._logger.writeLine();

            // Returned without being stored. Callers such as showExplorerTool and readAcos3Files
            // cache it on the connection.
            return acos3FileSystem;
        }

        /////////////////////////////////////////////////////////////////////////////////
        public void write(String logEntry, LOG_MESSAGE_TYPE logMessageType)
        {
            // do nothing!
        }

        /////////////////////////////////////////////////////////////////////////////////
        public void write(Apdu apdu)
        {
            // do nothing!
        }

        /////////////////////////////////////////////////////////////////////////////////
        public void write(Apdu apdu, String description)
        {
            // do nothing!
        }

        /////////////////////////////////////////////////////////////////////////////////
        public void write(int rc, ErrorCodes returnCodes)
        {
            // do nothing!
        }

        /////////////////////////////////////////////////////////////////////////////////
        public void writeLine()
        {
            // do nothing!
        }

        /////////////////////////////////////////////////////////////////////////////////
        public void writeLine(String logEntry, LOG_MESSAGE_TYPE logMessageType)
        {
            // do nothing!
        }

        /////////////////////////////////////////////////////////////////////////////////
        public void clear()
        {
            // do nothing!
        }

        /////////////////////////////////////////////////////////////////////////////////
        public String logs
        {
            // Always empty, since the write methods above record nothing.
            get
            {
                return String.Empty;
            }
        }

        // Implementation: EventReset
        /////////////////////////////////////////////////////////////////////////////////
        private void EventReset(Connection connection, RALNONO.StatusInfo statusInfo)
        {
            // The tool rebinds to the connection the event supplies and takes that connection's
            // logger.
            this._connection     = connection;
            this._logger         = this._connection.Logger;

            // Re-subscribes disconnect and reset with the same remove-then-add pairing as
            // ActiveConnection. The file events are not re-subscribed here.
            this._connection.EventDisconnected          -= new delConnectionOperation(EventDisconnected);
            this._connection.EventDisconnected          += new delConnectionOperation(EventDisconnected);

            this._connection.EventReset     -= new delConnectionOperation(EventReset);
            this._connection.EventReset     += new delConnectionOperation(EventReset);

            // Does nothing further while the explorer window is hidden.
            if (this.mainExplorerForm.Visible)
            {
                // Reads the card only if the reset left no cached file system, then redraws the
                // form from the cache.
                if (this._connection.FileSystem == null) this._connection.FileSystem = this.readAcos3FileSystem();

                this.mainExplorerForm.SelectedFileSystem          = this._connection.FileSystem;
            }
        }

        // Implementation: EventDisconnected
        /////////////////////////////////////////////////////////////////////////////////
        private void EventDisconnected(Connection connection, RALNONO.StatusInfo statusInfo)
        {
            // Both subscriptions are dropped first, so no further reset or disconnect call reaches
            // this tool.
            this._connection.EventDisconnected      -= new delConnectionOperation(EventDisconnected);
            this._connection.EventReset             -= new delConnectionOperation(EventReset);

            // Closes the explorer window once the connection is gone.
            this.mainExplorerForm.Close();
        }

        // Implementation: EventFileSystemUpdated
        /////////////////////////////////////////////////////////////////////////////////
        private void EventFileSystemUpdated(Connection connection)
        {
            // FileSystem is set to null after Clearing the Card (resetting it to the Manufacturer State)
            if (connection.FileSystem == null)
            {
                // A visible explorer re-reads the whole card after telling the user. A hidden one
                // is left alone. A non-null file system causes no action.
                if (this.mainExplorerForm.Visible)
                {
                    this.mainExplorerForm.NotifyInformation(localResource.GetString("ThecardwasclearedTheACOS3Filesystemwillberefreshed"));
                    this.readAcos3Files();
                }
            }
        }

        // Implementation: EventFileRecordUpdated
        /////////////////////////////////////////////////////////////////////////////////
        private void EventFileRecordUpdated(Acos3FileId fileId, int recordNo, byte[] record)
        {
            // Only a visible explorer is refreshed. The record number and data passed in are not
            // used; the whole affected file is redrawn.
            if (this.mainExplorerForm.Visible)
            {
                // A file id whose low byte matches none of the six cases leaves file null, and
                // null is then passed to UpdateFile.
                Acos3InternalFile file              = null;
                // The low byte of the file id selects which cached internal file changed.
                switch (fileId.Lsb)
                {
                    case (byte) INTERNAL_FILE_TYPE.Manufacturer:
                        file                        = this._connection.FileSystem.Manufacturer;
                        break;
                    case (byte) INTERNAL_FILE_TYPE.Personalization:
                        file                        = this._connection.FileSystem.Personalization;
                        break;
                    case (byte) INTERNAL_FILE_TYPE.Security:
                        file                        = this._connection.FileSystem.Security;
                        break;
                    case (byte) INTERNAL_FILE_TYPE.UserManagement:
                        file                        = this._connection.FileSystem.UserManagement;
                        break;
                    case (byte) INTERNAL_FILE_TYPE.Account:
                        // The account and account security files are reached through the
                        // personalization file, as in readAcos3FileSystem.
                        file                        = this._connection.FileSystem.Personalization.AccountFile;
                        break;
                    case (byte) INTERNAL_FILE_TYPE.AccountSecurity:
                        file                        = this._connection.FileSystem.Personalization.AccountFile.AccountSecurityFile;
                        break;
                }

                // The form redraws this one file from the cached object, without reading the card
                // again.
                this.mainExplorerForm.UpdateFile(file);
            }
        }
    }
}
