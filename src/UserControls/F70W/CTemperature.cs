using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// 温湿度属性: the temperature element, DataEntityParaObj.TemperatureObj. The text before it,
    /// the temperature and the humidity (each shown or not, with its unit text and colour), one
    /// or several lines and the font, as InitTemperBitmap and the card encoder read them.
    /// </summary>
    public partial class CTemperature : UserControl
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
        private DataEntity _temperEntity;
        /// <summary>
        /// The area the element may use (screen inside the program border).
        /// </summary>
        private Rectangle _area;

        public CTemperature()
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
            TemperNametxt.Font = ConstPara.AppFont;
            Texttxt.Font = ConstPara.AppFont;
            TemperStrtxt.Font = ConstPara.AppFont;
            HumidityStrtxt.Font = ConstPara.AppFont;
            MTextlNamelbl.Font = ConstPara.AppFont;
            MTextlNamelbl.Text = CPanelShare.GetText("CTemperature", "Name_Text");
            SizeWlbl.Font = ConstPara.AppFont;
            SizeWlbl.Text = CPanelShare.GetText("Element", "Scr_Width_Text");
            SizeHlbl.Font = ConstPara.AppFont;
            SizeHlbl.Text = CPanelShare.GetText("Element", "Scr_Height_Text");
            Mulichk.Font = ConstPara.AppFont;
            Mulichk.Text = CPanelShare.GetText("CTemperature", "Muli_Text");
            TextShowchk.Font = ConstPara.AppFont;
            TextShowchk.Text = CPanelShare.GetText("CTemperature", "Text_Show_Text");
            Colorlbl.Font = ConstPara.AppFont;
            Colorlbl.Text = CPanelShare.GetText("CTemperature", "Color_Text");
            Unitlbl.Font = ConstPara.AppFont;
            Unitlbl.Text = CPanelShare.GetText("CTemperature", "Unit_Text");
            Fontbtn.Font = ConstPara.AppFont;
            Fontbtn.Text = CPanelShare.GetText("Element", "Clock_Font_Text");
            Temperchk.Font = ConstPara.AppFont;
            Temperchk.Text = CPanelShare.GetText("CTemperature", "Temper_Text");
            Humiditychk.Font = ConstPara.AppFont;
            Humiditychk.Text = CPanelShare.GetText("CTemperature", "Humidity_Text");
            if (ConstPara.C_FileHeaer != null)
            {
                CPanelShare.FillColors(TemperColorcmb, HumidityColorcmb);
            }
            if (_temperEntity != null)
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
            _temperEntity = ConstPara.C_DataEntity;
            LanguageChanged();
            bool moved = CPanelShare.LoadPlace(_temperEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud, out _area);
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
            _temperEntity = ConstPara.C_DataEntity;
            CPanelShare.ShowPlace(_temperEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud);
            _isAuto = true;
        }
        #endregion

        /// <summary>
        /// Element to controls.
        /// </summary>
        private void ShowPara()
        {
            faceTitlePanel1.TitleStr = _temperEntity.DataEntityName;
            TemperNametxt.Text = _temperEntity.DataEntityName;
            DataEntityParaObj.TemperatureObj tpo = (DataEntityParaObj.TemperatureObj)_temperEntity.DataEntityObj;
            Mulichk.Checked = tpo.S_IsMuli;
            TextShowchk.Checked = tpo.S_TextShow;
            Texttxt.Text = tpo.S_Text;
            Temperchk.Checked = tpo.S_ShowTemperature;
            TemperStrtxt.Text = tpo.S_TemperatureStr;
            CPanelShare.SelectColor(TemperColorcmb, F70BaseStatic.IndextoColor(tpo.S_TemperatureColor));
            Humiditychk.Checked = tpo.S_ShowHumidity;
            HumidityStrtxt.Text = tpo.S_HumidityStr;
            CPanelShare.SelectColor(HumidityColorcmb, F70BaseStatic.IndextoColor(tpo.S_HumidityColor));
        }

        #region ********************控件响应函数**********************
        private void TemperNametxt_TextChanged(object sender, EventArgs e)
        {
            if (_isAuto && _temperEntity != null)
            {
                _temperEntity.DataEntityName = TemperNametxt.Text;
                faceTitlePanel1.TitleStr = _temperEntity.DataEntityName;
                if (NameChangEvent != null)
                {
                    NameChangEvent();
                }
            }
        }

        private void Place_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _temperEntity != null
                && CPanelShare.SetPlace(_temperEntity, _area, sender, LocationXnud, LocationYnud, SizeWnud))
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
        /// Controls to element: any of the temperature controls stores them all. The parameter
        /// object is a struct, so it is written back whole.
        /// </summary>
        private void Para_Changed(object sender, EventArgs e)
        {
            if (_isAuto && _temperEntity != null)
            {
                DataEntityParaObj.TemperatureObj tpo = (DataEntityParaObj.TemperatureObj)_temperEntity.DataEntityObj;
                tpo.S_IsMuli = Mulichk.Checked;
                tpo.S_TextShow = TextShowchk.Checked;
                tpo.S_Text = Texttxt.Text;
                tpo.S_ShowTemperature = Temperchk.Checked;
                tpo.S_TemperatureStr = TemperStrtxt.Text;
                tpo.S_TemperatureColor = CPanelShare.ColorIndex(UserAPI.IndexToColor(TemperColorcmb.SelectedIndex));
                tpo.S_ShowHumidity = Humiditychk.Checked;
                tpo.S_HumidityStr = HumidityStrtxt.Text;
                tpo.S_HumidityColor = CPanelShare.ColorIndex(UserAPI.IndexToColor(HumidityColorcmb.SelectedIndex));
                _temperEntity.DataEntityObj = tpo;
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
            DataEntityParaObj.TemperatureObj tpo = (DataEntityParaObj.TemperatureObj)_temperEntity.DataEntityObj;
            Font font;
            Color color;
            if (CPanelShare.PickFont(tpo.S_Font, F70BaseStatic.IndextoColor(tpo.S_TextColor), out font, out color))
            {
                tpo.S_Font = font;
                tpo.S_TextColor = CPanelShare.ColorIndex(color);
                _temperEntity.DataEntityObj = tpo;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }
        #endregion
    }
}
