/*
 * Handles the main window's toolbar buttons, tree context menus, form lifecycle events and the
 * animated preview for an LED program editor. The tree ScrListtvw holds programs at level 0, acts
 * at level 1 and elements at level 2. ScrListtvw_AfterSelect records the selected path in
 * ConstPara.C_NowNodeKey, and most add, copy, paste and edit handlers check those keys before
 * doing anything. Send and export run the same validation chain first and then redraw the act
 * whether or not they succeed. The preview builds an effect object for the selected card, and
 * timer1 then advances a millisecond clock and draws one frame per tick.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.IO.Compression;
using System.Text;
using System.Threading;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;

using TelveNo.F60.UserFace;
using TelveNo.F60.UserForms;
using TelveNo.F60.UserControls.F70W;

namespace TelveNo.F60
{
	public partial class WinMainForm : Form
	{
		#region  静态变量
		public   static  bool   psendQuery       = false;
		public   static  bool   psendSetIP       = false;
		public   static  bool   psendSetup1      = false;
		public   static  bool   psendSetup2      = false;
		public   static  bool   psendSetupover2  = false;
		public   static  bool  psendSetupErr2   = false;
		public    static  bool   psendbright     = false;
		public    static  bool   psendtiming     = false;
		public   static  bool   psendturnon      = false;
		public   static byte[]  pmacAdd  = new byte[6];
		public   static byte[]  pipConfig  = new byte[13];
		public   static byte[]  ppackageNum = new byte[4];

		public   static  bool   sendQuery       = false;
		public   static  bool   sendSetIP       = false;
		public   static  bool   sendSetup1      = false;
		public   static  bool   sendSetup2      = false;
		public   static  bool   sendSetup3      = false;
		public   static byte[]  ipConfig  = new byte[13];
		public   static byte[]  packageNum = new byte[4];
		#endregion

		#region  控件消息响应函数===========================
		#region  Click消息响应函数==========================
		#region  "关于"按钮点击响应消息函数
		/// <summary>
		/// Picks the about dialog by an exact match on the window caption, so any other caption
		/// text opens UserNAboutForm.
		/// </summary>
		private void Aboutmni_Click(object sender, EventArgs e)
		{
			if (this.Text == "F70 LEDshow")
				UserAboutForm.ShowDialog(this);
			else
				UserNAboutForm.ShowDialog(this);
		}
		#endregion

		#region  节目Action"添加"按钮点击响应消息函数
		/// <summary>
		/// Adds a new act only when the program key in C_NowNodeKey[0] names a root node of the
		/// tree.
		/// </summary>
		private void Acttsb_Click(object sender, EventArgs e)
		{
			if (ScrListtvw.Nodes.ContainsKey(ConstPara.C_NowNodeKey[0]))
				AddObjData(ObjDataType.Act, ObjElemType.NULL, null);
		}

		#endregion
		#region  节目Element"动画"按钮点击响应消息函数
		private void Carttsb_Click(object sender, EventArgs e)
		{
			// The guard passes only when the current act key is a child of the current program
			// node. When a program itself is selected, key [1] is null, ContainsKey returns false
			// and the click does nothing. The same guard is repeated in each element button below.
			if (ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].Nodes.ContainsKey(ConstPara.C_NowNodeKey[1]))
				AddObjData(ObjDataType.Elem, ObjElemType.Cart, null);
		}

		#endregion

		#region  节目Element"静态文本"按钮点击响应消息函数
		private void STexttsb_Click(object sender, EventArgs e)
		{
			if (ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].Nodes.ContainsKey(ConstPara.C_NowNodeKey[1]))
				AddObjData(ObjDataType.Elem, ObjElemType.SText, null);
		}
		#endregion
		#region  节目Element"动态文本"按钮点击响应消息函数
		private void MTexttsb_Click(object sender, EventArgs e)
		{
			if (ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].Nodes.ContainsKey(ConstPara.C_NowNodeKey[1]))
				AddObjData(ObjDataType.Elem, ObjElemType.MText, null);
		}
		#endregion
		#region  节目Element"表格"按钮点击响应消息函数
		private void Tabltsb_Click(object sender, EventArgs e)
		{
			if (ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].Nodes.ContainsKey(ConstPara.C_NowNodeKey[1]))
				AddObjData(ObjDataType.Elem, ObjElemType.Table, null);
		}

		#endregion
		#region  节目Element"图片"按钮点击响应消息函数
		private void Picttsb_Click(object sender, EventArgs e)
		{
			if (ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].Nodes.ContainsKey(ConstPara.C_NowNodeKey[1]))
				AddObjData(ObjDataType.Elem, ObjElemType.Pict, null);
		}

		#endregion

		#region  节目Element"时间"按钮点击响应消息函数
		private void Timetsb_Click(object sender, EventArgs e)
		{
			// Only one time element is allowed per act area, so the act's data is scanned before
			// anything is added.
			if (ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].Nodes.ContainsKey(ConstPara.C_NowNodeKey[1]))
			{
				DataEntity Tempde;
				Type temptype;

				Boolean AlreadyHaveTime = false;
				foreach (object temp in ConstPara.C_ActArea.Data)
				{
					temptype = temp.GetType();
					// The check compares the runtime type's name, so only objects whose class is
					// named exactly DataEntity are inspected.
					if (temptype.Name == "DataEntity")
					{
						Tempde = (DataEntity)temp;
						if (Tempde.DataEntityType == DataEntity.EntityType.Time)
						{
							AlreadyHaveTime = true;
							break;
						}
					}
				}
				if (AlreadyHaveTime)
				{
					StringBuilder region = new StringBuilder(255);
					// The error text comes from the language INI file, with "unknow" as the
					// fallback when the key is missing.
					SystemAPI.GetPrivateProfileString("Message", "Message_ExistTime", "unknow", region, region.Capacity, ConstPara.LanguageFile);
					UserAPI.ShowError(UserAPI.UserErrorType.User, region.ToString());
					return;
				}
				// Cards flagged with FileHeaderWCard get the F70W variant of the element, and
				// other cards get the plain one.
				if (ConstPara.C_FileHeaer.FileHeaderWCard == true)
					AddObjData(ObjDataType.Elem, ObjElemType.F70WTime, null);
				else
					AddObjData(ObjDataType.Elem, ObjElemType.Time, null);
			}
		}
		#endregion

		#region  节目Element"时钟"按钮点击响应消息函数
		private void Clocktsb_Click(object sender, EventArgs e)
		{
			if (ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].Nodes.ContainsKey(ConstPara.C_NowNodeKey[1]))
			{
				DataEntity Tempde;
				Type temptype;

				Boolean AlreadyHaveClock = false;
				foreach (object temp in ConstPara.C_ActArea.Data)
				{
					temptype = temp.GetType();
					if (temptype.Name == "DataEntity")
					{
						Tempde = (DataEntity)temp;
						// Both the plain clock and the F70W clock count as an existing clock, so
						// neither can be added next to the other.
						if (Tempde.DataEntityType == DataEntity.EntityType.Clock ||
							Tempde.DataEntityType == DataEntity.EntityType.F70WClock)
						{
							AlreadyHaveClock = true;
							break;
						}
					}
				}
				if (AlreadyHaveClock)
				{
					StringBuilder region = new StringBuilder(255);
					SystemAPI.GetPrivateProfileString("Message", "Message_ExistCloc", "unknow", region, region.Capacity, ConstPara.LanguageFile);
					UserAPI.ShowError(UserAPI.UserErrorType.User, region.ToString());
					return;
				}
				if (ConstPara.C_FileHeaer.FileHeaderWCard == true)
					AddObjData(ObjDataType.Elem, ObjElemType.F70WClock, null);
				else
					AddObjData(ObjDataType.Elem, ObjElemType.Clock, null);
			}
		}

		#endregion

		#region  节目Element"秒表计时"按钮点击响应消息函数
		private void Timertsb_Click(object sender, EventArgs e)
		{
			if (ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].Nodes.ContainsKey(ConstPara.C_NowNodeKey[1]))
			{
				DataEntity Tempde;
				Type temptype;

				Boolean AlreadyHaveTimer = false;
				foreach (object temp in ConstPara.C_ActArea.Data)
				{
					temptype = temp.GetType();
					if (temptype.Name == "DataEntity")
					{
						Tempde = (DataEntity)temp;
						// Only entries of type Timer are counted here, and F70WTimer entries are
						// not.
						if (Tempde.DataEntityType == DataEntity.EntityType.Timer)
						{
							AlreadyHaveTimer = true;
							break;
						}
					}
				}
				if (AlreadyHaveTimer)
				{
					StringBuilder region = new StringBuilder(255);
					SystemAPI.GetPrivateProfileString("Message", "Message_ExistTimer", "unknow", region, region.Capacity, ConstPara.LanguageFile);
					UserAPI.ShowError(UserAPI.UserErrorType.User, region.ToString());
					return;
				}
				if (ConstPara.C_FileHeaer.FileHeaderWCard == true)
					AddObjData(ObjDataType.Elem, ObjElemType.F70WTimer, null);
				else
					AddObjData(ObjDataType.Elem, ObjElemType.Timer, null);
			}
		}

		#endregion

		#region  节目Element"农历"按钮点击响应消息函数
		/// <summary>
		/// Allows one lunar element per act area, using the same scan as the time, clock and timer
		/// buttons.
		/// </summary>
		private void Lunartsb_Click(object sender, EventArgs e)
		{
			if (ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].Nodes.ContainsKey(ConstPara.C_NowNodeKey[1]))
			{
				DataEntity Tempde;
				Type temptype;

				Boolean AlreadyHaveTimer = false;
				foreach (object temp in ConstPara.C_ActArea.Data)
				{
					temptype = temp.GetType();
					if (temptype.Name == "DataEntity")
					{
						Tempde = (DataEntity)temp;
						if (Tempde.DataEntityType == DataEntity.EntityType.Lunar)
						{
							AlreadyHaveTimer = true;
							break;
						}
					}
				}
				if (AlreadyHaveTimer)
				{
					StringBuilder region = new StringBuilder(255);
					SystemAPI.GetPrivateProfileString("Message", "Message_ExistTimer", "unknow", region, region.Capacity, ConstPara.LanguageFile);
					UserAPI.ShowError(UserAPI.UserErrorType.User, region.ToString());
					return;
				}
				AddObjData(ObjDataType.Elem, ObjElemType.Lunar, null);
			}
		}

		#endregion

		#region  节目Element"温度"按钮点击响应消息函数
		private void Tempertsb_Click(object sender, EventArgs e)
		{
			if (ScrListtvw.Nodes[ConstPara.C_NowNodeKey[0]].Nodes.ContainsKey(ConstPara.C_NowNodeKey[1]))
				AddObjData(ObjDataType.Elem, ObjElemType.Temper, null);
		}

		#endregion
		#region  节目"删除"按钮点击响应消息函数
		private void Deletsb_Click(object sender, EventArgs e)
		{
			DelObjData();
		}

		#endregion

		#region  节目"发送"按钮点击响应消息函数
		/// <summary>
		/// Validates the project, then opens the sender that matches FileHeaderCommMode: 0 opens
		/// the send dialog, 1 opens it over a serial link, and any other value opens ProgressFrom.
		/// Every early return still runs the finally block, so the act view is always redrawn.
		/// </summary>
		private void Sendtsb_Click(object sender, EventArgs e)
		{
			try
			{
				// GetCartValue is called before CartCurrent.Index is read. The overlap check below
				// applies only when that index is below 100 or exactly 107 or 108; other cards
				// skip it.
				CartXMLOperation.GetCartValue(ConstPara.C_FileHeaer.FileHeaderCard);
				if (CartXMLOperation.CartCurrent.Index < 100 || CartXMLOperation.CartCurrent.Index == 107 || CartXMLOperation.CartCurrent.Index == 108)
				{
					if (IsExistOverlap())
					{
						StringBuilder region = new StringBuilder(255);
						SystemAPI.GetPrivateProfileString("Message", "Message_Region", "unknow", region, region.Capacity, ConstPara.LanguageFile);
						UserAPI.ShowError(UserAPI.UserErrorType.User, region.ToString());
						return;
					}
				}
				if (IsExistNullAct() == true)
				{
					StringBuilder Message = new StringBuilder(255);
					SystemAPI.GetPrivateProfileString("Message", "Message_ExportErr", "unknow", Message, Message.Capacity, ConstPara.LanguageFile);
					UserAPI.ShowError(UserAPI.UserErrorType.User, Message.ToString());
					return;
				}
				if (IxExistCartfile())
				{
					StringBuilder Message = new StringBuilder(255);
					SystemAPI.GetPrivateProfileString("Message", "动画文件不存在", "unknow", Message, Message.Capacity, ConstPara.LanguageFile);
					UserAPI.ShowError(UserAPI.UserErrorType.User, Message.ToString());
					return;
				}

				if (ConstPara.C_FileHeaer.FileHeaderCommMode == 0)
				{
					UserSendForm.SendCurType = SendForm.SendType.All;
					UserSendForm.ShowDialog(this);
				}
				else if (ConstPara.C_FileHeaer.FileHeaderCommMode == 1)
				{
					// The serial sender is created lazily on the first serial send and then
					// reused. Its baud rate comes from the SerPort section of the app config and
					// defaults to 9600.
					if (ConstPara.C_SerialSend == null)
					{
						int ComBaudRate = SystemAPI.GetPrivateProfileInt("SerPort", "Ser_BaudRate", 9600, ConstPara.AppConfigFile);
						ConstPara.C_SerialSend = new SerialSendData(ComBaudRate);
					}
					UserSendForm.SendCurType = SendForm.SendType.All;
					UserSendForm.ShowDialog(this);
				}
				else
				{
					ProgressFrom tempForm = new ProgressFrom();
					tempForm.LoadLanguage();
					tempForm.ShowDialog(this);
				}
			}
			catch
			{
				// Any exception thrown during validation or sending is reported with the same
				// message key used by the cartoon-file check above.
				StringBuilder Message = new StringBuilder(255);
				SystemAPI.GetPrivateProfileString("Message", "动画文件不存在", "unknow", Message, Message.Capacity, ConstPara.LanguageFile);
				UserAPI.ShowError(UserAPI.UserErrorType.User, Message.ToString());
			}
			finally
			{
				//Form redraw
				ReDrawAct(true);
			}
		}
		#endregion

		#region  "定时"按钮响应消息函数
		/// <summary>
		/// Sends a clock correction. Outside mode 2 the time is encoded as whole seconds since
		/// 2000-01-01 00:00 local time; mode 2 opens CorrTimeForm instead.
		/// </summary>
		private void Timingtsb_Click(object sender, EventArgs e)
		{
			if (ConstPara.C_FileHeaer.FileHeaderCommMode != 2)
			{
				DateTime now = DateTime.Now;
				DateTime basedate = new DateTime(2000, 1, 1, 0, 0, 0);
				TimeSpan temp = now - basedate;
				// Convert.ToUInt32 rounds TotalSeconds to the nearest integer. For example,
				// 2000-01-02 00:00:00.6 gives 86400.6, which becomes 86401. A local clock set
				// before 2000 gives a negative span, and the conversion throws OverflowException.
				uint longtime = Convert.ToUInt32(temp.TotalSeconds);

				UserSendForm.SendCurType = SendForm.SendType.Time;
				UserSendForm.SendCurTime = longtime;
				UserSendForm.ShowDialog(this);
			}
			else
			{
				CorrTimeForm tempForm = new CorrTimeForm();
				tempForm.LoadLanguage();
				tempForm.ShowDialog(this);
			}
		}

		#endregion

		#region  "亮度"按钮响应消息函数
		private void Lighttsb_Click(object sender, EventArgs e)
		{
			// The brightness level is sent only when the user confirms the light dialog with OK.
			// In mode 2, BrightFrom is shown without an owner window.
			if (ConstPara.C_FileHeaer.FileHeaderCommMode != 2)
			{
				if (UserLightSetForm.ShowDialog(this) == DialogResult.OK)
				{
					UserSendForm.SendCurType = SendForm.SendType.Light;
					UserSendForm.SendLight = UserLightSetForm.LightLv;
					UserSendForm.ShowDialog(this);
				}
			}
			else
			{
				BrightFrom tempForm = new BrightFrom();
				tempForm.LoadLanguage();
				tempForm.ShowDialog();
			}
		}

		#endregion

		#region  节目"导出程序"按钮点击响应消息函数
		/// <summary>
		/// Runs the same overlap, empty-act and cartoon-file checks as sending before opening the
		/// export dialog. Any exception is reported as an export error, and the act is redrawn
		/// afterwards.
		/// </summary>
		private void Exporttsb_Click(object sender, EventArgs e)
		{
			try
			{
				CartXMLOperation.GetCartValue(ConstPara.C_FileHeaer.FileHeaderCard);
				if (CartXMLOperation.CartCurrent.Index < 100 || CartXMLOperation.CartCurrent.Index == 107 || CartXMLOperation.CartCurrent.Index == 108)
				{
					if (IsExistOverlap())
					{
						StringBuilder region = new StringBuilder(255);
						SystemAPI.GetPrivateProfileString("Message", "Message_Region", "unknow", region, region.Capacity, ConstPara.LanguageFile);
						UserAPI.ShowError(UserAPI.UserErrorType.User, region.ToString());
						return;
					}
				}
				if (IsExistNullAct() == true)
				{
					StringBuilder Message = new StringBuilder(255);
					SystemAPI.GetPrivateProfileString("Message", "Message_ExportErr", "unknow", Message, Message.Capacity, ConstPara.LanguageFile);
					UserAPI.ShowError(UserAPI.UserErrorType.User, Message.ToString());
					return;
				}
				if (IxExistCartfile())
				{
					StringBuilder Message = new StringBuilder(255);
					SystemAPI.GetPrivateProfileString("Message", "动画文件不存在", "unknow", Message, Message.Capacity, ConstPara.LanguageFile);
					UserAPI.ShowError(UserAPI.UserErrorType.User, Message.ToString());
					return;
				}
				UserExportForm.ShowDialog(this);
			}
			catch
			{
				StringBuilder Message = new StringBuilder(255);
				SystemAPI.GetPrivateProfileString("Message", "Message_ExportErr", "unknow", Message, Message.Capacity, ConstPara.LanguageFile);
				UserAPI.ShowError(UserAPI.UserErrorType.User, Message.ToString());
			}
			finally
			{
				//Form redraw
				ReDrawAct(true);
			}
		}

		#endregion
		#endregion
		#region 右键菜单消息响应函数ToolStripMenuItem ToolStripMenuItem Click
		#region  scrToAct右键菜单
		/// <summary>
		/// Does the same as the toolbar's add-act button, but from the program node's context menu.
		/// </summary>
		private void ScrToActcsmi_Click(object sender, EventArgs e)
		{

			if (ScrListtvw.Nodes.ContainsKey(ConstPara.C_NowNodeKey[0]))
				AddObjData(ObjDataType.Act, ObjElemType.NULL, null);
		}

		private void ScrToTopcmsi_Click(object sender, EventArgs e)
		{

		}

		private void ScrToButtomcsmi_Click(object sender, EventArgs e)
		{

		}

		private void ScrToSendcsmi_Click(object sender, EventArgs e)
		{
			// Reuses the toolbar handler; it does not read its EventArgs, so passing null is
			// harmless.
			Sendtsb_Click(sender, null);
		}

		private void ScrToExportcsmi_Click(object sender, EventArgs e)
		{
			Exporttsb_Click(sender, null);
		}

		private void ScrToDelcsmi_Click(object sender, EventArgs e)
		{
			DelObjData();
		}
		#endregion

		#region actToScr右键菜单
		private void ActToTopcsmi_Click(object sender, EventArgs e)
		{

		}

		private void ActToButtomcsmi_Click(object sender, EventArgs e)
		{

		}

		private void ActToCopycsmi_Click(object sender, EventArgs e)
		{
			// Copy and paste run only when the tree has a selected node. The same guard appears in
			// the text and picture menus below.
			if (ScrListtvw.SelectedNode != null)
				CopyObjData();
		}

		private void ActToPastecsmi_Click(object sender, EventArgs e)
		{
			if (ScrListtvw.SelectedNode != null)
				PasteObjData();
		}

		private void ActToGifcsmi_Click(object sender, EventArgs e)
		{
		}

		private void ActToDelcsmi_Click(object sender, EventArgs e)
		{
			DelObjData();
		}
		#endregion

		#region TextToElem右键菜单
		private void TextToEditcsmi_Click(object sender, EventArgs e)
		{
			// Opens the editor that matches the current element's type. Static and moving text
			// share the same text form, and any other type does nothing.
			switch (ConstPara.C_DataEntity.DataEntityType)
			{
				case DataEntity.EntityType.SText:
					ShowF70STextForm();
					break;
				case DataEntity.EntityType.MText:
					ShowF70STextForm();
					break;
				case DataEntity.EntityType.Table:
					ShowF70STableForm();
					break;
				default:
					break;
			}
		}

		private void TextToTopcsmi_Click(object sender, EventArgs e)
		{

		}

		private void TextToButtomcsmi_Click(object sender, EventArgs e)
		{

		}

		private void TextToCopycsmi_Click(object sender, EventArgs e)
		{
			if (ScrListtvw.SelectedNode != null)
				CopyObjData();
		}

		private void TextToPastecsmi_Click(object sender, EventArgs e)
		{
			if (ScrListtvw.SelectedNode != null)
				PasteObjData();
		}

		private void TextToDelcsmi_Click(object sender, EventArgs e)
		{
			DelObjData();
		}
		#endregion

		#region PictToElem右键菜单
		private void PictToAddcsmi_Click(object sender, EventArgs e)
		{
			// Picture elements open the picture form and cartoon elements open the cartoon form;
			// any other type is ignored.
			switch (ConstPara.C_DataEntity.DataEntityType)
			{
				case DataEntity.EntityType.Pict:
					ShowPictForm();
					break;

				case DataEntity.EntityType.Cart:
					ShowCartForm();
					break;

				default:
					break;
			}
		}

		private void PictToTopcsmi_Click(object sender, EventArgs e)
		{

		}

		private void PictToButtomcsmi_Click(object sender, EventArgs e)
		{

		}

		private void PictToCopycsmi_Click(object sender, EventArgs e)
		{
			if (ScrListtvw.SelectedNode != null)
				CopyObjData();
		}

		private void PictToPastecsmi_Click(object sender, EventArgs e)
		{
			if (ScrListtvw.SelectedNode != null)
				PasteObjData();
		}

		private void PictToDelcsmi_Click(object sender, EventArgs e)
		{
			DelObjData();
		}
		#endregion
		#endregion
		#region  其他事件响应函数===========================
		#region  Load事件响应函数
		void WinMainForm_Load(object sender, EventArgs e)
		{
			// Clears TopMost once the form loads, so the main window does not stay above other
			// windows.
			if (this.TopMost == true)
				this.TopMost = false;
		}

		private void WinMainForm_Shown(object sender, EventArgs e)
		{
			// Runs on Shown so that layout is finished. panel8's location is treated as a client
			// point of Panel2 and converted to screen coordinates in UserLocation.
			UserLocation = splitContainer1.Panel2.PointToScreen(new Point(this.panel8.Location.X, this.panel8.Location.Y));
		}

		private void WinMainForm_Activated(object sender, EventArgs e)
		{
		}
		#endregion
		#region  FormClosed事件响应函数
		private void WinMainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closes the shared socket after the window has closed.
			ConstPara.CurSocket.Close();
		}
		#endregion
		#region  FormClosing事件响应函数
		private void WinMainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Prompts only when the project has unsaved edits and a project is loaded; otherwise
			// closing goes ahead.
			if (ConstPara.C_IsProjEdit == false)
				return;

			if (ConstPara.C_AppProj != null)
			{
				string Tempfile = Path.GetFileName(ConstPara.ProjCurFile);
				DialogResult result = MessageBox.Show("是否保存对" + ConstPara.ProjCurFile + "项目的修改", "提示",
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
				switch (result)
				{
					case DialogResult.No:
						break;
					// On OK, SaveProj is called with ConstPara.ProjCurFile and the app config
					// file, and the edited flag is cleared. Dismissing the save dialog cancels the
					// close, just as the Cancel button does.
					case DialogResult.Yes:
						SaveFileDialog TempSaveDlg = new SaveFileDialog();
						TempSaveDlg.Title = "保存";
						TempSaveDlg.Filter = "Project File|*.F70Proj";
						TempSaveDlg.FileName = Path.GetFileName(ConstPara.ProjCurFile);
						TempSaveDlg.InitialDirectory = ConstPara.ProjCurFile;
						if (TempSaveDlg.ShowDialog(this) == DialogResult.OK)
						{
							ProjApplication.SaveProj(ConstPara.ProjCurFile, ConstPara.AppConfigFile);
							ConstPara.C_IsProjEdit = false;
						}
						else
							e.Cancel = true;
						break;
					case DialogResult.Cancel:
						e.Cancel = true;
						break;
				}
			}
		}
		#endregion
		#region ScrListtvw事件响应函数
		/// <summary>
		/// C_NowNodeKey[3] stores the level as text, and keys [0] to [2] store node names from the
		/// root down to the selected node. Keys below the selected level are set to null, so the
		/// element buttons' ContainsKey guard fails when no act is selected. The keys are written
		/// before the five follow-up calls run, so those calls work with this selection recorded.
		/// </summary>
		private void ScrListtvw_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				ScrListtvw.Focus();
				int level = e.Node.Level;
				ConstPara.C_NowNodeKey[3] = level.ToString();
				if (level == 0)
				{
					ConstPara.C_NowNodeKey[0] = e.Node.Name;
					ConstPara.C_NowNodeKey[1] = null;
					ConstPara.C_NowNodeKey[2] = null;
				}
				if (level == 1)
				{
					ConstPara.C_NowNodeKey[0] = e.Node.Parent.Name;
					ConstPara.C_NowNodeKey[1] = e.Node.Name;
					ConstPara.C_NowNodeKey[2] = null;
				}
				if (level == 2)
				{
					ConstPara.C_NowNodeKey[0] = e.Node.Parent.Parent.Name;
					ConstPara.C_NowNodeKey[1] = e.Node.Parent.Name;
					ConstPara.C_NowNodeKey[2] = e.Node.Name;
				}

				FindObjData();
				CheckElemType();
				ShowPreviewForm();
				SelScrToolBtnEnable();
				RefreshIcoListtvw();
			}
			catch (Exception eee)
			{
				// A failure here is logged to LogFile.txt and shown to the user, and then the
				// socket and the main window are closed.
				UserAPI.SaveErrorToFile(eee, "LogFile.txt");
				MessageBox.Show(eee.ToString());
				ConstPara.CurSocket.Close();
				Close();
			}
		}
		private void ScrListtvw_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// Selecting the node under the cursor raises AfterSelect first, so the node keys
				// already point at the right-clicked node when RightClickTreeView runs.
				TriStateTreeNode curNode = (TriStateTreeNode)ScrListtvw.GetNodeAt(e.Location);
				ScrListtvw.SelectedNode = curNode;
				RightClickTreeView();
			}
		}
		#endregion

		#region 

		/// <summary>
		/// Selects an element by name within the current program and act. If that element's node is
		/// already selected at level 2, it only reloads C_DataEntity from the act area. Otherwise
		/// it selects the node by its FileHeaderIndex/ActAreaIndex/name path, which raises
		/// AfterSelect. An empty name selects the act node itself.
		/// </summary>
		private void ChangeSeleDataEntity(string name)
		{
			if (name != string.Empty)
			{
				if (ScrListtvw.SelectedNode.Name == name &&
					ScrListtvw.SelectedNode.Level == 2)
				{
					ConstPara.C_DataEntity = ConstPara.C_ActArea.GetElem(name);
				}
				else
				{
					ScrListtvw.SelectedNode =
						ScrListtvw.Nodes[ConstPara.C_FileHeaer.FileHeaderIndex.ToString()].Nodes
							[ConstPara.C_ActArea.ActAreaIndex.ToString()].Nodes[name];
				}
			}
			else
			{
				ScrListtvw.SelectedNode =
					ScrListtvw.Nodes[ConstPara.C_FileHeaer.FileHeaderIndex.ToString()].Nodes
						[ConstPara.C_ActArea.ActAreaIndex.ToString()];
			}
		}
		#endregion
		#region  Play预览===================================

		public delegate void NameEventHandle(string pname);

		//根据当前选择的节目（Scr）预览效果
		private void toolStripButton10_Click(object sender, EventArgs e)
		{
			// The stop button is disabled while the effect is being built and enabled again only
			// after the build succeeds. If any step throws, the play status is reset instead.
			try
			{
				StringBuilder Str = new StringBuilder(255);
				PlayViewStatus(true);
				toolStripButton11.Enabled = false;
				SystemAPI.GetPrivateProfileString("MainForm", "Screen_Panel_Text1", "unknow", Str, Str.Capacity, ConstPara.LanguageFile);
				faceTitlePanel2.TitleStr = Str.ToString();
				_ScreenWid = ConstPara.C_FileHeaer.FileHeaderWidth;
				_ScreenHei = ConstPara.C_FileHeaer.FileHeaderHeight;

				// Each card string picks one of three effect classes, and any card not listed
				// falls through to F70DCEffect. Every branch builds the whole program with
				// MakeProgram before playback starts.
				switch (CartXMLOperation.GetCartValue(ConstPara.C_FileHeaer.FileHeaderCard))
				{
					case "F70-6U0":
					case "F70-6U1":
						//单色
						_PlayBmp = new Bitmap(_ScreenWid, _ScreenHei);
						previewclass = new F70UEffect(_ScreenWid, _ScreenHei, ConstPara.C_ActArea);
						previewclass.MakeProgram();
						break;
					case "F70-6D0":
					case "F70-6D1":
					case "F70-6D2":
					case "F70-6D3":
					case "F70-6W0":
					case "F70-6W1":
					case "F70-6W2":
					case "F70-6W3":
					case "F70-6C2":
						//双基色
						_PlayBmp = new Bitmap(_ScreenWid, _ScreenHei);
						previewclass = new F70WEffect(_ScreenWid, _ScreenHei, ConstPara.C_ActArea);
						previewclass.MakeProgram();
						break;
					default://全彩 
						_PlayBmp = new Bitmap(_ScreenWid, _ScreenHei);
						previewclass = new F70DCEffect(_ScreenWid, _ScreenHei, ConstPara.C_ActArea);
						previewclass.MakeProgram();
						break;

				}
				if (timer1.Enabled == false)
					timer1.Enabled = true;

				SystemAPI.GetPrivateProfileString("MainForm", "Screen_Panel_Text2", "unknow", Str, Str.Capacity, ConstPara.LanguageFile);
				faceTitlePanel2.TitleStr = Str.ToString();
				// The clock is reset after the timer is enabled. This is safe because Tick runs on
				// the same UI thread and cannot fire until this handler returns.
				_PlayTime = 0;
				toolStripButton11.Enabled = true;
			}
			catch
			{
				this.PlayViewStatus(false);
			}
		}

		/// <summary>
		/// Returns at once if playback is not running. Otherwise it stops the timer, disposes the
		/// effect and restores the normal editing view and title.
		/// </summary>
		private void toolStripButton11_Click(object sender, EventArgs e)
		{
			if (timer1.Enabled == false)
				return;
			timer1.Enabled = false;
			PlayViewStatus(false);
			previewclass.Dispose();
			//Form redraw
			ReDrawAct(true);

			uRefresh();
			StringBuilder Str = new StringBuilder(255);
			SystemAPI.GetPrivateProfileString("MainForm", "Screen_Panel_Text", "unknow", Str, Str.Capacity, ConstPara.LanguageFile);
			faceTitlePanel2.TitleStr = Str.ToString();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// The timer switches itself off if there is no effect or the play status has been
			// cleared, so a late tick after stopping does nothing.
			if (previewclass == null || _IsPlayStatus == false)
			{
				timer1.Enabled = false;
				return;
			}
			try
			{
				// The clock moves forward by the nominal interval, not by real elapsed time. With
				// an Interval of 40, the frames requested are at 40, 80, 120 ms and so on.
				_PlayTime += timer1.Interval;

				_PlayBmp = previewclass.GetCurBitmap(_PlayTime);

				//把图片draw到窗体上
				viewControl1.uClearView(false);
				viewControl1.uDrawPreviewImage(_PlayBmp, new Rectangle(0, 0, _ScreenWid, _ScreenHei), true);
				// The bitmap returned for each frame is disposed right after it is drawn, so this
				// handler owns each frame image.
				_PlayBmp.Dispose();
			}
			catch
			{
				this.PlayViewStatus(false);
			}
		}

		#endregion
		#endregion
		#endregion

		public delegate void SizeEventHandle(Rectangle prect);
	}
}
