/*
 * Models an installed software record matched by integer Id or, when either Id is 0, by software
 * title, with a binding collection of such records and its internal storage type. Only the title
 * is settable; Id is read-only here and is carried across only by Clone. Because two records can
 * be equal through either field, GetHashCode returns a constant, which puts all of them in one
 * bucket in hashed containers. The collection's Clone copies the inner settings first and then
 * adds element clones.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public class InstalledSoftwareInfoCollection : BindingCollection<InstalledSoftwareInfo>
    {
        public InstalledSoftwareInfoCollection()
            : base()
        {
        }

        public InstalledSoftwareInfoCollection(IList l)
            : base(new BaseInstalledSoftwareInfoCollection(l))
        {
        }

        public InstalledSoftwareInfoCollection(IList l, Int32 maxCapacity)
            : base(new BaseInstalledSoftwareInfoCollection(l, maxCapacity))
        {
        }

        public InstalledSoftwareInfoCollection(IList l, Object source, String targetFieldName)
            : base(new BaseInstalledSoftwareInfoCollection(l, source, targetFieldName))
        {
        }

        #region Clone methods
        /// <summary>
        /// Create a deep clone of the passed collection.
        /// </summary>
        public new Object Clone()
        {
            // Defaults to a deep clone; as a new member it is bypassed by calls through a
            // BindingCollection reference.
            return Clone(true);
        }

        /// <summary>
        /// Create a clone of the passed collection.
        /// </summary>
        public new Object Clone(Boolean deepClone)
        {
            //create a new collection and set it's poperties
            InstalledSoftwareInfoCollection _InstalledSoftwareInfoCollection = new InstalledSoftwareInfoCollection();
            // Capacity, source and target field name move across before any element is added; the
            // source object itself is shared.
            _InstalledSoftwareInfoCollection._bomCollection._maxCapacity = _bomCollection._maxCapacity;
            _InstalledSoftwareInfoCollection._bomCollection._source = _bomCollection._source;
            _InstalledSoftwareInfoCollection._bomCollection._targetFieldName = _bomCollection._targetFieldName;

            //clone each of the objects contained in the collection
            foreach (InstalledSoftwareInfo _InstalledSoftwareInfo in this)
                _InstalledSoftwareInfoCollection.Add((InstalledSoftwareInfo)_InstalledSoftwareInfo.Clone(deepClone));

            return _InstalledSoftwareInfoCollection;
        }
        #endregion

        public override object GetNullRepresentation(string keyString)
        {
            // Returns a fresh record titled keyString with Id 0 and leaves the collection
            // untouched.
            InstalledSoftwareInfo _InstalledSoftwareInfo = new InstalledSoftwareInfo(keyString);
            return _InstalledSoftwareInfo;
        }
    }

    /// <summary>
    /// Storage type whose constructors only forward to BOMCollection.
    /// </summary>
    [Serializable]
    internal class BaseInstalledSoftwareInfoCollection : BOMCollection<InstalledSoftwareInfo>
    {
        internal BaseInstalledSoftwareInfoCollection()
            : base()
        {
        }

        internal BaseInstalledSoftwareInfoCollection(IList l)
            : base(l)
        {
        }

        internal BaseInstalledSoftwareInfoCollection(IList l, Int32 maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseInstalledSoftwareInfoCollection(IList l, Object source, String targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }

    [Serializable]
    public class InstalledSoftwareInfo : IClonableBOMObject,
        IBOMInfoObjectWithId,
        IComboBoxObject
    {
        /// <summary>
        /// Has no setter in this class; while it is 0, Equals compares titles.
        /// </summary>
        private Int32 _id;
        private String _softwareTitle;

        public InstalledSoftwareInfo()
        {
        }

        /// <summary>
        /// Sets the title only; the result equals any record with that title, whatever that
        /// record's Id.
        /// </summary>
        public InstalledSoftwareInfo(String softwareTitle)
        {
            _softwareTitle = softwareTitle;
        }
        #region IBOMObject members
        public virtual Int32 Id
        {
            get
            {
                return _id;
            }
        }
        #endregion

        #region Properties

        public virtual String SoftwareTitle
        {
            get
            {
                return _softwareTitle;
            }
            set
            {
                _softwareTitle = value;
            }
        }
        #endregion

        #region Clone methods
        public object Clone()
        {
            return Clone(true);
        }

        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// The copy holds the same title string; clearId true yields Id 0, so the copy then matches
        /// the original by title.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {
            InstalledSoftwareInfo _InstalledSoftwareInfo = new InstalledSoftwareInfo();
            if (!clearId)
                _InstalledSoftwareInfo._id = _id;
            _InstalledSoftwareInfo._softwareTitle = _softwareTitle;
            return _InstalledSoftwareInfo;
        }
        #endregion

        #region Overriden methods
        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is InstalledSoftwareInfo))
            {
                // Example: Id 9 titled Editor equals Id 0 titled Editor; Id 9 and Id 10 titled
                // Editor are different; Id 9 titled Editor and Id 9 titled Viewer are equal.
                // Titles compare ordinally, so case matters.
                if ((Id == 0) || (((InstalledSoftwareInfo)obj).Id == 0))
                    return (SoftwareTitle == ((InstalledSoftwareInfo)obj).SoftwareTitle);
                else
                    return (Id == ((InstalledSoftwareInfo)obj).Id);
            }
            else
                return false;
        }

        /// <summary>
        /// Returns one constant, because equality by Id or by title can link any two records,
        /// so no hash of either field stays in step with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override String ToString()
        {
            // The text carries only Id, so records with Id 0 cannot be told apart by it.
            return "InstalledSoftwareInfo:" + Id;
        }
        #endregion   
    }
}
