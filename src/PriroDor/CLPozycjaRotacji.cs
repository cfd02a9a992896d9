/*
 * Holds one Ilosc quantity with its DataOperacji, each behind a property over a private field.
 */
using System;

namespace SelroTro.PriroDor {
    public class CLPozycjaRotacji {
        private decimal ilosc;
        public decimal Ilosc {
            get { return ilosc; }
            set { this.ilosc = value; }
        }

        private DateTime dataOperacji;
        public DateTime DataOperacji {
            get { return dataOperacji; }
            set { this.dataOperacji = value; }
        }

        /// <summary>
        /// Writes the fields directly; the setters add nothing, so the result is the same as
        /// setting the properties.
        /// </summary>
        public CLPozycjaRotacji(decimal ilosc, DateTime dataOperacji) {
            this.ilosc = ilosc;
            this.dataOperacji = dataOperacji;
        }

        public CLPozycjaRotacji() {}
    }
}
