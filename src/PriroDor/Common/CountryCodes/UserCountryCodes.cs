namespace SelroTro.PriroDor.Common.CountryCodes
{
  public static class UserCountryCodes
  {
    public static CountryCodes_ISO3166 CountryCodesAlpha3 { get; set; }

    public static CountryCodes_ISO3166_ALPHA2 CountryCodesAlpha2 { get; set; }

    /// <summary>
    /// Both dictionaries exist before any member runs; only assigning null through a public setter
    /// leaves them empty.
    /// </summary>
    static UserCountryCodes()
    {
      CountryCodesAlpha3 = new CountryCodes_ISO3166();
      CountryCodesAlpha2 = new CountryCodes_ISO3166_ALPHA2();
    }

    /// <summary>
    ///  Na podstawie kodu kraju <param name="countryCode"/>, pobiera tłumaczenie nazwy kraju na język polski.
    /// </summary>
    /// <param name="countryCode">Kod kraju.</param>
    /// <returns>Nazwa kraju na języku polskim.</returns>
    public static string GetCountryNamePL(string countryCode)
    {
      return CountryCodesAlpha3.GetCountryNamePL(countryCode);
    }

    /// <summary>
    ///  Na podstawie kodu kraju <param name="countryCode"/>, pobiera tłumaczenie nazwy kraju na język podany w 
    ///  zmnennej <paramref name="language"/>.
    /// </summary>
    /// <param name="countryCode">Kod kraju.</param>
    /// <param name="language">Parametr określające, w jakim języku zwrócona będzie nazwa kraju na podstawie kodu 
    /// kraju (countryCode). Może przyrównać następujące wartości:
    /// (Language.Any) = język producenta maszyny (dostawcy oprogramowania)
    /// (Language.Polish) = język polski
    /// (Language.English) = język angielski
    /// </param>
    /// <returns>Ze zmiennej <paramref name="language"/>.</returns>
    public static string GetCountryName(string countryCode, Language language = Language.Any)
    {
      return CountryCodesAlpha3.GetCountryName(countryCode, language);
    }

    /// <summary>
    ///  Na podstawie nazwy kraju (countryName) zwraca kod kraju. 
    ///  Jeżeli nie znaleziono nazwy kraju zwraca pusty ciąg 
    /// </summary>
    /// <param name="countryName"></param>
    /// <returns></returns>
    public static string GetCountryCode(string countryName)
    {
      return CountryCodesAlpha3.GetCountryCode(countryName);
    }

    /// <summary>
    /// Same name lookup as GetCountryCode, but against the alpha-2 dictionary.
    /// </summary>
    public static string GetCountryCode2(string countryName)
    {
      return CountryCodesAlpha2.GetCountryCode(countryName);
    }

    /// <summary>
    ///  Weryfikacja czy zdefiniowany przez użytkownika kraj o podanym kodzie (countryCode) istnieje w słowniku
    /// </summary>
    /// <param name="countryCode"></param>
    /// <returns></returns>
    public static bool CountryCodeExists(string countryCode)
    {
      // Searches codes, not names, and compares the code as given; entries added through Add are
      // upper-case.
      return CountryCodesAlpha3.ContainsValue(countryCode);
    }

    /// <summary>
    ///  Dodanie zdefionowanego przez użytkownika kraju
    /// </summary>
    /// <param name="countryName">Nazwa kraju</param>
    /// <param name="countryCode">Kod kraju</param>
    public static void Add(string countryName,string countryCode)
    {
      // The public setter can leave this null, so a new dictionary is made before inserting.
      if (CountryCodesAlpha3 == null)
      {
        CountryCodesAlpha3 = new CountryCodes_ISO3166();
      }

      // Name is stored against the code, both upper-cased, so lookups by name or code need
      // upper-case input to match these entries.
      CountryCodesAlpha3.Add(countryName.ToUpper(), countryCode.ToUpper());
    }

    /// <summary>
    ///  Dodanie zdefinowanych przez użytkownika krajów z kodem (Alpha3) do istniejącego słownika
    /// </summary>
    public static void AddUserCountriesWithCode()
    {

      // Each name is checked first so repeated calls skip entries already present.
      if (!CountryCodesAlpha3.ContainsKey("POL"))
      {
        // The code itself is also registered as a country name.
        Add("POL", "POL");
      }

      if (!CountryCodesAlpha3.ContainsKey("CESKA REPUBLIKA"))
      {
        Add("CESKA REPUBLIKA", "CZE");
      }

      if (!CountryCodesAlpha3.ContainsKey("POLAKA"))
      {
        Add("POLAKA", "POL");
      }
    }
  }
}
