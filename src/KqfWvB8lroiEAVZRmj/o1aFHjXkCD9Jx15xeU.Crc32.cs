/*
 * Computes a table-driven, bit-reflected CRC-32 over bytes or text and returns the four-byte
 * checksum. The 256-entry table and the polynomial are static and shared by every caller, and the
 * first Initialize call builds them; every later Initialize call returns without effect, whatever
 * polynomial it passes. ComputeHash throws until some Initialize overload has run, so callers must
 * initialize first. The int and long overloads only convert their argument to uint and then hand
 * it to the uint overload.
 */
namespace KqfWvB8lroiEAVZRmj {
    internal sealed partial class o1aFHjXkCD9Jx15xeU {
        internal sealed partial class Crc32 {
            /// <summary>
            /// Entry i holds the remainder for byte value i after eight shift-and-xor rounds; the
            /// static constructor allocates it and Initialize fills it.
            /// </summary>
            private static uint[] table;
            private static uint polynomial;
            /// <summary>
            /// Guards both table building and hashing; it is set only after the table is complete.
            /// </summary>
            private static bool initialized;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Crc32() {
                InitializeRuntime();
                acNhioE1SkMvPQmsL76(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static Crc32() {
                InitializeRuntime();
                table = new uint[256];
                // Polynomial reports this constant before any Initialize call, even though the
                // table stays all zeros until Initialize fills it.
                polynomial = 3988292384u;
            }
            public static bool IsInitialized {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    return initialized;
                }
            }
            [System.CLSCompliant(false)]
            public static uint Polynomial {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    return polynomial;
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.CLSCompliant(false)]
            public static void Initialize(uint value) {
                // The first call wins: once the table exists, a different polynomial passed here
                // is ignored and Polynomial keeps reporting the first one.
                if (initialized) {
                    return;
                }
                polynomial = value;
                // For each byte value, shift right eight times, xoring in the polynomial whenever
                // the bit shifted out is 1. Entry 0 stays 0 because no bit is ever set.
                for (uint index = 0u; index < 256u; index++) {
                    uint entry = index;
                    for (uint bit = 8u; bit > 0u; bit--) {
                        if ((entry & 1u) == 0u) {
                            entry >>= 1;
                        } else {
                            entry = entry >> 1 ^ polynomial;
                        }
                    }
                    table[index] = entry;
                }
                initialized = true;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void Initialize(int value) {
                // Reinterprets the int's bits rather than its numeric value: -1 becomes
                // 4294967295, since GetBytes and ToUInt32 use the same byte order.
                byte[] bytes = System.BitConverter.GetBytes(value);
                uint converted = System.BitConverter.ToUInt32(bytes, 0);
                Initialize(converted);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void Initialize(long value) {
                // Keeps only the low 32 bits; e.g. 0x100000005 becomes 5, and a negative long
                // keeps the bit pattern of its low word.
                uint converted = (uint)(value & 4294967295L);
                Initialize(converted);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void InitializeDefault() {
                Initialize(3988292384u);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static byte[] ComputeHash(byte[] data) {
                if (!initialized) {
                    throw new System.InvalidOperationException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30352));
                }
                // A null array throws NullReferenceException here, after the initialization check.
                uint length = (uint)data.Length;
                // The register starts all ones and is inverted at the end. For empty data the loop
                // never runs, so the result is 0xFFFFFFFF ^ 0xFFFFFFFF = 0 and four zero bytes
                // come back.
                uint crc = uint.MaxValue;
                for (uint index = 0u; index < length; index++) {
                    // One table lookup per byte: the data byte xored with the register's low byte
                    // indexes the table, and that entry is xored into the register shifted right
                    // by eight.
                    crc = crc >> 8 ^ table[data[index] ^ (crc & 255u)];
                }
                uint result = crc ^ uint.MaxValue;
                // Bytes follow the machine's byte order, so on little-endian hosts the least
                // significant byte comes first.
                return System.BitConverter.GetBytes(result);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static byte[] ComputeHash(string text) {
                // ASCII encoding turns every non-ASCII character into '?', so texts that differ
                // only in such characters hash alike.
                return ComputeHash(text, System.Text.Encoding.ASCII);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static string ComputeHashString(string text) {
                string result = "";
                byte[] hash = ComputeHash(text, System.Text.Encoding.ASCII);
                for (int index = 0; index < hash.Length; index++) {
                    // Each byte is formatted with the same fixed format string and appended in
                    // array order, so the text follows ComputeHash's byte order.
                    result += hash[index].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                }
                return result;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static byte[] ComputeHash(string text, System.Text.Encoding encoding) {
                byte[] bytes = encoding.GetBytes(text);
                return ComputeHash(bytes);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void InitializeRuntime() {
                Dv6QZPGWSwEJ7pQ085.ajBZlrPRTyiWp69PQo.rNsYVLHzaekBJ();
            }
        }
    }
}
