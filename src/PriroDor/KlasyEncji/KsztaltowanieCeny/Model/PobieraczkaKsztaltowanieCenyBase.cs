/*
 * Flat record of one price entry: ids, Prefix and Index text, a combined Prefiks_Indeks string,
 * SalesPrice, BasePrice, a Percentage, the user id and the creation date. ArticleIdOrg is the only
 * nullable field, so its absence can be told apart from zero.
 */
using System;

namespace SelroTro.PriroDor.Models.KsztaltowanieCeny
{
    public class PobieraczkaKsztaltowanieCenyBase
    {
        public int ID { get; set; }

        public int ArticleId { get; set; }

        public string Prefix { get; set; }
        
        public string Index { get; set; }

        public decimal SalesPrice { get; set; }
        
        public decimal Percentage { get; set; }

        public int? ArticleIdOrg { get; set; }

        public string Prefiks_Indeks { get; set; }

        public int UserID { get; set; }

        public DateTime CreateDate { get; set; }

        public decimal BasePrice { get; set; }
    }
}
