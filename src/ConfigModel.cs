/*
 * Holds the program's saved settings as one flat bag of auto-properties with no logic, one
 * property per form control and named after it. Every member except isEncrypted is a string, so
 * check box states, up-down numbers, combo picks and picked times are all carried as text. Whoever
 * fills the controls from it, or reads them back into it, has to convert both ways using the same
 * format. A property never assigned stays null, and callers must treat that apart from an empty
 * string. Related controls come in numbered families whose shared suffix ties one row of settings
 * together.
 */
using Newtonsoft.Json.Linq;

namespace SolriRa
{
    public class ConfigModel
    {
        /// <summary>
        /// Independent string slot: no code here fills it from the other properties or spreads it
        /// into them, so changing it leaves every other setting as it was.
        /// </summary>
        public string jsonString { get; set; }

        /// <summary>
        /// Check box states live in strings, not bools, so every writer and reader must use one
        /// agreed literal for checked; a null here means the setting was never assigned, not that
        /// the box is unchecked.
        /// </summary>
        public string autoStartCheckBox { get; set; }

        /// <summary>
        /// 홈 매수 조건
        /// </summary>
        public string buyConditionComboBox { get; set; }
        /// <summary>
        /// Slots 2 to 7 repeat the unsuffixed slot above for further buy conditions. Because the
        /// first slot has no number, a loop over all seven has to treat it apart, and the same
        /// holds for buyCondAmountNumericUpDown below, which uses the same suffix scheme.
        /// </summary>
        public string buyConditionComboBox2 { get; set; }
        public string buyConditionComboBox3 { get; set; }
        public string buyConditionComboBox4 { get; set; }
        public string buyConditionComboBox5 { get; set; }
        public string buyConditionComboBox6 { get; set; }
        public string buyConditionComboBox7 { get; set; }

        /// <summary>
        /// 홈 매도 조건
        /// </summary>
        public string sellConditionComboBox { get; set; }
        /// <summary>
        /// Sell condition slots follow the same pattern with only three members, the unsuffixed one
        /// plus 2 and 3. They are matched by the three sellCondRateNumericUpDown properties further
        /// down.
        /// </summary>
        public string sellConditionComboBox2 { get; set; }
        public string sellConditionComboBox3 { get; set; }

        /// <summary>
        /// 1회수량
        /// </summary>
        public string onceAmountNumericUpDown { get; set; }

        /// <summary>
        /// 총회수
        /// </summary>
        public string totalCountNumericUpDown { get; set; }

        /// <summary>
        /// 자동매수
        /// </summary>
        public string autoBuyCheckBox { get; set; }

        /// <summary>
        /// 물타기
        /// </summary>
        public string waterCheckBox { get; set; }

        /// <summary>
        /// Single, unnumbered water count and rate, kept apart from the five numbered water rows
        /// below; both sets exist side by side and neither is derived from the other.
        /// </summary>
        public string waterCountNumericUpDown { get; set; }
        public string waterRateNumericUpDown { get; set; }

        /// <summary>
        /// Times are stored as plain strings, so the text format is whatever the writer chose;
        /// nothing here parses them or checks that the first time comes before the second.
        /// </summary>
        public string buyTimePicker1 { get; set; }
        public string buyTimePicker2 { get; set; }

        /// <summary>
        /// 옵션매수
        /// </summary>
        public string optionBuyComboBox { get; set; }

        /// <summary>
        /// Up-down values are text as well: a value of 5 is held as "5" and must be parsed back
        /// before use, and the reader has to handle any text that fails to parse.
        /// </summary>
        public string buyHogaNumericUpDown { get; set; }

        public string waterResetBuyCheckBox { get; set; }
        public string waterProfitNumericUpDown { get; set; }

        /// <summary>
        /// 자동매도
        /// </summary>
        public string autoSellCheckBox { get; set; }

        /// <summary>
        /// Numbering here starts at 2 and there is no sellTypeCheckBox1 member, so code that builds
        /// member names from an index must not expect one.
        /// </summary>
        public string sellTypeCheckBox2 { get; set; }
        public string sellTypeCheckBox3 { get; set; }
        public string startProfitNumericUpDown3 { get; set; }
        public string stopProfitNumericUpDown3 { get; set; }
        public string divideCheckBox { get; set; }

