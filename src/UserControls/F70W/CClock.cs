/*
 * Edits one dial-clock element in a settings panel. ControlRefresh takes the current element from
 * ConstPara.C_DataEntity, relabels and fills the controls, and loads its place. User edits then
 * flow back into the element's F70WClock object and are announced through the three events.
 * _isAuto is cleared around every programmatic fill so the handlers ignore those updates instead
 * of writing half-loaded control values back into the element. CPanelShare does the placement and
 * colour-list work and reports the usable area kept in _area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// 表盘属性(F70-6 卡): the dial clock, DataEntityParaObj.F70WClock. Dial marks (the 3/6/9/12
    /// marks, hour marks, minute marks: size and colour), hands (width and colour), and the text,
    /// date and week drawn on the dial (shown or not, format, font, colour, position), as
    /// GetClockBitmap and ConvertToBytes read them.
    /// </summary>
    public partial class CClock : UserControl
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
        private DataEntity _clockEntity;
        /// <summary>
        /// The area the element may use (screen inside the program border).
        /// </summary>
        private Rectangle _area;

        public CClock()
        {
            InitializeComponent();
        }

        #region ************************wincall组件**************************
        /// <summary>
        /// Relabels the panel and refills the colour lists for the screen's colour mode.
        /// </summary>
        public void LanguageChanged()
        {
            // The previous flag is restored at the end rather than set to true, because
            // ControlRefresh calls this while the flag is already false and expects it to stay
            // false until its own loading is done.
            bool auto = _isAuto;
            _isAuto = false;
            ClockNametxt.Font = ConstPara.AppFont;
            Texttxt.Font = ConstPara.AppFont;
            MTextlNamelbl.Font = ConstPara.AppFont;
            MTextlNamelbl.Text = CPanelShare.GetText("Element", "Clock_Name_Text");
            SizeWlbl.Font = ConstPara.AppFont;
            SizeWlbl.Text = CPanelShare.GetText("Element", "Scr_Width_Text");
            SizeHlbl.Font = ConstPara.AppFont;
            SizeHlbl.Text = CPanelShare.GetText("Element", "Scr_Height_Text");
            MarkSizelbl.Font = ConstPara.AppFont;
            MarkSizelbl.Text = CPanelShare.GetText("CClock", "Size_Text");
            PinSizelbl.Font = ConstPara.AppFont;
            PinSizelbl.Text = MarkSizelbl.Text;
            MarkColorlbl.Font = ConstPara.AppFont;
            MarkColorlbl.Text = CPanelShare.GetText("CClock", "Color_Text");
            PinColorlbl.Font = ConstPara.AppFont;
            PinColorlbl.Text = MarkColorlbl.Text;
            CMarklbl.Font = ConstPara.AppFont;
            CMarklbl.Text = CPanelShare.GetText("CClock", "Mark_Quarter_Text");
            HMarklbl.Font = ConstPara.AppFont;
            HMarklbl.Text = CPanelShare.GetText("CClock", "Mark_Hour_Text");
            MMarklbl.Font = ConstPara.AppFont;
            MMarklbl.Text = CPanelShare.GetText("CClock", "Mark_Minute_Text");
            label8.Font = ConstPara.AppFont;
            label8.Text = CPanelShare.GetText("Element", "Clock_hHandle_Text");
            label9.Font = ConstPara.AppFont;
            label9.Text = CPanelShare.GetText("Element", "Clock_mHandle_Text");
            label10.Font = ConstPara.AppFont;
            label10.Text = CPanelShare.GetText("Element", "Clock_sHandle_Text");
            TextShowchk.Font = ConstPara.AppFont;
            TextShowchk.Text = CPanelShare.GetText("CClock", "Text_Show_Text");
            DateShowchk.Font = ConstPara.AppFont;
            DateShowchk.Text = CPanelShare.GetText("CClock", "Date_Text");
            WeekShowchk.Font = ConstPara.AppFont;
            WeekShowchk.Text = CPanelShare.GetText("CClock", "Week_Text");
            TextFontbtn.Font = ConstPara.AppFont;
            TextFontbtn.Text = CPanelShare.GetText("Element", "Clock_Font_Text");
            DateFontbtn.Font = ConstPara.AppFont;
            DateFontbtn.Text = TextFontbtn.Text;
            WeekFontbtn.Font = ConstPara.AppFont;
            WeekFontbtn.Text = TextFontbtn.Text;
            // The colour lists are refilled only when a file header is loaded; otherwise they keep
            // their current items.
            if (ConstPara.C_FileHeaer != null)
            {
                CPanelShare.FillColors(CColorcmb, HColorcmb, MColorcmb, HpinColorcmb, MpinColorcmb, SpinColorcmb);
            }
            if (_clockEntity != null)
            {
                // ShowPara runs after the refill so its SelectColor calls pick from the current
                // lists. It is skipped before the first ControlRefresh, when there is no element
                // to show.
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
            // The element is taken before LanguageChanged so that its ShowPara call shows the new
            // element, not the previous one.
            _clockEntity = ConstPara.C_DataEntity;
            LanguageChanged();
            // LoadPlace fills the four place boxes, writes the usable area into _area, and reports
            // whether the element had to be moved. A true result is announced through
            // SizeChangEvent once loading is finished.
            bool moved = CPanelShare.LoadPlace(_clockEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud, out _area);
            // ShowLoca runs after LoadPlace because it reads DataEntitySize, which LoadPlace may
            // have changed, to set the position limits.
            ShowLoca();
            _isAuto = true;
            // The event is raised only after _isAuto is back to true, so listeners see a panel
            // that accepts edits again.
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
            _clockEntity = ConstPara.C_DataEntity;
            // Unlike LoadPlace, ShowPlace neither returns a moved flag nor updates _area, so the
            // area from the last ControlRefresh stays in force.
            CPanelShare.ShowPlace(_clockEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud);
            ShowLoca();
            _isAuto = true;
        }
        #endregion

        /// <summary>
        /// Element to controls (the positions of text, date and week: ShowLoca).
        /// </summary>
        private void ShowPara()
        {
            faceTitlePanel1.TitleStr = _clockEntity.DataEntityName;
            ClockNametxt.Text = _clockEntity.DataEntityName;
            // DataEntityObj is cast directly, so the element must carry an F70WClock object or
            // this throws InvalidCastException.
            DataEntityParaObj.F70WClock clo = (DataEntityParaObj.F70WClock)_clockEntity.DataEntityObj;
            CSizenud.Value = clo.CSize;
            CPanelShare.SelectColor(CColorcmb, clo.CColor);
            HSizenud.Value = clo.HSize;
            CPanelShare.SelectColor(HColorcmb, clo.HColor);
            MSizenud.Value = clo.MSize;
            CPanelShare.SelectColor(MColorcmb, clo.MColor);
            HpinSizenud.Value = clo.HpinSize;
            CPanelShare.SelectColor(HpinColorcmb, clo.HpinColor);
            MpinSizenud.Value = clo.MpinSize;
            CPanelShare.SelectColor(MpinColorcmb, clo.MpinColor);
            SpinSizenud.Value = clo.SpinSize;
            CPanelShare.SelectColor(SpinColorcmb, clo.SpinColor);
            TextShowchk.Checked = clo.TextShow;
            Texttxt.Text = clo.Text;
            DateShowchk.Checked = clo.DateShow;
            // The format strings are selected as items, so a stored format not found in the list
            // leaves no item selected.
            DateFormatcmb.SelectedItem = clo.DateFormat;
            WeekShowchk.Checked = clo.WeekShow;
            WeekFormatcmb.SelectedItem = clo.WeekFormat;
        }

        /// <summary>
        /// Text, date and week are placed inside the element. A position beyond it (the element
        /// was made smaller) shows as the box's largest value.
        /// </summary>
        private void ShowLoca()
        {
            DataEntityParaObj.F70WClock clo = (DataEntityParaObj.F70WClock)_clockEntity.DataEntityObj;
            // Each position limit is the element's width or height, so text, date and week can be
            // placed anywhere from the element's edge to its far edge.
            TextXnud.Maximum = _clockEntity.DataEntitySize.Width;
            DateXnud.Maximum = TextXnud.Maximum;
            WeekXnud.Maximum = TextXnud.Maximum;
            TextYnud.Maximum = _clockEntity.DataEntitySize.Height;
            DateYnud.Maximum = TextYnud.Maximum;
            WeekYnud.Maximum = TextYnud.Maximum;
            // Only the shown value is clamped; the stored position is left alone. For example,
            // with a width of 64 and TextLoca.X of 80, the box shows 64 while TextLoca stays 80
            // until Para_Changed stores the box values.
            TextXnud.Value = Math.Min(clo.TextLoca.X, TextXnud.Maximum);
            TextYnud.Value = Math.Min(clo.TextLoca.Y, TextYnud.Maximum);
            DateXnud.Value = Math.Min(clo.DateLoca.X, DateXnud.Maximum);
            DateYnud.Value = Math.Min(clo.DateLoca.Y, DateYnud.Maximum);
            WeekXnud.Value = Math.Min(clo.WeekLoca.X, WeekXnud.Maximum);
            WeekYnud.Value = Math.Min(clo.WeekLoca.Y, WeekYnud.Maximum);
        }

        #region ********************控件响应函数**********************
        private void ClockNametxt_TextChanged(object sender, EventArgs e)
        {
            // Reached also while ShowPara fills the name box; the flag check keeps that fill from
            // being announced as a user rename.
            if (_isAuto && _clockEntity != null)
            {
                // The title bar is updated from the element as well, so the header follows the
                // name as it is typed.
                _clockEntity.DataEntityName = ClockNametxt.Text;
                faceTitlePanel1.TitleStr = _clockEntity.DataEntityName;
                if (NameChangEvent != null)
                {
                    NameChangEvent();
                }
            }
        }

        private void Place_ValueChanged(object sender, EventArgs e)
        {
            // The sender is passed so SetPlace knows which box changed. The events are raised only
            // when SetPlace reports that it accepted the change.
            if (_isAuto && _clockEntity != null
                && CPanelShare.SetPlace(_clockEntity, _area, sender, LocationXnud, LocationYnud, SizeWnud))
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
        /// Controls to element: any of the dial controls stores them all.
        /// </summary>
        private void Para_Changed(object sender, EventArgs e)
        {
            if (_isAuto && _clockEntity != null)
            {
                // Every dial field is rewritten from its control, not just the one that changed. A
                // position clamped by ShowLoca is therefore stored at its clamped value the first
                // time any dial control changes.
                DataEntityParaObj.F70WClock clo = (DataEntityParaObj.F70WClock)_clockEntity.DataEntityObj;
                clo.CSize = (int)CSizenud.Value;
                // Colours are stored by converting the combo box index, so the list order must
                // match the colour order that UserAPI.IndexToColor expects.
                clo.CColor = UserAPI.IndexToColor(CColorcmb.SelectedIndex);
                clo.HSize = (int)HSizenud.Value;
                clo.HColor = UserAPI.IndexToColor(HColorcmb.SelectedIndex);
                clo.MSize = (int)MSizenud.Value;
                clo.MColor = UserAPI.IndexToColor(MColorcmb.SelectedIndex);
                clo.HpinSize = (int)HpinSizenud.Value;
                clo.HpinColor = UserAPI.IndexToColor(HpinColorcmb.SelectedIndex);
                clo.MpinSize = (int)MpinSizenud.Value;
                clo.MpinColor = UserAPI.IndexToColor(MpinColorcmb.SelectedIndex);
                clo.SpinSize = (int)SpinSizenud.Value;
                clo.SpinColor = UserAPI.IndexToColor(SpinColorcmb.SelectedIndex);
                clo.TextShow = TextShowchk.Checked;
                clo.Text = Texttxt.Text;
                clo.TextLoca = new Point((int)TextXnud.Value, (int)TextYnud.Value);
                clo.DateShow = DateShowchk.Checked;
                // With nothing selected, SelectedItem is null and the cast stores a null format.
                clo.DateFormat = (string)DateFormatcmb.SelectedItem;
                clo.DateLoca = new Point((int)DateXnud.Value, (int)DateYnud.Value);
                clo.WeekShow = WeekShowchk.Checked;
                clo.WeekFormat = (string)WeekFormatcmb.SelectedItem;
                clo.WeekLoca = new Point((int)WeekXnud.Value, (int)WeekYnud.Value);
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }

        /// <summary>
        /// The three font buttons: text, date and week each have their own font and colour, set
        /// together as DClock sets its text's.
        /// </summary>
        private void Fontbtn_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one does not check _isAuto, because a button click
            // is never raised by the panel's own fills.
            DataEntityParaObj.F70WClock clo = (DataEntityParaObj.F70WClock)_clockEntity.DataEntityObj;
            Font font;
            Color color;
            bool ok;
            if (sender == TextFontbtn)
            {
                // PickFont starts from the stored font and colour. Its result decides whether
                // AttrChangEvent is raised.
                ok = CPanelShare.PickFont(clo.TextFont, clo.TextColor, out font, out color);
                clo.TextFont = font;
                clo.TextColor = color;
            }
            else if (sender == DateFontbtn)
            {
                ok = CPanelShare.PickFont(clo.DateFont, clo.DateColor, out font, out color);
                clo.DateFont = font;
                clo.DateColor = color;
            }
            else
            {
                ok = CPanelShare.PickFont(clo.WeekFont, clo.WeekColor, out font, out color);
                clo.WeekFont = font;
                clo.WeekColor = color;
            }
            // The font and colour are assigned whatever PickFont returns, but listeners are told
            // of a change only when it reports success.
            if (ok && AttrChangEvent != null)
            {
                AttrChangEvent();
            }
        }
        #endregion
    }
}
