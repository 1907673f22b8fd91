#region

namespace TelveNo.F60.UserControls.F70D
{
    /// <summary>
    ///     Description of DScreen.
    /// </summary>
    public partial class DScreen
    {
        /// <summary>
        ///     Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.ComboBox ScrUnitNamecmd;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox ScrCardNamecmd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown SizeHnud;
        private System.Windows.Forms.NumericUpDown SizeWnud;
        private System.Windows.Forms.Label LocationHlbl;
        private System.Windows.Forms.Label LocationWlbl;
        private System.Windows.Forms.TextBox ScrDesctxt;
        private System.Windows.Forms.Label MTextDesclbl;
        private System.Windows.Forms.TextBox ScrNametxt;
        private System.Windows.Forms.Label MTextlNamelbl;
        private System.Windows.Forms.Label ScrHVlbl;
        private System.Windows.Forms.Label ScrColorlbl;
        private System.Windows.Forms.Label ScrHVval;
        private System.Windows.Forms.Label ScrColorval;
        private UserFace.FaceDashedPanel faceDashedPanel1;
        private System.Windows.Forms.Panel panel2;
        private UserFace.FaceTitlePanel faceTitlePanel1;
        private System.Windows.Forms.Panel panel3;
    }
}

#endregion
