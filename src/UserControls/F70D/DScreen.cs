/*
 * Shows one screen's header settings, read from the shared ConstPara.C_FileHeaer, as a
 * display-only panel in the current UI language. LanguageChanged relabels every caption from the
 * language file and turns the stored mode and color values into display text for the culture.
 * ControlRefresh runs LanguageChanged first, then copies the name, description, width and height
 * into the disabled fields. It then looks up the card and unit through CartXMLOperation and
 * UnitXMLOperation and puts one localized name into each combo box. All data comes from static
 * shared state, so the control shows whatever that state holds when it is refreshed.
 */
#region

using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

#endregion

namespace TelveNo.F60.UserControls.F70D
{
    /// <summary>
    ///     Description of DScreen.
    /// </summary>
    public partial class DScreen : UserControl
    {
        public DScreen()
        {
            // Builds and lays out all child controls; the fields stay null until it returns, and
            // the designer's default texts remain until LanguageChanged or ControlRefresh replaces
            // them.
            InitializeComponent();
        }

        #region

        public void LanguageChanged()
        {
            // One 256-character buffer serves every lookup, and each call overwrites it, so each
            // result is copied into its label before the next call.
            var strRe = new StringBuilder(256);
            ScrNametxt.Font = ConstPara.AppFont;
            ScrDesctxt.Font = ConstPara.AppFont;
            // Each caption is read from the Element section of the language file, and a missing
            // key yields the default "unknow", so a label showing that word points to a missing
            // key.
            SystemAPI.GetPrivateProfileString("Element", "Scr_Name_Text", "unknow", strRe, strRe.Capacity,
                ConstPara.LanguageFile);
            MTextlNamelbl.Font = ConstPara.AppFont;
            MTextlNamelbl.Text = strRe.ToString();
            SystemAPI.GetPrivateProfileString("Element", "Scr_Desc_Text", "unknow", strRe, strRe.Capacity,
                ConstPara.LanguageFile);
            MTextDesclbl.Font = ConstPara.AppFont;
            MTextDesclbl.Text = strRe.ToString();
            SystemAPI.GetPrivateProfileString("Element", "Scr_Width_Text", "unknow", strRe, strRe.Capacity,
                ConstPara.LanguageFile);
            LocationWlbl.Font = ConstPara.AppFont;
            LocationWlbl.Text = strRe.ToString();
            SystemAPI.GetPrivateProfileString("Element", "Scr_Height_Text", "unknow", strRe, strRe.Capacity,
                ConstPara.LanguageFile);
            LocationHlbl.Font = ConstPara.AppFont;
            LocationHlbl.Text = strRe.ToString();
            SystemAPI.GetPrivateProfileString("Element", "Scr_Card_Text", "unknow", strRe, strRe.Capacity,
                ConstPara.LanguageFile);
            label5.Font = ConstPara.AppFont;
            label5.Text = strRe.ToString();
            SystemAPI.GetPrivateProfileString("Element", "Scr_Unit_Text", "unknow", strRe, strRe.Capacity,
                ConstPara.LanguageFile);
            label9.Font = ConstPara.AppFont;
            label9.Text = strRe.ToString();
            SystemAPI.GetPrivateProfileString("Element", "Scr_Type_Text", "unknow", strRe, strRe.Capacity,
                ConstPara.LanguageFile);
            ScrHVlbl.Font = ConstPara.AppFont;
            ScrHVlbl.Text = strRe.ToString();
            SystemAPI.GetPrivateProfileString("Element", "Scr_Color_Text", "unknow", strRe, strRe.Capacity,
                ConstPara.LanguageFile);
            ScrColorlbl.Font = ConstPara.AppFont;
            ScrColorlbl.Text = strRe.ToString();

            // Only local copies are translated, so the header keeps its stored mode and color
            // values.
            var strHV = ConstPara.C_FileHeaer.FileHeaderHV;
            var strColor = ConstPara.C_FileHeaer.FileHeaderColor;

            // The culture name is a tag such as "en-US", so cultures with the same language but
            // another region fall through to default.
            switch (Application.CurrentCulture.CompareInfo.Name)
            {
                case "en-US":
                    // Mode has only two outcomes: any value other than the first stored mode
                    // string, including an empty or unknown one, shows as mode2.
                    if (strHV == "横屏")
                    {
                        strHV = "mode1";
                    }
                    else
                    {
                        strHV = "mode2";
                    }

                    // The three color checks are independent, and a value matching none of them is
                    // shown unchanged.
                    if (strColor == "单色")
                    {
                        strColor = "Single";
                    }

                    if (strColor == "双色")
                    {
                        strColor = "Double";
                    }

                    if (strColor == "彩色")
                    {
                        strColor = "Colorful";
                    }

                    break;
                case "es-ES":
                    if (strHV == "横屏")
                    {
                        strHV = "Pantalla1";
                    }
                    else
                    {
                        strHV = "Pantalla2";
                    }

                    if (strColor == "单色")
                    {
                        strColor = "Un color";
                    }

                    if (strColor == "双色")
                    {
                        strColor = "Dos color";
                    }

                    if (strColor == "彩色")
                    {
                        strColor = "Multi color";
                    }

                    break;
                // Every other culture, zh-CN included, gets only the mode relabelled, and the
                // color is shown exactly as stored.
                default:
                    if (strHV == "横屏")
                    {
                        strHV = "模式1";
                    }
                    else
                    {
                        strHV = "模式2";
                    }

                    break;
            }

            ScrColorval.Font = ConstPara.AppFont;
            ScrHVval.Font = ConstPara.AppFont;
            ScrColorval.Text = strColor;
            ScrHVval.Text = strHV;
        }

