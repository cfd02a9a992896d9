/*
 * Sums input records into one entry per key and exports the totals as a DataTable. The class is
 * itself a Dictionary from a string key to a Wierzytelnosc accumulator. DodajWierzytelnosc is
 * called once per record: it takes the key from ZwrocKlucz according to the mode chosen in the
 * constructor, creates the accumulator when the key first appears, and adds the record's amounts
 * to it. Once all records are in, ZwrocWierzytelnosciDaneZagregowane walks the accumulators sorted
 * by SkrotKontrWyn and copies each one into a row of the fixed 32-column table built by
 * ZwrocTabeleWierzytelnosci. In eFiks mode, a dictionary of KontrahentGlowny entries keyed by fiks
 * supplies the identity shown for each group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace SelroTro.PriroDor
{
    /// <summary>
    /// Klasa odpowiedzialna za agregację wierzytelności z dostawcami
    /// </summary>
    public class WierzytelnosciAgregacja : Dictionary<string, WierzytelnosciAgregacja.Wierzytelnosc>
    {
        /// <summary>
        /// Selects the grouping key in ZwrocKlucz. eFiks groups by the fiks string, while
        /// eKontrahent and eBezAgregacji both group by contractor id, so eBezAgregacji still merges
        /// all records of one contractor. Only eFiks turns on the identity replacement in
        /// DodajWierzytelnosc.
        /// </summary>
        public enum RodzajAgregacji
        {
            eKontrahent,
            eFiks,
            eBezAgregacji
        }

        public enum OpcjeSplacenia
        {
            Splacone,
            Niesplacone,
            SplatyCzesciowe,
            SplaconeICzesciowe,
            StanNaDzien
        }


        /// <summary>
        /// Looked up by fiks only in eFiks mode. In the other modes it is never read, so passing
        /// null there has no effect.
        /// </summary>
        Dictionary<string, KontrahentGlowny> _slownikKontrahentowGlownych = null;
        /// <summary>
        /// Read by both ZwrocKlucz and DodajWierzytelnosc, so every record added to one instance is
        /// grouped the same way.
        /// </summary>
        private RodzajAgregacji _wybranyRodzajAgregacji = RodzajAgregacji.eBezAgregacji;

        /// <summary>
        /// base(1000) only sets the dictionary's initial capacity, so up to about 1000 groups fit
        /// without resizing. It is not a limit. The KontrahentGlowny dictionary is kept by
        /// reference, so later changes the caller makes to it are seen by later DodajWierzytelnosc
        /// calls.
        /// </summary>
        public WierzytelnosciAgregacja( RodzajAgregacji rodzajAgregacji, Dictionary<string, KontrahentGlowny> slownikKontrahentowGl) : base(1000)
        {
            _wybranyRodzajAgregacji = rodzajAgregacji;
            _slownikKontrahentowGlownych = slownikKontrahentowGl;
        }

        /// <summary>
        /// Folds one record into the accumulator for its key. The identity values kontrId, fiks,
        /// import, skrotKontr, nip, symbol and nazwaFaktor are taken only when the key is first
        /// created. wartoscPln, wartoscNetto, wartoscVat, splaconaKwota, splaconaPln, wartoscWierz
        /// and wartoscplnWierz are summed from every record. rodzaj keeps the value of the last
        /// record.
        /// </summary>
        public void DodajWierzytelnosc(
            int kontrId, DateTime terminPlatnosci, DateTime dataWystawienia, string numer, decimal wartoscPln, decimal wartoscNetto,
            decimal wartoscVat, decimal splaconaKwota, string splaconaWart, string splaconaZn, string symbol, string uwagi, string nrFaktDostawcy,
            string skrotKontr, string fiks, string nazwaFaktor, string obsluga, string sposobPlatnosci, string trasaKod, DateTime dataSplaty, string spRodzaj,
            decimal splaconaPln, string import, string nip, string obslugaNaz, string rodzaj, int dokspId, int nrSposobuPlatnosci,
            int wierzId, decimal kursSp, decimal wartoscWierz, decimal wartoscplnWierz)
        {
            // Najpierw sprawdź czy w słowniku istnieje już pozycja dla aktualnego kontrahenta
            Wierzytelnosc wierz = null;
            // In eFiks mode fiks becomes the dictionary key, so it must not be null: a null key
            // makes ContainsKey throw ArgumentNullException.
            string klucz = ZwrocKlucz(fiks, kontrId);
            if (ContainsKey(klucz))
            {
                // Wierzytelnosc is a class, so the changes made to wierz below update the stored
                // entry without writing it back.
                wierz = this[klucz];
            }
            else
            {
                // First record for this key. Its identity fields stay for the whole group unless
                // the eFiks replacement below overwrites them. Example: in eFiks mode, contractors
                // 7 and 9 sharing fiks "A" land in one entry. Its SkrotKontrWyn comes from
                // whichever of them was added first, unless a KontrahentGlowny exists for "A".
                wierz = new Wierzytelnosc() { DataSplatyWyn = DateTime.MinValue, DataWystawienia = DateTime.MinValue, DokspIdWyn = 0, FiksWyn = fiks,
                    ImportWyn = import, KontrId = kontrId, SkrotKontrWyn = skrotKontr, NipWyn = nip, SymbolWyn = symbol, NazwaFaktorWyn = nazwaFaktor };
                this[klucz] = wierz;
            }

            // The amount fields are running sums over every record that shares the key.
            wierz.SplaconaKwotaWyn += splaconaKwota;
            wierz.SplaconaPlnWyn += splaconaPln;
            // For rodzaj "Z" only the PLN value is subtracted; net, VAT and the other amounts are
            // added with their given sign. Example: a record of 100 followed by a "Z" record of 30
            // leaves WartoscPln at 70.
            if (rodzaj == "Z")
            {
                wierz.WartoscPln += -wartoscPln;
            }
            else
            {
                wierz.WartoscPln += wartoscPln;
            }
            wierz.WartoscNetto += wartoscNetto;
            wierz.WartoscVat += wartoscVat;
            wierz.WartoscWierzWyn += wartoscWierz;
            wierz.WartoscplnWierzWyn += wartoscplnWierz;
            // Overwritten on every call, so the group ends up with the rodzaj of the last record
            // added.
            wierz.RodzajWyn = rodzaj;

            // Jeżeli widok agregacji jest ustawiony na agregację Fiksów - korekta nazwy i skrótu kontrahenta
            if (_wybranyRodzajAgregacji == RodzajAgregacji.eFiks)
            {
                // When fiks has no entry, the group keeps the identity taken from its first
                // record. When it has one, the same three values are rewritten on every record of
                // the group.
                KontrahentGlowny kontrahentGlowny = _slownikKontrahentowGlownych.ContainsKey(fiks) ? _slownikKontrahentowGlownych[fiks] : null;
                if (kontrahentGlowny != null)
                {
                    wierz.KontrId = kontrahentGlowny.KontrId;
                    wierz.SkrotKontrWyn = kontrahentGlowny.Skrot;
                    wierz.NipWyn = kontrahentGlowny.Nip;
                }
            }
        }

        /// <summary>
        /// Call this after all DodajWierzytelnosc calls. It reads the current totals without
        /// clearing them, so a repeat call returns the same rows plus any groups added since. With
        /// no records added it returns an empty table that still has the full schema.
        /// </summary>
        public DataTable ZwrocWierzytelnosciDaneZagregowane()
        {
            DataTable dt = ZwrocTabeleWierzytelnosci();

            // Rows come out ordered by SkrotKontrWyn using the default, culture-sensitive string
            // comparison, with null names first. The sort works on an enumerated sequence and
            // leaves the dictionary unchanged.
            foreach (KeyValuePair<string, Wierzytelnosc> kp in this.OrderBy(t=> t.Value.SkrotKontrWyn ))
            {
                var wierzSumaryczna = kp.Value;
                DataRow rw = dt.NewRow();
                // The row is attached before its cells are filled. Each assignment below converts
                // the value to its column's declared type, for example the int KontrId into the
                // Decimal kontr_id column.
                dt.Rows.Add(rw);
                // Indexes 0 to 31 must match the column order in ZwrocTabeleWierzytelnosci;
                // inserting a column there shifts every later index here.
                rw[0] = wierzSumaryczna.KontrId;
                rw[1] = wierzSumaryczna.TerminPlatnosci;
                rw[2] = wierzSumaryczna.DataWystawienia;
                // A null or empty number leaves this cell as DBNull rather than writing a value
                // into the numer column.
                if ( !string.IsNullOrEmpty(wierzSumaryczna.Numer) )
                {
                    rw[3] = wierzSumaryczna.Numer;
                }
                rw[4] = wierzSumaryczna.WartoscPln;
                rw[5] = wierzSumaryczna.WartoscNetto;
                rw[6] = wierzSumaryczna.WartoscVat;
                rw[7] = wierzSumaryczna.SplaconaKwotaWyn;
                rw[8] = wierzSumaryczna.SplaconaWartWyn;
                rw[9] = wierzSumaryczna.SplaconaZnWyn;
                rw[10] = wierzSumaryczna.SymbolWyn;
                rw[11] = wierzSumaryczna.UwagiWyn;
                rw[12] = wierzSumaryczna.NrFaktDostawcyWyn;
                rw[13] = wierzSumaryczna.SkrotKontrWyn;
                rw[14] = wierzSumaryczna.FiksWyn;
                rw[15] = wierzSumaryczna.NazwaFaktorWyn;
                rw[16] = wierzSumaryczna.ObslugaWyn;
                rw[17] = wierzSumaryczna.SposobPlatnosciWyn;
                rw[18] = wierzSumaryczna.TrasaKodWyn;
                rw[19] = wierzSumaryczna.DataSplatyWyn;
                rw[20] = wierzSumaryczna.SpRodzajWyn;
                rw[21] = wierzSumaryczna.SplaconaPlnWyn;
                rw[22] = wierzSumaryczna.ImportWyn;
                rw[23] = wierzSumaryczna.NipWyn;
                rw[24] = wierzSumaryczna.ObslugaNazWyn;
                rw[25] = wierzSumaryczna.RodzajWyn;
                rw[26] = wierzSumaryczna.DokspIdWyn;
                rw[27] = wierzSumaryczna.NrSposobuPlatnosciWyn;
                rw[28] = wierzSumaryczna.WierzIdWyn;
                rw[29] = wierzSumaryczna.KursSpWyn;
                rw[30] = wierzSumaryczna.WartoscWierzWyn;
                rw[31] = wierzSumaryczna.WartoscplnWierzWyn;
                

            }

            return dt;
        }

        /// <summary>
        /// Builds a new empty table with the same 32 columns on each call. Their names and types
        /// form the output schema, and the filling code addresses them only by position.
        /// </summary>
        private DataTable ZwrocTabeleWierzytelnosci()
        {
            return new DataTable("Wierzytelnosci")
            {
                Columns = { 
                            {"kontr_id", Type.GetType("System.Decimal")},
                            {"termin_platnosci", Type.GetType("System.DateTime")},
                            {"data_wystawienia", Type.GetType("System.DateTime")},
                            {"numer", Type.GetType("System.Decimal")},
                            {"wartosc_pln", Type.GetType("System.Decimal")},
                            {"wartosc_netto", Type.GetType("System.Decimal")},
                            {"wartosc_vat", Type.GetType("System.Decimal")},
                            {"splacona_kwota", Type.GetType("System.Decimal")},
                            {"splacona_wart", Type.GetType("System.String")},
                            {"splacona_zn", Type.GetType("System.Decimal")},
                            {"symbol_wal", Type.GetType("System.String")},
                            {"uwagi", Type.GetType("System.String")},
                            {"nr_fakt_dostawcy", Type.GetType("System.String")},
                            {"skrot_kontr", Type.GetType("System.String")},
                            {"fiks", Type.GetType("System.String")},
                            {"faktor", Type.GetType("System.String")},
                            {"obsluga", Type.GetType("System.String")},
                            {"sposob_platnosci", Type.GetType("System.String")},
                            {"trasa_kod", Type.GetType("System.String")},
                            {"data_splaty", Type.GetType("System.DateTime")},
                            {"sp_rodzaj", Type.GetType("System.String")},
                            {"splacona_pln", Type.GetType("System.Decimal")},
                            {"import", Type.GetType("System.String")},
                            {"NIP", Type.GetType("System.String")},
                            {"nazwisko_imie", Type.GetType("System.String")},
                            {"rodzaj", Type.GetType("System.String")},
                            {"doksp_id", Type.GetType("System.String")},
                            {"nr_sposobu_platnosci", Type.GetType("System.Decimal")},
                            {"wierz_id", Type.GetType("System.Decimal")},
                            {"kurs_sp", Type.GetType("System.Decimal")},
                            {"wartosc_wierz", Type.GetType("System.Decimal")},
                            {"wartoscpln_wierz", Type.GetType("System.Decimal")}
                          }
            };
        }

        
        /// <summary>
        /// eFiks keys by the fiks string; every other mode keys by the decimal text of kontrId, so
        /// 42 becomes "42". The mode is fixed per instance, so fiks keys and contractor keys never
        /// mix in one dictionary.
        /// </summary>
        private string ZwrocKlucz(string fiks, int kontrId)
        {
            return _wybranyRodzajAgregacji == RodzajAgregacji.eFiks ? fiks : kontrId.ToString();
        }


        /// <summary>
        /// Klasa odpowiedzialna za główny podmiot fiks
        /// </summary>
        public class KontrahentGlowny
        {
            /// <summary>
            /// In eFiks mode, KontrId, Skrot and Nip from this entry replace the matching fields of
            /// the group keyed by the same fiks.
            /// </summary>
            public int KontrId {get; set; }
            public string Skrot { get; set; }
            public string Fiks { get; set; }
            public string Nip { get; set; }
            public string Nazwa { get; set; }
        }

        /// <summary>
        /// Klasa odpowiedzialna za wierzytelność
        /// </summary>
        public class Wierzytelnosc
        {
            /// <summary>
            /// One accumulator per key. WartoscPln, WartoscNetto, WartoscVat, SplaconaKwotaWyn,
            /// SplaconaPlnWyn, WartoscWierzWyn and WartoscplnWierzWyn hold running sums. KontrId,
            /// SkrotKontrWyn, NipWyn, FiksWyn, ImportWyn, SymbolWyn and NazwaFaktorWyn hold the
            /// identity set when the group was created. RodzajWyn holds the last record's value.
            /// </summary>
            public int KontrId { get; set; }
            public DateTime TerminPlatnosci { get; set; }
            public DateTime DataWystawienia { get; set; }
            public string Numer { get; set; }
            public decimal WartoscPln { get; set; }
            public decimal WartoscNetto { get; set; }
            public decimal WartoscVat{ get; set; }
            public decimal SplaconaKwotaWyn { get; set; }
            public decimal SplaconaWartWyn { get; set; }
            public decimal SplaconaZnWyn { get; set; }
            public string SymbolWyn { get; set; }
            public string UwagiWyn { get; set; }
            public string NrFaktDostawcyWyn { get; set; }
            public string SkrotKontrWyn { get; set; }
            public string FiksWyn { get; set; }
            public string NazwaFaktorWyn { get; set; }
            public string ObslugaWyn { get; set; }
            public string SposobPlatnosciWyn { get; set; }
            public string TrasaKodWyn { get; set; }
            public DateTime DataSplatyWyn { get; set; }
            public string SpRodzajWyn { get; set; }
            public decimal SplaconaPlnWyn { get; set; }
            public string ImportWyn { get; set; }
            public string NipWyn { get; set; }
            public string ObslugaNazWyn { get; set; }
            public string RodzajWyn { get; set; }
            public int DokspIdWyn { get; set; }
            public int NrSposobuPlatnosciWyn { get; set; }
            public int WierzIdWyn { get; set; }
            public decimal KursSpWyn { get; set; }
            public decimal WartoscWierzWyn { get; set; }
            public decimal WartoscplnWierzWyn { get; set; }

        }
    }
}
