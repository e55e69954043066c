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
			hQMrO5Cgib9u6bZ7QBW RQ1AOKshPl = hQMrO5Cgib9u6bZ7QBW.Start;
			bool V3AAa8yJhX;
			// Writes values in double quotes when set.
			bool wCvAAC4O1t;
		}

		/// <summary>
		/// Where IndentedTextWriter stands: keys are taken only in Section.
		/// </summary>
		internal enum hQMrO5Cgib9u6bZ7QBW
		{
			Start,
			BeforeFirstSection,
			Section,
			Closed
		}
	}
}
