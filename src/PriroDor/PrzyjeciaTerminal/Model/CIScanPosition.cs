/*
 * Holds a barcode with its prefix, index and article id, plus an integer count of scanned
 * positions and the user id.
 */
namespace SelroTro.PriroDor.Terminal
{
    public class CIScanPosition
    {
        public string Barcode { get; set; }
        public string Prefix { get; set; }
        public string Index { get; set; }
        public int AmountOfScannedPositions { get; set; }
        public int UserId { get; set; }
        public int ArticleId { get; set; }
    }
}
