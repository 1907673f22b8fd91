/*
 * Keeps an in-memory model of an LED display file: a LedFileData owns a list of ActArea areas, and
 * each ActArea owns a Record list of RecordDescription entries and a Data list that may mix
 * DataEntity and TimeStruct items. Each list gets its new index from a counter that starts at 1
 * and grows by one per add. The matching Get...Index method returns the lowest number below that
 * counter not yet in use, so indices freed by deletion are reused first. Deleting data by index
 * also deletes every record whose string mark equals that index. RecordDescription recomputes its
 * two derived times whenever a setter for one of their inputs runs. The nested TXStruct and
 * RecordDescStruct types hold the same fields in flat struct form.
 */
using System;
using System.Collections;

namespace TelveNo.F60
{
	/// <summary>
	/// Summary description for LedFileData.
	/// </summary>
	/// 
	[Serializable]
	public class LedFileData
	{
		/// <summary>
		/// Public limits on the number of areas; neither AddAct nor any other method of this class
		/// checks the list against them.
		/// </summary>
		public const int MaxActNum = 50;
        public const int MaxActNum_A = 30;
		/// <summary>
		/// Set to 1 by the constructor and by Clear and exposed read-only through ActIndex; no
		/// method here changes it otherwise.
		/// </summary>
		protected ushort _ActIndex = 0;
		/// <summary>
		/// Upper bound for the free-index search in GetActIndex. It grows by one on each AddAct and
		/// is reset only by the constructor and Clear; DelAct leaves it alone. It therefore counts
		/// additions since the last reset, not the current number of areas.
		/// </summary>
		private ushort _ActMaxNum = 1;
		public int ActIndex 
		{
			get{return this._ActIndex;}
		}
		/// <summary>
		/// Every element must be an ActArea, because GetActIndex and DelAct(ushort) cast each one
		/// and a different type would throw InvalidCastException.
		/// </summary>
		private ArrayList _ActArea;
		/// <summary>
		/// The setter swaps the whole list but leaves _ActMaxNum unchanged, so a caller that
		/// assigns a list must make sure GetActIndex still searches high enough.
		/// </summary>
		public ArrayList ActAreaList
		{
			get{return this._ActArea;}
			set{this._ActArea=value;}
		}
		/// <summary>
		/// Finds the lowest number from 1 to _ActMaxNum-1 that no area uses as ActAreaIndex,
		/// falling back to _ActMaxNum itself. Example: after three AddAct calls with indices 1, 2
		/// and 3, the counter is 4, nothing is free and 4 is returned. If area 2 was then deleted,
		/// 2 is returned. With no adds the loop does not run and the result is 1. The method only
		/// proposes an index; the caller must assign it to the area and then call AddAct.
		/// </summary>
		public ushort GetActIndex()
		{	
			ushort index = 0;
			bool _flag=false;
			//_Act(比屏<文件<视窗)
			for (ushort i=1; i<_ActMaxNum; i++)
			{				
				// Each candidate is assumed free until an area carrying that index turns up; the
				// inner scan stops at the first match.
				_flag = true;
				foreach (object o in this._ActArea)
				{					
					if (((ActArea)o).ActAreaIndex == i)
					{
						_flag = false;
						break;
					}
				}
				// The first candidate that survives the whole scan is the answer, so lower gaps
				// always win over higher ones.
				if (_flag)
				{
					index = i;
					break;
				}
			}			
			// This branch runs when every candidate was taken or the loop never ran (_ActMaxNum of
			// 1). Once a free index is found, the flag stays true and this fallback is skipped.
			if (!_flag)
			{
				index = this._ActMaxNum;
			}
			
			return index;

		}

		/// <summary>
		/// Appends without checking for a duplicate ActAreaIndex or a null value, then widens the
		/// search range in GetActIndex by one.
		/// </summary>
		public void AddAct(ActArea act)
		{
			this._ActArea.Add(act);
			// _ActMaxNum is a ushort, so this increment wraps to 0 after 65535 additions without a
			// reset.
			this._ActMaxNum++;
		}

		/// <summary>
		/// Scans in list order and removes only the first area whose ActAreaIndex equals index. It
		/// does nothing when no area matches. Because _ActMaxNum is not lowered, the freed number
		/// becomes the next candidate returned by GetActIndex.
		/// </summary>
		public void DelAct(ushort index)
		{
			bool _flag = false;
			// The placeholder instance is never removed: Remove runs only when the loop has
			// replaced _act with a matching list element and set the flag.
			ActArea _act = new ActArea();

			foreach (object o in this._ActArea)
			{	
				_act = (ActArea)o; 
				if (_act.ActAreaIndex == index)
				{
					_flag = true;
					break;
				}
			}
			
			if (_flag)
			{
				this._ActArea.Remove(_act);
			}
		}

		/// <summary>
		/// ArrayList.Remove compares with Equals and removes only the first equal element. It does
		/// nothing when the element is absent. Any exception is written to the application log file
		/// rather than passed to the caller.
		/// </summary>
		public void DelAct(ActArea pact)
		{
			try
            {
				this._ActArea.Remove(pact);
			}
			catch( Exception ex )
			{
				UserAPI.SaveErrorToFile( ex , ConstPara.AppLogFile );
			}
		}

		//*********************************************************
		//  *  函数：LedFileData
		//  *  功能：构造函数初始化,实例化类
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public LedFileData()
		{
			// The counters start at 1, so GetActIndex numbers areas from 1 and never proposes 0
			// before the counter wraps.
			this._ActArea = new ArrayList();
			this._ActIndex = 1;
            this._ActMaxNum = 1;
		}

		//*********************************************************
		//  *  函数：Clear
		//  *  功能：清除区域信息
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public void Clear()
		{
			// Returns the object to the same state the constructor produces: an empty list and
			// both counters at 1.
			this._ActArea.Clear();
			this._ActIndex = 1;
			this._ActMaxNum = 1;
		}

		//*********************************************************
		//  *  函数：Dispose
		//  *  功能：释放时间
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public void Dispose()
		{
			// Only tells the runtime to skip finalization; no resources are released here and the
			// class declares no finalizer.
			GC.SuppressFinalize(this);
		}

		//增加的数据
		//******************Start 2009/6/9*******************	
		//*********************************
		//成员：TXStruct
		//功能：TX4数据结构
		//成员变量：
		//时间：2009/6/9
		//修改：
		//時間：2009/6/11
		//功能:clear
		//*********************************
		public struct TXStruct
		{
			/// <summary>
			/// Array form of the area list; no method in this class fills it.
			/// </summary>
			public ActArea[] S_ActArea;//小区域
		}
		//*******************************End 2009/6/9******
	}

