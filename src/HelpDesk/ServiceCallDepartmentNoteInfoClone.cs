/*
 * Defines a note-category summary with change notification, its binding collection, and a
 * technician subtype that differs only in its ToString text. Description and LocalizedDescription
 * raise PropertyChanged with their own names, but only when ValueUtility.AreValuesEqual reports a
 * different value. The collection wraps an internal BOMCollection subclass built from the same
 * constructor arguments.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using BrariVan.Utility.Common;

	#region WorkOrderNoteCategoryInfo (generated)

	[Serializable]
	public class WorkOrderNoteCategoryInfo : IComboBoxObject
	{
		/// <summary>
		/// NonSerialized keeps subscribers out of the serialized data, so a deserialized object
		/// starts with none.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#region Constructor
     
		public WorkOrderNoteCategoryInfo()
        {}

		/// <summary>
		/// Sets the field directly, so constructing with a description raises no PropertyChanged.
		/// </summary>
		public WorkOrderNoteCategoryInfo(string localizedDescription) : this()
		{
			_localizedDescription = localizedDescription;
		}

		#endregion

		#region Properties

		public virtual int Id
		{
			get { return _id; }
		}

		public virtual string Description
		{
			get 
			{ 
				return _description; 
			}
            set 
			{
				// If AreValuesEqual treats the new value as equal, the field is left unchanged and
				// no event is raised. A new value is stored first, so handlers read the updated
				// Description.
				if ( !ValueUtility.AreValuesEqual(value, _description) )
				{
					_description = value;
					NotifyPropertyChanged("Description");
				}
			}
		}

		public virtual string LocalizedDescription
		{
			get 
			{ 
				return _localizedDescription; 
			}
			set 
			{
				if ( ! ValueUtility.AreValuesEqual(value, _localizedDescription))
				{
					_localizedDescription = value;
					NotifyPropertyChanged("LocalizedDescription");
				}
			}
		}

		#endregion

		#region Object override

		public override string ToString()
		{
			return "WorkOrderNoteCategoryInfo:" + Id;
		}

		#endregion

    		#region Private variables definition

		private int _id;
		private string _description;
		private string _localizedDescription;

		#endregion

        #region Privat Metods

        /// <summary>
        /// The event field is null when there are no subscribers, so it is checked before raising.
        /// </summary>
        private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}

        #endregion

    }

	#endregion

	#region WorkOrderNoteCategoryInfoCollection (generated)

	[Serializable]
	public class WorkOrderNoteCategoryInfoCollection : BindingCollection<WorkOrderNoteCategoryInfo>
	{
		public WorkOrderNoteCategoryInfoCollection() : base()
		{ }

		public WorkOrderNoteCategoryInfoCollection(IList l) : base(new BaseWorkOrderNoteCategoryInfoCollection ( l ))
		{ }

		public WorkOrderNoteCategoryInfoCollection(IList l, int maxCapacity) : base(new BaseWorkOrderNoteCategoryInfoCollection ( l, maxCapacity ))
		{ }

		public WorkOrderNoteCategoryInfoCollection(IList l, object source, string targetFieldName) : base(new BaseWorkOrderNoteCategoryInfoCollection ( l, source, targetFieldName ))
		{ }


	}

	/// <summary>
	/// Internal store handed to the public collection's base; each constructor forwards its
	/// arguments unchanged.
	/// </summary>
	[Serializable]
	internal class BaseWorkOrderNoteCategoryInfoCollection : BOMCollection<WorkOrderNoteCategoryInfo>
	{
		#region Constructors

		internal BaseWorkOrderNoteCategoryInfoCollection()
		{ }

		internal BaseWorkOrderNoteCategoryInfoCollection(IList l): base(l)
		{ }
		
		internal BaseWorkOrderNoteCategoryInfoCollection(IList l, int maxCapacity) : base( l, maxCapacity)
		{ } 
		
		internal BaseWorkOrderNoteCategoryInfoCollection(IList l, object source, string targetFieldName) : base( l, source, targetFieldName )
		{ } 

		#endregion
	}

	#endregion

	#region TechnicianWorkOrderNoteCategoryInfo (generated)

	/// <summary>
	/// Inherits storage and notification unchanged; only ToString differs, giving
	/// "TechnicianWorkOrderNoteCategoryInfo:4" for Id 4.
	/// </summary>
	[Serializable]
	public class TechnicianWorkOrderNoteCategoryInfo : WorkOrderNoteCategoryInfo, IComboBoxObject
	{
		#region Constructor
     
		public TechnicianWorkOrderNoteCategoryInfo()
        {}

		public TechnicianWorkOrderNoteCategoryInfo(string localizedDescription) : base(localizedDescription)
		{}

		#endregion

		#region Object override

		public override string ToString()
		{
			return "TechnicianWorkOrderNoteCategoryInfo:" + Id;
		}

		#endregion
    }

	#endregion
}
