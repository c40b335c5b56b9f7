/*
 * Links file attachments to a help desk solution and provides the collections that hold them.
 * SolutionAttachment gives BaseAttachment the "SolutionsRepository" name, the solution's id taken
 * from _parent, and a factory for blank instances. _parent is only read here and never assigned.
 * Change subscribers are stored locally and also handed to the base event.
 * SolutionAttachmentCollection is the public binding collection; each of its constructors that
 * takes a list wraps it in the internal SolutionSolutionAttachmentCollection, which forwards its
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
	/// Same mapping file name, "BaseAttachment.hbm.xml", as the sibling attachment classes.
	/// </summary>
	[Serializable]
	[GenerateDAO(false, "BaseAttachment.hbm.xml")]
	public class SolutionAttachment : BaseAttachment, System.ComponentModel.IEditableObject , IBOMObjectWithId
	{
		public const string RepositoryName = "SolutionsRepository";

		#region Private member variables

		// This is the generic BOM implementation of a many-to-one relationship,
		// which is easier than using the get implementation when using NHibernate
		private BrariVan.Core.BOM.HelpDesk.Solution _parent;		

		#endregion

		#region Constructors

		public SolutionAttachment()
		{
		}

		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Excluded from serialization, so a copy rebuilt from a stream starts with no local
		/// handlers.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Subscribes twice: to the local list through the compare-and-swap loop, then to the
            // base class's event, so one handler receives both sets of notifications.
            add 
            {
                PropertyChangedEventHandler oldEventHandlers = _propertyChanged;
                PropertyChangedEventHandler assumedEventHandlers;
                do
                {
                    assumedEventHandlers = oldEventHandlers;
                    PropertyChangedEventHandler newEventHandlers = 
                      (PropertyChangedEventHandler)Delegate.Combine(assumedEventHandlers, value);
                    // If the field no longer equals the list this pass started from, the exchange
                    // leaves it untouched and returns the current list. The loop then repeats on
                    // top of that list.
                    oldEventHandlers = Interlocked.CompareExchange(
                      ref _propertyChanged, newEventHandlers, assumedEventHandlers);
                } while (oldEventHandlers != assumedEventHandlers);
                base.PropertyChanged += value;
            }
            // Reverse of add with the same loop, ending with removal from the base event.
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
		/// Notifies local handlers only, with the given property name, and does nothing if there
		/// are none.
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
		public virtual BrariVan.Core.BOM.HelpDesk.Solution Parent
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
			// Reads through _parent and throws NullReferenceException when it is null.
			get { return _parent.Id; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// The IEditableObject members forward to the inherited _editableObjectHelper and add
		/// nothing.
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
			// For example, Id 3 prints as "SolutionAttachment:3".
			return "SolutionAttachment:" + this.Id;
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Hands the base class a new SolutionAttachment with no parent.
		/// </summary>
		protected override BaseAttachment GetInstance()
		{
			return new SolutionAttachment();
		}

		#endregion

		#region Private Methods

		#endregion
	}
	
	#region Collections
	
	/// <summary>
	/// Adds no behaviour; it only decides which inner collection BindingCollection wraps.
	/// </summary>
	[Serializable]
	public class SolutionAttachmentCollection : BindingCollection<SolutionAttachment>
	{
		/// <summary>
		/// Lets BindingCollection's parameterless constructor do all setup; no inner collection is
		/// built here.
		/// </summary>
		public SolutionAttachmentCollection()
		{
		}

		/// <summary>
		/// Builds a new inner wrapper around the given list on every call.
		/// </summary>
		public SolutionAttachmentCollection(System.Collections.IList l)
            : base(new SolutionSolutionAttachmentCollection(l))
		{
		}

		public SolutionAttachmentCollection(System.Collections.IList l, int maxCapacity)
			: base(new SolutionSolutionAttachmentCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// The source object and target field name go through untouched to BOMCollection.
		/// </summary>
		public SolutionAttachmentCollection(System.Collections.IList l, object source, string targetFieldName)
			: base(new SolutionSolutionAttachmentCollection(l, source, targetFieldName))
		{
		}
	}

	/// <summary>
	/// Internal BOMCollection typed to SolutionAttachment; each constructor only forwards its
	/// arguments to the matching base constructor.
	/// </summary>
	[Serializable]
	class SolutionSolutionAttachmentCollection : BOMCollection<SolutionAttachment>
	{
		internal SolutionSolutionAttachmentCollection()
		{
		}

		internal SolutionSolutionAttachmentCollection(System.Collections.IList l)
            : base(l)
		{
		}

		internal SolutionSolutionAttachmentCollection(System.Collections.IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}

		internal SolutionSolutionAttachmentCollection(System.Collections.IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	}

	#endregion
	
}
