/*
 * Links a Message to another record through a reference type and a key id, and raises
 * PropertyChanged when Type, ReferenceKeyId or Message changes. Besides the empty constructor, one
 * overload takes a type and an id, and another takes a message, type and key; Message.AddReference
 * uses the last one. The constructors write the fields directly, so they raise no notifications.
 */
using System;
using System.ComponentModel;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;

namespace BrariVan.Core.BOM.Notification
{
    [Serializable]
    public class NotificationReference : INotifyPropertyChanged, IBOMObjectWithId, IIdentifiable<int>
    {
        /// <remarks>
        /// This constructor is intended only for the NHibernate's usage.
        /// </remarks>
        public NotificationReference()
            : base()
        {
        }

        private int _id;
        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Starts as Unknown, so a reference made by the empty constructor still has a defined
        /// type.
        /// </summary>
        private NotificationReferenceType _type = NotificationReferenceType.Unknown;
        public NotificationReferenceType Type
        {
            get { return _type; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _type))
                {
                    _type = value;
                    NotifyPropertyChanged("Type");
                }
            }
        }
        private int _referenceKeyId;
        public int ReferenceKeyId
        {
            get { return _referenceKeyId; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _referenceKeyId))
                {
                    _referenceKeyId = value;
                    NotifyPropertyChanged("ReferenceKeyId");
                }
            }
        }
        /// <summary>
        /// For NHibernate Implementation
        /// </summary>
        private Message _message;
        public Message Message
        {
            get { return _message; }
            set
            {
                // As with the other setters, the message is replaced and announced only when
                // ValueUtility.AreValuesEqual reports the new value as different.
                if (!ValueUtility.AreValuesEqual(value, _message))
                {
                    _message = value;
                    NotifyPropertyChanged("Message");
                }
            }
        }
        public NotificationReference(NotificationReferenceType type, int id)
        {
            // This overload writes the given id into Id, not into ReferenceKeyId; ReferenceKeyId
            // stays 0 and Message stays null.
            _id = id;
            _type = type;
        }
        public NotificationReference(Message message, NotificationReferenceType type, int referenceKeyId)
        {
            _message = message;
            _type = type;
            _referenceKeyId = referenceKeyId;
        }
        /// <summary>
        /// Override the ToString method to return something that can be deserialized in the ToObject call.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The enum's name is appended, so Id 5 with type Unknown gives "NotificationReference:
            // 5:Unknown".
            return "NotificationReference: " + this.Id + ":" + this.Type;
        }
        #region INotifyPropertyChanged members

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
