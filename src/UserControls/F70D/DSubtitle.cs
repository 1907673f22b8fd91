/*
 * Edits the name, position, size and entry effect, speed and stop time of the element in
 * ConstPara.C_DataEntity. ControlRefresh loads that element and its language text, LanguageChanged
 * rebuilds the labels and effect list, and ChangViewSize re-reads only the area after canvas
 * edits. Each of them holds _isAuto false while filling fields, so the change handlers write back
 * only what the user edits, through DAreaOperation.SetArea or SetEffPara. Listeners hear of edits
 * through three argument-free events. Before the first ControlRefresh or ChangViewSize, _subEntity
 * is null and every handler does nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TelveNo.F60.UserControls.F70D
{
    /// <summary>
    /// 单行文本、多行文本、表格和图片元素的属性面板(非 W 卡)：名称、位置、大小、入场特技、速度和停留时间。
    /// </summary>
    public partial class DSubtitle : UserControl
    {
        public DSubtitle()
        {
            InitializeComponent();
        }

        #region 事件定义
        /// <summary>
        /// Handlers take no arguments, so a subscriber is not told which value changed or its new
        /// value.
        /// </summary>
        public delegate void AttrEventHandler();
        /// <summary>
        /// 属性变更事件(特技、速度、停留、位置、大小)
        /// </summary>
        public event AttrEventHandler AttrChangEvent;
        /// <summary>
        /// 位置或大小变更事件
        /// </summary>
        public event AttrEventHandler SizeChangEvent;
        /// <summary>
        /// 名称变更事件
        /// </summary>
        public event AttrEventHandler NameChangEvent;
        #endregion

        /// <summary>
        /// While false, the change handlers ignore events, so values filled in by code are not
        /// written back to the element.
        /// </summary>
        private bool _isAuto = true;
        /// <summary>
        /// The element being edited. It is null until ControlRefresh or ChangViewSize runs, and
        /// each handler checks for null before writing.
        /// </summary>
        private DataEntity _subEntity;
        /// <summary>
        /// Screen size that Area_ValueChanged passes to SetArea. It starts at 64x32 and is replaced
        /// by the out value of InitArea in ControlRefresh.
        /// </summary>
        private Size _scrSize = new Size(64, 32);
        /// <summary>
        /// 特技下拉框各项对应的特技。
        /// </summary>
        private List<EffectConfig> _effects = new List<EffectConfig>();

        /// <summary>
        /// 载入当前语言的文字和特技列表(特技列表中有效的项)。
        /// </summary>
        public void LanguageChanged()
        {
            // Saves the flag and restores it at the end instead of forcing true. ControlRefresh
            // calls this with _isAuto already false and needs it to stay false until the name is
            // filled in.
            bool isAuto = _isAuto;
            _isAuto = false;
            // One 255-character buffer is reused for every key. Each call overwrites it, and
            // "unknow" becomes the text when a key is missing.
            StringBuilder sb = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("DSubtitle", "Sub_Title_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            faceTitlePanel1.TitleStr = sb.ToString();
            SystemAPI.GetPrivateProfileString("DSubtitle", "Sub_Name_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            MTextlNamelbl.Font = ConstPara.AppFont;
            MTextlNamelbl.Text = sb.ToString();
            SubNametxt.Font = ConstPara.AppFont;
            SystemAPI.GetPrivateProfileString("DSubtitle", "Sub_Width_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            SizeWlbl.Font = ConstPara.AppFont;
            SizeWlbl.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("DSubtitle", "Sub_Height_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            SizeHlbl.Font = ConstPara.AppFont;
            SizeHlbl.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("DSubtitle", "Sub_Effect_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            EffNamelbl.Font = ConstPara.AppFont;
            EffNamelbl.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("DSubtitle", "Sub_Speed_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            Speedlbl.Font = ConstPara.AppFont;
            Speedlbl.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("DSubtitle", "Sub_Stop_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            Stoplbl.Font = ConstPara.AppFont;
            Stoplbl.Text = sb.ToString();

            // Items are display names in the current culture; the element stores EffectName, the
            // name the card data code (EffectCode, LedFileSerial) switches on.
            EffNamecmd.Font = ConstPara.AppFont;
            // Any SelectedIndexChanged raised while the items are rebuilt is ignored, because
            // _isAuto is false here.
            EffNamecmd.Items.Clear();
            // _effects and the combo items are filled together with the same valid effects in the
            // same order, so a combo SelectedIndex is also an index into _effects.
            _effects.Clear();
            foreach (EffectConfig Eff in EffectXMLOperation.Effects.Effects)
            {
                if (Eff.EffectValid)
                {
                    _effects.Add(Eff);
                    EffNamecmd.Items.Add(GetEffectText(Eff));
                }
            }
            // Once an element is loaded, the effect fields are shown again against the new list.
            // Without an element they keep their old values.
            if (_subEntity != null)
            {
                ShowEffect();
            }
            _isAuto = isAuto;
        }

        /// <summary>
        /// 载入当前元素(ConstPara.C_DataEntity)。
        /// </summary>
        public void ControlRefresh()
        {
            // Set false before LanguageChanged, so that its restore step leaves the flag false
            // while the area and name are loaded.
            _isAuto = false;
            _subEntity = ConstPara.C_DataEntity;
            LanguageChanged();
            // InitArea fills the four numeric boxes and returns the screen size. When its bool
            // result is true, SizeChangEvent is raised below.
            bool IsChang = DAreaOperation.InitArea(_subEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud, out _scrSize);
            SubNametxt.Text = _subEntity.DataEntityName;
            _isAuto = true;
            // The event is raised after _isAuto is true again. AttrChangEvent is not raised on a
            // refresh.
            if (IsChang && SizeChangEvent != null) SizeChangEvent();
        }

        /// <summary>
        /// 对象控件布局更改（画布上移动或改变大小之后调用）
        /// </summary>
        public void ChangViewSize()
        {
            // Only position and size are reloaded. The name, the effect values and the language
            // text stay as they were.
            _isAuto = false;
            _subEntity = ConstPara.C_DataEntity;
            DAreaOperation.ShowArea(_subEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud);
            _isAuto = true;
        }

        /// <summary>
        /// 特技在当前语言中的名称。
        /// </summary>
        private static string GetEffectText(EffectConfig Eff)
        {
            // Compares the culture's CompareInfo name against the listed cultures. Any other
            // culture, for example fr-FR, falls to the default branch and gets EffectName.
            switch (System.Windows.Forms.Application.CurrentCulture.CompareInfo.Name)
            {
                case "en-US":
                    return Eff.EnEffectName;
                case "zh-TW":
                    return Eff.TwEffectName;
                case "es-ES":
                    return Eff.EsEffectName;
                case "ar-SA":
                    return Eff.ArEffectName;
                case "de-DE":
                    return Eff.DeEffectName;
                case "ru-RU":
                    return Eff.RuEffectName;
                case "pt-PT":
                    return Eff.PtEffectName;
                case "tr-TR":
                    return Eff.TrEffectName;
                case "fa-IR":
                    return Eff.FaEffectName;
                default:
                    return Eff.EffectName;
            }
        }

        /// <summary>
        /// 显示元素的特技、速度和停留时间。
        /// </summary>
        private void ShowEffect()
        {
            string eff;
            int sp, stop;
            GetEffPara(out eff, out sp, out stop);
            // Maps the stored name to its config and then to its position in _effects. If that
            // config is not among the valid effects, IndexOf gives -1 and the combo shows no
            // selection.
            EffNamecmd.SelectedIndex = _effects.IndexOf(EffectXMLOperation.GetCurEffect(eff));
            // Clamps the stored values into each box's range, because setting Value outside
            // Minimum..Maximum throws. For example, speed 0 shows as 1 and speed 300 shows as 255.
            // Stop is kept within 0..65535.
            Speednud.Value = Math.Max(Speednud.Minimum, Math.Min(Speednud.Maximum, sp));
            Stopnud.Value = Math.Max(Stopnud.Minimum, Math.Min(Stopnud.Maximum, stop));
        }

        /// <summary>
        /// 从元素的参数对象读出特技名、速度和停留：文本和表格为 S_RunEff，图片为 S_PictEff。
        /// </summary>
        private void GetEffPara(out string peff, out int psp, out int pstop)
        {
            // SText, MText and Table use the S_Run fields. Every other type takes the default
            // branch and is read as a PictParaObj.
            switch (_subEntity.DataEntityType)
            {
                case DataEntity.EntityType.SText:
                    DataEntityParaObj.STextParaObj sto = (DataEntityParaObj.STextParaObj)_subEntity.DataEntityObj;
                    peff = sto.S_RunEff; psp = sto.S_RunSp; pstop = sto.S_RunStop;
                    break;
                case DataEntity.EntityType.MText:
                    DataEntityParaObj.MTextParaObj mto = (DataEntityParaObj.MTextParaObj)_subEntity.DataEntityObj;
                    peff = mto.S_RunEff; psp = mto.S_RunSp; pstop = mto.S_RunStop;
                    break;
                case DataEntity.EntityType.Table:
                    DataEntityParaObj.MTableParaObj tbo = (DataEntityParaObj.MTableParaObj)_subEntity.DataEntityObj;
                    peff = tbo.S_RunEff; psp = tbo.S_RunSp; pstop = tbo.S_RunStop;
                    break;
                default:
                    DataEntityParaObj.PictParaObj po = (DataEntityParaObj.PictParaObj)_subEntity.DataEntityObj;
                    peff = po.S_PictEff; psp = po.S_RunSp; pstop = po.S_RunStop;
                    break;
            }
        }

        /// <summary>
        /// 写入特技名、速度和停留；参数对象是结构，改完后写回元素。
        /// </summary>
        private void SetEffPara(string peff, int psp, int pstop)
        {
            switch (_subEntity.DataEntityType)
            {
                case DataEntity.EntityType.SText:
                    DataEntityParaObj.STextParaObj sto = (DataEntityParaObj.STextParaObj)_subEntity.DataEntityObj;
                    sto.S_RunEff = peff; sto.S_RunSp = psp; sto.S_RunStop = pstop;
                    _subEntity.DataEntityObj = sto;
                    break;
                case DataEntity.EntityType.MText:
                    DataEntityParaObj.MTextParaObj mto = (DataEntityParaObj.MTextParaObj)_subEntity.DataEntityObj;
                    mto.S_RunEff = peff; mto.S_RunSp = psp; mto.S_RunStop = pstop;
                    _subEntity.DataEntityObj = mto;
                    break;
                case DataEntity.EntityType.Table:
                    DataEntityParaObj.MTableParaObj tbo = (DataEntityParaObj.MTableParaObj)_subEntity.DataEntityObj;
                    tbo.S_RunEff = peff; tbo.S_RunSp = psp; tbo.S_RunStop = pstop;
                    _subEntity.DataEntityObj = tbo;
                    break;
                // For pictures the effect name goes into S_PictEff, while speed and stop use the
                // same S_Run fields as the text types.
                default:
                    DataEntityParaObj.PictParaObj po = (DataEntityParaObj.PictParaObj)_subEntity.DataEntityObj;
                    po.S_PictEff = peff; po.S_RunSp = psp; po.S_RunStop = pstop;
                    _subEntity.DataEntityObj = po;
                    break;
            }
        }

        #region 控件响应函数
        private void SubNametxt_TextChanged(object sender, EventArgs e)
        {
            // Every change to the text, keystroke by keystroke, is copied into the element. An
            // empty box stores an empty name.
            if (_isAuto && _subEntity != null)
            {
                _subEntity.DataEntityName = SubNametxt.Text;
                if (NameChangEvent != null) NameChangEvent();
            }
        }

        private void Area_ValueChanged(object sender, EventArgs e)
        {
            // SetArea receives the sender so it can tell which box changed. Both events are raised
            // only when it returns true.
            if (_isAuto && _subEntity != null &&
                DAreaOperation.SetArea(_subEntity, _scrSize, sender, LocationXnud, LocationYnud, SizeWnud, SizeHnud))
            {
                if (AttrChangEvent != null) AttrChangEvent();
                if (SizeChangEvent != null) SizeChangEvent();
            }
        }

        /// <summary>
        /// 特技、速度或停留改变：三项一起写入元素。
        /// </summary>
        private void Effect_Changed(object sender, EventArgs e)
        {
            // A SelectedIndex of -1, as left by ShowEffect when no match is found, blocks the
            // write. A changed speed or stop time is then not saved until an effect is chosen.
            if (_isAuto && _subEntity != null && EffNamecmd.SelectedIndex >= 0)
            {
                // All three controls are read every time, so one edit also writes back the current
                // values of the other two. The stored effect is EffectName, not the displayed
                // text.
                SetEffPara(_effects[EffNamecmd.SelectedIndex].EffectName, (int)Speednud.Value, (int)Stopnud.Value);
                if (AttrChangEvent != null) AttrChangEvent();
            }
        }
        #endregion
    }
}
