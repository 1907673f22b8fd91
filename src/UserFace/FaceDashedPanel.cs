using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TelveNo.F60.UserFace
{
    /// <summary>
    /// 以虚线框围住其中一组字段的面板
    /// </summary>
    public class FaceDashedPanel : Panel
    {
        public FaceDashedPanel(IContainer container)
        {
            container.Add(this);
            // The frame follows the panel's size, so a resize repaints the whole panel.
            this.ResizeRedraw = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The frame is inset 4 pixels, inside the margin the fields keep from the edges.
            using (Pen xpen = new Pen(SystemColors.ControlDark))
            {
                xpen.DashStyle = DashStyle.Dash;
                e.Graphics.DrawRectangle(xpen, 4, 4, this.Width - 9, this.Height - 9);
            }
            base.OnPaint(e);
        }
    }
}
