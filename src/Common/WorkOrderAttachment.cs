/*
 * Links file attachments to a work order and provides the collections that hold them.
 * WorkOrderAttachment gives BaseAttachment the repository name "IncidentRepository", the work
 * order's id from _parent, and a factory for blank instances. _parent is only read here.
 * Subscribers to PropertyChanged are kept locally and also given to the base event.
 * WorkOrderAttachmentCollection is the public binding collection; each of its constructors that
 * takes a list wraps it in the internal IncidentIncidentAttachmentCollection, which passes its
 * arguments to BOMCollection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Filter;
using BrariVan.Utility.Common;
using BrariVan.Core.FileStorage;

namespace BrariVan.Core.BOM.Common
{
	/// <summary>
	/// Uses the "BaseAttachment.hbm.xml" mapping file name shared by all the attachment classes.
	/// </summary>
	[Serializable]
	[GenerateDAO(false, "BaseAttachment.hbm.xml")]
	public class WorkOrderAttachment : BaseAttachment, System.ComponentModel.IEditableObject , IBOMObjectWithId
	{
		public const string RepositoryName = "IncidentRepository";

		#region Private member variables

		// This is the generic BOM implementation of a many-to-one relationship,
		// which is easier than using the get implementation when using NHibernate
		private BrariVan.Core.BOM.HelpDesk.WorkOrder _parent;		

		#endregion

		#region Constructors

		public WorkOrderAttachment()
		{
		}

		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Not serialized; a deserialized attachment has an empty local handler list.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Adds the handler to the local list with the retry loop, then to the base class's
            // event, so the handler hears notifications from both.
            add 
            {
                PropertyChangedEventHandler oldEventHandlers = _propertyChanged;
                PropertyChangedEventHandler assumedEventHandlers;
                do
                {
                    assumedEventHandlers = oldEventHandlers;
                    PropertyChangedEventHandler newEventHandlers = 
                      (PropertyChangedEventHandler)Delegate.Combine(assumedEventHandlers, value);
                    // Succeeds only if the field is unchanged since it was read. Otherwise the
                    // newer list is returned, and the next pass combines onto it.
                    oldEventHandlers = Interlocked.CompareExchange(
                      ref _propertyChanged, newEventHandlers, assumedEventHandlers);
                } while (oldEventHandlers != assumedEventHandlers);
                base.PropertyChanged += value;
            }
            // Removal runs the same loop with Delegate.Remove and then detaches the handler from
            // the base event.
            remove 
            {
                PropertyChangedEventHandler oldEventHandlers = _propertyChanged;
                PropertyChangedEventHandler assumedEventHandlers;
                do
                {
                    assumedEventHandlers = oldEventHandlers;
                    PropertyChangedEventHandler newEventHandlers = 
                      (PropertyChangedEventHandler)Delegate.Remove(assumedEventHandlers, value);
                    oldEventHandlers = Interlocked.CompareExchange(
                      ref _propertyChanged, newEventHandlers, assumedEventHandlers);
                } while (oldEventHandlers != assumedEventHandlers);
                base.PropertyChanged -= value;
            }
        }

		/// <summary>
		/// Raises to local handlers only and is skipped when the list is empty.
		/// </summary>
		private void NotifyPropertyChanged(string eventInformation)
		{
			if(_propertyChanged != null)
				_propertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}

		#endregion

		#region One-To-Many: Relationships

		#endregion

		#region Many-To-Many: Relationships

		#endregion

		#region One-To-One: Relationships

		#endregion

		#region Many-To-One: Relationships

		/// <summary>
		/// This is the generic BOM implementation, which is what is used when this BOM object
		/// refers to another generic BOM object.
		/// </summary>
		public virtual BrariVan.Core.BOM.HelpDesk.WorkOrder Parent
		{
			get {return _parent;}
		}

		#endregion
		
		#region Field Validation

		#endregion

		#region Abstract Overrides

		public override string Repository
		{
			get { return RepositoryName; }
		}

		public override int AttachmentOwnerId
		{
			// Depends on _parent being set; while it is null this throws NullReferenceException.
			get { return _parent.Id; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Editing is delegated entirely to the inherited _editableObjectHelper.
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

		public override string ToString()
		{
			// For example, Id 7 prints as "IncidentAttachment:7".
			return "IncidentAttachment:" + this.Id;
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Returns a blank WorkOrderAttachment with no parent.
		/// </summary>
		protected override BaseAttachment GetInstance()
		{
			return new WorkOrderAttachment();
		}

		#endregion

		#region Private Methods

		#endregion
	}
	
	#region Collections
	
	/// <summary>
	/// Contains no logic beyond choosing which inner collection BindingCollection wraps.
	/// </summary>
	[Serializable]
	public class WorkOrderAttachmentCollection : BindingCollection<WorkOrderAttachment>
	{
		/// <summary>
		/// Relies on BindingCollection's parameterless constructor and creates no inner collection.
		/// </summary>
		public WorkOrderAttachmentCollection()
		{
		}

		/// <summary>
		/// Wraps the given list in a newly created IncidentIncidentAttachmentCollection each time.
		/// </summary>
		public WorkOrderAttachmentCollection(System.Collections.IList l)
            : base(new IncidentIncidentAttachmentCollection(l))
		{
		}

		public WorkOrderAttachmentCollection(System.Collections.IList l, int maxCapacity)
			: base(new IncidentIncidentAttachmentCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// source and targetFieldName are forwarded untouched for BOMCollection to handle.
		/// </summary>
		public WorkOrderAttachmentCollection(System.Collections.IList l, object source, string targetFieldName)
			: base(new IncidentIncidentAttachmentCollection(l, source, targetFieldName))
		{
		}
	}

	/// <summary>
	/// Internal BOMCollection typed to WorkOrderAttachment. Every constructor just calls the
	/// matching base constructor.
	/// </summary>
	[Serializable]
	class IncidentIncidentAttachmentCollection : BOMCollection<WorkOrderAttachment>
	{
		internal IncidentIncidentAttachmentCollection()
		{
		}

		internal IncidentIncidentAttachmentCollection(System.Collections.IList l)
            : base(l)
		{
		}

		internal IncidentIncidentAttachmentCollection(System.Collections.IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}

		internal IncidentIncidentAttachmentCollection(System.Collections.IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	}

	#endregion
	
}
