/*
 * Models one stored property value tied to an asset. It holds the value as text, the PropertyValue
 * and AssetPropertyDefinition it belongs to, and their key counterparts. Setters compare through
 * ValueUtility.AreValuesEqual and raise PropertyChanged only on a change, except Asset, which is
 * assigned directly. Clone copies the fields into a new instance, and IEditableObject calls are
 * forwarded to an EditableObjectHelper bound to this object.
 */
using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    [GenerateDAO(false)]
    public class StickyProperty : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        /// <summary>
        /// Created in the constructor with this instance. The three IEditableObject methods rely on
        /// it being set.
        /// </summary>
        private EditableObjectHelper _editableObjectHelper;
        /// <summary>
        /// Id has no setter. In this class, _id is assigned only by Clone when clearId is false.
        /// </summary>
        private int _id;
        private PropertyValue _propertyValue;
        private string _value;
        private Asset _asset;
        private PropertyValue _keyPropertyValue;
        private string _keyComponentValue;
        private AssetPropertyDefinition _assetPropertyDefinition;
        private AssetPropertyDefinition _keyAssetPropertyDefinition;

        public StickyProperty()
        {
            // Binds the edit helper to this instance so edits can be begun, committed or rolled
            // back.
            _editableObjectHelper = new EditableObjectHelper(this);
        }

        #region Property: Id

        /// <summary>
        /// This property is read-only; the value comes from Clone or from outside this class.
        /// </summary>
        [GenerateDAO(false)]
        [GenerateLinqMapping]
        public virtual int Id
        {
            get { return _id; }
        }

        #endregion

        #region Property: PropertyValue

        [GenerateLinqMapping]
        [GenerateDAO(true)]
        public virtual PropertyValue PropertyValue
        {
            get { return _propertyValue; }
            set
            {
                // An equal value leaves the field unchanged and raises no event, so rebinding the
                // same object is silent.
                if (!ValueUtility.AreValuesEqual(value, _propertyValue))
                {
                    _propertyValue = value;
                    NotifyPropertyChanged("PropertyValue");
                }
            }
        }
        #endregion

        #region Property: Value
        /// <summary>
        /// String representation of any given value of the StickyProperty.
        /// This value could be used for numeric values, string values, etc.
        /// </summary>
        [GenerateLinqMapping]
        [GenerateDAO(true)]
        public virtual string Value
        {
            get { return _value; }
            set
            {
                // Any kind of value, such as a number or text, is kept in this single string. No
                // parsing or validation happens here.
                if (!ValueUtility.AreValuesEqual(value, _value))
                {
                    _value = value;
                    NotifyPropertyChanged("Value");
                }
            }
        }
        #endregion

        #region Property: Asset

        /// <summary>
        /// Unlike the other setters, this one makes no equality check and raises no
        /// PropertyChanged. Listeners are not told when Asset changes.
        /// </summary>
        [GenerateDAO(true)]
        [GenerateLinqMapping]
        public virtual Asset Asset
        {
            get { return _asset; }
            set { _asset = value; }
        }
        #endregion

        #region Property: KeyPropertyValue
        /// <summary>
        /// Foreign key for PropertyValue field
        /// </summary>
        [GenerateLinqMapping]
        [GenerateDAO(true)]
        public virtual PropertyValue KeyPropertyValue
        {
            get { return _keyPropertyValue; }
            set
            {
                // The same equality-then-notify pattern as PropertyValue, applied to the key
                // reference.
                if (!ValueUtility.AreValuesEqual(value, _keyPropertyValue))
                {
                    _keyPropertyValue = value;
                    NotifyPropertyChanged("KeyPropertyValue");
                }
            }
        }
        #endregion

        #region Property: KeyComponentValue

        /// <summary>
        /// More complex version of the KeyPropertyValue
        /// </summary>
        [GenerateLinqMapping]
        [GenerateDAO(true)]
        public virtual string KeyComponentValue
        {
            get { return _keyComponentValue; }
            set
            {
                // Compared as a plain string value; assigning the same text again raises no event.
                if (!ValueUtility.AreValuesEqual(value, _keyComponentValue))
                {
                    _keyComponentValue = value;
                    NotifyPropertyChanged("KeyComponentValue");
                }
            }
        }
        #endregion

        #region Property: AssetPropertyDefinition

        /// <summary>
        /// Uses GenerateDAO(false), unlike the key definition below, which uses GenerateDAO(true).
        /// </summary>
        [GenerateLinqMapping]
        [GenerateDAO(false)]
        public virtual AssetPropertyDefinition AssetPropertyDefinition
        {
            get { return _assetPropertyDefinition; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _assetPropertyDefinition))
                {
                    _assetPropertyDefinition = value;
                    NotifyPropertyChanged("AssetPropertyDefinition");
                }
            }
        }
        #endregion

        #region Property: KeyAssetPropertyDefinition

        [GenerateLinqMapping]
        [GenerateDAO(true)]
        public virtual AssetPropertyDefinition KeyAssetPropertyDefinition
        {
            get { return _keyAssetPropertyDefinition; }
            set
            {
                // The notification name must match the property name exactly, here
                // "KeyAssetPropertyDefinition".
                if (!ValueUtility.AreValuesEqual(value, _keyAssetPropertyDefinition))
                {
                    _keyAssetPropertyDefinition = value;
                    NotifyPropertyChanged("KeyAssetPropertyDefinition");
                }
            }
        }
        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// NonSerialized keeps subscribers out of serialized data, so a deserialized instance has
        /// no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Checks for handlers first, because raising an event with none attached would throw.
        /// </summary>
        private void NotifyPropertyChanged(string eventInformation)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion

        #region IClonable

        /// <summary>
        /// Same as Clone(true, false): the clone keeps the source Id.
        /// </summary>
        public StickyProperty Clone()
        {
            return Clone(true, false);
        }

        public StickyProperty Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// Assigns each of the eight data fields of the new instance directly, _id only when
        /// clearId is false, so no setter runs and no event is raised. The clone gets its own
        /// EditableObjectHelper and no subscribers.
        /// </summary>
        public StickyProperty Clone(bool deepClone, bool clearId)
        {
            StickyProperty clonedStickyProperty = new StickyProperty();

            if (!clearId)
                clonedStickyProperty._id = _id;

            clonedStickyProperty._value = _value;
            clonedStickyProperty._keyComponentValue = _keyComponentValue;
            clonedStickyProperty._asset = _asset;
            clonedStickyProperty._assetPropertyDefinition = _assetPropertyDefinition;
            clonedStickyProperty._keyAssetPropertyDefinition = _keyAssetPropertyDefinition;
            clonedStickyProperty._propertyValue = _propertyValue;
            clonedStickyProperty._keyPropertyValue = _keyPropertyValue;
            return clonedStickyProperty;
        }
        #endregion

        #region IEditableObject Members

        /// <summary>
        /// Forwards to the helper. Follow the IEditableObject order: BeginEdit, then EndEdit to
        /// commit or CancelEdit to roll back.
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
    }
}
