/*
 * Holds one article's rotation data (sales in three periods, stock, orders, packaging) and works
 * out from it a daily weighted average, a peak daily sale and a quantity to order rounded up to
 * whole pallets or packages. Callers must fill the periods, stock and packaging sizes before
 * calling PrzeliczRotacje. Any exclusion by rotation class must come afterwards, because
 * PrzeliczRotacje overwrites Zamowic. The same object is written as a semicolon CSV row matching
 * ExportNaglowkowCSV, and as a pipe-separated transport string that ImportTransportWS reads back
 * field by field.
 */
using System.Collections.Generic;

namespace SelroTro.PriroDor
{
    public class CLRotacja
    {
        /// <summary>
        /// Starts as an empty list, so callers can add positions without a null check;
        /// ListaIdMagazynow, by contrast, stays null until set.
        /// </summary>
        private List<CLPozycjaRotacji> listaPozycji = new List<CLPozycjaRotacji>();
        public List<CLPozycjaRotacji> ListaPozycji { get { return listaPozycji; } set { listaPozycji = value; } }
        private List<int> listaIdMagazynow;
        public List<int> ListaIdMagazynow { get { return listaIdMagazynow; } set { listaIdMagazynow = value; } }
        private int artId;
        public int ArtId { get { return artId; } set { artId = value; } }
        private string prefiks;
        public string Prefiks { get { return prefiks; } set { prefiks = value; } }
        private string indeks;
        public string Indeks { get { return indeks; } set { indeks = value; } }
        private string nazwa;
        public string Nazwa { get { return nazwa; } set { nazwa = value; } }
        private string rotacja;
        /// <summary>
        /// A null class is returned as an empty string, so the CSV and transport exports never
        /// write the text "null" and exclusion comparisons see an empty value.
        /// </summary>
        public string Rotacja { get { if (rotacja == null) { return string.Empty; } return rotacja; } set { rotacja = value; } }
        private decimal srednia;
        public decimal Srednia { get { return srednia; } set { srednia = value; } }
        private decimal stanZamowiony;
        public decimal StanZamowiony { get { return stanZamowiony; } set { stanZamowiony = value; } }
        private decimal zamowic;
        public decimal Zamowic { get { return zamowic; } set { zamowic = value; } }
        private decimal cenaZakupu;
        public decimal CenaZakupu { get { return cenaZakupu; } set { cenaZakupu = value; } }
        private decimal okres1;
        public decimal Okres1 { get { return okres1; } set { okres1 = value; } }
        private decimal okres2;
        public decimal Okres2 { get { return okres2; } set { okres2 = value; } }
        private decimal okres3;
        public decimal Okres3 { get { return okres3; } set { okres3 = value; } }
        private decimal stanMinimalny;
        public decimal StanMinimalny { get { return stanMinimalny; } set { stanMinimalny = value; } }
        private decimal stanMagazynu;
        public decimal StanMagazynu { get { return stanMagazynu; } set { stanMagazynu = value; } }
        private decimal sprzedazMax;
        public decimal SprzedazMax { get { return sprzedazMax; } set { sprzedazMax = value; } }
        private decimal iloscWOpakowaniu;
        public decimal IloscWOpakowaniu { get { return iloscWOpakowaniu; } set { iloscWOpakowaniu = value; } }
        private decimal iloscWPalecie;
        public decimal IloscWPalecie { get { return iloscWPalecie; } set { iloscWPalecie = value; } }
        private decimal zwroty1;
        public decimal Zwroty1 { get { return zwroty1; } set { zwroty1 = value; } }
        private decimal zwroty2;
        public decimal Zwroty2 { get { return zwroty2; } set { zwroty2 = value; } }
        private decimal zwroty3;
        public decimal Zwroty3 { get { return zwroty3; } set { zwroty3 = value; } }
        private bool edycja;
        public bool Edycja { get { return edycja; } set { edycja = value; } }
        private bool select;
        public bool Select { get { return select; } set { select = value; } }
        public decimal StanPzD { get; set; }
        public System.DateTime DataOstatniejPZ { get; set; }
        public int NrWalutyBazowej { get; set; }
        public decimal CenaBazowa { get; set; }
        private decimal sprzedazUtracona;
        public decimal SprzedazUtracona { get { return sprzedazUtracona; } set { sprzedazUtracona = value; } }

