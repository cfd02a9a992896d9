using System;

namespace SelroTro.PriroDor.Models.Entities
{
	///<summary>
	///  Typy adresów
	///</summary>
	[Serializable]
	public enum AddressType
	{
    ///<summary>
    ///  Zwykły - e-mail marketingowy
    ///</summary>
	  Common = 'C',

    ///<summary>
    ///  Faktura
    ///</summary>
	  Invoice = 'I',

    ///<summary>
    ///  Dostawa
    ///</summary>
	  Delivery = 'D'
	}
}
