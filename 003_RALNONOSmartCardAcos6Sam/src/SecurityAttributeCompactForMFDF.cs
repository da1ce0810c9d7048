/*
 * Sets up the seven access modes that a master or dedicated file's compact security attribute can
 * carry. Each is stored in the inherited accessModes collection, keyed by ACCESS_MODE_TYPE, and is
 * reachable through a property that reads or replaces that entry. The properties index the
 * collection directly, so they depend on the constructor having added every key first.
 */
namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// This class represents the Access Modes of a master or dedicated file.
	/// </summary>
	public class SecurityAttributeCompactForMFDF : SecurityAttributeCompact
	{
		/// <summary>
		/// Every entry starts as Always.
		/// </summary>
		public SecurityAttributeCompactForMFDF()
		{
			// Each of the seven keys is added exactly once here, so each property below has an
			// entry to read or replace.
			accessModes.Add(ACCESS_MODE_TYPE.DeleteSelf, new AccessMode(ACCESS_MODE_TYPE.DeleteSelf));
			accessModes.Add(ACCESS_MODE_TYPE.Terminate, new AccessMode(ACCESS_MODE_TYPE.Terminate));
			accessModes.Add(ACCESS_MODE_TYPE.Activate, new AccessMode(ACCESS_MODE_TYPE.Activate));
			accessModes.Add(ACCESS_MODE_TYPE.Deactivate, new AccessMode(ACCESS_MODE_TYPE.Deactivate));
			accessModes.Add(ACCESS_MODE_TYPE.CreateDF, new AccessMode(ACCESS_MODE_TYPE.CreateDF));
			accessModes.Add(ACCESS_MODE_TYPE.CreateEF, new AccessMode(ACCESS_MODE_TYPE.CreateEF));
			accessModes.Add(ACCESS_MODE_TYPE.DeleteChild, new AccessMode(ACCESS_MODE_TYPE.DeleteChild));
		}

		#region Public Properties

		/// <summary>
		/// The setter puts a new AccessMode in place of the stored one instead of changing it, so
		/// an AccessMode object a caller fetched earlier no longer belongs to this attribute.
		/// </summary>
		public AccessMode DeleteSelf
		{
			get { return accessModes[ACCESS_MODE_TYPE.DeleteSelf]; }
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

		public AccessMode CreateDF
		{
			get { return accessModes[ACCESS_MODE_TYPE.CreateDF]; }
			set { accessModes[ACCESS_MODE_TYPE.CreateDF] = value; }
		}

		public AccessMode CreateEF
		{
			get { return accessModes[ACCESS_MODE_TYPE.CreateEF]; }
			set { accessModes[ACCESS_MODE_TYPE.CreateEF] = value; }
		}

		public AccessMode DeleteChild
		{
			get { return accessModes[ACCESS_MODE_TYPE.DeleteChild]; }
			set { accessModes[ACCESS_MODE_TYPE.DeleteChild] = value; }
		}
		#endregion
	}
}
