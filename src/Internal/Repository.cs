/*
 * Per-language store of random building blocks for fake personal data. The constructor fills every
 * list from embedded resources, and each Get method then picks a random entry. Belgium has no
 * name, thing, color or street-extension files of its own and reuses the Netherlands ones, but it
 * loads its own zip codes, banks and email providers. Compound values such as email addresses,
 * street names, domains and machine names are built from these picks. Account, IBAN, phone and
 * prefix values are passed to InternalGenerator with this repository's language.
 */
using System;
using System.Collections.Generic;
using ValraLin.NetCore.InternalModels;
using ValraLin.NetCore.Enums;
using ValraLin.NetCore.Models;

namespace ValraLin.NetCore.Internal
{
    internal class Repository
    {
        internal readonly Language Language;

        private List<FirstName> FirstNames { get; }
        private List<LastName> LastNames { get; }
        private List<ZipCode> ZipCodes { get; }
        private List<Bank> Banks { get; }

        /// <summary>
        /// The initialisers are replaced with lists read from resources in Fill, so each starts
        /// empty only until the constructor finishes.
        /// </summary>
        private List<string> EmailProviders { get; set; } = new List<string>();
        private List<string> Colors { get; set; } = new List<string>();
        private List<string> StreetExtensions { get; set; } = new List<string>();
        private List<string> Things { get; set; } = new List<string>();
        public Repository(Language language)
        {
            Language = language;
            this.FirstNames = new List<FirstName>();
            this.LastNames = new List<LastName>();
            this.ZipCodes = new List<ZipCode>();
            this.Banks = new List<Bank>();

            // All resource reading happens here, so a missing or malformed record fails the
            // constructor rather than a later Get call.
            Fill();
        }
        public static Repository Get(Language language)
        {
            return new Repository(language);
        }

        private void Fill()
        {
            // Belgium maps to the Netherlands file; FirstNames and LastNames records need a '|' or
            // FromResource throws.
            foreach (var s in Resources.Enumerable("FirstNames",Language == Language.Belgium ? Language.Netherlands : Language))
            {
                FirstNames.Add(FirstName.FromResource(s));
            }

            foreach (var s in Resources.Enumerable("LastNames", Language == Language.Belgium ? Language.Netherlands : Language))
            {
                LastNames.Add(LastName.FromResource(s));
            }

            // Zip codes, banks and email providers use the repository's own language, including
            // Belgium.
            foreach (var s in Resources.Enumerable("ZipCodes", Language))
            {
                ZipCodes.Add(ZipCode.FromResource(s));
            }

            foreach (var s in Resources.Enumerable("Banks", Language))
            {
                Banks.Add(Bank.FromResource(s));
            }

            EmailProviders = Resources.List("EmailProviders", Language);
            Things = Resources.List("Things", Language == Language.Belgium ? Language.Netherlands : Language);
            Colors = Resources.List("Colors", Language == Language.Belgium ? Language.Netherlands : Language);
            StreetExtensions = Resources.List("StreetExtensions", Language == Language.Belgium ? Language.Netherlands : Language);
        }

        public FirstName GetFirstName()
        {
            return FirstNames[InternalGenerator.GenNext(FirstNames.Count)];
        }

        public LastName GetLastName()
        {
            return LastNames[InternalGenerator.GenNext(LastNames.Count)];
        }

        public ZipCode GetZipCode()
        {
            return ZipCodes[InternalGenerator.GenNext(ZipCodes.Count)];
        }

        public Bank GetBank()
        {
            // The index comes from GenNext(5), whatever the number of banks loaded, so the Banks
            // resource needs at least five entries.
            return Banks[InternalGenerator.GenNext(5)];
        }

        public string GetEmailProvider()
        {
            return EmailProviders[InternalGenerator.GenNext(EmailProviders.Count)];
        }

        public string GetThing()
        {
            return Things[InternalGenerator.GenNext(Things.Count)];
        }

        public string GetColor()
        {
            return Colors[InternalGenerator.GenNext(Colors.Count)];
        }

        public string GetStreetExtension()
        {
            return StreetExtensions[InternalGenerator.GenNext(StreetExtensions.Count)];
        }

        public string GetEmailAdres(string firstname, string lastname)
        {
            // Accents are folded and spaces and punctuation removed before the names go into the
            // address.
            firstname = General.OnlyAscii(firstname);
            lastname = General.OnlyAscii(lastname);

            // The whole address is lower-cased; for example "Jan" and "de Vries" give jan.devries@
            // followed by a random provider.
            return $"{firstname}.{lastname}@{GetEmailProvider()}".ToLower();
        }
        public string GetStreetName()
        {
            // Outside the United States the thing and extension are joined into one word, such as
            // X + "straat"; for the United States a space is put between them.
            return GetThing() + (Language != Language.UnitedStates ? GetStreetExtension() : $" {GetStreetExtension()}");
        }
        public string GetAccountNumber()
        {
            return InternalGenerator.AccountNumber(Language);
        }
        public string GetCountry()
        {
            return InternalGenerator.Country(Language);
        }

        public string GetIban(string bankcode)
        {
            return InternalGenerator.Iban(bankcode, Language);
        }
        public string GetMobileNumber()
        {
            return InternalGenerator.MobileNumber(Language);
        }

        public string GetPhoneNumber()
        {
            return InternalGenerator.PhoneNumber(Language);
        }

        public string GetPrefix()
        {
            return InternalGenerator.Prefix(Language);
        }

        public string GetSuffix()
        {
            return InternalGenerator.Suffix(Language);
        }

        public string GetDomain()
        {
            // Only the last name is used, lower-cased, with ".local.lan" appended; spaces in the
            // name are kept.
            return GetLastName().Name.ToLower() + ".local.lan";
        }

        public string GetMachineName()
        {
            // The upper-cased last name is cut to at most six characters, followed by a hyphen and
            // the result of Generator.HexNumber(6, true).
            return GetLastName().Name.ToUpper().Left(6) + "-" + Generator.HexNumber(6, true);
        }
    }
}
