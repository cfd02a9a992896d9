/*
 * Turns price-list or offer rows, held as lists of text fields, into properties of a concrete
 * subclass, and turns objects back into text rows. ZwrocSchematUstawienia builds the column
 * schema: a dictionary from each property's Display name to its PropertyInfo, in column order. The
 * methods pair the n-th dictionary entry with the n-th field, so they rely on the dictionary
 * enumerating in insertion order. A header line is checked with UstawValuesCLOfertaNaglowek before
 * data lines are loaded with UstawValuesCLOferta, which collects messages from kom in Blad. For
 * export, values are joined with '|' (ZwrocLinieUnikatowa, ToArrayCennikOferta), and
 * ZwocTabeleCennik splits such rows back into a DataTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace SelroTro.PriroDor.MCOnlineCennik
{
    public abstract class CLBazaCennikOferta
    {
        /// <summary>
        /// Holds the error text from parsing and validation; null or empty means no error so far.
        /// The methods here never clear it, so an instance that is reused keeps earlier messages.
        /// </summary>
        public string Blad;

        /// <summary>
        /// Supplies the localized message pieces. It is only set by the second constructor, so
        /// every error path needs an instance built with it.
        /// </summary>
        private CLKomunikatyMCOnline kom;

        /// <summary>
        /// validacjaBlad appends these entries to Blad after a data line is parsed. Nothing in this
        /// class clears the list, so entries stay for later lines on the same instance.
        /// </summary>
        protected List<ValidationResult> results = new List<ValidationResult>();

        protected CLBazaCennikOferta()
        {
        }

        protected CLBazaCennikOferta(CLKomunikatyMCOnline kom)
        {
            this.kom = kom;
        }

        /// <summary>
        /// Checks a header line: the field count must match the schema, no field may contain '|',
        /// and each field must equal the Display name at the same position, compared ordinally and
        /// case-sensitively. For example, with a Prefiks, Indeks, ... schema, "Indeks" in first
        /// place fails. On the first problem Blad is overwritten (not appended) and false is
        /// returned.
        /// </summary>
        public bool UstawValuesCLOfertaNaglowek(Dictionary<string, PropertyInfo> slow, List<string> listaPol, int nrLinii)
        {
            int iloscPrzekazanychPol = listaPol.Count;
            if (iloscPrzekazanychPol != slow.Count()) // ilość kolumn w cenniku jest taka sama jak w formacie cennika
            {
                Blad = kom.zwrocKomunikat(0) + nrLinii; // Niewłaściwa liczba pól (średników). Numer linii . 
                return false;
            }

            int poz = 0;
            foreach (KeyValuePair<string, PropertyInfo> prop in slow)
            {
                string wartoscTeraz = listaPol[poz];

                // '|' is the join character of exported rows, so a value containing it could not
                // be split back into the same columns.
                if (wartoscTeraz.Contains(CharCsv.SeparatorUnikatowy))
                {
                    Blad = kom.zwrocKomunikat(6) + nrLinii + kom.zwrocKomunikat(4) + CharCsv.SeparatorUnikatowy;
                    return false;
                }
                if (wartoscTeraz != prop.Key)
                {
                    Blad = kom.zwrocKomunikat(7); // Zły format nagłówka 
                    return false;
                }
                poz++;
            }
            return true;
        }

        /// <summary>
        /// Fills the object 'of' from one data line, but writes errors into this instance's Blad.
        /// Only string, int and decimal properties are set, and properties of other types stay
        /// untouched. A setter that fails its DataAnnotations check throws a ValidationException.
        /// PropertyInfo.SetValue wraps it in a TargetInvocationException, so that error leaves the
        /// method instead of going into Blad. The result is true only when Blad is empty at the
        /// end, so text already in Blad makes it false.
        /// </summary>
        public bool UstawValuesCLOferta(Dictionary<string, PropertyInfo> slow, List<string> listaPol, int nrLinii, CLBazaCennikOferta of)
        {
            int poz = 0;
            int iloscPrzekazanychPol = listaPol.Count;
            if (iloscPrzekazanychPol != slow.Count()) // ilość kolumn w cenniku jest taka sama jak w formacie cennika
            {
                Blad = kom.zwrocKomunikat(0) + nrLinii; // Niewłaściwa liczba pól (średników). Numer linii . 
                return false;
            }
            else
            {
                foreach (KeyValuePair<string, PropertyInfo> prop in slow)
                {
                    string wartoscTeraz = listaPol[poz];
                    if (wartoscTeraz.Contains(CharCsv.SeparatorUnikatowy))
                    {
                        Blad = kom.zwrocKomunikat(6) + nrLinii + kom.zwrocKomunikat(4) + CharCsv.SeparatorUnikatowy; // Problem z linią  .., Zawiera separator - niedozwolony
                        return false;
                    }
                    if (prop.Value.PropertyType == typeof(String))
                    {
                        //wartosc char
                        prop.Value.SetValue(of, wartoscTeraz, null);
                    }

                    if (prop.Value.PropertyType == typeof(int))
                    {
                        int wartoscint;
                        // On a parse failure TryParse yields 0. That 0 is still assigned, and the
                        // loop goes on, so one call can report several bad fields.
                        if (!int.TryParse(wartoscTeraz, out wartoscint))
                        {
                            // Uses appending, so messages pile up, e.g. message 6 + "12" + message
                            // 3 + "\"Indeks\"! ".
                            Blad = Blad + kom.zwrocKomunikat(6) + nrLinii + kom.zwrocKomunikat(3) + "\"" + prop.Key + "\"! "; // Problem z linią  .., Pole: ..,
                        }
                        prop.Value.SetValue(of, wartoscint, null);
                    }
                    if (prop.Value.PropertyType == typeof(decimal))
                    {
                        decimal wartoscdecimal;
                        // Parsing uses the current thread culture, so whether "12,50" or "12.50"
                        // is accepted depends on that culture.
                        if (!decimal.TryParse(wartoscTeraz, out wartoscdecimal))
                        {
                            Blad = Blad + kom.zwrocKomunikat(6) + nrLinii + kom.zwrocKomunikat(3) + "\"" + prop.Key + "\"! "; // Problem z linią  .., Pole: ..,
                        }
                        prop.Value.SetValue(of, wartoscdecimal, null);
                    }

                    poz++;
                }
                validacjaBlad(nrLinii);
                return string.IsNullOrEmpty(Blad);
            }
        }

        /// <summary>
        /// Joins the values of 'poz' with '|' in schema order and cuts off the last separator.
        /// Decimals are formatted with the current culture here, unlike ToArrayCennikOferta. Every
        /// value must be non-null, and the schema must not be empty, since otherwise LastIndexOf
        /// returns -1 and Substring throws.
        /// </summary>
        internal string ZwrocLinieUnikatowa(Dictionary<string, PropertyInfo> slow, CLBazaCennikOferta poz)
        {
            string respons = string.Empty;
            foreach (KeyValuePair<string, PropertyInfo> prop in slow)
            {
                respons += prop.Value.GetValue(poz, null).ToString() + CharCsv.SeparatorUnikatowy;
            }

            return respons.Substring(0, respons.LastIndexOf(CharCsv.SeparatorUnikatowy));
        }

        private void validacjaBlad(int nrLinii)
        {
            if (results.Count() > 0)
            {
                string bledyWalidacji = "";
                for (var i = 0; i < results.Count(); i++)
                {
                    bledyWalidacji = bledyWalidacji + results[i].ErrorMessage + "; ";
                }
                Blad = Blad + kom.zwrocKomunikat(6) + nrLinii + ". " + bledyWalidacji; // Problem z linią  .., błędy walidacji
            }
        }

        #region DataTable

        /// <summary>
        /// Maps each property's CLR name to the position of its Display name in a '|'-joined
        /// header. For example, "Indeks|Prefiks" gives {Indeks:0, Prefiks:1}. Header names not in
        /// the schema are skipped but still advance seq. A name that appears twice makes Add throw.
        /// </summary>
        private static Dictionary<string, int> dajMap(bool czyCennik, string naglowek)
        {
            Dictionary<string, int> webMap = new Dictionary<string, int>();

            Dictionary<string, PropertyInfo> slow = ZwrocSchematUstawienia(czyCennik);

            var seq = 0;
            foreach (var colName in naglowek.Split(CharCsv.SeparatorUnikatowy))
            {
                foreach (KeyValuePair<string, PropertyInfo> prop in slow)
                {
                    if (colName == prop.Key)
                    {
                        webMap.Add(prop.Value.Name, seq);
                    }
                }

                seq++;
            }
            return webMap;
        }

        /// <summary>
        /// Builds a table whose columns are property names in header order, added by name only, so
        /// they have the default string type. Each row is split on '|' and each mapped column takes
        /// the field at its index. A row with fewer fields than the highest mapped index throws.
        /// </summary>
        public static DataTable ZwocTabeleCennik(string[] cennik, bool czyCennik, string naglowek)
        {
            var dt = new DataTable();

            var mapNameToIndex = dajMap(czyCennik, naglowek);
            foreach (var item in mapNameToIndex)
            {
                dt.Columns.Add(item.Key);
            }
        
            foreach (var row in cennik)
            {
                var dr = dt.NewRow();
                var split = row.Split(CharCsv.SeparatorUnikatowy);
                foreach (var item in mapNameToIndex)
                {
                    dr[item.Key] = split[item.Value];
                }

                dt.Rows.Add(dr);
            }

            return dt;
        }

        #endregion

        #region Tablica

        /// <summary>
        /// Zwrace tablice cennika do przekazania
        /// </summary>
        /// <param name="listBladArr">lista błędnych wierszy (separator w wierszu razem ze *) </param>
        public static string[] ToArrayCennikOferta(List<CLBazaCennikOferta> data, bool cennik, out string[] listBladArr)
        {
            // The installed culture's NumberFormat is read-only, so it is cloned before its
            // decimal separator is forced to '.'. Decimals then export as "12.5" in any culture.
            NumberFormatInfo numberFormat = (NumberFormatInfo)CultureInfo.InstalledUICulture.NumberFormat.Clone();
            numberFormat.NumberDecimalSeparator = ".";

            // Descriptors come from the type chosen by 'cennik', not from each element, so the
            // list must hold objects of that type.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(CLFactory.DajCennikOfertaType(cennik));

            Dictionary<string, PropertyInfo> slow = ZwrocSchematUstawienia(cennik);

            List<string> result = new List<string>(data.Count);
            List<string> resultBlad = new List<string>();

            string line;
            bool czyZawieraSeparator = false;
            foreach (CLBazaCennikOferta r in data)
            {
                czyZawieraSeparator = false;
                line = string.Empty;
                foreach (KeyValuePair<string, PropertyInfo> prop in slow)
                {
                    for (int i = 0; i < properties.Count; i++)
                    {
                        // The match is by substring, so every descriptor whose name contains the
                        // schema property's name adds a value to the line.
                        if (properties[i].Name.Contains(prop.Value.Name))
                        {
                            // Convert.ToString turns a null value into an empty string, so null
                            // properties leave an empty field.
                            string linia = Convert.ToString(properties[i].GetValue(r), numberFormat);
                            if (linia.Contains(CharCsv.SeparatorUnikatowy))
                            {
                                czyZawieraSeparator = true;
                            }
                            line = line + linia + CharCsv.SeparatorUnikatowy;
                        }
                    }
                }

                // Drops the trailing '|'. Rows where any value contained '|' go to listBladArr
                // instead of the result, so the two arrays split the input between them.
                if (czyZawieraSeparator) resultBlad.Add(line.Substring(0, line.Length - 1)); else result.Add(line.Substring(0, line.Length - 1));
            }

            listBladArr = resultBlad.ToArray();

            return result.ToArray();
        }

        /// <summary>
        /// Orders all public properties of the chosen type by their DisplayAttribute.Order and keys
        /// them by Display name. For CLCennik, orders 1, 2, 6, 8, 12, 13, 14, 15 give Prefiks,
        /// Indeks, Cena netto, Stawka vat, Waluta, Kaucja netto, NZW, Nr motonet zastepnika. A
        /// property without the attribute, or two properties with the same Order, make this throw.
        /// </summary>
        public static Dictionary<string, PropertyInfo> ZwrocSchematUstawienia(bool cennik)
        {
            PropertyInfo[] properties = CLFactory.DajCennikOfertaType(cennik).GetProperties();
            Dictionary<string, PropertyInfo> slow = new Dictionary<string, PropertyInfo>();
            Dictionary<int, PropertyInfo> temp = new Dictionary<int, PropertyInfo>();
            for (int a = 0; a < properties.Length; a++)
            {
                DisplayAttribute display = (DisplayAttribute)Attribute.GetCustomAttribute(properties[a], typeof(DisplayAttribute));
                temp.Add(display.Order, properties[a]);
            }
            foreach (PropertyInfo p in (from pair in temp orderby pair.Key select pair.Value))
            {
                DisplayAttribute display = (DisplayAttribute)Attribute.GetCustomAttribute(p, typeof(DisplayAttribute));
                slow.Add(display.Name, p);
            }
            return slow;
        }

        /// <summary>
        /// Builds the schema from the field settings found at 'sciezka' instead: it keeps only
        /// enabled fields, ordered by Lp, and matches them to properties by Display name. Settings
        /// names with no matching property are dropped. Two enabled entries with the same name make
        /// Add throw.
        /// </summary>
        public static Dictionary<string, PropertyInfo> ZwrocSchematUstawienia(bool cennik, string sciezka)
        {
            PropertyInfo[] properties = CLFactory.DajCennikOfertaType(cennik).GetProperties();
            Dictionary<string, PropertyInfo> slow = new Dictionary<string, PropertyInfo>();
            foreach (CLPola pole in (from u in CLUstaweniaFormatOferta.SlowCennik(sciezka, cennik).pola where u.Enable orderby u.Lp select u))
            {
                for (int a = 0; a < properties.Length; a++)
                {
                    DisplayAttribute display = (DisplayAttribute)Attribute.GetCustomAttribute(properties[a], typeof(DisplayAttribute));
                    if (display != null && display.Name == pole.Nazwa)
                    {
                        slow.Add(display.Name, properties[a]);
                    }
                }
            }
            return slow;
        }

        /// <summary>
        /// Joins the schema's Display names with ';', e.g. "Prefiks;Indeks;Cena netto;...", and
        /// strips the final separator.
        /// </summary>
        public static string ZwrocFormat(bool czyCennik)
        {
            var slow = ZwrocSchematUstawienia(czyCennik);
            string respons = "";
            foreach (KeyValuePair<string, PropertyInfo> prop in slow)
            {
                respons = respons + prop.Key + CharCsv.Separator;
            }
            respons = respons.Substring(0, respons.Length - CharCsv.Separator.ToString().Length);
            return respons;
        }

        #endregion
    }
}
