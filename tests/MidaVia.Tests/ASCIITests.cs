/*
 * Pins down the behaviour of the static ASCII helper with xunit facts and one theory. Most groups
 * pair a test of ordinary cases with a rules test for edge cases. The groups cover character
 * classes, whitespace cleanup, copying with padding and filtering, fixed-width fields, comparison
 * and search, substrings, number parsing with radix markers, display conversion, and splitting
 * lines and delimited items. Each test builds its own inputs, so no state is shared and the tests
 * can run in any order. Null, empty and out-of-range inputs are checked case by case, because some
 * calls return a neutral value and others throw.
 */
namespace MidaVia.Tests;

using System;
using Xunit;

public class ASCIITests
{
    [Fact]
    public void CharacterTests()
    {
        // The index forms look only at the character at that position: index 1 of "a\x01" is a
        // control character, while a tab at index 0 does not count as nonprinting.
        Assert.True(ASCII.IsNonprinting("a\x01", 1));
        Assert.False(ASCII.IsNonprinting("\t", 0));
        // An index past the end of the text also counts as nonprinting.
        Assert.True(ASCII.IsNonprinting("a", 1));
        Assert.True(ASCII.IsRealNumber("-1.5", 0));
        // Only index 1, the '7', is tested here; the form with no index checks the whole string,
        // and for that form an empty string is not numeric.
        Assert.True(ASCII.IsNumeric("a7", 1));
        Assert.True(ASCII.IsNumeric("123"));
        Assert.False(ASCII.IsNumeric(""));
        Assert.True(ASCII.IsAlpha("aZ"));
        // Index 1 is the '1', so the letter before it does not help.
        Assert.False(ASCII.IsAlpha("a1", 1));
        Assert.True(ASCII.IsAlphanumeric("a1"));
        Assert.False(ASCII.IsAlphanumeric("a-1", 1));
        Assert.True(ASCII.IsOperand("_", 0));
        Assert.False(ASCII.IsOperand("$", 0));
        Assert.True(ASCII.IsHexCode("0aF"));
        Assert.False(ASCII.IsHexCode("g", 0));
        // IsAlphaAndNumeric needs at least one letter and one digit, so "ab" fails;
        // IsAlphaOrNumeric accepts letters alone.
        Assert.True(ASCII.IsAlphaAndNumeric("a1"));
        Assert.False(ASCII.IsAlphaAndNumeric("ab"));
        Assert.True(ASCII.IsAlphaOrNumeric("ab"));
        Assert.True(ASCII.IsAlphaOrNumericOrSpace("a 1"));
        Assert.True(ASCII.IsAlphaUpper("A", 0));
        Assert.False(ASCII.IsAlphaUpper('a'));
        Assert.True(ASCII.IsAlphaLower('z'));
        // Upper-case letters and digits pass, but lower-case letters do not.
        Assert.True(ASCII.IsRadix50Text("AB12"));
        Assert.False(ASCII.IsRadix50Text("ab"));
        // DEL (0x7f) counts as white space along with space and tab.
        Assert.True(ASCII.IsWhiteSpace(" \t\x7f"));
        // The CRLF variant leaves CR and LF out of white space, so a bare line break fails.
        Assert.False(ASCII.IsWhiteSpaceCRLF("\r\n"));
        Assert.True(ASCII.IsBlackSpace(" a "));
        // In the CRLF variant a line feed counts as black space.
        Assert.True(ASCII.IsBlackSpaceCRLF("\n", 0));
        Assert.True(ASCII.IsMatch("ab", 1, 'b'));
        Assert.Equal('A', ASCII.ToUpper('a'));
        Assert.Equal('z', ASCII.ToLower('Z'));
        // The out form returns whether a letter was converted; for a non-letter it returns false
        // and passes the character through unchanged.
        Assert.True(ASCII.ToUpper("q", 0, out char upper));
        Assert.Equal('Q', upper);
        Assert.False(ASCII.ToLower("1", 0, out char lower));
        Assert.Equal('1', lower);
    }

