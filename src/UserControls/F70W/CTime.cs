using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// 时间属性(F70-6 卡): the digital time element, DataEntityParaObj.F70WDiaitall. Which parts
    /// are shown (text, date, week, time), their formats and colours, one or several lines, and
    /// the one font all parts are drawn in (chosen with the text's colour), as GetdiaitallBitmap and ConvertToBytes read them.
    /// </summary>
    public partial class CTime : UserControl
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
        private DataEntity _timeEntity;
        /// <summary>
        /// The area the element may use (screen inside the program border).
        /// </summary>
        private Rectangle _area;

        public CTime()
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
            TimeNametxt.Font = ConstPara.AppFont;
            Texttxt.Font = ConstPara.AppFont;
            MTextlNamelbl.Font = ConstPara.AppFont;
            MTextlNamelbl.Text = CPanelShare.GetText("CTime", "Name_Text");
            SizeWlbl.Font = ConstPara.AppFont;
            SizeWlbl.Text = CPanelShare.GetText("Element", "Scr_Width_Text");
            SizeHlbl.Font = ConstPara.AppFont;
            SizeHlbl.Text = CPanelShare.GetText("Element", "Scr_Height_Text");
            Singlechk.Font = ConstPara.AppFont;
            Singlechk.Text = CPanelShare.GetText("CTime", "Single_Text");
            TextShowchk.Font = ConstPara.AppFont;
            TextShowchk.Text = CPanelShare.GetText("CTime", "Text_Show_Text");
            Colorlbl.Font = ConstPara.AppFont;
            Colorlbl.Text = CPanelShare.GetText("CTime", "Color_Text");
            Fontbtn.Font = ConstPara.AppFont;
            Fontbtn.Text = CPanelShare.GetText("Element", "Clock_Font_Text");
            Formatlbl.Font = ConstPara.AppFont;
            Formatlbl.Text = CPanelShare.GetText("CTime", "Format_Text");
            Datechk.Font = ConstPara.AppFont;
            Datechk.Text = CPanelShare.GetText("CTime", "Date_Text");
            Weekchk.Font = ConstPara.AppFont;
            Weekchk.Text = CPanelShare.GetText("CTime", "Week_Text");
            Timechk.Font = ConstPara.AppFont;
            Timechk.Text = CPanelShare.GetText("CTime", "Time_Text");
            if (ConstPara.C_FileHeaer != null)
            {
                CPanelShare.FillColors(DateColorcmb, WeekColorcmb, TimeColorcmb);
            }
            if (_timeEntity != null)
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
            _timeEntity = ConstPara.C_DataEntity;
            LanguageChanged();
            bool moved = CPanelShare.LoadPlace(_timeEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud, out _area);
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
            _timeEntity = ConstPara.C_DataEntity;
            CPanelShare.ShowPlace(_timeEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud);
            _isAuto = true;
        }
        #endregion

        /// <summary>
        /// Element to controls.
        /// </summary>
        private void ShowPara()
        {
            faceTitlePanel1.TitleStr = _timeEntity.DataEntityName;
            TimeNametxt.Text = _timeEntity.DataEntityName;
            DataEntityParaObj.F70WDiaitall dia = (DataEntityParaObj.F70WDiaitall)_timeEntity.DataEntityObj;
            Singlechk.Checked = dia.Singleline;
            TextShowchk.Checked = dia.Textshow;
            Texttxt.Text = dia.Text;
            Datechk.Checked = dia.Dateshow;
            DateFormatcmb.SelectedItem = dia.Dateformat;
            CPanelShare.SelectColor(DateColorcmb, dia.DateColor);
            Weekchk.Checked = dia.Weekshow;
            WeekFormatcmb.SelectedItem = dia.Weekformat;
            CPanelShare.SelectColor(WeekColorcmb, dia.WeekColor);
            Timechk.Checked = dia.Timeshow;
            TimeFormatcmb.SelectedItem = dia.Timeformat;
            CPanelShare.SelectColor(TimeColorcmb, dia.TimeColor);
        }

        #region ********************控件响应函数**********************
        private void TimeNametxt_TextChanged(object sender, EventArgs e)
        {
            if (_isAuto && _timeEntity != null)
            {
                _timeEntity.DataEntityName = TimeNametxt.Text;
                faceTitlePanel1.TitleStr = _timeEntity.DataEntityName;
                if (NameChangEvent != null)
                {
                    NameChangEvent();
                }
            }
        }

        private void Place_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _timeEntity != null
                && CPanelShare.SetPlace(_timeEntity, _area, sender, LocationXnud, LocationYnud, SizeWnud))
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
        /// Controls to element: any of the part controls stores them all.
        /// </summary>
        private void Para_Changed(object sender, EventArgs e)
        {
            if (_isAuto && _timeEntity != null)
            {
                DataEntityParaObj.F70WDiaitall dia = (DataEntityParaObj.F70WDiaitall)_timeEntity.DataEntityObj;
                dia.Singleline = Singlechk.Checked;
                dia.Textshow = TextShowchk.Checked;
                dia.Text = Texttxt.Text;
                dia.Dateshow = Datechk.Checked;
                dia.Dateformat = (string)DateFormatcmb.SelectedItem;
                dia.DateColor = UserAPI.IndexToColor(DateColorcmb.SelectedIndex);
                dia.Weekshow = Weekchk.Checked;
                dia.Weekformat = (string)WeekFormatcmb.SelectedItem;
                dia.WeekColor = UserAPI.IndexToColor(WeekColorcmb.SelectedIndex);
                dia.Timeshow = Timechk.Checked;
                dia.Timeformat = (string)TimeFormatcmb.SelectedItem;
                dia.TimeColor = UserAPI.IndexToColor(TimeColorcmb.SelectedIndex);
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
            DataEntityParaObj.F70WDiaitall dia = (DataEntityParaObj.F70WDiaitall)_timeEntity.DataEntityObj;
            Font font;
            Color color;
            if (CPanelShare.PickFont(dia.TextFont, dia.TextColor, out font, out color))
            {
                dia.TextFont = font;
                dia.TextColor = color;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }
        #endregion
    }
}
