using System;

namespace SolriRa
{
    /// <summary>
    /// Rounds US prices to tick size: 0.01 at one dollar and above, 0.0001 below.
    /// </summary>
    public class HogaPrice
    {
        /// <summary>
        /// 미국 종목 거래소 반환.
        /// 기본값: "US"
        /// </summary>
        public string getMarket(string itemCode)
        {
            // itemInfoList에서 먼저 찾음 (SetItemInfoList로 등록된 정보)
            if (Common.itemInfoList != null && Common.itemInfoList.Count > 0)
            {
                var found = Common.itemInfoList.Find(o => o.itemCode == itemCode);
                if (found != null && !string.IsNullOrEmpty(found.market))
                    return found.market;
            }
            // 종목코드로 거래소 조회
            string exchange = UsExchange.Get(itemCode);
            if (!string.IsNullOrEmpty(exchange)) return UsExchange.Name(exchange);
            return "US";
        }

        /// <summary>
        /// 해외주식호가(1$) 단위 반환
        /// </summary>
        private decimal calcHogaUnit(decimal price)
        {
            if (price >= 1)
            {
                return (decimal)0.01;
            }
            else
            {
                return (decimal)0.0001;
            }
        }

        private decimal snapHoga(decimal price)
        {
            if (price <= 0) return 0;
            decimal unit = calcHogaUnit(price);
            // Always floors, never rounds up. For example, 12.349 becomes 12.34 and 0.56789
            // becomes 0.5678.
            return Math.Floor(price / unit) * unit;
        }

        private decimal upOneHoga(decimal price)
        {
            decimal p = snapHoga(price);
            // Zero or negative input climbs straight to the smallest tick.
            if (p <= 0) return (decimal)0.0001;
            // The unit is taken from the snapped price, so 0.9999 steps to 1.0000. The next step
            // then moves by 0.01.
            return p + calcHogaUnit(p);
        }

        private decimal downOneHoga(decimal price)
        {
            decimal p = snapHoga(price);
            // Subtracts the smallest unit and then floors, so 12.34 goes to 12.33 and 1.00 goes to
            // 0.9999. If the result would reach zero, the price stays as it is.
            decimal stepped = p - (decimal)0.0001;
            if (stepped <= 0) return p;
            return snapHoga(stepped);
        }

        /// <summary>
        /// 임의의 주문단가를 USD 호가 단위로 보정.
        /// itemCode는 호환용(미사용)
        /// </summary>
        public decimal normalizeHoga(decimal price, string itemCode)
        {
            return snapHoga(price);
        }

        /// <summary>
        /// 주문단가가 현재 호가 단위에 정확히 맞는지 검증.
        /// </summary>
        public bool isValidHoga(decimal price, string itemCode)
        {
            if (price <= 0) return false;
            return snapHoga(price) == price;
        }

        public decimal getHogaPriceNear(decimal currentPrice, int hogadifference, string itemCode)
        {
            return getHogaPrice(currentPrice, hogadifference, itemCode);
        }

        /// <summary>
        /// hogadifference 호가만큼 가격을 올리거나 내려주는 함수
        /// </summary>
        public decimal getHogaPrice(decimal currentPrice, int hogadifference, string itemCode)
        {
            // The start is floored before stepping, so a hogadifference of 0 returns just the
            // snapped price.
            decimal result = snapHoga(currentPrice);

            for (int i = 0; i < Math.Abs(hogadifference); i++)
            {
                if (hogadifference < 0)
                {
                    result = downOneHoga(result);
                }
                else if (hogadifference > 0)
                {
                    result = upOneHoga(result);
                }
            }
            return result;
        }

        public decimal getHogaPercentPrice(decimal currentPrice, decimal rate, int plusMinus, string itemCode)
        {
            decimal percentPrice = currentPrice * rate;
            // rate is a multiplier: 100 at rate 1.05 gives 105, a gap of 5 / 0.01 = 500 ticks.
            // The part of the gap under one dollar counts in 0.0001 ticks, as the steps take it:
            // 0.98 to 1.029 is 200 + 2.9 ticks. Ceiling rounds partial ticks up, and plusMinus
            // sets the direction.
            decimal target = currentPrice + (percentPrice - currentPrice) * plusMinus;
            decimal low = Math.Min(currentPrice, target), high = Math.Max(currentPrice, target);
            decimal under = Math.Max(0, Math.Min(high, 1) - low);
            int hogaGap = (int)Math.Ceiling(under / calcHogaUnit(0) + (high - low - under) / calcHogaUnit(1));
            hogaGap *= Math.Sign(target - currentPrice);
            return getHogaPrice(currentPrice, hogaGap, itemCode);
        }
    }
}
