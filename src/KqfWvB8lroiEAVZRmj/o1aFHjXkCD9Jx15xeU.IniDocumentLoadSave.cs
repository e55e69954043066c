namespace KqfWvB8lroiEAVZRmj
{
  using System;
  using Dv6QZPGWSwEJ7pQ085;

  internal sealed partial class o1aFHjXkCD9Jx15xeU
  {
    internal sealed partial class MMDqfEV8L4s737KsZc
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public MMDqfEV8L4s737KsZc(o1aFHjXkCD9Jx15xeU.IniReader e)
      {
        // Runs before any field is assigned. Both constructors keep this same order.
        o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.InitializeRuntime();
        sectionCollection = new Security.Rsa.RsaInterop.ConfigSectionCollection();
        documentComments = new System.Collections.ArrayList();
        // Receives the instance only after the section collection and the comment list exist, so
        // both are non-null at that point.
        o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.oCxyOwEOn1nvcIexI1u(this);
        // Loading runs last, after the containers exist, because LoadFromReader adds to both of
        // them.
        LoadFromReader(e);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public MMDqfEV8L4s737KsZc()
      {
        o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.InitializeRuntime();
        sectionCollection = new Security.Rsa.RsaInterop.ConfigSectionCollection();
        documentComments = new System.Collections.ArrayList();
        o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.oCxyOwEOn1nvcIexI1u(this);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [System.Runtime.CompilerServices.SpecialName]
      public Security.Rsa.RsaInterop.ConfigSectionCollection GetSections()
      {
        return sectionCollection;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Save(System.IO.TextWriter e)
      {
        LicenseSerializer.IndentedTextWriter writer = new LicenseSerializer.IndentedTextWriter(e);
        System.Collections.IEnumerator comments = (System.Collections.IEnumerator)o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetListEnumerator(documentComments);
        // Disposes the enumerator if it supports disposal, even when a write throws partway
        // through.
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
          System.IDisposable disposable = comments as System.IDisposable;
          if (disposable != null)
            disposable.Dispose();
        }

        for (int sectionIndex = 0; sectionIndex < o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetSectionCount(sectionCollection); sectionIndex++)
        {
          Security.Rsa.RsaInterop.ConfigSection section = (Security.Rsa.RsaInterop.ConfigSection)o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetSectionAt(sectionCollection, sectionIndex);
          o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.WriterWriteSection(writer, o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetSectionName(section), o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetSectionComment(section));
          for (int itemIndex = 0; itemIndex < o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetItemCount(section); itemIndex++)
          {
            Security.Rsa.RsaInterop.ConfigValue item = (Security.Rsa.RsaInterop.ConfigValue)o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetItemAt(section, itemIndex);
            // Only Key and Comment items produce output. An item of any other type is skipped
            // without writing anything.
            switch (o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetItemType(item))
            {
              case Security.Rsa.RsaInterop.ValueKind.Entry:
                o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.WriterWriteKey(writer, o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetItemName(item), o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetItemValue(item), o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetItemComment(item));
                break;
              case Security.Rsa.RsaInterop.ValueKind.Comment:
                // This calls the same writer method that WriterWriteComment uses for the
                // document-level comments.
                writer.WriteEmpty((string)o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetItemComment(item));
                break;
            }
          }
        }

        // Flushes but does not close the TextWriter, which still belongs to the caller.
        o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.WriterFlush(writer);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Save(string e)
      {
        System.IO.StreamWriter writer = new System.IO.StreamWriter(e);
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

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private void LoadFromReader(o1aFHjXkCD9Jx15xeU.IniReader e)
      {
        // Called before the read loop starts, so the setting is already in force when the first
        // line is parsed.
        e.SetIgnoreComments(false);
        bool inSection = false;
        Security.Rsa.RsaInterop.ConfigSection section = null;
        // Each pass handles one parsed line. The loop stops when ReaderRead returns false, and the
        // reader is then closed once.
        while (o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.ReaderRead(e))
        {
          switch (o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetReaderType(e))
          {
            case Security.Rsa.RsaInterop.ValueKind.Comment:
              // Comments that come before the first section header have no section to belong to.
              // They go into the document-level list, and Save writes that list ahead of every
              // section.
              if (inSection)
                o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.SectionAddComment(section, o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetReaderComment(e));
              else
                o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.AddToList(documentComments, o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetReaderComment(e));
              break;
            case Security.Rsa.RsaInterop.ValueKind.Section:
              // Once set, this never goes back to false. Every later comment therefore attaches to
              // the most recently opened section.
              inSection = true;
              // If a section name repeats, the earlier section is removed and its keys and
              // comments are discarded. The later occurrence replaces it wholesale rather than
              // merging into it.
              if (o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.FindSection(sectionCollection, o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetReaderName(e)) != null)
                o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.RemoveSection(sectionCollection, o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetReaderName(e));
              // The name is read from e.Name, the same value GetReaderName returns for the
              // duplicate check above.
              section = new Security.Rsa.RsaInterop.ConfigSection(e.Name, (string)o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetReaderComment(e));
              o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.AddSection(sectionCollection, section);
              break;
            // Keys go to the current section. A key that comes before any section header has no
            // section to belong to and is skipped, so the rest of the document still loads.
            case Security.Rsa.RsaInterop.ValueKind.Entry:
              // SectionSet receives the name, value and inline comment together, so a key's
              // trailing comment is kept with it.
              if (inSection)
                o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.SectionSet(section, e.Name, o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetReaderValue(e), o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.GetReaderComment(e));
              break;
          }
        }
        // Closes the reader passed to the constructor. That object cannot be reused after this
        // document has been loaded.
        o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.ReaderClose(e);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private o1aFHjXkCD9Jx15xeU.IniReader CreateReader(System.IO.TextReader e, o1aFHjXkCD9Jx15xeU.IniReaderMode f)
      {
        o1aFHjXkCD9Jx15xeU.IniReader reader = new o1aFHjXkCD9Jx15xeU.IniReader(e);
        switch (f)
        {
          case o1aFHjXkCD9Jx15xeU.IniReaderMode.ColonDelimited:
            o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.SetReaderFlag(reader, false);
            // In colon mode ':' is the only delimiter, so a line such as "key:value" splits at the
            // first colon.
            o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.SetReaderDelimiters(reader, new char[] { ':' });
            break;
          case o1aFHjXkCD9Jx15xeU.IniReaderMode.MultiLine:
            o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.SetReaderFlag(reader, false);
            // MultiLine also turns on the extended flag, which ColonDelimited leaves as it is.
            o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc.SetReaderExtendedFlag(reader, true);
            break;
        }
        return reader;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void InitializeRuntime()
      {
        Dv6QZPGWSwEJ7pQ085.ajBZlrPRTyiWp69PQo.rNsYVLHzaekBJ();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetListEnumerator(object e)
      {
        return ((System.Collections.ArrayList)e).GetEnumerator();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetEnumeratorCurrent(object e)
      {
        return ((System.Collections.IEnumerator)e).Current;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void WriterWriteComment(object e, object f)
      {
        ((LicenseSerializer.IndentedTextWriter)e).WriteEmpty((string)f);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static bool EnumeratorMoveNext(object e)
      {
        return ((System.Collections.IEnumerator)e).MoveNext();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetSectionAt(object e, int f)
      {
        return ((Security.Rsa.RsaInterop.ConfigSectionCollection)e)[f];
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetSectionName(object e)
      {
        return ((Security.Rsa.RsaInterop.ConfigSection)e).Name;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetSectionComment(object e)
      {
        return ((Security.Rsa.RsaInterop.ConfigSection)e).Comment;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void WriterWriteSection(object e, object f, object o)
      {
        ((LicenseSerializer.IndentedTextWriter)e).WriteSection((string)f, (string)o);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetItemAt(object e, int f)
      {
        return ((Security.Rsa.RsaInterop.ConfigSection)e).GetValueAt(f);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static Security.Rsa.RsaInterop.ValueKind GetItemType(object e)
      {
        return ((Security.Rsa.RsaInterop.ConfigValue)e).Kind;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetItemName(object e)
      {
        return ((Security.Rsa.RsaInterop.ConfigValue)e).Name;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetItemValue(object e)
      {
        return ((Security.Rsa.RsaInterop.ConfigValue)e).Value;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetItemComment(object e)
      {
        return ((Security.Rsa.RsaInterop.ConfigValue)e).Comment;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void WriterWriteKey(object e, object f, object o, object @as)
      {
        ((LicenseSerializer.IndentedTextWriter)e).WriteKey((string)f, (string)o, (string)@as);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static int GetItemCount(object e)
      {
        return ((Security.Rsa.RsaInterop.ConfigSection)e).Count;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static int GetSectionCount(object e)
      {
        return ((Security.Rsa.RsaInterop.ConfigSectionCollection)e).Count;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void WriterFlush(object e)
      {
        ((LicenseSerializer.IndentedTextWriter)e).Flush();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void CloseTextWriter(object e)
      {
        ((System.IO.TextWriter)e).Close();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static Security.Rsa.RsaInterop.ValueKind GetReaderType(object e)
      {
        return ((o1aFHjXkCD9Jx15xeU.IniReader)e).GetKind();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetReaderComment(object e)
      {
        return ((o1aFHjXkCD9Jx15xeU.IniReader)e).GetComment();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static int AddToList(object e, object f)
      {
        return ((System.Collections.ArrayList)e).Add(f);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void SectionAddComment(object e, object f)
      {
        ((Security.Rsa.RsaInterop.ConfigSection)e).AddComment((string)f);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetReaderName(object e)
      {
        return ((o1aFHjXkCD9Jx15xeU.IniReader)e).Name;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object FindSection(object e, object f)
      {
        return ((Security.Rsa.RsaInterop.ConfigSectionCollection)e)[(string)f];
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void RemoveSection(object e, object f)
      {
        ((Security.Rsa.RsaInterop.ConfigSectionCollection)e).Remove((string)f);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void AddSection(object e, object f)
      {
        ((Security.Rsa.RsaInterop.ConfigSectionCollection)e).Add((Security.Rsa.RsaInterop.ConfigSection)f);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetReaderValue(object e)
      {
        return ((o1aFHjXkCD9Jx15xeU.IniReader)e).GetValue();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void SectionSet(object e, object f, object o, object @as)
      {
        ((Security.Rsa.RsaInterop.ConfigSection)e).SetValue((string)f, (string)o, (string)@as);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static bool ReaderRead(object e)
      {
        return ((o1aFHjXkCD9Jx15xeU.IniReader)e).Read();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void ReaderClose(object e)
      {
        ((o1aFHjXkCD9Jx15xeU.IniReader)e).Close();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void SetReaderFlag(object e, bool f)
      {
        ((o1aFHjXkCD9Jx15xeU.IniReader)e).SetCommentAfterKey(f);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void SetReaderDelimiters(object e, object f)
      {
        ((o1aFHjXkCD9Jx15xeU.IniReader)e).SetAssignDelimiters((char[])f);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void SetReaderExtendedFlag(object e, bool f)
      {
        ((o1aFHjXkCD9Jx15xeU.IniReader)e).SetLineContinuation(f);
      }
    }

    [System.Serializable]
    internal sealed partial class IniException : System.SystemException
    {
      private o1aFHjXkCD9Jx15xeU.IniReader reader;

      private string message;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [System.Runtime.CompilerServices.SpecialName]
      public int GetLinePosition()
      {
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
        if (reader != null)
        {
          return GetReaderLineNumber(reader);
        }
        return 0;
      }

      public override string Message
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          // Without a reader the base message is returned unchanged. With one, the base message,
          // the line number and the column are formatted into a single string in that order.
          if (reader == null)
          {
            return (string)GetBaseMessage(this);
          }
          return (string)FormatText(GetCurrentCulture(), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30612), new object[] { GetBaseMessage(this), (object)GetLineNumber(), (object)GetLinePosition() });
        }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public IniException()
      {
        InitializeRuntime();
        // Set to empty first so the field is never null while the call that follows runs. It is
        // then replaced with the final text.
        message = string.Empty;
        FVDEp7XNu3OfPs741Sb(this);
        message = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30678);
      }
    }
  }
}
