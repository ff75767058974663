/*
 * Holds a condition's number and name plus a list of matched items. Each item carries a code, a
 * name, decimal price and change values, a rate kept as text, and a volume.
 */
using System.Collections.Generic;

namespace SolriRa
{
    public class ConditonObject
    {
        /// <summary>
        /// The parameterless constructor leaves itemObjectList null. Only the two-argument one
        /// creates an empty list.
        /// </summary>
        public ConditonObject()
        {
        }

        public ConditonObject(string 조건식번호, string 조건식명)
        {
            // int.Parse normalizes the number, so "007" is stored as "7"; non-numeric text throws
            // FormatException.
            this.조건식번호 = int.Parse(조건식번호).ToString();
            this.조건식명 = 조건식명;
            this.itemObjectList = new List<ItemObject>();
        }

        public string 조건식번호 { get; set; }
        public string 조건식명 { get; set; }
        public List<ItemObject> itemObjectList { get; set; }
    }

    public class ItemObject
    {
        public ItemObject()
        {

        }
        public ItemObject(string 종목코드, string 종목명, decimal 현재가, string 등락률, decimal 전일대비, long 거래량)
        {
            this.종목코드 = 종목코드;
            this.종목명 = 종목명;
            this.현재가 = 현재가;
            this.등락률 = 등락률;
            this.전일대비 = 전일대비;
            this.거래량 = 거래량;
        }
        public string 종목코드 { get; set; }
        public string 종목명 { get; set; }
        public decimal 현재가 { get; set; }
        public string 등락률 { get; set; }
        public decimal 전일대비 { get; set; }
        public long 거래량 { get; set; }

    }
}