	/// <summary>
	/// Holds one area's playback header values, the Record and Data lists, and the border and
	/// background settings. _RecordNum and _DataNum are kept by the add and remove methods rather
	/// than read from list counts. RecordMaxNum and DataMaxNum only grow, and they bound the
	/// free-index searches.
	/// </summary>
	[Serializable]
	public class ActArea
	{
        /// <summary>
        /// Matches the byte size of the scalar fields at the head of TXStruct: 4 for S_FrameNum, 2
        /// each for nine UInt16 fields and 1 each for two bytes, so 4 + 18 + 2 = 24.
        /// </summary>
        public const int HeaderLength = 24;
		private UInt32 _FrameNum;		//播放帧数***
		private ushort _BCode;			//背景代码***
		private	ushort _BSpeed;			//背景速度***
		private ushort _BEffNum;		//背景特效个数
		private ushort _BRunNum;		//背景运行参数
		private UInt16 _TurnOn;			//指定开状态***
		private ushort _TurnOff;		//指定关状态***
		private ushort _WeekOn;			//保持***
		private ushort _PlayLong;		//播放时间长度***
		private byte _PlayNum;			//播放次数***	
		/// <summary>
		/// This is a byte, so it wraps to 0 after 255 increments while _Record itself keeps
		/// growing.
		/// </summary>
		private byte _RecordNum;			//记录数***
		private ushort _DataNum;			//记录数量***

		/// <summary>
		/// GetRecordIndex, RecordRemoveAt and RemoveAllTimeStruct cast every element to
		/// RecordDescription, so any other type added through RecordAdd(object) makes those methods
		/// throw.
		/// </summary>
		private ArrayList _Record;		//记录列表***
		/// <summary>
		/// May hold DataEntity and TimeStruct items side by side; methods tell them apart by
		/// runtime type name or with the is operator.
		/// </summary>
		private ArrayList _Data;			//数据部分列表***
		/// <summary>
		/// Advanced only by the typed RecordAdd and DataAdd overloads; the object overloads skip
		/// them.
		/// </summary>
		protected int RecordIndex = 0;    //记录区参数索引
		protected int DataIndex = 0;      //Data区参数索引
		/// <summary>
		/// Both start at 1, grow by one on every add from either overload and are never lowered by
		/// removals, so they set the upper bound of GetRecordIndex and GetDataIndex.
		/// </summary>
		protected int RecordMaxNum = 0;
		protected int DataMaxNum = 0;
		private int  _ActAreaIndex;     //小区域索引***
		private string _ActAreaName;     //小区域名***
		private string _ActAreaDesc;      //小区域描述***
		private int _BFrameNum;       //背景帧数***
		private bool _IsOverlap;      //是否叠加特效文件***
		//add *** 0428 *** begin
		private bool _isUseBorder;    //是否使用边框
		private bool _isUSeBackground;  //是否使用背景
		private string _borderfile;   //边框效果文件
		private string _backfile;    //背景效果文件
		internal BorderXmlStruct  _dBorder;       //当前边框效果相关参数
		internal BackgroundXmlStruct _dBack;     //当前背景效果相关参数
		private int _selBorderIndex;   //当前边框效果选择框的索引
		private int _selBackgdIndex;   //当前背景效果选择框的索引
		//add end  
		private int _isColorBorder = 1;   //是否选择 边框使用颜色
		private int _borderColorIndex; //边框颜色选择的索引
		private int _borderEffIndex;     //边框效果索引
		/// <summary>
		/// Starts at 1 through its field initializer.
		/// </summary>
		private int _borderEffNumber = 1;      //边框效果个数  此为备用属性

		/// <summary>
		/// 是否临时区
		/// </summary>
		private bool _isExistTemper;

		//*********************************************************
		//  *  函数：BCode
		//  *  功能：背景代码属性读写
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public ushort BCode
		{
			get { return this._BCode; }
			set { this._BCode = value; }
		}

		//*********************************************************
		//  *  函数：BSpeed
		//  *  功能：背景速度属性读写
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public ushort BSpeed
		{
			get { return this._BSpeed; }
			set { this._BSpeed = value; }
		}

		//*********************************************************
		//  *  函数：BEffNum
		//  *  功能：背景特效个数读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public ushort BEffNum
		{
			get { return this._BEffNum; }
			set { this._BEffNum = value; }
		}
		
		//*********************************************************
		//  *  函数：BRunNum
		//  *  功能：背景运行参数读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public ushort BRunNum
		{
			get { return this._BRunNum; }
			set { this._BRunNum = value; }
		}

		//*********************************************************
		//  *  函数：TurnOn
		//  *  功能：指定开状态读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public ushort TurnOn
		{
			get { return this._TurnOn; }
			set { this._TurnOn = value; }
		}

		//*********************************************************
		//  *  函数：TurnOff
		//  *  功能：指定关状态读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public ushort TurnOff
		{
			get { return this._TurnOff; }
			set { this._TurnOff = value; }
		}
		
		//*********************************************************
		//  *  函数：WeekOn
		//  *  功能：保持读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public ushort WeekOn
		{
			get { return this._WeekOn; }
			set { this._WeekOn = value; }
		}

		//*********************************************************
		//  *  函数：PlayLong
		//  *  功能：播放时间长度读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public ushort PlayLong
		{
			get { return this._PlayLong; }
			set { this._PlayLong = value; }
		}

		//*********************************************************
		//  *  函数：PlayNum
		//  *  功能：播放次数读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public byte PlayNum
		{
			get { return this._PlayNum; }
			set { this._PlayNum = value; }
		}
		
		//*********************************************************
		//  *  函数：DataNum
		//  *  功能：数量属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public int DataNum
		{
			// Read-only. Its value comes only from DataAdd, DataRemoveAt and RemoveAllTimeStruct,
			// so it can differ from Data.Count after the list is replaced through the Data setter.
			get { return this._DataNum; }
		}

		//*********************************************************
		//  *  函数：Data
		//  *  功能：数据部分列表读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public ArrayList Data
		{
			// Assigning a new list does not touch _DataNum or DataMaxNum; GetElem reads _DataNum
			// entries from whatever list is assigned here.
			get{return this._Data;}
			set{this._Data = value;}
		}

		//*********************************************************
		//  *  函数：RecordNum
		//  *  功能：记录数量读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public int RecordNum
		{
			// Read-only count kept by RecordAdd and the removal methods, returned as int from the
			// byte field.
			get{return this._RecordNum;}
		}

		//*********************************************************
		//  *  函数：Record
		//  *  功能：记录列表读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public ArrayList Record
		{
			// Assigning a new list leaves _RecordNum and RecordMaxNum unchanged.
			get { return this._Record; }
			set { this._Record = value; }
		}

		//*********************************************************
		//  *  函数：FrameNum
		//  *  功能：帧数读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt32 FrameNum
		{
			get { return this._FrameNum; }
			set { this._FrameNum = value; }
		}

