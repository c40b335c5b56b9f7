using System;
using System.ComponentModel;
using System.Text;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;

namespace BrariVan.Core.BOM.Notification
{
    /// <summary>
    /// Help-desk template token that can go in a subject or body. Equality and hash code rest only
    /// on Id, so two unsaved elements (Id 0) count as equal.
    /// </summary>
    [Serializable]
    [GenerateDAO(true)]
    public class ContentElement :  IEditableObject, IBOMObjectWithId, IIdentifiable<int>, INotifyPropertyChanged
    {
		/// <summary>
		/// Goes between the start delimiter and the name in LabelToken.
		/// </summary>
		public const string LabelPrefix = "LABEL:";
		public const string StartTokenDelimiter = "{";
		public const string EndTokenDelimiter = "}";

        protected EditableObjectHelper _editableObjectHelper;

        /// <remarks>
        /// This constructor is intended only for the NHibernate's usage. 
        /// </remarks>
        public ContentElement() : base()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
        }

		private int _id;
        public virtual int Id
		{
			get { return _id; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _id))
                {                
			    	_id = value;
                	NotifyPropertyChanged("Id");
                }
            }
		}
		/// <summary>
		/// Never assigned in this class, so LocalizedName returns null unless something else sets
		/// the field.
		/// </summary>
		private string _localizedName;
		private string _name;
        public virtual string Name
		{
			get { return _name; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _name))
                {                
			    	_name = value;
                	NotifyPropertyChanged("Name");
                }
            }
		}
        public string LocalizedName
        {
            get { return _localizedName; }
        }
		/// <summary>
		/// Independent flags. An element can be allowed in the subject, in the body, in both or in
		/// neither.
		/// </summary>
		private bool _isAvailableForBody;
		private bool _isAvailableForSubject;
        public virtual bool IsAvailableForSubject
		{
			get { return _isAvailableForSubject; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _isAvailableForSubject))
                {                
			    	_isAvailableForSubject = value;
                	NotifyPropertyChanged("IsAvailableForSubject");
                }
            }
		}
        public virtual bool IsAvailableForBody
		{
			get { return _isAvailableForBody; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _isAvailableForBody))
                {                
			    	_isAvailableForBody = value;
                	NotifyPropertyChanged("IsAvailableForBody");
                }
            }
		}
        /// <summary>
        /// Return the TOKEN of this content element, in the form: {.... }.
        /// </summary>
        public String ValueToken
        {
            get
            {
                // With Name "Priority" this gives "{Priority}". A null name gives "{}".
                StringBuilder vt = new StringBuilder();
                vt.Append(StartTokenDelimiter).Append(_name).Append(EndTokenDelimiter);
                return vt.ToString();
            }
        }

        /// <summary>
        /// Return the label TOKEN of this content element, in the form: {LABEL:....}.
        /// </summary>
        public String LabelToken
        {
            get
            {

                StringBuilder lt = new StringBuilder();
                // With Name "Priority" this gives "{LABEL:Priority}".
                lt.Append(StartTokenDelimiter).Append(LabelPrefix).Append(_name).Append(EndTokenDelimiter);
                return lt.ToString();
            }
        }
        /// <summary>
        /// We only compare the ids, in order to:
        /// - 1) stop recursion in NHibernate's HasCode call
        /// - 2) allow adding the newly inserted record to the list
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Any non-ContentElement or null gives false. Comparing by Id alone keeps Equals
            // consistent with GetHashCode.
            return (obj == null || !(obj is ContentElement)) ? false : (this.Id == ((ContentElement)obj).Id);
        }

        /// <summary>
        /// We only compare the Id, in order to
        /// stop recursion in NHibernate's HasCode call
        /// </summary>
        public override int GetHashCode()
        {
            // Changing Id after the object is in a hashed set makes it unfindable there.
            return Id.GetHashCode();
        }
        /// <summary>
        /// Override the ToString method to return something that can be deserialized in the ToObject call.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The "ContentElement:" prefix and the Id form the text that ToObject reads back, so
            // keep them unchanged.
            return "ContentElement:" + Id;
        }
        #region IEditableObject members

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
        #region INotifyPropertyChanged members

        /// <summary>
        /// Handlers are not serialized, so a deserialized copy starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string eventInformation)
        {
            // With no subscribers, PropertyChanged is null and nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion
    }
}
