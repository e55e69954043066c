using System.Runtime.CompilerServices;
using OrderedDictionary = KqfWvB8lroiEAVZRmj.LicenseSerializer.Dictionary;

namespace Security.Rsa
{
	internal sealed partial class RsaInterop
	{
		internal sealed partial class ConfigSection
		{
			// Entries by key, in the order they were first set (comments and blank lines too).
			private OrderedDictionary entries;

			private string sectionName;

			private string sectionComment;

			// Numbers the keys of comment entries.
			private int commentCount;
		}

		/// <summary>
		/// One line of a section: a key with its value, or a comment (a blank line has no text).
		/// </summary>
		internal sealed class ConfigValue
		{
			private string name;
			private ValueKind kind;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ConfigValue(string name, string value, ValueKind kind, string comment)
			{
				this.name = name;
				this.kind = kind;
				Value = value;
				Comment = comment;
			}

			public string Name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return name; }
			}

			public ValueKind Kind
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return kind; }
			}

			public string Value { get; set; }

			public string Comment { get; set; }
		}

		/// <summary>
		/// What a line of the document is, as the reader reports it and as a section stores it.
		/// </summary>
		internal enum ValueKind
		{
			Section,
			Entry,
			Comment
		}
	}
}
