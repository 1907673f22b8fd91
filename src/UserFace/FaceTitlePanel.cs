/*
 * A Windows Forms panel that paints itself as a title bar: it fills its client area with a solid
 * colour and draws a title string in the control's Font and ForeColor, either left-aligned
 * horizontally or as vertical text, centred on the panel's height. Each property setter and each
 * size change calls Refresh, which rebuilds the fill brush from the current colour before
 * repainting. Both constructors run InitializeComponent and then InitFace to set the defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo.F60.UserFace
{
    public class FaceTitlePanel : Panel
    {        
        public enum TitlePanelDirection 
        {
            Horizontal = 0,
            Vertical = 1
        }

        private System.ComponentModel.IContainer components;
        private string _TitleStr;
        private TitlePanelDirection _TitleDirection;

        private Color _FaceBackColor;
        /// <summary>
        /// Rebuilt by every Refresh and read by OnPaint; InitFace creates it so it is not null at
        /// the first paint.
        /// </summary>
        private Brush  _FaceBrush;

        #region 属性
        [System.ComponentModel.Category("Face外观")]
        [System.ComponentModel.Description("标题")]
        public string TitleStr
        {
            get { return _TitleStr; }
            set 
            { 
                _TitleStr = value;
                Refresh();
            }
        }

        [System.ComponentModel.Category("Face外观")]
        [System.ComponentModel.Description("标题方向")]
        public TitlePanelDirection TitleDirection
        {
            get { return _TitleDirection; }
            set
            {
                _TitleDirection = value;
                Refresh();
            }
        }


        [System.ComponentModel.Category("Face外观")]
        [System.ComponentModel.Description("填充颜色")]
        public Color FaceBackColor
        {
            get { return _FaceBackColor; }
            set
            {
                _FaceBackColor = value;
                Refresh();
            }
        }
        #endregion

        #region 刷新
        /// <summary>
        /// The brush is rebuilt before base.Refresh invalidates and repaints, so a new
        /// FaceBackColor appears in that same repaint.
        /// </summary>
        public override void Refresh()
        {
            _FaceBrush = new SolidBrush(_FaceBackColor);
            base.Refresh();            
        }
        #endregion

        #region 绘制
        /// <summary>
        /// Vertical centring depends on Height, so the panel is redrawn whenever its size changes.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            Refresh();
            base.OnSizeChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(_FaceBrush, new Rectangle(new Point(0, 0), this.Size));
            SizeF textsizef = new SizeF(0f, 0f);
            switch (_TitleDirection)
            {
                case TitlePanelDirection.Horizontal:
                    textsizef = e.Graphics.MeasureString(_TitleStr, this.Font);
                    // The y position centres the text vertically: with Height 30 and a measured
                    // text height of 14, y = (30 - 14) / 2 = 8, while x stays fixed at 5.
                    e.Graphics.DrawString(_TitleStr, this.Font, new SolidBrush(this.ForeColor), new PointF(5f, (this.Height - textsizef.Height) / 2f));
                    break;
                case TitlePanelDirection.Vertical:
                    StringFormat sf = new StringFormat();
                    sf.FormatFlags = StringFormatFlags.DirectionVertical;
                    // Measuring with the same vertical StringFormat makes textsizef.Height the
                    // length of the rotated text, so the centring formula still applies.
                    textsizef = e.Graphics.MeasureString(_TitleStr, this.Font, new Point(0, 0), sf);
                    e.Graphics.DrawString(_TitleStr, this.Font, new SolidBrush(this.ForeColor), new PointF(2f, (this.Height - textsizef.Height) / 2f), sf);
                    break;
                default:
                    break;
            }
            base.OnPaint(e);
        }
        #endregion

        #region 构造器
        public FaceTitlePanel()
        {
            InitializeComponent();
            InitFace();
        }

        public FaceTitlePanel(System.ComponentModel.IContainer container)
        {            
            // Adding the panel to the container ties its disposal to the container's lifetime.
            container.Add(this);
            InitializeComponent();
            InitFace();
        }

        private void InitFace()
        {
            // The title is copied from Name only here; later changes to Name do not update it.
            _TitleStr = this.Name;
            _TitleDirection = TitlePanelDirection.Horizontal;
            _FaceBackColor = System.Drawing.SystemColors.GrayText;
            _FaceBrush = new SolidBrush(_FaceBackColor);
            this.Refresh();
        }
        #endregion
       
        #region 释放
        /// <summary>
        /// Disposes the container created in InitializeComponent before the base panel is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
