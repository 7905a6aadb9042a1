/*
 * Turns free-form Russian phone input into an 11-digit string starting with 7, or returns an empty
 * string when no such number can be recovered. FixPhoneNumber runs a fixed pipeline. It picks a
 * likely number from comma- or semicolon-separated input and strips Cyrillic letters. It adds a
 * leading 7 where needed, keeps a space-separated chunk with 11 digits and strips non-digits.
 * Finally it checks the pattern and turns a leading 8 into 7.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace SelleVik.Zaldator.Api.Client.Utils
{
    public static class PhoneNumber
    {
        public const int PhoneNumberLengthRussia = 11;

        public static readonly Regex NotDigitalRx = new Regex("[^\\d]");

        public static readonly Regex PhoneNumberRussiaRx = new Regex("^((8|7)[\\- ]?)?(\\(?\\d{3}\\)?[\\- ]?)?[\\d\\- ]{7,10}$", RegexOptions.Compiled);

        public static string Fix(string phoneNumber)
        {
            return FixPhoneNumber(phoneNumber);
        }

        public static string FixPhoneNumber(this string phoneNumber)
        {
            if (string.IsNullOrEmpty(phoneNumber))
                return string.Empty;

            // The comma pass runs first, so for input with both separators the semicolon pass only
            // sees the chunk the comma pass kept.
            phoneNumber = GetFirstSplittedPhoneNumber(phoneNumber, Text.Comma);
            phoneNumber = GetFirstSplittedPhoneNumber(phoneNumber, Text.Semicolon);

            if (Text.RussianLettersRegex.IsMatch(phoneNumber))
                phoneNumber = Text.RussianLettersRegex.Replace(phoneNumber, string.Empty);

            // A ten-digit number without its country code, such as 9123456789, becomes
            // 79123456789.
            if (phoneNumber.StartsWith("9"))
                phoneNumber = "7" + phoneNumber;

            if (phoneNumber.Contains(string.Empty))
            {
                // Of the space-separated chunks, the last one whose digits alone make 11
                // characters replaces the whole string; if none qualifies, the string is left as
                // is.
                var phoneNumberParts = phoneNumber.Split(Text.SingleSpace);
                var notEmptyPhoneParts = phoneNumberParts.Where(p => !string.IsNullOrWhiteSpace(p));
                foreach (var phonePart in notEmptyPhoneParts)
                {
                    var phonePartDigits = NotDigitalRx.Replace(phonePart, string.Empty);
                    if (phonePartDigits.Length == PhoneNumberLengthRussia)
                        phoneNumber = phonePart;
                }
            }

            if (phoneNumber.StartsWith(Text.LeftBracket))
                phoneNumber = "7" + phoneNumber;

            phoneNumber = NotDigitalRx.Replace(phoneNumber, string.Empty);
            var phoneNumberMatch = PhoneNumberRussiaRx.Match(phoneNumber.Trim());
            if (phoneNumberMatch.Success)
                phoneNumber = phoneNumberMatch.Value;
            else
                return string.Empty;

            // Worked trace: 8 (912) 345-67-89 has no 11-digit chunk, strips to 89123456789,
            // matches the pattern and leaves here as 79123456789.
            if (phoneNumber.StartsWith("8"))             
                phoneNumber = "7" + phoneNumber.Substring(1);
            
            return phoneNumber.Length != PhoneNumberLengthRussia
                         ? string.Empty
                         : phoneNumber;
        }

        /// <summary>
        /// Splits on the delimiter's characters and returns the first trimmed chunk longer than
        /// nine characters whose first digit run starts with 7, 8 or 9. Without such a chunk, or
        /// without the delimiter, the input comes back unchanged.
        /// </summary>
        private static string GetFirstSplittedPhoneNumber(string phoneNumber, string delimiter)
        {
            if (phoneNumber.Contains(delimiter))
            {
                var phoneNumberParts = phoneNumber.Split(delimiter.ToCharArray());
                foreach (var chunk in phoneNumberParts.Where(chunk => chunk.Trim().Length > 9).Select(c => c.Trim()))
                {
                    if (new[] { '7', '8', '9' }.Any(posibleStartNumber => Text.OnlyDigitalRegex.Match(chunk).Value.StartsWith(posibleStartNumber.ToString(CultureInfo.InvariantCulture))))
                    {
                        phoneNumber = chunk.Trim();
                        break;
                    }
                }
            }

            return phoneNumber;
        }
    }
}