        public void ControlRefresh()
        {
            // Captions and mode and color texts are refreshed first, so each refresh matches the
            // current language.
            LanguageChanged();
            ScrNametxt.Text = ConstPara.C_FileHeaer.FileHeaderName;
            ScrDesctxt.Text = ConstPara.C_FileHeaer.FileHeaderDesc;
            // NumericUpDown accepts only values within its range, 1 to 5000 for width and 1 to
            // 2048 for height as set in InitializeComponent, and any other value makes the
            // assignment throw ArgumentOutOfRangeException.
            SizeWnud.Value = ConstPara.C_FileHeaer.FileHeaderWidth;
            SizeHnud.Value = ConstPara.C_FileHeaer.FileHeaderHeight;
            // Clearing first keeps each box at a single entry across repeated refreshes.
            ScrCardNamecmd.Items.Clear();
            ScrUnitNamecmd.Items.Clear();
            ScrCardNamecmd.Font = ConstPara.AppFont;
            ScrUnitNamecmd.Font = ConstPara.AppFont;
            CartXMLOperation.GetCartValue(ConstPara.C_FileHeaer.FileHeaderCard);
            // The card index read right after GetCartValue picks the unit table. For example,
            // Index 42 looks the unit up in C_AllUnitConf, while Index 100 or 150 uses
            // C_AllUnitConfW.
            if (CartXMLOperation.CartCurrent.Index < 100)
            {
                UnitXMLOperation.GetCurUnit(ConstPara.C_FileHeaer.FileHeaderUnit,
                    ConstPara.C_AllUnitConf);
            }
            else
            {
                UnitXMLOperation.GetCurUnit(ConstPara.C_FileHeaer.FileHeaderUnit,
                    ConstPara.C_AllUnitConfW);
            }

            // Each listed culture adds exactly one card name and one unit name from the matching
            // language field, and a culture not listed adds nothing.
            switch (Application.CurrentCulture.CompareInfo.Name)
            {
                case "en-US":
                    ScrCardNamecmd.Items.Add(CartXMLOperation.CartCurrent.EnName);
                    ScrUnitNamecmd.Items.Add(UnitXMLOperation.GetUnitCurrent.EnUnitName);
                    break;
                case "zh-CN":
                    ScrCardNamecmd.Items.Add(CartXMLOperation.CartCurrent.Name);
                    ScrUnitNamecmd.Items.Add(UnitXMLOperation.GetUnitCurrent.UnitName);
                    break;
                case "es-ES":
                    ScrCardNamecmd.Items.Add(CartXMLOperation.CartCurrent.EsName);
                    ScrUnitNamecmd.Items.Add(UnitXMLOperation.GetUnitCurrent.EsUnitName);
                    break;
                case "ar-SA":
                    ScrCardNamecmd.Items.Add(CartXMLOperation.CartCurrent.ArName);
                    ScrUnitNamecmd.Items.Add(UnitXMLOperation.GetUnitCurrent.ArUnitName);
                    break;
                case "de-DE":
                    ScrCardNamecmd.Items.Add(CartXMLOperation.CartCurrent.DeName);
                    ScrUnitNamecmd.Items.Add(UnitXMLOperation.GetUnitCurrent.DeUnitName);
                    break;
                case "ru-RU":
                    ScrCardNamecmd.Items.Add(CartXMLOperation.CartCurrent.RuName);
                    ScrUnitNamecmd.Items.Add(UnitXMLOperation.GetUnitCurrent.RuUnitName);
                    break;
                case "pt-PT":
                    ScrCardNamecmd.Items.Add(CartXMLOperation.CartCurrent.PtName);
                    ScrUnitNamecmd.Items.Add(UnitXMLOperation.GetUnitCurrent.PtUnitName);
                    break;
                case "tr-TR":
                    ScrCardNamecmd.Items.Add(CartXMLOperation.CartCurrent.TrName);
                    ScrUnitNamecmd.Items.Add(UnitXMLOperation.GetUnitCurrent.TrUnitName);
                    break;
                case "zh-TW":
                    ScrCardNamecmd.Items.Add(CartXMLOperation.CartCurrent.TwName);
                    ScrUnitNamecmd.Items.Add(UnitXMLOperation.GetUnitCurrent.TWUnitName);
                    break;
                case "fa-IR":
                    ScrCardNamecmd.Items.Add(CartXMLOperation.CartCurrent.FaName);
                    ScrUnitNamecmd.Items.Add(UnitXMLOperation.GetUnitCurrent.FaUnitName);
                    break;
            }

            // Index 0 exists only when the switch matched a case, and setting it on an empty box
            // throws ArgumentOutOfRangeException.
            ScrCardNamecmd.SelectedIndex = 0;
            ScrUnitNamecmd.SelectedIndex = 0;
        }

