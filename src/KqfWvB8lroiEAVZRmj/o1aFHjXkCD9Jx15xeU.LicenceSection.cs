/*
 * Reads a license settings section from a parsed document and copies its values into fields of the
 * enclosing object, using a fixed default wherever a value is missing or fails to parse.
 * m7qAkB2l9f gets the section named "lisence" through two helpers, then fills boolean, integer,
 * enum, date and string fields one at a time. Most reads sit in their own try/catch, so a bad
 * value affects only that field. Two values hold nested data: one becomes a new reader, the other
 * becomes key/value pairs. TVGAPZ8pnG turns raw bytes into a reader through a helper and hands it
 * to KPjAdtyWYl.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace KqfWvB8lroiEAVZRmj
{
	internal sealed partial class o1aFHjXkCD9Jx15xeU
	{
		internal sealed partial class Xef4A8C1E6SK5wxFmHh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void m7qAkB2l9f(o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc e)
			{
				Security.Rsa.RsaInterop.ConfigSection licenseNode = (Security.Rsa.RsaInterop.ConfigSection)cBPgQ4ccl3karDjY3P5(uZtIK6c5qXuuP26Lvsj(e), "lisence");
				string o;
				string a;
				string c;
				try
				{
					if (licenseNode.GetValue("UserName") != null)
					{
						if (licenseNode.GetValue("UserName").Length > 0)
						{
							// An empty string leaves XbbDFCXedY unchanged, and text
							// Convert.ToBoolean rejects sets it to false.
							XbbDFCXedY = Convert.ToBoolean(licenseNode.GetValue("UserName"));
						}
					}
				}
				catch
				{
					XbbDFCXedY = false;
				}
				try
				{
					if (licenseNode.GetValue("collectTime") != null)
					{
						// Digits 0–3 are read as the year, 4–5 as the month and 6–7 as the day. A
						// string shorter than eight characters or an impossible date is swallowed
						// by the empty catch, so E9UDGJv6Rg keeps its previous value.
						o = licenseNode.GetValue("collectTime").Substring(0, 4);
						c = licenseNode.GetValue("collectTime").Substring(6, 2);
						a = licenseNode.GetValue("collectTime").Substring(4, 2);
						E9UDGJv6Rg = new DateTime(int.Parse(o), int.Parse(a), int.Parse(c));
					}
				}
				catch
				{
				}
				// This value is not guarded and is passed through as is, including null.
				aapOGbcxn0uFQmPPI8T(ajLOcTOZ7y, licenseNode.GetValue("yearMonthDay"));
				try
				{
					if (licenseNode.GetValue("siouytsdzszcHQSBwRRGXvIOqYsqcmV") != null)
					{
						// A missing value gives false, and so does any text that is not a boolean.
						fTjDt441kB = Convert.ToBoolean(licenseNode.GetValue("siouytsdzszcHQSBwRRGXvIOqYsqcmV"));
					}
					else
					{
						fTjDt441kB = false;
					}
				}
				catch
				{
					fTjDt441kB = false;
				}
				try
				{
					if (licenseNode.GetValue("machineCode") != null)
					{
						a8fOp7C54x = Convert.ToBoolean(licenseNode.GetValue("machineCode"));
					}
					else
					{
						a8fOp7C54x = false;
					}
				}
				catch
				{
					a8fOp7C54x = false;
				}
				try
				{
					if (licenseNode.GetValue("accountCode") != null)
					{
						// Unlike the flags above, accountCode, macAddress and isValidateAllCode
						// default to true when missing or invalid.
						X27OzqEK2R = Convert.ToBoolean(licenseNode.GetValue("accountCode"));
					}
					else
					{
						X27OzqEK2R = true;
					}
				}
				catch
				{
					X27OzqEK2R = true;
				}
				try
				{
					if (licenseNode.GetValue("macAddress") != null)
					{
						RobDRC8Wxw = Convert.ToBoolean(licenseNode.GetValue("macAddress"));
					}
					else
					{
						RobDRC8Wxw = true;
					}
				}
				catch
				{
					RobDRC8Wxw = true;
				}
				try
				{
					if (licenseNode.GetValue("isValidateAllCode") != null)
					{
						XJ1DVmvWEc = Convert.ToBoolean(licenseNode.GetValue("isValidateAllCode"));
					}
					else
					{
						XJ1DVmvWEc = true;
					}
				}
				catch
				{
					XJ1DVmvWEc = true;
				}
				try
				{
					if (licenseNode.GetValue("siouytsdzszcvcTxxhezCR") != null)
					{
						cMrDMrrfJV = Convert.ToBoolean(licenseNode.GetValue("siouytsdzszcvcTxxhezCR"));
					}
					else
					{
						cMrDMrrfJV = false;
					}
				}
				catch
				{
					cMrDMrrfJV = false;
				}
				try
				{
					if (licenseNode.GetValue("ShowMachineVersion") != null)
					{
						// Enum.Parse is case-sensitive and also accepts numeric text. Any failure
						// falls back to Trial_Days.
						RIWDlVWNOb = (gjtF2bCkQDEXEpwQ2Tu.HbwYVQCayjX3fVWI2m4)Enum.Parse(typeof(gjtF2bCkQDEXEpwQ2Tu.HbwYVQCayjX3fVWI2m4), licenseNode.GetValue("ShowMachineVersion"));
					}
					else
					{
						RIWDlVWNOb = gjtF2bCkQDEXEpwQ2Tu.HbwYVQCayjX3fVWI2m4.Trial_Days;
					}
				}
				catch
				{
					RIWDlVWNOb = gjtF2bCkQDEXEpwQ2Tu.HbwYVQCayjX3fVWI2m4.Trial_Days;
				}
				try
				{
					if (licenseNode.GetValue("ValidateDays") != null)
					{
						aTNDKZJavZ = Convert.ToInt32(licenseNode.GetValue("ValidateDays"));
					}
					else
					{
						// ValidateDays and TrayIconLicenseDaysFormat default to 1, and
						// GetYSerialVersionMaxTimes defaults to 5.
						aTNDKZJavZ = 1;
					}
				}
				catch
				{
					aTNDKZJavZ = 1;
				}
				try
				{
					if (licenseNode.GetValue("isExportAES") != null)
					{
						t6GDwpbRkU = bool.Parse(licenseNode.GetValue("isExportAES"));
					}
					else
					{
						t6GDwpbRkU = false;
					}
				}
				catch
				{
					t6GDwpbRkU = false;
				}
				try
				{
					if (licenseNode.GetValue("refuseQueryCommandType") != null)
					{
						dIkDmebeGj = Convert.ToBoolean(licenseNode.GetValue("refuseQueryCommandType"));
					}
					else
					{
						dIkDmebeGj = true;
					}
				}
				catch
				{
					dIkDmebeGj = true;
				}
				// With the default of true, the bytes come from a new DjX4edi7JttgQxg02I instance.
				// Otherwise they are converted from another value of the section, and that step is
				// outside any try, so its failure reaches the caller.
				if (dIkDmebeGj)
				{
					zWZDjrG33W = new o1aFHjXkCD9Jx15xeU.DjX4edi7JttgQxg02I().YMtlZVoTvq();
				}
				else
				{
					zWZDjrG33W = (byte[])dfR16Qci5axjm0rvIFd(licenseNode.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39614)));
				}
				try
				{
					if (licenseNode.GetValue("NoValidateCommands") != null)
					{
						hv3D7wHD4f = Convert.ToBoolean(licenseNode.GetValue("NoValidateCommands"));
					}
					else
					{
						hv3D7wHD4f = false;
					}
				}
				catch
				{
					hv3D7wHD4f = false;
				}
				try
				{
					if (licenseNode.GetValue("TrayIconLicenseDaysFormat") != null)
					{
						UaLDsKDCwa = Convert.ToInt32(licenseNode.GetValue("TrayIconLicenseDaysFormat"));
					}
					else
					{
						UaLDsKDCwa = 1;
					}
				}
				catch
				{
					UaLDsKDCwa = 1;
				}
				try
				{
					if (licenseNode.GetValue("GetYSerialVersionMaxTimes") != null)
					{
						UcfDf5gGKH = Convert.ToInt32(licenseNode.GetValue("GetYSerialVersionMaxTimes"));
					}
					else
					{
						UcfDf5gGKH = 5;
					}
				}
				catch
				{
					UcfDf5gGKH = 5;
				}
				try
				{
					// A missing value stores null here. The empty string is stored only if
					// GetValue itself throws.
					EfPDy00rCu = licenseNode.GetValue("deadlinetime");
				}
				catch
				{
					EfPDy00rCu = "";
				}
				try
				{
					// Cleared first, so a missing or failing value leaves null rather than the
					// previous reader.
					PBjD1EUY3d = null;
					if (licenseNode.GetValue("licenseDatabase") != null)
					{
						string databaseText = licenseNode.GetValue("licenseDatabase");
						// Every three characters are one byte in decimal, and leftover characters
						// are ignored. For example, "065066" gives bytes 65 and 66. A group above
						// 255 throws, which the catch swallows and leaves the field null.
						byte[] databaseBytes = new byte[databaseText.Length / 3];
						int index = 0;
						while (index < databaseBytes.Length)
						{
							databaseBytes[index] = Convert.ToByte(databaseText.Substring(index * 3, 3));
							index++;
						}
						MemoryStream databaseStream = new MemoryStream();
						databaseStream.Write(databaseBytes, 0, databaseBytes.Length);
						// Rewound so the reader starts at the first byte.
						databaseStream.Seek(0L, SeekOrigin.Begin);
						PBjD1EUY3d = new o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc((Stream)databaseStream);
					}
				}
				catch
				{
				}
				try
				{
					// Emptied before filling, so old entries never survive a reload. A throw
					// partway through keeps the pairs added so far.
					tfeDgK4xZI.Clear();
					if (licenseNode.GetValue("lisence_Attrs") != null)
					{
						int num = 0;
						// Items alternate key, value, and an odd trailing item is dropped.
						// "<split>" is restored to "|" and "<lbrl>" to "<". For example,
						// "a|1|b<split>c|2" gives a=1 and "b|c"=2.
						string[] array = licenseNode.GetValue("lisence_Attrs").Split('|');
						while (num < array.Length / 2)
						{
							tfeDgK4xZI.Add(array[num * 2].Replace("<lbrl>", "<").Replace("<split>", "|"), array[num * 2 + 1].Replace("<lbrl>", "<").Replace("<split>", "|"));
							num++;
						}
					}
				}
				catch
				{
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void TVGAPZ8pnG(byte[] e)
			{
				MemoryStream memoryStream = new MemoryStream();
				memoryStream.Write(e, 0, e.Length);
				o1aFHjXkCD9Jx15xeU owner = new o1aFHjXkCD9Jx15xeU();
				// The helper gets a fresh owner instance, the input stream and true, and its
				// result must be a byte array.
				byte[] array = (byte[])sssMR1c8Mkoun0Zq1Jj(owner, memoryStream, true);
				MemoryStream memoryStream2 = new MemoryStream(array.Length);
				memoryStream2.Seek(0L, SeekOrigin.Begin);
				memoryStream2.Write(array, 0, array.Length);
				// Rewound after writing so the reader starts at the beginning.
				memoryStream2.Seek(0L, SeekOrigin.Begin);
				o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc reader = new o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc((Stream)memoryStream2);
				eptRiacqnRXstVKclXx(memoryStream2);
				KPjAdtyWYl(reader);
			}
		}
	}
}
