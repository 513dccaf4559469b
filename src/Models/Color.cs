/*
 * Produces color names from the repository, singly or as a list of plain strings; list items carry
 * no Row because strings are returned.
 */
using System.Collections.Generic;
using ValraLin.NetCore.Internal;

namespace ValraLin.NetCore.Models
{
    public class Color : BaseModel
    {
        #region Internal methods

        internal static string Generate(Repository repo)
        {
            return repo.GetColor();
        }

        internal static List<string> Generate(Repository repo, int count)
        {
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
