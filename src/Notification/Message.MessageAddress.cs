/*
 * Models an email address with a display name that raises PropertyChanged when either value
 * changes, plus Bcc and Cc subclasses and an internal BOMCollection storage type for each.
 * IsValidInternetAddress asks System.Net.Mail.MailAddress to parse the stored address and returns
 * false, after logging a warning, if parsing throws. Id and the owning Message are exposed
 * read-only, and the two subclasses add no members beyond their constructors.
 */
using System;
using System.Net.Mail;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Core.BOM.Notification
{
    [Serializable]
	public class MessageAddress : INotifyPropertyChanged
    {
        #region Members
        private Int32 _id;
        private String _displayName;
        private String _address;
		/// <summary>
		/// Protected, unlike the other fields, so subclasses can reach it directly.
		/// </summary>
		protected Message _message;
        #endregion

        #region Events
        /// <summary>
        /// Marks the event's backing field as not serialized, so a deserialized address has no
        /// subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Constructors
        public MessageAddress()
            : base()
        {
        }

        public MessageAddress(String address, String displayName)
            : this()
        {
            // Both values pass through the setters, so each gets the same change check as later
            // assignments.
            Address = address;
            DisplayName = displayName;
        }
        #endregion

        #region Properties
        public Int32 Id
        {
            get
            {
                return _id;
            }
        }

        public String DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                // Assigning an equal value leaves the field alone and raises no event.
                if (!ValueUtility.AreValuesEqual(value, _displayName))
                {
                    _displayName = value;
                    NotifyPropertyChanged("DisplayName");
                }
            }
        }

        public String Address
        {
            get
            {
                return _address;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _address))
                {
                    _address = value;
                    NotifyPropertyChanged("Address");
                }
            }
        }

        protected virtual Message Message
        {
            get
            {
                return _message;
            }
        }
        #endregion

        #region ToString overridee
        public override String ToString()
        {
            return "MessageAddress:" + Id;
        }
        #endregion

      #region Helper methods
      /// <summary>
      /// Returns true only when MailAddress accepts the current address; it checks format, not
      /// whether the mailbox exists.
      /// </summary>
      public Boolean IsValidInternetAddress()
      {
         Boolean result = false;
         try
         {
            // Only whether construction throws matters here. A null or empty address, or one with
            // no @ part, throws, so the result is false.
            MailAddress _MailAddress = new MailAddress(_address);
            result = true;
         }
         catch (Exception _Exception)
         {
            // Any exception type is caught and logged as a warning, so the method reports false
            // instead of throwing.
            Log.Warn(_Exception);
         }

         return result;
      }
      #endregion

        #region Helpers
        private void NotifyPropertyChanged(String eventInformation)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
        }
        #endregion
    }

    /// <summary>
    /// Bcc recipient; both constructors pass straight to MessageAddress.
    /// </summary>
    [Serializable]
    public class BccAddress :
        MessageAddress, IBOMObjectWithId
    {
        public BccAddress(String address, String displayName)
            : base(address, displayName)
        {
        }

        public BccAddress()
            : base()
        {
        }
    }

    /// <summary>
    /// Storage for Bcc addresses; its constructors only forward to BOMCollection.
    /// </summary>
    [Serializable]
    internal class BaseBccAddressCollection : BOMCollection<BccAddress>
    {
        internal BaseBccAddressCollection() :
            base()
        {
        }

        internal BaseBccAddressCollection(IList l) :
            base(l)
        {
        }

        internal BaseBccAddressCollection(IList l, Int32 maxCapacity) :
            base(l, maxCapacity)
        {
        }

        internal BaseBccAddressCollection(IList l, Object source, String targetFieldName) :
            base(l, source, targetFieldName)
        {
        }
    }

    /// <summary>
    /// Cc recipient; both constructors pass straight to MessageAddress.
    /// </summary>
    [Serializable]
    public class CcAddress :
        MessageAddress, IBOMObjectWithId
    {
        public CcAddress(String address, String displayName)
            : base(address, displayName)
        {
        }

        public CcAddress()
            : base()
        {
        }
    }

    /// <summary>
    /// Storage for Cc addresses; its constructors only forward to BOMCollection.
    /// </summary>
    [Serializable]
    internal class BaseCcAddressCollection : BOMCollection<CcAddress>
    {
        internal BaseCcAddressCollection() :
            base()
        {
        }

        internal BaseCcAddressCollection(IList l) :
            base(l)
        {
        }

        internal BaseCcAddressCollection(IList l, Int32 maxCapacity) :
            base(l, maxCapacity)
        {
        }

        internal BaseCcAddressCollection(IList l, Object source, String targetFieldName) :
            base(l, source, targetFieldName)
        {
        }
    }
}
