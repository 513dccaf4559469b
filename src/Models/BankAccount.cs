/*
 * Creates a random bank account with its IBAN, card data and the bank it belongs to, all drawn
 * from one Repository.
 */
using System;
using System.Collections.Generic;
using ValraLin.NetCore.Internal;

namespace ValraLin.NetCore.Models
{
    public class BankAccount : BaseModel
    {
        #region Private variables

        #endregion

        #region Public variables

        public string AccountNumber { get; set; } = string.Empty;
        public DateTime ExpirationDate { get; set; }
        public int Pincode { get; set; }
        public string CardNumber { get; set; } = string.Empty;
        public Bank Bank { get; set; } = new Bank();

        #endregion

        #region Object methods

        #endregion

        #region Internal methods

        internal static BankAccount Generate(Repository repo)
        {
            // The bank is drawn once, so the IBAN is built from the code of the same Bank that is
            // stored on the account.
            var bank = repo.GetBank();
            // Expiry falls 3 to 40 months ahead, CardNumber is a four-digit text from PinCode, and
            // Pincode is 1000 to 9998.
            return new BankAccount
            {
                AccountNumber = repo.GetIban(bank.Code),
                ExpirationDate = Generator.Date(DateTime.Now.AddMonths(3), DateTime.Now.AddMonths(40)),
                CardNumber = Generator.PinCode(4),
                Bank = bank,
                Pincode = Generator.Number(1000, 9999)
            };
        }

        internal static List<BankAccount> Generate(Repository repo, int count)
        {
            // Row is left at 0 for these items.
            var rslt = new List<BankAccount>();
            for (var i = 1; i <= count; i++)
            {
                rslt.Add(Generate(repo));
            }
            return rslt;
        }

        #endregion
    }
}
