/*
 * Holds one display unit of a program: its position and size, its type, its content (string, font,
 * processed and source images, a type-specific parameter object, raw bytes), and its effect,
 * border and background settings. The constructor first stores index, type, location and size. It
 * then builds the unit's name through GetName, which reads a title for the type from
 * ConstPara.LanguageFile and appends the index. Next it applies shared effect defaults and lets a
 * switch on the type override them and build the matching parameter object through one of the
 * Get...ParaObj helpers. SimplePick and ComplexPick test a point against the rectangle formed by
 * location and size; ComplexPick also classifies edges and corners within PickDis. Dispose
 * releases the two held images and has to be called explicitly.
 */
using System;
using System.Text;
using System.Drawing;


using TableLib;
namespace TelveNo.F60
{
    //一个发送节目数据

    /// <summary>
    /// 界面数据类
    /// </summary>
    [Serializable]
    public class DataEntity
    {
        //----------------------描述性数据区-------------------------
        #region "下面是数据区"
        public const int HeaderLength = 4;
        public const int MinWidth = 5;
        public const int MinHeight = 5;
        /// <summary>
        /// The index is both the unit's offset and the numeric suffix that GetName appends to the
        /// title.
        /// </summary>
        private int _DataEntityIndex;//节目单元在节目中的偏移
        private string _DataEntityName;//节目单元名称
        private string _DataEntityDesc;//节目单元描述
        /// <summary>
        /// The constructor sets every unit to 静止显示 whatever its type; this is separate from the
        /// protocol effect held in _dEff.
        /// </summary>
        private LedFileEffect.RecordNameEx _DataEntityEffName;
        private int _DataEntityEffSpeed;//节目单元运行速度
        /// <summary>
        /// The constructor sets this to 500, then lowers it to 10 for the time, clock and timer
        /// kinds.
        /// </summary>
        private int _DataEntityEffStop;//节目单元停止时间
        private string _DataEntityBEffName;//节目单元边框效果
        private int _DataEntityBEffSpeed;//节目单元边框速度
        /// <summary>
        /// The constructor's switch and GetName both branch on this value, so changing it later
        /// leaves the old type's name, defaults and _DataEntityObj in place.
        /// </summary>
        private EntityType _DataEntityType;//节目单元类型
        /// <summary>
        /// Location and size together form the hit rectangle used by SimplePick and ComplexPick.
        /// </summary>
        private Point _DataEntityLocation;//节目单元在节目界面中的显示位置
        private Size _DataEntitySize;//节目单元大小
        #endregion

        //----------------------单元数据区---------------------------
        #region "下面是单元数据区"
        private string _DataEntityStr;//字符串单元的字符串内容
        private Font _DataEntityFont;//字符串单元的字体
        /// <summary>
        /// These two images are the only resources Dispose releases; the setters just swap
        /// references, so a previous image is disposed only if the caller does it.
        /// </summary>
        private Bitmap _DataEntityBitmap;//图片单元的图像内容(刷新时须转换)
        private Image _DataEntitySourBitmap;//图片单元的图像内容(跟源文件一致，无像素变化）
        /// <summary>
        /// Holds the type-specific parameter object built by the constructor, such as STextParaObj
        /// or ClockParaObj. Its runtime class follows DataEntityType, so callers cast according to
        /// the type. It stays null for a type with no case in the constructor, such as Tstelem.
        /// </summary>
        private Object _DataEntityObj;
        /// <summary>
        /// The constructor sets this to null; no method here fills it.
        /// </summary>
        private byte[] _DataEntityTextData;
        #endregion

        //----------------------显示参数区---------------------------
        #region "下面是显示参数区"
        private int _PickDis = 5;//界面转换判定距离为5个像素
        #endregion

        //------------------------协议数据区-------------------------
        #region "下面是协议数据区"
        // 静态区----------------------------------------------------
        internal EffeXmlStruct _dEff;
        internal BorderXmlStruct _dBorder;
        internal BackgroundXmlStruct _dBack;
        /// <summary>
        /// The constructor sets this to 1 for single-line text and to 2 for multi-line text and
        /// Cart; every other type leaves it at 0.
        /// </summary>
        private int _selEffIndex;
        private int _selBorderIndex;
        private int _selBackgdIndex;
        private bool _isUseBackground;
        private bool _isUseBorder;
        /// <summary>
        /// Starts at 1 instead of the int default of 0, as _borderEffNumber does.
        /// </summary>
        private int _isColorBorder = 1;
        private int _borderColorIndex;
        private int _borderEffIndex;
        private int _borderEffNumber = 1;
        #endregion
        //---------------------------------------------------------

