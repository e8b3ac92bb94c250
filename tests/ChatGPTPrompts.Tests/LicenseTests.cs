/*
 * Checks the reseller licence logic through the main form and through ResellerLicenseValidation's
 * static helpers: activation shows when no key is saved, malformed keys are refused, a refused
 * key's expiry is an hour in the past, and time-left text is formatted. Test parallelism is turned
 * off for the assembly because the first test changes a process-wide environment variable and
 * builds a form.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ChatGPTPrompts.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void ShownWithoutSavedLicenseHidesTheTabsAndAsksForAKey()
        {
            // Each run gets a config home in a new GUID-named temp folder, which cannot already
            // exist, so no key from an earlier run can be under it.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            using (FrmMain form = new FrmMain())
            {
                form.Show();
                Assert.False(form.tabMain.Visible);
                Assert.True(form.pnlActivation.Visible);
            }
        }

        /// <summary>
        /// Every key here must be refused, including the last one, which is also the key the expiry
        /// test below passes in.
        /// </summary>
        [Theory]
        [InlineData("chatgptprompts-OXLIMA-PID100")]
        [InlineData("otherproduct-OXLIMA-PID100-A700000000000000000")]
        [InlineData("chatgptprompts-OXLIM-PID100-A700000000000000000")]
        [InlineData("chatgptprompts-OXLIMA-XID100-A700000000000000000")]
        [InlineData("chatgptprompts-OXLIMA-PID100-A700000000000000000")]
        public void CheckLicenseRefusesAKeyThatBreaksARule(string license)
        {
            Assert.False(ResellerLicenseValidation.CheckLicense(license, ProductInfo.GetProductSlug()));
        }

        [Fact]
        public void ExpiryOfARefusedLicenseIsAnHourAgo()
        {
            DateTime expiry = ResellerLicenseValidation.GetExpiryDateFromLicense("chatgptprompts-OXLIMA-PID100-A700000000000000000", ProductInfo.GetProductSlug());
            // A two-minute window around sixty minutes ago lets the clock move between the call
            // and the check.
            Assert.InRange(expiry, DateTime.Now.AddMinutes(-61), DateTime.Now.AddMinutes(-59));
        }

        /// <summary>
        /// The extra 30 seconds keeps each value just above its unit boundary while the test runs,
        /// so 3*86400+30 seconds must read "3 days"; the hours case expects a trailing space, and a
        /// past date must give an empty string.
        /// </summary>
        [Theory]
        [InlineData(3 * 86400 + 30, "3 days")]
        [InlineData(86400 + 30, "1 day")]
        [InlineData(5 * 3600 + 30, "5 hours ")]
        [InlineData(3600 + 30, "1 hour")]
        [InlineData(10 * 60 + 30, "10 minutes")]
        [InlineData(60 + 30, "1 minute")]
        [InlineData(30, "Expire soon")]
        [InlineData(-7200, "")]
        public void GetFutureDateNamesTheTimeLeft(int seconds, string expected)
        {
            Assert.Equal(expected, ResellerLicenseValidation.GetFutureDate(DateTime.Now.AddSeconds(seconds)));
        }
    }
}
