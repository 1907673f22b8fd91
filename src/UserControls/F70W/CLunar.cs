using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// 农历属性: the lunar date element, DataEntityParaObj.LunarParaObj. The text before it, the
    /// stem-branch year, the lunar month and day and the solar term (each shown or not, with its
    /// colour), one or several lines and the font, as InitLunarBitmap and the card encoder read
    /// them. Today's lunar date is shown beside them.
    /// </summary>
    public partial class CLunar : UserControl
    {
        #region 事件定义
        /// <summary>
        /// 事件类型定义
        /// </summary>
        public delegate void AttrEventHandler();
        /// <summary>
        /// 属性变更事件
        /// </summary>
        public event AttrEventHandler AttrChangEvent;
        /// <summary>
        /// 大小变更事件
        /// </summary>
        public event AttrEventHandler SizeChangEvent;
        /// <summary>
        /// 名称变更事件
        /// </summary>
        public event AttrEventHandler NameChangEvent;
        #endregion

        /// <summary>
        /// While false the change handlers ignore the controls.
        /// </summary>
        private bool _isAuto = true;
        /// <summary>
        /// The element shown; null until ControlRefresh runs.
        /// </summary>
        private DataEntity _lunarEntity;
        /// <summary>
        /// The area the element may use (screen inside the program border).
        /// </summary>
        private Rectangle _area;

        public CLunar()
        {
            InitializeComponent();
        }

        #region ************************wincall组件**************************
        /// <summary>
        /// Relabels the panel and refills the colour lists for the screen's colour mode.
        /// </summary>
        public void LanguageChanged()
        {
            bool auto = _isAuto;
            _isAuto = false;
            LunarNametxt.Font = ConstPara.AppFont;
            Texttxt.Font = ConstPara.AppFont;
            MTextlNamelbl.Font = ConstPara.AppFont;
            MTextlNamelbl.Text = CPanelShare.GetText("CLunar", "Name_Text");
            SizeWlbl.Font = ConstPara.AppFont;
            SizeWlbl.Text = CPanelShare.GetText("Element", "Scr_Width_Text");
            SizeHlbl.Font = ConstPara.AppFont;
            SizeHlbl.Text = CPanelShare.GetText("Element", "Scr_Height_Text");
            Mulichk.Font = ConstPara.AppFont;
            Mulichk.Text = CPanelShare.GetText("CLunar", "Muli_Text");
            TextShowchk.Font = ConstPara.AppFont;
            TextShowchk.Text = CPanelShare.GetText("CLunar", "Text_Show_Text");
            Colorlbl.Font = ConstPara.AppFont;
            Colorlbl.Text = CPanelShare.GetText("CLunar", "Color_Text");
            Fontbtn.Font = ConstPara.AppFont;
            Fontbtn.Text = CPanelShare.GetText("Element", "Clock_Font_Text");
            TianGanchk.Font = ConstPara.AppFont;
            TianGanchk.Text = CPanelShare.GetText("CLunar", "TianGan_Text");
            Daychk.Font = ConstPara.AppFont;
            Daychk.Text = CPanelShare.GetText("CLunar", "Day_Text");
            Divisionchk.Font = ConstPara.AppFont;
            Divisionchk.Text = CPanelShare.GetText("CLunar", "Division_Text");
            Todaylbl.Font = ConstPara.AppFont;
            if (ConstPara.C_FileHeaer != null)
            {
                CPanelShare.FillColors(TianGanColorcmb, DayColorcmb, DivisionColorcmb);
            }
            if (_lunarEntity != null)
            {
                ShowPara();
            }
            _isAuto = auto;
        }

        /// <summary>
        /// Loads ConstPara.C_DataEntity into the panel.
        /// </summary>
        public void ControlRefresh()
        {
            _isAuto = false;
            _lunarEntity = ConstPara.C_DataEntity;
            LanguageChanged();
            bool moved = CPanelShare.LoadPlace(_lunarEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud, out _area);
            _isAuto = true;
            if (moved && SizeChangEvent != null)
            {
                SizeChangEvent();
            }
        }

        /// <summary>
        /// 对象控件布局更改: shows the place again after the canvas or a redraw changed it.
        /// </summary>
        public void ChangViewSize()
        {
            _isAuto = false;
            _lunarEntity = ConstPara.C_DataEntity;
            CPanelShare.ShowPlace(_lunarEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud);
            _isAuto = true;
        }
        #endregion

        /// <summary>
        /// Element to controls.
        /// </summary>
        private void ShowPara()
        {
            faceTitlePanel1.TitleStr = _lunarEntity.DataEntityName;
            LunarNametxt.Text = _lunarEntity.DataEntityName;
            DataEntityParaObj.LunarParaObj lpo = (DataEntityParaObj.LunarParaObj)_lunarEntity.DataEntityObj;
            Mulichk.Checked = lpo.S_IsMuli;
            TextShowchk.Checked = lpo.S_TextShow;
            Texttxt.Text = lpo.S_Text;
            TianGanchk.Checked = lpo.S_ShowTianGan;
            CPanelShare.SelectColor(TianGanColorcmb, F70BaseStatic.IndextoColor(lpo.S_TianGanColor));
            Daychk.Checked = lpo.S_ShowDay;
            CPanelShare.SelectColor(DayColorcmb, F70BaseStatic.IndextoColor(lpo.S_DayColor));
            Divisionchk.Checked = lpo.S_ShowDivision;
            CPanelShare.SelectColor(DivisionColorcmb, F70BaseStatic.IndextoColor(lpo.S_DivisionColor));
            Todaylbl.Text = CPanelShare.GetText("CLunar", "Today_Text") + " " + GetLunarToday();
        }

        /// <summary>
        /// Today in the lunar calendar as the element shows it, e.g. "甲辰年 正月初一", with the
        /// solar term when one falls today (the year and name rules of InitLunarBitmap).
        /// </summary>
        private static string GetLunarToday()
        {
            DateTime now = DateTime.Now;
            TelveNo.F60.F70W.Lunarhjz day = TelveNo.F60.F70W.GetLunarTianGanByte((ushort)now.Year, (ushort)now.Month, (ushort)now.Day);
            string str = TelveNo.F60.F70W.LunarTianGan[(day.year - 4) % 60 % 10]
                + TelveNo.F60.F70W.LunarDiZhi[(day.year - 4) % 60 % 12] + "年 "
                + TelveNo.F60.F70W.LunarMonthName[day.month - 1] + "月"
                + TelveNo.F60.F70W.LunarDayName[day.day - 1];
            byte term = TelveNo.F60.F70W.GetLunarDivisionByte((ushort)now.Year, (ushort)now.Month, (ushort)now.Day);
            if (term != 0)
            {
                str += " " + TelveNo.F60.F70W.LunarDivisions[2 + term];
            }
            return str;
        }

        #region ********************控件响应函数**********************
        private void LunarNametxt_TextChanged(object sender, EventArgs e)
        {
            if (_isAuto && _lunarEntity != null)
            {
                _lunarEntity.DataEntityName = LunarNametxt.Text;
                faceTitlePanel1.TitleStr = _lunarEntity.DataEntityName;
                if (NameChangEvent != null)
                {
                    NameChangEvent();
                }
            }
        }

        private void Place_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _lunarEntity != null
                && CPanelShare.SetPlace(_lunarEntity, _area, sender, LocationXnud, LocationYnud, SizeWnud))
            {
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
                if (SizeChangEvent != null)
                {
                    SizeChangEvent();
                }
            }
        }

        /// <summary>
        /// Controls to element: any of the lunar controls stores them all. The parameter object
        /// is a struct, so it is written back whole.
        /// </summary>
        private void Para_Changed(object sender, EventArgs e)
        {
            if (_isAuto && _lunarEntity != null)
            {
                DataEntityParaObj.LunarParaObj lpo = (DataEntityParaObj.LunarParaObj)_lunarEntity.DataEntityObj;
                lpo.S_IsMuli = Mulichk.Checked;
                lpo.S_TextShow = TextShowchk.Checked;
                lpo.S_Text = Texttxt.Text;
                lpo.S_ShowTianGan = TianGanchk.Checked;
                lpo.S_TianGanColor = CPanelShare.ColorIndex(UserAPI.IndexToColor(TianGanColorcmb.SelectedIndex));
                lpo.S_ShowDay = Daychk.Checked;
                lpo.S_DayColor = CPanelShare.ColorIndex(UserAPI.IndexToColor(DayColorcmb.SelectedIndex));
                lpo.S_ShowDivision = Divisionchk.Checked;
                lpo.S_DivisionColor = CPanelShare.ColorIndex(UserAPI.IndexToColor(DivisionColorcmb.SelectedIndex));
                _lunarEntity.DataEntityObj = lpo;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }

        /// <summary>
        /// The font of all parts, with the colour of the text before them.
        /// </summary>
        private void Fontbtn_Click(object sender, EventArgs e)
        {
            DataEntityParaObj.LunarParaObj lpo = (DataEntityParaObj.LunarParaObj)_lunarEntity.DataEntityObj;
            Font font;
            Color color;
            if (CPanelShare.PickFont(lpo.S_Font, F70BaseStatic.IndextoColor(lpo.S_TextColor), out font, out color))
            {
                lpo.S_Font = font;
                lpo.S_TextColor = CPanelShare.ColorIndex(color);
                _lunarEntity.DataEntityObj = lpo;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }
        #endregion
    }
}
