/*
 * Plain data holder that pairs a numeric Id with a name and a description.
 */
namespace SelroTro.PriroDor.ColorMarkerModel
{
  public class ColorMarker
  {
    public int Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
  }
}
