using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TelveNo.F60.UserForms;

namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// 元素属性面板共用: the place group (X, Y, width, height) of the F70W element panels, and the
    /// colour and font choices of those of the live elements CTime, CTimer, CClock, CLunar and
    /// CTemperature.
    /// </summary>
    internal static class CPanelShare
    {
        /// <summary>
        /// Loads the element's place into the four boxes and returns the area it may use: the
        /// screen inside the program border, the rule ReDrawIllegal applies on F70-6 cards. An
        /// element lying outside is first moved inside by that same rule (a new element starts at
        /// 0,0 whatever the border); true then tells the panel to raise SizeChangEvent, as DCart
        /// and DClock do after their corrections.
        /// </summary>
        public static bool LoadPlace(DataEntity pden, NumericUpDown px, NumericUpDown py,
            NumericUpDown pw, NumericUpDown ph, out Rectangle parea)
        {
            int bw = ConstPara.C_ActArea.IsUseBorder ? ConstPara.C_ActArea.BorderEff.s_width : 0;
            parea = new Rectangle(bw, bw, ConstPara.C_FileHeaer.FileHeaderWidth - bw * 2,
                ConstPara.C_FileHeaer.FileHeaderHeight - bw * 2);
            Rectangle old = new Rectangle(pden.DataEntityLocation, pden.DataEntitySize);
            Rectangle rec = old;
            if (rec.X < parea.X) rec.X = parea.X;
            if (rec.Y < parea.Y) rec.Y = parea.Y;
            if (rec.Right > parea.Right)
            {
                rec.X = parea.X;
                rec.Width = parea.Right - rec.X;
            }
            if (rec.Bottom > parea.Bottom)
            {
                rec.Y = parea.Y;
                rec.Height = parea.Bottom - rec.Y;
            }
            pden.DataEntityLocation = rec.Location;
            pden.DataEntitySize = rec.Size;
            // The limits go first: NumericUpDown throws for a Value outside them.
            px.Minimum = parea.X;
            py.Minimum = parea.Y;
            px.Maximum = parea.Right;
            py.Maximum = parea.Bottom;
            pw.Minimum = System.Math.Min(DataEntity.MinWidth, rec.Width);
            ph.Minimum = System.Math.Min(DataEntity.MinHeight, rec.Height);
            pw.Maximum = parea.Width;
            ph.Maximum = parea.Height;
            ShowPlace(pden, px, py, pw, ph);
            return rec != old;
        }

        /// <summary>
        /// Shows the element's place again, e.g. after the canvas moved it (ChangViewSize).
        /// </summary>
        public static void ShowPlace(DataEntity pden, NumericUpDown px, NumericUpDown py,
            NumericUpDown pw, NumericUpDown ph)
        {
            px.Value = pden.DataEntityLocation.X;
            py.Value = pden.DataEntityLocation.Y;
            pw.Value = pden.DataEntitySize.Width;
            ph.Value = pden.DataEntitySize.Height;
        }

        /// <summary>
        /// Stores the one value the user changed, if the element still lies inside the area with
        /// it. With a 64-wide area and an element 20 wide, X 44 is stored and X 45 is not (the
        /// rule of DCart). Returns whether it was stored.
        /// </summary>
        public static bool SetPlace(DataEntity pden, Rectangle parea, object psender, NumericUpDown px,
            NumericUpDown py, NumericUpDown pw)
        {
            Rectangle rec = new Rectangle(pden.DataEntityLocation, pden.DataEntitySize);
            int val = (int)((NumericUpDown)psender).Value;
            if (psender == px) rec.X = val;
            else if (psender == py) rec.Y = val;
            else if (psender == pw) rec.Width = val;
            else rec.Height = val;
            if (!parea.Contains(rec))
            {
                return false;
            }
            pden.DataEntityLocation = rec.Location;
            pden.DataEntitySize = rec.Size;
            return true;
        }

        /// <summary>
        /// Fills the colour lists with the colours the screen's colour mode can show, as DClock
        /// does: 单色 red only; 双色 red, green and yellow (entries 0, 1 and 3 of Title/Full_fColor,
        /// so the list index is what UserAPI.IndexToColor takes); 彩色 all seven.
        /// </summary>
        public static void FillColors(params ComboBox[] pcmbs)
        {
            StringBuilder sb = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("Title", "Full_fColor", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            string[] names = sb.ToString().Split(',');
            foreach (ComboBox cmb in pcmbs)
            {
                cmb.Font = ConstPara.AppFont;
                cmb.Items.Clear();
                switch (ConstPara.C_FileHeaer.FileHeaderColor)
                {
                    case "单色":
                        cmb.Items.Add(names[0]);
                        break;
                    case "双色":
                        cmb.Items.Add(names[0]);
                        cmb.Items.Add(names[1]);
                        cmb.Items.Add(names[3]);
                        break;
                    case "彩色":
                        cmb.Items.AddRange(names);
                        break;
                }
            }
        }

        /// <summary>
        /// Selects the list entry of a colour. A colour the screen's mode cannot show (the mode was
        /// changed after the colour was chosen) selects the first entry.
        /// </summary>
        public static void SelectColor(ComboBox pcmb, Color pcolor)
        {
            int index = UserAPI.ColorToIndex(pcolor);
            pcmb.SelectedIndex = index < pcmb.Items.Count ? index : 0;
        }

        /// <summary>
        /// The colour index (0..6, F70BaseStatic.IndextoColor) of a colour, for the elements that
        /// store indexes (lunar, temperature); on a 双色 screen yellow stays 3, where
        /// UserAPI.ColorToIndex gives its list entry 2.
        /// </summary>
        public static int ColorIndex(Color pcolor)
        {
            int index = 0;
            for (int i = 0; i < 7; i++)
            {
                if (F70BaseStatic.IndextoColor(i).ToArgb() == pcolor.ToArgb())
                {
                    index = i;
                }
            }
            return index;
        }

        /// <summary>
        /// Lets the user choose a font and its colour in SubFontForm, the way DClock does: the
        /// colours offered are those of the screen's colour mode, the font is made in pixels.
        /// Returns false when cancelled.
        /// </summary>
        public static bool PickFont(Font pfont, Color pcolor, out Font font, out Color color)
        {
            SubFontForm sff = new SubFontForm();
            sff.StartPosition = FormStartPosition.CenterParent;
            sff.ScrColor = ConstPara.C_FileHeaer.FileHeaderColor;
            sff.InitFontObj(pfont, pcolor);
            bool ok = sff.ShowDialogFont() == DialogResult.OK;
            font = ok ? new Font(sff.FontNmae, sff.FontSize, sff.FontStyle | sff.FontEffect, GraphicsUnit.Pixel) : pfont;
            color = ok ? sff.FontColor : pcolor;
            sff.Dispose();
            return ok;
        }

        /// <summary>
        /// Reads one label of the language file; a missing key gives "unknow".
        /// </summary>
        public static string GetText(string psection, string pkey)
        {
            StringBuilder sb = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString(psection, pkey, "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            return sb.ToString();
        }
    }
}
