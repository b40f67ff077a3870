namespace rental
{
    /// <summary>
    /// 中文字：預設姓氏列表及繁體筆劃數
    /// </summary>
    public static partial class CharExtension
    {
        /// <summary>
        /// Common surnames, one a line, that AddDefaultChineseChar puts into the ChineseChar table.
        /// </summary>
        public const string ChineseChar =
            "陳\r\n李\r\n張\r\n黃\r\n何\r\n林\r\n吳\r\n劉\r\n蔡\r\n楊\r\n梁\r\n鄭\r\n謝\r\n郭\r\n王\r\n馬\r\n羅\r\n麥\r\n葉\r\n朱\r\n" +
            "曾\r\n盧\r\n潘\r\n余\r\n蘇\r\n鄧\r\n許\r\n周\r\n彭\r\n袁\r\n譚\r\n蕭\r\n胡\r\n徐\r\n陸\r\n江\r\n文\r\n方\r\n高\r\n關\r\n" +
            "唐\r\n孔\r\n莫\r\n歐\r\n區\r\n孫\r\n石\r\n丁\r\n趙\r\n鍾\r\n韓\r\n杜\r\n姚\r\n范\r\n龐\r\n雷\r\n容\r\n伍\r\n邱\r\n岑\r\n" +
            "陶\r\n嚴\r\n湯\r\n顏\r\n施\r\n鄺\r\n甘\r\n戴\r\n廖\r\n沈\r\n賴\r\n簡\r\n冼\r\n黎\r\n凌\r\n柯\r\n溫\r\n任\r\n程\r\n阮\r\n" +
            "崔\r\n符\r\n駱\r\n聶\r\n勞\r\n侯\r\n翁\r\n魏\r\n龔\r\n呂\r\n萬\r\n倪\r\n董\r\n俞\r\n利\r\n游\r\n易\r\n韋\r\n池\r\n屈\r\n" +
            "霍\r\n衛\r\n蔣\r\n毛\r\n白\r\n田\r\n尹\r\n左\r\n巫\r\n武\r\n紀\r\n祝\r\n汪\r\n洪\r\n姜\r\n包\r\n車\r\n古\r\n殷\r\n單\r\n" +
            "薛\r\n饒\r\n顧\r\n金\r\n邵\r\n向\r\n傅\r\n夏\r\n沙\r\n卓\r\n喬";

        /// <summary>
        /// Traditional Chinese stroke count of a CJK character; 0 for any other character.
        /// </summary>
        public static int TraditionalChineseStroke(this char pChar)
        {
            if (pChar < FirstStrokeChar || pChar > LastStrokeChar) return 0;
            return StrokeTable[pChar - FirstStrokeChar] - '0';
        }
    }
}
