/*
 * Exercises the public Generator as callers use it: each test builds one for a language or the
 * default, draws single models or lists, and checks them. Because results are random, the
 * assertions use regexes, ranges and membership in the resource lists the values come from, and
 * use fixed values only where the input decides the output. The internal InternalGenerator and
 * General helpers act as independent validators for card numbers, IBANs and ISBNs. The first
 * region covers instance models; the second covers Generator's static helpers.
 */
using System.Text.RegularExpressions;
using ValraLin.NetCore.Enums;
using ValraLin.NetCore.Internal;
using ValraLin.NetCore.InternalModels;

namespace ValraLin.NetCore.Tests
{
    /// <summary>
    /// One test a job of JOBS.md, through the public Generator as its users call it.
    /// </summary>
    public class JobTests
    {
        #region Models

        [Fact]
        public void Locales_BelgiumBorrowsDutchNamesAndKeepsItsOwnZipCodesAndProviders()
        {
            var belgian = new Generator(Language.Belgium);
            // Belgian last names must come from the Netherlands LastNames list, while cities and
            // email domains must come from Belgium's own lists. Each resource row is parsed with
            // the model's FromResource.
            var dutchLastNames = Resources.List("LastNames", Language.Netherlands).Select(r => LastName.FromResource(r).Name);
            var belgianCities = Resources.List("ZipCodes", Language.Belgium).Select(r => ZipCode.FromResource(r).City);
            var belgianProviders = Resources.List("EmailProviders", Language.Belgium);

            Assert.All(belgian.Persons(20), p =>
            {
                Assert.Contains(p.LastName, dutchLastNames);
                // The part after '@' must equal a provider entry exactly.
                Assert.Contains(p.Email.Split('@')[1], belgianProviders);
            });
            Assert.All(belgian.Addresses(20), a => Assert.Contains(a.City, belgianCities));
        }

        [Theory]
        [InlineData(Language.Netherlands)]
        [InlineData(Language.Belgium)]
        [InlineData(Language.UnitedStates)]
        public void Persons_AreFilledAndCountRowsFromOne(Language language)
        {
            var persons = new Generator(language).Persons(3);
            var p = persons[0];

            // Rows count from 1 in list order, not from a zero-based index.
            Assert.Equal(new[] { 1, 2, 3 }, persons.Select(x => x.Row));
            Assert.All(new[] { p.FirstName, p.LastName, p.Gender, p.PhoneNumber, p.MobileNumber, p.Email,
                p.BankAccount.AccountNumber, p.Password, p.Username, p.PinCode }, Assert.NotEmpty);
            Assert.Equal(p.FirstName.Substring(0, 1), p.Initials);
            // Birthdays lie between 80 and 18 years before today, both ends included.
            Assert.InRange(p.BirthDay, DateTime.Today.AddYears(-80), DateTime.Today.AddYears(-18));
            // ToString joins only the non-empty parts with single spaces. Initials "J" and
            // LastName "Jansen", with the other parts empty, give "J Jansen" with no doubled
            // spaces.
            var parts = new[] { p.Prefix, p.Initials, p.Infix, p.LastName, p.Suffix }.Where(x => x.Length > 0);
            Assert.Equal(string.Join(" ", parts), p.ToString());
        }

        [Theory]
        [InlineData(Language.Netherlands, @"^\d{4} [A-Z]{2}$", "Nederland")]
        [InlineData(Language.Belgium, @"^\d{4}$", "België")]
        [InlineData(Language.UnitedStates, @"^\d{5}$", "United States of America")]
        public void Addresses_HaveTheLocalesZipCodeAndCountry(Language language, string zipCode, string country)
        {
            Assert.All(new Generator(language).Addresses(40), a =>
            {
                Assert.Matches(zipCode, a.ZipCode);
                Assert.Equal(country, a.Country);
                Assert.NotEmpty(a.Street);
                Assert.NotEmpty(a.City);
                // House numbers stay within 1 to 59 across forty draws.
                Assert.InRange(a.Housenumber, 1, 59);
            });
        }

