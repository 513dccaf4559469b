/*
 * Describes a card type loaded from a prefix|name resource record and builds random cards of that
 * type with a Luhn-valid number from InternalGenerator.CreditCardCreate. The type is chosen by the
 * Library singleton, so no language applies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ValraLin.NetCore.Internal;

namespace ValraLin.NetCore.Models
{
    public class CreditCard : BaseModel
    {
        #region Private variables

        #endregion

        #region Public variables

        /// <summary>
        /// Internal, so it is filled only when parsing resources and is not copied to generated
        /// cards.
        /// </summary>
        internal string Prefix { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;
        public string Number { get; set; } = string.Empty;
        public int Pincode { get; set; }
        public DateTime ExpirationDate { get; set; }

        #endregion

        #region Object methods

        #endregion

        #region Internal methods

        internal static CreditCard FromResource(string record)
        {
            var regel = record.Split('|');
            if (regel.Length <= 1)
            {
                throw new EvaluateException("Cannot resolve CreditCard");
            }
            return new CreditCard { Prefix = regel[0], Name = regel[1] };
        }

        internal static CreditCard Generate()
        {
            var card = Library.Instance.GetCreditCard();
            // The number uses the default length of 16 after the type's prefix, formatted in four
            // groups of four; expiry is 3 to 40 months ahead.
            return new CreditCard
            {
                Name = card.Name,
                Number = InternalGenerator.CreditCardCreate(card.Prefix),
                ExpirationDate = Generator.Date(DateTime.Now.AddMonths(3), DateTime.Now.AddMonths(40)),
                Pincode = Generator.Number(1000, 9999)
            };
        }

        internal static List<CreditCard> Generate(int count)
        {
            var rslt = new List<CreditCard>();
            for (var i = 1; i <= count; i++)
            {
                rslt.Add(Generate());
            }
            return rslt;
        }

        #endregion
    }
}
