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
				o1aFHjXkCD9Jx15xeU.Eo7PT5CocTprv4Twdkb licenseNode = (o1aFHjXkCD9Jx15xeU.Eo7PT5CocTprv4Twdkb)cBPgQ4ccl3karDjY3P5(uZtIK6c5qXuuP26Lvsj(e), "lisence");
				string o;
				string a;
				string c;
				try
				{
					// An empty UserName keeps the previous flag value. Text that is not boolean
					// sets the flag to false.
					if (licenseNode.Oq2bEKPsfA("UserName") != null)
					{
						if (licenseNode.Oq2bEKPsfA("UserName").Length > 0)
						{
							XbbDFCXedY = Convert.ToBoolean(licenseNode.Oq2bEKPsfA("UserName"));
						}
					}
				}
				catch
				{
					XbbDFCXedY = false;
				}
				try
				{
					if (licenseNode.Oq2bEKPsfA("collectTime") != null)
					{
						// collectTime is read as fixed positions: chars 0-3 are the year, 4-5 the
						// month and 6-7 the day, so "20000102" gives year 2000, month 1, day 2. If
						// the text is too short or not numeric, E9UDGJv6Rg keeps its earlier
						// value.
						o = licenseNode.Oq2bEKPsfA("collectTime").Substring(0, 4);
						c = licenseNode.Oq2bEKPsfA("collectTime").Substring(6, 2);
						a = licenseNode.Oq2bEKPsfA("collectTime").Substring(4, 2);
						E9UDGJv6Rg = new DateTime(int.Parse(o), int.Parse(a), int.Parse(c));
					}
				}
				catch
				{
				}
				aapOGbcxn0uFQmPPI8T(ajLOcTOZ7y, licenseNode.Oq2bEKPsfA("yearMonthDay"));
				// For each switch below, a missing field and an unparsable field get the same
				// default. Some of these defaults are true.
				try
				{
					if (licenseNode.Oq2bEKPsfA("siouytsdzszcHQSBwRRGXvIOqYsqcmV") != null)
					{
						fTjDt441kB = Convert.ToBoolean(licenseNode.Oq2bEKPsfA("siouytsdzszcHQSBwRRGXvIOqYsqcmV"));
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
					if (licenseNode.Oq2bEKPsfA("machineCode") != null)
					{
						a8fOp7C54x = Convert.ToBoolean(licenseNode.Oq2bEKPsfA("machineCode"));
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
					if (licenseNode.Oq2bEKPsfA("accountCode") != null)
					{
						X27OzqEK2R = Convert.ToBoolean(licenseNode.Oq2bEKPsfA("accountCode"));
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
					if (licenseNode.Oq2bEKPsfA("macAddress") != null)
					{
						RobDRC8Wxw = Convert.ToBoolean(licenseNode.Oq2bEKPsfA("macAddress"));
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
					if (licenseNode.Oq2bEKPsfA("isValidateAllCode") != null)
					{
						XJ1DVmvWEc = Convert.ToBoolean(licenseNode.Oq2bEKPsfA("isValidateAllCode"));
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
					if (licenseNode.Oq2bEKPsfA("siouytsdzszcvcTxxhezCR") != null)
					{
						cMrDMrrfJV = Convert.ToBoolean(licenseNode.Oq2bEKPsfA("siouytsdzszcvcTxxhezCR"));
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
					if (licenseNode.Oq2bEKPsfA("ShowMachineVersion") != null)
					{
						RIWDlVWNOb = (gjtF2bCkQDEXEpwQ2Tu.HbwYVQCayjX3fVWI2m4)Enum.Parse(typeof(gjtF2bCkQDEXEpwQ2Tu.HbwYVQCayjX3fVWI2m4), licenseNode.Oq2bEKPsfA("ShowMachineVersion"));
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
					if (licenseNode.Oq2bEKPsfA("ValidateDays") != null)
					{
						aTNDKZJavZ = Convert.ToInt32(licenseNode.Oq2bEKPsfA("ValidateDays"));
					}
					else
					{
						aTNDKZJavZ = 1;
					}
				}
				catch
				{
					aTNDKZJavZ = 1;
				}
				try
				{
					if (licenseNode.Oq2bEKPsfA("isExportAES") != null)
					{
						t6GDwpbRkU = bool.Parse(licenseNode.Oq2bEKPsfA("isExportAES"));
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
					if (licenseNode.Oq2bEKPsfA("refuseQueryCommandType") != null)
					{
						dIkDmebeGj = Convert.ToBoolean(licenseNode.Oq2bEKPsfA("refuseQueryCommandType"));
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
				// This must follow the refuseQueryCommandType parse, because that flag chooses
				// where zWZDjrG33W comes from.
				if (dIkDmebeGj)
				{
					zWZDjrG33W = new o1aFHjXkCD9Jx15xeU.DjX4edi7JttgQxg02I().YMtlZVoTvq();
				}
				else
				{
					zWZDjrG33W = (byte[])dfR16Qci5axjm0rvIFd(licenseNode.Oq2bEKPsfA(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39614)));
				}
				try
				{
					if (licenseNode.Oq2bEKPsfA("NoValidateCommands") != null)
					{
						hv3D7wHD4f = Convert.ToBoolean(licenseNode.Oq2bEKPsfA("NoValidateCommands"));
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
					if (licenseNode.Oq2bEKPsfA("TrayIconLicenseDaysFormat") != null)
					{
						UaLDsKDCwa = Convert.ToInt32(licenseNode.Oq2bEKPsfA("TrayIconLicenseDaysFormat"));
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
					if (licenseNode.Oq2bEKPsfA("GetYSerialVersionMaxTimes") != null)
					{
						UcfDf5gGKH = Convert.ToInt32(licenseNode.Oq2bEKPsfA("GetYSerialVersionMaxTimes"));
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
					// A missing field leaves EfPDy00rCu as whatever Oq2bEKPsfA returns for it. The
					// catch only covers a throw.
					EfPDy00rCu = licenseNode.Oq2bEKPsfA("deadlinetime");
				}
				catch
				{
					EfPDy00rCu = "";
				}
				try
				{
					// This is cleared before parsing so that a failed decode, such as a group
					// above 255, leaves PBjD1EUY3d null rather than a stale reader.
					PBjD1EUY3d = null;
					if (licenseNode.Oq2bEKPsfA("licenseDatabase") != null)
					{
						string databaseText = licenseNode.Oq2bEKPsfA("licenseDatabase");
						// The database text stores each byte as three decimal digits, so "065066"
						// becomes bytes 65 and 66. Any trailing one or two characters are ignored.
						byte[] databaseBytes = new byte[databaseText.Length / 3];
						int index = 0;
						while (index < databaseBytes.Length)
						{
							databaseBytes[index] = Convert.ToByte(databaseText.Substring(index * 3, 3));
							index++;
						}
						MemoryStream databaseStream = new MemoryStream();
						databaseStream.Write(databaseBytes, 0, databaseBytes.Length);
						// The stream is rewound so the reader starts at the first decoded byte.
						databaseStream.Seek(0L, SeekOrigin.Begin);
						PBjD1EUY3d = new o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc((Stream)databaseStream);
					}
				}
				catch
				{
				}
				try
				{
					// The list is cleared first, so a missing attribute field leaves it empty.
					tfeDgK4xZI.Clear();
					if (licenseNode.Oq2bEKPsfA("lisence_Attrs") != null)
					{
						int num = 0;
						// Entries alternate key, value, key, value. An odd trailing element is
						// dropped.
						string[] array = licenseNode.Oq2bEKPsfA("lisence_Attrs").Split('|');
						while (num < array.Length / 2)
						{
							// The escapes are undone after the split, so keys and values can hold
							// '|' and '<'. If Add throws, the remaining pairs are not loaded.
							tfeDgK4xZI.Add(array[num * 2].Replace("<lbrl>", "<").Replace("<split>", "|"), array[num * 2 + 1].Replace("<lbrl>", "<").Replace("<split>", "|"));
							num++;
						}
					}
				}
				catch
				{
				}
			}

			/// <summary>
			/// The bytes are passed through sssMR1c8Mkoun0Zq1Jj, using a fresh owner instance, and
			/// the result is loaded as a reader for KPjAdtyWYl.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void TVGAPZ8pnG(byte[] e)
			{
				MemoryStream memoryStream = new MemoryStream();
				memoryStream.Write(e, 0, e.Length);
				o1aFHjXkCD9Jx15xeU owner = new o1aFHjXkCD9Jx15xeU();
				byte[] array = (byte[])sssMR1c8Mkoun0Zq1Jj(owner, memoryStream, true);
				MemoryStream memoryStream2 = new MemoryStream(array.Length);
				memoryStream2.Seek(0L, SeekOrigin.Begin);
				memoryStream2.Write(array, 0, array.Length);
				// The stream is rewound after writing so that the reader sees the data from its
				// start.
				memoryStream2.Seek(0L, SeekOrigin.Begin);
				o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc reader = new o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc((Stream)memoryStream2);
				eptRiacqnRXstVKclXx(memoryStream2);
				KPjAdtyWYl(reader);
			}
		}
	}
}
