namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// 表格属性: a table element (MTableParaObj) on F70-6xx cards; its cells are edited in GridTableFrom.
    /// </summary>
    public class CTable : CElemPanel
    {
        protected override string GetBackFile()
        {
            return ((DataEntityParaObj.MTableParaObj)_entity.DataEntityObj).S_BackFilePath;
        }

        protected override void SetBackFile(string pfile)
        {
            DataEntityParaObj.MTableParaObj obj = (DataEntityParaObj.MTableParaObj)_entity.DataEntityObj;
            obj.S_BackFilePath = pfile;
            _entity.DataEntityObj = obj;
        }
    }
}
