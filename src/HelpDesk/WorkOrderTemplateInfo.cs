namespace BrariVan.Core.BOM.HelpDesk
{
	#region using directives

	using System;
	using System.ComponentModel;
	using System.Runtime.Serialization;

    using BrariVan.Utility.Common;

	#endregion using directives

	/// <summary>
	/// WorkOrderTemplateInfo
	/// </summary>
	[Serializable]
	public class WorkOrderTemplateInfo : WorkOrderInfo, IBOMInfoObjectWithId, IBOMInfoObject, IIdentifiable<int>, IComboBoxObject, IClonableBOMObject
	{
        /// <summary>
        /// The new event below hides the base event, and passes on the notifications that the base
        /// setters (Status, LockedBy) raise.
        /// </summary>
        private string _templateName;

		/// <summary>
		/// Raised when a property value changes
		/// </summary>
		[field: NonSerialized]
		public new event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Default constructor
		/// </summary>
		public WorkOrderTemplateInfo()
		{
			base.PropertyChanged += OnBasePropertyChanged;
		}

		/// <summary>
		/// Summary constructor
		/// </summary>
		/// <param name="summary">Summary</param>
		public WorkOrderTemplateInfo(string summary) : base(summary)
		{
			base.PropertyChanged += OnBasePropertyChanged;
		}

		/// <summary>
		/// The Primary Key of the WorkOrder
		/// </summary>
		public override int Id
		{
			get { return _id; }
		}

		/// <summary>
		/// The Template Name of the WorkOrder
		/// </summary>
		public virtual string TemplateName
		{
			get { return _templateName; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _templateName))
				{
					_templateName = value;
					NotifyPropertyChanged("TemplateName");
				}
			}
		}

		/// <summary>
		/// The Summary of the WorkOrder
		/// </summary>
		public override string Summary
		{
			get { return _summary; }
			set
			{
				// Overridden so that Summary changes are raised on this class's event rather than
				// the base one.
				if (!ValueUtility.AreValuesEqual(value, _summary))
				{
					_summary = value;
					NotifyPropertyChanged("Summary");
				}
			}
		}

		/// <summary>
		/// Return a string represenation of this WorkOrderTemplateInfo
		/// </summary>
		/// <returns>A string</returns>
        public override string ToString()
        {
            return "WorkOrderTemplateInfo:" + Id.ToString();
		}

		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}

		private void OnBasePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged(e.PropertyName);
		}

		[OnDeserialized]
		private void OnDeserializedResubscribe(StreamingContext context)
		{
			base.PropertyChanged -= OnBasePropertyChanged;
			base.PropertyChanged += OnBasePropertyChanged;
		}

        /// <summary>
        /// Overridden so the clone is a WorkOrderTemplateInfo that keeps TemplateName. The instance
        /// is created directly, so subclasses that do not override this get a
        /// WorkOrderTemplateInfo.
        /// </summary>
        public override object Clone(bool deepClone, bool clearId)
        {
            WorkOrderTemplateInfo workOrderTemplateInfoClone = new WorkOrderTemplateInfo();

            if (!clearId)
            {
                workOrderTemplateInfoClone._id = _id;
            }
            workOrderTemplateInfoClone._identifier = _identifier;
            workOrderTemplateInfoClone._status = _status;
            workOrderTemplateInfoClone._summary = _summary;
            workOrderTemplateInfoClone._lockedBy = _lockedBy;
            workOrderTemplateInfoClone._templateName = _templateName;

            return workOrderTemplateInfoClone;
        }
    }
}
