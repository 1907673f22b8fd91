/*
 * Edits the shared ConstPara.C_DataEntity through a WinForms panel: its name, position and size,
 * the frame count and delay held in its CartParaObj, and the chosen effect. ControlRefresh must
 * run before edits take effect. It copies the entity into _cartEntity, calls LanguageChanged to
 * label the controls and fill the effect list, fits position and size inside the header's screen
 * size, and then loads the spinners and text boxes. Each handler writes one edited value back to
 * the entity and raises AttrChangEvent, SizeChangEvent or NameChangEvent for listeners. The
 * _isAuto flag is false while code fills the controls, so the handlers ignore those programmatic
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TelveNo.F60.UserFace;



namespace TelveNo.F60.UserControls.F70D
{
    public partial class DCart : UserControl
    {
        public DCart()
        {
            // InitializeComponent must run first, because every other member reads or writes the
            // controls it creates.
            InitializeComponent();
        }
        /// <summary>
        /// A parameterless callback shared by the three events, so listeners must read the new
        /// values from the entity themselves.
        /// </summary>
        public delegate void AttrEventHandler();
        /// <summary>
        /// Raised after a position, size or effect change has been written to the entity.
        /// </summary>
        public event AttrEventHandler AttrChangEvent;
        /// <summary>
        /// Raised after position or size changes, including when ControlRefresh moves or shrinks
        /// the entity to make it fit.
        /// </summary>
        public event AttrEventHandler SizeChangEvent;
        /// <summary>
        /// Raised only when the name text box changes DataEntityName.
        /// </summary>
        public event AttrEventHandler NameChangEvent;

        /// <summary>
        /// True while the user is editing. ControlRefresh and ChangViewSize set it to false so that
        /// the ValueChanged handlers they trigger leave the entity alone.
        /// </summary>
        bool _isAuto = true;
        /// <summary>
        /// The same object as ConstPara.C_DataEntity once ControlRefresh or ChangViewSize has run.
        /// It is null before that, and every handler checks for this.
        /// </summary>
        DataEntity _cartEntity;
        /// <summary>
        /// The largest extent an element may reach from its position. It is 64 by 32 only until
        /// ControlRefresh replaces it with values from the file header.
        /// </summary>
        Size _scrSize = new Size(64, 32);

        #region ************************wincall组件**************************
        /// <summary>
        /// Reads each label text from the "Element" section of ConstPara.LanguageFile into one
        /// reused 255-character buffer, with "unknow" as the fallback. It then rebuilds the effect
        /// list in the current culture and selects the entity's effect.
        /// </summary>
        public void LanguageChanged()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(255);

            CartNametxt.Font = ConstPara.AppFont;
            SystemAPI.GetPrivateProfileString("Element", "Cart_Name_Text", "unknow", sb, sb.Capacity,
                   ConstPara.LanguageFile);
            MTextlNamelbl.Font = ConstPara.AppFont;
            MTextlNamelbl.Text = sb.ToString();

            SystemAPI.GetPrivateProfileString("Element", "Cart_Frames_Text", "unknow", sb, sb.Capacity,
                ConstPara.LanguageFile);
            label4.Font = ConstPara.AppFont;
            label4.Text = sb.ToString();

            SystemAPI.GetPrivateProfileString("Element", "Cart_Speed_Text", "unknow", sb, sb.Capacity,
                ConstPara.LanguageFile);
            label1.Font = ConstPara.AppFont;
            label1.Text = sb.ToString();

            SystemAPI.GetPrivateProfileString("Element", "Cart_Units_Text", "unknow", sb, sb.Capacity,
                ConstPara.LanguageFile);
            label6.Font = ConstPara.AppFont;
            label6.Text = "";

            SystemAPI.GetPrivateProfileString("Element", "Cart_Units_Text", "unknow", sb, sb.Capacity,
                ConstPara.LanguageFile);
            label5.Font = ConstPara.AppFont;
            label5.Text = sb.ToString();

            SystemAPI.GetPrivateProfileString("Element", "Cart_Show_Text", "unknow", sb, sb.Capacity,
                ConstPara.LanguageFile);
            label7.Font = ConstPara.AppFont;
            label7.Text = sb.ToString();
             

            // The card value decides how many effects are offered. The two card versions listed
            // below get effects 1, 46 and 47, and any other version gets effect 1 only.
            string cardVer = CartXMLOperation.GetCartValue(ConstPara.C_FileHeaer.FileHeaderCard);
            EffNamecmd.Items.Clear();
            EffNamecmd.Font = ConstPara.AppFont;
            EffectConfig Eff;
            // Effects are added in the order EffectXMLOperation.Effects lists them. Each item is
            // the effect's name in the current culture, not its EffectValue.
            foreach (object Ob in EffectXMLOperation.Effects.Effects)
            {
                Eff = (EffectConfig)Ob;
                // Effects with any other EffectValue are never offered, whatever the card version.
                if (Eff.EffectValue == 1 || Eff.EffectValue == 46 || Eff.EffectValue == 47)//F70-4--46--47
                {
                     if (cardVer == "F70-4A0" || cardVer == "F70-4A1")
                    {
                        if (Eff.EffectValue == 1 || Eff.EffectValue == 46 || Eff.EffectValue == 47)
                        {
                            switch (System.Windows.Forms.Application.CurrentCulture.CompareInfo.Name)
                            {
                                case "en-US":
                                    EffNamecmd.Items.Add(Eff.EnEffectName);
                                    break;
                                case "zh-TW":
                                    EffNamecmd.Items.Add(Eff.TwEffectName);
                                    break;
                                case "es-ES":
                                    EffNamecmd.Items.Add(Eff.EnEffectName);//西班牙语为英语
                                    break;
                                case "ar-SA":
                                    EffNamecmd.Items.Add(Eff.TwEffectName);//阿拉伯语为繁体
                                    break;
                                case "de-DE":
                                    EffNamecmd.Items.Add(Eff.DeEffectName);
                                    break;
                                case "ru-RU":
                                    EffNamecmd.Items.Add(Eff.RuEffectName);
                                    break;
                                case "pt-PT":
                                    EffNamecmd.Items.Add(Eff.PtEffectName);
                                    break;
                                case "tr-TR":
                                    EffNamecmd.Items.Add(Eff.TrEffectName);
                                    break;
                                case "fa-IR":
                                    EffNamecmd.Items.Add(Eff.FaEffectName);
                                    break;
                                case "zh-CN":
                                    EffNamecmd.Items.Add(Eff.EffectName);
                                    break;
                                default:
                                    EffNamecmd.Items.Add(Eff.EffectName);
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Card versions other than the two above are limited to effect 1 here.
                        if (Eff.EffectValue == 1)
                        {
                            switch (System.Windows.Forms.Application.CurrentCulture.CompareInfo.Name)
                            {
                                case "en-US":
                                    EffNamecmd.Items.Add(Eff.EnEffectName);
                                    break;
                                case "zh-TW":
                                    EffNamecmd.Items.Add(Eff.TwEffectName);
                                    break;
                                case "es-ES":
                                    EffNamecmd.Items.Add(Eff.EsEffectName);
                                    break;
                                case "ar-SA":
                                    EffNamecmd.Items.Add(Eff.ArEffectName);
                                    break;
                                case "de-DE":
                                    EffNamecmd.Items.Add(Eff.DeEffectName);
                                    break;
                                case "ru-RU":
                                    EffNamecmd.Items.Add(Eff.RuEffectName);
                                    break;
                                case "pt-PT":
                                    EffNamecmd.Items.Add(Eff.PtEffectName);
                                    break;
                                case "tr-TR":
                                    EffNamecmd.Items.Add(Eff.TrEffectName);
                                    break;
                                case "fa-IR":
                                    EffNamecmd.Items.Add(Eff.FaEffectName);
                                    break;
                                case "zh-CN":
                                    EffNamecmd.Items.Add(Eff.EffectName);
                                    break;
                                default:
                                    EffNamecmd.Items.Add(Eff.EffectName);
                                    break;
                            }
                        }

                    }


                }

            }
            // With no entity yet, the first item is selected, which expects at least one effect to
            // have been added. The handler does nothing in this case because _cartEntity is null.
            if (_cartEntity == null)
                EffNamecmd.SelectedIndex = 0;
            else
            {
                Eff = null;
                // S_CartEff holds the effect's EffectName; the item shown is that effect's name in
                // the current language.
                Eff =
                    EffectXMLOperation.GetCurEffect(((DataEntityParaObj.CartParaObj)_cartEntity.DataEntityObj).S_CartEff);
                // SelectedItem is matched by its display text. It picks an item only if the list
                // holds that same language name for the effect, and a culture with no case here
                // sets no selection.
                switch (System.Windows.Forms.Application.CurrentCulture.CompareInfo.Name)
                {
                    case "en-US":
                        EffNamecmd.SelectedItem = Eff.EnEffectName;
                        break;
                    case "zh-TW":
                        EffNamecmd.SelectedItem = Eff.TwEffectName;
                        break;
                    case "es-ES":
                        EffNamecmd.SelectedItem = Eff.EsEffectName;
                        break;
                    case "ar-SA":
                        EffNamecmd.SelectedItem = Eff.ArEffectName;
                        break;
                    case "zh-CN":
                        EffNamecmd.SelectedItem = Eff.EffectName;
                        break;
                    case "de-DE":
                        EffNamecmd.SelectedItem = Eff.DeEffectName;
                        break;
                    case "ru-RU":
                        EffNamecmd.SelectedItem = Eff.RuEffectName;
                        break;
                    case "tr-TR":
                        EffNamecmd.SelectedItem = Eff.TrEffectName;
                        break;
                    case "pt-PT":
                        EffNamecmd.SelectedItem = Eff.PtEffectName;
                        break;
                    case "fa-IR":
                        EffNamecmd.SelectedItem = Eff.FaEffectName;
                        break;
                }

            }
        }
        
        /// <summary>
        /// Loads the current entity into the panel. It calls LanguageChanged, fits the entity to
        /// the screen and sets the spinner bounds before assigning any spinner value, because
        /// NumericUpDown rejects a Value outside its Minimum and Maximum.
        /// </summary>
        public void ControlRefresh()
        {
            // Turned off before LanguageChanged and all control assignments, so the handlers
            // neither write back nor raise events during the load.
            _isAuto = false;
            // DataEntity is a reference type (the handlers compare it with null), so every edit
            // made here changes ConstPara.C_DataEntity itself.
            _cartEntity = ConstPara.C_DataEntity;
            LanguageChanged();
            _scrSize = new Size(ConstPara.C_FileHeaer.FileHeaderWidth, ConstPara.C_FileHeaer.FileHeaderHeight);
            // When BCode is nonzero, positions start at 1 and the usable size is two less than the
            // header in each direction.
            if (ConstPara.C_ActArea.BCode != 0)
            {
                bool IsChang = false;
                // For a 64 by 32 header, _scrSize becomes 62 by 30. An entity at (0, 5) sized 70
                // by 10 moves to X 1. Since 70 + 1 >= 64, its width then becomes 64 - 1 - 1 = 62.
                _scrSize = new Size(
                    ConstPara.C_FileHeaer.FileHeaderWidth - 2, ConstPara.C_FileHeaer.FileHeaderHeight - 2);
                this.LocationXnud.Minimum = 1;
                this.LocationYnud.Minimum = 1;
                if (_cartEntity.DataEntityLocation.X == 0)
                {
                    _cartEntity.DataEntityLocation = new Point(1, _cartEntity.DataEntityLocation.Y);
                    IsChang = true;
                }
                if (_cartEntity.DataEntityLocation.Y == 0)
                {
                    _cartEntity.DataEntityLocation = new Point(_cartEntity.DataEntityLocation.X, 1);
                    IsChang = true;
                }
                // The test is >= against the full header width, so after the adjustment the right
                // edge stays one pixel inside it.
                if (_cartEntity.DataEntitySize.Width + _cartEntity.DataEntityLocation.X >=
                    ConstPara.C_FileHeaer.FileHeaderWidth)
                {
                    _cartEntity.DataEntitySize = new Size(
                        ConstPara.C_FileHeaer.FileHeaderWidth - 1 - _cartEntity.DataEntityLocation.X, _cartEntity.DataEntitySize.Height);
                    IsChang = true;
                }
                if (_cartEntity.DataEntitySize.Height + _cartEntity.DataEntityLocation.Y >=
                    ConstPara.C_FileHeaer.FileHeaderHeight)
                {
                    // If Y is not 1, the element first moves to Y 1. If it still does not fit,
                    // the height shrinks to the header height minus 2.
                    if (_cartEntity.DataEntityLocation.Y != 1)
                    {
                        _cartEntity.DataEntityLocation = new Point(
                        _cartEntity.DataEntityLocation.X, 1);
                    }
                    if (_cartEntity.DataEntitySize.Height + _cartEntity.DataEntityLocation.Y >=
                        ConstPara.C_FileHeaer.FileHeaderHeight)
                    {
                        // For a 32-high header, a height of 31 at Y 1 gives 32 >= 32, so the
                        // height drops to 30.
                        _cartEntity.DataEntitySize = new Size(
                            _cartEntity.DataEntitySize.Width, ConstPara.C_FileHeaer.FileHeaderHeight - 2);
                    }
                    IsChang = true;
                }
                // One SizeChangEvent covers all of the adjustments above. It fires while _isAuto
                // is still false and before the spinners show the new values.
                if (IsChang && SizeChangEvent != null) SizeChangEvent();
            }
            else
            {
                // Without the margin, position 0 is allowed and _scrSize stays the full header
                // size.
                this.LocationXnud.Minimum = 0;
                this.LocationYnud.Minimum = 0;
            }

            // Width and height can range from 5 up to the usable screen size.
            this.SizeWnud.Minimum = 5;
            this.SizeHnud.Minimum = 5;
            this.SizeWnud.Maximum = _scrSize.Width;
            this.SizeHnud.Maximum = _scrSize.Height;

            this.CartNametxt.Text = _cartEntity.DataEntityName;
            this.CartDesctxt.Text = _cartEntity.DataEntityName;
            this.LocationXnud.Value = _cartEntity.DataEntityLocation.X;
            this.LocationYnud.Value = _cartEntity.DataEntityLocation.Y;
            this.SizeWnud.Value = _cartEntity.DataEntitySize.Width;
            this.SizeHnud.Value = _cartEntity.DataEntitySize.Height;

            // S_CartAllNum is shown in a disabled box, and S_CartModDelay in an editable one.
            this.textBox1.Text = ((DataEntityParaObj.CartParaObj)_cartEntity.DataEntityObj).S_CartAllNum.ToString();
            this.textBox2.Text = ((DataEntityParaObj.CartParaObj)_cartEntity.DataEntityObj).S_CartModDelay.ToString();
            
            // From here on, control changes come from the user and are written back to the entity.
            _isAuto = true;
        }
        /// <summary>
        /// 对象控件布局更改（界面尺寸改变时调用）
        /// </summary>
        public void ChangViewSize()
        {
            // Refreshes the values without rebuilding the labels or ranges. The size spinners keep
            // the Maximum set by the last ControlRefresh.
            _isAuto = false;
            _cartEntity = ConstPara.C_DataEntity;
            this.LocationXnud.Value = _cartEntity.DataEntityLocation.X;
            this.LocationYnud.Value = _cartEntity.DataEntityLocation.Y;
            // Clamps the entity itself, not just the display: a width of 70 against a Maximum of
            // 62 stores 62. No event is raised for this change.
            if (_cartEntity.DataEntitySize.Width > this.SizeWnud.Maximum)
            {
                _cartEntity.DataEntitySize = new Size(
                    (int)this.SizeWnud.Maximum, _cartEntity.DataEntitySize.Height);
            }
            if (_cartEntity.DataEntitySize.Height > this.SizeHnud.Maximum)
            {
                _cartEntity.DataEntitySize = new Size(
                    _cartEntity.DataEntitySize.Width, (int)this.SizeHnud.Maximum);
            }
            this.SizeWnud.Value = _cartEntity.DataEntitySize.Width;
            this.SizeHnud.Value = _cartEntity.DataEntitySize.Height;
            _isAuto = true;
        }
        #endregion

        #region ********************控件响应函数**********************
        private void CartNametxt_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke renames the entity and raises NameChangEvent.
            if (_isAuto && _cartEntity != null)
            {
                _cartEntity.DataEntityName = this.CartNametxt.Text;
                if (NameChangEvent != null)
                    NameChangEvent();
            }

        }

        /// <summary>
        /// A new X is stored only while the element still fits, meaning X plus the width must not
        /// exceed _scrSize.Width.
        /// </summary>
        private void LocationXnud_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _cartEntity != null)
            {
                int PosX = (int)this.LocationXnud.Value;
                // With _scrSize.Width at 64 and a width of 20, X 44 is stored (44 + 20 = 64) but X
                // 45 is not. The spinner then shows 45 while the entity keeps its old X.
                if (PosX + _cartEntity.DataEntitySize.Width <= _scrSize.Width)
                {
                    _cartEntity.DataEntityLocation = new Point(PosX, _cartEntity.DataEntityLocation.Y);
                    if (AttrChangEvent != null) AttrChangEvent();
                    if (SizeChangEvent != null) SizeChangEvent();
                }
            }
        }

        /// <summary>
        /// Follows the same rule as X, checked against the height and _scrSize.Height.
        /// </summary>
        private void LocationYnud_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _cartEntity != null)
            {
                int PosY = (int)this.LocationYnud.Value;
                if (PosY + _cartEntity.DataEntitySize.Height <= _scrSize.Height)
                {
                    _cartEntity.DataEntityLocation = new Point(_cartEntity.DataEntityLocation.X, PosY);
                    if (AttrChangEvent != null) AttrChangEvent();
                    if (SizeChangEvent != null) SizeChangEvent();
                }
            }
        }

        /// <summary>
        /// A new width is stored only if X plus the width fits within _scrSize.Width. For example,
        /// X 10 allows widths up to 54 on a 64-wide screen.
        /// </summary>
        private void SizeWnud_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _cartEntity != null)
            {
                int SizeW = (int)this.SizeWnud.Value;
                if (SizeW + _cartEntity.DataEntityLocation.X <= _scrSize.Width)
                {
                    _cartEntity.DataEntitySize = new Size(SizeW, _cartEntity.DataEntitySize.Height);
                    if (AttrChangEvent != null) AttrChangEvent();
                    if (SizeChangEvent != null) SizeChangEvent();
                }
            }
        }

        /// <summary>
        /// A new height is stored only if Y plus the height fits within _scrSize.Height.
        /// </summary>
        private void SizeHnud_ValueChanged(object sender, EventArgs e)
        {
            if (_isAuto && _cartEntity != null)
            {
                int SizeH = (int)this.SizeHnud.Value;
                if (SizeH + _cartEntity.DataEntityLocation.Y <= _scrSize.Height)
                {
                    _cartEntity.DataEntitySize = new Size(_cartEntity.DataEntitySize.Width, SizeH);
                    if (AttrChangEvent != null) AttrChangEvent();
                    if (SizeChangEvent != null) SizeChangEvent();
                }
            }
        }

        /// <summary>
        /// Maps the selected display name back to its effect and stores that effect's EffectName in
        /// the entity's CartParaObj.
        /// </summary>
        private void EffNamecmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isAuto && _cartEntity != null)
            {
                DataEntityParaObj.CartParaObj CartPara = (DataEntityParaObj.CartParaObj)_cartEntity.DataEntityObj;
                // Stores the chosen effect's EffectName, the name the card data code compares.
                CartPara.S_CartEff = EffectXMLOperation.GetCurEffect(EffNamecmd.SelectedItem.ToString()).EffectName;
                // Assigning CartPara back keeps the change even if CartParaObj is a value type, in
                // which case the cast would yield a copy.
                _cartEntity.DataEntityObj = CartPara;
                if (AttrChangEvent != null)
                    AttrChangEvent();
            }
        }
        #endregion

        #region ************************设计器代码********************************
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer's component container before the base control disposes of its
        /// children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.faceDashedPanel2 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.EffNamecmd = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.faceDashedPanel1 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.SizeHnud = new System.Windows.Forms.NumericUpDown();
            this.MTextlNamelbl = new System.Windows.Forms.Label();
            this.SizeWnud = new System.Windows.Forms.NumericUpDown();
            this.CartNametxt = new System.Windows.Forms.TextBox();
            this.SizeHlbl = new System.Windows.Forms.Label();
            this.LocationXlbl = new System.Windows.Forms.Label();
            this.SizeWlbl = new System.Windows.Forms.Label();
            this.LocationYlbl = new System.Windows.Forms.Label();
            this.LocationYnud = new System.Windows.Forms.NumericUpDown();
            this.LocationXnud = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.faceTitlePanel1 = new TelveNo.F60.UserFace.FaceTitlePanel(this.components);
            this.CartDesctxt = new System.Windows.Forms.TextBox();
            this.MTextDesclbl = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.faceDashedPanel2.SuspendLayout();
            this.faceDashedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SizeHnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeWnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationYnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationXnud)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.CartDesctxt);
            this.panel1.Controls.Add(this.MTextDesclbl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(850, 245);
            this.panel1.TabIndex = 1;

            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.faceDashedPanel2);
            this.panel3.Controls.Add(this.faceDashedPanel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 21);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(850, 224);
            this.panel3.TabIndex = 9;
            // 
            // faceDashedPanel2
            // 
            this.faceDashedPanel2.Controls.Add(this.label7);
            this.faceDashedPanel2.Controls.Add(this.EffNamecmd);
            this.faceDashedPanel2.Controls.Add(this.label5);
            this.faceDashedPanel2.Controls.Add(this.label6);
            this.faceDashedPanel2.Controls.Add(this.textBox2);
            this.faceDashedPanel2.Controls.Add(this.textBox1);
            this.faceDashedPanel2.Controls.Add(this.label1);
            this.faceDashedPanel2.Controls.Add(this.label4);
            this.faceDashedPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel2.Location = new System.Drawing.Point(155, 0);
            this.faceDashedPanel2.Name = "faceDashedPanel2";
            this.faceDashedPanel2.Size = new System.Drawing.Size(358, 224);
            this.faceDashedPanel2.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 145);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 19;
            this.label7.Text = "显示样式";
            // 
            // EffNamecmd
            // 
            this.EffNamecmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EffNamecmd.FormattingEnabled = true;
            this.EffNamecmd.Items.AddRange(new object[] {
            "静止显示",
            "上下走动",
            "左右走动"});
            this.EffNamecmd.Location = new System.Drawing.Point(17, 161);
            this.EffNamecmd.Name = "EffNamecmd";
            this.EffNamecmd.Size = new System.Drawing.Size(121, 20);
            this.EffNamecmd.TabIndex = 20;
            this.EffNamecmd.SelectedIndexChanged += new System.EventHandler(this.EffNamecmd_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(83, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 18;
            this.label5.Text = "(10ms/帧)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(83, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "(幅)";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(17, 95);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(60, 21);
            this.textBox2.TabIndex = 16;
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(17, 31);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(60, 21);
            this.textBox1.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "速率";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "帧数";
            // 
            // faceDashedPanel1
            // 
            this.faceDashedPanel1.Controls.Add(this.SizeHnud);
            this.faceDashedPanel1.Controls.Add(this.MTextlNamelbl);
            this.faceDashedPanel1.Controls.Add(this.SizeWnud);
            this.faceDashedPanel1.Controls.Add(this.CartNametxt);
            this.faceDashedPanel1.Controls.Add(this.SizeHlbl);
            this.faceDashedPanel1.Controls.Add(this.LocationXlbl);
            this.faceDashedPanel1.Controls.Add(this.SizeWlbl);
            this.faceDashedPanel1.Controls.Add(this.LocationYlbl);
            this.faceDashedPanel1.Controls.Add(this.LocationYnud);
            this.faceDashedPanel1.Controls.Add(this.LocationXnud);
            this.faceDashedPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel1.Location = new System.Drawing.Point(0, 0);
            this.faceDashedPanel1.Name = "faceDashedPanel1";
            this.faceDashedPanel1.Size = new System.Drawing.Size(155, 224);
            this.faceDashedPanel1.TabIndex = 6;
            // 
            // SizeHnud
            // 
            this.SizeHnud.Location = new System.Drawing.Point(17, 187);
            this.SizeHnud.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.SizeHnud.Name = "SizeHnud";
            this.SizeHnud.Size = new System.Drawing.Size(123, 21);
            this.SizeHnud.TabIndex = 10;
            this.SizeHnud.ValueChanged += new System.EventHandler(this.SizeHnud_ValueChanged);
            // 
            // MTextlNamelbl
            // 
            this.MTextlNamelbl.AutoSize = true;
            this.MTextlNamelbl.Location = new System.Drawing.Point(15, 15);
            this.MTextlNamelbl.Name = "MTextlNamelbl";
            this.MTextlNamelbl.Size = new System.Drawing.Size(29, 12);
            this.MTextlNamelbl.TabIndex = 0;
            this.MTextlNamelbl.Text = "名称";
            // 
            // SizeWnud
            // 
            this.SizeWnud.Location = new System.Drawing.Point(17, 148);
            this.SizeWnud.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.SizeWnud.Name = "SizeWnud";
            this.SizeWnud.Size = new System.Drawing.Size(123, 21);
            this.SizeWnud.TabIndex = 9;
            this.SizeWnud.ValueChanged += new System.EventHandler(this.SizeWnud_ValueChanged);
            // 
            // CartNametxt
            // 
            this.CartNametxt.Location = new System.Drawing.Point(17, 31);
            this.CartNametxt.Name = "CartNametxt";
            this.CartNametxt.Size = new System.Drawing.Size(123, 21);
            this.CartNametxt.TabIndex = 1;
            this.CartNametxt.TextChanged += new System.EventHandler(this.CartNametxt_TextChanged);
            // 
            // SizeHlbl
            // 
            this.SizeHlbl.AutoSize = true;
            this.SizeHlbl.Location = new System.Drawing.Point(15, 172);
            this.SizeHlbl.Name = "SizeHlbl";
            this.SizeHlbl.Size = new System.Drawing.Size(29, 12);
            this.SizeHlbl.TabIndex = 8;
            this.SizeHlbl.Text = "高度";
            // 
            // LocationXlbl
            // 
            this.LocationXlbl.AutoSize = true;
            this.LocationXlbl.Location = new System.Drawing.Point(15, 55);
            this.LocationXlbl.Name = "LocationXlbl";
            this.LocationXlbl.Size = new System.Drawing.Size(11, 12);
            this.LocationXlbl.TabIndex = 3;
            this.LocationXlbl.Text = "X";
            // 
            // SizeWlbl
            // 
            this.SizeWlbl.AutoSize = true;
            this.SizeWlbl.Location = new System.Drawing.Point(15, 133);
            this.SizeWlbl.Name = "SizeWlbl";
            this.SizeWlbl.Size = new System.Drawing.Size(29, 12);
            this.SizeWlbl.TabIndex = 7;
            this.SizeWlbl.Text = "宽度";
            // 
            // LocationYlbl
            // 
            this.LocationYlbl.AutoSize = true;
            this.LocationYlbl.Location = new System.Drawing.Point(15, 94);
            this.LocationYlbl.Name = "LocationYlbl";
            this.LocationYlbl.Size = new System.Drawing.Size(11, 12);
            this.LocationYlbl.TabIndex = 4;
            this.LocationYlbl.Text = "Y";
            // 
            // LocationYnud
            // 
            this.LocationYnud.Location = new System.Drawing.Point(17, 109);
            this.LocationYnud.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.LocationYnud.Name = "LocationYnud";
            this.LocationYnud.Size = new System.Drawing.Size(123, 21);
            this.LocationYnud.TabIndex = 6;
            this.LocationYnud.ValueChanged += new System.EventHandler(this.LocationYnud_ValueChanged);
            // 
            // LocationXnud
            // 
            this.LocationXnud.Location = new System.Drawing.Point(17, 70);
            this.LocationXnud.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.LocationXnud.Name = "LocationXnud";
            this.LocationXnud.Size = new System.Drawing.Size(123, 21);
            this.LocationXnud.TabIndex = 5;
            this.LocationXnud.ValueChanged += new System.EventHandler(this.LocationXnud_ValueChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.faceTitlePanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(850, 21);
            this.panel2.TabIndex = 8;
            // 
            // faceTitlePanel1
            // 
            this.faceTitlePanel1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.faceTitlePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.faceTitlePanel1.FaceBackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.faceTitlePanel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.faceTitlePanel1.ForeColor = System.Drawing.Color.Black;
            this.faceTitlePanel1.Location = new System.Drawing.Point(0, 0);
            this.faceTitlePanel1.Name = "faceTitlePanel1";
            this.faceTitlePanel1.Size = new System.Drawing.Size(850, 21);
            this.faceTitlePanel1.TabIndex = 0;
            this.faceTitlePanel1.TitleDirection = TelveNo.F60.UserFace.FaceTitlePanel.TitlePanelDirection.Horizontal;
            this.faceTitlePanel1.TitleStr = "动画-1";
            // 
            // CartDesctxt
            // 
            this.CartDesctxt.Location = new System.Drawing.Point(742, 117);
            this.CartDesctxt.Name = "CartDesctxt";
            this.CartDesctxt.Size = new System.Drawing.Size(91, 21);
            this.CartDesctxt.TabIndex = 3;
            // 
            // MTextDesclbl
            // 
            this.MTextDesclbl.AutoSize = true;
            this.MTextDesclbl.Location = new System.Drawing.Point(693, 69);
            this.MTextDesclbl.Name = "MTextDesclbl";
            this.MTextDesclbl.Size = new System.Drawing.Size(29, 12);
            this.MTextDesclbl.TabIndex = 2;
            this.MTextDesclbl.Text = "说明";
            // 
            // DCart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "DCart";
            this.Size = new System.Drawing.Size(850, 245);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.faceDashedPanel2.ResumeLayout(false);
            this.faceDashedPanel2.PerformLayout();
            this.faceDashedPanel1.ResumeLayout(false);
            this.faceDashedPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SizeHnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeWnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationYnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationXnud)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// The texts, list items and numeric ranges set by InitializeComponent are only defaults.
        /// At run time, LanguageChanged and ControlRefresh replace the label texts, the effect
        /// items and the spinner bounds.
        /// </summary>
        private Panel panel1;
        private NumericUpDown SizeHnud;
        private NumericUpDown SizeWnud;
        private Label SizeHlbl;
        private Label SizeWlbl;
        private NumericUpDown LocationYnud;
        private NumericUpDown LocationXnud;
        private Label LocationYlbl;
        private Label LocationXlbl;
        private TextBox CartDesctxt;
        private Label MTextDesclbl;
        private TextBox CartNametxt;
        private Label MTextlNamelbl;
        private FaceDashedPanel faceDashedPanel1;
        private FaceDashedPanel faceDashedPanel2;
        private Label label1;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox textBox2;
        private TextBox textBox1;
        private Label label7;
        private ComboBox EffNamecmd;
        private Panel panel3;
        private Panel panel2;
        private FaceTitlePanel faceTitlePanel1;
        #endregion
    }

}
