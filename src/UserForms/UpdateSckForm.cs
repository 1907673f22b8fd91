using System;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 固件升级 (通讯模式 2) with the chosen *.bin file over the network: the card found as
    /// ClearProForm finds it, 0x3B (升级, to the card's MAC; the program has no reply for it), then
    /// 0x22 with the number of packages (reply sendSetup1), the file in packages of PackageLen
    /// bytes with 0x23, each numbered (the reply, sendSetup2, names the package the card wants
    /// next: packageNum), and 0x24 at the end (reply sendSetup3). A package is sent again when
    /// it goes unanswered or the card asks for it again, PackageRetry times in a row at most.
    /// </summary>
    public class UpdateSckForm : UpdateSerForm
    {
        /// <summary>
        /// 每包数据的字节数 (GenerateData.GetSetup2)
        /// </summary>
        private const int PackageLen = 512;

        /// <summary>
        /// 重发: how many times in a row a package may go unanswered or be asked for again
        /// </summary>
        private const int PackageRetry = 3;

        protected override void SendFile(byte[] pfile)
        {
            if (!NetCommand.FindCard(this, Infolbl))
            {
                return;
            }
            Infolbl.Text = NetCommand.Lang("UpdateForm", "Send_Ing_Text");
            byte[] mac = (byte[])ConstPara.CurMAC.Clone();
            int count = (pfile.Length + PackageLen - 1) / PackageLen;
            Sendpgb.Maximum = count;
            NetCommand.Send(GenerateData.pGetUpgradeFrame(mac));
            bool replied = NetCommand.SendWait(GenerateData.GetSetup1(mac, BitConverter.GetBytes(count)), ref WinMainForm.sendSetup1, 3000);
            int index = 0;
            int retry = 0;
            while (replied && index < count)
            {
                byte[] package = new byte[Math.Min(PackageLen, pfile.Length - index * PackageLen)];
                Array.Copy(pfile, index * PackageLen, package, 0, package.Length);
                int next = index;
                if (NetCommand.SendWait(GenerateData.GetSetup2(mac, package, BitConverter.GetBytes(index)), ref WinMainForm.sendSetup2, 1000))
                {
                    next = BitConverter.ToInt32(WinMainForm.packageNum, 0);
                }
                if (next > index)
                {
                    retry = 0;
                }
                else
                {
                    replied = ++retry <= PackageRetry;
                }
                index = next;
                Sendpgb.Value = Math.Min(index, count);
            }
            if (replied && NetCommand.SendWait(GenerateData.GetSetup3(mac), ref WinMainForm.sendSetup3, 3000))
            {
                Sendpgb.Value = count;
                Infolbl.Text = NetCommand.Lang("OtherWForm", "OtherWForm_Str15");
            }
            else
            {
                Infolbl.Text = NetCommand.Lang("Message", "Message_Timeout");
            }
        }
    }
}
