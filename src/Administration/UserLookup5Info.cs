using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using BrariVan.Utility.Common;
namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// Lookup entry with an id and a text value. Equality depends on whether either id is 0, so an
	/// entry that has no id yet is matched by its text.
	/// </summary>
	[Serializable]
    public class UserLookup5Info : INotifyPropertyChanged, IEditableObject, IBOMInfoObjectWithId, IComboBoxObject, IClonableBOMObject
    {
       #region Private Fields
       /// <summary>
       /// Created once per instance in the constructor and given this object. All three
       /// IEditableObject calls go through it.
       /// </summary>
       private EditableObjectHelper _editableObjectHelper;
       private int _id;
       private string _value;
       #endregion

       #region Constructor ***********************************************
       public UserLookup5Info()
       {
          _editableObjectHelper = new EditableObjectHelper(this);
       }
       #endregion

       #region Public Properties *****************************************

       /// <summary>
       /// Read-only from outside. Within this class, only Clone assigns _id.
       /// </summary>
       public virtual int Id { get { return _id; } }

       public virtual string Value { 
          get { return _value; } 
          set
          {
             // Assigning a value equal to the current one raises no PropertyChanged. Bound screens
             // are told only of real changes.
             if (!ValueUtility.AreValuesEqual(value, _value))
             {
                _value = value;
                NotifyPropertyChanged("Value");
             }
          }
       }
       #endregion

       #region Public Functions ******************************************

       #region Object

       public override string ToString()
       {
          const string prefix = "UserLookup5Info:";
          // Shows only the id, for example "UserLookup5Info:7". A clone made with clearId prints
          // "UserLookup5Info:0".
          return prefix +  _id;
       }

       /// <summary>
       /// Two UserLookup5Info objects are the same if they have the same identification number
       /// <remarks>
       /// If the Id of either one is 0, the Values are then compared.
       /// If values are equal, the two BOM's are to be the same.
       ///</remarks>
       /// </summary>
       /// <param name="obj">UserLookup5Info to compare identity</param>
       /// <returns>
       /// true if the Id of the given UserLookup5Info is the same as this one
       /// </returns>
       public override bool Equals(object obj)
       {
           if (obj == null || !(obj is UserLookup5Info))
            return false;

          // If either side has id 0, the texts are compared with ordinal string ==. Id 5 "A"
          // equals Id 0 "A", and two id-0 entries with null text are equal. Otherwise only the ids
          // count, so Id 5 "A" and Id 7 "A" differ.
          if (Id == 0 || ((UserLookup5Info)obj).Id == 0)
             return Value == ((UserLookup5Info)obj).Value;

          return Id == ((UserLookup5Info)obj).Id;
       }

       /// <summary>
       /// Returns the same value for every instance, since Equals may match by Id or by Value.
       /// </summary>
       /// <returns>
       ///  int that is the same for every instance
       /// </returns>
       public override int GetHashCode()
       {
          return 0;
       }
       #endregion

       #region IClonableObject ************************************************

       /// <summary>
       /// Creates and returns a copy of this object, including a deep copy of immediate children
       /// </summary>
       public object Clone()
       {
           return Clone(true);
       }

       /// <summary>
       /// Creates and returns a copy of this object. If deepClone is false, only the top level object is copied. If true, a deep clone on immediate children
       /// </summary>
       public object Clone(bool deepClone)
       {
           return Clone(deepClone, false);
       }

       /// <summary>
       /// Creates and returns a copy of this object. If deepClone is false, only the top level object is created. 
       /// If true, a deep clone on immediate children    is performed. If clearId is true, the id of this object is cleared.
       /// </summary>
       public object Clone(bool deepClone, bool clearId)
       {
           // The copy gets its own new EditableObjectHelper and no PropertyChanged subscribers.
           // Only the id and text are carried over.
           UserLookup5Info info = new UserLookup5Info();

           // With clearId the copy keeps id 0, so Equals matches it to others by text.
           if(!clearId) info._id = _id;
           // Writes the field directly, so building the copy raises no PropertyChanged.
           info._value = _value;

           return info;
       }
       #endregion

       #region IEditableObject Members ************************************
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

       #region INotifyPropertyChanged Member ***************************************
       /// <summary>
       /// Subscribers, typically bound screens, are left out of serialization. A deserialized
       /// instance starts with no handlers.
       /// </summary>
       [field: NonSerialized]
       public event PropertyChangedEventHandler PropertyChanged;
       private void NotifyPropertyChanged(string eventInformation)
       {
          // With no subscribers the event is null, and raising it would throw.
          if (PropertyChanged != null)
             PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
       }
       #endregion

       #endregion
    }

    /// <summary>
    /// A dynamic bindingcollection to support DataBinding by setting the specific source and targetfieldname
    /// </summary>
    [Serializable]
    public class UserLookup5InfoCollection : BindingCollection<UserLookup5Info>, IClonableCollection
    {
        /// <summary>
        /// Initializes an empty instance of the <see cref="UserLookup5InfoCollection"/> class.
        /// </summary>
        public UserLookup5InfoCollection()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserLookup5InfoCollection"/> class.
        /// </summary>
        /// <param name="l">The l.</param>
        public UserLookup5InfoCollection(IList l) : base(new BaseUserLookup5InfoCollection(l))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserLookup5InfoCollection"/> class.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="maxCapacity">The max capacity.</param>
        public UserLookup5InfoCollection(IList l, int maxCapacity)
            : base(new BaseUserLookup5InfoCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserLookup5InfoCollection"/> class.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="source">The source.</param>
        /// <param name="targetFieldName">Name of the target field.</param>
        public UserLookup5InfoCollection(IList l, object source, string targetFieldName) : base(new BaseUserLookup5InfoCollection(l, source, targetFieldName))
        {
        }

        /// <summary>
        /// Creates and returns a non-existing, but empty object (business object) which can be used as a null representation. (For example BOMNull pattern).
        /// </summary>
        /// <param name="keyString">The key string.</param>
        public override object GetNullRepresentation(string keyString)
        {
            //Create a new instance of the BOM
            UserLookup5Info info = new UserLookup5Info();

            // Returns a fresh entry with id 0 and null text. By Equals it matches any other entry
            // whose id is 0 and whose text is null.
            return info;
        }

        #region IClonableObject ************************************************

        /// <summary>
        /// Creates and returns a copy of this object, including a deep copy of immediate children
        /// </summary>
        public object Clone()
        {
            return Clone(true);
        }

        /// <summary>
        /// Creates and returns a copy of this object. If deepClone is false, only the top level object is copied. If true, a deep clone on immediate children
        /// </summary>
        public object Clone(bool deepClone)
        {
            UserLookup5InfoCollection collection = new UserLookup5InfoCollection();

            // Capacity, data source and target field name are copied, so the clone is set up for
            // binding like the original. _source is the same object reference, not a copy.
            collection._bomCollection._maxCapacity = _bomCollection._maxCapacity;
            collection._bomCollection._source = _bomCollection._source;
            collection._bomCollection._targetFieldName = _bomCollection._targetFieldName;

            //copy the items
            foreach (UserLookup5Info bo in this)
                collection.Add((UserLookup5Info)bo.Clone(deepClone));

            return collection;
        }
        #endregion

     }

    /// <summary>
    /// A concrete implementation of a BOMCollection for a list of UserLookup5Info
    /// which can be used as a data source thats bindable to a user interface control
    /// </summary>
	[Serializable]
    internal class BaseUserLookup5InfoCollection : BOMCollection<UserLookup5Info>
    {
        /// <summary>
        /// Pass-through constructors. Capacity, source and target-field handling belong to
        /// BOMCollection.
        /// </summary>
        internal BaseUserLookup5InfoCollection() : base(){}
        internal BaseUserLookup5InfoCollection(IList l) : base(l) { }
        internal BaseUserLookup5InfoCollection(IList l, int maxCapacity) : base(l, maxCapacity) { }
        internal BaseUserLookup5InfoCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) { }
    }
}
