/*
 * Decides, for each invoice-like document, how it should be printed and produces the print jobs
 * for it. PcId turns the two stored print identifiers into a small name/value table.
 * CLWydrukiPrzed runs one decision routine, dajZnacznikiDlaFAiFKZiFPR, from either of its
 * parameterised constructors, filling the state, target identifier, output mode and the letter
 * used in the PDF file name. Its KopiujJako* methods then derive extra jobs such as a proforma, a
 * PDF original or paper and PDF copies. CLListaWydruki sorts a list of these objects, adds the
 * derived jobs in a fixed order per document kind and can point the jobs at the local computer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;

using SelroTro.Ogolne;

namespace SelroTro.WydrukiZbiorcze
{
    /// <summary>
    /// Xml na identyfikatory
    /// </summary>
    [XmlType(TypeName = "PcId")]
    public class PcId
    {
        /// <summary>
        /// Identyfikator serwera na PDF
        /// </summary>
        [XmlElement("identyfikatorPDF")]
        public string IdentyfikatorPDF { get; set; }

        /// <summary>
        /// Identyfikator serwera na magazyn
        /// </summary>
        [XmlElement("identyfikatorMagazyn")]
        public string IdentyfikatorMagazyn { get; set; }

        /// <summary>
        /// Pusty konstruktor
        /// </summary>
        public PcId() { }

        /// <summary>
        /// Pobiera identyfikatory z PC
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable ZwrocIdentyfikatory(string sciezka)
        {
            // ZwrocDane on the given path supplies the PcId object; its two identifier strings
            // become the values of the table rows below.
            SerializerMoto<PcId> ser = new SerializerMoto<PcId>();
            PcId pc = ser.ZwrocDane(sciezka);

            // The table has three columns, but each row below fills only Nazwa and PcId, so
            // IdentLok stays DBNull in both rows.
            DataTable dtIdentyfikatory = new DataTable("Tabela_PcId");
            dtIdentyfikatory.Columns.Add(new DataColumn("Nazwa"));
            dtIdentyfikatory.Columns.Add(new DataColumn("PcId"));
            dtIdentyfikatory.Columns.Add(new DataColumn("IdentLok"));

            // The names "IdentPDF" and "IdentMag" are the same keys that
            // pobierzIdentyfikatoryWydruku later looks up in CLOgolne.IdentyfikatorWydrZb, so
            // changing them here means changing them there too.
            dtIdentyfikatory.Rows.Add(new object[] { "IdentPDF", pc.IdentyfikatorPDF});
            dtIdentyfikatory.Rows.Add(new object[] { "IdentMag", pc.IdentyfikatorMagazyn});

            return dtIdentyfikatory;
        }
    }

    /// <summary>
    /// Kontrahent specjalny
    /// </summary>
    public class KontrahentSpecjalny
    {
        #region Parametry

        /// <summary>
        /// Id kontrahenta
        /// </summary>
        public int KontrId { get; set; }

        /// <summary>
        /// Rodzaj dokumentu (F, # - FAR)
        /// </summary>
        public char RodzajDokumentu { get; set; }

        /// <summary>
        /// Oznacznik na nazwie pliku PDF
        /// </summary>
        public char Znacznik { get; set; }

        #endregion

        #region Konstruktor

        /// <summary>
        /// Zwykly konstruktor
        /// </summary>
        /// <param name="_kontrId"></param>
        /// <param name="_rodzajDokumentu"></param>
        /// <param name="_znacznik"></param>
        public KontrahentSpecjalny(int _kontrId, char _rodzajDokumentu, char _znacznik)
        {
            // Only KontrId and Znacznik are read by the code shown: dajZnacznikFa compares KontrId
            // with the document's contractor and, on a match, uses Znacznik as the file-name
            // letter; RodzajDokumentu is stored but not compared there.
            this.KontrId = _kontrId;
            this.RodzajDokumentu = _rodzajDokumentu;
            this.Znacznik = _znacznik;
        }

        /// <summary>
        /// Pusty konstruktor
        /// </summary>
        public KontrahentSpecjalny()
        {
        }
        #endregion
    }

    /// <summary>
    /// Klasa przed wydrukiem
    /// </summary>
    public class CLWydrukiPrzed
    {
        #region Parametry

        /// <summary>
        /// Stan po, id pdf-a
        /// </summary>
        private string pcIdPdf;

        /// <summary>
        /// Stan po, id magazynu
        /// </summary>
        private string pcIdOryginal;

        /// <summary>
        /// Id magazynu lokalnego
        /// </summary>
        public string PcIdOryginalLok { get; set; }

        /// <summary>
        /// Numer dokumentu
        /// </summary>
        public string NumerDokumentu { get; set; }

        /// <summary>
        /// Skrót kontrahenta
        /// </summary>
        public string SkrotKontrahenta { get; set; }

        /// <summary>
        /// Id dokumentu
        /// </summary>
        public int DokId { get; set; }

        /// <summary>
        /// Data wystawienia dokumentu
        /// </summary>
        public DateTime DataWystawienia { get; set; }

        /// <summary>
        /// Czy jest ekofaktura, czyli czy skrot jest daty wystawienia waluty CzEkoFak
        /// </summary>
        public bool CzyEkofaktura { get; set; }

        /// <summary>
        /// Czy dokument jest dodrukiem
        /// </summary>
        public bool Dodruk { get; set; }

        /// <summary>
        /// Uwagi do dokumentu dodruku
        /// </summary>
        public string Uwagi { get; set; }

        /// <summary>
        /// Stan po wydrukowaniu tutaj na 2 miejscu po nazwie Pdf 
        /// </summary>
        public char StanPo { get; set; }

        /// <summary>
        /// Stan wydrukowania dokumentu w dbo.Dokument
        /// </summary>
        public char StanWydrukowania { get; set; }

        /// <summary>
        /// Stan po wydrukowaniu na dokumencie babelkiem
        /// </summary>
        public char StanPoDokument { get; set; }

        /// <summary>
        /// Czy drukujeny ma byc proforma
        /// </summary>
        public bool DrukujProforma { get; set; }

        /// <summary>
        /// Czy drukowana jest proforma
        /// </summary>
        public bool Proforma { get; set; }

        /// <summary>
        /// Czy drukujemy orignaly do PDF'a
        /// </summary>
        public bool DrukujOryginalPDF { get; set; }

        /// <summary>
        /// Czy drukujemy orginal do pdfa
        /// </summary>
        public bool OryginalPDF { get; set; }

        /// <summary>
        /// Znacznik na nazwie pliku PDF
        /// </summary>
        public char Znacznik { get; set; }

        /// <summary>
        /// Do kogo ma byc przeslany wydruk
        /// </summary>
        public string PcId { get; set; }

        /// <summary>
        /// Czy naleacy zmienic stan wydruku dokumentu w bazie
        /// </summary>
        public bool ZmienStanWydrukuWBazie { get; set; }

        /// <summary>
        /// Rodzaj dokumentu (FAdo LUB FKZ), jeżeli taki jest
        /// </summary>
        public char RodzajDokumentu { get; set; }

        /// <summary>
        /// Priorytet przesylki
        /// </summary>
        public string Priorytet { get; set; }

        /// <summary>
        /// Data wystawienia PDF'a
        /// </summary>
        public DateTime PdfFakturaData { get; set; }

        /// <summary>
        /// Czy wydruk ma był drukowany z orginalem
        /// </summary>
        public bool DrukujKopiaZOryginalem { get; set; }

        /// <summary>
        /// Znacznik dokumentu
        /// </summary>
        public int ZnacznikDokument { get; set; }

        /// <summary>
        /// Sposob druku
        /// </summary>
        public char DrukPDF { get; set; }

        /// <summary>
        /// Sposob platnosci oraz jej znacznik //ostatnie 3 cyfry z KONTRAHENT.sposob_platnosci
        /// </summary>
        public string SposobPlatnosci;
        
        /// <summary>
        /// Sposob platnosci znacznik przechowuje pierwsze trzy cyfry z KONTRAHENT.sposob_platnosci
        /// </summary>
        public char SposobPlatnosciZnacznik { get; set; }

        /// <summary>
        /// Stan dla kopii
        /// </summary>
        public enum Stan
        {
            /// <summary>
            /// The enum members hold char literals, so casting a member to char, as the code does
            /// everywhere, gives the letter that is stored in StanPo, StanPoDokument and
            /// StanWydrukowania, for example (char)Stan.KOPIA is 'K'.
            /// </summary>
            ORYGINAL = 'O', KOPIA = 'K', PROFORMA = 'P', DOKUMENT_WYSTAWIONY_ELEKTRONICZNIE = 'E', DOKUMENT_ANULOWANY = 'A'
        }

        /// <summary>
        /// Znaczniki FKZ nr. w nazwie PDF-a
        /// </summary>
        private enum ZnacznikFKZ
        {
            /// <summary>
            /// These letters become Znacznik for '@' documents; dajZnacznikFKZ chooses among them
            /// by currency, the e-invoice flag and rodzaj_zb.
            /// </summary>
            KRAJOWA = 'P',
            NIEKRAJOWA = 'N',
            ZE_SKONTEM_TERMINOWYM = 'S',
            KRAJOWA_PAPIER = 'O'
        }

        /// <summary>
        /// Znaczniki nr.w nazwie PDF-a
        /// </summary>
        private enum ZnacznikFa
        {
            /// <summary>
            /// These letters become Znacznik for 'F' and '6' documents; dajZnacznikFa chooses by
            /// currency and country kind, and a matching KontrahentSpecjalny can replace the result
            /// with any letter.
            /// </summary>
            KRAJOWA = 'K',
            EKSPORTOWA_PLN = 'E',
            KRAJOWA_WALUTA_OBCA = 'W',
            EKSPORTOWA = 'F'
        }

        /// <summary>
        /// Bądź druk ma być na pdf czy na drukarkę, jest jeszcze trzecia metoda
        /// </summary>
        private enum Druk_PDF
        {
            /// <summary>
            /// The resulting letter is stored in DrukPDF: DO_PLIKU for jobs sent to the PDF
            /// identifier, NA_DRUKARKE for jobs sent to the warehouse printer identifier;
            /// PROFORMA_NA_PDF is set only by CLListaWydruki for '6' documents.
            /// </summary>
            DO_PLIKU = 'P', NA_DRUKARKE = 'D', PROFORMA_NA_PDF = 'R'
        }
        #endregion

        #region Konstruktory KLasy WydrukiPrzed

        /// <summary>
        /// Podstawowy konstruktor klasy CLWydrukiPrzed
        /// </summary>
        /// <param name="dokId"></param>
        /// <param name="dataWystawienia"></param>
        /// <param name="pdfFaktura"></param>
        /// <param name="pdfFakturaData"></param>
        /// <param name="stanWydrukowania"></param>
        /// <param name="rodzajKraj"></param>
        /// <param name="symbolWaluta"></param>
        /// <param name="kontrId"></param>
        /// <param name="sposobuPlatnosci"></param>
        /// <param name="kontrSpec"></param>
        /// <param name="rodzajdokumentu"></param>
        /// <param name="rodzaj_zb"></param>
        public CLWydrukiPrzed(int dokId, DateTime dataWystawienia, char pdfFaktura, DateTime pdfFakturaData, char stanWydrukowania, char rodzajKraj, string symbolWaluta, int kontrId, char sposobuPlatnosciZnacznik, KontrahentSpecjalny[] kontrSpec, char rodzajdokumentu, char rodzaj_zb, int znacznikDokument)
        {
            // Builds a job from loose values instead of a DataRow. NumerDokumentu,
            // SkrotKontrahenta, SposobPlatnosci and Priorytet are not set here and stay null,
            // which matters if such an object later goes through the sorting constructor of
            // CLListaWydruki.
            DokId = dokId;
            DataWystawienia = dataWystawienia;

            // The switch-on date is kept only when pdfFaktura is 'T'; otherwise it stays
            // DateTime.MinValue, which sprawdzCzyEkoFaktura accepts only when the flag is not 'T'.
            DateTime pdf_faktura_data = new DateTime();
            if (pdfFaktura == 'T')
            {
                pdf_faktura_data = pdfFakturaData;
            }

            Uwagi = "";
            Dodruk = false;
            StanWydrukowania = stanWydrukowania;
            RodzajDokumentu = rodzajdokumentu;
            ZnacznikDokument = znacznikDokument;
            bool _czyEkofaktura;
            char _stanPo;
            char _stanPoDokument;
            string _pcId;
            bool _drukujProforma;
            char _znacznik;
            bool _zmienStanWydrukuWBazie;
            bool _drukujOryginalPDF;
            bool _drukujKopiaZOryginalem;
            char _drukPDF;

            // Passes dodruk as false, so the Stan.KOPIA argument is ignored by the routine and the
            // database print state is always marked for change.
            if (dajZnacznikiDlaFAiFKZiFPR(DataWystawienia, //data wystawienia dokumenut
                                          pdf_faktura_data, //data wlaczenia dodatnia poleceniem SetPdfFaktura
                                          pdfFaktura,  //pdf_faktura
                                          stanWydrukowania, //stan wydrukowania dokument w dbo.Dokument
                                          rodzajdokumentu,
                                          symbolWaluta, //symbol waluty
                                          rodzajKraj, //rodzajkraj
                                          sposobuPlatnosciZnacznik, //sposob platnosci pierwsze 3 litery z KONTR.sposob_platnsoci
                                          kontrSpec, //lista kontrahentow specjalnych
                                          kontrId,//kontr_Id
                                          false, //drukuj na dodruk
                                          (char)Stan.KOPIA, //stan do drukowania dodruku
                                          rodzaj_zb,
                                          out _czyEkofaktura, //czyEkoFaktura
                                          out _stanPo, //stanPo
                                          out _stanPoDokument, //stanPo dokument
                                          out _pcId, //nazwaIndetyfikatoraWydruku
                                          out _drukujProforma, //drukuj proforme (tylko dla FA 'F')
                                          out _znacznik, //znacznik w nazwie PDFa
                                          out _zmienStanWydrukuWBazie, //czy w bazie stan wydruku jest zmieniany
                                          out _drukujOryginalPDF,//drukujPdf, dla idetyfikatorow IdentPDF FA lub FKZ
                                          out _drukujKopiaZOryginalem,
                                          out _drukPDF))
            {
                // The results are copied only when the routine returns true, meaning the document
                // kind is 'F', '@' or '6'; for any other kind every print property keeps its
                // default (false, '\0' or null). OryginalPDF and Proforma are false because this
                // object is the main job, not a derived copy.
                this.CzyEkofaktura = _czyEkofaktura;
                this.StanPo = _stanPo;
                this.StanPoDokument = _stanPoDokument;
                this.PcId = _pcId;
                this.DrukujProforma = _drukujProforma;
                this.DrukujOryginalPDF = _drukujOryginalPDF;
                this.Znacznik = _znacznik;
                this.ZmienStanWydrukuWBazie = _zmienStanWydrukuWBazie;
                this.OryginalPDF = false;
                this.Proforma = false;
                this.DrukujKopiaZOryginalem = _drukujKopiaZOryginalem;
                this.DrukPDF = _drukPDF;
                this.SposobPlatnosciZnacznik = sposobuPlatnosciZnacznik;
            }
        }


        /// <summary>
        /// Dodatkowy konstruktor dla klasy CLWydrukiPrzed, przyjmujacy parametr DataRow
        /// </summary>
        /// <param name="row"></param>
        /// <param name="kontrSpec"></param>
        /// <param name="rodzajdokumentu"></param>
        public CLWydrukiPrzed(DataRow row, KontrahentSpecjalny[] kontrSpec, char rodzajdokumentu, bool dodruk, string uwagi, char stanDoDruku, bool drukujProfDodruk)
        {
            // Each column is read through ToString and parsed, so a DBNull or malformed value in
            // dokid, data_wystawienia, kontr_id or znacznik throws a FormatException before any
            // print decision is made.
            DokId = Int32.Parse(row["dokid"].ToString());
            NumerDokumentu = row["numer"].ToString();
            DataWystawienia = DateTime.Parse(row["data_wystawienia"].ToString());
            SkrotKontrahenta = row["skrot"].ToString();
            SposobPlatnosci = row["sposob_platnosci"].ToString();
            Priorytet = row["Priorytet"].ToString();
            // Char.Parse requires exactly one character, so an empty or longer pdf_faktura value
            // throws; the same holds for stan_wydrukowania, rodzaj_kraj and wydruk_ekofa below.
            char pdfFaktura = Char.Parse(row["pdf_faktura"].ToString());
            DateTime pdf_faktura_data = new DateTime();
            // pdf_faktura_data is parsed only for 'T', so the column may be null for documents
            // without e-invoicing.
            if (pdfFaktura == 'T')
            {
                pdf_faktura_data = DateTime.Parse(row["pdf_faktura_data"].ToString());
            }
            char stanWydrukowania = Char.Parse(row["stan_wydrukowania"].ToString());

            // Remarks are kept only for a reprint (dodruk true); a normal print always carries an
            // empty string.
            Uwagi = "";
            Dodruk = dodruk;
            if (dodruk)
            {
                Uwagi = uwagi;
            }

            StanWydrukowania = stanWydrukowania;
            RodzajDokumentu = rodzajdokumentu;
            char rodzajKraj = Char.Parse(row["rodzaj_kraj"].ToString());
            string symbolWaluta = row["symbol"].ToString();
            int kontrId = Int32.Parse(row["kontr_id"].ToString());
            // The one-letter wydruk_ekofa column drives the 'F' e-invoice branch: 'T' there still
            // prints a paper original besides the PDF flag, any other letter sends the original to
            // the PDF identifier only.
            char sposobuPlatnosciZnacznik = Char.Parse(row["wydruk_ekofa"].ToString());
            SposobPlatnosciZnacznik = sposobuPlatnosciZnacznik;
            // 'W' is the default for every kind except '@'; only '@' documents read rodzaj_zb from
            // the row, and only dajZnacznikFKZ looks at it, where 'T' forces the 'S' letter.
            char rodzaj_zb = 'W';

            if (rodzajdokumentu == '@')
            {
                rodzaj_zb = Char.Parse(row["rodzaj_zb"].ToString());
            }

            ZnacznikDokument = int.Parse(row["znacznik"].ToString());
            bool _czyEkofaktura;
            char _stanPo;
            char _stanPoDokument;
            string _pcId;
            bool _drukujProforma;
            char _znacznik;
            bool _zmienStanWydrukuWBazie;
            bool _drukujOryginalPDF;
            bool _drukujKopiaZOryginalem;
            char _drukPDF;
            // Unlike the first constructor, the reprint flag and the requested reprint state are
            // passed through, so for a reprint the paper state comes from stanDoDruku instead of
            // stan_wydrukowania.
            if (dajZnacznikiDlaFAiFKZiFPR(DataWystawienia, //data wystawienia dokumenut
                                          pdf_faktura_data, //data wlaczenia dodatnia poleceniem SetPdfFaktura
                                          pdfFaktura,  //pdf_faktura
                                          stanWydrukowania, //stan wydrukowania dokument w dbo.Dokument
                                          rodzajdokumentu,
                                          symbolWaluta, //symbol waluty
                                          rodzajKraj, //rodzajkraj
                                          sposobuPlatnosciZnacznik, //sposob platnosci pierwsze 3 litery z KONTR.sposob_platnsoci
                                          kontrSpec, //lista kontrahentow specjalnych
                                          kontrId,//kontr_Id
                                          dodruk, //stan do drukowania dodruku
                                          stanDoDruku, //stan do drukowania
                                          rodzaj_zb, //rodzaj zb
                                          out _czyEkofaktura, //czyEkoFaktura
                                          out _stanPo, //stanPo
                                          out _stanPoDokument, //stanPo dokument na papierze
                                          out _pcId, //nazwaIndetyfikatoraWydruku
                                          out _drukujProforma, //drukuj proforme (tylko dla FA 'F')
                                          out _znacznik, //znacznik w nazwie PDFa
                                          out _zmienStanWydrukuWBazie, //czy w bazie stan wydruku jest zmieniany
                                          out _drukujOryginalPDF, //drukuj original (tylko dla FA 'F')
                                          out _drukujKopiaZOryginalem,
                                          out _drukPDF))
            {
                this.CzyEkofaktura = _czyEkofaktura;
                this.StanPo = _stanPo;
                this.StanPoDokument = _stanPoDokument;
                this.PcId = _pcId;
                this.DrukujProforma = _drukujProforma; 
                this.DrukujOryginalPDF = _drukujOryginalPDF;
                // A reprint without drukujProfDodruk suppresses every derived job: with these
                // three flags false, all KopiujJako* methods return null and CLListaWydruki emits
                // only this object.
                if (dodruk && !drukujProfDodruk)
                { 
                    this.DrukujProforma = false;
                    this.DrukujOryginalPDF = false;
                    _drukujKopiaZOryginalem = false;
                }
                
                this.Znacznik = _znacznik;
                this.ZmienStanWydrukuWBazie = _zmienStanWydrukuWBazie;
                this.OryginalPDF = false;
                this.Proforma = false;
                this.DrukujKopiaZOryginalem = _drukujKopiaZOryginalem;
                this.DrukPDF = _drukPDF;
            }
        }

        /// <summary>
        /// Pusty konstruktor clwydrukiprzed
        /// </summary>
        public CLWydrukiPrzed()
        {
        }

        /// <summary>
        /// Kopiuje obiekt jako proforma
        /// </summary>
        /// <param name="wydrukPrzed"></param>
        /// <returns></returns>
        public static CLWydrukiPrzed KopiujJakoProforma(CLWydrukiPrzed wydrukPrzed)
        {
            // Returns null unless the decision routine set DrukujProforma, which happens only for
            // 'F' documents printed as an original without e-invoicing; callers skip the null.
            if (!wydrukPrzed.DrukujProforma)
            {
                return null;
            }

            // The proforma takes StanPo 'P', goes to the PDF identifier as a file and never
            // changes the database print state. Its own DrukujProforma is false, so copying it
            // again gives null. PcId reads the source object's private pcIdPdf, which is filled
            // only in objects built by the parameterised constructors.
            CLWydrukiPrzed kopia = new CLWydrukiPrzed()
            {
                PcIdOryginalLok = wydrukPrzed.PcIdOryginalLok,
                DokId = wydrukPrzed.DokId,
                NumerDokumentu = wydrukPrzed.NumerDokumentu,
                DataWystawienia = wydrukPrzed.DataWystawienia,
                SkrotKontrahenta = wydrukPrzed.SkrotKontrahenta,
                SposobPlatnosci = wydrukPrzed.SposobPlatnosci,
                StanWydrukowania = wydrukPrzed.StanWydrukowania,
                RodzajDokumentu = wydrukPrzed.RodzajDokumentu,
                SposobPlatnosciZnacznik = wydrukPrzed.SposobPlatnosciZnacznik,
                CzyEkofaktura = wydrukPrzed.CzyEkofaktura,
                StanPo = (char)Stan.PROFORMA,
                StanPoDokument = wydrukPrzed.StanPoDokument,
                PcId = wydrukPrzed.pcIdPdf,
                DrukPDF = (char)Druk_PDF.DO_PLIKU,
                DrukujProforma = false,
                Znacznik = wydrukPrzed.Znacznik,
                ZmienStanWydrukuWBazie = false,
                DrukujOryginalPDF = false,
                OryginalPDF = false,
                Proforma = true,
                Dodruk = wydrukPrzed.Dodruk,
                Uwagi = wydrukPrzed.Uwagi,
                Priorytet = wydrukPrzed.Priorytet,
                DrukujKopiaZOryginalem = false
            };
            return kopia;
        }

        /// <summary>
        /// Kopiuje obiekt jako Orginal PDF
        /// </summary>
        /// <param name="wydrukPrzed"></param>
        /// <returns></returns>
        public static CLWydrukiPrzed KopiujJakoOryginalPDF(CLWydrukiPrzed wydrukPrzed)
        {
            // Returns null unless DrukujOryginalPDF is set; the routine sets it for 'F' originals
            // (paper route) and for '@' originals without e-invoicing.
            if (!wydrukPrzed.DrukujOryginalPDF)
            {
                return null;
            }

            // Same as the source job except that it is written to the PDF identifier as a file,
            // OryginalPDF is true and the database print state is left alone; StanPo is kept, so
            // it carries the original's letter.
            CLWydrukiPrzed kopia = new CLWydrukiPrzed()
            {
                PcIdOryginalLok = wydrukPrzed.PcIdOryginalLok,
                DokId = wydrukPrzed.DokId,
                NumerDokumentu = wydrukPrzed.NumerDokumentu,
                DataWystawienia = wydrukPrzed.DataWystawienia,
                SkrotKontrahenta = wydrukPrzed.SkrotKontrahenta,
                SposobPlatnosci = wydrukPrzed.SposobPlatnosci,
                StanWydrukowania = wydrukPrzed.StanWydrukowania,
                RodzajDokumentu = wydrukPrzed.RodzajDokumentu,
                SposobPlatnosciZnacznik = wydrukPrzed.SposobPlatnosciZnacznik,
                CzyEkofaktura = wydrukPrzed.CzyEkofaktura,
                StanPo = wydrukPrzed.StanPo,
                StanPoDokument = wydrukPrzed.StanPoDokument,
                PcId = wydrukPrzed.pcIdPdf,
                DrukPDF = (char)Druk_PDF.DO_PLIKU,
                DrukujProforma = false,
                Znacznik = wydrukPrzed.Znacznik,
                ZmienStanWydrukuWBazie = false,
                DrukujOryginalPDF = false,
                OryginalPDF = true,
                Proforma = false,
                Dodruk = wydrukPrzed.Dodruk,
                Uwagi = wydrukPrzed.Uwagi,
                Priorytet = wydrukPrzed.Priorytet,
                DrukujKopiaZOryginalem = false
            };
            return kopia;
        }

        /// <summary>
        /// Kopiuje obiekt jako kopia FAK, papier
        /// </summary>
        /// <param name="wydrukPrzed"></param>
        /// <returns></returns>
        public static CLWydrukiPrzed KopiujJakoKopiaPapier(CLWydrukiPrzed wydrukPrzed)
        {
            // Paper and PDF copies both depend on DrukujKopiaZOryginalem, which the routine sets
            // only for '@' originals without e-invoicing, so either both copies are produced or
            // neither.
            if (!wydrukPrzed.DrukujKopiaZOryginalem)
            {
                return null;
            }

            // The paper copy goes to the warehouse printer identifier with both states 'K' and
            // ZmienStanWydrukuWBazie true, while StanWydrukowania is forced to 'O'. It keeps
            // DrukujKopiaZOryginalem from the source, so it is the only derived job that would
            // yield further copies if passed back in.
            CLWydrukiPrzed kopia = new CLWydrukiPrzed()
            {
                PcIdOryginalLok = wydrukPrzed.PcIdOryginalLok,
                DokId = wydrukPrzed.DokId,
                NumerDokumentu = wydrukPrzed.NumerDokumentu,
                DataWystawienia = wydrukPrzed.DataWystawienia,
                SkrotKontrahenta = wydrukPrzed.SkrotKontrahenta,
                SposobPlatnosci = wydrukPrzed.SposobPlatnosci,
                StanWydrukowania = (char)Stan.ORYGINAL,
                RodzajDokumentu = wydrukPrzed.RodzajDokumentu,
                SposobPlatnosciZnacznik = wydrukPrzed.SposobPlatnosciZnacznik,
                CzyEkofaktura = wydrukPrzed.CzyEkofaktura,
                StanPo = (char)Stan.KOPIA,
                StanPoDokument = (char)Stan.KOPIA,
                PcId = wydrukPrzed.pcIdOryginal,
                DrukPDF = (char)Druk_PDF.NA_DRUKARKE,
                DrukujProforma = false,
                Znacznik = wydrukPrzed.Znacznik,
                ZmienStanWydrukuWBazie = true,
                DrukujOryginalPDF = false,
                OryginalPDF = false,
                Proforma = false,
                Dodruk = wydrukPrzed.Dodruk,
                Uwagi = wydrukPrzed.Uwagi,
                Priorytet = wydrukPrzed.Priorytet,
                DrukujKopiaZOryginalem = wydrukPrzed.DrukujKopiaZOryginalem
            };
            return kopia;
        }


        /// <summary>
        /// Kopiuje obiekt jako kopia FAK, PDF
        /// </summary>
        /// <param name="wydrukPrzed"></param>
        /// <returns></returns>
        public static CLWydrukiPrzed KopiujJakoKopiaPDF(CLWydrukiPrzed wydrukPrzed)
        {
            if (!wydrukPrzed.DrukujKopiaZOryginalem)
            {
                return null;
            }

            // The PDF copy uses the PDF identifier with file output, states 'K' everywhere and no
            // database change, and its copy flag is cleared so it produces no further jobs.
            CLWydrukiPrzed kopia = new CLWydrukiPrzed()
            {
                PcIdOryginalLok = wydrukPrzed.PcIdOryginalLok,
                DokId = wydrukPrzed.DokId,
                NumerDokumentu = wydrukPrzed.NumerDokumentu,
                DataWystawienia = wydrukPrzed.DataWystawienia,
                SkrotKontrahenta = wydrukPrzed.SkrotKontrahenta,
                SposobPlatnosci = wydrukPrzed.SposobPlatnosci,
                StanWydrukowania = (char)Stan.KOPIA,
                RodzajDokumentu = wydrukPrzed.RodzajDokumentu,
                SposobPlatnosciZnacznik = wydrukPrzed.SposobPlatnosciZnacznik,
                CzyEkofaktura = wydrukPrzed.CzyEkofaktura,
                StanPo = (char)Stan.KOPIA,
                StanPoDokument = (char)Stan.KOPIA,
                PcId = wydrukPrzed.pcIdPdf,
                DrukPDF = (char)Druk_PDF.DO_PLIKU,
                DrukujProforma = false,
                Znacznik = wydrukPrzed.Znacznik,
                ZmienStanWydrukuWBazie = false,
                DrukujOryginalPDF = false,
                OryginalPDF = false,
                Proforma = false,
                Dodruk = wydrukPrzed.Dodruk,
                Uwagi = wydrukPrzed.Uwagi,
                Priorytet = wydrukPrzed.Priorytet,
                DrukujKopiaZOryginalem = false
            };
            return kopia;
        }
        #endregion

        #region Metody Klasy CLWydrukiPrzed

        /// <summary>
        /// Pobiera id magazynu i knajdpdf
        /// </summary>
        /// <returns></returns>
        private bool pobierzIdentyfikatoryWydruku()
        {
            // Fills the two private identifiers and the local computer name that every later
            // routing decision and every KopiujJako* method read; this must run before any branch
            // in dajZnacznikiDlaFAiFKZiFPR assigns _pcId.
            pcIdPdf = CLOgolne.IdentyfikatorWydrZb["IdentPDF"]; 
            pcIdOryginal = CLOgolne.IdentyfikatorWydrZb["IdentMag"]; 
            PcIdOryginalLok = CLOgolne.NazwaKomputera; 
            // An empty or null value in any of the three makes the method return false, which the
            // caller turns into an exception, so no job is ever built with a missing target.
            if (String.IsNullOrEmpty(pcIdPdf) || String.IsNullOrEmpty(pcIdOryginal) || String.IsNullOrEmpty(PcIdOryginalLok))
            {
                return false;
            }
            return true;
        }


        /// <param name="_dataWystawienia"></param>
        /// <param name="_dataWlaczeniaEkoFaktur"></param>
        /// <param name="_pdfFaktura"></param>
        /// <param name="_stanWydrukowania"></param>
        /// <param name="_rodzajDokumentu"></param>
        /// <param name="_symbolWaluta"></param>
        /// <param name="_rodzajKraj"></param>
        /// <param name="_kontrSpec"></param>
        /// <param name="_kontrId"></param>
        /// <param name="_czyEkofaktura"></param>
        /// <param name="_stanPo"></param>
        /// <param name="_stanPoDokument"></param>
        /// <param name="_pcId"></param>
        /// <param name="_drukujProforma"></param>
        /// <param name="_znacznik"></param>
        /// <param name="_zmienStanWydrukuWBazie"></param>
        /// <param name="rodzaj_zb"></param>
        /// <param name="_drukujOryginalPDF"></param>
        /// <param name="_drukPDF"></param>
        private bool dajZnacznikiDlaFAiFKZiFPR(DateTime _dataWystawienia,
                                DateTime _dataWlaczeniaEkoFaktur,
                                char _pdfFaktura,
                                char _stanWydrukowania,
                                char _rodzajDokumentu,
                                string _symbolWaluta,
                                char _rodzajKraj,
                                char _SposobuPlatnosciZnacznik,
                                KontrahentSpecjalny[] _kontrSpec,
                                int _kontrId,
                                bool dodruk,
                                char _stanDoDodruku,
                                char rodzaj_zb,
                                out bool _czyEkofaktura,
                                out char _stanPo,
                                out char _stanPoDokument,
                                out string _pcId,
                                out bool _drukujProforma,
                                out char _znacznik,
                                out bool _zmienStanWydrukuWBazie,
                                out bool _drukujOryginalPDF,
                                out bool _drukujKopiaZOryginalem,
                                out char _drukPDF)
        {
            // Central decision table. It reads the e-invoice switch, the paper state and the
            // reprint request, then for each document kind sets the state letter, target
            // identifier, output mode, file-name letter and which derived jobs are wanted. It
            // returns false only for an unknown document kind, leaving the out values at their
            // reset defaults. Both constructors depend on it, and it writes the private identifier
            // fields as a side effect.
            bool czyDajZnaczniki = true;
            _zmienStanWydrukuWBazie = true;

            // Throws instead of returning false, so a missing identifier stops object construction
            // rather than producing a half-filled job.
            if (!pobierzIdentyfikatoryWydruku())
            {
                throw new Exception("Nie pobrane identyfikatory wydruku (CLWydruki)");
            }

            // A '\0' document kind, print state or payment letter is treated as not set and
            // throws; these are the chars that arrive from default-initialised values.
            if (_rodzajDokumentu == 0 || _stanWydrukowania == 0 || _SposobuPlatnosciZnacznik == 0)
            {
                throw new Exception("Błąd w metodzie dajZnacznikDlaFAiFKZ (CLWydruki)");
            }

            // Decided first because every branch below depends on it, and sprawdzCzyEkoFaktura
            // itself throws if the issue date or the pdf flag is missing.
            _czyEkofaktura = sprawdzCzyEkoFaktura(_pdfFaktura, _dataWlaczeniaEkoFaktur, _dataWystawienia);
            _stanPoDokument = (char)Stan.KOPIA;
            if (_stanWydrukowania == 0)
            {
                throw new Exception("Błąd w metodzie dajZnacznikiDlaFAiFKZ (CLWydruki)");
            }

            // The paper state starts as copy and becomes original only when the stored print state
            // is 'N'. Any other stored letter, such as one already printed, yields a copy.
            if (_stanWydrukowania == 'N')
            {
                _stanPoDokument = (char)Stan.ORYGINAL;
            }
            // A reprint overrides the stored state entirely, so the caller decides whether the
            // reprint is an original, a copy or, with 'A', a cancelled document.
            if (dodruk)
            {
                _stanPoDokument = _stanDoDodruku;
            }
            // All remaining outputs are reset here because C# requires every out parameter to be
            // assigned on every path, including the unknown-kind path that returns false.
            _stanPo = '\0';
            _pcId = "";
            _drukPDF = '\0';
            _drukujProforma = false;
            _znacznik = '\0';
            _drukujOryginalPDF = false;
            _drukujKopiaZOryginalem = false;

            // Example: an 'F' document with stored state 'N', e-invoicing on and payment letter
            // 'T' becomes StanPo 'O' for the warehouse printer with a PDF original requested. The
            // same document without e-invoicing also requests a proforma. With any other payment
            // letter it becomes 'E' written to the PDF identifier, and without state 'N' it is a
            // 'K' copy written to the PDF identifier.
            if (_rodzajDokumentu == 'F')
            {
                if (_stanPoDokument == (char)Stan.ORYGINAL)
                {
                    if (_czyEkofaktura)
                    {
                        if (_SposobuPlatnosciZnacznik == 'T')
                        {//tworzymy orginal na fizyczny DOMYSLNIE T
                            _stanPo = (char)Stan.ORYGINAL;
                            _pcId = this.pcIdOryginal;
                            _drukPDF = (char)Druk_PDF.NA_DRUKARKE;
                            _drukujOryginalPDF = true;
                        }
                        else
                        {
                            _stanPo = (char)Stan.DOKUMENT_WYSTAWIONY_ELEKTRONICZNIE;
                            _pcId = this.pcIdPdf;
                            _drukPDF = (char)Druk_PDF.DO_PLIKU;
                        }
                    }
                    else
                    {//tworzymy orginal
                        _drukujProforma = true;
                        _drukujOryginalPDF = true;
                        _stanPo = (char)Stan.ORYGINAL;
                        _pcId = this.pcIdOryginal;
                        _drukPDF = (char)Druk_PDF.NA_DRUKARKE;
                    }
                }
                else
                {//tworzymy kopie
                    _stanPo = (char)Stan.KOPIA;
                    _pcId = pcIdPdf;
                    _drukPDF = (char)Druk_PDF.DO_PLIKU;
                }

                _znacznik = dajZnacznikFa(_symbolWaluta, _rodzajKraj, _kontrSpec, _kontrId);
            }
            else if (_rodzajDokumentu == '@')
            {
                // For '@' the e-invoice flag decides the target in both states: with e-invoicing
                // the job goes to the PDF identifier as a file ('E' for an original), otherwise to
                // the warehouse printer. A paper original additionally requests a PDF original
                // plus the paper and PDF copies.
                if (_stanPoDokument == (char)Stan.ORYGINAL)
                {//tworzymy orginal

                    if (_czyEkofaktura)
                    {
                        _stanPo = (char)Stan.DOKUMENT_WYSTAWIONY_ELEKTRONICZNIE;
                        _pcId = pcIdPdf;        //PDF
                        _drukPDF = (char)Druk_PDF.DO_PLIKU;
                    }
                    else
                    {
                        _stanPo = (char)Stan.ORYGINAL;
                        _pcId = this.pcIdOryginal;   //drukarka
                        _drukPDF = (char)Druk_PDF.NA_DRUKARKE;
                        _drukujOryginalPDF = true;
                        _drukujKopiaZOryginalem = true;
                    }
                }
                else
                {//tworzymy kopie
                    _stanPo = (char)Stan.KOPIA;
                    if (_czyEkofaktura)
                    {
                        _pcId = pcIdPdf;        //PDF
                        _drukPDF = (char)Druk_PDF.DO_PLIKU;
                    }
                    else
                    {
                        _pcId = this.pcIdOryginal;   //drukarka
                        _drukPDF = (char)Druk_PDF.NA_DRUKARKE;
                    }
                }
                // The file-name letter for '@' depends on the e-invoice flag and rodzaj_zb, not on
                // country kind or special contractors.
                _znacznik = this.dajZnacznikFKZ(_symbolWaluta, _czyEkofaktura, rodzaj_zb);
            }
            else if (_rodzajDokumentu == '6')
            {
                // For '6' both states go to the warehouse printer, and no proforma or PDF original
                // is requested; only the state letter differs between original and copy. The
                // file-name letter uses the same rules as 'F'.
                if (_stanPoDokument == (char)Stan.ORYGINAL)
                {
                    _drukujProforma = false;  //chwilowo nie drukujemy proformka pdf fpr
                    _drukujOryginalPDF = false;  //chwilowo nie drukujemy proformka pdf fpr
                    _stanPo = (char)Stan.ORYGINAL;
                    _pcId = this.pcIdOryginal;   //drukarka
                    _drukPDF = (char)Druk_PDF.NA_DRUKARKE;
                }
                else
                {//tworzymy kopie
                    _stanPo = (char)Stan.KOPIA;
                    _pcId = pcIdOryginal;
                    _drukPDF = (char)Druk_PDF.NA_DRUKARKE;
                }
                _znacznik = this.dajZnacznikFa(_symbolWaluta, _rodzajKraj, _kontrSpec, _kontrId);
            }
            else
            {
                // Any other document kind gets no decision; the constructor then skips copying the
                // results, and CLListaWydruki drops such objects from its output.
                czyDajZnaczniki = false;
            }

            // A reprint never marks the document as printed in the database. A cancellation
            // reprint ('A') also replaces the state letter chosen by the branch above, so the job
            // carries 'A' instead of 'K'.
            if (dodruk)
            {
                _zmienStanWydrukuWBazie = false; //nie zmieniamy statusu wydruku na wydrukowany

                if (_stanDoDodruku == (char)Stan.DOKUMENT_ANULOWANY)
                {
                    _stanPo = _stanDoDodruku;
                }
            }

            return czyDajZnaczniki;
        }

        /// <summary>
        /// Daje znacznik na nazwe PDF-a, dla FA
        /// </summary>
        /// <param name="_symbolWaluta"></param>
        /// <param name="_rodzajKraj"></param>
        /// <param name="_kontrSpec"></param>
        /// <param name="_kontrId"></param>
        /// <returns></returns>
        private char dajZnacznikFa(string _symbolWaluta, char _rodzajKraj, KontrahentSpecjalny[] _kontrSpec, int _kontrId)
        {
            // An empty currency, a '\0' country kind or Int32.MinValue as contractor id throw. A
            // null currency passes this check and then falls into the foreign-currency branch,
            // because it is not equal to "PLN".
            if (_symbolWaluta == string.Empty || _rodzajKraj == 0 || _kontrId == Int32.MinValue)
            {
                throw new Exception("Błąd w metodzie dajZnacznikFa (CLWydruki)");
            }

            char _znacznik;
            // Examples: "PLN" with country kind 'K' gives 'K', "PLN" with any other kind gives
            // 'E', "EUR" with 'K' gives 'W' and "EUR" with any other kind gives 'F'.
            if (_symbolWaluta == "PLN")
            {
                if (_rodzajKraj == 'K')
                {
                    _znacznik = (char)ZnacznikFa.KRAJOWA;
                }
                else
                {
                    _znacznik = (char)ZnacznikFa.EKSPORTOWA_PLN;
                }
            }
            else
            {
                if (_rodzajKraj == 'K')
                {
                    _znacznik = (char)ZnacznikFa.KRAJOWA_WALUTA_OBCA;
                }
                else
                {
                    _znacznik = (char)ZnacznikFa.EKSPORTOWA;
                }
            }

            // Every entry is checked and the last matching KontrId wins, so duplicates in the
            // special-contractor list resolve to the later entry; an empty array leaves the
            // computed letter unchanged.
            for (int i = 0; i < _kontrSpec.Length; i++)
            {
                if (_kontrSpec[i].KontrId == _kontrId)
                {
                    _znacznik = _kontrSpec[i].Znacznik;
                }
            }

            return _znacznik;
        }


        /// <summary>
        /// Daje znacznik na nazwe PDF-a, dla FKZ
        /// </summary>
        /// <param name="_symbolWaluta"></param>
        /// <param name="_czEkoFA"></param>
        /// <param name="rodzaj_zb"></param>
        /// <returns></returns>
        private char dajZnacznikFKZ(string _symbolWaluta, bool _czEkoFA, char rodzaj_zb)
        {
            // Only an empty currency is rejected here; null reaches the comparison below and is
            // treated as foreign.
            if (_symbolWaluta == string.Empty)
            {
                throw new Exception("Błąd w metodzie dajZnacznikFKZ (CLWydruki)");
            }

            char _znacznik;
            // "PLN" with e-invoicing gives 'P' and "PLN" on paper gives 'O'; any other currency
            // gives 'N', whatever the e-invoice flag.
            if (_symbolWaluta == "PLN")
            {
                if (_czEkoFA)
                {
                    _znacznik = (char)ZnacznikFKZ.KRAJOWA;
                }
                else
                {
                    _znacznik = (char)ZnacznikFKZ.KRAJOWA_PAPIER;
                }
            }
            else
            {
                _znacznik = (char)ZnacznikFKZ.NIEKRAJOWA;
            }

            // rodzaj_zb 'T' overrides the currency result, so even a "PLN" e-invoice gets 'S'.
            if (rodzaj_zb == 'T')
            {
                _znacznik = (char)ZnacznikFKZ.ZE_SKONTEM_TERMINOWYM;
            }

            return _znacznik;
        }

        /// <summary>
        ///sprawdza, czy ekofaktura jest wlaczona (czy skrot waluty numer jest wlaczony CzyEkoFa) i sprawdza, czy dokument o dacie wystawienia jest wiekszy wiekszy/mniejszy od daty wystawienia z tabeli waluta
        /// gdy data dodanie czyekofa do dokumenu (variable.CzEkoFak.data_akt) <= data wystawienia dokumentu (Dokument.Data_wystawienia) to wlaczam czy ekofaktura
        /// </summary>
        /// <param name="_pdfFaktura"></param>
        /// <param name="_dataWlaczeniaEkoFaktur"></param>
        /// <param name="_dataWystawienia"></param>
        /// <returns></returns>
        private bool sprawdzCzyEkoFaktura(char _pdfFaktura, DateTime _dataWlaczeniaEkoFaktur, DateTime _dataWystawienia)
        {
            // A MinValue issue date or a '\0' flag throws, and so does a 'T' flag without a
            // switch-on date; only a 'T' flag can yield true.
            if (_dataWystawienia == DateTime.MinValue || _pdfFaktura == (char)0)
            {
                throw new Exception("Zmienna _dataWystawienia lub _pdfFaktura nie jest ustawiona (CLWydruki)");
            }
            
            if (_pdfFaktura == 'T' && _dataWlaczeniaEkoFaktur == DateTime.MinValue)
            {
               throw new Exception("Zmienna _dataWlaczeniaEkoFaktur nie jest ustawiona (CLWydruki)");
            }

            bool czyEkofaktura = false;

            if (_pdfFaktura == 'T')
            {
                // Both dates are cut to the day before comparison, so a document issued on the
                // switch-on day but at an earlier hour still counts as an e-invoice; one issued
                // the day before does not.
                DateTime tmp_dataWystawienia = new DateTime(_dataWystawienia.Year, _dataWystawienia.Month, _dataWystawienia.Day);
                DateTime tmp_dataWlaczeniaEkoFaktur = new DateTime(_dataWlaczeniaEkoFaktur.Year, _dataWlaczeniaEkoFaktur.Month, _dataWlaczeniaEkoFaktur.Day);
                int porownanieDat = DateTime.Compare(tmp_dataWystawienia, tmp_dataWlaczeniaEkoFaktur);
                if (porownanieDat >= 0)
                {
                    czyEkofaktura = true;
                }
            }

            return czyEkofaktura;
        }
        #endregion
    }

    /// <summary>
    /// Lista dokumentow do wydruku
    /// </summary>
    public class CLListaWydruki
    {
        /// <summary>
        /// Filia
        /// </summary>
        public int Filia { get; set; }

        /// <summary>
        /// Id uzytkownika
        /// </summary>
        public int UzytId { get; set; }

        /// <summary>
        /// Lista wydruków
        /// </summary>
        public CLWydrukiPrzed[] ListaWydruk { get; set; }

        /// <summary>
        /// Sposob druku
        /// </summary>
        private enum Druk_PDF
        {
            DO_PLIKU = 'P', NA_DRUKARKE = 'D', PROFORMA_NA_PDF = 'R'
        }

        /// <summary>
        /// domyślny konstruktor do serializacji
        /// </summary>
        public CLListaWydruki()
        { 
        }

        /// <summary>
        /// podstawowy konstruktor clslistawydruki
        /// </summary>
        /// <param name="_listaWydruki"></param>
        /// <param name="_filia"></param>
        /// <param name="_uzytId"></param>
        /// <param name="_drukujLokalnie"></param>
        public CLListaWydruki(List<CLWydrukiPrzed> _listaWydruki, int _filia, int _uzytId, bool _drukujLokalnie)
        {
            // Simple variant: keeps the given order, adds no derived jobs and, when printing
            // locally, sends every job to the local computer name regardless of its kind or state.
            foreach (CLWydrukiPrzed x in _listaWydruki)
            {
                if (_drukujLokalnie)
                {
                    x.PcId = x.PcIdOryginalLok;
                }
            }
            // The array is built after the loop, so it holds the same, possibly redirected,
            // objects as the caller's list.
            this.ListaWydruk = _listaWydruki.ToArray();
            this.Filia = _filia;
            this.UzytId = _uzytId;
        }

        /// <summary>
        /// zwykly konstruktor clslistawydruki
        /// </summary>
        /// <param name="_listaWydruki"></param>
        /// <param name="_filia"></param>
        /// <param name="_uzytId"></param>
        /// <param name="_drukujLokalnie"></param>
        public CLListaWydruki(List<CLWydrukiPrzed> _listaWydruki, int _filia, int _uzytId, bool _drukujLokalnie, bool _sortujPoKontrahencie, bool _sortujPoPiorytecie, bool _sortujPoNumerze, bool _FpfDoPdf)
        {
            // The working list is a shallow copy, so sorting does not reorder the caller's list,
            // but the PcId and DrukPDF changes below still modify the caller's objects. Only one
            // sort option applies, checked in the order contractor, priority, number.
            List<CLWydrukiPrzed> tmp_listaDoWydruku = new List<CLWydrukiPrzed>();
            List<CLWydrukiPrzed> tmp_listaWydruki = new List<CLWydrukiPrzed>(_listaWydruki);
            if (_sortujPoKontrahencie)
            {
                // List.Sort is not stable, so jobs with equal contractor abbreviations may come
                // out in any relative order; a null abbreviation on the left-hand item throws.
                tmp_listaWydruki.Sort(delegate (CLWydrukiPrzed firstPair,
    CLWydrukiPrzed nextPair)
                {
                    return firstPair.SkrotKontrahenta.CompareTo(nextPair.SkrotKontrahenta);
                });
            }
            else if (_sortujPoPiorytecie)
            {
                tmp_listaWydruki.Sort(delegate (CLWydrukiPrzed firstPair,
    CLWydrukiPrzed nextPair)
                {
                    return firstPair.Priorytet.CompareTo(nextPair.Priorytet);
                });

                // After sorting by priority text, items whose Priorytet contains "EXP" are moved
                // ahead of all others while keeping the sorted order inside each group; for
                // example "B-EXP", "A", "C-EXP" sorted gives "A", "B-EXP", "C-EXP" and then
                // "B-EXP", "C-EXP", "A".
                List<CLWydrukiPrzed> tmp_exp = new List<CLWydrukiPrzed>();
                List<CLWydrukiPrzed> tmp_nexp = new List<CLWydrukiPrzed>();

                foreach (CLWydrukiPrzed tmp in tmp_listaWydruki)
                {
                    if (tmp.Priorytet.Contains("EXP")) { tmp_exp.Add(tmp); }
                    else { tmp_nexp.Add(tmp); }
                }

                tmp_listaWydruki.Clear();
                tmp_listaWydruki.AddRange(tmp_exp);
                tmp_listaWydruki.AddRange(tmp_nexp);
            }
            else if (_sortujPoNumerze)
            {
                tmp_listaWydruki.Sort(delegate (CLWydrukiPrzed firstPair,
CLWydrukiPrzed nextPair)
                {
                    return firstPair.NumerDokumentu.CompareTo(nextPair.NumerDokumentu);
                });
            }
            else
            {
                // Without a sort option the caller's list is iterated directly in its given order.
                tmp_listaWydruki = _listaWydruki;
            }

            // Each document expands into its jobs in a fixed order. 'F': proforma, PDF original,
            // main job. '@': PDF original, main job, paper copy, PDF copy. '6': main job only.
            // Objects of any other kind are not added at all.
            foreach (CLWydrukiPrzed itemWydrukiPrzed in tmp_listaWydruki)
            {
                if (itemWydrukiPrzed.RodzajDokumentu == 'F')
                {

                    // Local printing redirects only paper originals of 'F' documents; copies and
                    // electronic originals keep their PDF target. The redirect happens before
                    // copying, but the derived PDF jobs take pcIdPdf from the private field, so
                    // they are unaffected.
                    if (_drukujLokalnie && itemWydrukiPrzed.StanPo == (char)CLWydrukiPrzed.Stan.ORYGINAL)
                    {
                        itemWydrukiPrzed.PcId = itemWydrukiPrzed.PcIdOryginalLok;
                    }

                    CLWydrukiPrzed proforma = CLWydrukiPrzed.KopiujJakoProforma(itemWydrukiPrzed);
                    if (proforma != null)
                    {
                        tmp_listaDoWydruku.Add(proforma);
                    }

                    CLWydrukiPrzed OryginalPDF = CLWydrukiPrzed.KopiujJakoOryginalPDF(itemWydrukiPrzed);
                    if (OryginalPDF != null)
                    {
                        tmp_listaDoWydruku.Add(OryginalPDF);
                    }

                    tmp_listaDoWydruku.Add(itemWydrukiPrzed);
                    

                }
                else if (itemWydrukiPrzed.RodzajDokumentu == '@')
                {
                    //z powodów jak wyzej
                    if (_drukujLokalnie && itemWydrukiPrzed.StanPo == (char)CLWydrukiPrzed.Stan.ORYGINAL)
                    {
                        itemWydrukiPrzed.PcId = itemWydrukiPrzed.PcIdOryginalLok;
                    }

                    // For '@' a copy without e-invoicing goes to the warehouse printer and is
                    // therefore also redirected locally; e-invoice copies stay on the PDF
                    // identifier.
                    if (_drukujLokalnie && itemWydrukiPrzed.StanPo == (char)CLWydrukiPrzed.Stan.KOPIA && !itemWydrukiPrzed.CzyEkofaktura)
                    {
                        itemWydrukiPrzed.PcId = itemWydrukiPrzed.PcIdOryginalLok;
                    }

                    CLWydrukiPrzed OryginalPDF = CLWydrukiPrzed.KopiujJakoOryginalPDF(itemWydrukiPrzed);
                    if (OryginalPDF != null)
                    {
                        tmp_listaDoWydruku.Add(OryginalPDF);
                    }

                    tmp_listaDoWydruku.Add(itemWydrukiPrzed);

                    // The paper copy is created with the warehouse printer identifier, so it needs
                    // its own redirect when printing locally; the PDF copy that follows is never
                    // redirected.
                    CLWydrukiPrzed orginalNaPapier = CLWydrukiPrzed.KopiujJakoKopiaPapier(itemWydrukiPrzed);
                    if (orginalNaPapier != null)
                    {
                        if (_drukujLokalnie)
                        {
                            orginalNaPapier.PcId = orginalNaPapier.PcIdOryginalLok;
                        }
                        tmp_listaDoWydruku.Add(orginalNaPapier);
                    }

                    CLWydrukiPrzed kopia_pdf = CLWydrukiPrzed.KopiujJakoKopiaPDF(itemWydrukiPrzed);
                    if (kopia_pdf != null)
                    {
                        tmp_listaDoWydruku.Add(kopia_pdf);
                    }

                }
                else if (itemWydrukiPrzed.RodzajDokumentu == '6')
                {
                    // Every '6' job goes to the printer in both states, so local printing always
                    // redirects it.
                    if (_drukujLokalnie)
                    {
                        itemWydrukiPrzed.PcId = itemWydrukiPrzed.PcIdOryginalLok;
                    }

                    // This flag only changes the output mode to 'R'; the target identifier chosen
                    // above is kept.
                    if (_FpfDoPdf)
                    {//druki żądane z poziomu webserwisu, drukowane na kyocer sieciowej
                        itemWydrukiPrzed.DrukPDF = (char)Druk_PDF.PROFORMA_NA_PDF;
                    }

                    tmp_listaDoWydruku.Add(itemWydrukiPrzed);
                }
            }
            // The result holds the main jobs and the derived jobs in the order they were added
            // above; Filia and UzytId are stored unchanged.
            this.ListaWydruk = tmp_listaDoWydruku.ToArray();
            this.Filia = _filia;
            this.UzytId = _uzytId;
        }
    }
}
