/*
 * Constants for SslProtocols values. As with the network variant, Tls13 is cast from a number.
 */
namespace System.Security.Authentication
{
    public static class SslProtocolsExtensions
    {
        public const SslProtocols Tls12 = SslProtocols.Tls12;
        public const SslProtocols Tls11 = SslProtocols.Tls11;
        public const SslProtocols Tls13 = (SslProtocols)12288;
    }
}