        #region "私有属性输出区"
        /// <summary>
        /// 该属性是用于给单选的时候判断距离
        /// </summary>
        public int PickDis
        {
            // The value feeds the strict less-than tests in ComplexPick. Inside the rectangle the
            // left and top distances can be 0, but the right and bottom distances are at least 1.
            // So with 1 only points on the left column or top row report an edge, and with 0 or
            // less every inside point returns 1.
            set { _PickDis = value; }
            get { return _PickDis; }
        }

        /// <summary>
        /// 节目单元在节目中的偏移
        /// </summary>
        public int DataEntityIndex
        {
            // Setting the index later leaves DataEntityName and DataEntityDesc with the old
            // suffix, because GetName runs only in the constructor.
            set { _DataEntityIndex = value; }
            get { return _DataEntityIndex; }
        }
        /// <summary>
        /// 节目单元名称
        /// </summary>
        public string DataEntityName
        {
            set { _DataEntityName = value; }
            get { return _DataEntityName; }
        }
        /// <summary>
        /// 节目单元描述
        /// </summary>
        public string DataEntityDesc
        {
            set { _DataEntityDesc = value; }
            get { return _DataEntityDesc; }
        }
        /// <summary>
        /// 节目单元运行效果
        /// </summary>
        public LedFileEffect.RecordNameEx DataEntityEffName
        {
            set { _DataEntityEffName = value; }
            get { return _DataEntityEffName; }
        }
        /// <summary>
        /// 节目单元运行速度
        /// </summary>
        public int DataEntityEffSpeed
        {
            set { _DataEntityEffSpeed = value; }
            get { return _DataEntityEffSpeed; }
        }

        /// <summary>
        /// 节目单元在运行完所设置效果后的停留时间
        /// </summary>
        public int DataEntityEffStop
        {
            set { _DataEntityEffStop = value; }
            get { return _DataEntityEffStop; }
        }

        /// <summary>
        /// 节目单元边框效果
        /// </summary>
        public string DataEntityBEffName
        {
            set { _DataEntityBEffName = value; }
            get { return _DataEntityBEffName; }
        }
        /// <summary>
        /// 节目单元边框速度
        /// </summary>
        public int DataEntityBEffSpeed
        {
            set { _DataEntityBEffSpeed = value; }
            get { return _DataEntityBEffSpeed; }
        }
        /// <summary>
        /// 节目单元类型
        /// </summary>
        public EntityType DataEntityType
        {
            // Assigning a new type here does not rebuild _DataEntityObj or reapply the type
            // defaults; those come only from the constructor.
            set { _DataEntityType = value; }
            get { return _DataEntityType; }
        }
        /// <summary>
        /// 节目单元在节目界面中的显示位置
        /// </summary>
        public Point DataEntityLocation
        {
            set 
            { 
                _DataEntityLocation = value;
            }
            get { return _DataEntityLocation; }
        }
        /// <summary>
        /// 节目单元大小
        /// </summary>
        public Size DataEntitySize
        {
            set 
            { 
                _DataEntitySize = value;
            }
            get { return _DataEntitySize; }
        }
        /// <summary>
        /// 节目单元的字符串
        /// </summary>
        public string DataEntityStr
        {
            set { _DataEntityStr = value; }
            get { return _DataEntityStr; }
        }
        /// <summary>
        /// 节目单元的字体
        /// </summary>
        public Font DataEntityFont
        {
            set { _DataEntityFont = value; }
            get { return _DataEntityFont; }
        }
        /// <summary>
        /// 节目单元的图片
        /// </summary>
        public Bitmap DataEntityBitmap
        {
            set { _DataEntityBitmap = value; }
            get { return _DataEntityBitmap; }
        }

        /// <summary>
        /// 未经过处理的图片
        /// </summary>
        public Image DataEntitySourBitmap
        {
            set { _DataEntitySourBitmap = value; }
            get { return _DataEntitySourBitmap; }
        }

        /// <summary>
        /// 节目单元对象
        /// </summary>
        public Object DataEntityObj
        {
            set { _DataEntityObj = value; }
            get { return _DataEntityObj; }
        }

        /// <summary>
        /// Raw text bytes; the constructor starts this at null.
        /// </summary>
        public byte[] DataEntityTextData
        {
            set { _DataEntityTextData = value; }
            get { return _DataEntityTextData; }
        }
        #endregion

