using System.Collections.Generic;

namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// The Security Attribute Compact of a file: an AM byte with one bit per access mode held,
	/// followed by one SC byte per mode, from the highest bit down.
	/// </summary>
	public class SecurityAttributeCompact
	{
		protected Dictionary<ACCESS_MODE_TYPE, AccessMode> accessModes = new Dictionary<ACCESS_MODE_TYPE, AccessMode>();

		/// <summary>
		/// Example: an EF's seven modes, all Always except CreateDF Never, give
		/// 7F 00 00 00 00 FF 00 00.
		/// </summary>
		public byte[] toBytes()
		{
			List<ACCESS_MODE_TYPE> modes = new List<ACCESS_MODE_TYPE>(accessModes.Keys);
			modes.Sort();
			modes.Reverse();

			byte[] sac = new byte[1 + modes.Count];
			for (int i = 0; i < modes.Count; i++)
			{
				sac[0] |= (byte)modes[i];
				sac[i + 1] = accessModes[modes[i]].toBytes()[1];
			}
			return sac;
		}
	}
}