    [Fact]
    public void CharacterTestRules()
    {
        // Null and empty are white space, never black space; DEL is white space.
        Assert.True(ASCII.IsWhiteSpace(null));
        Assert.False(ASCII.IsBlackSpace(""));
        Assert.False(ASCII.IsBlackSpace("\x7f", 0));
        // Above DEL counts as black space per character, not in the whole-string test.
        Assert.True(ASCII.IsBlackSpace("\x80", 0));
        Assert.False(ASCII.IsBlackSpace("\x80"));
        Assert.True(ASCII.IsWhiteSpaceCRLF(" \t"));
        Assert.False(ASCII.IsWhiteSpaceCRLF("\r", 0));
        // Spaces alone are not enough, and any other character clears the count.
        Assert.False(ASCII.IsAlphaOrNumericOrSpace("   "));
        Assert.False(ASCII.IsAlphaOrNumericOrSpace("a-1", out int count));
        Assert.Equal(0, count);
        Assert.True(ASCII.IsAlphaOrNumericOrSpace("1 2", out count));
        Assert.Equal(2, count);
        // IsAlphaOrNumeric rejects a space, unlike IsAlphaOrNumericOrSpace.
        Assert.False(ASCII.IsAlphaOrNumeric("a b"));
        // Null handling differs by method: false here, false for an empty hex string, but a
        // NullReferenceException from IsNumeric. Callers must check for null themselves where
        // needed.
        Assert.False(ASCII.IsAlphaAndNumeric(null));
        Assert.False(ASCII.IsHexCode(""));
        Assert.Throws<NullReferenceException>(() => ASCII.IsNumeric(null));
    }

    [Fact]
    public void CleanUpWhiteSpace()
    {
        // Only trailing space and tab go; leading spaces stay.
        Assert.Equal("  a b", ASCII.TrimEnd("  a b \t"));
        // TrimEnds also strips CR and LF from both ends.
        Assert.Equal("a b", ASCII.TrimEnds("\t a b \r\n"));
        // Every white-space character is removed, not only runs of them.
        Assert.Equal("abc", ASCII.PackWhiteSpace(" a  b\tc "));
        // A run mixing spaces and a tab becomes one space, and both ends are trimmed.
        Assert.Equal("a b", ASCII.ReduceWhiteSpace("  a \t b "));
        // Here the leading space and the CRLF survive, and only the two spaces before CR become
        // one.
        Assert.Equal(" a \r\n b", ASCII.ReduceWhiteSpaceCRLF(" a  \r\n b"));
    }

    [Fact]
    public void CleanUpOfNothingGivesEmpty()
    {
        // Input that is all white space, null or empty gives an empty string, never null.
        Assert.Equal("", ASCII.TrimEnd(" \t "));
        Assert.Equal("", ASCII.TrimEnds(null));
        Assert.Equal("", ASCII.PackWhiteSpace("   "));
        Assert.Equal("", ASCII.ReduceWhiteSpace("\r\n"));
        Assert.Equal("", ASCII.ReduceWhiteSpaceCRLF(""));
    }

    [Fact]
    public void CopyPadAndFilter()
    {
        // The text is copied and then padded with the given character up to the width, here 2
        // dots.
        Assert.Equal("ab..", ASCII.CopyPad("ab", 4, '.'));
        // The trailing space is dropped, then "abcdef" (6 characters) is longer than 4, so the
        // last 3 are kept behind a '<'.
        Assert.Equal("<def", ASCII.CopyPadTruncateFront(" abcdef ", 4, '.'));
        // With no pad character given, '_' is used.
        Assert.Equal("ab__", ASCII.CopyTrimPad(" ab ", 4));
        // Digits, the minus and the point are kept, while '$' and ',' are dropped.
        Assert.Equal("-1234.5", ASCII.CopyRealNumber("$-1,234.5"));
        // Digits are gathered until the width, 2, is reached, so the '3' is left out.
        Assert.Equal("12", ASCII.CopyNumeric("a1b2c3", 2, '.'));
        // '-' and '_' are dropped, and the 3 letters are padded to 4.
        Assert.Equal("abc.", ASCII.CopyAlphanumeric("a-b_c", 4, '.'));
        // ':', '?' and the tab are dropped; the space and the dot stay.
        Assert.Equal("abcd e.txt", ASCII.CopyFileName("a:b?c\td e.txt"));
        // The character is replaced by a space, not deleted.
        Assert.Equal("a b", ASCII.CopyRemoveChar("a'b", '\''));
        Assert.Equal("a-b", ASCII.CopySwapChar("a.b", '.', '-'));
        // Each match is replaced, and the replacement may be longer than the pattern.
        Assert.Equal("xyxyc", ASCII.CopySwapSubstring("ababc", "ab", "xy"));
        Assert.Equal("a tiger sat", ASCII.CopySwapSubstring("a cat sat", "cat", "tiger"));
        // Adjacent pairs are swapped, "ab" to "ba" and "cd" to "dc", and an odd last character
        // stays where it is.
        Assert.Equal("badce", ASCII.CopyByteSwap("abcde"));
        Assert.Equal("ab", ASCII.RemoveNulls("a\0b\0"));
    }

