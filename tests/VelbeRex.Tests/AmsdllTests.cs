/*
 * Checks that the guest and social login URLs from amsdll.Amsdll end in a checksum. The checksum
 * is the lowercase hex MD5 of the request's own parameters, the current Unity time and
 * Amsdll.hash, joined in that order.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace VelbeRex.Tests
{
    public class AmsdllTests
    {
        static string Md5(string text)
        {
            // Lowercase hex matches the form of the checksum text in the URLs, so the strings can
            // be compared directly.
            return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
        }

        [Fact]
        public void LoginUrlsCarryTheChecksumOfTheirParameters()
        {
            string time = UnityEngine.Time.time.ToString();
            string guest = amsdll.Amsdll.md5Guest_Login();
            // The guest request's parameters are the fixed app id and action text, so only the
            // time and the hash vary in its checksum.
            Assert.EndsWith("&time=" + time + "&checksum=" + Md5("your_app_idmobile.create_account_quickly" + time + amsdll.Amsdll.hash), guest);

            string social = amsdll.Amsdll.md5Social_Login("42", "tok");
            Assert.Contains("&fbid=42&accesstoken=tok&", social);
            Assert.EndsWith("&checksum=" + Md5("42tok" + time + amsdll.Amsdll.hash), social);
        }
    }
}
