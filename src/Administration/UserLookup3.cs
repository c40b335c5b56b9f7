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
    [GenerateDAO(true)]
    public class UserLookup3 : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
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
       public UserLookup3()
       {
          _editableObjectHelper = new EditableObjectHelper(this);
       }
       #endregion

       #region Public Properties *****************************************

       /// <summary>
       /// Read-only from outside. No code in this class assigns _id.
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
          const string prefix = "UserLookup3:";
          // Shows only the id, for example "UserLookup3:7". An entry with no id prints
          // "UserLookup3:0".
          return prefix +  _id;
       }

       /// <summary>
       /// Two UserLookup3 objects are the same if they have the same identification number
       /// <remarks>
       /// If the Id of either one is 0, the Values are then compared.
       /// If values are equal, the two BOM's are to be the same.
       ///</remarks>
       /// </summary>
       /// <param name="obj">UserLookup3 to compare identity</param>
       /// <returns>
       /// true if the Id of the given UserLookup3 is the same as this one
       /// </returns>
       public override bool Equals(object obj)
       {
           if (obj == null || !(obj is UserLookup3))
            return false;

          // If either side has id 0, the texts are compared with ordinal string ==. Id 5 "A"
          // equals Id 0 "A". Otherwise only the ids count, so Id 5 "A" and Id 7 "A" differ.
          if (Id == 0 || ((UserLookup3)obj).Id == 0)
             return Value == ((UserLookup3)obj).Value;

          return Id == ((UserLookup3)obj).Id;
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
    public class UserLookup3Collection : BindingCollection<UserLookup3>
    {
        /// <summary>
        /// Initializes an empty instance of the <see cref="UserLookup3Collection"/> class.
        /// </summary>
        public UserLookup3Collection()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserLookup3Collection"/> class.
        /// </summary>
        /// <param name="l">The l.</param>
        public UserLookup3Collection(IList l) : base(new BaseUserLookup3Collection(l))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserLookup3Collection"/> class.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="maxCapacity">The max capacity.</param>
        public UserLookup3Collection(IList l, int maxCapacity)
            : base(new BaseUserLookup3Collection(l, maxCapacity))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserLookup3Collection"/> class.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="source">The source.</param>
        /// <param name="targetFieldName">Name of the target field.</param>
        public UserLookup3Collection(IList l, object source, string targetFieldName) : base(new BaseUserLookup3Collection(l, source, targetFieldName))
        {
        }

     }

    /// <summary>
    /// A concrete implementation of a BOMCollection for a list of UserLookup3
    /// which can be used as a data source thats bindable to a user interface control
    /// </summary>
	[Serializable]
    internal class BaseUserLookup3Collection : BOMCollection<UserLookup3>
    {
        /// <summary>
        /// Pass-through constructors. Capacity, source and target-field handling belong to
        /// BOMCollection.
        /// </summary>
        internal BaseUserLookup3Collection() : base(){}
        internal BaseUserLookup3Collection(IList l) : base(l) { }
        internal BaseUserLookup3Collection(IList l, int maxCapacity) : base(l, maxCapacity) { }
        internal BaseUserLookup3Collection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) { }
    }
}
