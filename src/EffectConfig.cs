/*
 * Holds one effect entry as a serializable record: an index, a default name with nine name
 * variants, the numbers speed, stop and value, and a validity flag. It follows the same pattern as
 * BackConfig and BorderConfig but adds a stop value, and every field sits behind a get/set
 * property that keeps the assigned value without checks. Objects are created empty for serializers
 * or filled in one step by the full constructor, and EffectList's XmlInclude of this type lets
 * XmlSerializer carry them inside its untyped lists.
 */
namespace TelveNo.F60
{
    using System;

    /// <summary>
    /// Binary serialization keys on these private field names, so renaming one breaks loading of
    /// data saved before the change.
    /// </summary>
    [Serializable]
    public class EffectConfig
    {
        /// <summary>
        /// Stored unchanged; nothing here makes it unique or ties it to the entry's position in a
        /// list.
        /// </summary>
        private int _EffectIndex;
        private string _EffectName;
        private string _TwEffectName;
        private string _EnEffectName;
        private string _EsEffectName;
        private string _ArEffectName;
        private string _DeEffectName;
        private string _RuEffectName;
        private string _PtEffectName;
        private string _TrEffectName;
        private string _FaEffectName;
        private int _EffectSpeed;
        /// <summary>
        /// Stop exists only on effects among the three record types; it is an unchecked int like
        /// speed and value.
        /// </summary>
        private int _EffectStop;
        private int _EffectValue;
        /// <summary>
        /// False for objects made by the empty constructor, and stays false when XML being loaded
        /// has no element for it.
        /// </summary>
        private bool _EffectValid;

        /// <summary>
        /// Each property passes straight through to its field; XmlSerializer reads and writes only
        /// public properties that have both accessors, so removing a setter would drop that value
        /// from saved XML.
        /// </summary>
        public int EffectIndex
        {
            get
            {
                return this._EffectIndex;
            }
            set
            {
                this._EffectIndex = value;
            }
        }

        /// <summary>
        /// Default name; the prefixed variants declared further down are read and written
        /// independently of it, and any may be null.
        /// </summary>
        public string EffectName
        {
            get
            {
                return this._EffectName;
            }
            set
            {
                this._EffectName = value;
            }
        }

        public int EffectSpeed
        {
            get
            {
                return this._EffectSpeed;
            }
            set
            {
                this._EffectSpeed = value;
            }
        }

        /// <summary>
        /// Set independently of speed and value; the full constructor fills it from pstop.
        /// </summary>
        public int EffectStop
        {
            get
            {
                return this._EffectStop;
            }
            set
            {
                this._EffectStop = value;
            }
        }

        public int EffectValue
        {
            get
            {
                return this._EffectValue;
            }
            set
            {
                this._EffectValue = value;
            }
        }

        public bool EffectValid
        {
            get
            {
                return this._EffectValid;
            }
            set
            {
                this._EffectValid = value;
            }
        }

        /// <summary>
        /// The prefixed name variants start here and run Tw through Fa, matching the constructor's
        /// argument order.
        /// </summary>
        public string TwEffectName
        {
            get
            {
                return this._TwEffectName;
            }
            set
            {
                this._TwEffectName = value;
            }
        }

        public string EnEffectName
        {
            get
            {
                return this._EnEffectName;
            }
            set
            {
                this._EnEffectName = value;
            }
        }

        public string EsEffectName
        {
            get
            {
                return this._EsEffectName;
            }
            set
            {
                this._EsEffectName = value;
            }
        }

        public string ArEffectName
        {
            get
            {
                return this._ArEffectName;
            }
            set
            {
                this._ArEffectName = value;
            }
        }

        public string DeEffectName
        {
            get
            {
                return this._DeEffectName;
            }
            set
            {
                this._DeEffectName = value;
            }
        }

        public string RuEffectName
        {
            get
            {
                return this._RuEffectName;
            }
            set
            {
                this._RuEffectName = value;
            }
        }

        public string PtEffectName
        {
            get
            {
                return this._PtEffectName;
            }
            set
            {
                this._PtEffectName = value;
            }
        }

        public string TrEffectName
        {
            get
            {
                return this._TrEffectName;
            }
            set
            {
                this._TrEffectName = value;
            }
        }

        public string FaEffectName
        {
            get
            {
                return this._FaEffectName;
            }
            set
            {
                this._FaEffectName = value;
            }
        }

        /// <summary>
        /// XmlSerializer creates objects through this constructor and then assigns properties, so
        /// it must stay public and parameterless.
        /// </summary>
        public EffectConfig()
        {
        }

        /// <summary>
        /// Argument order matches field order: index, default name, nine variants Tw through Fa,
        /// then speed, stop, value, valid. The three adjacent ints swap without a compile error;
        /// for example (…, 5, 0, 1, true) gives speed 5, stop 0, value 1 and valid true.
        /// </summary>
        public EffectConfig(int pindex, string pname, string ptwname, string penname, string pesname, string parname, string pdename, string pruname, string pptname, string ptrname, string pfaname, int pspeed, int pstop, int pvalue,bool pvalid)
        {
            this._EffectIndex = pindex;
            this._EffectName = pname;
            this._TwEffectName = ptwname;
            this._EnEffectName = penname;
            this._EsEffectName = pesname;
            this._ArEffectName = parname;
            this._DeEffectName = pdename;
            this._RuEffectName = pruname;
            this._PtEffectName = pptname;
            this._TrEffectName = ptrname;
            this._FaEffectName = pfaname;
            this._EffectSpeed = pspeed;
            this._EffectStop = pstop;
            this._EffectValue = pvalue;
            this._EffectValid = pvalid;
        }
    }
}
