namespace BrariVan.Core.BOM.HelpDesk
{
	#region using directives

	using System;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	
	#endregion using directives

	/// <summary>
	/// AssignmentTemplateInfo
	/// </summary>
	[Serializable]
    public class AssignmentTemplateInfo : WorkOrderTemplateInfo, IBOMInfoObjectWithId, IBOMInfoObject, IIdentifiable<int>, IComboBoxObject
	{
        /// <summary>
        /// Plain field with no notification. The inherited Clone builds a WorkOrderTemplateInfo, so
        /// this value is not carried into a clone.
        /// </summary>
        private int _parentIncidentId;

		/// <summary>
		/// Raised when a property value changes
		/// </summary>
		[field: NonSerialized]
		public new event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Default constructor
		/// </summary>
        public AssignmentTemplateInfo()
		{
			base.PropertyChanged += OnBasePropertyChanged;
		}

		/// <summary>
		/// Summary constructor
		/// </summary>
		/// <param name="summary">Summary</param>
        public AssignmentTemplateInfo(string summary)
            : base(summary)
		{
			base.PropertyChanged += OnBasePropertyChanged;
        }

        /// <summary>
        /// The Parent Incident ID of the AssignmentTemplate
        /// </summary>
        public virtual int ParentIncidentId
        {
            get { return _parentIncidentId; }
            set { _parentIncidentId = value; }
        }

        /// <summary>
		/// Return a string represenation of this AssignmentTemplateInfo
		/// </summary>
		/// <returns>A string</returns>
        public override string ToString()
        {
            return "AssignmentTemplateInfo:" + Id.ToString();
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
	}
}