        #region "私有和公有内容输出区"
        /// <summary>
        /// 协议更新--进入区
        /// </summary>
        public EffeXmlStruct Eff
        {
            // With BackGroundEff and BorderEff, this exposes the settings objects the constructor
            // created with shared defaults; a set replaces the whole object.
            set { _dEff = value; }
            get { return _dEff; }
        }
        public BackgroundXmlStruct BackGroundEff
        {
            set { _dBack = value; }
            get { return _dBack; }
        }
        public BorderXmlStruct BorderEff
        {
            set { _dBorder = value; }
            get { return _dBorder; }
        }
        public int SelEffIndex
        {
            set { _selEffIndex = value; }
            get { return _selEffIndex; }
        }
        public int SelBorderIndex
        {
            set { _selBorderIndex = value; }
            get { return _selBorderIndex; }
        }
        public int SelBackgdIndex
        {
            set { _selBackgdIndex = value; }
            get { return _selBackgdIndex; }
        }
        public bool IsUseBackground
        {
            set { _isUseBackground = value; }
            get { return _isUseBackground; }
        }
        /// <summary>
        /// Backs _isUseBorder, which is false until set.
        /// </summary>
        public bool IsUSEBorder
        {
            set { _isUseBorder = value; }
            get { return _isUseBorder; }
        }
        public int IsColorBorder
        {
            set { _isColorBorder = value; }
            get { return _isColorBorder; }
        }
        public int BorderColorIndex
        {
            set { _borderColorIndex = value; }
            get { return _borderColorIndex; }
        }
        public int BorderEffIndex
        {
            set { _borderEffIndex = value; }
            get { return _borderEffIndex; }
        }
        /// <summary>
        /// 边框动画序列数取值
        /// </summary>
        public int BorderEffNumber
        {
            // Defaults to 1 from the field initializer.
            set { _borderEffNumber = value; }
            get { return _borderEffNumber; }
        }
        #endregion

        #region "函数区"
        /// <summary>
        /// 连环选用后，得到新的数据项----重要部份
        /// </summary>
        public string GetName()
        {
            // Fills a 255-capacity buffer with the title stored under a per-type key in the
            // "Title" section of ConstPara.LanguageFile, using "unknow" when the key is absent,
            // then appends "-" and the index. Time and F70WTime share one key, and so do Timer and
            // F70WTimer. Example: a Pict unit with index 3 whose key holds "Picture" gets
            // "Picture-3". A type without a case, such as Tstelem, leaves the buffer empty and
            // gets "-3".
            string newname = "";
            // The buffer's capacity is passed as the size limit, so a longer stored title is cut
            // to fit it.
            System.Text.StringBuilder title = new System.Text.StringBuilder(255);
            switch (_DataEntityType)
            {
                case EntityType.SText:
                    SystemAPI.GetPrivateProfileString("Title", "Title_DescSText", "unknow", title, title.Capacity, ConstPara.LanguageFile);
                    break;
                case EntityType.MText:
                    SystemAPI.GetPrivateProfileString("Title", "Title_DescMText", "unknow", title, title.Capacity, ConstPara.LanguageFile);
                    break;
                case EntityType.Pict:
                    SystemAPI.GetPrivateProfileString("Title", "Title_DescPict", "unknow", title, title.Capacity, ConstPara.LanguageFile);
                    break;
                case EntityType.Cart:
                    SystemAPI.GetPrivateProfileString("Title", "Title_DescCart", "unknow", title, title.Capacity, ConstPara.LanguageFile);
                    break;
                case EntityType.Time:
                case EntityType.F70WTime:
                    SystemAPI.GetPrivateProfileString("Title", "Title_DescTime", "unknow", title, title.Capacity, ConstPara.LanguageFile);
                    break;
                case EntityType.Clock:
                    SystemAPI.GetPrivateProfileString("Title", "Title_DescCloc", "unknow", title, title.Capacity, ConstPara.LanguageFile);
                    break;
                // F70WClock has its own case but reads the same Title_DescCloc key as Clock, so
                // both get the same title.
                case EntityType.F70WClock:
                    SystemAPI.GetPrivateProfileString("Title", "Title_DescCloc", "unknow", title, title.Capacity, ConstPara.LanguageFile);
                    break;
                case EntityType.Timer:
                case EntityType.F70WTimer:
                    SystemAPI.GetPrivateProfileString("Title", "Title_DescTimer", "unknow", title, title.Capacity, ConstPara.LanguageFile);
                    break;

                case EntityType.Table:
                    SystemAPI.GetPrivateProfileString("Title", "Title_DescTable", "unknow", title, title.Capacity, ConstPara.LanguageFile);
                    break;
                case EntityType.Lunar:
                    SystemAPI.GetPrivateProfileString("Title", "Title_DescLunar", "unknow", title, title.Capacity, ConstPara.LanguageFile);
                    break;
                case EntityType.Temperature:
                    SystemAPI.GetPrivateProfileString("Title", "Title_DescTemper", "unknow", title, title.Capacity, ConstPara.LanguageFile);
                    break;
                // No lookup happens here, so the title stays empty and only the dash and index
                // remain.
                default:
                    break;
            }
            
            newname = title.ToString();
            // The index is the only part that differs between units of one type, so two units with
            // the same type and index get the same name.
            newname = newname + "-" + _DataEntityIndex.ToString();
            return newname;
        }

