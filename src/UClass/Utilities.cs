/*
 * Helpers that turn strings into numbers and bytes into display characters. The number parsers try
 * decimal first and fall back to hexadecimal, returning 0 when neither parse succeeds, so 0 also
 * stands for unreadable input. The two character helpers each map one byte to one char and use '.'
 * for bytes they do not show.
 */
using System;
using System.Globalization;

namespace Allegra.UClass
{
    public static class Utilities
    {
        /// <summary>
        /// Decimal wins when both readings are valid: "10" gives 10, not 16, while "1A" fails
        /// decimal and gives 26 through the hex parse. Null or empty input fails both parses and
        /// returns 0.
        /// </summary>
        public static long GetLongValue(string strval)
        {
            long val = 0;
            bool bTryParse = long.TryParse(strval, out val);
            if (bTryParse)
                return val;
            else
            {
                // Reached only after the decimal parse fails. HexNumber allows surrounding white
                // space but no sign and no 0x prefix, so "0x1A" gives 0.
                NumberStyles style = NumberStyles.HexNumber;
                bTryParse = long.TryParse(strval, style, null, out val);
                if (bTryParse)
                    return val;
            }
            return 0;
        }
        /// <summary>
        /// Same rules as GetLongValue on 32 bits. Hex text is read as a two's-complement bit
        /// pattern, so "FFFFFFFF" gives -1. "3000000000" overflows int as decimal and, at ten hex
        /// digits, also as hex, so it gives 0.
        /// </summary>
        public static int GetIntValue(string strval)
        {
            int val = 0;
            bool bTryParse = int.TryParse(strval, out val);
            if (bTryParse)
                return val;
            else
            {
                NumberStyles style = NumberStyles.HexNumber;
                bTryParse = int.TryParse(strval, style, null, out val);
                if (bTryParse)
                    return val;
            }
            return 0;
        }
        /// <summary>
        /// Convert.ToChar gives the char with the same code as the byte (0 to 255), so bytes above
        /// 0x7F become Latin-1 characters. Only letters and digits are kept; spaces, punctuation
        /// and control codes become '.'.
        /// </summary>
        public static char GetChar_PlainText(byte c)
        {
            char ch = Convert.ToChar(c);
            if (!char.IsLetterOrDigit(ch))
                return '.';
            return ch;
        }
        /// <summary>
        /// Fixed lookup from byte to character. Only the bytes listed below yield a letter, a
        /// space, a colon or an apostrophe; any other byte yields '.'.
        /// </summary>
        public static char GetChar_Substitution(byte c)
        {
            char ch;
            switch (c)
            {
                case 0x13:
                    ch = ' '; break;
                case 0x52:
                    ch = 'a'; break;
                case 0x51:
                    ch = 'b'; break;
                case 0x50:
                    ch = 'c'; break;
                case 0x57:
                    ch = 'd'; break;
                case 0x56:
                    ch = 'e'; break;
                case 0x55:
                    ch = 'f'; break;
                case 0x54:
                    ch = 'g'; break;
                case 0x5b:
                    ch = 'h'; break;
                case 0x5a:
                    ch = 'i'; break;
                case 0x59:
                    ch = 'j'; break;
                case 0x58:
                    ch = 'k'; break;
                case 0x5f:
                    ch = 'l'; break;
                case 0x5e:
                    ch = 'm'; break;
                case 0x5d:
                    ch = 'n'; break;
                case 0x5c:
                    ch = 'o'; break;
                case 0x43:
                    ch = 'p'; break;
                case 0x42:
                    ch = 'q'; break;
                case 0x41:
                    ch = 'r'; break;
                case 0x40:
                    ch = 's'; break;
                case 0x47:
                    ch = 't'; break;
                case 0x46:
                    ch = 'u'; break;
                case 0x45:
                    ch = 'v'; break;
                case 0x44:
                    ch = 'w'; break;
                case 0x4a:
                    ch = 'y'; break;
                case 0x72:
                    ch = 'A'; break;
                case 0x71:
                    ch = 'B'; break;
                case 0x70:
                    ch = 'C'; break;
                case 0x77:
                    ch = 'D'; break;
                case 0x76:
                    ch = 'E'; break;
                case 0x75:
                    ch = 'F'; break;
                case 0x74:
                    ch = 'G'; break;
                case 0x7b:
                    ch = 'H'; break;
                case 0x7a:
                    ch = 'I'; break;
                case 0x79:
                    ch = 'J'; break;
                case 0x78:
                    ch = 'K'; break;
                case 0x7f:
                    ch = 'L'; break;
                case 0x7e:
                    ch = 'M'; break;
                case 0x7d:
                    ch = 'N'; break;
                case 0x7c:
                    ch = 'O'; break;
                case 0x63:
                    ch = 'P'; break;
                case 0x62:
                    ch = 'Q'; break;
                case 0x61:
                    ch = 'R'; break;
                case 0x60:
                    ch = 'S'; break;
                case 0x67:
                    ch = 'T'; break;
                case 0x66:
                    ch = 'U'; break;
                case 0x65:
                    ch = 'V'; break;
                case 0x64:
                    ch = 'W'; break;
                case 0x6b:
                    ch = 'X'; break;
                case 0x6a:
                    ch = 'Y'; break;
                case 0x69:
                    ch = 'Z'; break;
                case 0x09:
                    ch = ':'; break;
                case 0x14:
                    ch = '\''; break;
                // Unlisted bytes get the same '.' placeholder that GetChar_PlainText uses.
                default:
                    ch = '.'; break;
            }
            return ch;
        }
    }
}
