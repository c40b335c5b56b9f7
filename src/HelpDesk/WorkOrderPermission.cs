using System;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// WorkOrderPermission
    /// </summary>
    [Serializable]
    [GenerateDAO(false)]
    public class WorkOrderPermission
    {
        private int _id;
        /// <summary>
        /// All three flags default to true and have only getters, so unless persistence sets the
        /// fields, every permission allows view, modify and delete.
        /// </summary>
        private bool _canBeViewed = true;
        private bool _canBeModified = true;
        private bool _canBeDeleted = true;

        /// <summary>
        /// Default constructor
        /// </summary>
        public WorkOrderPermission()
        {
        }

        /// <summary>
        /// The Primary Key of the WorkOrderPermission
        /// </summary>
        public virtual int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Whether the WorkOrder can be viewed
        /// </summary>
        public virtual bool CanBeViewed
        {
            get { return _canBeViewed; }
        }

        /// <summary>
        /// Whether the WorkOrder can be modified
        /// </summary>
        public virtual bool CanBeModified
        {
            get { return _canBeModified; }
        }

        /// <summary>
        /// Whether the WorkOrder can be deleted
        /// </summary>
        public virtual bool CanBeDeleted
        {
            get { return _canBeDeleted; }
        }

        /// <summary>
        /// Return a string represenation of this WorkOrderPermission
        /// </summary>
        /// <returns>A string</returns>
        public override string ToString()
        {
            // Format example: Id 5 with all flags true gives
            // "WorkOrderPermission:5:View:True:Modify:True:Delete:True:".
            return "WorkOrderPermission:" + Id + ":View:" + CanBeViewed + ":Modify:" + CanBeModified + ":Delete:" + CanBeDeleted + ":";
        }
    }
}
