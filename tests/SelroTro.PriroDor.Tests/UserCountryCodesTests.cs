/*
 * Checks the static country lookups. A code maps to a name in Polish, in English or in a default
 * language, and a name maps back to a three-letter or two-letter code. Unknown input gives an
 * empty string in both directions.
 */
using SelroTro.PriroDor.Common.CountryCodes;
using Xunit;

namespace SelroTro.PriroDor.Tests
{
    public class UserCountryCodesTests
    {
        [Fact]
        public void NazwyIKody_WObuJezykach()
        {
            Assert.Equal("Niemcy", UserCountryCodes.GetCountryNamePL("DEU"));
            Assert.Equal("Niemcy", UserCountryCodes.GetCountryName("DEU", Language.Polish));
            Assert.Equal("GERMANY", UserCountryCodes.GetCountryName("DEU", Language.English));
            Assert.Equal("ALBANIA", UserCountryCodes.GetCountryName("ALB", Language.English));
            Assert.NotEqual(string.Empty, UserCountryCodes.GetCountryName("DEU"));
            Assert.Equal(string.Empty, UserCountryCodes.GetCountryName("XXX", Language.English));

            // Reverse lookup is expected to ignore case and to accept both Polish and English
            // names.
            Assert.Equal("DEU", UserCountryCodes.GetCountryCode("niemcy"));
            Assert.Equal("DEU", UserCountryCodes.GetCountryCode("Germany"));
            Assert.Equal("BLR", UserCountryCodes.GetCountryCode("Białoruś"));
            Assert.Equal(string.Empty, UserCountryCodes.GetCountryCode("Atlantyda"));

            Assert.Equal("DE", UserCountryCodes.GetCountryCode2("Germany"));
        }

        [Fact]
        public void KrajeUzytkownika_DodaneDoSlownika()
        {
            // Adds user countries to shared static data, so the change stays for the rest of the
            // test run; the other test does not depend on it.
            UserCountryCodes.AddUserCountriesWithCode();

            Assert.Equal("CZE", UserCountryCodes.GetCountryCode("Ceska republika"));
            Assert.True(UserCountryCodes.CountryCodeExists("CZE"));
        }
    }
}
