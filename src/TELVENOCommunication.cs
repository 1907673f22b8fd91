/*
 * Abstract SerialPort subclass holding hardware version and capacity bytes for derived classes to
 * fill. It also keeps two flags for interrupting transfers and registers send and receive progress
 * events in the event list inherited from Component.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace TelveNo.F60
{
	/// <summary>
	/// HW led program for AT89C51ED2 interface  program 
	/// </summary>
	/// 通讯必备属性1）既能接收到数据也能发送数据的控制板 2）对数据进行校验距
	/// HW led protol【用户命令 CMD（包含参数） + HW Cali】 每个字节都需要HW校验
	/// 命令0000 1111（按位校验）   1、执行通讯命令  2、执行其它命令（校验正确数据发送有误） 
	/// 【校验结果值不一样，成功与失败参数不一样】3、正常数据操作（校验正确但是数据校验出错）
	/// 12为0表示数据正确，1表示数据出错
	/// 
	public abstract class TELVENOCommunication : System.IO.Ports.SerialPort
	{
		/// <summary>
		/// Cast to a byte and sent as the on/off payload by ComF60.OnOffCmdFrame.
		/// </summary>
		public enum ONOFFType{ None= 0, ON= 1, OFF   = 2};

		#region -----------------------属性定义------------

		#region -------------static data area -------
		/// <summary>
		/// Keys into the EventHandlerList that SerialPort inherits from Component; being static,
		/// every instance uses the same keys.
		/// </summary>
		private static readonly  Object  EVENT_SENDPROGRESS = new Object();
		private static readonly  Object  EVENT_RECEIVEPROGRESS = new Object();

		#endregion -------------static data area -------

		#region ------ATMEL--W77E58---H/W  Version------
		protected byte[]  _HardVersion = new byte[8];

		//the is Hard version and date
		public virtual string  HardVersion
		{
			get
			{
				// Decodes all 8 bytes with Encoding.Default, so unused zero bytes come out as NUL
				// characters and the text depends on the platform's default encoding.
				return System.Text.Encoding.Default.GetString(_HardVersion);
			}
		}


		protected byte[]  _HardCapacity = new byte[4];

		//maximum of memory
		public virtual int HardCapacity
		{
			get
			{
				// Little-endian: bytes 0x00, 0x80, 0x01, 0x00 give 98304, and a top byte of 0x80
				// or more yields a negative int.
				int  cap;

						cap = _HardCapacity[0];
						cap += (int)_HardCapacity[1] << 8;
						cap += (int)_HardCapacity[2] << 16;
						cap += (int)_HardCapacity[3] << 24;
				return cap;
			}
		}

		#endregion ------H/W  Version------


		#region --------Transport interrupt variable ---
		protected bool  receInterrupt;

		public virtual bool InterruptReceive
		{
			get
			{
				return receInterrupt;
			}
			set
			{
				if(value != receInterrupt)
				{
					receInterrupt = value;
				}
			}
		}


		/// <summary>
		/// Send loops that test this flag stop retrying once it is true, after the attempt in
		/// progress.
		/// </summary>
		protected bool  sendInterrupt;

		public virtual bool InterruptSend
		{
			get
			{
				return sendInterrupt;
			}
			set
			{
				if(value != sendInterrupt)
				{
					sendInterrupt = value;      
				}
			}
		}

		#endregion ------Transport interrupt variable ---

		#endregion -----------------------属性定义结束--------

		//methods
		#region -----------事件处理注册区域--------

		public event EventHandler SendProgress
		{
			// Handlers are kept in the inherited Component event list under the static keys, so
			// adding and removing need no field per event.
			add
			{
				Events.AddHandler(EVENT_SENDPROGRESS, value);
			}
			remove
			{
				Events.RemoveHandler(EVENT_SENDPROGRESS, value);
			}
		}

		public event EventHandler ReceiveProgress
		{
			add
			{
				Events.AddHandler(EVENT_RECEIVEPROGRESS, value);
			}
			remove
			{
				Events.RemoveHandler(EVENT_RECEIVEPROGRESS, value);
			}
		}

		#endregion ------------------END-----------------------

		#region -----------调用函数区域--------
		//构造函数
		public TELVENOCommunication():base()
		{}

		public TELVENOCommunication(IContainer container):base(container)
		{}
		public TELVENOCommunication(string portName):base(portName)
		{}

		public TELVENOCommunication(string portName,int baudRate):base(portName, baudRate)
		{}

		public TELVENOCommunication(string portName, int baudRate, System.IO.Ports.Parity parity ):base(portName,baudRate, parity)
		{}

		public TELVENOCommunication(string portName, int baudRate, System.IO.Ports.Parity parity,int dataBits):base(portName,baudRate,parity,dataBits)
		{}

		public TELVENOCommunication(string portName, int baudRate, System.IO.Ports.Parity parity,int dataBits, System.IO.Ports.StopBits stopBits):base(portName,baudRate,parity,dataBits,stopBits)
		{}

		/// <summary>
		/// Removed at compile time unless DEBUG is defined.
		/// </summary>
		[Conditional("DEBUG")]
			protected void GetVersion()
		{}
		#endregion -------------------END--------------------

	}
}
