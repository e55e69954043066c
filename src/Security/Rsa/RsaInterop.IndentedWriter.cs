using System.Runtime.CompilerServices;

namespace Security.Rsa
{
	internal sealed partial class RsaInterop
	{
		internal partial class IndentedWriter
		{
			/// <summary>
			/// Closes the writer, and the stream too when the writer owns it.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Dispose()
			{
				if (writer != null)
					writer.Close();
				if (ownsStream && stream != null)
					stream.Close();
			}
		}

		/// <summary>
		/// Whether IndentedWriter indents its lines.
		/// </summary>
		internal enum IndentFormat
		{
			None,
			Indented
		}
	}
}
