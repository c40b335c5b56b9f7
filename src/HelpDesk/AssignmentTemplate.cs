namespace BrariVan.Core.BOM.HelpDesk
{
	#region using directives

	using System;
    using System.ComponentModel;

	#endregion using directives

	/// <summary>
	/// AssignmentTemplate
	/// </summary>
    [Serializable]
    [GenerateDAO(true, "WorkOrder.hbm.xml")]	
	public class AssignmentTemplate : WorkOrderTemplate, IEditableObject
	{
        /// <summary>
        /// Held only on this class and not raised through PropertyChanged.
        /// </summary>
        private int _parentIncidentId;

        /// <summary>
		/// Default constructor
		/// </summary>
        public AssignmentTemplate()
		{
		}

        /// <summary>
        /// The Parent Incident ID of the AssignmentTemplate
        /// </summary>
        public virtual int ParentIncidentId
        {
            get { return _parentIncidentId; }
            // Plain assignment, unlike the other setters: changes here send no notification.
            set { _parentIncidentId = value; }
        }

		#region IEditableObject implementation

		/// <summary>
		/// These edit methods delegate to the same helper as the base class; they are redeclared
		/// here for the interface this class lists again.
		/// </summary>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		public void CancelEdit()
		{
            _editableObjectHelper.CancelEdit();
		}

		public void EndEdit()
		{
		    _editableObjectHelper.EndEdit();
		}

        #endregion IEditableObject implementation

        /// <summary>
		/// Return a string represenation of this AssignmentTemplate
		/// </summary>
		/// <returns>A string</returns>
        public override string ToString()
        {
			return "AssignmentTemplate:" + Id.ToString();
		}

        /// <summary>
        /// Overridden so the inherited Clone builds an AssignmentTemplate. That Clone copies no
        /// _parentIncidentId, so the clone keeps the default of 0.
        /// </summary>
        protected override WorkOrderTemplate GetNewTemplateInstance()
        {
            return new AssignmentTemplate();
        }
    }
}
