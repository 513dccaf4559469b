/*
 * Represents a bank parsed from a pipe-separated resource record and produces IBAN strings for a
 * randomly chosen bank of a repository.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ValraLin.NetCore.Internal;

namespace ValraLin.NetCore.Models
{
    public class Bank : BaseModel
    {

        #region Private variables

        #endregion

        #region Public variables
        public string Code { get; set; } = string.Empty;

        public string Bic { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;

        #endregion

        #region Object methods

        #endregion

        #region Internal methods

        internal static Bank FromResource(string record)
        {
            var regel = record.Split('|');
            // Records need at least three fields, code|bic|name; fewer raise EvaluateException,
            // and extra fields are ignored.
            if (regel.Length <= 2)
            {
                throw new EvaluateException("Cannot resolve Bank");
            }
            return new Bank { Code = regel[0], Bic = regel[1], Name = regel[2] };
        }

        internal static string Generate(Repository repo)
        {
            // Only the bank's code is used; the returned string comes from the repository's IBAN
            // builder.
            return repo.GetIban(repo.GetBank().Code);
        }

        internal static List<string> Generate(Repository repo, int count)
        {
            // Plain strings are returned, so there is no Row to number.
            var rslt = new List<string>();
            for (var i = 1; i <= count; i++)
            {
                rslt.Add(Generate(repo));
            }
            return rslt;
        }

        #endregion
    }
}
