/*
 * Checks the internal rule helpers against fixed inputs with known answers. The rules covered are
 * Luhn validation, ISBN-13 and IBAN check digits, template formatting, ASCII folding, and how the
 * FromResource parsers reject short records.
 */
using System.Data;
using ValraLin.NetCore.Internal;
using ValraLin.NetCore.InternalModels;
using ValraLin.NetCore.Models;

namespace ValraLin.NetCore.Tests
{
    /// <summary>
    /// The rules the jobs rest on, with known answers.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void Luhn_AcceptsOnlyValidDigitStrings()
        {
            Assert.True(InternalGenerator.CreditCardValidate("4111111111111111"));
            Assert.False(InternalGenerator.CreditCardValidate("4111111111111112"));
            // Spaces count as non-digits, so the spaced form of a valid number fails.
            Assert.False(InternalGenerator.CreditCardValidate("4111 1111 1111 1111"));
        }

        [Fact]
        public void Isbn13_CheckDigitWrapsTenToZeroAndNeedsTwelveDigits()
        {
            // With weights 1 and 3, the twelve digits sum to 93, so the check digit is 10 − 3 = 7.
            // Ending in 4 instead of 5 gives a sum of 90, and the resulting 10 wraps to 0.
            Assert.Equal("7", General.ControleIsbn13("978-0-306-40615"));
            Assert.Equal("0", General.ControleIsbn13("978-0-306-40614"));
            // Eleven digits are too few, so the result is "E" instead of a digit.
            Assert.Equal("E", General.ControleIsbn13("978-0-306-4061"));
        }

        [Fact]
        public void Iban_CheckNumberIsTwoDigitsAndValidates()
        {
            Assert.Equal("91", General.ControleGetalIban("NL", "ABNA", "0417164300"));
            // Check numbers are always two characters, zero-padded as in "04".
            Assert.Equal("04", General.ControleGetalIban("NL", "ABNA", "0417164314"));
            Assert.True(General.ValidateIban("NL04ABNA0417164314"));
            // Validation ignores case and spaces. Null, or a string too short to hold a check
            // number, is rejected rather than throwing.
            Assert.True(General.ValidateIban("nl91 abna 0417 1643 00"));
            Assert.False(General.ValidateIban("NL91ABNA0417164301"));
            Assert.False(General.ValidateIban(null));
            Assert.False(General.ValidateIban("NL9"));
        }

        [Fact]
        public void FormattedString_FillsSplittersUntilTheSourceRunsOut()
        {
            Assert.Equal("12-34", General.FormattedString("##-##", "1234"));
            // Each '#' takes the next source character. Output stops when the source runs out, so
            // "123" leaves the last '#' unfilled.
            Assert.Equal("12-3", General.FormattedString("##-##", "123"));
            Assert.Equal("", General.FormattedString("##", ""));
        }

        [Fact]
        public void OnlyAscii_FoldsAccentsAndDropsOtherSymbols()
        {
            // "ë" folds to "e", spaces, the apostrophe and '!' are dropped, and the hyphen is
            // kept.
            Assert.Equal("Zoevant-Hof", General.OnlyAscii("Zoë van 't-Hof!"));
            Assert.Equal("", General.OnlyAscii(null));
        }

        [Fact]
        public void FromResource_ThrowsOnTooFewFields()
        {
            // Each parser throws EvaluateException when a '|'-separated record has fewer fields
            // than it needs.
            Assert.Throws<EvaluateException>(() => FirstName.FromResource(""));
            Assert.Throws<EvaluateException>(() => LastName.FromResource("Jansen"));
            Assert.Throws<EvaluateException>(() => ZipCode.FromResource("1012"));
            Assert.Throws<EvaluateException>(() => Bank.FromResource("ABNA|ABNANL2A"));
            Assert.Throws<EvaluateException>(() => CreditCard.FromResource("4"));
            Assert.Throws<EvaluateException>(() => MacVendor.FromResource("00:50:56"));
        }
    }
}
