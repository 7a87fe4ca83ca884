namespace WatchDialTool.Data
{
    /// <summary>
    /// 控件类型与图片子类型的编号
    /// </summary>
    class WatchDataType
    {
        ///<summary>指针</summary>
        public const int POINT_TYPE = 1;
        ///<summary>图片</summary>
        public const int PICTURE_TYPE = 2;
        ///<summary>文本</summary>
        public const int TEXT_TYPE = 3;
        ///<summary>数字</summary>
        public const int NUM_TYPE = 4;
        ///<summary>快捷按钮</summary>
        public const int QUICK_BUTTON_TYPE = 5;
        ///<summary>进度条</summary>
        public const int BAR_TYPE = 6;

        ///<summary>17 表盘预览图</summary>
        public const int BACKGROUND_PICTURE_TYPE = 17;
        ///<summary>18 点击图片</summary>
        public const int BUTTON_TYPE = 18;
        ///<summary>19 静态动图</summary>
        public const int DITHER_TYPE = 19;
        ///<summary>20 区域点击动图</summary>
        public const int CLICK_PICTURE_TYPE = 20;
        ///<summary>34 烟弹阻值进度条</summary>
        public const int SMOKE_COLOR_PICTURE_TYPE = 34;
        ///<summary>35 烟弹动图</summary>
        public const int SMOKE_PICTURE_TYPE = 35;
        ///<summary>36 电子烟油进度条</summary>
        public const int SMOKE_COLORANM_PICTURE_TYPE = 36;
    }
}
