using System;

namespace TelveNo.F60
{
    /// <summary>
    /// 属性值改变事件参数
    /// </summary>
    public class AttrChangeEventArgs : EventArgs
    {
        /// <summary>
        /// The name of the changed attribute, held by each event's own arguments.
        /// </summary>
        public string AttrChangeType;

        AttrChangeEventArgs()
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
