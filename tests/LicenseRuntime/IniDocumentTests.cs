/*
 * Parses INI text with the document type and writes it back, checking which lines survive, in what
 * order and in what form.
 */
using System.IO;
using KqfWvB8lroiEAVZRmj;
using Xunit;
using Doc = KqfWvB8lroiEAVZRmj.o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc;

namespace Tests.LicenseRuntime
{
    public class IniDocumentTests
    {
        /// <summary>
        /// The expected output is assembled from L calls instead of literals.
        /// </summary>
        static string L(int id) => je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(id);

        [Fact]
        public void DocumentIsReadAndWrittenBackInOrder()
        {
            // The input holds a leading comment, a blank line, a section line with a trailing
            // comment, keys with and without comments, a quoted value and a Gone section that
            // appears twice.
            var doc = new Doc(new StringReader(
                "; head\n\n[First] ; about\nb = 2 ; why\n; inside\na = \"1\"\n[Gone]\nx = 0\n[Gone]\ny = 9\n"));

            var sections = doc.GetSections();
            // Only two sections remain: the second Gone replaced the first, so x is lost and y
            // kept.
            Assert.Equal(2, sections.Count);
            Assert.Equal(new[] { "b", "a" }, sections["First"].GetKeys());
            // The quotes around 1 are removed.
            Assert.Equal("1", sections["First"].GetValue("a"));
            Assert.Null(sections["Gone"].GetValue("x"));

            var text = new StringWriter();
            doc.Save(text);
            string nl = L(15078), sp = L(2560);
            // The output keeps the comments, blank line and key order. It writes the value without
            // quotes and omits the replaced Gone section.
            string expected =
                ";" + sp + "head" + nl + nl +
                L(31160) + "First" + L(31166) + sp + ";" + sp + "about" + nl +
                "b" + sp + "=" + sp + "2" + sp + ";" + sp + "why" + nl +
                ";" + sp + "inside" + nl +
                "a" + sp + "=" + sp + "1" + nl +
                L(31160) + "Gone" + L(31166) + nl +
                "y" + sp + "=" + sp + "9" + nl;
            Assert.Equal(expected, text.ToString());
        }

        [Fact]
        public void KeyBeforeTheFirstSectionIsSkipped()
        {
            var doc = new Doc(new StringReader("a = 1\n[S]\nb = 2\n"));
            // The key before any section is dropped, leaving only S with b.
            Assert.Single(doc.GetSections());
            Assert.Equal(new[] { "b" }, doc.GetSections()["S"].GetKeys());
        }

        [Fact]
        public void ColonModeSplitsAtTheColon()
        {
            var doc = new Doc(new StringReader("[S]\nkey: value = x\n"), o1aFHjXkCD9Jx15xeU.IniReaderMode.ColonDelimited);
            // Colon mode splits at the colon, so the "=" stays inside the value.
            Assert.Equal("value = x", doc.GetSections()["S"].GetValue("key"));
        }
    }
}
