/*
 * Plain holder of public fields for one kontr_id record, filled by assignment after the empty
 * constructor.
 */
using System;
using SelroTro.PriroDor;


namespace SelroTro.PriroDor
{
    public class CLKontrahent
    {
        public CLKontrahent()
        { }
        public int kontr_id;
        public int nr_waluty;
        public DateTime termin_platnosci;
        public decimal skonto;
        public int nr_sposobu_platnosci;
        public int nr_faktora;
        /// <summary>
        /// Without assignment, drukowanie_uwag is 'N', the strings are empty rather than null, and
        /// both dates are DateTime.MinValue.
        /// </summary>
        public Char drukowanie_uwag = 'N';
        public String uwagi_do_faktur = "";
        public String rodzaj_kraj = "";
        public String rodzaj_odblokowania = "";
        public DateTime data_oblokowania = DateTime.MinValue;
        
    }
} 
