/*
 * Row with an article id, its combined PrefixIndex text, a decimal quantity and a User string.
 */
namespace SelroTro.PriroDor.Printer.Models
{
    public class PrintLabelView
    {
        public int ArticleId { get; set; }
        public string PrefixIndex { get; set; }
        public decimal Quantity { get; set; }
        public string User { get; set; }
    }
}
