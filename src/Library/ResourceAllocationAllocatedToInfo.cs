namespace BrariVan.Core.BOM.Library
{
    using System;

    using BrariVan.Core.BOM.Administration;
    using BrariVan.Utility.Common;

    /// <summary>
    /// General information about the <see cref="ResourceAllocation"/> user the asset is allocated to.
    /// </summary>
    /// @HCCC Content
    /// #ResourceAllocationAllocatedToInfo
    /// The Allocated To Information is general information that is duplicated on the <see cref="ResourceAllocation"/> so
    /// it can be items can be changed without affecting the historic data in <see cref="ResourceAllocationHistory"/>
    /// objects.
    [Serializable]
    public class ResourceAllocationAllocatedToInfo : System.ComponentModel.INotifyPropertyChanged
    {
        #region Fields

        private MappedFieldHelper _nameHelper;
        private MappedFieldHelper _departmentHelper;
        private MappedFieldHelper _departmentNumberHelper;
        private MappedFieldHelper _locationHelper;
        private PhoneContact _phoneContact;

        #endregion

        #region Constructors

        /// <summary>
        /// The container must declare fields with exactly these names, because each helper reads
        /// and writes them by name.
        /// </summary>
        public ResourceAllocationAllocatedToInfo(object container)
        {
            _nameHelper = new MappedFieldHelper(container, "_allocatedToName");
            _departmentHelper = new MappedFieldHelper(container, "_allocatedToDepartment");
            _departmentNumberHelper = new MappedFieldHelper(container, "_allocatedToDepartmentNumber");
            _locationHelper = new MappedFieldHelper(container, "_allocatedToLocation");
            // Both phone fields go into one PhoneContact, which is why it is a get-only reference
            // and has no setter here.
            _phoneContact = new PhoneContact(container, "_allocatedToPhoneNumber", "_allocatedToPhoneExtension");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// @HCCD Field The name of the user that the Resource Allocation belongs too.
        public string Name
        {
            get
            {
                return (string) _nameHelper.Value;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _nameHelper.Value))
                {
                    _nameHelper.Value = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets the department of the user.
        /// </summary>
        /// @HCCD Field The department of the user that the Resource Allocation belongs too.
        /// @HCCD Info Department
        public DepartmentInfo Department
        {
            get
            {
                // An empty string and null both read as "no department", so a stored empty value
                // returns null.
                if (string.IsNullOrEmpty((string) _departmentHelper.Value))
                {
                    return null;
                }
                else
                {
                    // Only the department name is stored, so each get returns a new instance;
                    // compare by value, not by reference.
                    return new DepartmentInfo((string) _departmentHelper.Value);
                }
            }
            set
            {
                if (value == null)
                {
                    // Clearing an empty value raises no event; an empty string is treated as
                    // already cleared.
                    if (!string.IsNullOrEmpty((string) _departmentHelper.Value))
                    {
                        _departmentHelper.Value = null;
                        NotifyPropertyChanged("Department");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Name, _departmentHelper.Value))
                {
                    _departmentHelper.Value = value.Name;
                    NotifyPropertyChanged("Department");
                }
            }
        }

        /// <summary>
        /// Gets or sets the department number of the user.
        /// </summary>
        /// @HCCD Field The department number of the user that the Resource Allocation belongs too.
        /// @HCCD Info DepartmentNumber
        public DepartmentNumberInfo DepartmentNumber
        {
            get
            {
                if (string.IsNullOrEmpty((string)_departmentNumberHelper.Value))
                {
                    return null;
                }
                else
                {
                    return new DepartmentNumberInfo((string)_departmentNumberHelper.Value);
                }
            }
            set
            {
                if (value == null)
                {
                    if (!string.IsNullOrEmpty((string)_departmentNumberHelper.Value))
                    {
                        _departmentNumberHelper.Value = null;
                        NotifyPropertyChanged("DepartmentNumber");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Number, _departmentNumberHelper.Value))
                {
                    _departmentNumberHelper.Value = value.Number;
                    NotifyPropertyChanged("DepartmentNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the location of the user.
        /// </summary>
        /// @HCCD Field The location of the user that the Resource Allocation belongs too.
        /// @HCCD Info Location
        public LocationInfo Location
        {
            get
            {
                if (string.IsNullOrEmpty((string) _locationHelper.Value))
                {
                    return null;
                }
                else
                {
                    return new LocationInfo((string) _locationHelper.Value);
                }
            }
            set
            {
                if (value == null)
                {
                    if (!string.IsNullOrEmpty((string) _locationHelper.Value))
                    {
                        _locationHelper.Value = null;
                        NotifyPropertyChanged("Location");
                    }
                }
                else
                {
                    // Stores only the location name; each get rebuilds a new LocationInfo from it.
                    if (!ValueUtility.AreValuesEqual(value.Name, _locationHelper.Value))
                    {
                        _locationHelper.Value = value.Name;
                        NotifyPropertyChanged("Location");
                    }
                }
            }
        }

        /// <summary>
        /// Gets the phone contact of the user.
        /// </summary>
        /// @HCCD Reference The phone contact information (i.e. Number) of the user that the Resource Allocation belongs too.
        /// @HCCD Info PhoneContact
        public PhoneContact Phone
        {
            get
            {
                return _phoneContact;
            }
        }

        #endregion

        #region Interfaces

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Handlers are not serialized along with the object.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string eventInformation)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion

        #endregion
    }
}
