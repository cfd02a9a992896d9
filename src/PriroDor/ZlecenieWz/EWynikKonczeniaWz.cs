/*
 * eSukces is 0 and the other members count up implicitly, from eBlad as 1 to eRezerwacjaTechniczna
 * as 4.
 */
namespace SelroTro.PriroDor
{
  public enum EWynikKonczeniaWz
  {
    eSukces = 0,
    eBlad,
    eSaKorekty,
    eZmianaWz,
    eRezerwacjaTechniczna
  }
}