        /// <summary>
        /// 简易的选择方法
        /// </summary>
        /// <param name="aPos"></param>
        /// <returns></returns>
        public bool SimplePick(Point aPos)
        {
            // Returns true when the point lies in the rectangle built from location and size.
            // Rectangle.Contains includes the left and top edges but not the right and bottom
            // ones. For a unit at (10,10) sized 100x50, (10,10) and (109,59) are inside but
            // (110,59) is not. A zero or negative width or height contains no point.
            Rectangle r = new Rectangle(_DataEntityLocation.X, _DataEntityLocation.Y, _DataEntitySize.Width, _DataEntitySize.Height);
            return r.Contains(aPos);

        }

        /// <summary>
        /// 复杂判定,返回0未选择,返回1为选中中间;返回2到9为有选中边界
        /// </summary>
        /// <param name="aPos"></param>
        /// <returns></returns>
        public int ComplexPick(Point aPos)
        {
            // Returns 0 outside the rectangle and 1 inside, then refines the 1 by comparing the
            // distance to each side with PickDis. The sides are tested in the order left, top,
            // right, bottom, and only the first near side's branch runs. That branch then checks
            // for a corner: 3 top-left, 9 bottom-left, 5 top-right, 7 bottom-right. Otherwise it
            // returns the plain edge: 2 left, 4 top, 6 right, 8 bottom.
            int rt = 0;//默认为选择到空白处
            Rectangle r = new Rectangle(_DataEntityLocation.X, _DataEntityLocation.Y, _DataEntitySize.Width, _DataEntitySize.Height);
            if (r.Contains(aPos))
            {
                // Right and bottom distances use the exclusive Right and Bottom, so inside they
                // start at 1 while left and top start at 0. Example: location (10,10), size
                // 100x50, PickDis 5 and point (12,58) give left 2, top 48, right 98 and down 2.
                // The left branch sets 2, and the down test then makes it 9.
                int leftdistan = aPos.X - r.Left;
                int topdistan = aPos.Y - r.Top;
                int rightdistan = r.Right - aPos.X;
                int downdistan = r.Bottom - aPos.Y;
                rt = 1;//先假定为选择到中间
                // Left wins when both left and right are near, as in a rectangle narrower than
                // twice PickDis. Inside this branch the bottom test runs after the top test, so in
                // a very short rectangle 9 replaces 3.
                if (leftdistan < this.PickDis)
                {
                    rt = 2;//选中左边
                    if (topdistan < this.PickDis) { rt = 3; }//选择到左上
                    if (downdistan < this.PickDis) { rt = 9; }//选择到左下
                }
                else if (topdistan < this.PickDis)
                {
                    // Top-right is classified only here. A point near the left side never reaches
                    // this branch, because the left test runs first.
                    rt = 4;//选中上边
                    if (rightdistan < this.PickDis) { rt = 5; }//选择右上
                }
                else if (rightdistan < this.PickDis)
                {
                    // This branch is reached only when neither left nor top is near, so top-right
                    // points have already become 5 and only 6 or 7 are possible here.
                    rt = 6; //选择右边
                    if (downdistan < this.PickDis) { rt = 7; }//选择右下
                }
                else if (downdistan < this.PickDis) { rt = 8; }//选择到下

            }
            // In the example above, a point away from every side, such as (60,30), keeps 1.
            return rt;
        }

        #endregion

