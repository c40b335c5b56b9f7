/*
 * Exposes self-service settings whose values live in fields of a separate container object. Each
 * field is reached through a MappedFieldHelper built from the container and a field name, and an
 * AuthorizationInfo is built from that same container. Reads and writes go straight through the
 * helpers, so this object keeps no copy of its own. The two password flags share one nullable
 * integer policy code, and each flag's setter reads the other flag to pick the combined code.
 */
using System;
using System.ComponentModel;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Administration
{
    [Serializable]
    public class SelfService : INotifyPropertyChanged
    {   
        #region Events

        /// <summary>
        /// The field: target puts NonSerialized on the generated delegate field, so subscribers are
        /// not serialized along with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// All helpers share the same container, so the container must hold fields with the names
        /// given here.
        /// </summary>
        public SelfService(object container)
        {
            _container = container;
            _isLicensed = new MappedFieldHelper(container, "_selfServiceIsLicensed");
            _passwordPolicy = new MappedFieldHelper(container, "_passwordPolicy");
            _authorizationType = new MappedFieldHelper(container, "_authorizationType");
            _authorizationInfo = new AuthorizationInfo(container);
        }

        #endregion

        #region Public Properties

        public virtual bool IsLicensed
        {
            get
            {
                // A missing value reads as not licensed; any other value must be a boxed bool or
                // the cast throws.
                if (_isLicensed.Value == null)
                {
                    return false;
                }
                return (bool)_isLicensed.Value;
            }
        }

        public virtual bool CannotChangePassword
        {
            get
            {
                if (PasswordPolicy == null)
                {
                    return false;
                }
                // ChangePasswordRequired stands for both flags at once, so it counts as true here
                // and in MustChangePassword.
                return (PasswordPolicy == (int)BOM.PasswordPolicy.CannotChangePassword ||
                       PasswordPolicy == (int)BOM.PasswordPolicy.ChangePasswordRequired);
            }
            set
            {
                // Keeps the MustChangePassword half of the code as it is. For example, with the
                // code at MustChangePassword, setting this true yields ChangePasswordRequired;
                // setting it false from ChangePasswordRequired yields MustChangePassword.
                if (value == true)
                {
                    if (MustChangePassword)
                    {
                        PasswordPolicy = (int)BOM.PasswordPolicy.ChangePasswordRequired;
                    }
                    else
                    {
                        PasswordPolicy = (int)BOM.PasswordPolicy.CannotChangePassword;
                    }
                }
                else
                {
                    if (MustChangePassword)
                    {
                        PasswordPolicy = (int)BOM.PasswordPolicy.MustChangePassword;
                    }
                    else
                    {
                        PasswordPolicy = (int)BOM.PasswordPolicy.None;
                    }
                }
            }
        }

        public virtual bool MustChangePassword
        {
            get
            {
                if (PasswordPolicy == null)
                {
                    return false;
                }
                return (PasswordPolicy == (int)BOM.PasswordPolicy.MustChangePassword ||
                       PasswordPolicy == (int)BOM.PasswordPolicy.ChangePasswordRequired);
            }
            set
            {
                // Mirrors the CannotChangePassword setter: from CannotChangePassword, setting this
                // true yields ChangePasswordRequired; from null or None, setting it false yields
                // None.
                if (value == true)
                {
                    if (CannotChangePassword)
                    {
                        PasswordPolicy = (int)BOM.PasswordPolicy.ChangePasswordRequired;
                    }
                    else
                    {
                        PasswordPolicy = (int)BOM.PasswordPolicy.MustChangePassword;
                    }
                }
                else
                {
                    if (CannotChangePassword)
                    {
                        PasswordPolicy = (int)BOM.PasswordPolicy.CannotChangePassword;
                    }
                    else
                    {
                        PasswordPolicy = (int)BOM.PasswordPolicy.None;
                    }
                }
            }
        }

        /// <summary>
        /// This single stored code backs both public flags, and the event is raised under the name
        /// PasswordPolicy rather than under either flag's name.
        /// </summary>
        private int? PasswordPolicy
        {
            get { return (int?)_passwordPolicy.Value; }
            set
            {
                if (ValueUtility.AreValuesEqual(value, _passwordPolicy.Value) == false)
                {
                    _passwordPolicy.Value = value;
                    NotifyPropertyChanged("PasswordPolicy");
                }
            }
        }

        public AuthorizationType AuthorizationType
        {
            // The mapped value must be a boxed AuthorizationType; unboxing null throws here.
            get { return (AuthorizationType)_authorizationType.Value; }
            set
            {
                if (ValueUtility.AreValuesEqual(value, _authorizationType.Value) == false)
                {
                    _authorizationType.Value = value;
                    NotifyPropertyChanged("AuthorizationType");
                }
            }
        }

        public AuthorizationInfo AuthorizationInfo
        {
            get { return _authorizationInfo; }
        }

        #endregion

        #region Private Methods

        private void NotifyPropertyChanged(string eventInformation)
        {
            // The event field is null while no handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }

        #endregion

        #region Private Fields

        private object _container;
        private MappedFieldHelper _isLicensed;
        private MappedFieldHelper _passwordPolicy;
        private MappedFieldHelper _authorizationType;
        private AuthorizationInfo _authorizationInfo;                
       
        #endregion
    }	
}
