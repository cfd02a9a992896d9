/*
 * Loading list written to XML under the same type name MotoFaktura, but standalone rather than
 * derived from MotoFaktura_. Its constructor fixes the version and computes the net total from the
 * item lines.
 */
using System;
using System.Xml.Serialization;
using SelroTro.PriroDor;

namespace SelroTro.PriroDor
{
    [Serializable()]
    [XmlType(TypeName = "MotoFaktura")]
    public class MotoFakturaLZ
    {
        [XmlAttribute("wersja")]
        public string Wersja { get; set; }

        [XmlElement("data_wystawienia")]
        public string DataWystawienia { get; set; }
        
        [XmlElement("numer")]
        public string Numer { get; set; }

        [XmlArray("pozycje")]
        public PozycjaLZ[] Pozycje;

        [XmlElement("rodzaj")]
        public string Rodzaj { get; set; }
        
        [XmlElement("suma_netto")]
        public string SumaNetto { get; set; }

        public MotoFakturaLZ(char _rodzajDok, Sprzedawca _sprzedawca, Nabywca _nabywca, DateTime _dataWystawienia,
            string _numer, PozycjaLZ[] _pozycje)
        {
            // Only 'L' sets a type text; any other code leaves Rodzaj null.
            if (_rodzajDok == 'L')
                Rodzaj = "Lista załadunkowa";
            // Full DateTime.ToString in the current culture, so the time is included.
            DataWystawienia = _dataWystawienia.ToString();
            Numer = _numer;
            Wersja = "1.3";
            Pozycje = _pozycje;

            // Sums only lines with PozId 1, e.g. 10.50 and 4.25 on such lines plus any other lines
            // give "14.75" with the culture's decimal separator. A null _pozycje throws in the
            // loop.
            decimal sumaNetto = 0.00m;
            foreach (PozycjaLZ pozycja in _pozycje)
            {
                if (pozycja.PozId == 1)
                    sumaNetto += pozycja.WartoscNettoDec;
            }
            SumaNetto = sumaNetto.ToString("0.00");
        }
        public MotoFakturaLZ() { }
    }
}
