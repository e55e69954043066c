/*
 * Checks the ordered configuration containers: a section that keeps keys, comments and blank lines
 * in insertion order, a collection of uniquely named sections, and a dictionary reached by key or
 * by position.
 */
using System;
using KqfWvB8lroiEAVZRmj;
using Security.Rsa;
using Xunit;

namespace Tests.LicenseRuntime
{
    public class ConfigSectionTests
    {
        [Fact]
        public void SectionKeepsKeyOrderAndSkipsCommentsInKeys()
        {
            var section = new RsaInterop.ConfigSection("S", "section note");
            section.SetValue("a", "1", null);
            section.AddComment("note");
            section.AddBlankLine();
            section.SetValue("b", "2", null);
            // Setting an existing key updates it in place at position 0 and attaches the comment.
            section.SetValue("a", "3", "c");

            Assert.Equal(new[] { "a", "b" }, section.GetKeys());
            // Count includes every entry: a, the note, the blank line and b make 4. Setting a
            // again added none.
            Assert.Equal(4, section.Count);
            Assert.Equal("3", section.GetValue("a"));
            Assert.Equal("c", section.GetValueAt(0).Comment);
            // Set without a comment, the value drops its own and does not take the section's.
            section.SetValue("a", "4");
            Assert.Null(section.GetValueAt(0).Comment);
            // Position 2 holds the blank line, which reports the comment kind.
            Assert.Equal(RsaInterop.ValueKind.Comment, section.GetValueAt(2).Kind);
            Assert.Null(section.GetValue("missing"));

            section.RemoveValue("a");
            // Removing an absent key is silently ignored.
            section.RemoveValue("missing");
            Assert.Equal(new[] { "b" }, section.GetKeys());
        }

        [Fact]
        public void CollectionRefusesASecondSectionOfTheSameName()
        {
            var sections = new RsaInterop.ConfigSectionCollection();
            sections.Add(new RsaInterop.ConfigSection("one"));
            sections.Add(new RsaInterop.ConfigSection("two"));
            // A second section named "one" throws ArgumentException.
            Assert.Throws<ArgumentException>(() => sections.Add(new RsaInterop.ConfigSection("one")));

            Assert.Equal("two", sections[1].Name);
            Assert.Null(sections["three"]);
            sections.Remove("one");
            sections.Remove("three");
            // After "one" is removed, "two" moves to index 0. Removing the unknown "three" changed
            // nothing.
            Assert.Equal("two", sections[0].Name);
        }

        [Fact]
        public void OrderedDictionarySetByKeyAndByPositionAgree()
        {
            var dictionary = new LicenseSerializer.Dictionary();
            dictionary.Add("a", 1);
            dictionary.Add("b", 2);
            dictionary["a"] = 5;
            // Position 1 is b, so setting by position and setting by key change the same entries.
            dictionary[1] = 7;

            Assert.Equal(5, dictionary[0]);
            Assert.Equal(7, dictionary["b"]);
            Assert.Equal(2, dictionary.Count);
            // Contains looks up keys, so the integer 0 is not found even though position 0 exists.
            Assert.False(dictionary.Contains(0));
        }
    }
}
