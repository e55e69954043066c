/*
 * Keeps an INI-style document in memory as a list of comments that come before any section, plus
 * an ordered collection of sections that each hold keys and comment lines. Loading reads an
 * IniReader one token at a time: comments go to the document or to the current section, a repeated
 * section header replaces the earlier section, and keys go to the current section. Saving writes
 * the document comments first, then each section header with its items in index order, and then
 * flushes. Most steps go through small static helpers that cast object arguments to the concrete
 * reader, writer or collection type and forward a single call. The exception type can hold a
 * reader so that its message can report a line number and position.
 */
namespace KqfWvB8lroiEAVZRmj
{
  using System;
  using Dv6QZPGWSwEJ7pQ085;

  internal sealed partial class o1aFHjXkCD9Jx15xeU
  {
    internal sealed partial class MMDqfEV8L4s737KsZc
    {
      /// <summary>
      /// Both collections must exist before LoadFromReader runs, because it adds to them.
      /// LoadFromReader closes the reader after its last token, so the caller should not read from
      /// it again.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public MMDqfEV8L4s737KsZc(o1aFHjXkCD9Jx15xeU.IniReader reader)
      {
        o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.InitializeRuntime();
        sectionCollection = new Security.Rsa.RsaInterop.ConfigSectionCollection();
        documentComments = new System.Collections.ArrayList();
        o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.oCxyOwEOn1nvcIexI1u(this);
        LoadFromReader(reader);
      }

      /// <summary>
      /// Builds an empty document with no comments and no sections, so Save on it writes nothing
      /// before the flush.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public MMDqfEV8L4s737KsZc()
      {
        o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.InitializeRuntime();
        sectionCollection = new Security.Rsa.RsaInterop.ConfigSectionCollection();
        documentComments = new System.Collections.ArrayList();
        o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.oCxyOwEOn1nvcIexI1u(this);
      }

      /// <summary>
      /// Returns the same collection instance held in the field, so changes made through it are
      /// what Save writes.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [System.Runtime.CompilerServices.SpecialName]
      public Security.Rsa.RsaInterop.ConfigSectionCollection GetSections()
      {
        return sectionCollection;
      }

      /// <summary>
      /// The order of output is fixed: all document comments, then each section header followed by
      /// its entries and comment lines. This method flushes the wrapping writer but never closes
      /// textWriter; closing is left to the caller or to the path overload.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Save(System.IO.TextWriter textWriter)
      {
        LicenseSerializer.IndentedTextWriter writer = new LicenseSerializer.IndentedTextWriter(textWriter);
        // ArrayList enumerators throw if documentComments changes during enumeration, so nothing
        // may add to it while saving.
        System.Collections.IEnumerator comments = (System.Collections.IEnumerator)o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetListEnumerator(documentComments);
        try
        {
          while (o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.EnumeratorMoveNext(comments))
          {
            string comment = (string)o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetEnumeratorCurrent(comments);
            o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.WriterWriteComment(writer, comment);
          }
        }
        finally
        {
          // The as-cast gives null when the enumerator is not disposable, so Dispose is called
          // only when the enumerator supports it, as a foreach loop would do.
          System.IDisposable disposable = comments as System.IDisposable;
          if (disposable != null)
            disposable.Dispose();
        }

        // The count is read again on every pass, and sections are written in index order.
        for (int sectionIndex = 0; sectionIndex < o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetSectionCount(sectionCollection); sectionIndex++)
        {
          Security.Rsa.RsaInterop.ConfigSection section = (Security.Rsa.RsaInterop.ConfigSection)o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetSectionAt(sectionCollection, sectionIndex);
          o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.WriterWriteSection(writer, o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetSectionName(section), o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetSectionComment(section));
          for (int itemIndex = 0; itemIndex < o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetItemCount(section); itemIndex++)
          {
            Security.Rsa.RsaInterop.ConfigValue item = (Security.Rsa.RsaInterop.ConfigValue)o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetItemAt(section, itemIndex);
            // There is no default branch, so an item of any kind other than Entry or Comment
            // writes nothing.
            switch (o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetItemType(item))
            {
              case Security.Rsa.RsaInterop.ValueKind.Entry:
                o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.WriterWriteKey(writer, o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetItemName(item), o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetItemValue(item), o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetItemComment(item));
                break;
              case Security.Rsa.RsaInterop.ValueKind.Comment:
                // A section's comment line is written with the same WriteEmpty call that
                // WriterWriteComment uses for document comments.
                writer.WriteEmpty((string)o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetItemComment(item));
                break;
            }
          }
        }

        // The flush pushes any buffered text into textWriter before returning.
        o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.WriterFlush(writer);
      }

