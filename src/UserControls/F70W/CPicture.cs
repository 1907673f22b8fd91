namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// 图片属性: a picture element (PictParaObj) on F70-6xx cards; the picture itself, its cut, zoom and turn are chosen in PictFrom.
    /// </summary>
    public class CPicture : CElemPanel
    {
        protected override string GetBackFile()
        {
            return ((DataEntityParaObj.PictParaObj)_entity.DataEntityObj).S_BackFilePath;
        }

        protected override void SetBackFile(string pfile)
        {
            DataEntityParaObj.PictParaObj obj = (DataEntityParaObj.PictParaObj)_entity.DataEntityObj;
            obj.S_BackFilePath = pfile;
            _entity.DataEntityObj = obj;
        }
    }
}
