/*
 * Runs the watch-face editor window. It keeps a list of WatchControl entries that matches
 * listView1 row for row, and _selControl is the entry being edited. Read_Header copies the
 * selected entry's type, position and 8-byte parameter block into the inputs, Save_Header writes
 * them back, and ParamControl decides which parameter inputs show for the current type. An edit is
 * committed only when Enter has set _isEnter before a Validated handler runs; otherwise the inputs
 * are reloaded from the control. A System.Timers.Timer redraws all controls into _drawingBorad,
 * and the generate button converts images, writes a binary with a CRC-checked WatchConfig header
 * and saves a .txt project beside it.
 */
using PARFile.PAR;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using Size = System.Drawing.Size;
using System.Timers;
using WatchDialTool.Fun;
using WatchDialTool.Data;
using WatchDialTool.UserControls;
using Timer = System.Windows.Forms.Timer;

namespace WatchDialTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Static handle to the form, assigned in the constructor, so other classes can reach the
        /// window without being passed a reference.
        /// </summary>
        public static Form1 MainForm;

        /// <summary>
        /// File paths of added pictures; in this file entries are only removed, when
        /// DeleteFile_ButtonClick drops the selected control's PicPath.
        /// </summary>
        private List<string> _filePaths;
        /// <summary>
        /// Every watch control, in draw order. Index i here must match row i of listView1, because
        /// selection, deletion, status updates and ScrathPicture linking use one list's index on
        /// the other; the reorder buttons change both lists together.
        /// </summary>
        private List<WatchControl> _controls;
        /// <summary>
        /// The control loaded into the editor inputs. It is null when nothing is selected, after
        /// New, or after the last control is deleted, and most handlers return early in that case.
        /// </summary>
        private WatchControl _selControl;
        /// <summary>
        /// Product version of the executable, read on load; it is shown in the title and passed to
        /// CreateHeader when the output file is generated.
        /// </summary>
        private string _version;
        /// <summary>
        /// Animation timer, created the first time a control is added or a project is loaded. It
        /// raises Elapsed on a thread-pool thread, so handlers that change shared state stop it
        /// first and start it again when they are done.
        /// </summary>
        private System.Timers.Timer _tmr;
        /// <summary>
        /// Tick counter advanced by Replace_Picture and wrapped back to 0 when it reaches 7.
        /// </summary>
        private int _timeNum;
        /// <summary>
        /// Canvas bitmap shown by Show_pictureBox; every control is drawn into it. A new bitmap
        /// replaces it whenever the resolution changes or a project is loaded.
        /// </summary>
        private Bitmap _drawingBorad;
        private ListViewItem _highlightItem;
        /// <summary>
        /// Delegate type used to send Updata_PictureBox back to the UI thread from the timer
        /// thread.
        /// </summary>
        private delegate void Updata_Picture();
        /// <summary>
        /// _isEnter is set by Enter in an input box and read by the Validated handlers: true
        /// commits the typed value into the control, false reloads the box from the control.
        /// _originalMode is passed to the drawing code to pick the original-picture view.
        /// </summary>
        private bool _isEnter, _originalMode = false;
        /// <summary>
        /// Next control number, used to build names such as "Control3"; after a load it is set one
        /// past the last control's Number.
        /// </summary>
        private int _number = 0;
        /// <summary>
        /// The Param1..Param5 text boxes and their labels, in order, so index 0 is Param1. They are
        /// filled in MainForm_Load, so ParamControl and ParamControl_Clear must not run before the
        /// form has loaded.
        /// </summary>
        private TextBox[] _paramTextBoxs;
        private Label[] _paramLables;
        /// <summary>
        /// True while the preview window (Show_Form) is open; UpData_ShowPicture does nothing while
        /// it is false.
        /// </summary>
        private bool _isShow = false;
        private UserData_Form _userForm;
        /// <summary>
        /// Canvas resolution, 320 x 385 by default. DipTextBox_Visited keeps each side in 1..512,
        /// and a loaded project replaces it. Centring, new-control placement and the generated
        /// header all use it.
        /// </summary>
        private Size _dip = new Size(320,385);


        /// <summary>
        /// These fields scroll the path column of the selected row when its text is wider than the
        /// column: _scrollingIndex is that row (-1 for none) and _scrollOffset is how many pixels
        /// the text has been shifted left.
        /// </summary>
        private int _scrollOffset = 0; // 滚动偏移量
        private int _scrollingIndex = -1; // 当前正在滚动的项索引
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread and can touch listView1
        /// directly.
        /// </summary>
        private Timer _scrollTimer; // 滚动计时器
        /// <summary>
        /// At 2 pixels per 50 ms tick, the text moves 40 pixels per second.
        /// </summary>
        private const int ScrollSpeed = 2; // 每个计时器周期滚动的像素量




        /// <summary>
        /// Creates the designer controls before anything else, then the two lists and the static
        /// handle. The scroll timer is set up here but only started when a row is selected.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            _controls   = new List<WatchControl>();
            _filePaths  = new List<string>();
            MainForm    = this;


            _scrollTimer = new Timer();
            _scrollTimer.Interval = 50; // 调整计时器间隔以控制滚动速度
            _scrollTimer.Tick += ScrollTimer_Tick;



        }
        /// <summary>
        /// Finishes setup that needs the created controls: list columns and owner drawing, a blank
        /// 320 x 385 canvas matching the default _dip, the version in the title, the first format
        /// entry, the resolution boxes, the user data form with its stored data, and the parameter
        /// arrays.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            Gdi MyGdi = new Gdi();
            ListView_Init();
            _drawingBorad = new Bitmap(320,385);

            this.Show_pictureBox.Image = _drawingBorad;
            MyGdi.ClearPictureBox(_drawingBorad);




            //获取版本号
            FileVersionInfo AppInfo = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
            // The version is appended to the designer title with a "V" prefix.
            _version = AppInfo.ProductVersion;
            this.Text += "V" + _version;

            Mode_comboBox.SelectedIndex = 0;
            Width_textBox.Text = _dip.Width.ToString();
            Height_textBox.Text = _dip.Height.ToString();
            _userForm = UserData_Form.Get_Form();
            // Loads the stored custom data that CreatedFile_ButtonClick later reads through
            // UserData_Form.data.GetData().
            UserData_Form.data.ReadData();




            // The order matters: ParamControl_Enable and Get_IntParam index these arrays by
            // parameter position, so Param1 must come first.
            _paramTextBoxs = new TextBox[]{Param1_textBox, Param2_textBox, Param3_textBox, Param4_textBox, Param5_textBox};
            _paramLables = new Label[] { Param1_label, Param2_label, Param3_label, Param4_label, Param5_label };



        }

        /// <summary>
        /// Runs from base.OnFormClosing; it stops and disposes the animation timer so Elapsed no
        /// longer fires while the form closes.
        /// </summary>
        private void MainForm_Closing(object sender, FormClosingEventArgs e)
        {
            if( _tmr != null)
            {
                _tmr.Stop();
                _tmr.Dispose();
            }
        }
        /// <summary>
        /// Stops the UI-thread scroll timer before the base call, which raises FormClosing and so
        /// runs MainForm_Closing for the animation timer.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            _scrollTimer?.Stop();
            base.OnFormClosing(e);
        }



        /// <summary>
        /// Shows and labels the parameter inputs that suit the selected control's type and subtype.
        /// It first hides everything, clears the values and restores the sizes, positions and
        /// length limit that some branches change (Param2 narrowed to 108, Param4 moved up, Param1
        /// limit raised), so every call starts from the same layout. It loads no values itself;
        /// callers follow it with Read_Header.
        /// </summary>
        private void ParamControl()
        {
            ParamControls_Enable(false,5);
            ParamControl_Clear();

            Param2_textBox.Size = new Size(245, 29);

            Param4_label.Location = new Point(455, 355);
            Param4_textBox.Location = new Point(455, 379);
            Param4_textBox.Size = new Size(245, 29);

            Param1_textBox.MaxLength = 4;

            // With no selection, only the cleared and hidden state remains.
            if(_selControl != null)
            {
                int selControlType = _selControl.GetType();
                int selControlType1 = _selControl.GetType1();
                // The 8-byte parameter block. For numbers, bit 0 of byte 0 separates image digits
                // from font digits and bit 2 turns on split-digit spacing, as Save_Header writes
                // them.
                byte[] data = _selControl.GetByteParam();
                switch (selControlType)
                {
                    case WatchDataType.POINT_TYPE:  //指针
                        // Four slots: centre X, centre Y, angle and the counter-clockwise flag.
                        // Param2 is narrowed so that Param3 fits beside it on the same row.
                        ParamControls_Enable(true, 4);
                        Param2_textBox.Size = new Size(108, 29);
                        Param1_label.Text = "旋转中心X";
                        Param2_label.Text = "旋转中心Y";
                        Param3_label.Text = "旋转角度(0-3600)";
                        Param4_label.Text = "是否逆时针旋转 0 否， 1 是";
                        break;
                    case WatchDataType.PICTURE_TYPE:  //图片
                        // Plain pictures show only the rotation angle; the subtype branches below
                        // add more slots.
                        ParamControls_Enable(true, 1);

                        Param1_label.Text = "旋转角度(0-3600, 0表示不旋转)";

                        if (selControlType1 == WatchDataType.CLICK_PICTURE_TYPE)
                        {
                            // The two-argument ParamControls_Enable hides both combo boxes, so
                            // calling it again here does not leave one visible.
                            ParamControls_Enable(true, 4);
                            Param2_textBox.Size = new Size(108, 29);
                            Param2_label.Text = "点击区域 宽度";
                            Param3_label.Text = "点击区域 高度";
                            Param4_label.Text = "动图间隔, 单位 10ms(0-2500 ms)";
                        }
                        else if(selControlType1 == WatchDataType.SMOKE_PICTURE_TYPE || selControlType1 == WatchDataType.SMOKE_COLOR_PICTURE_TYPE || selControlType1 == WatchDataType.SMOKE_COLORANM_PICTURE_TYPE)
                        {
                            // Smoke pictures pick a channel from 0-6 in Param2_comboBox instead of
                            // Param2_textBox; Save_Header stores the selected index in byte 2.
                            Param2_comboBox.Visible = true;
                            Param2_comboBox.Items.Clear();
                            Param2_comboBox.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6"});
                            Param2_label.Visible = true;
                            Param2_label.Text = "烟弹通道";
                            Param2_comboBox.SelectedIndex = 0;
                        }
                        else if(selControlType1 == WatchDataType.BUTTON_TYPE)
                        {
                            ParamControls_Enable(true, 3);
                            Param2_textBox.Size = new Size(108, 29);
                            Param2_label.Text = "点击区域 宽度";
                            Param3_label.Text = "点击区域 高度";
                        }
                        else if(selControlType1 == WatchDataType.DITHER_TYPE) 
                        {
                            // This single-slot call shows only Param4 (index 3), which is then
                            // moved up into Param2's row so no gap is left.
                            ParamControl_Enable(true, 3);
                            Param4_label.Location = new Point(455, 296);
                            Param4_textBox.Location = new Point(455, 320);                           
                            Param4_label.Text = "动图间隔, 单位 10ms(0-2500 ms)";
                        }
                        break;
                    case WatchDataType.TEXT_TYPE:     //文本
                        // Static text is chosen from ItemList.TxtParamList; the stored byte is the
                        // selected index plus 1.
                        Param1_comboBox.Visible = true;
                        Param1_comboBox.Items.Clear();
                        Param1_comboBox.Items.AddRange(ItemList.TxtParamList);
                        Param1_comboBox.SelectedIndex = 0;

                        Param1_label.Visible = true;
                        Param1_label.Text = "静态文本";


                        break;
                    case WatchDataType.NUM_TYPE:      //数字
                        Param1_label.Visible = true;
                        // Param1_comboBox picks font digits (0) or image digits (1). It stays
                        // visible because every slot call below uses the three-argument
                        // ParamControls_Enable, which does not hide combo boxes.
                        Param1_comboBox.Visible = true;
                        Param1_comboBox.Items.Clear();
                        Param1_comboBox.Items.AddRange(new object[] { "0", "1" });
                        Param1_comboBox.SelectedIndex = 0;
                        Param1_label.Text = "0 使用字库， 1 使用贴图";


                   
                        // Subtype 255 is the "FF" entry (see GetType2Num). Param2 then holds a
                        // free string, of which Save_Header keeps up to 7 UTF-8 bytes.
                        if (selControlType1 == 255)      //自定义数字
                        {
                            ParamControls_Enable(true, 1,1);
                            Param2_label.Text = "自定义字符串";
                            Param2_textBox.Size = new Size(245, 29);
                         
                        }
                        else
                        {
                            // Bit 0 of byte 0 set means the number is drawn from images.
                            if ((data[0] & 1) == 1)          //if is img num
                            {
                                // Subtypes 78 to 81 have their own layout. Only 79 and 81 show the
                                // channel selector, and only 79 also shows the sign and
                                // decimal-point flags in Param4/Param5; 78 and 80 show nothing
                                // more.
                                if (selControlType1 >= 78 && selControlType1 <= 81)
                                {
                                    if (selControlType1 == 79 || selControlType1 == 81)
                                    {
                                        Param2_label.Visible = true;
                                        Param2_label.Text = "烟弹通道";
                                        Param2_comboBox.Items.Clear();
                                        Param2_comboBox.Visible = true;
                                        Param2_comboBox.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6"});
                                        Param2_comboBox.SelectedIndex = 0;
                                        if (selControlType1 == 79)
                                        {
                                            ParamControls_Enable(true, 3,2);
                                            Param4_label.Text = "是否存在负号";
                                            Param4_textBox.Size = new Size(108, 29);
                                            Param5_label.Text = "是否存在小数点";
                                        }

                                    }
                                 }
                                else 
                                {
                                    // Other image numbers use Param2 as the minus-sign flag and
                                    // Param3 as the split flag, each 0 or 1.
                                    ParamControls_Enable(true, 1,2);
                                    Param2_label.Text = "是否存在负号";
                                    Param2_textBox.Size = new Size(108, 29);

                                    Param3_label.Text = "是否拆分数字";

                                   // The spacing inputs appear only when the split bit (bit 2) is
                                   // already set in the stored block; ParamTextBox_Visited shows
                                   // or hides them as soon as Param3 changes.
                                   if ((data[0] & 4) > 0)
                                    {
                                        ParamControls_Enable(true, 3,2);
                                        Param4_label.Text = "X间隔"; 
                                        Param4_textBox.Size = new Size(108, 29);
                                        Param5_label.Text = "Y间隔";
                                    }                               
                                    else
                                    {
                                        ParamControls_Enable(false, 3,2);                                       
                                    }                    
                                }                          
                            }
                            else
                            {
   
                                // Font-drawn numbers of subtype 79 or 81 still get the channel
                                // selector.
                                if (selControlType1 == 79 || selControlType1 == 81)
                                {
                                    Param2_label.Visible = true;
                                    Param2_label.Text = "烟弹通道";
                                    Param2_comboBox.Items.Clear();
                                    Param2_comboBox.Visible = true;
                                    Param2_comboBox.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6" });
                                    Param2_comboBox.SelectedIndex = 0;
                                }
                            }
                        }
                        break;
                    case WatchDataType.QUICK_BUTTON_TYPE:  //快捷按钮
                        // Shows Param1..Param3, then swaps Param1's text box for the area list.
                        // Param2 is height and Param3 is width, matching the byte order in
                        // Save_Header.
                        ParamControls_Enable(true, 3);

                        Param1_textBox.Visible = false;
                        Param1_label.Text = "区域编号";
                        Param1_comboBox.Visible = true;
                        Param1_comboBox.Items.Clear();
                        Param1_comboBox.Items.AddRange(ItemList.BtnParamList);                   
                        Param1_comboBox.SelectedIndex = 0;                 
                          
                        Param2_textBox.Size = new Size(108, 29);
                        Param2_label.Text = "高度";
                        Param3_label.Text = "宽度";
                        break;

                    case WatchDataType.BAR_TYPE:
                        // Bars show no slots unless the subtype is the custom 0xFF, which takes an
                        // 8-byte string in Param1. MaxLength is raised here and set back to 4 at
                        // the top of the next call.
                        ParamControls_Enable(false, 5);
                        if (selControlType1 == 0xFF)
                        {
                            ParamControls_Enable(true, 0, 1);
                            Param1_label.Text = "自定义字符串";
                            Param1_textBox.Size = new Size(245, 29);
                            Param1_textBox.MaxLength = 65536;
                        }

                        break;

                    default:
                        // Text types never reach this case; other type codes leave Param1..Param3
                        // hidden.
                        ParamControls_Enable(false, 3);
                        break;
                }
            }
        }

         /// <summary>
         /// Shows or hides the first num parameter slots, and always hides both parameter combo
         /// boxes first; branches that need a combo box make it visible afterwards. Example: (true,
         /// 3) shows the Param1..Param3 text boxes and labels.
         /// </summary>
         private void ParamControls_Enable(bool Enable, int num) 
        {
            Param1_comboBox.Visible = false;
            Param2_comboBox.Visible = false;
            ParamControls_Enable(Enable, 0, num);
        }

        /// <summary>
        /// Shows or hides len consecutive slots starting at zero-based idx, leaving the combo boxes
        /// as they are. Example: (true, 3, 2) affects Param4 and Param5. idx + len must not exceed
        /// 5, the array length.
        /// </summary>
        private void ParamControls_Enable(bool Enabel, int idx, int len)
        {
            
                    for(int i = 0; i < len; i++)
                    {
                        ParamControl_Enable(Enabel, idx + i);
                    }
                    
        }

        /// <summary>
        /// Toggles one text box and its label together; idx is zero-based.
        /// </summary>
        private void ParamControl_Enable(bool Enable, int idx)
        {
            _paramTextBoxs[idx].Visible = Enable;
            _paramLables[idx].Visible = Enable;
        }
        /// <summary>
        /// Sets both parameter combo boxes to their first item and every slot to "0" with the
        /// generic label "参数N" for N = 1..5. Setting SelectedIndex to 0 needs at least one item;
        /// this holds because the designer fills both lists and ParamControl refills them with
        /// non-empty lists.
        /// </summary>
        private void ParamControl_Clear()
        {


            Param1_comboBox.SelectedIndex = 0;
            Param2_comboBox.SelectedIndex = 0;

            for (int i = 0; i < _paramTextBoxs.Length; i++)
            {           
                _paramTextBoxs[i].Text = "0";
                _paramLables[i].Text = "参数"+(i+1);
            }
        }

        /// <summary>
        /// Copies the selected control into the inputs: type, subtype, count, position, reserve
        /// byte, the type-specific parameter block, and the format and option flags. Type1_Changed
        /// runs first because the subtype list depends on the type and must be filled before its
        /// index is set. The decoding mirrors the byte layout that Save_Header writes, so a change
        /// to one must be made in the other. It needs a non-null _selControl.
        /// </summary>
        private void Read_Header()
        {
            int[] tmpInt = new int[2];
            byte[] tmpParam = new byte[8];
            int type2 = 0;
            int param_type = 0;

            tmpParam = _selControl.GetByteParam();

            // Types start at 1 and list indices at 0, so type 1 maps to index 0.
            Type1_comboBox.SelectedIndex = _selControl.GetType() - 1;
            Type1_Changed();

            type2 = _selControl.GetType1();


            // Maps the stored subtype code back to a list index. Picture codes start at 16, so
            // code 18 becomes index 2.
            if (Type1_comboBox.SelectedIndex + 1 == WatchDataType.PICTURE_TYPE)
            {
                type2 -= 16;

            }
            else if (Type1_comboBox.SelectedIndex + 1 == WatchDataType.NUM_TYPE || Type1_comboBox.SelectedIndex + 1 == WatchDataType.BAR_TYPE)
            {
                // For numbers and bars, 255 is the last list entry. Codes 64 and up come after the
                // first eleven entries, so code 64 is index 11 and code 78 is index 25. Smaller
                // codes map to code minus 1, so 5 becomes 4.
                if (type2 == 255)
                {
                    type2 = Type2_comboBox.Items.Count - 1;
                }
                else 
                { 
                    if(type2 >= 64)
                    {
                        type2 = type2 - 64 + 11;
                    }
                    else
                    {
                        type2--;
                    }                
                }
            }
            else
            {
                // Other types use code minus 1. Text and quick buttons have only the "null" item,
                // for which GetType2Num stores 1, and 1 maps back to index 0.
                type2--;
            }

            Type2_comboBox.SelectedIndex = type2;
            Num_textBox.Text = _selControl.GetNum().ToString();

            tmpInt = _selControl.GetXY1();

            LocationX_textBox.Text = tmpInt[0].ToString();
            LocationY_textBox.Text = tmpInt[1].ToString();


            // type2 is reused here for the reserve byte and then re-read below, because the index
            // mapping above has changed its value.
            type2 = _selControl.GetKeep();
            Keep_textBox.Text = type2.ToString();

         


            type2 = _selControl.GetType1();
            param_type = _selControl.GetType();
            switch (param_type)
            {
                case WatchDataType.POINT_TYPE:
                    // Pointer block: four 16-bit values for centre X, centre Y, angle and the
                    // counter-clockwise flag.
                    tmpInt = DataProcess.BytesToInt16s(tmpParam);
                    Param1_textBox.Text    = tmpInt[0].ToString();
                    Param2_textBox.Text    = tmpInt[1].ToString();
                    Param3_textBox.Text    = tmpInt[2].ToString();
                    Param4_textBox.Text    = tmpInt[3].ToString();
                    break;
                case WatchDataType.PICTURE_TYPE:
                    // Picture block: bytes 0-1 hold the angle. For click, dither and button
                    // subtypes, byte 2 is the frame interval (shown in Param4), bytes 3-4 the
                    // width (Param2) and bytes 5-6 the height (Param3).
                    tmpInt = new int[4];
                    tmpInt[0] = DataProcess.BytesToInt(tmpParam,0,2);
                    Param1_textBox.Text = tmpInt[0].ToString();
                    type2 = _selControl.GetType1();
                    if (type2 == WatchDataType.CLICK_PICTURE_TYPE || type2 == WatchDataType.DITHER_TYPE || type2 == WatchDataType.BUTTON_TYPE)
                    {
                        tmpInt[1] = DataProcess.BytesToInt(tmpParam, 2, 1);
                        tmpInt[2] = DataProcess.BytesToInt(tmpParam, 3, 2);
                        tmpInt[3] = DataProcess.BytesToInt(tmpParam, 5, 2);
                        Param2_textBox.Text = tmpInt[2].ToString();
                        Param3_textBox.Text = tmpInt[3].ToString();
                        Param4_textBox.Text = tmpInt[1].ToString();
                    }

                    if(type2 == WatchDataType.SMOKE_PICTURE_TYPE || type2 == WatchDataType.SMOKE_COLOR_PICTURE_TYPE || type2 == WatchDataType.SMOKE_COLORANM_PICTURE_TYPE)
                    {
                        // Smoke pictures keep their channel index 0-6 in byte 2, the byte other
                        // subtypes use for the interval.
                        Param2_comboBox.SelectedIndex = tmpParam[2];
                    }

                    break;
                case WatchDataType.TEXT_TYPE:   //静态文本
                    // Text stores a 1-based item number in byte 0; a 0 byte gives index -1, which
                    // clears the selection.
                    Param1_comboBox.SelectedIndex = Convert.ToInt16(tmpParam[0]) - 1;
                    break;
                case WatchDataType.NUM_TYPE:
                    // Flags in byte 0: bit 0 image digits, bit 1 minus sign, bit 2 split, bit 3
                    // decimal point (79/81 only). Example: byte 0 = 5 means image digits with
                    // split on.
                    tmpInt = DataProcess.BytesToInts(tmpParam, 0, 1, 1);
                    Param1_comboBox.SelectedIndex = tmpInt[0] & 1;            
                    if(type2 != 255)
                    {
                        if( type2 >= 78 && type2 <= 81)
                        {
                            if (type2 == 79 || type2 == 81)
                            {
                                // For 79 and 81, byte 1 holds the channel index, not spacing.
                                Param2_comboBox.SelectedIndex = tmpParam[1];

                                

                                Param4_textBox.Text = ((tmpInt[0] & 2) >> 1).ToString();
                                Param5_textBox.Text = ((tmpInt[0] & 8) >> 3).ToString();

                            }
                    
                        }
                        else
                        {
                            Param2_textBox.Text     = ((tmpInt[0] & 2) >> 1).ToString();
                            Param3_textBox.Text     = ((tmpInt[0] & 4) >> 2).ToString();

                            // Bytes 1-4 hold X and Y spacing as two 16-bit values; the short casts
                            // bring back negative values, so 0xFFFE shows as -2.
                            tmpInt = DataProcess.BytesToInts(tmpParam, 1, 2, 2);
                            Param4_textBox.Text     = ((short)tmpInt[0]).ToString();
                            Param5_textBox.Text     = ((short)tmpInt[1]).ToString();                            
                        }

                    }
                    else
                    {
                        // Custom numbers keep up to 7 UTF-8 bytes after the flag byte. Unused
                        // bytes are zero and decode as NUL characters in the text.
                        byte[] param2 = new byte[7];
                        Array.Copy(tmpParam, 1, param2, 0, 7);
                        Param2_textBox.Text = System.Text.Encoding.UTF8.GetString(param2); 
                    }
                    break;
                case WatchDataType.QUICK_BUTTON_TYPE:
                    // Quick button: bytes 0-1 are the width (Param3), bytes 2-3 the height
                    // (Param2) and byte 4 the 1-based area number.
                    tmpInt = DataProcess.BytesToInts(tmpParam, 0, 2, 2);
                    Param3_textBox.Text = tmpInt[0].ToString();
                    Param2_textBox.Text = tmpInt[1].ToString();
                    Param1_comboBox.SelectedIndex = Convert.ToInt16(tmpParam[4]) - 1;
                    break;
                case WatchDataType.BAR_TYPE:

                    if(type2 == 255)
                    {
                        // Custom bar: all 8 bytes are the UTF-8 string.
                        byte[] param1 = new byte[8];
                        Array.Copy(tmpParam, 0, param1, 0, 8);
                        Param1_textBox.Text = System.Text.Encoding.UTF8.GetString(param1);

                    }

                    break;
                default:
                    break;
            }
       
            // Format codes are 0, 1 and 3, but the list has three entries, so code 3 shows at
            // index 2; Save_Header maps it back.
            Mode_comboBox.SelectedIndex = _selControl.ForMat == 3 ? 2 : _selControl.ForMat;
            rotmode_checkBox.Checked = _selControl.RotMode == 1;
            filter_checkBox.Checked = _selControl.IsFilter;
            TryRle_checkBox.Checked = _selControl.IsRle;
        }

        /// <summary>
        /// Writes the inputs into the selected control, the reverse of Read_Header. In order: type
        /// from the type list, subtype code from the text of the subtype entry, count, position and
        /// reserve byte, then a new 8-byte parameter block built by type, and last the format and
        /// option flags. The block starts zeroed, so any byte a type does not set is stored as 0.
        /// Convert.ToInt32/ToInt16 throw on empty or non-numeric text, so the numeric inputs must
        /// hold numbers when this runs.
        /// </summary>
        private void Save_Header()
        {
            int num = 0;
            int type2 = 0;
            num =  Type1_comboBox.SelectedIndex + 1;
            _selControl.SetType(num);


            // The subtype code comes from the entry's text, not its index; an entry starting "78"
            // stores 78.
            num = GetType2Num();
            type2 = num;
            _selControl.SetType1(num);


            num = Convert.ToInt32(Num_textBox.Text);
            _selControl.SetNum(num);

            int[] tmpXY = new int[2];
            tmpXY[0] = Convert.ToInt32(LocationX_textBox.Text);
            tmpXY[1] = Convert.ToInt32(LocationY_textBox.Text);
            _selControl.SetXY(tmpXY);

            // Keep is cast to byte; TextBox_Visited bounds it to 0..255 before saving.
            num = Convert.ToInt16(Keep_textBox.Text);
            _selControl.SetKeep((byte)num);

            num = _selControl.GetType();
            byte[] tmpParam = new byte[8];
            tmpXY = new int[3];
            switch (num)
            {
                case WatchDataType.POINT_TYPE:
                    // Pointer: Param1..Param4 become four 16-bit values at offsets 0, 2, 4 and 6.
                    tmpXY = Get_IntParams(4); 
                    DataProcess.IntsToBytes(tmpXY, ref tmpParam, 0, 2);
                    break;
                case WatchDataType.PICTURE_TYPE:
                    // Picture: Param1 (angle) goes to bytes 0-1, Param4 (interval) to byte 2,
                    // Param2 (width) to bytes 3-4 and Param3 (height) to bytes 5-6. Example: angle
                    // 900, interval 10, width 120 and height 60 fill bytes 0 to 6.
                    tmpXY = Get_IntParams(4);
                    DataProcess.IntToBytes(tmpXY[0], ref tmpParam, 0, 2);
                    DataProcess.IntToBytes(tmpXY[3], ref tmpParam, 2, 1);
                    DataProcess.IntToBytes(tmpXY[1], ref tmpParam, 3, 2);
                    DataProcess.IntToBytes(tmpXY[2], ref tmpParam, 5, 2);

                    // For smoke pictures, the channel from Param2_comboBox overwrites byte 2.
                    if(type2 == WatchDataType.SMOKE_PICTURE_TYPE || type2 == WatchDataType.SMOKE_COLOR_PICTURE_TYPE || type2 == WatchDataType.SMOKE_COLORANM_PICTURE_TYPE)
                    {
                        DataProcess.IntToBytes(Param2_comboBox.SelectedIndex, ref tmpParam, 2, 1);
                    }

                    break;
                case WatchDataType.TEXT_TYPE:
                    // Text stores the 1-based item number as a 4-byte value from byte 0.
                    num = Param1_comboBox.SelectedIndex + 1;
                    DataProcess.IntToBytes(num, ref tmpParam, 0, 4);
                    break;
                case WatchDataType.NUM_TYPE:
                    num = Param1_comboBox.SelectedIndex;
                    // Bit 0 of byte 0 is 1 for image digits and 0 for font digits, taken from the
                    // font/image selector.
                    tmpParam[0] |= (byte)(num & 1);
       
                    if(type2 != 255)
                    {
                        if( type2 >= 78 && type2 <= 81)
                        {
                            if (type2 == 79 || type2 == 81)
                            {          
                                // Subtypes 79/81 put the channel in byte 1; Param4 sets bit 1
                                // (minus sign) and Param5 sets bit 3 (decimal point). Only bit 0
                                // of each value is kept.
                                tmpParam[1] = (byte)Param2_comboBox.SelectedIndex;
                                tmpXY = Get_IntParams(3,2);
                                tmpParam[0] |= (byte)((tmpXY[0] & 1) << 1);
                                tmpParam[0] |= (byte)((tmpXY[1] & 1) << 3);

                            }
                        }
                        else
                        {
                            // Other numbers read Param2..Param5: Param2 sets bit 1, Param3 sets
                            // bit 2, and Param4/Param5 become 16-bit X/Y spacing from byte 1.
                            // Example: image digits with minus and split on give byte 0 = 1|2|4 =
                            // 7.
                            tmpXY = Get_IntParams(1,4);
                            tmpParam[0] |= (byte)((tmpXY[0] & 1) << 1);
                            tmpParam[0] |= (byte)((tmpXY[1] & 1) << 2);
                            DataProcess.IntsToBytes(tmpXY, 2, ref tmpParam, 1, 2);
                        }

                         
                    }
                    else
                    {
                        string param2 = Param2_textBox.Text;
                        byte[] tmpParam1 = System.Text.Encoding.UTF8.GetBytes(param2);
                        // The UTF-8 bytes are cut to 7 to fit after the flag byte, which can split
                        // a multi-byte character.
                        int tmpP1Count = tmpParam1.Length > 7 ? 7 : tmpParam1.Length;
             
                        Array.Copy(tmpParam1, 0, tmpParam, 1, tmpP1Count);
                       

                    }   
                    break;
                case WatchDataType.QUICK_BUTTON_TYPE:
                    tmpXY = new int[3];
                    tmpXY[2] = Param1_comboBox.SelectedIndex + 1;
                    tmpXY[1] = Convert.ToInt32(Param2_textBox.Text);
                    tmpXY[0] = Convert.ToInt32(Param3_textBox.Text);
                    // A width or height of 0 is stored as 30.
                    if(tmpXY[1] == 0)
                    {
                        tmpXY[1] = 30;
                    }
                    if(tmpXY[0] == 0)
                    {
                        tmpXY[0] = 30;
                    }
                    // i = 0 writes the width (Param3) to bytes 0-1; i = 1 writes the height
                    // (Param2) to bytes 2-3.
                    for(int i = 0; i < 2; i++)
                    {
                        DataProcess.IntToBytes(tmpXY[i], ref tmpParam, i*2, 2);
                    }
                    // The area number is the list index plus 1; Convert.ToByte throws if it
                    // exceeds 255.
                    tmpParam[4] = Convert.ToByte(tmpXY[2]);
                    break;

                case WatchDataType.BAR_TYPE:
                    if(type2 == 255)
                    {
                        string param1 = Param1_textBox.Text;
                        byte[] tmpParam1 = System.Text.Encoding.UTF8.GetBytes(param1);
                        // Custom bar strings use all 8 bytes and are cut to 8.
                        int tmpP1Count = tmpParam1.Length > 8 ? 8 : tmpParam1.Length;

                        Array.Copy(tmpParam1, 0, tmpParam, 0, tmpP1Count);
                    }
                    break;


                default:
                    break;
            }
            _selControl.SetParam(tmpParam);


            num = Mode_comboBox.SelectedIndex;
            // List index 2 stands for format code 3; indices 0 and 1 are stored unchanged.
            num = num == 2 ? 3 : num;
            _selControl.ForMat = (byte)num;

            _selControl.RotMode = rotmode_checkBox.Checked ? (byte)1 : (byte)0;

            _selControl.IsFilter = filter_checkBox.Checked;
            _selControl.IsRle = TryRle_checkBox.Checked;
        }

        /// <summary>
        /// Puts the header inputs back to defaults (first type and subtype, count 1, position 0,0)
        /// and clears the parameter slots. It changes only the inputs, not any control.
        /// </summary>
        private void Clear()
        {
            Type1_comboBox.SelectedIndex    = 0;
            Type2_comboBox.SelectedIndex    = 0;
            Num_textBox.Text                = "1";
            LocationX_textBox.Text          = "0";
            LocationY_textBox.Text          = "0";
            ParamControl_Clear();
        }
        /// <summary>
        /// Redraws after an edit: it re-renders the selected control's picture, draws every control
        /// into the canvas, refreshes the preview form and the picture box, then updates the
        /// background preview. It returns at once when nothing is selected, which is why
        /// NewButton_Click calls it before clearing _selControl.
        /// </summary>
        private void DrawingBrod_Refresh()
        {
            if(_selControl == null)
            {
                return;
            }

            Gdi MyGdi      = new Gdi();
            Show_Form show = Show_Form.GetForm();
            _selControl.UpdataPicture(1);
            MyGdi.UpDataPrctureBox(_controls, _drawingBorad, _originalMode);
            show.ShowPicture_Refresh();

            Show_pictureBox.Show();
            Show_pictureBox.Refresh();

            UpData_ShowPicture();
        }

        /// <summary>
        /// Refreshes the preview window while it is open. It uses the first frame of the first
        /// picture control with the background subtype, in list order, or clears the preview canvas
        /// when there is none.
        /// </summary>
        private void UpData_ShowPicture()
        {
            if(_isShow == false)
            {

                return;
            }

            Bitmap bitmap = null;
            Show_Form show    = Show_Form.GetForm();
            Gdi MyGdi = new Gdi();
            for(int i=0;i<_controls.Count;i++)
            {
                if (_controls[i].GetType() == WatchDataType.PICTURE_TYPE && _controls[i].GetType1() == WatchDataType.BACKGROUND_PICTURE_TYPE)
                {
                    bitmap = _controls[i].Pictures[0];
                    break;
                }
            }

            if (bitmap == null)
            {
                  MyGdi.ClearPictureBox(show.GetDrawingBorad());
            }
            else
            {
                show.Show_Picture(bitmap);
            }
            show.ShowPicture_Refresh();
        }

        /// <summary>
        /// Lets the user pick an image for the selected control and resets the control's pictures
        /// to it. It returns false only when the dialog ends with no file name (cancelled); with no
        /// selection it does nothing and returns true. The animation timer is stopped during the
        /// modal dialog and started again on every exit.
        /// </summary>
        private bool Add_PictureData()
        {




            if (_tmr != null)
            {
                _tmr.Stop();
            }
            if (_selControl != null)
            {
                int tmp = _selControl.GetType();
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = "(File)|*.png;*.bmp;*.jpg|(ALL File)|*.*";
                openFileDialog.ShowDialog();
                // CheckFileExists is a dialog setting that defaults to true, not a result, so the
                // file-name test below is what detects a cancelled dialog.
                if (openFileDialog.CheckFileExists)
                {
                    if (openFileDialog.FileName != "")
                    {
                        string path = openFileDialog.FileName;
                        int idx;
                        string suffix = System.IO.Path.GetExtension(path).ToLower();
                        _selControl.Clear();
                        _selControl.PicPath = path;
                        // If another list row already shows the same path, the control at that row
                        // index is linked as ScrathPicture; this relies on rows and _controls
                        // sharing indices.
                        idx = DataProcess.FindListViewID(listView1, path);
                        if (idx != -1)
                        {
                            _selControl.ScrathPicture = _controls[idx];
                        }
                        else
                        {
                            _selControl.ScrathPicture = null;
                        }
                        // PNG files switch the format to code 1, the ARGB8888 entry; other
                        // extensions keep the current format.
                        if (suffix == ".png")
                        {
                            _selControl.ForMat = 1;
                        }



                        Mode_comboBox.SelectedIndex     = _selControl.ForMat == 3 ? 2 : _selControl.ForMat;
                        // Column 2 of the row is the path column.
                        _selControl.Item.SubItems[2].Text = path;
                        _selControl.show();
                    }
                    else
                    {
                        if (_tmr != null)
                        {
                            _tmr.Start();
                        }
                        return false;
                    }
                }
            }
            if (_tmr != null)
            {
                _tmr.Start();
            }
            return true;
        }

        /// <summary>
        /// Works like Add_PictureData but for a .bin font file: it stores FontPath, links a control
        /// that already shows the path, and puts the path in the list. It neither stops the timer
        /// nor clears the control's pictures. It returns false when the dialog is cancelled.
        /// </summary>
        private bool AddFontFile()
        {
   
            if (_selControl != null)
            {
                int tmp = _selControl.GetType();
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = "(FontFile)|*.bin";
                openFileDialog.ShowDialog();
                if (openFileDialog.CheckFileExists)
                {
                    if (openFileDialog.FileName != "")
                    {
                        string path = openFileDialog.FileName;
                        int idx;
                        _selControl.FontPath = path;
                        idx = DataProcess.FindListViewID(listView1, path);
                        if (idx != -1)
                        {
                            _selControl.ScrathPicture = _controls[idx];
                        }
                        else
                        {
                            _selControl.ScrathPicture = null;
                        }
                        _selControl.Item.SubItems[2].Text = path;                 
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Keeps the preview window positioned relative to this window while it moves.
        /// </summary>
        private void Form_Move(object sender, EventArgs e)
        {
            Show_Form show = Show_Form.GetForm();
            if(show != null)
            FormHelper.WithParentLocation(this,show);
        }

        /// <summary>
        /// Switching the original-picture view redraws at once; turning it off also restarts the
        /// animation timer if one exists.
        /// </summary>
        private void OriginalMode_checkBox_CheckedChanged(object sender, EventArgs e)
        {

            CheckBox checkBox = sender as CheckBox;
            _originalMode = checkBox.Checked;
            DrawingBrod_Refresh();
            if (_originalMode == false && _tmr != null)
            {
                _tmr.Start();
            }
        }



        /// <summary>
        /// Adds four columns: name, type, path and status. Code elsewhere refers to them by index,
        /// with path at 2 and status at 3. OwnerDraw is on so the path column can scroll, and with
        /// it the headers need their own draw handler.
        /// </summary>
        private void ListView_Init()
        {
            listView1.Columns.Add("控件名", 100, HorizontalAlignment.Left);
            listView1.Columns.Add("控件类型", 80, HorizontalAlignment.Left);
            listView1.Columns.Add("路径", 165, HorizontalAlignment.Left);
            listView1.Columns.Add("状态", 60, HorizontalAlignment.Left);

            listView1.MouseClick += new MouseEventHandler(this.ListView_MouseClick);
            this.listView1.OwnerDraw = true;
            listView1.View = View.Details;


            this.listView1.DrawSubItem += new DrawListViewSubItemEventHandler(this.ListView_DrawSubItem);
            this.listView1.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.ListView_DrawColumnHeader);
            this.listView1.SelectedIndexChanged += new EventHandler(this.ListView_SelectedIndexChanged);

        }
        /// <summary>
        /// Selecting a row loads that control into the editor: it takes _controls at the row's
        /// index, rebuilds the visible parameter slots and fills them. Any exception is shown in a
        /// message box instead of being passed on.
        /// </summary>
        private void ListView_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if(_controls.Count == 0)
                {
                    return;
                }
                if (listView1.SelectedItems.Count > 0)
                {
                    int idx = listView1.SelectedItems[0].Index;
                    _selControl = _controls[idx];
                    FileName_label.Text = _selControl.Name;
                    if (_selControl == null)
                    {
                        return;
                    }
                    ParamControl();
                    Read_Header();


                }
            }
            catch (Exception ex) 
            { 
                MessageBox.Show(ex.Message);
            }
        }

       
        /// <summary>
        /// Shows a row as highlighted, white text on the system highlight colour; the int overload
        /// finds the row by index.
        /// </summary>
        private void listview_ItemHighlight(ListViewItem Item)
        {
            Item.ForeColor = Color.White;
            Item.BackColor = SystemColors.Highlight;
        }

        private void listview_ItemHighlight(int Index)
            => listview_ItemHighlight(this.listView1.Items[Index]);

        /// <summary>
        /// Puts a row back to black text on the window colour; the int overload finds the row by
        /// index.
        /// </summary>
        private void listview_ItemNoSelect(ListViewItem Item)
        {
            Item.ForeColor = Color.Black;
            Item.BackColor = SystemColors.Window;
        }

        private void listview_ItemNoSelect(int Index)
            => listview_ItemNoSelect(this.listView1.Items[Index]);


        /// <summary>
        /// Moves the selected control's row to match a reorder already made in _controls: 1 moves
        /// it up one, 2 down one, 3 to the top, 4 to the end. Up at the first row and down at the
        /// last row do nothing. BeginUpdate/EndUpdate stop the list from redrawing between the
        /// remove and the insert. Example: row 2 with mode 1 is removed and put back at 1.
        /// </summary>
        private void PutListView(int mode)
        {
            if (listView1.Items.Count == 0)
            {
                return;
            }
            listView1.BeginUpdate();
            ListViewItem item =_selControl.Item;
 
            int idx = item.Index;
            switch (mode)
            {
                case 1:
                    if (idx != 0)
                    {
                        listView1.Items.RemoveAt(idx);

                        listView1.Items.Insert(idx - 1, item);

                    }
                    break;
                case 2:
                    if (idx != (listView1.Items.Count - 1))
                    {
                        listView1.Items.RemoveAt(idx);
                        listView1.Items.Insert(idx + 1, item);
                    }
                    break;
                case 3:
                    listView1.Items.RemoveAt(idx);
                    listView1.Items.Insert(0, item);
                    break;
                case 4:
                    listView1.Items.RemoveAt(idx);
                    listView1.Items.Add(item);
                    break;
                default: break;

            }
            listView1.EndUpdate();
        }


        /// <summary>
        /// For the selected row, when the path is wider than its column, draws the path shifted
        /// left by _scrollOffset and clipped to the cell; every other cell uses default drawing.
        /// Example: a 300-pixel path in the 165-pixel column is drawn starting at the cell's left
        /// edge minus the offset.
        /// </summary>
        private void ListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if (e.ColumnIndex == 2 && e.Item.Selected)
            {
                string text = e.SubItem.Text;
                Size textSize = TextRenderer.MeasureText(text, e.SubItem.Font);
                int columnWidth = listView1.Columns[2].Width;
                if (textSize.Width > columnWidth)
                {
                    // 如果文本宽度超过列宽度，则滚动显示
                    e.Graphics.SetClip(e.Bounds);
                    e.Graphics.DrawString(text, e.SubItem.Font, Brushes.Black, e.Bounds.Left - _scrollOffset, e.Bounds.Top);
                }
                else
                {
                    e.DrawDefault = true;
                }
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Needed while OwnerDraw is on; default drawing keeps the normal headers.
        /// </summary>
        private void ListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // 默认绘制列头
            e.DrawDefault = true;
        }

        /// <summary>
        /// Starts scrolling from offset 0 for a newly selected row. With no selection it stops the
        /// timer and invalidates the list so the text is drawn normally again.
        /// </summary>
        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 当选择项改变时，重置滚动状态
            if (listView1.SelectedIndices.Count > 0)
            {
                _scrollingIndex = listView1.SelectedIndices[0];
                _scrollOffset = 0;
                _scrollTimer.Start();
            }
            else
            {
                _scrollTimer.Stop();
                _scrollingIndex = -1;
                listView1.Invalidate();
            }
        }

        /// <summary>
        /// Moves the scrolling row's offset on by ScrollSpeed while its path is wider than the
        /// column, starting over once the whole text plus 20 pixels has passed. Example: a
        /// 300-pixel path starts over when the offset passes 320, after 161 ticks, about 8 seconds.
        /// The bounds check covers a row that was removed, and only that row is invalidated.
        /// </summary>
        private void ScrollTimer_Tick(object sender, EventArgs e)
        {
            // 计时器每次触发时，增加滚动偏移量
            if (_scrollingIndex != -1 && _scrollingIndex < listView1.Items.Count)
            {
                ListViewItem item = listView1.Items[_scrollingIndex];
                Size textSize = TextRenderer.MeasureText(item.SubItems[2].Text, listView1.Font);
                int columnWidth = listView1.Columns[2].Width;
                if (textSize.Width > columnWidth)
                {
                    _scrollOffset += ScrollSpeed;
                    if (_scrollOffset > textSize.Width + 20) // 20 for some padding
                    {
                        _scrollOffset = 0; // 重置滚动偏移量
                    }
                    listView1.Invalidate(item.Bounds);
                }
            }
        }




        /// <summary>
        /// Creates the animation timer at a 10 ms interval for use after a project load. It is
        /// created disabled and the caller starts it.
        /// </summary>
        private void TimerStart(int num)
        {
            _tmr = new System.Timers.Timer();
            _tmr.Elapsed += new ElapsedEventHandler(Replace_Picture);
            _tmr.Interval = 10;
            _tmr.AutoReset = true;
            _tmr.Enabled = false;
        }
        /// <summary>
        /// Creates the same timer at 1000 ms, used when the first control is added; with AutoReset
        /// it keeps firing once started.
        /// </summary>
        private void TimerStart()
        {
            _tmr = new System.Timers.Timer();
            _tmr.Elapsed += new ElapsedEventHandler(Replace_Picture);
            _tmr.Interval = 1000;
            _tmr.AutoReset = true;
            _tmr.Enabled = false;
        }
        /// <summary>
        /// 0 while no tick is running and 1 during a tick; all ticks of the thread-pool timer share
        /// it.
        /// </summary>
        private static int inTimer = 0;
        /// <summary>
        /// Animation tick, run on a thread-pool thread. It moves the selected control's picture on,
        /// updates all controls, draws them into the canvas and refreshes the picture box through
        /// Updata_PictureBox, which switches to the UI thread. Interlocked.Exchange lets only one
        /// tick run at a time: a tick that arrives during another is skipped, not queued. Both
        /// exits reset the flag to 0.
        /// </summary>
        public void Replace_Picture(Object sender, ElapsedEventArgs e)
        {
            Show_Form show = Show_Form.GetForm();


            if (Interlocked.Exchange(ref inTimer, 1) == 0)
            {
                if (_selControl == null)
                {
                    Interlocked.Exchange(ref inTimer, 0);
                    return;
                }

                _timeNum++;
                Gdi MyGdi      = new Gdi();
                
                _selControl.UpdataPicture(0);
                MyGdi.Updata(_controls);
                MyGdi.UpDataPrctureBox(_controls, _drawingBorad, _originalMode);
                Updata_PictureBox();

                UpData_ShowPicture();
                // _timeNum counts 1..7 and then returns to 0.
                if (_timeNum == 7)
                {
                    _timeNum = 0;
                }

                Interlocked.Exchange(ref inTimer, 0);
            }


        }

        /// <summary>
        /// Called from the timer thread. When InvokeRequired is true the call goes back through
        /// Invoke, so the picture box is only touched on the UI thread, where this method runs
        /// again and takes the second path.
        /// </summary>
        private void Updata_PictureBox()
        {
            if (InvokeRequired)
            {
                Invoke(new Updata_Picture(Updata_PictureBox));
                return;
            }
            Show_pictureBox.Show();
            Show_pictureBox.Refresh();
        }

        /// <summary>
        /// Opens the image picker for the selected control unless the control draws no images:
        /// text, quick buttons and font-drawn numbers (bit 0 of byte 0 clear) return at once. The
        /// canvas is redrawn afterwards, even if the dialog was cancelled.
        /// </summary>
        private void OpenFile_ButtonClick(object sender, EventArgs e)
        {
           
           if(_selControl != null)
            {
                int tmp = _selControl.GetType();
                int type2 = _selControl.GetType1();
                byte[] data = _selControl.GetByteParam();

                if ((tmp == WatchDataType.TEXT_TYPE) || (tmp == WatchDataType.QUICK_BUTTON_TYPE) || (tmp == WatchDataType.NUM_TYPE && (data[0] & 1) == 0))
                {
                    return;
                }

                // For a background picture the preview is refreshed before the new image is
                // loaded, so it still shows the old background until the next refresh.
                if(tmp == WatchDataType.PICTURE_TYPE && type2 == WatchDataType.BACKGROUND_PICTURE_TYPE)
                {
                    UpData_ShowPicture();
                }
             
                Add_PictureData();
                DrawingBrod_Refresh();
            }
        }

        /// <summary>
        /// Removes the selected control from the list rows, the path list and _controls, then
        /// selects a neighbour and redraws. The row index is taken before removal and reused on
        /// _controls, which relies on both lists sharing order. When nothing is left, the selection
        /// and inputs are reset.
        /// </summary>
        private void DeleteFile_ButtonClick(object sender, EventArgs e)
        {
            int idx = 0;

            Gdi MyGdi = new Gdi();
        

            if (_selControl != null)
            {
                if (_tmr != null)
                {
                    _tmr.Stop();
                }


                idx = listView1.Items.IndexOf(_selControl.Item);
                listView1.BeginUpdate();
                listView1.Items[idx].Remove();
                _filePaths.Remove(_selControl.PicPath);
                _controls.Remove(_selControl);


                // When FindDeleter returns true, ClearScrach and FindRepetion are run over the
                // remaining controls.
                if (DataProcess.FindDeleter(_controls, _selControl) == true)
                {
                    DataProcess.ClearScrach(_controls, _selControl);
                    DataProcess.FindRepetion(_controls);
                }

                if (_controls.Count == 0)
                {
                    _selControl         = null;
                    _highlightItem      = null;
                    Type1_comboBox.Text = "";
                    Type2_comboBox.Text = "";
                    ParamControl();
                    ParamControl_Clear();
                    Clear();
                }
                else
                {

                    // After the removal, index idx holds the next control, but the one before it
                    // is selected instead, or the new first one. Example: deleting row 3 selects
                    // the control now at index 2; deleting row 0 selects the new row 0.
                    _selControl = idx == 0 ? _controls[0] : _controls[idx-1];

                    // Selecting the row raises the list's selection change, which restarts path
                    // scrolling for it.
                    listView1.FocusedItem = _selControl.Item;
                    listView1.FocusedItem.Selected = true;

                    FileName_label.Text = _selControl.Name;

                    ParamControl();
                    Type1_Changed();
                    Read_Header();

                    
                }
                listView1.EndUpdate();

                // Redraws here without DrawingBrod_Refresh, so the selected control's picture is
                // not re-rendered.
                MyGdi.UpData_PrctureBox(_controls, _drawingBorad);
                Show_pictureBox.Show();
                Show_pictureBox.Refresh();
                if (_tmr != null)
                {
                    _tmr.Start();
                }
            }
            
        }

        /// <summary>
        /// Chooses the output .bin path and shows it in the read-only box; a cancelled dialog
        /// leaves the previous path.
        /// </summary>
        private void SaveFile_ButtonClick(object sender, EventArgs e)
        {
      
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "请选择保存路径";
            saveFileDialog.Filter = "二进制文件(*.bin)|*.bin";
            saveFileDialog.AddExtension = true;
            saveFileDialog.ShowDialog();

            if (saveFileDialog.FileName != "")
            {
                OutPath_textBox.Text = saveFileDialog.FileName;
            }
        }

        /// <summary>
        /// Generates the watch file. It checks that there is an output path, at least one control
        /// and an image for every control, converts all images, and writes header plus control
        /// data. It then reads the file back, computes its CRC-32 and rewrites it with a 24-byte
        /// WatchConfig in front. It also saves the project as a .txt beside the output, and runs
        /// the batch step on another thread once the result message is closed.
        /// </summary>
        private void CreatedFile_ButtonClick(object sender, EventArgs e)
        {
            OpFile opFile = new OpFile();
            ImageConvert ImgConv = new ImageConvert();

            string path = OutPath_textBox.Text;
            // Every ".bin" in the path is replaced, so "out.bin" gives the project file "out.txt".
            string textPath = path.Replace(".bin", ".txt");

            if (OutPath_textBox.Text.Length == 0)
            {
                MessageBox.Show("请选择保存路径");
                return;
            }
            if (listView1.Items.Count == 0)
            {
                MessageBox.Show("请添加控件");
                return;
            }

            // Returns the index of a control that has no picture, or -1 when all have one; the
            // message shows that index.
            int idx = DataProcess.FindNullPicture(_controls);
            if (idx != -1)
            {
                MessageBox.Show("Control"+idx.ToString()+"未选择图片资源文件!");
                return;
            }
         
            ImgConv.AllCovert(_controls);

            // Puts each control's conversion message into the status column; row j matches
            // _controls[j].
            int j = 0;
            foreach(WatchControl ctrl in _controls)
            {
                listView1.Items[j].SubItems[3].Text = ctrl.Msg;
                j++;
            }
            
            // The face ID box is read as 4 hex bytes and the screen type as 2; TextBoxHex_PressKey
            // limits both to hex digits.
            byte[] userID = DataProcess.StringHexToBytes(UserID_textBox.Text, 4);
            byte[] ID = DataProcess.StringHexToBytes(ID_textBox.Text, 2);
           //表头生成
            byte[] screenSize = UserData_Form.data.GetData();

            // Resolution block: width in bytes 0-1 and height in bytes 2-3, such as 320 and 385.
            byte[] diagram    = new byte[4];
            DataProcess.IntToBytes(_dip.Width,ref diagram,0,2);
            DataProcess.IntToBytes(_dip.Height,ref diagram,2,2);

            byte[] data = DataProcess.Merage_Data(_controls);

            // If the write fails, the temporary bitmap is removed and nothing else runs.
            if (OpFile.Create_File(DataProcess.MerageData(DataProcess.CreateHeader(_controls, _version,userID,ID,screenSize,diagram), data), path) == false)
            {
                MessageBox.Show("失败");
                ClearCache();
                return;
            }

            // The file just written is read back so that the size and CRC cover exactly the bytes
            // on disk; the WatchConfig added below is part of neither.
            byte[] originalData = System.IO.File.ReadAllBytes(path);
            uint FileSize = (uint)originalData.Length;
            // Starts with the serial built from the 4 hex bytes by BitConverter; the parse below
            // replaces it when the box holds a decimal number.
            uint Value_SnNo = BitConverter.ToUInt32(userID, 0);
            try
            {
                // uint.Parse reads decimal, so "12345678" becomes 12,345,678, not the hex value.
                // Text containing a-f fails the parse: the error is shown, the byte-derived value
                // is kept, and generation goes on.
                Value_SnNo = uint.Parse(UserID_textBox.Text);
            }
            catch (FormatException)
            {
                MessageBox.Show("请输入有效的无符号整数", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // FileCrc starts at 0 and is set below. ScreenType is the first byte of the screen
            // type ID, and HasBg, IsWatchValid and SupportLevel are fixed at 1.
            WatchConfig config = new WatchConfig
            {
                SnNo = Value_SnNo,
                FileSize = FileSize,
                FileCrc = 0,
                PixelWidth = (ushort)_dip.Width,
                PixelHeight = (ushort)_dip.Height,
                ScreenType = ID[0],
                HasBg = 1,
                IsWatchValid = 1,
                SupportLevel = 1
            };


            // CRC-32 over the file without the config header.
            config.FileCrc = Crc32.ComputeChecksum(originalData);



            // 将 WatchConfig 的字节数组添加到 originalData 的头部
            byte[] mergedData = config.ToByteArray().Concat(originalData).ToArray();

   
            // Overwrites the file, so the final layout is the 24-byte config followed by the
            // header and control data.
            File.WriteAllBytes(path, mergedData);

            // The thread runs the batch step, if it exists, with the output path. It is created
            // here but started only after the modal result message closes.
            var thread = new Thread(new ParameterizedThreadStart((param) =>
            { 
                 Bat bat = new Bat();
                if (bat.BatIsExists())
                {
                    bat.StartBat(OutPath_textBox.Text);
                }

            }));


            // Saves the project beside the output; the message reports whether that save worked.
            MessageBox.Show(OpFile.MakeSaveFile(_controls, textPath, UserID_textBox.Text, ID_textBox.Text,_dip) ? "成功" : "失败");


            thread.Start();
            
            ClearCache();
        }

        /// <summary>
        /// Deletes BitmapTemp.bmp in the working directory (File.Delete does not fail if the file
        /// is missing), then forces a full collection and waits for pending finalizers.
        /// </summary>
        private void ClearCache()
        {
            File.Delete(".\\BitmapTemp.bmp");
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        /// <summary>
        /// Reorders the selected control: Gdi moves it in _controls, then PutListView moves its row
        /// the same way so the indices keep matching. The buttons are told apart by reference.
        /// </summary>
        private void FilePut_ButtonClick(object sender, EventArgs e)
        {
            if (_selControl != null)
            {
                Button btn = sender as Button;
                Gdi MyGdi = new Gdi();
                if (btn == PutUp_button)
                {
                    MyGdi.PutUpPicutre(_selControl, _controls);
                    PutListView(1);
                }
                else if (btn == PutDown_button)
                {
                    MyGdi.PutDownPicture(_selControl, _controls);
                    PutListView(2);
                }
                else if (btn == PutStart_button)
                {
                    MyGdi.StickPicture(_selControl, _controls);
                    PutListView(3);
                }
                else if (btn == PutEnd_button)
                {
                    MyGdi.LastPicture(_selControl, _controls);
                    PutListView(4);
                }
                Read_Header();
            }
        }

        /// <summary>
        /// Creates a control named from _number and places it at the canvas centre, such as (160,
        /// 192) for 320 x 385. Its list row starts with the text type. The row is added and
        /// selected before the control joins _controls; then Read_Header, Type1_Changed and
        /// ParamControl set up the inputs for it. The timer is created at 1000 ms the first time.
        /// </summary>
        private void AddControl_ButtonClick(object sender, EventArgs e)
        {
            if(_tmr != null)
            {
                _tmr.Stop();
            }

            WatchControl control = new WatchControl();
            ListViewItem item = new ListViewItem();


            int[] tmpInt = new int[2];
            tmpInt[0] = _dip.Width / 2;
            tmpInt[1] = _dip.Height / 2;

            _selControl = control;
   
            control.Name            = "Control" + _number.ToString();
       
            // The post-increment gives this control the current number and moves _number on, so
            // names do not repeat until a load resets it.
            control.Number          = _number++;
            control.SetXY(tmpInt);
            FileName_label.Text     = control.Name;
            
   
            listView1.BeginUpdate();
        
            item.Text = "Control" + control.Number.ToString();
            // The sub-items fill the type, path and status columns after the name.
            item.SubItems.Add("文本");
            item.SubItems.Add("");
            item.SubItems.Add("");
            control.Item            = item;

            // The count starts at 1.
            control.SetNum("1");

            listView1.Items.Add(item);

            listView1.FocusedItem = control.Item;
            listView1.FocusedItem.Selected = true;
            listView1.EndUpdate();

            _controls.Add(control);

            ParamControl_Clear();
            Read_Header();

            Type1_Changed();
     

            ParamControl();
            DrawingBrod_Refresh();

            if (_tmr != null)
            {

                _tmr.Start();
            }
            else
            {
                TimerStart();
                _tmr.Start();
            }
        }

        /// <summary>
        /// Centres the selected control on the canvas. Full centre sets both coordinates to half
        /// the resolution; horizontal centre sets X and keeps Picture_Y. The values go through the
        /// position boxes because Save_Header reads them from there.
        /// </summary>
        private void SetCentre_ButtonClick(object sender, EventArgs e)
        {
            if(_selControl != null)
            {
                int[] tmp = new int[2];
                UserButton btn = sender as UserButton;
                int type = _selControl.GetType();
                Show_Form show = Show_Form.GetForm();
        
   

                if (btn == SetCentre_button)
                {
                    tmp[0] = _dip.Width / 2;
                    tmp[1] = _dip.Height / 2;
                }
                if (btn == SetXCentre_button)
                {
                    tmp[1] = _selControl.Picture_Y;
                    tmp[0] = _dip.Width / 2;
                }

                // An X of 0 means nothing is applied: either another sender, or a canvas 1 pixel
                // wide (1 / 2 = 0).
                if (tmp[0] != 0)
                {
                    LocationX_textBox.Text = tmp[0].ToString();
                    LocationY_textBox.Text = tmp[1].ToString();
                    Save_Header();
                    DrawingBrod_Refresh();
                }
            }
        }

        /// <summary>
        /// Toggles the preview window. When open it is hidden; otherwise it opens with the first
        /// frame of the first background picture control, and nothing happens if there is none.
        /// </summary>
        private void ShowPircute_ButtonClick(object sender, EventArgs e)
        {
            Bitmap bitmap = null;
            Show_Form show = Show_Form.GetForm();
            if (_isShow == true)
            {
                show.Hide();
                _isShow = false;
            }
            else
            {
                for (int i = 0; i < _controls.Count; i++)
                {
                    if (_controls[i].GetType() == WatchDataType.PICTURE_TYPE && _controls[i].GetType1() == WatchDataType.BACKGROUND_PICTURE_TYPE)
                    {
                        bitmap = _controls[i].Pictures[0];
                        break;
                    }
                }

                if (bitmap == null)
                {
                    return;
                }

                show.Show();

                show.Show_Picture(bitmap);

                _isShow = true;
            }
            
        }

        /// <summary>
        /// Handles a committed choice in the type list. The parameters are cleared. Types without
        /// images (text, number, quick button, bar) drop their picture and path, while pointers and
        /// pictures get default format options and ask for an image if none is set. Then the
        /// subtype list is rebuilt, type defaults are applied, everything is saved with
        /// Save_Header, and the inputs are reloaded.
        /// </summary>
        private void TypeChanged_Click(object sender, EventArgs e)
        {
            Gdi MyGdi = new Gdi();
            if(_tmr != null)
            {
                _tmr.Stop();
            }
            if (_selControl == null)
            {
                return;
            }

            // The new type comes from the combo box; _selControl keeps the old type until
            // Save_Header below.
            int Type1 = (sender as ComboBox).SelectedIndex + 1;
            int tmp = _selControl.GetType();
            ParamControl_Clear();
            _selControl.ParamClear();
            switch (Type1)
            {
                case WatchDataType.TEXT_TYPE:
                case WatchDataType.NUM_TYPE:

                    _selControl.Item.SubItems[2].Text = "";

                   _selControl.Clear();

                    break;
                case WatchDataType.QUICK_BUTTON_TYPE:
                    _selControl.Item.SubItems[2].Text = "";

                    _selControl.Clear();
                    break;
                case WatchDataType.BAR_TYPE:
                    _selControl.Item.SubItems[2].Text = "";

                    _selControl.Clear();
                    break;
                default:
                    // Pointers default to rotation compression and format index 1, with the
                    // palette option off and locked. Pictures default to index 0 with the palette
                    // option available.
                    if (Type1 == WatchDataType.POINT_TYPE)
                    {
                        rotmode_checkBox.Checked = true;
                        Mode_comboBox.SelectedIndex = 1;
                        TryRle_checkBox.Checked = false;
                        TryRle_checkBox.Enabled = false;
                    }
                    else
                    {
                        rotmode_checkBox.Checked    = false;
                        Mode_comboBox.SelectedIndex = 0;
                        TryRle_checkBox.Enabled = true;
                    }

                    if (_selControl.PicPath == null || _selControl.PicPath == "")
                    {
                        // If the image dialog is cancelled, Read_Header puts the inputs back to
                        // the stored type, since nothing has been saved yet.
                        if (!Add_PictureData())
                        {
                            Read_Header();
                            return;
                        }
                    }

                    break;
            }

            Type1_Changed();
            ParamControl_Clear();

            if(Type1 == WatchDataType.POINT_TYPE)
            {
                // The default angle is 900 on the 0-3600 scale shown in the pointer's angle label.
                Param3_textBox.Text = "900";
            }
            else if(Type1 == WatchDataType.NUM_TYPE) 
            { 
                // Number types ask for a font file straight away.
                AddFontFile();
            }

            Save_Header();
         
            // Column 1 shows the name of the stored type.
            _selControl.Item.SubItems[1].Text = _selControl.GetStringType();
 
            ParamControl();
            Read_Header();
  
            DrawingBrod_Refresh();
            Focus_label.Focus();

            if (_tmr != null)
            {

                _tmr.Start();
            }


        }


        /// <summary>
        /// Fills the subtype list for the type shown in the type box and selects its first entry.
        /// Numbers and bars share NumType2List. Types without a list get one disabled "null" item,
        /// which GetType2Num turns into code 1. The quick-button case also clears the selected
        /// control, so that case needs a selection.
        /// </summary>
        private void Type1_Changed()
        {
            string[] tmpItems = null;

            int Type1 = Type1_comboBox.SelectedIndex + 1;
            Type2_comboBox.Items.Clear();
            switch (Type1)
            {
                case WatchDataType.POINT_TYPE:
                    tmpItems = ItemList.PtrType2List;
                    break;
                case WatchDataType.PICTURE_TYPE:
                    tmpItems = ItemList.PicType2List;
                    break;
                case WatchDataType.NUM_TYPE:
                    tmpItems = ItemList.NumType2List;
                    break;
                case WatchDataType.QUICK_BUTTON_TYPE:
                    _selControl.Clear();
                    break;
                case WatchDataType.BAR_TYPE:
                    tmpItems = ItemList.NumType2List;
                    break;
                default:
                    break;
            }
            if (tmpItems == null)
            {
                Type2_comboBox.Enabled = false;
                Type2_comboBox.Items.Add("null");
            }
            else
            {
                Type2_comboBox.Enabled = true;
                Type2_comboBox.Items.AddRange(tmpItems);
            }

            Type2_comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Key filter for numeric inputs. Enter sets _isEnter and calls Focus on Focus_label; the
        /// Validated handlers read the flag when the box loses focus. Unless the subtype is the
        /// custom 255, only digits, backspace (8) and '-' get through; custom subtypes accept any
        /// text for their string parameter.
        /// </summary>
        private void TextBox_PressKey(object sender, KeyPressEventArgs e)
        {
            if (GetType2Num() != 255)
            {
                if (e.KeyChar == '\r' || e.KeyChar == 1) //Enter
                {
                    _isEnter = true;
                    Focus_label.Focus();
                }
                else if (!Char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '-')  //非数字或非退格
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyChar == '\r') //Enter
                {
                    _isEnter = true;
                    Focus_label.Focus();
                }
            }
        }


        /// <summary>
        /// Like TextBox_PressKey but for the hex ID boxes: digits, backspace, '-' and a-f/A-F pass,
        /// and other keys are dropped. It does not look at the subtype.
        /// </summary>
        private void TextBoxHex_PressKey(object sender, KeyPressEventArgs e)
        {
                if (e.KeyChar == '\r' || e.KeyChar == 1) //Enter
                {
                    _isEnter = true;
                    Focus_label.Focus();
                }
                else if (!Char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '-')  //非数字或非退格
                {
                    if ((e.KeyChar >= 'a' && e.KeyChar <= 'f' )|| (e.KeyChar >= 'A' && e.KeyChar <= 'F'))  //非数字或非退格
                    { 
                        
                    }else
                    e.Handled = true;
                }
        }

        /// <summary>
        /// Validated handler for the count, reserve and position boxes. Non-numeric text empties
        /// the box and stops there. With Enter pressed and a selection, the value is bounded,
        /// written back, saved and redrawn; without Enter the box is reloaded from the control, so
        /// leaving a box by mouse drops the edit.
        /// </summary>
        private void TextBox_Visited(object sender, EventArgs e)
        {
            TextBox tmpBox = sender as TextBox;
            int tmp = 0;
            try
            {
                tmp = Convert.ToInt32(tmpBox.Text);
            }
            catch (Exception) 
            {
                
                tmpBox.Text = "";
                return;
            }

            if (_isEnter && _selControl != null)
            {
                if (_tmr != null)
                {
                    _tmr.Stop();
                }
                // Count and reserve are bounded to 0..255 and X and Y to -466..466; Compare takes
                // the upper bound first, then the lower.
                if (tmpBox == Num_textBox || tmpBox == Keep_textBox)
                {
                    DataProcess.Compare(ref tmp, byte.MaxValue, 0);
                }
                else if (tmpBox == LocationX_textBox || tmpBox == LocationY_textBox)
                {
                    Size dip = Show_pictureBox.Size;

                    if (tmpBox == LocationX_textBox)
                            DataProcess.Compare(ref tmp, 466, -466);



                            
                    else 
                            DataProcess.Compare(ref tmp, 466, -466);

                }

                tmpBox.Text = tmp.ToString();

                Save_Header();
                DrawingBrod_Refresh();
               
            }
            else if(_selControl == null)
            {
                tmpBox.Text = "";
            }
            else 
            if (_isEnter == false)
            {
                Read_Header();
            }
            _isEnter = false;

            if (_tmr != null)
            {

                _tmr.Start();
            }
        }

        /// <summary>
        /// Applies a new width or height. Text that does not parse gives 0, and the value is then
        /// bounded to 1..512 and shown back. When the size has really changed, a new canvas of that
        /// size is made, the picture box is resized and all controls are redrawn. Unlike the other
        /// handlers, it does not wait for Enter.
        /// </summary>
        private void DipTextBox_Visited(object sender, EventArgs e)
        {
            TextBox tmpBox = sender as TextBox;
            int.TryParse(tmpBox.Text, out int tmp);
            // Copy of the old size, used to detect a change after _dip is updated.
            Size dip = new Size(_dip.Width,_dip.Height);
            Gdi MyGdi = new Gdi();

            DataProcess.Compare(ref tmp, 512, 1);

            if (tmpBox == Width_textBox)
            {
                _dip.Width = tmp;
                this.Width_textBox.Text = tmp.ToString();

            }
            else if (tmpBox == Height_textBox)
            {
                _dip.Height = tmp;
                this.Height_textBox.Text = tmp.ToString();
                
            }


            if (dip.Width != _dip.Width || dip.Height != _dip.Height )
            {
                _drawingBorad = new Bitmap(_dip.Width, _dip.Height);
                Show_pictureBox.Size = new Size(_dip.Width, _dip.Height);
                MyGdi.UpData_PrctureBox(_controls, _drawingBorad);
                Show_pictureBox.Image = _drawingBorad;
                Show_pictureBox.Show();
            }
        }

        /// <summary>
        /// Handles a committed subtype choice. The parameter block is cleared, Save_Header stores
        /// the new subtype, and the slots are rebuilt and reloaded. Pointer and number types
        /// redraw; number types rebuild once more, because the visible slots depend on the flags
        /// just saved. Click pictures and buttons get a default click area in bytes 3-6.
        /// </summary>
        private void Type1Changed_Click(object sender, EventArgs e)
        {
            if(_tmr != null)
            {
                _tmr.Stop();
            }
            if(_selControl == null)
            {
                return;
            }

            int tmp =0;
            int tmp2 = 0;
 
            _selControl.ParamClear();
            
            tmp = _selControl.GetType();
            Save_Header();

            ParamControl_Clear();
            ParamControl();
            Read_Header();


            tmp2 = _selControl.GetType1();

            if (tmp == WatchDataType.POINT_TYPE || tmp == WatchDataType.NUM_TYPE)
            {
                DrawingBrod_Refresh();

                if (tmp == WatchDataType.NUM_TYPE)
                {
                    ParamControl();
                    Read_Header();
                }



            }
            else if (tmp == WatchDataType.PICTURE_TYPE)
            {
                if (tmp2 == WatchDataType.CLICK_PICTURE_TYPE || tmp2 == WatchDataType.BUTTON_TYPE)
                {
                    byte[] tmpData = new byte[8];
                    int[] wh = new int[2];
                    if (tmp2 == WatchDataType.CLICK_PICTURE_TYPE)
                    {
                        // Click pictures default the click area to the picture's own size; buttons
                        // use a fixed 320 x 385.
                        wh[0] = _selControl.Width;
                        wh[1] = _selControl.Height;
                    }
                    else
                    { 
                        wh[0]=320;
                        wh[1]=385;
                    }

                    // Width and height go to offsets 3 and 5, the layout Read_Header decodes. The
                    // other bytes of the new block are zero, so the angle and interval start again
                    // at 0.
                    DataProcess.IntsToBytes(wh,ref tmpData, 3, 2);
                    _selControl.SetParam(tmpData);

                }

                _selControl.show();
                _selControl.UpdataPicture(1);
                ParamControl();
                Read_Header();
                DrawingBrod_Refresh();
            }
            Focus_label.Focus();

            if (_tmr != null)
            {

                _tmr.Start();
            }
        }

        /// <summary>
        /// Validated handler for Param1..Param5. With Enter pressed, the value is bounded by type
        /// and slot, written back, saved and redrawn; without Enter all inputs are reloaded from
        /// the control. Custom-string subtypes (255) skip the numeric parse and save the text as it
        /// is.
        /// </summary>
        private void ParamTextBox_Visited(object sender, EventArgs e)
        {
            TextBox tmpBox  = sender as TextBox;
            int type        = _selControl.GetType();
            int tmp         = 0;
            int type2       = _selControl.GetType1();

            if (_tmr != null)
            {
                _tmr.Stop();
            }

            if (_selControl == null)
            {
                return;
            }

            if (_isEnter)
            {
                if (type == WatchDataType.POINT_TYPE)
                {
                    tmp = Convert.ToInt32(tmpBox.Text);
                    if(tmpBox == Param1_textBox)
                    {
                        // The rotation centre may lie up to 20 pixels outside the image, up to its
                        // width or height.
                        DataProcess.Compare(ref tmp, _selControl.Width, -20);
                    }else if(tmpBox == Param2_textBox)
                    {
                        DataProcess.Compare(ref tmp, _selControl.Height, -20);
                    }
                    else if(tmpBox == Param3_textBox) 
                    { 
                              DataProcess.Compare(ref tmp, 3600, 0); 
                    }
                    else if(tmpBox == Param4_textBox)
                    {
                        // The counter-clockwise flag is also copied straight into IsCCW.
                        DataProcess.Compare(ref tmp, 1, 0);
                        if (tmp == 1)
                        {
                            _selControl.IsCCW = true;
                        }else
                        {
                            _selControl.IsCCW = false;
                        }
                    }
                }
                else if(type == WatchDataType.PICTURE_TYPE)
                {
                    tmp = Convert.ToInt32(tmpBox.Text);
                    if (tmpBox == Param1_textBox)
                    {
                        DataProcess.Compare(ref tmp, 3600, 0);
                    }
                    else if (tmpBox == Param2_textBox)
                    {
                        DataProcess.Compare(ref tmp, 320, 0);
                    }
                    else if (tmpBox == Param3_textBox)
                    {
                        DataProcess.Compare(ref tmp, 385, 0);
                    }else if(tmpBox == Param4_textBox)
                    {
                        // The interval is 0..250 in 10 ms units (up to 2.5 s); the animation time
                        // restarts at 0 and the timer moves to 10 ms.
                        DataProcess.Compare(ref tmp, 250, 0);
                        _selControl.TimeNum = 0;
                        _tmr.Interval = 10;
                        _selControl.TimeNum = 0;
                    }
                }
                else if (type == WatchDataType.QUICK_BUTTON_TYPE)
                {
                    if (tmpBox == Param2_textBox || tmpBox == Param3_textBox)
                    {
                        tmp = Convert.ToInt32(tmpBox.Text);
                        // Quick-button height and width are bounded to 1..32767. Param1 is shown
                        // as a combo box, so other boxes leave tmp at 0.
                        DataProcess.Compare(ref tmp, 32767, 1);
                    }
                }
                else if (type == WatchDataType.NUM_TYPE || type == WatchDataType.BAR_TYPE)
                {
                    if (type2 != 255)
                    {
                        tmp = Convert.ToInt32(tmpBox.Text);
                        if (tmpBox == Param2_textBox || tmpBox == Param3_textBox)
                        {
                            // The minus-sign and split flags are 0 or 1. Turning split on shows
                            // the X/Y spacing slots; turning it off hides them and sets them back
                            // to 0.
                            DataProcess.Compare(ref tmp, 1, 0);
                            if(tmpBox == Param3_textBox && tmp == 1)
                            {
                                ParamControls_Enable(true, 3, 2);
                                Param4_label.Text = "X间隔";
                                Param4_textBox.Size = new Size(108, 29);
                                Param5_label.Text = "Y间隔";

                            }
                            else if(tmpBox == Param3_textBox && tmp == 0)
                            {
                                ParamControls_Enable(false, 3, 2);
                                Param4_textBox.Text = "0";
                                Param5_textBox.Text = "0";
                            }

                        }
                        else if (tmpBox == Param4_textBox || tmpBox == Param5_textBox)
                        {
                            // Spacing is bounded to ±200 and stored as signed 16-bit.
                            DataProcess.Compare(ref tmp, 200, -200);
                        }
    
                    }
                    else
                    {
                        //是自定义类型数字
                        Save_Header();
                        DrawingBrod_Refresh();
                        _isEnter = false;
                        if (_tmr != null)
                        {
                            _tmr.Start();
                        }
                        return;
                    }
                }

                tmpBox.Text = tmp.ToString();
                Save_Header();


                DrawingBrod_Refresh();

            }
            else
            {
                // Leaving without Enter drops the edit by reloading every input.
                Read_Header();
            }

            if (_tmr != null)
            {

                _tmr.Start();
            }
            _isEnter = false;
        }

        /// <summary>
        /// Applies a format choice, where list index 2 stands for code 3. For pictures, byte 7 of
        /// the block becomes 1 for code 3 and 0 otherwise. Code 1 turns the palette option off and
        /// locks its checkbox; other codes unlock it.
        /// </summary>
        private void ConvertType_Changed(object sender, EventArgs e)
        {
            int idx = (sender as ComboBox).SelectedIndex;
            if(_selControl == null)
            {
                return;
            }
            idx = idx == 2 ? 3 : idx;
            if (_selControl.Type == WatchDataType.PICTURE_TYPE)
            {
                byte[] param = _selControl.GetByteParam();
                param[7] = idx == 3 ? (byte)1 : (byte)0;   
                _selControl.SetParam(param);
            }
             
            _selControl.ForMat = (byte)idx;

      

            TryRle_checkBox.Enabled = true;
            if (idx == 1)
            {
                _selControl.IsRle = false;
                TryRle_checkBox.Checked = false;
                TryRle_checkBox.Enabled = false;
            }
            
        }

        /// <summary>
        /// Copies one of the three option checkboxes into the selected control, telling them apart
        /// by control Name. The palette flag stays off while the format is code 1, even when
        /// checked.
        /// </summary>
        private void Filter_Changed(object sender, EventArgs e)
        {
            CheckBox target = sender as CheckBox;
            bool isCheked           = target.Checked;
            string targetName       = target.Name;

            if(_selControl == null)
            {
                return;

            }

            if (targetName == "rotmode_checkBox")
            {
                _selControl.RotMode = isCheked == true ? (byte)1 : (byte)0;
            }else if(targetName == "TryRle_checkBox")
            {
                if (_selControl.ForMat != 1)
                {
                    _selControl.IsRle = isCheked;
                }
                else
                {
                    _selControl.IsRle = false;
                }
            }else if(targetName == "filter_checkBox")
            {
                _selControl.IsFilter = isCheked ;
            }
        }

        /// <summary>
        /// Shared handler for the format list and both parameter combo boxes. For numbers, a change
        /// of the font/image selector clears the block and asks for an image (1) or a font file
        /// (0); cancelling the image dialog reloads the inputs and stops. Then it saves, rebuilds
        /// the slots and redraws, which also stores a new format or channel choice.
        /// </summary>
        private void StaticText_Changed(object sender, EventArgs e)
        {
            if(_tmr != null)
            {
                _tmr.Stop();
            }

            if(_selControl == null)
            {
                return;
            }
            int type = _selControl.GetType();
            int type2 = Param1_comboBox.SelectedIndex;
            int type3 = _selControl.GetType1();
            if (((sender as ComboBox) == Param1_comboBox) && type == WatchDataType.NUM_TYPE)
            {
                _selControl.ParamClear();

                if (type2 == 1)
                {
                    if (!Add_PictureData())
                    {
                        // Hides Param2..Param5 before reloading.
                        ParamControls_Enable(false,1,4);
                        Read_Header();
                        return;
                    }
                }
                else
                {
                    _selControl.Clear();
                    ParamControls_Enable(false, 1, 4);
                    AddFontFile();
                }
            }


            Save_Header();

     


            ParamControl();
            Read_Header();



   
            DrawingBrod_Refresh();

            if (_tmr != null)
            {

                _tmr.Start();
            }
        }



        /// <summary>
        /// Reads slot idx (zero-based) as an integer; throws on empty or non-numeric text.
        /// </summary>
        private int Get_IntParam(int idx)
        {
            return Convert.ToInt32(_paramTextBoxs[idx].Text);
  
        }

        private int[] Get_IntParams(int Len)
        {
            
           return Get_IntParams(0, Len);
           
        }

        /// <summary>
        /// Reads Len slots starting at idx; Get_IntParams(1, 4) returns Param2..Param5 at positions
        /// 0..3.
        /// </summary>
        private int[] Get_IntParams(int idx, int Len)
        {
            int[] tmp = new int[Len];
            for(int i = 0; i<Len; i++)
            {
                tmp[i] = Get_IntParam(i+idx);
            }
            return tmp;
        }

        /// <summary>
        /// Turns the subtype entry text into its code. The part before the first space is read as
        /// decimal, except "FF", which is read as hex 255. The "null" item or text without a space
        /// gives 1. Examples: "78 ..." gives 78 and "FF ..." gives 255.
        /// </summary>
        private int GetType2Num()
        {
            string[] tmp = Type2_comboBox.Text.Split(' ');
            int num = -1;
            if (tmp[0] == "null" || tmp.Length <= 1)
            {
                num = 1;
            }
            else
            {
                if (tmp[0] != "FF")
                {
                    num = Convert.ToInt16(tmp[0]);
                }
                else
                {
                    num = Convert.ToInt16(tmp[0], 16);
                }
            }
            return num;
        }
        /// <summary>
        /// Saves the project to the path shown in the status bar, asking for one only when none is
        /// set. That path then stays the current project file for later saves and reloads. Errors
        /// show a failure message.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            string path = "";
            if (FilePath_label.Text == "")
            {
                fileDialog.Filter = "(File) |*.txt";
                fileDialog.ShowDialog();
                path = fileDialog.FileName;
                FilePath_label.Text = path;
            }else
            {
                path = FilePath_label.Text;
            }
            if (path != "")
            {
                try
                {
                    MessageBox.Show(OpFile.MakeSaveFile(_controls, path, UserID_textBox.Text, ID_textBox.Text,_dip) ? "保存成功" : "保存失败");
                }
                catch (Exception)
                {
                    MessageBox.Show("保存失败");
                }
            }
        }

        /// <summary>
        /// Loads a project: ReadSaveFile rebuilds the controls, list rows, ID boxes and resolution
        /// (through ref _dip). The canvas is remade at the loaded size, the first control is
        /// selected, and the timer restarts at 10 ms. A cancelled dialog keeps the current controls
        /// but clears the status-bar path.
        /// </summary>
        private void LoadButton_Click(object sender, EventArgs e)

        {
            if (_tmr != null)
            {
                _tmr.Stop();
            }
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string path = "";
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = "(File)|*.txt";
            openFileDialog.ShowDialog();
            path = openFileDialog.FileName;
            FilePath_label.Text = path;
   
            if (path != "")
            {
               
                _controls.Clear();
                listView1.Items.Clear();
                _controls.AddRange(OpFile.ReadSaveFile(path, listView1,UserID_textBox,ID_textBox,ref this._dip));

                Gdi MyGdi = new Gdi();

                Width_textBox.Text = _dip.Width.ToString();
                Height_textBox.Text = _dip.Height.ToString();



                _drawingBorad = new Bitmap(_dip.Width, _dip.Height);
                Show_pictureBox.Size = new Size(_dip.Width, _dip.Height);
                MyGdi.UpData_PrctureBox(_controls, _drawingBorad);
                Show_pictureBox.Image = _drawingBorad;
                Show_pictureBox.Show();

               

            }
            if (_controls.Count > 0)
            {
                _selControl             = _controls[0];
                listView1.FocusedItem   = _selControl.Item;
                listView1.FocusedItem.Selected = true;
                FileName_label.Text     = _selControl.Name;

     


                // New names continue after the last control's number; if the last control is
                // numbered 7, the next one added is Control8.
                this._number            = _controls.Last().Number + 1;

                ParamControl();
                Type1_Changed();
                Read_Header();

                DrawingBrod_Refresh();
            }

            if (_tmr != null)
            {
                _tmr.Interval = 10;
                _tmr.Start();
            }
            else
            {
                TimerStart(100);
                _tmr.Start();
            }
        }

        /// <summary>
        /// Reads the project again from the status-bar path, dropping unsaved edits, with the same
        /// rebuild as LoadButton_Click; without a path it only restarts the timer.
        /// </summary>
        private void ReLoadButton_Click(object sender, EventArgs e)
        {
            if(_tmr != null)
            {
                _tmr.Stop();
            }
            if (FilePath_label.Text != "")
            {

                _controls.Clear();
                listView1.Items.Clear();
                _controls.AddRange(OpFile.ReadSaveFile(FilePath_label.Text, listView1,UserID_textBox,ID_textBox,ref this._dip));

                Gdi MyGdi = new Gdi();

                Width_textBox.Text = _dip.Width.ToString();
                Height_textBox.Text = _dip.Height.ToString();



                _drawingBorad = new Bitmap(_dip.Width, _dip.Height);
                Show_pictureBox.Size = new Size(_dip.Width, _dip.Height);
                MyGdi.UpData_PrctureBox(_controls, _drawingBorad);
                Show_pictureBox.Image = _drawingBorad;
                Show_pictureBox.Show();

                if (_controls.Count > 0)
                {
                    _selControl             = _controls[0];
                    listView1.FocusedItem   = _selControl.Item;
                    listView1.FocusedItem.Selected = true;
                    FileName_label.Text     = _selControl.Name;


                    this._number            = _controls.Last().Number + 1;

                    ParamControl();
                    Type1_Changed();
                    Read_Header();

                    DrawingBrod_Refresh();
                }

            }

            if (_tmr != null)
            {
                _tmr.Start();
            }
        }

        /// <summary>
        /// Always asks for a path, makes it the current project path and saves; a cancelled dialog
        /// clears the current path.
        /// </summary>
        private void SaveAsButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            string path = "";
            fileDialog.Filter = "(File) |*.txt";
            fileDialog.ShowDialog();
            path = fileDialog.FileName;
            FilePath_label.Text = path;
            if (path != "")
            {
                try
                {
                    MessageBox.Show(OpFile.MakeSaveFile(_controls, path, UserID_textBox.Text, ID_textBox.Text,this._dip) ? "保存成功" : "保存失败");
                }
                catch (Exception)
                {
                    MessageBox.Show("保存失败");
                }
            }
        }

        /// <summary>
        /// Clears all controls, rows and inputs. DrawingBrod_Refresh runs while the old selection
        /// is still set, because it returns at once when _selControl is null; this way the now
        /// empty canvas is really redrawn.
        /// </summary>
        private void NewButton_Click(object sender, EventArgs e)
        {
            if (_tmr != null)
            {
                _tmr.Stop();
            }
            _controls.Clear();
            listView1.Items.Clear();
            ParamControl_Clear();
            ParamControls_Enable(false, _paramTextBoxs.Length);
            Param1_comboBox.Visible = false;

            Type1_comboBox.SelectedIndex    = -1;
            Type2_comboBox.SelectedIndex    = -1;
            Num_textBox.Text                = "";
            LocationX_textBox.Text          = "";
            LocationY_textBox.Text          = "";
            FileName_label.Text             = "";
            FilePath_label.Text             = "";

            DrawingBrod_Refresh();
            _selControl = null;
            if (_tmr != null)
            {
                _tmr.Start();
            }
        }

        private void ShowControl_MouseClick(object sender, MouseEventArgs e)
        {

    
        }

        /// <summary>
        /// Resizes the preview window to a preset chosen by list index: 0 is 240 x 296, 1 is 320 x
        /// 385, 2 is 466 x 466, and any other index 240 x 256. It then draws all controls into the
        /// preview canvas.
        /// </summary>
        public void BoradSize_Changed(object sender, EventArgs e)
        {

            Show_Form show1         = Show_Form.GetForm();
       
            int size                = (sender as ComboBox).SelectedIndex;
            Size sizes = new Size(240,256);
            Gdi MyGdi = new Gdi();


            if(size == 0)
            {
                sizes = new Size(240, 296);
            }else if(size == 1) 
            {
                sizes = new Size(320, 385);
            } else if(size == 2)
            {
                sizes = new Size(466, 466);
            }

            show1.Form_Scale(sizes);
            MyGdi.UpDataPrctureBox(_controls, show1.GetDrawingBorad(), _originalMode);
            show1.ShowPicture_Refresh();


        }

        /// <summary>
        /// Shows the custom data window whose data CreatedFile_ButtonClick writes into the header.
        /// </summary>
        private void userButton2_Click(object sender, EventArgs e)
        {
            _userForm = UserData_Form.Get_Form();
            _userForm.Show();
        }

        /// <summary>
        /// Fixed header put in front of the generated file. ToByteArray writes the fields in
        /// declaration order with BinaryWriter, little-endian and without padding:
        /// 4+4+4+2+2+1+1+1+1+4 = 24 bytes. Reserved is written as raw bytes with no length prefix,
        /// so its length sets the size of the last part.
        /// </summary>
        public class WatchConfig
        {
            public uint SnNo { get; set; }
            public uint FileSize { get; set; }
            public uint FileCrc { get; set; }
            public ushort PixelWidth { get; set; }
            public ushort PixelHeight { get; set; }
            public byte ScreenType { get; set; }
            public byte HasBg { get; set; }
            public byte IsWatchValid { get; set; }
            public byte SupportLevel { get; set; }
            public byte[] Reserved { get; set; } = new byte[4];

            public byte[] ToByteArray()
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        writer.Write(SnNo);
                        writer.Write(FileSize);
                        writer.Write(FileCrc);
                        writer.Write(PixelWidth);
                        writer.Write(PixelHeight);
                        writer.Write(ScreenType);
                        writer.Write(HasBg);
                        writer.Write(IsWatchValid);
                        writer.Write(SupportLevel);
                        writer.Write(Reserved);
                    }
                    return stream.ToArray();
                }
            }
        }

        public static class Crc32
        {
            /// <summary>
            /// Table of 256 entries, one per byte value, built once when the class is first used.
            /// </summary>
            private static readonly uint[] Crc32Table;

            /// <summary>
            /// Builds the table for the reflected CRC-32 polynomial 0xEDB88320: each byte value is
            /// shifted right eight times, with the polynomial XORed in whenever the low bit is 1.
            /// </summary>
            static Crc32()
            {
                Crc32Table = new uint[256];
                for (int i = 0; i < 256; i++)
                {
                    uint crc = (uint)i;
                    for (int j = 0; j < 8; j++)
                    {
                        if ((crc & 1u) != 0u)
                        {
                            crc = (crc >> 1) ^ 0xEDB88320u;
                        }
                        else
                        {
                            crc >>= 1;
                        }
                    }
                    Crc32Table[i] = crc;
                }
            }

            /// <summary>
            /// Standard CRC-32: it starts at 0xFFFFFFFF, handles one byte per step through the
            /// table and complements the result. The ASCII bytes of "123456789" give 0xCBF43926,
            /// and empty input returns 0.
            /// </summary>
            public static uint ComputeChecksum(byte[] data)
            {
                uint crc = uint.MaxValue;
                foreach (byte b in data)
                {
                    crc = (crc >> 8) ^ Crc32Table[(int)(crc & 0xFF) ^ b];
                }
                return ~crc;
            }
        }
    }
}
