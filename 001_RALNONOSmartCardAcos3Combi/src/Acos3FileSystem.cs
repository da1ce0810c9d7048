/*
 * Builds the seven internal files of one card as one set, gives them a shared Acos3Combi and
 * relays their read and update events. The personalization file is created first and passed to the
 * user management and security files. The account and account security files are taken from it, so
 * all of these share objects rather than holding copies. Reading the manufacturer file sets the
 * life-cycle state and the record numbering of every file, so it needs reading before the others
 * whenever their numbering depends on it.
 */
using System.Security.Cryptography;

namespace RALNONO.SmartCard.Acos3Combi
{
	public class Acos3FileSystem
	{
		#region Private Variables
		private bool _isOnline;
		private Acos3Combi _acos3;
		private Acos3InternalFile[] _files;
		private Acos3McuFile _mcuFile;
		private Acos3ManufacturerFile _manufacturerFile;
		private Acos3PersonalizationFile _persoFile;
		private Acos3UserManagementFile _userFile;
		private Acos3SecurityFile _securityFile;
		/// <summary>
		/// Holds the enum's default value until a manufacturer or personalization read updates it.
		/// </summary>
		private LIFE_CYCLE_STATE _lifeCycleState;
		#endregion

		#region Public Events
		public event delAcos3InternalFileRead EventAcos3InternalFileRead;
		public event delAcos3InternalFileUpdated EventAcos3InternalFileUpdated;
		#endregion

		#region Public Functions
		#region Constructors
		public Acos3FileSystem()
		{
			_isOnline = false;
			_acos3 = null;
			_mcuFile = new Acos3McuFile();
			_persoFile = new Acos3PersonalizationFile();
			_manufacturerFile = new Acos3ManufacturerFile();
			_userFile = new Acos3UserManagementFile(_persoFile);
			_securityFile = new Acos3SecurityFile(_persoFile);
			// The order in this array is the order in which card propagation and numbering updates
			// walk the files.
			_files = new Acos3InternalFile[7];

			_files[0] = _mcuFile;
			_files[1] = _manufacturerFile;
			_files[2] = _persoFile;
			_files[3] = _securityFile;
			_files[4] = _userFile;
			_files[5] = _persoFile.AccountFile;
			_files[6] = _persoFile.AccountFile.AccountSecurityFile;

			foreach (Acos3InternalFile file in _files)
			{
				// Removing the handler before adding it leaves exactly one subscription per file.
				file.EventAcos3InternalFileRead -= new delAcos3InternalFileRead(EventHandlerAcos3InternalFileRead);
				file.EventAcos3InternalFileRead += new delAcos3InternalFileRead(EventHandlerAcos3InternalFileRead);
				file.EventAcos3InternalFileUpdated -= new delAcos3InternalFileUpdated(EventHandlerAcos3InternalFileUpdated);
				file.EventAcos3InternalFileUpdated += new delAcos3InternalFileUpdated(EventHandlerAcos3InternalFileUpdated);
			}
		}

		public Acos3FileSystem(Acos3Combi acos3)
		{
			// _acos3 is set here and again through the Acos3 setter below; only the setter passes
			// the card on to the files.
			_isOnline = true;
			_acos3 = acos3;
			_mcuFile = new Acos3McuFile();
			_persoFile = new Acos3PersonalizationFile();
			_manufacturerFile = new Acos3ManufacturerFile();
			_userFile = new Acos3UserManagementFile(_persoFile);
			_securityFile = new Acos3SecurityFile(_persoFile);
			_files = new Acos3InternalFile[7];
			
			_files[0] = _mcuFile;
			_files[1] = _manufacturerFile;
			_files[2] = _persoFile;
			_files[3] = _securityFile;
			_files[4] = _userFile;
			_files[5] = _persoFile.AccountFile;
			_files[6] = _persoFile.AccountFile.AccountSecurityFile;

			foreach (Acos3InternalFile file in _files)
			{
				file.EventAcos3InternalFileRead -= new delAcos3InternalFileRead(EventHandlerAcos3InternalFileRead);
				file.EventAcos3InternalFileRead += new delAcos3InternalFileRead(EventHandlerAcos3InternalFileRead);                
				file.EventAcos3InternalFileUpdated -= new delAcos3InternalFileUpdated(EventHandlerAcos3InternalFileUpdated);
				file.EventAcos3InternalFileUpdated += new delAcos3InternalFileUpdated(EventHandlerAcos3InternalFileUpdated);
			}
			Acos3 = acos3;
		}
		#endregion

		#region Getters and Setters
		public bool IsOnline
		{
			get { return _isOnline; }
		}
		public Acos3Combi Acos3
		{
			get { return _acos3; }
			set
			{
				_acos3 = value;
				if (_acos3 != null)
					_isOnline = true;
				else
					_isOnline = false;

				// Every file gets the same card and goes online or offline together with the file
				// system.
				foreach (Acos3InternalFile file in _files)
				{
					file.Acos3 = value;
				}
			}
		}
		public Acos3InternalFile[] Files
		{
			get { return _files; }
		}
		public Acos3McuFile Mcu
		{
			get { return _mcuFile; }
		}
		public Acos3ManufacturerFile Manufacturer
		{
			get { return _manufacturerFile; }
		}
		public Acos3PersonalizationFile Personalization
		{
			get { return _persoFile; }
		}
		public Acos3UserManagementFile UserManagement
		{
			get { return _userFile; }
		}
		public Acos3SecurityFile Security
		{
			get { return _securityFile; }
		}

		public LIFE_CYCLE_STATE LifeCycleState
		{
			get { return _lifeCycleState; }
		}
		#endregion
		#endregion

		#region Private Functions
		#region Events
		private void EventHandlerAcos3InternalFileRead(Acos3InternalFile file)
		{
			switch (file.FileType)
			{
				case INTERNAL_FILE_TYPE.Manufacturer:
				{
					// A blown fuse moves the state to Personalization; otherwise it stays
					// Manufacturer.
					if (((Acos3ManufacturerFile)file).FuseIsBlown)
						_lifeCycleState = LIFE_CYCLE_STATE.Personalization;
					else
						_lifeCycleState = LIFE_CYCLE_STATE.Manufacturer;

					foreach (Acos3InternalFile aFile in _files)
					{
						// The manufacturer file's numbering is copied to every file, itself
						// included.
						aFile.RecordNumbering = ((Acos3ManufacturerFile)file).RecordNumbering;
					}
				}
				break;

				case INTERNAL_FILE_TYPE.Personalization:
				{
					// While the manufacturer file still reports the manufacturer stage, the
					// personalization file's own state is ignored.
					if (LifeCycleState != LIFE_CYCLE_STATE.Manufacturer)
						_lifeCycleState = Personalization.LifeCycleState;
				}
				break;
			}

			// Relayed after the state updates, so listeners see the new LifeCycleState.
			if (EventAcos3InternalFileRead != null)
				EventAcos3InternalFileRead(file);
		}
		private void EventHandlerAcos3InternalFileUpdated(Acos3InternalFile file)
		{
			if (EventAcos3InternalFileUpdated != null)
				EventAcos3InternalFileUpdated(file);
		}
		#endregion
		#endregion
	}

}; // namespace RALNONO.SmartCard.Acos3Combi
