using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// 动画属性(F70-6 卡): name, place, the frame count and delay of the animation file (shown
    /// only; CartFormB sets them), and the entry effect the preview and the card play it with
    /// (DataEntity.Eff, from the F70W effect list).
    /// </summary>
    public partial class CCart : UserControl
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
        /// While false the change handlers ignore the controls, so values written by code are not
        /// stored back or reported.
        /// </summary>
        private bool _isAuto = true;
        /// <summary>
        /// The element shown; null until ControlRefresh runs.
        /// </summary>
        private DataEntity _cartEntity;
        /// <summary>
        /// The area the element may use (screen inside the program border).
        /// </summary>
        private Rectangle _area;

        public CCart()
        {
            InitializeComponent();
        }

        #region ************************wincall组件**************************
        /// <summary>
        /// Relabels the panel and refills the effect list from F70WStatic.EffectList.
        /// </summary>
        public void LanguageChanged()
        {
            bool auto = _isAuto;
            _isAuto = false;
            CartNametxt.Font = ConstPara.AppFont;
            MTextlNamelbl.Font = ConstPara.AppFont;
            MTextlNamelbl.Text = CPanelShare.GetText("Element", "Cart_Name_Text");
            SizeWlbl.Font = ConstPara.AppFont;
            SizeWlbl.Text = CPanelShare.GetText("Element", "Scr_Width_Text");
            SizeHlbl.Font = ConstPara.AppFont;
            SizeHlbl.Text = CPanelShare.GetText("Element", "Scr_Height_Text");
            label4.Font = ConstPara.AppFont;
            label4.Text = CPanelShare.GetText("Element", "Cart_Frames_Text");
            label1.Font = ConstPara.AppFont;
            label1.Text = CPanelShare.GetText("Element", "Cart_Speed_Text");
            label5.Font = ConstPara.AppFont;
            label5.Text = CPanelShare.GetText("Element", "Cart_Units_Text");
            label7.Font = ConstPara.AppFont;
            label7.Text = CPanelShare.GetText("Element", "Cart_Show_Text");
            label2.Font = ConstPara.AppFont;
            label2.Text = CPanelShare.GetText("CCart", "Eff_Speed_Text");
            label3.Font = ConstPara.AppFont;
            label3.Text = CPanelShare.GetText("CCart", "Eff_Stop_Text");
            // The list holds the effect names of the current language, in the file's order, so
            // item i is F70WStatic.EffectList[i].
            EffNamecmd.Font = ConstPara.AppFont;
            EffNamecmd.Items.Clear();
            foreach (EffeXmlStruct eff in F70WStatic.EffectList)
            {
                EffNamecmd.Items.Add(eff.s_name);
            }
            if (_cartEntity != null)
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
            _cartEntity = ConstPara.C_DataEntity;
            LanguageChanged();
            bool moved = CPanelShare.LoadPlace(_cartEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud, out _area);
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
            _cartEntity = ConstPara.C_DataEntity;
            CPanelShare.ShowPlace(_cartEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud);
            _isAuto = true;
        }
        #endregion

        /// <summary>
        /// Element to controls. The effect is found by its value, so it is found in every language.
        /// </summary>
        private void ShowPara()
        {
            faceTitlePanel1.TitleStr = _cartEntity.DataEntityName;
            CartNametxt.Text = _cartEntity.DataEntityName;
            DataEntityParaObj.CartParaObj cpo = (DataEntityParaObj.CartParaObj)_cartEntity.DataEntityObj;
            textBox1.Text = cpo.S_CartAllNum.ToString();
            textBox2.Text = cpo.S_CartModDelay.ToString();
            EffNamecmd.SelectedIndex = F70WStatic.EffectList.FindIndex(p => p.s_value == _cartEntity.Eff.s_value);
            EffSpeednud.Value = _cartEntity.Eff.s_speed;
            EffStopnud.Value = Math.Max(_cartEntity.Eff.s_stop, (ushort)1);
        }

        #region ********************控件响应函数**********************
        private void CartNametxt_TextChanged(object sender, EventArgs e)
        {
            if (_isAuto && _cartEntity != null)
            {
                _cartEntity.DataEntityName = CartNametxt.Text;
                faceTitlePanel1.TitleStr = _cartEntity.DataEntityName;
                if (NameChangEvent != null)
                {
                    NameChangEvent();
                }
            }
        }

        private void Place_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _cartEntity != null
                && CPanelShare.SetPlace(_cartEntity, _area, sender, LocationXnud, LocationYnud, SizeWnud))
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
        /// A new effect comes with the speed and stay of its list entry.
        /// </summary>
        private void EffNamecmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isAuto && _cartEntity != null)
            {
                _cartEntity.Eff = F70WStatic.EffectList[EffNamecmd.SelectedIndex];
                _isAuto = false;
                EffSpeednud.Value = _cartEntity.Eff.s_speed;
                EffStopnud.Value = Math.Max(_cartEntity.Eff.s_stop, (ushort)1);
                _isAuto = true;
                Eff_ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Speed and stay of the effect. The stay is at least 1: the static effect divides by it.
        /// </summary>
        private void Eff_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _cartEntity != null)
            {
                EffeXmlStruct eff = _cartEntity.Eff;
                eff.s_speed = (byte)EffSpeednud.Value;
                eff.s_stop = (ushort)EffStopnud.Value;
                _cartEntity.Eff = eff;
                if (AttrChangEvent != null)
                {
                    AttrChangEvent();
                }
            }
        }
        #endregion
    }
}
