using System;

namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// This class represents an Access Mode found in an ACOS6-SAM file's Security
	/// Attribute Compact.  Each Access Mode specifies under which condition and
	/// and Security Environment certain file operations are allowed.  Additionally,
	/// an Access Mode specifies the type of Secure Messaging used before the 
	/// file operation is performed.
	/// </summary>
	public class AccessMode
	{
		protected ACCESS_MODE_TYPE _mode;
		protected ACCESS_MODE_CONDITION _condition;
		protected ACCESS_MODE_CONDITION_TYPE _conditionType;
		protected SECURE_MESSAGING_TYPE _secureMessagingType;
		protected byte _securityEnvironmentId = 0x0;

		/// <summary>
		/// Constructor - the Access Mode type of an Access Mode should be immutable.
		/// </summary>
		/// <param name="mode"></param>
		public AccessMode(ACCESS_MODE_TYPE mode)
		{
			// A new mode allows the operation always, with no secure messaging. The type cannot be
			// changed afterwards.
			_mode = mode;
			_condition = ACCESS_MODE_CONDITION.Always;
			_secureMessagingType = SECURE_MESSAGING_TYPE.None;
			_conditionType = ACCESS_MODE_CONDITION_TYPE.AtLeastOneCondition;
		}

		#region Public Properties

		public ACCESS_MODE_TYPE AccessModeType
		{
			get { return _mode; }
		}

		public ACCESS_MODE_CONDITION AccessModeCondition
		{
			get { return _condition; }
			set { _condition = value; }
		}

		public ACCESS_MODE_CONDITION_TYPE AccessModeConditionType
		{
			get { return _conditionType; }
			set { _conditionType = value; }
		}

		public SECURE_MESSAGING_TYPE SecureMessagingType
		{
			get { return _secureMessagingType; }
			set { _secureMessagingType = value; }
		}

		public byte SecurityEnvironmentId
		{
			get { return _securityEnvironmentId; }
			set { _securityEnvironmentId = value; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns two bytes: the mode type, then the condition byte. Always gives 0x00 and Never
		/// 0xFF. For a security environment, the low nibble is the SE id, 0x80 means all conditions
		/// must hold, and 0x40 or 0x50 selects MAC only or encryption with MAC. Example: SE 3,
		/// AllConditions and MACOnly give 0xC3. Any other condition leaves 0x00.
		/// </summary>
		public byte[] toBytes()
		{
			byte[] accessMode = new byte[2];
			accessMode[0] = (byte)_mode;

			switch (_condition)
			{
				case ACCESS_MODE_CONDITION.Always:
					accessMode[1] = 0x00;
					break;
				case ACCESS_MODE_CONDITION.Never:
					accessMode[1] = 0xFF;
					break;
				case ACCESS_MODE_CONDITION.SecurityEnvironmentId:
					// Only the low four bits of the SE id are kept, so ids above 15 lose their
					// high bits.
					accessMode[1] = System.Convert.ToByte(System.Convert.ToInt32(_securityEnvironmentId) & 0x0F);

					if (_conditionType == ACCESS_MODE_CONDITION_TYPE.AllConditions)
						accessMode[1] = System.Convert.ToByte(System.Convert.ToInt32(accessMode[1]) | 0x80);

					if (_secureMessagingType == SECURE_MESSAGING_TYPE.MACOnly)
						accessMode[1] = System.Convert.ToByte(System.Convert.ToInt32(accessMode[1] | 0x40));
					else if (_secureMessagingType == SECURE_MESSAGING_TYPE.ISOEncryptionAndMAC)
						accessMode[1] = System.Convert.ToByte(System.Convert.ToInt32(accessMode[1] | 0x50));

					break;
			}

			return accessMode;
		}
		#endregion
	}
}
