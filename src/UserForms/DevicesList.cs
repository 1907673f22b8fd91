/*
 * Lets the user search the local network for control cards, pick one from the list, and send
 * programs to it. The search discards the previous results (LocalNetWork.LinkIPList) and starts a
 * query. It then keeps the window responsive for a fixed wait while replies arrive, and lists
 * whatever has been collected. Sending copies the chosen card's addresses and the matching local
 * address into the shared ConstPara values before ProgressFrom is opened. Those values must be set
 * before the dialog opens.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 发送到Sock: lists the cards that answer the network search (LocalNetWork.LinkIPList);
    /// the one chosen becomes the current card (ConstPara.CurIP..., reached through the local
    /// address that found it) and the programs go to it through ProgressFrom.
    /// </summary>
    public partial class DevicesList : Form
    {
        /// <summary>
        /// The search stops waiting at the first reply: the other cards get this many ms more
        /// </summary>
        private const int AnswerWait = 500;

        public DevicesList()
        {
            InitializeComponent();
        }

        public void LoadLanguage()
        {
            this.Font = ConstPara.AppFont;
            this.Text = NetCommand.Lang("OtherWForm", "OtherWForm_Str24");
            IPcol.Text = NetCommand.Lang("DevicesList", "Devices_IP_Text");
            Maskcol.Text = NetCommand.Lang("DevicesList", "Devices_Mask_Text");
            Gatewaycol.Text = NetCommand.Lang("DevicesList", "Devices_Gateway_Text");
            MACcol.Text = NetCommand.Lang("DevicesList", "Devices_MAC_Text");
            Versioncol.Text = NetCommand.Lang("DevicesList", "Devices_Version_Text");
            Searchbtn.Text = NetCommand.Lang("DevicesList", "Devices_Search_btn");
            Sendbtn.Text = NetCommand.Lang("MainForm", "Sendtsb_Text");
            Closebtn.Text = NetCommand.Lang("Button", "Const_Close_btn");
        }

        /// <summary>
        /// 搜索控制卡: a new list each search, filled by WinMainForm.BscoketResolve's 0xC6 replies
        /// </summary>
        private void Searchbtn_Click(object sender, EventArgs e)
        {
            // Clearing the list and disabling Send keeps a result from an earlier search from
            // being sent. Send is enabled again only through a new selection.
            Deviceslvw.Items.Clear();
            Sendbtn.Enabled = false;
            Searchbtn.Enabled = false;
            Infolbl.Text = NetCommand.Lang("OtherWForm", "OtherWForm_Str12");
            // Lets the status label repaint before the wait loop starts.
            Application.DoEvents();
            // Reset to null so that a null after the wait means no card answered.
            LocalNetWork.LinkIPList = null;
            LocalNetWork.QueryCurNet();
            int tickCount = Environment.TickCount;
            // The subtraction stays correct even when TickCount wraps past int.MaxValue. The loop
            // runs about 500 ms and calls DoEvents throughout so the window keeps processing
            // messages.
            while ((Environment.TickCount - tickCount) <= AnswerWait)
            {
                Application.DoEvents();
            }
            if (LocalNetWork.LinkIPList != null)
            {
                // Iterates over a copy, so a reply that arrives while the items are being built
                // cannot change the collection under the foreach.
                foreach (LocalNetWork.LinkIPStruct link in LocalNetWork.LinkIPList.ToArray())
                {
                    // The columns follow the headers set in LoadLanguage. The MAC is shown as
                    // hyphen-separated hex pairs, such as 00-1A-2B-3C-4D-5E.
                    ListViewItem item = new ListViewItem(new string[] {
                        new IPAddress(link.linkdevice.dipaddr).ToString(),
                        new IPAddress(link.linkdevice.dipsubnet).ToString(),
                        new IPAddress(link.linkdevice.dipgateway).ToString(),
                        BitConverter.ToString(link.linkdevice.dipMAC),
                        link.linkdevice.dver });
                    // Sendbtn_Click reads the search result back from this Tag.
                    item.Tag = link;
                    Deviceslvw.Items.Add(item);
                }
            }
            // Send stays disabled here even when cards were found, until the user selects a row.
            Infolbl.Text = Deviceslvw.Items.Count > 0 ? string.Empty : NetCommand.Lang("OtherWForm", "OtherWForm_Str13");
            Searchbtn.Enabled = true;
        }

        private void Deviceslvw_SelectedIndexChanged(object sender, EventArgs e)
        {
            Sendbtn.Enabled = Deviceslvw.SelectedItems.Count > 0;
        }

        /// <summary>
        /// 发送节目 to the card chosen
        /// </summary>
        private void Sendbtn_Click(object sender, EventArgs e)
        {
            // Safe to index because Send is enabled only while a row is selected.
            LocalNetWork.LinkIPStruct link = (LocalNetWork.LinkIPStruct)Deviceslvw.SelectedItems[0].Tag;
            ConstPara.LocalIP = IPAddress.Parse(link.linklocal.ipaddr);
            ConstPara.LocalSubnet = IPAddress.Parse(link.linklocal.ipsubnet);
            // Copies into the existing ConstPara arrays instead of replacing them, so each
            // destination must be at least as long as its source.
            link.linkdevice.dipaddr.CopyTo(ConstPara.CurIP, 0);
            link.linkdevice.dipsubnet.CopyTo(ConstPara.CurMask, 0);
            link.linkdevice.dipgateway.CopyTo(ConstPara.CurGateway, 0);
            link.linkdevice.dipMAC.CopyTo(ConstPara.CurMAC, 0);
            try
            {
                ProgressFrom f = new ProgressFrom();
                f.LoadLanguage();
                f.ShowDialog(this);
            }
            catch
            {
                UserAPI.ShowError(UserAPI.UserErrorType.User, NetCommand.Lang("Message", "Message_ExportErr"));
            }
        }

        private void Closebtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
