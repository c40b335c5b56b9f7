using System;
using System.Collections.Generic;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>This class represent the product type information.</summary>
	[Serializable()]
	public class ProductTypeInfo : INotifyPropertyChanged, IClonableBOMObject, IBOMInfoObjectWithId, IIdentifiable<int>, IComboBoxObject
	{

		/// <summary>
		/// A zero Id marks an object that has no stored identity yet; Equals then falls back to
		/// comparing by Name.
		/// </summary>
		private int _id;
		private String _name;
		private Boolean _isSystemOwned;
		private Int32? _productTypeId;
		#region PropertyChanged
		/// <summary>
		/// The handler list is kept out of serialization so a serialized copy does not carry the
		/// listeners' objects along with it.
		/// </summary>
		[NonSerialized()]
		PropertyChangedEventHandler _propertyChangedDelegate;

		/// <summary>
		/// See <see cref="INotifyPropertyChanged">INotifyPropertyChanged</see>.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			// Delegate.Combine and Delegate.Remove accept a null list, so the first subscriber and
			// the last unsubscriber need no special case.
			add { _propertyChangedDelegate = (PropertyChangedEventHandler)Delegate.Combine(_propertyChangedDelegate, value); }
			remove { _propertyChangedDelegate = (PropertyChangedEventHandler)Delegate.Remove(_propertyChangedDelegate, value); }
		}
		#endregion





		/// <summary>Initializes a new instance of the <see cref="ProductTypeInfo"/> class.</summary>
		public ProductTypeInfo()
		{
		}
		/// <summary>Initializes a new instance of the <see cref="ProductTypeInfo"/> class.</summary>
		/// <param name="name">The ProductType name.</param>
		public ProductTypeInfo(String name)
		{
			_name = name;
		}
		/// <summary>Gets the product type identifier.</summary>
		/// <value>The ProductTypeInfo identifier.</value>
		public virtual int Id
		{
			get { return _id; }
		}
		/// <summary>Gets or sets the product type name.</summary>
		/// <value>The product type name.</value>
		public virtual String Name
		{
			get { return _name; }
			set
			{
				// Unlike IsSystemOwned and ProductTypeId, Name raises PropertyChanged on every
				// set, even when the value is unchanged.
				_name = value;
				NotifyPropertyChanged("Name");
			}
		}

		/// <summary>Indicates if the product type has not been modified in anyway after BrariVan deploiement.</summary>
		/// <value>Indicates if the product type has not been modified by customer.</value>
		public virtual Boolean IsSystemOwned
		{
			get
			{
				return _isSystemOwned;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _isSystemOwned))
				{
					_isSystemOwned = value;
					NotifyPropertyChanged("IsSystemOwned");
				}
			}
		}

		/// <summary>Gets or sets the product type Id.</summary>
		/// <value>The product type Id.</value>
		public virtual Int32? ProductTypeId
		{
			get {
				// A stored zero is read back as null, so callers never see 0 as a product type id.
				if (_productTypeId == null || _productTypeId == 0)
				{
					return null;
				}
				else
				{
					return _productTypeId;
				}
			}
			set
			{
				Int32? cleanValue = value;
				// Zero is normalised to null before the equality check, so setting 0 over a null
				// raises no change event.
				if (cleanValue == 0)
				{
					cleanValue = null;
				}
				if (!ValueUtility.AreValuesEqual(cleanValue, _productTypeId))
				{
					_productTypeId = cleanValue;
					NotifyPropertyChanged("ProductTypeId");
				}
			}
		}

		/// <summary>Create a complete clone of the object. No sharing will be done.</summary>
		/// <returns>The cloned object.</returns>
		public object Clone()
		{
			return this.Clone(true);
		}
		/// <summary>Create a clone of the object. No sharing will be done.</summary>
		/// <returns>The cloned object.</returns>
		/// <param name="deepClone">true if you want to clone inner objects.</param>
		public object Clone(bool deepClone)
		{
			return this.Clone(deepClone, false);
		}

		/// <summary>
		/// Clone the current Product Type.
		/// </summary>
		/// <param name="deepClone"></param>
		/// <param name="clearId"></param>
		/// <returns></returns>
		public object Clone(bool deepClone, bool clearId)
		{
			// The clone starts with no subscribers, so listeners on the original are not notified
			// of changes to the copy.
			ProductTypeInfo clone = new ProductTypeInfo();

			if (!clearId)
			{
				clone._id = this._id;
			}
			clone._name = this._name;
			clone._productTypeId = this._productTypeId;
			clone._isSystemOwned = this._isSystemOwned;
			return clone;
		}

		/// <summary>Determines whether the specified object is equal to the current object.</summary>
		/// <param name="obj">The System.Object to compare with the current System.Object.</param>
		/// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is ProductTypeInfo)
			{
				// Compare Id
				if (Id == 0 || ((ProductTypeInfo)obj).Id == 0)
				{
					// When either side has no Id, two unsaved objects with the same Name compare
					// equal, and two null Names compare equal too.
					return Name == ((ProductTypeInfo)obj).Name;
				}
				else
				{
					return Id == ((ProductTypeInfo)obj).Id;
				}
			}
			return false;
		}
		/// <summary>Serves as a hash function for a particular type.</summary>
		/// <returns>A hash code for the current Object.</returns>
		public override int GetHashCode()
		{
			return 0;
		}


		#region internals

		#region PropertyChanged

		private void NotifyPropertyChanged(String eventInformation)
		{
			if (_propertyChangedDelegate != null)
			{
				// Handlers run synchronously inside the setter, after the field has already
				// changed.
				_propertyChangedDelegate(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion
		

		#endregion
	}


}
