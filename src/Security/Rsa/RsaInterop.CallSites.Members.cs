using System;
using System.IO;
using System.Runtime.CompilerServices;
using KqfWvB8lroiEAVZRmj;

namespace Security.Rsa
{
	internal sealed partial class RsaInterop
	{
		/// <summary>
		/// Readable copy of the licence settings' file helpers (Xef4A8C1E6SK5wxFmHh). The settings
		/// it saves are such an object; its six file names are the six that the loaders
		/// (m4jAJFoZQb, LoadPlainFile) make absolute, taken in the same order.
		/// </summary>
		internal sealed partial class CallSites
		{
			internal o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh Settings = new o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh();

			string FirstFile { get { return Settings.DyMOkIYfdy; } set { Settings.DyMOkIYfdy = value; } }
			string SecondFile { get { return Settings.kY7ORFiyfU; } set { Settings.kY7ORFiyfU = value; } }
			string ThirdFile { get { return Settings.UQhOVpGD6L; } set { Settings.UQhOVpGD6L = value; } }
			string FourthFile { get { return Settings.v9eOB8BIOb; } set { Settings.v9eOB8BIOb = value; } }
			string FifthFile { get { return Settings.MBaOyAqDVZ; } set { Settings.MBaOyAqDVZ = value; } }
			string SixthFile { get { return Settings.HyTOGxH6PQ; } set { Settings.HyTOGxH6PQ = value; } }

			/// <summary>
			/// The inverse of UnescapeValue: a name inside the folder of basePath loses that folder.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			string EscapeValue(string basePath, string value)
			{
				string folder = (string)ConcatObjects(GetDirectory(basePath), '\\', "");
				if (value.StartsWith(folder, StringComparison.OrdinalIgnoreCase))
					return value.Substring(folder.Length);
				return value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc ToDocument(bool hexEncode, bool formatValue)
			{
				return Settings.ToDocument(hexEncode, formatValue);
			}

			/// <summary>
			/// The settings in the binary form the loaders read.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			byte[] ToEncryptedBytes()
			{
				return o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh.EncryptDocument(ToDocument(false, false));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object TrimWhitespace(object text) { return ((string)text).Trim(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static char CharAt(object text, int index) { return ((string)text)[index]; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsRooted(object path) { return Path.IsPathRooted((string)path); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatObjects(object first, object second, object third) { return string.Concat(first, second, third); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetDirectory(object path) { return Path.GetDirectoryName((string)path); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void WriteBytes(object stream, object data, int offset, int count) { ((Stream)stream).Write((byte[])data, offset, count); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CloseStream(object stream) { ((Stream)stream).Close(); }
			/// <summary>
			/// Adds the document's text at the end of the file.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AppendText(object document, object path)
			{
				StreamWriter writer = File.AppendText((string)path);
				((o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc)document).Save(writer);
				writer.Close();
			}
		}
	}
}
