/*
 * Shows a fixed progress dialog that sends the serialized LED file data to the current device over
 * the network, and streams it when shown with send type zero. SendMessage runs the whole exchange
 * on the UI thread. It checks the local network against the device address, sends a query frame
 * and a header frame, waits for the version reply, then sends the data in 1024-byte packets. Each
 * wait resets static flags on WinMainForm and polls them with tick-count timeouts while
 * Application.DoEvents keeps the window responsive. This file only ever clears those flags, so any
 * change to them happens during DoEvents. All visible text is read from the language INI file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace TelveNo.F60.UserForms
{
	public class ProgressFrom : Form
	{
		public delegate void InpurruptHandle(object sender);

		private string _setupFile = string.Empty;

		/// <summary>
		/// Set by the button click and checked at the top of each packet iteration, so an interrupt
		/// takes effect before the next packet is copied and sent.
		/// </summary>
		private bool _isinterrupt;

		/// <summary>
		/// Only the value 0 makes the Shown handler start sending.
		/// </summary>
		private int _sendType;

		private IContainer components;

		private Label label1;

		private ProgressBar progressBar1;

		private Button button1;

		public int SendType
		{
			set
			{
				_sendType = value;
			}
		}

		public string SetupFile
		{
			set
			{
				_setupFile = value;
			}
		}

		public event InpurruptHandle InpurruptEvent;

		public ProgressFrom()
		{
			InitializeComponent();
		}

		/// <summary>
		/// One 255-character buffer is reused for each lookup, and each read overwrites it, so
		/// every value is copied out before the next call. A missing key yields the default
		/// "unknow".
		/// </summary>
		public void LoadLanguage()
		{
			StringBuilder stringBuilder = new StringBuilder(255);
			SystemAPI.GetPrivateProfileString("UpdateForm", "Send_Ing_Text", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
			label1.Text = stringBuilder.ToString();
			SystemAPI.GetPrivateProfileString("UpdateForm", "Send_Interrupt_Text", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
			button1.Text = stringBuilder.ToString();
		}

		/// <summary>
		/// The order matters: flags reset, network check, query frame, serialization, header frame,
		/// wait for query reply, version check, wait for setup reply, then the packet loop.
		/// </summary>
		private void SendMessage()
		{
			string caption = string.Empty;
			string message = string.Empty;
			string statusText = string.Empty;
			string finishText = string.Empty;
			StringBuilder stringBuilder = new StringBuilder(255);
			SystemAPI.GetPrivateProfileString("OtherWForm", "OtherWForm_Str12", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
			statusText = stringBuilder.ToString();
			label1.Text = statusText;
			SystemAPI.GetPrivateProfileString("UpdateForm", "Send_Finish_Text", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
			finishText = stringBuilder.ToString();
			int startTick = 0;
			// Clearing the flags and the four-byte packet number before anything is sent keeps a
			// previous run's replies from satisfying these waits.
			WinMainForm.psendQuery = false;
			WinMainForm.psendSetup1 = false;
			WinMainForm.psendSetup2 = false;
			WinMainForm.ppackageNum = new byte[4];
			IPAddress curAddress = new IPAddress(ConstPara.CurIP);
			// The network is queried again if any stored address is missing or zero. Because of
			// short-circuit evaluation, ReQueryCurNet is only called when all the other values are
			// nonzero.
			if (ConstPara.LocalIP == null || ConstPara.LocalIP.Address == 0L || ConstPara.LocalSubnet == null || ConstPara.LocalSubnet.Address == 0L || curAddress.Address == 0L || !LocalNetWork.ReQueryCurNet())
			{
				LocalNetWork.QueryCurNet();
			}
			curAddress = new IPAddress(ConstPara.CurIP);
			// If there is still no device or local address, the user is told and the method
			// returns, leaving the dialog open.
			if (curAddress.Address == 0L || ConstPara.LocalIP == null || ConstPara.LocalIP.Address == 0L)
			{
				SystemAPI.GetPrivateProfileString("CartForm", "Cart_Info_Text", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
				caption = stringBuilder.ToString();
				SystemAPI.GetPrivateProfileString("OtherWForm", "OtherWForm_Str13", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
				message = stringBuilder.ToString();
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			ConstPara.CurSocket.LocalIP = ConstPara.LocalIP;
			Application.DoEvents();
			IPAddress deviceAddress = new IPAddress(ConstPara.CurIP);
			IPAddress deviceMask = new IPAddress(ConstPara.CurMask);
			long deviceNet = deviceAddress.Address & deviceMask.Address;
			long localNet = ConstPara.LocalIP.Address & ConstPara.LocalSubnet.Address;
			if (localNet != deviceNet)
			{
				SystemAPI.GetPrivateProfileString("CartForm", "Cart_Info_Text", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
				caption = stringBuilder.ToString();
				SystemAPI.GetPrivateProfileString("OtherWForm", "OtherWForm_Str3", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
				message = stringBuilder.ToString();
				// Cancel closes the dialog. OK tries SetCurIP, and a failure returns without a
				// message.
				if (MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
				{
					Close();
					return;
				}
				if (!LocalNetWork.SetCurIP())
				{
					return;
				}
			}
			Application.DoEvents();
			progressBar1.Style = ProgressBarStyle.Marquee;
			Application.DoEvents();
			ConstPara.CurSocket.ClientIP = new IPAddress(ConstPara.CurIP);
			ConstPara.CurSocket.SendMessage(GenerateData.pGetQueryFrame());
			SystemAPI.GetPrivateProfileString("ExportFrom", "Export_Make_Text", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
			statusText = stringBuilder.ToString();
			label1.Text = statusText;
			// The serializer is given this form and produces separate header and data byte arrays.
			// The header goes out first in its own frame.
			ConstPara.C_SendData = new LedFileSerial(ConstPara.C_FileHeaer, ConstPara.C_FileData, ConstPara.C_UnitConfig, this);
			ConstPara.C_SendData.F60XGetLedFileSerialBytes();
			byte[] headerBytes = ConstPara.C_SendData.HeaderBytes;
			byte[] dataBytes = ConstPara.C_SendData.DataBytes;
			int dataLength = dataBytes.Length;
			progressBar1.Style = ProgressBarStyle.Blocks;
			ConstPara.CurSocket.SendMessage(GenerateData.pGetScreenFrame(headerBytes));
			startTick = Environment.TickCount;
			// Waits up to 3000 ms for the query reply. On timeout the user sees a message and the
			// method returns with the dialog still open.
			while (!WinMainForm.psendQuery)
			{
				if (Environment.TickCount - startTick > 3000)
				{
					break;
				}
				Application.DoEvents();
			}
			if (!WinMainForm.psendQuery)
			{
				SystemAPI.GetPrivateProfileString("CartForm", "Cart_Info_Text", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
				caption = stringBuilder.ToString();
				SystemAPI.GetPrivateProfileString("Message", "Message_Timeout", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
				message = stringBuilder.ToString();
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				base.Cursor = Cursors.Default;
				return;
			}
			// The reply version is bytes 7 to 14 of the received buffer, one char per byte. Only
			// the first four characters are compared with the file header's version.
			string version = "";
			version += (char)WinMainForm.receiveBytes[7];
			version += (char)WinMainForm.receiveBytes[8];
			version += (char)WinMainForm.receiveBytes[9];
			version += (char)WinMainForm.receiveBytes[10];
			version += (char)WinMainForm.receiveBytes[11];
			version += (char)WinMainForm.receiveBytes[12];
			version += (char)WinMainForm.receiveBytes[13];
			version += (char)WinMainForm.receiveBytes[14];
			DialogResult dialogResult = DialogResult.OK;
			// A mismatch only warns. Any answer other than OK closes the dialog before packets are
			// sent.
			if (version.Substring(0, 4) != new string(ConstPara.C_FileHeaer.FileHeaderVersion).Substring(0, 4))
			{
				SystemAPI.GetPrivateProfileString("UpdateForm", "Send_Version_Text", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
				dialogResult = UserAPI.ShowWarning(stringBuilder.ToString());
				if (dialogResult != DialogResult.OK)
				{
					Close();
					return;
				}
			}
			startTick = Environment.TickCount;
			// A second 3000 ms wait, this time for the setup acknowledgement of the header frame.
			while (!WinMainForm.psendSetup1)
			{
				if (Environment.TickCount - startTick > 3000)
				{
					break;
				}
				Application.DoEvents();
			}
			if (!WinMainForm.psendSetup1)
			{
				SystemAPI.GetPrivateProfileString("CartForm", "Cart_Info_Text", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
				caption = stringBuilder.ToString();
				SystemAPI.GetPrivateProfileString("Message", "Message_Timeout", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
				message = stringBuilder.ToString();
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				base.Cursor = Cursors.Default;
				return;
			}
			WinMainForm.psendSetupover2 = false;
			WinMainForm.psendSetupErr2 = false;
			WinMainForm.psendSetup1 = false;
			int packetSize = 1024;
			// This is a ceiling division. For example, 2500 bytes gives 2 full packets plus 1
			// partial packet, so 3.
			int packetCount = dataLength / packetSize;
			if (dataLength % packetSize != 0)
			{
				packetCount++;
			}
			progressBar1.Maximum = packetCount;
			progressBar1.Value = 0;
			// The total packet count is sent in every program frame as four little-endian bytes.
			byte[] countBytes = new byte[4];
			countBytes[0] = (byte)packetCount;
			countBytes[1] = (byte)(packetCount >> 8);
			countBytes[2] = (byte)(packetCount >> 16);
			countBytes[3] = (byte)(packetCount >> 24);
			SystemAPI.GetPrivateProfileString("UpdateForm", "Send_Ing_Text", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
			statusText = stringBuilder.ToString();
			label1.Text = statusText;
			int timeoutCount = 0;
			ConstPara.CurSocket.OpenClient();
			int packetIndex = 0;
			int size;
			byte[] packet;
			// packetIndex is never incremented locally. After each acknowledgement it is replaced
			// by the packet number the reply reported, so the reply decides the next packet. After
			// a 1000 ms timeout, the same index is sent again and timeoutCount grows.
			while (packetIndex < packetCount)
			{
				size = packetSize;
				packet = new byte[size];
				progressBar1.Value = packetIndex;
				if (_isinterrupt)
				{
					break;
				}
				// This is true only for the last, short packet. With 2500 bytes, index 2 gives
				// 2500 − 3072 < 0, so the packet shrinks to 2500 − 2048 = 452 bytes.
				if (dataLength - (packetIndex + 1) * packetSize < 0)
				{
					packet = new byte[dataLength - packetIndex * packetSize];
				}
				Array.Copy(dataBytes, packetIndex * packetSize, packet, 0, packet.Length);
				WinMainForm.psendSetupover2 = false;
				WinMainForm.psendSetupErr2 = false;
				WinMainForm.psendSetup2 = false;
				ConstPara.CurSocket.SendClientData(GenerateData.pGetProgramFrame(countBytes, WinMainForm.ppackageNum, packet));
				startTick = Environment.TickCount;
				while (!WinMainForm.psendSetup2)
				{
					if (Environment.TickCount - startTick > 1000)
					{
						break;
					}
					Application.DoEvents();
				}
				// The "over" flag ends the loop early and falls through to the completion display
				// below.
				if (WinMainForm.psendSetupover2)
				{
					break;
				}
				// A reported error aborts the transfer. It closes the client connection that was
				// opened before the loop and shows the message.
				if (WinMainForm.psendSetupErr2)
				{
					SystemAPI.GetPrivateProfileString("CartForm", "Cart_Info_Text", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
					caption = stringBuilder.ToString();
					SystemAPI.GetPrivateProfileString("OtherWForm", "OtherWForm_Str14", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
					message = stringBuilder.ToString();
					MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					base.Cursor = Cursors.Default;
					ConstPara.CurSocket.CloseClient();
					return;
				}
				if (!WinMainForm.psendSetup2)
				{
					timeoutCount++;
				}
				else
				{
					// This rebuilds the little-endian packet number. For example, bytes [3,0,0,0]
					// give index 3, so packet 3 is sent next.
					packetIndex = WinMainForm.ppackageNum[0];
					packetIndex += WinMainForm.ppackageNum[1] << 8;
					packetIndex += WinMainForm.ppackageNum[2] << 16;
					packetIndex += WinMainForm.ppackageNum[3] << 24;
					// Each packet is 1024 bytes, so the counts are shown as KBytes.
					label1.Text = string.Concat(new string[5]
					{
						finishText,
						packetIndex.ToString(),
						"/",
						packetCount.ToString(),
						"(KBytes)"
					});
				}
			}
			// Reached when the index reaches the count, when the over flag is seen, or when an
			// interrupt breaks the loop. Each case sets the bar and label to the full count.
			ConstPara.CurSocket.CloseClient();
			SystemAPI.GetPrivateProfileString("OtherWForm", "OtherWForm_Str15", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
			statusText = stringBuilder.ToString();
			progressBar1.Value = packetCount;
			label1.Text = string.Concat(new string[5]
			{
				finishText,
				packetCount.ToString(),
				"/",
				packetCount.ToString(),
				"(KBytes)"
			});
			// The title becomes the finished text, and the button is relabelled as a close button.
			// Its click handler still sets the interrupt flag and closes the dialog.
			Text = statusText;
			SystemAPI.GetPrivateProfileString("Button", "Const_Close_btn", "unknow", stringBuilder, stringBuilder.Capacity, ConstPara.LanguageFile);
			statusText = stringBuilder.ToString();
			button1.Text = statusText;
		}

		/// <summary>
		/// The flag is set before Close, so a loop still running inside DoEvents sees it on its
		/// next iteration.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			_isinterrupt = true;
			Close();
		}

		/// <summary>
		/// Sending starts from Shown rather than the constructor, so the dialog is already visible
		/// while the synchronous transfer runs.
		/// </summary>
		private void ProgressFrom_Shown(object sender, EventArgs e)
		{
			if (_sendType != 0)
			{
				return;
			}
			Application.DoEvents();
			progressBar1.Style = ProgressBarStyle.Marquee;
			SendMessage();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the three controls with placeholder texts that LoadLanguage and SendMessage later
		/// replace. It also wires the click and Shown handlers that drive the transfer.
		/// </summary>
		private void InitializeComponent()
		{
			label1 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.button1 = new System.Windows.Forms.Button();
			base.SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(36, 27);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(53, 12);
			label1.TabIndex = 0;
			label1.Text = "发送进度";
			this.progressBar1.Location = new System.Drawing.Point(38, 58);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(364, 23);
			this.progressBar1.TabIndex = 1;
			this.button1.Location = new System.Drawing.Point(327, 108);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "中断";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(button1_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(451, 153);
			base.ControlBox = false;
			base.Controls.Add(this.button1);
			base.Controls.Add(this.progressBar1);
			base.Controls.Add(label1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "ProgressFrom";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "正在发送...";
			base.Shown += new System.EventHandler(ProgressFrom_Shown);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
