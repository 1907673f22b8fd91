/*
 * Drives a display card through a ZigBee module over a serial port, speaking a framed binary
 * protocol. The command methods each build a frame with the same layout and additive checksum,
 * then loop: write it, call CommRetry, and stop once the matching reply flag is set or the retry
 * count or sendInterrupt ends the loop. Bytes arrive through ZigBeeF60_DataReceived, which Open
 * subscribes; it finds the two-byte header, collects one frame into _rxData and sets _rxEnd.
 * CommRetry waits for _rxEnd, checks the checksum and, by the reply codes, sets the module query
 * fields and the per-command flags that the senders poll.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelveNo.F60
{
    public class ZigBeeF60 : TELVENOZigBee
    {
         #region  enum define
        /// <summary>
        /// Protocol limits: MaxFramesAsk is the highest frame-ask count accepted from an Rx_Act
        /// reply, and FrameHeader is the two-byte prefix matched on receive and written at bytes 1
        /// and 2 of every sent frame.
        /// </summary>
        internal const int MaxFrameLen = 80;
        public const int MaxFramesAsk = 10;
        internal static readonly byte[] FrameHeader = { 0x46, 0x57 };
        /// <summary>
        /// Module reply codes, matched against bytes 0 and 1 of a received frame read as a
        /// big-endian 16-bit value.
        /// </summary>
        internal enum MainModule
        {
            RTX_Query = 0x0002,
            RTX_QueryAddress64 = 0x0006,
            RTX_ID = 0x0101,
            RTX_Address = 0x0102,
            RTX_Key = 0x0104,
            RTX_ReStart = 0x0180,
        };
        /// <summary>
        /// Wraps a byte buffer of the given size.
        /// </summary>
        internal struct AskBuffers
        {
            public byte[] AskBytes;
            public AskBuffers(int num)
            {
                AskBytes = new byte[num];
            }
        }
        /// <summary>
        /// Card command codes written at byte 10 of a sent frame; each reply code in FrameRxCmd is
        /// the request code with the top bit set, for example Tx_SConf 0x02 and Rx_SConf 0x82,
        /// Tx_Timing 0x10 and Rx_Timing 0x90.
        /// </summary>
        internal enum FrameTxCmd
        {
            Tx_Tst = 0x01,
            Tx_SConf,
            Tx_Conf,
            Tx_SAct,
            Tx_Act = 0x85,
            Tx_ActAsk = 0x05,
            Tx_End,
            Tx_Time,
            Tx_Light,
            Tx_OnOff,
            Tx_Clear,
            Tx_Timing = 0x10,
            Tx_ChipId,
            Tx_CurAct,
            Tx_AskFrame,
        }

        /// <summary>
        /// 0x0201 is split across the frame: low byte 0x01 at byte 4 and high byte 0x02 at byte 6,
        /// with the length byte between them.
        /// </summary>
        internal enum FrameTxCmdTran
        {
            Tx_Tran = 0x0201,
        }

        /// <summary>
        /// Addressing mode written at byte 3; every sender in this class uses Tx_Type_PtoPs, value
        /// 2.
        /// </summary>
        internal enum FrameTxCmdType
        {
            Tx_Type_Radio = 0,
            Tx_Type_Group,
            Tx_Type_PtoPs,
            Tx_Type_PtoPd,
        }

        /// <summary>
        /// Card reply codes, matched against byte 5 of a received frame in CommRetry's second
        /// switch.
        /// </summary>
        internal enum FrameRxCmd
        {
            Rx_Tst = 0x81,
            Rx_SConf,
            Rx_Conf,
            Rx_SAct,
            Rx_Act,
            Rx_End,
            Rx_Time,
            Rx_Light,
            Rx_OnOff,
            Rx_Clear,
            Rx_Timing = 0x90,
            Tx_ChipId,
            Rx_AskFrame = 0x93,
        };

        #endregion

        #region 模块主命令主动查询字段
        /// <summary>
        /// Values parsed from an RTX_Query reply; _ResultModuleQuery is set only when both status
        /// bytes after them are zero.
        /// </summary>
        private bool _ResultModuleQuery;
        private ushort _QueryID;
        private byte _QueryChannel;
        private byte _QueryType;
        private ushort _QueryPAddress16;
        private byte[] _QueryPAddress64 = new byte[8];
        private ushort _QueryCAddress;
        private ushort _QueryCAddress16;
        public ushort QueryID
        {
            get { return _QueryID; }
        }
        public byte QueryChannel
        {
            get { return _QueryChannel; }
        }
        public byte QueryType
        {
            get { return _QueryType; }
        }
        public ushort QueryPAddress16
        {
            get { return _QueryPAddress16; }
        }
        public byte[] QueryPAddress64
        {
            get { return _QueryPAddress64; }
        }
        public ushort QueryCAddress
        {
            get { return _QueryCAddress; }
        }
        public ushort QueryCAddress16
        {
            get { return _QueryCAddress16; }
        }
        #endregion

        #region 控制卡通信字段
        /// <summary>
        /// Destination address, written big-endian at bytes 7 and 8 by all senders except
        /// ProgramCmdFrame.
        /// </summary>
        protected ushort _destAddress = 0x0002;
        protected bool _adjustTime = false;
        protected bool _manualOnOff = false;
        protected bool _timingOnOff = false;
        protected bool _setLight = false;
        protected bool _clearFlash = false;
        protected bool _tstConnection = false;
        protected bool _startConfig = false;
        protected bool _commConfig = false;
        protected bool _startProgram = false;
        protected bool _commProgram = false;
        protected bool _commEnd = false;

        /// <summary>
        /// Receive state: _isHeader is false while matching FrameHeader and true while collecting a
        /// body into _rxData, and _headerNum counts header bytes matched or body bytes stored,
        /// depending on _isHeader.
        /// </summary>
        private bool _isHeader = false;
        private bool _rxEnd = false;
        private int _headerNum = 0;
        private int _rxFrameLen = 0;
        /// <summary>
        /// Sequence byte written twice per frame, at bytes 9 and 11; it is a byte, so incrementing
        /// past 255 wraps to 0.
        /// </summary>
        protected byte _dataFrameIndex = 0x01;
        private byte[] _rxData = new byte[255];

        private AskBuffers[] MaxFramesBuffers = new AskBuffers[MaxFramesAsk];

        private bool _SerPortAsk = false;
        /// <summary>
        /// _retryNumber 3 allows up to four writes per command, since the counter starts at 0 and
        /// the loop runs while it is at most 3; _retryWait is in milliseconds and bounds both the
        /// send and the reply wait in CommRetry.
        /// </summary>
        private int _retryCurNum = 1;
        protected int _retryNumber = 3;
        protected int _retryWait = 500;
        #endregion

        /// <summary>
        /// Set by CommRetry when a module reply of that kind arrives at all; the _Result fields
        /// record whether that reply reported success.
        /// </summary>
        private bool _ModuleQuery = false;
        private bool _ModuleID = false;
        private bool _ModuleAddress = false;
        private bool _ModuleKey = false;
        private bool _ModuleCtoP = false;
        private bool _ModuleAddress64 = false;

        /// <summary>
        /// Byte 8 of the last Rx_Act or Rx_AskFrame reply.
        /// </summary>
        int FrameAskResult;

        #region 模块配置信息查询
        private bool _ResultModuleID = false;
        private bool _ResultModuleAddress = false;
        private bool _ResultModuleKey = false;
        #endregion

        #region 构造函数
        /// <summary>
        /// Constructor
        /// </summary>
        public ZigBeeF60()
        { }        
        /// <summary>
        /// Constructor
        /// </summary>
        public ZigBeeF60(System.ComponentModel.IContainer container)
            : base(container)
        {  }
        /// <summary>
        /// Constructor
        /// </summary>
        public ZigBeeF60(string portName)
            : base(portName)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        public ZigBeeF60(string portName, int baudRate)
            : base(portName, baudRate)
        { }
        #endregion

        #region --  打开／关闭串口

        /// <summary>
        /// 打开串口
        /// </summary>
        public void Open()
        {
            // The handler is attached after the port opens; each call adds another subscription,
            // so calling Open twice without Close makes every byte be read by two handlers.
            base.Open();
            DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(ZigBeeF60_DataReceived);
        }
        /// <summary>
        /// 关闭串口
        /// </summary>
        public void Close()
        {
            // Detaching first stops the handler from running against a port that is being closed.
            DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(ZigBeeF60_DataReceived);
            base.Close();
        }
        #endregion

        #region -- 串口数据接收事件
        /// <summary>
        /// Runs a two-state parser one byte at a time: header matching, then body collection into
        /// _rxData, where bytes 0 and 1 hold the reply code, byte 2 the length, then that many data
        /// bytes and one checksum byte.
        /// </summary>
        protected void ZigBeeF60_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            while (this.BytesToRead > 0)
            {
                System.Windows.Forms.Application.DoEvents();

                byte value = (byte)this.ReadByte();
                if (_isHeader)
                {
                    // Body bytes are stored from index 0, since _headerNum was reset to 0 when the
                    // header matched.
                    _rxData[_headerNum++] = value;
                    if (_headerNum == 3)
                    {
                        // On the third stored byte (the length), the expected body size becomes
                        // length plus one for the checksum; length 0x14 gives 21.
                        _rxFrameLen = value + 1;
                        // Lengths of 251 or more cannot fit in the 255-byte buffer with the three
                        // leading bytes, so the frame is dropped, the parser resets and pending
                        // input is discarded.
                        if (_rxFrameLen >= _rxData.Length - 3)
                        {
                            _headerNum = 0;
                            _isHeader = false;
                            _rxData.Initialize();
                            this.DiscardInBuffer();
                            return;
                        }
                    }
                    // Completes after three leading bytes plus length plus checksum: length 20
                    // stops after 24 bytes, indices 0 to 23, with the checksum at 23.
                    if (_headerNum >= _rxFrameLen + 3)
                    {
                        _rxEnd = true;
                        _headerNum = 0;
                        _isHeader = false;
                        // Any bytes already buffered after a complete frame are discarded, so only
                        // one frame is held per CommRetry.
                        this.DiscardInBuffer();
                        return;
                    }
                }
                else
                {
                    // A mismatch resets matching to the first header byte; the mismatching byte
                    // itself is not tested again as a possible first header byte.
                    if (value == FrameHeader[_headerNum])
                    {
                        _headerNum++;
                    }
                    else
                    {
                        _headerNum = 0;
                    }
                    // Both header bytes matched: switch to collecting and reuse _headerNum as the
                    // write index into _rxData.
                    if (_headerNum >= 2)
                    {
                        _isHeader = true;
                        _headerNum = 0;
                    }
                }
            }
        }
        #endregion

        #region -- 控制卡参数通信
        /// <summary>
        /// 控制卡的重发过程
        /// </summary>
        protected virtual void CommRetry()
        {
            // Waits for the output buffer to drain and throws TimeoutException after _retryWait
            // ms; the exception leaves the calling command's retry loop.
            int pTcik = System.Environment.TickCount;
            while (this.BytesToWrite > 0)
            {
                Application.DoEvents();
                if ((System.Environment.TickCount - pTcik) > _retryWait)
                {
                    throw new System.TimeoutException("send time out");
                }
            }

            pTcik = System.Environment.TickCount;
            // A missing reply is not an error: after _retryWait ms the method returns with no flag
            // set, and the caller sends again.
            while (!_rxEnd)
            {
                Application.DoEvents();
                if ((System.Environment.TickCount - pTcik) > _retryWait)
                {
                    break;
                }
            }

            if (_rxEnd)
            {
                //校验收到的数据
                int lenCnt = _rxData[2] + 3;
                // The checksum is the byte-wrapping sum of _rxData[0] through _rxData[length+2],
                // compared with _rxData[length+3], which is where the receive handler stored the
                // last byte.
                byte volcnt = 0;
                for (int i = 0; i < lenCnt; i++)
                {
                    volcnt += _rxData[i];
                }
                // A checksum mismatch ignores the frame, but _rxEnd is still cleared below.
                if (volcnt == _rxData[lenCnt])
                {
                    // Bytes 0 and 1 form the module reply code, for example 0x01,0x02 gives
                    // 0x0102, RTX_Address; both switches below run on every frame that passes the
                    // checksum.
                    short pRxResult = (short)(_rxData[0] * 256);
                    pRxResult += _rxData[1];
                    switch (pRxResult)
                    {
                        case (int)MainModule.RTX_Query:
                            {
                                // A 0x14-length query reply holds 18 bytes of fields at indices 3
                                // to 20 (ID, channel, type, 16-bit and 64-bit parent addresses,
                                // two more 16-bit addresses, all big-endian) and two status bytes
                                // at 21 and 22.
                                if (_rxData[2] == 0x14)
                                {
                                    int index = 3;

                                    _QueryID = (ushort)(_rxData[index++] * 256);
                                    _QueryID += _rxData[index++];
                                    _QueryChannel = _rxData[index++];
                                    _QueryType = _rxData[index++];
                                    _QueryPAddress16 = (ushort)(_rxData[index++] * 256);
                                    _QueryPAddress16 += _rxData[index++];
                                    for (int i = 0; i < 8; i++)
                                    {
                                        _QueryPAddress64[i] = _rxData[index++];
                                    }
                                    _QueryCAddress = (ushort)(_rxData[index++] * 256);
                                    _QueryCAddress += _rxData[index++];
                                    _QueryCAddress16 = (ushort)(_rxData[index++] * 256);
                                    _QueryCAddress16 += _rxData[index++];

									// The second status byte is read only when the first is 0x00;
									// both must be zero for the query to count as successful.
									if (_rxData[index++] == 0x00)
									{
										if (_rxData[index++] == 0x00)
										{
											_ResultModuleQuery = true;
											_ModuleQuery = true;
										}
									}
                                }
                                _rxData.Initialize();
                            }
                            break;
                        // ID, address and key replies succeed only with length 1 and data byte 1;
                        // the _Module flag is set either way to mark that a reply came.
                        case (int)MainModule.RTX_ID:
                            if (_rxData[2] == 0x01 && _rxData[3] == 0x01)
                            {
                                _ResultModuleID = true;
                            }
                            _ModuleID = true;
                            break;
                        case (int)MainModule.RTX_Address:
                            if (_rxData[2] == 0x01 && _rxData[3] == 0x01)
                            {
                                _ResultModuleAddress = true;
                            }
                            _ModuleAddress = true;
                            break;
                        // 0x104 has the same value as MainModule.RTX_Key.
                        case 0x104:
                            if (_rxData[2] == 0x01 && _rxData[3] == 0x01)
                            {
                                _ResultModuleKey = true;
                            }
                            _ModuleKey = true;
                            break;
                        // An 8-byte reply overwrites the 64-bit address array that QueryPAddress64
                        // returns by reference.
                        case (int)MainModule.RTX_QueryAddress64:
                            if (_rxData[2] == 0x08)
                            {
                                for (int i = 0; i < 8; i++)
                                {
                                    _QueryPAddress64[i] = _rxData[3 + i];
                                }
                                _ModuleAddress64 = true;
                            }
                            break; 
                        // Code 0x0301 is not in MainModule; it needs length 4 and byte 6 equal to
                        // 1.
                        case 0x0301:
                            if (_rxData[2] == 0x04 && _rxData[6] == 0x01)
                            {
                                _ModuleCtoP = true;
                            }
                            break;
                        default:
                            break;
                    }

                    // Byte 5 holds the card reply code, the request code with its top bit set.
                    byte pRxResult2 = _rxData[5];
                    switch (pRxResult2)
                    {
                        case (int)FrameRxCmd.Rx_Tst:
                            AnalyzeTstFrame();
                            _tstConnection = true;
                            break;
                        case (int)FrameRxCmd.Rx_SConf:
                            _startConfig = true;
                            break;
                        case (int)FrameRxCmd.Rx_Conf:
                            _commConfig = true;
                            break;
                        case (int)FrameRxCmd.Rx_SAct:
                            _startProgram = true;
                            break;
                        case (int)FrameRxCmd.Rx_Act:
                            _commProgram = true;
                            // An ask count above MaxFramesAsk (10) clears the flag again, so
                            // ProgramCmdFrame treats the reply as failed and retries; 12 fails, 10
                            // passes.
                            FrameAskResult = _rxData[8];
                            if (FrameAskResult > MaxFramesAsk)
                            {
                                _commProgram = false;
                            }
                            break;
                        case (int)FrameRxCmd.Rx_End:
                            _commEnd = true;
                            break;
                        case (int)FrameRxCmd.Rx_Time:
                            _adjustTime = true;
                            break;
                        case (int)FrameRxCmd.Rx_OnOff:
                            _manualOnOff = true;
                            break;
                        case (int)FrameRxCmd.Rx_Clear:
                            _clearFlash = true;
                            break;
                        case (int)FrameRxCmd.Rx_Light:
                            _setLight = true;
                            break;
                        case (int)FrameRxCmd.Rx_Timing:
                            _timingOnOff = true;
                            break;
                        case (int)FrameRxCmd.Rx_AskFrame:
                            _SerPortAsk = true;
                            FrameAskResult = _rxData[8];
                            break;
                        default:
                            break;
                    }
                }
                // Cleared whether or not the checksum matched, so the next CommRetry waits for a
                // fresh frame.
                _rxEnd = false;
            }
        }

        /// <summary>
        /// Copies 8 bytes from _rxData[8..15] into _HardVersion and 4 bytes from _rxData[16..19]
        /// into _HardCapacity.
        /// </summary>
        protected virtual void AnalyzeTstFrame()
        {
            int index = 8;

            for (int i = 0; i < 8; i++)
            {
                _HardVersion[i] = _rxData[index++];
            }

            for (int i = 0; i < 4; i++)
            {
                _HardCapacity[i] = _rxData[index++];
            }
        }
        #region ---- 校时指令
        /// <summary>
        /// Sends a 4-byte time value to the card and returns true once Rx_Time arrives within the
        /// retries.
        /// </summary>
        public virtual bool TimeCmdFrame(UInt32 times)
        {
            if (_adjustTime)
            {
                _adjustTime = false;
            }

            // Every sender builds bytes 1 to 12 the same way: header, mode, Tx_Tran low byte,
            // length L, Tx_Tran high byte, destination, sequence, command, sequence, data length;
            // byte 0 stays 0.
            _retryCurNum = 0;
            _dataFrameIndex++;
            byte[] timeFrame = new byte[4 + 11 + 3];
            timeFrame[1] = FrameHeader[0];
            timeFrame[2] = FrameHeader[1];
            // Length 11 covers bytes 6 to 16: seven fixed bytes plus four time bytes.
            timeFrame[3] = (byte)FrameTxCmdType.Tx_Type_PtoPs;
            timeFrame[4] = (byte)((int)FrameTxCmdTran.Tx_Tran % 256);
            timeFrame[5] = (byte)(11);
            timeFrame[6] = (byte)((int)FrameTxCmdTran.Tx_Tran >> 8);
            timeFrame[7] = (byte)(_destAddress >> 8);
            timeFrame[8] = (byte)(_destAddress % 256);
            timeFrame[9] = _dataFrameIndex;
            timeFrame[10] = (byte)FrameTxCmd.Tx_Time;
            timeFrame[11] = _dataFrameIndex;

            timeFrame[12] = 4;
            // The time is written little-endian: 0x12345678 becomes 0x78, 0x56, 0x34, 0x12 at
            // bytes 13 to 16.
            byte curByte = (byte)(times % 256);
            timeFrame[13] = curByte;
            curByte = (byte)(times >> 8);
            timeFrame[14] = curByte;
            curByte = (byte)(times >> 16);
            timeFrame[15] = curByte;
            curByte = (byte)(times >> 24);
            timeFrame[16] = curByte;

            // The checksum sums bytes 3 to 5 and then L bytes from byte 6, so bytes 3 through 5+L,
            // wrapping at 256, stored at 6+L; here L is 11, so it lands at byte 17, the last of
            // 18.
            curByte = (byte)(timeFrame[3] + timeFrame[4] + timeFrame[5]);
            int index = 6;
            for (int i = 0; i < timeFrame[5]; i++)
            {
                curByte += timeFrame[index];
                index++;
            }
            timeFrame[index] = curByte;

            // Writes, waits for a reply through CommRetry, and stops early if the acknowledgement
            // flag becomes set or sendInterrupt is raised.
            do
            {
                this.Write(timeFrame, 0, timeFrame.Length);
                CommRetry();
                _retryCurNum++;
            } while ((_retryCurNum <= _retryNumber) && (!this.sendInterrupt) && (!_adjustTime));

            return (_adjustTime);
        }
        #endregion

        #region ---- 手动控制指令
        /// <summary>
        /// Sends one control byte, the ONOFFType value, at byte 13; L is 8, so the checksum is at
        /// byte 14 and byte 15 stays 0.
        /// </summary>
        public virtual bool OnOffCmdFrame(TELVENOCommunication.ONOFFType poper)
        {
            if (_manualOnOff)
            {
                _manualOnOff = false;
            }

            _retryCurNum = 0;
            _dataFrameIndex++;
            byte[] onOffFrame = new byte[4 + 9 + 3];
            onOffFrame[1] = FrameHeader[0];
            onOffFrame[2] = FrameHeader[1];
            onOffFrame[3] = (byte)FrameTxCmdType.Tx_Type_PtoPs;
            onOffFrame[4] = (byte)((int)FrameTxCmdTran.Tx_Tran % 256);     //usart0
            onOffFrame[5] = (byte)(8);
            onOffFrame[6] = (byte)((int)FrameTxCmdTran.Tx_Tran >> 8);      //usart0
            onOffFrame[7] = (byte)(_destAddress >> 8);
            onOffFrame[8] = (byte)(_destAddress % 256);
            onOffFrame[9] = _dataFrameIndex;
            onOffFrame[10] = (byte)FrameTxCmd.Tx_OnOff;
            onOffFrame[11] = _dataFrameIndex;

            onOffFrame[12] = 1;
            onOffFrame[13] = (byte)poper;

            byte curByte = (byte)(onOffFrame[3] + onOffFrame[4] + onOffFrame[5]);
            int index = 6;
            for (int i = 0; i < onOffFrame[5]; i++)
            {
                curByte += onOffFrame[index];
                index++;
            }
            onOffFrame[index] = curByte;

            do
            {
                this.Write(onOffFrame, 0, onOffFrame.Length);
                CommRetry();
                _retryCurNum++;
            } while ((_retryCurNum <= _retryNumber) && (!this.sendInterrupt) && (!_manualOnOff));

            return (_manualOnOff);
        }
        #endregion

        #region ---- 定时控制指令
        public virtual bool TimingCmdFrame(byte[] timingbytes)
        {
            // A null array or any length other than 6 throws ArgumentException before any state
            // changes.
            if ((timingbytes == null) || (timingbytes.Length != 6))
            {
                throw new ArgumentException("timing args fail");
            }

            if (_timingOnOff)
            {
                _timingOnOff = false;
            }

            _retryCurNum = 0;
            _dataFrameIndex++;
            // Six data bytes give L = 13 and a 21-byte buffer; the checksum goes at byte 19 and
            // byte 20 stays 0.
            byte[] timingFrame = new byte[4 + timingbytes.Length + 8 + 3];
            timingFrame[1] = FrameHeader[0];
            timingFrame[2] = FrameHeader[1];
            timingFrame[3] = (byte)FrameTxCmdType.Tx_Type_PtoPs;
            timingFrame[4] = (byte)((int)FrameTxCmdTran.Tx_Tran % 256);
            timingFrame[5] = (byte)(7 + timingbytes.Length);
            timingFrame[6] = (byte)((int)FrameTxCmdTran.Tx_Tran >> 8);
            timingFrame[7] = (byte)(_destAddress >> 8);
            timingFrame[8] = (byte)(_destAddress % 256);
            timingFrame[9] = _dataFrameIndex;
            timingFrame[10] = (byte)FrameTxCmd.Tx_Timing;
            timingFrame[11] = _dataFrameIndex;

            timingFrame[12] = (byte)(timingbytes.Length);
            byte volcnt = (byte)(timingFrame[3] + timingFrame[4] + timingFrame[5]);
            int index = 6;
            timingbytes.CopyTo(timingFrame, 13);

            for (int i = 0; i < timingFrame[5]; i++)
            {
                volcnt += timingFrame[index];
                index++;
            }
            timingFrame[index] = volcnt;

            do
            {
                this.Write(timingFrame, 0, timingFrame.Length);
                CommRetry();
                _retryCurNum++;
            } while ((_retryCurNum <= _retryNumber) && (!this.sendInterrupt) && (!_timingOnOff));

            return (_timingOnOff);
        }
        #endregion

        #region --- 定时起始帧
        /// <summary>
        /// Sends exactly 30 brightness bytes (L = 37, checksum at byte 43) and returns true once
        /// Rx_Light is received.
        /// </summary>
        public virtual bool LightCmdFrame(byte[] lightbytes)
        {
            if ((lightbytes == null) || (lightbytes.Length != 30))
            {
                throw new ArgumentException("light args fail");
            }

            if (_setLight)
            {
                _setLight = false;
            }

            _retryCurNum = 0;
            _dataFrameIndex++;
            byte[] lightFrame = new byte[4 + lightbytes.Length + 8 + 3];
            lightFrame[1] = FrameHeader[0];
            lightFrame[2] = FrameHeader[1];
            lightFrame[3] = (byte)FrameTxCmdType.Tx_Type_PtoPs;
            lightFrame[4] = (byte)((int)FrameTxCmdTran.Tx_Tran % 256);
            lightFrame[5] = (byte)(7 + lightbytes.Length);

            lightFrame[6] = (byte)((int)FrameTxCmdTran.Tx_Tran >> 8);
            lightFrame[7] = (byte)(_destAddress >> 8);
            lightFrame[8] = (byte)(_destAddress % 256);
            lightFrame[9] = _dataFrameIndex;
            lightFrame[10] = (byte)FrameTxCmd.Tx_Light;
            lightFrame[11] = _dataFrameIndex;

            lightFrame[12] = (byte)(lightbytes.Length);
            lightbytes.CopyTo(lightFrame, 13);

            byte curByte = (byte)(lightFrame[3] + lightFrame[4] + lightFrame[5]);
            int index = 6;
            for (int i = 0; i < lightFrame[5]; i++)
            {
                curByte += lightFrame[index];
                index++;
            }
            lightFrame[index] = curByte;

            do
            {
                this.Write(lightFrame, 0, lightFrame.Length);
                CommRetry();
                _retryCurNum++;
            } while ((_retryCurNum <= _retryNumber) && (!this.sendInterrupt) && (!_setLight));

            return (_setLight);
        }
        #endregion

        /// <summary>
        /// Sends Tx_Clear with no data (L = 7, checksum at byte 13) and waits for Rx_Clear.
        /// </summary>
        public virtual bool ClearCmdFrame()
        {
            if (_clearFlash)
            {
                _clearFlash = false;
            }

            _retryCurNum = 0;
            _dataFrameIndex++;
            byte[] clearFrame = new byte[4 + 8 + 3];
            clearFrame[1] = FrameHeader[0];
            clearFrame[2] = FrameHeader[1];
            clearFrame[3] = (byte)FrameTxCmdType.Tx_Type_PtoPs;
            clearFrame[4] = (byte)((int)FrameTxCmdTran.Tx_Tran % 256);
            clearFrame[5] = (byte)7;
            clearFrame[6] = (byte)((int)FrameTxCmdTran.Tx_Tran >> 8);
            clearFrame[7] = (byte)(_destAddress >> 8);
            clearFrame[8] = (byte)(_destAddress % 256);
            clearFrame[9] = _dataFrameIndex;
            clearFrame[10] = (byte)FrameTxCmd.Tx_Clear;
            clearFrame[11] = _dataFrameIndex;

            clearFrame[12] = 0;

            byte curByte = (byte)(clearFrame[3] + clearFrame[4] + clearFrame[5]);
            int index = 6;
            for (int i = 0; i < clearFrame[5]; i++)
            {
                curByte += clearFrame[index];
                index++;
            }
            clearFrame[index] = curByte;

            do
            {
                this.Write(clearFrame, 0, clearFrame.Length);
                CommRetry();
                _retryCurNum++;
            } while ((_retryCurNum <= _retryNumber) && (!this.sendInterrupt) && (!_clearFlash));

            return (_clearFlash);
        }
        #endregion

        #region ---- 起始帧通信
        /// <summary>
        /// Sends the Tx_Tst frame; a matching Rx_Tst reply also fills the hardware version and
        /// capacity through AnalyzeTstFrame.
        /// </summary>
        public bool TstCmdFrame()
        {
            if (_tstConnection)
            {
                _tstConnection = false;
            }

            _retryCurNum = 0;
            // The sequence restarts at 1 here instead of incrementing, so the first command after
            // a test uses 2.
            _dataFrameIndex = 0x01;
            byte[] curBuffer = new byte[4 + 8 + 3];
            curBuffer[1] = FrameHeader[0];
            curBuffer[2] = FrameHeader[1];
            curBuffer[3] = (byte)FrameTxCmdType.Tx_Type_PtoPs;
            curBuffer[4] = (byte)((int)FrameTxCmdTran.Tx_Tran % 256);
            curBuffer[5] = (byte)7;
            curBuffer[6] = (byte)((int)FrameTxCmdTran.Tx_Tran >> 8);
            curBuffer[7] = (byte)(_destAddress >> 8);
            curBuffer[8] = (byte)(_destAddress % 256);
            curBuffer[9] = _dataFrameIndex;
            curBuffer[10] = (byte)FrameTxCmd.Tx_Tst;
            curBuffer[11] = _dataFrameIndex;
            curBuffer[12] = 0;

            byte volcnt = (byte)(curBuffer[3] + curBuffer[4] + curBuffer[5]);
            int index = 6;
            for (int i = 0; i < curBuffer[5]; i++)
            {
                volcnt += curBuffer[index];
                index++;
            }
            curBuffer[index] = volcnt;

            do
            {
                this.Write(curBuffer, 0, curBuffer.Length);
                CommRetry();
                _retryCurNum++;
            } while ((_retryCurNum <= _retryNumber) && (!this.sendInterrupt) && (!_tstConnection));

            return (_tstConnection);
        }


        /// <summary>
        /// Sends Tx_SConf with no data and returns true once Rx_SConf arrives.
        /// </summary>
        protected bool SConfCmdFrame()
        {
            if (_startConfig)
            {
                _startConfig = false;
            }

            _retryCurNum = 0;
            _dataFrameIndex++;
            byte[] curBuffer = new byte[4 + 8 + 3];
            curBuffer[1] = FrameHeader[0];
            curBuffer[2] = FrameHeader[1];
            curBuffer[3] = (byte)FrameTxCmdType.Tx_Type_PtoPs;
            curBuffer[4] = (byte)((int)FrameTxCmdTran.Tx_Tran % 256);    //usart0
            curBuffer[5] = (byte)7;
            curBuffer[6] = (byte)((int)FrameTxCmdTran.Tx_Tran >> 8);      //usart0
            curBuffer[7] = (byte)(_destAddress >> 8);
            curBuffer[8] = (byte)(_destAddress % 256);
            curBuffer[9] = _dataFrameIndex;
            curBuffer[10] = (byte)FrameTxCmd.Tx_SConf;
            curBuffer[11] = _dataFrameIndex;
            curBuffer[12] = 0;

            byte volcnt = (byte)(curBuffer[3] + curBuffer[4] + curBuffer[5]);
            int index = 6;
            for (int i = 0; i < curBuffer[5]; i++)
            {
                volcnt += curBuffer[index];
                index++;
            }
            curBuffer[index] = volcnt;

            do
            {
                this.Write(curBuffer, 0, curBuffer.Length);
                CommRetry();
                _retryCurNum++;
            } while ((_retryCurNum <= _retryNumber) && (!this.sendInterrupt) && (!_startConfig));

            return (_startConfig);
        }

        /// <summary>
        /// Sends headerbytes as the data of a Tx_Conf frame; a null array throws
        /// NullReferenceException at data.Length.
        /// </summary>
        protected bool ConfCmdFrame1(byte[] headerbytes)
        {
            if (_commConfig)
            {
                _commConfig = false;
            }

            _retryCurNum = 0;
            _dataFrameIndex++;
            byte[] data = headerbytes;
            int dataLen = data.Length;

            // The buffer is data length plus 15 bytes; with L = 7 + dataLen the checksum lands at
            // 13 + dataLen and the last byte stays 0.
            byte[] curBuffer = new byte[dataLen + 8 + 7];
            int cbPos = 0;
            curBuffer[1] = FrameHeader[0];
            curBuffer[2] = FrameHeader[1];
            curBuffer[3] = (byte)FrameTxCmdType.Tx_Type_PtoPs;
            curBuffer[4] = (byte)((int)FrameTxCmdTran.Tx_Tran % 256);    //usart0
            // The length byte wraps above 255, so data must stay at or below 248 bytes for the
            // checksum to cover it all.
            curBuffer[5] = (byte)(7 + dataLen);
            curBuffer[6] = (byte)((int)FrameTxCmdTran.Tx_Tran >> 8);      //usart0
            curBuffer[7] = (byte)(_destAddress >> 8);
            curBuffer[8] = (byte)(_destAddress % 256);
            curBuffer[9] = _dataFrameIndex;
            curBuffer[10] = (byte)FrameTxCmd.Tx_Conf;
            curBuffer[11] = _dataFrameIndex;
            curBuffer[12] = (byte)dataLen;

            cbPos = 13;
            for (int i = 0; i < dataLen; i++)
            {
                curBuffer[cbPos] = data[i];
                cbPos++;
            }

            byte volcnt = (byte)(curBuffer[3] + curBuffer[4] + curBuffer[5]);
            cbPos = 6;
            for (int i = 0; i < curBuffer[5]; i++)
            {
                volcnt += curBuffer[cbPos];
                cbPos++;
            }
            curBuffer[cbPos] = volcnt;

            do
            {
                this.Write(curBuffer, 0, curBuffer.Length);
                CommRetry();
                _retryCurNum++;
            } while ((_retryCurNum <= _retryNumber) && (!this.sendInterrupt) && (!_commConfig));

            return (_commConfig);
        }

        /// <summary>
        /// Sends Tx_SAct with no data and waits for Rx_SAct.
        /// </summary>
        protected bool SProgramCmdFrame() 
        {
            if (_startProgram)
            {
                _startProgram = false;
            }

            _retryCurNum = 0;
            _dataFrameIndex++;
            byte[] curBuffer = new byte[4 + 8 + 3];
            curBuffer[1] = FrameHeader[0];
            curBuffer[2] = FrameHeader[1];
            curBuffer[3] = (byte)FrameTxCmdType.Tx_Type_PtoPs;
            curBuffer[4] = (byte)((int)FrameTxCmdTran.Tx_Tran % 256);    //usart0
            curBuffer[5] = (byte)7;
            curBuffer[6] = (byte)((int)FrameTxCmdTran.Tx_Tran >> 8);      //usart0
            curBuffer[7] = (byte)(_destAddress >> 8);
            curBuffer[8] = (byte)(_destAddress % 256);
            curBuffer[9] = _dataFrameIndex;
            curBuffer[10] = (byte)FrameTxCmd.Tx_SAct;
            curBuffer[11] = _dataFrameIndex;
            curBuffer[12] = 0;

            byte volcnt = (byte)(curBuffer[3] + curBuffer[4] + curBuffer[5]);
            int index = 6;
            for (int i = 0; i < curBuffer[5]; i++)
            {
                volcnt += curBuffer[index];
                index++;
            }
            curBuffer[index] = volcnt;

            do
            {
                this.Write(curBuffer, 0, curBuffer.Length);
                CommRetry();
                _retryCurNum++;
            } while ((_retryCurNum <= _retryNumber) && (!this.sendInterrupt) && (!_startProgram));

            return (_startProgram);
        }

        /// <summary>
        /// Sends one block of program data; isask selects Tx_ActAsk (0x05) instead of Tx_Act
        /// (0x85), and success needs an Rx_Act reply whose byte 8 is at most MaxFramesAsk.
        /// </summary>
        protected bool ProgramCmdFrame(byte[] data, bool isask)
        {
            if (_commProgram)
            {
                _commProgram = false;
            }

            _retryCurNum = 0;
            _dataFrameIndex++;

            int cbPos = 0;
            byte[] curBuffer = new byte[data.Length + 8 + 7];
            byte pCmd = (byte)FrameTxCmd.Tx_Act;
            if (isask)
            {
                pCmd = (byte)FrameTxCmd.Tx_ActAsk;
            }
            curBuffer[1] = FrameHeader[0];
            curBuffer[2] = FrameHeader[1];
            curBuffer[3] = (byte)FrameTxCmdType.Tx_Type_PtoPs;
            curBuffer[4] = (byte)((int)FrameTxCmdTran.Tx_Tran % 256);    //usart0
            curBuffer[5] = (byte)(7 + data.Length);
            curBuffer[6] = (byte)((int)FrameTxCmdTran.Tx_Tran >> 8);      //usart0
            // The destination is written as the fixed bytes 0x00, 0x02, which equals the default
            // _destAddress but does not follow later changes to it.
            curBuffer[7] = 0x00; 
            curBuffer[8] = 0x02;
            curBuffer[9] = _dataFrameIndex;
            curBuffer[10] = pCmd;
            curBuffer[11] = _dataFrameIndex;
            curBuffer[12] = (byte)data.Length;
            cbPos = 13;
            for (int i = 0; i < data.Length; i++)
            {
                curBuffer[cbPos] = data[i];
                cbPos++;
            }

            byte volcnt = (byte)(curBuffer[3] + curBuffer[4] + curBuffer[5]);
            cbPos = 6;
            for (int i = 0; i < curBuffer[5]; i++)
            {
                volcnt += curBuffer[cbPos];
                cbPos++;
            }
            curBuffer[cbPos] = volcnt;

            do
            {
                this.Write(curBuffer, 0, curBuffer.Length);
                CommRetry();
                _retryCurNum++;
            } while ((_retryCurNum <= _retryNumber) && (!this.sendInterrupt) && (!_commProgram));

            return (_commProgram);
        }

        /// <summary>
        /// Sends Tx_End with no data and returns true once Rx_End arrives.
        /// </summary>
        protected bool EndCmdFrame()
        {
            if (_commEnd)
            {
                _commEnd = false;
            }

            _retryCurNum = 0;
            _dataFrameIndex++;
            byte[] curBuffer = new byte[4 + 8 + 3];
            curBuffer[1] = FrameHeader[0];
            curBuffer[2] = FrameHeader[1];
            curBuffer[3] = (byte)FrameTxCmdType.Tx_Type_PtoPs;
            curBuffer[4] = (byte)((int)FrameTxCmdTran.Tx_Tran % 256);    //usart0
            curBuffer[5] = (byte)7;
            curBuffer[6] = (byte)((int)FrameTxCmdTran.Tx_Tran >> 8);      //usart0
            curBuffer[7] = (byte)(_destAddress >> 8);
            curBuffer[8] = (byte)(_destAddress % 256);
            curBuffer[9] = _dataFrameIndex;
            curBuffer[10] = (byte)FrameTxCmd.Tx_End;
            curBuffer[11] = _dataFrameIndex;
            curBuffer[12] = 0;

            byte volcnt = (byte)(curBuffer[3] + curBuffer[4] + curBuffer[5]);
            int index = 6;
            for (int i = 0; i < curBuffer[5]; i++)
            {
                volcnt += curBuffer[index];
                index++;
            }
            curBuffer[index] = volcnt;

            do
            {
                this.Write(curBuffer, 0, curBuffer.Length);
                CommRetry();
                _retryCurNum++;
            } while ((_retryCurNum <= _retryNumber) && (!this.sendInterrupt) && (!_commEnd));

            return (_commEnd);
        }
        #endregion
    }
}
