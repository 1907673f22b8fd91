/*
 * Handles the program tree of the main form: screens at the root, program areas under each screen,
 * and elements under each area. The tree and the model stay in step through the shared `ConstPara`
 * state. `C_NowNodeKey` holds the node names of the current screen, area and element in slots 0 to
 * 2, and the depth of the selected node ("0", "1" or "2") in slot 3. `FindObjData` resolves these
 * keys into `C_FileHeaer`, `C_FileData`, `C_ActArea`, `C_DataEntity` and `C_RecordDesc`.
 * `CheckElemType` then derives `C_NowNodeType` from them. Add, delete, copy and paste work on
 * those current objects and change the model and the tree nodes together. The overlap, border and
 * validation helpers check or adjust the same areas.
 */
using System;
using System.Drawing;

namespace TelveNo.F60
{
    public partial class WinMainForm : System.Windows.Forms.Form
    {
        //添加条目
        private void AddObjData(ObjDataType type, ObjElemType subtype, object objdata)
        {
            TelveNo.F60.UserFace.TriStateTreeNode _AddNode = new TelveNo.F60.UserFace.TriStateTreeNode();
            ConstPara.C_IsProjEdit = true;
            switch (type)
            {
                case ObjDataType.Act:
                    // A screen holds at most 50 areas. At the limit the method returns before any
                    // tree node is added or selected.
                    if (ConstPara.C_FileData.ActAreaList.Count >= 50)
                    {
                        return;
                    }
                    if (objdata != null)
                    {
                        ConstPara.C_ActArea = (ActArea)objdata;
                    }
                    else
                    {
                        //新建域-只可以在屏方案中的添加域处执行
                        ActArea newAct = new ActArea();
                        // The index is also used as the tree node name, which is how `FindObjData`
                        // and `RemoveByKey` find the area again.
                        newAct.ActAreaIndex = ConstPara.C_FileData.GetActIndex();//得到节目自动编号
                        System.Text.StringBuilder nValue = new System.Text.StringBuilder(255);
                        // The display name is the localized prefix from the language file plus the
                        // index, for example "prefix-3". If the key is missing, "unknow" is used
                        // as the prefix.
                        SystemAPI.GetPrivateProfileString("Title", "Title_DescProg", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile);
                        newAct.ActAreaName = nValue.ToString() + "-" + newAct.ActAreaIndex.ToString();
                        ConstPara.C_ActArea = newAct;
                    }
                    // The area becomes the current area before it is added, so later element adds
                    // go into it.
                    ConstPara.C_FileData.AddAct(ConstPara.C_ActArea);
                    _AddNode.Name = ConstPara.C_ActArea.ActAreaIndex.ToString();
                    _AddNode.Text = ConstPara.C_ActArea.ActAreaName;
                    _AddNode.ImageIndex = 6;
                    _AddNode.SelectedImageIndex = 6;
                    // A pasted area can already hold elements. Its child nodes are built here,
                    // before the area node goes into the tree.
                    if (ConstPara.C_ActArea.DataNum > 0)
                    {
                        //如果是复制/粘贴过来加载，则要检测子层
                        RefreshActListtvw(ConstPara.C_ActArea, _AddNode);
                    }
                    // New area nodes go under the current screen node, found by the name in key
                    // slot 0.
                    ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].Nodes.Add(_AddNode);
                    break;
                case ObjDataType.Elem:
                    // New elements default to 64x32, clamped to the screen size. A 48x16 screen
                    // gives a 48x16 element; a 128x64 screen keeps 64x32.
                    int w = 64;
                    int h = 32;
                    if (ConstPara.C_FileHeaer.FileHeaderWidth < 64)
                    {
                        w = ConstPara.C_FileHeaer.FileHeaderWidth;
                    }
                    if (ConstPara.C_FileHeaer.FileHeaderHeight < 32)
                    {
                        h = ConstPara.C_FileHeaer.FileHeaderHeight;
                    }
                    Size _Size = new Size(w, h);
                    if (objdata != null)
                    {
                        ConstPara.C_DataEntity = (DataEntity)objdata;
                    }
                    else
                    {
                        //新建实体对象，用传入的地方进行实体区分
                        int index = ConstPara.C_ActArea.GetDataIndex();
                        ConstPara.C_DataEntity = new DataEntity(index, (DataEntity.EntityType)subtype, new Point(0, 0), _Size);//生成对应类型的实体对象
                    }
                    // Each element gets a record description keyed by its index string.
                    // `FindObjData` later pairs the record with the element by that string.
                    int inindex = ConstPara.C_DataEntity.DataEntityIndex;
                    ConstPara.C_RecordDesc = new RecordDescription(inindex.ToString());
                    ConstPara.C_ActArea.DataAdd(ConstPara.C_DataEntity);//保存至节目域
                    ConstPara.C_ActArea.RecordAdd(ConstPara.C_RecordDesc);
                    // Adding an element can make it cover another element, so the area's overlap
                    // flag is recomputed here.
                    CheckOverlap();
                    _AddNode.Name = ConstPara.C_DataEntity.DataEntityIndex.ToString();
                    _AddNode.Text = ConstPara.C_DataEntity.DataEntityName;
                    // Image indexes follow the element type. MText and Table share icon 9. Each
                    // plain type and its F70W variant share an icon. An unlisted type keeps the
                    // node's default image.
                    switch (ConstPara.C_DataEntity.DataEntityType)
                    {
                        case DataEntity.EntityType.SText:
                            _AddNode.ImageIndex = 8;
                            _AddNode.SelectedImageIndex = 8;
                            break;
                        case DataEntity.EntityType.MText:
                            _AddNode.ImageIndex = 9;
                            _AddNode.SelectedImageIndex = 9;
                            break;
                        case DataEntity.EntityType.Pict:
                            _AddNode.ImageIndex = 10;
                            _AddNode.SelectedImageIndex = 10;
                            break;
                        case DataEntity.EntityType.Cart:
                            _AddNode.ImageIndex = 7;
                            _AddNode.SelectedImageIndex = 7;
                            break;
                        case DataEntity.EntityType.Time:
                        case DataEntity.EntityType.F70WTime:
                            _AddNode.ImageIndex = 11;
                            _AddNode.SelectedImageIndex = 11;
                            break;
                        case DataEntity.EntityType.Clock:
                        case DataEntity.EntityType.F70WClock:
                            _AddNode.ImageIndex = 12;
                            _AddNode.SelectedImageIndex = 12;
                            break;
                        case DataEntity.EntityType.Timer:
                        case DataEntity.EntityType.F70WTimer:
                            _AddNode.ImageIndex = 13;
                            _AddNode.SelectedImageIndex = 13;
                            break;
                        case DataEntity.EntityType.Table:
                            _AddNode.ImageIndex = 9;
                            _AddNode.SelectedImageIndex = 9;
                            break;
                        case DataEntity.EntityType.Lunar:
                            _AddNode.ImageIndex = 15;
                            _AddNode.SelectedImageIndex = 15;
                            break;
                        case DataEntity.EntityType.Temperature:
                            _AddNode.ImageIndex = 14;
                            _AddNode.SelectedImageIndex = 14;
                            break;
                    }
                    // The element node goes under the current area node, which needs both key
                    // slots 0 and 1 to name existing nodes. When an element is selected, slot 1
                    // still names its parent area, so the element lands beside it.
                    ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].Nodes[ConstPara.C_NowNodeKey[1]].Nodes.Add(_AddNode);
                    break;
                case ObjDataType.ObjData:
                    break;
                default:
                    break;
            }
            // Selecting the new node makes it the current node. For the ObjData type no node was
            // added, yet this still selects the empty node.
            ScrListtvw.SelectedNode = _AddNode;
        }

        //删除选定的条目
        private void DelObjData()
        {
            string strMessage = string.Empty;
            System.Text.StringBuilder nValue = new System.Text.StringBuilder(255);
            // The culture name is read but not used anywhere in this method.
            string cultname = System.Windows.Forms.Application.CurrentCulture.CompareInfo.Name;
            string key = ConstPara.C_NowNodeKey[3];
            switch (key)
            {
                case "0":
                    //不允许删除所在屏幕根
                    return;
                case "1":
                    //删除当前节目域
                    SystemAPI.GetPrivateProfileString("Message", "Message_DelAct", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile);
                    strMessage = nValue.ToString();
                    if (UserAPI.ShowWarning(strMessage) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    ConstPara.C_IsProjEdit = true;
                    // Removing the area from the model removes its elements with it. The tree node
                    // is removed by the area's index name, which takes its child nodes along.
                    ConstPara.C_FileData.DelAct(ConstPara.C_ActArea);
                    this.ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].Nodes.RemoveByKey(ConstPara.C_NowNodeKey[1]);
                    break;
                case "2":
                    // The warning text depends on the element type. A type with no case leaves the
                    // message empty, but the confirmation is still shown.
                    switch (ConstPara.C_DataEntity.DataEntityType)
                    {
                        case DataEntity.EntityType.SText:
                            SystemAPI.GetPrivateProfileString("Message", "Message_DelSte", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile);
                            strMessage = nValue.ToString();
                            break;
                        case DataEntity.EntityType.MText:
                            SystemAPI.GetPrivateProfileString("Message", "Message_DelMte", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile);
                            strMessage = nValue.ToString();
                            break;
                        case DataEntity.EntityType.Pict:
                            SystemAPI.GetPrivateProfileString("Message", "Message_DelPic", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile);
                            strMessage = nValue.ToString();
                            break;
                        case DataEntity.EntityType.Cart:
                            SystemAPI.GetPrivateProfileString("Message", "Message_DelCar", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile);
                            strMessage = nValue.ToString();
                            break;
                        case DataEntity.EntityType.Time:
                        case DataEntity.EntityType.F70WTime:
                            SystemAPI.GetPrivateProfileString("Message", "Message_DelTim", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile);
                            strMessage = nValue.ToString();
                            break;
                        case DataEntity.EntityType.Clock:
                        case DataEntity.EntityType.F70WClock:
                            SystemAPI.GetPrivateProfileString("Message", "Message_DelClo", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile);
                            strMessage = nValue.ToString();
                            break;
                        case DataEntity.EntityType.Timer:
                        case DataEntity.EntityType.F70WTimer:
                            SystemAPI.GetPrivateProfileString("Message", "Message_DelTir", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile);
                            strMessage = nValue.ToString();
                            break;
                        case DataEntity.EntityType.Table:
                            SystemAPI.GetPrivateProfileString("Message", "Message_DelTab", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile);
                            strMessage = nValue.ToString();
                            break;
                        case DataEntity.EntityType.Temperature:
                            SystemAPI.GetPrivateProfileString("Message", "Message_DelTem", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile);
                            strMessage = nValue.ToString();
                            break;
                        case DataEntity.EntityType.Lunar:
                            SystemAPI.GetPrivateProfileString("Message", "Message_DelLun", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile);
                            strMessage = nValue.ToString();
                            break;
                        default:
                            break;
                    }
                    if (UserAPI.ShowWarning(strMessage) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    ConstPara.C_IsProjEdit = true;
                    // The element is removed from the current area's data only. Its record
                    // description is not removed here.
                    ConstPara.C_ActArea.DataRemove(ConstPara.C_DataEntity);
                    this.ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].Nodes[ConstPara.C_NowNodeKey[1]].Nodes.RemoveByKey(ConstPara.C_NowNodeKey[2]);
                    // The overlap flag is recomputed because the removed element may have been the
                    // one overlapping another.
                    CheckOverlap();
                    break;
                default:
                    break;
            }
            // Windows selects a neighbouring node when the selected one is removed, which shows
            // its panel and redraws the canvas; Mono can leave no node selected, so the parent is.
            if (this.ScrListtvw.SelectedNode == null)
            {
                // After an element is deleted the parent area is selected; after an area is
                // deleted the screen is selected.
                this.ScrListtvw.SelectedNode = key == "2" ? this.ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].Nodes[ConstPara.C_NowNodeKey[1]] : this.ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]];
            }
        }

        //复制条目
        private void CopyObjData()
        {
            TelveNo.F60.UserFace.TriStateTreeNode node = (TelveNo.F60.UserFace.TriStateTreeNode)this.ScrListtvw.SelectedNode;
            if (node != null)
            {
                // The screen colour and size are recorded so that a paste is accepted only on a
                // screen with the same colour and the same width and height.
                ConstPara.C_Clipboard = new ProjClipboard(ConstPara.C_FileHeaer.FileHeaderColor, new Size(ConstPara.C_FileHeaer.FileHeaderWidth, ConstPara.C_FileHeaer.FileHeaderHeight));
                System.IO.MemoryStream ms = new System.IO.MemoryStream();//内存流Stream对象
                // A binary serialize and deserialize round trip gives a deep copy. Later edits to
                // the current area or element do not change what was copied.
                System.Runtime.Serialization.IFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();//二进制对象序列化格式
                switch (ConstPara.C_NowNodeType)
                {
                    case ProjElemType.Act:
                        bf.Serialize(ms, ConstPara.C_ActArea);
                        break;
                    case ProjElemType.SText:
                    case ProjElemType.MText:
                    case ProjElemType.Pict:
                    case ProjElemType.Cart:
                    case ProjElemType.Table:
                    case ProjElemType.Time:
                    case ProjElemType.F70WTime:
                    case ProjElemType.Clock:
                    case ProjElemType.F70WClock:
                    case ProjElemType.Timer:
                    case ProjElemType.F70WTimer:
                    case ProjElemType.Lunar:
                    case ProjElemType.Tempe:
                        bf.Serialize(ms, ConstPara.C_DataEntity);
                        break;
                }
                // The stream is rewound to the start so deserialization reads the bytes just
                // written.
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                // `ClipType` records the node type so a paste knows whether to cast the snapshot
                // to `ActArea` or to `DataEntity`.
                ConstPara.C_Clipboard.ClipType = ConstPara.C_NowNodeType;
                ConstPara.C_Clipboard.ClipData = bf.Deserialize(ms);
                ms.Close();
            }
            return;
        }

        //粘贴条目
        private void PasteObjData()
        {
            TelveNo.F60.UserFace.TriStateTreeNode node = (TelveNo.F60.UserFace.TriStateTreeNode)this.ScrListtvw.SelectedNode;
            if (node != null)
            {
                // The paste goes ahead only if something was copied and the target screen has the
                // same colour and size as the source. Otherwise nothing happens and no message is
                // shown.
                if (ConstPara.C_Clipboard.ClipData != null && ConstPara.C_Clipboard.ScrLedColor == ConstPara.C_FileHeaer.FileHeaderColor && ConstPara.C_Clipboard.ScrLedSize.Equals(new Size(ConstPara.C_FileHeaer.FileHeaderWidth, ConstPara.C_FileHeaer.FileHeaderHeight)))
                {
                    string strNewName = "";
                    System.Text.StringBuilder nValue = new System.Text.StringBuilder(255);
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();//内存流Stream对象
                    System.Runtime.Serialization.IFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();//二进制对象序列化格式
                    // The stored snapshot is cloned again by a serialize and deserialize round
                    // trip. Each paste then gets its own object graph, and the same clip can be
                    // pasted many times.
                    bf.Serialize(ms, ConstPara.C_Clipboard.ClipData);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    switch (ConstPara.C_Clipboard.ClipType)
                    {
                        case ProjElemType.Act:
                            SystemAPI.GetPrivateProfileString("Title", "Title_DescProg", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile);
                            // The name suffix and the new index come from two separate
                            // `GetActIndex` calls. Both calls come before `AddObjData` adds the
                            // area.
                            strNewName = nValue + "-" + ConstPara.C_FileData.GetActIndex().ToString();
                            ActArea pastedAct = (ActArea)bf.Deserialize(ms);
                            // The pasted area keeps its elements and their indexes; only the area
                            // itself is renumbered and renamed.
                            pastedAct.ActAreaIndex = ConstPara.C_FileData.GetActIndex();
                            pastedAct.ActAreaName = strNewName;
                            AddObjData(ObjDataType.Act, ObjElemType.NULL, pastedAct);
                            break;
                        case ProjElemType.SText:
                        case ProjElemType.MText:
                        case ProjElemType.Pict:
                        case ProjElemType.Cart:
                        case ProjElemType.Table:
                        case ProjElemType.Time:
                        case ProjElemType.F70WTime:
                        case ProjElemType.Clock:
                        case ProjElemType.F70WClock:
                        case ProjElemType.Timer:
                        case ProjElemType.F70WTimer:
                        case ProjElemType.Lunar:
                        case ProjElemType.Tempe:
                            DataEntity pastedElem = (DataEntity)bf.Deserialize(ms);
                            // The element gets the next index of the current area, so pasting into
                            // an area that already holds the source element does not reuse that
                            // element's number.
                            pastedElem.DataEntityIndex = ConstPara.C_ActArea.GetDataIndex();
                            // The name prefix is looked up by clipboard type, with F70W variants
                            // sharing their plain type's prefix. The result looks like "prefix-5"
                            // for index 5.
                            switch (ConstPara.C_Clipboard.ClipType)
                            {
                                case ProjElemType.SText:
                                    SystemAPI.GetPrivateProfileString("Title", "Title_DescSText", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile); break;
                                case ProjElemType.MText:
                                    SystemAPI.GetPrivateProfileString("Title", "Title_DescMText", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile); break;
                                case ProjElemType.Pict:
                                    SystemAPI.GetPrivateProfileString("Title", "Title_DescPict", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile); break;
                                case ProjElemType.Cart:
                                    SystemAPI.GetPrivateProfileString("Title", "Title_DescCart", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile); break;
                                case ProjElemType.Time:
                                case ProjElemType.F70WTime:
                                    SystemAPI.GetPrivateProfileString("Title", "Title_DescTime", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile); break;
                                case ProjElemType.Clock:
                                case ProjElemType.F70WClock:
                                    SystemAPI.GetPrivateProfileString("Title", "Title_DescCloc", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile); break;
                                case ProjElemType.Timer:
                                case ProjElemType.F70WTimer:
                                    SystemAPI.GetPrivateProfileString("Title", "Title_DescTimer", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile); break;
                                case ProjElemType.Table:
                                    SystemAPI.GetPrivateProfileString("Title", "Title_DescTable", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile); break;
                                case ProjElemType.Tempe:
                                    SystemAPI.GetPrivateProfileString("Title", "Title_DescTemper", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile); break;
                                case ProjElemType.Lunar:
                                    SystemAPI.GetPrivateProfileString("Title", "Title_DescLunar", "unknow", nValue, nValue.Capacity, ConstPara.LanguageFile); break;
                            }
                            strNewName = nValue.ToString();
                            pastedElem.DataEntityName = strNewName + "-" + pastedElem.DataEntityIndex.ToString();
                            // `AddObjData` builds the record description and the tree node from
                            // the index and name set just above.
                            AddObjData(ObjDataType.Elem, ObjElemType.NULL, pastedElem);
                            CheckOverlap();
                            break;
                    }
                    ms.Close();
                }
            }
        }

        //检查当前节目区是否存在互相叠加的子层条目
        private void CheckOverlap()
        {
            if (ConstPara.C_ActArea.Data.Count > 0)
            {
                bool isover = false;
                System.Drawing.Rectangle _Rect = new Rectangle();
                // Each pair is tested once, because j starts after i. Rectangles that only share
                // an edge do not count: (0,0,64,32) and (64,0,64,32) do not intersect, while
                // (0,0,64,32) and (32,16,64,32) do.
                for (int i = 0; i < ConstPara.C_ActArea.DataNum; i++)
                {
                    // `DoEvents` processes pending window messages on every iteration, so the UI
                    // keeps responding while the nested loops run.
                    System.Windows.Forms.Application.DoEvents();
                    System.Type _Type = ConstPara.C_ActArea.Data[i].GetType();
                    // Items are matched by runtime type name, so only objects whose type is named
                    // exactly "DataEntity" take part in the check.
                    if (_Type.Name == "DataEntity")
                    {
                        DataEntity _DataEntity = (DataEntity)ConstPara.C_ActArea.Data[i];
                        _Rect = new System.Drawing.Rectangle(_DataEntity.DataEntityLocation, _DataEntity.DataEntitySize);
                        for (int j = i + 1; j < ConstPara.C_ActArea.DataNum; j++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            System.Type _Typej = ConstPara.C_ActArea.Data[j].GetType();
                            if (_Typej.Name == "DataEntity")
                            {
                                DataEntity _DataEntityj = (DataEntity)ConstPara.C_ActArea.Data[j];
                                isover = _Rect.IntersectsWith(new System.Drawing.Rectangle(_DataEntityj.DataEntityLocation, _DataEntityj.DataEntitySize));
                                if (isover)
                                {
                                    break;
                                }
                            }
                        }
                        if (isover)
                        {
                            break;
                        }
                    }
                }
                // The result is stored on the area, and `IsExistOverlap` later reads it for the
                // whole screen.
                ConstPara.C_ActArea.IsOverlap = isover;
            }
        }

        //检查当前节目是否使用边框，使用就检查所有元素的坐标属性，如果不对就重设
        private void ReDrawIllegal()
        {
            if (!ConstPara.C_ActArea.IsUseBorder)
            {
                return;
            }
            // Worked example for a 128x32 screen with border width 2: the allowed x range is 2 to
            // 126 and the y range is 2 to 30.
            int lx = ConstPara.C_ActArea.BorderEff.s_width;
            int ty = ConstPara.C_ActArea.BorderEff.s_width;
            int rx = ConstPara.C_FileHeaer.FileHeaderWidth - ConstPara.C_ActArea.BorderEff.s_width;
            int by = ConstPara.C_FileHeaer.FileHeaderHeight - ConstPara.C_ActArea.BorderEff.s_width;
            if (ConstPara.C_ActArea.Data.Count > 0)
            {
                for (int i = 0; i < ConstPara.C_ActArea.DataNum; i++)
                {
                    //遍历边框有效区，只要数值不对，就矫正值
                    System.Type _Type = ConstPara.C_ActArea.Data[i].GetType();
                    if (_Type.Name == "DataEntity")
                    {
                        DataEntity _Data = (DataEntity)ConstPara.C_ActArea.Data[i];
                        // The left and top edges are clamped first. An element at (100,0) sized
                        // 40x16 moves to (100,2).
                        if (_Data.DataEntityLocation.X < lx)
                        {
                            _Data.DataEntityLocation = new Point(lx, _Data.DataEntityLocation.Y);
                        }
                        if (_Data.DataEntityLocation.Y < ty)
                        {
                            _Data.DataEntityLocation = new Point(_Data.DataEntityLocation.X, ty);
                        }
                        // Past the right edge, the element moves to the left border and its width
                        // is cut to fit. For the element above, 100+40=140>126, so it moves to
                        // (2,2) with width 126-2=124.
                        if (_Data.DataEntityLocation.X + _Data.DataEntitySize.Width > rx)
                        {
                            _Data.DataEntityLocation = new Point(lx, _Data.DataEntityLocation.Y);
                            _Data.DataEntitySize = new Size(rx - _Data.DataEntityLocation.X, _Data.DataEntitySize.Height);
                        }
                        // The bottom edge is handled the same way: the element moves to the top
                        // border and its height becomes by minus ty.
                        if (_Data.DataEntityLocation.Y + _Data.DataEntitySize.Height > by)
                        {
                            _Data.DataEntityLocation = new Point(_Data.DataEntityLocation.X, ty);
                            _Data.DataEntitySize = new Size(_Data.DataEntitySize.Width, by - _Data.DataEntityLocation.Y);
                        }
                    }
                }
            }
            // The redraw and preview refresh run once, after every element has been adjusted.
            ReDrawAct(true);
            ShowPreviewForm();
        }

        //整屏是否存在叠加
        private bool IsExistOverlap()
        {
            bool isexist = false;
            if (ConstPara.C_FileData.ActAreaList.Count > 0)
            {
                for (int i = 0; i < ConstPara.C_FileData.ActAreaList.Count; i++)
                {
                    ActArea _nowAct = (ActArea)ConstPara.C_FileData.ActAreaList[i];
                    if (_nowAct.IsOverlap)
                    {
                        return true;
                    }
                }
            }
            return isexist;
        }

        //是否存在空的Act/Elem
        private bool IsExistNullAct()
        {
            bool isexist = false;
            if (ConstPara.C_FileData.ActAreaList.Count > 0)
            {
                for (int i = 0; i < ConstPara.C_FileData.ActAreaList.Count; i++)
                {
                    ActArea _nowAct = (ActArea)ConstPara.C_FileData.ActAreaList[i];
                    if (_nowAct.Data.Count <= 0 || _nowAct.Record.Count <= 0)
                    {
                        return true;
                    }
                }
            }
            return isexist;
        }

        //检查节目中是否存在不匹配"节目"文件的Cart文件
        private bool IxExistCartfile()
        {
            bool isexist = false;
            DataEntity _de = null;
            if (ConstPara.C_FileData.ActAreaList.Count > 0)
            {
                for (int aa = 0; aa < ConstPara.C_FileData.ActAreaList.Count; aa++)
                {
                    ActArea _nowAct = (ActArea)ConstPara.C_FileData.ActAreaList[aa];
                    int dd = _nowAct.Data.Count;
                    for (int i = 0; i < dd; i++)
                    {
                        System.Type _Type = _nowAct.Data[i].GetType();
                        _de = (DataEntity)_nowAct.Data[i];
                        if (_Type.Name == "DataEntity")
                        {
                            string filen;
                            switch (_de.DataEntityType)
                            {
                                case DataEntity.EntityType.Cart:
                                    DataEntityParaObj.CartParaObj _po = (DataEntityParaObj.CartParaObj)_de.DataEntityObj;
                                    filen = ProjApplication.ProjResource + _de.DataEntityStr;
                                    if (!System.IO.File.Exists(filen))
                                    {
                                        isexist = true;
                                    }
                                    break;
                            }
                        }
                        // The early breaks end both loops once a missing file has been found.
                        if (isexist)
                        {
                            break;
                        }
                    }
                    if (isexist)
                    {
                        break;
                    }
                }
            }
            return isexist;
        }

        //根据当前节点键值查找对应的屏、节目和元素
        private void FindObjData()
        { 
            if (ConstPara.C_NowNodeKey[0] != null)
            {
                foreach (object p in ConstPara.C_AppProj.ProjScrData)
                {
                    ProjFormat.ProjElem _Elem = (ProjFormat.ProjElem)p;
                    int kk = _Elem.ProjHeader.FileHeaderIndex;
                    // Screens are matched by comparing the header index, as a string, with the
                    // node name in key slot 0.
                    if (kk.ToString() == ConstPara.C_NowNodeKey[0])
                    {
                        ConstPara.C_FileHeaer = _Elem.ProjHeader;
                        ConstPara.C_FileData = _Elem.ProjData;
                        //是否选择CART
                        CartXMLOperation.GetCartValue(ConstPara.C_FileHeaer.FileHeaderCard);
                        if (CartXMLOperation.CartCurrent.Index < 100)
                        {
                            //是fm卡
                            ConstPara.C_UnitConfig = UnitXMLOperation.GetCurUnit(ConstPara.C_FileHeaer.FileHeaderUnit, ConstPara.C_AllUnitConf);
                        }
                        else
                        {
                            //是f70w卡
                            ConstPara.C_UnitConfig = UnitXMLOperation.GetCurUnit(ConstPara.C_FileHeaer.FileHeaderUnit, ConstPara.C_AllUnitConfW);
                        }
                        break;
                    }
                }
            }
            if (ConstPara.C_NowNodeKey[1] != null)
            {
                foreach (var h in ConstPara.C_FileData.ActAreaList)
                {
                    ActArea _Act = (ActArea)h;
                    int pp = _Act.ActAreaIndex;
                    if (pp.ToString() == ConstPara.C_NowNodeKey[1])
                    {
                        ConstPara.C_ActArea = _Act;
                        break;
                    }
                }
            }
            if (ConstPara.C_NowNodeKey[2] != null)
            {
                // The element is looked up in `C_ActArea`, so key slot 1 must already have been
                // resolved to the right area.
                foreach (var k in ConstPara.C_ActArea.Data)
                {
                    System.Type _Type = k.GetType();
                    if (_Type.Name == "DataEntity")
                    {
                        DataEntity _Data = (DataEntity)k;
                        int gg = _Data.DataEntityIndex;
                        if (gg.ToString() == ConstPara.C_NowNodeKey[2])
                        {
                            ConstPara.C_DataEntity = _Data;
                            foreach (var n in ConstPara.C_ActArea.Record)
                            {
                                RecordDescription _RecordDes = (RecordDescription)n;
                                // The record is paired with the element through its mark string,
                                // which `AddObjData` creates from the same index string.
                                if (_RecordDes.RecordDescriptionMark == _Data.DataEntityIndex.ToString())
                                {
                                    ConstPara.C_RecordDesc = _RecordDes;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
        }

        //取得节点类型
        private void CheckElemType()
        {
            try
            {
                // A non-numeric key makes `Convert` throw. The empty catch then skips everything
                // after it, including `SelAttrControl`.
                int nkey = Convert.ToInt32(ConstPara.C_NowNodeKey[3]);
                if (nkey == 0)
                {
                    ConstPara.C_NowNodeType = ProjElemType.Scr;
                    ConstPara.C_ActArea = null;
                    ConstPara.C_DataEntity = null;
                }
                if (nkey == 1)
                {
                    ConstPara.C_NowNodeType = ProjElemType.Act;
                    ConstPara.C_DataEntity = null;
                }
                if (nkey == 2)
                {
                    // Element types map one to one to node types, with `Temperature` mapping to
                    // `Tempe`. A type with no case leaves the previous node type in place.
                    switch (ConstPara.C_DataEntity.DataEntityType)
                    {
                        case DataEntity.EntityType.SText:
                            ConstPara.C_NowNodeType = ProjElemType.SText;
                            break;
                        case DataEntity.EntityType.MText:
                            ConstPara.C_NowNodeType = ProjElemType.MText;
                            break;
                        case DataEntity.EntityType.Pict:
                            ConstPara.C_NowNodeType = ProjElemType.Pict;
                            break;
                        case DataEntity.EntityType.Cart:
                            ConstPara.C_NowNodeType = ProjElemType.Cart;
                            break;
                        case DataEntity.EntityType.Time:
                            ConstPara.C_NowNodeType = ProjElemType.Time;
                            break;
                        case DataEntity.EntityType.F70WTime:
                            ConstPara.C_NowNodeType = ProjElemType.F70WTime;
                            break;
                        case DataEntity.EntityType.Clock:
                            ConstPara.C_NowNodeType = ProjElemType.Clock;
                            break;
                        case DataEntity.EntityType.F70WClock:
                            ConstPara.C_NowNodeType = ProjElemType.F70WClock;
                            break;
                        case DataEntity.EntityType.Timer:
                            ConstPara.C_NowNodeType = ProjElemType.Timer;
                            break;
                        case DataEntity.EntityType.F70WTimer:
                            ConstPara.C_NowNodeType = ProjElemType.F70WTimer;
                            break;
                        case DataEntity.EntityType.Table:
                            ConstPara.C_NowNodeType = ProjElemType.Table;
                            break;
                        case DataEntity.EntityType.Lunar:
                            ConstPara.C_NowNodeType = ProjElemType.Lunar;
                            break;
                        case DataEntity.EntityType.Temperature:
                            ConstPara.C_NowNodeType = ProjElemType.Tempe;
                            break;
                    }
                }
                SelAttrControl();
            }
            catch (Exception) { }
        }

        //显示鼠标右键菜单
        private void RightClickTreeView()
        {
            CheckElemType();
            switch (ConstPara.C_NowNodeType)
            {
                case ProjElemType.Scr:
                    //右键点击屏，不选择
                    this.ScrListtvw.ContextMenuStrip = Scrcms;
                    break;
                case ProjElemType.Act:
                    //右键点击节目，可选粘贴
                    this.ScrListtvw.ContextMenuStrip = Actcms;
                    break;
                case ProjElemType.SText:
                case ProjElemType.MText:
                case ProjElemType.Table:
                    //右键点击文本,可选编辑插入项
                    this.ScrListtvw.ContextMenuStrip = Textcms;
                    break;
                case ProjElemType.Pict:
                case ProjElemType.Cart:
                    //右键点击图片,可选编辑图片
                    this.ScrListtvw.ContextMenuStrip = Pictcms;
                    break;
                case ProjElemType.Time:
                case ProjElemType.F70WTime:
                case ProjElemType.Clock:
                case ProjElemType.F70WClock:
                case ProjElemType.Timer:
                case ProjElemType.F70WTimer:
                case ProjElemType.Lunar:
                case ProjElemType.Tempe:
                    //右键点击时间日期，使用节目菜单
                    this.ScrListtvw.ContextMenuStrip = Actcms;
                    break;
            }
        }

        /// <summary>
        /// 刷新项目列表树视图的显示图标
        /// 重新把老的选中图标改叫没有选中的命令/选中图标，并征对新的选中图标修改成选中
        /// </summary>
        private void RefreshIcoListtvw()
        {
            // Screen icons come in pairs: the even image (0, 2, 4) marks the current screen and
            // the following odd image (1, 3, 5) marks the others. This loop first puts every root
            // node on its odd image.
            foreach (System.Windows.Forms.TreeNode p in ScrListtvw.Nodes)
            {
                int kk = p.ImageIndex;
                switch (kk)
                {
                    case 0:
                        p.ImageIndex = 1;
                        break;
                    case 2:
                        p.ImageIndex = 3;
                        break;
                    case 4:
                        p.ImageIndex = 5;
                        break;
                }
            }
            // Only the screen named in key slot 0 is switched back to its even image.
            switch (ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].ImageIndex)
            {
                case 1:
                    ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].ImageIndex = 0;
                    break;
                case 3:
                    ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].ImageIndex = 2;
                    break;
                case 5:
                    ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].ImageIndex = 4;
                    break;
            }
        }

        /// <summary>
        /// 刷新项目列表树视图
        /// </summary>
        private void RefreshProjListtvw()
        {
            // Clearing first ensures nodes are not duplicated when the tree is rebuilt.
            ScrListtvw.Nodes.Clear();
            int count = ConstPara.C_AppProj.ProjScrData.Count;
            ProjFormat.ProjElem nodeElem = new ProjFormat.ProjElem();
            System.Windows.Forms.TreeNode nodeTv = new System.Windows.Forms.TreeNode();
            for (int i = 0; i < count; i++)
            {
                nodeElem = ((ProjFormat.ProjElem)ConstPara.C_AppProj.ProjScrData[i]);
                RefreshScrListtvw(nodeElem);
            }
        }

        //刷新屏幕列表树视图
        private void RefreshScrListtvw(ProjFormat.ProjElem elem)
        {
            TelveNo.F60.UserFace.TriStateTreeNode _ScrNode = new TelveNo.F60.UserFace.TriStateTreeNode();

            _ScrNode.Name = elem.ProjHeader.FileHeaderIndex.ToString();
            _ScrNode.Text = elem.ProjHeader.FileHeaderName;

            // The colour string in the header picks the icon pair: the odd image when not selected
            // and the even image when selected. Any other colour value leaves the default image.
            switch (elem.ProjHeader.FileHeaderColor)
            {
                case "单色":
                    _ScrNode.ImageIndex = 1;
                    _ScrNode.SelectedImageIndex = 0;
                    break;
                case "双色":
                    _ScrNode.ImageIndex = 3;
                    _ScrNode.SelectedImageIndex = 2;
                    break;
                case "彩色":
                    _ScrNode.ImageIndex = 5;
                    _ScrNode.SelectedImageIndex = 4;
                    break;
            }
            ScrListtvw.Nodes.Add(_ScrNode);
            int dd = elem.ProjData.ActAreaList.Count;
            for (int i = 0; i < dd; i++)
            {
                TelveNo.F60.UserFace.TriStateTreeNode _ActNode = new TelveNo.F60.UserFace.TriStateTreeNode();
                ActArea _Act = (ActArea)elem.ProjData.ActAreaList[i];
                _ActNode.Name = _Act.ActAreaIndex.ToString();
                _ActNode.Text = _Act.ActAreaName;
                _ActNode.ImageIndex = 6;
                _ActNode.SelectedImageIndex = 6;
                _ScrNode.Nodes.Add(_ActNode);
                // Elements are added under the area node after that node is attached to the screen
                // node.
                RefreshActListtvw(_Act, _ActNode);
            }
            // The first screen becomes current only when no header is set yet, and it loads the
            // unit configuration the same way `FindObjData` does.
            if (ConstPara.C_FileHeaer == null)
            {
                ConstPara.C_FileHeaer = elem.ProjHeader;
                ConstPara.C_FileData = elem.ProjData;
                //是否选择CART
                CartXMLOperation.GetCartValue(ConstPara.C_FileHeaer.FileHeaderCard);
                if (CartXMLOperation.CartCurrent.Index < 100)
                {
                    //是fm卡
                    ConstPara.C_UnitConfig = UnitXMLOperation.GetCurUnit(ConstPara.C_FileHeaer.FileHeaderUnit, ConstPara.C_AllUnitConf);
                }
                else
                {
                    //是f70w卡
                    ConstPara.C_UnitConfig = UnitXMLOperation.GetCurUnit(ConstPara.C_FileHeaer.FileHeaderUnit, ConstPara.C_AllUnitConfW);
                }
            }
            // Only the current screen is selected and expanded. Its first area is selected if it
            // has one; otherwise the screen node itself is selected.
            if (elem.ProjHeader.FileHeaderIndex == ConstPara.C_FileHeaer.FileHeaderIndex)
            {
                // Key slot 0 is set to the screen's name so later lookups by key find this node.
                ConstPara.C_NowNodeKey[0] = _ScrNode.Name;
                if (_ScrNode.Nodes.Count > 0)
                {
                    ScrListtvw.SelectedNode = _ScrNode.Nodes[0];
                    SelScrNode = (TelveNo.F60.UserFace.TriStateTreeNode)_ScrNode.Nodes[0];
                }
                else
                {
                    ScrListtvw.SelectedNode = _ScrNode;
                    SelScrNode = _ScrNode;
                }
                _ScrNode.Expand();
            }
        }

    }
}