		//*********************************************************
		//  *  函数：ActAreaIndex
		//  *  功能：小区域索引读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public int ActAreaIndex
		{
			get { return this._ActAreaIndex; }
			set { this._ActAreaIndex = value; }
		}

		//*********************************************************
		//  *  函数：ActDataMaxNum
		//  *  功能：返回DataMaxNum的值
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public int ActDataMaxNum
		{
			// Gives the index counter, which is 1 plus the number of DataAdd calls since
			// construction, whatever has been removed since.
			get { return this.DataMaxNum; }
		}

		//*********************************************************
		//  *  函数：ActAreaName
		//  *  功能：小区域名读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public string ActAreaName
		{
			get { return this._ActAreaName; }
			set { this._ActAreaName = value; }
		}

		//*********************************************************
		//  *  函数：ActAreaDesc
		//  *  功能：小区域描述读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public string ActAreaDesc
		{
			get { return this._ActAreaDesc; }
			set { this._ActAreaDesc = value; }
		}

		//*********************************************************
		//  *  函数：BFrameNum
		//  *  功能：背景帧数读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public int BFrameNum
		{
			get { return this._BFrameNum; }
			set { this._BFrameNum = value; }
		}

		//*********************************************************
		//  *  函数：IsOverlap
		//  *  功能：是否叠加特效文件读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public bool IsOverlap
		{
			get { return this._IsOverlap; }
			set { this._IsOverlap = value; }
		}

		//*********************************************************
		//  *  函数：IsUseBorder
		//  *  功能：是否使用边框读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public bool IsUseBorder
		{
			get { return this._isUseBorder; }
			set { this._isUseBorder = value; }
		}

		//*********************************************************
		//  *  函数：IsUseBackground
		//  *  功能：是否使用背景效果读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public bool IsUseBackground
		{
			get { return this._isUSeBackground; }
			set { this._isUSeBackground = value; }
		}

		//*********************************************************
		//  *  函数：BorderFile
		//  *  功能：边框效果存放文件读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public string BorderFile
		{
			get { return this._borderfile; }
			set { this._borderfile = value; }
		}
		
		//*********************************************************
		//  *  函数：BackFile
		//  *  功能：背景效果存放文件读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public string BackFile
		{
			get { return this._backfile; }
			set { this._backfile = value; }
		}

		//*********************************************************
		//  *  函数：BackGroundEff
		//  *  功能：当前背景效果相对应的参数读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public BackgroundXmlStruct BackGroundEff
		{
			get { return this._dBack; }
			set { this._dBack = value; }
		}

		//*********************************************************
		//  *  函数：BorderEff
		//  *  功能：当前边框效果相对应的参数读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public BorderXmlStruct BorderEff
		{
			get { return this._dBorder; }
			set { this._dBorder = value; }
		}

		//*********************************************************
		//  *  函数：SelBorderIndex
		//  *  功能：当前边框效果选择框的索引读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public int SelBorderIndex
		{
			get { return this._selBorderIndex; }
			set { this._selBorderIndex = value; }
		}

		//*********************************************************
		//  *  函数：SelBackgdIndex
		//  *  功能：当前背景效果选择框的索引读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public int SelBackgdIndex
		{
			get { return this._selBackgdIndex; }
			set { this._selBackgdIndex = value; }
		}

		//*********************************************************
		//  *  函数：IsColorBorder
		//  *  功能：是否使用颜色边框
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public int IsColorBorder
		{
            
			get { return this._isColorBorder; }
			set { this._isColorBorder = value; }
		}

		//*********************************************************
		//  *  函数：BorderColorIndex
		//  *  功能：边框颜色选择的索引读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public int BorderColorIndex
		{
			get { return this._borderColorIndex; }
			set { this._borderColorIndex = value; }
		}

		//*********************************************************
		//  *  函数：BorderEffIndex
		//  *  功能：边框效果索引读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public int BorderEffIndex
		{
			get { return this._borderEffIndex; }
			set { this._borderEffIndex = value; }
		}

		//*********************************************************
		//  *  函数：BorderEffNumber
		//  *  功能：边框效果个数读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public int BorderEffNumber
		{
			get { return this._borderEffNumber; }
			set { this._borderEffNumber = value; }
		}

		//*********************************************************
		//  *  函数：IsExistTemper
		//  *  功能：是否存在临时区读写
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public bool IsExistTemper
		{
			get { return this._isExistTemper; }
			set { this._isExistTemper = value; }
		}

		

		//*********************************************************
		//  *  函数：ActAreaGetRecordIndex
		//  *  功能：获取记录索引
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public int GetRecordIndex()
		{
			// Same search as LedFileData.GetActIndex, run over RecordDescriptionIndex values from
			// 1 to RecordMaxNum-1, with RecordMaxNum as the fallback. Example: RecordMaxNum 3 with
			// records indexed 1 and 2 gives 3; once record 1 is gone it gives 1. With no records
			// added the result is 1.
			int index = 0;
			bool _flag=false;
			for (ushort i=1; i<RecordMaxNum; i++)
			{				
				_flag = true;
				foreach (object o in this._Record)
				{					
					if (((RecordDescription)o).RecordDescriptionIndex == i)
					{
						_flag = false;
						break;
					}
				}
				if (_flag)
				{
					index = i;
					break;
				}
			}			
			if (!_flag)
			{
				// Runs when every candidate was taken or the loop was empty; a found free index
				// leaves the flag true and skips this.
				index = this.RecordMaxNum;
			}
			
			return index;
		}

		//*********************************************************
		//  *  函数：ActAreGetDataIndex
		//  *  功能：获取Data区数据索引函数
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public int GetDataIndex()
		{	
			// Finds the lowest unused DataEntityIndex below DataMaxNum, falling back to
			// DataMaxNum. TimeStruct items never block a number. Example: DataMaxNum 4 with
			// entities 1 and 3 plus one TimeStruct gives 2.
			int index = 0;
			bool _flag=false;
			//_Data(比屏<文件<视窗)
			for (ushort i=1; i<DataMaxNum; i++)
			{				
				_flag = true;
				foreach (object o in this._Data)
				{	
					// The check compares only the simple type name, so a subclass of DataEntity
					// with a different name is skipped and its index counts as free.
					Type f=o.GetType();
					if ((f.Name=="DataEntity") && (((DataEntity)o).DataEntityIndex == i))
					{
						_flag = false;
						break;
					}
				}
				if (_flag)
				{
					index = i;
					break;
				}
			}			
			if (!_flag)
			{
				index = this.DataMaxNum;
			}
			return index;
		}

