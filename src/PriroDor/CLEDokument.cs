namespace SelroTro.PriroDor
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data;
    using System.Xml.Serialization;

    /// <summary>
    /// Klasa dokumentu
    /// </summary>
    public class CLEDokument
    {
        #region Fields

        /// <summary>
        /// Id dokumnetu w bazie
        /// </summary>
        private int _idDokument;

        /// <summary>
        /// Numer dokumnetu
        /// </summary>
        private string _numer;

        /// <summary>
        /// Data wystawienia
        /// </summary>
        private string _dataWystawienia;

        /// <summary>
        /// Termin płatności
        /// </summary>
        private string _terminPlatnosci;

        /// <summary>
        /// Data sprzedaży
        /// </summary>
        private string _dataSprzedazy;

        /// <summary>
        /// Rodzaj dokumnetu
        /// </summary>
        private string _rodzaj;

        /// <summary>
        /// Rodzaj dokumnetu
        /// </summary>
        private string _rodzajKrotki;

        /// <summary>
        /// Waluta
        /// </summary>
        private string _waluta;

        /// <summary>
        /// Sposób płatności
        /// </summary>
        private string _sposobPlatnosci;

        /// <summary>
        /// Rachunek bankowy
        /// </summary>
        private string _rachunekBankowy;

        /// <summary>
        /// Wartość netto
        /// </summary>
        private string _strNetto;

        /// <summary>
        /// Wartość VAT
        /// </summary>
        private string _strVat;

        /// <summary>
        /// Wartość brutto
        /// </summary>
        private string _strBrutto;

        /// <summary>
        /// Upust
        /// </summary>
        private decimal _upust;

        /// <summary>
        /// Id kontrahenta
        /// </summary>
        private int _kontrId;

        /// <summary>
        /// Powód korekty
        /// </summary>
        private string _tytulKorekty;

        /// <summary>
        /// Dodatkowa informacja, wyroźniający fakrutę do której ta korekta się będzie dowiązywała
        /// </summary>
        private int _idPowiazanego;

        #endregion

        #region Properties

        /// <summary>
        /// Id dokumnetu w bazie
        /// </summary>
        public int IdDokument
        {
            get { return _idDokument; }
            set { _idDokument = value; }
        }

        /// <summary>
        /// Numer dokumnetu
        /// </summary>
        public string Numer
        {
            get { return _numer; }
            set { _numer = value; }
        }

        /// <summary>
        /// Data wystawienia
        /// </summary>
        public string DataWystawienia
        {
            get { return _dataWystawienia; }
            set { _dataWystawienia = value; }
        }

        /// <summary>
        /// Termin płatności
        /// </summary>
        public string TerminPlatnosci
        {
            get { return _terminPlatnosci; }
            set { _terminPlatnosci = value; }
        }

        /// <summary>
        /// Data sprzedaży
        /// </summary>
        public string DataSprzedazy
        {
            get { return _dataSprzedazy; }
            set { _dataSprzedazy = value; }
        }

        /// <summary>
        /// Rodzaj dokumnetu
        /// </summary>
        public string Rodzaj
        {
            get { return _rodzaj; }
            set
            {
                // Only the exact, case-sensitive codes "F" and "K" are expanded to full names.
                // Anything else, including null or empty, is stored as is. Assigning the getter's
                // result back leaves it unchanged, because the full names never equal these codes.
                if (value == "F")
                {
                    _rodzaj = "Faktura VAT";
                }
                else
                    if (value == "K")
                    {
                        _rodzaj = "Faktura Korygująca VAT";
                    }
                    else
                        _rodzaj = value;
            }
        }

        /// <summary>
        /// Rodzaj dokumnetu
        /// </summary>
        public string RodzajKrotki
        {
            get { return _rodzajKrotki; }
            set { _rodzajKrotki = value; }
        }

        /// <summary>
        /// Waluta
        /// </summary>
        public string Waluta
        {
            get { return _waluta; }
            set { _waluta = value; }
        }

        /// <summary>
        /// Sposób płatności
        /// </summary>
        public string SposobPlatnosci
        {
            get { return _sposobPlatnosci; }
            set { _sposobPlatnosci = value; }
        }

        /// <summary>
        /// Rachunek bankowy
        /// </summary>
        public string RachunekBankowy
        {
            get { return _rachunekBankowy; }
            set { _rachunekBankowy = value; }
        }

        /// <summary>
        /// Wartość netto
        /// </summary>
        public string StrNetto
        {
            get { return _strNetto; }
            set { _strNetto = value; }
        }

        /// <summary>
        /// Wartość VAT
        /// </summary>
        public string StrVat
        {
            get { return _strVat; }
            set { _strVat = value; }
        }

        /// <summary>
        /// Wartość brutto
        /// </summary>
        public string StrBrutto
        {
            get { return _strBrutto; }
            set { _strBrutto = value; }
        }

        /// <summary>
        /// Upust
        /// </summary>
        public decimal Upust
        {
            get { return _upust; }
            set { _upust = value; }
        }

        /// <summary>
        /// Id kontrahenta
        /// </summary>
        public int KontrId
        {
            get { return _kontrId; }
            set { _kontrId = value; }
        }

        /// <summary>
        /// Powód korekty
        /// </summary>
        public string TytulKorekty
        {
            get { return _tytulKorekty; }
            set { _tytulKorekty = value; }
        }

        /// <summary>
        /// Dodatkowa informacja, wyroźniający fakrutę do której ta korekta się będzie dowiązywała
        /// </summary>
        public int IdPowiazanego
        {
            get { return _idPowiazanego; }
            set { _idPowiazanego = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CLEDokument(DataRow dok)
        {
            //Id dokument standardowego
            IdDokument = Convert.ToInt32(dok["DOKSP_ID"]);

            // DOKSP_ID above has no DBNull check, so it must be present and numeric or the
            // constructor throws. Text columns are read with ToString, so DBNull gives an empty
            // string. Dates and amounts are kept as text formatted by the current culture.
            Numer = (dok["NUMER"]).ToString();
            DataWystawienia = (dok["DATA_WYSTAWIENIA"]).ToString();
            TerminPlatnosci = (dok["TERMIN_PLATNOSCI"]).ToString();
            // RodzajKrotki must keep the raw code because the Rodzaj setter replaces "F" and "K"
            // with long names. The branches below test RodzajKrotki, not Rodzaj.
            RodzajKrotki = (dok["RODZAJ"]).ToString();
            Rodzaj = (dok["RODZAJ"]).ToString();
            StrNetto = (dok["NETTO"]).ToString();
            StrVat = (dok["VAT"]).ToString();
            StrBrutto = (dok["BRUTTO"]).ToString();
            Waluta = (dok["WALUTA"]).ToString();
            SposobPlatnosci = (dok["SPOSOB_PLATNOSCI"]).ToString();
            RachunekBankowy = (dok["RACHUNEK"]).ToString();
            // A null contractor id becomes 0, so 0 here cannot be told apart from a missing
            // contractor.
            KontrId = Convert.IsDBNull(dok["KONTR_ID"]) ? 0 : Convert.ToInt32(dok["KONTR_ID"]);

            //dla dokumentu korekty
            if (RodzajKrotki == "K")
            {
                //Powód korekty
                try
                {
                    // A null id counts as 0. Only 1 and 2 map to a title. Any other number leaves
                    // TytulKorekty null and does not fall back to the document text.
                    int nr = Convert.IsDBNull(dok["TYTUL_KOREKTY_ID"]) ? 0 : Convert.ToInt32(dok["TYTUL_KOREKTY_ID"]);

                    if (nr == 1)
                    {
                        // Zwrot towaru
                        TytulKorekty = "Zwrot towaru";
                    }
                    else
                        if (nr == 2)
                        {
                            //Zmiana ceny
                            TytulKorekty = "Zmiana ceny";
                        }
                }
                catch
                {
                    // Reached when reading or converting TYTUL_KOREKTY_ID throws, for example a
                    // missing column or a non-numeric value. An exception here is not caught, so
                    // TEKST_DOKUMENTU must then exist.
                    TytulKorekty = (dok["TEKST_DOKUMENTU"]).ToString();
                }

                //Dodatkowa informacja, wyroźniający fakrutę do której ta korekta się będzie dowiązywała
                IdPowiazanego = Convert.IsDBNull(dok["ID_POWIAZANEGO"]) ? 0 : Convert.ToInt32(dok["ID_POWIAZANEGO"]);
            }
            else
                //dla faktury
                if (RodzajKrotki == "F")
                {
                    // Filled only for invoices. For other kinds DataSprzedazy stays null and Upust
                    // 0, while IdPowiazanego is set only for corrections. A null SKONTO gives 0.
                    // DATA_TRANSAKCJI and SKONTO must exist in rows whose RODZAJ is "F".
                    DataSprzedazy = (dok["DATA_TRANSAKCJI"]).ToString();
                    Upust = Convert.IsDBNull(dok["SKONTO"]) ? 0 : Convert.ToDecimal((dok["SKONTO"]));
                }
        }
        #endregion

    }
}
