/*
 * Models a product type record, with a name, a system-owned flag and an optional numeric
 * ProductTypeId, that binds to editors through change notification and IEditableObject. Setters
 * raise PropertyChanged only on a real change, and edit calls are forwarded to an
 * EditableObjectHelper bound to the instance. Equality falls back from Id to Name whenever either
 * side is unsaved.
 */
using System;
using System.ComponentModel;
using BrariVan.Core.DataAccess;
using DevExpress.Xpo;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    [GenerateDAO(true)]
    public class ProductType : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        #region Events

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Constructors

        public ProductType()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// If a ProductType instance is prepared for persistance it 
        /// is not expected to fill in an Id for that instance.
        /// </summary>
        public virtual int Id { get { return _id; } }

        public virtual string Name
        {
            get { return _name; }
            set
            {
                if (ValueUtility.AreValuesEqual(value, _name) == false)
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        public virtual bool IsSystemOwned
        {
            get { return _isSystemOwned; }
            set
            {
                if (ValueUtility.AreValuesEqual(value, _isSystemOwned) == false)
                {
                    _isSystemOwned = value;
                    NotifyPropertyChanged("IsSystemOwned");
                }
            }
        }

        public virtual int? ProductTypeId
        {
            get
            {
                // Zero and null both read as no id, so callers never see 0.
                if (_productTypeId == null || _productTypeId == 0)
                {
                    return null;
                }
                return _productTypeId;
            }
            set
            {
                // Turns 0 into null before comparing, so setting 0 when nothing is stored raises
                // no event; for example, with 7 stored, setting 0 stores null and notifies once.
                int? productTypeId = value;
                if (productTypeId == 0)
                {
                    productTypeId = null;
                }
                if (ValueUtility.AreValuesEqual(productTypeId, _productTypeId) == false)
                {
                    _productTypeId = productTypeId;
                    NotifyPropertyChanged("ProductTypeId");
                }
            }
        }

        #endregion

        #region IEditableObject Members

        /// <summary>
        /// Delegates to the helper created in the constructor.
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

        #endregion

        #region Private Methods

        private void NotifyPropertyChanged(string eventInformation)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
        }

        #endregion

        #region Equals and GetHashCode

        public override bool Equals(object obj)
        {
            if (obj != null && obj is ProductType)
            {
                // Unlike Technician, one unsaved side (Id 0) is enough to compare by Name, so a
                // saved type with Id 3 named "Tools" equals an unsaved "Tools".
                if (Id == 0 || ((ProductType)obj).Id == 0)
                {
                    return Name == ((ProductType)obj).Name;
                }
                return Id == ((ProductType)obj).Id;
            }
            return false;
        }

        /// <summary>
        /// Returns the same value for every instance, since Equals may match by Id or by Name.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Created once in the constructor and used by all three IEditableObject methods.
        /// </summary>
        private EditableObjectHelper _editableObjectHelper;

        private int _id;
        private string _name;
        private bool _isSystemOwned;
        private int? _productTypeId;

        #endregion
    }
}
