/*
 * Extension and static helpers that turn error text into ErrCode values and ErrCode values into
 * messages, hash text with MD5, and read or write product data under HKCU\Software\<manufacturer>.
 * Each product is a subkey whose values id, build, version, locale and installation_path fill a
 * ProductDescription, with build holding a DateTime.ToBinary number as a string.
 * CheckProductRegistration also checks the files listed under the product's Files subkey, and the
 * license-helper pair stores and reads a timestamp in the product key's lh_last_start value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using InstInterface;
using Microsoft.Win32;
using System.IO;
using System.Security.Cryptography;

namespace SupportLib
{
	public static class Utils
	{
		
		
		/// <summary>
		/// The text is trimmed and lowercased before matching, so " No_Such_User " gives
		/// NoSuchUser, and both no_such_user and user_not_found give NoSuchUser. Any non-empty
		/// text, known or not, goes to ReportBug first. Empty text gives None, unmatched text is
		/// logged and gives UnknownError, and a null string throws at Trim.
		/// </summary>
		public static ErrCode ToErrCode(this string errorText)
		{
			errorText = errorText.Trim().ToLower();
			if (errorText != "")
			{
			    UserAreaFunctions.Instance.ReportBug(errorText);
			}
			switch(errorText)
			{
				case "":
				    return ErrCode.None;
				case "no_such_user":
				    return ErrCode.NoSuchUser;
				case "user_not_found":
				    return ErrCode.NoSuchUser;
				case "no_such_product":
				    return ErrCode.NoSuchProduct;
				case "this_hardware_is_virtualpc":
				    return ErrCode.ThisHardwareIsVirtualPc;
				case "cant_delete_hardware":
				    return ErrCode.CanNotDeleteHardware;
				case "demo_expired":
				    return ErrCode.DemoExpired;
				case "user_already_exists":
				    return ErrCode.UserAlreadyExists;
				case "no_such_hardware_for_this_sale":
				    return ErrCode.NoSuchHardwareForThisSale;
				default:
				    Logger.WriteE(string.Format("Неизвестная ошибка {0}", errorText));
				    return ErrCode.UnknownError;
			}
		}
		
		
		/// <summary>
		/// Finds the enum field named by the value and returns its Description attribute text, or
		/// the plain enum name when the field has no such attribute; every call reports the message
		/// through ReportBug.
		/// </summary>
		public static string ToMessage(this ErrCode errCode)
		{
			System.Reflection.FieldInfo field = errCode.GetType().GetField(errCode.ToString());
			DescriptionAttribute description = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
			string message;
			if (description != null)
			{
			    message = description.Description;
			}
			else {
			    message = errCode.ToString();
			}
			UserAreaFunctions.Instance.ReportBug(message);
			return message;
		}
		
		
		/// <summary>
		/// Hashes the ASCII bytes of the text, where the encoder turns each non-ASCII character
		/// into '?', and builds 32 lowercase hex characters, two per byte of the 16-byte MD5
		/// result.
		/// </summary>
		public static string HashString(this string value)
		{
			string result = "";
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			byte[] hash = md5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(value));
			for (int i = 0; i < hash.Length; i++)
			{
			    result += hash[i].ToString("X2").ToLower();
			}
			return result;
		}
		
		
		/// <summary>
		/// Returns true only when the product subkey exists and every listed entry inside its
		/// install folder exists. desc is filled as values are read, so on a false result it may be
		/// empty or partly set, and its InstallDir is never set here. A missing manufacturer key or
		/// Files subkey, a missing value, or a bad build string throws inside the try, and the
		/// method then logs it and returns false.
		/// </summary>
		public static bool CheckProductRegistration(string manufacturer, string name, out ProductDescription desc)
		{
			desc = new ProductDescription();
			try
			{
			    Logger.Write("Enumerating manufacturer products to check for " + manufacturer + "::" + name);
			    using (RegistryKey manufacturerKey = Registry.CurrentUser.OpenSubKey(@"Software\" + manufacturer))
			    {
			        string[] subKeyNames = manufacturerKey.GetSubKeyNames();
			        bool result = new List<string>(subKeyNames).Contains(name);
			        if (!result)
			        return false;
			
			        using (RegistryKey productKey = manufacturerKey.OpenSubKey(name))
			        {
			            desc.Name = name;
			            desc.TypeID = (string)productKey.GetValue("id");
			            // The build value must be a string holding a long from DateTime.ToBinary,
			            // for example one written as text; a missing value makes long.Parse throw.
			            desc.BuildDate = DateTime.FromBinary(long.Parse((string)productKey.GetValue("build")));
			            desc.Version = (string)productKey.GetValue("version");
			            desc.Locale = (string)productKey.GetValue("locale");
			            List<FileSystemInfo> entries = new List<FileSystemInfo>();
			            string installDir = productKey.GetValue("installation_path") as string;
			            using (RegistryKey filesKey = productKey.OpenSubKey(@"Files", false))
			            foreach (string path in filesKey.GetValueNames())
			            {
			                // A value of "D" (a folder, as ExtractFilesAction writes it) is turned into a
			                // DirectoryInfo and anything else into a FileInfo. Only Exists and FullName
			                // are read below.
			                entries.Add(String.Equals(filesKey.GetValue(path) as string, "D") ? (FileSystemInfo)new DirectoryInfo(path) : new FileInfo(path));
			            }
			            // Only entries under "<installation_path>\<name>\" are checked; the folder is
			            // taken as a full path, as FullName gives it, so a path that already ends in "\"
			            // still matches. Entries outside that folder are ignored, and if none match, the
			            // result stays true.
			            List<FileSystemInfo> productEntries = entries.FindAll(item => item.FullName.StartsWith(Path.GetFullPath(installDir + @"\" + name + @"\")));
			            foreach (FileSystemInfo item in productEntries)
			            {
			                // result is true at this point because the subkey was found, so one
			                // missing file or folder is enough to make the whole check false.
			                result &= item.Exists;
			            }
			        }
			        return result;
			    }
			}
			catch (Exception ex)
			{
			    Logger.Write("Utils.GetInstalledProducts: " + ex.Message, Logger.MessageStatus.Warning);
			    return false;
			}
		}
		
		
		/// <summary>
		/// Returns default(DateTime) when the key exists but has no lh_last_start value. A missing
		/// key or a value that is not a long makes the code throw, and it then returns DateTime.Now
		/// instead.
		/// </summary>
		public static DateTime GetLastLicenseHelperStart(string manufacturer, string product)
		{
			DateTime lastStart = default;
			
			try
			{
			    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + manufacturer + @"\" + product))
			    {
			        object value = key.GetValue("lh_last_start");
			        if (value != null)
			        lastStart = DateTime.FromBinary(long.Parse(value.ToString()));
			    }
			}
			catch (Exception ex)
			{
			    Logger.Write("Utils.GetLastLicenseHelperStart: " + ex.Message, Logger.MessageStatus.Error);
			    return DateTime.Now;
			}
			return lastStart;
		}
		
		
		public static void SetLastLicenseHelperStart(string manufacturer, string product, DateTime dateTime)
		{
			try
			{
			    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + manufacturer + @"\" + product, true))
			    {
			        // SetValue stores a long as a string value rather than a DWORD, and
			        // GetLastLicenseHelperStart reads it back through ToString and long.Parse. The
			        // key is opened for writing, and if it is missing the exception is logged and
			        // nothing is written.
			        key.SetValue("lh_last_start", dateTime.ToBinary());
			    }
			}
			catch (Exception ex)
			{
			    Logger.Write("Utils.SetLastLicenseHelperStart: " + ex.Message, Logger.MessageStatus.Error);
			}
		}
		
		
		/// <summary>
		/// Returns false when the manufacturer key is missing or any product's values fail to read.
		/// In the failing case products keeps the descriptions read before the failure. A
		/// manufacturer key with no subkeys gives true with an empty list.
		/// </summary>
		public static bool GetInstalledProducts(string manufacturer, out List<ProductDescription> products)
		{
			products = new List<ProductDescription>();
			try
			{
			    Logger.Write("Enumerating manufacturer products " + manufacturer);
			    // The manufacturer key is closed also when a product's values abort the enumeration.
			    using (RegistryKey manufacturerKey = Registry.CurrentUser.OpenSubKey(@"Software\" + manufacturer))
			    {
			        if (manufacturerKey == null)
			        return false;
			
			        string[] subKeyNames = manufacturerKey.GetSubKeyNames();
			        List<string> productNames = new List<string>(subKeyNames);
			        foreach (string productName in productNames)
			        // Each product key is closed after it is read.
			        using (RegistryKey productKey = manufacturerKey.OpenSubKey(productName))
			        {
			                ProductDescription description = new ProductDescription();
			                description.Name = productName;
			                description.TypeID = (string)productKey.GetValue("id");
			                description.BuildDate = DateTime.FromBinary(long.Parse((string)productKey.GetValue("build")));
			                description.Version = (string)productKey.GetValue("version");
			                description.Locale = (string)productKey.GetValue("locale");
			                description.InstallDir = (string)productKey.GetValue("installation_path");
			                products.Add(description);
			        }
			
			        manufacturerKey.Close();
			        return true;
			    }
			}
			catch (Exception ex)
			{
			    Logger.Write("Utils.GetInstalledProducts: " + ex.Message, Logger.MessageStatus.Warning);
			    return false;
			}
		}
	}
}
