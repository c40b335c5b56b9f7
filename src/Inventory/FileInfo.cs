/*
 * Models a file record matched by an integer Id or, when either side has Id 0, by name, plus a
 * binding collection of such records over an internal BOMCollection subclass. In this namespace
 * FileInfo names this class rather than System.IO.FileInfo, since System.IO is not imported here.
 * The collection's Clone copies capacity, source and target field name, then adds a clone of each
 * element, and GetNullRepresentation turns a key string into a new record named after it.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public class FileInfoCollection : BindingCollection<FileInfo>
    {
        public FileInfoCollection()
            : base()
        {
        }

        public FileInfoCollection(IList l)
            : base(new BaseFileInfoCollection(l))
        {
        }

        public FileInfoCollection(IList l, Int32 maxCapacity)
            : base(new BaseFileInfoCollection(l, maxCapacity))
        {
        }

        public FileInfoCollection(IList l, Object source, String targetFieldName)
            : base(new BaseFileInfoCollection(l, source, targetFieldName))
        {
        }

        #region Clone methods
        /// <summary>
        /// Create a deep clone of the passed collection.
        /// </summary>
        public new Object Clone()
        {
            return Clone(true);
        }

        /// <summary>
        /// Create a clone of the passed collection.
        /// </summary>
        public new Object Clone(Boolean deepClone)
        {
            //create a new collection and set it's poperties
            FileInfoCollection _FileInfoCollection = new FileInfoCollection();
            // The copy shares the original's source object reference; elements are cloned one by
            // one after this, with their Ids kept.
            _FileInfoCollection._bomCollection._maxCapacity = _bomCollection._maxCapacity;
            _FileInfoCollection._bomCollection._source = _bomCollection._source;
            _FileInfoCollection._bomCollection._targetFieldName = _bomCollection._targetFieldName;

            //clone each of the objects contained in the collection
            foreach (FileInfo _FileInfo in this)
                _FileInfoCollection.Add((FileInfo)_FileInfo.Clone(deepClone));

            return _FileInfoCollection;
        }
        #endregion

        public override object GetNullRepresentation(string keyString)
        {
            // keyString becomes the Name and Id stays 0, so the returned record equals any record
            // with that name.
            FileInfo _FileInfo = new FileInfo(keyString);
            return _FileInfo;
        }
    }

    [Serializable]
    internal class BaseFileInfoCollection : BOMCollection<FileInfo>
    {
        internal BaseFileInfoCollection()
            : base()
        {
        }

        internal BaseFileInfoCollection(IList l)
            : base(l)
        {
        }

        internal BaseFileInfoCollection(IList l, Int32 maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseFileInfoCollection(IList l, Object source, String targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }

    [Serializable]
    public class FileInfo : IClonableBOMObject,
        IBOMInfoObjectWithId,
        IComboBoxObject
    {
        /// <summary>
        /// No setter exists in this class; a value of 0 makes Equals fall back to comparing names.
        /// </summary>
        private Int32 _id;
        private String _name;

        public FileInfo()
        {
        }

        public FileInfo(String name)
        {
            _name = name;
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
        public virtual String Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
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
        /// The new record shares the name string; clearId true leaves _id at 0, so the copy is then
        /// matched by name.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {
            FileInfo _FileInfo = new FileInfo();
            if (!clearId)
                _FileInfo._id = _id;
            _FileInfo._name = _name;
            return _FileInfo;
        }
        #endregion

        #region Overriden methods
        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is FileInfo))
            {
                // Ids decide only when both are nonzero. Example: Id 3 named a.txt and Id 0 named
                // a.txt are equal; Id 3 and Id 4 both named a.txt are not. Name comparison is
                // ordinal and case-sensitive, so A.TXT differs from a.txt.
                if ((Id == 0) || (((FileInfo)obj).Id == 0))
                    return (Name == ((FileInfo)obj).Name);
                else
                    return (Id == ((FileInfo)obj).Id);
            }
            else
                return false;
        }

        /// <summary>
        /// Returns the same value for every instance, since Equals may match by Id or by Name.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override String ToString()
        {
            // Only Id appears, so every record with Id 0 prints FileInfo:0.
            return "FileInfo:" + Id;
        }
        #endregion   
    }
}
