namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// 单行文本 (字幕) 属性: a single-line text element (STextParaObj) on F70-6xx cards.
    /// </summary>
    public class CSubtitle : CElemPanel
    {
        public CSubtitle()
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
            return ((DataEntityParaObj.STextParaObj)_entity.DataEntityObj).S_BackFilePath;
        }

        protected override void SetBackFile(string pfile)
        {
            DataEntityParaObj.STextParaObj obj = (DataEntityParaObj.STextParaObj)_entity.DataEntityObj;
            obj.S_BackFilePath = pfile;
            _entity.DataEntityObj = obj;
        }
    }
}
