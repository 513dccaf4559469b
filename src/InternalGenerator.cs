/*
 * Holds the shared random source and the low-level routines behind the public Generator. Every
 * draw goes through GenNext, which reads the one lazily created Random in Rnd, so replacing Rnd
 * affects all generators at once. Text values are built by RandomText from the character-set
 * constants, while formatted values such as IPv4, ISBN, IBAN, account and card numbers combine
 * random digits with helpers from General. Language-specific formats are chosen by switches or
 * conditional chains on Language, with a placeholder or empty string for any other value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ValraLin.NetCore.Enums;
using ValraLin.NetCore.Internal;
using ValraLin.NetCore.Models;

namespace ValraLin.NetCore
{
    internal static class InternalGenerator
    {
        #region Variables

        private static Random _rnd;

        #endregion

        #region Constants

        internal const string c_Numbers = "0123456789";
        internal const string c_HexNumbers = "0123456789ABCDEF";
        internal const string c_Letters = "ABCDEFGHIJKLMNOPQRSTUVWXZ";
        internal const string c_Lower = "abcdefghijkmnopqrstuvwxyz";
        internal const string c_Aplha = "abcdefghijkmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXZ0123456789";
        internal const string c_NonAplha = @"!@#$%^&*()_-+=[{]};:<>./?";

        #endregion

        #region Properties

        internal static Random Rnd
        {
            // Created on first use and then shared by every generator; assigning Rnd lets a caller
            // put a seeded Random in its place.
            get => _rnd ?? (_rnd = new Random());
            set => _rnd = value;
        }

        #endregion

        #region Methods

        internal static int GenNext(int max)
        {
            return (Rnd.Next(max));
        }

        internal static int GenNext(int min, int max)
        {
            // The upper bound is exclusive, which is why calls such as GenNext(1, 254) in this
            // class yield 1 to 253.
            return Rnd.Next(min, max);
        }

        public static string Password(int length, int nonalphalength)
        {
            // A zero or negative length, or a negative count of non-alphanumeric characters, is
            // rejected before any text is drawn.
            if (length <= 0 || nonalphalength < 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            if (nonalphalength > length)
            {
                nonalphalength = length;
            }

            // With the Person defaults (12, 4) this draws 8 characters from c_Aplha and 4 from
            // c_NonAplha, then passes the joined text to General.Scramble.
            return General.Scramble(RandomText(c_Aplha, length - nonalphalength, false) + RandomText(c_NonAplha, nonalphalength, false));
        }

        #endregion
        public static string Initials(string firstname)
        {
            // An empty name yields a random capital from c_Letters; otherwise the first character,
            // upper-cased.
            return firstname.Length <= 0 ? RandomText(c_Letters, 1) : firstname.Substring(0, 1).ToUpper();
        }

        public static string PhoneNumber(Language language)
        {
            // Each part is drawn with an exclusive upper bound, so a Dutch number has parts of 10
            // to 88, 100 to 998 and 1000 to 9998; languages not listed get the fixed text "0000".
            switch (language)
            {
                case Language.Netherlands:
                    return
                        $"+31 {GenNext(10, 89)} {GenNext(100, 999)} {GenNext(1000, 9999)}";
                case Language.Belgium:
                    return
                        $"+32 {GenNext(2, 99)} {GenNext(10, 99)} {GenNext(10, 99)} {GenNext(10, 99)}";
                case Language.UnitedStates:
                    return $"+1 {GenNext(100, 999)} {GenNext(100, 999)} {GenNext(1000, 9999)}";
                default:
                    return "0000";
            }
        }

        public static string MobileNumber(Language language)
        {
            switch (language)
            {
                case Language.Netherlands:
                    return
                        $"+31 6 {GenNext(1000, 9999)} {GenNext(1000, 9999)}";
                case Language.Belgium:
                    return
                        $"+32 {GenNext(470, 499)} {GenNext(10, 99)} {GenNext(10, 99)} {GenNext(10, 99)}";
                case Language.UnitedStates:
                    return $"+1 {GenNext(100, 999)} {GenNext(100, 999)} {GenNext(1000, 9999)}";
                default:
                    return "0000";
            }
        }

        public static string Username(string name)
        {
            // After General.OnlyAscii, a name like "Jan" stays whole, ten hex digits are appended
            // and the first ten characters kept, giving "Jan" plus seven digits; a name of six or
            // more characters keeps six letters plus four digits.
            name = General.OnlyAscii(name);
            if (name.Length > 6)
            {
                name = name.Substring(0, 6);
            }
            name += RandomText(c_HexNumbers, 10);

            return name.Substring(0, 10);
        }

        #region Country methods

        internal static string Country(Language language)
        {
            return language == Language.Netherlands ? "Nederland" :
                language == Language.Belgium ? "België" :
                language == Language.UnitedStates ? "United States of America" : "Niemandsland";
        }

        #endregion

        public static string Prefix(Language language)
        {
            var prefix = language == Language.Netherlands || language == Language.Belgium || language == Language.UnitedStates ?
                new[]
                {
                    "dr.", "mr.", "ir.", "drs.", "ing.", "prof."
                } : new[] {""};

            // With six prefixes this draws 0 to 89, so only 6 in 90 outcomes (one in 15) pick a
            // prefix; for other languages the one-element array makes the result empty either way.
            var pi = GenNext(0, prefix.Length * 15); // change of a value
            return pi < prefix.Length ? prefix[pi] : string.Empty;
        }

        public static string Suffix(Language language)
        {
            var suffix = language == Language.Netherlands || language == Language.Belgium || language == Language.UnitedStates ?
                new[]
                {
                    "BSc", "BA", "MSc", "MA", "RA", "RC"
                } : new[] {""};

            // Same scheme with a factor of 30: six suffixes among 180 outcomes, so about one
            // person in 30 gets one.
            var si = GenNext(0, suffix.Length * 30); // change of a value
             return si < suffix.Length ? suffix[si] : string.Empty;
        }

        #region Ip methods

        /// <summary>
        /// Each shorter overload fills the next octet with GenNext(1, 254), 1 to 253, and passes on
        /// to the four-argument form.
        /// </summary>
        public static string IpAddressV4()
        {
            return IpAddressV4(GenNext(1, 254));
        }

        public static string IpAddressV4(int n1)
        {
            return IpAddressV4(n1, GenNext(1, 254));
        }

        public static string IpAddressV4(int n1, int n2)
        {
            return IpAddressV4(n1, n2, GenNext(1, 254));
        }

        public static string IpAddressV4(int n1, int n2, int n3)
        {
            return IpAddressV4(n1, n2, n3, GenNext(1, 254));
        }

        public static string IpAddressV4(int n1, int n2, int n3, int n4)
        {
            // Caller-supplied octets go through General.MinMax, with bounds 1 to 254 for the first
            // octet and 0 to 254 for the rest, before formatting.
            n1 = General.MinMax(n1, 1, 254);
            n2 = General.MinMax(n2, 0, 254);
            n3 = General.MinMax(n3, 0, 254);
            n4 = General.MinMax(n4, 0, 254);
            return $"{n1}.{n2}.{n3}.{n4}";
        }

        #endregion

        public static string IpAddressV6()
        {
            // Thirty-two hex digits fill the 32 '#' positions of the pattern, giving eight groups
            // of four.
            return General.FormattedString("####:####:####:####:####:####:####:####", Generator.HexNumber(32), '#');
        }

        public static string Mac()
        {
            var vendor = MacVendor.Generate();
            return vendor.GenerateMac();
        }

        public static string Mac(MacVendor vendor)
        {
            return vendor.GenerateMac();
        }

        #region Isbn methods

        public static string Isbn()
        {
            // Random groups of 3, 2, 3 and 4 digits give twelve digits; General.ControleIsbn13
            // supplies the thirteenth, appended after a hyphen.
            var isbn = $"{GenNext(100, 999)}-{GenNext(10, 99)}-{GenNext(100, 999)}-{GenNext(1000, 9999)}";
            var code = General.ControleIsbn13(isbn);
            return isbn + @"-" + code;
        }

        #endregion

        #region Iban methods

        public static string Iban(string bankcode, Language language)
        {
            switch (language)
            {
                case Language.Netherlands:
                {
                    // A zero plus nine digits with no leading zero form a ten-digit account
                    // number.
                    var accountnumber = "0" + Generator.Numbers(9, false);
                    // The two check digits are computed from the country code, the bank code and
                    // the account number together.
                    var iban = General.ControleGetalIban("NL", bankcode, accountnumber);
                    return "NL" + iban + bankcode + accountnumber;
                }
                case Language.Belgium:
                {
                    var accountnumber = Generator.Numbers(11);
                    return "BE" + bankcode + accountnumber;
                }
                case Language.UnitedStates:
                    // The bank code is not used for this language; the result is nine random
                    // digits.
                    return Generator.Numbers(9);
                default:
                    return string.Empty;
            }
        }

        public static string AccountNumber(Language language)
        {
            switch (language)
            {
                case Language.Netherlands:
                    // Nine digits without a leading zero are laid out as two, two, two and three
                    // digits, e.g. 12.34.56.789.
                    return General.FormattedString("##.##.##.###", Generator.Numbers(9, false), '#');
                case Language.Belgium:
                    return General.FormattedString("###-#######-##", Generator.Numbers(12), '#');
                case Language.UnitedStates:
                    return Generator.Numbers(9);
                default:
                    return string.Empty;
            }
        }

        #endregion

        public static DateTime Date(DateTime minDate, DateTime maxDate)
        {
            // Math.Abs makes the span a non-negative day count; GenNext of it adds 0 to count
            // minus one days to the start date with its time dropped, and a zero span returns the
            // start date itself.
            var difference = Math.Abs((maxDate - minDate).Days);
            var newDate = minDate.Date.AddDays(GenNext(difference));
            return newDate;
        }

        public static string RandomText(string source = "RANDOM", int length = 4, bool skipfirst = false)
        {
            if (length <= 0 || string.IsNullOrEmpty(source))
            {
                return string.Empty;
            }
            // A one-character source with skipfirst has no character after index 0 to draw from,
            // so the result is empty instead.
            if (source.Length == 1 & skipfirst)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();
            var sl = source.Length;
            for (var i = 0; i < length; i++)
            {
                if (i == 0 & skipfirst)
                {
                    sb.Append(source.Substring(GenNext(1, sl), 1)); // no zero at the beginning
                }
                else
                {
                    sb.Append(source.Substring(GenNext(0, sl), 1));
                }
            }
            return sb.ToString();
        }

        public static string LoremIpsum(int length = 5)
        {
            if (length <= 0)
            {
                return string.Empty;
            }
            var words = new List<string> { "Lorem", "ipsum", "dolor", "sit", "amet" };
            var ipsum = Library.Instance.LorumIpsum;

            // The five fixed words always open the text; for length 7 the loop runs for i = 5, 6
            // and 7, adding three words, and Take(7) keeps seven before the period. Lengths under
            // five only take fixed words, e.g. 3 gives "Lorem ipsum dolor."
            for (var i = 5; i <= length; i++)
            {
                words.Add(ipsum[Rnd.Next(ipsum.Length)]);
            }
            return String.Join(" ", words.Take(length)) + ".";
        }

        #region Credit Card methods

        internal static string CreditCardCreate(string prefix, int length = 16)
        {
            // Builds everything except the check digit: the prefix padded with random digits to
            // length minus one characters.
            var cardnumber = prefix + Generator.Numbers(length - 1 - prefix.Length);
            // Reversed so index 0 is the digit that will sit just before the check digit, which
            // Luhn doubles.
            var ccnArray = cardnumber.Reverse().Select(c => Convert.ToInt32(c.ToString())).ToArray();

            var sum = 0;
            // Even indices are doubled and reduced by 9 when above 9 (7 becomes 14, then 5); the
            // odd neighbour is added as is, except on the last pass, where i + 1 would fall past
            // the end.
            for (var i = 0; i < length - 1; i += 2)
            {
                var luhn = ccnArray[i]*2;
                if (luhn > 9)
                {
                    luhn -= 9;
                }
                sum += luhn;
                if (i != (length - 2))
                {
                    sum += ccnArray[i + 1];
                }
            }
            // Distance up to the next multiple of ten, or 0 when sum already is one: sum 67 gives
            // (6 + 1) * 10 - 67 = 3, while sum 70 gives 80 - 70 = 10 and then 0.
            var checksum = ((sum/10 + 1)*10 - sum)%10;
            // check of ccn is valid, add checksum to end
            cardnumber += checksum;
            // Format 4 groups of 4 digits
            return General.FormattedString("#### #### #### ####", cardnumber, '#');
        }

        public static bool CreditCardValidate(string creditCardNumber)
        {
            /*  The Luhn-algorithm checks a 15 or 16 digits cardnumber for its validity. Reserved additional cardnumbers can be generated.
                 * Starting with the second to last number, each consecutive number is multiplied by two. For example: first part is 5242 4912 4129 2624, we have the following digits 5 2 4 2 4 ...
                 * starting at the 15th (2) digit we need to multiple with 2 84 2 8 4 10 6 16 ...
                 * if we end up with a number bigger then 9, we have to subtract 9 
                 ** finally we add the non-multipled digits together
                 ** 10 8 1 6 2 11 7 10 2 2
                */
            try
            {
                // Digits are read from the right, so the check digit is index 0 and every second
                // digit after it is doubled.
                var ccnArray = creditCardNumber.ToCharArray().Reverse().ToList();

                var sum = 0;
                for (var i = 0; i < ccnArray.Count; i++)
                {
                    var luhn = Convert.ToInt32(ccnArray.ElementAt(i).ToString());
                    if ((i + 1)%2 == 0)
                    {
                        // The digits of the doubled value are added, e.g. 8 becomes 16 and then 1
                        // + 6 = 7, which equals subtracting 9.
                        var lu = (luhn*2).ToString();
                        luhn = 0;
                        for (var l = 0; l < lu.Length; l++)
                        {
                            luhn += Convert.ToInt32(lu.ElementAt(l).ToString());
                        }
                    }
                    sum += luhn;
                }
                if (sum%10 == 0)
                    return true;
            }
            catch
            {
                // Any character that is not a digit makes Convert.ToInt32 throw, and the number is
                // then reported as invalid.
                return false;
            }
            return false;
        }

        #endregion
    }
}
