/*
 * Builds a document from a text reader by creating an empty section collection and comment list,
 * then wrapping the reader for the given mode and loading its contents.
 */
namespace KqfWvB8lroiEAVZRmj {
    internal sealed partial class o1aFHjXkCD9Jx15xeU {
        internal sealed partial class MMDqfEV8L4s737KsZc {
            private Security.Rsa.RsaInterop.ConfigSectionCollection sectionCollection;
            private System.Collections.ArrayList documentComments;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MMDqfEV8L4s737KsZc(System.IO.TextReader reader) : this(reader, default(o1aFHjXkCD9Jx15xeU.IniReaderMode)) {
                WMncy2EdNCLlbVDChbE();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MMDqfEV8L4s737KsZc(System.IO.TextReader reader, o1aFHjXkCD9Jx15xeU.IniReaderMode mode) {
                WMncy2EdNCLlbVDChbE();
                X7OhJbEGwVy2UkaUTox();
                if (AlwaysTrue()) {
                    sectionCollection = new Security.Rsa.RsaInterop.ConfigSectionCollection();
                }
                documentComments = new System.Collections.ArrayList();
                oCxyOwEOn1nvcIexI1u(this);
                // Both collections are assigned before this call, so they exist while the reader's
                // contents load.
                LoadFromReader(CreateReader(reader, mode));
            }
        }
    }
}
