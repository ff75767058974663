/*
 * Application-wide constants: version and program names, server endpoints, per-profile file
 * locations, the exchange list, the currency and the fee rate.
 */
using System;
using System.IO;

namespace SolriRa
{
    static class Constants
    {
        public const string APP_VERSION = "1.0.3";
        public const string VERSION_PROCESS_NAME = "AutoUpdate.exe";
        /// <summary>
        /// An environment variable overrides the default URL. It is read once, when the class
        /// initializes.
        /// </summary>
        public static readonly string TELEGRAM_URL = Environment.GetEnvironmentVariable("TELEGRAM_URL") ?? "https://api.telegram.org/bot";

        // 서버 주소 / WS
        public static readonly string MANGO_WEBSOCKET_PUBLIC_URL = Environment.GetEnvironmentVariable("SOLRIRA_SIGNAL_URL") ?? "wss://ws.tradingservice.example";
        public static readonly string SERVER_URL = Environment.GetEnvironmentVariable("SOLRIRA_SERVER_URL") ?? "https://api.tradingservice.example";
        /// <summary>
        /// Endpoint URLs are built from SERVER_URL at initialization, so they follow its override
        /// but not later changes.
        /// </summary>
        public static readonly string CHECK_APPROVE_KEY_URL = SERVER_URL + "/client/checkApproveKey";
        public static readonly string GET_APPROVE_KEY_VALID_URL = SERVER_URL + "/client/getApproveKeyValid";
        public static readonly string RESISTER_APPROVE_KEY_URL = SERVER_URL + "/client/registerApproveKey";
        public static readonly string CHECK_APP_VERSION_URL = SERVER_URL + "/client/checkAppVersion";
        public static readonly string GET_APPROVE_KEY_DETAIL_URL = SERVER_URL + "/client/getApproveKeyDetail";

        // 프로필별 데이터 폴더
        public static int ProfileIndex = 1;
        /// <summary>
        /// ProfileDir is recomputed on each access, so changing ProfileIndex moves the config,
        /// order and log paths. Index 2 gives BaseDirectory/Profile_2.
        /// </summary>
        public static string ProfileDir => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, $"Profile_{ProfileIndex}");

        public static string PROGRAM_ID = "VALRANEX_KIWOOM_GLOBAL";
        public static string PROGRAM_ALIAS = "pelnevex-키움-해외";
        public static string MANGO_PROGRAM_NAME = "SolriRa.exe";
        public static string MANGO_SCHEDULE_PROGRAM_NAME = "MangoScheduleGlobal.exe";
        public static string QUARAVIA_PROGRAM_NAME = "QuaraViaGlobal.exe";

        public static string CONFIG_FILE_PATH => Path.Combine(ProfileDir, "configInfo.json");
        public static string ORDER_FILE_PATH => Path.Combine(ProfileDir, "orderList.json");

        public static void InitProfileDir()
        {
            // Creates the folder and any missing parents; an existing folder is left as it is.
            Directory.CreateDirectory(ProfileDir);
        }

        // 해외 거래소 코드
        public static readonly string[] MANGO_EXCHANGES = { "NASDAQ", "NYSE", "AMEX", "BATS", "CBOE", "NYSEARCA", "ARCA" };
        // 해외 거래 통화
        public const string CURRENCY = "USD";
        // 거래 수수료율
        public const double TRADE_FEE_RATE = 0.5;

    }

}