        #region "新建初始化以及生成新的当前数据记录"

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="index"></param>
        /// <param name="type"></param>
        /// <param name="location"></param>
        /// <param name="size"></param>
        public DataEntity(int index, EntityType type, Point location, Size size)
            {
                // Index and type must be stored before GetName runs, because GetName reads both
                // fields.
                _DataEntityIndex = index;//偏移
                _DataEntityType = type;//类型
                _DataEntityLocation = location;//位置
                _DataEntitySize = size;//大小
                //默认设置
                _DataEntityName = this.GetName();
                // The description starts as a copy of the generated name.
                _DataEntityDesc = _DataEntityName;
                // Base font for all types; the time kinds switch to size 9 and the clock and timer
                // kinds to size 12 below, replacing this instance.
                _DataEntityFont = new Font("宋体", 24, FontStyle.Regular);
                _DataEntityStr = "";
                _DataEntityEffName = LedFileEffect.RecordNameEx.静止显示;
                _DataEntityEffSpeed = 0;
                // General stop time; the time, clock and timer kinds lower it to 10 in the switch.
                _DataEntityEffStop = 500;
                _DataEntityBEffName = "无";
                _DataEntityBEffSpeed = 0;
                _DataEntityTextData  = null;

                // All three settings objects get the same defaults before the type switch. Types
                // the switch does not override, such as Pict, Table or the time kinds, keep these
                // values. Only _dEff is overridden, and only for SText, MText and Cart.
                _dEff = new EffeXmlStruct();
                _dBorder = new BorderXmlStruct();
                _dBack = new BackgroundXmlStruct();

                _dEff.s_index = 0;
                _dEff.s_name = "随机";
                _dEff.s_value = 32768;
                _dEff.s_speed = 2;
                _dEff.s_stop = 2;

                _dBack.s_index = 0;
                _dBack.s_name = "随机";
                _dBack.s_value = 32768;
                _dBack.s_speed = 2;
                _dBack.s_stop = 2;

                _dBorder.s_index = 0;
                _dBorder.s_name = "随机";
                _dBorder.s_value = 32768;
                _dBorder.s_speed = 2;
                _dBorder.s_stop = 2;
                // Only _dBorder gets a width; the effect and background objects get no width here.
                _dBorder.s_width = 3;
                // Sets type-specific text, font, stop time and parameter object. A type without a
                // case keeps the shared defaults and a null _DataEntityObj.
                switch (type)
                {
                    case EntityType.SText:
                        //默认设置
                        _dEff.s_index = 16;
                        _dEff.s_name = "向左连移";
                        _dEff.s_value = 16;
                        _dEff.s_speed = 10;
                        _dEff.s_stop = 1000;
                        // 1 here and 2 for MText and Cart; every other type leaves _selEffIndex at
                        // 0.
                        this._selEffIndex = 1;
                        // The parameter object copies the constructor's size argument once; a
                        // later change to DataEntitySize is not carried into it.
                        _DataEntityObj = GetSTextParaObj(size);
                        break;
                    case EntityType.MText:
                        //默认设置
                        _dEff.s_index = 1;
                        _dEff.s_name = "静止显示";
                        _dEff.s_value = 1;
                        _dEff.s_speed = 10;
                        _dEff.s_stop = 1000;
                        this._selEffIndex = 2;
                        _DataEntityObj = GetMTextParaObj(size);
                        break;
                    case EntityType.Table:
                        _DataEntityStr = " ";//table不需要该项信息--给一个默认值防止出错
                        _DataEntityObj = GetMTableParaObj(size);
                        break;
                    case EntityType.Pict:
                        //图片单元
                        //_DataEntityStr 无效属性
                        //_DataEntityFont 无效属性
                        _DataEntityObj = GetPictParaObj();
                        // Picture units change no effect fields, so they keep the shared _dEff
                        // defaults set above.
                        break;
                    case EntityType.Cart:
                        //图片单元
                        //_DataEntityStr 无效属性
                        //_DataEntityFont 无效属性
                        //默认设置
                        _dEff.s_index = 1;
                        _dEff.s_name = "静止显示";
                        _dEff.s_value = 1;
                        _dEff.s_speed = 10;
                        _dEff.s_stop = 1000;
                        this._selEffIndex = 2;
                        _DataEntityObj = GetCartParaObj();
                        break;
                    case EntityType.Time:
                        //时间单元
                        _DataEntityStr = "多行显示,YYYY-MM-DD,Mon,HH:mm:ss,0,0";
                        _DataEntityFont = new Font("宋体", 9, FontStyle.Regular);
                        _DataEntityEffStop = 10;
                        _DataEntityObj = GetTimeParaObj();
                        break;
                    case EntityType.F70WTime:
                        _DataEntityStr = "多行显示,YYYY-MM-DD,Mon,HH:mm:ss,0,0";
                        _DataEntityFont = new Font("宋体", 9, FontStyle.Regular);
                        _DataEntityEffStop = 10;
                        // The F70W kinds create their parameter objects directly with the class
                        // defaults rather than through a helper.
                        _DataEntityObj = new DataEntityParaObj.F70WDiaitall();
                        break;
                    case EntityType.Clock:
                        //_DataEntityStr 无效属性
                        _DataEntityStr = " ";
                        _DataEntityFont = new Font("宋体", 12, FontStyle.Regular);
                        _DataEntityEffStop = 10;
                        _DataEntityObj = GetColokParaObj();
                        break;
                    case EntityType.F70WClock:
                        //_DataEntityStr 无效属性
                        _DataEntityStr = " ";
                        _DataEntityFont = new Font("宋体", 12, FontStyle.Regular);
                        _DataEntityEffStop = 10;
                        _DataEntityObj = new DataEntityParaObj.F70WClock();
                        break;
                    case EntityType.Timer:
                        //_DataEntityStr 无效属性
                        _DataEntityStr = " ";
                        _DataEntityFont = new Font("宋体", 12, FontStyle.Regular);
                        _DataEntityEffStop = 10;
                        _DataEntityObj = GetTimerParaObj();
                        break;
                    case EntityType.F70WTimer:
                        //_DataEntityStr 无效属性
                        _DataEntityStr = " ";
                        _DataEntityFont = new Font("宋体", 12, FontStyle.Regular);
                        _DataEntityEffStop = 10;
                        _DataEntityObj = new DataEntityParaObj.F70WTimer();
                        break;
                    case EntityType.Lunar:
                        _DataEntityStr = " ";
                        // Lunar and Temperature units keep the base font and the stop time of 500.
                        _DataEntityObj = GetLunarParaObj();
                        break;
                    case EntityType.Temperature:
                        _DataEntityStr = " ";
                        _DataEntityObj = GetTemperatureParaObj();
                        break;
                    default:
                        // Tstelem, and any value outside the listed members, lands here and leaves
                        // _DataEntityObj null.
                        break;
                }
            }

