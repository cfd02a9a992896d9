using System.Collections.Generic;
using System.Linq;

namespace SelroTro.PriroDor.Common.CountryCodes
{
    /// <summary>
    ///  Słownik nazw krajów (wielkimi literami, po polsku i po angielsku) z kodami ISO 3166 alpha-3.
    ///  Budowany z CountryCodesISO3166_PL (kody alpha-3) i CountryCodes_ISO3166_ALPHA2 (nazwy angielskie).
    /// </summary>
    public class CountryCodes_ISO3166 : Dictionary<string, string>
    {
        private readonly Dictionary<string, string> nazwyPolskie = new Dictionary<string, string>();

        private readonly Dictionary<string, string> nazwyAngielskie = new Dictionary<string, string>();

        /// <summary>
        /// Polish and English names both map to one alpha-3 code. Keys are upper-case, so any
        /// lookup must upper-case its input, as GetCountryCode does.
        /// </summary>
        public CountryCodes_ISO3166()
            : base()
        {
            var kodyAlpha2 = new CountryCodes_ISO3166_ALPHA2();

            foreach (var kraj in new CountryCodesISO3166_PL())
            {
                var nazwa = kraj.Key.ToUpperInvariant();
                // If two countries share an upper-cased name, the later one overwrites the
                // earlier.
                this[nazwa] = kraj.Value;
                // The reverse map keeps the original casing of the Polish name, and the last name
                // seen for a code wins.
                nazwyPolskie[kraj.Value] = kraj.Key;

                string kodAlpha2;
                // Only names present in kodyAlpha2 get an English entry and an English reverse
                // mapping.
                if (kodyAlpha2.TryGetValue(nazwa, out kodAlpha2))
                {
                    // obok nazwy polskiej stoi w słowniku alpha-2 nazwa angielska z tym samym kodem
                    var nazwaAngielska = kodyAlpha2.Where(k => k.Value == kodAlpha2 && k.Key != nazwa).Select(k => k.Key).FirstOrDefault() ?? nazwa;
                    // If no other key shares the alpha-2 code, the Polish name itself is stored as
                    // the English one.
                    this[nazwaAngielska] = kraj.Value;
                    nazwyAngielskie[kraj.Value] = nazwaAngielska;
                }
            }
        }

        /// <summary>
        ///  Zwraca polską nazwę kraju dla kodu alpha-3, pusty ciąg gdy kodu nie ma.
        /// </summary>
        public string GetCountryNamePL(string countryCode)
        {
            string nazwa;
            return nazwyPolskie.TryGetValue(countryCode, out nazwa) ? nazwa : string.Empty;
        }

        /// <summary>
        ///  Zwraca nazwę kraju dla kodu alpha-3 w podanym języku, pusty ciąg gdy kodu nie ma.
        /// </summary>
        public string GetCountryName(string countryCode, Language language = Language.Any)
        {
            string nazwa;
            switch (language)
            {
                case Language.Polish:
                    return GetCountryNamePL(countryCode);
                case Language.English:
                    return nazwyAngielskie.TryGetValue(countryCode, out nazwa) ? nazwa : string.Empty;
                default:
                    // Any language returns the first key holding the code in enumeration order,
                    // which may be Polish or English.
                    return this.Where(k => k.Value == countryCode).Select(k => k.Key).FirstOrDefault() ?? string.Empty;
            }
        }

        /// <summary>
        ///  Zwraca kod alpha-3 dla nazwy kraju w dowolnej wielkości liter, pusty ciąg gdy nazwy nie ma.
        /// </summary>
        public string GetCountryCode(string countryName)
        {
            string kod;
            // A null countryName throws before the lookup.
            return this.TryGetValue(countryName.ToUpperInvariant(), out kod) ? kod : string.Empty;
        }
    }
}
