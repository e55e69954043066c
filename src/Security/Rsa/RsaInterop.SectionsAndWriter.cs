/*
 * Holds named configuration sections and a text writer's indentation settings. A ConfigSection
 * keeps its key/value entries, comment lines and blank lines together in one table, which it reads
 * both by key and by position, so rows come back in the order they were added.
 * ConfigSectionCollection stores sections keyed by their Name and offers lookup by position or by
 * name. IndentedWriter turns its Indentation count into a ready-made prefix string whenever the
 * count changes.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using OrderedDictionary = KqfWvB8lroiEAVZRmj.LicenseSerializer.Dictionary;

namespace Security.Rsa
{
	internal sealed partial class RsaInterop
	{
		internal sealed partial class ConfigSection
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ConfigSection(string name, string comment)
			{
				// Value entries and comment rows share this table, which GetValueAt and GetKeys
				// walk by index.
				entries = new OrderedDictionary();
				sectionName = "";
				sectionComment = comment;
				sectionName = name;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ConfigSection(string name)
				: this(name, (string)null)
			{
			}

			public string Name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return sectionName;
				}
			}

			public string Comment
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return sectionComment;
				}
			}

			public int Count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return entries.Count;
				}
			}

			/// <summary>
			/// Looks the key up twice, first to test for presence and then to read it, and returns
			/// null when the key is absent rather than throwing.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public string GetValue(string key)
			{
				string result = default(string);
				ConfigValue configValue;
				if (entries[key] != null)
				{
					configValue = (ConfigValue)entries[key];
					result = (string)configValue.Value;
				}
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ConfigValue GetValueAt(int index)
			{
				return (ConfigValue)entries[index];
			}

			/// <summary>
			/// Keeps only rows of kind Entry, so comment and blank-line rows are skipped. For
			/// example, rows added as "a", a comment, then "b" give ["a", "b"].
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public string[] GetKeys()
			{
				ArrayList arrayList = new ArrayList();
				ConfigValue configValue = null;
				for (int i = 0; i < entries.Count; i++)
				{
					configValue = (ConfigValue)entries[i];
					if (configValue.Kind == ValueKind.Entry)
					{
						arrayList.Add(configValue.Name);
					}
				}
				string[] result = new string[arrayList.Count];
				arrayList.CopyTo(result, 0);
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool HasValue(string key)
			{
				return entries[key] != null;
			}

			/// <summary>
			/// An existing key is updated in place, so it keeps its position among the other rows,
			/// and its comment is replaced by the one passed in.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void SetValue(string key, string value, string comment)
			{
				ConfigValue configValue = null;
				if (!HasValue(key))
				{
					configValue = new ConfigValue(key, value, ValueKind.Entry, comment);
					entries.Add(key, configValue);
					return;
				}
				configValue = (ConfigValue)entries[key];
				configValue.Value = value;
				configValue.Comment = comment;
			}

			/// <summary>
			/// Unlike the three-argument overload's caller choice, this overload always sets an
			/// existing entry's comment to null.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void SetValue(string key, string value)
			{
				ConfigValue configValue = null;
				if (!HasValue(key))
				{
					configValue = new ConfigValue(key, value, ValueKind.Entry, null);
					entries.Add(key, configValue);
					return;
				}
				configValue = (ConfigValue)entries[key];
				configValue.Value = value;
				configValue.Comment = null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void AddComment(string comment)
			{
				// Comment rows still need a key in the table, so each one gets a fixed prefix plus
				// a running counter: the first comment gets suffix 0, the next 1. The counter only
				// ever grows, even after RemoveValue, so a new comment never reuses an earlier
				// comment's key.
				string key = "q2655bcbd1c0469ebc0e5" + commentCount;
				ConfigValue configValue = new ConfigValue(key, null, ValueKind.Comment, comment);
				entries.Add(key, configValue);
				commentCount++;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void AddBlankLine()
			{
				// A blank line is stored as a comment row whose text is null.
				AddComment(null);
			}

			/// <summary>
			/// Removing a key that is not present does nothing.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void RemoveValue(string key)
			{
				if (HasValue(key))
				{
					entries.Remove(key);
				}
			}
		}

		internal class ConfigSectionCollection : ICollection, IEnumerable
		{
			/// <summary>
			/// Sections are keyed by their Name when added, and the indexers read them either by
			/// that name or by position.
			/// </summary>
			private OrderedDictionary sections;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ConfigSectionCollection()
			{
				sections = new OrderedDictionary();
			}

			public ConfigSection this[int index]
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (ConfigSection)sections[index];
				}
			}

			public ConfigSection this[string name]
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (ConfigSection)sections[name];
				}
			}

			public int Count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return sections.Count;
				}
			}

			public object SyncRoot
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return sections.SyncRoot;
				}
			}

			public bool IsSynchronized
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return sections.IsSynchronized;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Add(ConfigSection section)
			{
				if (sections.Contains(section))
				{
					throw new ArgumentException("\u038f\u03a1\u03a5\u03a8\u03a3\u03b2\u03b6\u03b8\u03b1\u03b9\u03be\u03bd\u03bc\u03bb\u03bf\u03bf\u03bb\u03be\u03bb\u03bc\u03b7\u03b9");
				}

				sections.Add(section.Name, section);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Remove(string name)
			{
				sections.Remove(name);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CopyTo(Array array, int index)
			{
				sections.CopyTo(array, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CopyTo(ConfigSection[] array, int index)
			{
				((ICollection)sections).CopyTo(array, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public IEnumerator GetEnumerator()
			{
				// Hands back the underlying table's own enumerator, so iteration yields whatever
				// items that table produces.
				return (IEnumerator)sections.GetEnumerator();
			}
		}

		internal partial class IndentedWriter : IDisposable
		{
			private int indentation;
			private bool namespaces;
			private IndentFormat formatting;
			private char indentChar;
			private char quoteChar;
			private TextWriter writer;
			private string text;
			/// <summary>
			/// Holds the indentation prefix so it is not rebuilt on every write; it is refilled
			/// only by the Indentation setter.
			/// </summary>
			private StringBuilder indentBuilder = new StringBuilder();
			private Stream stream;
			private bool ownsStream;

			public int Indentation
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return indentation;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					// A negative count is rejected before any state changes. Otherwise the builder
					// is cleared and refilled with exactly that many spaces, so setting 4 gives a
					// four-space prefix and setting 0 leaves it empty.
					if (value < 0)
					{
						throw new ArgumentException("NSIQK1Cmr2");
					}
					indentation = value;
					indentBuilder.Remove(0, indentBuilder.Length);
					for (int i = 0; i < value; i++)
					{
						indentBuilder.Append(' ');
					}
				}
			}

			public bool Namespaces
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return namespaces;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					namespaces = value;
				}
			}

			public IndentFormat Formatting
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return formatting;
				}
			}

			public char IndentChar
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return indentChar;
				}
			}
		}
	}
}
