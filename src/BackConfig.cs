/*
 * Holds one background entry as a serializable record: an index, a default name plus nine name
 * variants, a speed, a value and a validity flag, each in a private field behind a get/set
 * property that stores whatever it is given. Instances are made either empty, for serializers, or
 * in one call by the full constructor, and EffectList names this type in XmlInclude so it can be
 * stored in that class's untyped lists.
 */
using System;

namespace TelveNo.F60
{
    /// <summary>
    /// Binary serialization saves these private fields by name, so renaming or retyping a field
    /// stops data saved earlier from loading.
    /// </summary>
    [Serializable]
    public class BackConfig
    {
        #region Fields
        private int _BackIndex;
        /// <summary>
        /// Default name; the nine fields after it are variants keyed by the Tw, En, Es, Ar, De, Ru,
        /// Pt, Tr and Fa prefixes, and any of them may stay null.
        /// </summary>
        private string _BackName;
        private string _TwBackName;
        private string _EnBackName;
        private string _EsBackName;
        private string _ArBackName;
        private string _DeBackName;
        private string _RuBackName;
        private string _PtBackName;
        private string _TrBackName;
        private string _FaBackName;
        private int _BackSpeed;
        private int _BackValue;
        /// <summary>
        /// Stays false unless set, because the empty constructor leaves every field at its default
        /// of 0, null or false.
        /// </summary>
        private bool _BackValid;
        #endregion
        #region Properties
        public int BackIndex
        {
            get { return _BackIndex; }
            set { _BackIndex = value; }
        }

        public string BackName
        {
            get { return _BackName; }
            set { _BackName = value; }
        }

        public string TwBackName
        {
            get { return _TwBackName; }
            set { _TwBackName = value; }
        }

        public string EnBackName
        {
            get { return _EnBackName; }
            set { _EnBackName = value; }
        }

        public string EsBackName
        {
            get { return _EsBackName; }
            set { _EsBackName = value; }
        }

        public string ArBackName
        {
            get { return _ArBackName; }
            set { _ArBackName = value; }
        }

        public string DeBackName
        {
            get { return _DeBackName; }
            set { _DeBackName = value; }
        }

        public string RuBackName
        {
            get { return _RuBackName; }
            set { _RuBackName = value; }
        }

        public string PtBackName
        {
            get { return _PtBackName; }
            set { _PtBackName = value; }
        }

        public string TrBackName
        {
            get { return _TrBackName; }
            set { _TrBackName = value; }
        }

        public string FaBackName
        {
            get { return _FaBackName; }
            set { _FaBackName = value; }
        }

        public int BackSpeed
        {
            get { return _BackSpeed; }
            set { _BackSpeed = value; }
        }

        public int BackValue
        {
            get { return _BackValue; }
            set { _BackValue = value; }
        }

        public bool BackValid
        {
            get { return _BackValid; }
            set { _BackValid = value; }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; it creates the object here and
        /// then fills it through the setters.
        /// </summary>
        public BackConfig() { }

        /// <summary>
        /// Arguments follow field order: index, default name, the nine variants from Tw to Fa, then
        /// speed, value and valid. Nine adjacent strings mean a swapped pair still compiles.
        /// </summary>
        public BackConfig(int pindex, string pname, string ptwname, string penname, string pesname, string parname, string pdename, string pruname, string pptname, string ptrname, string pfaname, int pspeed, int pstop,bool pvalid)
        {
            this._BackIndex = pindex;
            this._BackName = pname;
            this._TwBackName = ptwname;
            this._EnBackName = penname;
            this._EsBackName = pesname;
            this._ArBackName = parname;
            this._DeBackName = pdename;
            this._RuBackName = pruname;
            this._PtBackName = pptname;
            this._TrBackName = ptrname;
            this._FaBackName = pfaname;
            this._BackSpeed = pspeed;
            // BackValue takes the argument named pstop.
            this._BackValue = pstop;
            this._BackValid = pvalid;
        }
        #endregion
    }
}
