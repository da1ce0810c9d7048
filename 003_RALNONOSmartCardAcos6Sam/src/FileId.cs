using System;

namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// FileId.
	/// </summary>
	public class FileId 
	{
		/// <summary>
		/// Msb.
		/// </summary>
		public byte Msb;

		/// <summary>
		/// Lsb.
		/// </summary>
		public byte Lsb;

		/// <summary>
		/// FileId.
		/// </summary>
		/// <param name="hi"></param>
		/// <param name="lo"></param>
		public FileId(byte hi, byte lo)
		{
			Msb = hi;
			Lsb = lo;
		}

		/// <summary>
		/// FileId.
		/// </summary>
		/// <param name="fileId"></param>
		public FileId(byte[] fileId)
		{
			// Needs at least two elements; only the first two are read.
			Msb = fileId[0];
			Lsb = fileId[1];
		}

		/// <summary>
		/// GetBytes.
		/// </summary>
		/// <returns></returns>
		public byte[] getBytes()
		{
			byte[] d = new byte[2];
			d[0] = Msb;
			d[1] = Lsb;
			return d;
		}

		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// For example, Msb 0x3F and Lsb 0x00 print as "3F 00".
			string d = Msb.ToString ("X2") + " " + Lsb.ToString ("X2");
			return d;
		}

		/// <summary>
		/// Equals method.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			// Null casts to null and is rejected below; any other type throws
			// InvalidCastException.
			FileId f = (FileId)obj;
			if((object)f==null) return (false);
			if(Msb==f.Msb && Lsb==f.Lsb) return (true);
			return (false);
		}

		/// <summary>
		/// Equality operator method.
		/// </summary>
		/// <param name="id1"></param>
		/// <param name="id2"></param>
		/// <returns></returns>
		public static bool operator ==(FileId id1, FileId id2)
		{
			// Cast to object so this compares references; using == on FileId here would call this
			// operator again and never return.
			if((object)id1==null) return ((object)id2==null);
			return (id1.Equals(id2));
		}

		/// <summary>
		/// Inequality operator method.
		/// </summary>
		/// <param name="id1"></param>
		/// <param name="id2"></param>
		/// <returns></returns>
		public static bool operator !=(FileId id1, FileId id2)
		{
			if((object)id1==null) return ((object)id2!=null);
			return (!id1.Equals(id2));
		}
	}
}
