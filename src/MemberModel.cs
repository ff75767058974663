/*
 * Holds the membership status returned as JSON and copies known top-level keys into string
 * properties. The JSON constructor keeps the raw text in jsonString and parses it with
 * JObject.Parse, which throws on text that is not a JSON object. It then passes every found value
 * through getDecode before storing it. The parameterless constructor leaves every property null.
 */
using Newtonsoft.Json.Linq;
using System.Text;

namespace SolriRa
{
    public class MemberModel
    {
        public MemberModel()
        {

        }

        public MemberModel(string jsonString)
        {
            this.jsonString = jsonString;

            JObject jObject = JObject.Parse(jsonString);
            // Each key is copied only when present, so a missing key leaves its property null. A
            // key present with a JSON null value comes through as an empty string, and a number
            // such as 30 becomes "30".
            if (jObject["resultCode"] != null) { this.resultCode = getDecode(jObject["resultCode"].ToString()); }
            if (jObject["resultMessage"] != null) { this.resultMessage = getDecode(jObject["resultMessage"].ToString()); }

            if (jObject["startDate"] != null) { this.startDate = getDecode(jObject["startDate"].ToString()); }
            if (jObject["endDate"] != null) { this.endDate = getDecode(jObject["endDate"].ToString()); }

            if (jObject["approveYn"] != null) { this.approveYn = getDecode(jObject["approveYn"].ToString()); }
            if (jObject["userTypeCd"] != null) { this.userTypeCd = getDecode(jObject["userTypeCd"].ToString()); }
            if (jObject["userTypeName"] != null) { this.userTypeName = getDecode(jObject["userTypeName"].ToString()); }

            if (jObject["approveKey"] != null) { this.approveKey = getDecode(jObject["approveKey"].ToString()); }
            if (jObject["systemKey"] != null) { this.systemKey = getDecode(jObject["systemKey"].ToString()); }
            if (jObject["programId"] != null) { this.programId = getDecode(jObject["programId"].ToString()); }
            if (jObject["marketUserId"] != null) { this.marketUserId = getDecode(jObject["marketUserId"].ToString()); }
            if (jObject["channelCode"] != null) { this.channelCode = getDecode(jObject["channelCode"].ToString()); }

            if (jObject["remainDays"] != null) { this.remainDays = getDecode(jObject["remainDays"].ToString()); }
            if (jObject["approveYnName"] != null) { this.approveYnName = getDecode(jObject["approveYnName"].ToString()); }
            if (jObject["approveDesc"] != null) { this.approveDesc = getDecode(jObject["approveDesc"].ToString()); }
            if (jObject["validYn"] != null) { this.validYn = getDecode(jObject["validYn"].ToString()); }
        }

        /// <summary>
        /// Encodes the text to UTF-8 bytes and decodes them straight back, so any well-formed
        /// string comes back equal to its input; only an unpaired surrogate changes, into U+FFFD. A
        /// null input throws from GetBytes.
        /// </summary>
        public string getDecode(string inputValue)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(inputValue);
            string decodedString = Encoding.UTF8.GetString(bytes);

            return decodedString;
        }


        /// <summary>
        /// Keeps the exact text given to the JSON constructor, before any field is picked out of
        /// it.
        /// </summary>
        public string jsonString { get; set; }

        /// <summary>
        /// 회원 상태 
        /// </summary> 
        public string resultCode { get; set; }
        public string resultMessage { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }

        /// <summary>
        /// 회원 정보
        /// </summary> 
        public string approveYn { get; set; }
        public string userTypeCd { get; set; }
        public string userTypeName { get; set; }

        public string approveKey { get; set; }
        public string systemKey { get; set; }
        public string programId { get; set; }
        public string marketUserId { get; set; }
        public string channelCode { get; set; }

        /// <summary>
        /// 회원 부가 정보
        /// </summary> 
        public string remainDays { get; set; }
        public string approveYnName { get; set; }
        public string approveDesc { get; set; }
        public string validYn { get; set; }
    }
}