      /// <summary>
      /// The StreamWriter(string) constructor creates the file or overwrites an existing one.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Save(string path)
      {
        System.IO.StreamWriter writer = new System.IO.StreamWriter(path);
        try
        {
          Save((System.IO.TextWriter)writer);
        }
        finally
        {
          // Closed also when Save throws, so the file is not left open.
          o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.CloseTextWriter(writer);
        }
      }

      /// <summary>
      /// A two-state walk: inSection is false until the first header and stays true afterwards, and
      /// section always points at the most recent header. Trace for "; a", "[S]", "k=1", "[S]",
      /// "j=2": "a" goes to documentComments, the first S receives k, and the second header removes
      /// that S and adds a new S holding only j.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private void LoadFromReader(o1aFHjXkCD9Jx15xeU.IniReader reader)
      {
        // If comments were ignored, no Comment tokens would arrive and the comments would be lost
        // on the next Save.
        reader.SetIgnoreComments(false);
        bool inSection = false;
        Security.Rsa.RsaInterop.ConfigSection section = null;
        while (o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.ReaderRead(reader))
        {
          switch (o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetReaderType(reader))
          {
            case Security.Rsa.RsaInterop.ValueKind.Comment:
              // Comments after a header become items of that section. Comments before any header
              // go to documentComments, which Save writes ahead of all sections, so both keep
              // their position.
              if (inSection)
                o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.SectionAddComment(section, o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetReaderComment(reader));
              else
                o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.AddToList(documentComments, o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetReaderComment(reader));
              break;
            // A header sets inSection even when the section already exists, because the old one is
            // replaced below.
            case Security.Rsa.RsaInterop.ValueKind.Section:
              inSection = true;
              // Removing first keeps each name at most once in the collection; the earlier
              // section's keys and comments are dropped, not merged.
              if (o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.FindSection(sectionCollection, o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetReaderName(reader)) != null)
                o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.RemoveSection(sectionCollection, o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetReaderName(reader));
              // The name is read from reader.Name, the same value GetReaderName returns for the
              // duplicate check above.
              section = new Security.Rsa.RsaInterop.ConfigSection(reader.Name, (string)o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetReaderComment(reader));
              o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.AddSection(sectionCollection, section);
              break;
            // Keys go to the current section. A key that comes before any section header has no
            // section to belong to and is skipped, so the rest of the document still loads.
            case Security.Rsa.RsaInterop.ValueKind.Entry:
              if (inSection)
                o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.SectionSet(section, reader.Name, o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetReaderValue(reader), o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetReaderComment(reader));
              break;
          }
        }
        // Close is reached only after Read returns false, that is, once the whole input has been
        // walked.
        o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.ReaderClose(reader);
      }

