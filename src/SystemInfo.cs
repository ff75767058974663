/*
 * Wraps a JSON reply: the constructor keeps the raw text and copies eight top-level fields into
 * string properties when they are present.
 */
using Newtonsoft.Json.Linq;
using System.Text;

namespace SolriRa
{
    public class SystemInfo
    {
        public SystemInfo()
        {

        }

        public SystemInfo(string jsonString)
        {
            this.jsonString = jsonString;
            // JObject.Parse throws on malformed JSON or a root that is not an object, so
            // construction fails.
            JObject obj = JObject.Parse(jsonString);

            // An absent key leaves its property null, while an explicit JSON null yields an empty
            // string from ToString.
            if (obj["resultCode"] != null)
            {
                // ToString returns a string value unchanged and turns numbers and booleans into
                // text, so true becomes "True".
                this.resultCode = getDecode(obj["resultCode"].ToString());
            }
            if (obj["resultMessage"] != null)
            {
                this.resultMessage = getDecode(obj["resultMessage"].ToString());
            }
            if (obj["versionCheck"] != null)
            {
                this.versionCheck = getDecode(obj["versionCheck"].ToString());
            }
            if (obj["appVersion"] != null)
            {
                this.appVersion = getDecode(obj["appVersion"].ToString());
            }
            if (obj["updateUrl"] != null)
            {
                this.updateUrl = getDecode(obj["updateUrl"].ToString());
            }
            if (obj["updateMessage"] != null)
            {
                this.updateMessage = getDecode(obj["updateMessage"].ToString());
            }
            if (obj["ok"] != null)
            {
                this.ok = getDecode(obj["ok"].ToString());
            }
            if (obj["programId"] != null)
            {
                this.programId = getDecode(obj["programId"].ToString());
            }
        
        }

        public string getDecode(string inputValue)
        {
            // Encoding and then decoding UTF-8 returns the same text, except that unpaired
            // surrogates become U+FFFD.
            byte[] bytes = Encoding.UTF8.GetBytes(inputValue);

            string utf8String = Encoding.UTF8.GetString(bytes);

            // 출력
            return utf8String;
        }

        public string resultCode { get; set; }
        public string resultMessage { get; set; }
        public string jsonString { get; set; }
        public string versionCheck { get; set; }
        public string appVersion { get; set; }
        public string updateUrl { get; set; }
        public string updateMessage { get; set; }
        public string ok { get; set; }
        public string programId { get; set; }


    }
}
