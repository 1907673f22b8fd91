using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// 计时属性(F70-6 卡): the timer element, DataEntityParaObj.F70WTimer. The target time (the
    /// card counts down to it, or up from it once it has passed), the units shown with their
    /// texts, the text before the time, alignment, lines, font and colours, as GetTimerBitmap,
    /// GetTimerStruct and GetParaBytes read them.
    /// </summary>
    public partial class CTimer : UserControl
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
        private DataEntity _timerEntity;
        /// <summary>
        /// The area the element may use (screen inside the program border).
        /// </summary>
        private Rectangle _area;

        public CTimer()
        {
            InitializeComponent();
        }

        #region ************************wincall组件**************************
        /// <summary>
        /// Relabels the panel and refills the alignment and colour lists.
        /// </summary>
        public void LanguageChanged()
        {
            bool auto = _isAuto;
            _isAuto = false;
            TimerNametxt.Font = ConstPara.AppFont;
            Texttxt.Font = ConstPara.AppFont;
            MTextlNamelbl.Font = ConstPara.AppFont;
            MTextlNamelbl.Text = CPanelShare.GetText("CTimer", "Name_Text");
            SizeWlbl.Font = ConstPara.AppFont;
            SizeWlbl.Text = CPanelShare.GetText("Element", "Scr_Width_Text");
            SizeHlbl.Font = ConstPara.AppFont;
            SizeHlbl.Text = CPanelShare.GetText("Element", "Scr_Height_Text");
            Singlechk.Font = ConstPara.AppFont;
            Singlechk.Text = CPanelShare.GetText("CTimer", "Single_Text");
            Alignlbl.Font = ConstPara.AppFont;
            Alignlbl.Text = CPanelShare.GetText("CTimer", "Align_Text");
            TextShowchk.Font = ConstPara.AppFont;
            TextShowchk.Text = CPanelShare.GetText("CTimer", "Text_Show_Text");
            Fontbtn.Font = ConstPara.AppFont;
            Fontbtn.Text = CPanelShare.GetText("Element", "Clock_Font_Text");
            DestTimelbl.Font = ConstPara.AppFont;
            DestTimelbl.Text = CPanelShare.GetText("CTimer", "Dest_Text");
            TimeColorlbl.Font = ConstPara.AppFont;
            TimeColorlbl.Text = CPanelShare.GetText("CTimer", "Time_Color_Text");
            Unitchk.Font = ConstPara.AppFont;
            Unitchk.Text = CPanelShare.GetText("CTimer", "Unit_Text");
            Daychk.Font = ConstPara.AppFont;
            Daychk.Text = CPanelShare.GetText("CTimer", "Day_Text");
            Hourchk.Font = ConstPara.AppFont;
            Hourchk.Text = CPanelShare.GetText("CTimer", "Hour_Text");
            Minutechk.Font = ConstPara.AppFont;
            Minutechk.Text = CPanelShare.GetText("CTimer", "Minute_Text");
            Secondchk.Font = ConstPara.AppFont;
            Secondchk.Text = CPanelShare.GetText("CTimer", "Second_Text");
            // Entry i is alignment i: 0 left, 1 centre, 2 right.
            Aligncmb.Font = ConstPara.AppFont;
            Aligncmb.Items.Clear();
            Aligncmb.Items.AddRange(CPanelShare.GetText("CTimer", "Align_Cmb").Split(','));
            if (ConstPara.C_FileHeaer != null)
            {
                CPanelShare.FillColors(TimeColorcmb);
            }
            if (_timerEntity != null)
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
            _timerEntity = ConstPara.C_DataEntity;
            LanguageChanged();
            bool moved = CPanelShare.LoadPlace(_timerEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud, out _area);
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
            _timerEntity = ConstPara.C_DataEntity;
            CPanelShare.ShowPlace(_timerEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud);
            _isAuto = true;
        }
        #endregion

        /// <summary>
        /// Element to controls.
        /// </summary>
        private void ShowPara()
        {
            faceTitlePanel1.TitleStr = _timerEntity.DataEntityName;
            TimerNametxt.Text = _timerEntity.DataEntityName;
            DataEntityParaObj.F70WTimer tim = (DataEntityParaObj.F70WTimer)_timerEntity.DataEntityObj;
            Singlechk.Checked = tim.Singleline;
            Aligncmb.SelectedIndex = tim.Align < Aligncmb.Items.Count ? tim.Align : -1;
            TextShowchk.Checked = tim.TextShow;
            Texttxt.Text = tim.Text;
            DestTimedtp.Value = tim.DestTime;
            CPanelShare.SelectColor(TimeColorcmb, tim.TimeColor);
            Unitchk.Checked = tim.UnitTime;
            Daychk.Checked = tim.DayShow;
            DayStrtxt.Text = tim.DayStr;
            Hourchk.Checked = tim.HourShow;
            HourStrtxt.Text = tim.HourStr;
            Minutechk.Checked = tim.MinuteShow;
            MinuteStrtxt.Text = tim.MinuteStr;
            Secondchk.Checked = tim.SecondShow;
            SecondStrtxt.Text = tim.SecondStr;
        }

        #region ********************控件响应函数**********************
        private void TimerNametxt_TextChanged(object sender, EventArgs e)
        {
            if (_isAuto && _timerEntity != null)
            {
                _timerEntity.DataEntityName = TimerNametxt.Text;
                faceTitlePanel1.TitleStr = _timerEntity.DataEntityName;
                if (NameChangEvent != null)
                {
                    NameChangEvent();
                }
            }
        }

        private void Place_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _timerEntity != null
                && CPanelShare.SetPlace(_timerEntity, _area, sender, LocationXnud, LocationYnud, SizeWnud))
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
        /// Controls to element: any of the timer controls stores them all.
        /// </summary>
        private void Para_Changed(object sender, EventArgs e)
        {
            if (_isAuto && _timerEntity != null)
            {
                DataEntityParaObj.F70WTimer tim = (DataEntityParaObj.F70WTimer)_timerEntity.DataEntityObj;
                tim.Singleline = Singlechk.Checked;
                tim.Align = Aligncmb.SelectedIndex;
                tim.TextShow = TextShowchk.Checked;
                tim.Text = Texttxt.Text;
                tim.DestTime = DestTimedtp.Value;
                tim.TimeColor = UserAPI.IndexToColor(TimeColorcmb.SelectedIndex);
                tim.UnitTime = Unitchk.Checked;
                tim.DayShow = Daychk.Checked;
                tim.DayStr = DayStrtxt.Text;
                tim.HourShow = Hourchk.Checked;
                tim.HourStr = HourStrtxt.Text;
                tim.MinuteShow = Minutechk.Checked;
                tim.MinuteStr = MinuteStrtxt.Text;
                tim.SecondShow = Secondchk.Checked;
                tim.SecondStr = SecondStrtxt.Text;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }

        /// <summary>
        /// The font of text and time, with the colour of the text.
        /// </summary>
        private void Fontbtn_Click(object sender, EventArgs e)
        {
            DataEntityParaObj.F70WTimer tim = (DataEntityParaObj.F70WTimer)_timerEntity.DataEntityObj;
            Font font;
            Color color;
            if (CPanelShare.PickFont(tim.TextFont, tim.TextColor, out font, out color))
            {
                tim.TextFont = font;
                tim.TextColor = color;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }
        #endregion
    }
}
