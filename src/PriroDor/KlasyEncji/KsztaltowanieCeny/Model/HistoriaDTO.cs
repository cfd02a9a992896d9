/*
 * Two plain record shapes. HistoriaDTO holds one change with a decimal old_value and new_value,
 * the article it belongs to and the user who made it. HistorySimple holds a summary line with a
 * user, change_id, timestamp and an integer count. The two share the user_id, change_id and
 * date_time fields.
 */
using System;

namespace SelroTro.PriroDor.Models.KsztaltowanieCeny
{
    public class HistoriaDTO
    {
        public int id { get; set; }
        public DateTime date_time { get; set; }
        public string index { get; set; }
        public string prefix { get; set; }
        public string name { get; set; }
        public decimal old_value { get; set; }
        public decimal new_value { get; set; }
        public int user_id { get; set; }
        public string change_id { get; set; }
        public string user_name { get; set; }
        public int article_id { get; set; }
        public string ksztaltowanie_ceny_historia { get; set; }
    }
    public class HistorySimple
    {
        public int user_id { get; set; }
        public string nazwisko_imie { get; set; }
        public string change_id { get; set; }
        public DateTime date_time { get; set; }
        public int count { get; set; }
    }
}