    [Fact]
    public void CopyPadRules()
    {
        // A NUL ends the text, and a start outside the text gives pad characters only.
        Assert.Equal("a...", ASCII.CopyPad("a\0b", 4, '.'));
        // From index 1, "bc" fills 2 of the 3 places and one dot pads the rest.
        Assert.Equal("bc.", ASCII.CopyPad("abc", 1, 3, '.'));
        Assert.Equal("...", ASCII.CopyPad("abc", -1, 3, '.'));
        Assert.Equal("ab", ASCII.CopyPadTruncateFront("ab", 2, '.'));
        Assert.Equal("abc", ASCII.CopyTrimPad("abcdef", 3, '.'));
        Assert.Equal("1..", ASCII.CopyNumeric("a1", 3, '.'));
        // Null gives an empty string here, but CopyFileName gives the literal text "null".
        Assert.Equal("", ASCII.CopyPad(null, 3, '.'));
        Assert.Equal("null", ASCII.CopyFileName(null));
        // Matches do not overlap, and an empty pattern changes nothing.
        Assert.Equal("ba", ASCII.CopySwapSubstring("aaa", "aa", "b"));
        Assert.Equal("abc", ASCII.CopySwapSubstring("abc", "", "x"));
        Assert.Equal("a", ASCII.CopyByteSwap("a"));
    }

    [Fact]
    public void WriteAndReadFixedWidthFields()
    {
        char[] record = "XXXXXXXX".ToCharArray();
        // The pad character is passed as a byte; "ab" fills positions 2 and 3, and dots fill 4 and
        // 5.
        ASCII.InsertField(ref record, "ab", 2, 4, (byte)'.');
        Assert.Equal("XXab..XX", new string(record));
        Assert.Equal("ab..", ASCII.ExtractField(record, 2, 4));
        // The X is found, and the field around it runs between the commas on either side.
        Assert.Equal("bXc", ASCII.ExtractFieldContaining('X', ',', "a,bXc,d", 0));
    }

    [Fact]
    public void FixedWidthFieldRules()
    {
        // Text is cut at the field's length and writes past the array's end are dropped.
        char[] record = "XXXXXXXX".ToCharArray();
        // From index 6 only 2 places remain in the 8-character array, so "ab" lands and the rest
        // is dropped; the array keeps its length.
        ASCII.InsertField(ref record, "abcdef", 6, 4, (byte)'.');
        Assert.Equal("XXXXXXab", new string(record));
        ASCII.InsertField(ref record, "abcdef", 0, 2, (byte)'.');
        Assert.Equal("abXXXXab", new string(record));
        // A NUL or a line feed ends the field.
        Assert.Equal("ab", ASCII.ExtractField("ab\0cd".ToCharArray(), 0, 5));
        Assert.Equal("abc", ASCII.ExtractField("abc\ndef".ToCharArray(), 0, 10));
        // Assert.Throws matches the exact type, so the code must throw a plain Exception, not a
        // subtype.
        Assert.Throws<Exception>(() => ASCII.ExtractField(null, 0, 1));
    }

    [Fact]
    public void FieldContainingRules()
    {
        // The identifier may end the text or its line.
        Assert.Equal("bX", ASCII.ExtractFieldContaining('X', ',', "a,bX", 0));
        Assert.Equal("bX", ASCII.ExtractFieldContaining('X', ',', "a,bX\nc,d", 0));
        Assert.Equal("X", ASCII.ExtractFieldContaining('X', ',', "X,b", 0));
        // The field never reaches before the start, and the search ends with the line.
        Assert.Equal("bXc", ASCII.ExtractFieldContaining('X', ',', "abXc", 1));
        Assert.Equal("", ASCII.ExtractFieldContaining('X', ',', "a,b\nX", 0));
        Assert.Throws<Exception>(() => ASCII.ExtractFieldContaining('X', ',', null, 0));
    }

    [Fact]
    public void CompareAndFind()
    {
        Assert.True(ASCII.CompareExact("ab", "ab"));
        Assert.True(ASCII.Compare(" ab\t", "ab"));
        Assert.True(ASCII.CompareLeading("ab  ", "ab"));
        // This check ignores case.
        Assert.True(ASCII.CompareBeginning("AB", "abc"));
        // With a position, the pattern is matched there case-sensitively unless false is passed.
        Assert.True(ASCII.Compare("ab", "xabc", 1));
        Assert.True(ASCII.Compare("AB", "xabc", 1, false));
        Assert.True(ASCII.Find("ab", "xxab"));
        // Starting at 1 skips the match at 0, so the case-insensitive search finds the one at 3.
        Assert.True(ASCII.Find("AB", "abxab", 1, false, out int position));
        Assert.Equal(3, position);
    }

