using System;

namespace TelveNo.F60
{
    /// <summary>
    /// 属性值改变事件参数
    /// </summary>
    public class AttrChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Static field: every instance shares it, and each new instance overwrites the value seen
        /// through all of them.
        /// </summary>
        public static string AttrChangeType;

        static AttrChangeEventArgs()
        {
            AttrChangeType = string.Empty;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AttrChangeEventArgs(string pstr)
        {
            AttrChangeType = pstr;
        }
    }
}
