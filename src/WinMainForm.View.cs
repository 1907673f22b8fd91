/*
 * Drives the main form's editing view and turns device replies into status flags. BscoketResolve
 * reads the reply in receiveBytes, picks a case from the command byte, checks length and the
 * addressed IP, and then sets flags, a package counter and the ConstPara network fields. The view
 * code redraws the active area's data entities through viewControl1: uRefresh runs SetViewSize,
 * ShowProgram and then ShowSelElem. Mouse-down, mouse-move and mouse-up handlers share _OldLoca,
 * _OldRect, _SelStat and _isMoveEvent to drag or resize the selected entity. The toolbar handlers
 * zoom, stretch or nudge the selected entity through ChangeElemSize and uChangeSizeEvent.
 */
using System;
using System.Net;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.Serialization;


using System.Collections.Generic;

using TelveNo.F60.UserFace;
using TelveNo.F60.UserControls.F70W;

namespace TelveNo.F60
{
    /// <summary> 主窗体 class
    /// </summary>
    public partial class WinMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 播放状态
        /// </summary>
        private void PlayViewStatus(bool penable)
        {
            // Entering play mode disables the main menu, main toolbar, tree, panel10 and buttons 3
            // to 10, and enables only toolStripButton11; the else branch restores the opposite
            // state, so the two branches must stay mirror images.
            if (penable)
            {
                this._IsPlayStatus = true;
                this.Mainmns.Enabled = false;
                this.Maintsp.Enabled = false;

                this.ScrListtvw.Enabled = false;
                this.panel10.Enabled = false;

                this.toolStripButton3.Enabled = false;
                this.toolStripButton4.Enabled = false;
                this.toolStripButton5.Enabled = false;
                this.toolStripButton6.Enabled = false;
                this.toolStripButton7.Enabled = false;
                this.toolStripButton8.Enabled = false;
                this.toolStripButton9.Enabled = false;
                this.toolStripButton10.Enabled = false;
                this.toolStripButton11.Enabled = true;
            }
            else
            {
                // Leaving play mode re-enables every control disabled above and disables
                // toolStripButton11 again; any control added to one branch needs the matching line
                // here.
                this._IsPlayStatus = false;
                this.Mainmns.Enabled = true;
                this.Maintsp.Enabled = true;
                this.ScrListtvw.Enabled = true;
                this.panel10.Enabled = true;
                this.toolStripButton3.Enabled = true;
                this.toolStripButton4.Enabled = true;
                this.toolStripButton5.Enabled = true;
                this.toolStripButton6.Enabled = true;
                this.toolStripButton7.Enabled = true;
                this.toolStripButton8.Enabled = true;
                this.toolStripButton9.Enabled = true;
                this.toolStripButton10.Enabled = true;
                this.toolStripButton11.Enabled = false;
            }
        }

        //----------------------------------

        //收发数据 --start
       
