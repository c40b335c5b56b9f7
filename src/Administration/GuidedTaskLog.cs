/*
 * Records one completed guided task: its name, its completion time and the technician, set through
 * the three-argument constructor or through the properties. Neither constructor sets Id, and it
 * has only a getter here, so a newly built object reports 0.
 */
using System;

namespace BrariVan.Core.BOM.Administration
{
    [Serializable]
    [GenerateDAO(false)]
    public class GuidedTaskLog : IBOMObjectWithId
    {
        private int _id;
        private string _guidedTaskName;
        private DateTime _completionDate;
        private Technician _technician;

		public GuidedTaskLog() {}

		public GuidedTaskLog(string guidedTaskName, DateTime completionDate, Technician technician)
		{
			_guidedTaskName = guidedTaskName;
			_completionDate = completionDate;
			_technician = technician;
		}

        #region IBOMObjectWithId Members

        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        public virtual string GuidedTaskName
        {
            get
            {
                return _guidedTaskName;
            }
            set
            {
                _guidedTaskName = value;
            }
        }

        /// <summary>
        /// Stored in UTC and returned in local time; a value of unspecified kind is treated as
        /// local when set, and a stored value of unspecified kind is treated as UTC when read.
        /// </summary>
        public virtual DateTime CompletionDate
        {
            get
            {
                return this._completionDate.ToLocalTime();
            }
            set
            {
                this._completionDate = value.ToUniversalTime();
            }
        }

        public virtual Technician Technician
        {
            get
            {
                return _technician;
            }
            set
            {
                _technician = value;
            }
        }

        #endregion


    }
}