        /// <summary>
        /// okres is the length of one period, dostawa and zapas are multiples of that daily rate.
        /// Passing okres 0 makes both divisions throw DivideByZeroException.
        /// </summary>
        public void PrzeliczRotacje(int okres, int dostawa, int zapas)
        {
            // Weights the periods 3:2:1 and divides by okres*6 to get a daily rate, e.g. Okres1
            // 30, Okres2 20, Okres3 10, okres 30: (90+40+10)/180 = 0.777… rounded to 0.78.
            Srednia = System.Math.Round(((3 * Okres1) + (2 * Okres2) + Okres3) / (okres * 6), 2);
            // Starts from Okres1 and takes Okres2 or Okres3 in turn when the value held so far is
            // below that period's absolute value; with 30, 20, 10 it stays 30.
            decimal maxRot = Okres1;
            if (maxRot < System.Math.Abs(Okres2))
                maxRot = Okres2;
            if (maxRot < System.Math.Abs(Okres3))
                maxRot = Okres3;
            // With maxRot 30 and okres 30 this gives a peak of 1.00 per day.
            SprzedazMax = System.Math.Round(maxRot / okres, 2);
            decimal iloscDoZamowienia;
            // With no stock the peak daily sale is used instead of the average, so an article that
            // has run out is ordered against its best period.
            if (StanMagazynu == 0)
            {
                // E.g. SprzedazMax 1.00, zapas 10, dostawa 5, StanZamowiony 4: 1*15-4 = 11, which
                // is then rounded up to the packaging.
                iloscDoZamowienia = System.Math.Abs(SprzedazMax) * (zapas + dostawa) - StanZamowiony;
                if (iloscDoZamowienia > 0)
                    Zamowic = WyrownanieDoOpakowania(IloscWOpakowaniu, IloscWPalecie, iloscDoZamowienia);
                else
                    Zamowic = 0;
            }
            else
            {
                // Net need over zapas+dostawa days after stock and open orders; e.g. Srednia 0.78,
                // zapas 10, dostawa 5, stock 2, ordered 0: 11.7-2 = 9.7.
                iloscDoZamowienia = System.Math.Abs(Srednia) * (zapas + dostawa) - StanMagazynu - StanZamowiony;
                if (iloscDoZamowienia > 0)
                {
                    // albo system ma zamawiac tylko w ramach dostawy bieżącej i ewentualnie braków minimalnych,
                    // albo zamawiasz ma przewidywac tak, żeby zawsze / i po dostawie / był towar
                    if ((System.Math.Abs(Srednia) * dostawa - StanMagazynu - StanZamowiony) > 0)
                    {
                        // system ma zamawiac tylko w ramach dostawy bieżącej i ewentualnie braków minimalnych,
                        Zamowic = WyrownanieDoOpakowania(IloscWOpakowaniu, IloscWPalecie, (System.Math.Abs(Srednia) * (zapas + dostawa)));
                    }
                    else
                    {
                        // albo zamawiasz ma przewidywac tak, żeby zawsze / i po dostawie / był towar
                        Zamowic = WyrownanieDoOpakowania(IloscWOpakowaniu, IloscWPalecie, iloscDoZamowienia);
                    }
                }
                else
                    Zamowic = 0;
            }
        }

        /// <summary>
        /// Rounds ilosc up to a whole number of pallets when a pallet size is set, otherwise to
        /// whole packages. The pallet size wins even when a package size is also given.
        /// </summary>
        private decimal WyrownanieDoOpakowania(decimal ileWOpakowaniu, decimal ilWPalecie, decimal ilosc)
        {

            decimal ret = 0;
            decimal pomRet = 0;
            // Example with a pallet of 40 and ilosc 11.7: 0.2925 has a fraction, so the result is
            // one pallet, 40.
            if (ilWPalecie != 0)
            {
                pomRet = ilosc / ilWPalecie;
                ret = 0;
                // A fractional remainder adds one more unit; an exact multiple is kept as it is.
                if ((pomRet - System.Math.Floor(pomRet)) > 0)
                {
                    ret = (System.Math.Floor(pomRet) + 1) * ilWPalecie;
                }
                else
                {
                    ret = pomRet * ilWPalecie;
                }
                // Decimal rounding to 0 places uses banker's rounding, which only matters when the
                // size itself has a fraction.
                return System.Math.Round(ret, 0);
            }
            else
            {
                // A zero package size is treated as 1, so the quantity is rounded up to a whole
                // number, e.g. 11.7 becomes 12; with a package of 6 it is 1.95, giving 2*6 = 12.
                if (ileWOpakowaniu == 0)
                    ileWOpakowaniu = 1;
                pomRet = ilosc / ileWOpakowaniu;
                ret = 0;
                if ((pomRet - System.Math.Floor(pomRet)) > 0)
                {
                    ret = (System.Math.Floor(pomRet) + 1) * ileWOpakowaniu;
                }
                else
                {
                    ret = pomRet * ileWOpakowaniu;
                }
                return System.Math.Round(ret, 0);
            }
        }

