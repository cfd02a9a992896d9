/*
 * Holds the display strings for one article: prefix, index, name, price text, currency symbol and
 * unit. The price is kept as text that is already formatted, and SetPrice replaces it as it is,
 * without parsing.
 */
using System;

namespace SelroTro.PriroDor.Printer.Models
{
    public class PrintArticleDAO
    {
        public string Prefix { get; set; }
        public string Index { get; set; }
        public string Name { get; set; }
        public string PriceText { get; set; }
        public string CurrencySymbol { get; set; }
        public string UOM { get; set; }

        public PrintArticleDAO() { }
        public PrintArticleDAO(string prefix,string index,string name,string priceText,String currencySymbol, string uom) {
            Prefix = prefix;
            Index = index;
            Name = name;
            PriceText = priceText;
            CurrencySymbol = currencySymbol;
            UOM = uom;
        }

        public void SetPrice(string newPrice)
        {
            PriceText = newPrice; 
        }

        /// <summary>
        /// Joins prefix and index with no separator, so "AB" and "123" give "AB123". A null part
        /// adds nothing.
        /// </summary>
        public string TextToPrint()
        {
            return Prefix + Index;
        }
    }
}
