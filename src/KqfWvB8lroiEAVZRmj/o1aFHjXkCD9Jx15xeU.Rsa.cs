/*
 * Bridges the RSA key code to RsaInterop.ManagedRsa and adds two pieces of modular arithmetic.
 * RsaKey's helpers only forward their arguments, so their behaviour is ManagedRsa's.
 * ModularArithmetic reduces both operands before subtracting, so its result always lies in [0,
 * modulus). ModularInverse finds an inverse modulo a 32-bit word with the extended Euclidean
 * algorithm, and its other members wrap BigNumber's division, remainder and comparison.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml;
using Security.Rsa;

namespace KqfWvB8lroiEAVZRmj
{
    internal sealed partial class o1aFHjXkCD9Jx15xeU
    {
        /// <summary>
        /// The helpers RsaKey calls; each hands on to RsaInterop.ManagedRsa's.
        /// </summary>
        internal partial class RsaKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool ReadKeyValue(XmlReader reader, string name, string expectedName, ref RsaInterop.BigNumber value)
            {
                // Returns false without moving the reader when the element name differs, ignoring
                // case. Otherwise it reads the element's base64 text into a big-endian number.
                return RsaInterop.ManagedRsa.ReadKeyValue(reader, name, expectedName, ref value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private byte[] PadToLength(byte[] data, int length)
            {
                // Left-pads with zeros. An array that is already long enough comes back as the
                // same instance and is not cut down.
                return RsaInterop.ManagedRsa.PadToLength(data, length);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static XmlNodeType MoveToXmlContent(object reader)
            {
                // Skips whitespace, comments and processing instructions and stops on the next
                // content node.
                return RsaInterop.ManagedRsa.MoveToXmlContent(reader);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetXmlName(object reader)
            {
                return RsaInterop.ManagedRsa.GetXmlName(reader);
            }

            /// <summary>
            /// Steps into an element that holds no key part, such as the root.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ReadStartElement(object reader)
            {
                ((XmlReader)reader).ReadStartElement();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsSameReference(object first, object second)
            {
                // Tests object identity, not equal values.
                return RsaInterop.ManagedRsa.IsSameReference(first, second);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetBigNumberBytes(object number)
            {
                // Big-endian bytes with no leading zero byte.
                return RsaInterop.ManagedRsa.GetBigNumberBytes(number);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsGreaterOrEqual(object first, object second)
            {
                return RsaInterop.ManagedRsa.IsGreaterOrEqual(first, second);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ModPow(object number, object exponent, object modulus)
            {
                return RsaInterop.ManagedRsa.ModPow(number, exponent, modulus);
            }
        }

        /// <summary>
        /// Arithmetic modulo one number.
        /// </summary>
        internal sealed class ModularArithmetic
        {
            /// <summary>
            /// Fixed at construction, and every operation reduces modulo it.
            /// </summary>
            private RsaInterop.BigNumber modulus;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ModularArithmetic(RsaInterop.BigNumber modulus)
            {
                this.modulus = modulus;
            }

            /// <summary>
            /// (first - second) modulo the modulus, never negative.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public RsaInterop.BigNumber Subtract(RsaInterop.BigNumber first, RsaInterop.BigNumber second)
            {
                // Both operands are reduced first, so the result stays below the modulus even when
                // the inputs do not.
                first = first % modulus;
                second = second % modulus;
                if (first >= second)
                    return first - second;
                // BigNumber cannot be negative, so the wrap is done by hand: with modulus 7, 2 - 5
                // gives 7 - 3 = 4.
                return modulus - (second - first);
            }
        }

        private sealed partial class ModularInverse
        {
            /// <summary>
            /// The inverse of value modulo a one-word modulus, by the same extended Euclid.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static RsaInterop.BigNumber InvertModuloWord(RsaInterop.BigNumber value, uint modulus)
            {
                // previous and current are the running coefficients of value, and dividend and
                // divisor are the running remainders of Euclid's algorithm.
                long previous = 0, current = 1;
                // Uses the uint remainder operator, so a zero modulus throws DivideByZeroException
                // here.
                long dividend = modulus, divisor = value % modulus;
                // Trace for value 3 and modulus 7. Step 1: quotient 2, coefficients become (1,
                // -2), remainders (3, 1). Step 2: quotient 3, coefficients (-2, 7), remainders (1,
                // 0). The loop then stops.
                while (divisor != 0)
                {
                    long quotient = dividend / divisor;
                    long next = previous - quotient * current;
                    previous = current;
                    current = next;
                    next = dividend - quotient * divisor;
                    dividend = divisor;
                    divisor = next;
                }
                // A final remainder other than 1 means the gcd is not 1, so no inverse exists. A
                // value that is a multiple of the modulus skips the loop and throws here unless
                // the modulus is 1.
                if (dividend != 1)
                    throw new ArithmeticException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30226));
                // previous can be negative, so adding the modulus lifts it into range: -2 becomes
                // 5, and 3 × 5 = 15 ≡ 1 mod 7.
                return (ulong)((previous % modulus + modulus) % modulus);
            }

            /// <summary>
            /// The quotient and the remainder.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static RsaInterop.BigNumber[] DivideWithRemainder(RsaInterop.BigNumber dividend, RsaInterop.BigNumber divisor)
            {
                // Two separate BigInteger operations; a zero divisor throws DivideByZeroException.
                return new RsaInterop.BigNumber[] { dividend / divisor, dividend % divisor };
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static uint RemainderOfWord(RsaInterop.BigNumber number, uint modulus)
            {
                return number % modulus;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static RsaInterop.DigitHolder Compare(RsaInterop.BigNumber first, RsaInterop.BigNumber second)
            {
                return RsaInterop.BigNumber.Compare(first, second);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void yTbaXaO4lxR6MulhC7Y(object instance)
            {
            }
        }
    }
}
