using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SelroTro.PriroDor
{
    /// <summary>
    /// Klasa wcf obslugujaca potwierdzenie Rap
    /// </summary>
    [DataContract]
    public class CLPozycjaPotwierdzRapWcf
    {
        [DataMember]
        public CLPozycjaPotwierdzRap[] ArrPozycjaPotwierdzRap { get; set; }

        /// <summary>
        /// DataContractSerializer does not run constructors when deserializing, so this runs only
        /// on the sending side. The caller's array reference is stored, not a copy, and null is
        /// accepted. Changes made to that array before serialization appear in the output.
        /// </summary>
        public CLPozycjaPotwierdzRapWcf(CLPozycjaPotwierdzRap[] arrPozycjaPotwierdzRap)
        {
            this.ArrPozycjaPotwierdzRap = arrPozycjaPotwierdzRap;
        }
    }

    /// <summary>
    /// Klasa bazowa clpozycjapotwierdzrap
    /// </summary>
    [DataContract]
    public class CLPozycjaPotwierdzBase
    {
        /// <summary>
        /// PozId
        /// </summary>
        [DataMember]
        public int PozId { get; set; }

        /// <summary>
        ///Prefiks pozycji
        /// </summary>
        [DataMember]
        public string Prefiks { get; set; }

        /// <summary>
        ///Indeks pozycji
        /// </summary>
        [DataMember]
        public string Indeks { get; set; }

        /// <summary>
        ///Ilosc potwierdzonych pozycji lewych i prawych
        /// </summary>
        [DataMember]
        public int Ilosc { get; set; }

        /// <summary>
        /// Kontruktor bazowy
        /// </summary>
        /// <param name="pozId"></param>
        /// <param name="prefiks"></param>
        /// <param name="indeks"></param>
        /// <param name="ilosc"></param>
        public CLPozycjaPotwierdzBase(int pozId, string prefiks, string indeks, int ilosc)
        {
            // Nothing is validated here: null strings and negative or zero quantities are stored
            // exactly as passed.
            PozId = pozId;
            Prefiks = prefiks;
            Indeks = indeks;
            Ilosc = ilosc;
        }

    }

    /// <summary>
    /// Klasa CLPozycjaPotwierdzRap 
    /// </summary>
    [DataContract]
    public class CLPozycjaPotwierdzRap : CLPozycjaPotwierdzBase
    {
        /// <summary>
        /// Status potwierdzenia
        /// </summary>
        [DataMember]
        public char StatusPotwierdzony { get; set; }

        /// <summary>
        /// Data potwierdzenia
        /// </summary>
        [DataMember]
        public DateTime DataPotwierdzenia { get; set; }

        /// <summary>
        /// Nr Ip wykonawcy
        /// </summary>
        [DataMember]
        public string Ip { get; set; }

        /// <summary>
        /// Data wydania depozytu
        /// </summary>
        [DataMember]
        public DateTime DataDepozyt { get; set; }

        /// <summary>
        /// Nr dowodu wydania depozytu
        /// </summary>
        [DataMember]
        public string Numer { get; set; }


        /// <summary>
        /// Konstruktor do serializacji
        /// </summary>
        /// <param name="pozId"></param>
        /// <param name="ilosc"></param>
        /// <param name="statusPotwierdzony"></param>
        /// <param name="dataPotwierdzenia"></param>
        /// <param name="ip"></param>
        public CLPozycjaPotwierdzRap(int pozId, string prefiks, string indeks, int ilosc, char statusPotwierdzony, DateTime dataPotwierdzenia, string ip, DateTime dataDepozyt, string numer)
         : base(pozId, prefiks, indeks, ilosc)
        {
            // Neither date can be left unset. A caller with no date must pass a value, and
            // default(DateTime) would be serialized as it stands.
            this.StatusPotwierdzony = statusPotwierdzony;
            this.DataPotwierdzenia = dataPotwierdzenia;
            this.Ip = ip;
            this.DataDepozyt = dataDepozyt;
            this.Numer = numer;
        }
       
    }

    /// <summary>
    /// Klasa wcf obslugujaca wyswietlanie danych do Forma potwierdz rap
    /// </summary>
    [DataContract]
    public class CLPozycjaDoPotwierdzWcf
    {
        /// <summary>
        /// Konstruktor backup, tego nie nalezy uzywać :)
        /// </summary>
        /// <param name="arrPozDoPotwierz"></param>
        public CLPozycjaDoPotwierdzWcf(CLPozycjaDoPotwierdz[] arrPozDoPotwierz)
        {
            // SumaOpakowan stays 0 here, so a receiver cannot tell a real zero total from one that
            // was never supplied.
            this.ArrPozDoPotwierz = arrPozDoPotwierz;
        }

        /// <summary>
        /// Suma opakowan na wszystkich HEADERACH
        /// </summary>
        [DataMember]
        public int SumaOpakowan { get; set; }

        /// <summary>
        /// Tablca struct
        /// </summary>
        [DataMember]
        public CLPozycjaDoPotwierdz[] ArrPozDoPotwierz { get; set; }

        /// <summary>
        /// Konstruktor pobierajacy tablce struct i sume opakowan
        /// </summary>
        /// <param name="arrPozDoPotwierz"></param>
        /// <param name="sumaOpakowan"></param>
        public CLPozycjaDoPotwierdzWcf(CLPozycjaDoPotwierdz[] arrPozDoPotwierz, int sumaOpakowan)
        {
            // The total is taken as given and is not recomputed from the array, so the caller must
            // keep the two consistent.
            this.ArrPozDoPotwierz = arrPozDoPotwierz;
            this.SumaOpakowan = sumaOpakowan;
        }
    }


}
