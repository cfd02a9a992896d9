/*
 * Defines WplaconaZaliczka, a flat record tying position, contractor, article and user ids to a
 * decimal Wartosc and a creation date. ID is nullable, so it can be absent while the other ids
 * default to zero.
 */
using System;

namespace SelroTro.PriroDor
{
    public class WplaconaZaliczka
    {
        public int? ID { get; set; }

        public int PozycjaId { get; set; }

        public int KontrahentId { get; set; }

        public int ArtykulId { get; set; }

        public string Artykul { get; set; }

        public decimal Wartosc { get; set; }

        public int UzytkownikId { get; set; }

        public DateTime DataUtworzenia { get; set; }

    }
}
