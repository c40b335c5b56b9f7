using System;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using DevExpress.Xpo;
using BrariVan.Rules.Attributes;

namespace BrariVan.Core.BOM.Inventory
{
   /// <summary>
   /// Base class for all the AssetType object
   /// </summary>
   /// <remarks>
   /// AssetType object is for defining types of assets.
   /// 
   /// </remarks>
   [Serializable, GenerateDAO(true)]
   public class AssetType : LazyPersistentObject, INotifyPropertyChanged, IEditableObject, IComparable, IBOMObjectWithId
   {
      private EditableObjectHelper _editableObjectHelper;
      /// <summary>
      /// Created with this instance but not referenced anywhere in this class.
      /// </summary>
      private LazyLoaderHelper helper;

      #region Contructors
      /// <summary>
      /// Default constructor
      /// </summary>
      public AssetType() : base()
      {
         _editableObjectHelper = new EditableObjectHelper(this);
         helper = new LazyLoaderHelper(this);
      }
		#endregion // Contructors

      #region Properties

      private int _id;
      [PersistentProperty()]
      public virtual int Id
      {
         get
         {
            return _id;
         }
      }

      private string _name;
      [RuleNotNullOrEmpty(ErrorKeyFormat = ErrorHelper.RULE_KEY_NOT_NULL_NOTEMPTY_FORMAT)]
      [StringLength(255)]
      public virtual string Name
      {
         get
         {
            return _name;
         }
         set
         {
            if ( !ValueUtility.AreValuesEqual(value, _name) )
            {
               _name = value;
               NotifyPropertyChanged("Name");
            }
         }
      }

      private string _localizedName;
      [StringLength(255)]
      public virtual string LocalizedName
      {
         get
         {
            return _localizedName;
         }
         set
         {
            if ( !ValueUtility.AreValuesEqual(value, _localizedName) )
            {
               _localizedName = value;
               NotifyPropertyChanged("LocalizedName");
            }
         }
      }

      private AssetType _parent;
      /// <summary>
      /// There is no setter; the child collection below names "_parent" as its target field, which
      /// is how a sub-type is linked to this type.
      /// </summary>
      public virtual AssetType Parent
      {
         get
         {
            return _parent;
         }
      }

      private AssetType _systemAssetType;
      [PersistentProperty()]
      public virtual AssetType SystemAssetType
      {
         get
         {
            return _systemAssetType;
         }
         set
         {
            if ( !ValueUtility.AreValuesEqual(value, _systemAssetType) )
            {
               _systemAssetType = value;
               NotifyPropertyChanged("SystemAssetType");
            }
         }
      }

      private bool _isSystemType;
      [PersistentProperty()]
      public virtual bool IsSystemType
      {
         get
         {
            return _isSystemType;
         }
         set
         {
            if ( !ValueUtility.AreValuesEqual(value, _isSystemType) )
            {
               _isSystemType = value;
               NotifyPropertyChanged("IsSystemType");
            }
         }
      }

      private BrariVan.Core.BOM.Common.Image _image;
      [PersistentProperty(IsLoadingCascaded=true)]
      public virtual BrariVan.Core.BOM.Common.Image Image
      {
         get
         {
            return _image;
         }
         set
         {
            if ( !ValueUtility.AreValuesEqual(value, _image) )
            {
               _image = value;
               NotifyPropertyChanged("Image");
            }
         }
      }

      private bool _isDeleted;
      [PersistentProperty()]
      public virtual bool IsDeleted
      {
         get
         {
            return _isDeleted;
         }
         set
         {
            if ( !ValueUtility.AreValuesEqual(value, _isDeleted) )
            {
               _isDeleted = value;
               NotifyPropertyChanged("IsDeleted");
            }
         }
      }

      #endregion // Properties
      
      #region Properties - Children
      
      /// <summary>
      /// The backing list is created empty, so AssetTypes never returns null and a new type starts
      /// with no sub-types.
      /// </summary>
      private IList _assetTypes = new ArrayList();      
      
