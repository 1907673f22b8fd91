namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// 多行文本属性: a multi-line text element (MTextParaObj) on F70-6xx cards.
    /// </summary>
    public class CText : CElemPanel
    {
        public CText()
        {
            AddTextView();
        }

        /// <summary>
        /// Shows the element's text again after the text editor changed it.
        /// </summary>
        public void RefreshRTF(DataEntity pden)
        {
            ShowText(pden);
        }

        protected override string GetBackFile()
        {
            return ((DataEntityParaObj.MTextParaObj)_entity.DataEntityObj).S_BackFilePath;
        }

        protected override void SetBackFile(string pfile)
        {
            DataEntityParaObj.MTextParaObj obj = (DataEntityParaObj.MTextParaObj)_entity.DataEntityObj;
            obj.S_BackFilePath = pfile;
            _entity.DataEntityObj = obj;
        }
    }
}
