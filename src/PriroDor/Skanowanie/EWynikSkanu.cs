/*
 * Result codes with fixed values 0 through 3, where eSukces is 0.
 */
namespace SelroTro.PriroDor.Terminal
{
  public enum EWynikSkanu
  {
    eSukces = 0,
    eBrakIlosci = 1,
    eBladZapisu = 2, 
    eBrakLokalizacjiDocelowej = 3
  }
}
