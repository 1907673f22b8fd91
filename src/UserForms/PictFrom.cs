using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 图片窗口: chooses the picture of the selected picture element. On OK the file is copied
    /// into the project's Resources folder and its name, with a leading separator, is stored in
    /// DataEntityStr, which the drawing code appends to ProjApplication.ProjResource.
    /// </summary>
    public partial class PictFrom : Form
    {
        public delegate void AttrEventHandler();
        /// <summary>
        /// Raised on OK once the element holds the new picture.
        /// </summary>
        public event AttrEventHandler AttrChangEvent;

        private DataEntity _pictEntity;

        public PictFrom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 刷新窗口内容: loads the current element (ConstPara.C_DataEntity) and its picture.
        /// </summary>
        public void ReDrawForm()
        {
            StringBuilder sb = new StringBuilder(255);
            this.Font = ConstPara.AppFont;
            SystemAPI.GetPrivateProfileString("MainForm", "Picturetsb_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            this.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("PictFrom", "Pict_File_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            this.Filelbl.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("PictFrom", "Pict_OK_btn", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            this.OKbtn.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("Button", "Const_Cancel_btn", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            this.Cancelbtn.Text = sb.ToString();
            this._pictEntity = ConstPara.C_DataEntity;
            this.Text = this.Text + " - " + this._pictEntity.DataEntityName;
            string file = ResourceFile(this._pictEntity);
            this.Filetxt.Text = File.Exists(file) ? file : string.Empty;
            ShowPicture(this.Filetxt, this.Pictpic, this.Infolbl);
        }

        #region 资源文件
        /// <summary>
        /// The element's file in the Resources folder, as the drawing code builds it; empty when
        /// the element has none.
        /// </summary>
        internal static string ResourceFile(DataEntity pden)
        {
            if (string.IsNullOrEmpty(pden.DataEntityStr) || string.IsNullOrEmpty(ProjApplication.ProjResource))
            {
                return string.Empty;
            }
            return ProjApplication.ProjResource + pden.DataEntityStr;
        }

        /// <summary>
        /// Copies the file into the Resources folder and returns the name to store in
        /// DataEntityStr. A file of that name already there with other content keeps its place
        /// (another element may use it); the copy then gets a numbered name.
        /// </summary>
        internal static string CopyToResource(string file)
        {
            string name = Path.GetFileName(file);
            string dest = Path.Combine(ProjApplication.ProjResource, name);
            for (int i = 1; File.Exists(dest) && !File.ReadAllBytes(dest).SequenceEqual(File.ReadAllBytes(file)); i++)
            {
                name = Path.GetFileNameWithoutExtension(file) + "_" + i + Path.GetExtension(file);
                dest = Path.Combine(ProjApplication.ProjResource, name);
            }
            if (!File.Exists(dest))
            {
                File.Copy(file, dest);
            }
            return Path.DirectorySeparatorChar + name;
        }

        /// <summary>
        /// Shows the first frame of the file named in ptxt, or the error text when it is not a
        /// picture. The file is read through a stream, so it is not kept open.
        /// </summary>
        internal static void ShowPicture(TextBox ptxt, PictureBox ppic, Label pinfo)
        {
            if (ppic.Image != null)
            {
                ppic.Image.Dispose();
                ppic.Image = null;
            }
            pinfo.Text = string.Empty;
            if (ptxt.Text.Length == 0)
            {
                return;
            }
            try
            {
                using (FileStream fs = new FileStream(ptxt.Text, FileMode.Open, FileAccess.Read))
                using (Image img = Image.FromStream(fs))
                {
                    ppic.Image = new Bitmap(img);
                }
            }
            catch (Exception)
            {
                pinfo.Text = FileError();
            }
        }

        internal static string FileError()
        {
            StringBuilder sb = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("PictFrom", "Pict_Err_File", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            return sb.ToString();
        }

        internal static void BrowseFile(TextBox ptxt, string pfilter)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = pfilter;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ptxt.Text = dialog.FileName;
            }
            dialog.Dispose();
        }
        #endregion

        private void Browsebtn_Click(object sender, EventArgs e)
        {
            BrowseFile(this.Filetxt, "Image(*.bmp;*.jpg;*.jpeg;*.png;*.gif)|*.bmp;*.jpg;*.jpeg;*.png;*.gif|*.*|*.*");
        }

        private void Filetxt_TextChanged(object sender, EventArgs e)
        {
            ShowPicture(this.Filetxt, this.Pictpic, this.Infolbl);
        }

        private void OKbtn_Click(object sender, EventArgs e)
        {
            // ShowPicture leaves no image when no file or no picture file is chosen.
            if (this.Pictpic.Image == null)
            {
                this.Infolbl.Text = FileError();
                return;
            }
            Size oldSize = this.Pictpic.Image.Size;
            this._pictEntity.DataEntityStr = CopyToResource(this.Filetxt.Text);
            DataEntityParaObj.PictParaObj pictObj = (DataEntityParaObj.PictParaObj)this._pictEntity.DataEntityObj;
            // The drawing cuts from S_PicCutPot within S_PicOldSize, and zooms S_PicZoomRec: the
            // new picture starts uncut and zooms whole.
            pictObj.S_PicOldSize = oldSize;
            pictObj.S_PicZoomRec = new Rectangle(Point.Empty, oldSize);
            pictObj.S_PicCutPot = Point.Empty;
            this._pictEntity.DataEntityObj = pictObj;
            ConstPara.C_IsProjEdit = true;
            if (this.AttrChangEvent != null)
            {
                this.AttrChangEvent();
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
