using System.IO;
using System.Runtime.CompilerServices;
using KqfWvB8lroiEAVZRmj;
using LicenseHelper.Helpers;

namespace LicenseHelper
{
	/// <summary>
	/// Readable front to the runtime codec o1aFHjXkCD9Jx15xeU: its members hand on to that one.
	/// </summary>
	internal sealed partial class LicenseCodec
	{
		/// <summary>
		/// The machine key: the digest of the machine code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] GetMachineKey()
		{
			return o1aFHjXkCD9Jx15xeU.Sha256(o1aFHjXkCD9Jx15xeU.MachineCode.GetCode());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] Decrypt(MemoryStream data, bool useManagedKey)
		{
			return new o1aFHjXkCD9Jx15xeU().c1ovqJ3dmW(data, useManagedKey);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] Decrypt(MemoryStream data, byte[] key, bool search)
		{
			return new XmlEncryptionHelper().DecryptData(data, key, search);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] Transform(MemoryStream data, bool useManagedKey)
		{
			return new o1aFHjXkCD9Jx15xeU().Encrypt(data, useManagedKey);
		}
	}
}
