/*
 * Carries a read-only summary of a scheduled work order: an id plus optional created and completed
 * times. The clone methods let callers copy it, optionally dropping the id.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
    using System;

    /// <summary>
    /// Summary of information about a scheduled work order.
    /// </summary>
    [Serializable]
    public class ScheduledWorkOrderInfo 
    :
        IBOMInfoObjectWithId, IIdentifiable<int>,IClonableBOMObject

    {
        private int _id;
        private DateTime? _createdDate;
        private DateTime? _completedDate;
     
        public ScheduledWorkOrderInfo() {}

        public ScheduledWorkOrderInfo(int id)
        {
            _id = id;
        }

        public virtual int Id
        {
            get
            {
                return _id;
            }
 
        }

        public virtual DateTime? CreatedDate
        {
            // A null date stays null; a value is converted with ToLocalTime, which treats an
            // unspecified Kind as UTC.
            get { return _createdDate.HasValue ? _createdDate.Value.ToLocalTime() : _createdDate; }
          
        }

        public virtual DateTime? CompletedDate
        {
            get { return _completedDate.HasValue ? _completedDate.Value.ToLocalTime() : _completedDate; }

        }

        public object Clone()
        {
            // Defaults to a deep clone that keeps the id. All copied fields are values, so deep
            // and shallow give the same result.
            return Clone(true);
        }

        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        public virtual object Clone(bool deepClone, bool clearId)
        {
            ScheduledWorkOrderInfo scheduledWorkOrderInfo = new ScheduledWorkOrderInfo();
            // With clearId set, the copy keeps the default id of 0.
            if(!clearId)
            {
                scheduledWorkOrderInfo._id = this._id;    
            }
            scheduledWorkOrderInfo._createdDate = this._createdDate;
            scheduledWorkOrderInfo._completedDate = this._completedDate;

            return scheduledWorkOrderInfo;
        }

        public override string ToString()
        {
            return "ScheduledWorkOrderInfo:" + Id;
        }
    }


}
