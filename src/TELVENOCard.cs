/*
 * Abstract settings model for a controller card: each setter stores a changed value and raises
 * CardChanged, carrying the property name in an AttrChangeEventArgs. Handlers live in an
 * EventHandlerList created on first use. InterfaceNum keeps one count per interface type in
 * _SupportInterfaceNum, picked through GetCurInterface from CurInterface, so changing CurInterface
 * switches which count is read and written. The internal constructor sets defaults and limits
 * subclasses to this assembly.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;

namespace TelveNo.F60
{

	public abstract class TELVENOCard
	{
		#region -----------------------变量定义区域-------------
		private int  _Index;

		private string  _Text;
		private string  _Name;
		private long  _MaxRange;
		private LEDColor  _CurColor;
		private LEDColor  _SupportColorNum;
		private CommunicationType  _Communication;
		private InterfaceType  _InterfaceUnit;
		private InterfaceType  _CurInterface;
		/// <summary>
		/// One slot per InterfaceType value plus one; all start at 0, and slot 0 is what
		/// GetCurInterface yields for an interface outside its switch.
		/// </summary>
		private ushort[]  _SupportInterfaceNum;

		#endregion -----------------------变量定义区域-------------

		#region -----------------------属性定义区域-------------
		//number of controller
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


		//descritpion of controller
		public virtual string  Text
		{
			get
			{
				return _Text; 
			}
			set
			{
				// The change test runs before the null substitution, so setting null stores "Name"
				// and raises the event even when Text already is "Name".
				if(value != _Text)
				{
					if(value == null)
						value = "Name";

					_Text = value;

					OnCardChanged(new AttrChangeEventArgs("Text"));
				}
			}
		}



		public virtual string  Name
		{
			get
			{
				return _Name; 
			}
			set
			{
				if(value != _Name)
				{ 
					if(value == null)
						value = "Card";

					_Name  = value ;

					OnCardChanged(new AttrChangeEventArgs("Name"));
				}
			}
		}


		public virtual long  MaxRange
		{
			get
			{
				return _MaxRange;
			}
			set
			{
				// Zero or negative values are ignored without an event.
				if( (value != _MaxRange)&&(value > 0) )
				{
					_MaxRange = value;

					OnCardChanged(new AttrChangeEventArgs("MaxRange"));
				}
			}
		}


		public virtual LEDColor  CurColor
		{
			get
			{
				return _CurColor;
			}
			set
			{
				if(value != _CurColor)
				{
					 _CurColor = value;

					OnCardChanged(new AttrChangeEventArgs("CurColor"));
				}
			}
		}


		public virtual LEDColor  SupportColorNum
		{
			get
			{
				return _SupportColorNum;
			}
			set
			{
				if(value != _SupportColorNum)
				{
					 _SupportColorNum = value;

					OnCardChanged(new AttrChangeEventArgs("SupportColorNum"));  
				}
			}
		}


		public virtual CommunicationType  Communication
		{
			get
			{
				return _Communication;
			}
			set
			{
				if(value != _Communication)
				{
					_Communication = value;

					OnCardChanged(new AttrChangeEventArgs("Communication"));  
				}
			}
		}


		public virtual InterfaceType  InterfaceUnit
		{
			get
			{
				return _InterfaceUnit;
			}
			set
			{
				if(value != _InterfaceUnit)
				{
					_InterfaceUnit = value;

					OnCardChanged(new AttrChangeEventArgs("InterfaceUnit"));  
				}
			}
		}


		public virtual InterfaceType  CurInterface
		{
			get
			{
				return _CurInterface;
			}
			set
			{
				if(value != _CurInterface)
				{
					_CurInterface = value;

					OnCardChanged(new AttrChangeEventArgs("CurInterface"));  
				}
			}
		}


		public virtual ushort  InterfaceNum
		{
			get
			{
				// Reads the slot for CurInterface; for example U12 maps to index 2.
				return _SupportInterfaceNum[GetCurInterface()];
			}
			set
			{
				int  index = GetCurInterface();
				// Zero is ignored, so once a slot holds a count it can't be cleared through this
				// property.
				if((value != _SupportInterfaceNum[index])&&(value > 0))
				{
					_SupportInterfaceNum[index] = value; 

					OnCardChanged(new AttrChangeEventArgs("InterfaceNum"));  
				}
			}
		}

		#endregion -----------------------属性定义区域-------------

		#region -----------------------事件定义区域4--------------
		private static readonly  object  EVENT_CARDCHANGED = new object();

		/// <summary>
		/// Created on first access, so a card that never has subscribers or changes never allocates
		/// the list.
		/// </summary>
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
		/// _SupportColorNum is not set here and keeps its enum default.
		/// </summary>
		internal  TELVENOCard()
		{
			_Index  = 0;
			_Text = "Name";		
			_Name = "Card";		
			_MaxRange = 256;	
			_CurColor = LEDColor.Single;

			_Communication = CommunicationType.COM;
			_InterfaceUnit = InterfaceType.U08;
			_CurInterface  = InterfaceType.U08;

			//初始化_SupportInterfaceNum 数组
			_SupportInterfaceNum = new ushort[ Enum.GetValues(typeof(InterfaceType)).Length + 1];
		}

		#endregion --------------------构造函数--------------------

		#region -----------------------虚函数------------------

		/// <summary>
		/// Only handlers registered under EVENT_CARDCHANGED are called, with this card as sender
		/// and the property name in e.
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
		/// Maps U08, U12, U74, U75 and U90 to 1 to 5; any other value gives 0.
		/// </summary>
		internal int  GetCurInterface()
		{
			int  index = 0;
			switch(_CurInterface)
			{
				case InterfaceType.U08:
					index = 1;
					break;
				case InterfaceType.U12:
					index = 2;
					break;
				case InterfaceType.U74:
					index = 3;
					break;
				case InterfaceType.U75:
					index = 4;
					break;
				case InterfaceType.U90:
					index = 5;
					break;
				default:
					break;
			}
			return index;
		}


		/// <summary>
		/// Calls are removed at compile time unless the DEBUG symbol is defined.
		/// </summary>
		[Conditional("DEBUG")]
		protected void GetVersion()
		{}

		#endregion  -------------------方法区域--------------

		#region  -------------------事件定义区域--------------
		private EventHandlerList  _Events;  //定义事件处理模型要求的数据成员
		#endregion  -------------------事件定义区域--------------

	}
}
