/*
 * Holds one link record between an asset tag capture log entry and an optional asset, along with
 * asset type, status, match type, action, technician and two timestamps. Each setter writes its
 * field and raises PropertyChanged only when ValueUtility.AreValuesEqual reports a difference, so
 * repeated assignments of the same value send no events. AssetId treats 0 and null as the same
 * value. LastModifiedDate is converted through the data access layer on write and to local time on
 * read. Clone copies fields directly and bypasses the setters, and the editing calls are forwarded
 * to an EditableObjectHelper built in the constructor.
 */
using System;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using BrariVan.Framework.ErrorHandling;
using System.ComponentModel;

namespace BrariVan.Core.BOM.Barcode
{
    [Serializable]
    [GenerateDAO(false)]
    public class AssetTagLink : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId, IClonableBOMObject
    {
        #region Events

        /// <summary>
        /// The attribute applies to the event's backing field, so handlers attached to this event
        /// are not carried along when the object is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Constructors

        public AssetTagLink()
        {
            // Each instance gets its own helper bound to this object, and BeginEdit, CancelEdit
            // and EndEdit below depend on it being set here.
            _editableObjectHelper = new EditableObjectHelper( this );
        }
        #endregion

        #region Object Properties
        private EditableObjectHelper _editableObjectHelper;

        private int _id;

        private int _assetTagCaptureLogId;

        private int? _assetId;

        private int? _assetTypeId;

        private int _assetTagLinkStatusId;

        private DateTime _createdDate;

        private DateTime _lastModifiedDate;

        private AssetTagLinkActionType _assetTagLinkAction;

        private int _assetTagMatchTypeId;

        private int? _technicianId;

        #endregion

        #region Public BOM Properties

        /// <summary>
        /// Read-only; the only assignment in this class is in Clone, which copies it unless clearId
        /// is true.
        /// </summary>
        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        public virtual int AssetTagCaptureLogId
        {
            get
            {
                return _assetTagCaptureLogId;
            }
            set
            {
                if ( !ValueUtility.AreValuesEqual( value, _assetTagCaptureLogId ) )
                {
                    _assetTagCaptureLogId = value;
                    NotifyPropertyChanged( "AssetTagCaptureLogId" );
                }
            }
        }

        public virtual int? AssetId
        {
            get
            {
                // A stored 0 is reported as null, so callers see the same result as for an unset
                // asset.
                if( _assetId.HasValue && _assetId == 0 )
                    return null;

                return _assetId;
            }
            set
            {
                // Normalizing before the equality check means that assigning 0 while the field is
                // already null raises no event: null followed by 0 leaves _assetId null and stays
                // silent.
                if( value == 0 )
                    value = null;

                if ( !ValueUtility.AreValuesEqual( value, _assetId ) )
                {
                    _assetId = value;
                    NotifyPropertyChanged( "AssetId" );
                }
            }
        }

        public virtual Nullable<int> AssetTypeId
        {
            get
            {
                return _assetTypeId;
            }
            set
            {
                if ( !ValueUtility.AreValuesEqual( value, _assetTypeId ) )
                {
                    _assetTypeId = value;
                    NotifyPropertyChanged( "AssetTypeId" );
                }
            }
        }

        public virtual int AssetTagLinkStatusId
        {
            get
            {
                return _assetTagLinkStatusId;
            }
            set
            {
                if ( !ValueUtility.AreValuesEqual( value, _assetTagLinkStatusId ) )
                {
                    _assetTagLinkStatusId = value;
                    NotifyPropertyChanged( "AssetTagLinkStatusId" );
                }
            }
        }

