/*
 * Groups a user id with a list of PrintedArticle entries, each holding an article id and a decimal
 * quantity. Articles stays null until assigned, and because PrintedArticle is a struct, list
 * elements must be replaced rather than edited in place.
 */
using System.Collections.Generic;

namespace SelroTro.PriroDor.Printer.Models
{
    public sealed class PrintLabel
    {
        public int Userid { get; set; }
        public List<PrintedArticle> Articles { get; set; }
        public struct PrintedArticle
        {
            public int ArticleId { get; set; }
            public decimal Quantity { get; set; }
        }
    }
}