        #endregion

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the two face panels that InitializeComponent creates with it, and it
            // is released only on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The base call runs in both cases so the UserControl still releases its handle and
            // child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        ///     This method is required for Windows Forms designer support.
        ///     Do not change the method contents inside the source code editor. The Forms designer might
        ///     not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.faceDashedPanel1 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.ScrColorval = new System.Windows.Forms.Label();
            this.ScrHVval = new System.Windows.Forms.Label();
            this.ScrColorlbl = new System.Windows.Forms.Label();
            this.ScrUnitNamecmd = new System.Windows.Forms.ComboBox();
            this.MTextlNamelbl = new System.Windows.Forms.Label();
            this.ScrHVlbl = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ScrNametxt = new System.Windows.Forms.TextBox();
            this.ScrCardNamecmd = new System.Windows.Forms.ComboBox();
            this.MTextDesclbl = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ScrDesctxt = new System.Windows.Forms.TextBox();
            this.LocationWlbl = new System.Windows.Forms.Label();
            this.SizeHnud = new System.Windows.Forms.NumericUpDown();
            this.SizeWnud = new System.Windows.Forms.NumericUpDown();
            this.LocationHlbl = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.faceTitlePanel1 = new TelveNo.F60.UserFace.FaceTitlePanel(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.faceDashedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SizeHnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeWnud)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(850, 245);
            this.panel1.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.faceDashedPanel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 21);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(850, 224);
            this.panel3.TabIndex = 17;
            // 
            // faceDashedPanel1
            // 
            this.faceDashedPanel1.Controls.Add(this.ScrColorval);
            this.faceDashedPanel1.Controls.Add(this.ScrHVval);
            this.faceDashedPanel1.Controls.Add(this.ScrColorlbl);
            this.faceDashedPanel1.Controls.Add(this.ScrUnitNamecmd);
            this.faceDashedPanel1.Controls.Add(this.MTextlNamelbl);
            this.faceDashedPanel1.Controls.Add(this.ScrHVlbl);
            this.faceDashedPanel1.Controls.Add(this.label9);
            this.faceDashedPanel1.Controls.Add(this.ScrNametxt);
            this.faceDashedPanel1.Controls.Add(this.ScrCardNamecmd);
            this.faceDashedPanel1.Controls.Add(this.MTextDesclbl);
            this.faceDashedPanel1.Controls.Add(this.label5);
            this.faceDashedPanel1.Controls.Add(this.ScrDesctxt);
            this.faceDashedPanel1.Controls.Add(this.LocationWlbl);
            this.faceDashedPanel1.Controls.Add(this.SizeHnud);
            this.faceDashedPanel1.Controls.Add(this.SizeWnud);
            this.faceDashedPanel1.Controls.Add(this.LocationHlbl);
            this.faceDashedPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel1.Location = new System.Drawing.Point(0, 0);
            this.faceDashedPanel1.Name = "faceDashedPanel1";
            this.faceDashedPanel1.Size = new System.Drawing.Size(610, 224);
            this.faceDashedPanel1.TabIndex = 6;
            // 
            // ScrColorval
            // 
            this.ScrColorval.AutoSize = true;
            this.ScrColorval.ForeColor = System.Drawing.Color.Red;
            this.ScrColorval.Location = new System.Drawing.Point(330, 146);
            this.ScrColorval.Name = "ScrColorval";
            this.ScrColorval.Size = new System.Drawing.Size(29, 12);
            this.ScrColorval.TabIndex = 9;
            this.ScrColorval.Text = "单色";
            // 
            // ScrHVval
            // 
            this.ScrHVval.AutoSize = true;
            this.ScrHVval.ForeColor = System.Drawing.Color.Red;
            this.ScrHVval.Location = new System.Drawing.Point(330, 116);
            this.ScrHVval.Name = "ScrHVval";
            this.ScrHVval.Size = new System.Drawing.Size(29, 12);
            this.ScrHVval.TabIndex = 10;
            this.ScrHVval.Text = "横屏";
            // 
            // ScrColorlbl
            // 
            this.ScrColorlbl.AutoSize = true;
            this.ScrColorlbl.Location = new System.Drawing.Point(240, 146);
            this.ScrColorlbl.Name = "ScrColorlbl";
            this.ScrColorlbl.Size = new System.Drawing.Size(41, 12);
            this.ScrColorlbl.TabIndex = 7;
            this.ScrColorlbl.Text = "屏颜色";
            // 
            // ScrUnitNamecmd
            // 
            this.ScrUnitNamecmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScrUnitNamecmd.FormattingEnabled = true;
            this.ScrUnitNamecmd.Location = new System.Drawing.Point(242, 83);
            this.ScrUnitNamecmd.Name = "ScrUnitNamecmd";
            this.ScrUnitNamecmd.Size = new System.Drawing.Size(258, 20);
            this.ScrUnitNamecmd.TabIndex = 12;
            // 
            // MTextlNamelbl
            // 
            this.MTextlNamelbl.AutoSize = true;
            this.MTextlNamelbl.Location = new System.Drawing.Point(15, 15);
            this.MTextlNamelbl.Name = "MTextlNamelbl";
            this.MTextlNamelbl.Size = new System.Drawing.Size(29, 12);
            this.MTextlNamelbl.TabIndex = 0;
            this.MTextlNamelbl.Text = "名称";
            // 
            // ScrHVlbl
            // 
            this.ScrHVlbl.AutoSize = true;
            this.ScrHVlbl.Location = new System.Drawing.Point(240, 116);
            this.ScrHVlbl.Name = "ScrHVlbl";
            this.ScrHVlbl.Size = new System.Drawing.Size(41, 12);
            this.ScrHVlbl.TabIndex = 8;
            this.ScrHVlbl.Text = "屏模式";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(240, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 11;
            this.label9.Text = "单元板";
            // 
            // ScrNametxt
            // 
            this.ScrNametxt.Enabled = false;
            this.ScrNametxt.Location = new System.Drawing.Point(17, 34);
            this.ScrNametxt.Name = "ScrNametxt";
            this.ScrNametxt.Size = new System.Drawing.Size(165, 21);
            this.ScrNametxt.TabIndex = 1;
            // 
            // ScrCardNamecmd
            // 
            this.ScrCardNamecmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScrCardNamecmd.FormattingEnabled = true;
            this.ScrCardNamecmd.Location = new System.Drawing.Point(242, 34);
            this.ScrCardNamecmd.Name = "ScrCardNamecmd";
            this.ScrCardNamecmd.Size = new System.Drawing.Size(258, 20);
            this.ScrCardNamecmd.TabIndex = 5;
            // 
            // MTextDesclbl
            // 
            this.MTextDesclbl.AutoSize = true;
            this.MTextDesclbl.Location = new System.Drawing.Point(15, 64);
            this.MTextDesclbl.Name = "MTextDesclbl";
            this.MTextDesclbl.Size = new System.Drawing.Size(29, 12);
            this.MTextDesclbl.TabIndex = 2;
            this.MTextDesclbl.Text = "说明";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(240, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "控制卡";
            // 
            // ScrDesctxt
            // 
            this.ScrDesctxt.Enabled = false;
            this.ScrDesctxt.Location = new System.Drawing.Point(17, 82);
            this.ScrDesctxt.Name = "ScrDesctxt";
            this.ScrDesctxt.Size = new System.Drawing.Size(165, 21);
            this.ScrDesctxt.TabIndex = 3;
            // 
            // LocationWlbl
            // 
            this.LocationWlbl.AutoSize = true;
            this.LocationWlbl.Location = new System.Drawing.Point(15, 111);
            this.LocationWlbl.Name = "LocationWlbl";
            this.LocationWlbl.Size = new System.Drawing.Size(29, 12);
            this.LocationWlbl.TabIndex = 3;
            this.LocationWlbl.Text = "屏宽";
            // 
            // SizeHnud
            // 
            this.SizeHnud.Enabled = false;
            this.SizeHnud.Location = new System.Drawing.Point(17, 186);
            this.SizeHnud.Maximum = new decimal(new int[] {2048, 0, 0, 0});
            this.SizeHnud.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.SizeHnud.Name = "SizeHnud";
            this.SizeHnud.Size = new System.Drawing.Size(165, 21);
            this.SizeHnud.TabIndex = 6;
            this.SizeHnud.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // SizeWnud
            // 
            this.SizeWnud.Enabled = false;
            this.SizeWnud.Location = new System.Drawing.Point(17, 132);
            this.SizeWnud.Maximum = new decimal(new int[] {5000, 0, 0, 0});
            this.SizeWnud.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.SizeWnud.Name = "SizeWnud";
            this.SizeWnud.Size = new System.Drawing.Size(165, 21);
            this.SizeWnud.TabIndex = 5;
            this.SizeWnud.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // LocationHlbl
            // 
            this.LocationHlbl.AutoSize = true;
            this.LocationHlbl.Location = new System.Drawing.Point(15, 164);
            this.LocationHlbl.Name = "LocationHlbl";
            this.LocationHlbl.Size = new System.Drawing.Size(29, 12);
            this.LocationHlbl.TabIndex = 4;
            this.LocationHlbl.Text = "屏高";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.faceTitlePanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(850, 21);
            this.panel2.TabIndex = 16;
            // 
            // faceTitlePanel1
            // 
            this.faceTitlePanel1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.faceTitlePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.faceTitlePanel1.FaceBackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.faceTitlePanel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.faceTitlePanel1.ForeColor = System.Drawing.Color.Black;
            this.faceTitlePanel1.Location = new System.Drawing.Point(0, 0);
            this.faceTitlePanel1.Name = "faceTitlePanel1";
            this.faceTitlePanel1.Size = new System.Drawing.Size(850, 21);
            this.faceTitlePanel1.TabIndex = 0;
            this.faceTitlePanel1.TitleDirection =
                TelveNo.F60.UserFace.FaceTitlePanel.TitlePanelDirection.Horizontal;
            this.faceTitlePanel1.TitleStr = "显示屏-1";
            // 
            // DScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "DScreen";
            this.Size = new System.Drawing.Size(850, 245);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.faceDashedPanel1.ResumeLayout(false);
            this.faceDashedPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SizeHnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeWnud)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
