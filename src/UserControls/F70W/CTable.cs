namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// 表格属性: a table element (MTableParaObj) on F70-6xx cards; its cells are edited in GridTableFrom.
    /// </summary>
    public class CTable : CElemPanel
    {
        protected override string GetObjFile(bool pborder)
        {
            DataEntityParaObj.MTableParaObj obj = (DataEntityParaObj.MTableParaObj)_entity.DataEntityObj;
            return pborder ? obj.S_BorderFilePath : obj.S_BackFilePath;
        }

        protected override void SetObjFile(bool pborder, string pfile)
        {
            DataEntityParaObj.MTableParaObj obj = (DataEntityParaObj.MTableParaObj)_entity.DataEntityObj;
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
