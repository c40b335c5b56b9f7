/*
 * Serves as the abstract base for named policy components that have an id, an enabled flag and a
 * child property collection. Name changes go through a compare-then-notify setter, and editing
 * calls go to an EditableObjectHelper. Identity is defined by Id alone, so Equals and GetHashCode
 * agree. Properties lazily wraps the protected _properties list in a
 * PolicyComponentPropertyCollection and passes this component as owner. Subclasses extend CopyTo
 * by overriding it and calling the base.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using System.ComponentModel;

namespace BrariVan.Core.BOM.Rules
{
    [Serializable]
    [GenerateDAO(false)]
    public abstract class PolicyComponent : LazyPersistentObject, IEditableObject, IBOMObjectWithId
    {
        #region Events

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Object Properties

        private EditableObjectHelper _editableObjectHelper;

        private LazyLoaderHelper _lazyLoaderHelper;

        private int _id;

        private string _name;

        private PolicyComponentPropertyCollection _propertiesCollection;

        #endregion

        #region Constructors

        protected PolicyComponent()
        {
            _editableObjectHelper = new EditableObjectHelper( this );
            _lazyLoaderHelper = new LazyLoaderHelper( this );
        }

        /// <summary>
        /// Repeats the setup of the parameterless constructor and also sets _name directly, so the
        /// initial name raises no PropertyChanged.
        /// </summary>
        protected PolicyComponent(string name)
        {
            _editableObjectHelper = new EditableObjectHelper( this );
            _lazyLoaderHelper = new LazyLoaderHelper( this );

            _name = name;
        }

        #endregion

        #region Public BOM Properties

        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if ( !ValueUtility.AreValuesEqual( value, _name ) )
                {
                    _name = value;
                    NotifyPropertyChanged( "Name" );
                }
            }
        }

        public virtual PolicyComponentPropertyCollection Properties
        {
            get
            {
                // Created on first read and cached, so every later read returns the same wrapper
                // over the same _properties list, built with this component and the field name
                // "_parent".
                if (_propertiesCollection == null)
                {
                    _propertiesCollection = new PolicyComponentPropertyCollection(_properties, this, "_parent");
                }

                return _propertiesCollection;
            }
        }

        protected IList _properties = new System.Collections.ArrayList();

        #endregion

        private bool _isEnabled = true;

        /// <summary>
        /// Gets or sets a value indicating whether [enabled].
        /// </summary>
        /// <value><c>true</c> if [enabled]; otherwise, <c>false</c>.</value>
        public virtual bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                // Assigned without a change check or a PropertyChanged event, unlike Name.
                _isEnabled = value;
            }
        }

        #region method overrides

        public override string ToString()
        {
            return "PolicyComponent:" + Id.ToString();
        }

        public override bool Equals( object obj )
        {
            PolicyComponent policyComponent = obj as PolicyComponent;

            if ( policyComponent == null )
            {
                return false;
            }

            // Identity rests on Id alone: any two PolicyComponent instances, of any subclass, with
            // the same Id are equal, including two that both still have the default Id of 0.
            return Id.Equals( policyComponent.Id );
        }

        public override int GetHashCode()
        {
            // Hashes the same Id that Equals compares, so equal components always produce the same
            // hash code.
            return Id.GetHashCode();
        }
        #endregion

        /// <summary>
        /// Copies properties from the specified source policy to 'this' component
        /// </summary>
        /// <param name="sourcePolicy"></param>
        public virtual void CopyTo(PolicyComponent sourcePolicy)
        {
            // Copies from sourcePolicy into this instance, and a null argument throws a
            // NullReferenceException here. Name goes through its setter, so a different name
            // raises PropertyChanged.
            Name = sourcePolicy.Name;
            IsEnabled = sourcePolicy.IsEnabled;
        }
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

        private void NotifyPropertyChanged( String eventInformation )
        {
            if ( PropertyChanged != null )
            {
                PropertyChanged( this, new PropertyChangedEventArgs( eventInformation ) );
            }
        }
    }
}