        /// <summary>
        /// listaRotacji is a comma-separated list of classes, e.g. "A, B," becomes "A, B" and
        /// splits into "A" and " B". Each entry is trimmed before the comparison, and the first
        /// match sets the order quantity to 0. A null list throws, and a position with no class is
        /// never excluded.
        /// </summary>
        public void WykluczWybraneRotacjezZamowienia(string listaRotacji)
        {
            List<string> rotacje = new List<string>();
            listaRotacji = listaRotacji.Trim(',');
            rotacje.AddRange(listaRotacji.Split(','));
            foreach (string r in rotacje)
            {
                if (!System.String.IsNullOrEmpty(rotacja) && rotacja == r.Trim())
                {
                    zamowic = 0;
                    return;
                }
            }
        }

        /// <summary>
        /// Public entry for rounding any quantity with this article's own pallet and package sizes.
        /// </summary>
        public decimal DoOpakowania(decimal ile)
        {
            return WyrownanieDoOpakowania(iloscWOpakowaniu, iloscWPalecie, ile);
        }

        /// <summary>
        /// Builds one CSV row of 18 semicolon-separated columns in the same order as
        /// ExportNaglowkowCSV, ending in CRLF. Text fields and the date are quoted, numbers are
        /// not. Numbers and the date are written through string concatenation, so they follow the
        /// current culture's format.
        /// </summary>
        public string ExportPozycjiDoCSV()
        {
            System.Text.StringBuilder exportLine = new System.Text.StringBuilder();
            exportLine.Append('\"' + Prefiks + '\"' + ';');
            // Indeks
            exportLine.Append('\"' + Indeks + '\"' + ';');
            // Nazwa Towaru
            exportLine.Append('\"' + Nazwa + '\"' + ';');
            // Rotacja 
            exportLine.Append('\"' + Rotacja + '\"' + ';');
            // Średnia
            exportLine.Append(Srednia + ";");
            // Stan całkowity
            exportLine.Append(StanMagazynu + ";");
            // Ilosć w opakowaniu
            exportLine.Append(IloscWOpakowaniu + ";");
            // Ilosć w Palecie
            exportLine.Append(IloscWPalecie + ";");
            // Stan minimalny
            exportLine.Append(StanMinimalny + ";");
            // Sprzedaż utracona
            exportLine.Append(SprzedazUtracona + ";");
            // Stan w PzD
            exportLine.Append(StanPzD + ";");
            // Data OstatniejPZ
            exportLine.Append("\"" + DataOstatniejPZ + "\"" + ";");
            // Cena zakupu
            exportLine.Append(CenaZakupu + ";");
            // Okres 1
            exportLine.Append(Okres1 + ";");
            // Okres 2
            exportLine.Append(Okres2 + ";");
            // Okres 3
            exportLine.Append(Okres3 + ";");
            // Stan zamowiony
            exportLine.Append(StanZamowiony + ";");
            // Zamowic z dostawy
            exportLine.Append(Zamowic);
            // Each row carries its own line break, so rows can be appended one after another under
            // the header.
            exportLine.Append("\r\n");
            return exportLine.ToString();
        }

        /// <summary>
        /// Header row whose 18 column titles line up one for one with the values of
        /// ExportPozycjiDoCSV; both must change together.
        /// </summary>
        public string ExportNaglowkowCSV()
        {
            System.Text.StringBuilder naglowki = new System.Text.StringBuilder();
            naglowki.Append("Prefiks" + ';');
            naglowki.Append("Indeks" + ';');
            naglowki.Append("Nazwa" + ';');
            naglowki.Append("Rotacja" + ';');
            naglowki.Append("Średnia" + ';');
            naglowki.Append("Stan całkowity" + ';');
            naglowki.Append("Opakowanie" + ';');
            naglowki.Append("Paleta" + ';');
            naglowki.Append("Stan minimalny" + ';');
            naglowki.Append("Sprzedaż utracona" + ';');
            naglowki.Append("Stan PzD" + ';');
            naglowki.Append("Data PZ" + ';');
            naglowki.Append("Cena zakupu" + ';');
            naglowki.Append("Okres 1" + ';');
            naglowki.Append("Okres 2" + ';');
            naglowki.Append("Okres 3" + ';');
            naglowki.Append("Zamówione" + ';');
            naglowki.Append("Zamowic");
            naglowki.Append("\r\n");
            return naglowki.ToString();
        }

