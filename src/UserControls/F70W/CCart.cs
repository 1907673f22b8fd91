namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// 动画属性: an animation element (CartParaObj) on F70-6xx cards, edited as a picture is
    /// (name, place, the entry effect the preview plays it with, border, background); the file,
    /// its frames and delays are chosen in CartFormB.
    /// </summary>
    public class CCart : CElemPanel
    {
        protected override string GetBackFile()
        {
            return ((DataEntityParaObj.CartParaObj)_entity.DataEntityObj).S_BackFilePath;
        }

        protected override void SetBackFile(string pfile)
        {
            DataEntityParaObj.CartParaObj obj = (DataEntityParaObj.CartParaObj)_entity.DataEntityObj;
            obj.S_BackFilePath = pfile;
            _entity.DataEntityObj = obj;
        }
    }
}
