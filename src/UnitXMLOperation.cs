/*
 * Loads a list of unit board configurations from an XML file, appends a new configuration and
 * rewrites the file, and finds a configuration by any of its ten name variants. It also derives a
 * scan speed and a timing value from a configuration and a screen width. Two static fields are
 * shared between the lookup methods: ReadAllUnitConf and GetCurUnit both replace the cached list,
 * and GetCurUnit alone sets the cached current unit. GetCurUnit reuses that cached unit only while
 * it is called with the same list instance.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.IO;

namespace TelveNo.F60
{
    internal static class UnitXMLOperation
    {
        #region  局部变量
        /// <summary>
        /// Cached list. ReadAllUnitConf replaces it, as do the GetUnitList setter and a full scan
        /// in GetCurUnit. GetCurUnit compares it by reference to decide whether the cached unit
        /// still applies.
        /// </summary>
        private static UnitConfigList _UnitList;
        /// <summary>
        /// Last unit matched by GetCurUnit, or null after a scan that found nothing. Within this
        /// class, only GetCurUnit assigns it.
        /// </summary>
        private static UnitConfig _UnitCurrent;
        #endregion

        #region  属性
        /// <summary>
        /// Assigning a different list here makes the next GetCurUnit call miss its cache, unless
        /// the caller passes this same instance.
        /// </summary>
        public static UnitConfigList GetUnitList
        {
            get { return UnitXMLOperation._UnitList; }
            set { UnitXMLOperation._UnitList = value; }
        }
        public static UnitConfig GetUnitCurrent
        {
            get { return UnitXMLOperation._UnitCurrent; }
        }
        #endregion

        #region  方法
        //外部文件
        public static UnitConfigList ReadAllUnitConf(string unitfile)
        {
            // The cache is reset to an empty list first. A missing file therefore returns an empty
            // list, and so does a deserialize failure before the exception is rethrown.
            _UnitList = new UnitConfigList();

            try
            {
                if (System.IO.File.Exists(unitfile))
                {
                    //打开存储文件
                    System.Xml.Serialization.XmlSerializer reader = new System.Xml.Serialization.XmlSerializer(_UnitList.GetType());
                    // FileShare.None makes other attempts to open the file fail while it is being
                    // read.
                    System.IO.Stream file = new System.IO.FileStream(unitfile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
                    //将文件内容写入到文本
                    _UnitList = (UnitConfigList)reader.Deserialize(file);
                    //关闭存储文件           
                    file.Close();
                }
            }
            catch (Exception err)
            {
                // The original exception is only logged. Callers receive a new generic exception
                // that carries just the fixed message and does not keep the original as its inner
                // exception.
                UserAPI.SaveErrorToFile(err, ConstPara.AppLogFile);
                throw new Exception("读取单元板配置出错");
            }
               
            return _UnitList;

        }

        /// <summary>
        /// Adds unitconf to the caller's list and rewrites the whole file, but only if no entry
        /// already has the same UnitName. When a duplicate exists, the list is returned unchanged
        /// and the file is not touched. The returned list is the same instance that was passed in.
        /// </summary>
        public static UnitConfigList WriteUnitConf(UnitConfig unitconf, UnitConfigList unitlist, string unitfile)
        {
            UnitConfigList uclist = unitlist;

            // The duplicate check compares only UnitName. Two entries can still share a localized
            // name, and GetCurUnit then returns the earlier one.
            if (!uclist.Contains(unitconf.UnitName))
            {
                uclist.UnitList.Add(unitconf);

                XmlSerializer serializer = new XmlSerializer(uclist.GetType());       //保存序列化类列表
                // FileMode.Create truncates an existing file, so the serialized list replaces
                // everything previously stored.
                Stream writer = new FileStream(unitfile, FileMode.Create, FileAccess.Write, FileShare.None);  //创建或重写序列化文件
                serializer.Serialize(writer, uclist);
                writer.Close();
            }
            return uclist;
        }

        /// <summary>
        /// Returns the unit whose default or localized name equals name, using an ordinal string
        /// comparison. If ulist is null, nothing is searched and the cached unit is returned
        /// unchanged, which may be a unit from an earlier list.
        /// </summary>
        public static UnitConfig GetCurUnit(string name, UnitConfigList ulist)
        {
            if (null != ulist)
            {
                // Fast path: the cached unit is reused only when ulist is the very instance cached
                // earlier, because UnitConfigList does not override Equals. A new list with equal
                // contents always triggers a full scan.
                if (null != _UnitCurrent && _UnitList.Equals(ulist))
                {
                    if (_UnitCurrent.UnitName == name)
                    {
                        return _UnitCurrent;
                    }
                    else if (_UnitCurrent.EnUnitName == name)
                    {
                        return _UnitCurrent;
                    }
                    else if (_UnitCurrent.EsUnitName == name)
                    {
                        return _UnitCurrent;
                    }
                    else if (_UnitCurrent.ArUnitName == name)
                    {
                        return _UnitCurrent;
                    }
                    else if (_UnitCurrent.DeUnitName == name)
                    {
                        return _UnitCurrent;
                    }
                    else if (_UnitCurrent.RuUnitName == name)
                    {
                        return _UnitCurrent;
                    }
                    else if (_UnitCurrent.TWUnitName == name)
                    {
                        return _UnitCurrent;
                    }
                    else if (_UnitCurrent.TrUnitName == name)
                    {
                        return _UnitCurrent;
                    }
                    else if (_UnitCurrent.FaUnitName == name)
                    {
                        return _UnitCurrent;
                    }
                    else if (_UnitCurrent.PtUnitName == name)
                    {
                        return _UnitCurrent;
                    }
                }
                // Slow path. The cache is rebound to ulist and cleared, so an unmatched name
                // leaves _UnitCurrent null and the method returns null.
                _UnitList = ulist;
                _UnitCurrent = null;
                // The scan keeps list order and stops at the first unit where any one of the ten
                // names matches. Example: if unit A's EnUnitName and unit B's UnitName are both
                // "P10", A is returned when it comes first.
                foreach (UnitConfig uconf in ulist.UnitList)
                {
                    if (uconf.UnitName == name)
                    {
                        _UnitCurrent = uconf;
                        break;
                    }
                    else if (uconf.EnUnitName == name)
                    {
                        _UnitCurrent = uconf;
                        break;
                    }
                    else if (uconf.EsUnitName == name)
                    {
                        _UnitCurrent = uconf;
                        break;
                    }
                    else if (uconf.ArUnitName == name)
                    {
                        _UnitCurrent = uconf;
                        break;
                    }
                    else if (uconf.DeUnitName == name)
                    {
                        _UnitCurrent = uconf;
                        break;
                    }
                    else if (uconf.RuUnitName == name)
                    {
                        _UnitCurrent = uconf;
                        break;
                    }
                    else if (uconf.TWUnitName == name)
                    {
                        _UnitCurrent = uconf;
                        break;
                    }
                    else if (uconf.TrUnitName == name)
                    {
                        _UnitCurrent = uconf;
                        break;
                    }
                    else if (uconf.FaUnitName == name)
                    {
                        _UnitCurrent = uconf;
                        break;
                    }
                    else if (uconf.PtUnitName == name)
                    {
                        _UnitCurrent = uconf;
                        break;
                    }
                }
            }
            return _UnitCurrent;
        }
        
        /// <summary>
        /// Computes 1000 divided by (scan speed × 0.01 × ScanMode) and truncates the result to an
        /// int. Example: speed 500 and ScanMode 4 give 500 × 0.01 × 4 = 20, and 1000 / 20 = 50.
        /// </summary>
        public static int GetFactorSecond(UnitConfig punit, int pwidth)               //计算单元板当前屏宽下因子秒
        {
            int factorsecond = 0; 
            
            // GetScanSpeed throws on a null unit before ScanMode is read on the next line.
            ushort scanspeed = UnitXMLOperation.GetScanSpeed(punit, pwidth);
            factorsecond = (int)((1000.0d / (scanspeed * 0.01 * punit.ScanMode)));

            return factorsecond;
        }

        /// <summary>
        /// Picks a fraction of ScanRate based on a load value, width × (UnitConfigHeight /
        /// ScanMode). The fraction rises in steps of 50/400, from 150/400 at the lowest band to the
        /// full rate. A ScanMode of zero throws DivideByZeroException.
        /// </summary>
        public static ushort GetScanSpeed(UnitConfig punit, int pwidth)
        {
            if (null == punit)
            {
                throw new Exception("未找到单元板!");
            }

            ushort temp = 0;


            // The height / ScanMode division is an integer division and happens first. Example:
            // height 16, mode 4, width 1024 gives 4 × 1024 = 4096. The product is narrowed to
            // ushort before the band comparisons.
            temp = (ushort)(pwidth * ((punit.UnitConfigHeight) / punit.ScanMode));

            // Each band's upper bound is 1280 more than the previous one. With a load of 4096, the
            // first test fails and the second band applies, so ScanRate 1000 × 200 / 400 = 500.
            if (temp <= 3840)
            {
                // The arithmetic is done in int, so ScanRate × 150 does not overflow ushort before
                // the division. Example: 1000 × 150 / 400 = 375.
                temp = (ushort)(punit.ScanRate * 150 / 400);
            }
            else if (temp <= 5120)
            {
                temp = (ushort)(punit.ScanRate * 200 / 400);
            }
            else if (temp <= 6400)
            {
                temp = (ushort)(punit.ScanRate * 250 / 400);
            }
            else if (temp <= 7680)
            {
                temp = (ushort)(punit.ScanRate * 300 / 400);
            }
            else if (temp <= 8960)
            {
                temp = (ushort)(punit.ScanRate * 350 / 400);
            }
            else
            {
                // Loads up to 10240 and any load above it use the full rate.
                temp = (ushort)(punit.ScanRate * 400 / 400);
            }
            return temp;
        }

        #endregion

    }



    #region   外部文件[单元板]
    /// <summary>
    /// XmlInclude registers UnitConfig as a known type, so the XmlSerializer can write and read the
    /// items of the untyped ArrayList.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(UnitConfig))]
    public class UnitConfigList
    {
        /// <summary>
        /// Holds UnitConfig objects. Contains casts every element to UnitConfig, so any other
        /// element type throws InvalidCastException.
        /// </summary>
        private ArrayList _unitList;

        public UnitConfigList()
        {
            _unitList = new ArrayList();
        }

        public ArrayList UnitList
        {
            get { return _unitList; }
            // Replaced by the XmlSerializer when reading. Setting it to null makes Contains throw.
            set { _unitList = value; }
        }

        /// <summary>
        /// Tests only UnitName, with an ordinal comparison. A null name matches an entry whose
        /// UnitName is also null.
        /// </summary>
        public bool Contains(string name)
        {
            bool find = false;
            foreach (UnitConfig unitConf in _unitList)
            {
                if (unitConf.UnitName == name)
                {
                    find = true;
                    break;
                }
            }
            return find;
        }
    }

    /// <summary>
    /// One board type's names, geometry and scan settings. XmlSerializer fills it through the
    /// public parameterless constructor and the property setters.
    /// </summary>
    [Serializable]
    public class UnitConfig
    {
        private int _UnitIndex;
        private string _UnitName;
        private string _TWUnitName;
        private string _EnUnitName;
        private string _EsUnitName;
        private string _ArUnitName;
        private string _DeUnitName;
        private string _RuUnitName;
        private string _PtUnitName;
        private string _TrUnitName;
        private string _FaUnitName;
        private byte _UnitWidth;
        private byte _UnitHeight;
        private byte _ScanMode;
        private ushort _ScanRate;
        private byte _OEPolarity;
        private byte _DataPolarity;
        private ushort _ConType;
        private string _UnitColorType;
        private byte _UnitColor;
        private byte _UnitConfigHeight;//外部引用为此高度,而不是原有的高度
        private string _UnitLight;
        private string _UnitInfo;
        private string _TWUnitInfo;
        private string _USUnitInfo;
        private string _ESUnitInfo;
        private string _ARUnitInfo;
        private string _DEUnitInfo;
        private string _RUUnitInfo;
        private string _PTUnitInfo;
        private string _TRUnitInfo;
        private string _FAUnitInfo;

        /// <summary>
        /// Kept as data. No method shown here reads UnitIndex.
        /// </summary>
        public int UnitIndex
        {
            get { return _UnitIndex; }
            set { _UnitIndex = value; }
        }
        
        public string UnitName
        {
            get { return _UnitName; }
            set { _UnitName = value; }
        }
        
        public string TWUnitName
        {
            get { return _TWUnitName; }
            set { _TWUnitName = value; }
        }
        
        public string EnUnitName
        {
            get { return _EnUnitName; }
            set { _EnUnitName = value; }
        }
        
        public string EsUnitName
        {
            get { return _EsUnitName; }
            set { _EsUnitName = value; }
        }

        public string ArUnitName
        {
            get { return _ArUnitName; }
            set { _ArUnitName = value; }
        }

        public string DeUnitName
        {
            get { return _DeUnitName; }
            set { _DeUnitName = value; }
        }

        public string RuUnitName
        {
            get { return _RuUnitName; }
            set { _RuUnitName = value; }
        }

        public string PtUnitName
        {
            get { return _PtUnitName; }
            set { _PtUnitName = value; }
        }

        public string TrUnitName
        {
            get { return _TrUnitName; }
            set { _TrUnitName = value; }
        }

        public string FaUnitName
        {
            get { return _FaUnitName; }
            set { _FaUnitName = value; }
        }

        public byte UnitWidth
        {
            get { return _UnitWidth; }
            set { _UnitWidth = value; }
        }
        
        public byte UnitHeight
        {
            get { return _UnitHeight; }
            set { _UnitHeight = value; }
        }
        
        /// <summary>
        /// GetScanSpeed divides by this value and GetFactorSecond multiplies by it, so zero breaks
        /// both calculations.
        /// </summary>
        public byte ScanMode
        {
            get { return _ScanMode; }
            set { _ScanMode = value; }
        }
        
        /// <summary>
        /// GetScanSpeed returns a fraction of this rate between 150/400 and 400/400.
        /// </summary>
        public ushort ScanRate
        {
            get { return _ScanRate; }
            set { _ScanRate = value; }
        }
        
        public byte OEPolarity
        {
            get { return _OEPolarity; }
            set { _OEPolarity = value; }
        }
        
        public byte DataPolarity
        {
            get { return _DataPolarity; }
            set { _DataPolarity = value; }
        }
        
        public ushort ConType
        {
            get { return _ConType; }
            set { _ConType = value; }
        }
        
        public string UnitColorType
        {
            get { return _UnitColorType; }
            set { _UnitColorType = value; }
        }
        
        public byte UnitColor
        {
            get { return _UnitColor; }
            set { _UnitColor = value; }
        }

        /// <summary>
        /// Objects built with the parameterized constructor leave this field at 0. GetScanSpeed
        /// then computes a load of 0 and always uses the lowest band.
        /// </summary>
        public byte UnitConfigHeight
        {
            get { return _UnitConfigHeight; }
            set { _UnitConfigHeight = value; }
        }
        
        public string UnitLight
        {
            get { return _UnitLight; }
            set { _UnitLight = value; }
        }
        
        public string UnitInfo
        {
            get { return _UnitInfo; }
            set { _UnitInfo = value; }
        }
        
        public string TWUnitInfo
        {
            get { return _TWUnitInfo; }
            set { _TWUnitInfo = value; }
        }
        
        public string USUnitInfo
        {
            get { return _USUnitInfo; }
            set { _USUnitInfo = value; }
        }
        
        public string ESUnitInfo
        {
            get { return _ESUnitInfo; }
            set { _ESUnitInfo = value; }
        }

        public string ARUnitInfo
        {
            get { return _ARUnitInfo; }
            set { _ARUnitInfo = value; }
        }

        public string DEUnitInfo
        {
            get { return _DEUnitInfo; }
            set { _DEUnitInfo = value; }
        }

        public string RUUnitInfo
        {
            get { return _RUUnitInfo; }
            set { _RUUnitInfo = value; }
        }

        public string PTUnitInfo
        {
            get { return _PTUnitInfo; }
            set { _PTUnitInfo = value; }
        }
   
        public string TRUnitInfo
        {
            get { return _TRUnitInfo; }
            set { _TRUnitInfo = value; }
        }

        public string FAUnitInfo
        {
            get { return _FAUnitInfo; }
            set { _FAUnitInfo = value; }
        }


        /// <summary>
        /// Sets only the default, TW, En, Es, Ar, Tr and Fa names plus the geometry, scan and
        /// polarity values. De, Ru and Pt names, UnitConfigHeight, color type, light and all info
        /// strings stay null or zero. The byte contype widens to the ushort ConType.
        /// </summary>
        public UnitConfig(int index, string str, string twstr, string enstr, string esstr, string arstr,string trstr,string fastr, byte wid, byte hei, byte mode, ushort rate, byte oe, byte data, byte contype, byte colo)
        {
            this._UnitIndex = index;
            this._UnitName = str;
            this._TWUnitName = twstr;
            this._EnUnitName = enstr;
            this._EsUnitName = esstr;
            this._ArUnitName = arstr;
            this._TrUnitName = trstr;
            this._FaUnitName = fastr;

            this._UnitWidth = wid;
            this._UnitHeight = hei;
            this._ScanMode = mode;
            this._ScanRate = rate;
            this._OEPolarity = oe;
            this._DataPolarity = data;
            this._ConType = contype;
            this._UnitColor = colo;
        }

        /// <summary>
        /// Required by XmlSerializer, which creates each item with this constructor before
        /// assigning its properties.
        /// </summary>
        public UnitConfig()
        {
        }
        
    }
    #endregion
}
