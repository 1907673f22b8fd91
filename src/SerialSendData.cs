// SCAFFOLD: declarations only, replaced by the issue that writes this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using TelveNo.F60;

namespace TelveNo.F60
{
    public class SerialSendData : TelveNo.F60.ComF60
    {
        public delegate void TimeOutEventHandle();
        public event TimeOutEventHandle TimeOutEvent;
        public SerialSendData(int baudRate) { }
        public bool SInterrupt { get; set; }
        public bool IsCommunication { get; set; }
        public int CardFrameType { get; set; }
        public bool TstResultW { get { throw new NotImplementedException(); } }
        public bool ReSerialSendData(string portName) { throw new NotImplementedException(); }
        public void CloseSerPort() { throw new NotImplementedException(); }
        public bool TstCmdFrame(bool pflag) { throw new NotImplementedException(); }
        public bool TimeCmdFrame(uint times, bool pflag) { throw new NotImplementedException(); }
        public bool OnOffCmdFrame(ONOFFType poper, bool pflag) { throw new NotImplementedException(); }
        public bool TimingCmdFrame(byte[] timingbytes, bool pflag) { throw new NotImplementedException(); }
        public bool LightCmdFrame(byte[] lightbytes, bool pflag) { throw new NotImplementedException(); }
        public bool WriteMobileFrame(bool pflag) { throw new NotImplementedException(); }
        public bool _SerPort_DataSend(Label plabel, LedFileSerial pdata) { throw new NotImplementedException(); }
        public bool _SerPort_DataSend(Label plabel, LedFileSerial pdata, bool pflag) { throw new NotImplementedException(); }
        public bool _SerPort_DataSendU1(Label plabel, LedFileSerial pdata) { throw new NotImplementedException(); }
    }
}