        /// <summary>
        /// 资源回收清理
        /// </summary>
            public void Dispose()
            {
                //清理掉自身占用的空间,很关键,很重要非常重要
                if (_DataEntityBitmap != null)
                {
                    // Releases only the processed and the source image; the fonts and the
                    // parameter object are left alone. The class declares no interface, so nothing
                    // calls this automatically and it cannot serve a using block. The fields keep
                    // their references afterwards, so reading the images after this call returns
                    // disposed objects.
                    _DataEntityBitmap.Dispose();
                }
                if (_DataEntitySourBitmap != null)
                {
                    _DataEntitySourBitmap.Dispose();
                }
            }


            /// <summary>
            /// 得到转换对象
            /// </summary>
            /// <param name="psize"></param>
            /// <returns></returns>
            private DataEntityParaObj.STextParaObj GetSTextParaObj(Size psize)
            {
                // Single-line text defaults: black background, red foreground, centered, width and
                // height copied from the unit size, and the same effect name with speed 1 for run,
                // border and background.
                return new DataEntityParaObj.STextParaObj()
                {
                    S_BColor = Color.FromArgb(0, 0, 0)
                    ,
                    S_FColor = Color.FromArgb(255, 0, 0)
                    ,
                    S_Align = ContentAlignment.MiddleCenter
                    ,
                    S_RunEff = "随机"
                    ,
                    S_RunSp = 1
                    ,
                    S_RunStop = 100
                    ,
                    S_BorderEff = "随机"
                    ,
                    S_BorderSp = 1
                    ,
                    S_BackGdEff = "随机"
                    ,
                    S_BackGdSp = 1
                    ,
                    S_Width = psize.Width
                    ,
                    S_Height = psize.Height
                    ,
                    S_Offect = 0
                };
            }
            /// <summary>
            /// The same defaults as single-line text, plus a line width of 2 and a border stop of
            /// 1.
            /// </summary>
            private DataEntityParaObj.MTextParaObj GetMTextParaObj(Size psize)
            {
                return new DataEntityParaObj.MTextParaObj()
                {
                    S_BColor = Color.FromArgb(0, 0, 0)
                    ,
                    S_FColor = Color.FromArgb(255, 0, 0)
                    ,
                    S_Align = ContentAlignment.MiddleCenter
                    ,
                    S_LineWidth = 2
                    ,
                    S_RunEff = "随机"
                    ,
                    S_RunSp = 1
                    ,
                    S_RunStop = 100
                    ,
                    S_BorderEff = "随机"
                    ,
                    S_BorderSp = 1
                    ,
                    S_BorderStop = 1
                    ,
                    S_BackGdEff = "随机"
                    ,
                    S_BackGdSp = 1
                    ,
                    S_Width = psize.Width
                    ,
                    S_Height = psize.Height
                    ,
                    S_Offect = 0
                };
            }
            /// <summary>
            /// The multi-line defaults again, plus a newly created GridTableStruct as the table
            /// value.
            /// </summary>
            private DataEntityParaObj.MTableParaObj GetMTableParaObj(Size psize)
            {
                return new DataEntityParaObj.MTableParaObj()
                {
                    S_BColor = Color.FromArgb(0, 0, 0)
                    ,
                    S_FColor = Color.FromArgb(255, 0, 0)
                    ,
                    S_Align = ContentAlignment.MiddleCenter
                    ,
                    S_LineWidth = 2
                    ,
                    S_RunEff = "随机"
                    ,
                    S_RunSp = 1
                    ,
                    S_RunStop = 100
                    ,
                    S_BorderEff = "随机"
                    ,
                    S_BorderSp = 1
                    ,
                    S_BorderStop = 1
                    ,
                    S_BackGdEff = "随机"
                    ,
                    S_BackGdSp = 1
                    ,
                    S_Width = psize.Width
                    ,
                    S_Height = psize.Height
                    ,
                    S_Offect = 0
                    ,
                    S_TableValue = new TableFace.GridTableStruct()
                };
            }

