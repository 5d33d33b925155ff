/*
 * Decides whether an IP address is internal. IPv4-mapped IPv6 addresses are first turned into
 * plain IPv4. Other IPv6 addresses are checked against loopback, the unspecified address,
 * link-local and unique-local. IPv4 addresses are checked against six fixed prefixes held in
 * static fields.
 */
using System.Net;
using System.Net.Sockets;

namespace Syteto.Common.Utils
{
    public static class IPAddressExtensions
    {
        private static readonly IPNetwork thisNetwork = new(new IPAddress(0), 8);         // 0.0.0.0
        private static readonly IPNetwork loopback = new(new IPAddress(127), 8);          // 127.0.0.0
        private static readonly IPNetwork privateIP = new(new IPAddress(65193), 16);      // 169.254.0.0
        private static readonly IPNetwork classA = new(new IPAddress(10), 8);             // 10.0.0.0
        /// <summary>
        /// The 12-bit prefix covers the second octets 16 through 31, not just 16.
        /// </summary>
        private static readonly IPNetwork classB = new(new IPAddress(4268), 12);          // 172.16.0.0
        private static readonly IPNetwork classC = new(new IPAddress(43200), 16);         // 192.168.0.0
        private static readonly IPAddress loopbackIPV6 = IPAddress.Parse("::1");

        public static bool IsInInternalSubnet(this IPAddress address)
        {
            if (address.IsIPv4MappedToIPv6)
            {
                address = address.MapToIPv4();
            }

            var isInternal = false;
            if (address.AddressFamily == AddressFamily.InterNetworkV6)
            {
                // doesn't included deprecated fec0::/10
                isInternal = address.Equals(loopbackIPV6)
                            || address.Equals(IPAddress.IPv6Any)
                            || address.IsIPv6LinkLocal
                            || address.IsIPv6UniqueLocal;
            }
            else
            {
                // Each prefix is tested in turn; an address outside all six yields false.
                isInternal = thisNetwork.Contains(address)
                            || loopback.Contains(address)
                            || privateIP.Contains(address)
                            || classA.Contains(address)
                            || classB.Contains(address)
                            || classC.Contains(address);
            }

            return isInternal;
        }
    }
}
