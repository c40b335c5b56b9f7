/*
 * Models system health results. HealthItem is one named check with a status type, a description
 * and details. Callers build a HealthStatus, whose constructor asserts a non-null description, and
 * pass it to SetStatus. SetStatus copies each part into the item through private setters, which
 * raise PropertyChanged only for the parts that changed. StatusDescription and LocalizedName
 * prefer a UI field id over plain text when one is set. InvalidAsset holds only an Id, clones by
 * copying that Id and compares by Id alone. Both classes funnel their three Clone overloads into
 * Clone(deepClone, clearId).
 */
using System;
using System.ComponentModel;

using BrariVan.Utility.Common;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.BOM.SystemHealth
{
    [GenerateDAO(false)]
    [Serializable()]
    public class HealthItem : INotifyPropertyChanged, IBOMObjectWithId, IEditableObject, IClonableBOMObject
    {
        #region Local Variables

        private int _id;
        private string _name;
        /// <summary>
        /// When set, this id is used instead of _name to build LocalizedName.
        /// </summary>
        private int? _nameUIFieldId;

        private HealthStatusType _statusType;
        /// <summary>
        /// The description is kept as either an id or text; StatusDescription uses the id when it
        /// has a value and otherwise falls back to the text.
        /// </summary>
        private int? _statusDescriptionUIFieldId;
        private string _statusDescriptionText;
        private LocalizedString _statusDetails;

        private EditableObjectHelper _editableObjectHelper;

        #endregion

        #region Constructors

        public HealthItem()
        {
            _editableObjectHelper = new EditableObjectHelper(this); 
        }

        /// <summary>
        /// Chains to the parameterless constructor so the edit helper exists before the name is
        /// set.
        /// </summary>
        public HealthItem(string name, int? nameUIFieldId)
            : this()
        {
            _name = name;
            _nameUIFieldId = nameUIFieldId;
        }

        #endregion

        public int Id
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        public bool IsEnabled
        {
            // Every status type except Disabled counts as enabled.
            get { return _statusType != HealthStatusType.Disabled; }
        }

        public HealthStatusType StatusType
        {
            get { return _statusType; }
            // Private, like the other status setters, so outside code changes the status only
            // through SetStatus.
            private set
            {
                if (!ValueUtility.AreValuesEqual(value, _statusType))
                {
                    _statusType = value;
                    NotifyPropertyChanged("StatusType");
                }
            }
        }

        public LocalizedString StatusDetails
        {
            get { return _statusDetails; }

            private set
            {
                if (!ValueUtility.AreValuesEqual(value, _statusDetails))
                {
                    _statusDetails = value;
                    NotifyPropertyChanged("StatusDetails");
                }
            }
        }

        public int? NameUIFieldId
        {
            get { return _nameUIFieldId; }

            private set
            {
                if (!ValueUtility.AreValuesEqual(value, _nameUIFieldId))
                {
                    _nameUIFieldId = value;
                    NotifyPropertyChanged("NameUIFieldId");
                }
            }
        }

        private int? StatusDescriptionUIFieldId
        {
            get { return _statusDescriptionUIFieldId; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, _statusDescriptionUIFieldId))
                {
                    _statusDescriptionUIFieldId = value;
                    NotifyPropertyChanged("StatusDescriptionUIFieldId");
                }
            }
        }

        private string StatusDescriptionText
        {
            get { return _statusDescriptionText; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, _statusDescriptionText))
                {
                    _statusDescriptionText = value;
                    NotifyPropertyChanged("StatusDescriptionText");
                }
            }
        }

        public LocalizedStringWithNoSubstitutions StatusDescription
        {
            get
            {
                // Example: with id 42 stored, any text is ignored; with no id, the text alone is
                // used.
                if (_statusDescriptionUIFieldId.HasValue)
                {
                    return new LocalizedStringWithNoSubstitutions(_statusDescriptionUIFieldId.Value);
                }
                else
                {
                    return new LocalizedStringWithNoSubstitutions(_statusDescriptionText);
                }
            }
        }

        public LocalizedStringWithNoSubstitutions LocalizedName
        {
            get 
            {
                if (_nameUIFieldId.HasValue)
                {
                    return new LocalizedStringWithNoSubstitutions(_nameUIFieldId.Value);
                }
                else
                {
                    return new LocalizedStringWithNoSubstitutions(_name);
                }
            }
        }

        public void SetStatus(HealthStatus status)
        {
            // Asserts that status is not null before reading it; its description is also non-null,
            // because the HealthStatus constructor asserts that too.
            ValueUtility.AssertNotNullObject("status", status);

            // Each assignment goes through a setter that compares first. Repeating the same status
            // raises no events, and a changed status raises one event per changed part.
            StatusType = status.StatusType;
            StatusDescriptionUIFieldId = status.StatusDescription.UIFieldId;
            StatusDescriptionText = status.StatusDescription.Text;
            StatusDetails = status.StatusDetails;
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// The handler field is not serialized, so subscribers are not carried with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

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

        #region IClonableBOMObject Members

        public object Clone()
        {
            // Defaults to deepClone true and clearId false.
            return Clone(true, false);
        }

        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        public object Clone(bool deepClone, bool clearId)
        {
            // Fields are copied by plain assignment into a new item. With clearId set, the copy
            // keeps Id 0 and so matches other items by Name.
            HealthItem newInstance = new HealthItem();

            if (!clearId)
            {
                newInstance._id = _id;
            }
            newInstance._name = _name;
            newInstance._nameUIFieldId = _nameUIFieldId;
            newInstance._statusType = _statusType;
            newInstance._statusDescriptionUIFieldId = _statusDescriptionUIFieldId;
            newInstance._statusDescriptionText = _statusDescriptionText;
            newInstance._statusDetails = _statusDetails;
            return newInstance;
        }

        #endregion

        /// <summary>
        /// If either side has Id 0, Name decides, as in SoftwareTitle. Null or any other type gives
        /// false, because the is test fails.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is HealthItem)
            {
                if (Id == 0 || ((HealthItem)obj).Id == 0)
                {
                    return Name == ((HealthItem)obj).Name;
                }

                return Id == ((HealthItem)obj).Id;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // A constant hash keeps equal items in the same hash bucket, whether they were matched
            // by Id or by Name.
            return 0;
        }
    }

    /// <summary>
    /// Carrier passed to HealthItem.SetStatus; its setters are private, so the values are fixed
    /// once the constructor finishes.
    /// </summary>
    public class HealthStatus
    {
        public HealthStatusType StatusType
        {
            get
            {
                return _statusType;
            }
            private set
            {
                _statusType = value;
            }
        }

        public LocalizedStringWithNoSubstitutions StatusDescription
        {
            get
            {
                return _statusDescription;
            }
            private set
            {
                _statusDescription = value;
            }
        }

        public LocalizedString StatusDetails
        {
            get
            {
                return _statusDetails;
            }
            private set
            {
                _statusDetails = value;
            }
        }

        public HealthStatus(
            HealthStatusType statusType,
            LocalizedStringWithNoSubstitutions statusDescription,
            LocalizedString statusDetails)
        {
            // Only the description is asserted; statusDetails is not checked.
            ValueUtility.AssertNotNullObject("statusDescription", statusDescription);

            StatusType = statusType;
            StatusDescription = statusDescription;
            StatusDetails = statusDetails;
        }

        private HealthStatusType _statusType;
        private LocalizedStringWithNoSubstitutions _statusDescription;
        private LocalizedString _statusDetails;
    }

    [GenerateDAO(false)]
    [Serializable()]
    public class InvalidAsset : IClonableBOMObject, IBOMObjectWithId
    {
        #region Local Variables

        private int _id;

        #endregion

        #region Constructors

        public InvalidAsset()
        { }

        #endregion

        public virtual int Id
        {
            get { return _id; }
        }

        #region IClonableBOMObject Members

        public object Clone()
        {
            // Uses the same defaults as HealthItem.Clone.
            return Clone(true, false);
        }

        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// Only the Id is copied, and clearId leaves it at 0.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {
            InvalidAsset newInvalidAsset = new InvalidAsset();

            if (!clearId)
            {
                newInvalidAsset._id = _id;
            }

            return newInvalidAsset;
        }
        #endregion

        public override bool Equals(object obj)
        {
            // Unlike HealthItem, Id alone decides, so two instances with Id 0 are equal. The hash
            // below comes from the same Id, which keeps the two consistent.
            return (obj != null) && (obj is InvalidAsset) && (Id == ((InvalidAsset)obj).Id);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }  
}
