/*
 * Exposes two static string tables. Mode lists nineteen Chinese display labels covering health
 * readings, weather, date and time parts, exercise and a custom entry. NumBer holds a single
 * element.
 */
namespace WatchDialTool.Data
{
    class Type1Mode
    {
        public Type1Mode()
        {}
        public static string[] Mode = new string[] {
                "卡路里",
                "步数",
                "距离",
                "心率",
                "血氧",
                "血糖",
                "天气",
                "气压计",
                "温度",
                "℃",
                "海拔",
                "运动",
                "年",
                "月",
                "日",
                "时",
                "分",
                "秒",
                "自定义"
        };
        public static string[] NumBer = new string[]{
            ""
        };
    }
}