        /// <summary>
        /// 处理接收到的命令
        /// </summary>
        /// <param name="para"></param>
        private void BscoketResolve(byte para)
        {
            LocalNetWork.DeviceStruct xDeviceStruct;
            int sumlen;
            IPAddress cmdipaddr;
            string xdeverip;
            int xdevicenum;
            IPAddress xipaddr;
            byte[] destdata = new byte[4];

            // Every case reads at least receiveBytes[3], so a null reply or one shorter than four
            // bytes is dropped before dispatch; cases that read further bytes add their own length
            // checks.
            if (receiveBytes == null || receiveBytes.Length < 4)
            {
                return;
            }

            // The command byte is offset by 0x80 before matching, so for example para 0xB7 (183)
            // selects case 55 and para 0xA0 (160) selects case 32; unmatched codes fall to default
            // and are ignored.
            switch (para - 0x80)
            { 
                // In the simple acknowledgement cases, byte 3 is a status byte and only 0 raises
                // the flag; any other status leaves the flag as it was, and nothing in this method
                // ever clears a flag.
                case 55:
                    if (receiveBytes[3] == 0)
                    {
                        psendtiming = true;
                    }
                    break;
                case 56:
                    if (receiveBytes[3] == 0)
                    {
                        psendbright = true;
                    }
                    break;
                case 57:
                    if (receiveBytes[3] == 0)
                    {
                        psendturnon = true;
                    }
                    break;
                // Cases 57, 58 and 63 all raise the same psendturnon flag, so a waiting caller
                // cannot tell from the flag alone which of these three replies arrived.
                case 58:
                    if (receiveBytes[3] == 0)
                    {
                        psendturnon = true;
                    }
                    break;
                case 63:
                    if (receiveBytes[3] == 0)
                    {
                        psendturnon = true;
                    }
                    break;
                case 67:
                    if (receiveBytes[3] == 0)
                    {
                        psendSetup1 = true;
                    }
                    break;
                // Status 0 or 3 means the current package was accepted: the shared ppackageNum
                // counter is advanced and both psendSetupover2 and psendSetup2 are raised.
                case 68:
                    if (receiveBytes[3] == 0 || receiveBytes[3] == 3)
                    {
                        // ppackageNum holds a 32-bit little-endian number; it is rebuilt into an
                        // int, incremented and written back byte by byte, e.g. {0xFF,0,0,0} is
                        // 255, becomes 256 and is stored as {0,1,0,0}, and {0xFF,0xFF,0xFF,0xFF}
                        // reads as -1 and wraps to all zero bytes.
                        int pn = 0;
                        pn = WinMainForm.ppackageNum[0];
                        pn += WinMainForm.ppackageNum[1] << 8;  //小端
                        pn += WinMainForm.ppackageNum[2] << 16;
                        pn += WinMainForm.ppackageNum[3] << 24;
                        pn++;
                        WinMainForm.ppackageNum[0] = (byte)(pn);
                        WinMainForm.ppackageNum[1] = (byte)(pn >> 8);
                        WinMainForm.ppackageNum[2] = (byte)(pn >> 16);
                        WinMainForm.ppackageNum[3] = (byte)(pn >> 24);
                        psendSetupover2 = true;
                        psendSetup2 = true;
                    }
                    else if (receiveBytes[3] == 1 && receiveBytes.Length >= 8)
                    {
                        // Status 1 replaces the counter with the four bytes at offsets 4 to 7 of
                        // the reply instead of incrementing it; the length check above keeps this
                        // copy inside the array.
                        Array.Copy(receiveBytes, 4, WinMainForm.ppackageNum, 0, 4);
                        psendSetup2 = true;
                    }
                    else
                    {
                        // Any other status, or status 1 with a reply shorter than eight bytes,
                        // raises psendSetupErr2 and leaves ppackageNum unchanged.
                        psendSetupErr2 = true;
                    }
                    break;
                case 70:
                    // Bytes 0 and 1 form a little-endian 16-bit length, e.g. 0x3C,0x00 gives 60;
                    // replies that declare under 40 bytes are skipped.
                    if ((receiveBytes[0] + receiveBytes[1] * 256) < 40)
                    {
                        break;
                    }
                    // The fields below read up to index 59, so the array itself must hold at least
                    // 60 bytes whatever the declared length says.
                    if (receiveBytes.Length < 60)
                    {
                        break;
                    }

                    // Bytes 3 to 6 carry the IPv4 address the reply is aimed at; it is compared
                    // with the local address so replies meant for another host on the network are
                    // ignored.
                    destdata[0] = receiveBytes[3];
                    destdata[1] = receiveBytes[4];
                    destdata[2] = receiveBytes[5];
                    destdata[3] = receiveBytes[6];
                    cmdipaddr = new IPAddress(destdata);
                    if (ConstPara.LocalIP.Address != cmdipaddr.Address)
                    {
                        break;
                    }

                    xDeviceStruct = new LocalNetWork.DeviceStruct();
                    // sumlen starts at 37 and is pre-incremented to 38 before the address block is
                    // read, so bytes 15 to 37 are never read by this case.
                    sumlen = 37;

                    sumlen++;
                    // Bytes 7 to 14 are appended one by one to dver as eight characters, each byte
                    // cast straight to a char.
                    xDeviceStruct.dver += (char)receiveBytes[7];

                    xDeviceStruct.dver += (char)receiveBytes[8];
                    xDeviceStruct.dver += (char)receiveBytes[9];
                    xDeviceStruct.dver += (char)receiveBytes[10];
                    xDeviceStruct.dver += (char)receiveBytes[11];

                    xDeviceStruct.dver += (char)receiveBytes[12];
                    xDeviceStruct.dver += (char)receiveBytes[13];
                    xDeviceStruct.dver += (char)receiveBytes[14];



                    // From offset 38 the reply holds IP (38–41), mask (42–45), gateway (46–49) and
                    // MAC (50–55), and a 32-bit little-endian number (56–59); each value is stored
                    // both in the new DeviceStruct and in the shared ConstPara Cur* arrays, so the
                    // last reply received wins there.
                    xDeviceStruct.dipaddr = new byte[4];
                    ConstPara.CurIP[0] = xDeviceStruct.dipaddr[0] = receiveBytes[sumlen++];
                    ConstPara.CurIP[1] = xDeviceStruct.dipaddr[1] = receiveBytes[sumlen++];
                    ConstPara.CurIP[2] = xDeviceStruct.dipaddr[2] = receiveBytes[sumlen++];
                    ConstPara.CurIP[3] = xDeviceStruct.dipaddr[3] = receiveBytes[sumlen++];

                    xDeviceStruct.dipsubnet = new byte[4];
                    ConstPara.CurMask[0] = xDeviceStruct.dipsubnet[0] = receiveBytes[sumlen++];
                    ConstPara.CurMask[1] = xDeviceStruct.dipsubnet[1] = receiveBytes[sumlen++];
                    ConstPara.CurMask[2] = xDeviceStruct.dipsubnet[2] = receiveBytes[sumlen++];
                    ConstPara.CurMask[3] = xDeviceStruct.dipsubnet[3] = receiveBytes[sumlen++];


                    xDeviceStruct.dipgateway = new byte[4];
                    ConstPara.CurGateway[0] = xDeviceStruct.dipgateway[0] = receiveBytes[sumlen++];
                    ConstPara.CurGateway[1] = xDeviceStruct.dipgateway[1] = receiveBytes[sumlen++];
                    ConstPara.CurGateway[2] = xDeviceStruct.dipgateway[2] = receiveBytes[sumlen++];
                    ConstPara.CurGateway[3] = xDeviceStruct.dipgateway[3] = receiveBytes[sumlen++];


                    xDeviceStruct.dipMAC = new byte[6];
                    ConstPara.CurMAC[0] = xDeviceStruct.dipMAC[0] = receiveBytes[sumlen++];
                    ConstPara.CurMAC[1] = xDeviceStruct.dipMAC[1] = receiveBytes[sumlen++];
                    ConstPara.CurMAC[2] = xDeviceStruct.dipMAC[2] = receiveBytes[sumlen++];
                    ConstPara.CurMAC[3] = xDeviceStruct.dipMAC[3] = receiveBytes[sumlen++];
                    ConstPara.CurMAC[4] = xDeviceStruct.dipMAC[4] = receiveBytes[sumlen++];
                    ConstPara.CurMAC[5] = xDeviceStruct.dipMAC[5] = receiveBytes[sumlen++];

                    // The four bytes are assembled least significant first, e.g. 0x01,0x02,0,0
                    // gives 0x0201 = 513.
                    xdevicenum = receiveBytes[sumlen++];
                    xdevicenum += receiveBytes[sumlen++] << 8;
                    xdevicenum += receiveBytes[sumlen++] << 16;
                    xdevicenum += receiveBytes[sumlen++] << 24;

                    // The reply list is created on the first reply, and every later matching reply
                    // appends one more entry; this case does not check whether an entry for the
                    // same device is already in the list.
                    if (LocalNetWork.LinkIPList == null)
                    {
                        LocalNetWork.LinkIPList = new List<LocalNetWork.LinkIPStruct>();
                    }
                    // Each entry pairs the device data with LocalNetWork.CurLocalQuery as it
                    // stands when the reply arrives.
                    LocalNetWork.LinkIPStruct xLinkIPStruct = new LocalNetWork.LinkIPStruct(LocalNetWork.CurLocalQuery, xDeviceStruct);
                    LocalNetWork.LinkIPList.Add(xLinkIPStruct);

                     psendQuery = true;
                    break;
                case 83:
                    // This reply reads bytes 3 to 7, so it needs at least eight bytes; byte 7 is
                    // the status and only 0 raises psendSetIP.
                    if (receiveBytes.Length < 8)
                    {
                        break;
                    }
                    destdata[0] = receiveBytes[3];
                    destdata[1] = receiveBytes[4];
                    destdata[2] = receiveBytes[5];
                    destdata[3] = receiveBytes[6];
                    cmdipaddr = new IPAddress(destdata);
                    if (ConstPara.LocalIP.Address != cmdipaddr.Address)
                    {
                        break;
                    }
                    if (receiveBytes[7] == 0)
                    {
                          psendSetIP = true;
                    }
                    break;
                case 32:
                    // The layout below ends at index 37 (sumlen 8 plus 4+4+4+6+8+4 bytes), so 38
                    // bytes is the smallest reply that can be parsed.
                    if (receiveBytes.Length < 38)
                    {
                        break;
                    }
                    destdata[0] = receiveBytes[3];
                    destdata[1] = receiveBytes[4];
                    destdata[2] = receiveBytes[5];
                    destdata[3] = receiveBytes[6];
                    xipaddr = new IPAddress(destdata);
                    if (ConstPara.LocalIP.Address != xipaddr.Address)
                    {
                        break;
                    }
                    // Byte 7 is a mode flag and the fields start at offset 8: IP 8–11, mask 12–15,
                    // gateway 16–19, MAC 20–25, eight characters 26–33, then a 32-bit
                    // little-endian number 34–37.
                    sumlen = 8;

                    // A value of 0x00 marks the address as static and any other value sets
                    // CurIPStatic to false.
                    if (receiveBytes[7] == 0x00)
                    {
                        ConstPara.CurIPStatic = true;
                    }
                    else
                    {
                        ConstPara.CurIPStatic = false;
                    }

                    ConstPara.CurIP[0] = receiveBytes[sumlen++];
                    ConstPara.CurIP[1] = receiveBytes[sumlen++];
                    ConstPara.CurIP[2] = receiveBytes[sumlen++];
                    ConstPara.CurIP[3] = receiveBytes[sumlen++];

                    ConstPara.CurMask[0] = receiveBytes[sumlen++];
                    ConstPara.CurMask[1] = receiveBytes[sumlen++];
                    ConstPara.CurMask[2] = receiveBytes[sumlen++];
                    ConstPara.CurMask[3] = receiveBytes[sumlen++];

                    ConstPara.CurGateway[0] = receiveBytes[sumlen++];
                    ConstPara.CurGateway[1] = receiveBytes[sumlen++];
                    ConstPara.CurGateway[2] = receiveBytes[sumlen++];
                    ConstPara.CurGateway[3] = receiveBytes[sumlen++];

                    ConstPara.CurMAC[0] = receiveBytes[sumlen++];
                    ConstPara.CurMAC[1] = receiveBytes[sumlen++];
                    ConstPara.CurMAC[2] = receiveBytes[sumlen++];
                    ConstPara.CurMAC[3] = receiveBytes[sumlen++];
                    ConstPara.CurMAC[4] = receiveBytes[sumlen++];
                    ConstPara.CurMAC[5] = receiveBytes[sumlen++];

                    // The eight bytes at 26 to 33 are turned into characters and joined into
                    // xdeverip in the same way that case 70 builds dver.
                    char version1 = (char)receiveBytes[sumlen++];
                    xdeverip = version1.ToString();
                    xdeverip += ((char)receiveBytes[sumlen++]).ToString();
                    xdeverip += ((char)receiveBytes[sumlen++]).ToString();
                    xdeverip += ((char)receiveBytes[sumlen++]).ToString();
                    xdeverip += ((char)receiveBytes[sumlen++]).ToString();
                    xdeverip += ((char)receiveBytes[sumlen++]).ToString();
                    xdeverip += ((char)receiveBytes[sumlen++]).ToString();
                    xdeverip += ((char)receiveBytes[sumlen++]).ToString();

                    xdevicenum = receiveBytes[sumlen++];
                    xdevicenum += receiveBytes[sumlen++] << 8;
                    xdevicenum += receiveBytes[sumlen++] << 16;
                    xdevicenum += receiveBytes[sumlen++] << 24;
                    // This case raises sendQuery rather than psendQuery, so the two reply paths
                    // signal different waiters, and it writes only the ConstPara fields, not
                    // LinkIPList.
                    sendQuery = true;
                    break;
                case 33:
                    // The same address check and status byte as case 83 apply here, but the flag
                    // raised is sendSetIP.
                    if (receiveBytes.Length < 8)
                    {
                        break;
                    }
                    destdata[0] = receiveBytes[3];
                    destdata[1] = receiveBytes[4];
                    destdata[2] = receiveBytes[5];
                    destdata[3] = receiveBytes[6];
                    cmdipaddr = new IPAddress(destdata);
                    if (ConstPara.LocalIP.Address != cmdipaddr.Address)
                    {
                        break;
                    }
                    if (receiveBytes[7] == 0)
                    {
                        sendSetIP = true;
                    }
                    break;
                case 34:
                    if (receiveBytes[3] == 0)
                    {
                       sendSetup1 = true;
                    }
                    break;
                case 35:
                    // On status 0 the four bytes at offsets 4 to 7 are copied into packageNum, not
                    // ppackageNum; the length check keeps that copy in bounds.
                    if (receiveBytes[3] == 0 && receiveBytes.Length >= 8)
                    {
                        Array.Copy(receiveBytes, 4, packageNum, 0, 4);
                        sendSetup2 = true;
                    }
                    break;
                case 36:
                    if (receiveBytes[3] == 0)
                    {                        
                        sendSetup3 = true;
                    }
                    break;
                default:
                    break;
            }
        }