		//*********************************************************
		//  *  函数：ActAreaRecordAdd
		//  *  功能：增加记录区索引及数量
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public void RecordAdd(RecordDescription record)
		{	
			// The typed overload also advances RecordIndex; both overloads bump the count and the
			// search bound.
			this.RecordIndex ++;
			this._RecordNum++;
			this._Record.Add(record);
			this.RecordMaxNum++;
		}

		/// <summary>
		/// C# picks this overload only when the argument's static type is not RecordDescription,
		/// for example a variable typed object, even if the runtime object is a RecordDescription.
		/// </summary>
		public void RecordAdd(object  record)
		{	
			this._RecordNum++;
			this._Record.Add(record);
			this.RecordMaxNum++;
		}

		//*********************************************************
		//  *  函数：ActAreaRecordRemove
		//  *  功能：移除反向索引相同的记录
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		private void RecordRemoveAt(int index)
		{
			
			// Removes every record whose RecordDescriptionMark equals the decimal text of index.
			// Example: 7 matches mark "7" but not "07". Matches are collected first and removed
			// afterwards, so the list is never changed during the indexed loop. RecordMaxNum stays
			// as it is.
			RecordDescription record = null;
			int nCount = this._Record.Count;
			ArrayList receiverList = new ArrayList();

			for (int i = 0; i < nCount; i++)
			{
				record = (RecordDescription)this._Record[i]; 
				if (record.RecordDescriptionMark == index.ToString())
				{	
					receiverList.Add(record);
				}
			}
						
			for (int i = 0; i < receiverList.Count; i++)
			{	
				// One decrement per collected record keeps _RecordNum equal to the number actually
				// taken out, as long as the list holds no duplicate references.
				this._RecordNum--;
				this._Record.Remove(receiverList[i]);
			}
			
					
		}
			
		//*********************************************************
		//  *  函数：ActAreaDataAdd
		//  *  功能：添加数据区参数及数量
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public void DataAdd(DataEntity data)
		{
			// The typed overload also advances DataIndex; both overloads raise _DataNum and the
			// search bound DataMaxNum.
			this.DataIndex ++;
			this._DataNum++;
			this._Data.Add(data);
			this.DataMaxNum++;
		}

		/// <summary>
		/// Chosen for arguments whose static type is object, such as TimeStruct items, because the
		/// typed overload needs a DataEntity.
		/// </summary>
		public void DataAdd(object obj)
		{
			this._DataNum++;
			this._Data.Add(obj);
			this.DataMaxNum++;
		}

		//*********************************************************
		//  *  函数：ActAreaDataRemoveAt
		//  *  功能：删除Data区某个数据,包括相应的Record区的相关记录
		//  *  输入参数：参数索引
		//  *  输出参数:无
		//==========================================================
		public void DataRemoveAt(int index)
		{
			//移去所有Record中与该Data相关的记录

			DataEntity de = null;
			// Gives ts a value before the loop; it is replaced before each use.
			TimeStruct ts = new TimeStruct();
			// Records are cleared first, so the records marked with this index disappear even when
			// no data item matches.
			RecordRemoveAt(index);

			//先移除所有Data中匹配的项
			int nCount = this._Data.Count;
			ArrayList receiverList = new ArrayList();

			// A DataEntity matches on its integer index, and a TimeStruct matches when its
			// TimeIndex string equals the decimal text of index. Example: index 3 removes entity
			// 3, a TimeStruct with TimeIndex "3" and every record marked "3".
			for (int i = 0; i < nCount; i++)
			{
				Type typeI=this._Data[i].GetType();
				if (typeI.Name=="DataEntity")
				{
					de = (DataEntity)this._Data[i]; 
					if (de.DataEntityIndex == index)
					{	
						receiverList.Add(de);
					}
				}
				else if (typeI.Name=="TimeStruct")
				{
					ts=(TimeStruct)this._Data[i];
					if (ts.TimeIndex ==index.ToString())
					{
						receiverList.Add(ts);
					}
				}
			}
			
			// Collected items are removed after the scan so the loop bound nCount stays valid;
			// _DataNum drops once per item, while DataMaxNum stays unchanged and the freed index
			// becomes reusable.
			for (int i = 0; i < receiverList.Count; i++)
			{	
				this._DataNum--;
				this._Data.Remove(receiverList[i]);
			}
		}
		
		//*********************************************************
		//  *  函数：ActAreaDataRemove
		//  *  功能：删除小区域的某个对象小区域
		//  *  输入参数：参数索引
		//  *  输出参数:无
		//==========================================================
		public void DataRemove(DataEntity pdata)
		{	
			// Deletes by index, so every data item and record sharing pdata's index goes too, not
			// only pdata. A null pdata throws when its index is read, and that exception is logged
			// instead of passed on.
			try
            {
				DataRemoveAt(pdata.DataEntityIndex);
			}
			catch( Exception ex )
			{
				UserAPI.SaveErrorToFile( ex , ConstPara.AppLogFile );
			}
		}		


		//*********************************************************
		//  *  函数：RemoveAllTimeStruct
		//  *  功能：移去ArrayList中所有结构TimeStruct
		//  *  输入参数：nothing
		//  *  输出参数:nothing
		//==========================================================
		public void RemoveAllTimeStruct()
		{
			// Removes every TimeStruct from Data, along with each record whose mark equals that
			// TimeStruct's TimeIndex and whose RunEffect is 15. Items are collected in one pass
			// and removed afterwards. Records are removed before the data they mark, and
			// DataMaxNum and RecordMaxNum stay unchanged.
			int nCount = this._Data.Count;
			ArrayList timeReceiverList = new ArrayList();   
			ArrayList dataRecorderList = new ArrayList();   //时间结构在RECORD发送的播放记录
			for (int i = 0; i < nCount; i++)
			{
				Type typeI=this._Data[i].GetType();
				if (typeI.Name=="TimeStruct")
				{
					TimeStruct ts=(TimeStruct)this._Data[i]; 
					timeReceiverList.Add(ts);
					// The count drops as each TimeStruct is found, before the actual Remove
					// further down.
					this._DataNum--;
					//去除DATA中时间文件的播放记录
					int nRecordCount=this._Record.Count;
					for(int j=0;j<nRecordCount;j++)
					{
						RecordDescription rDesc=(RecordDescription)this._Record[j];
						// Both conditions must hold; a record with a matching mark but another
						// RunEffect stays in the list.
						if(rDesc.RecordDescriptionMark==ts.TimeIndex && rDesc.RunEffect==15)
						{	
							dataRecorderList.Add(rDesc);
							this._RecordNum--;
						}
					}
				}
			}
			//移除RECORD中关于时间的播放记录
			for (int i = 0; i < dataRecorderList.Count; i++)
			{	
				this._Record.Remove(dataRecorderList[i]);
			}

			//移除DATA中关于时间的设置
			for (int i = 0; i < timeReceiverList.Count; i++)
			{	
				this._Data.Remove(timeReceiverList[i]);
			}
		}



