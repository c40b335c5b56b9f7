/*
 * Models a node in a tree of asset component definitions, with a name, a read-only localized name,
 * a display order, a parent, child definitions and asset property definitions. Setters compare the
 * incoming value with the stored one and raise PropertyChanged only when it differs. Each
 * collection property first asks the LazyLoaderHelper to fill a private list by its field name,
 * then wraps that list once in a typed collection that is cached for later reads. BeginEdit,
 * CancelEdit and EndEdit are forwarded to an EditableObjectHelper created in the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    [GenerateDAO(false)]
    public class AssetComponentDefinition : LazyPersistentObject, INotifyPropertyChanged, IEditableObject, IBOMObjectWithId, IBOMObject, IIdentifiable<int>
    {
        #region Public Events & Properties

        /// <summary>
        /// The attribute targets the compiler-generated backing field, so attached handlers are
        /// left out when the object is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// No member of this class assigns _id, so the value is only ever set from outside the
        /// class, for example by field access.
        /// </summary>
        public virtual int Id
        {
            get { return _id; }
        }

        public virtual string Name
        {
            get { return _name; }
            set
            {
                // Assigning the same name again changes nothing and raises no event.
                if (!ValueUtility.AreValuesEqual(value, _name))
                {
                    _name = value;
                    this.NotifyPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Read-only like Id: this class never writes _localizedName.
        /// </summary>
        public virtual string LocalizedName
        {
            get { return _localizedName; }
        }

        public virtual AssetComponentDefinition Parent
        {
            get { return _parent; }
        }

        public virtual int DisplayOrderSequence
        {
            get { return _displayOrderSequence; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _displayOrderSequence))
                {
                    _displayOrderSequence = value;
                    this.NotifyPropertyChanged("DisplayOrderSequence");
                }
            }
        }

        public virtual AssetComponentDefinitionCollection ComponentDefinitions
        {
            get
            {
                // LoadCollection runs on every read, before the cached wrapper is checked, and is
                // given the private field name of the list to fill.
                Helper.LoadCollection("_componentDefinitions", this);
                if (_assetComponentDefinitionsCollection == null)
                {
                    // The wrapper is built once over the same _componentDefinitions list and is
                    // told this object and the field name "_parent", which matches the backing
                    // field of Parent on child definitions.
                    _assetComponentDefinitionsCollection = new AssetComponentDefinitionCollection(_componentDefinitions, this, "_parent");
                }

                return _assetComponentDefinitionsCollection;
            }
        }

        public virtual AssetPropertyDefinitionCollection AssetPropertyDefinitions
        {
            get
            {
                Helper.LoadCollection("_assetPropertyDefinitions", this);
                if (_assetPropertyDefinitionsCollection == null)
                {
                    // Same pattern as ComponentDefinitions, with "_componentDefinition" as the
                    // field name passed for the property definitions.
                    _assetPropertyDefinitionsCollection = new AssetPropertyDefinitionCollection(_assetPropertyDefinitions, this, "_componentDefinition");
                }
                return _assetPropertyDefinitionsCollection;
            }
            // Replaces only the cached wrapper, not _assetPropertyDefinitions; assigning null
            // makes the next read rebuild a wrapper over the backing list.
            set { _assetPropertyDefinitionsCollection = value; }
        }

        internal LazyLoaderHelper Helper
        {
            get { return _helper; }
            set { _helper = value; }
        }

        public virtual int SystemAssetTypeId
        {
            get { return _systemAssetTypeId; }
        }

        #endregion

        #region Members

        /// <summary>
        /// Readonly backing lists that the lazy loader fills and the collection wrappers share, so
        /// adding through a wrapper and loading write to the same list.
        /// </summary>
        private readonly IList _componentDefinitions = new ArrayList();
        private readonly IList _assetPropertyDefinitions = new ArrayList();

        #endregion

        #region Constructors

        /// <summary>
        /// Helper must be assigned here because both collection getters call Helper.LoadCollection
        /// and would throw on a null helper.
        /// </summary>
        protected AssetComponentDefinition()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
            Helper = new LazyLoaderHelper(this);
        }

        #endregion

        #region Private Variables

        private int _id;
        private string _name;
        private string _localizedName;
        private int _systemAssetTypeId;
        EditableObjectHelper _editableObjectHelper;
        private AssetComponentDefinitionCollection _assetComponentDefinitionsCollection;
        private AssetPropertyDefinitionCollection _assetPropertyDefinitionsCollection;
        private AssetComponentDefinition _parent;
        private int _displayOrderSequence;
        private LazyLoaderHelper _helper;

        #endregion

        #region Public Methods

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

        #region Private Methods

        /// <summary>
        /// Copying nothing and checking for null avoids invoking an event with no subscribers.
        /// </summary>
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
