/*
 * Writes sectioned key/value text through a wrapped TextWriter. WriteSection starts a section,
 * WriteKey writes a key, the assign delimiter and a value with an optional trailing comment, and
 * WriteEmpty writes blank or comment lines. A state value enforces order: keys are refused until a
 * section has been written, and every write is refused after Close. Each line gets the current
 * indent as a prefix and ends with the configured newline string.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

using KqfWvB8lroiEAVZRmj;

namespace KqfWvB8lroiEAVZRmj
{
	internal sealed partial class LicenseSerializer
	{
		internal partial class IndentedTextWriter : IDisposable
		{
			/// <summary>
			/// Write-only; the value is used by GetComment and WriteEmpty(string).
			/// </summary>
			public char CommentDelimiter
			{
				set
				{
					commentDelimiter = value;
				}
			}

			public char AssignDelimiter { get { return assignDelimiter; } set { assignDelimiter = value; } }

			/// <summary>
			/// Null unless the constructor was given a StreamWriter.
			/// </summary>
			public Stream BaseStream { get { return baseStream; } }

			/// <summary>
			/// Delimiters default to ';' and '='. The indent starts empty, so lines carry no prefix
			/// until the builder is changed.
			/// </summary>
			public IndentedTextWriter(TextWriter writer)
			{
				commentDelimiter = ';';
				assignDelimiter = '=';
				newLine = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(15078);
				indent = new StringBuilder();

				innerWriter = writer;
				// Keeps the StreamWriter's base stream so Dispose can close it as well.
				StreamWriter streamWriter = writer as StreamWriter;
				if (streamWriter != null)
					baseStream = streamWriter.BaseStream;
			}

			public void Close()
			{
				innerWriter.Close();
				// The Closed state makes later writes throw through EnsureNotClosed. Close does
				// not set the disposed flag, so Dispose still runs its own close steps afterwards.
				state = WriterState.Closed;
			}

			public void Flush()
			{
				innerWriter.Flush();
			}

			public override string ToString()
			{
				return innerWriter.ToString();
			}

			public void WriteSection(string name)
			{
				EnsureNotClosed();
				// Entering the Section state is what lets later WriteKey calls pass ValidateState.
				state = WriterState.Section;
				WriteLine(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(31160) + name + je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(31166));
			}

			public void WriteSection(string name, string comment)
			{
				EnsureNotClosed();
				state = WriterState.Section;
				WriteLine(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(31160) + name + je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(31166) + GetComment(comment));
			}

			public void WriteKey(string key, string value)
			{
				ValidateState();
				// Only the value passes through GetKeyValue for quoting and cleaning; the key is
				// written as given.
				WriteLine(key + je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2560) + assignDelimiter + je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2560) + GetKeyValue(value));
			}

			public void WriteKey(string key, string value, string comment)
			{
				ValidateState();
				WriteLine(key + je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2560) + assignDelimiter + je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2560) + GetKeyValue(value) + GetComment(comment));
			}

			public void WriteEmpty()
			{
				EnsureNotClosed();
				// A blank line moves Start to BeforeFirstSection. ValidateState still rejects that
				// state, so keys still need a section first.
				if (state == WriterState.Start)
					state = WriterState.BeforeFirstSection;
				WriteLine("");
			}

			public void WriteEmpty(string comment)
			{
				EnsureNotClosed();
				if (state == WriterState.Start)
					state = WriterState.BeforeFirstSection;

				// A null comment gives a blank line; otherwise the line is the comment delimiter,
				// a separator and the text.
				if (comment == null)
					WriteLine("");
				else
					WriteLine(commentDelimiter + je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2560) + comment);
			}

			#region IDisposable Members
			/// <summary>
			/// Closes this text writer.
			/// </summary>
			/// <remarks>
			/// Closes this text writer.
			/// </remarks>
			public void Dispose()
			{
				Dispose(true);
			}
			#endregion

			/// <summary>
			/// Closes this text writer.
			/// </summary>
			/// <remarks>
			/// Closes this text writer.
			/// </remarks>
			protected virtual void Dispose(bool _disposing)
			{
				// The disposed flag makes repeated calls do nothing.
				if (!disposed)
				{
					innerWriter.Close();
					if (baseStream != null)
						baseStream.Close();
					disposed = true;

					// The finalizer passes false, so finalization is suppressed only on an
					// explicit Dispose.
					if (_disposing)
						GC.SuppressFinalize(this);
				}
			}

			/// <summary>
			/// Finalizer.
			/// </summary>
			~IndentedTextWriter()
			{
				Dispose(false);
			}

			string GetKeyValue(string value)
			{
				// Quotes are added before CleanValue runs, so cleaning also applies to the quoted
				// text.
				if (quoteValues)
					return CleanValue("\"" + value + "\"");

				return CleanValue(value);
			}

			void ValidateState()
			{
				EnsureNotClosed();
				// Start and BeforeFirstSection throw because no section exists yet.
				switch (state)
				{
					case WriterState.Start:
					case WriterState.BeforeFirstSection:
						throw new InvalidOperationException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(31172));
					case WriterState.Closed:
						throw new InvalidOperationException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(31234));
					case WriterState.Section:
						return;
				}
			}

			void EnsureNotClosed()
			{
				if (state == WriterState.Closed)
					throw new InvalidOperationException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(31234));
			}

			string GetComment(string comment)
			{
				// A null comment adds nothing, so the comment overloads then match their shorter
				// forms.
				if (comment == null)
					return "";

				return je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2560) + commentDelimiter + je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2560) + comment;
			}

			void Write(string value)
			{
				// WriteLine appends the newline before calling Write, so the indent lands at the
				// start of each line.
				innerWriter.Write(indent.ToString() + value);
			}

			void WriteLine(string value)
			{
				Write(value + newLine);
			}

			string CleanValue(string value)
			{
				// Removes every occurrence of one fixed string from the value.
				return value.Replace(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(15096), "");
			}
		}
	}
}
