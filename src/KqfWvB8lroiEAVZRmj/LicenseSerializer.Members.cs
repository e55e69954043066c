using System.IO;
using System.Text;

namespace KqfWvB8lroiEAVZRmj
{
	internal sealed partial class LicenseSerializer
	{
		internal partial class IndentedTextWriter
		{
			// Comment and assignment delimiters.
			char ddBADLA7uC;
			char k4BANGpCQp;
			// Line end and the indent written before each line.
			string SJVACFsh4s;
			StringBuilder wjPAXaJOUu;
			TextWriter mRkAnDiZBg;
			Stream VDRAUqdhfj;
			WriterState RQ1AOKshPl = WriterState.Start;
			bool V3AAa8yJhX;
			// Writes values in double quotes when set.
			bool wCvAAC4O1t;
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
