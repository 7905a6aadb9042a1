/*
 * Unit checks for the client's helpers, with no service running: phone number fixing, SMS text
 * cleaning, coding detection and segment counting, the SmsMessage model, Russian plural forms,
 * random generators, cost response aggregation, access right splitting and operator display names.
 * Each test calls static or extension helpers with literal inputs and compares them with fixed
 * expected values, so a test that fails points straight at the helper and the input that changed.
 */
using System.Collections.Generic;
using System.Linq;
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Responses;
using SelleVik.Zaldator.Api.Client.Utils;
using Xunit;

namespace SelleVik.Zaldator.Api.Client.Tests
{
    public class HelperTests
    {
        /// <summary>
        /// Every valid input form comes back as eleven digits starting with 7: a leading 8 is
        /// turned into 7, a bare ten-digit number gets a 7 in front, and the number is taken out of
        /// the surrounding text. A value with too few digits gives an empty string, not null.
        /// </summary>
        [Theory]
        [InlineData("+7 (912) 345-67-89", "79123456789")]
        [InlineData("8 (912) 345-67-89", "79123456789")]
        [InlineData("9123456789", "79123456789")]
        [InlineData("тел. 89123456789, 12345", "79123456789")]
        [InlineData("12345", "")]
        public void PhoneNumberFixGivesElevenDigitsOrEmpty(string input, string expected)
        {
            Assert.Equal(expected, PhoneNumber.Fix(input));
        }

        [Fact]
        public void SmsTextIsCleanedCodedAndSplitIntoSegments()
        {
            // Cleaning collapses runs of spaces, drops spaces before punctuation and trims the
            // ends.
            Assert.Equal("Привет, мир!", "  Привет ,   мир ! ".CleanSmsMessageText());
            Assert.Equal(SmsCodingType.GSM, "Hello".DetectCodingType());
            Assert.Equal(SmsCodingType.Unicode, "Привет".DetectCodingType());

            // 161 GSM characters and 71 Cyrillic characters are each one past the single-segment
            // limit of their coding, 160 and 70.
            var gsm = new string('a', 161);
            var unicode = new string('я', 71);
            Assert.Equal(1, new string('a', 160).SegmentCount());
            // Once a GSM text needs more than one segment, each part holds at most 153 characters,
            // so 161 splits as 153 + 8.
            Assert.Equal(new[] { 153, 8 }, gsm.Split(SmsCodingType.GSM, false).Select(s => s.Length));
            Assert.Equal(2, gsm.SegmentCount());
            Assert.Equal(1, new string('я', 70).SegmentCount());
            Assert.Equal(2, unicode.SegmentCount());
            Assert.Equal(2, gsm.GetSmsMessageSegments(SmsCodingType.GSM));
            Assert.Equal(2, unicode.GetSmsMessageSegments(SmsCodingType.Unicode));
            // The int overload counts segments from a length alone, so 70 Unicode characters still
            // fit in one segment.
            Assert.Equal(1, 70.GetSmsMessageSegments(SmsCodingType.Unicode));
        }

        [Fact]
        public void SmsMessageCleansTextFixesPhoneAndMasksIt()
        {
            var message = new SmsMessage("  Привет   мир ", "8 (912) 345-67-89", MobileOperator.MTS, 1);

            // The constructor cleans the text and fixes the phone number, so the stored values
            // differ from the arguments.
            Assert.Equal("Привет мир", message.Text);
            Assert.Equal("79123456789", message.PhoneNumber);
            Assert.True(message.IsCorrect);
            message.MaskPhone();
            // Masking keeps the first four digits and replaces the remaining seven with asterisks.
            Assert.Equal("7912*******", message.PhoneNumber);
        }

        /// <summary>
        /// The forms are passed as many, one, few. Counts ending in 1, except 11, take the "one"
        /// form; counts ending in 2 to 4 take "few"; 5 to 20 and 11 take "many"; a negative count
        /// gives an empty string.
        /// </summary>
        [Theory]
        [InlineData(1, "сообщение")]
        [InlineData(3, "сообщения")]
        [InlineData(5, "сообщений")]
        [InlineData(11, "сообщений")]
        [InlineData(21, "сообщение")]
        [InlineData(-1, "")]
        public void GetCaseOfSetPicksTheRussianPluralForm(int count, string expected)
        {
            Assert.Equal(expected, Text.GetCaseOfSet(count, "сообщений", "сообщение", "сообщения"));
        }