        #region event

        /// <summary>
        /// 选中单个数据实体事件
        /// </summary>
        public event NameEventHandle uSelectEvent;
        /// <summary>
        /// 删除单个数据实体事件
        /// </summary>
        public event NameEventHandle uDeleteEvent;
        /// <summary>
        /// 单个数据实体改变大小事件
        /// </summary>
        public event SizeEventHandle uChangeSizeEvent;
        /// <summary>
        /// 双击单个数据实体事件
        /// </summary>
        public event NameEventHandle uDoubleClickEvent;

        #endregion

        //处理视图------------------------------------

        /// <summary>
        /// 设置视图大小
        /// </summary>
        private void SetViewSize()
        {
            // The model size comes from the current file header; the view is rebuilt when that
            // size has changed or when a zoom change forces it.
            System.Drawing.Size xnewsize = new System.Drawing.Size(ConstPara.C_FileHeaer.FileHeaderWidth, ConstPara.C_FileHeaer.FileHeaderHeight);
            // The non-short-circuit | evaluates both sides; _isZoomEvent is set by the zoom
            // buttons so a resize happens even though the header size is unchanged.
            if (!this._OldSize.Equals(xnewsize) | this._isZoomEvent)
            {
                this._OldSize = xnewsize;
                // The view is scaled by an integer factor, e.g. a 192×64 header at zoom 2 gives a
                // 384×128 view.
                int xnewwidth = this._OldSize.Width * this._ZoomCurNum;
                int xnewheight = this._OldSize.Height * this._ZoomCurNum;
                this.viewControl1.uChangeSize(xnewwidth, xnewheight);
                this.viewControl1.uZoomNum = this._ZoomCurNum;
            }
        }
        /// <summary>
        /// 显示移动的数据实体
        /// </summary>
        /// <param name="prect"></param>
        private void ShowMoveElem(System.Drawing.Rectangle prect)
        {
            this.viewControl1.uDrawSelBorder(prect);
        }
        /// <summary>
        /// 绘制数据实体
        /// </summary>
        /// <param name="pelem"></param>
        private void DrawElem(DataEntity pelem)
        {
            DataEntity xde = pelem;
            if (xde.DataEntityBitmap != null)
            {
                this.viewControl1.uDrawImage(xde.DataEntityBitmap, new System.Drawing.Rectangle(xde.DataEntityLocation, xde.DataEntitySize), false);
            }
        }
        /// <summary>
        /// 显示节目
        /// </summary>
        private void ShowProgram()
        {
            // With no active area the view is cleared with true and nothing else is drawn;
            // otherwise it is cleared with false before redrawing.
            if (ConstPara.C_ActArea != null)
            {
                this.viewControl1.uClearView(false);
                int xcursel = 0;
                int lastindex = 0;
                int xitemscount = ConstPara.C_ActArea.DataNum;
                // A border is painted only when the header's FileHeaderWCard is set and the active
                // area uses a border; it is drawn into a header-sized bitmap and handed to
                // uDrawProgImage.
                if ((ConstPara.C_FileHeaer.FileHeaderWCard) && (ConstPara.C_ActArea.IsUseBorder))
                {
                    int border_width = 0, border_height = 0;
                    //画边框
                    System.Drawing.Bitmap xprogimage = new System.Drawing.Bitmap(ConstPara.C_FileHeaer.FileHeaderWidth, ConstPara.C_FileHeaer.FileHeaderHeight);
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(xprogimage);

                    // For BORDER_SELECT the area's BorderFile is overwritten with a fixed bitmap
                    // under AppStartPath, so the area keeps that path after this call.
                    if (ConstPara.C_ActArea.BorderEff.s_value == (int)BORDERSTYLE.BORDER_SELECT)
                    {
                        ConstPara.C_ActArea.BorderFile = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
                    }

                    System.Drawing.Bitmap xborderimage = new System.Drawing.Bitmap(ConstPara.C_ActArea.BorderFile);

                    // The border bitmap is tiled left to right along the top edge at y = 0, one
                    // tile per image width.
                    for (int i = 0; i < ConstPara.C_FileHeaer.FileHeaderWidth; i += xborderimage.Width)
                    {
                        g.DrawImage(xborderimage, i, border_height);
                    }
                    // Rotating 180° flips the tile for the bottom edge, which is drawn at header
                    // height minus the border width s_width.
                    xborderimage.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                    for (int i = 0; i < ConstPara.C_FileHeaer.FileHeaderWidth; i += xborderimage.Width)
                    {
                        g.DrawImage(xborderimage, i, ConstPara.C_FileHeaer.FileHeaderHeight - ConstPara.C_ActArea.BorderEff.s_width);
                    }
                    border_width = 0;
                    // RotateFlip changes the bitmap in place, so this 90° turn gives 270° in total
                    // for the left column at x = 0, and the next 180° turn gives 90° for the right
                    // column.
                    xborderimage.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                    for (int i = 0; i < ConstPara.C_FileHeaer.FileHeaderHeight; i += xborderimage.Height)
                    {
                        g.DrawImage(xborderimage, border_width, i);
                    }
                    // The right column starts s_width pixels from the right edge, e.g. 128 − 2 =
                    // 126 for a 128-wide header with a 2-pixel border.
                    border_width = ConstPara.C_FileHeaer.FileHeaderWidth - ConstPara.C_ActArea.BorderEff.s_width;
                    xborderimage.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                    for (int i = 0; i < ConstPara.C_FileHeaer.FileHeaderHeight; i += xborderimage.Height)
                    {
                        g.DrawImage(xborderimage, border_width, i);
                    }
                    // The border bitmap and Graphics are disposed here, and the composed image is
                    // disposed after uDrawProgImage returns.
                    xborderimage.Dispose();
                    g.Dispose();
                    this.viewControl1.uDrawProgImage(xprogimage);
                    xprogimage.Dispose();



                }

                // The selected entity's index is taken so it can be drawn after all others and
                // appear on top; an index of 0 counts as no selection.
                if ((ConstPara.C_DataEntity != null))
                {
                    xcursel = ConstPara.C_DataEntity.DataEntityIndex;
                }
                // Every entity except the selected one is drawn in list order; the list position
                // of the selected entity is kept in lastindex for the second pass.
                for (int i = 0; i < xitemscount; i++)
                {
                    DataEntity xde = (DataEntity)ConstPara.C_ActArea.Data[i];
                    if (xde.DataEntityIndex == xcursel)
                    {
                        lastindex = i;
                    }
                    else
                    {
                        this.DrawElem(xde);
                    }
                }
                // When something is selected it is drawn last; otherwise the selection border is
                // cleared. If no entity matches xcursel, lastindex stays 0 and the first entity is
                // drawn again.
                if (xcursel != 0)
                {
                    this.DrawElem((DataEntity)ConstPara.C_ActArea.Data[lastindex]);
                }
                else
                {
                    this.viewControl1.uClearSelBorder();
                }
            }
            else
            {
                this.viewControl1.uClearView(true);
            }
        }
        /// <summary>
        /// 显示选中的数据实体
        /// </summary>
        private void ShowSelElem()
        {
            // The selected entity is redrawn and framed with its stored location and size; with no
            // selection only the frame is removed.
            if (ConstPara.C_DataEntity != null)
            {
                this.DrawElem(ConstPara.C_DataEntity);
                this.viewControl1.uDrawSelBorder(new System.Drawing.Rectangle(ConstPara.C_DataEntity.DataEntityLocation, ConstPara.C_DataEntity.DataEntitySize));
            }
            else
            {
                this.viewControl1.uClearSelBorder();
            }
        }

