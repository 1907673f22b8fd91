/*
 * Groups effect, border and background records into three ArrayLists created in the constructor
 * and exposed get-only, so callers change them in place. XmlInclude names the three record types
 * so XmlSerializer can handle them as items of these object-typed lists.
 */
namespace TelveNo.F60
{
    using System;
    using System.Xml.Serialization;

    [Serializable, XmlInclude(typeof(BorderConfig)), XmlInclude(typeof(BackConfig)), XmlInclude(typeof(EffectConfig))]
    public class EffectList
    {
        private System.Collections.ArrayList _effects;
        private System.Collections.ArrayList _borders;
        private System.Collections.ArrayList _backgrounds;

        /// <summary>
        /// XmlSerializer loads a get-only list by adding items to the instance this returns.
        /// </summary>
        public System.Collections.ArrayList Effects
        {
            get
            {
                return this._effects;
            }
        }

        public System.Collections.ArrayList Borders
        {
            get
            {
                return this._borders;
            }
        }

        public System.Collections.ArrayList BackGrounds
        {
            get
            {
                return this._backgrounds;
            }
        }

        public EffectList()
        {
            this._effects = new System.Collections.ArrayList();
            this._borders = new System.Collections.ArrayList();
            this._backgrounds = new System.Collections.ArrayList();
        }
    }
}
