/*
 * Models a message attachment as a file name plus its raw bytes, with change notification and edit
 * transactions, and declares a binding collection of attachments over an internal BOMCollection.
 * Each property setter assigns and raises PropertyChanged only when ValueUtility reports the new
 * value differs from the old one. BeginEdit, CancelEdit and EndEdit hand off to an
 * EditableObjectHelper created in the parameterless constructor, which every other constructor
 * chains through. Id and Message are read-only in this class.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using BrariVan.Core.BOM.Security;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Core.BOM.Notification
{
    [Serializable]
	public class Attachment : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        #region Members
        /// <summary>
        /// All three constructors reach the assignment of this helper through this(), so it is set
        /// whenever a constructor has run.
        /// </summary>
        private EditableObjectHelper _editableObjectHelper;
		private Int32 _id;
		private String _fileName;
        private Byte[] _fileData;
		private Message _message;
        #endregion

        #region Events
        /// <summary>
        /// The field: target applies to the compiler-made delegate field, so subscribers are left
        /// out of serialization and a deserialized copy starts with none.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Constructors
        public Attachment() :
            base()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
        }

        public Attachment(String fileName, Byte[] fileData) :
            this()
        {
            // Both values go through the setters, so the change check and PropertyChanged path run
            // even during construction.
            FileName = fileName;
            FileData = fileData;
        }

        /// <summary>
        /// Path.GetFileName keeps only the last path part, for example report.pdf from a path
        /// ending in report.pdf; File.ReadAllBytes loads the whole file into memory and throws if
        /// it is missing or unreadable, in which case no attachment is created.
        /// </summary>
        public Attachment(String fileFullPath) :
            this(Path.GetFileName(fileFullPath), File.ReadAllBytes(fileFullPath))
        {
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

        public String FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                // Setting the same name again raises no event.
                if (!ValueUtility.AreValuesEqual(value, _fileName))
                {
                    _fileName = value;
                    NotifyPropertyChanged("FileName");
                }
            }
        }

        public Byte[] FileData
        {
            get
            {
                return _fileData;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _fileData))
                {
                    // The array reference is stored as given, so later changes to the caller's
                    // array show through FileData without any event.
                    _fileData = value;
                    NotifyPropertyChanged("FileData");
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

        #region IEditableObject implementation

        public void BeginEdit()
        {
            // Edit state is held by the helper; these three methods only forward to it.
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

        #region ToString overridee
        public override String ToString()
        {
            return "Attachment:" + Id;
        }
        #endregion

        #region Helpers
        private void NotifyPropertyChanged(String eventInformation)
        {
            // Checks for subscribers first and raises the event synchronously with the property
            // name.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
        }
        #endregion
    }

    [Serializable]
    public class AttachmentCollection :
        BindingCollection<Attachment>
    {
        public AttachmentCollection() :
            base()
        {
        }

        /// <summary>
        /// Wraps the list in a BaseAttachmentCollection before handing it to BindingCollection.
        /// </summary>
        public AttachmentCollection(IList l) :
            base(new BaseAttachmentCollection(l))
        {
        }

        public AttachmentCollection(IList l, Int32 maxCapacity) :
            base(new BaseAttachmentCollection(l, maxCapacity))
        {
        }

        public AttachmentCollection(IList l, Object source, String targetFieldName) :
            base(new BaseAttachmentCollection(l, source, targetFieldName))
        {
        }
    }

    [Serializable]
    internal class BaseAttachmentCollection : BOMCollection<Attachment>
    {
        internal BaseAttachmentCollection() :
            base()
        {
        }

        internal BaseAttachmentCollection(IList l) :
            base(l)
        {
        }

        internal BaseAttachmentCollection(IList l, Int32 maxCapacity) :
            base(l, maxCapacity)
        {
        }

        internal BaseAttachmentCollection(IList l, Object source, String targetFieldName) :
            base(l, source, targetFieldName)
        {
        }
    }
}
