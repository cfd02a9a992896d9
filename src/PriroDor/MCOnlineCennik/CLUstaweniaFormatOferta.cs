using System.Collections.Generic;
using System.IO;
using SelroTro.Ogolne;

namespace SelroTro.PriroDor.MCOnlineCennik
{
    /// <summary>
    /// Ustawienia formatu cennika lub oferty użytkownika
    /// </summary>
    public class CLUstaweniaFormatOferta
    {
        /// <summary>
        /// Pola formatu
        /// </summary>
        public List<CLPola> pola = new List<CLPola>();

        /// <summary>
        /// Zwraca format zapisany w pliku XML, a gdy pliku nie ma - pełny format cennika lub oferty
        /// </summary>
        /// <param name="sciezka">sciezka do pliku z formatem</param>
        /// <param name="cennik">true CLCennik</param>
        public static CLUstaweniaFormatOferta SlowCennik(string sciezka, bool cennik)
        {
            // A saved file wins outright and cennik is then ignored. The file decides both which
            // fields are on and their order.
            if (File.Exists(sciezka))
            {
                return new SerializerMoto<CLUstaweniaFormatOferta>().ZwrocDane(sciezka);
            }

            CLUstaweniaFormatOferta ustawienia = new CLUstaweniaFormatOferta();
            foreach (string nazwa in CLBazaCennikOferta.ZwrocSchematUstawienia(cennik).Keys)
            {
                // Lp is read before Add, so fields are numbered from 1 in schema order and the
                // third key gets 3.
                ustawienia.pola.Add(new CLPola() { Nazwa = nazwa, Lp = ustawienia.pola.Count + 1, Enable = true });
            }
            return ustawienia;
        }
    }
}