            /// <summary>
            /// Picture defaults: no transparent background, black background color, filter range 0
            /// to 255, zero original size and cut point, an empty zoom rectangle, no auto zoom and
            /// no rotation.
            /// </summary>
            private DataEntityParaObj.PictParaObj GetPictParaObj()
            {
                return new DataEntityParaObj.PictParaObj()
                {
                    S_PicBackTran = false
                    ,
                    S_PicBackColor = Color.Black
                    ,
                    S_PicColorFiltA = 0
                    ,
                    S_PicColorFiltB = 255
                    ,
                    S_PicOldSize = new Size(0, 0)
                    ,
                    S_PicCutPot = new Point(0, 0)
                    ,
                    S_PicZoomRec = new Rectangle()
                    ,
                    S_IsAutoZoom = false
                    ,
                    S_PicRote = RotateFlipType.RotateNoneFlipNone
                    ,
                    S_PictEff = "随机"
                    ,
                    S_RunSp = 1
                    ,
                    S_RunStop = 100
                    ,
                    S_BorderEff = "随机"
                    ,
                    S_BorderSp = 1
                    ,
                    S_BorderStop = 1
                    ,
                    S_BackGdEff = "随机"
                    ,
                    S_BackGdSp = 1
                };
            }

            /// <summary>
            /// Mirrors the picture defaults and adds frame data. An S_CartAllNum of 1 matches the
            /// one-element delay array and the 1x1 bitmap.
            /// </summary>
            private DataEntityParaObj.CartParaObj GetCartParaObj()
            {
                return new DataEntityParaObj.CartParaObj()
                {
                    S_CartBackTran = false
                    ,
                    S_CartBackColor = Color.Black
                    ,
                    S_CartColorFiltA = 0
                    ,
                    S_CartColorFiltB = 255
                    ,
                    S_CartOldSize = new Size(0, 0)
                    ,
                    S_CartCutPot = new Point(0, 0)
                    ,
                    S_CartZoomRec = new Rectangle()
                    ,
                    S_IsAutoZoom = false
                    ,
                    S_CartRote = RotateFlipType.RotateNoneFlipNone
                    ,
                    S_CartOldDelay = 0
                    ,
                    S_CartModDelay = 0
                    ,
                    S_CartAllNum = 1
                    ,
                    S_CartFraDelay = new Int32[1]
                    ,
                    S_CartBitmap = new Bitmap(1, 1)
                    ,
                    S_CartEff = "静止显示"
                    ,
                    S_BorderEff = "随机"
                    ,
                    S_BorderSp = 1
                };
            }

            /// <summary>
            /// Time units carry only border settings here; their display format lives in
            /// DataEntityStr.
            /// </summary>
            private DataEntityParaObj.TimeParaObj GetTimeParaObj()
            {
                return new DataEntityParaObj.TimeParaObj()
                {
                    S_BorderEff = "随机"
                    ,
                    S_BorderSp = 1
                };
            }

