/*
 * Holds ASCII byte constants and static string helpers that test, clean, pad, compare, search,
 * slice and convert text one character at a time. Nothing is shared between calls: the class has
 * only constants and methods. Most string helpers build on a few primitives. The indexed
 * predicates, chiefly IsBlackSpace and IsWhiteSpace, decide each character; TrimEnds and Substring
 * shape ranges; Compare and Find do the positional matching that GetCsvItem, GetDotItem and
 * GetSpaceItem use to split lines into fields. The number conversions pull digits out of arbitrary
 * text and hand them to System.Convert with the invariant culture. Character classes cover only
 * the 7-bit ranges, so letters above 127 are neither upper nor lower case here.
 */
namespace MidaVia;

using System;

public static class ASCII
{
    #region CONSTANTS

    /// <summary>
    /// Several names share one value: LF, NL, NewLine and Linefeed are all 10, DC1 and XON are 17,
    /// and DC3 and XOFF are 19. They compare equal. Two aliases of one value cannot both be case
    /// labels in one switch, because C# rejects duplicate case values.
    /// </summary>
    public const byte NULL = 0;
    public const byte SOH = 1;
    public const byte StartOfHeader = 1;
    public const byte STX = 2;
    public const byte StartOfText = 2;
    public const byte ETX = 3;
    public const byte EndOfText = 3;
    public const byte EOT = 4;
    public const byte EndOfTransmission = 4;
    public const byte ENQ = 5;
    public const byte Enquiry = 5;
    public const byte ACK = 6;
    public const byte Acknowledge = 6;
    public const byte BELL = 7;
    public const byte Alert = 7;
    public const byte BS = 8;
    public const byte Backspace = 8;
    public const byte HT = 9;
    public const byte HorizontalTab = 9;
    public const byte NL = 10;
    public const byte NewLine = 10;
    public const byte LF = 10;
    public const byte Linefeed = 10;
    public const byte VT = 11;
    public const byte VerticalTab = 11;
    public const byte FF = 12;
    public const byte FormFeed = 12;
    public const byte CR = 13;
    public const byte CarriageReturn = 13;
    public const byte SO = 14;
    public const byte ShiftOut = 14;
    public const byte SI = 15;
    public const byte ShiftIn = 15;
    public const byte DLE = 16;
    public const byte DataLinkEscape = 16;
    public const byte DC1 = 17;
    public const byte DeviceControl1 = 17;
    public const byte XON = 17;
    public const byte DC2 = 18;
    public const byte DeviceControl2 = 18;
    public const byte DC3 = 19;
    public const byte DeviceControl3 = 19;
    public const byte DC4 = 20;
    public const byte DeviceControl4 = 20;
    /// <summary>
    /// XOFF is declared after DC4 but carries the DC3 value, 19, not 20.
    /// </summary>
    public const byte XOFF = 19;
    public const byte NAK = 21;
    public const byte NegativeAck = 21;
    public const byte SYN = 22;
    public const byte SynchronizeIdle = 22;
    public const byte ETB = 23;
    public const byte EndTransmissionBlock = 23;
    public const byte CAN = 24;
    public const byte Cancel = 24;
    public const byte EM = 25;
    public const byte EndMedium = 25;
    public const byte SUB = 26;
    public const byte Substitute = 26;
    public const byte ESC = 27;
    public const byte Escape = 27;
    public const byte FS = 28;
    public const byte FileSeparator = 28;
    public const byte ArrowRight = 28;
    public const byte GS = 29;
    public const byte GroupSeparator = 29;
    public const byte ArrowLeft = 29;
    public const byte RS = 30;
    public const byte RecordSeparator = 30;
    public const byte ArrowUp = 30;
    public const byte US = 31;
    public const byte UnitSeparator = 31;
    public const byte ArrowDown = 31;
    /// <summary>
    /// FirstPrintable (32) through LastPrintable (126) bound the same range that IsNonprinting
    /// accepts as ' ' through '~'.
    /// </summary>
    public const byte Space = 32;
    public const byte FirstPrintable = 32;
    public const byte ExclamationPoint = 33;
    public const byte QuotationMark = 34;
    public const byte NumberSign = 35;
    public const byte PoundSign = NumberSign;
    public const byte DollarSign = 36;
    public const byte PercentSign = 37;
    public const byte Ampersand = 38;
    public const byte Apostrophe = 39;
    public const byte OpenParenthesis = 40;
    public const byte ParenthesisLeft = OpenParenthesis;
    public const byte CloseParenthesis = 41;
    public const byte ParenthesisRight = CloseParenthesis;
    public const byte Asterisk = 42;
    public const byte Star = Asterisk;
    public const byte PlusSign = 43;
    public const byte Comma = 44;
    public const byte Hyphen = 45;
    public const byte MinusSign = Hyphen;
    public const byte Period = 46;
    public const byte Dot = Period;
    public const byte Slash = 47;
    public const byte ForwardSlash = Slash;
    /// <summary>
    /// The digit codes 48 to 57 are contiguous, so subtracting '0' from a digit character gives its
    /// value, which ToNumberRadix relies on. The leading underscore is there because a C#
    /// identifier cannot start with a digit.
    /// </summary>
    public const byte _0 = 48;
    public const byte Zero = _0;
    public const byte _1 = 49;
    public const byte One = _1;
    public const byte _2 = 50;
    public const byte Two = _2;
    public const byte _3 = 51;
    public const byte Three = _3;
    public const byte _4 = 52;
    public const byte Four = _4;
    public const byte _5 = 53;
    public const byte Five = _5;
    public const byte _6 = 54;
    public const byte Six = _6;
    public const byte _7 = 55;
    public const byte Seven = _7;
    public const byte _8 = 56;
    public const byte Eight = _8;
    public const byte _9 = 57;
    public const byte Nine = _9;
    public const byte Colon = 58;
    public const byte Semicolon = 59;
    public const byte LessThanSign = 60;
    public const byte OpenAngle = LessThanSign;
    public const byte EqualToSign = 61;
    public const byte GreaterThanSign = 62;
    public const byte CloseAngle = GreaterThanSign;
    public const byte QuestionMark = 63;
    public const byte AtSign = 64;
    /// <summary>
    /// Uppercase A to Z occupy 65 to 90 and lowercase a to z occupy 97 to 122. Each lowercase
    /// letter is its uppercase partner plus 32 (0x20), the offset that the ToUpper and ToLower
    /// helpers remove or add.
    /// </summary>
    public const byte A = 65;
    public const byte B = 66;
    public const byte C = 67;
    public const byte D = 68;
    public const byte E = 69;
    public const byte F = 70;
    public const byte G = 71;
    public const byte H = 72;
    public const byte I = 73;
    public const byte J = 74;
    public const byte K = 75;
    public const byte L = 76;
    public const byte M = 77;
    public const byte N = 78;
    public const byte O = 79;
    public const byte P = 80;
    public const byte Q = 81;
    public const byte R = 82;
    public const byte S = 83;
    public const byte T = 84;
    public const byte U = 85;
    public const byte V = 86;
    public const byte W = 87;
    public const byte X = 88;
    public const byte Y = 89;
    public const byte Z = 90;
    public const byte OpenBracket = 91;
    public const byte BracketLeft = OpenBracket;
    public const byte Backslash = 92;
    public const byte BackSlash = Backslash;
    public const byte CloseBracket = 93;
    public const byte BracketRight = CloseBracket;
    public const byte Circumflex = 94;
    public const byte Caret = Circumflex;
    public const byte Underscore = 95;
    public const byte HorizontalBar = Underscore;
    public const byte GraveAccent = 96;
    public const byte a = 97;
    public const byte b = 98;
    public const byte c = 99;
    public const byte d = 100;
    public const byte e = 101;
    public const byte f = 102;
    public const byte g = 103;
    public const byte h = 104;
    public const byte i = 105;
    public const byte j = 106;
    public const byte k = 107;
    public const byte l = 108;
    public const byte m = 109;
    public const byte n = 110;
    public const byte o = 111;
    public const byte p = 112;
    public const byte q = 113;
    public const byte r = 114;
    public const byte s = 115;
    public const byte t = 116;
    public const byte u = 117;
    public const byte v = 118;
    public const byte w = 119;
    public const byte x = 120;
    public const byte y = 121;
    public const byte z = 122;
    public const byte OpenBrace = 123;
    public const byte BraceLeft = OpenBrace;
    public const byte Pipes = 124;
    public const byte VerticalBar = Pipes;
    public const byte CloseBrace = 125;
    public const byte BraceRight = CloseBrace;
    public const byte Tilde = 126;
    public const byte LastPrintable = Tilde;
    /// <summary>
    /// Delete (127) is grouped with the control characters by IsWhiteSpace, IsWhiteSpaceCRLF and
    /// the IsBlackSpace overloads, so it is trimmed and packed away like a space.
    /// </summary>
    public const byte Delete = 127;
    public const byte Degree = 176;

    public static string ClassName { get { return "ASCII"; } }
    public static string FullClassName { get { return "MidaVia.ASCII"; } }
    /// <summary>
    /// Carriage return followed by line feed, the same pair that the exception messages below
    /// append as a literal.
    /// </summary>
    public static string CrLf { get { return "\r\n"; } }
    #endregion

    #region  CLASS METHODS

    #region CHARACTER METHODS

    /// <summary>
    /// The indexed predicates in this region share one guard: only characterIndex &gt;= Length is
    /// tested, so the index must be zero or more. For null text or an index past the end, this
    /// method, IsWhiteSpace and IsWhiteSpaceCRLF answer true, while the other indexed checks answer
    /// false.
    /// </summary>
    public static bool IsNonprinting(string objectText, int characterIndex)
    {
        if (objectText == null || characterIndex >= objectText.Length)
        {
            return true;    // string is null or empty or index is out of range
        }

        char objectCharacter = objectText[characterIndex];

        // Printable means space through tilde. Carriage return, line feed and tab also count as
        // printable, so MakePrintable leaves line structure intact. Anything above '~', including
        // DEL and every non-ASCII character, counts as nonprinting.
        if ((objectCharacter >= ' ' && objectCharacter <= '~') || objectCharacter == '\r' || objectCharacter == '\n' ||
           objectCharacter == '\t')
        {
            return false;   // string is not empty and character is printable, Cr, Lf, Tab
        }
        else
        {
            return true;    // character is nonprinting
        }
    }
    /// <summary>
    /// Tests one position only. A true result does not mean the text parses as a number, since '+',
    /// '-' and '.' pass in any position. CopyRealNumber uses it to filter characters.
    /// </summary>
    public static bool IsRealNumber(string objectText, int characterIndex)
    {
        if (objectText == null || characterIndex >= objectText.Length)
        {
            return false;   // string is null or empty or index is out of range
        }

        char objectCharacter = objectText[characterIndex];

        if ((objectCharacter >= '0') && (objectCharacter <= '9') || objectCharacter == '+' || 
            objectCharacter == '-' || objectCharacter == '.')
        {
            return true;    // string is not empty and character is numeric or +, -, .
        }
        else
        {
            return false;   // character is not numeric
        }
    }

