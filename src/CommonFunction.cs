/*
 * Shared static helpers for screen and file logging, plain file I/O, field encryption bound to
 * this machine, masking, and machine identification. WriteMessage picks a color by keyword and
 * marshals the append onto the text box's UI thread. WriteLog appends timestamped lines to a daily
 * file in the profile's log folder. EncryptField and DecryptField derive their AES key and IV from
 * GetUuid. GetUuid falls back to IP addresses and then to the CPU id, so whatever it returns
 * decides whether stored values can be read back. Most I/O and crypto failures are caught and
 * either reported on the console or answered by returning the input.
 */
using System;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace SolriRa
{
    static class CommonFunction
    {
        /// <summary>
        /// One lock serializes every WriteLog call in the process, whatever file name it targets.
        /// </summary>
        private static readonly object _logLock = new object();

        /// <summary>
        /// WriteMessage에서 경고(노란색) 처리할 심각한 오류 키워드 목록
        /// 이 목록에 포함된 단어가 메시지에 보이면 노란 경고로 표시됩니다.
        /// </summary>
        private static bool IsWarningMessage(string message)
        {
            // Matching uses string.Contains, which is case-sensitive, so "ERROR" matches but
            // "error" does not.
            string[] keywords = { "실패", "오류", "에러", "ERROR", "유효하지 않습니다", "만료",
                    "강제 종료", "이중접속", "이중주문", "할 수 없습니다",
                    "끊김", "무응답", "타임아웃" };
            foreach (var k in keywords)
            {
                if (message.Contains(k))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 로그 출력 - 일반 메시지는 흰색(Color.White), 심각한 오류는 노란색(Color.Yellow)으로 표시
        /// </summary>
        public static void WriteMessage(RichTextBox messageTextBox, string message)
        {
            // The console copy is written first, so the message still appears there when no text
            // box is given.
            Console.WriteLine(message);
            if (messageTextBox == null) return;

            Color textColor = IsWarningMessage(message) ? Color.Yellow : Color.White;

            void DoWrite()
            {
                // SelectionColor must be set before AppendText so that the appended text takes
                // this color.
                messageTextBox.SelectionColor = textColor;
                messageTextBox.AppendText("  [" + DateTime.Now.ToString("HH:mm:ss") + "] " + message + Environment.NewLine);
                messageTextBox.ScrollToCaret();
            }

            // Off the UI thread, Invoke runs DoWrite on the control's thread and blocks the caller
            // until it finishes.
            if (messageTextBox.InvokeRequired)
            {
                messageTextBox.Invoke(new Action(DoWrite));
            }
            else
            {
                DoWrite();
            }
        }

        /// <summary>
        /// 경고 메시지 출력
        /// </summary>
        public static void WriteWarningMessage(RichTextBox messageTextBox, string message)
        {
            // The color still comes from the keyword check, so a warning that contains no keyword
            // is shown in white.
            WriteMessage(messageTextBox, message);
        }

        public static void CreateFile(string filePath)
        {
            // Only a missing file is created, and an existing one is left untouched. Disposing the
            // returned stream releases the handle at once.
            if (!File.Exists(filePath))
            {
                using (File.Create(filePath))
                {
                    Console.WriteLine("파일생성성공");
                }
            }
        }

        /// <summary>
        /// 파일 기반 로그 기록 (날짜별로 로그 파일 생성 - Profile_X/log/..._yyyyMMdd.log)
        /// (WriteMessage는 화면 로그용, WriteLog는 파일 기반 로그용으로 분리됨)
        /// </summary>
        public static void WriteLog(string name, string message)
        {
            try
            {
                string workingDirectory = Path.Combine(Constants.ProfileDir, "log");
                // For name "trade" the file is Profile_N/log/trade_ plus the eight-digit date and
                // ".log", so a new file starts each day.
                string path = Path.Combine(workingDirectory, "" + name + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                string logMessage = "[" + DateTime.Now.ToString("HH:mm:ss.fff") + "] " + message + Environment.NewLine;

                // 동일 파일에 대한 동시 쓰기 충돌(IOException) 방지
                lock (_logLock)
                {
                    // CreateDirectory does nothing when the folder exists, so it also covers a
                    // folder deleted while running.
                    Directory.CreateDirectory(workingDirectory);
                    File.AppendAllText(path, logMessage, Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                // Failures never reach the caller; only the console shows them.
                Console.WriteLine("Failed to write log: " + ex.Message);
            }
        }

        public static void WriteFile(string filePath, string jsonString)
        {
            try
            {
                // Replaces the whole file. On failure the caller gets no signal beyond the console
                // line.
                File.WriteAllText(filePath, jsonString, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to write file: " + ex.Message);
            }
        }

        public static string ReadFile(string filePath)
        {
            string content = "";
            // A missing file and a failed read both yield an empty string, indistinguishable from
            // an empty file. Content that is read is trimmed.
            if (!File.Exists(filePath))
            {
                return ("");
            }
            try
            {
                content = File.ReadAllText(filePath, Encoding.UTF8).Trim();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to read file: " + ex.Message);
            }
            return content;
        }


        /// <summary>
        /// AES-256 암호화 (configInfo.json 내 민감 필드용)
        /// 키는 UUID를 기반으로 PBKDF2로 유도하므로 하드코딩 비밀키 없이 기기별로 고유
        /// </summary>
        public static string EncryptField(string plainText)
        {
            // Null and empty values are returned as they are.
            if (string.IsNullOrEmpty(plainText)) return plainText;
            // Any failure returns the plain text unchanged, so the result may not be encrypted.
            try
            {
                byte[] salt = Encoding.UTF8.GetBytes("SolriRa");
                // PBKDF2 runs with a fixed salt and 1000 iterations over the machine identifier.
                // Text encrypted here decrypts only where GetUuid returns the same string.
                using (var keyDerivation = new Rfc2898DeriveBytes(CommonFunction.GetUuid(), salt, 1000))
                using (var aes = Aes.Create())
                {
                    // Key and IV come from one derivation stream: the first 32 bytes are the key
                    // and the next 16 the IV. DecryptField draws them in this same order. Because
                    // the IV is fixed per machine, equal plaintexts give equal ciphertexts.
                    aes.Key = keyDerivation.GetBytes(32);
                    aes.IV = keyDerivation.GetBytes(16);
                    using (var encryptor = aes.CreateEncryptor())
                    using (var ms = new System.IO.MemoryStream())
                    using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    {
                        byte[] input = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(input, 0, input.Length);
                        // FlushFinalBlock writes the padded last block; reading the stream before
                        // it would drop that block.
                        cs.FlushFinalBlock();
                        return Convert.ToBase64String(ms.ToArray());
                    }
                }
            }
            catch { return plainText; }
        }

        /// <summary>
        /// AES-256 복호화
        /// </summary>
        public static string DecryptField(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText)) return cipherText;
            try
            {
                byte[] salt = Encoding.UTF8.GetBytes("SolriRa");
                using (var keyDerivation = new Rfc2898DeriveBytes(CommonFunction.GetUuid(), salt, 1000))
                using (var aes = Aes.Create())
                {
                    aes.Key = keyDerivation.GetBytes(32);
                    aes.IV = keyDerivation.GetBytes(16);
                    // Input that is not Base64 or fails to decrypt is caught below and returned
                    // unchanged, so values that were never encrypted pass through as they are.
                    byte[] input = Convert.FromBase64String(cipherText);
                    using (var decryptor = aes.CreateDecryptor())
                    using (var ms = new System.IO.MemoryStream(input))
                    using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                    using (var sr = new System.IO.StreamReader(cs))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
            catch { return cipherText; }
        }

        /// <summary>
        /// 민감 정보 마스킹 (로그 출력용)
        /// 앞 showStart 글자 또는 뒤 showEnd 글자만 노출, 나머지는 ***로 표시
        /// </summary>
        public static string GetMaskedValue(string value, int showStart = 0, int showEnd = 0)
        {
            if (string.IsNullOrEmpty(value)) return "";
            // showStart wins when both counts are set. "ABCDEFG" with showStart 2 gives "AB***";
            // with showEnd 3 it gives "***EFG". "ABC" with showStart 10 gives "ABC***", which
            // hides nothing.
            if (showStart > 0)
            {
                int visible = Math.Min(showStart, value.Length);
                return value.Substring(0, visible) + "***";
            }
            if (showEnd > 0)
            {
                int visible = Math.Min(showEnd, value.Length);
                return "***" + value.Substring(value.Length - visible);
            }
            // With neither count positive, the whole value is hidden.
            return "***";
        }

        //하드웨어 정보 가져오는 함수
        public static string GetBoardId()
        {
            //wmi 사용
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_baseboard");
            ManagementObjectCollection boards = searcher.Get();

            string boardId = "";

            // Each board overwrites boardId, so the last one wins. With no board the result stays
            // empty, and a null SerialNumber makes it null.
            foreach (ManagementObject getObject in boards)
            {
                //baseboard넘버 가져오기
                boardId = (string)getObject["SerialNumber"];  // 시리얼번호
                Console.WriteLine("BBBB Baseboard ID : " + boardId);
            }
            return boardId;
        }
        //CPU시리얼 가져오기
        public static string GetCpuId()
        {
            string cpuId = "";
            ManagementObjectSearcher mos = new ManagementObjectSearcher("select * from Win32_Processor");

            foreach (ManagementObject mo in mos.Get())
            {
                // The last processor's id is kept; a null property becomes an empty string.
                cpuId = mo["ProcessorID"]?.ToString() ?? "";
                Console.WriteLine("CCCC" + cpuId);
            }
            return cpuId;
        }
        public static string GetPublicIP()
        {
            // The HTTP request has no try, so network errors reach the caller. Only a blank reply
            // falls back to the local address.
            string publicIP = new WebClient().DownloadString("http://ipinfo.io/ip").Trim();

            // 외부 IP를 가져오지 못한 경우 로컬 IP 가져오기 시도
            if (string.IsNullOrWhiteSpace(publicIP))
            {
                publicIP = GetInternalIP(); // GetInternalIP 메서드 호출
            }

            return publicIP;
        }

        public static string GetUuid()
        {
            string uuid = "";

            try
            {
                string computer = "localhost";
                string wmiPath = string.Format("\\\\{0}\\root\\CIMV2", computer);

                ManagementScope scope = new ManagementScope(wmiPath, null);
                scope.Connect();

                ObjectQuery query = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);

                foreach (ManagementObject obj in searcher.Get())
                {
                    Console.WriteLine("Your UUID is: " + obj["UUID"]);
                    uuid = obj["UUID"]?.ToString() ?? "";
                }

                // UUID를 가져오지 못한 경우
                if (string.IsNullOrEmpty(uuid))
                {
                    // The fallback identifier is the local IPv4, an underscore and the public IP.
                    // It changes whenever either address changes, and that changes the key
                    // EncryptField derives.
                    uuid = GetInternalIP() + "_" + GetPublicIP();
                }

                Console.WriteLine("Your UUID is2: " + uuid);
            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Format("Exception {0} Trace {1}", ex.Message, ex.StackTrace));
                // Any exception, including one from the IP fallback, switches to the CPU id.
                uuid = CommonFunction.GetCpuId();
            }

            return uuid;
        }

        /// <summary>
        /// 로컬 IP 주소 가져오기
        /// </summary>
        public static string GetInternalIP()
        {
            // Returns the first IPv4 address in the host's list order and skips IPv6 entries. It
            // throws when there is none, and GetUuid catches that.
            foreach (var ip in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) // IPv4 주소만 사용
                {
                    return ip.ToString();
                }
            }
            throw new Exception("IPv4 주소를 찾을 수 없습니다.");
        }
    }
}
