/*
 * Keeps a non-negative number as 32-bit digits and does each operation by converting to
 * System.Numerics.BigInteger and back. ToNumeric lays the used digits out as little-endian bytes
 * with an extra zero byte on top. FromNumeric packs BigInteger bytes back into digits and trims
 * them, and it throws on any negative result, so subtraction needs its first operand to be at
 * least as large as its second. The comparison operators and Equals all go through Compare, so
 * they compare values whatever the digit arrays' lengths.
 */
using System;
using System.Runtime.CompilerServices;
using Numeric = System.Numerics.BigInteger;

namespace Security.Rsa
{
	internal sealed partial class RsaInterop
	{
		/// <summary>
		/// The sign of a number, and the result of comparing two.
		/// </summary>
		internal enum DigitHolder
		{
			/// <summary>
			/// These values are -1, 0 and 1, so Compare can cast a CompareTo result straight to
			/// this type.
			/// </summary>
			Negative = -1,
			Zero = 0,
			Positive = 1
		}

		/// <summary>
		/// A non-negative number held as 32-bit digits, least significant first; Length counts
		/// the digits in use. The arithmetic hands on to System.Numerics.BigInteger.
		/// </summary>
		internal partial class BigNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			private Numeric ToNumeric()
			{
				// The extra zero byte keeps the top bit clear, so BigInteger never reads the value
				// as negative: digit 0x80000000 becomes bytes 00 00 00 80 00, which is +2^31.
				byte[] bytes = new byte[Length * 4 + 1];
				for (uint i = 0u; i < Length; i++)
				{
					// BitConverter writes in machine byte order, and this layout needs that order
					// to be little-endian, as BigInteger expects.
					BitConverter.GetBytes(Digits[i]).CopyTo(bytes, (int)(i * 4));
				}
				return new Numeric(bytes);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static BigNumber FromNumeric(Numeric value)
			{
				// Subtracting a larger number from a smaller one ends here with
				// ArithmeticException.
				if (value.Sign < 0)
				{
					throw new ArithmeticException();
				}
				byte[] bytes = value.ToByteArray();
				// Bytes are rounded up to whole digits: 5 bytes give 2 digits.
				uint length = (uint)((bytes.Length + 3) / 4);
				BigNumber number = new BigNumber(DigitHolder.Positive, length == 0u ? 1u : length);
				for (int i = 0; i < bytes.Length; i++)
				{
					// Byte i goes into digit i/4 at bit offset 8 × (i % 4), so byte 5 fills bits
					// 8–15 of digit 1.
					number.Digits[i / 4] |= (uint)bytes[i] << (i % 4 * 8);
				}
				// Removes the digit made only of a sign byte. For 0xFFFFFFFF, ToByteArray gives FF
				// FF FF FF 00, which makes two digits, trimmed here to one.
				number.nBpffpVdVb();
				return number;
			}

			/// <summary>
			/// Drops leading zero digits; zero keeps one digit.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void nBpffpVdVb()
			{
				// Only Length shrinks; the Digits array keeps its size, so slots past Length are
				// ignored.
				while (Length > 1u && Digits[Length - 1] == 0u)
				{
					Length--;
				}
				if (Length == 0u)
				{
					Length = 1u;
				}
			}

			/// <summary>
			/// The number as big-endian bytes with no leading zero byte (zero gives one byte).
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] WX4fHREIha()
			{
				// BigInteger gives little-endian bytes, possibly with a zero sign byte on top.
				// Trimming the zero top bytes and reversing the rest gives big-endian: 0x0100
				// becomes 01 00.
				byte[] bytes = ToNumeric().ToByteArray();
				int length = bytes.Length;
				while (length > 1 && bytes[length - 1] == 0)
				{
					length--;
				}
				byte[] result = new byte[length];
				for (int i = 0; i < length; i++)
				{
					result[i] = bytes[length - 1 - i];
				}
				return result;
			}

			/// <summary>
			/// This number raised to exponent, modulo modulus.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BigNumber CvtfbkgJ9O(BigNumber exponent, BigNumber modulus)
			{
				// BigInteger.ModPow throws DivideByZeroException for a zero modulus.
				return FromNumeric(Numeric.ModPow(ToNumeric(), exponent.ToNumeric(), modulus.ToNumeric()));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static DigitHolder Compare(BigNumber first, BigNumber second)
			{
				return (DigitHolder)first.ToNumeric().CompareTo(second.ToNumeric());
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static BigNumber operator -(BigNumber first, BigNumber second)
			{
				// A result below zero throws in FromNumeric instead of wrapping.
				return FromNumeric(first.ToNumeric() - second.ToNumeric());
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static BigNumber operator *(BigNumber first, BigNumber second)
			{
				return FromNumeric(first.ToNumeric() * second.ToNumeric());
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static BigNumber operator /(BigNumber first, BigNumber second)
			{
				// Truncates, so 7 / 2 is 3; a zero divisor throws DivideByZeroException.
				return FromNumeric(first.ToNumeric() / second.ToNumeric());
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static BigNumber operator %(BigNumber first, BigNumber second)
			{
				return FromNumeric(first.ToNumeric() % second.ToNumeric());
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static uint operator %(BigNumber first, uint second)
			{
				// The remainder is below second, so the uint cast never loses bits.
				return (uint)(first.ToNumeric() % second);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static BigNumber operator <<(BigNumber number, int shift)
			{
				return FromNumeric(number.ToNumeric() << shift);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static BigNumber operator >>(BigNumber number, int shift)
			{
				// Dropped bits are lost: 5 >> 1 is 2.
				return FromNumeric(number.ToNumeric() >> shift);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static bool operator ==(BigNumber number, uint value)
			{
				// Depends on the trimmed form: one used digit equal to value. A number with
				// untrimmed zero digits compares unequal here.
				return number.Length == 1u && number.Digits[0] == value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static bool operator !=(BigNumber number, uint value)
			{
				return !(number == value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static bool operator >=(BigNumber first, BigNumber second)
			{
				return Compare(first, second) != DigitHolder.Negative;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static bool operator <=(BigNumber first, BigNumber second)
			{
				return Compare(first, second) != DigitHolder.Positive;
			}

			public override bool Equals(object other)
			{
				BigNumber number = other as BigNumber;
				// null cannot become a uint, so number != null is a plain reference test, not the
				// custom operator.
				return number != null && Compare(this, number) == DigitHolder.Zero;
			}

			public override int GetHashCode()
			{
				// Hashes by value, matching Equals, so equal numbers with different Digits array
				// sizes hash the same.
				return ToNumeric().GetHashCode();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool EqualsWord(object number, uint value)
			{
				return (BigNumber)number == value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object AddNumbers(object first, object second)
			{
				return FromNumeric(((BigNumber)first).ToNumeric() + ((BigNumber)second).ToNumeric());
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object CloneDigits(object digits)
			{
				// Clone gives a new uint array, so later writes to the copy do not touch the
				// original, and digits past Length are copied too.
				return ((uint[])digits).Clone();
			}
		}
	}
}