      /// <summary>
      /// Builds a reader for a text source and adjusts it by mode. ColonDelimited turns
      /// comment-after-key off and accepts only ':' as the assignment delimiter. MultiLine turns
      /// comment-after-key off and line continuation on. Any other mode keeps the reader's
      /// defaults.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private o1aFHjXkCD9Jx15xeU.IniReader CreateReader(System.IO.TextReader textReader, o1aFHjXkCD9Jx15xeU.IniReaderMode mode)
      {
        o1aFHjXkCD9Jx15xeU.IniReader reader = new o1aFHjXkCD9Jx15xeU.IniReader(textReader);
        switch (mode)
        {
          case o1aFHjXkCD9Jx15xeU.IniReaderMode.ColonDelimited:
            o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.SetReaderFlag(reader, false);
            o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.SetReaderDelimiters(reader, new char[] { ':' });
            break;
          case o1aFHjXkCD9Jx15xeU.IniReaderMode.MultiLine:
            o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.SetReaderFlag(reader, false);
            o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.SetReaderExtendedFlag(reader, true);
            break;
        }
        return reader;
      }

      /// <summary>
      /// Called first in both constructors of this class, before the collections are created.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void InitializeRuntime()
      {
        Dv6QZPGWSwEJ7pQ085.ajBZlrPRTyiWp69PQo.rNsYVLHzaekBJ();
      }

