/*
 * Exposes SecurityProtocolType values as constants under System.Net. Tls13 is cast from a number
 * rather than taken from a named enum member.
 */
namespace System.Net
{
    public static class SecurityProtocolTypeExtensions
    {
        public const SecurityProtocolType Tls12 = SecurityProtocolType.Tls12;
        public const SecurityProtocolType Tls11 = SecurityProtocolType.Tls11;
        public const SecurityProtocolType SystemDefault = SecurityProtocolType.SystemDefault;
        public const SecurityProtocolType Tls13 = (SecurityProtocolType)12288;
    }
}
