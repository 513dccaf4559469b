/*
 * Generates network settings for a machine: IPv4 and IPv6 addresses, a MAC from a random vendor
 * and a host name under a domain from the repository. The list overload puts all machines on one
 * shared subnet with a common gateway and domain.
 */
using System;
using System.Collections.Generic;
using ValraLin.NetCore.Internal;

namespace ValraLin.NetCore.Models
{
    public class Network : BaseModel
    {
        #region Private variables

        #endregion

        #region Public variables

        public string Ip4 { get; set; } = string.Empty;
        public string Ip6 { get; set; } = string.Empty;
        public string Mac { get; set; } = string.Empty;
        public string Machine { get; set; } = string.Empty;
        public string Gateway { get; set; } = string.Empty;
        public string Domain { get; set; } = string.Empty;

        #endregion

        #region Object methods

        #endregion

        #region Internal methods

        internal static Network Generate(Repository repo, string domain = "")
        {
            // A null, empty or whitespace domain is replaced by one from the repository; Gateway
            // stays empty for a single machine.
            if (string.IsNullOrWhiteSpace(domain))
            {
                domain = repo.GetDomain();
            }
            return new Network
            {
                Ip4 = Generator.IpAddressV4(),
                Ip6 = Generator.IpAddressV6(),
                Mac = Generator.Mac(),
                Machine = repo.GetMachineName() + "." + domain,
                Domain = domain
            };
        }

        internal static List<Network> Generate(Repository repo, int count)
        {
            var rslt = new List<Network>();
            var domain = repo.GetDomain();
            var subrange = InternalGenerator.GenNext(1, 254);
            var subrange2 = InternalGenerator.GenNext(0, 254);
            // The gateway is the two drawn octets followed by 0.1, e.g. 172.16.0.1.
            var gateway = InternalGenerator.IpAddressV4(subrange, subrange2, 0, 1);
            for (var i = 1; i <= count; i++)
            {
                var network = Generate(repo, domain);
                // The Ip4 from Generate is replaced so every machine shares the first two octets;
                // the last two come from GenNext(1, 254), 1 to 253.
                network.Ip4 = InternalGenerator.IpAddressV4(subrange, subrange2);
                network.Gateway = gateway;
                network.Row = i;
                rslt.Add(network);
            }
            return rslt;
        }

        #endregion
    }
}
