/*
 * Bindable list of LicenseTypeInfo items that can be cloned, looked up by LicenseTypeValue, and
 * asked for a placeholder item built from a key string. Constructors that take a list wrap it in
 * the internal BaseLicenseTypeInfoCollection, which gives BOMCollection's capacity and owner-field
 * handling.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.Administration
{

    /// <summary>
    /// Provides a strongly typed, bindable collection of LicenseTypeInfo objects.
    /// </summary>
    [Serializable]
    public class LicenseTypeInfoCollection: BindingCollection<LicenseTypeInfo>, IClonableCollection
    {

        public LicenseTypeInfoCollection():base()
        {
        }

        public LicenseTypeInfoCollection(IList l) : base(new BaseLicenseTypeInfoCollection(l))
        {
        }

        public LicenseTypeInfoCollection(IList l, int maxCapacity) : base(new BaseLicenseTypeInfoCollection(l, maxCapacity))
        {
        }

        public LicenseTypeInfoCollection(IList l, object source, string targetFieldName) : base(new BaseLicenseTypeInfoCollection(l, source, targetFieldName))
        {
        }

        #region IClonableCollection Members
        /// <summary>
        /// The parameterless form asks each item for a deep clone.
        /// </summary>
        public object Clone() 
        {
            return Clone(true);
        }
        
        public object Clone(bool deepClone)
        {
            LicenseTypeInfoCollection newCollection = new LicenseTypeInfoCollection();
            // The capacity limit, owner object and owner field name are copied to the clone's
            // inner BOMCollection; the owner is the same reference, not a copy of it.
            newCollection._bomCollection._maxCapacity = this._bomCollection._maxCapacity; 
            newCollection._bomCollection._source = _bomCollection._source;             
            newCollection._bomCollection._targetFieldName = this._bomCollection._targetFieldName;       
        
            // Items are cloned one by one, deep or shallow as deepClone asks, and added to the new
            // collection in the same order.
            foreach (LicenseTypeInfo item in this)
            {
                newCollection.Add((LicenseTypeInfo)item.Clone(deepClone));
            }

            return newCollection;
        }
        #endregion IClonableCollection Members

        /// <summary>
        /// Returns a LicenseTypeInfo built from the key string, replacing the base class's null.
        /// </summary>
        public override object GetNullRepresentation(string keyString)
        {
            LicenseTypeInfo info = new LicenseTypeInfo(keyString);
            return info;
        }

        /// <summary>
        /// Linear search that returns the first item whose Value matches; a value that is not
        /// present throws ArgumentException instead of returning null.
        /// </summary>
        public LicenseTypeInfo this[LicenseTypeValue licenseTypeValue]
        {
            get
            {
                foreach (LicenseTypeInfo info in this)
                {
                    if (licenseTypeValue == info.Value)
                    {
                        return info;
                    }
                }
                throw new ArgumentException(string.Format("License Type not found: {0}", licenseTypeValue), "licenseTypeValue");
            }
        }
    }
    [Serializable]
    internal class BaseLicenseTypeInfoCollection : BOMCollection<LicenseTypeInfo>
    {
        internal BaseLicenseTypeInfoCollection() : base()
        {
            
        }

        internal BaseLicenseTypeInfoCollection(IList l) : base(l)
        {
        }

        internal BaseLicenseTypeInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity)
        {
        }

        internal BaseLicenseTypeInfoCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
        {
        }
    }

}
