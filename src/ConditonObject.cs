using System.Collections.Generic;

namespace SolriRa
{
    public class ConditonObject
    {
        /// <summary>
        /// The parameterless constructor leaves itemObjetList null. Only the two-argument one
        /// creates an empty list.
        /// </summary>
        public ConditonObject()
        {
        }

        public ConditonObject(string value1, string value2)
        {
            // int.Parse strips leading zeros, so "003" becomes "3". Non-numeric input throws
            // FormatException and null throws ArgumentNullException.
            this.조건식번호 = int.Parse(value1).ToString();
            this.조건식명 = value2;
            this.itemObjetList = new List<ItemObject>();
        }

        public string 조건식번호 { get; set; }
        public string 조건식명 { get; set; }
        public List<ItemObject> itemObjetList { get; set; }
    }

    public class ItemObject
    {
        public ItemObject()
        {

        }
        public ItemObject(string value1, string value2, decimal value3, string value4, decimal value5, long value6)
        {
            this.종목코드 = value1;
            this.종목명 = value2;
            this.현재가 = value3;
            this.등락률 = value4;
            this.전일대비 = value5;
            this.거래량 = value6;
        }
        public string 종목코드 { get; set; }
        public string 종목명 { get; set; }
        public decimal 현재가 { get; set; }
        public string 등락률 { get; set; }
        public decimal 전일대비 { get; set; }
        public long 거래량 { get; set; }

    }
}
