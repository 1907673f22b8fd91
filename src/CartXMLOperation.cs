/*
 * Keeps one process-wide unit-board list in static fields and moves it between memory and an XML
 * file. ReadCardList or InitCartFile must run first to set _CartList; WriteCardList saves it.
 * GetCartValue searches the list for a board whose name in any language equals a given text. It
 * remembers the last hit in _CartCurrent and _cartName so that a repeated query can skip the scan.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace TelveNo.F60
{
	#region 单元板处理 专用于F60系列
	static class CartXMLOperation
	{
		#region 多语言成员
		/// <summary>
		/// Holds the text of the last successful GetCartValue query and is paired with
		/// _CartCurrent; it stays empty until the first match.
		/// </summary>
		static string _cartName = string.Empty;
		#endregion

		#region 多语言属性
		static CardConfigList _CartList;
		static CardConfig _CartCurrent;

		/// <summary>
		/// 设备属性列表
		/// </summary>
		public static CardConfigList CartList
		{
			get { return CartXMLOperation._CartList; }
		}

		public static CardConfig CartCurrent
		{
			get { return _CartCurrent; }
		}
		#endregion

		#region 方法

        #region XML操作单元板文件
        /// <summary>
        /// 读取单元板XML,文本文件
        /// </summary>
        public static CardConfigList ReadCardList(string pfilename)
        {
            // The list is replaced before the file is checked. A missing file or a read failure
            // therefore leaves an empty list rather than the previous contents.
            _CartList = new CardConfigList();
            try
            {
                if (File.Exists(pfilename))
                {
                    XmlSerializer items = new XmlSerializer(_CartList.GetType());
                    Stream reader = new FileStream(pfilename, FileMode.Open, FileAccess.Read, FileShare.None);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // Prohibiting DTDs and clearing the resolver stop the reader from processing
                    // document type declarations or fetching external resources.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    _CartList = (CardConfigList)items.Deserialize(XmlReader.Create(reader, settings));
                    reader.Close();
                }
            }
            catch (Exception err)
            {
                // Logs the original exception, then throws a new one carrying only a fixed message
                // and no inner exception.
                UserAPI.SaveErrorToFile(err, ConstPara.AppLogFile);
                throw new Exception(("读取单元板配置出错"));
            }
            return _CartList;
        }

		/// <summary>
		/// 保存XML文件为单元板的
		/// </summary>
		/// <param name="pfilename"></param>
		public static void WriteCardList(string pfilename)
		{
			// Requires _CartList to be set already. An empty list writes nothing and leaves any
			// existing file as it was, while a non-empty list overwrites the file through
			// FileMode.Create.
			if (_CartList.CardList.Count > 0)
			{
				XmlSerializer items = new XmlSerializer(_CartList.GetType());
				Stream write = new FileStream(pfilename, FileMode.Create, FileAccess.Write, FileShare.None);
				items.Serialize(write, _CartList);
				write.Close();
			}
		}

		/// <summary>
		/// 获取声明
		/// </summary>
		/// <param name="ppara"></param>
		/// <returns></returns>
		public static string GetCartValue(string ppara)
		{
			string result = string.Empty;
			string culture = string.Empty;
			string cultureWord = string.Empty;
			if (_CartList == null)
			{
				return result;
			}

			// Shortcut for a repeated query: when the same text matched last time, that entry's
			// names are rechecked and its Value is returned without walking the list.
			if (_CartCurrent != null && _cartName == ppara)
			{
				if (_CartCurrent.EnName == ppara
					|| _CartCurrent.Name == ppara
					|| _CartCurrent.FaName == ppara
					|| _CartCurrent.TwName == ppara
                    || _CartCurrent.RuName == ppara
                    || _CartCurrent.EsName == ppara
                    || _CartCurrent.DeName == ppara
                    || _CartCurrent.PtName == ppara
                    || _CartCurrent.TrName == ppara
                    || _CartCurrent.ArName == ppara
                    )
				{
					return _CartCurrent.Value;
				}
			}
			cultureWord = System.Windows.Forms.Application.CurrentCulture.CompareInfo.Name;
			// Returns the first entry, in list order, that has a matching name. With
			// InitCartFile's defaults, "F600" hits entry 1 and returns "F600". "F60U" skips entry
			// 1 and hits entry 2's Name, which also returns "F600". No match returns an empty
			// string and leaves the cache unchanged.
			foreach (CardConfig cc in _CartList.CardList)
			{
				if (cc.EnName == ppara || cc.Name == ppara || cc.TwName == ppara||cc.FaName==ppara||cc.RuName==ppara||cc.EsName==ppara||cc.DeName==ppara||cc.PtName==ppara||cc.TrName==ppara||cc.ArName==ppara)
				{
					result = cc.Value;
					_CartCurrent = cc;
					_cartName = ppara;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// 创建单元板默认配置
		/// </summary>
		/// <param name="pfilename"></param>
		public static void InitCartFile(string pfilename)
		{
			// Replaces the in-memory list with two fixed entries and writes them straight to
			// pfilename, overwriting any file already there.
			_CartList = new CardConfigList();
			CardConfig CC1 = new CardConfig(1, "F600", "F600", "F600", "F600", "F600", "F600", "F600", "F600","F600","F600", "F600",true, string.Empty,string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
			CardConfig CC2 = new CardConfig(2, "F60U", "F600", "F600", "F60U", "F60U", "F600", "F600", "F60U", "F60U", "F60U", "F600", false, string.Empty, string.Empty,string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
			_CartList.CardList.Add(CC1);
			_CartList.CardList.Add(CC2);
			WriteCardList(pfilename);
		}
		#endregion

		#endregion
	}
	#endregion
}
