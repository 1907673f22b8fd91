/*
 * DClock is a property panel for one clock element: it displays the fields of the element taken
 * from ConstPara.C_DataEntity and writes each user edit back into it. ControlRefresh (or
 * ChangViewSize) attaches the element; until then _clockEntity is null and every ValueChanged,
 * TextChanged and SelectedIndexChanged handler does nothing. While boxes are filled from code,
 * _isAuto is false so those handlers skip. When the user edits a box with _isAuto true, the
 * handler casts DataEntityObj to ClockParaObj, changes one field, stores it back and raises
 * AttrChangEvent. Location and size edits also raise SizeChangEvent, the name edit raises only
 * NameChangEvent, and LanguageChanged reloads all captions and list items from the language file.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using TelveNo.F60.UserFace;
using TelveNo.F60.UserForms;

namespace TelveNo.F60.UserControls.F70D
{
    public partial class DClock : UserControl
    {
        #region 事件定义
        /// <summary>
        /// 属性变更事件
        /// </summary>
        public event AttrEventHandler AttrChangEvent;
        /// <summary>
        /// 大小变更事件
        /// </summary>
        public event AttrEventHandler SizeChangEvent;
        /// <summary>
        /// 名称 变更事件
        /// </summary>
        public event AttrEventHandler NameChangEvent;

        /// <summary>
        /// 事件类型定义
        /// </summary>
        public delegate void AttrEventHandler();
        #endregion

        /// <summary>
        /// Gate for every change handler: while false, values written into the boxes by
        /// ControlRefresh, ChangViewSize, InitControls or comboBox2_SelectedIndexChanged neither
        /// reach the entity nor raise events. Each of these sets it back to true when done, so any
        /// new code path that fills boxes should clear and restore it the same way.
        /// </summary>
        private bool _isAuto = true;                //用于控制文件初始化过程中不响发控件响应事件
        /// <summary>
        /// Usable screen area that location and size edits are checked against. The 64x32 default
        /// holds only until ControlRefresh replaces it with the file header's width and height, or
        /// with both minus 2 when the active area's BCode is not 0.
        /// </summary>
        private Size _scrSize = new Size(64, 32);   //设置默认屏的大小为64*32
        /// <summary>
        /// The element being edited, taken from ConstPara.C_DataEntity in ControlRefresh and
        /// ChangViewSize. It is null until one of them runs, which the change handlers test before
        /// writing.
        /// </summary>
        private DataEntity _clockEntity;            //控制元素对象

        /// <summary>
        /// 构造函数
        /// </summary>
        public DClock()
        {
            // The designer fills the lists with fixed items; LanguageChanged later clears and
            // replaces them, and no entity is attached until ControlRefresh runs.
            InitializeComponent();
        }   

        /// <summary>
        /// 控件多语音变更
        /// </summary>
        public void LanguageChanged()
        {
            // Rebuilds every caption and drop-down list from the file at ConstPara.LanguageFile
            // and applies ConstPara.AppFont. One 255-character buffer is reused for each read, so
            // each value is copied out with ToString before the next read overwrites it. The
            // method leaves _isAuto alone: the SelectedIndex assignments at its end fire the combo
            // handlers, so callers with an entity attached clear _isAuto first, as ControlRefresh
            // and InitControls do.
            StringBuilder sb = new StringBuilder(255);
            //combox项目清零
            comboBox1.Items.Clear();
            comboBox2.Items.Clear();
            comboBox3.Items.Clear();
            comboBox4.Items.Clear();
            comboBox5.Items.Clear();
            comboBox6.Items.Clear();
            comboBox7.Items.Clear();
            
            //combox显示系统设置的字体
            comboBox1.Font = ConstPara.AppFont;
            comboBox2.Font = ConstPara.AppFont;
            comboBox3.Font = ConstPara.AppFont;
            comboBox4.Font = ConstPara.AppFont;
            comboBox5.Font = ConstPara.AppFont;
            comboBox6.Font = ConstPara.AppFont;
            comboBox7.Font = ConstPara.AppFont;
            ClockNametxt.Font = ConstPara.AppFont;
            //装载语言
            SystemAPI.GetPrivateProfileString("Element", "Clock_Name_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            MTextlNamelbl.Font = ConstPara.AppFont;
            MTextlNamelbl.Text = sb.ToString();

            SystemAPI.GetPrivateProfileString("Element", "Clock_Str_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            label1.Font = ConstPara.AppFont;
            label1.Text = sb.ToString();

            SystemAPI.GetPrivateProfileString("Element", "Clock_Shape_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            label4.Font = ConstPara.AppFont;
            label4.Text = sb.ToString();

            SystemAPI.GetPrivateProfileString("Element", "Clock_Length_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            label5.Font = ConstPara.AppFont;
            label5.Text = sb.ToString();

            SystemAPI.GetPrivateProfileString("Element", "Clock_hRadius_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            label6.Font = ConstPara.AppFont;
            label6.Text = sb.ToString();

            SystemAPI.GetPrivateProfileString("Element", "Clock_mRadius_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            label7.Font = ConstPara.AppFont;
            label7.Text = sb.ToString();

            SystemAPI.GetPrivateProfileString("Element", "Clock_Font_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            button1.Font = ConstPara.AppFont;
            button1.Text = sb.ToString();

            // button1 and button2 share the Clock_Font_Text key, so both font buttons always show
            // the same caption.
            SystemAPI.GetPrivateProfileString("Element", "Clock_Font_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            button2.Font = ConstPara.AppFont;
            button2.Text = sb.ToString();

            SystemAPI.GetPrivateProfileString("Element", "Clock_hHandle_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            label8.Font = ConstPara.AppFont;
            label8.Text = sb.ToString();

            SystemAPI.GetPrivateProfileString("Element", "Clock_mHandle_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            label9.Font = ConstPara.AppFont;
            label9.Text = sb.ToString();

            SystemAPI.GetPrivateProfileString("Element", "Clock_sHandle_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            label10.Font = ConstPara.AppFont;
            label10.Text = sb.ToString();

            //表盘形状：
            SystemAPI.GetPrivateProfileString("Element", "Clock_hShape_Cmb", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            // Each list key holds comma-separated item texts, and the split order sets the list
            // positions that S_Shape, S_HShape and S_MShape store; reordering entries in the
            // language file changes what a stored index selects.
            string path1 = sb.ToString();
            string[] path;
            path = path1.Split(',');
            foreach (string fname in path)
            {
                comboBox1.Items.Add(fname);
            }
            //时标类型
            SystemAPI.GetPrivateProfileString("Element", "Clock_mShape_Cmb", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            string path2 = sb.ToString();
            path = path2.Split(',');
            foreach (string fname in path)
            {
                comboBox2.Items.Add(fname);
            }
            //分标类型
            SystemAPI.GetPrivateProfileString("Element", "Clock_sShape_Cmb", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            string path3 = sb.ToString();
            path = path3.Split(',');
            foreach (string fname in path)
            {
                comboBox3.Items.Add(fname);
            }


            //颜色初始化
            SystemAPI.GetPrivateProfileString("Title", "Full_fColor", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            // The colour names come from the Title section's Full_fColor key and are filtered
            // below by the screen's colour mode.
            string StrChang = sb.ToString();
            path = StrChang.Split(',');
            // When ConstPara.C_FileHeaer is null, the four colour lists stay empty; a
            // FileHeaderColor value matching none of the three cases also adds nothing.
            if (ConstPara.C_FileHeaer != null)
            {
                switch (ConstPara.C_FileHeaer.FileHeaderColor)
                {
                    //颜色变更
                    case "单色":
                        // Single-colour mode offers only the first entry of the list.
                        comboBox4.Items.Add(path[0]);
                        comboBox5.Items.Add(path[0]);
                        comboBox6.Items.Add(path[0]);
                        comboBox7.Items.Add(path[0]);
                        break;
                    // Two-colour mode offers list entries 0, 1 and 3 and skips entry 2, so combo
                    // position 2 shows list entry 3.
                    case "双色":
                        comboBox4.Items.Add(path[0]);
                        comboBox4.Items.Add(path[1]);
                        comboBox4.Items.Add(path[3]);

                        comboBox5.Items.Add(path[0]);
                        comboBox5.Items.Add(path[1]);
                        comboBox5.Items.Add(path[3]);

                        comboBox6.Items.Add(path[0]);
                        comboBox6.Items.Add(path[1]);
                        comboBox6.Items.Add(path[3]);

                        comboBox7.Items.Add(path[0]);
                        comboBox7.Items.Add(path[1]);
                        comboBox7.Items.Add(path[3]);
                        break;
                    // Full-colour mode offers every entry, in list order, in all four colour
                    // lists.
                    case "彩色":
                        foreach (string fname in path)
                        {
                            comboBox4.Items.Add(fname);
                            comboBox5.Items.Add(fname);
                            comboBox6.Items.Add(fname);
                            comboBox7.Items.Add(fname);
                        }
                        break;
                }
            }
            // Each list starts on its first item; ControlRefresh then overwrites these indexes
            // with the values stored in the entity.
            comboBox1.SelectedIndex = 0;
            comboBox2.SelectedIndex = 0;
            comboBox3.SelectedIndex = 0;
            comboBox4.SelectedIndex = 0;
            comboBox5.SelectedIndex = 0;
            comboBox6.SelectedIndex = 0;
            comboBox7.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls()
        {
            // Loads the language resources with the handlers switched off, so the index resets
            // inside LanguageChanged cannot write into an attached entity.
            _isAuto = false;
            //语言初始化
            LanguageChanged();
            _isAuto = true;
        }

        /// <summary>
        /// 颜色的名称转换为颜色对象(判断用)
        /// </summary>
        /// <param name="StrCol">传入的参数为颜色名</param>
        /// <returns></returns>
        private Color StrNameToColor(string StrCol)
        {
            //定义其颜色结构
            int cl = 0, cl1 = 0, cl2 = 0;
            // Maps a Chinese or English colour name to a pure RGB colour. Each test is
            // independent, and since the names are distinct at most one block runs. Text matching
            // none of them leaves all three parts at 0, so an unknown name yields black. Example:
            // "Yellow" sets 255, 255, 0.
            if (StrCol == "红色" || StrCol == "Red")
            {
                cl = 255;
                cl1 = 0;
                cl2 = 0;
            }
            //绿色判断
            if (StrCol == "绿色" || StrCol == "Green")
            {
                cl = 0;
                cl1 = 255;
                cl2 = 0;
            }
            //兰色判断
            if (StrCol == "蓝色" || StrCol == "Blue")
            {
                cl = 0;
                cl1 = 0;
                cl2 = 255;
            }
            //黄色判断
            if (StrCol == "黄色" || StrCol == "Yellow")
            {
                cl = 255;
                cl1 = 255;
                cl2 = 0;
            }
            //紫色判断
            if (StrCol == "紫色" || StrCol == "Purple")
            {
                cl = 255;
                cl1 = 0;
                cl2 = 255;
            }
            //青色判断
            if (StrCol == "青色" || StrCol == "Cyanogen")
            {
                cl = 0;
                cl1 = 255;
                cl2 = 255;
            }
            //白色判断
            if (StrCol == "白色" || StrCol == "White")
            {
                cl = 255;
                cl1 = 255;
                cl2 = 255;
            }
            //黑色判断
            if (StrCol == "黑色" || StrCol == "Black")
            {
                cl = 0;
                cl1 = 0;
                cl2 = 0;
            }
            // Color.FromArgb with three arguments produces a fully opaque colour.
            return Color.FromArgb(cl, cl1, cl2);
        }

        /// <summary>
        /// 颜色对象转换为颜色名(判断用)
        /// </summary>
        /// <param name="StrCol">传入的参数为颜色对象</param>
        /// <returns></returns>
        private string StrColorToName(Color StrCol)
        {
            // Reverse of StrNameToColor for the eight pure colours. It compares only R, G and B,
            // so alpha is ignored; any other mix, such as 128, 0, 0, returns the empty string.
            // Names come back in Chinese whatever the current language.
            string ChangeCol = "";
            //白
            if (StrCol.R == 255 && StrCol.G == 255 && StrCol.B == 255)
            {
                ChangeCol = "白色";
            }
            //黄
            if (StrCol.R == 255 && StrCol.G == 255 && StrCol.B == 0)
            {
                ChangeCol = "黄色";
            }
            //红
            if (StrCol.R == 255 && StrCol.G == 0 && StrCol.B == 0)
            {
                ChangeCol = "红色";
            }
            //绿
            if (StrCol.R == 0 && StrCol.G == 255 && StrCol.B == 0)
            {
                ChangeCol = "绿色";
            }
            //紫
            if (StrCol.R == 255 && StrCol.G == 0 && StrCol.B == 255)
            {
                ChangeCol = "紫色";
            }
            //蓝
            if (StrCol.R == 0 && StrCol.G == 0 && StrCol.B == 255)
            {
                ChangeCol = "蓝色";
            }
            //青
            if (StrCol.R == 0 && StrCol.G == 255 && StrCol.B == 255)
            {
                ChangeCol = "青色";
            }
            //黑
            if (StrCol.R == 0 && StrCol.G == 0 && StrCol.B == 0)
            {
                ChangeCol = "黑色";
            }
            return ChangeCol;
        }

        /// <summary>
        /// 清楚控件
        /// 显示控制的元素参数
        /// </summary>
        public void ControlRefresh()
        {
            // Full reload of the panel: rebuild the lists, fit the entity to the screen, set the
            // box ranges, then show the values, all with the handlers off.
            _isAuto = false;    //禁用改变参数相关事件

            // Lists are rebuilt before any SelectedIndex is taken from the entity, so the stored
            // indexes refer to the freshly loaded items.
            LanguageChanged();
            _clockEntity = ConstPara.C_DataEntity;

            // The header is read here without a null check, so ConstPara.C_FileHeaer must be set
            // before this method is called.
            _scrSize = new Size(ConstPara.C_FileHeaer.FileHeaderWidth, ConstPara.C_FileHeaer.FileHeaderHeight);

            // A non-zero BCode on the active area reserves a one-pixel margin on every side:
            // positions start at 1 and the usable area shrinks by 2. Example: a 64x32 header gives
            // a 62x30 usable area.
            if (ConstPara.C_ActArea.BCode != 0)
            {
                bool bSizeChg = false;
                _scrSize = new Size(ConstPara.C_FileHeaer.FileHeaderWidth - 2, ConstPara.C_FileHeaer.FileHeaderHeight - 2);
                LocationXnud.Minimum = 1;
                LocationYnud.Minimum = 1;
                Point StaPoint = _clockEntity.DataEntityLocation;

                // A location lying on the margin is pushed one pixel inside it, and the adjustment
                // is recorded so the owner is told.
                if (StaPoint.X == 0)
                {
                    _clockEntity.DataEntityLocation = new Point(1, _clockEntity.DataEntityLocation.Y);
                    bSizeChg = true;
                }
                StaPoint = _clockEntity.DataEntityLocation;
                if (StaPoint.Y == 0)
                {
                    _clockEntity.DataEntityLocation = new Point(_clockEntity.DataEntityLocation.X, 1);
                    bSizeChg = true;
                }
                Size StaSize = _clockEntity.DataEntitySize;
                // If the right edge reaches the header width, the width is cut so the edge lands
                // at header width minus 1. Example: header width 64, X = 10 and width 60 give 70
                // >= 64, so the width becomes 64 - 1 - 10 = 53.
                if (StaSize.Width + _clockEntity.DataEntityLocation.X >= ConstPara.C_FileHeaer.FileHeaderWidth)
                {
                    _clockEntity.DataEntitySize = new Size(ConstPara.C_FileHeaer.FileHeaderWidth - 1 - _clockEntity.DataEntityLocation.X, _clockEntity.DataEntitySize.Height);
                    bSizeChg = true;
                }
                StaSize = _clockEntity.DataEntitySize;
                // If the clock runs past the bottom, it is first moved up to Y = 1. If it still runs
                // past, the height is cut to the screen height minus 2. Example on a 64x32 screen:
                // Y = 5 and height 28 give 33 >= 32, so Y becomes 1 and the height stays 28.
                if (StaSize.Height + _clockEntity.DataEntityLocation.Y >= ConstPara.C_FileHeaer.FileHeaderHeight)
                {
                    StaPoint = _clockEntity.DataEntityLocation;
                    if (StaPoint.Y != 1)
                    {
                        _clockEntity.DataEntityLocation = new Point(_clockEntity.DataEntityLocation.X, 1);
                    }
                    // Second check after the move to Y = 1: a height of header height minus 2 then
                    // ends the clock at header height minus 1. Example: header height 32 and
                    // height 35 give 36 >= 32, so the height becomes 30.
                    if (_clockEntity.DataEntitySize.Height + _clockEntity.DataEntityLocation.Y >= ConstPara.C_FileHeaer.FileHeaderHeight)
                    {
                        _clockEntity.DataEntitySize = new Size(_clockEntity.DataEntitySize.Width, ConstPara.C_FileHeaer.FileHeaderHeight - 2);
                    }
                    bSizeChg = true;
                }
                // The owner is notified only when something was adjusted, so it can redraw with
                // the corrected bounds.
                if (bSizeChg && SizeChangEvent != null)
                {
                    SizeChangEvent();
                }
            }
            else
            {
                // Without the margin, positions may start at 0.
                LocationXnud.Minimum = 0;
                LocationYnud.Minimum = 0;
            }
            // Ranges are set before values because NumericUpDown.Value throws
            // ArgumentOutOfRangeException for a value outside Minimum to Maximum. The entity's
            // size must therefore be at least 5 and fit the usable area, and its location must fit
            // the designer maximum of 5000.
            SizeWnud.Minimum = 5;   //宽最小
            SizeHnud.Minimum = 5;   //高最小

            // If the new maximum is below a box's current value, the box clamps its value to the
            // maximum; the handler it triggers is skipped because _isAuto is false.
            SizeWnud.Maximum = _scrSize.Width;  //宽最大
            SizeHnud.Maximum = _scrSize.Height; //高最大

            ClockNametxt.Text = _clockEntity.DataEntityName;
            LocationXnud.Value = _clockEntity.DataEntityLocation.X;
            LocationYnud.Value = _clockEntity.DataEntityLocation.Y;
            SizeWnud.Value = _clockEntity.DataEntitySize.Width;
            SizeHnud.Value = _clockEntity.DataEntitySize.Height;

            // The effect duration goes to numericUpDown1, whose designer range is 1 to 6000.
            numericUpDown1.Value = _clockEntity.DataEntityEffStop;


            // The clock settings in DataEntityObj are cast to ClockParaObj; any other type makes
            // this cast throw InvalidCastException.
            DataEntityParaObj.ClockParaObj DEO = (DataEntityParaObj.ClockParaObj)_clockEntity.DataEntityObj;

            textBox1.Text = DEO.S_Text;
            // Stored indexes must be valid positions in the lists just loaded, since SelectedIndex
            // throws for values below -1 or past the last item.
            comboBox1.SelectedIndex = DEO.S_Shape;
            numericUpDown2.Value = DEO.S_Hsize;
            comboBox2.SelectedIndex = DEO.S_HShape;
            numericUpDown3.Value = DEO.S_Msize;
            comboBox3.SelectedIndex = DEO.S_MShape;
            // Colours are stored as Color values and turned back into list positions by
            // UserAPI.ColorToIndex; comboBox4 shows S_MShapeColor, and comboBox5 to comboBox7 show
            // the hour, minute and second hand colours.
            comboBox4.SelectedIndex = UserAPI.ColorToIndex(DEO.S_MShapeColor);
            // Hand sizes are cast to decimal and must lie within 0 to 5000, the designer range of
            // these boxes.
            numericUpDown4.Value = (decimal)DEO.S_HhandleSize;
            numericUpDown5.Value = (decimal)DEO.S_MhandleSize;
            numericUpDown6.Value = (decimal)DEO.S_ShandleSize;
            comboBox5.SelectedIndex = UserAPI.ColorToIndex(DEO.S_HhandleColor);
            comboBox6.SelectedIndex = UserAPI.ColorToIndex(DEO.S_MhandleColor);
            comboBox7.SelectedIndex = UserAPI.ColorToIndex(DEO.S_ShandleColor);

            _isAuto = true;
        }

        /// <summary>
        /// 改变控件的显示区域控制大小
        /// </summary>
        public void ChangViewSize()
        {
            // Re-reads the entity and updates only position and size, without reloading lists or
            // recomputing ranges. Sizes above the box maximums set by the last ControlRefresh are
            // cut down in the entity itself before display. Example: width 80 with
            // SizeWnud.Maximum 64 stores width 64.
            _isAuto = false;
            _clockEntity = ConstPara.C_DataEntity;

            // Locations are shown unchanged, so they must already lie within the location boxes'
            // ranges.
            LocationXnud.Value = _clockEntity.DataEntityLocation.X;
            LocationYnud.Value = _clockEntity.DataEntityLocation.Y;

            if (_clockEntity.DataEntitySize.Width > SizeWnud.Maximum)
            {
                _clockEntity.DataEntitySize = new Size((int) SizeWnud.Maximum, _clockEntity.DataEntitySize.Height);
            }
            if (_clockEntity.DataEntitySize.Height > SizeHnud.Maximum)
            {
                _clockEntity.DataEntitySize = new Size(_clockEntity.DataEntitySize.Width, (int) SizeHnud.Maximum);
            }
            SizeWnud.Value = _clockEntity.DataEntitySize.Width;
            SizeHnud.Value = _clockEntity.DataEntitySize.Height;
            _isAuto = true;
        }


        /// <summary>
        /// Name edits go straight into the entity and raise only NameChangEvent, not
        /// AttrChangEvent.
        /// </summary>
        private void ClockNametxt_TextChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                _clockEntity.DataEntityName = ClockNametxt.Text;
                if (NameChangEvent != null)
                {
                    NameChangEvent();
                }
            }
        }

        /// <summary>
        /// A new X is accepted only if the clock still fits: X + width &lt;= usable width. Example:
        /// width 30 on a 62-wide area accepts X = 32 (sum 62) but not X = 33 (sum 63). A rejected
        /// value stays in the box while the entity keeps its old X; on success AttrChangEvent
        /// fires, then SizeChangEvent.
        /// </summary>
        private void LocationXnud_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                int x = (int)LocationXnud.Value;
                if (x + _clockEntity.DataEntitySize.Width <= _scrSize.Width)
                {
                    _clockEntity.DataEntityLocation = new Point(x, _clockEntity.DataEntityLocation.Y);
                    if (AttrChangEvent != null)
                    {
                        AttrChangEvent();
                    }
                    if (SizeChangEvent != null)
                    {
                        SizeChangEvent();
                    }
                }
            }
        }
        
        /// <summary>
        /// Same rule for Y against the usable height: Y + height &lt;= _scrSize.Height; otherwise
        /// the entity is left unchanged and no event fires.
        /// </summary>
        private void LocationYnud_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                int y = (int)LocationYnud.Value;
                if (y + _clockEntity.DataEntitySize.Height <= _scrSize.Height)
                {
                    _clockEntity.DataEntityLocation = new Point(_clockEntity.DataEntityLocation.X, y);
                    if (AttrChangEvent != null)
                    {
                        AttrChangEvent();
                    }
                    if (SizeChangEvent != null)
                    {
                        SizeChangEvent();
                    }
                }
            }
        }
        
        /// <summary>
        /// Width check using the current X: X + width &lt;= usable width. Example: X = 10 on a
        /// 64-wide area allows widths up to 54, with the box minimum of 5 as the lower bound.
        /// </summary>
        private void SizeWnud_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                int w = (int)SizeWnud.Value;
                if (w + _clockEntity.DataEntityLocation.X <= _scrSize.Width)
                {
                    _clockEntity.DataEntitySize = new Size(w, _clockEntity.DataEntitySize.Height);
                    if (AttrChangEvent != null)
                    {
                        AttrChangEvent();
                    }
                    if (SizeChangEvent != null)
                    {
                        SizeChangEvent();
                    }
                }
            }
        }
        
        /// <summary>
        /// Height counterpart of SizeWnud_ValueChanged, checked against Y and the usable height;
        /// both events fire only when the height is stored.
        /// </summary>
        private void SizeHnud_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                int h = (int)SizeHnud.Value;
                if (h + _clockEntity.DataEntityLocation.Y <= _scrSize.Height)
                {
                    _clockEntity.DataEntitySize = new Size(_clockEntity.DataEntitySize.Width, h);
                    if (AttrChangEvent != null)
                    {
                        AttrChangEvent();
                    }
                    if (SizeChangEvent != null)
                    {
                        SizeChangEvent();
                    }
                }
            }
        }
        
        /// <summary>
        /// Pattern shared by the parameter handlers below: read the ClockParaObj, change one field,
        /// assign it back to DataEntityObj and raise AttrChangEvent.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                DataEntityParaObj.ClockParaObj DEO = (DataEntityParaObj.ClockParaObj)_clockEntity.DataEntityObj;
                DEO.S_Text = textBox1.Text;
                _clockEntity.DataEntityObj = DEO;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }
        
        /// <summary>
        /// Stores the list position, not the text, so the meaning of S_Shape depends on the item
        /// order of the Clock_hShape_Cmb list.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                DataEntityParaObj.ClockParaObj DEO = (DataEntityParaObj.ClockParaObj)_clockEntity.DataEntityObj;
                DEO.S_Shape = comboBox1.SelectedIndex;
                _clockEntity.DataEntityObj = DEO;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }

        /// <summary>
        /// Duration changes are stored without raising any event.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                _clockEntity.DataEntityEffStop = (int)numericUpDown1.Value;
            }
        }
        
        /// <summary>
        /// Stores S_Hsize from the box; comboBox2_SelectedIndexChanged overwrites it whenever the
        /// mark type changes.
        /// </summary>
        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                DataEntityParaObj.ClockParaObj DEO = (DataEntityParaObj.ClockParaObj)_clockEntity.DataEntityObj;
                DEO.S_Hsize = (int)numericUpDown2.Value;
                _clockEntity.DataEntityObj = DEO;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }
        
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                // Handlers are switched off because setting numericUpDown2 below would otherwise
                // run numericUpDown2_ValueChanged and raise a second AttrChangEvent.
                _isAuto = false;

                DataEntityParaObj.ClockParaObj DEO = (DataEntityParaObj.ClockParaObj)_clockEntity.DataEntityObj;
                DEO.S_HShape = comboBox2.SelectedIndex;
                // Changing the mark type resets its size: type index 3 gets 5, every other type
                // gets 1. Example: choosing index 3 shows 5 in numericUpDown2.
                if (DEO.S_HShape != 3)
                {
                    DEO.S_Hsize = 1;
                }
                else
                {
                    DEO.S_Hsize = 5;
                }
                _clockEntity.DataEntityObj = DEO;
                numericUpDown2.Value = DEO.S_Hsize;

                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
                // Handlers are re-enabled only after AttrChangEvent has run.
                _isAuto = true;
            }
        }
        
        /// <summary>
        /// S_Msize takes the box value directly; unlike S_Hsize, it is not reset when comboBox3
        /// changes.
        /// </summary>
        private void numericUpDown3_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                DataEntityParaObj.ClockParaObj DEO = (DataEntityParaObj.ClockParaObj)_clockEntity.DataEntityObj;
                DEO.S_Msize = (int)numericUpDown3.Value;
                _clockEntity.DataEntityObj = DEO;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }
        
        /// <summary>
        /// The position in the Clock_sShape_Cmb list is stored as S_MShape.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                DataEntityParaObj.ClockParaObj DEO = (DataEntityParaObj.ClockParaObj)_clockEntity.DataEntityObj;
                DEO.S_MShape = comboBox3.SelectedIndex;
                _clockEntity.DataEntityObj = DEO;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }
        
        /// <summary>
        /// UserAPI.IndexToColor turns the list position into a Color, so the position, not the
        /// shown text, picks the colour.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                DataEntityParaObj.ClockParaObj DEO = (DataEntityParaObj.ClockParaObj)_clockEntity.DataEntityObj;
                DEO.S_MShapeColor = UserAPI.IndexToColor(comboBox4.SelectedIndex);
                _clockEntity.DataEntityObj = DEO;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }

        /// <summary>
        /// The hour-hand size is stored as an int taken from the box value, which ranges from 0 to
        /// 5000.
        /// </summary>
        private void numericUpDown4_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                DataEntityParaObj.ClockParaObj DEO = (DataEntityParaObj.ClockParaObj)_clockEntity.DataEntityObj;
                DEO.S_HhandleSize = (int)numericUpDown4.Value;
                _clockEntity.DataEntityObj = DEO;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }
        
        /// <summary>
        /// Unlike the other colour lists, this one converts the shown item text through
        /// StrNameToColor, so the result depends on that text matching one of its Chinese or
        /// English names; any other text stores black.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                DataEntityParaObj.ClockParaObj DEO = (DataEntityParaObj.ClockParaObj)_clockEntity.DataEntityObj;
                DEO.S_HhandleColor = StrNameToColor(comboBox5.SelectedItem.ToString());
                _clockEntity.DataEntityObj = DEO;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }

        /// <summary>
        /// Minute-hand size, stored with the same pattern as numericUpDown4_ValueChanged.
        /// </summary>
        private void numericUpDown5_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                DataEntityParaObj.ClockParaObj DEO = (DataEntityParaObj.ClockParaObj)_clockEntity.DataEntityObj;
                DEO.S_MhandleSize = (int)numericUpDown5.Value;
                _clockEntity.DataEntityObj = DEO;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }
        
        /// <summary>
        /// Minute-hand colour, chosen by list position through UserAPI.IndexToColor.
        /// </summary>
        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                DataEntityParaObj.ClockParaObj DEO = (DataEntityParaObj.ClockParaObj)_clockEntity.DataEntityObj;
                DEO.S_MhandleColor = UserAPI.IndexToColor(comboBox6.SelectedIndex);
                _clockEntity.DataEntityObj = DEO;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }
        
        /// <summary>
        /// Second-hand size, stored as an int from the box value.
        /// </summary>
        private void numericUpDown6_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                DataEntityParaObj.ClockParaObj DEO = (DataEntityParaObj.ClockParaObj)_clockEntity.DataEntityObj;
                DEO.S_ShandleSize = (int)numericUpDown6.Value;
                _clockEntity.DataEntityObj = DEO;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }
        
        /// <summary>
        /// Second-hand colour, chosen by list position through UserAPI.IndexToColor.
        /// </summary>
        private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                DataEntityParaObj.ClockParaObj DEO = (DataEntityParaObj.ClockParaObj)_clockEntity.DataEntityObj;
                DEO.S_ShandleColor = UserAPI.IndexToColor(comboBox7.SelectedIndex);
                _clockEntity.DataEntityObj = DEO;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }

        /// <summary>
        /// Opens the font dialog for the clock text. It uses _clockEntity without a null check, so
        /// ControlRefresh must have run first. Only an OK result changes the entity and raises
        /// AttrChangEvent.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SubFontForm sff = new SubFontForm();
            sff.StartPosition = FormStartPosition.CenterParent;
            DataEntityParaObj.ClockParaObj DEO = (DataEntityParaObj.ClockParaObj)_clockEntity.DataEntityObj;
            // The dialog receives the screen's colour mode, with the current font and text colour
            // passed to InitFontObj as its starting values.
            sff.ScrColor = ConstPara.C_FileHeaer.FileHeaderColor;
            sff.InitFontObj(DEO.S_Font, DEO.S_TextColor);
            DialogResult res = sff.ShowDialogFont();
            if (res == DialogResult.OK)
            {
                // The font is rebuilt in pixel units, with the style and effect flags merged by
                // bitwise OR into one FontStyle value.
                DEO.S_Font = new Font(sff.FontNmae, sff.FontSize, sff.FontStyle | sff.FontEffect, GraphicsUnit.Pixel);
                DEO.S_TextColor = sff.FontColor;
                _clockEntity.DataEntityObj = DEO;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }

        /// <summary>
        /// Same dialog flow as button1_Click, but it edits S_HShapeFont and S_HShapeColor instead
        /// of the text font and colour.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            SubFontForm sff = new SubFontForm();
            sff.StartPosition = FormStartPosition.CenterParent;
            sff.ScrColor = ConstPara.C_FileHeaer.FileHeaderColor;
            DataEntityParaObj.ClockParaObj DEO = (DataEntityParaObj.ClockParaObj)_clockEntity.DataEntityObj;
            sff.InitFontObj(DEO.S_HShapeFont, DEO.S_HShapeColor);
            DialogResult res = sff.ShowDialogFont();
            if (res == DialogResult.OK)
            {
                DEO.S_HShapeFont = new Font(sff.FontNmae, sff.FontSize, sff.FontStyle | sff.FontEffect, GraphicsUnit.Pixel);
                DEO.S_HShapeColor = sff.FontColor;
                _clockEntity.DataEntityObj = DEO;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }
    }
}
