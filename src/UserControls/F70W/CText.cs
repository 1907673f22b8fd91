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

        protected override string GetObjFile(bool pborder)
        {
            DataEntityParaObj.MTextParaObj obj = (DataEntityParaObj.MTextParaObj)_entity.DataEntityObj;
            return pborder ? obj.S_BorderFilePath : obj.S_BackFilePath;
        }

        protected override void SetObjFile(bool pborder, string pfile)
        {
            DataEntityParaObj.MTextParaObj obj = (DataEntityParaObj.MTextParaObj)_entity.DataEntityObj;
            if (pborder)
            {
                obj.S_BorderFilePath = pfile;
            }
            else
            {
                obj.S_BackFilePath = pfile;
            }
            _entity.DataEntityObj = obj;
        }
    }
}
