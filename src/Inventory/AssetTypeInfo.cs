/*
 * Represents an asset type by name, localized name, image and a system type id, as a lightweight
 * info object that can be cloned and compared. Equality depends on whether the objects have an Id:
 * when either side has Id 0 they match by trimmed Name, otherwise by Id. GetHashCode is constant
 * so that it stays consistent with both rules. Clone copies every field and can leave the copy's
 * Id at 0. The setters store values directly and raise no change notification.
 */
using System;
using System.Collections.Generic;

using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using BrariVan.Core.BOM.Common;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// Summary description for AssetTypeInfo.
    /// </summary>
    [Serializable]
    public class AssetTypeInfo : IClonableBOMObject, IBOMInfoObjectWithId, IBOMInfoObject
    {
        private EditableObjectHelper _editableObjectHelper = null;
        private LazyLoaderHelper helper = null;

        private int _id;
        private string _name;
        private string _localizedName;
        private Image _image;

        private int _systemAssetTypeId;

        public AssetTypeInfo()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
            helper = new LazyLoaderHelper(this);
        }

        /// <summary>
        /// Sets only the name; _id and _systemAssetTypeId stay 0, so this instance is compared by
        /// Name.
        /// </summary>
        public AssetTypeInfo(string name)
        {
            this._editableObjectHelper = new EditableObjectHelper(this);
            this.helper = new LazyLoaderHelper(this);
            this._name = name;
        }

        /// <summary>
        /// Sets the name and the system type id; _id stays 0, so comparison still goes by Name.
        /// </summary>
        public AssetTypeInfo(string name, int systemAssetTypeId)
        {
            this._editableObjectHelper = new EditableObjectHelper(this);
            this.helper = new LazyLoaderHelper(this);
            this._name = name;
            this._systemAssetTypeId = systemAssetTypeId;
        }

        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        public virtual int SystemAssetTypeId
        {
            get
            {
                return _systemAssetTypeId;
            }
        }

        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                this._name = value;
            }
        }

        public virtual string LocalizedName
        {
            get
            {
                return _localizedName;
            }
            set
            {
                _localizedName = value;
            }
        }

        public virtual Image Image
        {
            get
            {
                return _image;
            }
            set
            {
                this._image = value;
            }
        }

        /// <summary>
        /// True when either the Id or the system asset type id equals 2, so a type with Id 9 and
        /// system id 2 also returns true.
        /// </summary>
        public bool IsComputer
        {
            get
            {
                // Is A Computer
                return (this._id == 2 || this._systemAssetTypeId == 2);
            }
        }


        #region IClonableBOMObject Members

        public object Clone()
        {
            return Clone(true);
        }

        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// With clearId true the copy keeps Id 0, which makes Equals compare it by Name; the Image
        /// is assigned by reference, so original and copy share one Image object.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {
            AssetTypeInfo t = new AssetTypeInfo();

            if (!clearId)
            {
                t._id = this._id;
            }

            t._name = this._name;
            t._image = this._image;
            t._localizedName = this._localizedName;
                        
            t._systemAssetTypeId = this._systemAssetTypeId;

            return t;
        }

        #endregion

        #region IComboBoxObject Members

        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is AssetTypeInfo))
            {
                // For New Objects
                if (this.Id == 0 || ((AssetTypeInfo)obj).Id == 0)
                {
                    // Example: a new type named " Laptop " equals a stored type with Id 4 and Name
                    // "Laptop", because Trim removes the surrounding spaces.
                    string otherName = ((AssetTypeInfo)obj).Name;
                    // Trim would throw on null, so null names are compared directly: two nulls
                    // match and a single null does not.
                    if (this.Name == null || otherName == null)
                    {
                        return (this.Name == otherName);
                    }

                    return (this.Name.Trim() == otherName.Trim());
                }

                // Both Ids are nonzero here, so names are ignored: Id 4 and Id 5 differ even with
                // the same Name.
                return (this.Id == ((AssetTypeInfo)obj).Id);
            }

            return false;
        }

        /// <summary>
        /// The hash is the same for every instance. Equals may match by Id or by trimmed Name,
        /// so neither value alone can be used for a consistent hash.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        #endregion

    }
	
    [Serializable]
    internal class BaseAssetTypeInfoCollection : BOMCollection<AssetTypeInfo>
    {
        internal BaseAssetTypeInfoCollection() {}

        internal BaseAssetTypeInfoCollection(System.Collections.IList l) : base(l) {}

        internal BaseAssetTypeInfoCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity) {}

        internal BaseAssetTypeInfoCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName) {}
    }

}
