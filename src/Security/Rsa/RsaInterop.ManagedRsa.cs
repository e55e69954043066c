using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Security.Rsa
{
	internal sealed partial class RsaInterop
	{
		/// <summary>
		/// The key parts and the block operations, as RsaKey holds them. A key is
		/// loaded through ImportParameters, or FromXmlString, which hands on to it.
		/// </summary>
		internal partial class ManagedRsa
		{
			/// <summary>
			/// The DigestInfo prefix of an MD5 digest (PKCS #1 v1.5), with its algorithm byte (13)
			/// zeroed: VerifyPkcs1Signature checks that byte by itself.
			/// </summary>
			private static byte[] gC2sW3VNkj;

			// Key length in bytes; signatures and blocks have this length.
			private int r3us2PUEk3;

			private BigNumber lDhspYvoO9;
			private BigNumber LvnszKte1m;
			private BigNumber keyP;
			private BigNumber keyQ;
			private BigNumber keyDP;
			private BigNumber keyDQ;
			private BigNumber keyInverseQ;
			private BigNumber keyD;

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ManagedRsa()
			{
				EnsureInitialized();
				gC2sW3VNkj = new byte[] { 0x30, 0x20, 0x30, 0x0c, 0x06, 0x08, 0x2a, 0x86, 0x48, 0x86, 0xf7, 0x0d, 0x02, 0x00, 0x05, 0x00, 0x04, 0x10 };
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void ImportParameters(RSAParameters parameters)
			{
				lDhspYvoO9 = new BigNumber(parameters.Modulus);
				LvnszKte1m = new BigNumber(parameters.Exponent);
				keyP = !IsSameReference(parameters.P, null) ? new BigNumber(parameters.P) : null;
				keyQ = !IsSameReference(parameters.Q, null) ? new BigNumber(parameters.Q) : null;
				keyDP = !IsSameReference(parameters.DP, null) ? new BigNumber(parameters.DP) : null;
				keyDQ = !IsSameReference(parameters.DQ, null) ? new BigNumber(parameters.DQ) : null;
				keyInverseQ = !IsSameReference(parameters.InverseQ, null) ? new BigNumber(parameters.InverseQ) : null;
				keyD = !IsSameReference(parameters.D, null) ? new BigNumber(parameters.D) : null;
				// The key length follows the modulus, so blocks and signatures are sized to it.
				r3us2PUEk3 = lDhspYvoO9.WX4fHREIha().Length;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override RSAParameters ExportParameters(bool includePrivateParameters)
			{
				RSAParameters parameters = default(RSAParameters);
				parameters.Modulus = lDhspYvoO9.WX4fHREIha();
				parameters.Exponent = LvnszKte1m.WX4fHREIha();
				if (includePrivateParameters)
				{
					parameters.P = keyP.WX4fHREIha();
					parameters.Q = keyQ.WX4fHREIha();
					parameters.DP = keyDP.WX4fHREIha();
					parameters.DQ = keyDQ.WX4fHREIha();
					parameters.InverseQ = keyInverseQ.WX4fHREIha();
					parameters.D = keyD.WX4fHREIha();
				}
				return parameters;
			}

			/// <summary>
			/// The public operation on one block of exactly the key length.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] lUgs6rKLSZ(byte[] data)
			{
				if (data.Length != r3us2PUEk3)
					throw new System.ArgumentException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29758));
				if (IsSameReference(lDhspYvoO9, null))
					throw new System.ArgumentException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29830));
				BigNumber value = new BigNumber(data);
				if (IsGreaterOrEqual(value, lDhspYvoO9))
					throw new System.ArgumentException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29856));
				value = (BigNumber)ModPow(value, LvnszKte1m, lDhspYvoO9);
				return PadToLength((byte[])GetBigNumberBytes(value), r3us2PUEk3);
			}

			/// <summary>
			/// The private operation on one block of exactly the key length.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] ApplyPrivateExponent(byte[] data)
			{
				if (data.Length != r3us2PUEk3)
					throw new System.ArgumentException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29758));
				if (IsSameReference(keyD, null))
					throw new System.ArgumentException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29902));
				BigNumber value = new BigNumber(data);
				if (IsGreaterOrEqual(value, lDhspYvoO9))
					throw new System.ArgumentException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29856));
				value = (BigNumber)ModPow(value, keyD, lDhspYvoO9);
				return PadToLength((byte[])GetBigNumberBytes(value), r3us2PUEk3);
			}
		}
	}
}