    [Fact]
    public void CompareAndFindRules()
    {
        // Two empty strings are not an exact match.
        Assert.False(ASCII.CompareExact("", ""));
        Assert.False(ASCII.CompareExact("ab", "abc"));
        // Null compares equal to text that is only white space.
        Assert.True(ASCII.Compare(null, " \t"));
        Assert.False(ASCII.CompareLeading(" ab", "ab"));
        Assert.False(ASCII.Compare("AB", "xabc", 1));
        // A match cut off by the end of the text is no match.
        Assert.False(ASCII.Compare("abc", "xab", 1));
        Assert.False(ASCII.Compare("", "a", 0));
        // A miss reports the text's length, never -1.
        Assert.False(ASCII.Find("ab", "abc", 2, true, out int position));
        Assert.Equal(3, position);
        Assert.False(ASCII.Find("zz", "abcd", 0, true, out position));
        Assert.Equal(4, position);
        Assert.False(ASCII.Find("a", null, 0, true, out position));
        Assert.Equal(0, position);
    }

    [Fact]
    public void TakePiecesOfAString()
    {
        // The window from -1 to 1 overlaps the text only at 0 and 1, giving "ab" rather than
        // "abc".
        Assert.Equal("ab", ASCII.Substring("abc", -1, 3));
        // A cut is marked with '>' in the last place, so 4 places hold "abc>".
        Assert.Equal("abc>", ASCII.SubstringTruncated("abcdef", 0, 4));
        Assert.Equal("a", ASCII.FirstCharacter("abc"));
        Assert.True(ASCII.FirstCharacter("abc", "a"));
        Assert.Equal("c", ASCII.LastCharacter("abc"));
        Assert.False(ASCII.LastCharacter("abc", "a"));
    }

    [Fact]
    public void PieceRules()
    {
        Assert.Equal("", ASCII.Substring("abc", 1, 0));
        Assert.Equal("", ASCII.Substring(null, 0, 2));
        // The length is clamped at the end of the text.
        Assert.Equal("c", ASCII.Substring("abc", 2, 5));
        Assert.Equal("abc", ASCII.SubstringTruncated("abc", 0, 4));
        // With a width of 1 no marker is added.
        Assert.Equal("a", ASCII.SubstringTruncated("abc", 0, 1));
        Assert.Equal("", ASCII.LastCharacter(""));
        Assert.True(ASCII.FirstCharacter(" x", ""));
        // Unlike Substring, LastCharacter throws on null.
        Assert.Throws<NullReferenceException>(() => ASCII.LastCharacter(null));
    }

    [Fact]
    public void TurnTextIntoNumbers()
    {
        // The point is skipped and the digits are joined, so "-12.5" reads as -125.
        Assert.Equal(-125, ASCII.ToNumber("-12.5"));
        // Start 2 and length 3 select "123" from "ab123456".
        Assert.Equal(123, ASCII.ToNumber(2, 3, "ab123456"));
        // Non-digits are skipped, and the result is true when a digit was found.
        Assert.True(ASCII.ToNumber("x7", out int value));
        Assert.Equal(7, value);
        // Commas are skipped, and the value lies beyond the int range.
        Assert.Equal(-9000000000L, ASCII.ToLong("-9,000,000,000"));
        Assert.Equal(123L, ASCII.ToLong(0, 3, "12345"));
        Assert.True(ASCII.ToLong("n=5", out long longValue));
        Assert.Equal(5L, longValue);
        Assert.Equal((short)-300, ASCII.ToNumber16("-300"));
        Assert.Equal(4000000000u, ASCII.ToNumber32("4000000000"));
        Assert.Equal(-3.5m, ASCII.ToDecimal("-3.5"));
        // Unlike ToNumber, this honours the point and skips the '$'.
        Assert.Equal(2.5f, ASCII.ToFloat("$2.50"));
        // "^x" marks hexadecimal: 1×16 + 15 = 31.
        Assert.Equal(31, ASCII.ToNumberRadix("^x1F"));
    }

