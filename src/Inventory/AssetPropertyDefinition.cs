/*
 * A persistent definition of an asset property: its display position, a description, a data type,
 * the component definition it belongs to, and a flag marking it as that component's key property.
 * Each setter except Id compares the new value with the stored one and raises PropertyChanged only
 * on a real change. The event's subscriber list is updated through compare-and-swap loops, not
 * locks. BeginEdit, CancelEdit and EndEdit are handed to an EditableObjectHelper built for this
 * instance.
 */
using System;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DevExpress.Xpo;

namespace BrariVan.Core.BOM.Inventory
{
   /// <summary>
   /// Base class for all the AssetPropertyDefinition object
   /// </summary>
   /// <remarks>
   /// AssetPropertyDefinition object is for defining properties.
   /// 
   /// </remarks>
   [Serializable, GenerateDAO(false)]
   public class AssetPropertyDefinition : LazyPersistentObject, INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
   {
      /// <summary>
      /// Created once in the constructor, so the three IEditableObject methods can call it without
      /// a null check.
      /// </summary>
      private EditableObjectHelper _editableObjectHelper;

      #region Contructors
      /// <summary>
      /// Protected constructor to prevent instantiating directly
      /// </summary>
      protected AssetPropertyDefinition() : base()
      {
         // Passing this binds the helper to this instance before any edit can begin.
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
         
         // Unlike the other setters, this one assigns directly and raises no PropertyChanged
         // event.
         set
         {
            _id = value;
         }
      }

      private int _displayOrderSequence;
      [PersistentProperty(IsOptional = false)]
      public virtual int DisplayOrderSequence
      {
         get
         {
            return _displayOrderSequence;
         }
         set
         {
            // The equality check stops a repeated assignment, such as setting 3 when the value is
            // already 3, from raising an event.
            if ( !ValueUtility.AreValuesEqual(value, _displayOrderSequence) )
            {
               _displayOrderSequence = value;
               NotifyPropertyChanged("DisplayOrderSequence");
            }
         }
      }

      private string _description;
      /// <summary>
      /// Capped at 500 characters and marked not optional for persistence.
      /// </summary>
      [StringLength(500), PersistentProperty(IsOptional = false)]
      public virtual string Description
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
      
      private string _localizedDescription;
      [StringLength(500)]
      public virtual string LocalizedDescription
      {
         get
         {
            return _localizedDescription;
         }
      }

      private AssetComponentDefinition _componentDefinition;
      [PersistentProperty(IsLoadingCascaded = true)]
      public virtual AssetComponentDefinition ComponentDefinition
      {
         get
         {
            return _componentDefinition;
         }
         set
         {
            if ( !ValueUtility.AreValuesEqual(value, _componentDefinition) )
            {
               _componentDefinition = value;
               NotifyPropertyChanged("ComponentDefinition");
            }
         }
      }
      
      private AssetPropertyDataType _propertyDataType;
      [PersistentProperty()]
      public virtual AssetPropertyDataType PropertyDataType
      {
         get
         {
            return _propertyDataType;
         }
         set
         {
            if ( !ValueUtility.AreValuesEqual(value, _propertyDataType) )
            {
               _propertyDataType = value;
               NotifyPropertyChanged("PropertyDataType");
            }
         }
      }

      private bool _isPropertyComponentDefinitionKey;
      [PersistentProperty()]
      public virtual bool IsPropertyComponentDefinitionKey
      {
         get
         {
            return _isPropertyComponentDefinitionKey;
         }
         set
         {
            if ( !ValueUtility.AreValuesEqual(value, _isPropertyComponentDefinitionKey) )
            {
               _isPropertyComponentDefinitionKey = value;
               NotifyPropertyChanged("IsPropertyComponentDefinitionKey");
            }
         }
      }
      #endregion // Properties


      // UI EVENT NOTIFICATION
      [NonSerialized]
      private System.ComponentModel.PropertyChangedEventHandler obj_dot_changed_event;

      /// <summary>
      /// The backing field is [NonSerialized], so subscribers are not carried into a serialized
      /// copy, and a deserialized object starts with no handlers.
      /// </summary>
      public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
      {
         add
         {
            System.ComponentModel.PropertyChangedEventHandler handler = obj_dot_changed_event;
            System.ComponentModel.PropertyChangedEventHandler prev_handler;
            // The loop retries until the field still holds the list it read. If another thread
            // adds a handler in between, CompareExchange returns that newer list, and the loop
            // combines again onto it, so neither handler is lost.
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
               // Delegate.Remove returns the list unchanged if value was never subscribed, so the
               // exchange still succeeds and the loop ends.
               System.ComponentModel.PropertyChangedEventHandler next_handler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(prev_handler, value);
               handler = System.Threading.Interlocked.CompareExchange(ref obj_dot_changed_event, next_handler, prev_handler);
            }
            while (handler != prev_handler);
         }
      }

      /// <summary>
      /// The property name is passed as the event argument, and nothing happens when there are no
      /// subscribers.
      /// </summary>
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