        [Fact]
        public void Networks_ShareOneDomainSubnetAndGateway()
        {
            var generator = new Generator();
            var single = generator.Network;
            Assert.EndsWith("." + single.Domain, single.Machine);

            // One Networks call shares a single domain and gateway across the whole batch.
            var networks = generator.Networks(5);
            var subnet = networks[0].Gateway.Substring(0, networks[0].Gateway.Length - "0.1".Length);
            Assert.EndsWith(".0.1", networks[0].Gateway);
            Assert.All(networks, n =>
            {
                Assert.Equal(networks[0].Domain, n.Domain);
                Assert.EndsWith("." + n.Domain, n.Machine);
                Assert.StartsWith(subnet, n.Ip4);
                Assert.Equal(networks[0].Gateway, n.Gateway);
            });
        }

        [Fact]
        public void CreditCards_HaveLuhnValidNumbersAndExpireAhead()
        {
            Assert.All(new Generator().CreditCards(20), c =>
            {
                Assert.NotEmpty(c.Name);
                // Numbers print as four groups of four digits. The spaces are stripped before the
                // Luhn check, because that check rejects spaced input.
                Assert.Matches(@"^\d{4} \d{4} \d{4} \d{4}$", c.Number);
                Assert.True(InternalGenerator.CreditCardValidate(c.Number.Replace(" ", "")), c.Number);
                // Expiry falls between 3 and 40 months ahead.
                Assert.InRange(c.ExpirationDate, DateTime.Today.AddMonths(3), DateTime.Today.AddMonths(40));
            });
        }

        [Theory]
        [InlineData(Language.Netherlands, @"^NL\d{2}[A-Z]{4}\d{10}$")]
        [InlineData(Language.Belgium, @"^BE\d{14}$")]
        [InlineData(Language.UnitedStates, @"^\d{9}$")]
        public void BankAccounts_HaveTheLocalesAccountNumber(Language language, string accountNumber)
        {
            var generator = new Generator(language);
            // Accounts drawn directly and accounts attached to persons must both match the
            // locale's format.
            var accounts = generator.BankAccounts(100).Concat(generator.Persons(20).Select(p => p.BankAccount));
            Assert.All(accounts, b =>
            {
                Assert.Matches(accountNumber, b.AccountNumber);
                // Only Dutch numbers are IBAN-validated. The US pattern is nine bare digits with
                // no country code.
                Assert.True(language != Language.Netherlands || General.ValidateIban(b.AccountNumber), b.AccountNumber);
                Assert.NotEmpty(b.Bank.Name);
                Assert.InRange(b.ExpirationDate, DateTime.Today.AddMonths(3), DateTime.Today.AddMonths(40));
            });
        }

        [Fact]
        public void MacVendors_AreDrawnFilteredAndGiveTheirPrefix()
        {
            var generator = new Generator();
            var mac = @"^([0-9A-F]{2}:){5}[0-9A-F]{2}$";

            Assert.Equal(new[] { 1, 2, 3 }, generator.MacVendors(3).Select(v => v.Row));
            // The string overload matches case-insensitively: "vmWARE" must give exactly one
            // vendor, and an unmatched string gives an empty list.
            var vmware = Assert.Single(generator.MacVendors("vmWARE"));
            // Given a vendor, Mac starts with that vendor's Prefix. Without one, it still yields
            // six upper-case hex pairs joined by colons.
            Assert.StartsWith(vmware.Prefix, Generator.Mac(vmware));
            Assert.Matches(mac, vmware.GenerateMac());
            Assert.Matches(mac, Generator.Mac());
            Assert.Empty(generator.MacVendors("no such vendor"));
        }

        [Fact]
        public void Colors_AreNamed()
        {
            var colors = new Generator(Language.UnitedStates).Colors(3);
            Assert.Equal(3, colors.Count);
            Assert.All(colors, Assert.NotEmpty);
        }

        [Fact]
        public void RandomPicks_ReachEveryEntryOfTheirList()
        {
            var generator = new Generator();
            // An empty filter returns every vendor, giving the full sorted name list.
            var all = generator.MacVendors("").Select(v => v.Name).OrderBy(n => n);
            // Five hundred random draws must reach every vendor name at least once, so a pick that
            // could never return the last entry fails here.
            Assert.Equal(all, generator.MacVendors(500).Select(v => v.Name).Distinct().OrderBy(n => n));
        }

        #endregion

        #region Static values

