/*
 * Runs one batch print end to end: it loads print identifiers from an XML file beside the program
 * into the shared static map on CLOgolne, builds two invoice rows in a DataTable, wraps each in a
 * CLWydrukiPrzed, passes them to CLListaWydruki and writes each queued item's number, state, PcId
 * and PDF flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using SelroTro.Ogolne;
using SelroTro.WydrukiZbiorcze;

namespace SelroTro.PriroDor.Example
{
    /// <summary>
    /// Wydruk zbiorczy tak, jak robi go program wywołujący
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // identyfikatory wydruku z pliku do CLOgolne
            string plik = Path.Combine(AppContext.BaseDirectory, "WydrukiZbiorcze", "PcId.xml");
            foreach (DataRow wiersz in PcId.ZwrocIdentyfikatory(plik).Rows)
            {
                // This assigns through the indexer, so a Nazwa that repeats overwrites the earlier
                // PcId instead of throwing.
                CLOgolne.IdentyfikatorWydrZb[wiersz["Nazwa"].ToString()] = wiersz["PcId"].ToString();
            }

            // dokumenty do wydruku, jak z bazy
            DataTable dokumenty = new DataTable();
            foreach (string kolumna in new[] { "dokid", "numer", "data_wystawienia", "skrot", "sposob_platnosci", "Priorytet", "pdf_faktura",
                "stan_wydrukowania", "rodzaj_kraj", "symbol", "kontr_id", "wydruk_ekofa", "rodzaj_zb", "znacznik" })
            {
                // Columns added by name alone are string-typed, so DateTime.Today, the chars and
                // the numbers below are stored as text.
                dokumenty.Columns.Add(kolumna);
            }
            // Values follow column order, so PRZ014 lands in sposob_platnosci and 20 in kontr_id.
            dokumenty.Rows.Add(1, "FA/1/2026", DateTime.Today, "KOWALSKI", "PRZ014", "N", 'N', 'N', 'K', "PLN", 20, 'N', 'W', 0);
            dokumenty.Rows.Add(2, "FKZ/1/2026", DateTime.Today, "NOWAK", "PRZ030", "N", 'N', 'N', 'K', "PLN", 21, 'N', 'W', 0);

            List<CLWydrukiPrzed> wydruki = new List<CLWydrukiPrzed>
            {
                new CLWydrukiPrzed(dokumenty.Rows[0], new KontrahentSpecjalny[0], 'F', false, "", 'K', false),
                new CLWydrukiPrzed(dokumenty.Rows[1], new KontrahentSpecjalny[0], '@', false, "", 'K', false)
            };

            CLListaWydruki kolejka = new CLListaWydruki(wydruki, 1, 1, false, false, false, true, false);
            foreach (CLWydrukiPrzed wydruk in kolejka.ListaWydruk)
            {
                Console.WriteLine("{0}  {1}  {2}  {3}", wydruk.NumerDokumentu, wydruk.StanPo, wydruk.PcId, wydruk.DrukPDF);
            }
        }
    }
}
