/*
 * Holds a MAC address vendor prefix and name and turns the prefix into full random addresses;
 * vendors come from the Library singleton, either one at random or as a filtered list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ValraLin.NetCore.Internal;

namespace ValraLin.NetCore.Models
{
    public class MacVendor : BaseModel
    {
        public string Prefix { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        #region Object methods

        public string GenerateMac()
        {
            // Colons are stripped, twelve hex digits appended and the first twelve kept, then
            // pairs are joined with colons: prefix 00:1A:2B gives 00:1A:2B followed by three
            // random pairs.
            var rndmac = (Prefix.Replace(":", "") + Generator.HexNumber(12)).Substring(0, 12).ToUpper();
            return string.Join(":",
                Enumerable.Range(0, rndmac.Length/2)
                    .Select(i => rndmac.Substring(i*2, 2)));
        }

        #endregion
        #region Internal methods

        internal static MacVendor FromResource(string record)
        {
            var regel = record.Split('|');
            if(regel.Length <= 1)
            {
                throw new EvaluateException("Cannot resolve MacVendor");
            }
            // Records need at least the two fields prefix|name; fewer raise EvaluateException.
            return new MacVendor { Prefix = regel[0], Name = regel[1] };
        }

        internal static MacVendor Generate()
        {
            // A new object is returned rather than the library's instance, so setting Row on it
            // changes only this copy.
            var vendor = Library.Instance.GetMacVendor();
            return new MacVendor
            {
                Name = vendor.Name,
                Prefix = vendor.Prefix
            };
        }

        internal static List<MacVendor> List(string filter = "")
        {
            return Library.Instance.GetMacVendors(filter);
        }

        internal static List<MacVendor> Generate(int count)
        {
            var rslt = new List<MacVendor>();
            for (var i = 1; i <= count; i++)
            {
                var mac = Generate();
                mac.Row = i;
                rslt.Add(mac);
            }
            return rslt;
        }

        #endregion
    }
}
