using System.Reflection;
using Band = System.Reflection.BindingFlags;

namespace BrariVan.Core.BOM
{
    using System;

    /// <summary>
    /// Provides read and write access to a field of a container object
    /// for clients that know only the name of the field to be accessed.
    /// </summary>
    [Serializable]
    public class MappedFieldHelper : IDisposable
    {
        #region Public Methods
        /// <summary>
        /// initializes members
        /// </summary>
        /// <param name="container">the container object this mapped field helper should work with</param>
        /// <param name="fieldName">the field name this mapped field helper would represent</param>
        public MappedFieldHelper(object container, string fieldName)
        {
            this.Container = container;
            _fieldName = fieldName;

            // will have to look for the field and if it isn't found try to look
            // at the super type
            _fieldInfo = _container.GetType().GetField(_fieldName, _bindingFlags);
            // Looks one level up only; a field declared two or more levels up stays unresolved and
            // Value then throws.
            if (_fieldInfo == null)
                _fieldInfo = _container.GetType().BaseType.GetField(_fieldName, _bindingFlags);
        }

        #endregion
        #region Public Properties
        /// <summary>
        /// gets or sets the container that contains this field helper
        /// </summary>
        public object Container
        {
            get { return _container; }
            set { _container = value; }
        }

        /// <summary>
        /// gets or sets the field value
        /// </summary>
        public virtual object Value
        {
            get
            {
                // A missing field fails on first access rather than at construction, so a mistyped
                // name goes unnoticed until it is used.
                if (_fieldInfo == null)
                    throw new NotImplementedException("Field not found: " + _fieldName);

                object result = _fieldInfo.GetValue(_container);
                return result;
            }
            set
            {
                if (_fieldInfo == null)
                    throw new NotImplementedException("Field not found: " + _fieldName);

                Object newValue = value;
                // SetValue needs a value of the field's type; a value of another type throws.
                _fieldInfo.SetValue(_container, newValue);
            }
        }

        #endregion
        #region Private Data Members
        /// <summary>
        /// container containing this mapped field helper
        /// </summary>
        protected object _container;
        /// <summary>
        /// contains the name of the field that this helper allows access to
        /// </summary>
        protected string _fieldName;
        /// <summary>
        /// contains the .NET FieldInfo for the class field of the name contained in the <see cref="_fieldName"/> filed.
        /// </summary>
        protected FieldInfo _fieldInfo;
        /// <summary>
        /// contains the binding flags used for looking for read/write fields (variables)
        /// </summary>
        protected BindingFlags _bindingFlags = Band.Instance | Band.Static | Band.Public | Band.NonPublic | Band.FlattenHierarchy;
        #endregion
        #region IDisposable Members
        /// <summary>
        /// Releases all resources
        /// </summary>
        public void Dispose()
        {
            // After Dispose the helper has no field, so any later Value access throws the
            // field-not-found exception.
            _fieldInfo = null;
            _container = null;
        }
        #endregion
    }
}
