/*
 * Keeps the main form's project tree, attribute panels, preview and toolbar in step with the
 * project element being edited. Every method reads shared static state in ConstPara: C_NowNodeType
 * picks the element kind, C_DataEntity and C_ActArea hold the selected element, and
 * C_FileHeaer.FileHeaderWCard picks the c-prefixed controls when true and the d-prefixed controls
 * when false. SelAttrControl shows one attribute panel for the current kind, and the text and
 * table dialogs raise AttrChangEvent into ShowPreviewForm, which rebuilds the element through
 * ReDrawDataEntity and then calls uRefresh. Geometry edits go through ChangeElemSize, which stores
 * the new rectangle, redraws, then has UserChangSize mark the project edited and check overlap.
 * SelScrToolBtnEnable sets toolbar and menu availability from the card model string in the file
 * header.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TelveNo.F60.UserForms;
using TelveNo.F60.UserControls;
using TelveNo.F60.UserControls.F70W;
using TelveNo.F60.UserControls.F70D;
using TelveNo.F60.UserFace;

namespace TelveNo.F60
{
    /// <summary>
    /// WinMainForm 的摘要说明。
    /// </summary>
    public partial class WinMainForm : System.Windows.Forms.Form
    {
        #region eventshandle

        /// <summary>
        /// Appends one child node per DataEntity in the area's Data list to actnode, in list order.
        /// It does not clear actnode's existing children first, so calling it twice for the same
        /// node duplicates the entries. An area whose list holds no DataEntity items adds nothing.
        /// </summary>
        private void RefreshActListtvw(ActArea act, TriStateTreeNode actnode)
        {
            // The count is read once before the loop, so the Data list must not change size while
            // the nodes are being built, or the indexing below can run past its end.
            int fCount = act.Data.Count;
            for (int i = 0; i < fCount; i++)
            {
                // A node is created for every item, but only items that pass the type check below
                // are added to the tree; the others are simply dropped.
                TriStateTreeNode achildnode = new TriStateTreeNode();
                Type typeValue = act.Data[i].GetType();
                // The match compares the simple runtime type name with a string instead of using a
                // type test, so only the exact class named DataEntity passes, not a subclass with
                // another name; the cast on the next line relies on this check.
                if (typeValue.Name == "DataEntity")
                {
                    DataEntity de = (DataEntity)act.Data[i];
                    // The node Name holds the entity index as text, so index 3 gives the key "3",
                    // while Text shows the entity's own name.
                    achildnode.Name = de.DataEntityIndex.ToString();
                    achildnode.Text = de.DataEntityName;
                    // Picks the node icon from the tree's image list by entity type. Some kinds
                    // share an icon: MText and Table both use 9, and Time, Clock and Timer each
                    // share one with their F70W variant. A type with no case keeps the node's
                    // default image index.
                    switch (de.DataEntityType)
                    {
                        case DataEntity.EntityType.SText:
                            achildnode.ImageIndex = 8;
                            achildnode.SelectedImageIndex = 8;
                            break;
                        case DataEntity.EntityType.MText:
                            achildnode.ImageIndex = 9;
                            achildnode.SelectedImageIndex = 9;
                            break;
                        case DataEntity.EntityType.Pict:
                            achildnode.ImageIndex = 10;
                            achildnode.SelectedImageIndex = 10;
                            break;
                        case DataEntity.EntityType.Cart:
                            achildnode.ImageIndex = 7;
                            achildnode.SelectedImageIndex = 7;
                            break;
                        case DataEntity.EntityType.Time:
                        case DataEntity.EntityType.F70WTime:
                            achildnode.ImageIndex = 11;
                            achildnode.SelectedImageIndex = 11;
                            break;
                        case DataEntity.EntityType.Clock:
                        case DataEntity.EntityType.F70WClock:
                            achildnode.ImageIndex = 12;
                            achildnode.SelectedImageIndex = 12;
                            break;
                        case DataEntity.EntityType.Timer:
                        case DataEntity.EntityType.F70WTimer:
                            achildnode.ImageIndex = 13;
                            achildnode.SelectedImageIndex = 13;
                            break;
                        case DataEntity.EntityType.Table:
                            achildnode.ImageIndex = 9;
                            achildnode.SelectedImageIndex = 9;
                            break;
                        case DataEntity.EntityType.Lunar:
                            achildnode.ImageIndex = 15;
                            achildnode.SelectedImageIndex = 15;
                            break;
                        case DataEntity.EntityType.Temperature:
                            achildnode.ImageIndex = 14;
                            achildnode.SelectedImageIndex = 14;
                            break;
                    }
                    actnode.Nodes.Add(achildnode);
                }
            }
        }
        /// <summary>
        /// 显示W卡系列文字属性编辑窗口
        /// </summary>
        private void ShowF70STextForm()
        {
            // A fresh RichEditForm is created on every call and prepared with ReDrawForm before it
            // is sized, placed and shown.
            RichEditForm m_RichEditForm = new RichEditForm();
            // Hooking ShowPreviewForm to the dialog's attribute event lets each change made in the
            // dialog redraw the selected element and refresh the main form while the modal dialog
            // is still open.
            m_RichEditForm.AttrChangEvent += new RichEditForm.AttrEventHandler(ShowPreviewForm);
            m_RichEditForm.ReDrawForm();
            // The width is raised by one pixel after ReDrawForm; the height stays as ReDrawForm
            // left it.
            m_RichEditForm.Size = new Size(m_RichEditForm.Width + 1, m_RichEditForm.Height);
            // The location is 5 pixels right of UserLocation.X and 5 pixels above panel5's top.
            // For example, UserLocation.X of 200 and panel5 at Y 120 give (205, 115). ShowDialog
            // with this form as owner then blocks until the dialog closes.
            m_RichEditForm.Location = new Point(UserLocation.X + 5, panel5.Location.Y - 5);
            m_RichEditForm.ShowDialog(this);
        }

        /// <summary>
        /// 显示W卡系列表格属性编辑窗口
        /// </summary>
        private void ShowF70STableForm()
        {
            // Same pattern as the rich text dialog: a new table form per call, ShowPreviewForm
            // hooked to its attribute event, ReDrawForm before display and the same placement
            // offset, but without the one-pixel width change.
            GridTableFrom m_GridTableFrom = new GridTableFrom();
            m_GridTableFrom.AttrChangEvent += new GridTableFrom.AttrEventHandler(ShowPreviewForm);
            m_GridTableFrom.ReDrawForm();
            m_GridTableFrom.Location = new Point(UserLocation.X + 5, panel5.Location.Y - 5);
            m_GridTableFrom.ShowDialog(this);
        }
        /// <summary>
        /// 显示图片控件
        /// </summary>
        private void ShowPictForm()
        {
            // Unlike the text and table dialogs, the picture dialog is the shared UserPictForm
            // instance, redrawn and shown again on each call, centered on screen and opened
            // without an owner. Its dialog result is ignored, so this path never sets C_IsProjEdit
            // itself.
            UserPictForm.ReDrawForm();
            UserPictForm.StartPosition = FormStartPosition.CenterScreen;
            UserPictForm.ShowDialog();
        }

        /// <summary>
        /// 显示动画控件
        /// </summary>
        private void ShowCartForm()
        {
            // Uses the shared UserCartForm instance, redrawn before each modal display and
            // centered on screen, in the same way as the picture dialog.
            UserCartForm.ReDrawForm();
            UserCartForm.StartPosition = FormStartPosition.CenterScreen;
            // The project is marked as edited only when the dialog returns OK. Cancelling or
            // closing the dialog leaves C_IsProjEdit unchanged.
            DialogResult userresult = UserCartForm.ShowDialog();
            if (userresult == DialogResult.OK)
            {
                ConstPara.C_IsProjEdit = true;
            }
        }

        /// <summary>
        /// Event target for the text and table dialogs and the redraw step of ChangeElemSize. It
        /// first rebuilds the current element and its view size through ReDrawDataEntity, then
        /// calls uRefresh, so the refresh always runs on the redrawn element.
        /// </summary>
        private void ShowPreviewForm()
        {
            ReDrawDataEntity();
            uRefresh();
        }

        /// <summary>
        /// 显示通用属性窗口
        /// </summary>
        private void ShowPreviewAttr()
        {
            // Rebuilds the current element's bitmap through its Init routine, adjusts the view
            // size of the matching panel, then calls uRefresh. It mirrors ReDrawDataEntity except
            // that text kinds get no RefreshRTF call here. Scr, and any kind without a case, goes
            // straight to uRefresh.
            switch (ConstPara.C_NowNodeType)
            {
                // ReDrawAct only does work when passed true, so for an Act node nothing is rebuilt
                // here and only the final uRefresh has an effect.
                case ProjElemType.Act:
                    ReDrawAct(false);
                    break;
                case ProjElemType.SText:
                    InitSTextBitmap(ConstPara.C_DataEntity);
                    // When FileHeaderWCard is false, MText, Table and Pict also resize dSubtitle1.
                    // This matches SelAttrControl, which shows that one d-prefixed panel for all
                    // four of these kinds.
                    if (ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        cSubtitle1.ChangViewSize();
                    }
                    else
                    {
                        dSubtitle1.ChangViewSize();
                    }
                    break;
                case ProjElemType.MText:
                    InitMTextBitmap(ConstPara.C_DataEntity);
                    if (ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        cText1.ChangViewSize();
                    }
                    else
                    {
                        dSubtitle1.ChangViewSize();
                    }
                    break;
                case ProjElemType.Table:
                    InitTableBitmap(ConstPara.C_DataEntity);
                    if (ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        cTable1.ChangViewSize();
                    }
                    else
                    {
                        dSubtitle1.ChangViewSize();
                    }
                    break;
                case ProjElemType.Pict:
                    InitPictBitmap(ConstPara.C_DataEntity);
                    if (ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        cPicture1.ChangViewSize();
                    }
                    else
                    {
                        dSubtitle1.ChangViewSize();
                    }
                    break;
                case ProjElemType.Cart:
                    InitCartBitmap(ConstPara.C_DataEntity);
                    if (ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        cCart1.ChangViewSize();
                    }
                    else
                    {
                        dCart1.ChangViewSize();
                    }
                    break;
                // Time, Clock and Timer always use d-prefixed panels, and their F70W variants use
                // c-prefixed ones, with no FileHeaderWCard check. Lunar and Tempe only have
                // c-prefixed panels.
                case ProjElemType.Time:
                    InitTimeBitmap(ConstPara.C_DataEntity);
                    dTime1.ChangViewSize();
                    break;
                case ProjElemType.F70WTime:
                    InitF70WTimeBitmap(ConstPara.C_DataEntity);
                    cTime1.ChangViewSize();
                    break;
                case ProjElemType.Clock:
                    InitClockBitmap(ConstPara.C_DataEntity);
                    dClock1.ChangViewSize();
                    break;
                case ProjElemType.F70WClock:
                    InitF70WClockBitmap(ConstPara.C_DataEntity);
                    cClock1.ChangViewSize();
                    break;
                case ProjElemType.Timer:
                    InitTimerBitmap(ConstPara.C_DataEntity);
                    dTimer1.ChangViewSize();
                    break;
                case ProjElemType.F70WTimer:
                    InitF70WTimerBitmap(ConstPara.C_DataEntity);
                    cTimer1.ChangViewSize();
                    break;
                case ProjElemType.Lunar:
                    InitLunarBitmap(ConstPara.C_DataEntity);
                    cLunar1.ChangViewSize();
                    break;
                case ProjElemType.Tempe:
                    InitTemperBitmap(ConstPara.C_DataEntity);
                    cTemperature1.ChangViewSize();
                    break;
            }
            uRefresh();
        }

        /// <summary>
        /// Shows exactly one attribute panel for C_NowNodeType. Every panel is hidden first, so
        /// moving from one element kind to another never leaves the previous panel visible. A kind
        /// with no case leaves all panels hidden. The chosen panel is refreshed with ControlRefresh
        /// before it is docked to fill its parent and made visible.
        /// </summary>
        private void SelAttrControl()
        {
            dScreen1.Visible = false;
            dProgram1.Visible = false;
            dCart1.Visible = false;
            dTime1.Visible = false;
            dClock1.Visible = false;
            dTimer1.Visible = false;
            dSubtitle1.Visible = false;

            cScreen1.Visible = false;
            cProgram1.Visible = false;
            cSubtitle1.Visible = false;
            cText1.Visible = false;
            cTable1.Visible = false;
            cPicture1.Visible = false;
            cCart1.Visible = false;
            cClock1.Visible = false;
            cTime1.Visible = false;
            cTimer1.Visible = false;
            cLunar1.Visible = false;
            cTemperature1.Visible = false;

            // Scr, Act, SText, MText, Table, Pict and Cart choose their side from FileHeaderWCard,
            // with false selecting the d-prefixed panel. In the d branch, MText, Table and Pict
            // reuse dSubtitle1, so that one panel serves four element kinds.
            switch (ConstPara.C_NowNodeType)
            {
                case ProjElemType.Scr:
                    if (!ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        dScreen1.ControlRefresh();
                        dScreen1.Dock = DockStyle.Fill;
                        dScreen1.Visible = true;
                    }
                    else
                    {
                        cScreen1.ControlRefresh();
                        cScreen1.Dock = DockStyle.Fill;
                        cScreen1.Visible = true;
                    }

                    break;
                case ProjElemType.Act:
                    if (!ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        dProgram1.ControlRefresh();
                        dProgram1.Dock = DockStyle.Fill;
                        dProgram1.Visible = true;
                    }
                    else
                    {
                        cProgram1.ControlRefresh();
                        cProgram1.Dock = DockStyle.Fill;
                        cProgram1.Visible = true;
                    }
                    break;
                case ProjElemType.SText:
                    if (!ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        dSubtitle1.ControlRefresh();
                        dSubtitle1.Dock = DockStyle.Fill;
                        dSubtitle1.Visible = true;
                    }
                    else
                    {
                        cSubtitle1.ControlRefresh();
                        cSubtitle1.Dock = DockStyle.Fill;
                        cSubtitle1.Visible = true;
                    }
                    break;
                case ProjElemType.MText:
                    if (!ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        dSubtitle1.ControlRefresh();
                        dSubtitle1.Dock = DockStyle.Fill;
                        dSubtitle1.Visible = true;
                    }
                    else
                    {
                        cText1.ControlRefresh();
                        cText1.Dock = DockStyle.Fill;
                        cText1.Visible = true;
                    }
                    break;
                case ProjElemType.Table:
                    if (!ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        dSubtitle1.ControlRefresh();
                        dSubtitle1.Dock = DockStyle.Fill;
                        dSubtitle1.Visible = true;
                    }
                    else
                    {
                        cTable1.ControlRefresh();
                        cTable1.Dock = DockStyle.Fill;
                        cTable1.Visible = true;
                    }
                    break;
                case ProjElemType.Pict:
                    if (!ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        dSubtitle1.ControlRefresh();
                        dSubtitle1.Dock = DockStyle.Fill;
                        dSubtitle1.Visible = true;
                    }
                    else
                    {
                        cPicture1.ControlRefresh();
                        cPicture1.Dock = DockStyle.Fill;
                        cPicture1.Visible = true;
                    }

                    break;
                case ProjElemType.Cart:
                    if (!ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        dCart1.ControlRefresh();
                        dCart1.Dock = DockStyle.Fill;
                        dCart1.Visible = true;
                    }
                    else
                    {
                        cCart1.ControlRefresh();
                        cCart1.Dock = DockStyle.Fill;
                        cCart1.Visible = true;
                    }
                    break;
                // From here on, the panel depends only on the node type. Time, Clock and Timer map
                // to d-prefixed panels; the F70W kinds, Lunar and Tempe map to c-prefixed ones.
                case ProjElemType.Time:
                    dTime1.ControlRefresh();
                    dTime1.Dock = DockStyle.Fill;
                    dTime1.Visible = true;
                    break;
                case ProjElemType.F70WTime:
                    cTime1.ControlRefresh();
                    cTime1.Dock = DockStyle.Fill;
                    cTime1.Visible = true;
                    break;
                case ProjElemType.Clock:
                    dClock1.ControlRefresh();
                    dClock1.Dock = DockStyle.Fill;
                    dClock1.Visible = true;
                    break;
                case ProjElemType.F70WClock:
                    cClock1.ControlRefresh();
                    cClock1.Dock = DockStyle.Fill;
                    cClock1.Visible = true;
                    break;
                case ProjElemType.Timer:
                    dTimer1.ControlRefresh();
                    dTimer1.Dock = DockStyle.Fill;
                    dTimer1.Visible = true;
                    break;
                case ProjElemType.F70WTimer:
                    cTimer1.ControlRefresh();
                    cTimer1.Dock = DockStyle.Fill;
                    cTimer1.Visible = true;
                    break;

                case ProjElemType.Lunar:
                    cLunar1.ControlRefresh();
                    cLunar1.Dock = DockStyle.Fill;
                    cLunar1.Visible = true;
                    break;
                case ProjElemType.Tempe:
                    cTemperature1.ControlRefresh();
                    cTemperature1.Dock = DockStyle.Fill;
                    cTemperature1.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Sets which send, timing, lighting, export and element-insert buttons and menu items are
        /// enabled, based on the card model of the open file. Every case assigns the same twenty
        /// items, so the result never depends on the model that was active before. A model string
        /// matching no case leaves all twenty items as they were.
        /// </summary>
        private void SelScrToolBtnEnable()
        {
            // GetCartValue turns the header's FileHeaderCard setting into the model string matched
            // below. The switch compares strings exactly, including case.
            string cards = CartXMLOperation.GetCartValue(ConstPara.C_FileHeaer.FileHeaderCard);
            // SetupSysmni and ScrToSendcsmi are the only items enabled in every listed case.
            switch (cards)
            {
                // F70-4A0 enables sending, lighting, on, off and Sendtimingmni. It disables
                // Timingtsb, SendTimemni, SendSocmni, both export items, SendFlashmni and all five
                // element-insert buttons. So Sendtimingmni stays enabled here even though
                // Timingtsb is off.
                case "F70-4A0":
                    Sendtsb.Enabled = true;
                    SendSermni.Enabled = true;
                    SendSocmni.Enabled = false;
                    Timingtsb.Enabled = false;
                    Lighttsb.Enabled = true;
                    SendTimemni.Enabled = false;
                    SendLightmni.Enabled = true;
                    SendOnmni.Enabled = true;
                    SendOFFmni.Enabled = true;
                    Sendtimingmni.Enabled = true;
                    SetupSysmni.Enabled = true;
                    ScrToSendcsmi.Enabled = true;
                    ScrToExportcsmi.Enabled = false;

                    Exporttsb.Enabled = false;
                    SendFlashmni.Enabled = false;

                    Timetsb.Enabled = false;
                    Clocktsb.Enabled = false;
                    Timertsb.Enabled = false;
                    Tempertsb.Enabled = false;
                    Lunartsb.Enabled = false;
                    break;
                // F70-5D0 and F70-6U0 are the only models with every send, timing, lighting and
                // on/off item disabled. Export, flash send, SetupSysmni and ScrToSendcsmi stay
                // enabled, and no element-insert button is available.
                case "F70-5D0":
                case "F70-6U0":
                    Sendtsb.Enabled = false;
                    SendSermni.Enabled = false;
                    SendSocmni.Enabled = false;
                    Timingtsb.Enabled = false;
                    Lighttsb.Enabled = false;
                    SendTimemni.Enabled = false;
                    SendLightmni.Enabled = false;
                    SendOnmni.Enabled = false;
                    SendOFFmni.Enabled = false;
                    Sendtimingmni.Enabled = false;
                    SetupSysmni.Enabled = true;
                    ScrToSendcsmi.Enabled = true;
                    ScrToExportcsmi.Enabled = true;

                    Exporttsb.Enabled = true;
                    SendFlashmni.Enabled = true;

                    Timetsb.Enabled = false;
                    Clocktsb.Enabled = false;
                    Timertsb.Enabled = false;
                    Tempertsb.Enabled = false;
                    Lunartsb.Enabled = false;
                    break;
                // F70-4A1 to F70-4A3 match the next group in every item except export:
                // ScrToExportcsmi, Exporttsb and SendFlashmni stay disabled here.
                case "F70-4A1":
                case "F70-4A2":
                case "F70-4A3":
                    Sendtsb.Enabled = true;
                    SendSermni.Enabled = true;
                    SendSocmni.Enabled = false;
                    Timingtsb.Enabled = true;
                    Lighttsb.Enabled = true;
                    SendTimemni.Enabled = true;
                    SendLightmni.Enabled = true;
                    SendOnmni.Enabled = true;
                    SendOFFmni.Enabled = true;
                    Sendtimingmni.Enabled = true;
                    SetupSysmni.Enabled = true;
                    ScrToSendcsmi.Enabled = true;
                    ScrToExportcsmi.Enabled = false;

                    Exporttsb.Enabled = false;
                    SendFlashmni.Enabled = false;

                    Timetsb.Enabled = true;
                    Clocktsb.Enabled = true;
                    Timertsb.Enabled = true;
                    Tempertsb.Enabled = false;
                    Lunartsb.Enabled = false;
                    break;
                case "F70-5C1":
                case "F70-5D1":
                case "F70-5D2":
                case "F70-5D3":
                case "F70-5C2":
                case "F70-4U1":
                case "F70-4U2":
                case "F70-4U3":
                    Sendtsb.Enabled = true;
                    SendSermni.Enabled = true;
                    SendSocmni.Enabled = false;
                    Timingtsb.Enabled = true;
                    Lighttsb.Enabled = true;
                    SendTimemni.Enabled = true;
                    SendLightmni.Enabled = true;
                    SendOnmni.Enabled = true;
                    SendOFFmni.Enabled = true;
                    Sendtimingmni.Enabled = true;
                    SetupSysmni.Enabled = true;
                    ScrToSendcsmi.Enabled = true;
                    ScrToExportcsmi.Enabled = true;

                    Exporttsb.Enabled = true;
                    SendFlashmni.Enabled = true;

                    Timetsb.Enabled = true;
                    Clocktsb.Enabled = true;
                    Timertsb.Enabled = true;
                    Tempertsb.Enabled = false;
                    Lunartsb.Enabled = false;
                    break;
                // The F70-6W models are the only ones that enable SendSocmni and Tempertsb, which
                // makes this the only case with all twenty items enabled.
                case "F70-6W1":
                case "F70-6W2":
                case "F70-6W3":
                    Sendtsb.Enabled = true;
                    SendSermni.Enabled = true;
                    SendSocmni.Enabled = true;
                    Timingtsb.Enabled = true;
                    Lighttsb.Enabled = true;
                    SendTimemni.Enabled = true;
                    SendLightmni.Enabled = true;
                    SendOnmni.Enabled = true;
                    SendOFFmni.Enabled = true;
                    Sendtimingmni.Enabled = true;
                    SetupSysmni.Enabled = true;
                    ScrToSendcsmi.Enabled = true;
                    ScrToExportcsmi.Enabled = true;

                    Exporttsb.Enabled = true;
                    SendFlashmni.Enabled = true;

                    Timetsb.Enabled = true;
                    Clocktsb.Enabled = true;
                    Timertsb.Enabled = true;
                    Tempertsb.Enabled = true;
                    Lunartsb.Enabled = true;
                    break;
                // This group matches the F70-5C, F70-5D and F70-4U group item for item, except
                // that Lunartsb is enabled here.
                case "F70-6D1":
                case "F70-6D2":
                case "F70-6D3":
                case "F70-6C2":
                case "F70-6U1":
                    Sendtsb.Enabled = true;
                    SendSermni.Enabled = true;
                    SendSocmni.Enabled = false;
                    Timingtsb.Enabled = true;
                    Lighttsb.Enabled = true;
                    SendTimemni.Enabled = true;
                    SendLightmni.Enabled = true;
                    SendOnmni.Enabled = true;
                    SendOFFmni.Enabled = true;
                    Sendtimingmni.Enabled = true;
                    SetupSysmni.Enabled = true;
                    ScrToSendcsmi.Enabled = true;
                    ScrToExportcsmi.Enabled = true;

                    Exporttsb.Enabled = true;
                    SendFlashmni.Enabled = true;

                    Timetsb.Enabled = true;
                    Clocktsb.Enabled = true;
                    Timertsb.Enabled = true;
                    Tempertsb.Enabled = false;
                    Lunartsb.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// 设置图元大小
        /// </summary>
        /// <param name="psize"></param>
        private void ChangeElemSize(Rectangle psize)
        {
            // With no selected DataEntity the call does nothing: no geometry change, no redraw and
            // no edit flag. Otherwise the rectangle's X and Y become the element's location and
            // its Width and Height its size. For example, a rectangle of (16, 8, 64, 32) places
            // the element at (16, 8) with a size of 64 by 32.
            if (ConstPara.C_DataEntity != null)
            {
                //区域起始坐标
                ConstPara.C_DataEntity.DataEntityLocation = new Point(psize.X, psize.Y);
                //图元尺寸
                ConstPara.C_DataEntity.DataEntitySize = new Size(psize.Width, psize.Height);

                // The redraw runs first, using the new geometry. UserChangSize then marks the
                // project edited, runs CheckOverlap and adjusts the panel's view size a second
                // time, after ReDrawDataEntity has already done so.
                ShowPreviewForm();
                UserChangSize();
            }
        }

        /// <summary>
        /// 用户改变图元大小执行
        /// </summary>
        private void UserChangSize()
        {
            // The edit flag and CheckOverlap apply to every element kind, including Act and Scr.
            // After that only the panel's view size is adjusted; no bitmap is rebuilt here, which
            // is why ChangeElemSize calls ShowPreviewForm before this method.
            ConstPara.C_IsProjEdit = true;
            CheckOverlap();
            // Uses the same kind-to-panel mapping as ShowPreviewAttr. Act, Scr and kinds without a
            // case get no view-size change.
            switch (ConstPara.C_NowNodeType)
            {
                case ProjElemType.SText:
                    if (ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        cSubtitle1.ChangViewSize();
                    }
                    else
                    {
                        dSubtitle1.ChangViewSize();
                    }
                    break;
                case ProjElemType.MText:
                    if (ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        cText1.ChangViewSize();
                    }
                    else
                    {
                        dSubtitle1.ChangViewSize();
                    }
                    break;
                case ProjElemType.Table:
                    if (ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        cTable1.ChangViewSize();
                    }
                    else
                    {
                        dSubtitle1.ChangViewSize();
                    }
                    break;
                case ProjElemType.Pict:
                    if (ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        cPicture1.ChangViewSize();
                    }
                    else
                    {
                        dSubtitle1.ChangViewSize();
                    }
                    break;
                case ProjElemType.Cart:
                    if (ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        cCart1.ChangViewSize();
                    }
                    else
                    {
                        dCart1.ChangViewSize();
                    }
                    break;
                case ProjElemType.Time:
                    dTime1.ChangViewSize();
                    break;
                case ProjElemType.F70WTime:
                    cTime1.ChangViewSize();
                    break;
                case ProjElemType.Clock:
                    dClock1.ChangViewSize();
                    break;
                case ProjElemType.F70WClock:
                    cClock1.ChangViewSize();
                    break;
                case ProjElemType.Timer:
                    dTimer1.ChangViewSize();
                    break;
                case ProjElemType.F70WTimer:
                    cTimer1.ChangViewSize();
                    break;
                case ProjElemType.Lunar:
                    cLunar1.ChangViewSize();
                    break;
                case ProjElemType.Tempe:
                    cTemperature1.ChangViewSize();
                    break;
            }
        }

        /// <summary>
        /// 用户改变图元名称执行
        /// </summary>
        private void UserChangName()
        {
            // Copies the new name into the selected tree node's text: the area name for an Act
            // node, the entity name for the listed element kinds. It needs ScrListtvw to have a
            // selected node and, for element kinds, C_DataEntity to be set. Kinds without a case
            // change only the edit flag.
            ConstPara.C_IsProjEdit = true;
            switch (ConstPara.C_NowNodeType)
            {
                case ProjElemType.Act:
                    ScrListtvw.SelectedNode.Text = ConstPara.C_ActArea.ActAreaName;
                    break;
                case ProjElemType.SText:
                case ProjElemType.MText:
                case ProjElemType.Pict:
                case ProjElemType.Cart:
                case ProjElemType.Time:
                case ProjElemType.F70WTime:
                case ProjElemType.Clock:
                case ProjElemType.F70WClock:
                case ProjElemType.Timer:
                case ProjElemType.F70WTimer:
                case ProjElemType.Lunar:
                case ProjElemType.Tempe:
                    ScrListtvw.SelectedNode.Text = ConstPara.C_DataEntity.DataEntityName;
                    break;
            }
        }

        #endregion

        #region mainsysshow

        private void ShowSelForm(string para)
        {
            // Opens the editor dialog that matches the selected entity's type. SText and MText
            // share the rich text form. The time, clock, timer, lunar and temperature kinds have
            // no case here, so no dialog opens for them. C_DataEntity must be set before the call.
            switch (ConstPara.C_DataEntity.DataEntityType)
            {
                case DataEntity.EntityType.SText:
                    ShowF70STextForm();
                    break;
                case DataEntity.EntityType.MText:
                    ShowF70STextForm();
                    break;
                case DataEntity.EntityType.Pict:
                    ShowPictForm();
                    break;
                case DataEntity.EntityType.Cart:
                    ShowCartForm();
                    break;
                case DataEntity.EntityType.Table:
                    ShowF70STableForm();
                    break;
            }
        }
        #endregion

        #region Mainshow
        private void ShowCommStatus(string name)
        {
            // The status label shows the name after one leading space, so a name of "COM1" appears
            // as " COM1".
            toolStripStatusLabel2.Text = " " + name;
        }

        private void ShowProjPath()
        {
            // Shows the project file name held by ProjApplication in the third status label,
            // unchanged.
            toolStripStatusLabel3.Text = ProjApplication.ProjFileName;
        }

        #endregion

        #region F70Datamodify

        /// <summary>
        /// With isre true, rebuilds the bitmap of every DataEntity in every act area of the loaded
        /// file, calling the Init routine for each entity's type. With false it does nothing. Items
        /// whose type name is not DataEntity, and entity types without a case, are skipped.
        /// </summary>
        private void ReDrawAct(bool isre)
        {
            if (isre)
            {
                foreach (ActArea act in ConstPara.C_FileData.ActAreaList)
                {
                    foreach (object data in act.Data)
                    {
                        System.Type typeValue = data.GetType();
                        // The same exact type-name check as in RefreshActListtvw; it guards the
                        // cast on the next line.
                        if (typeValue.Name == "DataEntity")
                        {
                            DataEntity tmpdata = (DataEntity)data;
                            switch (tmpdata.DataEntityType)
                            {
                                case DataEntity.EntityType.SText:
                                    InitSTextBitmap(tmpdata);
                                    break;
                                case DataEntity.EntityType.MText:
                                    InitMTextBitmap(tmpdata);
                                    break;
                                case DataEntity.EntityType.Pict:
                                    InitPictBitmap(tmpdata);
                                    break;
                                case DataEntity.EntityType.Cart:
                                    InitCartBitmap(tmpdata);
                                    break;
                                case DataEntity.EntityType.Time:
                                    InitTimeBitmap(tmpdata);
                                    break;
                                case DataEntity.EntityType.F70WTime:
                                    InitF70WTimeBitmap(tmpdata);
                                    break;
                                case DataEntity.EntityType.Clock:
                                    InitClockBitmap(tmpdata);
                                    break;
                                case DataEntity.EntityType.F70WClock:
                                    InitF70WClockBitmap(tmpdata);
                                    break;
                                case DataEntity.EntityType.Timer:
                                    InitTimerBitmap(tmpdata);
                                    break;
                                case DataEntity.EntityType.F70WTimer:
                                    InitF70WTimerBitmap(tmpdata);
                                    break;
                                case DataEntity.EntityType.Table:
                                    InitTableBitmap(tmpdata);
                                    break;
                                case DataEntity.EntityType.Lunar:
                                    InitLunarBitmap(tmpdata);
                                    break;
                                case DataEntity.EntityType.Temperature:
                                    InitTemperBitmap(tmpdata);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the current element's bitmap and adjusts its panel's view size, using the same
        /// kind-to-panel mapping as ShowPreviewAttr. It does not call uRefresh itself;
        /// ShowPreviewForm does that after this method returns.
        /// </summary>
        private void ReDrawDataEntity()
        {
            switch (ConstPara.C_NowNodeType)
            {
                case ProjElemType.Act:
                    ReDrawAct(false);
                    break;
                case ProjElemType.SText:
                    InitSTextBitmap(ConstPara.C_DataEntity);
                    // On the c side, the text kinds also reload the panel's rich text from the
                    // entity with RefreshRTF before the view is resized. The d side and all other
                    // kinds only resize.
                    if (ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        cSubtitle1.RefreshRTF(ConstPara.C_DataEntity);
                        cSubtitle1.ChangViewSize();
                    }
                    else
                    {
                        dSubtitle1.ChangViewSize();
                    }
                    break;
                case ProjElemType.MText:
                    InitMTextBitmap(ConstPara.C_DataEntity);
                    if (ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        cText1.RefreshRTF(ConstPara.C_DataEntity);
                        cText1.ChangViewSize();
                    }
                    else
                    {
                        dSubtitle1.ChangViewSize();
                    }
                    break;
                // Table, Pict and Cart follow the same pattern as the text kinds but without a
                // RefreshRTF step. In the d branch, Table and Pict resize dSubtitle1 while Cart
                // uses dCart1.
                case ProjElemType.Table:
                    InitTableBitmap(ConstPara.C_DataEntity);
                    if (ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        cTable1.ChangViewSize();
                    }
                    else
                    {
                        dSubtitle1.ChangViewSize();
                    }
                    break;
                case ProjElemType.Pict:
                    InitPictBitmap(ConstPara.C_DataEntity);
                    if (ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        cPicture1.ChangViewSize();
                    }
                    else
                    {
                        dSubtitle1.ChangViewSize();
                    }
                    break;
                case ProjElemType.Cart:
                    InitCartBitmap(ConstPara.C_DataEntity);
                    if (ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        cCart1.ChangViewSize();
                    }
                    else
                    {
                        dCart1.ChangViewSize();
                    }
                    break;
                case ProjElemType.Time:
                    InitTimeBitmap(ConstPara.C_DataEntity);
                    dTime1.ChangViewSize();
                    break;
                case ProjElemType.F70WTime:
                    InitF70WTimeBitmap(ConstPara.C_DataEntity);
                    cTime1.ChangViewSize();
                    break;
                case ProjElemType.Clock:
                    InitClockBitmap(ConstPara.C_DataEntity);
                    dClock1.ChangViewSize();
                    break;
                case ProjElemType.F70WClock:
                    InitF70WClockBitmap(ConstPara.C_DataEntity);
                    cClock1.ChangViewSize();
                    break;
                case ProjElemType.Timer:
                    InitTimerBitmap(ConstPara.C_DataEntity);
                    dTimer1.ChangViewSize();
                    break;
                case ProjElemType.F70WTimer:
                    InitF70WTimerBitmap(ConstPara.C_DataEntity);
                    cTimer1.ChangViewSize();
                    break;
                case ProjElemType.Lunar:
                    InitLunarBitmap(ConstPara.C_DataEntity);
                    cLunar1.ChangViewSize();
                    break;
                case ProjElemType.Tempe:
                    InitTemperBitmap(ConstPara.C_DataEntity);
                    cTemperature1.ChangViewSize();
                    break;
            }


        }

        #endregion

    }
}