    /// <summary>
    /// Accepts only '0' to '9': signs and the decimal point fail here, unlike IsRealNumber.
    /// CopyNumeric uses it to pick digits.
    /// </summary>
    public static bool IsNumeric(string objectText, int characterIndex)
    {
        if (objectText == null || characterIndex >= objectText.Length)
        {
            return false;   // string is null or empty or index is out of range
        }

        char objectCharacter = objectText[characterIndex];

        if ((objectCharacter >= '0') && (objectCharacter <= '9'))
        {
            return true;    // string is not empty and character is numeric
        }
        else
        {
            return false;   // character is not numeric
        }
    }

    /// <summary>
    /// Needs a non-null string, since Length is read without a null test. Every character must be a
    /// digit, and the loop exits false at the first other character. An empty string gets past the
    /// loop only to fail the length test. Example: "0042" gives true, while "-42" and "" give
    /// false.
    /// </summary>
    public static bool IsNumeric(string objectText)
    {
        int i;

        for (i = 0; i < objectText.Length; i++)
        {
            char character = objectText[i];

            if (character < '0' || character > '9')
            {
                return false;
            }
        }

        if (objectText.Length != 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Only ASCII letters pass; accented and other non-ASCII letters fail.
    /// </summary>
    public static bool IsAlpha(string objectText, int characterIndex)
    {
        if (objectText == null || characterIndex >= objectText.Length)
        {
            return false;   // string is null or empty or index is out of range
        }

        char objectCharacter = objectText[characterIndex];

        if ((objectCharacter >= 'A' && objectCharacter <= 'Z') ||
           (objectCharacter >= 'a' && objectCharacter <= 'z'))
        {
            return true;    // string is not empty and character is alpha
        }
        else
        {
            return false;   // character is not alpha
        }
    }

    /// <summary>
    /// Like the digit-only overload, it reads Length without a null test and rejects the empty
    /// string after the loop. A character fails only when it lies outside both A-Z and a-z, which
    /// the nested tests express.
    /// </summary>
    public static bool IsAlpha(string objectText)
    {
        int i;

        for (i = 0; i < objectText.Length; i++)
        {
            char character = objectText[i];

            if (character < 'A' || character > 'Z')
            {
                if (character < 'a' || character > 'z')
                {
                    return false;
                }
            }
        }

        if (objectText.Length != 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// CopyAlphanumeric uses this to choose which characters to copy.
    /// </summary>
    public static bool IsAlphanumeric(string objectText, int characterIndex)
    {
        if (objectText == null || characterIndex >= objectText.Length)
        {
            return false;   // string is null or empty or index is out of range
        }

        char objectCharacter = objectText[characterIndex];

        if ((objectCharacter >= 'A' && objectCharacter <= 'Z') ||
           (objectCharacter >= 'a' && objectCharacter <= 'z') ||
           (objectCharacter >= '0' && objectCharacter <= '9'))
        {
            return true;    // string is not empty and character is alphanumeric
        }
        else
        {
            return false;   // character is not alphanumeric
        }
    }

    /// <summary>
    /// Null and empty both give false. Otherwise each character must fall in 0-9, A-Z or a-z, and
    /// each nested test rules out one range. Example: "Ab3" gives true, and "Ab 3" gives false
    /// because of the space.
    /// </summary>
    public static bool IsAlphanumeric(string objectText)
    {
        int i;

        if (objectText == null)
        {
            return false;
        }

        for ( i=0; i<objectText.Length; i++)
        {
            char character = objectText[i];

            if ( character < '0' || character > '9')
            {
                if (character < 'A' || character > 'Z')
                {
                    if (character < 'a' || character > 'z')
                    {
                        return false;
                    }
                }
            }
        }

        if (objectText.Length != 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Accepts the same letters and digits as IsAlphanumeric plus the underscore, listing each
    /// accepted character as its own case.
    /// </summary>
    public static bool IsOperand(string objectText, int characterIndex)
    {
        if (objectText == null || characterIndex >= objectText.Length)
        {
            return false;   // string is null or empty or index is out of range
        }

        char objectCharacter = objectText[characterIndex];

        switch (objectCharacter)
        {
        case '_':    // underscore is a legal operand
        case 'A':
        case 'B':
        case 'C':
        case 'D':
        case 'E':
        case 'F':
        case 'G':
        case 'H':
        case 'I':
        case 'J':
        case 'K':
        case 'L':
        case 'M':
        case 'N':
        case 'O':
        case 'P':
        case 'Q':
        case 'R':
        case 'S':
        case 'T':
        case 'U':
        case 'V':
        case 'W':
        case 'X':
        case 'Y':
        case 'Z':
        case 'a':
        case 'b':
        case 'c':
        case 'd':
        case 'e':
        case 'f':
        case 'g':
        case 'h':
        case 'i':
        case 'j':
        case 'k':
        case 'l':
        case 'm':
        case 'n':
        case 'o':
        case 'p':
        case 'q':
        case 'r':
        case 's':
        case 't':
        case 'u':
        case 'v':
        case 'w':
        case 'x':
        case 'y':
        case 'z':
        case '0':
        case '1':
        case '2':
        case '3':
        case '4':
        case '5':
        case '6':
        case '7':
        case '8':
        case '9':
            return true;    // string is not empty and character is an operand
        default:
            return false;   // character is not an operand
        }
    }

    /// <summary>
    /// Accepts 0-9, A-F and a-f at one position.
    /// </summary>
    public static bool IsHexCode(string objectText, int characterIndex)
    {
        if (objectText == null || characterIndex >= objectText.Length)
        {
            return false;   // string is null or empty or index is out of range
        }

        char objectCharacter = objectText[characterIndex];

        if ((objectCharacter >= 'A' && objectCharacter <= 'F') ||
           (objectCharacter >= 'a' && objectCharacter <= 'f') ||
           (objectCharacter >= '0' && objectCharacter <= '9'))
        {
            return true;    // string is not empty and character is a hex digit
        }
        else
        {
            return false;   // character is not a hex digit
        }
    }

    /// <summary>
    /// Whole-string form: null and empty give false, and any character outside the three hex ranges
    /// ends the scan with false. Example: "1aF" is true, while "0x1F" is false because of the x.
    /// </summary>
    public static bool IsHexCode(string objectText)
    {
        int i;

        if (objectText == null)
        {
            return false;
        }

        for ( i=0; i<objectText.Length; i++)
        {
            char character = objectText[i];

            if ( character < '0' || character > '9')
            {
                if (character < 'A' || character > 'F')
                {
                    if (character < 'a' || character > 'f')
                    {
                        return false;
                    }
                }
            }
        }

        if (objectText.Length != 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Three flags record which classes occur. The answer is true only when both a letter and a
    /// digit appear and nothing else does. Example: "A1" is true; "AB" and "12" are false because
    /// each lacks a class; "A-1" is false because of the hyphen.
    /// </summary>
    public static bool IsAlphaAndNumeric(string objectText)
    {
        int i;
        bool hasAlpha = false;
        bool hasNumeric = false;
        bool hasOthers = false;

        if (objectText == null || objectText.Length == 0)
        {
            return false;
        }

        for (i = 0; i < objectText.Length; i++)
        {
            char character = objectText[i];

            if (character >= 'A' && character <= 'Z' || character >= 'a' && character <= 'z')
            {
                hasAlpha = true;
            }
            else if (character >= '0' && character <= '9')
            {
                hasNumeric = true;
            }
            else
            {
                hasOthers = true;
            }
        }

        if (hasAlpha && hasNumeric && !hasOthers)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Differs from IsAlphaAndNumeric only in its final test: letters alone or digits alone are
    /// enough. Example: "AB" and "12" are true, while "A 1" is false.
    /// </summary>
    public static bool IsAlphaOrNumeric(string objectText)
    {
        int i;
        bool hasAlpha = false;
        bool hasNumeric = false;
        bool hasOthers = false;

        if (objectText == null || objectText.Length == 0)
        {
            return false;
        }

        for (i = 0; i < objectText.Length; i++)
        {
            char character = objectText[i];

            if (character >= 'A' && character <= 'Z' || character >= 'a' && character <= 'z')
            {
                hasAlpha = true;
            }
            else if (character >= '0' && character <= '9')
            {
                hasNumeric = true;
            }
            else
            {
                hasOthers = true;
            }
        }

        if ((hasAlpha || hasNumeric) && !hasOthers)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Discards the count and also requires at least one letter or digit besides the inner
    /// overload's result.
    /// </summary>
    public static bool IsAlphaOrNumericOrSpace(string objectText)
    {
        int alphanumericCount;

        return IsAlphaOrNumericOrSpace(objectText, out alphanumericCount) && alphanumericCount > 0;
    }
    /// <summary>
    /// Letters, digits and spaces are allowed in any order, and alphanumericCount counts only
    /// letters and digits. Any other character, tab included, makes the result false and resets the
    /// count to zero. Example: "12 ab" returns true with count 4; "   " returns false with count 0;
    /// "a,b" returns false with count 0.
    /// </summary>
    public static bool IsAlphaOrNumericOrSpace(string objectText, out int alphanumericCount)
    {
        int i;
        bool hasAlpha = false;
        bool hasNumeric = false;
        bool hasOthers = false;
        bool hasSpaces = false;

        alphanumericCount = 0;

        if (objectText == null || objectText.Length == 0)
        {
            return false;
        }

        for (i = 0; i < objectText.Length; i++)
        {
            char character = objectText[i];

            if (character >= 'A' && character <= 'Z' || character >= 'a' && character <= 'z')
            {
                hasAlpha = true;

                alphanumericCount++;
            }
            else if (character >= '0' && character <= '9')
            {
                hasNumeric = true;

                alphanumericCount++;
            }
            else if (character == ' ')
            {
                hasSpaces = true;
            }
            else
            {
                hasOthers = true;
            }
        }

        if (!hasAlpha && hasNumeric && hasSpaces)
        {
            hasAlpha = true;
        }

        // Clearing the count here means a rejected string never reports a partial tally.
        if (hasOthers)
        {
            alphanumericCount = 0;
        }

        if ((hasAlpha || hasNumeric) && !hasOthers)
        {
            return true;
        }

        return false;
    }

    public static bool IsAlphaUpper(string objectText, int characterIndex)
    {
        if (objectText == null || characterIndex >= objectText.Length)
        {
            return false;   // string is null or empty or index is out of range
        }

        char objectCharacter = objectText[characterIndex];

        if (objectCharacter >= 'A' && objectCharacter <= 'Z')
        {
            return true;    // string is not empty and character is upper
        }
        else
        {
            return false;   // character is not upper
        }
    }
    /// <summary>
    /// Char overload with no range guard, used by ToLower(char), ToUpperExpanded and
    /// ToUpperCamelCase.
    /// </summary>
    public static bool IsAlphaUpper(char objectByte)
    {
        if (objectByte >= 'A' && objectByte <= 'Z')
        {
            return true;    // string is not empty and character is upper
        }
        else
        {
            return false;   // character is not upper
        }
    }
    public static bool IsAlphaLower(string objectText, int characterIndex)
    {
        if (objectText == null || characterIndex >= objectText.Length)
        {
            return false;   // string is null or empty or index is out of range
        }

        char objectCharacter = objectText[characterIndex];

        if (objectCharacter >= 'a' && objectCharacter <= 'z')
        {
            return true;    // string is not empty and character is lower
        }
        else
        {
            return false;   // character is not lower
        }
    }
    /// <summary>
    /// Char form called by ToUpper(char), ToUpperExpanded and ToUpperCamelCase.
    /// </summary>
    public static bool IsAlphaLower(char objectByte)
    {
        if (objectByte >= 'a' && objectByte <= 'z')
        {
            return true;    // string is not empty and character is lower
        }
        else
        {
            return false;   // character is not lower
        }
    }

    /// <summary>
    /// Accepts only 0-9 and A-Z; lowercase letters and all punctuation, space included, return
    /// false. Null and empty also give false.
    /// </summary>
    public static bool IsRadix50Text(string objectText)
    {
        int i;

        if (objectText == null)
        {
            return false;   // string is null or empty or index is out of range
        }

        for (i=0; i<objectText.Length; i++)
        {
            char character = objectText[i];

            if (character >= '0' && character <= '9' || character >= 'A' && character <= 'Z')
            {
                continue;
            }

            return false;
        }

        if (objectText.Length != 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// White space here means any character at or below space (every control code, including CR,
    /// LF, tab and NUL) plus DEL; characters above 127 are not white space. Null, empty and
    /// all-white strings give true. Compare uses this to treat any two blank strings as equal.
    /// </summary>
    public static bool IsWhiteSpace(string objectText)
    {
        int i;

        if (objectText == null || objectText.Length == 0)
        {
            return true;    // string is null or empty
        }

        for (i = 0; i < objectText.Length; i++)
        {
            char character = objectText[i];

            if (character <= ' ' || character == ASCII.Delete)
            {
                continue;
            }
            else
            {
                return false;   // string has printable characters
            }
        }

        return true;    // string has no printable characters
    }
    /// <summary>
    /// Indexed form with the same character rule. For any in-range index it is the exact complement
    /// of the indexed IsBlackSpace, which PackWhiteSpace and ReduceWhiteSpace depend on when they
    /// pair the two.
    /// </summary>
    public static bool IsWhiteSpace(string objectText, int characterIndex)
    {
        if (objectText == null || characterIndex >= objectText.Length)
        {
            return true;    // string is null or empty or index is out of range
        }

        char objectCharacter = objectText[characterIndex];

        if (objectCharacter <= ' ' || objectCharacter == ASCII.Delete)
        {
            return true;    // character is white space
        }
        else
        {
            return false;   // character is not white space
        }
    }

    /// <summary>
    /// Same as IsWhiteSpace except that carriage return and line feed count as content, so a string
    /// containing either returns false. Example: " \t " is true, while " \r\n" is false.
    /// </summary>
    public static bool IsWhiteSpaceCRLF(string objectText)
    {
        int i;

        if (objectText == null || objectText.Length == 0)
        {
            return true;    // string is null or empty
        }

        for (i = 0; i < objectText.Length; i++)
        {
            char character = objectText[i];

            if ((character <= ' ' || character == ASCII.Delete) && character != '\r' && character != '\n')
            {
                continue;
            }
            else
            {
                return false;   // string has printable characters, CR or LF
            }
        }

        return true;    // string has no printable characters, CR or LF
    }
    /// <summary>
    /// ReduceWhiteSpaceCRLF uses this to collapse runs of spaces and tabs while passing CR and LF
    /// through unchanged.
    /// </summary>
    public static bool IsWhiteSpaceCRLF(string objectText, int characterIndex)
    {
        if (objectText == null || characterIndex >= objectText.Length)
        {
            return true;    // string is null or empty or index is out of range
        }

        char objectCharacter = objectText[characterIndex];

        if ((objectCharacter <= ' ' || objectCharacter == ASCII.Delete) && objectCharacter != '\r' && objectCharacter != '\n')
        {
            return true;    // character is white space but not CR or LF
        }
        else
        {
            return false;   // character is not white space, or is CR or LF
        }
    }

    /// <summary>
    /// Returns true as soon as one character from '!' to '~' is found. A string holding only
    /// characters above 127 therefore returns false, whereas the indexed overload below counts such
    /// characters as black space.
    /// </summary>
    public static bool IsBlackSpace(string objectText)
    {
        int i;

        if (objectText == null || objectText.Length == 0)
        {
            return false;  // string is null or empty
        }

        for (i = 0; i < objectText.Length; i++)
        {
            char character = objectText[i];

            if (character > ' ' && character < ASCII.Delete)
            {
                return true;    // string has printable characters
            }
        }

        return false;    // string has no printable characters
    }
    /// <summary>
    /// Exact complement of the indexed IsWhiteSpace. TrimEnd, TrimEnds, PackWhiteSpace,
    /// ReduceWhiteSpace and CopyFileName use it to find content, so characters above 127 survive
    /// trimming.
    /// </summary>
    public static bool IsBlackSpace(string objectText, int characterIndex)
    {
        if (objectText == null || characterIndex >= objectText.Length)
        {
            return false;   // string is null or empty or index is out of range
        }

        char objectCharacter = objectText[characterIndex];

        if (objectCharacter <= ' ' || objectCharacter == ASCII.Delete)
        {
            return false;   // character is white space
        }
        else
        {
            return true;    // string is not empty and character is black space
        }
    }
    /// <summary>
    /// CR and LF count as content alongside every non-white character; this is the complement of
    /// the indexed IsWhiteSpaceCRLF.
    /// </summary>
    public static bool IsBlackSpaceCRLF(string objectText, int characterIndex)
    {
        if (objectText == null || characterIndex >= objectText.Length)
        {
            return false;   // string is null or empty or index is out of range
        }

        char objectCharacter = objectText[characterIndex];

        if ((objectCharacter <= ' ' || objectCharacter == ASCII.Delete) && objectCharacter != '\r' && objectCharacter != '\n')
        {
            return false;   // character is white space but not CR or LF
        }
        else
        {
            return true;    // string is not empty and character is black space or CRLF
        }
    }

    /// <summary>
    /// Exact, case-sensitive equality at one position. Null text or an index past the end gives
    /// false.
    /// </summary>
    public static bool IsMatch(string objectText, int characterIndex, char matchCharacter)
    {
        if (objectText == null || characterIndex >= objectText.Length)
        {
            return false;   // string is null or empty or index is out of range
        }

        char testCharacter = objectText[characterIndex];

        if (testCharacter != matchCharacter)
        {
            return false;   // character does not match
        }
        else
        {
            return true;    // character matches
        }
    }

    /// <summary>
    /// Returns true only when the character was a lowercase ASCII letter and was changed. Otherwise
    /// the out value is the unchanged character, or NUL (0) when the index is out of range.
    /// Example: for "aB", index 0 gives 'A' (97 - 32 = 65) and true; index 1 gives 'B' and false.
    /// </summary>
    public static bool ToUpper(string objectText, int characterIndex, out char upperCharacter)
    {
        if (objectText == null || characterIndex >= objectText.Length)
        {
            upperCharacter = (char) 0;

            return false;
        }

        if (IsAlphaLower(objectText, characterIndex))
        {
            upperCharacter = (char) (objectText[characterIndex] - 32);

            return true;
        }
        else
        {
            upperCharacter = objectText[characterIndex];
        }

        return false;
    }
    /// <summary>
    /// Non-letters and characters outside ASCII pass through untouched, so this can be applied to
    /// any character.
    /// </summary>
    public static char ToUpper(char objectByte)
    {
        if (IsAlphaLower(objectByte))
        {
            return (char)(objectByte - 32);
        }

        return objectByte;  // might have been upper or might not be alpha.
    }
    /// <summary>
    /// Mirror of the indexed ToUpper: true only if an uppercase letter was lowered. OR-ing 0x20
    /// sets the bit that separates the two cases, so 'A' (65) becomes 97, 'a'.
    /// </summary>
    public static bool ToLower(string objectText, int characterIndex, out char lowerCharacter)
    {
        if (objectText == null || characterIndex >= objectText.Length)
        {
            lowerCharacter = (char) 0;

            return false;
        }

        if (IsAlphaUpper(objectText, characterIndex))
        {
            lowerCharacter = (char) (objectText[characterIndex] | 0x20);

            return true;
        }
        else
        {
            lowerCharacter = objectText[characterIndex];
        }

        return false;
    }
    /// <summary>
    /// Compare uses this for case-insensitive matching; only A-Z are changed.
    /// </summary>
    public static char ToLower(char objectByte)
    {
        if (IsAlphaUpper(objectByte))
        {
            return (char)(objectByte | 0x20);
        }

        return objectByte;  // might have been lower or might not be alpha.
    }
    #endregion

    #region STRING METHODS
    /// <summary>
    /// Removes only trailing white space, as IsWhiteSpace defines it, and leaves leading white
    /// space in place. It scans back to the last black-space character and keeps everything through
    /// it. If none is found, trailingPosition stays 0 and the result is empty. Example: "  ab \t"
    /// sets trailingPosition to 4 and gives "  ab".
    /// </summary>
    public static string TrimEnd(string objectText)
    {
        int i;
        int leadingPosition = 0;    // start with 0 in case string is null or empty
        int trailingPosition = 0;   // start with 0 in case string is null or empty

        if (objectText == null)
        {
            return String.Empty;    // string is null
        }

        for (i = objectText.Length-1; i >= 0; i--)
        {
            if (IsBlackSpace(objectText, i))
            {
                trailingPosition = i + 1;
                break;
            }
        }

        if (leadingPosition > trailingPosition)
        {
            return String.Empty;    // start is beyond of line
        }

        return objectText.Substring(leadingPosition, (trailingPosition - leadingPosition));
    }
    /// <summary>
    /// The forward scan finds the first content character and the backward scan the position just
    /// past the last one; the result is the span between them. Null gives an empty string. When
    /// there is no content, both positions stay 0 and Substring(0, 0) returns empty. Example: "  ab
    /// " gives leading 2 and trailing 4, so "ab".
    /// </summary>
    public static string TrimEnds(string objectText)
    {
        int i;
        int leadingPosition = 0;    // start with 0 in case string is null or empty
        int trailingPosition = 0;   // start with 0 in case string is null or empty

        if (objectText == null)
        {
            return String.Empty;    // string is null
        }

        for (i = 0; i < objectText.Length; i++)
        {
            if (IsBlackSpace(objectText, i))
            {
                leadingPosition = i;

                break;
            }
        }

        for (i = objectText.Length - 1; i >= 0; i--)
        {
            if (IsBlackSpace(objectText, i))
            {
                trailingPosition = i + 1;
                break;
            }
        }

        if (leadingPosition > trailingPosition)
        {
            return String.Empty;    // start is beyond of line
        }

        return objectText.Substring(leadingPosition, (trailingPosition - leadingPosition));
    }
    /// <summary>
    /// Trims both ends the same way as TrimEnds, then also drops every interior white-space
    /// character, so words are run together. Example: " a b\tc " gives "abc".
    /// </summary>
    public static string PackWhiteSpace(string objectText)
    {
        int i;
        int leadingPosition = 0;    // start with 0 in case string is null or empty
        int trailingPosition = 0;   // start with 0 in case string is null or empty
        string trimmedText = String.Empty;

        if (objectText == null)
        {
            return String.Empty;    // string is null
        }

        for (i = 0; i < objectText.Length; i++)
        {
            if (IsBlackSpace(objectText, i))
            {
                leadingPosition = i;

                break;
            }
        }

        for (i = objectText.Length - 1; i >= 0; i--)
        {
            if (IsBlackSpace(objectText, i))
            {
                trailingPosition = i + 1;
                break;
            }
        }

        if (leadingPosition > trailingPosition)
        {
            return String.Empty;    // start is beyond of line
        }

        i = leadingPosition;

        while (i < trailingPosition)
        {
            if (!IsWhiteSpace(objectText, i))
            {
                trimmedText += objectText[i].ToString();    // build it back up one character at a time
            }

            i++;
        }

        return trimmedText;
    }

    /// <summary>
    /// Trims both ends, then replaces each interior run of white space, CR and LF included, with a
    /// single space, so lines are joined. Example: "  a \t\r\n b " gives "a b".
    /// </summary>
    public static string ReduceWhiteSpace(string objectText)
    {
        int i;
        int leadingPosition = 0;    // start with 0 in case string is null or empty
        int trailingPosition = 0;   // start with 0 in case string is null or empty
        string trimmedText = String.Empty;

        if (objectText == null)
        {
            return String.Empty;    // string is null
        }

        for (i = 0; i < objectText.Length; i++)
        {
            if (IsBlackSpace(objectText, i))
            {
                leadingPosition = i;

                break;
            }
        }

        for (i = objectText.Length - 1; i >= 0; i--)
        {
            if (IsBlackSpace(objectText, i))
            {
                trailingPosition = i + 1;
                break;
            }
        }

        if (leadingPosition > trailingPosition)
        {
            return String.Empty;    // start is beyond of line
        }

        i = leadingPosition;

        while (i < trailingPosition)
        {
            if (!IsWhiteSpace(objectText, i))
            {
                trimmedText += objectText[i].ToString();    // build it back up one character at a time
            }
            else
            {
                // trimmedText is never empty at this point. The loop starts at leadingPosition,
                // which holds a content character, so something is appended before the first white
                // space is reached and the Length - 1 index is valid.
                if (trimmedText[trimmedText.Length - 1] != ' ')
                {
                    trimmedText = trimmedText + " ";
                }
            }

            i++;
        }

        return trimmedText;
    }

    /// <summary>
    /// Unlike ReduceWhiteSpace, nothing is trimmed and CR and LF are kept. Each run of other white
    /// space, at the ends too, becomes one space. l mirrors trimmedText.Length so the previous
    /// output character can be checked. Example: "  a\t\tb\r\n" gives " a b\r\n".
    /// </summary>
    public static string ReduceWhiteSpaceCRLF(string objectText)
    {
        int i;
        int l = 0;
        string trimmedText = String.Empty;

        if (objectText == null)
        {
            return String.Empty;    // string is null
        }

        if (objectText.Length == 0)
        {
            return String.Empty;    // string is empty
        }

        i=0;
        while (i < objectText.Length)
        {
            if (IsWhiteSpaceCRLF(objectText, i))
            {
                // The first output character can be a space only when the input starts with white
                // space; the l > 0 test keeps the lookback index from going below zero.
                if (l > 0)
                {
                    if(trimmedText[l - 1] != ' ')
                    {
                        trimmedText += " ";
                        l++;
                    }
                }
                else
                {
                    trimmedText += " ";
                    l++;
                }

            }
            else
            {
                trimmedText += objectText[i].ToString();    // build it back up one character at a time
                l++;
            }
            i++;
        }

        return trimmedText;
    }
    /// <summary>
    /// Shortcut that copies from the start of the text.
    /// </summary>
    public static string CopyPad(string objectText, int desiredLength, char padCharacter)
    {
        return CopyPad(objectText, 0, desiredLength, padCharacter);
    }
    /// <summary>
    /// For non-null text and a non-negative desiredLength, the result is exactly desiredLength
    /// long. Characters are copied from startingIndex until desiredLength are taken, the text ends
    /// or a NUL is met, and the pad loop fills the rest. A negative startingIndex copies nothing:
    /// the short-circuit in the startingIndex test keeps the negative index from being read, so the
    /// result is all padding. Example: ("abc", 0, 5, '.') gives "abc.."; ("a\0bc", 0, 4, '-') gives
    /// "a---".
    /// </summary>
    public static string CopyPad(string objectText, int startingIndex, int desiredLength, char padCharacter)
    {
        int i;

        if (objectText == null)
        {
            return String.Empty;
        }

        System.Text.StringBuilder paddedText = new System.Text.StringBuilder();

        for (i = startingIndex; i < startingIndex + desiredLength && i < objectText.Length; i++)
        {
            if (startingIndex >= 0 && objectText[i] != '\x0')
            {
                paddedText.Append(objectText[i]);
            }
            else
            {
                break;
            }
        }

        // i continues from wherever copying stopped, so padding covers exactly the remaining
        // width.
        for (; i < startingIndex + desiredLength; i++)
        {
            paddedText.Append(padCharacter);
        }

        return paddedText.ToString();
    }

    /// <summary>
    /// Trims both ends first. Text that fits is padded on the right to desiredLength. Longer text
    /// keeps only its last desiredLength - 1 characters, prefixed with '&lt;' to show that the
    /// front was cut, so the width is still desiredLength. Example: ("abcdefg", 4, ' ') starts at 7
    /// - 3 = 4 and gives "&lt;efg". Null text becomes an all-padding string.
    /// </summary>
    public static string CopyPadTruncateFront(string objectText, int desiredLength, char padCharacter)
    {
        string trimTextInput = ASCII.TrimEnds(objectText);

        if (trimTextInput.Length <= desiredLength)
        {
            return ASCII.CopyPad(trimTextInput, 0, desiredLength, padCharacter);
        }
        else
        {
            return $"<{ASCII.CopyPad(trimTextInput, (trimTextInput.Length - (desiredLength - 1)), (desiredLength - 1), padCharacter)}";
        }
    }
    /// <summary>
    /// Pads with underscores by default.
    /// </summary>
    public static string CopyTrimPad(string objectText, int desiredLength)
    {
        return CopyTrimPad(objectText, desiredLength, '_');
    }
    /// <summary>
    /// Trims both ends, then copies from the start up to desiredLength characters, stopping at a
    /// NUL, and pads the rest. Unlike CopyPadTruncateFront, null text returns an empty string
    /// rather than padding, and overlong text is cut at the end with no marker. Example: ("  ab ",
    /// 4, '_') gives "ab__".
    /// </summary>
    public static string CopyTrimPad(string objectText, int desiredLength, char padCharacter)
    {
        if (objectText == null)
        {
            return string.Empty;
        }

        string trimmedText = TrimEnds(objectText);
        System.Text.StringBuilder paddedText = new System.Text.StringBuilder();

        int i;
        // A NUL inside the trimmed text ends copying there, and the remaining width is padded.
        for (i = 0; i < desiredLength && i < trimmedText.Length; i++)
        {
            if (trimmedText[i] != '\x0') paddedText.Append(trimmedText[i]);
            else break;
        }

        for (; i < desiredLength; i++)
        {
            paddedText.Append(padCharacter);
        }

        return paddedText.ToString();
    }
    /// <summary>
    /// Keeps only digits, '+', '-' and '.', dropping everything else without checking their order.
    /// Example: "$-1,234.50" gives "-1234.50". Null gives an empty string.
    /// </summary>
    public static string CopyRealNumber(string objectText)
    {
        int i;
        int n;

        if (objectText == null)
        {
            return String.Empty;
        }

        System.Text.StringBuilder paddedText = new System.Text.StringBuilder();

        for (i = n = 0; i < objectText.Length && n < objectText.Length; n++)
        {
            if (IsRealNumber(objectText, n))
            {
                paddedText.Append(objectText[n]);

                i++;

                continue;
            }
        }

        return paddedText.ToString();
    }
    /// <summary>
    /// Takes digits in order until desiredLength of them are collected or the text ends, then pads;
    /// i counts digits kept and n walks the text. Example: ("a1b2c3", 2, '0') gives "12", and ("7",
    /// 3, ' ') gives "7  ". Null gives an empty string, not padding.
    /// </summary>
    public static string CopyNumeric(string objectText, int desiredLength, char padCharacter)
    {
        int i;
        int n;

        if (objectText == null)
        {
            return String.Empty;
        }

        System.Text.StringBuilder paddedText = new System.Text.StringBuilder();

        for (i = n = 0; i < desiredLength && n < objectText.Length; n++)
        {
            if (IsNumeric(objectText, n))
            {
                paddedText.Append(objectText[n]);

                i++;
            }
        }

        for(; i < desiredLength; i++)
        {
            paddedText.Append(padCharacter);
        }

        return paddedText.ToString();
    }
    /// <summary>
    /// Same scheme as CopyNumeric, keeping letters and digits. Example: ("A-1 b", 5, '.') gives
    /// "A1b..".
    /// </summary>
    public static string CopyAlphanumeric(string objectText, int desiredLength, char padCharacter)
    {
        int i;              // count of characters copied
        int n;              // position in text

        if (objectText == null)
        {
            return String.Empty;
        }

        System.Text.StringBuilder paddedText = new System.Text.StringBuilder();

        for (i = n = 0; i < desiredLength && n < objectText.Length; n++)
        {
            if (IsAlphanumeric(objectText, n))
            {
                paddedText.Append(objectText[n]);

                i++;
            }
        }

        for(; i < desiredLength; i++)
        {
            paddedText.Append(padCharacter);
        }

        return paddedText.ToString();
    }

    /// <summary>
    /// Null yields the four-letter text null rather than an empty string. Spaces and content
    /// characters are kept except \ / : * ? " &lt; &gt; |. Tabs and other control characters are
    /// dropped, while characters above 127 pass because the indexed IsBlackSpace accepts them.
    /// Example: "a/b: c?.txt" gives "ab c.txt".
    /// </summary>
    public static string CopyFileName(string objectText)
    {
        if (objectText == null)
        {
            return "null";    // string is null
        }

        System.Text.StringBuilder fileName = new System.Text.StringBuilder();

        for (int index = 0; index < objectText.Length; index++)
        {
            // The explicit space test is needed because IsBlackSpace treats a space as white
            // space.
            if (IsBlackSpace(objectText, index) || objectText[index] == ' ')
            {
                if (objectText[index] != '\\' && objectText[index] != '/' && objectText[index] != ':' && objectText[index] != '*' &&
                    objectText[index] != '?' && objectText[index] != '"' && objectText[index] != '<' && objectText[index] != '>' &&
                    objectText[index] != '|')
                {
                    fileName.Append(objectText[index]);
                }
            }
        }

        return fileName.ToString();
    }

    /// <summary>
    /// Each occurrence of badCharacter becomes a space rather than being dropped, so the length is
    /// unchanged. GetCsvItem relies on its final TrimEnds to clear such spaces at the ends.
    /// Example: ("it's", apostrophe) gives "it s".
    /// </summary>
    public static string CopyRemoveChar(string objectText, char badCharacter)
    {
        int i;
        int n;

        if (objectText == null)
        {
            return String.Empty;
        }

        var paddedText = new System.Text.StringBuilder();

        for (i = n = 0; i < objectText.Length && n < objectText.Length; n++)
        {
            if (IsMatch(objectText, n, badCharacter))
            {
                paddedText.Append(' ');

                i++;
            }
            else
            {
                paddedText.Append(objectText[n]);

                i++;
            }
        }

        return paddedText.ToString();
    }

    /// <summary>
    /// Character-for-character, case-sensitive replacement that keeps the length. Example:
    /// ("a.b.c", '.', '_') gives "a_b_c".
    /// </summary>
    public static string CopySwapChar(string objectText, char oldCharacter, char newCharacter)
    {
        int i;
        int n;

        if (objectText == null)
        {
            return String.Empty;
        }

        var paddedText = new System.Text.StringBuilder();

        for (i = n = 0; i < objectText.Length && n < objectText.Length; n++)
        {
            if (IsMatch(objectText, n, oldCharacter))
            {
                paddedText.Append(newCharacter);

                i++;
            }
            else
            {
                paddedText.Append(objectText[n]);

                i++;
            }
        }

        return paddedText.ToString();
    }

    /// <summary>
    /// Scans left to right, and at each position Compare tests whether oldSubstring fully matches
    /// there. A match appends newSubstring and jumps past it, so replacements never overlap and
    /// inserted text is not rescanned; otherwise one character is copied. A null or empty
    /// oldSubstring never matches, because Compare returns false for it, so the text comes back
    /// unchanged. Example: ("a&amp;comma;b", "&amp;comma;", ",") gives "a,b".
    /// </summary>
    public static string CopySwapSubstring(string objectText, string oldSubstring, string newSubstring)
    {
        int n;

        if (objectText == null)
        {
            return String.Empty;
        }

        System.Text.StringBuilder paddedText = new System.Text.StringBuilder();

        for (n = 0; n < objectText.Length;)
        {
            if (Compare(oldSubstring, objectText, n))
            {
                paddedText.Append(newSubstring);

                n = n + oldSubstring.Length;

                continue;
            }
            else
            {
                paddedText.Append(objectText[n++]);
            }
        }

        return paddedText.ToString();
    }

    /// <summary>
    /// Swaps each adjacent pair of characters, and a final unpaired character stays last. Example:
    /// "abcde" gives "badce".
    /// </summary>
    public static string CopyByteSwap(string objectText)
    {
        int i;

        if (objectText == null)
        {
            return String.Empty;
        }

        if (objectText.Length == 1) return objectText;

        System.Text.StringBuilder paddedText = new System.Text.StringBuilder();

        for (i = 0; i < objectText.Length; i += 2)
        {
            if (i < objectText.Length - 1) paddedText.Append(objectText[i + 1]);

            paddedText.Append(objectText[i]);
        }

        return paddedText.ToString();
    }

    /// <summary>
    /// Drops every NUL character and copies all others in order.
    /// </summary>
    public static string RemoveNulls(string objectText)
    {
        int i;
        int n;

        if (objectText == null)
        {
            return String.Empty;
        }

        System.Text.StringBuilder paddedText = new System.Text.StringBuilder();

        for (i = n = 0; i < objectText.Length && n < objectText.Length; n++)
        {
            if (IsMatch(objectText, n, (char) NULL) == false)
            {
                paddedText.Append(objectText[n]);

                i++;
            }
        }

        return paddedText.ToString();
    }
    #endregion

    #region INSERT/EXTRACT METHODS
    /// <summary>
    /// Writes objectText into the array from desiredPosition, copying at most desiredLength
    /// characters, then fills the rest of that field width with padCharacter. Both loops stop at
    /// the array end, so a field running past it is cut short. A null array or text leaves the
    /// array untouched. Example: with a 10-slot array, ("ab", 3, 4, ' ') sets slots 3 and 4 to 'a'
    /// and 'b' and slots 5 and 6 to spaces.
    /// </summary>
    public static void InsertField(ref char[] destinationText, string objectText, int desiredPosition, int desiredLength, byte padCharacter)
    {
        int i = 0;
        int l;

        if (destinationText == null || objectText == null)
        {
            return;
        }

        l = desiredPosition;

        while (i < desiredLength && i < objectText.Length && l < destinationText.Length)
        {
            destinationText[l] = objectText[i];

            i++;
            l++;
        }

        // The bound is the field end, desiredPosition + desiredLength, so shorter text still
        // overwrites every slot of the field and leaves no earlier characters inside it.
        while (l < desiredPosition + desiredLength && l < destinationText.Length)
        {
            destinationText[l] = (char) padCharacter;

            l++;
        }
    }

    /// <summary>
    /// Reads up to fieldLength characters from fieldPosition, stopping early at a NUL, a line feed
    /// or the array end. Any exception, such as the one from a null array, is rethrown as a plain
    /// Exception whose message embeds the original's text; the original is not attached as
    /// InnerException.
    /// </summary>
    public static string ExtractField(char[] sourceText, int fieldPosition, int fieldLength)
    {
        string fieldText = string.Empty;
        int i = 0;

        try
        {
            while (fieldPosition < sourceText.Length && (i < fieldLength) && sourceText[fieldPosition] != '\x0' && sourceText[fieldPosition] != '\n')
            {
                fieldText += sourceText[fieldPosition].ToString();
                fieldPosition++;
                i++;
            }
        }
        catch (Exception exception)
        {
            throw new Exception($"ASCII.ExtractField(): Exception={exception}\r\n");
        }

        return fieldText;
    }

    /// <summary>
    /// Finds the first fieldIdentifier at or after startingIndex on the current line, then widens
    /// to the surrounding field. The start moves back to just after the preceding fieldSeparator,
    /// or to startingIndex; the end moves forward to the next separator, line feed or text end. The
    /// identifier itself is part of the result. If no identifier appears before the line feed, the
    /// result is empty. Example: ('=', ';', "a=1;b=2\n", 0) finds '=' at 1, backs up to 0, stops at
    /// ';' at 3 and returns "a=1".
    /// </summary>
    public static string ExtractFieldContaining(char fieldIdentifier, char fieldSeparator, string sourceText, int startingIndex)
    {
        string fieldText = String.Empty;

        try
        {
            int i = startingIndex;
            bool identifierFound = false;

            while (!identifierFound && i < sourceText.Length && sourceText[i] != '\n')
            {
                identifierFound = (sourceText[i++] == fieldIdentifier);
            }

            if (identifierFound)
            {
                // Stepping back starts on the identifier and stops just after the previous
                // separator or at startingIndex. The search found no line feed in between, so the
                // field never reaches into an earlier line or before the start.
                i--;
                while (i > startingIndex && sourceText[i - 1] != fieldSeparator)
                {
                    i--;
                }

                int start = i;
                // A carriage return does not stop this scan, so in CRLF text a field at the end of
                // a line keeps it.
                while (i < sourceText.Length && sourceText[i] != '\n' && sourceText[i] != fieldSeparator)
                {
                    i++;
                }

                // length holds the exclusive end index, not a count; the call below subtracts
                // start to get the count.
                int length = i;
                fieldText = Substring(sourceText, start, length - start);
            }
        }
        catch (Exception exception)
        {
            throw new Exception($"ASCII.ExtractFieldContaining(): Exception={exception}\r\n");
        }

        return fieldText;
    }
    #endregion

    #region COMPARISON METHODS
    /// <summary>
    /// The lengths must match, and Compare checks every character case-sensitively from index 0, so
    /// this is an exact equality test. Compare rejects empty input, so two empty strings compare as
    /// not equal here. Null on either side also gives false.
    /// </summary>
    public static bool CompareExact(string objectText, string sourceText)
    {
        if (objectText == null || sourceText == null)
        {
            return false;
        }

        if (objectText.Length != sourceText.Length)
        {
            return false;
        }

        return Compare(objectText, sourceText, 0);
    }

    /// <summary>
    /// Blank-tolerant equality: two strings that are each null, empty or only white space are
    /// equal. Otherwise both are trimmed at both ends and compared ordinally and case-sensitively.
    /// Example: (" a ", "a") is true and ("a", "A") is false.
    /// </summary>
    public static bool Compare(string objectText1, string objectText2)
    {
        if (IsWhiteSpace(objectText1) && IsWhiteSpace(objectText2))
        {
            return true;
        }

        if (TrimEnds(objectText1) == TrimEnds(objectText2))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Only trailing white space is ignored, so leading white space must agree. Example: ("a  ",
    /// "a") is true and ("  a", "a") is false.
    /// </summary>
    public static bool CompareLeading(string objectText1, string objectText2)
    {
        if (IsWhiteSpace(objectText1) && IsWhiteSpace(objectText2))
        {
            return true;
        }

        if (TrimEnd(objectText1) == TrimEnd(objectText2))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Case-insensitive prefix test that is true when objectText1 matches the start of objectText2.
    /// Example: ("ab", "ABC") is true, while ("abc", "ab") is false because the source runs out
    /// before all of objectText1 is compared. Empty or null on either side gives false.
    /// </summary>
    public static bool CompareBeginning(string objectText1, string objectText2)
    {
        return Compare(objectText1, objectText2, 0, false);
    }

    #region SEARCH METHODS
    /// <summary>
    /// Case-sensitive form, used by CompareExact and CopySwapSubstring.
    /// </summary>
    public static bool Compare(string objectText, string sourceText, int startingIndex)
    {
        return Compare(objectText, sourceText, startingIndex, true);
    }
    /// <summary>
    /// Matches objectText against sourceText from startingIndex. The loop stops at the first
    /// mismatch or when either string runs out, and it is a match only when i has consumed all of
    /// objectText, so a source too short to hold it fails. With caseSensitive false both sides go
    /// through ASCII ToLower, so non-ASCII letters must still match exactly. Example: ("Ab", "xaB",
    /// 1, false) compares a with a and b with b and returns true.
    /// </summary>
    public static bool Compare(string objectText, string sourceText, int startingIndex, bool caseSensitive)
    {
        int i;
        int n = startingIndex;

        bool equal = false;

        if (objectText == null || sourceText == null)
        {
            return false;
        }

        if (objectText.Length == 0 || sourceText.Length == 0)
        {
            // Empty objectText fails here rather than matching trivially, which is why
            // CompareExact treats two empty strings as unequal and CopySwapSubstring never matches
            // an empty oldSubstring.
            return false;
        }

        for (i=0; i<objectText.Length && n < sourceText.Length; n++, i++)
        {
            char objChar = caseSensitive ? objectText[i] : ASCII.ToLower(objectText[i]); // ignore upper/lower case
            char textChar = caseSensitive ? sourceText[n] : ASCII.ToLower(sourceText[n]); // ignore upper/lower case

            if (objChar != textChar)
            {
                break;
            }
        }

        if (i == objectText.Length)
        {
            equal = true;   // end of comparison means a match
        }

        return equal;
    }
    #endregion
    /// <summary>
    /// Case-sensitive search from the start that reports only whether the substring occurs.
    /// </summary>
    public static bool Find(
        string substringText, string stringText)
    {
        return Find(substringText, stringText, 0, true, out int position);
    }

    /// <summary>
    /// Returns the first position at or after startingIndex where Compare matches. On failure
    /// objectPosition is stringText.Length, or 0 when stringText is null. The splitting helpers
    /// below rely on this, so a missing separator makes the last field run to the end of the line.
    /// Example: (",", "a,b,c", 2, false, out p) returns true with p = 3.
    /// </summary>
    public static bool Find(
        string substringText, string stringText, int startingIndex, bool caseSensitive, out int objectPosition)
    {
        if (substringText == null || stringText == null)
        {
            objectPosition = (stringText == null) ? 0 : stringText.Length;

            return false;   // if source is null
        }

        if (substringText.Length == 0 || stringText.Length == 0)
        {
            objectPosition = stringText.Length;

            return false;   // if source is empty or object doesn't exist
        }

        // A start too close to the end for a full match, or past the end, is rejected here before
        // any comparing.
        if (startingIndex + substringText.Length > stringText.Length)
        {
            objectPosition = stringText.Length;

            return false;   // starting position is beyond the end
        }

        // The last candidate start is Length minus the substring length, the final position where
        // the whole substring still fits.
        for (int n = startingIndex; n <= stringText.Length - substringText.Length; n++)
        {
            if (Compare(substringText, stringText, n, caseSensitive))
            {
                objectPosition = n;

                return true;
            }
        }

        objectPosition = stringText.Length;

        return false;
    }
    #endregion
    
    #region RETRIEVAL METHODS
    /// <summary>
    /// Lenient slice that never throws on range. Positions before 0 or past the end are skipped but
    /// still count against desiredLength. Null text, or a desiredLength of zero or less, gives an
    /// empty string. Example: ("abc", -1, 3) visits -1, 0 and 1 and returns "ab"; ("abc", 2, 5)
    /// returns "c".
    /// </summary>
    public static string Substring(string objectText, int startingIndex, int desiredLength)
    {
        if (desiredLength <= 0)
        {
            return String.Empty;
        }

        System.Text.StringBuilder extractText = new System.Text.StringBuilder();

        if (objectText != null)
        {
            for (int index = startingIndex; index < startingIndex + desiredLength && index < objectText.Length; index++)
            {
                if (index >= 0 && index < objectText.Length)
                {
                    extractText.Append(objectText[index]);
                }
            }
        }

        return extractText.ToString();
    }
    /// <summary>
    /// Slices like Substring. When desiredLength is at least 2 and smaller than the whole text's
    /// length, it keeps desiredLength - 1 characters and appends '&gt;' to show the cut. Example:
    /// ("abcdef", 0, 4) gives "abc&gt;", and ("abc", 0, 5) gives "abc" with no marker. Null text
    /// gives an empty string.
    /// </summary>
    public static string SubstringTruncated(string objectText, int startingIndex, int desiredLength)
    {
        System.Text.StringBuilder extractText = new System.Text.StringBuilder();

        if (objectText != null)
        {
            for (int index = startingIndex; index < startingIndex + desiredLength && index < objectText.Length; index++)
            {
                if (index >= 0 && index < objectText.Length)
                {
                    extractText.Append(objectText[index]);
                }
            }

            int widthLimit = desiredLength;

            // The pre-decrement makes widthLimit one less than desiredLength, leaving room for the
            // '>' marker; a desiredLength of 1 or less therefore never gets a marker.
            if (--widthLimit >= 1 && desiredLength < objectText.Length)
            {
                extractText = new System.Text.StringBuilder(ASCII.Substring(extractText.ToString(), 0, widthLimit) + ">");
            }
        }

        return extractText.ToString();
    }

    /// <summary>
    /// Gives an empty string for null or empty text, since Substring handles both.
    /// </summary>
    public static string FirstCharacter(string objectText)
    {
        return Substring(objectText, 0, 1);
    }
    /// <summary>
    /// Uses the blank-tolerant Compare, so characterCheck is trimmed before comparing, and an empty
    /// or white-space first character matches a blank characterCheck.
    /// </summary>
    public static bool FirstCharacter(string objectText, string characterCheck)
    {
        return ASCII.Compare(FirstCharacter(objectText), characterCheck);
    }

    /// <summary>
    /// Needs non-null text, since Length is read directly. Empty text asks Substring for index -1,
    /// which it skips, giving an empty string.
    /// </summary>
    public static string LastCharacter(string objectText)
    {
        return Substring(objectText, objectText.Length-1, 1);
    }
    /// <summary>
    /// Same blank-tolerant comparison as the FirstCharacter overload.
    /// </summary>
    public static bool LastCharacter(string objectText, string characterCheck)
    {
        return ASCII.Compare(LastCharacter(objectText), characterCheck);
    }
    #endregion

    #region CONVERSIONS
    /// <summary>
    /// Parses the slice of substringLength characters at startingIndex, clipped at the text end.
    /// Digits are collected after the starting "0" and every other character is dropped. A '-' as
    /// the slice's first character makes the value negative; a minus anywhere else is ignored.
    /// Example: (2, 3, "AB-12x9") slices "-12", builds "-012" and returns -12. A start at or past
    /// the end returns 0; values beyond the Int32 range make Convert.ToInt32 throw
    /// OverflowException.
    /// </summary>
    public static int ToNumber(int startingIndex, int substringLength, string objectText)
    {
        int i;

        if (objectText == null)
        {
            return 0;
        }

        if (startingIndex >= objectText.Length)
        {
            return 0;
        }

        // Clips the slice so it ends at the last character; for "12345" with start 3 and length 5,
        // the length becomes 2.
        if ((startingIndex + substringLength - 1) >= objectText.Length)
        {
            substringLength = objectText.Length - startingIndex;
        }

        char[] objectByte = objectText.Substring(startingIndex, substringLength).ToCharArray();

        // The starting "0" lets Convert parse a slice with no digits as zero and adds nothing to
        // the value otherwise.
        string substring = "0";   // make it a string text for parsing

        for (i = 0; i < objectByte.Length; i++)
        {
            if (objectByte[i] >= '0' && objectByte[i] <= '9')
            {
                substring = substring + objectByte[i].ToString();
            }
        }

        if (substring.Length <= 0)
        {
            return 0;
        }

        // Only the slice's first character is checked for a minus.
        if (objectByte.Length != 0 && objectByte[0] == '-')
        {
            substring = "-" + substring;
        }

        return System.Convert.ToInt32(substring, System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Whole-string version of the parse above. Example: "-4a5" builds "-045" and returns -45;
    /// "12-3" returns 123, since only a leading minus counts; "abc" returns 0.
    /// </summary>
    public static int ToNumber(string objectText)
    {
        int i;

        if (objectText == null)
        {
            return 0;
        }

        char[] objectByte = objectText.ToCharArray();

        string substring = "0";   // make it into a string for parsing

        for (i = 0; i < objectByte.Length; i++)
        {
            if (objectByte[i] >= '0' && objectByte[i] <= '9')
            {
                substring = substring + objectByte[i].ToString();
            }
        }

        if (substring.Length <= 0)
        {
            return 0;
        }

        if (objectByte.Length != 0 && objectByte[0] == '-')
        {
            substring = "-" + substring;
        }

        return System.Convert.ToInt32(substring, System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Starts from an empty string instead of "0", so text with no digits returns false with value
    /// 0, which lets callers tell absent input from a real zero. Example: "x7" returns true with 7,
    /// and "x" returns false. Overflow still throws from Convert.ToInt32.
    /// </summary>
    public static bool ToNumber(string objectText, out int value)
    {
        int i;

        if (objectText == null)
        {
            value = 0;

            return false;
        }

        char[] objectByte = objectText.ToCharArray();

        string substring = string.Empty;   // make it into a string for parsing

        for (i = 0; i < objectByte.Length; i++)
        {
            if (objectByte[i] >= '0' && objectByte[i] <= '9')
            {
                substring = substring + objectByte[i].ToString();
            }
        }

        if (substring.Length <= 0)
        {
            value = 0;

            return false;
        }

        if (objectByte.Length != 0 && objectByte[0] == '-')
        {
            substring = "-" + substring;
        }

        value = System.Convert.ToInt32(substring, System.Globalization.CultureInfo.InvariantCulture);

        return true;
    }
    /// <summary>
    /// Int64 version of the sliced ToNumber, with the same clipping, digit filtering and
    /// leading-minus rule.
    /// </summary>
    public static long ToLong(int startingIndex, int substringLength, string objectText)
    {
        int i;

        if (objectText == null)
        {
            return 0;
        }

        if (startingIndex >= objectText.Length)
        {
            return 0;
        }

        if ((startingIndex + substringLength - 1) >= objectText.Length)
        {
            substringLength = objectText.Length - startingIndex;
        }

        char[] objectByte = objectText.Substring(startingIndex, substringLength).ToCharArray();

        string substring = "0";   // make it a string text for parsing

        for (i = 0; i < objectByte.Length; i++)
        {
            if (objectByte[i] >= '0' && objectByte[i] <= '9')
            {
                substring = substring + objectByte[i].ToString();
            }
        }

        if (substring.Length <= 0)
        {
            return 0;
        }

        if (objectByte.Length != 0 && objectByte[0] == '-')
        {
            substring = "-" + substring;
        }

        return System.Convert.ToInt64(substring, System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Int64 version of ToNumber(string): non-digits are dropped and a leading minus negates.
    /// </summary>
    public static long ToLong(string objectText)
    {
        int i;

        if (objectText == null)
        {
            return 0;
        }

        char[] objectByte = objectText.ToCharArray();

        string substring = "0";   // make it into a string for parsing

        for (i = 0; i < objectByte.Length; i++)
        {
            if (objectByte[i] >= '0' && objectByte[i] <= '9')
            {
                substring = substring + objectByte[i].ToString();
            }
        }

        if (substring.Length <= 0)
        {
            return 0;
        }

        if (objectByte.Length != 0 && objectByte[0] == '-')
        {
            substring = "-" + substring;
        }

        return System.Convert.ToInt64(substring, System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Int64 version of the try-style ToNumber: false with 0 when no digit is present.
    /// </summary>
    public static bool ToLong(string objectText, out long value)
    {
        int i;

        if (objectText == null)
        {
            value = 0;

            return false;
        }

        char[] objectByte = objectText.ToCharArray();

        string substring = string.Empty;   // make it into a string for parsing

        for (i = 0; i < objectByte.Length; i++)
        {
            if (objectByte[i] >= '0' && objectByte[i] <= '9')
            {
                substring = substring + objectByte[i].ToString();
            }
        }

        if (substring.Length <= 0)
        {
            value = 0;

            return false;
        }

        if (objectByte.Length != 0 && objectByte[0] == '-')
        {
            substring = "-" + substring;
        }

        value = System.Convert.ToInt64(substring, System.Globalization.CultureInfo.InvariantCulture);

        return true;
    }
    /// <summary>
    /// Same digit filtering, parsed as Int16, so results outside -32768 to 32767 make
    /// Convert.ToInt16 throw OverflowException.
    /// </summary>
    public static Int16 ToNumber16(string objectText)
    {
        int i;

        if (objectText == null)
        {
            return 0;
        }

        char[] objectByte = objectText.ToCharArray();

        string substring = "0";   // make it into a string for parsing

        for (i = 0; i < objectByte.Length; i++)
        {
            if (objectByte[i] >= '0' && objectByte[i] <= '9')
            {
                substring = substring + objectByte[i].ToString();
            }
        }

        if (substring.Length <= 0)
        {
            return 0;
        }

        if (objectByte.Length != 0 && objectByte[0] == '-')
        {
            substring = "-" + substring;
        }

        return System.Convert.ToInt16(substring, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// UInt32 is not CLS-compliant, so the attribute marks this public method that way for other
    /// .NET languages.
    /// </summary>
    [CLSCompliant(false)]
    public static UInt32 ToNumber32(string objectText)
    {
        int i;

        if (objectText == null)
        {
            return 0;
        }

        char[] objectByte = objectText.ToCharArray();

        string substring = "0";   // make it into a string for parsing

        for (i = 0; i < objectByte.Length; i++)
        {
            if (objectByte[i] >= '0' && objectByte[i] <= '9')
            {
                substring = substring + objectByte[i].ToString();
            }
        }

        if (substring.Length <= 0)
        {
            return 0;
        }

        if (objectByte.Length != 0 && objectByte[0] == '-')
        {
            substring = "-" + substring;
        }

        // Values above UInt32.MaxValue make Convert.ToUInt32 throw OverflowException.
        return System.Convert.ToUInt32(substring, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Keeps digits and every '.', so "$1.50" becomes "01.50" and returns 1.50. A second point, as
    /// in "1.2.3", leaves text that Convert.ToDecimal cannot parse, and it throws FormatException.
    /// The invariant culture fixes '.' as the decimal separator.
    /// </summary>
    public static decimal ToDecimal(string objectText)
    {
        int i;

        if (objectText == null)
        {
            return 0;
        }

        char[] objectByte = objectText.ToCharArray();

        string substring = "0";   // make it into a string for parsing

        for (i = 0; i < objectByte.Length; i++)
        {
            if (objectByte[i] >= '0' && objectByte[i] <= '9' || objectByte[i] == '.')
            {
                substring = substring + objectByte[i].ToString();
            }
        }

        if (substring.Length <= 0)
        {
            return 0;
        }

        if (objectByte.Length != 0 && objectByte[0] == '-')
        {
            substring = "-" + substring;
        }

        return System.Convert.ToDecimal(substring, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Picks a radix from the first marker found, in the fixed order ^b, ^o, ^d, ^x, 0x, ^r, each
    /// searched anywhere in the text, so a later marker is checked only when every earlier one is
    /// absent. Characters before the marker, and those not valid for the radix, are skipped. The
    /// kept digits are folded into j by multiply-and-add, and no minus sign is recognized in these
    /// forms. Example: "^b101" keeps "0101" and returns 5; "^o17" returns 15.
    /// </summary>
    public static int ToNumberRadix(string objectText)
    {
        int i;
        int j;
        int radix;
        int index;

        if (objectText == null)
        {
            return 0;
        }

        char[] objectByte = objectText.ToCharArray();

        string substring = "0";   // make it into a string for parsing

        j = 0;                // value to be calculated
        radix = 10;         // assume decimal if the radix identifier is missing.

        // IndexOf here uses the current UI culture's comparison with IgnoreCase, so ^B and ^b are
        // treated alike.
        if ((index = System.Globalization.CultureInfo.CurrentUICulture.CompareInfo.IndexOf(objectText, "^b", System.Globalization.CompareOptions.IgnoreCase)) >= 0)
        {
            radix = 2;

            for (i = index + 2; i < objectByte.Length; i++)
            {
                if (objectByte[i] >= '0' && objectByte[i] <= '1')
                {
                    substring = substring + objectByte[i].ToString();
                }
            }
        }
        else if ((index = System.Globalization.CultureInfo.CurrentUICulture.CompareInfo.IndexOf(objectText, "^o", System.Globalization.CompareOptions.IgnoreCase)) >= 0)
        {
            radix = 8;

            for (i = index + 2; i < objectByte.Length; i++)
            {
                if (objectByte[i] >= '0' && objectByte[i] <= '7')
                {
                    substring = substring + objectByte[i].ToString();
                }
            }
        }
        else if ((index = System.Globalization.CultureInfo.CurrentUICulture.CompareInfo.IndexOf(objectText, "^d", System.Globalization.CompareOptions.IgnoreCase)) >= 0)
        {
            radix = 10;

            for (i = index + 2; i < objectByte.Length; i++)
            {
                if (objectByte[i] >= '0' && objectByte[i] <= '9')
                {
                    substring = substring + objectByte[i].ToString();
                }
            }
        }
        else if ((index = System.Globalization.CultureInfo.CurrentUICulture.CompareInfo.IndexOf(objectText, "^x", System.Globalization.CompareOptions.IgnoreCase)) >= 0)
        {
            radix = 16;

            for (i = index + 2; i < objectByte.Length; i++)
            {
                // Every ASCII letter is collected here, not only A-F; the loop below gives each
                // letter its offset from 'a' or 'A' plus 10.
                if ((objectByte[i] >= '0' && objectByte[i] <= '9') ||
                   (objectByte[i] >= 'a' && objectByte[i] <= 'z') ||
                   (objectByte[i] >= 'A' && objectByte[i] <= 'Z'))
                {
                    substring = substring + objectByte[i].ToString();
                }
            }
        }
        else if ((index = System.Globalization.CultureInfo.CurrentUICulture.CompareInfo.IndexOf(objectText, "0x", System.Globalization.CompareOptions.IgnoreCase)) >= 0)
        {
            radix = 16;

            for (i = index + 2; i < objectByte.Length; i++)
            {
                if ((objectByte[i] >= '0' && objectByte[i] <= '9') ||
                   (objectByte[i] >= 'a' && objectByte[i] <= 'z') ||
                   (objectByte[i] >= 'A' && objectByte[i] <= 'Z'))
                {
                    substring = substring + objectByte[i].ToString();
                }
            }
        }
        else if ((index = System.Globalization.CultureInfo.CurrentUICulture.CompareInfo.IndexOf(objectText, "^r", System.Globalization.CompareOptions.IgnoreCase)) >= 0)
        {
            radix = 40;         // radix 50 is octal: 40 characters (space, A-Z, $, ., %, 0-9)
            substring = "";     // '0' is worth 30 in radix 50

            // Only uppercase letters are collected for ^r; lowercase letters are skipped.
            for (i = index + 2; i < objectByte.Length; i++)
            {
                if ((objectByte[i] >= '0' && objectByte[i] <= '9') ||
                    (objectByte[i] >= 'A' && objectByte[i] <= 'Z') ||
                    (objectByte[i] == '$') ||
                    (objectByte[i] == '.') ||
                    (objectByte[i] == '%') ||
                    (objectByte[i] == ' '))
                {
                    substring = substring + objectByte[i].ToString();
                }
            }
        }
        else
        {
            // With no marker, the whole text is parsed as decimal by ToNumber's rules, including
            // its leading-minus handling.
            return ToNumber(objectText);
        }

        // Except for radix 50, the collected text starts with the "0" put in by the initial value,
        // which adds nothing to the value. For "^x1F" the digits are "01F", and j goes 0, then
        // 0*16+1=1, then 1*16+15=31.
        for (i = 0; i < substring.Length; i++)
        {
            switch (radix)
            {
            case 2:
            case 8:
            case 10:
                j = j * radix + (substring[i] - '0');

                break;
            case 16:
                // Lowercase is tested first because 'a' (97) is above 'A' (65); testing >= 'A'
                // first would also catch lowercase letters.
                if (substring[i] >= 'a')
                {
                    j = j * radix + (substring[i] - 'a' + 10);
                }
                else if (substring[i] >= 'A')
                {
                    j = j * radix + (substring[i] - 'A' + 10);
                }
                else if (substring[i] >= '0')
                {
                    j = j * radix + (substring[i] - '0');
                }
                break;
            // Radix 50 values: space is 0, A to Z are 1 to 26, '$' is 27, '.' is 28, '%' is 29 and
            // digits are 30 to 39. Example: "^rA1" keeps "A1", and j becomes 1, then 1*40 + 31 =
            // 71.
            case 40:
                if (substring[i] == ' ')
                {
                    j = j * radix + 0;
                }
                else if (substring[i] == '$')
                {
                    j = j * radix + 26 + 1;
                }
                else if (substring[i] == '.')
                {
                    j = j * radix + 26 + 2;
                }
                else if (substring[i] == '%')
                {
                    j = j * radix + 26 + 3;
                }
                else if (substring[i] < 'A')
                {
                    j = j * radix + (substring[i] - '0' + 30);
                }
                else
                {
                    j = j * radix + (substring[i] - 'A' + 1);
                }
                break;
            }
        }

        return j;
    }

    /// <summary>
    /// Same digit-and-point filter as ToDecimal, parsed as a single-precision float with the
    /// invariant culture; more than one '.' makes Convert.ToSingle throw FormatException.
    /// </summary>
    public static float ToFloat(string objectText)
    {
        int i;

        if (objectText == null)
        {
            return 0;
        }

        char[] objectByte = objectText.ToCharArray();

        string substring = "0";   // make it into a string for parsing

        for (i = 0; i < objectByte.Length; i++)
        {
            if (objectByte[i] >= '0' && objectByte[i] <= '9' || objectByte[i] == '.')
            {
                substring = substring + objectByte[i].ToString();
            }
        }

        if (substring.Length <= 0)
        {
            return 0;
        }

        if (objectByte.Length != 0 && objectByte[0] == '-')
        {
            substring = "-" + substring;
        }

        return System.Convert.ToSingle(substring, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Replaces each character that IsNonprinting flags with a space: controls other than CR, LF
    /// and tab, DEL, and anything above '~'. The length is unchanged. Null or empty gives an empty
    /// string.
    /// </summary>
    public static string MakePrintable(string objectText)
    {
        System.Text.StringBuilder printableText = new System.Text.StringBuilder();

        if (objectText != null && objectText.Length > 0)
        {
            for (int index = 0; index < objectText.Length; index++)
            {
                if (IsNonprinting(objectText, index))
                {
                    printableText.Append(' ');
                }
                else
                {
                    printableText.Append(objectText[index]);
                }
            }
        }

        return printableText.ToString();
    }

    /// <summary>
    /// Maps '*' and '%' to spaces and '&lt;' and '&gt;' to '(' and ')', copying everything else, so
    /// the length is unchanged.
    /// </summary>
    public static string MakeIngearString(string objectText)
    {
        System.Text.StringBuilder printableText = new System.Text.StringBuilder();

        if (objectText != null && objectText.Length > 0)
        {
            for (int index = 0; index < objectText.Length; index++)
            {
                if (objectText[index] == '*')
                {
                    printableText.Append(' ');
                }
                else if (objectText[index] == '<')
                {
                    printableText.Append('(');
                }
                else if (objectText[index] == '>')
                {
                    printableText.Append(')');
                }
                else if (objectText[index] == '%')
                {
                    printableText.Append(' ');
                }
                else
                {
                    printableText.Append(objectText[index]);
                }
            }
        }

        return printableText.ToString();
    }
    /// <summary>
    /// Uppercases only ASCII letters, one character at a time; other characters, including
    /// non-ASCII letters, are copied unchanged. Null gives an empty string.
    /// </summary>
    public static string ToUpper(string objectText)
    {
        System.Text.StringBuilder upperText = new System.Text.StringBuilder();

        if (objectText != null && objectText.Length > 0)
        {
            for (int index = 0; index < objectText.Length; index++)
            {
                upperText.Append(ASCII.ToUpper(objectText[index]));
            }
        }

        return upperText.ToString();
    }
    /// <summary>
    /// Uppercases the text and follows every character with a space. Where a lowercase letter is
    /// followed by an uppercase one, it first inserts "- ". Example: "aB" gives "A - B ", trailing
    /// space included.
    /// </summary>
    public static string ToUpperExpanded(string objectText)
    {
        System.Text.StringBuilder upperText = new System.Text.StringBuilder();

        if (objectText != null && objectText.Length > 0)
        {
            for (int index = 0; index < objectText.Length; index++)
            {
                if (index > 0 && ASCII.IsAlphaLower(objectText[index - 1]) && ASCII.IsAlphaUpper(objectText[index])) // insert a dash
                {
                    upperText.Append('-');
                    upperText.Append(' ');
                }

                upperText.Append(ASCII.ToUpper(objectText[index]));
                upperText.Append(' ');
            }
        }

        return upperText.ToString();
    }
    /// <summary>
    /// Uppercases the text and inserts a hyphen at each lowercase-to-uppercase boundary, judged on
    /// the original characters. Example: "fooBarX" gives "FOO-BAR-X".
    /// </summary>
    public static string ToUpperCamelCase(string objectText)
    {
        System.Text.StringBuilder upperText = new System.Text.StringBuilder();

        if (objectText != null && objectText.Length > 0)
        {
            for (int index = 0; index < objectText.Length; index++)
            {
                if (index > 0 && ASCII.IsAlphaLower(objectText[index - 1]) && ASCII.IsAlphaUpper(objectText[index])) // insert a dash
                {
                    upperText.Append('-');
                }

                upperText.Append(ASCII.ToUpper(objectText[index]));
            }
        }

        return upperText.ToString();
    }
    /// <summary>
    /// Returns the line starting at filePosition without its terminator. A NUL or line feed ends
    /// the line, while a carriage return stays in the text. nextPosition is one past the
    /// terminator, so repeated calls walk the buffer line by line; at the buffer end it becomes
    /// Length + 1. Example: buffer "ab\ncd" from 0 returns "ab" with next 3, then "cd" with next 6.
    /// </summary>
    public static string GetFileLine(char[] fileBuffer, int filePosition, out int nextPosition)
    {
        string fileLine = string.Empty;

        try
        {
            while (filePosition < fileBuffer.Length && fileBuffer[filePosition] != '\x0' && fileBuffer[filePosition] != '\n')
            {
                fileLine += fileBuffer[filePosition].ToString();
                filePosition++;
            }

            // Steps over the terminator; when the loop stopped at the buffer end, this still adds
            // one.
            filePosition++;
        }
        catch (Exception exception)
        {
            throw new Exception($"ASCII.GetFileLine(): Exception={exception}\r\n");
        }
        finally
        {
            // The finally block assigns nextPosition on every exit, as the out parameter requires
            // for the normal return.
            nextPosition = filePosition;
        }

        return fileLine;
    }
    /// <summary>
    /// Returns the nth comma-separated field, counting from 1. Each pass finds the next comma from
    /// position; when none is left, Find reports the line length, so the last field runs to the
    /// end. The chosen field has apostrophes turned into spaces, the &amp;comma; and &amp;quote;
    /// entities decoded to a comma and a double quote, and both ends trimmed. Example: ("a, b ,c",
    /// 2) finds commas at 1 and 5 and returns "b". An nth of 0 or less, or past the last field,
    /// gives an empty string.
    /// </summary>
    public static string GetCsvItem(string csvLine, int nth)
    {
        string nthText = string.Empty;

        if (csvLine == null)
        {
            return nthText;
        }

        try
        {
            var position = 0;
            for (int n = 1; n <= nth; n++)
            {
                // The boolean result is ignored; a missing comma shows up as nextPosition equal to
                // the line length.
                Find(",", csvLine, position, false, out int nextPosition);

                if (n == nth)
                {
                    nthText = Substring(csvLine, position, nextPosition - position);
                    // Decoding happens only after the split, so an encoded comma inside a field
                    // never acts as a separator.
                    nthText = CopyRemoveChar(nthText, '\'');
                    nthText = CopySwapSubstring(nthText, "&comma;", ",");
                    nthText = CopySwapSubstring(nthText, "&quote;", "\"");

                    nthText = TrimEnds(nthText);
                    break;
                }

                position = nextPosition + 1;
            }
        }
        catch (Exception exception)
        {
            throw new Exception($"ASCII.GetCsvItem(): Exception={exception}\r\n");
        }

        return nthText;
    }
    /// <summary>
    /// Same field walk as GetCsvItem, with '.' as the separator and no apostrophe or entity
    /// handling. Example: ("10.20.30", 3) returns "30".
    /// </summary>
    public static string GetDotItem(string dotLine, int nth)
    {
        string nthText = string.Empty;

        if (dotLine == null)
        {
            return nthText;
        }

        try
        {
            var position = 0;
            for (int n = 1; n <= nth; n++)
            {
                Find(".", dotLine, position, false, out int nextPosition);

                if (n == nth)
                {
                    nthText = Substring(dotLine, position, nextPosition - position);

                    nthText = TrimEnds(nthText);
                    break;
                }

                position = nextPosition + 1;
            }
        }
        catch (Exception exception)
        {
            throw new Exception($"ASCII.ExtractField(): Exception={exception}\r\n");
        }

        return nthText;
    }

    /// <summary>
    /// Splits on single spaces, so two spaces in a row produce an empty item between them. With
    /// toEndOfLine, the result runs from the nth item's start to the first carriage return at or
    /// after it, or to the end, and is then trimmed. Example: ("cmd arg1 arg2\r\n", 2, true)
    /// returns "arg1 arg2"; with false it returns "arg1".
    /// </summary>
    public static string GetSpaceItem(string spacedLine, int nth, bool toEndOfLine)
    {
        string nthText = string.Empty;

        if (spacedLine == null)
        {
            return nthText;
        }

        try
        {
            var position = 0;
            for (int n = 1; n <= nth; n++)
            {
                Find(" ", spacedLine, position, false, out int nextPosition);

                if (n == nth)
                {
                    if (toEndOfLine)
                    {
                        // Only a carriage return ends the line here. Text with bare line feeds
                        // runs to the string end, and TrimEnds then removes only a trailing line
                        // feed.
                        Find("\r", spacedLine, position, false, out int nextLine);

                        nthText = Substring(spacedLine, position, nextLine - position);
                    }
                    else
                    {
                        nthText = Substring(spacedLine, position, nextPosition - position);
                    }

                    nthText = TrimEnds(nthText);
                    break;
                }

                position = nextPosition + 1;
            }
        }
        catch (Exception exception)
        {
            throw new Exception($"ASCII.ExtractField(): Exception={exception}\r\n");
        }

        return nthText;
    }
    #endregion
    #endregion
}
