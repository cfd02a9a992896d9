/*
 * Groups a list of rotation positions with the settings that describe the listing: period,
 * delivery and reserve lengths, supplier, carer, warehouse, restrictions, filter, sorting and a
 * sale flag.
 */
using System.Collections.Generic;
namespace SelroTro.PriroDor
{
    public class CLRotacjaNaglowek
    {
        public List<CLRotacja> ListaPozycji { get; set; }

        public string Prefiks { get; set; }

        public int Okres { get; set; }

        public int Dostawa { get; set; }

        public int Zapas { get; set; }

        public string Dostawca { get; set; }

        public int Dostawca_id { get; set; }

        public string Opiekun { get; set; }

        public int Opiekun_id { get; set; }

        public int Magazyn_id { get; set; }

        public string Magazyn { get; set; }

        public string Ograniczenia { get; set; }

        public string Filtr { get; set; }

        public int Sort { get; set; }

        public int SortOrder { get; set; }

        public int Wyprzedaz { get; set; }

        /// <summary>
        /// Stores the list reference itself, so later changes to the caller's list show here. Sort
        /// and SortOrder are not parameters and stay 0 until set.
        /// </summary>
        public CLRotacjaNaglowek(List<CLRotacja> _lista, string _prefiks, int _okres, int _dostawa, int _zapas, string _dostawca, int _dostawca_id, string _opiekun, int _opiekun_id, int _magazyn_id, string _magazyn, string _ograniczenia, string _filtr, int _wyprzedaz)
        {
            ListaPozycji = _lista;
            Prefiks = _prefiks;
            Okres = _okres;
            Dostawa = _dostawa;
            Zapas = _zapas;
            Dostawca = _dostawca;
            Dostawca_id = _dostawca_id;
            Opiekun = _opiekun;
            Opiekun_id = _opiekun_id;
            Magazyn_id = _magazyn_id;
            Magazyn = _magazyn;
            Ograniczenia = _ograniczenia;
            Filtr = _filtr;
            Wyprzedaz = _wyprzedaz;
        }

        /// <summary>
        /// Empty constructor leaves every field at its default, with ListaPozycji null.
        /// </summary>
        public CLRotacjaNaglowek() { }
    }
}
