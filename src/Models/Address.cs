/*
 * Builds a random postal address for the repository's language by combining a zip code record, a
 * street name, a house number and the country name from the Repository; the list overload numbers
 * each result through Row.
 */
using System;
using System.Collections.Generic;
using ValraLin.NetCore.Internal;

namespace ValraLin.NetCore.Models
{
    public class Address : BaseModel
    {
        #region Private variables

        #endregion

        #region Public variables

        public string Street { get; set; } = string.Empty;
        public int Housenumber { get; set; }
        public string Housenumberextension { get; set; } = string.Empty;
        public string ZipCode { get; set; } = string.Empty;
        public string City { get; set; } = string.Empty;
        public string Country { get; set; } = string.Empty;

        #endregion

        #region Object methods

        #endregion

        #region Internal methods

        internal static Address Generate(Repository repo)
        {
            // The zip code record comes from the repository and is left as loaded.
            var zipcode = repo.GetZipCode();
            var number = zipcode.Number;

            // create NL zipcode number ####-LL
            if (repo.Language == Enums.Language.Netherlands)
            {
                // Dutch zip codes get a space and two random letters, e.g. 1234 becomes 1234 AB;
                // other languages keep the number as stored.
                number = zipcode.Number + " " + Generator.ZipCodeExt();
            }
            // Number(1, 60) gives house numbers 1 to 59, and about one in five gets a letter
            // extension.
            return new Address
            {
                Street = repo.GetStreetName(),
                Housenumber = Generator.Number(1, 60),
                Housenumberextension = Generator.HousenumberExt(),
                ZipCode = number,
                City = zipcode.City,
                Country = repo.GetCountry()
            };
        }

        internal static List<Address> Generate(Repository repo, int count)
        {
            var rslt = new List<Address>();
            // Row starts at 1 and matches the position in the returned list; a count of zero or
            // less gives an empty list.
            for (var i = 1; i <= count; i++)
            {
                var adr = Generate(repo);
                adr.Row = i;
                rslt.Add(adr);
            }
            return rslt;
        }

        #endregion
    }


}