        /// <summary>
        /// 刷新视图
        /// </summary>
        public void uRefresh()
        {
            // The order matters: the view is resized first, then the whole area is drawn, and then
            // the selection is drawn over it.
            this.SetViewSize();
            this.ShowProgram();
            this.ShowSelElem();
        }

        //End: 处理视图------------------------------------

        //修改选中的数据实体---------------------------------------
        private void viewControl1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete removes the selected object through DelObjData; uDeleteEvent is raised only
            // if a selection still exists after that call returns.
            if (e.KeyCode == Keys.Delete)
            {
                this.DelObjData();
                if ((this.uDeleteEvent != null) && (ConstPara.C_DataEntity != null))
                {
                    this.uDeleteEvent(ConstPara.C_DataEntity.DataEntityIndex.ToString());
                }
            }
        }

        /// <summary>
        /// 视图双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewControl1_uDoublePointEvent(System.Windows.Forms.MouseEventArgs e)
        {
            // A double click that arrives while a drag or resize is pending is ignored.
            if (this._isMoveEvent)
            {
                return;
            }

            System.Drawing.Point xpoint = new System.Drawing.Point(e.X / _ZoomCurNum, e.Y / _ZoomCurNum);
            if (ConstPara.C_DataEntity == null)
            {
                return;
            }
            // The selected entity's index, as text, is passed both to ShowSelForm and to
            // uDoubleClickEvent.
            this.ShowSelForm(ConstPara.C_DataEntity.DataEntityIndex.ToString());

            if (this.uDoubleClickEvent != null)
            {
                this.uDoubleClickEvent(ConstPara.C_DataEntity.DataEntityIndex.ToString());
            }
            return;
        }
        /// <summary>
        /// 视图鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewControl1_uDownPointEvent(System.Windows.Forms.MouseEventArgs e)
        {
            // Mouse coordinates are divided by the zoom factor to get model coordinates, e.g. at
            // zoom 3 a click at (30,45) maps to (10,15); this point becomes the reference for the
            // drag that follows.
            System.Drawing.Point xpoint = new System.Drawing.Point(e.X / _ZoomCurNum, e.Y / _ZoomCurNum);
            this._OldLoca = xpoint;
            if (ConstPara.C_ActArea == null)
            {
                return;
            }
            int xoldindex = 0;
            string xselname = string.Empty;
            // The current selection is dropped first and its index remembered, so a click on empty
            // space leaves nothing selected.
            if (ConstPara.C_DataEntity != null)
            {
                xoldindex = ConstPara.C_DataEntity.DataEntityIndex;
                ConstPara.C_DataEntity = null;
            }
            // Each entity under the point overwrites the pick, so the last one in the list wins,
            // unless the previously selected entity is also hit, which stops the loop and keeps
            // that selection.
            foreach (DataEntity xde in ConstPara.C_ActArea.Data)
            {
                if (xde.SimplePick(xpoint))
                {
                    xselname = xde.DataEntityIndex.ToString();
                    this._OldRect = new System.Drawing.Rectangle(xde.DataEntityLocation, xde.DataEntitySize);
                    this._SelStat = xde.ComplexPick(xpoint);
                    // _OldRect and _SelStat are taken from the entity that was picked last;
                    // ComplexPick gives the part that was hit, which the move handler reads as a
                    // drag mode.
                    if (xde.DataEntityIndex == xoldindex)
                    {
                        break;
                    }
                }
            }
            // xselname stays empty when nothing was hit, and that empty name is still passed to
            // ChangeSeleDataEntity and uSelectEvent.
            this.ChangeSeleDataEntity(xselname);
            if (this.uSelectEvent != null)
            {
                this.uSelectEvent(xselname);

            }
        }

        /// <summary>
        /// 视图鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewControl1_uMovePointEvent(System.Windows.Forms.MouseEventArgs e)
        {
            // Moves are ignored when there is no active area or no selected entity.
            System.Drawing.Point xpoint = new System.Drawing.Point(e.X / _ZoomCurNum, e.Y / _ZoomCurNum);
            if (ConstPara.C_ActArea == null)
            {
                return;
            }
            if (ConstPara.C_DataEntity == null)
            {
                return;
            }
            int statint = 0;
            // With no button held, the ComplexPick code sets the cursor: 0 default, 1 move, 2/6
            // horizontal, 3/7 NW–SE, 4/8 vertical, 5/9 NE–SW.
            if (e.Button == System.Windows.Forms.MouseButtons.None)
            {
                statint = ConstPara.C_DataEntity.ComplexPick(xpoint);
                if (statint == 0)
                {
                    this.viewControl1.uCursor = Cursors.Default;
                }
                if (statint == 1)
                {
                    this.viewControl1.uCursor = Cursors.SizeAll;
                }
                if (statint == 2 || statint == 6)
                {
                    this.viewControl1.uCursor = Cursors.SizeWE;
                }
                if (statint == 3 || statint == 7)
                {
                    this.viewControl1.uCursor = Cursors.SizeNWSE;
                }
                if (statint == 4 || statint == 8)
                {
                    this.viewControl1.uCursor = Cursors.SizeNS;
                }
                if (statint == 5 || statint == 9)
                {
                    this.viewControl1.uCursor = Cursors.SizeNESW;
                }
            }
            // A left-button drag applies the pointer delta since the last event to _OldRect
            // according to _SelStat.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The delta is in model pixels; a zero delta returns at once, which filters out
                // sub-pixel moves at higher zoom.
                int xpointx = xpoint.X - this._OldLoca.X;
                int xpointy = xpoint.Y - this._OldLoca.Y;
                if (xpointx == 0 && xpointy == 0)
                {
                    return;
                }
                // The reference point advances before the new rectangle is checked, so a step that
                // is rejected below is dropped, not carried over to the next move.
                if (this._OldLoca.X != xpoint.X)
                {
                    this._OldLoca.X = xpoint.X;
                }
                if (this._OldLoca.Y != xpoint.Y)
                {
                    this._OldLoca.Y = xpoint.Y;
                }
                // A copy of _OldRect is edited, so _OldRect stays as it is if the result is
                // rejected.
                System.Drawing.Rectangle xnewrect = new System.Drawing.Rectangle(this._OldRect.Location, this._OldRect.Size);
                // Mode 1 moves the whole rectangle, e.g. a delta of (3,−2) on (10,10,40,16) gives
                // (13,8,40,16).
                if (this._SelStat == 1)//整体移动
                {
                    xnewrect.Offset(xpointx, xpointy);
                }
                // Left-edge modes shift X by the delta and shrink the width by the same amount, so
                // the right edge stays put, e.g. −5 turns (10,10,40,16) into (5,10,45,16).
                if (this._SelStat == 2)//对左边进行缩小或放大
                {
                    xnewrect.Width -= xpointx;
                    xnewrect.X += xpointx;
                }
                if (this._SelStat == 3)
                {
                    xnewrect.Width -= xpointx;
                    xnewrect.X += xpointx;
                    xnewrect.Height -= xpointy;
                    xnewrect.Y += xpointy;
                }
                //对高度进行缩小或放大,对高度没有影响
                if (this._SelStat == 4)
                {
                    xnewrect.Height -= xpointy;
                    xnewrect.Y += xpointy;
                }
                // Modes 5 to 9 cover top-right, right, bottom-right, bottom and bottom-left; right
                // and bottom edges change only size, while top and left edges also move the
                // origin.
                if (this._SelStat == 5)// --|
                {
                    xnewrect.Width += xpointx;
                    xnewrect.Height -= xpointy;
                    xnewrect.Y += xpointy;
                }
                if (this._SelStat == 6)//  |--
                {
                    xnewrect.Width += xpointx;
                }
                if (this._SelStat == 7)//--|
                {
                    xnewrect.Width += xpointx;
                    xnewrect.Height += xpointy;
                }
                //对下边进行放大或者缩小
                if (this._SelStat == 8)
                {
                    xnewrect.Height += xpointy;
                }
                if (this._SelStat == 9)//--|
                {
                    xnewrect.Width -= xpointx;
                    xnewrect.X += xpointx;
                    xnewrect.Height += xpointy;
                }
                // When the border is drawn, its width s_width is an exclusion margin on all four
                // sides of the header area.
                int border_width = 0;
                if (ConstPara.C_ActArea.IsUseBorder && ConstPara.C_FileHeaer.FileHeaderWCard)
                {
                    border_width = ConstPara.C_ActArea.BorderEff.s_width;
                }
                // The result must fit between the margins, e.g. 2 to 126 across a 128-wide header
                // with a 2-pixel border, and be at least 8×8; otherwise the step is dropped.
                bool isok = true;
                int minlocax = border_width;
                int minlocay = border_width;
                int maxlocax = this._OldSize.Width - border_width;
                int maxlocay = this._OldSize.Height - border_width;
                if (xnewrect.Left < minlocax || xnewrect.Top < minlocay)
                {
                    isok = false;
                }
                if (xnewrect.Right > maxlocax || xnewrect.Bottom > maxlocay)
                {
                    isok = false;
                }
                if (xnewrect.Width < 8 || xnewrect.Height < 8)
                {
                    isok = false;
                }
                if (isok)
                {
                    // Only a rectangle that differs from the entity's stored location and size
                    // triggers a redraw.
                    if (!(ConstPara.C_DataEntity.DataEntityLocation.X.Equals(xnewrect.Location.X)
                        && ConstPara.C_DataEntity.DataEntityLocation.Y.Equals(xnewrect.Location.Y)
                        && ConstPara.C_DataEntity.DataEntitySize.Width.Equals(xnewrect.Size.Width)
                        && ConstPara.C_DataEntity.DataEntitySize.Height.Equals(xnewrect.Size.Height)))
                    {
                        // During the drag only the preview frame moves; the entity itself is
                        // updated on mouse-up, which _isMoveEvent signals.
                        this._isMoveEvent = true;
                        this.ShowProgram();
                        this.ShowMoveElem(xnewrect);
                        this._OldRect = new System.Drawing.Rectangle(xnewrect.Location, xnewrect.Size);
                    }

                }
            }

        }
        /// <summary>
        /// 鼠标放开时处理事件
        /// 当然需要判断是否有鼠标按下事件
        /// 如果没有就应该放弃处理，因为如果本窗口失去
        /// 鼠标焦点的话（比如当前鼠标下面又弹出
        /// 一个模式窗口的话）它也会触发鼠标放开事件的
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewControl1_uUpPointEvent(System.Windows.Forms.MouseEventArgs e)
        {
            //结束选择
            this._SelStat = 0;
            //在上次没有结束之前如果选择数据实体被删除了
            //这里就会出异常，因为有空对象
            if (ConstPara.C_DataEntity == null)
            {
                return;
            }
            // A pending drag is committed here: the entity takes _OldRect, listeners get the same
            // rectangle, the view is redrawn and the flag is cleared.
            if (this._isMoveEvent)
            {
                this.ChangeElemSize(this._OldRect);
                if (this.uChangeSizeEvent != null)
                {
                    this.uChangeSizeEvent(this._OldRect);
                }
                this.ShowProgram();
                this.ShowSelElem();
                this._isMoveEvent = false;
            }
            //保证按键事件的发生与delete键
            if (!this.viewControl1.Focused)
            {
                // Focus is moved to the view so that a later Delete key reaches
                // viewControl1_KeyDown.
                this.viewControl1.Focus();
            }
        }
        //End:修改选中的数据实体---------------------------------------





        #region 下方控件事件处理

        #region 缩小与放大

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The zoom factor ranges from 1 to 3; _isZoomEvent is held true only for the uRefresh
            // call so SetViewSize rebuilds the view at the new scale.
            if (this._ZoomCurNum < 3)
            {
                this._isZoomEvent = true;
                this._ZoomCurNum += 1;
                this.uRefresh();
                this._isZoomEvent = false;
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Zooming out stops at 1 and uses the same _isZoomEvent bracket around uRefresh as
            // zooming in.
            if (this._ZoomCurNum > 1)
            {
                this._isZoomEvent = true;
                this._ZoomCurNum -= 1;
                this.uRefresh();
                this._isZoomEvent = false;
            }
        }

        #endregion

        #region 控制信宿卡显示大小

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Each of these buttons acts only on a selected entity and applies its new rectangle
            // through ChangeElemSize and uChangeSizeEvent, the same path that a mouse drag uses.
            if (ConstPara.C_DataEntity != null)
            {
                int border_width = 0;
                if (ConstPara.C_ActArea.IsUseBorder && ConstPara.C_FileHeaer.FileHeaderWCard)
                {
                    border_width = ConstPara.C_ActArea.BorderEff.s_width;
                }
                // The entity keeps its X and width but fills the full height inside the border,
                // e.g. a 32-high header with a 2-pixel border gives Y 2 and height 28.
                Rectangle r = new System.Drawing.Rectangle(ConstPara.C_DataEntity.DataEntityLocation.X,
                                              border_width,
                                              ConstPara.C_DataEntity.DataEntitySize.Width,
                                              ConstPara.C_FileHeaer.FileHeaderHeight -2 * border_width);
                ChangeElemSize(r);
                if (this.uChangeSizeEvent != null)
                {
                    this.uChangeSizeEvent(r);
                }
            }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (ConstPara.C_DataEntity != null)
            {
                int border_width = 0;
                if (ConstPara.C_ActArea.IsUseBorder && ConstPara.C_FileHeaer.FileHeaderWCard)
                {
                    border_width = ConstPara.C_ActArea.BorderEff.s_width;
                }
                // The entity keeps its Y and height but fills the full width inside the border,
                // e.g. 128 wide with border 2 gives X 2 and width 124.
                Rectangle r = new System.Drawing.Rectangle(border_width,
                                              ConstPara.C_DataEntity.DataEntityLocation.Y,
                                              ConstPara.C_FileHeaer.FileHeaderWidth - 2* border_width,
                                              ConstPara.C_DataEntity.DataEntitySize.Height);
                ChangeElemSize(r);
                if (this.uChangeSizeEvent != null)
                {
                    this.uChangeSizeEvent(r);
                }
            }
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            if (ConstPara.C_DataEntity != null)
            {
                int border_width = 0;
                if (ConstPara.C_ActArea.IsUseBorder && ConstPara.C_FileHeaer.FileHeaderWCard)
                {
                    border_width = ConstPara.C_ActArea.BorderEff.s_width;
                }
                // The entity fills the whole area inside the border, e.g. a 128×32 header with
                // border 2 gives (2,2,124,28).
                Rectangle r = new System.Drawing.Rectangle(border_width,
                                              border_width,
                                              ConstPara.C_FileHeaer.FileHeaderWidth - 2 * border_width,
                                              ConstPara.C_FileHeaer.FileHeaderHeight - 2 * border_width);
                ChangeElemSize(r);
                if (this.uChangeSizeEvent != null)
                {
                    this.uChangeSizeEvent(r);
                }
            }
        }


        #endregion

        #region 字幕位置微调

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            if (ConstPara.C_DataEntity != null)
            {
                int border_width = 0;
                if (ConstPara.C_ActArea.IsUseBorder && ConstPara.C_FileHeaer.FileHeaderWCard)
                {
                    border_width = ConstPara.C_ActArea.BorderEff.s_width;
                }
                // The entity is nudged one pixel left and clamped to the left margin, so at X
                // equal to the border width it stays in place.
                int left = ConstPara.C_DataEntity.DataEntityLocation.X - 1;

                if (left < border_width)
                {
                    left = border_width;
                }
                Rectangle r = new System.Drawing.Rectangle(left,
                                              ConstPara.C_DataEntity.DataEntityLocation.Y,
                                              ConstPara.C_DataEntity.DataEntitySize.Width,
                                              ConstPara.C_DataEntity.DataEntitySize.Height);
                ChangeElemSize(r);
                if (this.uChangeSizeEvent != null)
                {
                    this.uChangeSizeEvent(r);
                }
            }
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            if (ConstPara.C_DataEntity != null)
            {
                int border_width = 0;
                if (ConstPara.C_ActArea.IsUseBorder && ConstPara.C_FileHeaer.FileHeaderWCard)
                {
                    border_width = ConstPara.C_ActArea.BorderEff.s_width;
                }

                // The entity is nudged one pixel right and clamped so its right edge stays within
                // width minus border, e.g. header 128, border 2, width 40 at X 86 gives 87 + 40 =
                // 127 > 126, so X stays 86.
                int left = ConstPara.C_DataEntity.DataEntityLocation.X + 1;
                if (left + ConstPara.C_DataEntity.DataEntitySize.Width > ConstPara.C_FileHeaer.FileHeaderWidth - border_width)
                {
                    left = ConstPara.C_FileHeaer.FileHeaderWidth - ConstPara.C_DataEntity.DataEntitySize.Width - border_width;
                }
                Rectangle r = new System.Drawing.Rectangle(left,
                                              ConstPara.C_DataEntity.DataEntityLocation.Y,
                                              ConstPara.C_DataEntity.DataEntitySize.Width,
                                              ConstPara.C_DataEntity.DataEntitySize.Height);
                ChangeElemSize(r);
                if (this.uChangeSizeEvent != null)
                {
                    this.uChangeSizeEvent(r);
                }
            }
        }
        #endregion

        //end 下方控件..........................

        #endregion
    }
}
