using System;
using System.IO;
using System.Management;
using System.Runtime.CompilerServices;
using je96NnRXDFM06oxK2n;

namespace LicenseHelper
{
	internal sealed partial class LicenseCodec
	{
		/// <summary>
		/// Each of the three queries sits in its own try block with an empty catch, so a failing
		/// query leaves out only that component and the method still returns. The components are
		/// added in a fixed order: the processor first, then the second and third queries.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static KqfWvB8lroiEAVZRmj.o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc CollectHardwareInfo()
		{
			KqfWvB8lroiEAVZRmj.o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc hardwareInfo = new KqfWvB8lroiEAVZRmj.o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc();
			try
			{
				ManagementClass managementClass = new ManagementClass("Win32_Processor");
				ManagementObjectCollection managementObjectCollection = managementClass.GetInstances();
				using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = managementObjectCollection.GetEnumerator())
				{
					while (managementObjectEnumerator.MoveNext())
					{
						ManagementObject managementObject;
						Security.Rsa.RsaInterop.ConfigSection component;
						// A null property is stored as an empty string, so every component always
						// carries each property name even when the system reports no value.
						if ((managementObject = ((ManagementObject)managementObjectEnumerator.Current)).Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value != null)
						{
							component = new Security.Rsa.RsaInterop.ConfigSection(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28664));
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), managementObject.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value.ToString(), "");
						}
						else
						{
							component = new Security.Rsa.RsaInterop.ConfigSection(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28664));
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), "", "");
						}
						if (managementObject.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354)].Value != null)
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354), managementObject.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354)].Value.ToString(), "");
						}
						else
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354), "", "");
						}
						if (managementObject.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28704)].Value != null)
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28704), managementObject.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28704)].Value.ToString(), "");
						}
						else
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28704), "", "");
						}
						hardwareInfo.GetSections().Add(component);
						// Only the first instance is used. On a machine with several processors,
						// any later one is ignored.
						break;
					}
				}
			}
			catch
			{
			}
			try
			{
				ManagementClass managementClass2 = new ManagementClass(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28742));
				ManagementObjectCollection managementObjectCollection2 = managementClass2.GetInstances();
				using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator2 = managementObjectCollection2.GetEnumerator())
				{
					while (managementObjectEnumerator2.MoveNext())
					{
						ManagementObject managementObject2 = (ManagementObject)managementObjectEnumerator2.Current;
						Security.Rsa.RsaInterop.ConfigSection component;
						if (managementObject2.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value != null)
						{
							component = new Security.Rsa.RsaInterop.ConfigSection(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28776));
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), managementObject2.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value.ToString(), "");
						}
						else
						{
							component = new Security.Rsa.RsaInterop.ConfigSection(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28776));
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), "", "");
						}
						hardwareInfo.GetSections().Add(component);
						// As with the processor, only the first instance returned is kept.
						break;
					}
				}
			}
			catch
			{
			}
			try
			{
				ManagementClass managementClass3 = new ManagementClass(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28790));
				ManagementObjectCollection managementObjectCollection3 = managementClass3.GetInstances();
				using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator3 = managementObjectCollection3.GetEnumerator())
				{
					while (managementObjectEnumerator3.MoveNext())
					{
						ManagementObject managementObject3 = (ManagementObject)managementObjectEnumerator3.Current;
						Security.Rsa.RsaInterop.ConfigSection component = new Security.Rsa.RsaInterop.ConfigSection(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28824));
						if (managementObject3.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value != null)
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), managementObject3.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value.ToString(), "");
						}
						else
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), "", "");
						}
						if (managementObject3.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(20426)].Value != null)
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(20426), managementObject3.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(20426)].Value.ToString(), "");
						}
						else
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(20426), "", "");
						}
						if (managementObject3.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846)].Value != null)
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846), managementObject3.Properties[da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846)].Value.ToString(), "");
						}
						else
						{
							component.SetValue(da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846), "", "");
						}
						hardwareInfo.GetSections().Add(component);
						// Only the first instance is kept. If none is returned, this component is
						// absent from the result.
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
			// Each byte becomes two lowercase hex digits, so the string is twice the key length.
			// For example, 0x0A gives "0a".
			byte[] array = this.GetMachineKey();
			string text = "";
			for (int i = 0; i < array.Length; i++)
			{
				text = text + array[i].ToString("x2");
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string EncodeDate(DateTime date)
		{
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
			// The input is read as fixed groups of three decimal digits, one byte per group. For
			// example, "020024" gives the bytes 20 and 24. Any trailing characters beyond a
			// multiple of three are ignored. A group above 255, or one that is not a number,
			// throws.
			byte[] array = new byte[encodedDate.Length / 3];
			MemoryStream memoryStream = new MemoryStream();
			for (int i = 0; i < encodedDate.Length / 3; i++)
			{
				array[i] = Convert.ToByte(encodedDate.Substring(i * 3, 3));
			}
			memoryStream.Write(array, 0, array.Length);
			// The stream is rewound because the write left its position at the end.
			memoryStream.Seek(0L, SeekOrigin.Begin);
			LicenseCodec codec = new LicenseCodec();
			array = codec.Decrypt(memoryStream, true);
			// The year is rebuilt by joining the decimal text of the first two decrypted bytes.
			// For example, 20 and 24 give 2024. The third and fourth bytes are the month and the
			// day, and an out-of-range value throws.
			return new DateTime((int)Convert.ToInt64(array[0].ToString() + array[1].ToString()), (int)array[2], (int)array[3]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ToHexString(byte[] bytes)
		{
			string text = "";
			for (int i = 0; i < bytes.Length; i++)
			{
				text = text + bytes[i].ToString("x2");
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string TransformToString(byte[] data)
		{
			MemoryStream memoryStream = new MemoryStream();
			memoryStream.Write(data, 0, data.Length);
			memoryStream.Seek(0L, SeekOrigin.Begin);
			LicenseCodec codec = new LicenseCodec();
			return codec.Transform(memoryStream, true).ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DecryptToHex(string text, byte[] key)
		{
			// Each character becomes one byte holding its code. A character above 255 makes
			// Convert.ToByte throw an OverflowException.
			byte[] array = new byte[text.Length];
			MemoryStream memoryStream = new MemoryStream();
			for (int i = 0; i < text.Length; i++)
			{
				array[i] = Convert.ToByte(text[i]);
			}
			memoryStream.Write(array, 0, array.Length);
			// The stream is rewound so the decryption reads from the start.
			memoryStream.Seek(0L, SeekOrigin.Begin);
			LicenseCodec codec = new LicenseCodec();
			array = codec.Decrypt(memoryStream, key, true);
			return LicenseCodec.ToHexString(array);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DecryptToBase64(string text, byte[] key)
		{
			// Each character becomes one byte holding its code, as in DecryptToHex. Only the
			// output form differs here: Base64 instead of hex.
			byte[] array = new byte[text.Length];
			MemoryStream memoryStream = new MemoryStream();
			for (int i = 0; i < text.Length; i++)
			{
				array[i] = Convert.ToByte(text[i]);
			}
			memoryStream.Write(array, 0, array.Length);
			memoryStream.Seek(0L, SeekOrigin.Begin);
			LicenseCodec codec = new LicenseCodec();
			array = codec.Decrypt(memoryStream, key, true);
			return Convert.ToBase64String(array);
		}
	}
}
