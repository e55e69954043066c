using System.IO;
using System.Text;

namespace KqfWvB8lroiEAVZRmj
{
	internal sealed partial class LicenseSerializer
	{
		internal partial class IndentedTextWriter
		{
			// Comment and assignment delimiters.
			char commentDelimiter;
			char assignDelimiter;
			// Line end and the indent written before each line.
			string newLine;
			StringBuilder indent;
			TextWriter innerWriter;
			Stream baseStream;
			WriterState state = WriterState.Start;
			bool disposed;
			// Writes values in double quotes when set.
			bool quoteValues;
		}

		/// <summary>
		/// Where IndentedTextWriter stands: keys are taken only in Section.
		/// </summary>
		internal enum WriterState
		{
			Start,
			BeforeFirstSection,
			Section,
			Closed
		}
	}
}