		//*********************************************************
		//  *  函数：GetElem
		//  *  功能：根据ID查找Element
		//  *  输入参数：字符串值
		//  *  输出参数:数据实体类
		//==========================================================
		public virtual DataEntity GetElem(string pindex)
		{
			DataEntity elm = null;
			try
			{
				// Only checks that pindex parses as Int32; any parse failure becomes a plain
				// Exception whose message is ErroeCode.BaseProgram as text. A null pindex converts
				// to 0 without throwing and so looks up index 0.
				Convert.ToInt32(pindex);
			}
			catch 
			{
				throw new Exception(ErroeCode.BaseProgram.ToString());
			}
			
			// Scans the first _DataNum positions instead of Data.Count, so the counter must not
			// exceed the list length. Returns the first DataEntity whose index matches, or null
			// when none does. Example: "12" returns the entity indexed 12.
			for (int i=0;i<this._DataNum;i++)
			{
				if ((this._Data[i] is DataEntity) && ((DataEntity)this._Data[i]).DataEntityIndex==Convert.ToInt32(pindex))
				{
					elm = (DataEntity)this._Data[i];
					break;
				}
			}
	
			return elm;
		}

		//*********************************************************
		//  *  函数：GetPlayTime
		//  *  功能：获取小区域播放时间(单位20ms)
		//  *  输入参数：无
		//  *  输出参数:秒数
		//==========================================================
		public ushort GetPlayLong()
		{
			// Returns _PlayLong when it is nonzero or when any DataEntity has a type outside the
			// five listed ones. Otherwise it returns 20 if at least one listed type is present and
			// 0 if there is no DataEntity at all. Example: PlayLong 0 with only a Lunar entity
			// gives 20; PlayLong 0 with a Lunar entity and one of another type gives 0.
			ushort m_NoTime = 0;
			bool m_NoFlag = false;
			bool m_TimeFla = false;
			DataEntity de = null;
		
			for (int i = 0; i < this._Data.Count; i++)
			{
				// TimeStruct and other non-DataEntity items play no part in the result.
				if (!(this._Data[i] is DataEntity))
				{
					continue;
				}
				de = (DataEntity)this._Data[i]; 
				switch( de.DataEntityType )
				{
					case DataEntity.EntityType.F70WTime:
					case DataEntity.EntityType.F70WClock:
					case DataEntity.EntityType.F70WTimer:
					case DataEntity.EntityType.Lunar :
					case DataEntity.EntityType.Temperature  :
						m_TimeFla = true;
						break;
					default:
						m_NoFlag = true;
						break;
				}
				// The first entity of another type settles the result, so the scan stops there.
				if (m_NoFlag)
				{
					break;
				}
			}
		
			// A nonzero stored length always wins, even when only the listed types are present.
			if (m_NoFlag || this._PlayLong != 0)
			{
				return this._PlayLong;
			}
		
			if (m_TimeFla)
			{
				m_NoTime = 20;
			}
			return m_NoTime;
		}

		//////---------------------------------



        public ActArea()
        {
            // Sets the header defaults: playback and effect counts at 1, TurnOn, TurnOff and
            // WeekOn with all 16 bits set, PlayLong 0 so GetPlayLong chooses the result from
            // content, and both index counters at 1.
            _BFrameNum = 1;
            this._FrameNum = 0;			//播放帧数***
            this._BCode = 0;			//背景代码***
            this._BSpeed = 0;			//背景速度***
            this._BEffNum = 1;		//背景特效个数
            this._BRunNum = 1;		//背景运行参数
            this._PlayNum = 1;		//播放次数***
            this._TurnOn = 0xffff;		//指定开状态***
            this._TurnOff = 0xffff;		//指定关状态***
            this._WeekOn = 0xffff;		//保持***
            this._PlayLong = 0;		//播放时间长度***
            this._RecordNum = 0;		//记录数***
            this._DataNum = 0;		//记录数量***

            this._Record = new ArrayList();		//记录列表***
            this._Data = new ArrayList();		//数据部分列表***
            this.RecordIndex = 1;   //记录区参数索引
            this.DataIndex = 1;     //Data区参数索引

            this.RecordMaxNum = 1;
            this.DataMaxNum = 1;
            this._IsOverlap = false;    //是否叠加特效文件***
            //add **** 0428 *** begin
            this._isUseBorder = false;    //是否使用边框
            this._isUSeBackground = false;  //是否使用背景
            this._borderfile = string.Empty;   //边框效果文件
            this._backfile = string.Empty;    //背景效果文件
            // Border and background parameters get the same index, name, value, speed and stop
            // defaults; only the border also gets a width of 3.
            this._dBorder = new BorderXmlStruct();       //当前边框效果相关参数
            this._dBack = new BackgroundXmlStruct();     //当前背景效果相关参数
            this._dBack.s_index = 0;
            this._dBack.s_name = "随机";
            this._dBack.s_value = 32768;
            this._dBack.s_speed = 2;
            this._dBack.s_stop = 2;
            this._dBorder.s_index = 0;
            this._dBorder.s_name = "随机";
            this._dBorder.s_value = 32768;
            this._dBorder.s_speed = 2;
            this._dBorder.s_stop = 2;
            this._dBorder.s_width = 3;  
            //end
        }

