/*
 * Holds one border entry as a serializable record with the background record's layout plus a
 * width: index, default name, nine name variants, width, speed, value and a validity flag. Every
 * property stores the assigned value unchecked, including null names or negative numbers, and
 * EffectList's XmlInclude lets XmlSerializer carry this type inside its untyped lists.
 */
using System;

namespace TelveNo.F60
{
    /// <summary>
    /// Binary serialization stores these private fields by name, so a field rename or type change
    /// breaks loading of earlier saved data.
    /// </summary>
    [Serializable]
    public class BorderConfig
    {
        #region Fields
        /// <summary>
        /// Stored as given; no uniqueness or range is enforced.
        /// </summary>
        private int _BorderIndex;
        /// <summary>
        /// The nine fields that follow are prefixed variants of this name; XmlSerializer skips null
        /// strings when writing, so an unset variant leaves no element.
        /// </summary>
        private string _BorderName;
        private string _TwBorderName;
        private string _EnBorderName;
        private string _EsBorderName;
        private string _ArBorderName;
        private string _DeBorderName;
        private string _RuBorderName;
        private string _PtBorderName;
        private string _TrBorderName;
        private string _FaBorderName;
        /// <summary>
        /// Only borders carry a width; neither BackConfig nor EffectConfig has a counterpart.
        /// </summary>
        private int _BorderWidth;
        private int _BorderSpeed;
        private int _BorderValue;
        private bool _BorderValid;
        #endregion
        #region Properties
        /// <summary>
        /// XmlSerializer maps each public read/write property to an element of the same name, so
        /// renaming a property changes the saved XML and older files no longer fill it.
        /// </summary>
        public int BorderIndex
        {
            get { return _BorderIndex; }
            set { _BorderIndex = value; }
        }

        public string BorderName
        {
            get { return _BorderName; }
            set { _BorderName = value; }
        }

        public string TwBorderName
        {
            get { return _TwBorderName; }
            set { _TwBorderName = value; }
        }

        public string EnBorderName
        {
            get { return _EnBorderName; }
            set { _EnBorderName = value; }
        }

        public string EsBorderName
        {
            get { return _EsBorderName; }
            set { _EsBorderName = value; }
        }

        public string ArBorderName
        {
            get { return _ArBorderName; }
            set { _ArBorderName = value; }
        }

        public string DeBorderName
        {
            get { return _DeBorderName; }
            set { _DeBorderName = value; }
        }

        public string RuBorderName
        {
            get { return _RuBorderName; }
            set { _RuBorderName = value; }
        }

        public string PtBorderName
        {
            get { return _PtBorderName; }
            set { _PtBorderName = value; }
        }

        public string TrBorderName
        {
            get { return _TrBorderName; }
            set { _TrBorderName = value; }
        }

        public string FaBorderName
        {
            get { return _FaBorderName; }
            set { _FaBorderName = value; }
        }

        public int BorderWidth
        {
            get { return _BorderWidth; }
            set { _BorderWidth = value; }
        }

        public int BorderSpeed
        {
            get { return _BorderSpeed; }
            set { _BorderSpeed = value; }
        }

        public int BorderValue
        {
            get { return _BorderValue; }
            set { _BorderValue = value; }
        }

        public bool BorderValid
        {
            get { return _BorderValid; }
            set { _BorderValid = value; }
        }
        #endregion 
        #region Constructors
        /// <summary>
        /// Required by XmlSerializer; numbers start at 0, names at null and BorderValid at false
        /// until the setters run.
        /// </summary>
        public BorderConfig() { }

        /// <summary>
        /// Arguments run in field order: index, default name, nine variants from Tw to Fa, then
        /// width, speed, value, valid. Width, speed and value are adjacent ints, so a caller
        /// swapping two of them gets no compile error.
        /// </summary>
        public BorderConfig(int pindex, string pname, string ptwname, string penname, string pesname, string parname, string pdename, string pruname, string pptname, string ptrname, string pfaname, int pwidth, int pspeed, int pvalue,bool pvalid)
        {
            this._BorderIndex = pindex;
            this._BorderName = pname;
            this._TwBorderName = ptwname;
            this._EnBorderName = penname;
            this._EsBorderName = pesname;
            this._ArBorderName = parname;
            this._DeBorderName = pdename;
            this._RuBorderName = pruname;
            this._PtBorderName = pptname;
            this._TrBorderName = ptrname;
            this._FaBorderName = pfaname;
            this._BorderWidth = pwidth;
            this._BorderSpeed = pspeed;
            this._BorderValue = pvalue;
            this._BorderValid = pvalid;
        }
        #endregion
    }
}