            /// <summary>
            /// Every color is red and every size 1, except S_Msize, which is 0; the text is a
            /// single space.
            /// </summary>
            private DataEntityParaObj.ClockParaObj GetColokParaObj()
            {
                return new DataEntityParaObj.ClockParaObj()
                {
                    S_Text = " "
                    ,
                    S_Font = new Font("宋体", 12, FontStyle.Regular)
                    ,
                    S_TextColor = Color.Red
                    ,
                    S_Shape = 0
                    ,
                    S_Hsize = 1
                    ,
                    S_HShape = 0
                    ,
                    S_HShapeFont = new Font("宋体", 9, FontStyle.Regular)
                    ,
                    S_HShapeColor = Color.Red
                    ,
                    S_Msize = 0
                    ,
                    S_MShape = 0
                    ,
                    S_MShapeColor = Color.Red
                    ,
                    S_HhandleSize = 1
                    ,
                    S_HhandleColor = Color.Red
                    ,
                    S_MhandleSize = 1
                    ,
                    S_MhandleColor = Color.Red
                    ,
                    S_ShandleSize = 1
                    ,
                    S_ShandleColor = Color.Red
                    ,
                    S_BorderEff = "随机"
                    ,
                    S_BorderSp = 1
                };
            }

            /// <summary>
            /// The target time is a fixed date. Of the units, only the day is shown, with hour,
            /// minute and second turned off.
            /// </summary>
            private DataEntityParaObj.TimerParaObj GetTimerParaObj()
            {
                return new DataEntityParaObj.TimerParaObj()
                {
                    S_IsMuli = true
                    ,
                    S_Text = ""
                    ,
                    S_Font = new Font("宋体", 12, FontStyle.Regular)
                    ,
                    S_TextColor = Color.Red
                    ,
                    S_CurTime = new DateTime(2020, 1, 1, 23, 59, 59)
                    ,
                    S_TimeColor = Color.Red
                    ,
                    S_ShowUnit = true
                    ,
                    S_ShowDate = true
                    ,
                    S_StrDate = "天"
                    ,
                    S_ShowH = false
                    ,
                    S_StrH = "时"
                    ,
                    S_ShowM = false
                    ,
                    S_StrM = "分"
                    ,
                    S_ShowS = false
                    ,
                    S_StrS = "秒"
                    ,
                    S_BorderEff = "随机"
                    ,
                    S_BorderSp = 1
                };
            }
            /// <summary>
            /// Colors here are integers, all 0, unlike the Color values used by the text and clock
            /// objects.
            /// </summary>
            private DataEntityParaObj.LunarParaObj GetLunarParaObj()
            {
                return new DataEntityParaObj.LunarParaObj()
                {
                    S_IsMuli = true
                    , S_Font = new Font("宋体", 12, FontStyle.Regular)
                    , S_Align = 0
                    , S_TextShow = false
                    , S_Text = string.Empty
                    , S_TextColor = 0
                    , S_ShowTianGan = true
                    , S_TianGanColor = 0
                    , S_ShowDay = true
                    , S_DayColor = 0
                    , S_ShowDivision = true
                    , S_DivisionColor = 0
                };
            }

            /// <summary>
            /// Unlike the other helpers this one is public, so a default temperature object can be
            /// built without creating a unit.
            /// </summary>
            public DataEntityParaObj.TemperatureObj GetTemperatureParaObj()
            {
                return new DataEntityParaObj.TemperatureObj()
                {
                    S_IsMuli = true
                    , S_Font = new Font("宋体", 12, FontStyle.Regular)
                    , S_Align = 0
                    , S_TextShow = false
                    , S_Text = string.Empty
                    , S_TextColor = 0
                    , S_ShowTemperature = true
                    , S_TemperatureStr = "℃"
                    , S_TemperatureColor = 0
                    , S_ShowHumidity = true
                    , S_HumidityStr = "%"
                    , S_HumidityColor = 0
                };
            }

        #endregion

        #region "类型定义"
            /// <summary>
            /// Values run explicitly from 0 to 13. GetName and the constructor both switch over
            /// them, and Tstelem has a case in neither, so it gets an empty title and no parameter
            /// object.
            /// </summary>
            public enum EntityType
            {
                //联动界面为每一项赋一个序列号
                SText = 0,
                MText = 1,
                Pict = 2,
                Cart = 3,
                Time = 4,
                F70WTime = 5,
                Clock = 6,
                F70WClock = 7,
                Timer = 8,
                F70WTimer = 9,
                Table = 10,
                Lunar = 11,
                Temperature = 12,
                Tstelem = 13
            }
            //其他结构定义,为单元内容显示内容结构
            public struct TXStruct
            {
                /// <summary>
                /// Width and height are ushort, limited to 0 to 65535, while the class keeps Size
                /// with int fields, so copying a Size into this struct needs an explicit cast.
                /// </summary>
                public ushort S_Width;
                public ushort S_Height;
                public Object S_Obj;
            }
        #endregion
        
    }
}
