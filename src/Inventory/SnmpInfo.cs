/*
 * Gives property-style access to four SNMP strings that live as private fields on another object.
 * Each property reads and writes its container field through a MappedFieldHelper created with that
 * field's name. Setters skip values equal to the current field value and raise this object's own
 * PropertyChanged, not the container's. ScannedDevice creates one instance with itself as the
 * container.
 */
using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public class SnmpInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Each helper is tied to one container and one field name. They are set only in the
        /// constructor.
        /// </summary>
        private MappedFieldHelper _descriptionHelper;
        private MappedFieldHelper _contactHelper;
        private MappedFieldHelper _objectIdHelper;
        private MappedFieldHelper _locationHelper;

        /// <summary>
        /// The field names here must match private fields on the container. ScannedDevice declares
        /// all four as strings.
        /// </summary>
        public SnmpInfo(object container)
        {
            _descriptionHelper = new MappedFieldHelper(container, "_snmpDescription");
            _contactHelper = new MappedFieldHelper(container, "_snmpContact");
            _objectIdHelper = new MappedFieldHelper(container, "_snmpObjectId");
            _locationHelper = new MappedFieldHelper(container, "_snmpLocation");
        }

        [GenerateLinqMapping]
        [GenerateDAO(false)]
        public string Description
        {
            // The cast assumes the mapped field holds a string or null, which is true for the
            // ScannedDevice fields.
            get { return (string)_descriptionHelper.Value; }
            set
            {
                // The check reads the current value straight from the container field. A value
                // already set on the container directly therefore raises no event here.
                if (!ValueUtility.AreValuesEqual(value, _descriptionHelper.Value))
                {
                    _descriptionHelper.Value = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }

        [GenerateLinqMapping]
        [GenerateDAO(false)]
        public string Contact
        {
            get { return (string)_contactHelper.Value; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _contactHelper.Value))
                {
                    _contactHelper.Value = value;
                    NotifyPropertyChanged("Contact");
                }
            }
        }

        [GenerateLinqMapping]
        [GenerateDAO(false)]
        public string ObjectId
        {
            get { return (string)_objectIdHelper.Value; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _objectIdHelper.Value))
                {
                    _objectIdHelper.Value = value;
                    NotifyPropertyChanged("ObjectId");
                }
            }
        }

        [GenerateLinqMapping]
        [GenerateDAO(false)]
        public string Location
        {
            get { return (string)_locationHelper.Value; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _locationHelper.Value))
                {
                    _locationHelper.Value = value;
                    NotifyPropertyChanged("Location");
                }
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// NonSerialized keeps handlers out of serialization; a deserialized instance starts with
        /// none.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string eventInformation)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion        
    }
}
