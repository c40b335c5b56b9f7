using System;
using System.ComponentModel;
using System.Collections.Generic;

using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// Database skeleton for network information.
	/// </summary>
	[Serializable]
	[GenerateDAO(true)]
	public class Network : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
	{
		#region Private Variables
		/// <summary>
		/// Created in the constructor and used by BeginEdit, CancelEdit and EndEdit for undo.
		/// </summary>
		private EditableObjectHelper _editableObjectHelper;
		private int _id;
		private string _name;

		/// <summary>
		/// Handlers are not serialized, so a deserialized instance starts with no subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion Private Variables

		#region Constructors
		public Network()
		{
			// The helper receives this instance, so every constructor path must create it before
			// any edit call.
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion Constructors

		#region Properties
		public virtual int Id
		{
			// Read-only here; the field is never assigned in this class.
			get { return _id; }
		}

		public virtual string Name
		{
			get { return _name; }
			set
			{
				// The value is stored, and the change raised, only when it differs, so assigning
				// the same name raises no event.
				if (!ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}
		#endregion Properties

		#region IEditableObject
		public void BeginEdit()
		{
			// Edit-state handling is delegated entirely to the helper; this class keeps no
			// snapshot of its own.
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
		#endregion IEditableObject

		#region Update methods - notification
		private void NotifyPropertyChanged(String eventInformation)
		{
			// Raising the event is skipped when nothing is subscribed.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}
		#endregion

		#region Overrides of Object

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="BrariVan.Core.BOM.Administration.Network"/>.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object"/> to compare with the current <see cref="BrariVan.Core.BOM.Administration.Network"/>.</param>
		/// <returns><value>true</value> if the specified <see cref="System.Object"/> is equal to the current
		/// <see cref="BrariVan.Core.BOM.Administration.Network"/>; otherwise, <value>false</value>.</returns>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is Network)
			{
				// Unsaved objects (Id 0 on either side) match by Name; saved ones match by Id.
				// Example: Id 0 "LAN" equals Id 4 "LAN".
				return Id == 0 || ((Network) obj).Id == 0
				       ? Name == ((Network) obj).Name
				       : Id == ((Network) obj).Id;
			}
			return false;
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>A hash code for the current <see cref="BrariVan.Core.BOM.Administration.Network"/> object.</returns>
		public override int GetHashCode()
		{
			return 0;
		}

		#endregion
	}

	/// <summary>
	/// A bindable collection of Network objects; unlike the info collection it has no Clone.
	/// </summary>
	[Serializable]
	public class NetworkCollection : BindingCollection<Network>
	{
		public NetworkCollection()
		{}

		public NetworkCollection(System.Collections.IList l) : base(new BaseNetworkCollection(l))
		{}

		public NetworkCollection(System.Collections.IList l, int maxCapacity) : base(new BaseNetworkCollection(l, maxCapacity))
		{}

		public NetworkCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BaseNetworkCollection(l, source, targetFieldName))
		{}
	}

	[Serializable]
	internal class BaseNetworkCollection : BOMCollection<Network>
	{
		internal BaseNetworkCollection()
		{
		}
		internal BaseNetworkCollection(System.Collections.IList l) : base(l)
		{
		}
		internal BaseNetworkCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}
		internal BaseNetworkCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
	}

	/// <summary>
	/// Database skeleton for network information.
	/// </summary>
	[Serializable]
	public class NetworkInfo : IClonableBOMObject, IBOMInfoObjectWithId, IComboBoxObject
	{
		#region Private Variables
		private int _id;
		private string _name;
		#endregion Private Variables

		#region Constructors
		public NetworkInfo()
		{
		}

		public NetworkInfo(string name)
		{
			// Creates an entry with Id 0, which Equals compares by name only.
			_name = name;
		}
		#endregion Constructors

		#region Properties
		public virtual int Id
		{
			get { return _id; }
		}

		public virtual string Name
		{
			get { return _name; }
			set { _name = value; }
		}
		#endregion Properties

		#region Clonable

		/// <summary>
		/// Creates a shallow copy of a NetworkInfo object (see <seealso cref="IClonableBOMObject"/>).
		/// </summary>
		/// <returns>A shallow copy of the NetworkInfo object.</returns>   
		public object Clone()
		{
			// Deep copy with the id kept.
			return Clone(true);
		}
        
		/// <summary>
		/// Creates a clone of a NetworkInfo object (see <seealso cref="IClonableBOMObject"/>).
		/// </summary>
		/// <param name="deepClone">Indicates whether to create a deep or shallow copy (not applicable to this class).</param>
		/// <returns>A clone of the NetworkInfo object.</returns>   
		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}
        
		/// <summary>
		/// Creates a clone of a NetworkInfo object (see <seealso cref="IClonableBOMObject"/>).
		/// </summary>
		/// <param name="deepClone">Indicates whether to create a deep or shallow copy (not applicable to this class).</param>
		/// <param name="clearId">Indicates whether the ids of cloned BOM objects should be cleared.</param>
		/// <returns>A clone of the NetworkInfo object.</returns>   
		public object Clone(bool deepClone, bool clearId)
		{
			NetworkInfo obj = new NetworkInfo();

			// clearId true leaves the copy at Id 0.
			if (!clearId)
				obj._id = _id;

			obj._name = _name;

			return obj;
		}

		#endregion Clonable

		/// <summary> 
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			return "NetworkInfo:" + _name;
		}

		#region Overrides of Object

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>A hash code for the current <see cref="BrariVan.Core.BOM.Administration.NetworkInfo"/> object.</returns>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="BrariVan.Core.BOM.Administration.NetworkInfo"/>.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object"/> to compare with the current <see cref="BrariVan.Core.BOM.Administration.NetworkInfo"/>.</param>
		/// <returns><value>true</value> if the specified <see cref="System.Object"/> is equal to the current
		/// <see cref="BrariVan.Core.BOM.Administration.NetworkInfo"/>; otherwise, <value>false</value>.</returns>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is NetworkInfo)
			{
				// Either Id at 0 means compare by Name; otherwise compare by Id.
				return Id == 0 || ((NetworkInfo) obj).Id == 0
				       ? Name == ((NetworkInfo) obj).Name
				       : Id == ((NetworkInfo) obj).Id;
			}
			return false;
		}

		#endregion
	}

	[Serializable]
	public class NetworkInfoCollection : BindingCollection<NetworkInfo>, IClonableCollection
	{
		public NetworkInfoCollection()
		{}

		public NetworkInfoCollection(System.Collections.IList l) : base(new BaseNetworkInfoCollection(l))
		{}

		public NetworkInfoCollection(System.Collections.IList l, int maxCapacity) : base(new BaseNetworkInfoCollection(l, maxCapacity))
		{}

		public NetworkInfoCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BaseNetworkInfoCollection(l, source, targetFieldName))
		{}

		public object Clone()
		{
			return Clone(true);
		}
		public object Clone(bool deepClone)
		{
			NetworkInfoCollection items = new NetworkInfoCollection();

			// Capacity, owner and field name are copied so the clone keeps the same limits and
			// owner link.
			items._bomCollection._maxCapacity = _bomCollection._maxCapacity;
			items._bomCollection._source = _bomCollection._source;
			items._bomCollection._targetFieldName = _bomCollection._targetFieldName;

		  // Items are cloned one by one with their ids kept.
		  foreach (NetworkInfo item in this)
		    items.Add((NetworkInfo) item.Clone(deepClone));

		  return items;
		}

        public override object GetNullRepresentation(string keyString)
        {
			// The placeholder has Id 0 and the key string as its name, so it equals any entry of
			// that name.
			var value = new NetworkInfo(keyString);

            return value;
        }
    }

	[Serializable]
	internal class BaseNetworkInfoCollection : BOMCollection<NetworkInfo>
	{
		internal BaseNetworkInfoCollection()
		{
		}
		internal BaseNetworkInfoCollection(System.Collections.IList l) : base(l)
		{
		}
		internal BaseNetworkInfoCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}
		internal BaseNetworkInfoCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
	}
}