        /// <summary>
        /// Take-profit, start and stop levels; startProfitNumericUpDown3 and
        /// stopProfitNumericUpDown3 above are separate members, not aliases of these.
        /// </summary>
        public string takeProfitNumericUpDown { get; set; }
        public string startProfitNumericUpDown { get; set; }
        public string stopProfitNumericUpDown { get; set; }

        public string stopLossCheckBox { get; set; }
        public string stopLossNumericUpDown { get; set; }

        public string optionSellComboBox { get; set; }
        public string sellHogaNumericUpDown { get; set; }

        public string timeSellCheckBox { get; set; }
        public string delaySellCheckBox { get; set; }
        public string timeSellNumericUpDown { get; set; }
        public string delaySellNumericUpDown { get; set; }
        public string buyTimeCheckBox { get; set; }

        public string takeProfitCheckBox { get; set; }

        /// <summary>
        /// Rows 1 to 5 of the divide table: the same suffix links a row's check box to its
        /// divideCount, divideAmount and divideRate values below, so adding a sixth row means
        /// adding a member to all four families.
        /// </summary>
        public string divideCheckBox1 { get; set; }
        public string divideCheckBox2 { get; set; }
        public string divideCheckBox3 { get; set; }
        public string divideCheckBox4 { get; set; }
        public string divideCheckBox5 { get; set; }

        public string divideCountNumericUpDown1 { get; set; }
        public string divideCountNumericUpDown2 { get; set; }
        public string divideCountNumericUpDown3 { get; set; }
        public string divideCountNumericUpDown4 { get; set; }
        public string divideCountNumericUpDown5 { get; set; }

        public string divideAmountNumericUpDown1 { get; set; }
        public string divideAmountNumericUpDown2 { get; set; }
        public string divideAmountNumericUpDown3 { get; set; }
        public string divideAmountNumericUpDown4 { get; set; }
        public string divideAmountNumericUpDown5 { get; set; }

        public string divideRateNumericUpDown1 { get; set; }
        public string divideRateNumericUpDown2 { get; set; }
        public string divideRateNumericUpDown3 { get; set; }
        public string divideRateNumericUpDown4 { get; set; }
        public string divideRateNumericUpDown5 { get; set; }

        public string telegramCheckBox { get; set; }

        public string telegramTokenTextBox { get; set; }
        public string telegramChatIdTextBox { get; set; }

        /// <summary>
        /// Water and fire tables each have five rows. For a given suffix, the check box here pairs
        /// with the count, rate and percent members of the same prefix and number in the next three
        /// blocks.
        /// </summary>
        public string waterCheckBox1 { get; set; }
        public string waterCheckBox2 { get; set; }
        public string waterCheckBox3 { get; set; }
        public string waterCheckBox4 { get; set; }
        public string waterCheckBox5 { get; set; }
        public string fireCheckBox1 { get; set; }
        public string fireCheckBox2 { get; set; }
        public string fireCheckBox3 { get; set; }
        public string fireCheckBox4 { get; set; }
        public string fireCheckBox5 { get; set; }

        public string waterCountNumericUpDown1 { get; set; }
        public string waterCountNumericUpDown2 { get; set; }
        public string waterCountNumericUpDown3 { get; set; }
        public string waterCountNumericUpDown4 { get; set; }
        public string waterCountNumericUpDown5 { get; set; }
        public string fireCountNumericUpDown1 { get; set; }
        public string fireCountNumericUpDown2 { get; set; }
        public string fireCountNumericUpDown3 { get; set; }
        public string fireCountNumericUpDown4 { get; set; }
        public string fireCountNumericUpDown5 { get; set; }

        public string waterRateNumericUpDown1 { get; set; }
        public string waterRateNumericUpDown2 { get; set; }
        public string waterRateNumericUpDown3 { get; set; }
        public string waterRateNumericUpDown4 { get; set; }
        public string waterRateNumericUpDown5 { get; set; }
        public string fireRateNumericUpDown1 { get; set; }
        public string fireRateNumericUpDown2 { get; set; }
        public string fireRateNumericUpDown3 { get; set; }
        public string fireRateNumericUpDown4 { get; set; }
        public string fireRateNumericUpDown5 { get; set; }