        [Fact]
        public void RandomGeneratorsKeepLengthAndCharacterSet()
        {
            var digits = string.Concat(Enumerable.Range(0, 50).Select(_ => Text.GenerateRandomNumber(10)));
            Assert.Equal(500, digits.Length);
            // Fifty draws of ten digits give 500 characters, and the test expects every digit 0 to
            // 9 to turn up at least once.
            Assert.Equal("0123456789", string.Concat(digits.Distinct().OrderBy(c => c)));

            var key = Text.GenerateNewOtpKey(200);
            Assert.Equal(200, key.Length);
            // Key characters must be ASCII letters or digits, and none of them may come from the
            // listed set.
            Assert.All(key, c => Assert.True(char.IsLetterOrDigit(c) && c < 128 && !"hluvIOUV".Contains(c)));

            var password = Text.CreateRandomPassword(12);
            Assert.Equal(12, password.Length);
            // A password must hold one or two of the listed special characters.
            Assert.InRange(password.Count(c => "!@$?_-".Contains(c)), 1, 2);
        }

        [Fact]
        public void SmsCostResponseSumsBySegmentCountOperatorAndTotal()
        {
            var tariffs = new Dictionary<MobileOperator, decimal> { { MobileOperator.MTS, 2m }, { MobileOperator.Beeline, 3m } };
            var bodies = new List<SmsMessage>
            {
                new SmsMessage("a", "79120000001", MobileOperator.MTS, 1),
                new SmsMessage("b", "79120000002", MobileOperator.MTS, 2),
                new SmsMessage("c", "79120000003", MobileOperator.Beeline, 1)
            };

            // The two booleans are passed straight through as BalanceSufficient and
            // DealerBalanceSufficient.
            var cost = new SmsCostResponse(tariffs, bodies, true, false);

            Assert.Equal(2, cost.SegmentCountCosts.Count);
            // Messages are grouped by segment count, so this gives two groups. The two-segment MTS
            // message costs 2 × 2 = 4.
            Assert.Equal(4m, cost.SegmentCountCosts.Single(c => c.SegmentCount == 2).OperatorCosts[MobileOperator.MTS].TotalCost);
            // MTS totals over both groups: 1 × 2 + 2 × 2 = 6 across 3 segments. Beeline: 1 × 3 =
            // 3. Grand total: 9 over 4 segments and 3 receivers.
            Assert.Equal(6m, cost.OperatorTotals[MobileOperator.MTS].TotalCost);
            Assert.Equal(3, cost.OperatorTotals[MobileOperator.MTS].TotalSegments);
            Assert.Equal(3m, cost.OperatorTotals[MobileOperator.Beeline].TotalCost);
            Assert.Equal(3, cost.Total.TotalReceivers);
            Assert.Equal(4, cost.Total.TotalSegments);
            Assert.Equal(9m, cost.Total.TotalCost);
            Assert.True(cost.BalanceSufficient);
            Assert.False(cost.DealerBalanceSufficient);

            var mtsOnly = new SmsCostResponse(tariffs, bodies.Take(1).ToList(), true, true);
            // Every operator in the tariff table gets a totals entry, even one with no messages,
            // so this lookup does not throw.
            Assert.Equal(0, mtsOnly.OperatorTotals[MobileOperator.Beeline].TotalReceivers);
            Assert.Equal(2m, mtsOnly.Total.TotalCost);
        }

        [Fact]
        public void AdditionalServiceBalanceSufficientWhenCostDoesNotPassBalance()
        {
            // A cost equal to the balance counts as sufficient. Only a cost above the balance does
            // not.
            Assert.True(new AdditionalServiceCostResponse(10m, 10m).BalanceSufficient);
            Assert.False(new AdditionalServiceCostResponse(10.01m, 10m).BalanceSufficient);
        }

        [Fact]
        public void AccessRightsSplitIntoRightsAndNames()
        {
            var rights = AccessRights.SmsSending | AccessRights.ViewPhoneEmail;

            // The flags come back one by one in declaration order, and no flags gives an empty
            // array.
            Assert.Equal(new[] { AccessRights.SmsSending, AccessRights.ViewPhoneEmail }, rights.GetAccessRightsArray());
            Assert.Empty(default(AccessRights).GetAccessRightsArray());
            Assert.Equal(new[] { "SmsSending", "ViewPhoneEmail" }, ((AccessRights?)rights).GetAccessRightsStringArray());
            // The string form keeps null as null rather than giving an empty array.
            Assert.Null(((AccessRights?)null).GetAccessRightsStringArray());
        }

        [Fact]
        public void OperatorNamesComeFromDescriptions()
        {
            // Display names come from the enum members' descriptions, including the
            // SmsSendingCostOperator.Name property.
            Assert.Equal("МТС", MobileOperators.MobileOperatorDictionary[MobileOperator.MTS]);
            Assert.Equal("Операторы Украины", MobileOperators.MobileOperatorDictionary[MobileOperator.Ukraine]);
            Assert.Equal("Билайн", new SmsSendingCostOperator(MobileOperator.Beeline, 1m).Name);
        }
    }
}
