/*
 * Keeps one open LED project and its current screen in static fields, and creates, opens and saves
 * that project as a binary-serialized file. CreateProj makes the project folder and a Resources
 * folder beside the file, starts an empty project, adds one screen through AddProjScreen and saves
 * it. OpenProj reads a file back through a binder that limits which types may load, then makes its
 * first screen and first activity area current. AddProjScreen fills a screen header from an INI
 * section and picks unit-board settings from the card. SaveProj and OpenProj record the path under
 * the INI's Project section.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


namespace TelveNo.F60
{
    /// <summary>
    /// 项目操作
    /// </summary>
    public static class ProjApplication
    {
        #region 内部数据
        /// <summary>
        /// The open project; AddProjScreen and DelProjScreen do nothing while it is null.
        /// </summary>
        private static ProjFormat _AppProj;
        /// <summary>
        /// These four hold the current screen's header, data, unit settings and activity area;
        /// AddProjScreen and OpenProj replace them.
        /// </summary>
        private static LedFileHeader _SubProjHeader;
        private static LedFileData _SubProjData;
        private static UnitConfig _SubProjUnit;
        private static ActArea _SubActArea;
        #endregion

        #region 公共字段
        /// <summary>
        /// 项目临时资源目录
        /// </summary>
        public static string ProjResource;
        /// <summary>
        /// 全局项目路径
        /// </summary>
        public static string ProjFileName;
        /// <summary>
        /// 获取上一层的项目
        /// </summary>
        public static ProjFormat OutAppProj
        {
            get { return _AppProj; }
        }
        /// <summary>
        /// 获取下一层的文件头
        /// </summary>
        public static LedFileHeader OutSubProjHeader
        {
            get { return _SubProjHeader; }
        }
        /// <summary>
        /// 获取下一层的文件数据
        /// </summary>
        public static LedFileData OutSubProjData
        {
            get { return _SubProjData; }
        }
        /// <summary>
        /// 获取下一层的单元板信息，包括宽和高
        /// </summary>
        public static UnitConfig OutSubProjUnit
        {
            get { return _SubProjUnit; }
        }
        /// <summary>
        /// 获取下一层的活动数据
        /// </summary>
        public static ActArea OutSubActArea
        {
            get { return _SubActArea; }
        }
        #endregion

        /// <summary>
        /// 添加显示屏
        /// </summary>
        /// <param name="isdefault">是否为默认屏</param>
        public static void AddProjScreen(bool isdefault,string inifile)
        {
            if (_AppProj != null)
            {
                // isdefault true reads from the ScrDefault section, false from ScrCurrent.
                string SectionStr = "ScrDefault";
                if (!isdefault)
                {
                    SectionStr = "ScrCurrent";
                }
                #region 获取显示屏参数，屏体文件头
                _SubProjHeader = new LedFileHeader();
                // One 255-character buffer is reused, so each read overwrites it and ToString must
                // copy the value before the next read.
                StringBuilder ss = new StringBuilder(255);
                //读屏号
                SystemAPI.GetPrivateProfileString(SectionStr, "Scr_SerialNum", "HW007", ss, ss.Capacity, inifile);
                _SubProjHeader.FileHeaderSeriNum = ss.ToString();
                //读屏名称
                SystemAPI.GetPrivateProfileString("ScrDefault", "Scr_Name", "ScreenName", ss, ss.Capacity, inifile);
                _SubProjHeader.FileHeaderName = ss.ToString();
                //读屏描述
                SystemAPI.GetPrivateProfileString(SectionStr, "Scr_Desc", "HW007", ss, ss.Capacity, inifile);
                _SubProjHeader.FileHeaderDesc = ss.ToString();
                //读模块类型
                SystemAPI.GetPrivateProfileString(SectionStr, "Scr_Card", "HW007", ss, ss.Capacity, inifile);
                _SubProjHeader.FileHeaderCard = ss.ToString();
                //读屏的颜色类型
                SystemAPI.GetPrivateProfileString(SectionStr, "Scr_Colo", "HW007", ss, ss.Capacity, inifile);
                _SubProjHeader.FileHeaderColor = ss.ToString();
                //读亮度级别
                SystemAPI.GetPrivateProfileString(SectionStr, "Scr_HV", "HW007", ss, ss.Capacity, inifile);
                _SubProjHeader.FileHeaderHV = ss.ToString();
                //读隔行扫描
                SystemAPI.GetPrivateProfileString(SectionStr, "Scr_Serrate", "true", ss, ss.Capacity, inifile);
                // The default "true" applies only when the key is absent; a present value other
                // than true or false, in any case, makes Convert.ToBoolean throw FormatException.
                _SubProjHeader.FileHeaderSerrate = Convert.ToBoolean(ss.ToString());
                //读单元板类型
                SystemAPI.GetPrivateProfileString(SectionStr, "Scr_Unit", "HW007", ss, ss.Capacity, inifile);
                _SubProjHeader.FileHeaderUnit = ss.ToString();
                //读数据极性
                int DataP = SystemAPI.GetPrivateProfileInt(SectionStr, "Scr_DataP",
                        0, inifile);
                // Convert.ToByte throws OverflowException for INI values outside 0 to 255; the
                // same holds for the OE level below.
                _SubProjHeader.FileHeaderDataPol = Convert.ToByte(DataP);
                //读消影电平
                int NumOE = SystemAPI.GetPrivateProfileInt(SectionStr, "Scr_OEP",
                    0, inifile);
                _SubProjHeader.FileHeaderOEPol = Convert.ToByte(NumOE);
                //读屏的宽度
                int width = SystemAPI.GetPrivateProfileInt(SectionStr, "Scr_Width",
                    0, inifile);
                _SubProjHeader.FileHeaderWidth = width;
                //读屏的高度
                int height = SystemAPI.GetPrivateProfileInt(SectionStr, "Scr_Height",
                    0, inifile);
                _SubProjHeader.FileHeaderHeight = height;
                //读通讯模式
                int commMode = SystemAPI.GetPrivateProfileInt(SectionStr, "Scr_CommMode",
                    0, inifile);
                _SubProjHeader.FileHeaderCommMode = commMode;
                #endregion

                #region 重新写入文件头数据
                // The screen number comes from the project, so it must be set before the name
                // suffix is built from it.
                _SubProjHeader.FileHeaderIndex = _AppProj.GetScrIndex();           //从项目自动找到可用屏号
                // For example a name of "ScreenName" and index 2 gives "ScreenName-2".
                _SubProjHeader.FileHeaderName = _SubProjHeader.FileHeaderName + "-" + _SubProjHeader.FileHeaderIndex;
                #endregion

                #region 根据参数设置单元参数
                // GetCartValue loads CartCurrent from the card name, which decides the unit table:
                // index 99 reads C_AllUnitConf, index 100 or above reads C_AllUnitConfW.
                CartXMLOperation.GetCartValue(_SubProjHeader.FileHeaderCard);
                if (CartXMLOperation.CartCurrent.Index < 100)
                {   
                    _SubProjUnit = UnitXMLOperation.GetCurUnit(_SubProjHeader.FileHeaderUnit, ConstPara.C_AllUnitConf);
                }
                else
                {
                    _SubProjUnit = UnitXMLOperation.GetCurUnit(_SubProjHeader.FileHeaderUnit, ConstPara.C_AllUnitConfW);
                }

                #endregion

                #region 获取显示的活动数据
                _SubProjData = new LedFileData();
                _SubActArea = new ActArea();
                // The area number comes from the new, still empty data, and the area is named from
                // the INI's Scr_Prog value plus "-" and that number.
                _SubActArea.ActAreaIndex = _SubProjData.GetActIndex();
                SystemAPI.GetPrivateProfileString(SectionStr, "Scr_Prog", "HW007", ss, ss.Capacity, inifile);
                _SubActArea.ActAreaName = ss.ToString() + "-" + _SubActArea.ActAreaIndex.ToString();
                _SubProjData.AddAct(_SubActArea);
                #endregion
                // The header and data are stored as one element, and the static fields keep
                // referring to these same objects, so this new screen becomes current.
                _AppProj.AddScrData(new ProjFormat.ProjElem(_SubProjHeader, _SubProjData));
            }
        }
        /// <summary>
        /// 删除显示屏
        /// </summary>
        /// <param name="index">删除的屏号</param>
        public static void DelProjScreen(int index)
        {
            if (_AppProj != null)
            {
                // The current-screen fields are left as they were.
                _AppProj.DelScrData(index);
            }
        }
        /// <summary>
        /// 保存项目文件
        /// </summary>
        /// <param name="name">路径名称</param>
        /// <returns></returns>
        public static void SaveProj(string name, string inifile)
        {
            try
            {
                // An existing file is deleted before a new one is created in its place.
                if (File.Exists(name))
                {
                    File.Delete(name);
                }
                IFormatter ProjIter = new BinaryFormatter();
                Stream ProjStream = new FileStream(name, FileMode.Create,
                    FileAccess.Write);
                ProjIter.Serialize(ProjStream, _AppProj);
                ProjStream.Close();
                // Reached only after serialization succeeds, so a failed save does not change the
                // recorded last project.
                SystemAPI.WritePrivateProfileString("Project", "Project_FileName", name, inifile);

            }
            catch (Exception ex)
            {
                // Errors are logged and shown here rather than passed on, so callers cannot tell
                // whether the save worked.
                UserAPI.SaveErrorToFile(ex, ConstPara.AppLogFile);
                UserAPI.ShowError(UserAPI.UserErrorType.Application, "路径不存在或项目文件出错");
            }
        }


        #region 公共方法
        /// <summary>
        /// 创建项目
        /// </summary>
        /// <param name="pproj">上一层项目</param>
        /// <param name="psubheader">下一层显示屏文件头</param>
        /// <param name="psubdata">下一层显示屏文件数据</param>
        /// <param name="name">项目名称</param>
        public static void CreateProj(
            ProjFormat pproj,
            LedFileHeader psubheader,
            LedFileData psubdata,
            string name, string inifile)
        {
            // Both folders are created if missing; the Resources folder sits beside the project
            // file.
            string PathDir = Path.GetDirectoryName(name);
            string ResDir = Path.Combine(Path.GetDirectoryName(name), "Resources");
            if (!Directory.Exists(PathDir))
            {
                Directory.CreateDirectory(PathDir);
            }
            if (!Directory.Exists(ResDir))
            {
                Directory.CreateDirectory(ResDir);
            }
            if (File.Exists(name))
            {
                File.Delete(name);
            }
            _AppProj = pproj;
            _SubProjHeader = psubheader;
            _SubProjData = psubdata;
            // The paths are blank while the project is built and saved, and are set only after
            // SaveProj returns.
            ProjResource = "";
            ProjFileName = "";
            #region 初始化文件
            // _AppProj must be non-null before AddProjScreen, or no screen would be added and an
            // empty project would be saved.
            _AppProj = new ProjFormat();
            AddProjScreen(true,inifile);
            // SaveProj catches its own errors, so the paths below are set even if writing failed.
            SaveProj(name, inifile);
            #endregion
            //临时资源目录
            ProjResource = ResDir;
            //全局项目路径
            ProjFileName = name;
        }
        /// <summary>
        /// 打开项目
        /// </summary>
        /// <param name="name">项目路径</param>
        /// <returns></returns>
        public static ProjFormat OpenProj(string name, string inifile)
        {
            IFormatter ProjIter;
            Stream ProjStream;
            // When the file is missing nothing changes and the project already held is returned,
            // which may be null.
            if (File.Exists(name))
            {
                string ResDir = Path.Combine(Path.GetDirectoryName(name), "Resources");
                if (!Directory.Exists(ResDir))
                {
                    Directory.CreateDirectory(ResDir);
                }
                ProjIter = new BinaryFormatter();
                // The binder rejects any type it does not list, which makes Deserialize throw into
                // the catch below.
                ProjIter.Binder = new ProjBinder();
                // ReadWrite access is requested though the stream is only read.
                ProjStream = new FileStream(name, FileMode.Open,
                    FileAccess.ReadWrite);
                try
                {
                    ProjFormat OpenedProj = (ProjFormat)ProjIter.Deserialize(ProjStream);
                    // The first screen and its first activity area become current; an empty screen
                    // or area list throws and ends in the catch.
                    ProjFormat.ProjElem SubProj = (ProjFormat.ProjElem)OpenedProj.ProjScrData[0];
                    _SubProjHeader = SubProj.ProjHeader;
                    _SubProjData = SubProj.ProjData;
                    _SubActArea = (ActArea)_SubProjData.ActAreaList[0];
                    // The open project is replaced only after the first screen and area have been
                    // read.
                    _AppProj = OpenedProj;
                    ProjStream.Close();
                    //临时资源目录
                    ProjResource = ResDir;
                    //全局项目路径
                    ProjFileName = name;
                    //写入最后打开的项目路径到配置文件中
                    SystemAPI.WritePrivateProfileString("Project", "Project_FileName", name, inifile);
                }
                catch (Exception ex)
                {
                    // The project held so far stays the one that is saved; null tells the caller
                    // that this file was not opened.
                    ProjStream.Close();
                    UserAPI.SaveErrorToFile(ex, ConstPara.AppLogFile);
                    UserAPI.ShowError(UserAPI.UserErrorType.Application, "要打开的项目文件出错。");
                    return null;
                }
            }

            // Returns the newly opened project on success.
            return _AppProj;
        }
        #endregion

        /// <summary>
        /// A project file may name only the types a saved project holds: the program's own, enums,
        /// System.Drawing's, and ArrayList, List and Version; any other type stops the open.
        /// </summary>
        private sealed class ProjBinder : SerializationBinder
        {
            /// <summary>
            /// The assembly-qualified name resolves through Type.GetType; a name that does not
            /// resolve yields null and is refused like a forbidden type.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !Allowed(type))
                {
                    throw new SerializationException("Type not allowed in a project file: " + typeName);
                }
                return type;
            }

            /// <summary>
            /// Arrays are judged by element type, generic types by each argument and then by their
            /// definition; for example List&lt;int&gt; passes, since int is primitive and
            /// List&lt;&gt; is listed, while Dictionary&lt;int,int&gt; fails on its definition.
            /// </summary>
            private static bool Allowed(Type type)
            {
                if (type.IsArray)
                {
                    return Allowed(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    foreach (Type arg in type.GetGenericArguments())
                    {
                        if (!Allowed(arg))
                        {
                            return false;
                        }
                    }
                    type = type.GetGenericTypeDefinition();
                }
                // System.Drawing types must be in Bitmap's assembly and in that exact namespace,
                // so types from nested namespaces such as System.Drawing.Imaging are refused.
                return type.Assembly == typeof(ProjApplication).Assembly || type.IsEnum || type.IsPrimitive
                    || (type.Assembly == typeof(Bitmap).Assembly && type.Namespace == "System.Drawing")
                    || type == typeof(ArrayList) || type == typeof(List<>) || type == typeof(Version);
            }
        }
    }
}
