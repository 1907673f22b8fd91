/*
 * Shows and edits the properties of the current timer element. It loads localized label text and
 * combo lists from the language INI file, fills its inputs from the entity, and writes each user
 * edit back to the entity. Events tell the host that attributes, size or name changed. The _isAuto
 * flag gates every change handler: code that fills controls clears the flag first and restores it
 * afterward, so loaded values are not written back as edits. Handlers do nothing until
 * ControlRefresh has set _timerEntity.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using TelveNo.F60.UserForms;

namespace TelveNo.F60.UserControls.F70D
{
    /// <summary>
    /// 计时元素(EntityType.Timer，正计时或倒计时)的属性面板：名称、位置、大小，TimerParaObj 中
    /// 画计时图和生成卡数据所用的各项，以及显示时长。
    /// </summary>
    public partial class DTimer : UserControl
    {
        public DTimer()
        {
            InitializeComponent();
        }

        #region 事件定义
        /// <summary>
        /// AttrChangEvent follows any attribute change, SizeChangEvent follows area changes, and
        /// NameChangEvent follows renames; each is raised only when a handler is attached.
        /// </summary>
        public delegate void AttrEventHandler();
        public event AttrEventHandler AttrChangEvent;
        public event AttrEventHandler SizeChangEvent;
        public event AttrEventHandler NameChangEvent;
        #endregion

        /// <summary>
        /// True means control events come from the user and are written to the entity; false while
        /// this class sets control values itself.
        /// </summary>
        private bool _isAuto = true;
        private DataEntity _timerEntity;
        /// <summary>
        /// Screen size returned by InitArea and passed to SetArea; it stays 64x32 until
        /// ControlRefresh runs.
        /// </summary>
        private Size _scrSize = new Size(64, 32);

        /// <summary>
        /// 载入当前语言的文字、对齐方式和当前颜色模式的颜色列表。
        /// </summary>
        public void LanguageChanged()
        {
            // Saves and restores the caller's flag rather than forcing it true, because
            // ControlRefresh calls this while the flag is false and sets it true only after
            // loading the area and name.
            bool isAuto = _isAuto;
            _isAuto = false;
            // One buffer of capacity 255 is reused for every lookup, so a longer INI value comes
            // back truncated; a missing key yields the default "unknow".
            StringBuilder sb = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("DTimer", "Timer_Title_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            faceTitlePanel1.TitleStr = sb.ToString();
            SetText(MTextlNamelbl, "Timer_Name_Text", sb);
            SetText(SizeWlbl, "Timer_Width_Text", sb);
            SetText(SizeHlbl, "Timer_Height_Text", sb);
            SetText(Textlbl, "Timer_Text_Text", sb);
            SetText(Mulichk, "Timer_Muli_Text", sb);
            SetText(Alignlbl, "Timer_Align_Text", sb);
            SetText(TimeColorlbl, "Timer_Color_Text", sb);
            SetText(Fontbtn, "Timer_Font_Text", sb);
            SetText(Lengthlbl, "Timer_Length_Text", sb);
            SetText(CurTimelbl, "Timer_CurTime_Text", sb);
            SetText(ShowUnitchk, "Timer_ShowUnit_Text", sb);
            SetText(ShowDatechk, "Timer_ShowDate_Text", sb);
            SetText(ShowHchk, "Timer_ShowH_Text", sb);
            SetText(ShowMchk, "Timer_ShowM_Text", sb);
            SetText(ShowSchk, "Timer_ShowS_Text", sb);
            TimerNametxt.Font = ConstPara.AppFont;
            Texttxt.Font = ConstPara.AppFont;

            // Align 0, 1, 2 as GetTimerStruct packs them into S_Mark.
            SystemAPI.GetPrivateProfileString("DTimer", "Timer_Align_Cmb", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            Aligncmb.Font = ConstPara.AppFont;
            Aligncmb.Items.Clear();
            // The comma-separated entries become items in order, so an item's position is the
            // alignment value.
            Aligncmb.Items.AddRange(sb.ToString().Split(','));

            // Colour lists as DClock builds them: the combo index is the colour index that
            // UserAPI.IndexToColor turns into a colour for the screen's colour mode.
            SystemAPI.GetPrivateProfileString("Title", "Full_fColor", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            // In two-colour mode the list takes entries 0, 1 and 3 and skips entry 2, so the INI
            // value needs at least four entries there.
            string[] path = sb.ToString().Split(',');
            TimeColorcmb.Font = ConstPara.AppFont;
            TimeColorcmb.Items.Clear();
            // With no file header the colour list stays empty, and ShowPara's clamp then gives
            // index -1, meaning no selection.
            if (ConstPara.C_FileHeaer != null)
            {
                switch (ConstPara.C_FileHeaer.FileHeaderColor)
                {
                    case "单色":
                        TimeColorcmb.Items.Add(path[0]);
                        break;
                    case "双色":
                        TimeColorcmb.Items.Add(path[0]);
                        TimeColorcmb.Items.Add(path[1]);
                        TimeColorcmb.Items.Add(path[3]);
                        break;
                    case "彩色":
                        TimeColorcmb.Items.AddRange(path);
                        break;
                }
            }
            // Parameters are shown again after the combos are rebuilt, because Items.Clear dropped
            // their selections.
            if (_timerEntity != null)
            {
                ShowPara();
            }
            _isAuto = isAuto;
        }

        private void SetText(Control pctrl, string pkey, StringBuilder sb)
        {
            SystemAPI.GetPrivateProfileString("DTimer", pkey, "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            pctrl.Font = ConstPara.AppFont;
            pctrl.Text = sb.ToString();
        }

        /// <summary>
        /// 载入当前元素(ConstPara.C_DataEntity)。
        /// </summary>
        public void ControlRefresh()
        {
            // Clearing the flag first keeps the name box, area boxes and parameter controls from
            // firing write-backs while they are filled.
            _isAuto = false;
            _timerEntity = ConstPara.C_DataEntity;
            LanguageChanged();
            bool IsChang = DAreaOperation.InitArea(_timerEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud, out _scrSize);
            TimerNametxt.Text = _timerEntity.DataEntityName;
            _isAuto = true;
            // SizeChangEvent is raised only after the flag is restored, and only when InitArea
            // reports a change.
            if (IsChang && SizeChangEvent != null) SizeChangEvent();
        }

        /// <summary>
        /// 对象控件布局更改（画布上移动或改变大小之后调用）
        /// </summary>
        public void ChangViewSize()
        {
            // Updates only the position and size boxes after a move or resize on the canvas;
            // parameters are not reloaded.
            _isAuto = false;
            _timerEntity = ConstPara.C_DataEntity;
            DAreaOperation.ShowArea(_timerEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud);
            _isAuto = true;
        }

        /// <summary>
        /// 显示计时参数。
        /// </summary>
        private void ShowPara()
        {
            DataEntityParaObj.TimerParaObj DEO = (DataEntityParaObj.TimerParaObj)_timerEntity.DataEntityObj;
            Texttxt.Text = DEO.S_Text;
            Mulichk.Checked = DEO.S_IsMuli;
            // A stored alignment beyond the list shows as no selection; for example, S_Align 3
            // with three items gives -1.
            Aligncmb.SelectedIndex = DEO.S_Align < Aligncmb.Items.Count ? DEO.S_Align : -1;
            // The colour index is clamped to the last item; in single-colour mode, with one item,
            // any stored colour selects item 0.
            TimeColorcmb.SelectedIndex = Math.Min(UserAPI.ColorToIndex(DEO.S_TimeColor), TimeColorcmb.Items.Count - 1);
            CurTimedtp.Value = DEO.S_CurTime;
            ShowUnitchk.Checked = DEO.S_ShowUnit;
            ShowDatechk.Checked = DEO.S_ShowDate;
            StrDatetxt.Text = DEO.S_StrDate;
            ShowHchk.Checked = DEO.S_ShowH;
            StrHtxt.Text = DEO.S_StrH;
            ShowMchk.Checked = DEO.S_ShowM;
            StrMtxt.Text = DEO.S_StrM;
            ShowSchk.Checked = DEO.S_ShowS;
            StrStxt.Text = DEO.S_StrS;
            // Clamped into the box's range because setting NumericUpDown.Value outside
            // Minimum..Maximum throws.
            Lengthnud.Value = Math.Max(Lengthnud.Minimum, Math.Min(Lengthnud.Maximum, _timerEntity.DataEntityEffStop));
        }

        #region 控件响应函数
        private void TimerNametxt_TextChanged(object sender, EventArgs e)
        {
            if (_isAuto && _timerEntity != null)
            {
                _timerEntity.DataEntityName = TimerNametxt.Text;
                if (NameChangEvent != null) NameChangEvent();
            }
        }

        private void Area_ValueChanged(object sender, EventArgs e)
        {
            // Events are raised only when SetArea reports that it changed the area.
            if (_isAuto && _timerEntity != null &&
                DAreaOperation.SetArea(_timerEntity, _scrSize, sender, LocationXnud, LocationYnud, SizeWnud, SizeHnud))
            {
                if (AttrChangEvent != null) AttrChangEvent();
                if (SizeChangEvent != null) SizeChangEvent();
            }
        }

        /// <summary>
        /// 任一计时参数改变：全部写回 TimerParaObj(结构，改完后写回元素)和显示时长。
        /// </summary>
        private void Timer_Changed(object sender, EventArgs e)
        {
            if (_isAuto && _timerEntity != null)
            {
                // Every field is rewritten from the controls, whichever control raised the event,
                // and the object is assigned back to DataEntityObj at the end.
                DataEntityParaObj.TimerParaObj DEO = (DataEntityParaObj.TimerParaObj)_timerEntity.DataEntityObj;
                DEO.S_Text = Texttxt.Text;
                DEO.S_IsMuli = Mulichk.Checked;
                // Index -1 leaves the stored value alone, so an alignment or colour that ShowPara
                // could not select survives edits to other fields.
                if (Aligncmb.SelectedIndex >= 0) DEO.S_Align = (byte)Aligncmb.SelectedIndex;
                if (TimeColorcmb.SelectedIndex >= 0) DEO.S_TimeColor = UserAPI.IndexToColor(TimeColorcmb.SelectedIndex);
                DEO.S_CurTime = CurTimedtp.Value;
                DEO.S_ShowUnit = ShowUnitchk.Checked;
                DEO.S_ShowDate = ShowDatechk.Checked;
                DEO.S_StrDate = StrDatetxt.Text;
                DEO.S_ShowH = ShowHchk.Checked;
                DEO.S_StrH = StrHtxt.Text;
                DEO.S_ShowM = ShowMchk.Checked;
                DEO.S_StrM = StrMtxt.Text;
                DEO.S_ShowS = ShowSchk.Checked;
                DEO.S_StrS = StrStxt.Text;
                _timerEntity.DataEntityObj = DEO;
                // The decimal length is cast to int, dropping any fractional part.
                _timerEntity.DataEntityEffStop = (int)Lengthnud.Value;
                if (AttrChangEvent != null) AttrChangEvent();
            }
        }

        /// <summary>
        /// 说明文字和计时共用的字体，以及说明文字的颜色。
        /// </summary>
        private void Fontbtn_Click(object sender, EventArgs e)
        {
            if (_timerEntity == null)
            {
                return;
            }
            DataEntityParaObj.TimerParaObj DEO = (DataEntityParaObj.TimerParaObj)_timerEntity.DataEntityObj;
            SubFontForm sff = new SubFontForm();
            sff.StartPosition = FormStartPosition.CenterParent;
            // Passes the screen's colour-mode string to the dialog along with the current font and
            // text colour.
            sff.ScrColor = ConstPara.C_FileHeaer.FileHeaderColor;
            sff.InitFontObj(DEO.S_Font, DEO.S_TextColor);
            if (sff.ShowDialogFont() == DialogResult.OK)
            {
                // The font is built in pixel units, with the dialog's effect flags OR-ed into its
                // style.
                DEO.S_Font = new Font(sff.FontNmae, sff.FontSize, sff.FontStyle | sff.FontEffect, GraphicsUnit.Pixel);
                DEO.S_TextColor = sff.FontColor;
                _timerEntity.DataEntityObj = DEO;
                if (AttrChangEvent != null) AttrChangEvent();
            }
        }
        #endregion
    }
}
