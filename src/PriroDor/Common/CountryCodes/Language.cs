namespace SelroTro.PriroDor.Common.CountryCodes
{
  /// <summary>
  ///  W zależności od jakiej wartości użyje użytkownik przy wyszukiwaniu kodu kraju, to określi w jakim języku zwroci
  ///  nazwę kraju.
  /// </summary>
  public enum Language
  {
    /// <summary>
    /// Any is first, so it is zero, the enum default and the default in GetCountryName.
    /// </summary>
    Any,       //Język nie ma znaczenia
    Polish,    //Język polski
    English    //Jęsyk angielski
  }
}
