/*
 * Internal two-value enum: IN is set explicitly to 0, so OUT is 1.
 */
namespace SelroTro.PriroDor
{
  enum Kierunek
  {
    IN = 0,
    OUT
  }
}
