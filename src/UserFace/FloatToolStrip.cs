/*
 * Lets a ToolStrip be dragged out of its ToolStripPanel into a small floating tool window and
 * docked back again. At the end of a drag, a drop above or below the panel moves the strip into a
 * new borderless-style tool window. Moving that window so its top-left corner falls inside the
 * panel's screen area puts the strip back in the panel and disposes the window. The panel must be
 * assigned through ToolStripPanel before either move can happen. isFloating is true exactly while
 * a float window is held.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TelveNo.F60.UserFace
{
    public class FloatToolStrip : ToolStrip
    {
        private ToolStripPanel tsPanel = null;//固定ToolStrip时的容器
        private Form floatWindow = null; //浮动ToolStrip时的容器
        private string flWinName; //浮动窗体的名字


        /// <summary>
        /// Hooks the drag-end and resize handlers and sets the default floating window title.
        /// </summary>
        public FloatToolStrip()
            : base()
        {
            this.InitializeComponent();
            this.EndDrag += new EventHandler(this.MyToolStrip_EndDrag);
            //当自己的size改变时,浮动窗体size也改变
            this.SizeChanged += new EventHandler(MyToolStrip_SizeChanged);
            flWinName = "工具栏";
        }
        //需要重写此方法，不然浮动窗体上的ToolStrip没有鼠标点击效果
        protected override void WndProc(ref Message m)
        {
            //如果有焦点指向自身，把焦点赋给它（以实现按钮菜单功能）
            if (m.Msg == 0x0021 && this.CanFocus && !this.Focused)
            {
                this.Focus();
            }
            base.WndProc(ref m);
         //消息按钮菜单功能实现完成
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public Form FloatWindow
        {
            get { return floatWindow; }
            // Handlers are attached to each window assigned here; the handlers only act on the
            // window currently stored.
            set
            {
                floatWindow = value;
                if (floatWindow != null)
                {
                    floatWindow.LocationChanged += new EventHandler(floatWindow_LocationChanged);
                    floatWindow.FormClosing += new FormClosingEventHandler(floatWindow_FormClosing);
                }
            }
        }
        public bool isFloating
        {
            get
            {
                return floatWindow == null ? false : true;
            }
        }
        public ToolStripPanel ToolStripPanel
        {
            get { return tsPanel; }
            set
            {
                tsPanel = value;
            }
        }
        public string FloatWinName
        {
            get { return flWinName; }
            set { flWinName = value; }
        }


        private void floatWindow_LocationChanged(object sender, EventArgs e)
        {
            if (floatWindow == null) return;
            Point leftup, leftup2, rightdown;
            Point ptMove = floatWindow.Location;
            leftup = new Point(ptMove.X, floatWindow.Location.Y);
            //窗体相当于tsPanel的左上、右下坐标（屏幕坐标）
            leftup2 = tsPanel.Parent.PointToScreen(tsPanel.Location);
            // A panel 20 pixels or less tall is treated as 20 tall, so an empty or thin panel
            // still has a drop area.
            if (tsPanel.Height <= 20)//Toolstrip.Draw时
            {
                rightdown = new Point(leftup2.X + tsPanel.Width, leftup2.Y + 20);
            }
            else
            {
                rightdown = new Point(leftup2.X + tsPanel.Width, leftup2.Y + tsPanel.Height);
            }
            // The test is strict and uses the panel's screen rectangle. For a panel at screen
            // (100,50), 400 wide and 10 tall, the area is (100,50) to (500,70), so a window at
            // (150,60) docks.
            if (leftup.X > leftup2.X && leftup.X < rightdown.X &&
               leftup.Y > leftup2.Y && leftup.Y < rightdown.Y)
            {//此时判断窗体左上角是否接触了tsPanel
                // The strip is moved before the window is disposed so that disposing the window
                // does not take the strip with it.
                floatWindow.Controls.Remove(this);
                
                tsPanel.SuspendLayout();
                tsPanel.Controls.Add(this);
                // Keeps the strip where the window was by converting that screen point into panel
                // coordinates.
                this.Location = tsPanel.PointToClient(leftup);
                tsPanel.ResumeLayout();
                floatWindow.Dispose();
                floatWindow = null;
            }
        }
        private void MyToolStrip_EndDrag(object sender, EventArgs e)
        {
            if (tsPanel == null)
            {
                MessageBox.Show("请先设置ToolStripPanel属性");
                return;
            }
            Point position = Cursor.Position; //获取鼠标位置
            //Control控件ScreenPointToClient和PointToScreen,获得与父窗体Parent的坐标系的位置
            //由于此程序直接从屏幕坐标-->ToolstripPanel的Parent坐标系，所以没有PointToScreen(Point)
            Point point = tsPanel.Parent.PointToClient(position);
            // Only a vertical drop outside the panel floats the strip; horizontal position is
            // ignored.
            if (point.Y > tsPanel.Bottom || point.Y < tsPanel.Top)
            {
                Form frm = new Form();
                frm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                frm.StartPosition = FormStartPosition.Manual;
                frm.ShowInTaskbar = false;
                frm.MaximizeBox = false;
                frm.ControlBox = false;
                frm.ShowIcon = false;
                frm.Text = flWinName;
                frm.TopMost = true;
                tsPanel.Controls.Remove(this);
                frm.Controls.Add( this );
                this.Left = 0;
                this.Top = 0;
                Point frmPoint = new Point(position.X, position.Y); 
                frm.Location = frmPoint;
                frm.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height);
                frm.Show();
                // Assigned after Show, so the window is not yet watched when its starting location
                // is set.
                FloatWindow = frm;
            }
        }
        private void floatWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window cannot be closed; it is only removed when the strip docks back.
            e.Cancel = true;
        }
        private void MyToolStrip_SizeChanged(object sender, EventArgs e)
        {
            // Only the width follows the strip; the window's height stays as it was first set.
            if (this.isFloating) floatWindow.Width = this.ClientSize.Width;
        }
		
protected override void Dispose(bool disposing)
{
	if(disposing && components != null)
	{
		components.Dispose();
	}
	base.Dispose(disposing);
}
 
private System.ComponentModel.IContainer components;
private void InitializeComponent()
{
	this.components = new System.ComponentModel.Container();
}
    }
}
