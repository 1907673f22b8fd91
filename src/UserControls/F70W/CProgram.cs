using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// 节目属性: the selected program (ConstPara.C_ActArea) on F70-6xx cards, with the W cards'
    /// program border and background, as the canvas (ShowProgram) and the preview
    /// (F70WEffect.MakeProgram) read them. Until ControlRefresh runs the change handlers do
    /// nothing.
    /// </summary>
    public partial class CProgram : UserControl
    {
        public CProgram()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The host keeps the elements inside the program border on SizeChangEvent
        /// (ReDrawIllegal) and redraws; every border and background change raises it. The name
        /// raises NameChangEvent.
        /// </summary>
        public delegate void AttrEventHandler();
        public event AttrEventHandler SizeChangEvent;
        public event AttrEventHandler NameChangEvent;

        /// <summary>
        /// While false, the change handlers ignore events, so values written by code are not
        /// written back to the program or reported to the host.
        /// </summary>
        private bool _isAuto = true;
        private ActArea _act;

        #region ************************wincall组件**************************
        /// <summary>
        /// Reloads the labels and the border and background lists for the current language, then
        /// selects the program's entries again without storing anything.
        /// </summary>
        public void LanguageChanged()
        {
            bool auto = _isAuto;
            _isAuto = false;
            StringBuilder sb = new StringBuilder(255);
            SetLangText(ProgNamelbl, "Name_Text", sb);
            SetLangText(BorderUsechk, "Border_Text", sb);
            SetLangText(BorderSpeedlbl, "Speed_Text", sb);
            SetLangText(BackUsechk, "Background_Text", sb);
            SetLangText(BackSpeedlbl, "Speed_Text", sb);
            SetLangText(BackFilebtn, "Picture_Text", sb);
            ProgNametxt.Font = ConstPara.AppFont;

            BorderNamecmd.Items.Clear();
            BorderNamecmd.Font = ConstPara.AppFont;
            foreach (BorderXmlStruct bor in F70WStatic.BorderList)
            {
                BorderNamecmd.Items.Add(bor.s_name);
            }
            BackNamecmd.Items.Clear();
            BackNamecmd.Font = ConstPara.AppFont;
            foreach (BackgroundXmlStruct back in F70WStatic.BackgroundList)
            {
                BackNamecmd.Items.Add(back.s_name);
            }
            // The program keeps the position of its entries (Sel*Index).
            if (_act != null)
            {
                CElemPanel.SelectIndex(BorderNamecmd, _act.SelBorderIndex);
                CElemPanel.SelectIndex(BackNamecmd, _act.SelBackgdIndex);
            }
            _isAuto = auto;
        }

        /// <summary>
        /// Loads ConstPara.C_ActArea into the panel.
        /// </summary>
        public void ControlRefresh()
        {
            _isAuto = false;
            _act = ConstPara.C_ActArea;
            LanguageChanged();
            ProgNametxt.Text = _act.ActAreaName;
            faceTitlePanel1.TitleStr = _act.ActAreaName;
            BorderUsechk.Checked = _act.IsUseBorder;
            BorderSpeednud.Value = _act.BorderEff.s_speed;
            BackUsechk.Checked = _act.IsUseBackground;
            BackSpeednud.Value = _act.BackGroundEff.s_speed;
            BackFilelbl.Text = Path.GetFileName(_act.BackFile);
            _isAuto = true;
        }
        #endregion

        #region ************************内部函数**************************
        private void SetLangText(Control pctl, string pkey, StringBuilder psb)
        {
            SystemAPI.GetPrivateProfileString("CProgram", pkey, "unknow", psb, psb.Capacity,
                ConstPara.LanguageFile);
            pctl.Font = ConstPara.AppFont;
            pctl.Text = psb.ToString();
        }

        private void RaiseSize()
        {
            if (SizeChangEvent != null) SizeChangEvent();
        }
        #endregion

        #region ********************控件响应函数**********************
        private void ProgNametxt_TextChanged(object sender, EventArgs e)
        {
            if (_isAuto && _act != null)
            {
                _act.ActAreaName = ProgNametxt.Text;
                faceTitlePanel1.TitleStr = _act.ActAreaName;
                if (NameChangEvent != null) NameChangEvent();
            }
        }

        private void BorderUsechk_CheckedChanged(object sender, EventArgs e)
        {
            if (_isAuto && _act != null)
            {
                _act.IsUseBorder = BorderUsechk.Checked;
                RaiseSize();
            }
        }

        /// <summary>
        /// The entry gives the border its width and its value (32768: the bundled border picture
        /// the canvas and the preview draw); its type is the border animation the preview plays
        /// (BorderEffNumber, 32768 for a random one); the speed is the entry's.
        /// </summary>
        private void BorderNamecmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isAuto && _act != null)
            {
                _act.BorderEff = F70WStatic.BorderList[BorderNamecmd.SelectedIndex];
                _act.SelBorderIndex = BorderNamecmd.SelectedIndex;
                _act.BorderEffNumber = _act.BorderEff.s_type;
                _isAuto = false;
                BorderSpeednud.Value = _act.BorderEff.s_speed;
                _isAuto = true;
                RaiseSize();
            }
        }

        private void BorderSpeednud_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _act != null)
            {
                BorderXmlStruct bor = _act.BorderEff;
                bor.s_speed = (byte)BorderSpeednud.Value;
                _act.BorderEff = bor;
                RaiseSize();
            }
        }

        private void BackUsechk_CheckedChanged(object sender, EventArgs e)
        {
            if (_isAuto && _act != null)
            {
                _act.IsUseBackground = BackUsechk.Checked;
                RaiseSize();
            }
        }

        private void BackNamecmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isAuto && _act != null)
            {
                _act.BackGroundEff = F70WStatic.BackgroundList[BackNamecmd.SelectedIndex];
                _act.SelBackgdIndex = BackNamecmd.SelectedIndex;
                _isAuto = false;
                BackSpeednud.Value = _act.BackGroundEff.s_speed;
                _isAuto = true;
                RaiseSize();
            }
        }

        private void BackSpeednud_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _act != null)
            {
                BackgroundXmlStruct back = _act.BackGroundEff;
                back.s_speed = (byte)BackSpeednud.Value;
                _act.BackGroundEff = back;
                RaiseSize();
            }
        }

        /// <summary>
        /// The background picture is what the picture background (value 1) shows.
        /// </summary>
        private void BackFilebtn_Click(object sender, EventArgs e)
        {
            string file = _act != null ? CElemPanel.AskPicture() : null;
            if (file != null)
            {
                _act.BackFile = file;
                BackFilelbl.Text = Path.GetFileName(file);
                RaiseSize();
            }
        }
        #endregion
    }
}