      /// <summary>
      /// Gets the collection of subordinate <see cref="AssetType"/> objects.
      /// </summary>
      /// <value>Collection of subordinate <see cref="AssetType"/> objects</value>
      private AssetTypeCollection _assetTypesCollection;      
      public virtual AssetTypeCollection AssetTypes
      {
         get
         {
            if ( _assetTypesCollection == null )
            {
               // Built on first use over the same backing list, passing this instance and
               // "_parent" so the collection can point each added child back at this type.
               _assetTypesCollection = new AssetTypeCollection(_assetTypes, this, "_parent");
            }
            return _assetTypesCollection;
         }
      }
      
      #endregion // Properties - Children

      #region Properties - Readonly
      /// <summary>
      /// Gets <see cref="IsComputer"/> which determines if the <see cref="AssetType"/>
      /// is a computer, either the SystemAssetType (2) or a child of the it.
      /// </summary>
      /// <value><see langword="true"/> if <see cref="AssetType"/> 
      /// is type of a computer; <see langword="false"/> otherwise.
      /// </value>
      /// <remarks>
      /// This Readonly property is useful to verify if an <see cref="AssetType"/> represents a "computer" as 
      /// the <see cref="BrariVan.Core.BOM.Inventory.Asset"/> has special handling logic for a "computer"
      /// compared to other <see cref="AssetType"/>.
      /// </remarks>
      public bool IsComputer
      {
         get
         {
            // A type counts as a computer if its own id is 2, or if its SystemAssetType has id 2;
            // a SystemAssetType of null with any other id gives false.
            return ((_id == 2) || (_systemAssetType != null && _systemAssetType.Id == 2)) ? true : false;
         }
      }
      #endregion

      #region Cloning stuff
      /// <summary>
      /// Create an exact copy of the <see cref="AssetType"/>. Automatically performs a deep clone
      /// </summary>
      /// <returns>the cloned object</returns>
      public AssetType Clone()
      {
         // just call the parent and default to a deep clone
         return Clone(true, false);
      }
      
      /// <summary>
      /// Create an exact copy of the <see cref="AssetType"/>. Has the ability to deep clone, or shallow clone.
      /// </summary>
      /// <param name="deepClone">Boolean value indicating whether or not to perform a deep clone. true = deep clone     false = shallow clone</param>
      /// <returns>the cloned object</returns>
      public AssetType Clone(Boolean deepClone)
      {
         // call the parent method
         return Clone(deepClone, false);
      }
      
      /// <summary>
      /// Create an exact copy of the <see cref="AssetType"/>. Has the ability to deep clone, or shallow clone, and also 
      /// the ability to dictate if the Id should be cleared. This is useful for instances where you hope to re-save the cloned
      /// object
      /// </summary>
      /// <param name="deepClone">Boolean value indicating whether or not to perform a deep clone. true = deep clone     false = shallow clone</param>
      /// <param name="clearId">Boolean value indicating whether or not to clear the Id property during the clone operation. true = clear Id     false = leaves the Id intact</param>
      /// <returns>the cloned object</returns>
      public AssetType Clone(Boolean deepClone, Boolean clearId)
      {
         // Parent and the sub-type list are not copied, and deepClone is ignored,
         // so the clone starts with no hierarchy links.
         AssetType objToCloneInto = new AssetType();
         
         // Keep the Id unless the flag has been set. Clearing it primarly allows the user of 
         // the clone method to re-save the object as a new record.
         if ( !clearId )
         {
            objToCloneInto._id = _id;
         }

         objToCloneInto._name = _name;
         objToCloneInto._localizedName = _localizedName;
         objToCloneInto._isSystemType = _isSystemType;
         // The Image reference is shared with the original rather than copied.
         objToCloneInto._image = _image;
         objToCloneInto._isDeleted = _isDeleted;
         objToCloneInto._systemAssetType = _systemAssetType;

         return objToCloneInto;
      }
		#endregion // Cloning stuff

      // UI EVENT NOTIFICATION
      [NonSerialized]
      private System.ComponentModel.PropertyChangedEventHandler obj_dot_changed_event;

