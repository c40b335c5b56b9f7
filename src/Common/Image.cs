/*
 * Holds image bytes and type codes as bindable business objects, each paired with a public
 * collection type. Image and TypeCode keep their state in private fields. Their public setters
 * raise PropertyChanged only when ValueUtility.AreValuesEqual finds the new value different, so
 * bound views see real changes and not repeated assignments. Each object passes BeginEdit,
 * CancelEdit and EndEdit to an EditableObjectHelper built in its constructor around the instance
 * itself. The public collections wrap an internal BOMCollection subclass that receives the list,
 * capacity, source and target field arguments unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;


namespace BrariVan.Core.BOM.Common
{
	/// <summary>
	/// Summary description for Image.
	/// </summary>
	[Serializable]
    [GenerateDAO(false)]
	public class Image :LazyPersistentObject , INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
	{
		/// <summary>
		/// Created in the constructor around this instance; BeginEdit, CancelEdit and EndEdit all
		/// forward to it.
		/// </summary>
		private EditableObjectHelper _editableObjectHelper = null;
		private LazyLoaderHelper helper = null;

        private int _id;
        private byte[] _imageData;
        private byte[] _defaultImageData;
        /// <summary>
        /// A new Image starts with 37 here until ImageType is assigned.
        /// </summary>
        private int _imageType = 37;
        

        /// <summary>
        /// The backing delegate is excluded from serialization, so handlers are not written out
        /// with the image, and a deserialized instance has no subscribers until handlers are
        /// attached again.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

		public Image()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
            helper = new LazyLoaderHelper(this);
		}

        /// <summary>
        /// Returns _id, which nothing in this class assigns, so a newly built Image reports 0.
        /// </summary>
        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        public virtual byte[] ImageData
        {
            get
            {
                return _imageData;
            }
            set
            {
                // Notifies only on a real change; assigning the value it already holds raises
                // nothing.
                if (!ValueUtility.AreValuesEqual(value, _imageData))
                {
                    _imageData = value;
                    NotifyPropertyChanged("ImageData");
                }
            }
        }

        public virtual byte[] DefaultImageData
        {
            get
            {
                return _defaultImageData;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _defaultImageData))
                {
                    _defaultImageData = value;
                    NotifyPropertyChanged("DefaultImageData");
                }
            }
        }

        public virtual int ImageType
        {
            get
            {
                return _imageType;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _imageType))
                {
                    _imageType = value;
                    NotifyPropertyChanged("ImageType");
                }
            }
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
        
        /// <summary>
        /// The names passed in by the setters are the literal property names, so listeners that
        /// match by name depend on them staying in step with the properties.
        /// </summary>
        private void NotifyPropertyChanged(string eventInformation)
        {
            // The event field is null while no handler is attached, and invoking it then would
            // throw a NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
	}
	
    /// <summary>
    /// The parameterless constructor uses the base default, while the others first build a
    /// BaseImageCollection from the same arguments and hand it to BindingCollection.
    /// </summary>
    [Serializable]
    public class ImageCollection : BindingCollection<Image>
    {
        public ImageCollection()
        {
        }

        public ImageCollection(System.Collections.IList l)
            : base(new BaseImageCollection(l))
        {
        }

        public ImageCollection(System.Collections.IList l, int maxCapacity)
            : base(new BaseImageCollection(l, maxCapacity))
        {
        }

        public ImageCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(new BaseImageCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// Internal BOMCollection of Image whose constructors only pass their arguments to the base
    /// class.
    /// </summary>
    [Serializable]
    internal class BaseImageCollection : BOMCollection<Image>
    {
        internal BaseImageCollection()
        {
        }

        internal BaseImageCollection(System.Collections.IList l)
            : base(l)
        {
        }

        internal BaseImageCollection(System.Collections.IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseImageCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }



    /// <summary>
    /// Same notify-on-change and edit pattern as Image, for a named code in a category; the
    /// constructor is protected, so only a derived class can create one with new.
    /// </summary>
    [Serializable]
    public class TypeCode : LazyPersistentObject, INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        private EditableObjectHelper _editableObjectHelper = null;
        
        private LazyLoaderHelper _helper = null;

        private int _id;
        /// <summary>
        /// Defaults to TypeCodeCategory.Undefined until Category is set.
        /// </summary>
        private TypeCodeCategory _category = TypeCodeCategory.Undefined;
        private string _name;
        private string _localizedName;

        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected TypeCode()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
            // Assigned through the Helper property rather than the field; the effect is the same,
            // since that setter only stores the value.
            Helper = new LazyLoaderHelper(this);
        }

        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        public TypeCodeCategory Category
        {
            get
            {
                return _category;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _category))
                {
                    _category = value;
                    NotifyPropertyChanged("Category");
                }
            }
        }

        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _name))
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Has no setter, so nothing in this class changes it and a new instance returns null.
        /// </summary>
        public virtual string LocalizedName
        {
            get
            {
                return _localizedName;
            }
        }
        
        /// <summary>
        /// Internal get and set with no change notification, unlike the public properties.
        /// </summary>
        internal LazyLoaderHelper Helper
        {
            get
            {
                return _helper;
            }
            set
            {
                _helper = value;
            }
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
        
        private void NotifyPropertyChanged(string eventInformation)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
    }

    /// <summary>
    /// Wraps BaseTypeCodeCollection in the same way that ImageCollection wraps BaseImageCollection.
    /// </summary>
    [Serializable]
    public class TypeCodeCollection : BindingCollection<TypeCode>
    {
        public TypeCodeCollection()
        {
        }

        public TypeCodeCollection(System.Collections.IList l)
            : base(new BaseTypeCodeCollection(l))
        {
        }

        public TypeCodeCollection(System.Collections.IList l, int maxCapacity)
            : base(new BaseTypeCodeCollection(l, maxCapacity))
        {
        }

        public TypeCodeCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(new BaseTypeCodeCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// Internal BOMCollection of TypeCode that only forwards its constructor arguments to the base
    /// class.
    /// </summary>
    [Serializable]
    internal class BaseTypeCodeCollection : BOMCollection<TypeCode>
    {
        internal BaseTypeCodeCollection()
        {
        }

        internal BaseTypeCodeCollection(System.Collections.IList l)
            : base(l)
        {
        }

        internal BaseTypeCodeCollection(System.Collections.IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseTypeCodeCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