    [Fact]
    public void NumberRules()
    {
        // Digits are gathered wherever they are; a minus counts only first.
        Assert.Equal(12, ASCII.ToNumber("a1-2"));
        // With no digits the result is 0, and the out form returns false.
        Assert.Equal(0, ASCII.ToNumber("abc"));
        Assert.False(ASCII.ToNumber("abc", out int value));
        Assert.Equal(0, value);
        Assert.False(ASCII.ToLong(null, out long longValue));
        // A length past the end is clamped, a start past the end gives 0.
        Assert.Equal(12, ASCII.ToNumber(2, 10, "ab12"));
        Assert.Equal(0L, ASCII.ToLong(4, 1, "ab12"));
        // Eleven digits overflow an int, and a negative value overflows the unsigned ToNumber32.
        Assert.Throws<OverflowException>(() => ASCII.ToNumber("99999999999"));
        Assert.Throws<OverflowException>(() => ASCII.ToNumber32("-1"));
        Assert.Throws<FormatException>(() => ASCII.ToDecimal("1.2.3"));
    }

    [Theory]
    [InlineData("42", 42)]
    [InlineData("^b101", 5)]
    [InlineData("^o17", 15)]
    [InlineData("^D19", 19)]
    [InlineData("0xff", 255)]
    [InlineData("n = ^xA-b", 171)]
    [InlineData("^rA1", 71)]
    public void RadixMarkers(string text, int expected)
    {
        // Text before a marker is skipped. In "n = ^xA-b" the '-' is ignored and a lower-case 'b'
        // is accepted: 10×16 + 11 = 171.
        Assert.Equal(expected, ASCII.ToNumberRadix(text));
    }

    [Fact]
    public void ConvertTextForDisplay()
    {
        // The control character becomes a space, while the tab is kept.
        Assert.Equal("a \tb", ASCII.MakePrintable("a\x01\tb"));
        // '<' becomes '(', '>' becomes ')', and '*' and '%' become spaces.
        Assert.Equal("(a b )", ASCII.MakeIngearString("<a*b%>"));
        Assert.Equal("ABC1", ASCII.ToUpper("abC1"));
        // Each letter is followed by a space, and an upper-case letter in the input gets "- " in
        // front of it.
        Assert.Equal("A B - C D ", ASCII.ToUpperExpanded("abCd"));
        // A '-' is put before each upper-case letter after the first, and the whole result is
        // upper case.
        Assert.Equal("FOO-BAR", ASCII.ToUpperCamelCase("fooBar"));
        Assert.Equal("", ASCII.ToUpperCamelCase(null));
    }

    [Fact]
    public void ReadLinesAndItems()
    {
        char[] buffer = "ab\r\ncd".ToCharArray();
        // The line keeps its CR but not its LF, and next points past the LF, at 4.
        Assert.Equal("ab\r", ASCII.GetFileLine(buffer, 0, out int next));
        Assert.Equal(4, next);
        Assert.Equal("cd", ASCII.GetFileLine(buffer, next, out next));
        // A last line without LF leaves next at the length plus one, 7; an empty buffer gives 1.
        Assert.Equal(7, next);
        // Item numbers start at 1.
        Assert.Equal("abc", ASCII.GetCsvItem("abc,def,ghi", 1));
        Assert.Equal("c", ASCII.GetDotItem("a.b.c", 3));
        Assert.Equal("b", ASCII.GetSpaceItem("a b c", 2, false));
    }

    [Fact]
    public void ItemRules()
    {
        // Spaces around an item are trimmed.
        Assert.Equal("ghi", ASCII.GetCsvItem("abc, def ,ghi", 3));
        Assert.Equal("def", ASCII.GetCsvItem("abc, def ,ghi", 2));
        // Single quotes are stripped and "&comma;" becomes a comma, so the comma does not split
        // the item.
        Assert.Equal("d,f", ASCII.GetCsvItem("'abc','d&comma;f'", 2));
        Assert.Equal("say \"hi\"", ASCII.GetCsvItem("say &quote;hi&quote;", 1));
        // Item 0 and items past the end give an empty string.
        Assert.Equal("", ASCII.GetCsvItem("a,b", 0));
        Assert.Equal("", ASCII.GetCsvItem("a,b", 3));
        Assert.Equal("", ASCII.GetDotItem(null, 1));
        // Two spaces make an empty item; toEndOfLine runs to the CR.
        Assert.Equal("", ASCII.GetSpaceItem("a  b", 2, false));
        // With toEndOfLine, item 2 runs to just before the CR.
        Assert.Equal("arg one", ASCII.GetSpaceItem("cmd arg one\r\nx", 2, true));
        Assert.Equal("", ASCII.GetFileLine(new char[0], 0, out int next));
        Assert.Equal(1, next);
        Assert.Throws<Exception>(() => ASCII.GetFileLine(null, 0, out next));
    }
}
