/*
 * Holds a title's Id and a flag saying whether the title may be deleted. Both are read-only here.
 * For Id 7 with deletion allowed, ToString writes "SoftwareTitlePermission:7:Delete:True:".
 */
using System;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    [Serializable()]
    [GenerateDAO(false)]
    public class SoftwareTitlePermission
    {
        #region LocalVariable
        private int _id;
        private bool _canBeDeleted;
        #endregion

        #region Constructors

        public SoftwareTitlePermission()
        {

        }


        #endregion
        #region properties

        public virtual int Id
        {
            get { return _id; }
        }

        public virtual bool CanBeDeleted
        {
            get { return _canBeDeleted; }
        }
        #endregion

        #region override Methods

        public override string ToString()
        {
            return "SoftwareTitlePermission:" + this.Id + ":Delete:" + this.CanBeDeleted + ":";

        }
        #endregion

    }
}
