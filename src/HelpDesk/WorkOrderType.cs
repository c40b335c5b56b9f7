using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// Represents a type of WorkOrder.
    /// Work order types are typically divided into subtypes that are called refinements.
	/// Note that work order type names must be unique.
	/// </summary>
    [Serializable, GenerateDAO(true)]
	public class WorkOrderType : IEditableObject
	{
        private EditableObjectHelper _editableObjectHelper;
        private int _id;
        private string _name;
        /// <summary>
        /// Single specialist read from storage; DefaultRouting seeds itself from it the first time
        /// it is read.
        /// </summary>
        internal string _specialist;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private ConstrainedIncidentTypeTechnicianInfoCollection _defaultRoutingCollection;
		private WorkOrderType _parent;
        private WorkOrderTypeCollection _refinementsCollection;
        private IList _refinements;

        #region Constructors
		/// <summary>
		/// Creates a new WorkOrderType.
		/// </summary>
		public WorkOrderType()
		{
            _editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion

		#region Property Accessors
		/// <summary>
		/// System assigned incident type id number.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}

		/// <summary>
		/// Work order type name.
		/// </summary>
		public virtual string Name
		{
			get { return _name; }
			set
			{ 
				if( !ValueUtility.AreValuesEqual( value, _name )){
					_name = value;
					NotifyPropertyChanged( "Name" );
				}
			}
		}

		/// <summary>
		/// The default routing for incidents of this type.
		/// </summary>
		public virtual ConstrainedIncidentTypeTechnicianInfoCollection DefaultRouting
		{
            get
            {
                if (null == _defaultRoutingCollection)
                {
                    // Seeded only once, so later changes to _specialist do not show until the
                    // collection is rebuilt.
                    _defaultRoutingCollection = CreateConstrainedIncidentTypeTechnicianInfoCollection();
                    if (_specialist != null)
                    {
                        _defaultRoutingCollection.Add(new TechnicianInfo(_specialist));
                    }
                }
                return _defaultRoutingCollection;
            }
            set
            {
                // Null clears the routing. If the collection was never built, clearing _specialist
                // stops the getter from seeding it later.
                if (value == null)
                {
                    if (_defaultRoutingCollection != null)
                        _defaultRoutingCollection.Clear();
                    else
                        _specialist = null;
                }
                else
                {
                    if (_defaultRoutingCollection == null)
                        _defaultRoutingCollection = CreateConstrainedIncidentTypeTechnicianInfoCollection();
                    else if (ReferenceEquals(value, _defaultRoutingCollection))
                        return;
                    else
                        _defaultRoutingCollection.Clear();

                    // Items are copied into the existing collection, so the caller's collection is
                    // never kept by this type.
                    foreach (TechnicianInfo info in value)
                    {
                        _defaultRoutingCollection.Add(info);
                    }

                    NotifyPropertyChanged("DefaultRouting");
                }
            }
		}

		/// <summary>
		/// Parent WorkOrderType.
		/// </summary>
		public virtual WorkOrderType Parent
		{
			get { return _parent; }
		}

		/// <summary>
		/// Collection of sub WorkOrderTypes(Refinements).
		/// </summary>
		public virtual WorkOrderTypeCollection Refinements
		{
			get
			{
				if(null == _refinementsCollection)
				{
                    // Refinements added here get this type written into their "_parent" field.
                    _refinementsCollection = new WorkOrderTypeCollection(_refinements, this, "_parent" );
				}
                return _refinementsCollection;
			}
		}

        protected virtual string Specialist
        {
            get { return _specialist; }
        }
		#endregion

		#region Comparator Overrides
		/// <summary>
		/// Outputs a string representation of the object.
		/// </summary>
		/// <returns>Returns a string representation of the object.</returns>
		public override string ToString()
		{
			return "WorkOrderType:" + Id;
		}
		#endregion

		#region Equality Members and Related Functionality
		/// <summary>
		/// Determines if an object and the current object are equal.
		/// </summary>
		/// <param name="obj">The object to which the current object is being compared to</param>
		public override bool Equals(object obj)
        {
            // Unsaved types (Id 0) compare by Name, which the class summary requires to be unique.
            if (obj == null || !(obj is WorkOrderType))
                return false;

            if (Id == 0 || ((WorkOrderType)obj).Id == 0)
            {
                return (Name == ((WorkOrderType)obj).Name);
            }

            return (Id == ((WorkOrderType)obj).Id);
		}

		/// <summary>
		/// Hash Code must be overridden since the Equals operator was overridden.
		/// </summary>
		/// <returns>Recommended hash code value.</returns>
		public override int GetHashCode()
		{
			return 0;
        }
		#endregion

		#region IEditableObject Members And Related Functionality
        /// <summary>
        /// Begins an edit on an object.
        /// </summary>
        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }

        /// <summary>
        /// Discards changes since the last <see cref="IEditableObject.BeginEdit">BeginEdit</see> call.
        /// </summary>
        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit();

        }

        /// <summary>
        /// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
        /// </summary>
        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }

		#endregion

        /// <summary>
        /// Capacity 1: default routing holds at most one technician.
        /// </summary>
        private ConstrainedIncidentTypeTechnicianInfoCollection CreateConstrainedIncidentTypeTechnicianInfoCollection()
        {
            return new ConstrainedIncidentTypeTechnicianInfoCollection(this, new ArrayList(), 1);
        }

        private void NotifyPropertyChanged(string eventInformation)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
        }
	}
}
