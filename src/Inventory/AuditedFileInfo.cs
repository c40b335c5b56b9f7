/*
 * Represents the path of an audited file as a cloneable info object with no change notification.
 * Objects with Id 0 on either side match by FilePath, all others by Id, and the hash code is
 * constant to fit both rules.
 */
using System;

using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using BrariVan.Core.BOM.Common;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// Represents the path of an audited file.
    /// </summary>
    [Serializable]
    public class AuditedFileInfo : IClonableBOMObject, IBOMInfoObjectWithId, IBOMInfoObject
    {
        private int _id;
        private string _filePath;

        public AuditedFileInfo()
        {
        }

        public AuditedFileInfo(string filePath)
        {
            _filePath = filePath;
        }

        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        public virtual string FilePath
        {
            get
            {
                return _filePath;
            }
            set
            {
                _filePath = value;
            }
        }

        #region IComboBoxObject Members

        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is AuditedFileInfo))
            {
                // For New Objects
                if (this.Id == 0 || ((AuditedFileInfo)obj).Id == 0)
                {
                    // Uses string ==, so paths match only when they are identical, including case
                    // and surrounding spaces; two null paths match.
                    return this.FilePath == ((AuditedFileInfo)obj).FilePath;
                }

                return (this.Id == ((AuditedFileInfo)obj).Id);
            }

            return false;
        }

        /// <summary>
        /// The hash is a constant, because Equals may match either by Id or by FilePath.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override string ToString()
        {
            // Only the Id appears, so every instance with Id 0 prints AuditedFileInfo:0 whatever
            // its path.
            return "AuditedFileInfo:" + this.Id;
        }

        #endregion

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
        /// With clearId true the copy's Id stays 0, so the copy is then compared to others by
        /// FilePath.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {
            AuditedFileInfo r = new AuditedFileInfo();

            if (!clearId)
            {
                r._id = this._id;
            }

            r._filePath = this._filePath;

            return r;
        }

        #endregion
    }
}
