/*
 * Builds the security attribute set for an internal record file, such as key or PIN files, from
 * seven access modes in the inherited accessModes dictionary, keyed by ACCESS_MODE_TYPE. Each one
 * starts with condition Always, no secure messaging and AtLeastOneCondition, and only CreateDF is
 * then set to Never. The properties read and replace entries by key. The SetKey and GetKey
 * properties map to the CreateEF and DeleteChild entries.
 */
namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// This class represents and Access Mode that is concerned with an 
	/// internal record file.
	/// </summary>
	public class SecurityAttributeCompactForInternalEF : SecurityAttributeCompact
	{
		public SecurityAttributeCompactForInternalEF()
		{
			accessModes.Add(ACCESS_MODE_TYPE.DeleteSelf, new AccessMode(ACCESS_MODE_TYPE.DeleteSelf));
			accessModes.Add(ACCESS_MODE_TYPE.Terminate, new AccessMode(ACCESS_MODE_TYPE.Terminate));
			accessModes.Add(ACCESS_MODE_TYPE.Activate, new AccessMode(ACCESS_MODE_TYPE.Activate));
			accessModes.Add(ACCESS_MODE_TYPE.Deactivate, new AccessMode(ACCESS_MODE_TYPE.Deactivate));
			accessModes.Add(ACCESS_MODE_TYPE.CreateDF, new AccessMode(ACCESS_MODE_TYPE.CreateDF));
			// Entries are added with Add, so each type appears once; adding a type a second time
			// would throw.
			accessModes[ACCESS_MODE_TYPE.CreateDF].AccessModeCondition = ACCESS_MODE_CONDITION.Never;
			accessModes.Add(ACCESS_MODE_TYPE.CreateEF, new AccessMode(ACCESS_MODE_TYPE.CreateEF));
			accessModes.Add(ACCESS_MODE_TYPE.DeleteChild, new AccessMode(ACCESS_MODE_TYPE.DeleteChild));
		}

		#region Public Properties

		public AccessMode DeleteSelf
		{
			get { return accessModes[ACCESS_MODE_TYPE.DeleteSelf]; }
			// The setter replaces the entry by key without checking the new AccessMode's own type,
			// so the two can differ.
			set { accessModes[ACCESS_MODE_TYPE.DeleteSelf] = value; }
		}

		public AccessMode Terminate
		{
			get { return accessModes[ACCESS_MODE_TYPE.Terminate]; }
			set { accessModes[ACCESS_MODE_TYPE.Terminate] = value; }
		}

		public AccessMode Activate
		{
			get { return accessModes[ACCESS_MODE_TYPE.Activate]; }
			set { accessModes[ACCESS_MODE_TYPE.Activate] = value; }
		}

		public AccessMode Deactivate
		{
			get { return accessModes[ACCESS_MODE_TYPE.Deactivate]; }
			set { accessModes[ACCESS_MODE_TYPE.Deactivate] = value; }
		}

		public AccessMode SetKey
		{
			// SetKey reads and writes the CreateEF entry, whose AccessMode carries the CreateEF
			// type unless replaced.
			get { return accessModes[ACCESS_MODE_TYPE.CreateEF]; }
			set { accessModes[ACCESS_MODE_TYPE.CreateEF] = value; }
		}

		public AccessMode GetKey
		{
			// GetKey reads and writes the DeleteChild entry, whose AccessMode carries the
			// DeleteChild type unless replaced.
			get { return accessModes[ACCESS_MODE_TYPE.DeleteChild]; }
			set { accessModes[ACCESS_MODE_TYPE.DeleteChild] = value; }
		}
		#endregion
	}
}