        //*********************************************************
        //  *  函数：Dispose
        //  *  功能：释放内存
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public void Dispose()
        {
            // Only suppresses finalization; nothing is released and no finalizer is declared here.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Flat struct of the header values with the two lists as arrays; S_TrunOff is the field
        /// that lines up with TurnOff.
        /// </summary>
        public struct TXStruct
        {
            public UInt32 S_FrameNum;
            public UInt16 S_BCode;
            public UInt16 S_BSpeed;
            public UInt16 S_BEffNum;
            public UInt16 S_BRunNum;
            public UInt16 S_TurnOn;
            public UInt16 S_TrunOff;
            public UInt16 S_WeekOn;
            public UInt16 S_PlayLong;
            public byte S_PlayNum;
            public byte S_RecordNum;
            public UInt16 S_DataNum;
            public RecordDescription[] S_Record;
            public DataEntity[] S_Data;
        }
    }

	
	//***********************************************************
	//   *  类名：RecordDescription
    //   *  功能：实现记录区节点功能
    //   *  说明：构造函数
    //   *  参数：
	//===========================================================	
	[Serializable]
	public class RecordDescription
	{
        /// <summary>
        /// Equals the byte size of RecordDescStruct: six UInt16 fields (12), ObjOff (4), eight more
        /// UInt16 fields (16) minus the two byte steps counted as 1 each, which adds up to 32.
        /// </summary>
        public const int HeaderLength = 32;
		//继承DataShowType属性
		//*************************************************
		//**  从DataShowType类继承并修改的属性  **
		private UInt16 _StarFrame;       //播放起始帧          E
		private UInt16 _EndFrame;        //播放终止帧         E
		private UInt16 _RectLeft;        //字符变换区域左端点      E
		private UInt16 _RectTop;         //字符变换区域上端点      E
		private UInt16 _RectRight;       //字符变换区域右端点      E
		private UInt16 _RectBotton;      //字符变换区域下端点      E
		private UInt32 _ObjOff ;         //标记修饰开始偏移    E
		private UInt16 _SatrtPosX;       //初始入口横坐标      E
		private UInt16 _SatrtPosY;       //初始入口纵坐标      E
		private UInt16 _RunEffect;       //    运行特效（见特效表）****目前为12E
		private UInt16 _EffectNum;       // 运动特效数          E
		private byte  _RunStepx;        //  横向运行步长        E
		private byte _RunStepy;        //  纵向运行步长        E
		private UInt16 _RunSpeed;        //  运行速度             E
		private UInt16 _StopTime;        //  停止时间             E
		private UInt16 _RunNumb;         //  运行次数             E			
		//*************************************************
		//**增加的一些记录参数**
		private int _RecordDescriptionIndex;    //RecordIndex
		/// <summary>
		/// Links a record to a data item: RecordRemoveAt and RemoveAllTimeStruct compare this
		/// string with the decimal index text or with a TimeIndex.
		/// </summary>
		private string _RecordDescriptionMark;   //Mark标记
		private int _RecordDescriptionScrNum;    //每屏停留次数
		private int _RecordDescriptionFramNum;   //特效帧数
		/// <summary>
		/// Derived value set only by CalPayTime as RunSpeed × RecordDescriptionFramNum; there is no
		/// setter.
		/// </summary>
		private int _RecordDescriptionPayTime;   //  运行时间= 运行次数×运行速度
		/// <summary>
		/// Derived value set only by CalCountTime from EndFrame, RunSpeed, RecordDescriptionScrNum
		/// and StopTime.
		/// </summary>
		private int _RecordDescriptionCountTime;  //统计时间
		private byte _RecordDescriptionObjPara;  //数据对象属性 0——文本  1 --数据
		//**********************************************
		//**增加
		//**背景效果参数**
		private UInt32 _BackOff;            //背景效果偏移
		private UInt16 _BackRunEff;         //背景特效效果
		private UInt16 _BackEffNum;         //背景效果个数
		private UInt16 _BackTmpNum;         //背景特效效果运动次数
		private UInt16 _BackRunSp;          //背景运行速度
		private UInt16 _BackRunStop;        //背景停止时间
		private UInt16 _BackRunT;           //背景运行时间

		//**边框效果参数**
		private UInt32 _RimOff;             //边框效果偏移
		private UInt16 _RimRunEff;          //边框特效效果
		private UInt16 _RimEffNum;          //边框效果个数
		private UInt16 _RimTmpNum;          //边框特效效果运动次数
		private UInt16 _RimRunSp;           //边框运行速度
		private UInt16 _RimRunStop;         //边框停止时间
		private UInt16 _RimRunT;            //边框运行时间

		//**特殊效果**
		private UInt16 _GrayRunEff;         //灰度字效果
		private UInt16 _GrayEffNum;         //灰度字效果个数
		private UInt16 _GrayTmpNum;         //灰度字运行模式
		private UInt16 _GrayRunSp;          //灰度字运行速度
		private UInt16 _GrayRunT;           //灰度字运行时间
		//*******************************************

        //*********************************************************
        //  *  函数：：StarFrame
        //  *  功能：开始帧属性读写
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public UInt16 StarFrame
        {
            get { return this._StarFrame; }
            set { this._StarFrame = value;}
        }

        //*********************************************************
        //  *  函数：EndFrame
        //  *  功能：终止帧属性读写
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public UInt16 EndFrame
        {
            // Setting EndFrame here recomputes the count time straight away.
            get { return this._EndFrame; }
			set
			{ 
				this._EndFrame = value; 
				this.CalCountTime();
			}
        }
		/// <summary>
		/// Stores EndFrame without recomputing, so RecordDescriptionCountTime keeps its old value
		/// until another recomputing setter runs.
		/// </summary>
		public UInt16 EndFrameOnely
        {
            get { return this._EndFrame; }
			set
			{ 
				this._EndFrame = value; 
			}
        }

        //*********************************************************
        //  *  函数：RectLeft
        //  *  功能：左端点位置属性读写
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public UInt16 RectLeft
        {
            get { return this._RectLeft; }
            set { this._RectLeft = value; }
        }

        //*********************************************************
        //  *  函数：RectTop
        //  *  功能：上顶点位置属性读写
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public UInt16 RectTop
        {
            get { return this._RectTop; }
            set { this._RectTop = value; }
        }

        //*********************************************************
        //  *  函数：RectRight
        //  *  功能：右坐标或宽度属性 (L+w)
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public UInt16 RectRight
        {
            // The setter takes a width and stores left + width, while the getter returns the
            // absolute right edge. RectLeft must therefore be set first, and a later change to
            // RectLeft does not move the stored edge. Example: left 10, set 64, read 74. The
            // UInt16 cast wraps: left 65500 plus width 100 stores 64.
            get { return this._RectRight; }
            set { this._RectRight = (UInt16)(this._RectLeft + value); }
        }

        //*********************************************************
        //  *  函数：RectBotton
        //  *  功能：下顶点或者高度属性
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public UInt16 RectBotton
        {
            // Works like RectRight: the value assigned is a height added to the current RectTop.
            // Example: top 8, set 16, read 24.
            get { return this._RectBotton; }
            set { this._RectBotton = (UInt16)(this._RectTop + value); }
        }

        //*********************************************************
        //  *  函数：ObjOff
        //  *  功能：对应数据区偏移属性
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public UInt32 ObjOff
        {
            get { return this._ObjOff; }
            set { this._ObjOff = value; }
        }

        //*********************************************************
        //  *  函数：SatrtPosX
        //  *  功能：入口位置X属性
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public UInt16 SatrtPosX
        {
            get { return this._SatrtPosX; }
            set { this._SatrtPosX = value; }
        }

        //*********************************************************
        //  *  函数：SatrtPosY
        //  *  功能：入口位置Y属性
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public UInt16 SatrtPosY
        {
            get { return this._SatrtPosY; }
            set { this._SatrtPosY = value; }
        }

        //*********************************************************
        //  *  函数：RunEffect
        //  *  功能：运行特效属性
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public UInt16 RunEffect
        {
            get { return this._RunEffect; }
            set { this._RunEffect = value; }
        }

