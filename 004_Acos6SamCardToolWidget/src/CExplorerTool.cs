/*
 * Drives an ACOS6-SAM card explorer window over one card connection, and turns the window's
 * dialogs into card commands. The host sets ActiveConnection first: that wires the reset and
 * disconnect handlers and takes the connection's logger, which later logging calls depend on.
 * showExplorerTool reads card information and the file tree once, caches both on the connection,
 * and opens the form. Later actions each show a dialog if needed, send one or two commands, and
 * report success from the status word. closeExplorerTool and the disconnect handler both detach
 * the event handlers.
 */
using System;
using RALNONO.SmartCard;
using System.Text;
using RALNONO.SmartCard.Acos6Sam;
using RALNONO.Utilities;
using Acos6SamCardToolWidget.CardExplorer;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// Holds the connection, logger and explorer form shared by every command method, so each
    /// method acts on whichever connection was last assigned or adopted on reset.
    /// </summary>
    public class CExplorerTool
    {
        /// <summary>
        /// Stored and exposed, but the card methods below talk to _connection rather than to the
        /// session.
        /// </summary>
        private Session _session;
        /// <summary>
        /// Null until ActiveConnection is set; most methods dereference it without checking.
        /// </summary>
        private Connection _connection;
        private FormExplorer _mainExplorerForm;
        /// <summary>
        /// Taken from the connection whenever one is assigned or adopted on reset, unless Logger is
        /// set directly afterwards.
        /// </summary>
        private ILogger _logger;


        public CExplorerTool( Session session )
        {
            _session = session;
            _connection = null;
            // The logger stays null until ActiveConnection or Logger is set, so the read methods'
            // logging needs one of those first.
            _logger = null;
            _mainExplorerForm = null;
        }

        public Session Session
        {
            set
            {
                _session = value;
            }
            get
            {
                return _session;
            }
        }

        public Connection ActiveConnection
        {
            set
            {
                // The logger is replaced on every assignment, so a logger set earlier through
                // Logger is overwritten.
                _connection = value;
                _logger = value.Logger;
                // Removing before adding keeps exactly one handler for this instance even if the
                // setter runs repeatedly, because delegate removal matches by target and method,
                // not by delegate instance.
                _connection.EventDisconnected -= new delConnectionOperation( EventDisconnected );
                _connection.EventDisconnected += new delConnectionOperation( EventDisconnected );
                _connection.EventReset -= new delConnectionOperation( EventReset );
                _connection.EventReset += new delConnectionOperation( EventReset );
            }
            get
            {
                return _connection;
            }
        }

        public FormExplorer MainExplorerForm
        {
            set
            {
                _mainExplorerForm = value;
            }
            get
            {
                return _mainExplorerForm;
            }
        }

        public ILogger Logger
        {
            set
            {
                _logger = value;
            }
            get
            {
                return _logger;
            }
        }
        /// <summary>
        /// Creates a fresh explorer form on every call, so MainExplorerForm always refers to the
        /// latest window.
        /// </summary>
        public void showExplorerTool( FormNotifier parentForm )
        {
            MainExplorerForm = new FormExplorer( this );
            try
            {
                // A non-null FileSystem means an earlier call already read the card, so the slow
                // read and the confirmation question are skipped.
                if ( null == _connection.FileSystem )
                {
                    StringBuilder messageData = new StringBuilder();
                    messageData.AppendLine( "This will read the ACOS6-SAM File Structure. This operation may take some time to complete." );
                    messageData.AppendLine();
                    messageData.AppendLine( "Do you want to continue? " );
                    // Answering No returns before anything is read, and the new form is never
                    // shown.
                    if ( USER_RESPONSE.No == MainExplorerForm.AskYesNoQuestion( messageData.ToString() ) ) return;

                    // Card information is read first because that step reconnects and rejects a
                    // card of the wrong type, before the long file-structure walk starts.
                    _connection.CardInformation = readAcos6SamCardInfo();
                    _connection.FileSystem = readAcos6SamFileSystem();
                }

                MainExplorerForm.Text = "ACOS6-SAM Card Explorer - " + ActiveConnection.ConnectionName;
                MainExplorerForm.CardInformation = _connection.CardInformation;
                MainExplorerForm.SelectedFileSystem = _connection.FileSystem;
                MainExplorerForm.Owner = parentForm;
                MainExplorerForm.Show();
            }
            catch ( System.Exception exception )
            {
                // Any failure, including a wrong-card rejection, reaches the caller as a
                // CardExplorerException carrying only the original message.
                throw new CardExplorerException( exception.Message );
            }
        }

        public void closeExplorerTool( bool closeFromForm )
        {
            // When the close comes from the form itself, the form is already closing, so Close is
            // only called for closes that start elsewhere.
            if ( !closeFromForm )
            {
                if ( !MainExplorerForm.IsDisposed ) MainExplorerForm.Close();
            }

            // The command panels are only re-enabled when the owner is a FormMain; any other owner
            // is just detached.
            FormMain parent = MainExplorerForm.Owner as FormMain;
            if ( parent != null )
            {
                parent.PanelCardProperties.EnableCommandButtons = true;
                parent.PanelFileCommands.EnableCommandButtons = true;
                parent.PanelCardSecurity.EnableCommandButtons = true;
                parent.PanelSAMCommands.EnableCommandButtons = true;
            }

            MainExplorerForm.Owner = null;

            // After this the reset and disconnect events no longer reach this instance until
            // ActiveConnection is assigned again.
            _connection.EventDisconnected -= new delConnectionOperation( EventDisconnected );
            _connection.EventReset -= new delConnectionOperation( EventReset );
        }

        public Acos6SamFileComposite readAcos6SamFileSystem()
        {
            Acos6SamFile acosFile = new Acos6SamFile( ActiveConnection );

            Logger.writeLine();
            Logger.write( "# Reading ACOS6-SAM File Structure - START #", LOG_MESSAGE_TYPE.Information );
            Logger.writeLine();

            Acos6Sam acos = acosFile.Acos6Sam;
            int currentLevel = 1;
            byte[] masterFileId = new byte[2] { 0x3F, 0x00 };
            // The walk starts at level 1 from the master file with no parent, so the returned
            // composite is the root of the tree.
            Acos6SamFileComposite fileSystem = Acos6SamFileComposite.readFileStructure( acos, currentLevel, masterFileId, null );

            Logger.write( "# Reading ACOS6-SAM File Structure - STOP #", LOG_MESSAGE_TYPE.Information );
            Logger.writeLine();

            return fileSystem;
        }

        public Acos6SamCardInformation readAcos6SamCardInfo()
        {
            Acos6SamFile acosFile = new Acos6SamFile( ActiveConnection );
            Acos6SamCardInformation cardInfo = new Acos6SamCardInformation( ActiveConnection );


            // A failed reconnect stops here, before the card version is requested.
            if ( !_connection.reconnect() )
                throw new CardExplorerException( "No smart card detected" );

            byte[] cardVerResponse;

            Apdu apdu = _connection.getCardVersion( out cardVerResponse );

            // Both byte arrays are turned into text and tested with Contains, so the fixed
            // signature may appear anywhere in the version response.
            if ( !Utilities.hexToAscii( cardVerResponse ).Contains( Utilities.hexToAscii( new byte[] { 0x41, 0x43, 0x4F, 0x53, 0x06 } ) ) )
                throw new CardExplorerException( "Card inserted is not an ACOS6 card" );

            Logger.writeLine();
            Logger.write( "# Reading ACOS6-SAM Card Information - STARt #", LOG_MESSAGE_TYPE.Information );
            Logger.writeLine();

            cardInfo.getCardInfo();

            Logger.write( "# Reading ACOS6-SAM Card Information - STOP #", LOG_MESSAGE_TYPE.Information );
            Logger.writeLine();

            return cardInfo;
        }

        public void resetConnection()
        {
            _connection.reconnect();
        }

        /// <summary>
        /// Selects each identifier in array order and stops at the first failed status. On failure
        /// the card is left in the last directory it reached. An empty array selects nothing and
        /// returns true.
        /// </summary>
        public bool goToCurrentDirectory( FileId[] fileId )
        {
            Apdu apdu;
            for ( int cnt = 0; cnt < fileId.Length; cnt++ )
            {
                apdu = ActiveConnection.selectFile( fileId[cnt].getBytes() );

                if ( !apdu.Response.SW.Success )
                    return false;
            }
            return true;
        }

        public bool createFile( out FileId fileIdToCreate, out USER_RESPONSE response )
        {
            FormCreateFile form = new FormCreateFile();
            form.ShowDialog();
            // Set before the answer is checked, so the out parameter holds 00 00 if the user
            // cancels.
            fileIdToCreate = new FileId( (byte) 0x00, (byte) 0x00 );
            response = form.UserResponse;

            if ( form.UserResponse == USER_RESPONSE.Accept )
            {
                Apdu apdu;
                byte[] fileDefinition = form.SelectedFileDefinition.getFileDefinitionBytes();
                fileIdToCreate = form.SelectedFileDefinition.FileId;

                apdu = ActiveConnection.createFile( fileDefinition, (byte) fileDefinition.Length );

                if ( !apdu.Response.SW.Success )
                    return false;

            }
            // Also returns true when the user did not accept, so callers must check response to
            // tell a cancel from a successful create.
            return true;
        }

        public bool createMasterFile( out FileId fileIdToCreate, out USER_RESPONSE response )
        {
            FormCreateFile form = new FormCreateFile();
            // The type is locked to MF (the disabled combo box already reads MF, and the file
            // definition follows it), so this dialog can only define the master file.
            form.SelectedFileType = FILE_TYPE.MF;
            form.FileTypeControl.Enabled = false;
            form.ShowDialog();
            response = form.UserResponse;
            fileIdToCreate = new FileId( (byte) 0x00, (byte) 0x00 );

            if ( form.UserResponse == USER_RESPONSE.Accept )
            {
                Apdu apdu;
                byte[] fileDefinition = form.SelectedFileDefinition.getFileDefinitionBytes();
                fileIdToCreate = form.SelectedFileDefinition.FileId;
                apdu = ActiveConnection.createFile( fileDefinition, (byte) fileDefinition.Length );

                if ( !apdu.Response.SW.Success )
                    return false;

            }
            return true;
        }

        /// <summary>
        /// Logs the challenge only on a success status, but returns whatever array the connection
        /// supplied in either case.
        /// </summary>
        public byte[] getChallenge( CHALLENGE_LENGTH length )
        {
            byte[] cardChallenge = null;
            Apdu apdu = _connection.getChallenge( length, out cardChallenge );
            if ( apdu.Response.SW.Success )
            {
                _logger.write( "Random Number: " + Utilities.hexToString( cardChallenge ), LOG_MESSAGE_TYPE.Information );
                _logger.writeLine();
            }
            return cardChallenge;
        }

        public bool mutualAuthenticateKey( out USER_RESPONSE response )
        {
            FormMutualAuthenticate form = new FormMutualAuthenticate( this );
            form.ShowDialog();
            response = form.UserResponse;

            if ( form.UserResponse == USER_RESPONSE.Accept )
            {
                // An 8-byte card challenge is encrypted with the chosen external key. It is sent
                // with both key indices and the terminal challenge from the dialog.
                byte[] cardChallenge = getChallenge( CHALLENGE_LENGTH.Eight );
                byte[] encryptedChallenge = encryptForMutualAuthentication( cardChallenge, form.SelectedExternalKey, form.SelectedAlgorithm );
                Apdu apdu = _connection.mutualAuthenticate( form.ParameterInternalKeyIndex, form.ParameterExternalKeyIndex,
                                                            encryptedChallenge, form.ParameterTerminalChallenge );

                if ( !apdu.Response.SW.Success )
                    return false;

            }
            return true;
        }

        public bool externalAuthenticateKey( out USER_RESPONSE response )
        {
            FormExternalAuthenticate form = new FormExternalAuthenticate( this );
            form.ShowDialog();
            response = form.UserResponse;

            if ( form.UserResponse == USER_RESPONSE.Accept )
            {
                byte[] cardChallenge = getChallenge( CHALLENGE_LENGTH.Four );
                // The 4-byte challenge goes into bytes 4 to 7 of a zeroed 8-byte block. For
                // example, A1 B2 C3 D4 becomes 00 00 00 00 A1 B2 C3 D4, which fills one cipher
                // block.
                byte[] finalChallenge = new byte[8];
                Array.Copy( cardChallenge, 0, finalChallenge, 4, 4 );
                byte[] encryptedChallenge = encryptForMutualAuthentication( finalChallenge, form.SelectedExternalKey, form.SelectedAlgorithm );
                Apdu apdu = _connection.externalAuthenticate( form.ParameterExternalKeyIndex, encryptedChallenge );

                if ( !apdu.Response.SW.Success )
                    return false;

            }
            return true;
        }

        public bool verifyPin( out USER_RESPONSE response )
        {
            CardExplorer.FormVerify form = new CardExplorer.FormVerify( this );
            form.ShowDialog();
            response = form.UserResponse;

            if ( form.UserResponse == USER_RESPONSE.Accept )
            {
                // PIN id, length and value all come from the dialog, and the length is passed
                // separately from the PIN bytes.
                Apdu apdu = _connection.verify( form.SelectedPINId, form.SelectedLength, form.SelectedPIN );

                if ( !apdu.Response.SW.Success )
                    return false;

            }
            return true;
        }
        public bool getFileInfo( int index, out Acos6SamFileComposite fileStructure )
        {
            Apdu apdu;
            // The out call below replaces this array, so its size of 8 has no effect on the
            // result.
            byte[] fileInfoTlvData = new byte[ 8 ];
            fileStructure = null;

            int total;
            // A failed file-count request ends the method before any file information is
            // requested.
            apdu = ActiveConnection.getFileCount( out total );
            if ( !apdu.Response.SW.Success )
                return false;

            // The cast keeps only the low 8 bits of index. For example, 256 is sent as 0.
            apdu = ActiveConnection.getFileInformation( (byte) index, out fileInfoTlvData );
            if ( !apdu.Response.SW.Success )
                return false;

            // fileStructure stays null on every failure path and is built only from a successful
            // reply.
            fileStructure = new Acos6SamFileComposite( fileInfoTlvData );
            return true;
        }

        public bool getFcpTlvData( Acos6SamFileComposite file, out byte[] fcpTlv )
        {
            fcpTlv = null;
            Apdu apdu = ActiveConnection.selectFile( file.FileId.getBytes() );
            if ( !apdu.Response.SW.Success )
                return false;

            // SW2 from the select status is passed as the length, so GET RESPONSE fetches the FCP
            // bytes the select reported.
            apdu = ActiveConnection.getResponse( apdu.Response.SW.SW2, out fcpTlv );
            if ( !apdu.Response.SW.Success )
                return false;

            return true;
        }

        public bool activateFile( Acos6SamFileComposite file )
        {
            Apdu apdu = ActiveConnection.activateFile( file.FileId );
            if ( !apdu.Response.SW.Success )
                return false;

            return true;
        }

        public bool deactivateFile( Acos6SamFileComposite file )
        {
            Apdu apdu = ActiveConnection.deactivateFile( file.FileId );
            if ( !apdu.Response.SW.Success )
                return false;

            return true;
        }

        public bool activateCard()
        {
            // Selecting the master file first makes the card-level command act from the root,
            // whatever directory was current. A failed select stops before the command is sent.
            Apdu apdu = ActiveConnection.selectFile( new byte[2] { 0x3F, 0x00 } );
            if ( !apdu.Response.SW.Success )
                return false;

            apdu = ActiveConnection.activateCard();
            if ( !apdu.Response.SW.Success )
                return false;

            return true;
        }

        public bool deactivateCard()
        {
            Apdu apdu = ActiveConnection.selectFile( new byte[2] { 0x3F, 0x00 } );
            if ( !apdu.Response.SW.Success )
                return false;

            apdu = ActiveConnection.deactivateCard();
            if ( !apdu.Response.SW.Success )
                return false;

            return true;
        }

        public bool clearCard()
        {
            // Sent without selecting any file first, unlike activateCard and deactivateCard.
            Apdu apdu = ActiveConnection.clearCard();
            if ( !apdu.Response.SW.Success )
                return false;

            return true;
        }

        /// <summary>
        /// Sends the same delete command as deleteChild and differs only in taking the identifier
        /// from a tree node.
        /// </summary>
        public bool deleteSelf( Acos6SamFileComposite file )
        {
            Apdu apdu = ActiveConnection.deleteFile( file.FileId );
            if ( !apdu.Response.SW.Success )
                return false;

            return true;
        }

        public bool deleteChild( FileId fileId )
        {
            Apdu apdu = ActiveConnection.deleteFile( fileId );
            if ( !apdu.Response.SW.Success )
                return false;

            return true;
        }

        public bool terminateElementaryFile( Acos6SamFileComposite file )
        {
            Apdu apdu = ActiveConnection.terminateElementaryFile( file.FileId );
            if ( !apdu.Response.SW.Success )
                return false;

            return true;
        }

        public bool terminateDedicatedFile( Acos6SamFileComposite file )
        {
            Apdu apdu = ActiveConnection.terminateDedicatedFile( file.FileId );
            if ( !apdu.Response.SW.Success )
                return false;

            return true;
        }

        /// <summary>
        /// DES is chosen only for ENCRYPTION_ALGORITHM.DES, with an 8-byte key length. Every other
        /// value goes to triple DES with 16 and 8 passed as they stand. Both use ECB, so each
        /// 8-byte block is encrypted on its own.
        /// </summary>
        public byte[] encryptForMutualAuthentication( byte[] cardChallenge,
                                                      byte[] terminalKey,
                                                      ENCRYPTION_ALGORITHM algorithm )
        {
            byte[] encryptedChallenge = null;
            if ( algorithm == ENCRYPTION_ALGORITHM.DES )
                encryptedChallenge = Utilities.encryptDes( cardChallenge, terminalKey, 8, CipherMode.ECB );
            else
                encryptedChallenge = Utilities.encrypt3Des( cardChallenge, terminalKey, 16, CipherMode.ECB, 8 );

            return encryptedChallenge;
        }

        /// <summary>
        /// Adopts the connection passed by the event, because after a reset that object may be the
        /// one to use. The logger and both handlers are then rebound to it with the same
        /// remove-then-add step as the setter.
        /// </summary>
        private void EventReset( Connection connection, RALNONO.StatusInfo statusInfo )
        {
            _connection = connection;
            _logger = connection.Logger;
            _connection.EventDisconnected -= new delConnectionOperation( EventDisconnected );
            _connection.EventDisconnected += new delConnectionOperation( EventDisconnected );
            _connection.EventReset -= new delConnectionOperation( EventReset );
            _connection.EventReset += new delConnectionOperation( EventReset );

            if ( MainExplorerForm.Visible )
            {
            }
        }

        /// <summary>
        /// Detaches both handlers before closing the form, so this instance gets no further events
        /// from the dropped connection.
        /// </summary>
        private void EventDisconnected( Connection connection, RALNONO.StatusInfo statusInfo )
        {
            _connection.EventDisconnected -= new delConnectionOperation( EventDisconnected );
            _connection.EventReset -= new delConnectionOperation( EventReset );
            MainExplorerForm.Close();
        }

    } // class CExplorerTool

} // namespace Acos6SamCardToolWidget
