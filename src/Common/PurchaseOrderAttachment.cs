/*
 * Represents a file attachment owned by a purchase order, built on BaseAttachment. It fills in the
 * base with the repository name "PurchaseOrderRepository", the owning order's id and a factory for
 * new instances. The owning order sits in _parent, which this class only reads and never assigns,
 * so it must be filled in from outside before AttachmentOwnerId is used. Property-change
 * subscribers go into a local list and are also forwarded to the base class's event. The
 * IEditableObject calls pass straight to the inherited edit helper.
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
	/// Points at the same mapping file name, "BaseAttachment.hbm.xml", that the other attachment
	/// classes use.
	/// </summary>
	[Serializable]
	[GenerateDAO(false, "BaseAttachment.hbm.xml")]
	public class PurchaseOrderAttachment : BaseAttachment, System.ComponentModel.IEditableObject , IBOMObjectWithId
	{
		public const string RepositoryName = "PurchaseOrderRepository";

		#region Private member variables

		// This is the generic BOM implementation of a many-to-one relationship,
		// which is easier than using the get implementation when using NHibernate
		private BrariVan.Core.BOM.Purchasing.PurchaseOrder _parent;		

		#endregion

		#region Constructors

		public PurchaseOrderAttachment()
		{
		}

		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Marked NonSerialized so handlers are not written out with the object; a deserialized
		/// copy starts with an empty local list.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Adds the handler to the local list without taking a lock, then also subscribes it to
            // the base class's event, so the subscriber hears what this class raises and what the
            // base raises.
            add 
            {
                PropertyChangedEventHandler oldEventHandlers = _propertyChanged;
                PropertyChangedEventHandler assumedEventHandlers;
                do
                {
                    assumedEventHandlers = oldEventHandlers;
                    PropertyChangedEventHandler newEventHandlers = 
                      (PropertyChangedEventHandler)Delegate.Combine(assumedEventHandlers, value);
                    // CompareExchange stores the new list only if the field still holds the list
                    // read at the start of this pass; otherwise it returns the newer list and the
                    // loop rebuilds on that. Example: this thread reads L, another thread stores
                    // L2, the exchange returns L2, and the next pass combines onto L2.
                    oldEventHandlers = Interlocked.CompareExchange(
                      ref _propertyChanged, newEventHandlers, assumedEventHandlers);
                } while (oldEventHandlers != assumedEventHandlers);
                base.PropertyChanged += value;
            }
            // Mirrors add: it takes the handler out of the local list with the same retry loop,
            // then unsubscribes it from the base event.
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
		/// Raises the event with the given property name, but only for handlers in the local list,
		/// and does nothing when that list is empty.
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
		public virtual BrariVan.Core.BOM.Purchasing.PurchaseOrder Parent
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
			// Reads the id through _parent, so it throws NullReferenceException while no parent is
			// set.
			get { return _parent.Id; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// BeginEdit, CancelEdit and EndEdit pass straight to the inherited _editableObjectHelper;
		/// this class adds no edit handling of its own.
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
			// For example, an attachment with Id 42 prints as "PurchaseOrderAttachment:42".
			return "PurchaseOrderAttachment:" + this.Id;
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Overrides the base factory hook so it yields a new, empty PurchaseOrderAttachment with
		/// no parent set.
		/// </summary>
		protected override BaseAttachment GetInstance()
		{
			return new PurchaseOrderAttachment();
		}

		#endregion

		#region Private Methods

		#endregion
	}
}
