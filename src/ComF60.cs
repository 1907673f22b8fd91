/*
 * Drives a request/reply byte protocol with a controller board over the serial port. Each
 * *CmdFrame method clears its own success flag and builds a frame. The frame holds two header
 * bytes, a command, a sequence byte, a payload length, the payload and a one-byte additive
 * checksum. The method writes the frame and calls CommRetry, repeating while the flag stays false.
 * ComF60_DataReceived, attached by Open, rebuilds the reply in _rxData and sets _rxEnd; CommRetry
 * polls _rxEnd, checks the checksum and sets the flag for the reply's command. The receive fields
 * are shared by the handler and CommRetry, so this class's Open must run before any send.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelveNo.F60
{
	/// <summary>
	/// F60控制板的通讯协议处理
	/// --------added  .ISP (2003-4-28)
	/// 为了明确每个函数的功能对程序进行修改
	/// ----------added .CommunicationType.USB adjustment(2003-4-30)
	/// </summary>

	public class ComF60 : TELVENOBaseCom
	{
		#region ---------------枚举定义----------------

		/// 标准的单片机通讯协议 16Byte总共268Byte，
		/// 最重要的点在于：如果在接受过程中出现数据中断就是没有校验通过，需要重新发送数据
		/// 每次重发的次数为3
		/// 类型  头1   头2   长度   次序   数据    校验1   校验2
		///	发送 
		/// 1--测试通讯 129
		/// 2--开始配置（擦出原有数据）130-->向上位机发送支持最大数据内容
		/// 3--发送配置数据131
		/// 4--开始（向动态区）132-->向上位机发送支持最大具有数据内容
		/// 5--发送动态显示数据133-->向上位机发送成功信息
		/// 6--结束通讯(与上位机断开)134

		internal enum  FrameTxCmd{ Tx_Tst=0x01, Tx_SConf=0x02, Tx_Conf=0x03, Tx_SAct=0x04,Tx_Act=0x05, 
									 Tx_End=0x06, Tx_Time=0x07, Tx_Light=0x08, Tx_OnOff=0x09, 
									 Tx_Clear=0x0A, Tx_Timing=0x10, Tx_ChipId=0x11};

		/// <summary>
		/// Reply codes, each the matching FrameTxCmd value plus 0x80 (Tx_Time 0x07 becomes Rx_Time
		/// 0x87, 0x11 becomes 0x91, named Tx_ChipId here); CommRetry switches on these, and
		/// Rx_AskFrame has no case there, so such a reply sets no flag.
		/// </summary>
		internal enum  FrameRxCmd{ Rx_Tst=0x81, Rx_SConf=0x82, Rx_Conf=0x83, Rx_SAct=0x84,Rx_Act=0x85, 
									 Rx_End=0x86, Rx_Time=0x87, Rx_Light=0x88, Rx_OnOff=0x89, 
									 Rx_Clear=0x8A, Rx_Timing=0x90, Tx_ChipId=0x91, Rx_AskFrame=0x93};

		#endregion -------------枚举定义---------------


		#region -------------变量区域---------------

		//帧头
		internal readonly static byte[]  FrameHeader = new byte[]{0x48,0x57};  //不能够为空的数据

		//-------------发送数据定义
		protected bool  _adjustTime		= false,
						_manualOnOff	= false,
						_timingOnOff	= false,

						_setLight		= false,
						_clearFlash		= false,

						_tstConnection = false,
						_startConfig = false,
						_commConfig	= false,
						_startProgram = false,
						_commProgram = false,
						_commEnd = false;

		//重发次数
		protected int	_retryNumber	= 3,   //重传数据的默认次数
										  //连续发送三次以上的数据为：timing、light；剩下是一次 可以如此定义不同的等待时间
						_retryWait		= 500;	//等待d 数据返回的等待时间
		/// <summary>
		/// Attempt counter for the current send loop; each send method zeroes it, so with
		/// _retryNumber 3 the loop writes a frame at most four times (counter 1 to 4, stopping once
		/// it exceeds 3), and _retryWait bounds each of CommRetry's two waits in milliseconds.
		/// </summary>
		private int		_retryCurNum	= 1;

		//第一个具有一致时间的发送数据序号，一致时间只有在 time、onoff发送数据时才需要
		protected byte  _dataFrameIndex	= 1;

		//-------------接收数据定义
		//header
		private bool  _isHeader		= false;

		//接收结束
		private bool	_rxEnd		= false;

		//缓冲区
		private byte[]	_rxData		= new byte[255];	//一次可以接受的数据（包括帧头、数据内容、校验值）

		//受到头数据
		private int		_headerNum	= 0;

		//受到数据长度
		private int		_rxFrameLen	= 0;
	
		#endregion -------------变量区域---------------

		/// <summary>
		/// Constructors only forward to the base; the receive handler is attached later by Open,
		/// not here.
		/// </summary>
		public ComF60()  : base()
		{}
		public ComF60(IContainer container) : base(container)
		{}
		public ComF60(string portName) : base(portName)
		{}
		public ComF60(string portName, int baudRate) : base(portName,baudRate)
		{}

		//===========================

		#region -----------与serial继承函数区域-------
		new public void  Open()
		{
			// Hides the base Open rather than overriding it, so the handler is attached only when
			// called through a ComF60 reference; the port opens first, and if base.Open throws no
			// handler is added.
			base.Open();
			base.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(ComF60_DataReceived);
		}

		new public void  Close()
		{
			// A fresh delegate removes the earlier one because delegate equality compares target
			// and method; the handler is detached before the port is closed.
			base.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(ComF60_DataReceived);
			base.Close();
		}


		#endregion ----------------------------声明结束

		#region ------------------中断接收函数-------
		/// <summary>
		/// if mcu not response the SendData, the number of retry is 3.
		/// </summary>
		protected void  ComF60_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
		{
			// 读取数据
			while(this.BytesToRead>0)
			{
				//字符串列表解析字符
				//由于具有“字符串”解析的方式，因此速度比较慢，两种方式，等掉worker或定时器中断三种方式
				Application.DoEvents();

				//read data from buffer
				byte  data = (byte)this.ReadByte();

				// After both header bytes, every byte is stored from _rxData[0]: command at 0,
				// sequence at 1, length at 2, then payload and checksum.
				if(_isHeader)  //已经获得两位帧头后
				{
					_rxData[_headerNum++] = data;

					if(_headerNum == 3)		//找到不为“00”的数据，包含校验值校验值也需要发送
					{
						// The third stored byte is the payload length, plus one for the checksum
						// byte; a test reply with 12 payload bytes gives _rxFrameLen 13.
						_rxFrameLen = data +1;	//1B的校验值

						// A length byte of 251 or more would overrun the 255-byte buffer, so the
						// partial frame is dropped, header matching restarts and pending input is
						// discarded; the largest accepted length, 250, fills 254 bytes.
						if(_rxFrameLen >= _rxData.Length-3)	//数据有错，无法确定数据帧长度而大于
						{
							_headerNum = 0;
							_isHeader = false;
							_rxData.Initialize();
							DiscardInBuffer();
							break;
						}
					}

					// Complete once _rxFrameLen + 3 bytes are stored, e.g. 16 for a 12-byte
					// payload with the checksum at _rxData[15]; remaining input is discarded and
					// _rxEnd tells CommRetry a frame is ready.
					if(_headerNum >= _rxFrameLen+3)		//校验值也表示一下，也是正确的
					{
						_rxEnd = true;
						_headerNum = 0;
						_isHeader = false;
						DiscardInBuffer();
						break;
					}
				}
				else
				{
					// Header search: _headerNum counts matched header bytes, and any byte that
					// breaks the sequence resets the count to zero.
					if( data== FrameHeader[_headerNum])		//找到第一个帧头
					{
						_headerNum++;
					}
					else
						_headerNum = 0;

					// Both header bytes seen: switch to storing mode and reuse _headerNum as the
					// write index into _rxData.
					if(_headerNum>=2)
					{
						_isHeader = true;
						_headerNum = 0;
					}
				}
			}

		}

		//等待回答延时retryWait确认
		protected virtual void  CommRetry()
		{
			// First wait: the output buffer must drain within _retryWait ms, otherwise the
			// TimeoutException propagates out of the calling send method; the int subtraction of
			// tick counts still works across TickCount wraparound.
			int  stime = System.Environment.TickCount;

			while(BytesToWrite > 0)
			{
				Application.DoEvents();
				if((System.Environment.TickCount-stime) > _retryWait)
				{
					throw new System.TimeoutException ("send time out");
				}
			}

			stime = System.Environment.TickCount;
			// Second wait: up to _retryWait ms for the receive handler to set _rxEnd; on timeout
			// no flag is set, so the caller's loop sends again.
			while(_rxEnd == false)
			{
				Application.DoEvents();
				if((System.Environment.TickCount-stime) > _retryWait)	//等待执行命令成功回传数据
				{	//为了让函数返回给处理子程序，否则重试不成功
					break;
				}
			}

			//判断接收到的数据是否正确
			if(_rxEnd ==true)
			{			
				//识别出接受到的数据志
				int  index = _rxData[2]+3;
				// The checksum is the byte-wrapping sum of command, sequence, length and payload
				// (_rxData[0] to [length+2]), compared with _rxData[length+3]; header bytes are
				// never stored, so they are not summed, and a mismatch sets no flag.
				byte  cali =0;
				for(int i = 0; i< index; i++)		//不包括校验值
				{
					cali+=_rxData[i];
				}

				if(cali == _rxData[index])	//校验和正确
				{
					// Each reply code sets the flag its send method polls; test and chip-id
					// replies both set _tstConnection, but only the test reply parses hardware
					// data.
					switch(_rxData[0])		//取出命令志
					{
						case (byte)FrameRxCmd.Rx_Tst:
							AnalyzeTstFrame();
							_tstConnection = true;
							break;

						case (byte)FrameRxCmd.Tx_ChipId:
							_tstConnection = true;
							break;

						case (byte)FrameRxCmd.Rx_SConf:
							_startConfig = true;
							break;

						case (byte)FrameRxCmd.Rx_Conf:
							_commConfig = true;
							break;

						case (byte)FrameRxCmd.Rx_SAct:
							_startProgram = true;
							break;

						case (byte)FrameRxCmd.Rx_Act:
							_commProgram = true;
							break;

						case (byte)FrameRxCmd.Rx_End:
							_commEnd = true;
							break;

						case (byte)FrameRxCmd.Rx_Time:
							_adjustTime = true;
							break;

						case (byte)FrameRxCmd.Rx_OnOff:
							_manualOnOff = true;
							break;

						case (byte)FrameRxCmd.Rx_Clear:
							_clearFlash = true;
							break;

						case (byte)FrameRxCmd.Rx_Light:
							_setLight = true;
							break;

						case (byte)FrameRxCmd.Rx_Timing:
							_timingOnOff = true;
							break;

					}
				}
				// Cleared whether or not the checksum matched, so the next wait needs a newly
				// received frame.
				_rxEnd = false;
			}
		}

		//处理帧信息寄存器
		protected void  AnalyzeTstFrame()
		{
			// Payload starts at _rxData[3], after command, sequence and length: 8 version bytes
			// (indices 3 to 10), then 4 capacity bytes (11 to 14) into the inherited buffers.
			int  index = 3;
			for(int i=0; i<8; i++)
			{
				_HardVersion[i] = _rxData[index];
				index++;
			}

			for(int i=0; i<4; i++)
			{
				_HardCapacity[i] = _rxData[index];
				index++;
			}
		}

		#endregion -------------中断接收函数---------

		#region ------------发送数据函数区域-------

		/// <summary>
		/// adjust clock,type = 07  LEN = 4B  IndexValueMax=1s,type has contian in SendData
		/// </summary>
		/// <param name="times"></param>
		/// <returns></returns>
		public virtual bool  TimeCmdFrame(uint  times)
		{
			//如果已经发送成功将数据寄存器重置
			if (_adjustTime)
			{
				// Clearing the flag keeps a success left from an earlier reply from ending this
				// call's loop early.
				_adjustTime = false;
			}
			_retryCurNum = 0;	//成功试验次数重置　

			// _dataFrameIndex is a byte, so incrementing past 255 wraps to 0; only TstCmdFrame
			// restarts it at 1.
			_dataFrameIndex ++ ;

			byte[]  send = new byte[11];

			// Layout used by every sender: header at indices 1 and 2, command at 3, sequence at 4,
			// payload length at 5, payload from 6 and checksum right after; index 0 keeps its
			// default value.
			send[1] =FrameHeader[0];
			send[2] = FrameHeader[1];
			send[3] = (byte)FrameTxCmd.Tx_Time;  //yyyy,MM，dd, HH,mm,ss 
			send[4] = _dataFrameIndex;
			send[5] = 4;
			// The 32-bit value goes out low byte first; 300 gives bytes 44, 1, 0, 0 at indices 6
			// to 9.
			byte  temp =(byte)(times % 256);
			send[6] = temp;
			temp = (byte)(times >> 8);
			send[7] = temp;
			temp = (byte)(times >> 16);
			send[8] = temp;
			temp = (byte)(times >> 24);
			send[9] = temp;

			// Checksum is the byte-wrapping sum of command, sequence, length and the four payload
			// bytes, stored at index 10, the last element of the 11-byte array.
			temp = (byte)(send[3]+send[4] + send[5]);
			int  i=6;
			for(int j = 0; j <send[5]; j++)
			{
				temp += send[i];
				i++;
			}
			send[i]= temp;

			//负责发送数据，等待接收数据等操作
			do
			{
				// A do/while always writes at least once, even if sendInterrupt is already set;
				// looping stops when the reply flag is set, sendInterrupt is true or the attempt
				// count passes _retryNumber.
				Write(send,0,send.Length);		//同步串口协议
				CommRetry();
				_retryCurNum ++;
			}while((_retryCurNum <= _retryNumber) && (sendInterrupt== false )&& ( _adjustTime == false));

			// True only if a checksum-valid time reply arrived within the attempts.
			return _adjustTime;
		} 


		/// <summary>
		/// ON|OFF command controller by manual ,type = 09 and LEN = 1B
		/// </summary>
		/// <returns></returns>
		public virtual bool  OnOffCmdFrame(TELVENOCommunication.ONOFFType  poper)
		{
			//如果已经发送成功将数据寄存器重置
			if (_manualOnOff)
			{
				_manualOnOff = false;
			}
			_retryCurNum = 0;	//成功试验次数重置　
			_dataFrameIndex ++;

			// Nine bytes: the ONOFFType value is the single payload byte at 6 and the checksum
			// sits at 7.
			byte[]  send = new byte[9];

			send[1] =FrameHeader[0];
			send[2] = FrameHeader[1];
			send[3] = (byte)FrameTxCmd.Tx_OnOff;  
			send[4] = _dataFrameIndex;
			send[5] = 1;//命令数据
			send[6] = (byte)poper;
			// Example: ON (1) with sequence 5 gives checksum 0x09 + 5 + 1 + 1 = 16.
			byte  temp = (byte)(send[3]+send[4] + send[5]+ send[6] );
			send[7]= temp;

			//负责发送数据，等待接收数据等操作
			do
			{
				Write(send,0,send.Length);		//同步串口协议
				CommRetry();
				_retryCurNum ++;
			}while((_retryCurNum <= _retryNumber) && (sendInterrupt== false )&& ( _manualOnOff== false));
			return _manualOnOff;
		} 

		/// <summary>
		/// set  controller timing  ON|OFF typr= 16B and LEN =6B 
		/// </summary>
		/// <param name="timingbytes">0-2 is time on ,and 3-5 is off</param>
		/// <returns></returns>
		public virtual bool  TimingCmdFrame(byte[] timingbytes)
		{
			// Exactly six bytes are required; null or any other length throws before any flag or
			// counter changes.
			if((timingbytes == null)||(timingbytes.Length != 6))
			{
				throw new ArgumentException("timing args fail");
			}

			//如果已经发送成功将数据寄存器重置
			if (_timingOnOff)
			{
				_timingOnOff = false;
			}
			_retryCurNum = 0;	//成功试验次数重置　
			_dataFrameIndex ++;

			byte[]  send = new byte[timingbytes.Length+8];

			send[1] =FrameHeader[0];
			send[2] = FrameHeader[1];
			send[3] = (byte)FrameTxCmd.Tx_Timing;  
			send[4] = _dataFrameIndex;
			send[5] = (byte)timingbytes.Length;//命令数据
			byte  temp = (byte)(send[3]+send[4] + send[5]);
			int  i=6;
			// The payload is copied before the summing loop, which reads it back from send; the
			// 14-byte frame puts the checksum at index 12.
			timingbytes.CopyTo(send,i);
			for(int j = 0; j <send[5]; j++)
			{
				temp += send[i];
				i++;
			}
			send[i]= temp;

			//负责发送数据，等待接收数据等操作
			do
			{
				Write(send,0,send.Length);		//同步串口协议
				CommRetry();
				_retryCurNum ++;
			}while((_retryCurNum <= _retryNumber) && (sendInterrupt== false )&& ( _timingOnOff== false));
			return _timingOnOff;
		} 

		/// <summary>
		///set light level ，type = 08,liveTableLeng =32B
		/// </summary>
		/// <returns></returns>
		public virtual bool  LightCmdFrame(byte[] lightbytes)
		{
			// Exactly 30 bytes are required; the 38-byte frame then ends with its checksum at
			// index 36.
			if((lightbytes == null) ||(lightbytes.Length  != 30))
			{
				throw new ArgumentException("light args fail");
			}

			//如果已经发送成功将数据寄存器重置
			if (_setLight)
			{
				_setLight = false;
			}
			_retryCurNum = 0;	//成功试验次数重置　
			_dataFrameIndex ++;

			byte[]  send = new byte[lightbytes.Length+8];

			send[1] =FrameHeader[0];
			send[2] = FrameHeader[1];
			send[3] = (byte)FrameTxCmd.Tx_Light;  
			send[4] = _dataFrameIndex;
			send[5] = (byte)lightbytes.Length;//命令数据
			lightbytes.CopyTo(send,6);
			byte  temp = (byte)(send[3]+send[4] + send[5]);
			int  i=6;
			for(int j = 0; j <send[5]; j++)
			{
				temp += send[i];
				i++;
			}
			send[i]= temp;

			//负责发送数据，等待接收数据等操作
			do
			{
				Write(send,0,send.Length);		//同步串口协议
				CommRetry();
				_retryCurNum ++;
			}while((_retryCurNum <= _retryNumber) && (sendInterrupt== false )&& ( _setLight== false));
			return _setLight;
		} 

		/// <summary>
		/// clear the  flash and  then  software reset  controller , type =0x0A and LEN =00
		/// </summary>
		/// <returns></returns>
		public virtual bool  ClearCmdFrame()
		{
			//如果已经发送成功将数据寄存器重置
			if (_clearFlash)
			{
				_clearFlash = false;
			}
			_retryCurNum = 0;	//成功试验次数重置　
			_dataFrameIndex ++;

			byte[]  send = new byte[8];

			send[1] =FrameHeader[0];
			send[2] = FrameHeader[1];
			send[3] = (byte)FrameTxCmd.Tx_Clear;  
			send[4] = _dataFrameIndex;
			send[5] = 0;
			// With a zero length byte the checksum is just command plus sequence, placed at index
			// 6 of the 8-byte array.
			byte  temp = (byte)(send[3]+send[4] );
			send[6]= temp;

			//负责发送数据，等待接收数据等操作
			do
			{
				Write(send,0,send.Length);		//同步串口协议
				CommRetry();
				_retryCurNum ++;
			}while((_retryCurNum <= _retryNumber) && (sendInterrupt== false )&& ( _clearFlash== false));
			return _clearFlash;
		}

		/// <summary>
		/// get the version,type = 0x11 and LEN = 0x00
		/// </summary>
		/// <returns></returns>
		public bool  ChipIdCmdFrame()
		{
			//如果已经发送成功将数据寄存器重置
			if (_tstConnection)
			{
				_tstConnection = false;
			}
			_retryCurNum = 0;	//成功试验次数重置　
			_dataFrameIndex ++;

			byte[]  send = new byte[8];

			// Shares _tstConnection with TstCmdFrame, but a chip-id reply only sets the flag and
			// leaves the hardware buffers unchanged.
			send[1] =FrameHeader[0];
			send[2] = FrameHeader[1];
			send[3] = (byte)FrameTxCmd.Tx_ChipId;  
			send[4] = _dataFrameIndex;
			send[5] = 0;
			byte  temp = (byte)(send[3]+send[4] );
			send[6]= temp;

			//负责发送数据，等待接收数据等操作
			do
			{
				Write(send,0,send.Length);		//同步串口协议
				CommRetry();
				_retryCurNum ++;
			}while((_retryCurNum <= _retryNumber) && (sendInterrupt== false )&& ( _tstConnection== false));
			return _tstConnection;
		}

		/// <summary>
		/// get the version,type = 0x01 and LEN = 0x00
		/// </summary>
		/// <returns></returns>
		public bool  TstCmdFrame()
		{
			//如果已经发送成功将数据寄存器重置
			if (_tstConnection)
			{
				_tstConnection = false;
			}
			_retryCurNum = 0;	//成功试验次数重置　
			// Unlike the other senders this restarts the sequence at 1 instead of incrementing, so
			// frames sent after it continue from 2.
			_dataFrameIndex =1;

			byte[]  send = new byte[8];

			send[1] =FrameHeader[0];
			send[2] = FrameHeader[1];
			send[3] = (byte)FrameTxCmd.Tx_Tst;  
			send[4] = _dataFrameIndex;
			send[5] = 0;
			byte  temp = (byte)(send[3]+send[4] );
			send[6]= temp;

			//负责发送数据，等待接收数据等操作
			do
			{
				Write(send,0,send.Length);		//同步串口协议
				CommRetry();
				_retryCurNum ++;
			}while((_retryCurNum <= _retryNumber) && (sendInterrupt== false )&& ( _tstConnection== false));
			return _tstConnection;
		}

		/// <summary>
		///start configure, type = 02 and LEN = 00
		/// </summary>
		/// <returns></returns>
		protected bool  SConfCmdFrame()
		{
			//如果已经发送成功将数据寄存器重置
			if (_startConfig)
			{
				_startConfig = false;
			}
			_retryCurNum = 0;	//成功试验次数重置　
			_dataFrameIndex ++;

			byte[]  send = new byte[8];

			send[1] =FrameHeader[0];
			send[2] = FrameHeader[1];
			send[3]= (byte)FrameTxCmd.Tx_SConf;  
			send[4] = _dataFrameIndex;
			send[5] = 0;
			byte  temp = (byte)(send[3]+send[4] );
			send[6]= temp;

			//负责发送数据，等待接收数据等操作
			do
			{
				Write(send,0,send.Length);		//同步串口协议
				CommRetry();
				_retryCurNum ++;
			}while((_retryCurNum <= _retryNumber) && (sendInterrupt== false )&& ( _startConfig== false));
			return _startConfig;
		}

		/// <summary>
		/// transport  configure data. type = 0x03 and LEN = 96B
		//// if the configure array exceed the  512B, should be divided into 6 smaller array
		/// </summary>
		/// <param name="headerbytes"></param>
		/// <returns></returns>
		protected bool  ConfCmdFrame1(byte[] headerbytes)
		{
			if(_commConfig ==true)
			{
				_commConfig =  false;
			}
			_retryCurNum = 0;	//成功试验次数重置　
			_dataFrameIndex ++;

			byte[]  tempheader = headerbytes;
			// Only the first Length − 100 bytes are sent: a 196-byte array gives a 96-byte payload
			// in a 104-byte frame, and the byte cast gives the intended length only for arrays of
			// 100 to 355 bytes.
			byte  headerLen = (byte)(tempheader.Length-100);

			byte[]  send = new byte[headerLen+8]; 
						//帧的头 数据  累和运算 
						//有1B地址作为校验用

			int i=0;
			send[1] =FrameHeader[0];
			send[2] = FrameHeader[1];
			send[3] = (byte)FrameTxCmd.Tx_Conf;  
			send[4] = _dataFrameIndex;
			send[5] = headerLen;
			byte  tempcali = (byte)(send[3]+send[4] + send[5]);
			//头数据
			i = 6;
			for(int j= 0; j<send[5]; j++)
			{
				send[i] = tempheader[j];
				tempcali += send[i];
				i++;
			}
			send[i]= tempcali;

			//负责发送数据，等待接收数据等操作
			do
			{
				Write(send,0,send.Length);		//同步串口协议
				CommRetry();
				_retryCurNum ++;
			}while((_retryCurNum <= _retryNumber) && (sendInterrupt== false )&& ( _commConfig== false));
			return _commConfig;
		}

		/// <summary>
		///start program command , type = 0x04  and LEN = 0
		/// </summary>
		/// <returns></returns>
		protected bool  SProgramCmdFrame()
		{
			//如果已经发送成功将数据寄存器重置
			if (_startProgram)
			{
				_startProgram = false;
			}
			_retryCurNum = 0;	//成功试验次数重置　
			_dataFrameIndex ++;

			byte[]  send = new byte[8];

			send[1] =FrameHeader[0];
			send[2] = FrameHeader[1];
			send[3] = (byte) FrameTxCmd.Tx_SAct ;  
			send[4] = _dataFrameIndex;
			send[5] = 0;
			byte  temp = (byte)(send[3]+send[4] );
			send[6]= temp;

			//负责发送数据，等待接收数据等操作
			do
			{
				Write(send,0,send.Length);		//同步串口协议
				CommRetry();
				_retryCurNum ++;
			}while((_retryCurNum <= _retryNumber) && (sendInterrupt== false )&& ( _startProgram== false));
			return _startProgram;
		}

		/// <summary>
		/// send program  data tp RAM.  type = 0x05 and LEN = 00-100B
		/// </summary>
		/// <returns></returns>
		protected bool  ProgramCmdFrame(byte[] data)
		{
			if(_commProgram ==true)
			{
				_commProgram =  false;
			}
			_retryCurNum = 0;	//成功试验次数重置　
			_dataFrameIndex ++;

			int i =0;
			// A fixed 108-byte buffer is written in full whatever the payload; with data from
			// index 6 and the checksum after it, up to 101 data bytes fit, and bytes past the
			// checksum go out as zeros.
			byte[]  send = new byte[108]; 

			//帧的头 数据  累和运算 

			send[1] =FrameHeader[0];
			send[2] = FrameHeader[1];
			send[3]= (byte)FrameTxCmd.Tx_Act ;  
			send[4] = _dataFrameIndex;
			send[5] = (byte)data.Length;
			byte  tempcali = (byte)(send[3]+send[4] + send[5]);
			//头数据
			i = 6;
			for(int j= 0; j<send[5]; j++)
			{
				send[i] = data[j];
				tempcali += send[i];
				i++;
			}
			send[i]= tempcali;

			//负责发送数据，等待接收数据等操作
			do
			{
				Write(send,0,send.Length);		//同步串口协议
				CommRetry();
				_retryCurNum ++;
			}while((_retryCurNum <= _retryNumber) && (sendInterrupt== false )&& ( _commProgram== false));
			return _commProgram;
		}

		/// <summary>
		/// end transport program 
		/// </summary>
		/// <returns></returns>
		protected bool  EndCmdFrame()
		{
			//如果已经发送成功将数据寄存器重置
			if (_commEnd)
			{
				_commEnd = false;
			}
			_retryCurNum = 0;	//成功试验次数重置　
			_dataFrameIndex ++;

			byte[]  send = new byte[8];

			send[1] =FrameHeader[0];
			send[2] = FrameHeader[1];
			send[3] = (byte)FrameTxCmd.Tx_End;  
			send[4] = _dataFrameIndex;
			send[5] = 0;
			byte  temp = (byte)(send[3]+send[4] );
			send[6]= temp;

			//负责发送数据，等待接收数据等操作
			do
			{
				Write(send,0,send.Length);		//同步串口协议
				CommRetry();
				_retryCurNum ++;
			}while((_retryCurNum <= _retryNumber) && (sendInterrupt== false )&& ( _commEnd== false));
			return _commEnd;
		}
		#endregion  -------------发送数据函数区域-------------
	}

}
