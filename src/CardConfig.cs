/*
 * Holds unit-board settings as plain objects for XmlSerializer. CardConfigList wraps an untyped
 * ArrayList of CardConfig items. Each CardConfig carries one board's names in ten fields, a Value
 * string, per-language MaxPoint strings, and several display strings and a flag. CartXMLOperation
 * reads and writes these objects as XML and looks up Value by matching any of the names. The types
 * only store what is assigned to them and run no checks.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace TelveNo.F60
{
	#region 实体
	/// <summary>
	/// 实体
	/// </summary>
	[XmlInclude(typeof(CardConfig))]
	[Serializable]
	public class CardConfigList
	{
		/// <summary>
		/// Created in the constructor and never replaced, so CardList is non-null on every
		/// instance. The property has no setter, so callers and XmlSerializer add to this same list
		/// in place. The XmlInclude on the class lets the serializer handle CardConfig entries
		/// inside the ArrayList, whose element type is object.
		/// </summary>
		private ArrayList _CardList;

		public ArrayList CardList
		{
			get { return _CardList; }
		}

		public CardConfigList()
		{
			_CardList = new ArrayList();
		}
	}

	/// <summary>
    /// 实体
	/// </summary>
	[Serializable]
	public class CardConfig
	{
		/// <summary>
		/// _Index is an int and _SupportRadio a bool; every other field is a string, including the
		/// MaxPoint and MaxWidth values, so no range or format check happens here.
		/// </summary>
		private int _Index;
		private string _Name;
		private string _TwName;
		private string _EnName;
        private string _EsName;
        private string _ArName;
        private string _DeName;
        private string _RuName;
        private string _PtName;
        private string _TrName;
        private string _FaName;
		/// <summary>
		/// Value is what CartXMLOperation.GetCartValue returns when any of the ten name fields
		/// above (Name through FaName) equals the requested text.
		/// </summary>
		private string _Value;
		/// <summary>
		/// The parameterized constructor sets none of the MaxPoint group, MaxWidth or the three
		/// Random fields. They stay null unless assigned through their properties or read from XML.
		/// </summary>
		private string _MaxPoint;
		private string _TWMaxPoint;
		private string _ENMaxPoint;
        private string _ESMaxPoint;
        private string _ARMaxPoint;
        private string _DEMaxPoint;
        private string _RUMaxPoint;
        private string _PTMaxPoint;
        private string _TRMaxPoint;
        private string _FAMaxPoint;
		private string _MaxWidth;
		private bool _SupportRadio;
		private string _UnitValue;
		private string _EffectValue;
		private string _BorderValue;
		private string _BackGroundValue;
		private string _RandomEV;
		private string _RandomBV;
		private string _RandomRV;
		private string _ProgramBorder;
		private string _ProgramRandomBorder;
		private string _ProgramBack;
		private string _ProgramRandomBack;

		public int Index
		{
			get { return _Index; }
			set { _Index = value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public string TwName
		{
			get { return _TwName; }
			set { _TwName = value; }
		}

		public string EnName
		{
			get { return _EnName; }
			set { _EnName = value; }
		}

        public string EsName
        {
            get { return _EsName; }
            set { _EsName = value; }
        }
        
        public string ArName
        {
            get { return _ArName; }
            set { _ArName = value; }
        }
        
        public string DeName
        {
            get { return _DeName; }
            set { _DeName = value; }
        }
        
        public string RuName
        {
            get { return _RuName; }
            set { _RuName = value; }
        }
        
        public string PtName
        {
            get { return _PtName; }
            set { _PtName = value; }
        }
        
        public string TrName
        {
            get { return _TrName; }
            set { _TrName = value; }
        }
        
        public string FaName
        {
            get { return _FaName; }
            set { _FaName = value; }
        }
        

		public string Value
		{
			get { return _Value; }
			set { _Value = value; }
		}

		public string MaxPoint
		{
			get { return _MaxPoint; }
			set { _MaxPoint = value; }
		}

		public string TWMaxPoint
		{
			get { return _TWMaxPoint; }
			set { _TWMaxPoint = value; }
		}

		public string ENMaxPoint
		{
			get { return _ENMaxPoint; }
			set { _ENMaxPoint = value; }
		}

        public string ESMaxPoint
		{
            get { return _ESMaxPoint; }
            set { _ESMaxPoint = value; }
		}

        public string ARMaxPoint
        {
			get { return _ARMaxPoint; }
			set { _ARMaxPoint = value; }
		}

        public string DEMaxPoint
        {
			get { return _DEMaxPoint; }
			set { _DEMaxPoint = value; }
		}

        public string RUMaxPoint
        {
			get { return _RUMaxPoint; }
			set { _RUMaxPoint = value; }
		}

        public string PTMaxPoint
        {
			get { return _PTMaxPoint; }
			set { _PTMaxPoint = value; }
		}

        public string TRMaxPoint
        {
			get { return _TRMaxPoint; }
			set { _TRMaxPoint = value; }
		}

        public string FAMaxPoint
        {
			get { return _FAMaxPoint; }
			set { _FAMaxPoint = value; }
		}

		public string MaxWidth
		{
			get { return _MaxWidth; }
			set { _MaxWidth = value; }
		}

		/// <summary>
		/// Set from the constructor's pradio argument; InitCartFile gives its first default entry
		/// true and its second false.
		/// </summary>
		public bool SupportRadio
		{
			get { return _SupportRadio; }
			set { _SupportRadio = value; }
		}

		public string UnitValue
		{
			get { return _UnitValue; }
			set { _UnitValue = value; }
		}

		public string EffectValue
		{
			get { return _EffectValue; }
			set { _EffectValue = value; }
		}

		public string BorderValue
		{
			get { return _BorderValue; }
			set { _BorderValue = value; }
		}

		public string BackGroundValue
		{
			get { return _BackGroundValue; }
			set { _BackGroundValue = value; }
		}

		public string RandomEV
		{
			get { return _RandomEV; }
			set { _RandomEV = value; }
		}

		public string RandomBV
		{
			get { return _RandomBV; }
			set { _RandomBV = value; }
		}

		public string RandomRV
		{
			get { return _RandomRV; }
			set { _RandomRV = value; }
		}

		public string ProgramBorder
		{
			get { return _ProgramBorder; }
			set { _ProgramBorder = value; }
		}

		public string ProgramRandomBorder
		{
			get { return _ProgramRandomBorder; }
			set { _ProgramRandomBorder = value; }
		}

		public string ProgramBack
		{
			get { return _ProgramBack; }
			set { _ProgramBack = value; }
		}

		public string ProgramRandomBack
		{
			get { return _ProgramRandomBack; }
			set { _ProgramRandomBack = value; }
		}

		/// <summary>
		/// XmlSerializer needs this parameterless constructor to create each CardConfig while
		/// reading. All fields start at their defaults: 0, null and false.
		/// </summary>
		public CardConfig() { }

		/// <summary>
		/// Assigns the arguments in declared order: pname to pfaname go to Name, TwName, EnName,
		/// EsName, ArName, DeName, RuName, PtName, TrName and FaName. Swapping two string arguments
		/// therefore silently swaps languages. For example, InitCartFile's second entry gets Name
		/// "F60U" but TwName and EnName "F600", and its Value is "F600".
		/// </summary>
		public CardConfig(int pindex,
			string pname, 
			string ptwname,
			string penname,
            string pesname,
            string parname,
            string pdename,
            string pruname,
            string pptname,
            string ptrname,
            string pfaname,
			string pvalue,
			bool pradio,
			string punits,
			string peffects,
			string pborders,
			string pbackgrounds,
			string ppborder,
			string pprborder,
			string ppback,
			string pprback)
		{
			_Index = pindex;
			_Name = pname;
			_TwName = ptwname;
			_EnName = penname;
            _EsName = pesname;
            _ArName = parname;
            _DeName = pdename;
            _RuName = pruname;
            _PtName = pptname;
            _TrName = ptrname;
            _FaName = pfaname;
			_Value = pvalue;
			_SupportRadio = pradio;
			_UnitValue = punits;
			_EffectValue = peffects;
			_BorderValue = pborders;
			_BackGroundValue = pbackgrounds;
			_ProgramBorder = ppborder;
			_ProgramRandomBorder = pprborder;
			_ProgramBack = ppback;
			_ProgramRandomBack = pprback;
		}
	}
	#endregion
}
