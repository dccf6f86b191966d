/*
 * Runs the Bullets Parser through the host's Run method and through its static helpers. It checks
 * item texts and ids in the workspace, the numbered S files in the output directory, two-level
 * bullet splitting, parsing at the delimiter and Slice.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BulletsParserHost;
using TraceLabSDK.Types;
using Xunit;

namespace BulletsParser_TraceLabComponent.Tests
{
    public class BulletsParserTests
    {
        [Fact]
        public void Compute_stores_items_under_outputName_and_writes_S_files()
        {
            // A fresh temp directory holds both the input file and the S0.txt to S2.txt outputs,
            // because Run is given it as the output directory.
            string dir = Directory.CreateTempSubdirectory().FullName;
            string file = Path.Combine(dir, "artifacts.txt");
            File.WriteAllLines(file, new[] { "1. Intro", "a. first", "2. Next" });
            TLArtifactsCollection collection = (TLArtifactsCollection)Program.Run(new[] { file, ".", "Integers", "Letters", dir }).Load("outputName");
            // The level-2 line "a. first" becomes its own item, prefixed by the current level-1
            // item and a newline; ids are positions counted from "0".
            string[] texts = { "1. Intro", "1. Intro\na. first", "2. Next" };
            Assert.Equal(new[] { "0", "1", "2" }, collection.Select(artifact => artifact.Id));
            Assert.Equal(texts, collection.Select(artifact => artifact.Text));
            Assert.Equal(texts, Enumerable.Range(0, 3).Select(n => File.ReadAllText(Path.Combine(dir, "S" + n + ".txt"))));
        }

        [Theory]
        [InlineData(Bullet_type.Integers, Bullet_type.Letters, "1", "2", "a", "b")]
        [InlineData(Bullet_type.Letters, Bullet_type.RomanNumerals, "a", "b", "i", "ii")]
        [InlineData(Bullet_type.RomanNumerals, Bullet_type.Integers, "i", "ii", "1", "2")]
        public void get_items_splits_both_levels_and_appends_other_lines(Bullet_type level1, Bullet_type level2, string first1, string second1, string first2, string second2)
        {
            // The unbulleted line "more" is appended to the previous item with no separator, as in
            // "1. Intro\na. firstmore"; each row pairs two different bullet types.
            string[] lines = { first1 + ". Intro", first2 + ". first", "more", second2 + ". second", second1 + ". Next" };
            List<string> items = BulletsParser_TL.get_items(lines, level1, level2, ".");
            Assert.Equal(new List<string> { first1 + ". Intro", first1 + ". Intro\n" + first2 + ". firstmore", first1 + ". Intro\n" + second2 + ". second", second1 + ". Next" }, items);
        }

        [Fact]
        public void get_items_appends_bullets_past_the_key_list_and_skips_lines_before_the_first_item()
        {
            // Builds "a. x" through "z. x" and then "aa. x"; "aa" lies past the letter keys, so it
            // is treated as text and joins "z. x".
            string[] letters = Enumerable.Range(0, 26).Select(n => (char)('a' + n) + ". x").Append("aa. x").ToArray();
            Assert.Equal("z. xaa. x", BulletsParser_TL.get_items(letters, Bullet_type.Letters, Bullet_type.Integers, ".").Last());
            // With letters at level 2, each letter item carries the "1. top" prefix, and "aa. x"
            // is still appended to the last one.
            Assert.Equal("1. top\nz. xaa. x", BulletsParser_TL.get_items(letters.Prepend("1. top").ToArray(), Bullet_type.Integers, Bullet_type.Letters, ".").Last());
            // Lines before the first level-1 bullet are dropped.
            Assert.Equal(new List<string> { "1. Intro" }, BulletsParser_TL.get_items(new[] { "Title", "", "1. Intro" }, Bullet_type.Integers, Bullet_type.Letters, "."));
        }

        [Fact]
        public void parse_line_splits_key_and_value_at_delimiter()
        {
            Assert.Equal(new[] { "1", " Intro" }, BulletsParser_TL.parse_line("1. Intro", "."));
            // With no delimiter, the whole line becomes the key and the value is empty.
            Assert.Equal(new[] { "Intro", "" }, BulletsParser_TL.parse_line("Intro", "."));
        }

        [Fact]
        public void Slice_counts_negative_end_from_back()
        {
            int[] source = { 1, 2, 3, 4 };
            Assert.Equal(new[] { 2, 3 }, source.Slice(1, 3));
            // The end index is exclusive and -1 counts from the back, so Slice(0, -1) drops the
            // last element.
            Assert.Equal(new[] { 1, 2, 3 }, source.Slice(0, -1));
        }
    }
}
