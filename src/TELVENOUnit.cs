/*
 * Abstract settings model for one LED unit: size, color, connection mode, OE and data polarity,
 * and scan mode. Each setter that sees a changed value stores it and raises CardChanged with the
 * property name. The event goes through a lazily created EventHandlerList keyed by a static
 * object. The internal constructor fills defaults of 32 by 16, single color, BowDwon connection,
 * low polarities and S4_1 scanning.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;

namespace TelveNo.F60
{
	/// <summary>
	/// 支持扫描方式【2，4，8，16】   
	/// 支持数据极性【0,1】
	/// 支持OE极性【0,1】
	/// 支持点阵扫描级数【0，1】
	/// 支持通讯方式
	/// 支持动态代码接口【0,1】
	/// 最大总线数目是由处理器的I/O资源决定的,在我们的控制板上最大是5  对应着一张灯板上的数据线，
	/// 最大动态接口下面有800K,1M,1.5M可选
	/// 支持级联   在软件上可以支持任意的级联，有硬件决定（这里用面板上的DIP开关来实现）="{1，2,3，4}"
	/// 支持单色，双色，三色     (通常是按照口亮灭的逆序计算) 对应公式：单色可以支持16个点[16位](户数据量+1)
	/// 就是16的倍数 * 颜色位数 * 数据线条数（通道数）（76HC595对数据个切出一个bit ,除以不同颜色数目得到一个LED点的装载时间）
	/// ================================
	/// </summary>

	public abstract class  TELVENOUnit
	{
		#region -----------------------变量定义区域-------------
		private int  _Index;

		private string  _Text;
		private string  _Name;
		/// <summary>
		/// Width and height are bytes, and the setters reject zero, so each stays between 1 and 255
		/// once set through a property.
		/// </summary>
		private byte  _UnitWidth;
		private byte  _UnitHeight;
		private LEDColor  _UnitColor;

		private UnitConnMode  _UnitConnMode;
		private UnitOEMode  _UnitOEPolarity;
		private UnitDataMode  _UnitDataPolarity;
		private UnitScnMode  _UnitScanNum;

		#endregion -----------------------变量定义区域-------------

		#region -----------------------属性定义区域-------------
		//number of UNIT
		public int  Index
		{
			get
			{
				return _Index; 
			}
			set
			{
				_Index = value;
			}
		}


		//descritpion of UNIT
		public string  Text
		{
			get
			{
				return _Text; 
			}
			set
			{
				// Null is replaced before the change test, so setting null while Text already
				// holds "Text" raises no event; TELVENOCard's setters test first instead.
				if(value == null)
					value = "Text";

				if(value != _Text)
				{
					_Text = value;

					OnCardChanged(new AttrChangeEventArgs("Text"));
				}
			}
		}


		//名称
		public string  Name
		{
			get
			{
				return _Name; 
			}
			set
			{
				if(value == null)
					value = "Unit";

				if(value != _Name)
				{
					_Name = value;

					OnCardChanged(new AttrChangeEventArgs("Name"));
				}
			}
		}


		//每单元（unit）宽度 ,受到滤波器的的约束 一行最大距离7米
		public virtual byte  UnitWidth
		{
			get
			{
				return _UnitWidth;
			}
			set
			{
				// Zero is ignored without an event, as is an unchanged value.
				if( (value != _UnitWidth)&&(value > 0) )
				{
					_UnitWidth = value;

					OnCardChanged(new AttrChangeEventArgs("UnitWidth"));
				}
			}
		}


		public virtual byte  UnitHeight
		{
			get
			{
				return _UnitHeight;
			}
			set
			{
				if( (value != _UnitHeight)&&(value > 0) )
				{
					_UnitHeight = value;

					OnCardChanged(new AttrChangeEventArgs("UnitHeight"));
				}
			}
		}


		public virtual LEDColor  UnitColor
		{
			get
			{
				return _UnitColor; 
			}
			set
			{
				if(value != _UnitColor)
				{
					_UnitColor = value;

					OnCardChanged(new AttrChangeEventArgs("UnitColor"));
				}
			}
		}


		//连线方式
		public virtual UnitConnMode  UnitConnMode
		{
			get
			{
				return _UnitConnMode; 
			}
			set
			{
				if(value != _UnitConnMode)
				{
					_UnitConnMode = value; 

					OnCardChanged(new AttrChangeEventArgs("UnitConnMode"));
				}
			}
		}


		//点亮极性
		public virtual UnitOEMode  UnitOEPolarity
		{
			get
			{
				return _UnitOEPolarity;
			}
			set
			{
				if(value != _UnitOEPolarity)
				{
					_UnitOEPolarity = value;

					OnCardChanged(new AttrChangeEventArgs("UnitOEPolarity"));
				}
			}
		}


		//数据极性
		public virtual UnitDataMode  UnitDataPolarity
		{
			get
			{
				return _UnitDataPolarity;
			}
			set
			{
				if(value != _UnitDataPolarity)
				{
				 	_UnitDataPolarity = value;

					OnCardChanged(new AttrChangeEventArgs("UnitDataPolarity"));
				}
			}
		}


		//级数
		public virtual UnitScnMode  UnitScanNum
		{
			get
			{
				return _UnitScanNum;
			}
			set
			{
				// value > 0 compares the enum's underlying number, so members whose value is 0 or
				// below are rejected silently.
				if((value != _UnitScanNum)&&(value > 0))
				{
					_UnitScanNum = value;

					OnCardChanged(new AttrChangeEventArgs("UnitScanNum"));
				}
			}
		}


		#endregion -----------------------属性定义区域-------------



		#region  -----------------------事件定义区域------------
		//事件定义区域
		private static readonly  object  EVENT_CARDCHANGED = new object();

		/// <summary>
		/// Backing list for Events; stays null until a handler is added or an event is raised.
		/// </summary>
		private EventHandlerList  _Events;

		protected EventHandlerList  Events
		{
			get
			{
				if(_Events == null)
				{
					_Events = new EventHandlerList();
				}
				return _Events;
			}
		}

		public event EventHandler CardChanged
		{
			add
			{
				Events.AddHandler(EVENT_CARDCHANGED, value);
			}
			remove
			{
				Events.RemoveHandler(EVENT_CARDCHANGED, value);
			}
		}

		#endregion  -----------------------事件定义区域------------

		#region -----------------------构造函数-----------------
		/// <summary>
		/// Index stays 0; the other fields get their defaults here rather than at declaration.
		/// </summary>
		internal  TELVENOUnit()
		{
			//*************基本面板设置
			_Index  = 0;
			_Text = "Text";		
			_Name = "Unit";

			_UnitWidth = 32;	
			_UnitHeight = 16;	
			_UnitColor = LEDColor.Single;	

			//*************连接方式设置

			_UnitConnMode = UnitConnMode.BowDwon;	
			_UnitOEPolarity = UnitOEMode.Low;	
			_UnitDataPolarity = UnitDataMode.Low;
			_UnitScanNum = UnitScnMode.S4_1;		 
		}
		#endregion --------------------构造函数--------------------

		#region - -------------------虚函数------------------

		/// <summary>
		/// Raises the event also named CardChanged, with this unit as sender and the changed
		/// property's name in e.
		/// </summary>
		protected virtual void  OnCardChanged(AttrChangeEventArgs  e) 
		{
			EventHandler  handler = Events[EVENT_CARDCHANGED] as EventHandler;
			if ( handler != null) 
			{	//为什么第一个参数是this？在这儿代表着接受者 既事件定义类的对象，第二个参数代表着“参数”
				handler( this , e );
			}
		}
		#endregion  -----------------------虚函数-------------------

		#region -  -------------------方法区域---------------

		/// <summary>
		/// Removed at compile time unless DEBUG is defined.
		/// </summary>
		[Conditional("DEBUG")]
			protected void GetVersion()
		{}

		#endregion  -------------------方法区域--------------

	}
}
