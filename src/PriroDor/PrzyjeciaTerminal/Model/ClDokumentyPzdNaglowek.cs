/*
 * Header record made of public fields plus one auto-property, NumerFaktDost. That property is
 * stored separately from the NrFakturyDostawcy field, so setting one does not change the other.
 */
using System;

namespace SelroTro.PriroDor.Terminal
{
    public class ClDokumentyPzdNaglowek
    {
        public int DokspId;
        public string Numer;
        public string Skrot;
        public int KontrId;
        public bool Komis;
        public DateTime DataWystawienia;
        public string NrFakturyDostawcy;
        public int FiliaId;
        public string NumerFaktDost { get; set; }
    }
}