        //*********************************************************
        //  *  函数：EffectNum
        //  *  功能：特效次数属性
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public UInt16 EffectNum
        {
            get { return this._EffectNum; }
            set { this._EffectNum = value; }
        }

        //*********************************************************
        //  *  函数：RunStepx
        //  *  功能：X方向步长属性
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public byte RunStepx
        {
            get { return this._RunStepx; }
            set { this._RunStepx = value; }
        }

        //*********************************************************
        //  *  函数：RunStepy
        //  *  功能：Y方向步长属性
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public byte RunStepy
        {
            get { return this._RunStepy; }
            set { this._RunStepy = value; }
        }

        //*********************************************************
        //  *  函数：RunSpeed
        //  *  功能：运行速度属性
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public UInt16 RunSpeed
        {
            get { return this._RunSpeed; }
            // Speed feeds both derived times, so this setter refreshes both of them.
            set 
            { 
                this._RunSpeed = value;
                this.CalCountTime();
                this.CalPayTime();
            }
        }

		/// <summary>
		/// Refreshes only the play time, leaving RecordDescriptionCountTime based on the previous
		/// speed.
		/// </summary>
		public UInt16 RunSpeedOnely
        {
            get { return this._RunSpeed; }
            set 
            { 
                this._RunSpeed = value;
                this.CalPayTime();
            }
        }

        //*********************************************************
        //  *  函数：StopTime
        //  *  功能：停留时间属性
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public UInt16 StopTime
        {
            get { return this._StopTime; }
            set 
            { 
                // Stop time feeds only the count time.
                this._StopTime = value; 
                this.CalCountTime();
            }
        }

        //*********************************************************
        //  *  函数：RunNumb
        //  *  功能：运行次数属性
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public UInt16 RunNumb
        {
            get { return this._RunNumb; }
            set { this._RunNumb = value;}
        }

        //*********************************************************
        //  *  函数：RecordDescriptionIndex
        //  *  功能：在RecordDescription列表的索引读写属性
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public int RecordDescriptionIndex
        {
            get { return this._RecordDescriptionIndex; }
            set { this._RecordDescriptionIndex = value; }
        }

        //*********************************************************
        //  *  函数：RecordDescriptionMark
        //  *  功能：记录索引读写属性
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public string RecordDescriptionMark
        {
            get { return this._RecordDescriptionMark; }
            set { this._RecordDescriptionMark = value; }
        }

        //*********************************************************
        //  *  函数：RecordDescriptionScrNum
        //  *  功能：屏幕个数读写属性
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public int RecordDescriptionScrNum
        {
            get { return this._RecordDescriptionScrNum; }
            set 
            { 
                // The screen count multiplies StopTime in the count time, so changing it
                // recomputes that value.
                this._RecordDescriptionScrNum = value; 
                this.CalCountTime();
            }
        }

		//显示方式 
        public int RecordDescriptionFramNum
        {
            get { return this._RecordDescriptionFramNum; }
			set 
				{ 
                // The frame count multiplies RunSpeed in the play time, so changing it recomputes
                // that value.
                this._RecordDescriptionFramNum = value; 
                this.CalPayTime();
			}
        }

        //*********************************************************
        //  *  函数：RecordDescriptionPayTime
        //  *  功能：播放时间
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
		public int RecordDescriptionPayTime
		{
			get { return this._RecordDescriptionPayTime; }
		}

        //*********************************************************
        //  *  函数：RecordDescriptionCountTime
        //  *  功能：统计时间
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
		public int RecordDescriptionCountTime
		{
			get { return this._RecordDescriptionCountTime; }
		}

        //*********************************************************
        //  *  函数：RecordDescriptionObjPara
        //  *  功能：数据对象属性
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
		public byte RecordDescriptionObjPara
		{
			get { return this._RecordDescriptionObjPara; }
			set { this._RecordDescriptionObjPara = value; }
		}	

		//*********************************************************
		//  *  函数：BackOff
		//  *  功能：背景特效效果偏移读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt32 BackOff
		{
			get { return this._BackOff; }
			set { this._BackOff = value; }
		}

		//*********************************************************
		//  *  函数：BackRunEff
		//  *  功能：背景特效的效果读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 BackRunEff
		{
			get { return this._BackRunEff; }
			set { this._BackRunEff = value; }
		}

		//*********************************************************
		//  *  函数：BackEffNum
		//  *  功能：背景效果个数读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 BackEffNum
		{
			get { return this._BackEffNum; }
			set { this._BackEffNum = value; }
		}

		//*********************************************************
		//  *  函数：BackTmpNum
		//  *  功能：背景特效效果运动次数读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 BackTmpNum
		{
			get { return this._BackTmpNum; }
			set { this._BackTmpNum = value; }
		}

		//*********************************************************
		//  *  函数：BackRunSp
		//  *  功能：背景特效效果运行速度读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 BackRunSp
		{
			get { return this._BackRunSp; }
			set { this._BackRunSp = value; }
		}

		//*********************************************************
		//  *  函数：BackRunStop
		//  *  功能：背景特效效果停止时间读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 BackRunStop
		{
			get { return this._BackRunStop; }
			set { this._BackRunStop = value; }
		}

		//*********************************************************
		//  *  函数：BackRunT
		//  *  功能：背景特效效果运行时间读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 BackRunT
		{
			get { return this._BackRunT; }
			set { this._BackRunT = value; }
		}
		
		//*********************************************************
		//  *  函数：RimOff
		//  *  功能：边框效果偏移读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt32 RimOff
		{
			get { return this._RimOff; }
			set { this._RimOff = value; }
		}

		//*********************************************************
		//  *  函数：RimRunEff
		//  *  功能：边框特效的效果读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 RimRunEff
		{
			get { return this._RimRunEff; }
			set { this._RimRunEff = value; }
		}

		//*********************************************************
		//  *  函数：RimEffNum
		//  *  功能：边框效果个数读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 RimEffNum
		{
			get { return this._RimEffNum; }
			set { this._RimEffNum = value; }
		}

		//*********************************************************
		//  *  函数：RimTmpNum
		//  *  功能：边框特效效果运动次数读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 RimTmpNum
		{
			get { return this._RimTmpNum; }
			set { this._RimTmpNum = value; }
		}

		//*********************************************************
		//  *  函数：RimRunSp
		//  *  功能：边框特效效果运行速度读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 RimRunSp
		{
			get { return this._RimRunSp; }
			set { this._RimRunSp = value; }
		}

		//*********************************************************
		//  *  函数：RimRunStop
		//  *  功能：边框特效效果停止时间读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 RimRunStop
		{
			get { return this._RimRunStop; }
			set { this._RimRunStop = value; }
		}

