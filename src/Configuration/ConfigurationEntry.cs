/*
 * Models configuration key-value entries together with their data type and configuration type
 * records, each as a bindable, editable object. ConfigurationEntry holds a key, a value, an extra
 * value string and a description. It refers to one ConfigurationDataType object and one
 * ConfigurationType object rather than to plain strings. All three classes follow the same
 * pattern: private fields, setters that raise PropertyChanged only when
 * ValueUtility.AreValuesEqual reports a change, IEditableObject calls forwarded to an
 * EditableObjectHelper, and a ToString of the form Name:Id:text. The collections wrap internal
 * BOMCollection subclasses that only pass their constructor arguments through.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Configuration
{
    /// <summary>
    /// Represents key and value pair - ConfigurationEntry.
    /// </summary>
    [Serializable]
    [GenerateDAO(false)]
    public class ConfigurationEntry : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        /// <summary>
        /// Built in the constructor with this instance; the three edit methods are its only users
        /// in this class.
        /// </summary>
        private EditableObjectHelper _editableObjectHelper = null;
        
        private int _id;
        private string _key;
        private string _value;
        private string _valueExtension;
        private string _description;
        /// <summary>
        /// Holds a reference to a ConfigurationDataType object, so several entries can point at the
        /// same instance; it is null until assigned.
        /// </summary>
        private ConfigurationDataType _configurationDataType;
        private ConfigurationType _configurationType;

        // Unserialized Fields

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only the edit helper is created; every other field keeps its default, which means null
        /// strings and references and an Id of 0.
        /// </summary>
        public ConfigurationEntry()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
        }

        /// <summary>
        /// Read-only with no assignment in this class, so a new entry reports 0.
        /// </summary>
        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        public virtual string Key
        {
            get
            {
                return _key;
            }
            set
            {
                // The change is reported under the literal name "Key"; renaming the property
                // without updating this string would break listeners that match by name.
                if (!ValueUtility.AreValuesEqual(value, _key))
                {
                    _key = value;
                    NotifyPropertyChanged("Key");
                }
            }
        }

        public virtual string Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _value))
                {
                    _value = value;
                    NotifyPropertyChanged("Value");
                }
            }
        }

        public virtual string ValueExtension
        {
            get 
            {
                return _valueExtension;
            }
            set 
            { 
                // Same change check as Value; a null to null assignment raises nothing only if
                // AreValuesEqual treats two nulls as equal.
                if (!ValueUtility.AreValuesEqual(value, _valueExtension))
                {
                    _valueExtension = value;
                    NotifyPropertyChanged("ValueExtension");
                }
            }
        }

        public virtual string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _description))
                {
                    _description = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }

        public virtual ConfigurationDataType ConfigurationDataType
        {
            get
            {
                return _configurationDataType;
            }
            set
            {
                // For object-valued properties the event depends on how AreValuesEqual compares
                // the two referenced objects, not on any field inside them.
                if (!ValueUtility.AreValuesEqual(value, _configurationDataType))
                {
                    _configurationDataType = value;
                    NotifyPropertyChanged("ConfigurationDataType");
                }
            }
        }

        public virtual ConfigurationType ConfigurationType
        {
            get
            {
                return _configurationType;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _configurationType))
                {
                    _configurationType = value;
                    NotifyPropertyChanged("ConfigurationType");
                }
            }
        }

        /// <summary>
        /// Example: an entry with Id 12 and Key "MaxUsers" gives ConfigurationEntry:12:MaxUsers; a
        /// null Key leaves the text ending in a colon, because string concatenation turns null into
        /// an empty string.
        /// </summary>
        public override string ToString()
        {
            return "ConfigurationEntry:" + Id + ":" + Key;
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
        /// The null check skips raising when no handler is attached, since invoking the empty
        /// delegate field would throw.
        /// </summary>
        private void NotifyPropertyChanged(string eventInformation)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
    }

    /// <summary>
    /// Internal BOMCollection of ConfigurationEntry that forwards each constructor's arguments to
    /// the base class unchanged.
    /// </summary>
    [Serializable]
    internal class BaseConfigurationEntryCollection : BOMCollection<ConfigurationEntry>
    {
        internal BaseConfigurationEntryCollection()
        {
        }

        internal BaseConfigurationEntryCollection(System.Collections.IList l)
            : base(l)
        {
        }

        internal BaseConfigurationEntryCollection(System.Collections.IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseConfigurationEntryCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }


    /// <summary>
    /// Represents ConfigurationDataType for key-value pairs - ConfigurationEntry.
    /// </summary>
    [Serializable]
    [GenerateDAO(false)]
    public class ConfigurationDataType : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        /// <summary>
        /// Created in the constructor with this instance and used only by BeginEdit, CancelEdit and
        /// EndEdit.
        /// </summary>
        private EditableObjectHelper _editableObjectHelper = null;
        
        private int _id;
        /// <summary>
        /// The data type label; ToString puts it after the Id, so Id 3 with "Integer" gives
        /// ConfigurationDataType:3:Integer.
        /// </summary>
        private string _dataType;

        // Unserialized Fields

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Leaves Id at 0 and DataType null; only the edit helper is set up.
        /// </summary>
        public ConfigurationDataType()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
        }

        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        public virtual string DataType
        {
            get
            {
                return _dataType;
            }
            set
            {
                // Raises "DataType" only when AreValuesEqual reports the new label as different.
                if (!ValueUtility.AreValuesEqual(value, _dataType))
                {
                    _dataType = value;
                    NotifyPropertyChanged("DataType");
                }
            }
        }

        public override string ToString()
        {
            return "ConfigurationDataType:" + Id + ":" + DataType;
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
        /// Checked for null because the event field stays null until a handler is attached.
        /// </summary>
        private void NotifyPropertyChanged(string eventInformation)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
    }

    /// <summary>
    /// Public bindable collection; apart from the parameterless constructor, each one wraps a
    /// BaseConfigurationDataTypeCollection built from the same arguments.
    /// </summary>
    [Serializable]
    public class ConfigurationDataTypeCollection : BindingCollection<ConfigurationDataType>
    {
        public ConfigurationDataTypeCollection()
        {
        }

        public ConfigurationDataTypeCollection(System.Collections.IList l)
            : base(new BaseConfigurationDataTypeCollection(l))
        {
        }

        public ConfigurationDataTypeCollection(System.Collections.IList l, int maxCapacity)
            : base(new BaseConfigurationDataTypeCollection(l, maxCapacity))
        {
        }

        public ConfigurationDataTypeCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(new BaseConfigurationDataTypeCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// Internal BOMCollection of ConfigurationDataType that only forwards constructor arguments.
    /// </summary>
    [Serializable]
    internal class BaseConfigurationDataTypeCollection : BOMCollection<ConfigurationDataType>
    {
        internal BaseConfigurationDataTypeCollection()
        {
        }

        internal BaseConfigurationDataTypeCollection(System.Collections.IList l)
            : base(l)
        {
        }

        internal BaseConfigurationDataTypeCollection(System.Collections.IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseConfigurationDataTypeCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }


    /// <summary>
    /// Represents ConfigurationType for key-value pairs - ConfigurationEntry.
    /// </summary>
    [Serializable]
    [GenerateDAO(false)]
    public class ConfigurationType : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        /// <summary>
        /// Built in the constructor with this instance; the edit methods forward to it.
        /// </summary>
        private EditableObjectHelper _editableObjectHelper = null;
        
        private int _id;
        /// <summary>
        /// The type label; ToString gives ConfigurationType:Id:Type, for example
        /// ConfigurationType:1:System for Id 1.
        /// </summary>
        private string _type;

        // Unserialized Fields

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only the edit helper is created; Id stays 0 and Type stays null.
        /// </summary>
        public ConfigurationType()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
        }

        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        public virtual string Type
        {
            get
            {
                return _type;
            }
            set
            {
                // The event name "Type" must match the property name for listeners that look it up
                // by name.
                if (!ValueUtility.AreValuesEqual(value, _type))
                {
                    _type = value;
                    NotifyPropertyChanged("Type");
                }
            }
        }

        public override string ToString()
        {
            return "ConfigurationType:" + Id + ":" + Type;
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
        /// Skips raising when no handler is attached, since the event field is then null.
        /// </summary>
        private void NotifyPropertyChanged(string eventInformation)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
    }

    /// <summary>
    /// Public bindable collection; apart from the parameterless constructor, each one wraps a
    /// BaseConfigurationTypeCollection built from the same arguments.
    /// </summary>
    [Serializable]
    public class ConfigurationTypeCollection : BindingCollection<ConfigurationType>
    {
        public ConfigurationTypeCollection()
        {
        }

        public ConfigurationTypeCollection(System.Collections.IList l)
            : base(new BaseConfigurationTypeCollection(l))
        {
        }

        public ConfigurationTypeCollection(System.Collections.IList l, int maxCapacity)
            : base(new BaseConfigurationTypeCollection(l, maxCapacity))
        {
        }

        public ConfigurationTypeCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(new BaseConfigurationTypeCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// Internal BOMCollection of ConfigurationType that only forwards constructor arguments.
    /// </summary>
    [Serializable]
    internal class BaseConfigurationTypeCollection : BOMCollection<ConfigurationType>
    {
        internal BaseConfigurationTypeCollection()
        {
        }

        internal BaseConfigurationTypeCollection(System.Collections.IList l)
            : base(l)
        {
        }

        internal BaseConfigurationTypeCollection(System.Collections.IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseConfigurationTypeCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