        public string waterPercentNumericUpDown1 { get; set; }
        public string waterPercentNumericUpDown2 { get; set; }
        public string waterPercentNumericUpDown3 { get; set; }
        public string waterPercentNumericUpDown4 { get; set; }
        public string waterPercentNumericUpDown5 { get; set; }
        public string firePercentNumericUpDown1 { get; set; }
        public string firePercentNumericUpDown2 { get; set; }
        public string firePercentNumericUpDown3 { get; set; }
        public string firePercentNumericUpDown4 { get; set; }
        public string firePercentNumericUpDown5 { get; set; }
        /// <summary>
        /// Each check box here sits beside the value it goes with (allSellDateTimePicker,
        /// profitSellnumericUpDown, lossSellnumericUpDown). The pair is stored independently, so a
        /// value can be present while its box is unchecked.
        /// </summary>
        public string allSellCheckBox { get; set; }
        public string allSellDateTimePicker { get; set; }
        public string profitSellCheckBox { get; set; }
        public string profitSellnumericUpDown { get; set; }
        public string lossSellCheckBox { get; set; }
        public string lossSellnumericUpDown { get; set; }
        public string daySellStopCheckBox { get; set; }
        /// <summary>
        /// Seven amounts, one per buy condition slot, using the same suffix scheme as
        /// buyConditionComboBox: none, then 2 to 7.
        /// </summary>
        public string buyCondAmountNumericUpDown { get; set; }
        public string buyCondAmountNumericUpDown2 { get; set; }
        public string buyCondAmountNumericUpDown3 { get; set; }
        public string buyCondAmountNumericUpDown4 { get; set; }
        public string buyCondAmountNumericUpDown5 { get; set; }
        public string buyCondAmountNumericUpDown6 { get; set; }
        public string buyCondAmountNumericUpDown7 { get; set; }
        /// <summary>
        /// Three rates, one per sell condition slot, suffixed the same way as
        /// sellConditionComboBox.
        /// </summary>
        public string sellCondRateNumericUpDown { get; set; }
        public string sellCondRateNumericUpDown2 { get; set; }
        public string sellCondRateNumericUpDown3 { get; set; }
        public string useOnecAmoutCheckBox { get; set; }
        public string sellRateAllCheckBox { get; set; }
        /// <summary>
        /// Each radio button is stored as its own string, so nothing here forces exactly one button
        /// of a pair to be selected. A loaded set can hold both or neither, and the reader decides
        /// which one wins; the same goes for every radio pair below.
        /// </summary>
        public string buyTypeRadioButton1 { get; set; }
        public string buyTypeRadioButton2 { get; set; }
        public string onceRateAmountNumericUpDown { get; set; }
        public string toolTipShowCheckBox { get; set; }
        public string reBuyCheckBox { get; set; }
        public string buyCancelCheckBox { get; set; }
        public string sellCancelCheckBox { get; set; }
        public string buyWaitSecondNumericUpDown { get; set; }
        public string sellWaitSecondNumericUpDown { get; set; }
        public string buyCancelDirectCheckBox { get; set; }
        public string sellCancelDirectCheckBox { get; set; }
        public string allBuyCheckBox { get; set; }
        public string allBuyDateTimePicker { get; set; }
        /// <summary>
        /// The three item check boxes belong to the first all-buy group only; allBuy2 has just its
        /// own check box and time, with no item members.
        /// </summary>
        public string allBuyItem1CheckBox { get; set; }
        public string allBuyItem2CheckBox { get; set; }
        public string allBuyItem3CheckBox { get; set; }
        public string allBuy2CheckBox { get; set; }
        public string allBuy2DateTimePicker { get; set; }
        public string divideResetSellCheckBox { get; set; }
        public string divideResetSellNumericUpDown { get; set; }
        public string divideNoBuyCheckBox { get; set; }
        public string oneBuyCheckBox { get; set; }
        public string waterRadioButton1 { get; set; }
        public string waterRadioButton2 { get; set; }
        /// <summary>
        /// Loss-side copy of the divide table: divideLossCheckBox switches it on, and rows 1 to 5
        /// link check box, count, rate and amount by suffix, with its own radio pair at
        /// divideLossRadioButton1 and 2.
        /// </summary>
        public string divideLossCheckBox { get; set; }
        public string divideLossCheckBox1 { get; set; }
        public string divideLossCheckBox2 { get; set; }
        public string divideLossCheckBox3 { get; set; }
        public string divideLossCheckBox4 { get; set; }
        public string divideLossCheckBox5 { get; set; }
        public string divideLossCountNumericUpDown1 { get; set; }
        public string divideLossCountNumericUpDown2 { get; set; }
        public string divideLossCountNumericUpDown3 { get; set; }
        public string divideLossCountNumericUpDown4 { get; set; }
        public string divideLossCountNumericUpDown5 { get; set; }
        public string divideLossRateNumericUpDown1 { get; set; }
        public string divideLossRateNumericUpDown2 { get; set; }
        public string divideLossRateNumericUpDown3 { get; set; }
        public string divideLossRateNumericUpDown4 { get; set; }
        public string divideLossRateNumericUpDown5 { get; set; }
        public string divideLossRadioButton1 { get; set; }
        public string divideLossRadioButton2 { get; set; }
        public string divideRadioButton1 { get; set; }
        public string divideRadioButton2 { get; set; }
        public string divideLossAmountNumericUpDown1 { get; set; }
        public string divideLossAmountNumericUpDown2 { get; set; }
        public string divideLossAmountNumericUpDown3 { get; set; }
        public string divideLossAmountNumericUpDown4 { get; set; }
        public string divideLossAmountNumericUpDown5 { get; set; }
        public string allSellNumericUpDown { get; set; }
        public string fireCheckBox { get; set; }
        public string fireRadioButton1 { get; set; }
        public string fireRadioButton2 { get; set; }
        /// <summary>
        /// The key strings are ordinary properties with no masking, and nothing marks them to be
        /// skipped, so a plain serializer call on the model would include them along with every
        /// other setting.
        /// </summary>
        public string approveKeyTextBox { get; set; }
        public string apiKeyTextBox { get; set; }
        public string secretKeyTextBox { get; set; }
        /// <summary>
        /// The only non-string member, false on a new instance. It is a bare flag: the class
        /// neither encrypts nor decrypts, so whoever changes the three key strings must keep it in
        /// step with the form they are actually in.
        /// </summary>
        public bool isEncrypted { get; set; } = false;
        /// <summary>
        /// The tradingview group and the tv group from tvDivideCheckBox onward have the same shape:
        /// a switch, a radio pair, percent and count values, and a max and a max-count limit, each
        /// with its own check box. They are separate settings, not aliases.
        /// </summary>
        public string tradingviewCheckBox { get; set; }
        public string tradingviewRadioButton1 { get; set; }
        public string tradingviewRadioButton2 { get; set; }
        public string tradingviewPercentNumericUpDown { get; set; }
        public string tradingviewCountNumericUpDown { get; set; }
        public string tradingviewMaxCheckBox { get; set; }
        public string tradingviewMaxNumericUpDown { get; set; }
        public string tradingviewMaxCountCheckBox { get; set; }
        public string tradingviewMaxCountNumericUpDown { get; set; }
        public string autoTradingBuyCheckBox { get; set; }
        public string autoTradingSellCheckBox { get; set; }
        public string tvDivideCheckBox { get; set; }
        public string tvRadioButton1 { get; set; }
        public string tvRadioButton2 { get; set; }
        public string tvPercentNumericUpDown { get; set; }
        public string tvCountNumericUpDown { get; set; }
        public string tvMaxCheckBox { get; set; }
        public string tvMaxNumericUpDown { get; set; }
        public string tvMaxCountCheckBox { get; set; }
        public string tvMaxCountNumericUpDown { get; set; }
        public string tvReBuyCheckBox { get; set; }
        /// <summary>
        /// These are separate strings from autoBuyCheckBox and autoSellCheckBox, and nothing here
        /// links them.
        /// </summary>
        public string autoBuyAllCheckBox { get; set; }
        public string autoSellAllCheckBox { get; set; }
    }
}