		//*********************************************************
		//  *  函数：RimRunT
		//  *  功能：边框特效效果运行时间读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 RimRunT
		{
			get { return this._RimRunT; }
			set { this._RimRunT = value; }
		}

		//*********************************************************
		//  *  函数：GrayRunEff
		//  *  功能：灰度字效果读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 GrayRunEff 
		{
			get { return this._GrayRunEff; }
			set { this._GrayRunEff = value; }
		}

		//*********************************************************
		//  *  函数：GrayEffNum
		//  *  功能：灰度字效果个数读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 GrayEffNum
		{
			get { return this._GrayEffNum; }
			set { this._GrayEffNum = value; }
		}

		//*********************************************************
		//  *  函数：GrayTmpNum
		//  *  功能：灰度字运行模式读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 GrayTmpNum
		{
			get { return this._GrayTmpNum; }
			set { this._GrayTmpNum = value; }
		}

		//*********************************************************
		//  *  函数：GrayRunSp
		//  *  功能：灰度字运行速度读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 GrayRunSp
		{
			get { return this._GrayRunSp; }
			set { this._GrayRunSp = value; }
		}

		//*********************************************************
		//  *  函数：GrayRunT
		//  *  功能：灰度字运行时间读写属性
		//  *  输入参数：无
		//  *  输出参数:无
		//==========================================================
		public UInt16 GrayRunT
		{
			get { return this._GrayRunT; }
			set { this._GrayRunT = value; }
		}

        //*********************************************************
        //  *  函数：CalCountTime
        //  *  功能：计算统计时间
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        private void CalCountTime()
        {
            // Because the normal setters of all four inputs call this, the result is correct after
            // setting them in any order. The ushort operands widen to int, so there is no 16-bit
            // wrap; StarFrame is not used. Example: EndFrame 10, RunSpeed 5, ScrNum 2, StopTime 30
            // give 50 + 60 = 110. Very large inputs can exceed int range and wrap.
            this._RecordDescriptionCountTime = this._EndFrame * this._RunSpeed+this._RecordDescriptionScrNum * this._StopTime;
        }

        //*********************************************************
        //  *  函数：CalPayTime
        //  *  功能：计算播放时间
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        private void CalPayTime()
        {
            // Example: RunSpeed 5 and FramNum 12 give 60. It is called by the RunSpeed,
            // RunSpeedOnely and RecordDescriptionFramNum setters.
            this._RecordDescriptionPayTime = this._RunSpeed * this._RecordDescriptionFramNum;
        }

        //*********************************************************
        //  *  函数：RecordDescription
        //  *  功能：构造函数
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public RecordDescription(string mark)
        {
            // Fields are assigned directly rather than through the setters, so neither derived
            // time is recomputed. They stay 0, which matches the formulas because every input is
            // also 0 at this point. ObjPara starts at 1.
            this._RecordDescriptionMark = mark;  //Mark标记
            this._RecordDescriptionObjPara = 1;   //数据对象属性 0——文本  1 --数据
            this._StarFrame = 0;       //播放起始帧          E
            this._EndFrame = 0;        //播放终止帧         E
            this._RectLeft = 0;        //字符变换区域左端点      E
            this._RectTop = 0;         //字符变换区域上端点      E
            this._RectRight = 0;      //字符变换区域右端点      E
            this._RectBotton = 0;         //字符变换区域下端点      E
            this._ObjOff = 0;        //标记修饰开始偏移    E
            this._SatrtPosX = 0;       //初始入口横坐标      E
            this._SatrtPosY = 0;       //初始入口纵坐标      E
            this._RunEffect = 0;       //    运行特效（见特效表）****目前为12E
            this._EffectNum = 0;       // 运动特效数          E
            this._RunStepx = 0;        //  横向运行步长        E
            this._RunStepy = 0;        //  纵向运行步长        E
            this._RunSpeed = 0;        //  运行速度             E
            this._StopTime = 0;        //  停止时间             E
            this._RunNumb = 0;         //  运行次数             E		
        }

        //*********************************************************
        //  *  函数：Dispose
        //  *  功能：释放内存
        //  *  输入参数：无
        //  *  输出参数:无
        //==========================================================
        public void Dispose()
        {
            // Only suppresses finalization; no finalizer is declared in this class.
            GC.SuppressFinalize(this);
        }

        //**增加的一些数据结构**
        //******************Start 2009/6/9*******************
        //*********************************
        //成员：RecordDescStruct
        //功能：记录区节点结构体成员变量
        //成员变量：见上位机通信协议
        //时间：2009/5/10
        //修改人：
        //時間：2009/6/11
        //功能:clear
        //*********************************
        public struct RecordDescStruct
        {
            /// <summary>
            /// Struct form of the first sixteen fields of the class, in the same order; their byte
            /// sizes add up to HeaderLength.
            /// </summary>
            public UInt16 StarFrame;       //播放起始帧          P K
            public UInt16 EndFrame;        //播放终止帧         P K
            public UInt16 RectLeft;        //字符变换区域左端点      P K
            public UInt16 RectTop;         //字符变换区域上端点      P K
            public UInt16 RectRight;      //字符变换区域右端点      P K
            public UInt16 RectBotton;         //字符变换区域下端点      P K
            public UInt32 ObjOff;        //标记修饰开始偏移    P K
            public UInt16 SatrtPosX;       //初始入口横坐标      P K
            public UInt16 SatrtPosY;       //初始入口纵坐标      P K
            public UInt16 RunEffect;       //    运行特效（见特效表）****目前为12P K
            public UInt16 EffectNum;       // 运动特效数          P 
            public byte RunStepx;        //  横向运行步长        P K
            public byte RunStepy;        //  纵向运行步长        P K
            public UInt16 RunSpeed;        //  运行速度             P K
            public UInt16 StopTime;        //  停止时间             P K
            public UInt16 RunNumb;         //  运行次数             P K
        }

		public struct TXStruct
		{
			/// <summary>
			/// Same field set and order as RecordDescStruct with S_ prefixes, so code can copy
			/// between the two field by field.
			/// </summary>
			public UInt16 S_StarFrame;      
            public UInt16 S_EndFrame;       
            public UInt16 S_RectLeft;       
            public UInt16 S_RectTop;        
            public UInt16 S_RectRight;       
            public UInt16 S_RectBotton;       
            public UInt32 S_ObjOff;       
            public UInt16 S_SatrtPosX ;      
            public UInt16 S_SatrtPosY ;      
            public UInt16 S_RunEffect;      
            public UInt16 S_EffectNum;      
            public byte S_RunStepx ;      
            public byte S_RunStepy;       
            public UInt16 S_RunSpeed;       
            public UInt16 S_StopTime;       
            public UInt16 S_RunNumb;     
		};
		//******************End 2009/6/9*******************
	}
}