        [Fact]
        public void Dates_FallInTheirRange()
        {
            var min = new DateTime(2000, 1, 1);
            // The upper bound is exclusive: a span from min to min plus 10 days yields at most min
            // plus 9.
            Assert.InRange(Generator.Date(min, min.AddDays(10)), min, min.AddDays(9));
            // Without arguments, the date falls from about 100 years back (with one day of slack)
            // to 30 years ahead.
            Assert.InRange(Generator.Date(), DateTime.Today.AddYears(-100).AddDays(-1), DateTime.Today.AddYears(30));
            // Time keeps only a clock part, on the minimum date.
            Assert.Equal(DateTime.MinValue, Generator.Time().Date);
        }

        [Fact]
        public void Numbers_FallInTheirRangeAndPinCodesAreClamped()
        {
            // Integer upper bounds are exclusive: Number(5) gives 0 to 4, and Number(3, 6) gives 3
            // to 5. Decimal(7) stays at or below 6.99.
            Assert.InRange(Generator.Number(5), 0, 4);
            Assert.InRange(Generator.Number(3, 6), 3, 5);
            Assert.InRange(Generator.Decimal(7), 0m, 6.99m);
            Assert.InRange(Generator.Decimal(1, 3), 1m, 2.99m);
            // With false as the second argument, the first character is never 0, for both Numbers
            // and HexNumber.
            Assert.Matches(@"^[1-9]\d{5}$", Generator.Numbers(6, false));
            Assert.Matches(@"^[1-9A-F][0-9A-F]{7}$", Generator.HexNumber(8, false));
            Assert.Matches(@"^#[0-9A-F]{6}$", Generator.HexColor());
            // PinCode clamps its length to between 3 and 20: asking for 1 gives three digits, and
            // asking for 30 gives twenty.
            Assert.Matches(@"^\d{3}$", Generator.PinCode(1));
            Assert.Matches(@"^\d{20}$", Generator.PinCode(30));
        }

        [Fact]
        public void Texts_AreBuiltFromTheirSources()
        {
            Assert.Matches("^[AB]{5}$", Generator.RandomText("AB", 5));
            Assert.Equal("Lorem ipsum dolor.", Generator.LoremIpsum(3));
            Assert.Equal(8, Generator.LoremIpsum(8).Split(' ').Length);
            var password = Generator.Password(10, 4);
            Assert.Equal(10, password.Length);
            // Password(10, 4) is ten characters long, with exactly four taken from the
            // non-alphabetic set. A length of 0 throws.
            Assert.Equal(4, password.Count(c => InternalGenerator.c_NonAplha.Contains(c)));
            Assert.Throws<ArgumentOutOfRangeException>(() => Generator.Password(0));
            // Username uses the last name when one is given, otherwise the ASCII-folded first
            // name. It then pads with hex digits to ten characters: "Jansen" gets 4 and "Zoe" gets
            // 7.
            Assert.Matches("^Jansen[0-9A-F]{4}$", Generator.Username("Jan", "Jansen"));
            Assert.Matches("^Zoe[0-9A-F]{7}$", Generator.Username("Zoë"));
            Assert.Equal("J", Generator.Initials("jan"));
            Assert.Matches("^[A-G]?$", Generator.HousenumberExt());
            Assert.Matches("^[A-Z]{2}$", Generator.ZipCodeExt());
        }

        [Fact]
        public void IpAddresses_KeepTheirFixedOctetsClamped()
        {
            Assert.Matches(@"^\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}$", Generator.IpAddressV4());
            // Fixed octets are clamped, so 0 becomes 1 and 300 becomes 254. Octets that are given
            // are kept, and the rest are random.
            Assert.StartsWith("1.", Generator.IpAddressV4(0));
            Assert.StartsWith("10.254.", Generator.IpAddressV4(10, 300));
            Assert.StartsWith("10.20.30.", Generator.IpAddressV4(10, 20, 30));
            Assert.Matches(@"^[0-9A-F]{4}(:[0-9A-F]{4}){7}$", Generator.IpAddressV6());
        }

        [Fact]
        public void Isbn_HasAValidCheckDigit()
        {
            var isbn = Generator.Isbn();
            Assert.Matches(@"^\d{3}-\d{2}-\d{3}-\d{4}-\d$", isbn);
            // The check digit is recomputed from the string without its final "-d", that is,
            // without its last two characters.
            Assert.Equal(isbn.Substring(isbn.Length - 1), General.ControleIsbn13(isbn.Substring(0, isbn.Length - 2)));
        }

        #endregion
    }
}
