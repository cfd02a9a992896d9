/*
 * Public-field record of an article id, a barcode string and a Type string, with a constructor
 * that fills all three in that order.
 */
namespace SelroTro.PriroDor.Printer.Models
{
    public class BarcodeResult
    {
        public int ArticleId;
        public string Barcode;
        public string Type;
        public BarcodeResult() { }
        public BarcodeResult(int articleId, string barCode, string type)
        {
            ArticleId = articleId;
            Barcode = barCode;
            Type = type;
        }
    }
}
