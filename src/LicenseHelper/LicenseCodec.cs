/*
 * Reads hardware details from WMI and builds a hex machine-key string. It also turns dates, byte
 * arrays and strings into stream input for the codec's own decryption and transform methods. Each
 * WMI query keeps only the first instance it returns. A failure in one query costs only that
 * query's section. The static helpers copy their input into a MemoryStream, rewind it and hand it
 * to a fresh LicenseCodec, then format the bytes that come back.
 */
using System;
using System.IO;
using System.Management;
using System.Runtime.CompilerServices;
using je96NnRXDFM06oxK2n;

namespace LicenseHelper
{
	internal sealed partial class LicenseCodec
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static KqfWvB8lroiEAVZRmj.o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc CollectHardwareInfo()
		{
			// Starts empty and gains at most three sections, one per WMI query below. If every
			// query fails, the caller gets an object with no sections rather than an exception.
			KqfWvB8lroiEAVZRmj.o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc hardwareInfo = new KqfWvB8lroiEAVZRmj.o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc();
			// Any exception here, including a property the WMI class does not expose, drops the
			// processor section. Control then moves on to the next query.
			try
			{
				ManagementClass processorClass = new ManagementClass("Win32_Processor");
				ManagementObjectCollection processors = processorClass.GetInstances();
				using (ManagementObjectCollection.ManagementObjectEnumerator processorEnumerator = processors.GetEnumerator())
				{
					while (processorEnumerator.MoveNext())
					{
						ManagementObject processor;
						Security.Rsa.RsaInterop.ConfigSection component;
						// Each property read below yields an empty string when its WMI value is
						// null. Every section therefore carries the same keys whether or not the
						// hardware reports them.
						if ((processor = ((ManagementObject)processorEnumerator.Current)).Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value != null)
						{
							component = new Security.Rsa.RsaInterop.ConfigSection(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28664));
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), processor.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value.ToString(), "");
						}
						else
						{
							component = new Security.Rsa.RsaInterop.ConfigSection(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28664));
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), "", "");
						}
						if (processor.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354)].Value != null)
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354), processor.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354)].Value.ToString(), "");
						}
						else
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354), "", "");
						}
						if (processor.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28704)].Value != null)
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28704), processor.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28704)].Value.ToString(), "");
						}
						else
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28704), "", "");
						}
						hardwareInfo.GetSections().Add(component);
						// Only the first processor instance is recorded, so a multi-socket machine
						// contributes just one processor section.
						break;
					}
				}
			}
			catch
			{
			}
			try
			{
				ManagementClass wmiClass = new ManagementClass(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28742));
				ManagementObjectCollection instances = wmiClass.GetInstances();
				using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = instances.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ManagementObject instance = (ManagementObject)enumerator.Current;
						Security.Rsa.RsaInterop.ConfigSection component;
						if (instance.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value != null)
						{
							component = new Security.Rsa.RsaInterop.ConfigSection(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28776));
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), instance.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value.ToString(), "");
						}
						else
						{
							component = new Security.Rsa.RsaInterop.ConfigSection(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28776));
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), "", "");
						}
						hardwareInfo.GetSections().Add(component);
						// As with the processor query, only the first instance of this WMI class
						// is kept.
						break;
					}
				}
			}
			catch
			{
			}
			try
			{
				ManagementClass wmiClass = new ManagementClass(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28790));
				ManagementObjectCollection instances = wmiClass.GetInstances();
				using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = instances.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ManagementObject instance = (ManagementObject)enumerator.Current;
						// Unlike the first two queries, the section is created before the null
						// check, since both branches use the same section name.
						Security.Rsa.RsaInterop.ConfigSection component = new Security.Rsa.RsaInterop.ConfigSection(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28824));
						if (instance.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value != null)
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), instance.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value.ToString(), "");
						}
						else
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), "", "");
						}
						if (instance.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(20426)].Value != null)
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(20426), instance.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(20426)].Value.ToString(), "");
						}
						else
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(20426), "", "");
						}
						if (instance.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846)].Value != null)
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846), instance.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846)].Value.ToString(), "");
						}
						else
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846), "", "");
						}
						hardwareInfo.GetSections().Add(component);
						// Only the first instance contributes its three values.
						break;
					}
				}
			}
			catch
			{
			}
			return hardwareInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetMachineKeyString()
		{
			byte[] machineKey = this.GetMachineKey();
			string hex = "";
			// Each byte becomes two lowercase hex digits, so {0x0A, 0xFF} gives "0aff" and the
			// string is twice the key length.
			for (int i = 0; i < machineKey.Length; i++)
			{
				hex = hex + machineKey[i].ToString("x2");
			}
			return hex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string EncodeDate(DateTime date)
		{
			// The year is split into its first two and last two decimal digits, so 2024 gives
			// bytes 20 and 24, followed by month and day. A year below 1000 has fewer than four
			// digits and makes Substring throw.
			return new byte[]
			{
				Convert.ToByte(date.Year.ToString().Substring(0, 2)),
				Convert.ToByte(date.Year.ToString().Substring(2, 2)),
				Convert.ToByte(date.Month),
				Convert.ToByte(date.Day)
			}.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DateTime DecodeDate(string encodedDate)
		{
			// The input is read as three-digit decimal groups, each one byte. "032255" gives {32,
			// 255}. Characters past the last full group are ignored, and a group above 255 makes
			// Convert.ToByte throw.
			byte[] bytes = new byte[encodedDate.Length / 3];
			MemoryStream memoryStream = new MemoryStream();
			for (int i = 0; i < encodedDate.Length / 3; i++)
			{
				bytes[i] = Convert.ToByte(encodedDate.Substring(i * 3, 3));
			}
			memoryStream.Write(bytes, 0, bytes.Length);
			// Write leaves the position at the end of the stream. Rewinding lets a reader of the
			// stream start at the first byte written.
			memoryStream.Seek(0L, SeekOrigin.Begin);
			LicenseCodec codec = new LicenseCodec();
			bytes = codec.Decrypt(memoryStream, true);
			// The decrypted result needs at least four bytes. The year is rebuilt by joining the
			// decimal text of the first two bytes, so 20 and 24 give 2024, with bytes[2] as month
			// and bytes[3] as day.
			return new DateTime((int)Convert.ToInt64(bytes[0].ToString() + bytes[1].ToString()), bytes[2], bytes[3]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ToHexString(byte[] bytes)
		{
			string hex = "";
			// Same lowercase two-digit formatting as GetMachineKeyString, so an empty array gives
			// an empty string.
			for (int i = 0; i < bytes.Length; i++)
			{
				hex = hex + bytes[i].ToString("x2");
			}
			return hex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string TransformToString(byte[] data)
		{
			MemoryStream memoryStream = new MemoryStream();
			memoryStream.Write(data, 0, data.Length);
			memoryStream.Seek(0L, SeekOrigin.Begin);
			LicenseCodec codec = new LicenseCodec();
			// The stream is rewound after writing for the same reason as in DecodeDate. The string
			// returned is whatever ToString gives for the Transform result.
			return codec.Transform(memoryStream, true).ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DecryptToHex(string text, byte[] key)
		{
			byte[] bytes = new byte[text.Length];
			MemoryStream memoryStream = new MemoryStream();
			for (int i = 0; i < text.Length; i++)
			{
				// Each character must have a code of 255 or less, or Convert.ToByte throws
				// OverflowException. The text is thus treated as one byte per character, not as
				// UTF-8.
				bytes[i] = Convert.ToByte(text[i]);
			}
			memoryStream.Write(bytes, 0, bytes.Length);
			memoryStream.Seek(0L, SeekOrigin.Begin);
			LicenseCodec codec = new LicenseCodec();
			// Unlike DecodeDate, this call passes an explicit key to Decrypt.
			bytes = codec.Decrypt(memoryStream, key, true);
			return LicenseCodec.ToHexString(bytes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DecryptToBase64(string text, byte[] key)
		{
			byte[] bytes = new byte[text.Length];
			MemoryStream memoryStream = new MemoryStream();
			for (int i = 0; i < text.Length; i++)
			{
				// Same one-byte-per-character conversion as DecryptToHex; only the output encoding
				// differs.
				bytes[i] = Convert.ToByte(text[i]);
			}
			memoryStream.Write(bytes, 0, bytes.Length);
			memoryStream.Seek(0L, SeekOrigin.Begin);
			LicenseCodec codec = new LicenseCodec();
			bytes = codec.Decrypt(memoryStream, key, true);
			// Base64 output is about four characters for every three decrypted bytes, against two
			// per byte for the hex variant.
			return Convert.ToBase64String(bytes);
		}
	}
}