      /// <summary>
      /// From here each helper casts its object arguments to a concrete type. A wrong type throws
      /// InvalidCastException, and a null target throws NullReferenceException when its member is
      /// used.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetListEnumerator(object list)
      {
        return ((System.Collections.ArrayList)list).GetEnumerator();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetEnumeratorCurrent(object enumerator)
      {
        return ((System.Collections.IEnumerator)enumerator).Current;
      }

      /// <summary>
      /// Writes a comment through WriteEmpty, the same writer call Save uses for a section's
      /// comment items.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void WriterWriteComment(object writer, object comment)
      {
        ((LicenseSerializer.IndentedTextWriter)writer).WriteEmpty((string)comment);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static bool EnumeratorMoveNext(object enumerator)
      {
        return ((System.Collections.IEnumerator)enumerator).MoveNext();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetSectionAt(object sections, int index)
      {
        // Looks up a section by position; Save only passes indexes below GetSectionCount.
        return ((Security.Rsa.RsaInterop.ConfigSectionCollection)sections)[index];
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetSectionName(object section)
      {
        return ((Security.Rsa.RsaInterop.ConfigSection)section).Name;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetSectionComment(object section)
      {
        return ((Security.Rsa.RsaInterop.ConfigSection)section).Comment;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void WriterWriteSection(object writer, object name, object comment)
      {
        ((LicenseSerializer.IndentedTextWriter)writer).WriteSection((string)name, (string)comment);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetItemAt(object section, int index)
      {
        // Items are read by position, within the range given by GetItemCount.
        return ((Security.Rsa.RsaInterop.ConfigSection)section).GetValueAt(index);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static Security.Rsa.RsaInterop.ValueKind GetItemType(object item)
      {
        return ((Security.Rsa.RsaInterop.ConfigValue)item).Kind;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetItemName(object item)
      {
        return ((Security.Rsa.RsaInterop.ConfigValue)item).Name;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetItemValue(object item)
      {
        return ((Security.Rsa.RsaInterop.ConfigValue)item).Value;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetItemComment(object item)
      {
        return ((Security.Rsa.RsaInterop.ConfigValue)item).Comment;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void WriterWriteKey(object writer, object key, object value, object comment)
      {
        ((LicenseSerializer.IndentedTextWriter)writer).WriteKey((string)key, (string)value, (string)comment);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static int GetItemCount(object section)
      {
        return ((Security.Rsa.RsaInterop.ConfigSection)section).Count;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static int GetSectionCount(object sections)
      {
        return ((Security.Rsa.RsaInterop.ConfigSectionCollection)sections).Count;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void WriterFlush(object writer)
      {
        ((LicenseSerializer.IndentedTextWriter)writer).Flush();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void CloseTextWriter(object writer)
      {
        ((System.IO.TextWriter)writer).Close();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static Security.Rsa.RsaInterop.ValueKind GetReaderType(object reader)
      {
        return ((o1aFHjXkCD9Jx15xeU.IniReader)reader).GetKind();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetReaderComment(object reader)
      {
        return ((o1aFHjXkCD9Jx15xeU.IniReader)reader).GetComment();
      }

      /// <summary>
      /// ArrayList.Add returns the new item's index, which LoadFromReader ignores.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static int AddToList(object list, object item)
      {
        return ((System.Collections.ArrayList)list).Add(item);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void SectionAddComment(object section, object comment)
      {
        ((Security.Rsa.RsaInterop.ConfigSection)section).AddComment((string)comment);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetReaderName(object reader)
      {
        return ((o1aFHjXkCD9Jx15xeU.IniReader)reader).Name;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object FindSection(object sections, object name)
      {
        // Looks up a section by name through the string indexer; LoadFromReader treats a null
        // result as meaning no section has that name.
        return ((Security.Rsa.RsaInterop.ConfigSectionCollection)sections)[(string)name];
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void RemoveSection(object sections, object name)
      {
        ((Security.Rsa.RsaInterop.ConfigSectionCollection)sections).Remove((string)name);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void AddSection(object sections, object section)
      {
        ((Security.Rsa.RsaInterop.ConfigSectionCollection)sections).Add((Security.Rsa.RsaInterop.ConfigSection)section);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetReaderValue(object reader)
      {
        return ((o1aFHjXkCD9Jx15xeU.IniReader)reader).GetValue();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void SectionSet(object section, object key, object value, object comment)
      {
        ((Security.Rsa.RsaInterop.ConfigSection)section).SetValue((string)key, (string)value, (string)comment);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static bool ReaderRead(object reader)
      {
        // Advances to the next token; false ends the loop in LoadFromReader.
        return ((o1aFHjXkCD9Jx15xeU.IniReader)reader).Read();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void ReaderClose(object reader)
      {
        ((o1aFHjXkCD9Jx15xeU.IniReader)reader).Close();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void SetReaderFlag(object reader, bool accept)
      {
        ((o1aFHjXkCD9Jx15xeU.IniReader)reader).SetCommentAfterKey(accept);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void SetReaderDelimiters(object reader, object delimiters)
      {
        ((o1aFHjXkCD9Jx15xeU.IniReader)reader).SetAssignDelimiters((char[])delimiters);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void SetReaderExtendedFlag(object reader, bool continuation)
      {
        ((o1aFHjXkCD9Jx15xeU.IniReader)reader).SetLineContinuation(continuation);
      }
    }

    [System.Serializable]
    internal sealed partial class IniException : System.SystemException
    {
      /// <summary>
      /// When null, no position is known: both line getters return 0 and Message falls back to the
      /// base message.
      /// </summary>
      private o1aFHjXkCD9Jx15xeU.IniReader reader;

      /// <summary>
      /// The parameterless constructor assigns this twice, first the empty string and then the
      /// result of a lookup call.
      /// </summary>
      private string message;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [System.Runtime.CompilerServices.SpecialName]
      public int GetLinePosition()
      {
        // Reports 0 when no reader is held, so the value is never taken from a missing reader.
        if (reader != null)
        {
          return GetReaderLinePosition(reader);
        }
        return 0;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [System.Runtime.CompilerServices.SpecialName]
      public int GetLineNumber()
      {
        // Same fallback as GetLinePosition: 0 when no reader is held.
        if (reader != null)
        {
          return GetReaderLineNumber(reader);
        }
        return 0;
      }

      /// <summary>
      /// Without a reader this returns the base message unchanged. With a reader, the base message,
      /// line number and line position are passed as three format arguments to a formatting call
      /// that uses the current culture.
      /// </summary>
      public override string Message
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          if (reader == null)
          {
            return (string)GetBaseMessage(this);
          }
          return (string)FormatText(GetCurrentCulture(), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30612), new object[] { GetBaseMessage(this), (object)GetLineNumber(), (object)GetLinePosition() });
        }
      }

      /// <summary>
      /// This constructor body assigns no reader.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public IniException()
      {
        InitializeRuntime();
        message = string.Empty;
        FVDEp7XNu3OfPs741Sb(this);
        message = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30678);
      }
    }
  }
}
