using System;
using System.Collections.Generic;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>This class will encapsulate all <b>Location</b> information.</summary>
	[Serializable()]
	[GenerateDAO(true)]
	public class Location : INotifyPropertyChanged, IEditableObject, IClonableBOMObject, IIndexedBOMObject, IBOMObjectWithId
	{
		private EditableObjectHelper _editableObjectHelper;
		/// <summary>
		/// Id
		/// </summary>
		private Int32 _id;
		/// <summary>
		/// Name
		/// </summary>
		private String _name;

		#region PropertyChanged
		[NonSerialized()]
		PropertyChangedEventHandler _propertyChangedDelegate;

		/// <summary>
		/// See <see cref="INotifyPropertyChanged">INotifyPropertyChanged</see>.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add { _propertyChangedDelegate = (PropertyChangedEventHandler)Delegate.Combine(_propertyChangedDelegate, value); }
			remove { _propertyChangedDelegate = (PropertyChangedEventHandler)Delegate.Remove(_propertyChangedDelegate, value); }
		}
		#endregion
		/// <summary>Constructor.</summary>
		public Location()
		{
			// Captures edit state for BeginEdit, CancelEdit and EndEdit.
			_editableObjectHelper = new EditableObjectHelper(this);
		}

		#region member
		/// <summary>Gets the location identifier.</summary>
		/// <value>The location Id.</value>
		public virtual Int32 Id
		{
			get { return _id; }
		}
		/// <summary>Gets or sets the location name.</summary>
		/// <value>The location name.</value>
		public virtual String Name
		{
			get { return _name; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}
		#endregion
		#region IEditableObject Members
		/// <summary>
		/// See <see cref="IEditableObject">IEditableObject</see>.
		/// </summary>
		public void BeginEdit()
		{
			this._editableObjectHelper.BeginEdit();
		}
		/// <summary>
		/// See <see cref="IEditableObject">IEditableObject</see>.
		/// </summary>
		public void CancelEdit()
		{
			this._editableObjectHelper.CancelEdit();
		}

		/// <summary>
		/// See <see cref="IEditableObject">IEditableObject</see>.
		/// </summary>
		public void EndEdit()
		{
			this._editableObjectHelper.EndEdit();
		}
		#endregion
		#region Clone
		/// <summary>
		/// Create a complete clone of the object. No sharing will be done.
		/// </summary>
		/// <returns>The cloned object.</returns>
		public object Clone()
		{
			//by default, clone all inner objects
			return this.Clone(true, false);
		}

		/// <summary>
		/// Creates a clone depending on the depth of the copy that you wish. 
		/// If deepClone is set to true, all inner objects are cloned, otherwise 
		/// inner collections are just referenced, not logicaly connected.
		/// this will prevent us from loading useless objects.
		/// </summary>
		/// <param name="deepClone"></param>
		/// <returns></returns>
		public object Clone(Boolean deepClone)
		{
			return this.Clone(deepClone, false);
		}

		/// <summary>
		/// Creates a clone depending on the depth of the copy that you wish. 
		/// If deepClone is set to true, all inner objects are cloned, otherwise 
		/// inner collections are just referenced, not logicaly connected.
		/// this will prevent us from loading useless objects.
		/// </summary>
		/// <param name="deepClone"></param>
		/// <param name="clearId"></param>
		/// <returns></returns>
		public object Clone(Boolean deepClone, Boolean clearId)
		{
			// A new instance gets a fresh edit helper and no subscribers; only Id and Name carry
			// over.
			Location clone = new Location();

			if (!clearId)
			{
				clone._id = this._id;
			}
			clone._name = this._name;
			return clone;
		}
		#endregion
		#region internals

		#region PropertyChanged

		private void NotifyPropertyChanged(String eventInformation)
		{
			if (_propertyChangedDelegate != null)
			{
				_propertyChangedDelegate(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion
		#region Equals, GetHashCode
		/// <summary>
		/// See <see cref="Object">Object</see>.
		/// </summary>
		/// <param name="obj">obj to compare agains</param>
		/// <returns>boolean indicating if they are equal or not</returns>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is Location)
			{
				// Locations without an Id are matched by Name, so a new location equals a stored
				// one with the same name.
				if (this.Id == 0 || ((Location)obj).Id == 0)
				{
					return this.Name == ((Location)obj).Name;
				}
				else
				{
					return this.Id == ((Location)obj).Id;
				}
			}
			return false;
		}
		/// <summary>Serves as a hash function for a particular type.</summary>
		/// <returns>A hash code for the current Object.</returns>
		public override int GetHashCode()
		{
			// Equality may match by Name or by Id, so all locations share one hash to stay
			// consistent with Equals.
			return 0;
		}

		#endregion

		#endregion
	}

	/// <summary>
	/// This class is the UI Binding collection for 
	/// <see cref="BaseLocationCollection"/> class.
	/// </summary>    
	[Serializable()]
	public class LocationCollection : BindingCollection<Location>
	{

		#region construction / initialization
		/// <summary>
		/// Default Constructor.
		/// </summary>        
		public LocationCollection() : base()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List to add.</param>
		public LocationCollection(System.Collections.IList l) : base(new BaseLocationCollection(l))
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List to add.</param>
		/// <param name="maxCapacity">max capacity indicator for the current collection.</param>
		public LocationCollection(System.Collections.IList l, int maxCapacity)
			: base(new BaseLocationCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List to add.</param>
		/// <param name="source">source object.</param>
		/// <param name="targetFieldName">Field mapped on the object.</param>
		public LocationCollection(System.Collections.IList l, object source, string targetFieldName)
			: base(new BaseLocationCollection(l, source, targetFieldName))
		{
		}

		#endregion
	}

	/// <summary>This class is the storage for 
	/// <see cref="Location"/> objects in a BOMCollection.</summary>
	[Serializable()]
	class BaseLocationCollection : BOMCollection<Location>
	{

		#region construction / initialization
		/// <summary>
		/// Default Constructor.
		/// </summary>
		internal BaseLocationCollection()
			: base()
		{

		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List to add.</param>
		internal BaseLocationCollection(System.Collections.IList l)
			: base(l)
		{
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List containing objects to be added.</param>
		/// <param name="maxCapacity">max capacity indicator for the current collection.</param>
		internal BaseLocationCollection(System.Collections.IList l, int maxCapacity) :
			base(l, maxCapacity)
		{

		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List containing objects to be added.</param>
		/// <param name="source">source object.</param>
		/// <param name="targetFieldName">Field mapped on the object.</param>
		internal BaseLocationCollection(System.Collections.IList l, object source, string targetFieldName) :
			base(l, source, targetFieldName)
		{
		}

		#endregion
	}
}