        public virtual DateTime CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                if ( !ValueUtility.AreValuesEqual( value, _createdDate ) )
                {
                    _createdDate = value;
                    NotifyPropertyChanged( "CreatedDate" );
                }
            }
        }

        public virtual DateTime LastModifiedDate
        {
            get
            {
                // Returns the stored value passed through DateTime.ToLocalTime, so the value read
                // back is not necessarily the one that was assigned.
                return _lastModifiedDate.ToLocalTime();
            }
            set
            {
                if ( !ValueUtility.AreValuesEqual( value, _lastModifiedDate ) )
                {
                    // A DataAccess instance is taken from the factory only for this conversion and
                    // is disposed at the end of the using block. The equality check above compares
                    // the incoming value with the stored, already converted field.
                    using (DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
                    {
                        _lastModifiedDate = dataAccess.ToStoredDateTime(value);
                    }
                    NotifyPropertyChanged( "LastModifiedDate" );
                }
            }
        }
        public virtual AssetTagLinkActionType AssetTagLinkAction
        {
            get
            {
                return _assetTagLinkAction;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _assetTagLinkAction))
                {
                    _assetTagLinkAction = value;
                    NotifyPropertyChanged("AssetTagLinkAction");
                }
            }
        }

        public virtual int AssetTagMatchTypeId
        {
            get
            {
                return _assetTagMatchTypeId;
            }
            set
            {
                if ( !ValueUtility.AreValuesEqual( value, _assetTagMatchTypeId ) )
                {
                    _assetTagMatchTypeId = value;
                    NotifyPropertyChanged( "AssetTagMatchTypeId" );
                }
            }
        }

        public virtual Nullable<int> TechnicianId
        {
            get
            {
                return _technicianId;
            }
            set
            {
                if ( !ValueUtility.AreValuesEqual( value, _technicianId ) )
                {
                    _technicianId = value;
                    NotifyPropertyChanged( "TechnicianId" );
                }
            }
        }
        #endregion

        #region Method Overwrites

        public override string ToString()
        {
            // For example, Id 42 gives "AssetTagLink:42".
            return "AssetTagLink:" + Id.ToString();
        }
        #endregion

        #region IClonableBOMObject Members

        public virtual object Clone()
        {
            // Keeps the id of the original.
            return Clone(true, false);
        }

        public virtual object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// Every field is a value type or a nullable int, so the copy shares no state with the
        /// original. Fields are assigned directly, so no PropertyChanged events fire and the stored
        /// LastModifiedDate is copied without a second conversion.
        /// </summary>
        public virtual object Clone(bool deepClone, bool clearId)
        {
            AssetTagLink assetTagLink = new AssetTagLink();

            // With clearId true, the copy keeps the default id of 0.
            if (!clearId)
                assetTagLink._id = _id;

            assetTagLink._assetTagCaptureLogId = _assetTagCaptureLogId;
            assetTagLink._assetId = _assetId;
            assetTagLink._assetTypeId = _assetTypeId;
            assetTagLink._assetTagLinkStatusId = _assetTagLinkStatusId;
            assetTagLink._createdDate = _createdDate;
            assetTagLink._lastModifiedDate = _lastModifiedDate;
            assetTagLink._assetTagLinkAction = _assetTagLinkAction;
            assetTagLink._assetTagMatchTypeId = _assetTagMatchTypeId;
            assetTagLink._technicianId = _technicianId;

            return assetTagLink;
        }
        #endregion

        #region IEditableObject Members
        /// <summary>
        /// <see cref="System.ComponentModel.IEditableObject BeginEdit()"/>
        /// </summary>
        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }
        /// <summary>
        /// <see cref="System.ComponentModel.IEditableObject CancelEdit()"/>
        /// </summary>
        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit(); 
        }
        /// <summary>
        /// <see cref="System.ComponentModel.IEditableObject EndEdit()"/>
        /// </summary>
        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }
        #endregion

        /// <summary>
        /// Raises PropertyChanged with the given property name and does nothing when there are no
        /// subscribers.
        /// </summary>
        private void NotifyPropertyChanged( String eventInformation )
        {
            if ( PropertyChanged != null )
            {
                PropertyChanged( this, new PropertyChangedEventArgs( eventInformation ) );
            }
        }
    }
}
