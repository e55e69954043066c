/*
 * Implements RSA verification on BigNumber and reads key parts from XML. VerifyPkcs1Signature
 * applies the same transform that EncryptValue applies to the signature. It accepts only a 00 01
 * block, FF padding and a 00 separator, followed by an 18-byte prefix and a 16-byte hash. The
 * static helpers wrap single framework calls so the key code can pass plain objects. The BigNumber
 * members here hold the digits and build numbers from bytes, words and copies, keeping them
 * trimmed through nBpffpVdVb.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Xml;

namespace Security.Rsa
{
	internal sealed partial class RsaInterop
	{
		internal partial class ManagedRsa : RSA
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool VerifyPkcs1Signature(byte[] hash, byte[] signature)
			{
				int signatureLength = signature.Length;
				// The signature must have exactly r3us2PUEk3 bytes, the count KeySize reports
				// divided by 8.
				if (signatureLength != r3us2PUEk3)
				{
					return false;
				}
				byte[] block = lUgs6rKLSZ(signature);
				if (block[0] != 0 || block[1] != 1)
				{
					return false;
				}
				int blockLength = block.Length;
				// Skips FF bytes; the first byte that is not FF must be the 00 separator. A block
				// that is all FF, or whose separator sits only in the last byte, ends in the false
				// below.
				for (int index = 2; index < blockLength - 1; index++)
				{
					byte current = block[index];
					if (current == 255)
					{
						continue;
					}
					if (current != 0)
					{
						return false;
					}
					// Moves past the separator to the start of the prefix.
					index++;
					// Exactly 34 bytes must follow: 18 of prefix and 16 of hash. For a 128-byte
					// block, bytes 2–92 are FF, the 00 is at 93, index becomes 94, and 128 − 94 =
					// 34.
					if (blockLength - index != 34)
					{
						return false;
					}
					// Byte 13 of the prefix must be 5. It is then set to 0 before the comparison,
					// so the check passes only if gC2sW3VNkj holds 0 at that position.
					if (block[index + 13] != 5)
					{
						return false;
					}
					block[index + 13] = 0;
					if (!BytesEqual(block, index, gC2sW3VNkj, 0, 18))
					{
						return false;
					}
					// Only the first 16 bytes of hash are compared, and a shorter hash throws
					// IndexOutOfRangeException.
					return BytesEqual(block, index + 18, hash, 0, 16);
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool VerifyWrappedSignature(byte[] encodedHash, byte[] signature)
			{
				// The hash compared is the result of DecodeBytes on encodedHash, not encodedHash
				// itself.
				byte[] hash = (byte[])DecodeBytes(encodedHash);
				return VerifyPkcs1Signature(hash, signature);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override byte[] EncryptValue(byte[] rgb)
			{
				// The public-key transform that signature checking also uses.
				return lUgs6rKLSZ(rgb);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override byte[] DecryptValue(byte[] rgb)
			{
				// The private-key transform.
				return ApplyPrivateExponent(rgb);
			}

			public override string KeyExchangeAlgorithm
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29944);
				}
			}

			public override string SignatureAlgorithm
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29978);
				}
			}

			public override int KeySize
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return r3us2PUEk3 * 8;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					// The size comes from the key, so any attempt to set it throws.
					throw new ArgumentException();
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void Dispose(bool disposing)
			{
				// Drops this instance's references to every key number.
				keyD = null;
				lDhspYvoO9 = LvnszKte1m = keyP = keyQ = keyDP = keyDQ = keyInverseQ = null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool BytesEqual(byte[] first, int firstOffset, byte[] second, int secondOffset, int count)
			{
				// Stops at the first mismatch. Both ranges must lie inside their arrays, or
				// IndexOutOfRangeException is thrown.
				for (int i = 0; i < count; i++)
				{
					if (first[i + firstOffset] != second[i + secondOffset])
					{
						return false;
					}
				}
				return true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static byte[] PadToLength(byte[] data, int length)
			{
				int dataLength = data.Length;
				if (dataLength >= length)
				{
					return data;
				}
				byte[] array = new byte[length];
				int padding = length - dataLength;
				for (int i = 0; i < padding; i++)
				{
					array[i] = 0;
				}
				// Puts the data at the right-hand end: {1, 2} padded to 4 gives {0, 0, 1, 2}.
				CopyArray(data, 0, array, padding, dataLength);
				return array;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool ReadKeyValue(XmlReader reader, string name, string expectedName, ref BigNumber value)
			{
				// Compares names ignoring case, so "modulus" matches "Modulus".
				if (CompareStrings(name, expectedName, true) != 0)
				{
					return false;
				}
				string text = (string)ReadXmlString(reader);
				// Text that is not valid base64 throws FormatException, which reaches the caller.
				byte[] buffer = (byte[])DecodeBase64(text);
				// The byte constructor reads the bytes big-endian, the order the XML holds.
				BigNumber number = new BigNumber(buffer);
				value = number;
				return true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void EnsureInitialized()
			{
				Dv6QZPGWSwEJ7pQ085.ajBZlrPRTyiWp69PQo.rNsYVLHzaekBJ();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static XmlNodeType MoveToXmlContent(object reader)
			{
				return ((XmlReader)reader).MoveToContent();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetXmlName(object reader)
			{
				return ((XmlReader)reader).Name;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ReadXmlString(object reader)
			{
				return ((XmlReader)reader).ReadString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsSameReference(object first, object second)
			{
				return object.ReferenceEquals(first, second);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetBigNumberBytes(object number)
			{
				return ((BigNumber)number).WX4fHREIha();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsGreaterOrEqual(object first, object second)
			{
				return (BigNumber)first >= (BigNumber)second;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ModPow(object number, object exponent, object modulus)
			{
				return ((BigNumber)number).CvtfbkgJ9O((BigNumber)exponent, (BigNumber)modulus);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object DecodeBytes(object data)
			{
				return je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.anDS4iPju8((byte[])data);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CopyArray(object source, int sourceIndex, object destination, int destinationIndex, int length)
			{
				Array.Copy((Array)source, sourceIndex, (Array)destination, destinationIndex, length);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int CompareStrings(object first, object second, bool ignoreCase)
			{
				// With ignoreCase, string.Compare compares by the current culture.
				return string.Compare((string)first, (string)second, ignoreCase);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object DecodeBase64(object text)
			{
				return Convert.FromBase64String((string)text);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InitializeArrayFromHandle(object array, RuntimeFieldHandle handle)
			{
				// Fills the array from the static data blob behind the field handle; the array
				// must match that data's size.
				RuntimeHelpers.InitializeArray((Array)array, handle);
			}
		}

		internal partial class BigNumber
		{
			/// <summary>
			/// Starts at 1, so the uint constructor, which never sets Length, gets a one-digit
			/// number.
			/// </summary>
			internal uint Length = 1u;

			/// <summary>
			/// Least significant digit first. The array may be longer than Length, and only the
			/// first Length digits count.
			/// </summary>
			internal uint[] Digits;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public BigNumber(DigitHolder holder, uint length)
			{
				// Every digit starts at zero, and Length is the full count until something trims
				// it.
				Digits = new uint[length];
				Length = length;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public BigNumber(BigNumber other)
			{
				Digits = (uint[])CloneDigits(other.Digits);
				Length = other.Length;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public BigNumber(BigNumber other, uint length)
			{
				// The new array is sized by length and receives only the used digits of other, so
				// length must be at least other.Length.
				Digits = new uint[length];
				for (uint i = 0u; i < other.Length; i++)
				{
					Digits[i] = other.Digits[i];
				}
				Length = other.Length;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public BigNumber(byte[] data)
			{
				// Digits are built from the last byte backwards. For {01 02 03 04 05}, Length is
				// 2, digit 0 becomes 0x02030405, and the leftover byte 01 becomes digit 1.
				Length = (uint)(data.Length >> 2);
				int remainder = data.Length & 3;
				if (remainder != 0)
				{
					Length++;
				}
				Digits = new uint[Length];
				int index = data.Length - 1;
				int digit = 0;
				while (index >= 3)
				{
					Digits[digit] = (uint)data[index - 3] << 24 | (uint)data[index - 2] << 16 | (uint)data[index - 1] << 8 | data[index];
					index -= 4;
					digit++;
				}
				// The one to three leading bytes that do not fill a whole digit go into the top
				// digit.
				switch (remainder)
				{
				case 1:
					Digits[Length - 1] = data[0];
					break;
				case 2:
					Digits[Length - 1] = (uint)data[0] << 8 | data[1];
					break;
				case 3:
					Digits[Length - 1] = (uint)data[0] << 16 | (uint)data[1] << 8 | data[2];
					break;
				}
				// Leading zero bytes become zero top digits and are trimmed: eight bytes ending in
				// 05 give Length 1.
				nBpffpVdVb();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public BigNumber(uint value)
			{
				Digits = new uint[1] {
					value
				};
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public BigNumber(ulong value)
			{
				Digits = new uint[2]
				{
					(uint)value,
					(uint)(value >> 32)
				};
				// Starts with two digits, and trimming then drops a zero high word, so 5UL ends
				// with Length 1.
				Length = 2u;
				nBpffpVdVb();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static implicit operator BigNumber(uint value)
			{
				return new BigNumber(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static implicit operator BigNumber(int value)
			{
				// BigNumber holds no negatives, so a negative int throws
				// ArgumentOutOfRangeException.
				if (value < 0)
				{
					throw new ArgumentOutOfRangeException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30066));
				}
				return new BigNumber((uint)value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static implicit operator BigNumber(ulong value)
			{
				return new BigNumber(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static BigNumber operator +(BigNumber first, BigNumber second)
			{
				// A zero operand returns a copy of the other one, so the result never shares a
				// Digits array with an input.
				if (EqualsWord(first, 0u))
				{
					return new BigNumber(second);
				}
				if (EqualsWord(second, 0u))
				{
					return new BigNumber(first);
				}
				return (BigNumber)AddNumbers(first, second);
			}
		}
	}
}
