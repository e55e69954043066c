using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Dv6QZPGWSwEJ7pQ085;

namespace KqfWvB8lroiEAVZRmj
{
	internal sealed partial class o1aFHjXkCD9Jx15xeU
	{
		internal class NetworkAdapters
		{
			private const int ErrorBufferOverflow = 111;

			[DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", CharSet = CharSet.Ansi)]
			public static extern int GetAdaptersInfo(IntPtr adapterInfo, ref long bufferLength);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string GetFirstAddress()
			{
				string address = string.Empty;
				try
				{
					// The first call is sized for a single adapter entry, and that call tells us
					// whether more room is needed.
					long size = SizeOf(GetTypeFromHandle(typeof(IpAdapterInfo).TypeHandle));
					IntPtr buffer = AllocateBuffer(new IntPtr(size));
					int error = GetAdaptersInfo(buffer, ref size);
					// GetAdaptersInfo returns 111 when the buffer is too small and writes the size
					// it needs into size, so one resize and a second call cover a list longer than
					// one entry.
					if (error == ErrorBufferOverflow)
					{
						buffer = ReallocateBuffer(buffer, new IntPtr(size));
						error = GetAdaptersInfo(buffer, ref size);
					}
					// A nonzero code at this point means no adapter could be read, and the empty
					// string is returned.
					if (error != 0)
					{
						FreeBuffer(buffer);
					}
					else
					{
						IpAdapterInfo adapter = (IpAdapterInfo)ReadStructure(buffer, GetTypeFromHandle(typeof(IpAdapterInfo).TypeHandle));
						// AddressLength bounds how many bytes of the fixed array Address belong to
						// the address. Bytes past it are not part of the result.
						for (int index = 0; index < adapter.AddressLength; index++)
						{
							// Each byte is formatted separately and appended with no separator, so
							// every adapter gives one unbroken string.
							address = (string)Concat(address, adapter.Address[index].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
						}
						FreeBuffer(buffer);
					}
				}
				catch
				{
				}
				// Any exception leaves address at whatever it held, which is empty unless the
				// failure came partway through the loop.
				return address;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string[] GetAddresses()
			{
				List<string> addresses = new List<string>();
				string address = string.Empty;
				try
				{
					long size = SizeOf(GetTypeFromHandle(typeof(IpAdapterInfo).TypeHandle));
					IntPtr buffer = AllocateBuffer(new IntPtr(size));
					int error = GetAdaptersInfo(buffer, ref size);
					if (error == ErrorBufferOverflow)
					{
						buffer = ReallocateBuffer(buffer, new IntPtr(size));
						error = GetAdaptersInfo(buffer, ref size);
					}
					if (error != 0)
					{
						FreeBuffer(buffer);
					}
					else
					{
						// Entries form a linked list inside the same buffer. Next holds the
						// next entry, and zero ends the walk.
						IntPtr current = buffer;
						do
						{
							// Reset on each pass so that one adapter's bytes never carry over into
							// the next string.
							address = string.Empty;
							IpAdapterInfo adapter = (IpAdapterInfo)ReadStructure(current, GetTypeFromHandle(typeof(IpAdapterInfo).TypeHandle));
							for (int index = 0; index < adapter.AddressLength; index++)
							{
								address = (string)Concat(address, adapter.Address[index].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
							}
							// An adapter whose length field is zero still adds an empty string, so
							// the array keeps one slot per entry.
							addresses.Add(address);
							current = adapter.Next;
						}
						while (current != IntPtr.Zero);
						// The buffer is freed only after the walk, because every entry pointer
						// points inside it.
						FreeBuffer(buffer);
					}
				}
				catch
				{
				}
				// Returns an empty array when the call fails or an exception is thrown.
				return (string[])ToArray(addresses);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public NetworkAdapters()
			{
				InitializeRuntime();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
			{
				return Type.GetTypeFromHandle(handle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int SizeOf(Type type)
			{
				return Marshal.SizeOf(type);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static IntPtr AllocateBuffer(IntPtr size)
			{
				return Marshal.AllocHGlobal(size);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static IntPtr ReallocateBuffer(IntPtr buffer, IntPtr size)
			{
				return Marshal.ReAllocHGlobal(buffer, size);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ReadStructure(IntPtr pointer, Type type)
			{
				return Marshal.PtrToStructure(pointer, type);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Concat(object first, object second)
			{
				return (string)first + (string)second;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void FreeBuffer(IntPtr buffer)
			{
				Marshal.FreeHGlobal(buffer);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ToArray(object list)
			{
				return ((List<string>)list).ToArray();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InitializeRuntime()
			{
				ajBZlrPRTyiWp69PQo.rNsYVLHzaekBJ();
			}
		}

		internal partial class NativeMethods
		{
			// Create or open a file or I/O device.
			[DllImport("Kernel32.dll", EntryPoint = "CreateFile")]
			private static extern IntPtr CreateFile(string name, uint access, int share, IntPtr security, int mode, int flags, IntPtr template);

			// Close an open object handle.
			[DllImport("Kernel32.dll", EntryPoint = "CloseHandle")]
			private static extern bool CloseHandle(IntPtr device);

			// Performs an operation on the specified device.
			[DllImport("Kernel32.dll", EntryPoint = "DeviceIoControl", SetLastError = true)]
			internal static extern bool DeviceIoControl([In] IntPtr hDevice, uint dwIoControlCode, IntPtr lpInBuffer, uint nInBufferSize, [Out] IntPtr lpOutBuffer, uint nOutBufferSize, ref uint lpBytesReturned, IntPtr lpOverlapped);
		}

		private sealed partial class ModularInverse
		{
			/// <summary>
			/// Extended Euclid on modulus and value. When it succeeds, the result times value leaves
			/// remainder 1 modulo modulus. For example, with value = 3 and modulus = 7 the result is
			/// 5, since 15 = 2·7 + 1.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static Security.Rsa.RsaInterop.BigNumber Invert(Security.Rsa.RsaInterop.BigNumber value, Security.Rsa.RsaInterop.BigNumber modulus)
			{
				// A one-word modulus goes to InvertModuloWord together with its only word.
				if (modulus.Length == 1u)
				{
					return (Security.Rsa.RsaInterop.BigNumber)InvertModuloWord(value, modulus.Digits[0]);
				}
				Security.Rsa.RsaInterop.BigNumber[] coefficients = new Security.Rsa.RsaInterop.BigNumber[2];
				coefficients[0] = (Security.Rsa.RsaInterop.BigNumber)FromInt(0);
				coefficients[1] = (Security.Rsa.RsaInterop.BigNumber)FromInt(1);
				Security.Rsa.RsaInterop.BigNumber[] quotients = new Security.Rsa.RsaInterop.BigNumber[2];
				Security.Rsa.RsaInterop.BigNumber[] remainders = new Security.Rsa.RsaInterop.BigNumber[2];
				remainders[0] = (Security.Rsa.RsaInterop.BigNumber)FromInt(0);
				remainders[1] = (Security.Rsa.RsaInterop.BigNumber)FromInt(0);
				int step = 0;
				Security.Rsa.RsaInterop.BigNumber dividend = modulus;
				Security.Rsa.RsaInterop.BigNumber divisor = value;
				ModularArithmetic reducer = new ModularArithmetic(modulus);
				// The loop runs until the divisor reaches zero. Each pass shifts the quotient and
				// remainder pairs, so index 0 always holds the previous step's value.
				while (DiffersFromWord(divisor, 0u))
				{
					// Coefficient updates lag the divisions by two steps. The first two quotients
					// only fill the pair before any update is made.
					if (step > 1)
					{
						// Each new coefficient is formed by reducer from the coefficient two steps
						// back and the older coefficient times the older quotient. reducer is
						// built from modulus, so every coefficient stays tied to it.
						Security.Rsa.RsaInterop.BigNumber next = (Security.Rsa.RsaInterop.BigNumber)SubtractModulo(reducer, coefficients[0], Multiply(coefficients[1], quotients[0]));
						coefficients[0] = coefficients[1];
						coefficients[1] = next;
					}
					Security.Rsa.RsaInterop.BigNumber[] division = DivideWithRemainder(dividend, divisor);
					quotients[0] = quotients[1];
					quotients[1] = division[0];
					remainders[0] = remainders[1];
					remainders[1] = division[1];
					dividend = divisor;
					divisor = division[1];
					step++;
				}
				// When the loop ends, remainders[0] holds the last nonzero remainder, which is the
				// gcd. If it is not 1, value and modulus share a factor and no inverse exists.
				if (DiffersFromWord(remainders[0], 1u))
				{
					throw new ArithmeticException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30226));
				}
				// The last update is done after the loop because the final division never gets its
				// own coefficient step inside it.
				return (Security.Rsa.RsaInterop.BigNumber)SubtractModulo(reducer, coefficients[0], coefficients[1] * quotients[0]);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ModularInverse()
			{
				InitializeRuntime();
				yTbaXaO4lxR6MulhC7Y(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void Normalize(object number)
			{
				((Security.Rsa.RsaInterop.BigNumber)number).nBpffpVdVb();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool AlwaysTrue()
			{
				return true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool AlwaysFalse()
			{
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object FromUInt(uint value)
			{
				return (Security.Rsa.RsaInterop.BigNumber)value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Security.Rsa.RsaInterop.DigitHolder CompareNumbers(object first, object second)
			{
				return Compare((Security.Rsa.RsaInterop.BigNumber)first, (Security.Rsa.RsaInterop.BigNumber)second);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object FromInt(int value)
			{
				return (Security.Rsa.RsaInterop.BigNumber)value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object WordRemainder(object number, uint modulus)
			{
				return RemainderOfWord((Security.Rsa.RsaInterop.BigNumber)number, modulus);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ShiftLeft(object number, int shift)
			{
				return (Security.Rsa.RsaInterop.BigNumber)number << shift;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ShiftRight(object number, int shift)
			{
				return (Security.Rsa.RsaInterop.BigNumber)number >> shift;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Modulo(object number, object modulus)
			{
				return (Security.Rsa.RsaInterop.BigNumber)number % (Security.Rsa.RsaInterop.BigNumber)modulus;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool EqualsWord(object number, uint value)
			{
				return (Security.Rsa.RsaInterop.BigNumber)number == value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Multiply(object first, object second)
			{
				return (Security.Rsa.RsaInterop.BigNumber)first * (Security.Rsa.RsaInterop.BigNumber)second;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object SubtractModulo(object arithmetic, object first, object second)
			{
				return ((ModularArithmetic)arithmetic).Subtract((Security.Rsa.RsaInterop.BigNumber)first, (Security.Rsa.RsaInterop.BigNumber)second);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool DiffersFromWord(object number, uint value)
			{
				return (Security.Rsa.RsaInterop.BigNumber)number != value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InitializeRuntime()
			{
				ajBZlrPRTyiWp69PQo.rNsYVLHzaekBJ();
			}
		}
	}
}
