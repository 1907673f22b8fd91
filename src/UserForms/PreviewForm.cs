/*
 * Shows a zoomed, editable preview of an LED screen layout and lets the user select, move and
 * resize the data entities of the current program area. RefreshViewScr reads the current file
 * header, area and entity from ConstPara and resizes the window through SetFormSize, which also
 * allocates the two off-screen bitmaps. DrawAllElem paints every entity except the selected one
 * into _ShowAllBuf; DrawSelElem copies that into _ShowSelBuf, draws the selection with a dotted
 * frame on top and blits it to DrawPanel, so DrawAllElem must run first whenever the unselected
 * content changes. Toolbar buttons, mouse drags and arrow keys edit the selected entity's location
 * and size in LED pixels, then raise the public events so the owner can update its own views.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using static TelveNo.F60.LedFileSerial;

namespace TelveNo.F60.UserForms
{
    public partial class PreviewForm : System.Windows.Forms.Form
    {
        #region "定义事件"

        /// <summary>
        /// Signature shared by the parameterless notifications below; subscribers read the changed
        /// state from ConstPara or their own references, because nothing is passed.
        /// </summary>
        public delegate void ChangeSizeEventHandler();
        /// <summary>
        /// Raised after the selected entity's location or size is changed by the fill buttons, the
        /// four move buttons or a mouse drag; the arrow-key handler changes the location without
        /// raising it.
        /// </summary>
        public event ChangeSizeEventHandler ChangeSizeEvent;//区域(数据项)改变大小事件
        /// <summary>
        /// Raised by the delete button and by the Delete key, and only while an entity is selected;
        /// this form removes nothing itself, so the subscriber must delete the entity and refresh
        /// the view.
        /// </summary>
        public event ChangeSizeEventHandler DelDataEntityEvent;//区域(数据项)删除事件
        /// <summary>
        /// Raised after the fill buttons and after a mouse drag that ends with a changed size,
        /// giving the owner a chance to redraw other views of the area.
        /// </summary>
        public event ChangeSizeEventHandler ReDrawEvent;//区域(数据项)增加删除事件

        /// <summary>
        /// Signature for notifications that carry the selected entity's DataEntityIndex converted
        /// to text.
        /// </summary>
        public delegate void ChangeSeleEventHandler(string name);
        /// <summary>
        /// Raised when a left mouse-down selects a new entity, not when the press lands on the
        /// entity already selected.
        /// </summary>
        public event ChangeSeleEventHandler ChangeSeleEvent;//数据项改变选择事件
        /// <summary>
        /// Raised when a double click falls inside the entity that is already selected.
        /// </summary>
        public event ChangeSeleEventHandler DoubleClickEvent;//双击窗口事件

        #endregion

        #region "定义公共变量"

        /// <summary>
        /// Each SetFormTitle call sets this from the header name when node key 0 is set and then
        /// appends the area and entity names with "-&gt;".
        /// </summary>
        private String _FormTitle = "";
        /// <summary>
        /// Used to clear the selection buffer when no area is selected (node key 3 is "0"), so the
        /// panel shows a plain screen.
        /// </summary>
        private Color ScrBackCol = Color.FromArgb(0, 0, 80);//设置屏幕背景颜色
        private Bitmap ScrBackImage = new Bitmap(1, 1);//设置屏幕背景图像

        /// <summary>
        /// Background that DrawAllElem and ClearScreen clear _ShowAllBuf to before any entity is
        /// drawn.
        /// </summary>
        private Color ActBackCol = Color.FromArgb(0, 0, 80);//设置节目区域背景颜色
        private Color MActBackCol = Color.FromArgb(0, 0, 0);//设置多节目区域背景颜色
        /// <summary>
        /// Width in pixels of the gray frame painted around DrawPanel; it is also counted twice
        /// into the window width in SetFormSize.
        /// </summary>
        private int ScrPaddingAll = 5;//设置屏幕背景与屏幕周边的间隙

        /// <summary>
        /// Upper bound for FileHeaderZoomNum in Fun_ZoomMax; a further size check there can stop
        /// the zoom below this.
        /// </summary>
        private int _ZoomMaxNum = 5;//设置放大最大倍数
        /// <summary>
        /// Lower bound for FileHeaderZoomNum in Fun_ZoomMin, so a zoom factor of 1 shows one screen
        /// pixel per LED pixel.
        /// </summary>
        private int _ZoomMinNum = 1;//设置放大最小倍数

        /// <summary>
        /// Composite image shown on DrawPanel: the area contents plus the selected entity and its
        /// frame; DrawPanel_Paint repaints from it, so it must exist before the panel is painted.
        /// </summary>
        private Bitmap _ShowSelBuf;//显示选择图片缓冲区
        /// <summary>
        /// Holds every entity of the area except the selected one, at zoomed size; DrawSelElem
        /// starts each composite by copying it.
        /// </summary>
        private Bitmap _ShowAllBuf;//显示所有图片缓冲区
        /// <summary>
        /// Holds the most recent zoomed and colour-filtered entity image drawn by DrawAllElem or
        /// DrawSelElem.
        /// </summary>
        private Bitmap _ShowZoomBuf;//显示数据项放大图像
        /// <summary>
        /// Set to the designer's DrawPanel in the constructor; all drawing and Dispose go through
        /// this reference.
        /// </summary>
        private Panel _DrawPanel;//显示区面板
        /// <summary>
        /// LED screen size in LED pixels, cached from the file header so RefreshViewScr can detect
        /// a change; the drag handler also uses it as the right and bottom limit.
        /// </summary>
        private int _LedWidth;//LED屏幕宽度
        private int _LedHeight;//LED屏幕高度
        /// <summary>
        /// Zoomed screen size in screen pixels, equal to the LED size times FileHeaderZoomNum;
        /// SizeChanged uses the width to limit how far the window may move left.
        /// </summary>
        private int _LedZoomWidth;//LED屏幕放大后宽度
        private int _LedZoomHeight;//LED屏幕放大后高度
        /// <summary>
        /// Window size computed by SetFormSize and applied through SetWindowPos.
        /// </summary>
        private int _FormWidth;//窗口宽度
        private int _FormHeight;//窗口高度

        /// <summary>
        /// Set from ComplexPick on mouse-down and read during a left-button drag to decide which
        /// edges move; the hover code in MouseMove uses its own local instead.
        /// </summary>
        private int _ElemSelSat;//用于放大缩小数据项状态，0--没选中状态,1--移动.2--左边、3--左上角、4--上边、5--右上角、6--右边、7--右下角、8--下边、9--左下角
        /// <summary>
        /// Kept in LED pixels (mouse position divided by the zoom) and updated on every drag step,
        /// so each step applies only the change since the previous one.
        /// </summary>
        private Point _MoveBeforPos = new Point();//记录鼠标移动前位置
        /// <summary>
        /// True from a mouse-down that hits an entity until the next left mouse-up; drag moves are
        /// ignored while it is false.
        /// </summary>
        private bool _HaveMoveElem = false;//已经开始移动数据项
        /// <summary>
        /// Entity rectangle at drag start, stored in zoomed screen pixels (LED values times zoom),
        /// so MouseUp divides by the zoom before using it as LED coordinates.
        /// </summary>
        private Rectangle _ElemMoveOldRec = new Rectangle();//记录数据项移动前位置与大小

        /// <summary>
        /// Selected entity; DrawAllElem skips it and DrawSelElem draws it on top, and all editing
        /// buttons do nothing while it is null.
        /// </summary>
        private DataEntity _NowDataEntity = null;//当前选择数据项
        /// <summary>
        /// Area whose entities are drawn and hit-tested; its BCode decides whether a one-pixel
        /// border is kept free at the screen edges.
        /// </summary>
        private ActArea _NowActArea = null;//当前选择项节目区域

        #endregion

        /// <summary>
        /// Builds the designer controls, swaps in the image-list icons and aliases DrawPanel;
        /// drawing buffers are created later by SetFormSize.
        /// </summary>
        public PreviewForm()
        {
            // Any exception during construction is written to LogFile.txt instead of being thrown,
            // so the form can come back partly initialized.
            try
            {
                InitializeComponent();

                // Must follow InitializeComponent, because it reads imageList1 and the buttons
                // that the designer creates.
                InitMenuIco();

                _DrawPanel = DrawPanel;
            }
            catch (System.Exception e)
            {
                UserAPI.SaveErrorToFile(e, "LogFile.txt");
            }
        }

        /// <summary>
        /// Drops the system close command so the preview cannot be closed from its title bar; every
        /// other message, including other system commands, goes to the base handler.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0x0112)     //如果m.Msg的值为0x0112那么表明点击了控制按钮
            {
                if (m.WParam.ToInt32() == 0xF060)     //如果m.WParam的值为0xF060，那么表示你点击了窗体右上方的关闭按钮)
                {
                    return;//忽略关闭按钮
                }
            }
            base.WndProc(ref m);      //将消息返回给父类
        }
        //恢复屏幕工作纪录
        private void RestScrWorkRec()
        {
            // Clears the selection, area and drag state and restores the default cursor;
            // RefreshViewScr calls it when no area is selected.
            _NowDataEntity = null;
            _NowActArea = null;
            _ElemSelSat = 0;
            _HaveMoveElem = false;
            this.Cursor = Cursors.Default;
        }

        #region "定义初始化显示函数"

        //设置标题
        private void SetFormTitle()
        {
            // Builds the title from up to three levels, each added only when its node key is set;
            // with all three set the title reads header name, then area name, then entity name,
            // joined by "->".
            if (ConstPara.C_NowNodeKey[0] != null)
            {
                _FormTitle = ConstPara.C_FileHeaer.FileHeaderName;
            }
            if (ConstPara.C_NowNodeKey[1] != null)
            {
                _FormTitle = _FormTitle + "->" + ConstPara.C_ActArea.ActAreaName;
            }
            if (ConstPara.C_NowNodeKey[2] != null)
            {
                _FormTitle = _FormTitle + "->" + ConstPara.C_DataEntity.DataEntityName;
            }
            this.Text = _FormTitle;
        }
        //设置窗体大小

        public void SetFormSize(int ledwid, int ledhei)
        {
            // Computes the window and panel geometry from the LED size and zoom. Example with a
            // 128x32 screen at zoom 2: the zoomed size is 256x64, the width 256+6+10=272 falls
            // below 400 so 400 is used, the height 64+26+10+32=132 falls below 200 so 200 is used,
            // and the panel sits at ((400-6-256)/2, (200-26-32-64)/2) = (69, 39).
            int MinFormWid;
            int MinFormhei;

            // The zoomed size drives both bitmap buffers and the panel size, so every later
            // drawing works in zoomed pixels.
            _LedZoomWidth = ledwid * ConstPara.C_FileHeaer.FileHeaderZoomNum;
            _LedZoomHeight = ledhei * ConstPara.C_FileHeaer.FileHeaderZoomNum;

            MinFormWid = 400;//窗体最小宽度
            MinFormhei = 200;//窗体最小高度

            int PerW = _LedZoomWidth;
            int PerH = _LedZoomHeight;

            // Both buffers are replaced with blank bitmaps of the new size, so callers must redraw
            // afterwards, as Fun_ReZoom and RefreshViewScr do.
            _ShowAllBuf = new Bitmap(PerW, PerH);
            _ShowSelBuf = new Bitmap(PerW, PerH);

            // The zoomed width plus 6 pixels and the padding on both sides gives the window width,
            // with 400 as the minimum.
            if (PerW + 6 + 2 * ScrPaddingAll > MinFormWid)
            {
                _FormWidth = PerW + 6 + 2 * ScrPaddingAll;
            }
            else
            {
                _FormWidth = MinFormWid;
            }
            // The height adds the toolbar panel, the padding on both sides and 32 pixels, with 200
            // as the minimum.
            if (PerH + panel1.Height + 2 * ScrPaddingAll + 32 > MinFormhei)
            {
                _FormHeight = PerH + panel1.Height + 2 * ScrPaddingAll + 32;
            }
            else
            {
                _FormHeight = MinFormhei;
            }
            // Centres the panel inside the space left after subtracting the same fixed amounts
            // used above.
            _DrawPanel.Location = new Point((_FormWidth - 6 - PerW) / 2,
                                           (_FormHeight - panel1.Height - 32 - PerH) / 2);
            _DrawPanel.Width = PerW;
            _DrawPanel.Height = PerH;

            // Passes the window's current location back in, so the call changes the size while the
            // position stays where it is.
            SystemAPI.SetWindowPos(this.Handle, 0, this.Location.X, this.Location.Y,
                                        _FormWidth,
                                        _FormHeight,
                                        16);

            // Paints the silver background and gray frame at once through a temporary Graphics,
            // matching what panel2_Paint draws on later repaints.
            Graphics ScrGP = this.panel2.CreateGraphics();
            ScrGP.Clear(Color.Silver);
            //填充屏幕背景色
            ScrGP.FillRectangle(Brushes.Gray,
                            new Rectangle(DrawPanel.Left - ScrPaddingAll,
                                          DrawPanel.Top - ScrPaddingAll,
                                          DrawPanel.Width + 2 * ScrPaddingAll,
                                          DrawPanel.Height + 2 * ScrPaddingAll));

            ScrGP.Dispose();
        }
        //放大显示
        private void Fun_ZoomMax()
        {
            // Raises the zoom by one only while the zoomed screen stays below 1024 wide and 600
            // high, and rolls it back otherwise. Example: a 300-wide screen at zoom 3 tried at
            // zoom 4 gives 1200, which is not below 1024, so the zoom returns to 3 and nothing is
            // redrawn.
            if (ConstPara.C_FileHeaer.FileHeaderZoomNum < _ZoomMaxNum)
            {
                ConstPara.C_FileHeaer.FileHeaderZoomNum = ConstPara.C_FileHeaer.FileHeaderZoomNum + 1;
                if (ConstPara.C_FileHeaer.FileHeaderWidth * ConstPara.C_FileHeaer.FileHeaderZoomNum < 1024
                   && ConstPara.C_FileHeaer.FileHeaderHeight * ConstPara.C_FileHeaer.FileHeaderZoomNum < 600)
                {
                    Fun_ReZoom();
                }
                else
                {
                    ConstPara.C_FileHeaer.FileHeaderZoomNum = ConstPara.C_FileHeaer.FileHeaderZoomNum - 1;
                }
            }
        }
        //缩小显示
        private void Fun_ZoomMin()
        {
            // Lowers the zoom down to the minimum of 1 and redraws at once; shrinking needs no
            // size check.
            if (ConstPara.C_FileHeaer.FileHeaderZoomNum > _ZoomMinNum)
            {
                ConstPara.C_FileHeaer.FileHeaderZoomNum = ConstPara.C_FileHeaer.FileHeaderZoomNum - 1;
                Fun_ReZoom();
            }
        }
        //重新计算大小
        private void Fun_ReZoom()
        {
            // Resizes first, because SetFormSize recreates the buffers, then redraws according to
            // node key 3: "0" clears, "1" shows the area, "2" shows the area with its selection.
            SetFormSize(_LedWidth, _LedHeight);
            if (ConstPara.C_NowNodeKey[3] == "0")
            {
                //显示清除屏幕
                Graphics teGP = Graphics.FromImage(_ShowSelBuf);
                teGP.Clear(ScrBackCol);
                teGP.Dispose();
                Graphics rmGP = _DrawPanel.CreateGraphics();
                rmGP.DrawImage(_ShowSelBuf, 0, 0);
                rmGP.Dispose();
            }
            else if (ConstPara.C_NowNodeKey[3] == "1")
            {
                // The area view has no selection, so the composite is a plain copy of _ShowAllBuf.
                DrawAllElem();
                Graphics teGP = Graphics.FromImage(_ShowSelBuf);
                teGP.DrawImage(_ShowAllBuf, 0, 0);
                teGP.Dispose();
                Graphics rmGP = _DrawPanel.CreateGraphics();
                rmGP.DrawImage(_ShowSelBuf, 0, 0);
                rmGP.Dispose();
            }
            else if (ConstPara.C_NowNodeKey[3] == "2")
            {
                // DrawSelElem itself copies _ShowAllBuf and blits to the panel.
                DrawAllElem();
                DrawSelElem();
            }

        }
        //过滤颜色

        private Bitmap FilterColor(Bitmap psourbmp)
        {
            // Returns the zoomed image reduced by UserAPI.FilterBitmap with one, two or three
            // threshold arguments for the three colour modes of the header; any other mode string
            // returns a blank 1x1 bitmap, so the entity shows almost nothing.
            Bitmap tembmp = new Bitmap(1, 1);
            switch (ConstPara.C_FileHeaer.FileHeaderColor)
            {
                case "单色":
                    tembmp = UserAPI.FilterBitmap(psourbmp, 50);
                    break;
                case "双色":
                    tembmp = UserAPI.FilterBitmap(psourbmp, 80, 80);
                    break;
                case "彩色":
                    tembmp = UserAPI.FilterBitmap(psourbmp, 80, 80, 80);
                    break;
            }
            return tembmp;
        }

        #endregion

        #region "定义显示预览函数"
        /// <summary>
        /// 清除所有工作区元素
        /// </summary>
        public void ClearScreen()
        {
            // Clears _ShowAllBuf and shows it directly on the panel; _ShowSelBuf is left as it is,
            // and DrawPanel_Paint draws from _ShowSelBuf.
            if (_ShowAllBuf != null)
            {
                Graphics cODC = Graphics.FromImage(_ShowAllBuf);
                cODC.Clear(ActBackCol);
                cODC.Dispose();
            }
            if (_ShowAllBuf != null)
            {
                Graphics wODC = this._DrawPanel.CreateGraphics();
                wODC.DrawImage(_ShowAllBuf, 0, 0);
                wODC.Dispose();
            }
            // Only the entity selection is dropped here; the area reference and drag flags remain.
            _NowDataEntity = null;
        }
        /// <summary>
        /// 刷新显示区域
        /// </summary>
        public void RefreshViewScr()
        {
            //设置预览窗口标题
            SetFormTitle();

            if (_LedWidth != ConstPara.C_FileHeaer.FileHeaderWidth ||
               _LedHeight != ConstPara.C_FileHeaer.FileHeaderHeight)
            {
                _LedWidth = ConstPara.C_FileHeaer.FileHeaderWidth;
                _LedHeight = ConstPara.C_FileHeaer.FileHeaderHeight;
                SetFormSize(_LedWidth, _LedHeight);
            }
            // No area selected: drag state is reset, the screen is cleared to ScrBackCol, and the
            // panel is disabled so it receives no mouse input.
            if (ConstPara.C_NowNodeKey[3] == "0")
            {
                //显示清除屏幕
                RestScrWorkRec();
                Graphics teGP = Graphics.FromImage(_ShowSelBuf);
                teGP.Clear(ScrBackCol);
                teGP.Dispose();
                Graphics rmGP = _DrawPanel.CreateGraphics();
                rmGP.DrawImage(_ShowSelBuf, 0, 0);
                rmGP.Dispose();
                if (_DrawPanel.Enabled)
                {
                    _DrawPanel.Enabled = false;
                }
            }
            else if (ConstPara.C_NowNodeKey[3] == "1")
            {
                // Area selected without an entity: the selection is cleared before DrawAllElem so
                // every entity goes into _ShowAllBuf.
                _NowDataEntity = null;
                _NowActArea = ConstPara.C_ActArea;
                DrawAllElem();
                Graphics teGP = Graphics.FromImage(_ShowSelBuf);
                teGP.DrawImage(_ShowAllBuf, 0, 0);
                teGP.Dispose();
                Graphics rmGP = _DrawPanel.CreateGraphics();
                rmGP.DrawImage(_ShowSelBuf, 0, 0);
                rmGP.Dispose();
                if (!_DrawPanel.Enabled)
                {
                    _DrawPanel.Enabled = true;
                }
            }
            else if (ConstPara.C_NowNodeKey[3] == "2")
            {
                // Entity selected: both references must be set before drawing, because DrawAllElem
                // leaves out whichever entity is in _NowDataEntity.
                _NowActArea = ConstPara.C_ActArea;
                _NowDataEntity = ConstPara.C_DataEntity;
                DrawAllElem();
                DrawSelElem();
                if (!_DrawPanel.Enabled)
                {
                    _DrawPanel.Enabled = true;
                }
            }
        }

        //绘制所有图元素
        private void DrawAllElem()
        {
            // Draws the entities in ascending DataEntityIndex order, so a higher index lands on
            // top. For each index from 1 to ActDataMaxNum the inner loop draws the first entity
            // with that index and stops; entities whose index falls outside that range are never
            // drawn, and for a repeated index only the first one is drawn. _NowActArea must be set
            // before this runs.
            int tUDrwNum;
            Rectangle tmpRec = new Rectangle();
            Graphics tmpGP = Graphics.FromImage(_ShowAllBuf);
            tmpGP.Clear(ActBackCol);

            for (int i = 0; i < _NowActArea.ActDataMaxNum; i++)
            {
                tUDrwNum = i + 1;
                foreach (var v in _NowActArea.Data)
                {
                    // Items are matched by type name, so only objects of type DataEntity are drawn
                    // and anything else in Data is passed over.
                    Type vType = v.GetType();
                    if (vType.Name == "DataEntity")
                    {
                        DataEntity vDen = (DataEntity)v;

                        // Entity geometry is stored in LED pixels and multiplied by the zoom here.
                        // Example: location (10, 4), size 20x8 at zoom 3 gives a rectangle at (30,
                        // 12) of 60x24.
                        tmpRec.X = vDen.DataEntityLocation.X * ConstPara.C_FileHeaer.FileHeaderZoomNum;
                        tmpRec.Y = vDen.DataEntityLocation.Y * ConstPara.C_FileHeaer.FileHeaderZoomNum;
                        tmpRec.Width = vDen.DataEntitySize.Width * ConstPara.C_FileHeaer.FileHeaderZoomNum;
                        tmpRec.Height = vDen.DataEntitySize.Height * ConstPara.C_FileHeaer.FileHeaderZoomNum;

                        //根据层次绘制数据项
                        if (tUDrwNum == vDen.DataEntityIndex)
                        {
                            // The selected entity is left out so DrawSelElem can draw it with its
                            // frame on top without a second copy beneath.
                            if ((vDen == _NowDataEntity) == false)
                            {
                                // Clipping to the entity rectangle keeps a larger bitmap or a long
                                // name from spilling onto neighbours.
                                tmpGP.Clip = new Region(tmpRec);
                                // An entity with empty DataEntityStr is shown as a dark green
                                // block with its name in red, 2 pixels in from its corner.
                                if (vDen.DataEntityStr == "")//如果数据项没有关联文件，绘制名称
                                {
                                    tmpGP.FillRectangle(new SolidBrush(Color.FromArgb(0, 100, 0)), new Rectangle(tmpRec.Location, tmpRec.Size));
                                    tmpGP.DrawString(vDen.GetName(), ConstPara.AppFont,
                                               new SolidBrush(Color.Red),
                                               tmpRec.Location.X + 2, tmpRec.Location.Y + 2);
                                }
                                else
                                {
                                    // With no bitmap nothing is drawn, and the entity's rectangle
                                    // shows the area background.
                                    if (vDen.DataEntityBitmap != null)
                                    {
                                        //如果时间时钟显示格式改变时重新绘制图像                        
                                        switch (vDen.DataEntityType)
                                        {
                                            // Clock bitmaps are rebuilt on every draw, so the
                                            // preview follows format changes without an explicit
                                            // refresh.
                                            case DataEntity.EntityType.Clock:
                                                vDen.DataEntityBitmap = ClockCode.GetClockBitmap(vDen, ConstPara.C_FileHeaer, true);
                                                break;
                                            // InitTimeBitmap stamps the current date and time into
                                            // the bitmap and can also move and resize the entity
                                            // to fit the screen.
                                            case DataEntity.EntityType.Time:
                                                //如果时间时钟显示格式改变时重新绘制图像
                                                InitTimeBitmap(vDen);
                                                break;
                                            case DataEntity.EntityType.F70WClock:
                                                break;
                                            case DataEntity.EntityType.Timer:
                                                break;
                                        }

                                        tmpGP.Clip = new Region(tmpRec);
                                        // The zoomed intermediate is disposed only when filtering
                                        // made a new bitmap and the intermediate is not the
                                        // entity's own bitmap, so an image still held by
                                        // _ShowZoomBuf or the entity is never freed here.
                                        _ShowZoomBuf = UserAPI.ZoomBitmap(vDen.DataEntityBitmap, ConstPara.C_FileHeaer.FileHeaderZoomNum);
                                        Bitmap tmpZoomBmp = _ShowZoomBuf;
                                        _ShowZoomBuf = FilterColor(tmpZoomBmp);
                                        if (tmpZoomBmp != _ShowZoomBuf && tmpZoomBmp != vDen.DataEntityBitmap)
                                        {
                                            tmpZoomBmp.Dispose();
                                        }
                                        // Drawn at the zoomed top-left corner; anything beyond the
                                        // entity's zoomed rectangle is cut off by the clip.
                                        tmpGP.DrawImage(_ShowZoomBuf, new Point(tmpRec.X, tmpRec.Y));
                                    }
                                }
                            }
                            // Stops scanning once this layer's entity is found, so the next index
                            // starts a fresh pass over Data.
                            break;
                        }
                    }
                }
            }
            tmpGP.Dispose();
        }
        //绘制选中图元素
        private void DrawSelElem()
        {
            // Rebuilds the composite from _ShowAllBuf, overlays the selected entity with a
            // one-pixel dotted yellow frame and blits the result; with no selection it just shows
            // the area image.
            Pen pen = new Pen(Color.Yellow, 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            Graphics tmpGP = Graphics.FromImage(_ShowSelBuf);
            tmpGP.DrawImage(_ShowAllBuf, 0, 0);

            if (_NowDataEntity != null)
            {
                Point pos = _NowDataEntity.DataEntityLocation;
                // Same LED-to-zoomed conversion as in DrawAllElem.
                Rectangle tmpRec = new Rectangle(pos.X * ConstPara.C_FileHeaer.FileHeaderZoomNum,
                                                 _NowDataEntity.DataEntityLocation.Y * ConstPara.C_FileHeaer.FileHeaderZoomNum,
                                                 _NowDataEntity.DataEntitySize.Width * ConstPara.C_FileHeaer.FileHeaderZoomNum,
                                                 _NowDataEntity.DataEntitySize.Height * ConstPara.C_FileHeaer.FileHeaderZoomNum);
                tmpGP.Clip = new Region(tmpRec);
                // The selected entity is drawn from its current bitmap; unlike DrawAllElem, clock
                // and time bitmaps are not rebuilt here.
                if (_NowDataEntity.DataEntityStr != "")
                {
                    if (_NowDataEntity.DataEntityBitmap != null)
                    {
                        _ShowZoomBuf = UserAPI.ZoomBitmap(_NowDataEntity.DataEntityBitmap, ConstPara.C_FileHeaer.FileHeaderZoomNum);
                        Bitmap tmpZoomBmp = _ShowZoomBuf;
                        _ShowZoomBuf = FilterColor(tmpZoomBmp);
                        if (tmpZoomBmp != _ShowZoomBuf && tmpZoomBmp != _NowDataEntity.DataEntityBitmap)
                        {
                            tmpZoomBmp.Dispose();
                        }
                        tmpGP.DrawImage(_ShowZoomBuf, tmpRec.Location);
                    }
                }
                else
                {
                    tmpGP.FillRectangle(new SolidBrush(Color.FromArgb(0, 100, 0)), new Rectangle(tmpRec.Location, tmpRec.Size));
                    tmpGP.DrawString(_NowDataEntity.GetName(), ConstPara.AppFont,
                               new SolidBrush(Color.Red),
                               tmpRec.Location.X + 2, tmpRec.Location.Y + 2);
                }

                // Width and height are reduced by 1 so the right and bottom lines fall inside the
                // clip region and stay visible.
                tmpGP.DrawRectangle(pen, tmpRec.X, tmpRec.Y, tmpRec.Width - 1, tmpRec.Height - 1);
            }

            tmpGP.Dispose();

            // The finished composite is blitted straight to the panel; later Paint events repeat
            // this from the same buffer.
            Graphics wODC = this._DrawPanel.CreateGraphics();
            wODC.DrawImage(_ShowSelBuf, 0, 0);
            wODC.Dispose();

            pen.Dispose();
        }

        #endregion

        #region "定义事件"

        //安装菜单图标
        private void InitMenuIco()
        {
            // The indices match the keys set on imageList1 in the designer, from the Act icon at 0
            // to the Del icon at 13.
            this.ActMPlaybtn.Image = imageList1.Images[0];
            this.MPlaybtn.Image = imageList1.Images[1];
            this.MPausebtn.Image = imageList1.Images[2];
            this.MStopbtn.Image = imageList1.Images[3];

            this.ZoomMaxbtn.Image = imageList1.Images[4];
            this.ZommMinbtn.Image = imageList1.Images[5];
            this.FillTBbtn.Image = imageList1.Images[6];
            this.FillLRbtn.Image = imageList1.Images[7];
            this.FillAllbtn.Image = imageList1.Images[8];

            this.ToLeftbtn.Image = imageList1.Images[9];
            this.ToRightbtn.Image = imageList1.Images[10];
            this.ToTopbtn.Image = imageList1.Images[11];
            this.ToButtombtn.Image = imageList1.Images[12];
            this.Delbtn.Image = imageList1.Images[13];
        }

        //快速改变语言
        public void LanguageChanged()
        {
            // Reads ten button captions from the "ViewForm" section of ConstPara.LanguageFile,
            // falling back to "unknow" for missing keys; one 255-character buffer is reused for
            // each read, and the four playback buttons keep their designer captions.
            StringBuilder str = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("ViewForm", "View_Zoom_Max", "unknow",
                                                                 str, str.Capacity, ConstPara.LanguageFile);
            ZoomMaxbtn.Font = ConstPara.AppFont;
            ZoomMaxbtn.Text = str.ToString();

            SystemAPI.GetPrivateProfileString("ViewForm", "View_Zoom_Min", "unknow",
                                                                 str, str.Capacity, ConstPara.LanguageFile);
            ZommMinbtn.Font = ConstPara.AppFont;
            ZommMinbtn.Text = str.ToString();

            SystemAPI.GetPrivateProfileString("ViewForm", "View_Fill_TB", "unknow",
                                                                 str, str.Capacity, ConstPara.LanguageFile);
            FillTBbtn.Font = ConstPara.AppFont;
            FillTBbtn.Text = str.ToString();

            SystemAPI.GetPrivateProfileString("ViewForm", "View_Fill_LR", "unknow",
                                                                 str, str.Capacity, ConstPara.LanguageFile);
            FillLRbtn.Font = ConstPara.AppFont;
            FillLRbtn.Text = str.ToString();

            SystemAPI.GetPrivateProfileString("ViewForm", "View_Fill_All", "unknow",
                                                                 str, str.Capacity, ConstPara.LanguageFile);
            FillAllbtn.Font = ConstPara.AppFont;
            FillAllbtn.Text = str.ToString();

            SystemAPI.GetPrivateProfileString("ViewForm", "View_Move_Left", "unknow",
                                                                 str, str.Capacity, ConstPara.LanguageFile);
            ToLeftbtn.Font = ConstPara.AppFont;
            ToLeftbtn.Text = str.ToString();

            SystemAPI.GetPrivateProfileString("ViewForm", "View_Move_Right", "unknow",
                                                                 str, str.Capacity, ConstPara.LanguageFile);
            ToRightbtn.Font = ConstPara.AppFont;
            ToRightbtn.Text = str.ToString();

            SystemAPI.GetPrivateProfileString("ViewForm", "View_Move_Top", "unknow",
                                                                 str, str.Capacity, ConstPara.LanguageFile);
            ToTopbtn.Font = ConstPara.AppFont;
            ToTopbtn.Text = str.ToString();

            SystemAPI.GetPrivateProfileString("ViewForm", "View_Move_Bottom", "unknow",
                                                                 str, str.Capacity, ConstPara.LanguageFile);
            ToButtombtn.Font = ConstPara.AppFont;
            ToButtombtn.Text = str.ToString();

            SystemAPI.GetPrivateProfileString("ViewForm", "View_Delete_Text", "unknow",
                                                                 str, str.Capacity, ConstPara.LanguageFile);
            Delbtn.Font = ConstPara.AppFont;
            Delbtn.Text = str.ToString();
        }
        #endregion

        #region "定义窗体与工作面板消息处理"

        /// <summary>
        /// Repaints only the invalidated part from the composite buffer, so SetFormSize must have
        /// created _ShowSelBuf before the panel is painted.
        /// </summary>
        private void DrawPanel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clip = (new Region(e.ClipRectangle));
            e.Graphics.DrawImage(_ShowSelBuf, 0, 0);
        }

        private void ActMPlaybtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens ViewForm modally, sized to the unzoomed LED screen plus fixed margins of 6 pixels
        /// across and 89 pixels down.
        /// </summary>
        private void MPlaybtn_Click(object sender, EventArgs e)
        {
            ViewForm vf = new ViewForm();
            vf.Size = new System.Drawing.Size(ConstPara.C_FileHeaer.FileHeaderWidth + 6,
                                                   ConstPara.C_FileHeaer.FileHeaderHeight + 7 + 32 + 50);
            vf.ShowDialog();
        }

        private void MPausebtn_Click(object sender, EventArgs e)
        {
        }

        private void MStopbtn_Click(object sender, EventArgs e)
        {
        }

        private void ZoomMaxbtn_Click(object sender, EventArgs e)
        {
            Fun_ZoomMax();
        }

        private void ZommMinbtn_Click(object sender, EventArgs e)
        {
            Fun_ZoomMin();
        }

        /// <summary>
        /// Stretches the selected entity to the full screen height. When the area's BCode is
        /// non-zero a one-pixel border is kept: for a 32-high screen the entity ends at Y=1 with
        /// height 30. The Y position is rewritten only when it is not already 0, and the height
        /// only when it differs from the full header height.
        /// </summary>
        private void FillTBbtn_Click(object sender, EventArgs e)
        {
            if (_NowDataEntity != null)
            {
                if (_NowDataEntity.DataEntityLocation.Y != 0)
                {
                    if (_NowActArea.BCode != 0)
                    {
                        _NowDataEntity.DataEntityLocation = new Point(_NowDataEntity.DataEntityLocation.X, 1);
                    }
                    else
                    {
                        _NowDataEntity.DataEntityLocation = new Point(_NowDataEntity.DataEntityLocation.X, 0);
                    }
                }
                if (_NowDataEntity.DataEntitySize.Height != ConstPara.C_FileHeaer.FileHeaderHeight)
                {
                    if (_NowActArea.BCode != 0)
                    {
                        _NowDataEntity.DataEntitySize = new Size(_NowDataEntity.DataEntitySize.Width, ConstPara.C_FileHeaer.FileHeaderHeight - 2);
                    }
                    else
                    {
                        _NowDataEntity.DataEntitySize = new Size(_NowDataEntity.DataEntitySize.Width, ConstPara.C_FileHeaer.FileHeaderHeight);
                    }
                }
                // Only DrawSelElem is needed afterwards, because the selected entity is not part
                // of _ShowAllBuf.
                if (ChangeSizeEvent != null)
                {
                    ChangeSizeEvent();
                }
                if (ReDrawEvent != null)
                {
                    ReDrawEvent();
                }
                DrawSelElem();
            }
        }

        /// <summary>
        /// Same as the vertical fill but along X: position 0 and full header width, or position 1
        /// and width minus 2 when BCode is non-zero.
        /// </summary>
        private void FillLRbtn_Click(object sender, EventArgs e)
        {
            if (_NowDataEntity != null)
            {
                if (_NowDataEntity.DataEntityLocation.X != 0)
                {
                    if (_NowActArea.BCode != 0)
                    {
                        _NowDataEntity.DataEntityLocation = new Point(1, _NowDataEntity.DataEntityLocation.Y);
                    }
                    else
                    {
                        _NowDataEntity.DataEntityLocation = new Point(0, _NowDataEntity.DataEntityLocation.Y);
                    }
                }
                if (_NowDataEntity.DataEntitySize.Width != ConstPara.C_FileHeaer.FileHeaderWidth)
                {
                    if (_NowActArea.BCode != 0)
                    {
                        _NowDataEntity.DataEntitySize = new Size(ConstPara.C_FileHeaer.FileHeaderWidth - 2, _NowDataEntity.DataEntitySize.Height);
                    }
                    else
                    {
                        _NowDataEntity.DataEntitySize = new Size(ConstPara.C_FileHeaer.FileHeaderWidth, _NowDataEntity.DataEntitySize.Height);
                    }
                }
                if (ChangeSizeEvent != null)
                {
                    ChangeSizeEvent();
                }
                if (ReDrawEvent != null)
                {
                    ReDrawEvent();
                }
                DrawSelElem();
            }
        }

        /// <summary>
        /// Fills both directions at once; location and size are each rewritten only when either of
        /// their coordinates differs from the plain full-screen values.
        /// </summary>
        private void FillAllbtn_Click(object sender, EventArgs e)
        {
            if (_NowDataEntity != null)
            {
                if (_NowDataEntity.DataEntityLocation.X != 0 || _NowDataEntity.DataEntityLocation.Y != 0)
                {
                    if (_NowActArea.BCode != 0)
                    {
                        _NowDataEntity.DataEntityLocation = new Point(1, 1);
                    }
                    else
                    {
                        _NowDataEntity.DataEntityLocation = new Point(0, 0);
                    }
                }
                if (_NowDataEntity.DataEntitySize.Width != ConstPara.C_FileHeaer.FileHeaderWidth ||
                             _NowDataEntity.DataEntitySize.Height != ConstPara.C_FileHeaer.FileHeaderHeight)
                {
                    if (_NowActArea.BCode != 0)
                    {
                        _NowDataEntity.DataEntitySize = new Size(ConstPara.C_FileHeaer.FileHeaderWidth - 2, ConstPara.C_FileHeaer.FileHeaderHeight - 2);
                    }
                    else
                    {
                        _NowDataEntity.DataEntitySize = new Size(ConstPara.C_FileHeaer.FileHeaderWidth, ConstPara.C_FileHeaer.FileHeaderHeight);
                    }
                }
                if (ChangeSizeEvent != null)
                {
                    ChangeSizeEvent();
                }
                if (ReDrawEvent != null)
                {
                    ReDrawEvent();
                }
                DrawSelElem();
            }
        }

        /// <summary>
        /// Moves the selected entity one LED pixel left, down to X=0, or X=1 when BCode is
        /// non-zero; when it is already at the limit, nothing changes and no event is raised.
        /// </summary>
        private void ToLeftbtn_Click(object sender, EventArgs e)
        {
            if (_NowDataEntity != null)
            {
                int MinW = 0;
                if (_NowActArea.BCode != 0)
                {
                    MinW = 1;
                }
                if (_NowDataEntity.DataEntityLocation.X > MinW)
                {
                    _NowDataEntity.DataEntityLocation = new Point(
                    _NowDataEntity.DataEntityLocation.X - 1,
                    _NowDataEntity.DataEntityLocation.Y);
                    if (ChangeSizeEvent != null)
                    {
                        ChangeSizeEvent();
                    }
                    DrawSelElem();
                }
            }
        }

        /// <summary>
        /// Moves one LED pixel right while the right edge is below the limit. Example on a 64-wide
        /// screen with BCode non-zero: MaxW is 63, so an entity at X=8 with width 54 can move once,
        /// to X=9, after which 63 is not below 63.
        /// </summary>
        private void ToRightbtn_Click(object sender, EventArgs e)
        {
            if (_NowDataEntity != null)
            {
                int MaxW = ConstPara.C_FileHeaer.FileHeaderWidth;
                if (_NowActArea.BCode != 0)
                {
                    MaxW = ConstPara.C_FileHeaer.FileHeaderWidth - 1;
                }
                if (_NowDataEntity.DataEntityLocation.X + _NowDataEntity.DataEntitySize.Width < MaxW)
                {
                    _NowDataEntity.DataEntityLocation = new Point(
                    _NowDataEntity.DataEntityLocation.X + 1,
                    _NowDataEntity.DataEntityLocation.Y);
                    if (ChangeSizeEvent != null)
                    {
                        ChangeSizeEvent();
                    }
                    DrawSelElem();
                }
            }
        }

        /// <summary>
        /// Same as the left move, along Y, with the top limit of 0 or 1.
        /// </summary>
        private void ToTopbtn_Click(object sender, EventArgs e)
        {
            if (_NowDataEntity != null)
            {
                int MinH = 0;
                if (_NowActArea.BCode != 0)
                {
                    MinH = 1;
                }
                if (_NowDataEntity.DataEntityLocation.Y > MinH)
                {
                    _NowDataEntity.DataEntityLocation = new Point(
                    _NowDataEntity.DataEntityLocation.X, _NowDataEntity.DataEntityLocation.Y - 1);
                    if (ChangeSizeEvent != null)
                    {
                        ChangeSizeEvent();
                    }
                    DrawSelElem();
                }
            }
        }

        /// <summary>
        /// Same as the right move, along Y, comparing the bottom edge with the header height, minus
        /// 1 when BCode is non-zero.
        /// </summary>
        private void ToButtombtn_Click(object sender, EventArgs e)
        {
            if (_NowDataEntity != null)
            {
                int MaxH = ConstPara.C_FileHeaer.FileHeaderHeight;
                if (_NowActArea.BCode != 0)
                {
                    MaxH = ConstPara.C_FileHeaer.FileHeaderHeight - 1;
                }
                if (_NowDataEntity.DataEntityLocation.Y + _NowDataEntity.DataEntitySize.Height < MaxH)
                {
                    _NowDataEntity.DataEntityLocation = new Point(
                    _NowDataEntity.DataEntityLocation.X,
                    _NowDataEntity.DataEntityLocation.Y + 1);
                    if (ChangeSizeEvent != null)
                    {
                        ChangeSizeEvent();
                    }
                    DrawSelElem();
                }
            }
        }

        /// <summary>
        /// Only forwards the request; the subscriber must remove the entity and refresh this form.
        /// </summary>
        private void Delbtn_Click(object sender, EventArgs e)
        {
            if (_NowDataEntity != null)
            {
                if (DelDataEntityEvent != null)
                {
                    DelDataEntityEvent();
                }
            }
        }

        /// <summary>
        /// Mouse positions are turned into LED pixels by integer division, e.g. x=10 at zoom 3
        /// gives 3. A press inside the current selection keeps it and starts a drag even if a
        /// higher entity overlaps; otherwise the entity with the highest DataEntityIndex under the
        /// point is selected. Only the left button is handled.
        /// </summary>
        private void DrawPanel_MouseDown(object sender, MouseEventArgs e)
        {
            int Maxbuint = -1;
            Point tmpPoint = new Point(e.X / ConstPara.C_FileHeaer.FileHeaderZoomNum,
                                  e.Y / ConstPara.C_FileHeaer.FileHeaderZoomNum);
            if (e.Button == MouseButtons.Left)
            {
                _MoveBeforPos = tmpPoint;
                if (_NowDataEntity != null)
                {
                    // Early return: the selection is unchanged, so no redraw or ChangeSeleEvent
                    // happens, only the drag state is primed.
                    if (_NowDataEntity.SimplePick(tmpPoint))
                    {
                        _ElemSelSat = _NowDataEntity.ComplexPick(tmpPoint);
                        _ElemMoveOldRec = new Rectangle(
                            _NowDataEntity.DataEntityLocation.X * ConstPara.C_FileHeaer.FileHeaderZoomNum,
                            _NowDataEntity.DataEntityLocation.Y * ConstPara.C_FileHeaer.FileHeaderZoomNum,
                            _NowDataEntity.DataEntitySize.Width * ConstPara.C_FileHeaer.FileHeaderZoomNum,
                            _NowDataEntity.DataEntitySize.Height * ConstPara.C_FileHeaer.FileHeaderZoomNum);
                        _HaveMoveElem = true;
                        return;
                    }
                }
                // Hit-testing keeps the highest index, the one drawn on top, matching the layer
                // order of DrawAllElem.
                if (_NowActArea != null)
                {
                    foreach (var v in _NowActArea.Data)
                    {
                        Type vType = v.GetType();
                        if (vType.Name == "DataEntity")
                        {
                            DataEntity vDen = (DataEntity)v;
                            if (vDen.SimplePick(tmpPoint))
                            {
                                if (vDen.DataEntityIndex > Maxbuint)
                                {
                                    Maxbuint = vDen.DataEntityIndex;
                                    _NowDataEntity = vDen;
                                }
                            }
                        }
                    }
                }
                // When nothing is hit Maxbuint stays -1, so any previous selection stays selected
                // and no drag starts.
                if (Maxbuint > -1)
                {
                    _ElemSelSat = _NowDataEntity.ComplexPick(tmpPoint);
                    _ElemMoveOldRec = new Rectangle(
                            _NowDataEntity.DataEntityLocation.X * ConstPara.C_FileHeaer.FileHeaderZoomNum,
                            _NowDataEntity.DataEntityLocation.Y * ConstPara.C_FileHeaer.FileHeaderZoomNum,
                            _NowDataEntity.DataEntitySize.Width * ConstPara.C_FileHeaer.FileHeaderZoomNum,
                            _NowDataEntity.DataEntitySize.Height * ConstPara.C_FileHeaer.FileHeaderZoomNum);
                    _HaveMoveElem = true;
                    // Both redraws are needed: the newly selected entity must leave _ShowAllBuf
                    // and the previously selected one must go back into it.
                    DrawAllElem();
                    DrawSelElem();
                    if (ChangeSeleEvent != null)
                    {
                        ChangeSeleEvent(_NowDataEntity.DataEntityIndex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// With no button pressed it only sets the cursor shape; with the left button and an active
        /// drag it moves or resizes the selected entity by the LED-pixel delta since the previous
        /// event.
        /// </summary>
        private void DrawPanel_MouseMove(object sender, MouseEventArgs e)
        {
            int Maxbuint = -1;
            int ElemSelSat = 0;
            bool sizeok = true;
            Point tmpPoint = new Point(e.X / ConstPara.C_FileHeaer.FileHeaderZoomNum,
                                  e.Y / ConstPara.C_FileHeaer.FileHeaderZoomNum);
            if (e.Button == MouseButtons.None)//设置鼠标指针变化
            {
                // When an entity is selected only that entity is tested for the cursor; otherwise
                // the topmost entity under the pointer decides.
                if (_NowDataEntity != null)
                {
                    ElemSelSat = _NowDataEntity.ComplexPick(tmpPoint);
                }
                else if (_NowActArea != null)
                {
                    foreach (var v in _NowActArea.Data)
                    {
                        Type vType = v.GetType();
                        if (vType.Name == "DataEntity")
                        {
                            DataEntity vDen = (DataEntity)v;
                            if (vDen.SimplePick(tmpPoint))
                            {
                                if (vDen.DataEntityIndex > Maxbuint)
                                {
                                    Maxbuint = vDen.DataEntityIndex;
                                    ElemSelSat = vDen.ComplexPick(tmpPoint);
                                }
                            }
                        }
                    }
                }
                if (ElemSelSat > 0)
                {
                    // Move gives the four-way cursor; opposite edges and opposite corners share
                    // the matching resize cursor, following the codes listed on _ElemSelSat.
                    if (ElemSelSat == 1)
                    {
                        this.Cursor = Cursors.SizeAll;
                    }
                    if (ElemSelSat == 2 || ElemSelSat == 6)
                    {
                        this.Cursor = Cursors.SizeWE;
                    }
                    if (ElemSelSat == 3 || ElemSelSat == 7)
                    {
                        this.Cursor = Cursors.SizeNWSE;
                    }
                    if (ElemSelSat == 4 || ElemSelSat == 8)
                    {
                        this.Cursor = Cursors.SizeNS;
                    }
                    if (ElemSelSat == 5 || ElemSelSat == 9)
                    {
                        this.Cursor = Cursors.SizeNESW;
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (_HaveMoveElem)
                {
                    // The reference point is updated even when the new rectangle is rejected
                    // below, so a rejected step is lost rather than saved up for the next one.
                    int xN = tmpPoint.X - _MoveBeforPos.X;
                    int yN = tmpPoint.Y - _MoveBeforPos.Y;
                    if (_MoveBeforPos.X != tmpPoint.X)
                    {
                        _MoveBeforPos.X = tmpPoint.X;
                    }
                    if (_MoveBeforPos.Y != tmpPoint.Y)
                    {
                        _MoveBeforPos.Y = tmpPoint.Y;
                    }

                    // Works on the entity's LED-pixel rectangle; only the edges chosen by
                    // _ElemSelSat move. Example for code 2 (left edge) with xN=2: X grows by 2 and
                    // Width shrinks by 2, so the right edge stays put.
                    Rectangle tmpRec = new Rectangle(_NowDataEntity.DataEntityLocation, _NowDataEntity.DataEntitySize);
                    if (_ElemSelSat == 1)
                    {
                        tmpRec.Offset(xN, yN);
                    }
                    if (_ElemSelSat == 2)
                    {
                        tmpRec.Width = tmpRec.Width - xN;
                        tmpRec.X = tmpRec.X + xN;
                    }
                    if (_ElemSelSat == 3)
                    {
                        tmpRec.Width = tmpRec.Width - xN;
                        tmpRec.X = tmpRec.X + xN;
                        tmpRec.Height = tmpRec.Height - yN;
                        tmpRec.Y = tmpRec.Y + yN;
                    }
                    if (_ElemSelSat == 4)
                    {
                        tmpRec.Height = tmpRec.Height - yN;
                        tmpRec.Y = tmpRec.Y + yN;
                    }
                    if (_ElemSelSat == 5)
                    {
                        tmpRec.Width = tmpRec.Width + xN;
                        tmpRec.Height = tmpRec.Height - yN;
                        tmpRec.Y = tmpRec.Y + yN;
                    }
                    if (_ElemSelSat == 6)
                    {
                        tmpRec.Width = tmpRec.Width + xN;
                    }
                    if (_ElemSelSat == 7)
                    {
                        tmpRec.Width = tmpRec.Width + xN;
                        tmpRec.Height = tmpRec.Height + yN;
                    }
                    if (_ElemSelSat == 8)
                    {
                        tmpRec.Height = tmpRec.Height + yN;
                    }
                    if (_ElemSelSat == 9)
                    {
                        tmpRec.Width = tmpRec.Width - xN;
                        tmpRec.X = tmpRec.X + xN;
                        tmpRec.Height = tmpRec.Height + yN;
                    }
                    // Valid rectangles lie inside the LED screen, or inside a one-pixel border
                    // when BCode is non-zero, and are at least 5x5 LED pixels.
                    int MinW = 0;
                    int MinH = 0;
                    int MaxW = _LedWidth;
                    int MaxH = _LedHeight;
                    if (_NowActArea.BCode != 0)
                    {
                        MinW = 1;
                        MinH = 1;
                        MaxW = _LedWidth - 1;
                        MaxH = _LedHeight - 1;
                    }
                    if (tmpRec.Left < MinW || tmpRec.Top < MinH)
                    {
                        sizeok = false;
                    }
                    if (tmpRec.Right > MaxW || tmpRec.Bottom > MaxH)
                    {
                        sizeok = false;
                    }
                    if (tmpRec.Width < 5 || tmpRec.Height < 5)
                    {
                        sizeok = false;
                    }
                    // A step with no change returns early, so moves smaller than one LED pixel
                    // cause no redraw or event.
                    if (sizeok)
                    {
                        if (_NowDataEntity.DataEntityLocation.X == tmpRec.X)
                        {
                            if (_NowDataEntity.DataEntityLocation.Y == tmpRec.Y)
                            {
                                if (_NowDataEntity.DataEntitySize.Width == tmpRec.Width)
                                {
                                    if (_NowDataEntity.DataEntitySize.Height == tmpRec.Height)
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                        if (!_NowDataEntity.DataEntityLocation.Equals(tmpRec.Location) ||
                            !_NowDataEntity.DataEntitySize.Equals(tmpRec.Size))
                        {
                            // The entity's geometry is updated as the pointer moves, then the view
                            // is redrawn and ChangeSizeEvent lets listeners follow the drag.
                            _NowDataEntity.DataEntityLocation = tmpRec.Location;
                            _NowDataEntity.DataEntitySize = tmpRec.Size;
                            DrawAllElem(); ;
                            DrawSelElem();
                            if (ChangeSizeEvent != null)
                            {
                                ChangeSizeEvent();
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Ends the drag on a left release; the extra work is done only when the entity's size
        /// differs from the Size of _ElemMoveOldRec.
        /// </summary>
        private void DrawPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (_HaveMoveElem == true)
                {
                    _HaveMoveElem = false;
                    if (!_NowDataEntity.DataEntitySize.Equals(_ElemMoveOldRec.Size))
                    {
                        // For a Time entity, when the pre-drag width or height placed at the
                        // current location would run past the screen, the pre-drag rectangle is
                        // put back after dividing it from zoomed pixels to LED pixels.
                        if (_NowDataEntity.DataEntityLocation.X + _ElemMoveOldRec.Width / ConstPara.C_FileHeaer.FileHeaderZoomNum
                            > ConstPara.C_FileHeaer.FileHeaderWidth ||
                            _NowDataEntity.DataEntityLocation.Y + _ElemMoveOldRec.Height / ConstPara.C_FileHeaer.FileHeaderZoomNum
                            > ConstPara.C_FileHeaer.FileHeaderHeight)
                        {
                            if (_NowDataEntity.DataEntityType == DataEntity.EntityType.Time)
                            {
                                _NowDataEntity.DataEntityLocation = new Point(_ElemMoveOldRec.X / ConstPara.C_FileHeaer.FileHeaderZoomNum,
                                                                              _ElemMoveOldRec.Y / ConstPara.C_FileHeaer.FileHeaderZoomNum);
                                _NowDataEntity.DataEntitySize = new Size(_ElemMoveOldRec.Width / ConstPara.C_FileHeaer.FileHeaderZoomNum,
                                                                         _ElemMoveOldRec.Height / ConstPara.C_FileHeaer.FileHeaderZoomNum);
                            }
                        }
                        // ReDrawEvent fires before the local redraw, so the owner sees the final
                        // geometry.
                        if (ReDrawEvent != null)
                        {
                            ReDrawEvent();
                        }
                        DrawAllElem(); ;
                        DrawSelElem();
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same LED-pixel conversion as MouseDown; a double click outside the current
        /// selection does nothing.
        /// </summary>
        private void DrawPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Point tmpPoint = new Point(e.X / ConstPara.C_FileHeaer.FileHeaderZoomNum,
                                       e.Y / ConstPara.C_FileHeaer.FileHeaderZoomNum);
            if (_NowDataEntity != null)
            {
                if (_NowDataEntity.SimplePick(tmpPoint))
                {
                    if (DoubleClickEvent != null)
                    {
                        DoubleClickEvent(_NowDataEntity.DataEntityIndex.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// The outer panel surrounds DrawPanel, so leaving the drawing area over it restores the
        /// default cursor that hover handling may have changed.
        /// </summary>
        private void panel2_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Cursor != Cursors.Default)//设置鼠标指针变化
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Repaints the silver background and a gray frame that extends ScrPaddingAll pixels beyond
        /// DrawPanel on each side, the same shapes SetFormSize draws.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(Color.Silver);
            //填充屏幕背景色
            e.Graphics.FillRectangle(Brushes.Gray,
                            new Rectangle(DrawPanel.Left - ScrPaddingAll,
                                          DrawPanel.Top - ScrPaddingAll,
                                          DrawPanel.Width + 2 * ScrPaddingAll,
                                          DrawPanel.Height + 2 * ScrPaddingAll));

            e.Graphics.Dispose();
        }
        /// <summary>
        /// Each time this form activates, message 134 with wParam 1 is sent to the owner window;
        /// the form must be shown with an Owner, or this line throws.
        /// </summary>
        private void PreviewForm_Activated(object sender, EventArgs e)
        {
            SystemAPI.SendMessage(this.Owner.Handle, 134, 1, this.Owner.Handle);
        }
        /// <summary>
        /// Keeps at least 50 pixels of the window reachable: the left edge may go no further left
        /// than 50 pixels less than the zoomed width, and the left and top edges no further than 50
        /// pixels short of the primary screen's working area.
        /// </summary>
        private void PreviewForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.Left < -(_LedZoomWidth - 50))
            {
                this.Left = -(_LedZoomWidth - 50);
            }
            if (this.Left > Screen.PrimaryScreen.WorkingArea.Width - 50)
            {
                this.Left = Screen.PrimaryScreen.WorkingArea.Width - 50;
            }
            if (this.Top > Screen.PrimaryScreen.WorkingArea.Height - 50)
            {
                this.Top = Screen.PrimaryScreen.WorkingArea.Height - 50;
            }
        }
        /// <summary>
        /// Delete forwards a delete request; arrow keys move the selected entity one LED pixel,
        /// limited to the full screen with no BCode border, and raise no ChangeSizeEvent. Any other
        /// key leaves the rectangle unchanged, so nothing is redrawn.
        /// </summary>
        private void PreviewForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (_NowDataEntity != null)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    if (DelDataEntityEvent != null)
                    {
                        DelDataEntityEvent();
                    }
                }
                else
                {
                    bool sizeok = true;
                    Rectangle tmpRec;
                    tmpRec = new Rectangle(_NowDataEntity.DataEntityLocation.X,
                                 _NowDataEntity.DataEntityLocation.Y,
                                 _NowDataEntity.DataEntitySize.Width,
                                 _NowDataEntity.DataEntitySize.Height);
                    switch (e.KeyCode)
                    {
                        case Keys.Up:
                            //向上移动时直接减一
                            tmpRec.Y -= 1;
                            break;
                        case Keys.Down:
                            //向下移动时直接加一
                            tmpRec.Y += 1;
                            break;
                        case Keys.Left:
                            //向左移动时直接减一
                            tmpRec.X -= 1;
                            break;
                        case Keys.Right:
                            //向右移动时直接加一
                            tmpRec.X += 1;
                            break;
                    }
                    if (tmpRec.Left < 0 || tmpRec.Top < 0)
                    {
                        sizeok = false;
                    }
                    if (tmpRec.Right > ConstPara.C_FileHeaer.FileHeaderWidth ||
                        tmpRec.Bottom > ConstPara.C_FileHeaer.FileHeaderHeight)
                    {
                        sizeok = false;
                    }
                    if (sizeok)
                    {
                        // Only the location is compared, since arrow keys never change the size.
                        if (!_NowDataEntity.DataEntityLocation.Equals(tmpRec.Location))
                        {
                            _NowDataEntity.DataEntityLocation = tmpRec.Location;
                            _NowDataEntity.DataEntitySize = tmpRec.Size;
                            DrawAllElem(); ;
                            DrawSelElem();
                        }
                    }
                }
            }
        }

        #endregion

        #region 定义释放资源

        /// <summary>
        /// Disposes the selection buffer, the drawing panel and the selected entity, then runs the
        /// base disposal, which also disposes the designer's component container.
        /// </summary>
        public void Dispose()
        {
            if (_ShowSelBuf != null)
            {
                _ShowSelBuf.Dispose();
            }
            if (_DrawPanel != null)
            {
                _DrawPanel.Dispose();
            }
            if (_NowDataEntity != null)
            {
                _NowDataEntity.Dispose();
            }
            base.Dispose();
        }

        #endregion

        #region "定义时间显示格式处理"

        /// <summary>
        /// Returns the weekday as a single Chinese character when pch is true, or a three-letter
        /// English abbreviation otherwise.
        /// </summary>
        private string GetWeekStr(DayOfWeek pweek, bool pch)
        {
            string tmpstr = "";
            switch (pweek)
            {
                case DayOfWeek.Monday:
                    if (pch == true)
                    {
                        tmpstr = "一";
                    }
                    else
                    {
                        tmpstr = "Mon";
                    }
                    break;
                case DayOfWeek.Tuesday:
                    if (pch == true)
                    {
                        tmpstr = "二";
                    }
                    else
                    {
                        tmpstr = "Tue";
                    }
                    break;
                case DayOfWeek.Wednesday:
                    if (pch == true)
                    {
                        tmpstr = "三";
                    }
                    else
                    {
                        tmpstr = "Wed";
                    }
                    break;
                case DayOfWeek.Thursday:
                    if (pch == true)
                    {
                        tmpstr = "四";
                    }
                    else
                    {
                        tmpstr = "Thu";
                    }
                    break;
                case DayOfWeek.Friday:
                    if (pch == true)
                    {
                        tmpstr = "五";
                    }
                    else
                    {
                        tmpstr = "Fri";
                    }
                    break;
                case DayOfWeek.Saturday:
                    if (pch == true)
                    {
                        tmpstr = "六";
                    }
                    else
                    {
                        tmpstr = "Sat";
                    }
                    break;
                case DayOfWeek.Sunday:
                    if (pch == true)
                    {
                        tmpstr = "日";
                    }
                    else
                    {
                        tmpstr = "Sun";
                    }
                    break;
            }
            return tmpstr;
        }
        /// <summary>
        /// Rebuilds a Time entity's bitmap: renders the template from TimeCode, crops it onto black
        /// at the entity's size, keeps the entity on screen, then overwrites the digit and weekday
        /// slots with the current time. DataEntityStr must hold at least six comma-separated
        /// fields: 1 date format, 2 weekday format, 3 time format, 5 colour index.
        /// </summary>
        private void InitTimeBitmap(DataEntity pden)
        {
            if (pden != null)
            {
                Bitmap pbmp = TimeCode.GetTimeBitmap(pden, ConstPara.C_FileHeaer);
                pden.DataEntityBitmap = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);
                Graphics PpGP = Graphics.FromImage(pden.DataEntityBitmap);
                PpGP.Clear(Color.Black);
                PpGP.DrawImage(pbmp, new Rectangle(0, 0,
                                                   pden.DataEntitySize.Width,
                                                   pden.DataEntitySize.Height), 0, 0,
                                                   pden.DataEntitySize.Width,
                                                   pden.DataEntitySize.Height,
                                                   GraphicsUnit.Pixel);
                PpGP.Dispose();
                pbmp.Dispose();

                Size PicSize = pden.DataEntityBitmap.Size;
                Point PicPos = pden.DataEntityLocation;

                int MaxWidth;
                int MaxHeight;
                int NewPosX;
                int NewPosY;

                // Pulls the entity back on screen. Example on a 128-wide screen: X=100 with width
                // 40 ends at 140, so X becomes 88 and the width stays 40; a 150-wide image cannot
                // fit, so X becomes 0 and the stored width is cut to 128. The bitmap itself is not
                // resized.
                if (PicPos.X + PicSize.Width > ConstPara.C_FileHeaer.FileHeaderWidth)
                {
                    MaxWidth = ConstPara.C_FileHeaer.FileHeaderWidth - PicSize.Width;
                    if (MaxWidth >= 0)
                    {
                        NewPosX = MaxWidth;
                        PicPos = new Point(NewPosX, PicPos.Y);
                        MaxWidth = PicSize.Width;
                    }
                    else
                    {
                        PicPos = new Point(0, PicPos.Y);
                        MaxWidth = ConstPara.C_FileHeaer.FileHeaderWidth;
                    }
                }
                else
                {
                    MaxWidth = PicSize.Width;
                }

                if (PicPos.Y + PicSize.Height > ConstPara.C_FileHeaer.FileHeaderHeight)
                {
                    MaxHeight = ConstPara.C_FileHeaer.FileHeaderHeight - PicSize.Height;
                    if (MaxHeight >= 0)
                    {
                        NewPosY = MaxHeight;
                        PicPos = new Point(PicPos.X, NewPosY);
                        MaxHeight = PicSize.Height;
                    }
                    else
                    {
                        PicPos = new Point(PicPos.X, 0);
                        MaxHeight = ConstPara.C_FileHeaer.FileHeaderHeight;
                    }
                }
                else
                {
                    MaxHeight = PicSize.Height;
                }

                pden.DataEntityLocation = PicPos;
                pden.DataEntitySize = new Size(MaxWidth, MaxHeight);

                // The new bitmap keeps the size of the cropped image, which can differ from the
                // clamped entity size stored just above.
                Bitmap TemBitmap = new Bitmap(pden.DataEntityBitmap.Width, pden.DataEntityBitmap.Height);

                Graphics cgObj = Graphics.FromImage(TemBitmap);

                cgObj.DrawImage(pden.DataEntityBitmap, new Point(0, 0));

                // NewBrush colours all digits drawn below; field 5 is turned into a colour by
                // UserAPI.IndexToColor.
                string[] vstr = pden.DataEntityStr.ToString().Split(',');
                Brush NewBrush = new SolidBrush(UserAPI.IndexToColor(vstr[5]));

                DateTime nowtime = System.DateTime.Now;

                // Slot positions come from TimeCode: slots 0-5 hold the date digits, 6 the
                // weekday, 7-12 the time digits.
                TimeStruct tmpts = TimeCode.GetTimeData(pden);

                switch (vstr[1])
                {
                    // Each digit is drawn separately: the year taken modulo 2000 gives two digits,
                    // then month and day split into tens and units, e.g. day 9 gives "0" and "9".
                    // Each slot is blacked out first so the old digit disappears.
                    case "YYYY年MM月DD日":

                        string Str1 = Convert.ToString(nowtime.Year % 2000 / 10);
                        string Str2 = Convert.ToString((nowtime.Date.Year % 2000) % 10);
                        string Str4 = Convert.ToString(nowtime.Month / 10);
                        string Str5 = Convert.ToString(nowtime.Month % 10);
                        string Str6 = Convert.ToString(nowtime.Day / 10);
                        string Str7 = Convert.ToString(nowtime.Day % 10);

                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[0], tmpts.S_StartPosY[0], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[1], tmpts.S_StartPosY[1], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[2], tmpts.S_StartPosY[2], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[3], tmpts.S_StartPosY[3], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[4], tmpts.S_StartPosY[4], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[5], tmpts.S_StartPosY[5], tmpts.S_NumbWidth, tmpts.S_NumbHeight);

                        cgObj.DrawString(Str1, pden.DataEntityFont,
                                       NewBrush,
                                       new PointF(tmpts.S_StartPosX[0], tmpts.S_StartPosY[0]),
                                       StringFormat.GenericTypographic);
                        cgObj.DrawString(Str2, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[1], tmpts.S_StartPosY[1]),
                                         StringFormat.GenericTypographic);
                        cgObj.DrawString(Str4, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[2], tmpts.S_StartPosY[2]),
                                         StringFormat.GenericTypographic);
                        cgObj.DrawString(Str5, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[3], tmpts.S_StartPosY[3]),
                                         StringFormat.GenericTypographic);
                        cgObj.DrawString(Str6, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[4], tmpts.S_StartPosY[4]),
                                         StringFormat.GenericTypographic);
                        cgObj.DrawString(Str7, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[5], tmpts.S_StartPosY[5]),
                                         StringFormat.GenericTypographic);
                        break;
                    // All three numeric date formats fill the same six slots in the same order;
                    // the separators come from the template bitmap.
                    case "MM/DD/YYYY":
                    case "YYYY/MM/DD":
                    case "YYYY-MM-DD":

                        string Str8 = Convert.ToString(nowtime.Year % 2000 / 10);
                        string Str9 = Convert.ToString((nowtime.Date.Year % 2000) % 10);
                        string Str11 = Convert.ToString(nowtime.Month / 10);
                        string Str12 = Convert.ToString(nowtime.Month % 10);
                        string Str13 = Convert.ToString(nowtime.Day / 10);
                        string Str14 = Convert.ToString(nowtime.Day % 10);

                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[0], tmpts.S_StartPosY[0], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[1], tmpts.S_StartPosY[1], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[2], tmpts.S_StartPosY[2], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[3], tmpts.S_StartPosY[3], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[4], tmpts.S_StartPosY[4], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[5], tmpts.S_StartPosY[5], tmpts.S_NumbWidth, tmpts.S_NumbHeight);

                        cgObj.DrawString(Str8, pden.DataEntityFont,
                                        NewBrush,
                                        new PointF(tmpts.S_StartPosX[0], tmpts.S_StartPosY[0]),
                                        StringFormat.GenericTypographic);
                        cgObj.DrawString(Str9, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[1], tmpts.S_StartPosY[1]),
                                         StringFormat.GenericTypographic);
                        cgObj.DrawString(Str11, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[2], tmpts.S_StartPosY[2]),
                                         StringFormat.GenericTypographic);
                        cgObj.DrawString(Str12, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[3], tmpts.S_StartPosY[3]),
                                         StringFormat.GenericTypographic);
                        cgObj.DrawString(Str13, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[4], tmpts.S_StartPosY[4]),
                                         StringFormat.GenericTypographic);
                        cgObj.DrawString(Str14, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[5], tmpts.S_StartPosY[5]),
                                         StringFormat.GenericTypographic);
                        break;
                }

                // The weekday slot uses its own width and height; any other weekday setting leaves
                // the template's slot as rendered.
                switch (vstr[2])
                {
                    case "星期X":

                        string Str15 = GetWeekStr(nowtime.DayOfWeek, true);
                        cgObj.FillRectangle(Brushes.Black, tmpts.S_StartPosX[6], tmpts.S_StartPosY[6], tmpts.S_WeekWidth, tmpts.S_WeekHeight);
                        cgObj.DrawString(Str15, pden.DataEntityFont,
                                       NewBrush,
                                       new PointF(tmpts.S_StartPosX[6], tmpts.S_StartPosY[6]),
                                       StringFormat.GenericTypographic);
                        break;
                    case "Mon":
                        string Str16 = GetWeekStr(nowtime.DayOfWeek, false);
                        cgObj.FillRectangle(Brushes.Black, tmpts.S_StartPosX[6], tmpts.S_StartPosY[6], tmpts.S_WeekWidth, tmpts.S_WeekHeight);
                        cgObj.DrawString(Str16, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[6], tmpts.S_StartPosY[6]),
                                         StringFormat.GenericTypographic);
                        break;
                }

                // Hour, minute and second digits are split into tens and units once and shared by
                // both time layouts below.
                string Str17 = Convert.ToString(nowtime.Hour / 10);
                string Str18 = Convert.ToString(nowtime.Hour % 10);
                string Str19 = Convert.ToString(nowtime.Minute / 10);
                string Str20 = Convert.ToString(nowtime.Minute % 10);
                string Str21 = Convert.ToString(nowtime.Second / 10);
                string Str22 = Convert.ToString(nowtime.Second % 10);

                // Formats with seconds fill slots 7 to 12.
                switch (vstr[3])
                {
                    case "HH時mm分ss秒":
                    case "HH时mm分ss秒":
                    case "HH:mm:ss":

                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[7], tmpts.S_StartPosY[7], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[8], tmpts.S_StartPosY[8], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[9], tmpts.S_StartPosY[9], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[10], tmpts.S_StartPosY[10], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[11], tmpts.S_StartPosY[11], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[12], tmpts.S_StartPosY[12], tmpts.S_NumbWidth, tmpts.S_NumbHeight);

                        cgObj.DrawString(Str17, pden.DataEntityFont,
                                       NewBrush,
                                       new PointF(tmpts.S_StartPosX[7], tmpts.S_StartPosY[7]),
                                       StringFormat.GenericTypographic);
                        cgObj.DrawString(Str18, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[8], tmpts.S_StartPosY[8]),
                                         StringFormat.GenericTypographic);
                        cgObj.DrawString(Str19, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[9], tmpts.S_StartPosY[9]),
                                         StringFormat.GenericTypographic);
                        cgObj.DrawString(Str20, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[10], tmpts.S_StartPosY[10]),
                                         StringFormat.GenericTypographic);
                        cgObj.DrawString(Str21, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[11], tmpts.S_StartPosY[11]),
                                         StringFormat.GenericTypographic);
                        cgObj.DrawString(Str22, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[12], tmpts.S_StartPosY[12]),
                                         StringFormat.GenericTypographic);
                        break;
                    // Formats without seconds fill only slots 7 to 10.
                    case "HH時mm分":
                    case "HH时mm分":
                    case "HH:mm":

                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[7], tmpts.S_StartPosY[7], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[8], tmpts.S_StartPosY[8], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[9], tmpts.S_StartPosY[9], tmpts.S_NumbWidth, tmpts.S_NumbHeight);
                        cgObj.FillRectangle(Brushes.Black, (int)tmpts.S_StartPosX[10], tmpts.S_StartPosY[10], tmpts.S_NumbWidth, tmpts.S_NumbHeight);

                        cgObj.DrawString(Str17, pden.DataEntityFont,
                                       NewBrush,
                                       new PointF(tmpts.S_StartPosX[7], tmpts.S_StartPosY[7]),
                                       StringFormat.GenericTypographic);
                        cgObj.DrawString(Str18, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[8], tmpts.S_StartPosY[8]),
                                         StringFormat.GenericTypographic);
                        cgObj.DrawString(Str19, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[9], tmpts.S_StartPosY[9]),
                                         StringFormat.GenericTypographic);
                        cgObj.DrawString(Str20, pden.DataEntityFont,
                                         NewBrush,
                                         new PointF(tmpts.S_StartPosX[10], tmpts.S_StartPosY[10]),
                                         StringFormat.GenericTypographic);
                        break;
                }
                // The composed bitmap replaces the entity's bitmap, which DrawAllElem then zooms
                // and filters.
                cgObj.Dispose();
                pden.DataEntityBitmap = TemBitmap;
            }
        }
        //根据地址获取时间时钟结构
        private TimeStruct GetTimeStruct(int index)
        {
            TimeStruct tmpts = new TimeStruct();
            foreach (var v in ConstPara.C_ActArea.Data)
            {
                Type vType = v.GetType();
                if (vType.Name == "TimeStruct")
                {
                    if (((TimeStruct)v).TimeIndex == index.ToString())
                    {
                        tmpts = (TimeStruct)v;
                        break;
                    }
                }
            }
            return tmpts;
        }

        #endregion
    }
}
