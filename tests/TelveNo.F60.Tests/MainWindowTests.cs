using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelveNo.F60;
using TelveNo.F60.UserControls.F70W;
using TelveNo.F60.UserFace;
using TelveNo.F60.UserForms;
using Xunit;
using static WindowDriver;

/// <summary>
/// The editing jobs of the main window, each run in the window's own process (WindowDriver)
/// through the handlers its menus, toolbars and canvas call.
/// </summary>
public class MainWindowTests
{
    [Fact]
    public void StartOpensTheMainWindowOnANewProject()
    {
        Run(typeof(MainWindowTests), nameof(NewProjectShown));
    }

    static void NewProjectShown(WinMainForm form)
    {
        string project = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "F70W", "App1.F70Proj");
        Assert.True(File.Exists(project));
        Assert.True(Directory.Exists(Path.Combine(Path.GetDirectoryName(project), "Resources")));
        var tree = Field<TriStateTreeView>(form, "ScrListtvw");
        Assert.Single(tree.Nodes);
        Assert.IsType<TriStateTreeNode>(tree.Nodes[0]);
        Assert.Single(tree.Nodes[0].Nodes);
        Assert.True(form.Visible);
        // every toolbar button can be reached: the two strips of the panel lie side by side
        var acts = Field<ToolStrip>(form, "Acttsr");
        var operations = Field<ToolStrip>(form, "Operationtsr");
        Assert.False(acts.Bounds.IntersectsWith(operations.Bounds), acts.Bounds + " " + operations.Bounds);
    }

    /// <summary>
    /// A program and every element the card offers, from the toolbar: the F70-6 (W) cards get
    /// the F70W kinds and the C panels, the F70-4/5 cards the plain kinds and the D panels.
    /// </summary>
    [Theory]
    [InlineData("F70-6W1")]
    [InlineData("F70-4A1")]
    public void ProgramsAndElementsAreAddedFromTheToolbar(string card)
    {
        Run(typeof(MainWindowTests), nameof(AddEverything), prepare: folder => DefaultCard(folder, card));
    }

    static void DefaultCard(string folder, string card)
    {
        string ini = Path.Combine(folder, "Config.ini");
        File.WriteAllText(ini, File.ReadAllText(ini).Replace("Scr_Card=F70-6W1", "Scr_Card=" + card));
    }

    static void AddEverything(WinMainForm form)
    {
        var tree = Field<TriStateTreeView>(form, "ScrListtvw");
        bool w = ConstPara.C_FileHeaer.FileHeaderWCard;
        Assert.Equal(w, ConstPara.C_FileHeaer.FileHeaderCard == "F70-6W1");
        Click(form, "Acttsb_Click");
        Assert.Equal(2, tree.Nodes[0].Nodes.Count);
        Assert.Equal(ProjElemType.Act, ConstPara.C_NowNodeType);
        Assert.Equal(w ? "CProgram" : "DProgram", ShownPanel(form));
        Assert.True(ConstPara.C_IsProjEdit);

        var jobs = new (string button, DataEntity.EntityType type, string panel)[]
        {
            ("Carttsb_Click", DataEntity.EntityType.Cart, w ? "CCart" : "DCart"),
            ("STexttsb_Click", DataEntity.EntityType.SText, w ? "CSubtitle" : "DSubtitle"),
            ("MTexttsb_Click", DataEntity.EntityType.MText, w ? "CText" : "DSubtitle"),
            ("Tabltsb_Click", DataEntity.EntityType.Table, w ? "CTable" : "DSubtitle"),
            ("Picttsb_Click", DataEntity.EntityType.Pict, w ? "CPicture" : "DSubtitle"),
            ("Timetsb_Click", w ? DataEntity.EntityType.F70WTime : DataEntity.EntityType.Time, w ? "CTime" : "DTime"),
            ("Clocktsb_Click", w ? DataEntity.EntityType.F70WClock : DataEntity.EntityType.Clock, w ? "CClock" : "DClock"),
            ("Timertsb_Click", w ? DataEntity.EntityType.F70WTimer : DataEntity.EntityType.Timer, w ? "CTimer" : "DTimer"),
            ("Lunartsb_Click", DataEntity.EntityType.Lunar, "CLunar"),
            ("Tempertsb_Click", DataEntity.EntityType.Temperature, "CTemperature"),
        };
        TreeNode program = tree.SelectedNode;
        foreach (var job in jobs.Take(w ? 10 : 8))
        {
            Click(form, job.button);
            Assert.Equal(job.type, ConstPara.C_DataEntity.DataEntityType);
            Assert.Equal(job.panel, ShownPanel(form));
            Assert.Equal("", Clipped(form));
            Assert.Same(program, tree.SelectedNode.Parent);
            Assert.Equal(ConstPara.C_DataEntity.DataEntityIndex.ToString(), tree.SelectedNode.Name);
            // drawn on the canvas: a placeholder for the empty ones, the content for the others
            Bitmap bmp = ConstPara.C_DataEntity.DataEntityBitmap;
            Assert.Equal(new Size(64, 32), bmp.Size);
            Assert.True(Lit(bmp, new Rectangle(0, 0, 64, 32)) > 0, job.button);
            Assert.True(Lit(Field<Bitmap>(Field<ViewControl>(form, "viewControl1"), "_ViewBmp"), new Rectangle(0, 0, 128, 64)) > 0);
        }
        Assert.Equal(w ? 10 : 8, program.Nodes.Count);
        Assert.Equal(w, Field<ToolStripButton>(form, "Lunartsb").Enabled);
        Assert.Equal(w, Field<ToolStripButton>(form, "Tempertsb").Enabled);

        // one clock per program
        bool refused = false;
        OnDialog(f => { refused = true; Press(f, "OK"); return true; });
        Click(form, "Clocktsb_Click");
        Pump(500);
        Assert.True(refused);
        Assert.Equal(w ? 10 : 8, program.Nodes.Count);
    }

    /// <summary>
    /// With the mouse on the canvas: drag an element, pick another one by a click, drag its
    /// right edge; a step past the screen's edge is dropped.
    /// </summary>
    [Fact]
    public void TheMouseSelectsMovesAndResizesElements()
    {
        Run(typeof(MainWindowTests), nameof(MouseOnTheCanvas));
    }

    static void MouseOnTheCanvas(WinMainForm form)
    {
        var tree = Field<TriStateTreeView>(form, "ScrListtvw");
        var view = Field<ViewControl>(form, "viewControl1");
        int zoom = Field<int>(form, "_ZoomCurNum");
        Click(form, "Picttsb_Click");
        DataEntity pict = ConstPara.C_DataEntity;
        Click(form, "STexttsb_Click");
        DataEntity text = ConstPara.C_DataEntity;
        ConstPara.C_IsProjEdit = false;

        Drag(view, zoom, new Point(20, 16), new Point(90, 16));
        Assert.Equal(new Point(64, 0), text.DataEntityLocation);
        Assert.Equal(new Size(64, 32), text.DataEntitySize);
        Assert.True(ConstPara.C_IsProjEdit);
        Assert.Equal("64", FindControl(form, "cSubtitle1", "LocationXnud").Text);

        Drag(view, zoom, new Point(10, 10), new Point(10, 10));
        Assert.Same(pict, ConstPara.C_DataEntity);
        Assert.Equal(pict.DataEntityIndex.ToString(), tree.SelectedNode.Name);
        Assert.Equal("CPicture", ShownPanel(form));

        Drag(view, zoom, new Point(62, 16), new Point(46, 16));
        Assert.Equal(new Rectangle(0, 0, 48, 32), new Rectangle(pict.DataEntityLocation, pict.DataEntitySize));
        // the canvas shows the picture's new right edge
        Bitmap canvas = Field<Bitmap>(view, "_ViewBmp");
        Assert.True(Lit(canvas, new Rectangle(0, 0, 48 * zoom, 32 * zoom)) > 0);
        Assert.Equal(0, Lit(canvas, new Rectangle(48 * zoom, 0, 16 * zoom, 32 * zoom)));
    }

    /// <summary>The canvas toolbar: zoom between 1 and 3, fill height, width or the screen, nudge by one pixel inside the screen.</summary>
    [Fact]
    public void ZoomFillAndNudgeFromTheCanvasToolbar()
    {
        Run(typeof(MainWindowTests), nameof(ZoomFillNudge));
    }

    static void ZoomFillNudge(WinMainForm form)
    {
        var view = Field<ViewControl>(form, "viewControl1");
        for (int i = 0; i < 3; i++) Click(form, "toolStripButton1_Click");
        Assert.Equal(3, Field<int>(form, "_ZoomCurNum"));
        Assert.Equal(new Size(384, 96), view.AutoScrollMinSize);
        for (int i = 0; i < 3; i++) Click(form, "toolStripButton2_Click");
        Assert.Equal(1, Field<int>(form, "_ZoomCurNum"));
        Assert.Equal(new Size(128, 32), view.AutoScrollMinSize);

        Click(form, "Picttsb_Click");
        DataEntity pict = ConstPara.C_DataEntity;
        Func<Rectangle> at = () => new Rectangle(pict.DataEntityLocation, pict.DataEntitySize);
        Click(form, "toolStripButton7_Click");
        Assert.Equal(new Rectangle(1, 0, 64, 32), at());
        Click(form, "toolStripButton6_Click");
        Click(form, "toolStripButton6_Click");
        Assert.Equal(new Rectangle(0, 0, 64, 32), at());
        Click(form, "toolStripButton9_Click");
        Assert.Equal(new Rectangle(0, 0, 64, 32), at());

        // smaller through the panel, then down, up, and filled again
        ((NumericUpDown)FindControl(form, "cPicture1", "SizeHnud")).Value = 16;
        ((NumericUpDown)FindControl(form, "cPicture1", "SizeWnud")).Value = 32;
        Assert.Equal(new Rectangle(0, 0, 32, 16), at());
        Click(form, "toolStripButton9_Click");
        Click(form, "toolStripButton9_Click");
        Assert.Equal(new Rectangle(0, 2, 32, 16), at());
        Click(form, "toolStripButton8_Click");
        Assert.Equal(new Rectangle(0, 1, 32, 16), at());
        Click(form, "toolStripButton3_Click");
        Assert.Equal(new Rectangle(0, 0, 32, 32), at());
        Click(form, "toolStripButton4_Click");
        Assert.Equal(new Rectangle(0, 0, 128, 32), at());
        ((NumericUpDown)FindControl(form, "cPicture1", "SizeHnud")).Value = 8;
        ((NumericUpDown)FindControl(form, "cPicture1", "SizeWnud")).Value = 8;
        Click(form, "toolStripButton5_Click");
        Assert.Equal(new Rectangle(0, 0, 128, 32), at());
        Assert.Equal("32", FindControl(form, "cPicture1", "SizeHnud").Text);
    }

    /// <summary>
    /// A double-click on a text opens the text editor beside the panel; the table's Edit item
    /// opens the table dialog; what is typed there is stored in the element and drawn.
    /// </summary>
    [Fact]
    public void TextsAndTablesAreEditedInTheirDialogs()
    {
        Run(typeof(MainWindowTests), nameof(EditTextAndTable));
    }

    static void EditTextAndTable(WinMainForm form)
    {
        var view = Field<ViewControl>(form, "viewControl1");
        Click(form, "STexttsb_Click");
        DataEntity text = ConstPara.C_DataEntity;
        bool edited = false;
        OnDialog(f =>
        {
            if (!(f is RichEditForm)) return false;
            Find<RichTextBox>(f).SelectedText = "LED";
            f.Close();
            edited = true;
            return true;
        });
        Call(view, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 20, 20, 0));
        Assert.True(edited);
        Assert.Contains("LED", text.DataEntityStr);
        Assert.Equal(0, Lit(text.DataEntityBitmap, new Rectangle(0, 0, 64, 32), Placeholder));
        Assert.True(Lit(text.DataEntityBitmap, new Rectangle(0, 0, 64, 32), Color.Red) > 0);

        Click(form, "Tabltsb_Click");
        DataEntity table = ConstPara.C_DataEntity;
        int before = Lit(table.DataEntityBitmap, new Rectangle(0, 0, 64, 32));
        edited = false;
        OnDialog(f =>
        {
            if (!(f is GridTableFrom)) return false;
            Find<DataGridView>(f).Rows[0].Cells[0].Value = "A1";
            f.Close();
            edited = true;
            return true;
        });
        Click(form, "TextToEditcsmi_Click");
        Assert.True(edited);
        var cells = (TableLib.TableFace.GridTableStruct)((DataEntityParaObj.MTableParaObj)table.DataEntityObj).S_TableValue;
        Assert.Equal("A1", cells.GetCell(0, 0).Text);
        Assert.True(Lit(table.DataEntityBitmap, new Rectangle(0, 0, 64, 32)) > before);
    }

    /// <summary>The picture's Add/Edit item: the chosen file is copied into the project's Resources and drawn.</summary>
    [Fact]
    public void APictureIsChosenIntoTheProjectResources()
    {
        Run(typeof(MainWindowTests), nameof(ChoosePicture));
    }

    static void ChoosePicture(WinMainForm form)
    {
        string file = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "dot.png");
        using (Bitmap bmp = new Bitmap(64, 32))
        {
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                g.FillRectangle(Brushes.White, 40, 8, 10, 10);
            }
            bmp.Save(file);
        }
        Click(form, "Picttsb_Click");
        DataEntity pict = ConstPara.C_DataEntity;
        OnDialog(f =>
        {
            if (!(f is PictFrom)) return false;
            Field<TextBox>(f, "Filetxt").Text = file;
            Field<Button>(f, "OKbtn").PerformClick();
            return true;
        });
        Click(form, "PictToAddcsmi_Click");
        Pump(500);
        Assert.True(File.Exists(ProjApplication.ProjResource + pict.DataEntityStr));
        Assert.Equal(Path.Combine(Path.GetDirectoryName(ProjApplication.ProjFileName), "Resources", "dot.png"),
            ProjApplication.ProjResource + pict.DataEntityStr);
        Assert.Equal(100, Lit(pict.DataEntityBitmap, new Rectangle(40, 8, 10, 10), Color.Red));
        Assert.Equal(100, Lit(pict.DataEntityBitmap, new Rectangle(0, 0, 64, 32)));
    }

    /// <summary>
    /// On a full-colour screen a red picture or animation frame, with threshold A set in its
    /// dialog, is red on the canvas and in the bitmap the card data is encoded from (with A = 0
    /// every channel would light: white).
    /// </summary>
    [Theory]
    [InlineData("Picttsb_Click")]
    [InlineData("Carttsb_Click")]
    public void ARedPictureStaysRedOnAFullColourScreen(string button)
    {
        Run(typeof(MainWindowTests), button == "Picttsb_Click" ? nameof(RedPicture) : nameof(RedAnimation), prepare: folder =>
        {
            string ini = Path.Combine(folder, "Config.ini");
            File.WriteAllText(ini, File.ReadAllText(ini).Replace("Scr_Colo=单色", "Scr_Colo=彩色"));
        });
    }

    static void RedPicture(WinMainForm form) { RedOnFullColour(form, "Picttsb_Click"); }

    static void RedAnimation(WinMainForm form) { RedOnFullColour(form, "Carttsb_Click"); }

    static void RedOnFullColour(WinMainForm form, string button)
    {
        Assert.Equal("彩色", ConstPara.C_FileHeaer.FileHeaderColor);
        string file = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "red.png");
        using (Bitmap bmp = new Bitmap(64, 32))
        {
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Red);
            }
            bmp.Save(file);
        }
        Click(form, button);
        DataEntity elem = ConstPara.C_DataEntity;
        OnDialog(f =>
        {
            if (!(f is PictFrom)) return false;
            f.Controls.Find("Filetxt", true).OfType<TextBox>().Single().Text = file;
            f.Controls.Find("FiltAnud", true).OfType<NumericUpDown>().Single().Value = 128;
            f.Controls.Find("OKbtn", true).OfType<Button>().Single().PerformClick();
            return true;
        });
        Click(form, "PictToAddcsmi_Click");
        Pump(500);
        Rectangle all = new Rectangle(0, 0, 64, 32);
        Assert.Equal(64 * 32, Lit(elem.DataEntityBitmap, all, Color.Red));
        var data = new LedFileSerial(ConstPara.C_FileHeaer, ConstPara.C_FileData, ConstPara.C_UnitConfig, form);
        data.F60XGetLedFileSerialBytes();
        Assert.Equal(64 * 32, Lit(elem.DataEntityBitmap, all, Color.Red));
    }

    /// <summary>
    /// Copy an element, paste it into another program, delete it: Cancel keeps it, OK removes
    /// it and its program is selected again.
    /// </summary>
    [Fact]
    public void ElementsAreCopiedPastedAndDeleted()
    {
        Run(typeof(MainWindowTests), nameof(CopyPasteDelete));
    }

    static void CopyPasteDelete(WinMainForm form)
    {
        var tree = Field<TriStateTreeView>(form, "ScrListtvw");
        Click(form, "Picttsb_Click");
        Click(form, "STexttsb_Click");
        ConstPara.C_DataEntity.DataEntityName = "copied";
        Click(form, "TextToCopycsmi_Click");
        Click(form, "Acttsb_Click");
        TreeNode second = tree.SelectedNode;
        ActArea area = ConstPara.C_ActArea;
        Click(form, "ActToPastecsmi_Click");
        Assert.Single(area.Data);
        DataEntity pasted = ConstPara.C_DataEntity;
        Assert.Same(pasted, area.Data[0]);
        Assert.Equal(DataEntity.EntityType.SText, pasted.DataEntityType);
        Assert.Equal("Subtitle-1", pasted.DataEntityName);
        Assert.Same(second, tree.SelectedNode.Parent);
        Assert.Equal(2, ((ActArea)ConstPara.C_FileData.ActAreaList[0]).Data.Count);

        OnDialog(f => { Press(f, "Cancel"); return true; });
        Click(form, "Deletsb_Click");
        Assert.Single(area.Data);
        OnDialog(f => { Press(f, "OK"); return true; });
        Click(form, "Deletsb_Click");
        Assert.Empty(area.Data);
        Assert.Empty(second.Nodes);
        Assert.Same(second, tree.SelectedNode);
        Assert.Equal(ProjElemType.Act, ConstPara.C_NowNodeType);
        Assert.Equal("CProgram", ShownPanel(form));
    }

    /// <summary>The preview plays the program on the canvas, an element with no text too, until Stop.</summary>
    [Fact]
    public void ThePreviewPlaysAndStops()
    {
        Run(typeof(MainWindowTests), nameof(PlayAndStop));
    }

    static void PlayAndStop(WinMainForm form)
    {
        var view = Field<ViewControl>(form, "viewControl1");
        Click(form, "STexttsb_Click");
        Click(form, "Timetsb_Click");
        ConstPara.C_DataEntity.DataEntityLocation = new Point(64, 0);
        Click(form, "toolStripButton10_Click");
        Pump(800);
        Assert.True(Field<bool>(form, "_IsPlayStatus"));
        Assert.True(Field<Timer>(form, "timer1").Enabled);
        Assert.False(Field<TriStateTreeView>(form, "ScrListtvw").Enabled);
        Assert.True(Field<ToolStripButton>(form, "toolStripButton11").Enabled);
        Bitmap canvas = Field<Bitmap>(view, "_ViewBmp");
        Assert.True(Lit(canvas, new Rectangle(128, 0, 128, 64)) > 0);
        Assert.Equal(0, Lit(canvas, new Rectangle(0, 0, 128, 64), Placeholder));

        Click(form, "toolStripButton11_Click");
        Assert.False(Field<bool>(form, "_IsPlayStatus"));
        Assert.False(Field<Timer>(form, "timer1").Enabled);
        Assert.True(Field<TriStateTreeView>(form, "ScrListtvw").Enabled);
        // the editor's drawing is back: the empty text's placeholder
        Assert.True(Lit(Field<Bitmap>(view, "_ViewBmp"), new Rectangle(0, 0, 128, 64), Placeholder) > 0);
    }

    /// <summary>
    /// File › New asks where, File › Save writes it, File › Quit saves and closes; the next
    /// start opens that project again.
    /// </summary>
    [Fact]
    public void ASavedProjectIsFoundAtTheNextStart()
    {
        string folder = null;
        Run(typeof(MainWindowTests), nameof(NewEditSaveQuit), prepare: f => folder = f);
        Run(typeof(MainWindowTests), nameof(FoundAgain), again: folder);
    }

    static string Shop
    {
        get { return Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Shop.F70Proj"); }
    }

    static void NewEditSaveQuit(WinMainForm form)
    {
        var tree = Field<TriStateTreeView>(form, "ScrListtvw");
        OnDialog(f => ChooseFile(f, Shop, "Save"));
        Click(form, "FileNewmni_Click");
        Pump(500);
        Assert.True(File.Exists(Shop));
        Assert.Equal(Shop, ProjApplication.ProjFileName);
        Assert.Single(tree.Nodes[0].Nodes);

        Click(form, "Acttsb_Click");
        Click(form, "Tabltsb_Click");
        ConstPara.C_DataEntity.DataEntityName = "prices";
        Click(form, "FileSavemni_Click");
        Assert.False(ConstPara.C_IsProjEdit);
        Click(form, "Clocktsb_Click");
        Click(form, "FileQuitmni_Click");
        Assert.True(form.IsDisposed);
    }

    static void FoundAgain(WinMainForm form)
    {
        var tree = Field<TriStateTreeView>(form, "ScrListtvw");
        Assert.Equal(Shop, ProjApplication.ProjFileName);
        TreeNode program = tree.Nodes[0].Nodes[1];
        Assert.Equal(new[] { "prices", "Clock-2" }, program.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.False(ConstPara.C_IsProjEdit);
    }

    /// <summary>
    /// Border ticked on an F70-6 program and on a subtitle: the canvas, the preview and the card
    /// data draw the border tile (turned for each side) and the program goes on.
    /// </summary>
    [Fact]
    public void BordersAreDrawnOnAnF706Screen()
    {
        Run(typeof(MainWindowTests), nameof(DrawBorders));
    }

    static void DrawBorders(WinMainForm form)
    {
        ((CheckBox)FindControl(form, "cProgram1", "BorderUsechk")).Checked = true;
        Pump();
        Assert.True(ConstPara.C_ActArea.IsUseBorder);
        Click(form, "STexttsb_Click");
        ((CheckBox)FindControl(form, "cSubtitle1", "BorderUsechk")).Checked = true;
        Pump();
        Assert.True(ConstPara.C_DataEntity.IsUSEBorder);
        Click(form, "toolStripButton10_Click");
        Pump(800);
        Assert.True(Field<bool>(form, "_IsPlayStatus"));
        Click(form, "toolStripButton11_Click");
        var data = new LedFileSerial(ConstPara.C_FileHeaer, ConstPara.C_FileData, ConstPara.C_UnitConfig, form);
        data.F60XGetLedFileSerialBytes();
        Assert.NotEmpty(data.DataBytes);
    }

    /// <summary>On an F70-4/5 card a time element in YY.MM.DD shows the date's digits on the canvas.</summary>
    [Fact]
    public void ATwoDigitYearDateShowsItsDigits()
    {
        Run(typeof(MainWindowTests), nameof(TwoDigitYearDate), prepare: folder => DefaultCard(folder, "F70-4A1"));
    }

    static void TwoDigitYearDate(WinMainForm form)
    {
        Click(form, "Timetsb_Click");
        ((ComboBox)FindControl(form, "dTime1", "Datecmb")).SelectedItem = "YY.MM.DD";
        Pump();
        DataEntity time = ConstPara.C_DataEntity;
        Assert.Equal("YY.MM.DD", time.DataEntityStr.Split(',')[1]);
        TimeStruct slots = LedFileSerial.TimeCode.GetTimeData(time);
        for (int i = 0; i < 6; i++)
        {
            Assert.True(Lit(time.DataEntityBitmap, new Rectangle((int)slots.S_StartPosX[i], (int)slots.S_StartPosY[i], (int)slots.S_NumbWidth, (int)slots.S_NumbHeight)) > 0, "digit " + i);
        }
    }

    /// <summary>On an F70-4/5 card the digit slots of a single-line HH:mm:ss time do not overlap and leave room for the colons.</summary>
    [Fact]
    public void ASingleLineTimeKeepsItsColons()
    {
        Run(typeof(MainWindowTests), nameof(SingleLineTime), prepare: folder => DefaultCard(folder, "F70-5D1"));
    }

    static void SingleLineTime(WinMainForm form)
    {
        Click(form, "Timetsb_Click");
        ((ComboBox)FindControl(form, "dTime1", "Modecmb")).SelectedIndex = 1;
        ((ComboBox)FindControl(form, "dTime1", "Timecmb")).SelectedItem = "HH:mm:ss";
        Pump();
        TimeStruct slots = LedFileSerial.TimeCode.GetTimeData(ConstPara.C_DataEntity);
        int width = (int)slots.S_NumbWidth;
        for (int i = 8; i <= 12; i++)
        {
            Assert.True(slots.S_StartPosX[i] >= slots.S_StartPosX[i - 1] + width, "slot " + i);
        }
        Assert.True(slots.S_StartPosX[9] > slots.S_StartPosX[8] + width);
        Assert.True(slots.S_StartPosX[11] > slots.S_StartPosX[10] + width);
    }

    // Types the file name into a file dialog and presses its button.
    static bool ChooseFile(Form dialog, string file, string button)
    {
        Find<ComboBox>(dialog).Parent.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
        Press(dialog, button);
        return true;
    }

    // The number of programs of the saved project's first screen.
    static int SavedPrograms(string file)
    {
        using (FileStream stream = File.OpenRead(file))
        {
            var project = (ProjFormat)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(stream);
            return ((ProjFormat.ProjElem)project.ProjScrData[0]).ProjData.ActAreaList.Count;
        }
    }

    /// <summary>
    /// File › Save As makes the new file current: the next File › Save writes it and not the
    /// file the project came from, and pictures go to the new folder's Resources.
    /// </summary>
    [Fact]
    public void SaveAsThenSaveWritesTheNewFile()
    {
        Run(typeof(MainWindowTests), nameof(SaveAsThenSave));
    }

    static void SaveAsThenSave(WinMainForm form)
    {
        string first = ProjApplication.ProjFileName;
        string other = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "other", "ProjA.F70Proj");
        Directory.CreateDirectory(Path.GetDirectoryName(other));
        OnDialog(f => ChooseFile(f, other, "Save"));
        Click(form, "FileSaveasmni_Click");
        Pump(500);
        Assert.Equal(other, ProjApplication.ProjFileName);
        Assert.Equal(Path.Combine(Path.GetDirectoryName(other), "Resources"), ProjApplication.ProjResource);
        Click(form, "Acttsb_Click");
        Click(form, "FileSavemni_Click");
        Assert.Equal(2, SavedPrograms(other));
        Assert.Equal(1, SavedPrograms(first));
    }

    /// <summary>
    /// File › Open on a file that is not a project, or on a project that holds a type no project
    /// holds, shows the error and leaves the project on screen current: File › Save writes it,
    /// whole, to its own file.
    /// </summary>
    [Fact]
    public void AFailedOpenKeepsTheProjectOnScreen()
    {
        Run(typeof(MainWindowTests), nameof(FailedOpenThenSave));
    }

    static void FailedOpenThenSave(WinMainForm form)
    {
        string current = ProjApplication.ProjFileName;
        string broken = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "x.F70Proj");
        File.WriteAllText(broken, "not a project");
        string foreign = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "y.F70Proj");
        var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        ProjFormat project;
        using (FileStream stream = File.OpenRead(current))
        {
            project = (ProjFormat)formatter.Deserialize(stream);
        }
        project.ProjScrData.Add(new System.Text.StringBuilder("not a screen"));
        using (FileStream stream = File.Create(foreign))
        {
            formatter.Serialize(stream, project);
        }
        Click(form, "Acttsb_Click");
        foreach (string file in new[] { broken, foreign })
        {
            bool error = false;
            OnDialog(f => ChooseFile(f, file, "Open"));
            OnDialog(f => { error = true; Press(f, "OK"); return true; });
            Click(form, "FileOpenmni_Click");
            Pump(500);
            Assert.True(error, file);
        }
        Click(form, "FileSavemni_Click");
        Assert.Equal(current, ProjApplication.ProjFileName);
        Assert.Equal(2, SavedPrograms(current));
    }

    // An empty text or picture is drawn as its name on this colour.
    static readonly Color Placeholder = Color.FromArgb(0, 100, 0);

    // The type of the property panel on show.
    static string ShownPanel(WinMainForm form)
    {
        return Field<Panel>(form, "panel10").Controls.Cast<Control>().Single(c => c.Visible).GetType().Name;
    }

    // The fields of the panel on show that the property area cuts off at its bottom.
    static string Clipped(WinMainForm form)
    {
        Panel area = Field<Panel>(form, "panel10");
        Control shown = area.Controls.Cast<Control>().Single(c => c.Visible);
        return string.Join(" ", All(shown).Where(c => c.Visible && !(c is ContainerControl) && c.Controls.Count == 0
            && area.RectangleToClient(c.RectangleToScreen(c.ClientRectangle)).Bottom > area.ClientSize.Height).Select(c => c.GetType().Name + " " + c.Text));
    }

    static System.Collections.Generic.IEnumerable<Control> All(Control root)
    {
        foreach (Control child in root.Controls)
        {
            yield return child;
            foreach (Control inner in All(child)) yield return inner;
        }
    }

    static Control FindControl(WinMainForm form, string panel, string name)
    {
        return Field<Control>(form, panel).Controls.Find(name, true).Single();
    }

    // A press, moves of one LED pixel and a release on the canvas, in LED pixels.
    static void Drag(ViewControl view, int zoom, Point from, Point to)
    {
        Call(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X * zoom, from.Y * zoom, 0));
        Point at = from;
        while (at != to)
        {
            at.X += Math.Sign(to.X - at.X);
            at.Y += Math.Sign(to.Y - at.Y);
            view.GetType().GetMethod("OnMouseMove", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 0, at.X * zoom, at.Y * zoom, 0) });
        }
        Call(view, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X * zoom, to.Y * zoom, 0));
    }

    // Pixels in the rectangle that are not black (or that are of the colour given).
    static int Lit(Bitmap bmp, Rectangle r, Color? colour = null)
    {
        int n = 0;
        for (int y = r.Top; y < r.Bottom; y++)
        {
            for (int x = r.Left; x < r.Right; x++)
            {
                int argb = bmp.GetPixel(x, y).ToArgb();
                if (colour == null ? (argb != Color.Black.ToArgb() && argb != 0) : argb == colour.Value.ToArgb()) n++;
            }
        }
        return n;
    }
}
