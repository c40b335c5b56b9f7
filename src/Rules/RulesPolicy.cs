/*
 * Extends PolicyComponent with a context string, an active flag stored as its inverse, a nullable
 * last-modified date, a lazily loaded rule collection and a cached bit mask, MatchingOrdinal. The
 * mask is built from the wildcard flags of the criteria that a subclass supplies. RulesPolicy
 * declares its own helpers, PropertyChanged event and IEditableObject methods, which hide those of
 * PolicyComponent rather than replacing them. The constructors subscribe to this class's
 * PropertyChanged, so any change raised here marks the cached ordinal stale and the next read of
 * MatchingOrdinal recomputes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using System.ComponentModel;
using System.Collections.Specialized;

namespace BrariVan.Core.BOM.Rules
{
    [Serializable]
    [GenerateDAO(false, "PolicyComponent.hbm.xml")]//alter the mapping file name to avoid name conflicts
    public abstract class RulesPolicy : PolicyComponent, IEditableObject
    {
        #region Constructors

        protected RulesPolicy()
            : base()
        {
            // These private fields hide the base class fields of the same names. The base
            // constructor has already filled its own copies, and the methods of this class use
            // these ones.
            _editableObjectHelper = new EditableObjectHelper( this );
            _lazyLoaderHelper = new LazyLoaderHelper( this );
            // this.PropertyChanged here is the event declared in RulesPolicy, so only the Context,
            // IsActive and LastModifiedDate changes from this class reach the handler. A Name
            // change raises the base class event instead.
            this.PropertyChanged += new PropertyChangedEventHandler(RulesPolicy_PropertyChanged);
        }

        protected RulesPolicy(string name)
            : base(name)
        {
            _editableObjectHelper = new EditableObjectHelper( this );
            _lazyLoaderHelper = new LazyLoaderHelper( this );
            this.PropertyChanged += new PropertyChangedEventHandler(RulesPolicy_PropertyChanged);
        }

        #endregion Constructors
        #region Object Properties
        public const string MatchingOrdinalPropertyName = "MatchingOrdinal";

        private EditableObjectHelper _editableObjectHelper;

        private LazyLoaderHelper _lazyLoaderHelper;

        private string _context;

        private bool _isDeleted;

        private Nullable<DateTime> _lastModifiedDate;

        private RuleCollection _rulesCollection;

        private int _matchingOrdinal;

        #endregion

        #region Public BOM Properties
        public virtual string Context
        {
            get
            {
                return _context;
            }
            set
            {
                if ( !ValueUtility.AreValuesEqual( value, _context ) )
                {
                    _context = value;
                    NotifyPropertyChanged( "Context" );
                }
            }
        }

        public bool IsActive
        {
            get
            {
                return !_isDeleted;
            }
            set
            {
                // Compares the inverted value with _isDeleted. Setting IsActive to false while
                // _isDeleted is false compares true with false, stores true and raises "IsActive".
                if ( !ValueUtility.AreValuesEqual( !value, _isDeleted ) )
                {
                    _isDeleted = !value;
                    NotifyPropertyChanged( "IsActive" );
                }
            }
        }

        public virtual Nullable<DateTime> LastModifiedDate
        {
            get
            {
                // A null date is returned as is; only a stored value is converted to local time.
                if (!_lastModifiedDate.HasValue) return _lastModifiedDate;
                return _lastModifiedDate.Value.ToLocalTime();
            }
            set
            {
                if ( !ValueUtility.AreValuesEqual( value, _lastModifiedDate ) )
                {
                    if (!value.HasValue) _lastModifiedDate = value;
                    else
                    {
                        using (DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
                        {
                            // A DataAccess instance is taken from the factory just to convert the
                            // date to its stored form and is disposed afterwards.
                            _lastModifiedDate = dataAccess.ToStoredDateTime(DateUtility.ConvertNullableDateTime(value));
                        }
                    }
                    NotifyPropertyChanged( "LastModifiedDate" );
                }
            }
        }

        public virtual RuleCollection Rules
        {
            get
            {
                // LoadCollection is called on every read, before the wrapper is checked. The
                // wrapper itself is created once over _rules, with this policy and "_parent".
                _lazyLoaderHelper.LoadCollection( "_rules", this);
                if (_rulesCollection == null)
                {
                    _rulesCollection = new RuleCollection(_rules, this, "_parent");
                }
                return _rulesCollection;
            }
        }

        protected IList _rules = new System.Collections.ArrayList();

        private bool _isMatchingOrdinalStale = true;
        /// <summary>
        /// Retrieves a Bit Mask representing which of the PolicyCriteria MatchCriteriaElements have EnableWildCard set to true. If 
        /// there are no MatchCriteriaElements or none has EnableWildCard set to true, then the OrdinalValue will be 0. 
        /// The Ordinal is generated using the BitVector32 structure.
        /// </summary>
        /// <exception cref="System.Exception">Thrown if the MatchingCriteriaElements Count is greather then 32</exception>
        public virtual int MatchingOrdinal
        {
            get
            {
                if (_isMatchingOrdinalStale)
                {
                    // BitVector32 holds 32 bits, one per element, so a 33rd element would have no
                    // bit left.
                    if (PolicyCriteria.MatchCriteriaElements.Count > 32)
                    {
                        throw new Exception("The maximum number (32) of MatchingCriteriaElements has been exceeeded.");
                    }
                    // CreateMask() with no argument returns 1, the lowest bit. Each pass of the
                    // loop shifts it left by one, giving 1, 2, 4 and so on in element order.
                    int offset = BitVector32.CreateMask();
                    BitVector32 bitVectorMatchingCriteriaElements = new BitVector32();
                    foreach (MatchCriteriaElement matchCriteriaElement in PolicyCriteria.MatchCriteriaElements)
                    {
                        bitVectorMatchingCriteriaElements[offset] = matchCriteriaElement.EnableWildCard;
                        offset = offset << 1;
                    }
                    // For example, wildcard flags of true, false and true set bits 1 and 4, so the
                    // ordinal is 5. A true flag on the 32nd element sets the sign bit and makes
                    // the result negative.
                    _matchingOrdinal = bitVectorMatchingCriteriaElements.Data;
                    _isMatchingOrdinalStale = false;
                }
                return _matchingOrdinal;
            }
        }
        protected virtual bool IsDeleted
        {
            get
            {
                return _isDeleted;
            }
        }
        #endregion Public BOM Properties

        #region method overrides

        public override string ToString()
        {
            return "RulesPolicy:" + Id.ToString();
        }

        #endregion method overrides

        #region IEditableObject Members
        /// <summary>
        /// <see cref="System.ComponentModel.IEditableObject BeginEdit()"/>
        /// </summary>
        public void BeginEdit()
        {
            // Because RulesPolicy lists IEditableObject again, calls through that interface map to
            // these methods and this class's helper. Calls made through a PolicyComponent
            // reference reach the hidden base methods.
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
        #region Abstract Methods
        public abstract PolicyCriteria PolicyCriteria
        { get;}
        #endregion
        #region Virtual Methods

        public override void CopyTo(PolicyComponent sourcePolicy)
        {
            // The base copies Name and IsEnabled first. The extra fields are copied only when the
            // source is also a RulesPolicy, each through its setter, so any difference raises
            // PropertyChanged and marks the ordinal stale.
            base.CopyTo(sourcePolicy);
            RulesPolicy sourceRulesPolicy;

            if ((sourceRulesPolicy = sourcePolicy as RulesPolicy) != null)
            {
                Context = sourceRulesPolicy.Context;
                IsActive = sourceRulesPolicy.IsActive;
                // The source's getter returns local time, and this setter converts it back to
                // stored form.
                LastModifiedDate = sourceRulesPolicy.LastModifiedDate;
            }
        }
        #endregion
        #region INotifyPropertyChanged Members
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String eventInformation)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion INotifyPropertyChanged Members

        #region Private Methods

        void RulesPolicy_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Runs for every property name raised on this class's event.
            _isMatchingOrdinalStale = true;
        }

        #endregion
    }
}
