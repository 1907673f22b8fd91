using System;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 网络命令 (通讯模式 2): the steps ClearProForm takes for its command — find the card, move
    /// it into this computer's network when the user agrees, send one frame, wait for the
    /// card's reply flag (set by WinMainForm.BscoketResolve) — for the other network dialogs.
    /// </summary>
    internal static class NetCommand
    {
        public static string Lang(string section, string key)
        {
            StringBuilder tmpStr = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString(section, key, "unknow", tmpStr, tmpStr.Capacity, ConstPara.LanguageFile);
            return tmpStr.ToString();
        }

        /// <summary>
        /// 查找控制卡: searches again when an address is missing or the card no longer answers.
        /// False when no card was found (plabel says so) or the user would not move the card
        /// into this network (the dialog closes).
        /// </summary>
        public static bool FindCard(Form powner, Label plabel)
        {
            IPAddress curClientIP = new IPAddress(ConstPara.CurIP);
            if ((ConstPara.LocalIP == null) || (ConstPara.LocalIP.Address == 0) ||
                (ConstPara.LocalSubnet == null) || (ConstPara.LocalSubnet.Address == 0) ||
                (curClientIP.Address == 0) || (!LocalNetWork.ReQueryCurNet()))
            {
                LocalNetWork.QueryCurNet();
            }
            curClientIP = new IPAddress(ConstPara.CurIP);
            if ((curClientIP.Address == 0) || (ConstPara.LocalIP == null) || (ConstPara.LocalIP.Address == 0) ||
                (ConstPara.LocalSubnet == null) || (ConstPara.LocalSubnet.Address == 0))
            {
                plabel.Text = Lang("OtherWForm", "OtherWForm_Str2");
                return false;
            }
            long netAddr = curClientIP.Address & new IPAddress(ConstPara.CurMask).Address;
            long localNetAddr = ConstPara.LocalIP.Address & ConstPara.LocalSubnet.Address;
            if (localNetAddr != netAddr)
            {
                if (MessageBox.Show(Lang("OtherWForm", "OtherWForm_Str3"), Lang("CartForm", "Cart_Info_Text"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                {
                    powner.Close();
                    return false;
                }
                if (!LocalNetWork.SetCurIP())
                {
                    plabel.Text = Lang("OtherWForm", "OtherWForm_Str2");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 发送一帧 to the card found
        /// </summary>
        public static void Send(byte[] pframe)
        {
            ConstPara.CurSocket.LocalIP = ConstPara.LocalIP;
            ConstPara.CurSocket.ClientIP = new IPAddress(ConstPara.CurIP);
            ConstPara.CurSocket.OpenClient();
            ConstPara.CurSocket.SendClientData(pframe);
            ConstPara.CurSocket.CloseClient();
        }

        /// <summary>
        /// 发送一帧并等待回复: preply is one of WinMainForm's reply flags, cleared before the
        /// send so that only a reply to this frame ends the wait (pwait ms).
        /// </summary>
        public static bool SendWait(byte[] pframe, ref bool preply, int pwait)
        {
            preply = false;
            Send(pframe);
            int tickCount = Environment.TickCount;
            while (!preply && (Environment.TickCount - tickCount) <= pwait)
            {
                Application.DoEvents();
            }
            bool replied = preply;
            preply = false;
            return replied;
        }

        /// <summary>
        /// 发送命令: finds the card, sends the frame and shows the outcome as ClearProForm does
        /// (Send_Ing_Text, then Export_Finish_Text with a full progress bar, or Message_Timeout).
        /// </summary>
        public static bool SendCommand(Form powner, Label plabel, ProgressBar pbar, Button psend, byte[] pframe, ref bool preply)
        {
            pbar.Value = 0;
            if (!FindCard(powner, plabel))
            {
                return false;
            }
            psend.Enabled = false;
            plabel.Text = Lang("UpdateForm", "Send_Ing_Text");
            pbar.Value = 30;
            bool replied = SendWait(pframe, ref preply, 3000);
            psend.Enabled = true;
            if (!replied)
            {
                plabel.Text = Lang("Message", "Message_Timeout");
                return false;
            }
            plabel.Text = Lang("ExportFrom", "Export_Finish_Text");
            pbar.Value = 100;
            return true;
        }
    }
}
