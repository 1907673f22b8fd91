using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// F70-6xx卡图元属性面板: the fields that single-line text, multi-line text, table and picture
    /// elements share on W cards (name, position, size, the effect, border and background taken
    /// from the F70WStatic lists, as F70WEffect and the canvas read them from DataEntity). Each
    /// panel edits ConstPara.C_DataEntity; until ControlRefresh runs the change handlers do
    /// nothing.
    /// </summary>
    public abstract partial class CElemPanel : UserControl
    {
        public CElemPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Position and size raise AttrChangEvent and SizeChangEvent, the name only
        /// NameChangEvent, the effect, border and background only AttrChangEvent.
        /// </summary>
        public delegate void AttrEventHandler();
        public event AttrEventHandler AttrChangEvent;
        public event AttrEventHandler SizeChangEvent;
        public event AttrEventHandler NameChangEvent;

        /// <summary>
        /// While false, the change handlers ignore events, so values written by code are not
        /// written back to the element or reported to the host.
        /// </summary>
        private bool _isAuto = true;
        private Rectangle _area;
        protected DataEntity _entity;
        /// <summary>
        /// Read-only view of the element's text, only in the text panels (AddTextView).
        /// </summary>
        private RichTextBox _textView;

        /// <summary>
        /// The background picture lives in the element's own parameter object (S_BackFilePath),
        /// whose type differs per panel.
        /// </summary>
        protected abstract string GetBackFile();
        protected abstract void SetBackFile(string pfile);

        #region ************************wincall组件**************************
        /// <summary>
        /// Reloads the labels and the three lists for the current language, then selects the
        /// element's entries again without storing anything.
        /// </summary>
        public void LanguageChanged()
        {
            bool auto = _isAuto;
            _isAuto = false;
            StringBuilder sb = new StringBuilder(255);
            SetLangText(MTextlNamelbl, "Name_Text", sb);
            SetLangText(SizeWlbl, "Width_Text", sb);
            SetLangText(SizeHlbl, "Height_Text", sb);
            SetLangText(EffNamelbl, "Effect_Text", sb);
            SetLangText(EffSpeedlbl, "Speed_Text", sb);
            SetLangText(EffStoplbl, "Stay_Text", sb);
            SetLangText(BorderUsechk, "Border_Text", sb);
            SetLangText(BorderSpeedlbl, "Speed_Text", sb);
            SetLangText(BackUsechk, "Background_Text", sb);
            SetLangText(BackSpeedlbl, "Speed_Text", sb);
            SetLangText(BackFilebtn, "Picture_Text", sb);
            LocationXlbl.Font = ConstPara.AppFont;
            LocationYlbl.Font = ConstPara.AppFont;
            ElemNametxt.Font = ConstPara.AppFont;

            // The lists are per language (Language\F70W\<lang>_*List.xml), so the names shown
            // change with it while the values stay.
            EffNamecmd.Items.Clear();
            EffNamecmd.Font = ConstPara.AppFont;
            foreach (EffeXmlStruct eff in F70WStatic.EffectList)
            {
                EffNamecmd.Items.Add(eff.s_name);
            }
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
            // The element keeps the position of its entries (Sel*Index; a new single-line text
            // starts at 1, a multi-line text at 2, as the lists are ordered).
            if (_entity != null)
            {
                SelectIndex(EffNamecmd, _entity.SelEffIndex);
                SelectIndex(BorderNamecmd, _entity.SelBorderIndex);
                SelectIndex(BackNamecmd, _entity.SelBackgdIndex);
            }
            _isAuto = auto;
        }

        /// <summary>
        /// Loads ConstPara.C_DataEntity into the panel. An element lying outside the program's
        /// border is first moved and cut to fit inside it.
        /// </summary>
        public void ControlRefresh()
        {
            _isAuto = false;
            _entity = ConstPara.C_DataEntity;
            LanguageChanged();
            LoadGeometry();
            ElemNametxt.Text = _entity.DataEntityName;
            faceTitlePanel1.TitleStr = _entity.DataEntityName;
            EffSpeednud.Value = _entity.Eff.s_speed;
            EffStopnud.Value = _entity.Eff.s_stop;
            BorderUsechk.Checked = _entity.IsUSEBorder;
            BorderSpeednud.Value = _entity.BorderEff.s_speed;
            BackUsechk.Checked = _entity.IsUseBackground;
            BackSpeednud.Value = _entity.BackGroundEff.s_speed;
            BackFilelbl.Text = Path.GetFileName(GetBackFile());
            if (_textView != null)
            {
                ShowText(_entity);
            }
            _isAuto = true;
        }

        /// <summary>
        /// 对象控件布局更改（界面尺寸改变时调用）: shows the position and size the canvas or a
        /// redraw left in the element.
        /// </summary>
        public void ChangViewSize()
        {
            _isAuto = false;
            _entity = ConstPara.C_DataEntity;
            LoadGeometry();
            _isAuto = true;
        }
        #endregion

        #region ************************内部函数**************************
        private void SetLangText(Control pctl, string pkey, StringBuilder psb)
        {
            SystemAPI.GetPrivateProfileString("CElemPanel", pkey, "unknow", psb, psb.Capacity,
                ConstPara.LanguageFile);
            pctl.Font = ConstPara.AppFont;
            pctl.Text = psb.ToString();
        }

        /// <summary>
        /// Fits the element inside the program border as ReDrawIllegal does and shows its place,
        /// reporting a change through SizeChangEvent.
        /// </summary>
        private void LoadGeometry()
        {
            if (CPanelShare.LoadPlace(_entity, LocationXnud, LocationYnud, SizeWnud, SizeHnud, out _area)
                && SizeChangEvent != null)
            {
                SizeChangEvent();
            }
        }

        /// <summary>
        /// Adds the read-only view of the element's text (the text panels only); it takes the
        /// room the other groups leave.
        /// </summary>
        protected void AddTextView()
        {
            _textView = new RichTextBox();
            _textView.Name = "TextViewrtb";
            _textView.ReadOnly = true;
            _textView.BackColor = Color.Black;
            _textView.Dock = DockStyle.Fill;
            panel3.Controls.Add(_textView);
            _textView.BringToFront();
        }

        /// <summary>
        /// Shows the text the element holds (RTF in DataEntityStr, as the text editor writes it).
        /// </summary>
        protected void ShowText(DataEntity pden)
        {
            string str = pden.DataEntityStr;
            if (str.StartsWith("{\\rtf"))
            {
                _textView.Rtf = str;
            }
            else
            {
                _textView.Text = str;
            }
        }

        /// <summary>
        /// Selects a list position; one the list does not have (a list file missing for the
        /// language) leaves the box without a selection.
        /// </summary>
        internal static void SelectIndex(ComboBox pcmb, int pindex)
        {
            pcmb.SelectedIndex = pindex < pcmb.Items.Count ? pindex : -1;
        }

        /// <summary>
        /// Asks for a background picture (also for CProgram); null when the user cancels.
        /// </summary>
        internal static string AskPicture()
        {
            StringBuilder sb = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("CElemPanel", "Picture_Filter", "unknow", sb, sb.Capacity,
                ConstPara.LanguageFile);
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = sb.ToString() + "|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : null;
            }
        }

        private void RaiseAttr()
        {
            if (AttrChangEvent != null) AttrChangEvent();
        }
        #endregion

        #region ********************控件响应函数**********************
        private void ElemNametxt_TextChanged(object sender, EventArgs e)
        {
            if (_isAuto && _entity != null)
            {
                _entity.DataEntityName = ElemNametxt.Text;
                faceTitlePanel1.TitleStr = _entity.DataEntityName;
                if (NameChangEvent != null) NameChangEvent();
            }
        }

        /// <summary>
        /// A position or size is stored only if the element still fits inside the program
        /// border; otherwise the element stays as it was.
        /// </summary>
        private void Geometry_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _entity != null
                && CPanelShare.SetPlace(_entity, _area, sender, LocationXnud, LocationYnud, SizeWnud))
            {
                RaiseAttr();
                if (SizeChangEvent != null) SizeChangEvent();
            }
        }

        /// <summary>
        /// The chosen list entry becomes the element's effect, with the entry's speed and stay
        /// time.
        /// </summary>
        private void EffNamecmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isAuto && _entity != null)
            {
                _entity.Eff = F70WStatic.EffectList[EffNamecmd.SelectedIndex];
                _entity.SelEffIndex = EffNamecmd.SelectedIndex;
                _isAuto = false;
                EffSpeednud.Value = _entity.Eff.s_speed;
                EffStopnud.Value = _entity.Eff.s_stop;
                _isAuto = true;
                RaiseAttr();
            }
        }

        private void EffSpeednud_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _entity != null)
            {
                EffeXmlStruct eff = _entity.Eff;
                eff.s_speed = (byte)EffSpeednud.Value;
                _entity.Eff = eff;
                RaiseAttr();
            }
        }

        private void EffStopnud_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _entity != null)
            {
                EffeXmlStruct eff = _entity.Eff;
                eff.s_stop = (ushort)EffStopnud.Value;
                _entity.Eff = eff;
                RaiseAttr();
            }
        }

        private void BorderUsechk_CheckedChanged(object sender, EventArgs e)
        {
            if (_isAuto && _entity != null)
            {
                _entity.IsUSEBorder = BorderUsechk.Checked;
                RaiseAttr();
            }
        }

        /// <summary>
        /// The entry gives the border its width and its value (32768: the bundled border picture
        /// the canvas and the preview draw); its type is the border animation the preview plays
        /// (BorderEffNumber, 32768 for a random one); the speed is the entry's.
        /// </summary>
        private void BorderNamecmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isAuto && _entity != null)
            {
                _entity.BorderEff = F70WStatic.BorderList[BorderNamecmd.SelectedIndex];
                _entity.SelBorderIndex = BorderNamecmd.SelectedIndex;
                _entity.BorderEffNumber = _entity.BorderEff.s_type;
                _isAuto = false;
                BorderSpeednud.Value = _entity.BorderEff.s_speed;
                _isAuto = true;
                RaiseAttr();
            }
        }

        private void BorderSpeednud_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _entity != null)
            {
                BorderXmlStruct bor = _entity.BorderEff;
                bor.s_speed = (byte)BorderSpeednud.Value;
                _entity.BorderEff = bor;
                RaiseAttr();
            }
        }

        private void BackUsechk_CheckedChanged(object sender, EventArgs e)
        {
            if (_isAuto && _entity != null)
            {
                _entity.IsUseBackground = BackUsechk.Checked;
                RaiseAttr();
            }
        }

        private void BackNamecmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isAuto && _entity != null)
            {
                _entity.BackGroundEff = F70WStatic.BackgroundList[BackNamecmd.SelectedIndex];
                _entity.SelBackgdIndex = BackNamecmd.SelectedIndex;
                _isAuto = false;
                BackSpeednud.Value = _entity.BackGroundEff.s_speed;
                _isAuto = true;
                RaiseAttr();
            }
        }

        private void BackSpeednud_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _entity != null)
            {
                BackgroundXmlStruct back = _entity.BackGroundEff;
                back.s_speed = (byte)BackSpeednud.Value;
                _entity.BackGroundEff = back;
                RaiseAttr();
            }
        }

        /// <summary>
        /// The background picture is what the picture background (value 1) shows.
        /// </summary>
        private void BackFilebtn_Click(object sender, EventArgs e)
        {
            string file = _entity != null ? AskPicture() : null;
            if (file != null)
            {
                SetBackFile(file);
                BackFilelbl.Text = Path.GetFileName(file);
                RaiseAttr();
            }
        }
        #endregion
    }
}
