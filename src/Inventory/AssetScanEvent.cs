using System;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;
using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.Xpo;

namespace BrariVan.Core.BOM.Inventory
{
   /// <summary>
   /// Base class for all the AssetScanEvent object
   /// </summary>
   /// <remarks>
   /// AssetScanEvent object is for who scans the asset
   /// 
   /// </remarks>
   [Serializable, GenerateDAO(false)]
   public class AssetScanEvent : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
   {
      private EditableObjectHelper _editableObjectHelper;

      #region Contructors
      /// <summary>
      /// Default constructor
      /// </summary>
      public AssetScanEvent()
      {
         _editableObjectHelper = new EditableObjectHelper(this);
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

      private DateTime? _eventDate;
      [PersistentProperty()]
      public virtual DateTime? EventDate
      {
         get
         {
            // The value is kept in UTC and handed out in local time; a null date passes through
            // unchanged in both directions.
            if (_eventDate.HasValue && _eventDate != null)
            {
               return _eventDate.Value.ToLocalTime();
            }
            else
            {
               return _eventDate;
            }
         }
         set
         {
            // The comparison is against the local value, so setting the same local time again
            // does not count as a change and raises no event.
            if ( !ValueUtility.AreValuesEqual(value, EventDate) )
            {
               if (value.HasValue && value != null)
               {
                  // Stored as UTC, so a value read back and set again keeps the same instant.
                  _eventDate = value.Value.ToUniversalTime();
               }
               else
               {
                 _eventDate = value;
               }
               NotifyPropertyChanged("EventDate");
            }
         }
            
      }
   
      private String _description;
      [PersistentProperty(), StringLength(50)]
      public virtual String Description
      {
         get
         {
            return _description;
         }
         set
         {
            if ( !ValueUtility.AreValuesEqual(value, _description) )
            {
               _description = value;
               NotifyPropertyChanged("Description");
            }
         }
      }
      #endregion // Properties

      #region Cloning stuff
      /// <summary>
      /// Create an exact copy of the <see cref="AssetScanEvent"/>. Automatically performs a deep clone
      /// </summary>
      /// <returns>the cloned object</returns>
      public AssetScanEvent Clone()
      {
         // just call the parent and default to a deep clone
         return Clone(true, false);
      }
      
      /// <summary>
      /// Create an exact copy of the <see cref="AssetScanEvent"/>. Has the ability to deep clone, or shallow clone.
      /// </summary>
      /// <param name="deepClone">Boolean value indicating whether or not to perform a deep clone. true = deep clone     false = shallow clone</param>
      /// <returns>the cloned object</returns>
      public AssetScanEvent Clone(Boolean deepClone)
      {
         // call the parent method
         return Clone(deepClone, false);
      }
      
      /// <summary>
      /// Create an exact copy of the <see cref="AssetScanEvent"/>. Has the ability to deep clone, or shallow clone, and also 
      /// the ability to dictate if the Id should be cleared. This is useful for instances where you hope to re-save the cloned
      /// object
      /// </summary>
      /// <param name="deepClone">Boolean value indicating whether or not to perform a deep clone. true = deep clone     false = shallow clone</param>
      /// <param name="clearId">Boolean value indicating whether or not to clear the Id property during the clone operation. true = clear Id     false = leaves the Id intact</param>
      /// <returns>the cloned object</returns>
      public AssetScanEvent Clone(Boolean deepClone, Boolean clearId)
      {
         // Only the id, date and description are copied, and deepClone is ignored because this
         // type holds no child objects.
         AssetScanEvent objToCloneInto = new AssetScanEvent();
         
         // Keep the Id unless the flag has been set. Clearing it primarly allows the user of 
         // the clone method to re-save the object as a new record.
         if ( !clearId )
         {
            objToCloneInto._id = _id;
         }

         // The raw UTC field is copied, so the clone reports the same local time without a second
         // conversion.
         objToCloneInto._eventDate = _eventDate;
         objToCloneInto._description = _description;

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
   }
}
