/*
 * Picks the price-list or offer class from one flag. Passing true gives CLCennik, and false gives
 * CLOferta. ZwrocSchematUstawienia and ToArrayCennikOferta use the type variant to read the column
 * schema.
 */
using System;

namespace SelroTro.PriroDor.MCOnlineCennik
{
    /// <summary>
    /// Fabryka
    /// </summary>
    public static class CLFactory
    {
        /// <summary>
        /// Factory Method - CLCennik lub CLOferta
        /// </summary>
        /// <param name="cennik">true CLCennik</param>
        public static CLBazaCennikOferta DajCennikOferta(bool cennik, CLKomunikatyMCOnline kom)
        {
            if (cennik)
            {
                return new CLCennik(kom);
            }
            else
            {
                return new CLOferta(kom);
            }
        }

        public static Type DajCennikOfertaType(bool cennik)
        {
            if (cennik)
            {
                return typeof(CLCennik);
            }
            else
            {
                return typeof(CLOferta);
            }
        }
    }
}