      public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
      {
         add
         {
            System.ComponentModel.PropertyChangedEventHandler handler = obj_dot_changed_event;
            System.ComponentModel.PropertyChangedEventHandler prev_handler;
            do
            {
               prev_handler = handler;
               System.ComponentModel.PropertyChangedEventHandler next_handler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(prev_handler, value);
               handler = System.Threading.Interlocked.CompareExchange(ref obj_dot_changed_event, next_handler, prev_handler);
            }
            while (handler != prev_handler);
         }
         remove
         {
            System.ComponentModel.PropertyChangedEventHandler handler = obj_dot_changed_event;
            System.ComponentModel.PropertyChangedEventHandler prev_handler;
            do
            {
               prev_handler = handler;
               System.ComponentModel.PropertyChangedEventHandler next_handler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(prev_handler, value);
               handler = System.Threading.Interlocked.CompareExchange(ref obj_dot_changed_event, next_handler, prev_handler);
            }
            while (handler != prev_handler);
         }
      }

      private void NotifyPropertyChanged(String eventInformation)
      {
         if (obj_dot_changed_event != null)
            obj_dot_changed_event(this, new System.ComponentModel.PropertyChangedEventArgs(eventInformation));
      }
      // END UI EVENT NOTIFICATION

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

      #region Object Implementation
        /// <summary>
        /// Creates a <see cref="string"/> representation of the current BO.
        /// </summary>
        /// <returns></returns>
      public override string ToString()
      {
         // Uses Id only, so unsaved instances with the default id all print the same text.
         return "AssetType:" + Id;
      }

      /// <summary>
      /// Overrides the equals function to perform compare on the main properties.
      /// </summary>
      /// <param name="obj">Object to compare to.</param>
      /// <returns>Boolean indicating if the objects equal each other.</returns>
      public override bool Equals(Object obj)
      {
         // Equality rests on Id alone, so two unsaved types with the default id compare equal even
         // when their names differ.
         return ((obj != null) && (obj is AssetType) && (this.Id == ((AssetType)obj).Id));
      }

      /// <summary>
      /// Overrides the GetHashCode function to perform calculations based upon
      /// the main properties.
      /// </summary>
      /// <returns>Integer based on the hash of the main properties.</returns>
      public override int GetHashCode()
      {
         // Hashed on Id to stay consistent with Equals; changing the id of an instance held in a
         // hashed collection would make it unreachable there.
         return this.Id.GetHashCode();
      }
      #endregion // Object Implementation

      #region IComparable implementation
      /// <summary>
      /// Method required to implemented to fulfil IComparable. This method will
      /// provide a comparisom algorithm so that the .Sort() collection method
      /// can function. This method will eliminate the need of the implementer
      /// to have to create an Comparer class.
      /// </summary>
      /// <param name="obj">object to compare current instance to.</param>
      /// <returns>Integer representing Greater Than, Equal, or Less Than (1, 0, -1)</returns>
      /// <remarks>
      /// Sort any collection of BOMs simply by calling: <see cref="BOMCollection.Sort()"/>
      /// <br/><br/>
      /// If multiple sort algorithms are required for a single BOM, features such as:
      /// CompareClass or StaticCompare should be considered.<br/>
      /// Example:<p/>
      ///<code>
      ///switch (tmpBOMObjDB.GetType().FullName)
      ///{
      ///   case "AssetTypeDB":
      ///      l.AddRange(((AssetTypeCollection)objColl).Sort(
      ///         new System.Collections.Generic.Comparer<AssetTypeDB>(new AssetTypeDBDescendingSortHandler().Compare)));
      ///      break;
      ///   case "GlobalPropertyStoreDB":
      ///      l.AddRange(((GlobalPropertyStoreCollection)objColl).Sort());
      ///      break;
      ///   case "GroupDB":
      ///         l.AddRange(((GroupCollection)objColl).Sort(
      ///            new System.Collections.Generic.Comparer<GroupDB>(new GroupDBDescendingSortHandler().Compare)));
      ///      break;
      ///} 
      ///</code>
      /// </remarks>
      public int CompareTo(Object obj)
      {
         if (obj is AssetType)
         {
            AssetType BOMObject = (AssetType)obj;
            // Sorts by Name; a null Name on this instance throws NullReferenceException.
            return this.Name.CompareTo(BOMObject.Name);
         }
         else
         {
            // Comparing with null or any other type throws instead of ordering it.
            throw new ArgumentException("object is not an AssetType");
         }
      }
      #endregion IComparable implementation 
   }
}