        /// <summary>
        /// Writes 20 pipe-separated fields in the exact order that ImportTransportWS reads them by
        /// index. Pallet size, lost sales and the last PZ date are not carried.
        /// </summary>
        public string ExportTransportWS()
        {
            System.Text.StringBuilder transportLine = new System.Text.StringBuilder();
            transportLine.Append(ArtId.ToString());
            transportLine.Append('|');
            transportLine.Append(Prefiks);
            transportLine.Append('|');
            transportLine.Append(Indeks);
            transportLine.Append('|');
            // Pipes inside the name become spaces so the name cannot add a field; a null Nazwa
            // throws here.
            transportLine.Append(Nazwa.Replace('|', ' '));
            transportLine.Append('|');
            transportLine.Append(this.Rotacja);
            transportLine.Append('|');
            // Decimals use the current culture's ToString, and the import parses with the current
            // culture, so both ends must use the same one.
            transportLine.Append(Srednia.ToString());
            transportLine.Append('|');
            transportLine.Append(StanZamowiony.ToString());
            transportLine.Append('|');
            transportLine.Append(Zamowic.ToString());
            transportLine.Append('|');
            transportLine.Append(CenaZakupu.ToString());
            transportLine.Append('|');
            transportLine.Append(Okres1.ToString());
            transportLine.Append('|');
            transportLine.Append(Okres2.ToString());
            transportLine.Append('|');
            transportLine.Append(Okres3.ToString());
            transportLine.Append('|');
            transportLine.Append(StanMinimalny.ToString());
            transportLine.Append('|');
            transportLine.Append(StanMagazynu.ToString());
            transportLine.Append('|');
            transportLine.Append(SprzedazMax.ToString());
            transportLine.Append('|');
            transportLine.Append(IloscWOpakowaniu.ToString());
            transportLine.Append('|');
            transportLine.Append(Zwroty1.ToString());
            transportLine.Append('|');
            transportLine.Append(Zwroty2.ToString());
            transportLine.Append('|');
            transportLine.Append(Zwroty3.ToString());
            transportLine.Append('|');
            transportLine.Append(StanPzD.ToString());
            return transportLine.ToString();
        }

        /// <summary>
        /// Rebuilds a position from ExportTransportWS output. It returns null as soon as the id or
        /// any numeric field fails to parse. Fewer than 20 fields throw IndexOutOfRangeException
        /// instead, and a null string throws at Split.
        /// </summary>
        public static CLRotacja ImportTransportWS(string wzorzec)
        {
            string[] parametry = wzorzec.Split('|');
            CLRotacja ret = new CLRotacja();
            int outI;
            if (!int.TryParse(parametry[0], out outI))
                return null;
            ret.ArtId = outI;
            ret.Prefiks = parametry[1];
            ret.Indeks = parametry[2];
            ret.Nazwa = parametry[3];
            ret.Rotacja = parametry[4];
            decimal outDec;
            if (!decimal.TryParse(parametry[5], out outDec))
                return null;
            ret.Srednia = outDec;
            if (!decimal.TryParse(parametry[6], out outDec))
                return null;
            ret.StanZamowiony = outDec;
            if (!decimal.TryParse(parametry[7], out outDec))
                return null;
            ret.Zamowic = outDec;
            if (!decimal.TryParse(parametry[8], out outDec))
                return null;
            ret.CenaZakupu = outDec;
            if (!decimal.TryParse(parametry[9], out outDec))
                return null;
            ret.Okres1 = outDec;
            if (!decimal.TryParse(parametry[10], out outDec))
                return null;
            ret.Okres2 = outDec;
            if (!decimal.TryParse(parametry[11], out outDec))
                return null;
            ret.Okres3 = outDec;
            if (!decimal.TryParse(parametry[12], out outDec))
                return null;
            ret.StanMinimalny = outDec;
            if (!decimal.TryParse(parametry[13], out outDec))
                return null;
            ret.StanMagazynu = outDec;
            if (!decimal.TryParse(parametry[14], out outDec))
                return null;
            ret.SprzedazMax = outDec;
            if (!decimal.TryParse(parametry[15], out outDec))
                return null;
            ret.IloscWOpakowaniu = outDec;
            if (!decimal.TryParse(parametry[16], out outDec))
                return null;
            ret.Zwroty1 = outDec;
            if (!decimal.TryParse(parametry[17], out outDec))
                return null;
            ret.Zwroty2 = outDec;
            if (!decimal.TryParse(parametry[18], out outDec))
                return null;
            ret.Zwroty3 = outDec;
            if (!decimal.TryParse(parametry[19], out outDec))
                return null;
            ret.StanPzD = outDec;
            return ret;
        }

    }
}
