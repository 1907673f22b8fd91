/*
 * Models a serializable project as a list of screens, each a ProjElem that pairs an LED file
 * header with its data and is identified by the header's FileHeaderIndex. AddScrData appends a
 * screen and raises a counter that bounds GetScrIndex's search for the lowest unused screen
 * number. Deleting by number or by object leaves the counter unchanged, so freed numbers are
 * offered again.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;

namespace TelveNo.F60
{
    #region 项目文件格式
    /// <summary>
    /// 该类为最顶层项目结构
    /// </summary>
    [Serializable]
    public class ProjFormat
    {
        #region 内部数据
        private int _ProjScrIndex;		        //显示屏号														
        /// <summary>
        /// Starts at 1, grows by one for each added screen, and is never lowered on delete.
        /// </summary>
        private int _ProjScrMaxNum;		        //最大显示屏数
        private Version _ProjVersion;
        /// <summary>
        /// Holds only ProjElem items, because the foreach loops cast each item and would throw on
        /// any other type.
        /// </summary>
        private ArrayList _ProjScrData;			//包含的屏数数据
        #endregion

        #region 公共字段
        /// <summary>
        /// 项目最大屏号
        /// </summary>
        public int ProjScrIndex
        {
            get { return _ProjScrIndex; }
        }
        /// <summary>
        /// 获取项目版本号
        /// </summary>
        public Version ProjVersion
        {
            get { return _ProjVersion; }
        }
        /// <summary>
        /// 项目文件数据
        /// </summary>
        public ArrayList ProjScrData
        {
            get { return _ProjScrData; }
            set { _ProjScrData = value; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 初始化项目内部数据，即创建一个项目
        /// </summary>
        public ProjFormat()
        {
            _ProjScrIndex = 1;
            _ProjScrMaxNum = 1;
            // Stamps the project with the version of the running assembly when it is created.
            _ProjVersion = Assembly.GetExecutingAssembly().GetName().Version;
            _ProjScrData = new ArrayList();
        }
        
        /// <summary>
        /// 获取显示屏号，供主窗体的任务栏列表获取标识
        /// </summary>
        /// <returns></returns>
        public int GetScrIndex()
        {
            int index = 0;
            bool isTrue = false;
            // Checks numbers 1 to _ProjScrMaxNum-1 for a gap. For example, a counter of 4 with
            // screens 1, 3 and 4 yields 2. If no number is free, or the loop never runs because
            // the counter is 1, isTrue ends false and the counter itself is returned.
            for (int i = 1; i < _ProjScrMaxNum; i++)
            {
                isTrue = true;
                foreach (ProjElem pelem in _ProjScrData)
                {
                    if (pelem.ProjHeader.FileHeaderIndex == i)
                    {
                        isTrue = false;
                        break;
                    }
                }
                if (isTrue)
                {
                    index = i;
                    break;
                }
            }
            if (!isTrue)
            {
                index = _ProjScrMaxNum;
            }
            return index;
        }
        /// <summary>
        /// 添加显示屏数据
        /// </summary>
        /// <param name="pelem">显示屏文件数据</param>
        public void AddScrData(ProjElem pelem)
        {
            // ProjScrIndex therefore reports the number of the most recently added screen, not the
            // largest one.
            _ProjScrIndex = pelem.ProjHeader.FileHeaderIndex;
            _ProjScrData.Add(pelem);
            _ProjScrMaxNum++;
        }
        /// <summary>
        /// 删除显示屏数据
        /// </summary>
        /// <param name="index">显示屏号</param>
        public void DelScrData(int index)
        {
            bool isFinded = false;
            ProjElem pelem = new ProjElem();
            // Takes the first screen whose header number matches; if none matches, nothing is
            // removed.
            foreach (ProjElem p in _ProjScrData)
            {
                pelem = p;
                if (pelem.ProjHeader.FileHeaderIndex == index)
                {
                    isFinded = true;
                    break;
                }
            }
            if (isFinded)
            {
                // Remove drops the first item equal to the found one, which is that same object
                // because ProjElem keeps reference Equals.
                _ProjScrData.Remove(pelem);
            }
        }
        /// <summary>
        /// 删除显示屏数据
        /// </summary>
        /// <param name="pelem">显示屏数据</param>
        public void DelScrData(ProjElem pelem)
        {
            try
            {
                // Removing an object that is not in the list does nothing; any exception is logged
                // to the application log instead of being raised.
                _ProjScrData.Remove(pelem);
            }
            catch (Exception ex)
            {
                UserAPI.SaveErrorToFile(ex,ConstPara.AppLogFile);
            }
        }
        #endregion
        #region 内部结构体
        /// <summary>
        /// 显示屏数据
        /// </summary>
        [Serializable]
        public class ProjElem
        {
            /// <summary>
            /// FileHeaderIndex of this header is the screen number that the project methods match
            /// on.
            /// </summary>
            private LedFileHeader _ProjHeader;
            /// <summary>
            /// 显示屏文件头
            /// </summary>
            public LedFileHeader ProjHeader
            {
                get { return _ProjHeader; }
                set { _ProjHeader = value; }
            }
            private LedFileData _ProjData;
            /// <summary>
            /// 显示屏文件数据
            /// </summary>
            public LedFileData ProjData
            {
                get { return _ProjData; }
                set { _ProjData = value; }
            }
            /// <summary>
            /// 新构造体
            /// </summary>
            public ProjElem()
            {

            }
            /// <summary>
            /// 构造体，含参数
            /// </summary>
            /// <param name="header">文件头</param>
            /// <param name="data">文件数据</param>
            public ProjElem(LedFileHeader header, LedFileData data)
            {
                _ProjHeader = header;
                _ProjData = data;
            }
        }
        #endregion
    }
    #endregion
}
