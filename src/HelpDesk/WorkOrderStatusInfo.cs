/*
 * Declares WorkOrderStatus and WorkOrderStatusInfo lists and WorkOrderStatusInfo itself, a small
 * status record with a name, a localized name and a chosen flag. Setters raise PropertyChanged
 * only when the value actually changes. Editing calls are forwarded to an EditableObjectHelper
 * created in the constructor. The info collection clones item by item and supplies a blank status
 * as its null representation. Because equality mixes Id and Name, the hash code is constant.
 */
using System;
using System.Collections;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
	#region declaration
	[Serializable]
	
	public class WorkOrderStatusCollection 
		: BindingCollection<WorkOrderStatus>
	{
		#region constructors
		
		public WorkOrderStatusCollection() : base() {}
		
		/// <summary>
		/// Wraps the given list in the internal collection, optionally with a capacity limit or
		/// with a source object and target field name.
		/// </summary>
		public WorkOrderStatusCollection(IList l) : base(new BaseWorkOrderStatusCollection(l)) {}
		
		public WorkOrderStatusCollection(IList l, int maxCapacity) : base(new BaseWorkOrderStatusCollection(l, maxCapacity)) {}
		
		public WorkOrderStatusCollection(IList l, Object source, String targetFieldName) : base(new BaseWorkOrderStatusCollection(l, source, targetFieldName)) {}
		
		#endregion constructors
	}
	
	[Serializable]
	internal class BaseWorkOrderStatusCollection : BOMCollection<WorkOrderStatus>
	{
		#region constructors
		
		internal BaseWorkOrderStatusCollection() : base() {}
		
		internal BaseWorkOrderStatusCollection(IList l) : base(l) {}
		
		internal BaseWorkOrderStatusCollection(IList l, int maxCapacity) : base(l, maxCapacity) {}
		
		internal BaseWorkOrderStatusCollection(IList l, Object source, String targetFieldName) : base(l, source, targetFieldName) {}
		#endregion constructors
	}
	#endregion declaration

	#region definition

	[Serializable]
	
	public class WorkOrderStatusInfoCollection 
		: BindingCollection<WorkOrderStatusInfo>, IClonableCollection
	{
		#region constructors
		
		public WorkOrderStatusInfoCollection() : base() {}
		
		public WorkOrderStatusInfoCollection(IList l) : base(new BaseWorkOrderStatusInfoCollection(l)) {}
		
		public WorkOrderStatusInfoCollection(IList l, int maxCapacity) : base(new BaseWorkOrderStatusInfoCollection(l, maxCapacity)) {}
		
		public WorkOrderStatusInfoCollection(IList l, Object source, String targetFieldName) : base(new BaseWorkOrderStatusInfoCollection(l, source, targetFieldName)) {}
		
		#endregion constructors
	
		#region additional methods
		
		/// <summary>
		/// Ignores keyString and returns a new blank status with Id -1 and a null Name, so it
		/// equals any status whose Id is not positive and whose Name is null.
		/// </summary>
		public override object GetNullRepresentation(string keyString)
		{
			WorkOrderStatusInfo obj = new WorkOrderStatusInfo();
			return obj;
		}
		
		#region IClonableCollection Members[
		
		public object Clone()
		{
			return Clone(true);
		}

		/// <summary>
		/// Copies only the items, each cloned with the given depth and keeping its Id. The new
		/// collection comes from the parameterless constructor rather than copying this
		/// collection's backing settings.
		/// </summary>
		public object Clone(bool deepClone)
		{
			WorkOrderStatusInfoCollection col = new WorkOrderStatusInfoCollection();
	
			foreach (WorkOrderStatusInfo obj in this)
			{
				col.Add((WorkOrderStatusInfo)obj.Clone(deepClone));
			}
	
			return col;
		}
		#endregion


	
		#endregion additional methods
	
	}
	
	[Serializable]
	internal class BaseWorkOrderStatusInfoCollection : BOMCollection<WorkOrderStatusInfo>
	{
		#region constructors
		
		internal BaseWorkOrderStatusInfoCollection() : base() {}
		
		internal BaseWorkOrderStatusInfoCollection(IList l) : base(l) {}
		
		internal BaseWorkOrderStatusInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity) {}
		
		internal BaseWorkOrderStatusInfoCollection(IList l, Object source, String targetFieldName) : base(l, source, targetFieldName) {}
		#endregion constructors
	}


	#endregion

	#region implementation
	
	/// <summary>
	/// Lightweight status record used in lists; equality goes by Id, or by Name when either Id is
	/// zero or -1.
	/// </summary>
	[Serializable]
	public class WorkOrderStatusInfo : IEditableObject, IBOMInfoObjectWithId, 
			IClonableBOMObject
	{
		/// <summary>
		/// Created per instance in the constructor and given this object; the IEditableObject
		/// methods only forward to it.
		/// </summary>
		protected EditableObjectHelper _editableObjectHelper;


		#region member variables
		/// <summary>
		/// Starts at -1, which counts as not set in Equals, so two new objects compare by Name.
		/// </summary>
		private int _id = -1;

		private String _name;
		private String _localizedName;
		private Boolean _canBeChosen;
		#endregion member variables


		#region events
		/// <summary>
		/// Not serialized, so subscribers are not carried into a deserialized copy. The add and
		/// remove accessors below swap it with an Interlocked.CompareExchange retry loop so that
		/// concurrent subscriptions are not lost.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler onPropertyChanged;

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler original;
				PropertyChangedEventHandler current = onPropertyChanged;
				do
				{
					original = current;
					PropertyChangedEventHandler desired = System.Delegate.Combine(original, value) as PropertyChangedEventHandler;
					current = System.Threading.Interlocked.CompareExchange(ref onPropertyChanged, desired, original);
				} while (current != original);
			}
			remove
			{
				PropertyChangedEventHandler original;
				PropertyChangedEventHandler current = onPropertyChanged;
				do
				{
					original = current;
					PropertyChangedEventHandler desired = System.Delegate.Remove(original, value) as PropertyChangedEventHandler;
					current = System.Threading.Interlocked.CompareExchange(ref onPropertyChanged, desired, original);
				} while (current != original);
			}
		}
		#endregion events


		#region constructors

		public WorkOrderStatusInfo()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion constructors


		#region new interface
		#region properties

		/// <summary>
		/// Read-only here; Clone writes the field directly.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}
		public virtual String Name
		{
			get
			{
				return _name;
			} 
			set
			{
			// The value is stored and PropertyChanged raised only when it differs; LocalizedName
			// and CanBeChosen follow the same pattern.
			if (!ValueUtility.AreValuesEqual(value, _name))
			{
			_name = value;
			NotifyPropertyChanged("Name");
			}

			}
		}
		public virtual String LocalizedName
		{
			get
			{
				return _localizedName;
			} 
			set
			{
			if (!ValueUtility.AreValuesEqual(value, _localizedName))
			{
			_localizedName = value;
			NotifyPropertyChanged("LocalizedName");
			}

			}
		}
		public virtual Boolean CanBeChosen
		{
			get
			{
				return _canBeChosen;
			} 
			set
			{
			if (!ValueUtility.AreValuesEqual(value, _canBeChosen))
			{
			_canBeChosen = value;
			NotifyPropertyChanged("CanBeChosen");
			}

			}
		}
		#endregion properties

		#region methods
		/// <summary>
		/// When either Id is 0 or -1 the names are compared, so two unnamed objects with Id 0 are equal,
		/// and two objects with different nonzero Ids differ even if their names match.
		/// </summary>
		public override bool Equals(object obj)
		{
			// Test for null and type cheking
			if (obj != null && obj is WorkOrderStatusInfo)
			{
				// if both Ids are set default behaviour
				if (this.Id > 0 && ((WorkOrderStatusInfo)obj).Id > 0)
				{
					// Both Ids are positive: e.g. Ids 3 and 3 are equal even if the names differ.
					return this.Id == ((WorkOrderStatusInfo)obj).Id;
				}
				// Ids are not set compare names instead
				else
				{
					// Otherwise the names decide. For example, a status with Id 5 named "Open"
					// equals its Id-cleared clone (Id -1, "Open"); a negative Id other than -1
					// also lands here.
					return this.Name == ((WorkOrderStatusInfo)obj).Name;
				}
			}
			// Null and objects of other types are never equal.
			return false;
		}

		/// <summary>
		/// Returns the same value for every status, since Equals may match by Id or by Name.
		/// </summary>
		public override int GetHashCode()
		{
			// A constant keeps equal objects on equal hashes whichever rule matched, at the cost
			// of every status sharing one bucket in hash-based containers.
			return 0;
		}

		public override string ToString()
		{
			// Uses Name rather than Id, unlike the Assignment types.
			return "WorkOrderStatusInfo:" + Name;
		}



		#region IEditableObject Members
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
		#endregion 

		#region NotifyPropertyChanged
		private void NotifyPropertyChanged(String eventInformation)
		{
			if (onPropertyChanged != null)
			{
				onPropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion 

		#region IClonableBOMObject Members

		public object Clone()
		{
			return Clone(true);
		}
		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}

		/// <summary>
		/// Builds the copy through the constructor, so the copy gets its own edit helper and no
		/// event subscribers.
		/// </summary>
		public object Clone(bool deepClone, bool clearId)
		{
			WorkOrderStatusInfo obj = new WorkOrderStatusInfo();
			// With clearId the clone keeps the initial -1, so it compares to other statuses by
			// Name.
			if (!clearId)
			{
				obj._id = _id;
			}
			obj._name = _name;
			obj._localizedName = _localizedName;
			obj._canBeChosen = _canBeChosen;

			return obj;
		}
		#endregion
	#endregion methods
		#endregion new interface
	}
	#endregion
}
