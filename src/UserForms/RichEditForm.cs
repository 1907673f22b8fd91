/*
 * Hosts a rich-text editor (EditRText) for the shared entity in ConstPara.C_DataEntity, loading it
 * in and writing edits back. ReDrawForm must run first: it loads the localized tip strings and
 * takes the entity from ConstPara.C_DataEntity. It then picks the editor's element type from the
 * file-header colour and loads the stored RTF with the size, offset and scattered settings of
 * SText or MText entities. Changes flow back in two places: FirstBmpChanged copies the RTF, offset
 * and scattered flag into the entity and then raises AttrChangEvent, and FormClosing copies the
 * final RTF. Both handlers read _stextEntity, so ReDrawForm has to be called before either of them
 * fires.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using EidtTextLibrary;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 富文本编辑窗口
    /// </summary>
    public class RichEditForm : Form
    {
        /// <summary>
        /// Signature for AttrChangEvent, which takes no arguments.
        /// </summary>
        public delegate void AttrEventHandler();
        /// <summary>
        /// Raised after each FirstBmpChanged, once the entity has been updated from the editor, so
        /// listeners can react to the new content.
        /// </summary>
        public event AttrEventHandler AttrChangEvent;

        /// <summary>
        /// Container that owns comF601 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private EditRText editRText1;
        private ComF60 comF601;
        /// <summary>
        /// Entity being edited, assigned from ConstPara.C_DataEntity by ReDrawForm and null until
        /// then.
        /// </summary>
        private DataEntity _stextEntity;

        #region 参数定义
        private string _textFileName = "default.rvf";
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public RichEditForm()
        {
            // If InitializeComponent throws, the exception is logged to LogFile.txt and not
            // rethrown, so construction completes even if some controls or event hookups were not
            // created.
            try
            {
                this.InitializeComponent();
            }
            catch (Exception e2)
            {
                UserAPI.SaveErrorToFile(e2, "LogFile.txt");
            }
        }

        /// <summary>
        /// Standard dispose pattern: managed components are released only when disposing is true,
        /// then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 程序保存时，显示状态窗口时，刷新窗口内容
        /// </summary>
        public void ReDrawForm()
        {
            // Tip strings are loaded before any content, so the editor already has them when the
            // text is shown.
            this.LanguageChanged();
            this._stextEntity = ConstPara.C_DataEntity;
            this.Text = this._stextEntity.DataEntityName;
            // Resets to 0, which remains the value when the header colour is null or is none of
            // the three recognized strings.
            this.editRText1.ElemType = 0;
            string fileHeaderColor;
            // Maps the header colour string to the element type: "单色" gives 0, "双色" gives 1 and
            // "彩色" gives 2.
            if ((fileHeaderColor = ConstPara.C_FileHeaer.FileHeaderColor) != null)
            {
                if (!(fileHeaderColor == "单色"))
                {
                    if (!(fileHeaderColor == "双色"))
                    {
                        if (fileHeaderColor == "彩色")
                        {
                            this.editRText1.ElemType = 2;
                        }
                    }
                    else
                    {
                        this.editRText1.ElemType = 1;
                    }
                }
                else
                {
                    this.editRText1.ElemType = 0;
                }
            }
            // Only SText and MText entities load content; Table and any other type return without
            // calling LoadRtfText.
            switch (this._stextEntity.DataEntityType)
            {
                case DataEntity.EntityType.SText:
                    {
                        DataEntityParaObj.STextParaObj sTextParaObj = 
                            (DataEntityParaObj.STextParaObj)this._stextEntity.DataEntityObj;
                        // ORs in the highest bit (2^31) on top of the colour type, so a "双色"
                        // header gives 1 | 2147483648 = 2147483649. MText does not set this bit.
                        this.editRText1.ElemType |= 2147483648u;
                        this.editRText1.VertOff = sTextParaObj.S_Offect;
                        this.editRText1.Scattered = sTextParaObj.S_Scattered;
                        // Loads the stored RTF into an area of the width and height kept in the
                        // entity's parameter object.
                        this.editRText1.LoadRtfText(this._stextEntity.DataEntityStr,
                            sTextParaObj.S_Width, sTextParaObj.S_Height);
                        return;
                    }
                case DataEntity.EntityType.MText:
                    {
                        DataEntityParaObj.MTextParaObj mTextParaObj = 
                            (DataEntityParaObj.MTextParaObj)this._stextEntity.DataEntityObj;
                        this.editRText1.VertOff = mTextParaObj.S_Offect;
                        this.editRText1.Scattered = mTextParaObj.S_Scattered;
                        this.editRText1.LoadRtfText(this._stextEntity.DataEntityStr,
                            mTextParaObj.S_Width, mTextParaObj.S_Height);
                        return;
                    }
                case DataEntity.EntityType.Table:
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// 语言切换成功
        /// </summary>
        private void LanguageChanged()
        {
            // 35 slots are filled from keys Text_Label_8 through Text_Label_42 in order, so slot i
            // holds key number i + 8. The single StringBuilder is reused and overwritten on each
            // read, and its capacity of 255 limits each value's length. A missing key yields
            // "unknow".
            string[] tipTextStr = new string[35];
            StringBuilder sb = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_8", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[0] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_9", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[1] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_10", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[2] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_11", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[3] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_12", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[4] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_13", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[5] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_14", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[6] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_15", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[7] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_16", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[8] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_17", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[9] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_18", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[10] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_19", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[11] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_20", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[12] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_21", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[13] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_22", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[14] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_23", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[15] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_24", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[16] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_25", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[17] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_26", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[18] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_27", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[19] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_28", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[20] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_29", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[21] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_30", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[22] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_31", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[23] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_32", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[24] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_33", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[25] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_34", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[26] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_35", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[27] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_36", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[28] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_37", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[29] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_38", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[30] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_39", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[31] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_40", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[32] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_41", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[33] = sb.ToString();
            SystemAPI.GetPrivateProfileString("TextForm", "Text_Label_42", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            tipTextStr[34] = sb.ToString();
            // The whole array is passed to the editor in one assignment after every slot is
            // filled.
            this.editRText1.TipTextStr = tipTextStr;
        }

        protected override void WndProc(ref Message m)
        {
            // Window message 163 closes the form; the message is still passed to base.WndProc
            // afterwards.
            if (m.Msg == 163)
            {
                Close();
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// 关闭时保存文本内容
        /// </summary>
        private void RichEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves only the final RTF on close; the offset and scattered settings are updated
            // only by editRText1_FirstBmpChanged.
            this._stextEntity.DataEntityStr = this.editRText1.ElemRtf;
        }

        /// <summary>
        /// Syncs the entity with the editor each time the editor raises FirstBmpChanged; the page
        /// number argument is not used.
        /// </summary>
        private void editRText1_FirstBmpChanged(int pagNum)
        {
            // An empty editor is stored as string.Empty, not as the RTF of an empty document, and
            // the parameter object is left unchanged.
            if (this.editRText1.ElemEmpty)
            {
                this._stextEntity.DataEntityStr = string.Empty;
            }
            else
            {
                this._stextEntity.DataEntityStr = this.editRText1.ElemRtf;
                switch (this._stextEntity.DataEntityType)
                {
                    case DataEntity.EntityType.SText:
                        {
                            DataEntityParaObj.STextParaObj sTextParaObj = 
                                (DataEntityParaObj.STextParaObj)this._stextEntity.DataEntityObj;
                            sTextParaObj.S_Offect = this.editRText1.VertOff;
                            sTextParaObj.S_Scattered = this.editRText1.Scattered;
                            // Assigning the object back means the entity holds the updated values
                            // even when the cast returned a copy, as it would for a value type.
                            this._stextEntity.DataEntityObj = sTextParaObj;
                            break;
                        }
                    case DataEntity.EntityType.MText:
                        {
                            DataEntityParaObj.MTextParaObj mTextParaObj = 
                                (DataEntityParaObj.MTextParaObj)this._stextEntity.DataEntityObj;
                            mTextParaObj.S_Offect = this.editRText1.VertOff;
                            mTextParaObj.S_Scattered = this.editRText1.Scattered;
                            this._stextEntity.DataEntityObj = mTextParaObj;
                            break;
                        }
                    default:
                        break;
                }
            }
            // Raised in both the empty and non-empty cases; the null check skips the call when
            // nothing has subscribed.
            if (this.AttrChangEvent != null)
            {
                this.AttrChangEvent();
            }
        }

        /// <summary>
        /// Builds the 742×190 form with the editor docked to fill it, and wires FirstBmpChanged and
        /// FormClosing to the handlers above. comF601 is created with the components container so
        /// it is disposed along with the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.editRText1 = new EditRText();
            this.comF601 = new ComF60(this.components);
            this.SuspendLayout();
            // 
            // editRText1
            // 
            this.editRText1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editRText1.ElemType = 0u;
            this.editRText1.Location = new System.Drawing.Point(0, 0);
            this.editRText1.Name = "editRText1";
            this.editRText1.Scattered = false;
            this.editRText1.Size = new System.Drawing.Size(742, 190);
            this.editRText1.TabIndex = 0;
            this.editRText1.VertOff = 0;
            this.editRText1.FirstBmpChanged += new EditRText.BmpChangedEventHandler(this.editRText1_FirstBmpChanged);
            // 
            // comF601
            // 
            this.comF601.InterruptReceive = false;
            this.comF601.InterruptSend = false;
            // 
            // RichEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 190);
            this.Controls.Add(this.editRText1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RichEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "RichEdit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RichEditForm_FormClosing);
            this.ResumeLayout(false);

        }
    }
}
