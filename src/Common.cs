/*
 * Process-wide static state shared across the program: the API adapter, the condition, order and
 * item lists, the member data and the login flag. itemInfoList starts null until something assigns
 * it.
 */
using System.Collections.Generic;

namespace SolriRa
{
    static class Common
    {
        public static KiwoomApiAdapter openApi { get; set; } = new KiwoomApiAdapter();
        public static List<ConditonObject> conditionObjectList = new List<ConditonObject>();

        public static bool isLogin { get; set; }

        public static List<OrderModel> orderList = new List<OrderModel>();
        public static MemberModel memberModel = new MemberModel();
        public static List<ItemInfo> itemInfoList { get; set; }
    }
}
