using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 图片窗口: chooses the picture of the selected picture element, with its zoom, turn, cut
    /// and colour settings (background, thresholds). On OK the file is copied into the project's
    /// Resources folder and its name, with a leading separator, is stored in DataEntityStr, which
    /// the drawing code appends to ProjApplication.ProjResource. CartFormB is this dialog for animations.
    /// </summary>
    public partial class PictFrom : Form
    {
        public delegate void AttrEventHandler();
        /// <summary>
        /// Raised on OK once the element holds the new picture.
        /// </summary>
        public event AttrEventHandler AttrChangEvent;

        /// <summary>
        /// The turns the drawing code handles, in the order of Rotecmd.
        /// </summary>
        private static readonly RotateFlipType[] Rotes = { RotateFlipType.RotateNoneFlipNone,
            RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate180FlipNone, RotateFlipType.Rotate270FlipNone,
            RotateFlipType.RotateNoneFlipX, RotateFlipType.Rotate180FlipX };

        protected DataEntity _entity;

        public PictFrom()
        {
            InitializeComponent();
        }

        private static string Lang(string section, string key)
        {
            StringBuilder sb = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString(section, key, "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            return sb.ToString();
        }

        /// <summary>
        /// 刷新窗口内容: loads the current element (ConstPara.C_DataEntity) and its file.
        /// </summary>
        public void ReDrawForm()
        {
            this._entity = ConstPara.C_DataEntity;
            this.Font = ConstPara.AppFont;
            this.Text = Lang("MainForm", TitleKey) + " - " + this._entity.DataEntityName;
            this.Filelbl.Text = Lang("PictFrom", "Pict_File_Text");
            this.Zoomchk.Text = Lang("PictFrom", "Pict_Zoom_Text");
            this.Rotelbl.Text = Lang("PictFrom", "Pict_Rote_Text");
            this.Cutlbl.Text = Lang("PictFrom", "Pict_Cut_Text");
            this.Backchk.Text = Lang("PictFrom", "Pict_BackTran_Text");
            this.Backlbl.Text = Lang("PictFrom", "Pict_BackColor_Text");
            this.FiltAlbl.Text = Lang("PictFrom", "Pict_FiltA_Text");
            this.FiltBlbl.Text = Lang("PictFrom", "Pict_FiltB_Text");
            this.OKbtn.Text = Lang("PictFrom", "Pict_OK_btn");
            this.Cancelbtn.Text = Lang("Button", "Const_Cancel_btn");
            this.Rotecmd.Items.Clear();
            for (int i = 0; i < Rotes.Length; i++)
            {
                this.Rotecmd.Items.Add(Lang("PictFrom", "Pict_Rote_" + i));
            }
            LoadPara();
            string file = string.IsNullOrEmpty(this._entity.DataEntityStr) ? string.Empty
                : ProjApplication.ProjResource + this._entity.DataEntityStr;
            this.Filetxt.Text = File.Exists(file) ? file : string.Empty;
            ShowPicture();
        }

        #region 图片参数
        protected virtual string TitleKey
        {
            get { return "Picturetsb_Text"; }
        }

        protected virtual string FileFilter
        {
            get { return "Image(*.bmp;*.jpg;*.jpeg;*.png;*.gif)|*.bmp;*.jpg;*.jpeg;*.png;*.gif|*.*|*.*"; }
        }

        /// <summary>
        /// Shows the element's zoom, turn, cut and colour settings.
        /// </summary>
        protected virtual void LoadPara()
        {
            DataEntityParaObj.PictParaObj pictObj = (DataEntityParaObj.PictParaObj)this._entity.DataEntityObj;
            SetTurn(pictObj.S_IsAutoZoom, pictObj.S_PicRote, pictObj.S_PicCutPot);
            SetColor(pictObj.S_PicBackTran, pictObj.S_PicBackColor, pictObj.S_PicColorFiltA, pictObj.S_PicColorFiltB);
        }

        /// <summary>
        /// Writes the chosen file's size and the zoom, turn and cut into the element. The drawing
        /// cuts from S_PicCutPot within S_PicOldSize (the unturned size), or, when zooming, fits
        /// S_PicZoomRec of the turned picture: the whole of it.
        /// </summary>
        protected virtual void SavePara(string pfile)
        {
            DataEntityParaObj.PictParaObj pictObj = (DataEntityParaObj.PictParaObj)this._entity.DataEntityObj;
            pictObj.S_PicOldSize = this.Pictpic.Image.Size;
            pictObj.S_IsAutoZoom = this.Zoomchk.Checked;
            pictObj.S_PicRote = TurnRote;
            pictObj.S_PicZoomRec = TurnRect(pictObj.S_PicOldSize);
            pictObj.S_PicCutPot = TurnCut;
            pictObj.S_PicBackTran = ColorBackTran;
            pictObj.S_PicBackColor = ColorBack;
            pictObj.S_PicColorFiltA = ColorFiltA;
            pictObj.S_PicColorFiltB = ColorFiltB;
            this._entity.DataEntityObj = pictObj;
        }

        protected virtual void RaiseEvents()
        {
            if (this.AttrChangEvent != null)
            {
                this.AttrChangEvent();
            }
        }

        protected void SetTurn(bool pzoom, RotateFlipType prote, Point pcut)
        {
            this.Zoomchk.Checked = pzoom;
            this.Rotecmd.SelectedIndex = Math.Max(0, Array.IndexOf(Rotes, prote));
            this.CutXnud.Value = Math.Max(this.CutXnud.Minimum, Math.Min(this.CutXnud.Maximum, pcut.X));
            this.CutYnud.Value = Math.Max(this.CutYnud.Minimum, Math.Min(this.CutYnud.Maximum, pcut.Y));
        }

        protected bool TurnZoom
        {
            get { return this.Zoomchk.Checked; }
        }

        protected RotateFlipType TurnRote
        {
            get { return Rotes[Math.Max(0, this.Rotecmd.SelectedIndex)]; }
        }

        protected Point TurnCut
        {
            get { return new Point((int)this.CutXnud.Value, (int)this.CutYnud.Value); }
        }

        /// <summary>
        /// The colour settings the drawing applies: pixels of the background colour stay dark
        /// (or let the background through), the others light by the thresholds A and B.
        /// </summary>
        protected void SetColor(bool ptran, Color pback, int pfilta, int pfiltb)
        {
            this.Backchk.Checked = ptran;
            this.Backbtn.BackColor = pback;
            this.FiltAnud.Value = pfilta;
            this.FiltBnud.Value = pfiltb;
        }

        protected bool ColorBackTran
        {
            get { return this.Backchk.Checked; }
        }

        protected Color ColorBack
        {
            get { return this.Backbtn.BackColor; }
        }

        protected int ColorFiltA
        {
            get { return (int)this.FiltAnud.Value; }
        }

        protected int ColorFiltB
        {
            get { return (int)this.FiltBnud.Value; }
        }

        /// <summary>
        /// The whole picture of the size given after the chosen turn.
        /// </summary>
        protected Rectangle TurnRect(Size psize)
        {
            RotateFlipType rote = TurnRote;
            return rote == RotateFlipType.Rotate90FlipNone || rote == RotateFlipType.Rotate270FlipNone
                ? new Rectangle(0, 0, psize.Height, psize.Width) : new Rectangle(Point.Empty, psize);
        }
        #endregion

        /// <summary>
        /// Copies the file into the Resources folder and returns the name to store in
        /// DataEntityStr. A file of that name already there with other content keeps its place
        /// (another element may use it); the copy then gets a numbered name.
        /// </summary>
        private static string CopyToResource(string file)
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
        /// Shows the first frame of the file named in Filetxt, or the error text when it is not a
        /// picture. The file is read through a stream, so it is not kept open.
        /// </summary>
        private void ShowPicture()
        {
            if (this.Pictpic.Image != null)
            {
                this.Pictpic.Image.Dispose();
                this.Pictpic.Image = null;
            }
            this.Infolbl.Text = string.Empty;
            if (this.Filetxt.Text.Length == 0)
            {
                return;
            }
            try
            {
                using (FileStream fs = new FileStream(this.Filetxt.Text, FileMode.Open, FileAccess.Read))
                using (Image img = Image.FromStream(fs))
                {
                    this.Pictpic.Image = new Bitmap(img);
                }
            }
            catch (Exception)
            {
                this.Infolbl.Text = Lang("PictFrom", "Pict_Err_File");
            }
        }

        private void Browsebtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = FileFilter;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.Filetxt.Text = dialog.FileName;
            }
            dialog.Dispose();
        }

        private void Backbtn_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            dialog.Color = this.Backbtn.BackColor;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.Backbtn.BackColor = dialog.Color;
            }
            dialog.Dispose();
        }

        private void Filetxt_TextChanged(object sender, EventArgs e)
        {
            ShowPicture();
        }

        private void OKbtn_Click(object sender, EventArgs e)
        {
            // ShowPicture leaves no image when no file or no picture file is chosen.
            if (this.Pictpic.Image == null)
            {
                this.Infolbl.Text = Lang("PictFrom", "Pict_Err_File");
                return;
            }
            SavePara(this.Filetxt.Text);
            this._entity.DataEntityStr = CopyToResource(this.Filetxt.Text);
            ConstPara.C_IsProjEdit = true;
            RaiseEvents();
            this.DialogResult = DialogResult.OK;
        }
    }
}
