/*
 * Public entry point for producing fake test data. The constructor fetches the Repository for one
 * Language from the Library singleton. The instance members pass that repository to the model
 * classes, so names, addresses and bank data all match one language; the credit card and MAC
 * vendor members use no repository. Each property is expression-bodied, so every read builds a new
 * random object. The static members need no instance and forward to InternalGenerator, so they all
 * draw from its one shared Random.
 */
using System;
using System.Collections.Generic;
using ValraLin.NetCore.Enums;
using ValraLin.NetCore.Internal;
using ValraLin.NetCore.Models;

namespace ValraLin.NetCore
{
    public sealed class Generator
    {
        public Generator(Language language = Language.Netherlands)
        {
            Repository = Library.Instance.Dictionary[language];
        }

        #region Properties

        internal Repository Repository { get; }

        /// <summary>
        /// Reading this twice gives two different people; store the result in a variable when the
        /// same person is needed more than once.
        /// </summary>
        public Person Person => Person.Generate(Repository);

        public Address Address => Address.Generate(Repository);

        public Network Network => Network.Generate(Repository);

        public CreditCard CreditCard => CreditCard.Generate();

        public BankAccount BankAccount => BankAccount.Generate(Repository);

        #endregion

        #region Models

        public List<MacVendor> MacVendors(int count)
        {
            return MacVendor.Generate(count);
        }

        public List<MacVendor> MacVendors(string filter = "")
        {
            return MacVendor.List(filter);
        }

        public List<Person> Persons(int count)
        {
            return Person.Generate(Repository, count);
        }

        public List<Address> Addresses(int count)
        {
            return Address.Generate(Repository, count);
        }

        public List<Network> Networks(int count)
        {
            return Network.Generate(Repository, count);
        }

        public List<BankAccount> BankAccounts(int count)
        {
            return BankAccount.Generate(Repository, count);
        }

        public List<string> Colors(int count)
        {
            return Color.Generate(Repository, count);
        }

        public List<CreditCard> CreditCards(int count)
        {
            return CreditCard.Generate(count);
        }

        #endregion

        #region Static Generate methods

        /// <summary>
        /// Picks a day between 100 years ago and 30 years from now, both measured from the local
        /// time at the moment of the call.
        /// </summary>
        public static DateTime Date()
        {
            var minDate = DateTime.Now.AddYears(-100);
            var maxDate = DateTime.Now.AddYears(30);
            return Date(minDate, maxDate);
        }

        public static DateTime Date(DateTime minDate, DateTime maxDate)
        {
            return InternalGenerator.Date(minDate, maxDate);
        }

        /// <summary>
        /// GenNext(1439) yields 0 to 1438 minutes, so the result is a time of day from 00:00 to
        /// 23:58 on the date of DateTime.MinValue.
        /// </summary>
        public static DateTime Time()
        {
            return DateTime.MinValue.AddMinutes(InternalGenerator.GenNext(1439));
        }

        /// <summary>
        /// The upper bound is exclusive: Number(10) returns 0 to 9.
        /// </summary>
        public static int Number(int maxValue)
        {
            return (InternalGenerator.GenNext(maxValue));
        }

        /// <summary>
        /// Returns minValue up to maxValue minus one, so Number(1000, 9999) never yields 9999.
        /// </summary>
        public static int Number(int minValue, int maxValue)
        {
            return (InternalGenerator.GenNext(minValue, maxValue));
        }

        public static decimal Decimal(int maxValue)
        {
            // Scales to whole hundredths before drawing: Decimal(5) draws 0 to 499 and divides as
            // decimal, giving 0.00 to 4.99.
            return (decimal) InternalGenerator.GenNext(maxValue*100)/100;
        }

        public static decimal Decimal(int minValue, int maxValue)
        {
            // Same scaling with both bounds: Decimal(1, 3) draws 100 to 299, giving 1.00 to 2.99.
            return (decimal) InternalGenerator.GenNext(minValue*100, maxValue*100)/100;
        }

        public static string HexColor()
        {
            return "#" + HexNumber(6, true);
        }

        public static string HexNumber(int length, bool canStartWithZero = true)
        {
            // canStartWithZero is inverted into skipfirst, which draws the first character from
            // index 1 onward so '0' cannot lead.
            return RandomText(InternalGenerator.c_HexNumbers, length, !canStartWithZero);
        }

        public static string HousenumberExt()
        {
            // GenNext(0, 100) gives 0 to 99, so 20 of the 100 outcomes add one letter from A to G;
            // otherwise the extension is empty.
            if (InternalGenerator.GenNext(0, 100) < 20)
            {
                // gooi een toevallige toevoeging
                var source = "ABCDEFG";
                return RandomText(source, 1, false);
            }
            return string.Empty;
        }

        public static string Initials(string firstname = "")
        {
            return InternalGenerator.Initials(firstname);
        }

        public static string IpAddressV4()
        {
            return InternalGenerator.IpAddressV4();
        }

        public static string IpAddressV4(int n1)
        {
            return InternalGenerator.IpAddressV4(n1);
        }

        public static string IpAddressV4(int n1, int n2)
        {
            return InternalGenerator.IpAddressV4(n1, n2);
        }

        public static string IpAddressV4(int n1, int n2, int n3)
        {
            return InternalGenerator.IpAddressV4(n1, n2, n3);
        }

        public static string IpAddressV6()
        {
            return InternalGenerator.IpAddressV6();
        }

        public static string Isbn()
        {
            return InternalGenerator.Isbn();
        }

        public static string LoremIpsum(int length = 5)
        {
            return InternalGenerator.LoremIpsum(length);
        }

        public static string Mac()
        {
            return InternalGenerator.Mac();
        }

        public static string Mac(MacVendor vendor)
        {
            return InternalGenerator.Mac(vendor);
        }

        public static string Numbers(int length, bool canStartWithZero = true)
        {
            return RandomText(InternalGenerator.c_Numbers, length, !canStartWithZero);
        }

        public static string Password(int length = 8, int nonalphalength = 4)
        {
            return InternalGenerator.Password(length, nonalphalength);
        }

        public static string PinCode(int length = 4)
        {
            // The requested length goes through General.MinMax with the bounds 3 and 20 before
            // digits are drawn, and a leading zero is allowed.
            return RandomText(InternalGenerator.c_Numbers, General.MinMax(length, 3, 20));
        }

        public static string RandomText(string source = "RANDOM", int length = 4, bool skipfirst = false)
        {
            return InternalGenerator.RandomText(source, length, skipfirst);
        }

        public static string Username(string firstname, string lastname)
        {
            // The last name comes first in the combined name, so its letters lead the username.
            return InternalGenerator.Username(lastname + firstname);
        }

        public static string Username(string name)
        {
            return InternalGenerator.Username(name);
        }

        public static string ZipCodeExt()
        {
            return RandomText(InternalGenerator.c_Letters, 2);
        }

        #endregion

    }
}
