/*
 * Shared text helpers: compiled regexes and separator constants for phone and name cleanup, a
 * picker for one of three word forms by count, and generators for random digit codes, keys and
 * passwords. Every random value comes from NextSecureInt, which reads four bytes from a
 * cryptographic generator.
 */
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace SelleVik.Zaldator.Api.Client.Utils
{
    public static class Text
    {
        #region Regular expressions

        /// <summary>
        /// Match returns only the first run of digits, which GetFirstSplittedPhoneNumber uses to
        /// read the leading digits of a chunk.
        /// </summary>
        public static readonly Regex OnlyDigitalRegex = new Regex(@"\d+", RegexOptions.Compiled);

        /// <summary>
        ///  Check if a string <br />
        ///  contains at least one cyrylic rus letter
        /// </summary>
        public static readonly Regex RussianLettersRegex = new Regex("[а-яА-Я]+", RegexOptions.Compiled);

        /// <summary>
        ///  Contact's name, skype name and others <br />
        ///  can contain A to Z, a to z, Rus cyrylic А to Я, а to я <br />
        ///  Empty space  <br />
        ///  Apostrophe <br />
        ///  Backslash <br />
        ///  Double quote <br />
        ///  Dash, minus sign
        /// </summary>
        public const string NamePartPattern = @"a-zA-Zа-яёА-ЯЁ\-'\\\""";
        /// <summary>
        /// The class also admits whitespace and a literal plus sign, and the trailing + lets one
        /// match cover a whole run of such characters.
        /// </summary>
        public static readonly Regex NamePartRx = new Regex($@"[{NamePartPattern}\s+]+", RegexOptions.Compiled);

        public static readonly Regex ManyEmptySpacesRx = new Regex(@"\s{2,}", RegexOptions.Compiled);

        /// <summary>
        /// Captures a letter, the whitespace after it and a following ! . , or ?, with named groups
        /// so a replacement can write first and last back without the spaces.
        /// </summary>
        public static readonly Regex WrongEmptySpaceRx = new Regex(@"(?<first>[a-zA-Zа-яА-Я])(?<spaces>\s+)(?<last>[\!\.\,\?])", RegexOptions.Compiled);

        /// <summary>
        /// Case-insensitive and unanchored, so Match finds an address inside longer text instead of
        /// requiring the whole string to be one.
        /// </summary>
        public static readonly Regex EmailAddressRx =
            new Regex(@"[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        #endregion Regular expressions

        public const string Apostrophe = "'";

        public const string NullValue = "null";

        public const string Plus = "+";

        public const string Comma = ",";

        public const string Semicolon = ";";

        public const string LeftBracket = "(";

        public const string RightBracket = ")";

        public static readonly CultureInfo RuCulture = new CultureInfo("ru-RU");

        public static readonly char[] SingleSpace = " ".ToCharArray();

        /// <summary>
        /// Chooses by the decimal digits of partsCount. A tens digit of 1 gives firstVariant.
        /// Otherwise a last digit of 1 gives secondVariant, a last digit of 2, 3 or 4 gives
        /// thirdVariant, and anything else gives firstVariant. Examples: 11 and 5 give first, 21
        /// gives second, 42 gives third, and negative counts give an empty string.
        /// </summary>
        public static string GetCaseOfSet(int partsCount, string firstVariant, string secondVariant, string thirdVariant)
        {
            if (partsCount < 0) return string.Empty;

            var number = partsCount.ToString(RuCulture);

            var result = firstVariant;

            var lastDigit = number[number.Length - 1];

            if (number.Length >= 2 && number[number.Length - 2] == '1')
            {
                result = firstVariant;
            }
            else if (lastDigit == '1')
            {
                result = secondVariant;
            }
            else if (lastDigit == '2' || lastDigit == '3' || lastDigit == '4')
            {
                result = thirdVariant;
            }
            else if (partsCount == 0)
            {
                result = firstVariant;
            }

            return result;
        }
        /// <summary>
        /// Each digit is drawn separately; a length of zero or less yields an empty string.
        /// </summary>
        public static string GenerateRandomNumber(int numberLength)
        {
            using var random = RandomNumberGenerator.Create(); 
            var randomNumber = new StringBuilder();
            for (var i = 0; i < numberLength; i++)
            {
                randomNumber.Append(NextSecureInt(random, 0, 10));
            }

            return randomNumber.ToString();
        }

        public static string GenerateNewOtpKey(int otpKeyLength)
        {
            using var rngCsp = new RNGCryptoServiceProvider();

            var chars = new char[otpKeyLength];
            var allowableChars = "abcdefgijkmnopqrstwxyzABCDEFGHJKLMNPQRSTWXYZ1234567890";
            var allowableCharsChars = allowableChars.ToCharArray();

            for (var i = 0; i < chars.Length; i++)
            {
                // The index always lies between zero and the set length minus one, so every
                // character comes from the allowed set.
                var charIndex = NextSecureInt(rngCsp, 0, allowableChars.Length);
                chars[i] = allowableCharsChars[charIndex];
            }

            return new string(chars);
        }

        public static string CreateRandomPassword(int passwordLength)
        {
            const string ValidCharacters = "abcdefghijkmnopqrstuvwxyzABCDEFGHJKLMNOPQRSTUVWXYZ0123456789";
            const string SpecialCharacters = "!@$?_-";

            char[] chars = new char[passwordLength];

            using var random = RandomNumberGenerator.Create();
            
            // заполняем обычными символами
            for (var i = 0; i < passwordLength; i++)
                chars[i] = ValidCharacters[NextSecureInt(random, 0, ValidCharacters.Length)];

            // определяем местоположение спецсимволов
            int spC1 = NextSecureInt(random, 0, passwordLength), spC2;
            // Redraws until the second position differs from the first, so two positions get
            // special characters. passwordLength must be at least 2; otherwise every draw returns
            // 0 and the loop never ends.
            do
            {
                spC2 = NextSecureInt(random, 0, passwordLength);
            } while (spC2 == spC1);

            // ставим спецсимволы
            chars[spC1] = SpecialCharacters[NextSecureInt(random, 0, SpecialCharacters.Length)];
            chars[spC2] = SpecialCharacters[NextSecureInt(random, 0, SpecialCharacters.Length)];
            
            return new string(chars);
        }

        /// <summary>
        /// Returns minValue for an empty or inverted range. Otherwise it adds the random unsigned
        /// 32-bit value modulo the range width; for example, 13 with range 0 to 6 gives 1.
        /// </summary>
        private static int NextSecureInt(RandomNumberGenerator rng, int minValue, int maxValue)
        {
            if (maxValue <= minValue) return minValue;

            var bytes = new byte[4];
            rng.GetBytes(bytes);
            return minValue + (int)(System.BitConverter.ToUInt32(bytes, 0) % (uint)(maxValue - minValue));
        }
    }
}
