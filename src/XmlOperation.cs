using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TelveNo.F60
{
    /// <summary>
    /// XML列表读取: the language effect, border and background lists.
    /// </summary>
    public static class XmlOperation
    {
        /// <summary>
        /// Reads an array of the given array type from the file; a missing file gives an empty
        /// array, so that the lists built from it stay usable.
        /// </summary>
        public static object XmlReadList(string pfile, Type ptype)
        {
            if (!File.Exists(pfile))
            {
                return Array.CreateInstance(ptype.GetElementType(), 0);
            }
            try
            {
                XmlSerializer items = new XmlSerializer(ptype);
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (Stream reader = new FileStream(pfile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    return items.Deserialize(XmlReader.Create(reader, settings));
                }
            }
            catch (Exception err)
            {
                UserAPI.SaveErrorToFile(err, ConstPara.AppLogFile);
                throw new Exception("读取列表配置出错: " + Path.GetFileName(pfile));
            }
        }
    }
}
