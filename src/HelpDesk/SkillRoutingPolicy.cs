using System;
using System.Collections;
using System.ComponentModel;

using BrariVan.Utility.Common;
using BrariVan.Core.BOM.Rules;

namespace BrariVan.Core.BOM.HelpDesk
{
        
    /// <summary>
    /// A collection of <see cref="SkillRoutingPolicy"> objects
    /// </summary>
    [Serializable]   
    public class SkillRoutingPolicyCollection : BindingCollection<SkillRoutingPolicy>
    {
        /// <summary>
        /// The same wrapper pattern as the other collections: the public bindable type delegates to
        /// the internal BaseSkillRoutingPolicyCollection.
        /// </summary>
        public SkillRoutingPolicyCollection() {}
        public SkillRoutingPolicyCollection( IList l ) : base( new BaseSkillRoutingPolicyCollection( l ))
        {}
        
        public SkillRoutingPolicyCollection( IList l, int maxCapacity ) : base( new BaseSkillRoutingPolicyCollection( l, maxCapacity))
        {}
        
        public SkillRoutingPolicyCollection( IList l, object source, string targetFieldName ) : base( new BaseSkillRoutingPolicyCollection( l, source, targetFieldName))
        {}
    }
    
    
    /// <summary>
    /// A collection of <see cref="SkillRoutingPolicy"> objects
    /// </summary>
    [Serializable]   
    internal class BaseSkillRoutingPolicyCollection : BOMCollection<SkillRoutingPolicy>
    {
        internal BaseSkillRoutingPolicyCollection() {}
        internal BaseSkillRoutingPolicyCollection( IList l ) : base(l)
        {}
        
        internal BaseSkillRoutingPolicyCollection( IList l, int maxCapacity ) : base(l, maxCapacity)
        {}
        
        internal BaseSkillRoutingPolicyCollection( IList l, object source, string targetFieldName ) : base(l, source, targetFieldName)
        {}
    }
	
    /// <summary>
    /// Specifies customizable property for an Skill Level Agreement.
    /// </summary>
	[Serializable]
	[GenerateDAO(false, "Rules\\PolicyComponent.hbm.xml")]
    public class SkillRoutingPolicy : WorkOrderPolicy, IEditableObject, IBOMObjectWithId
    {
        /// <summary>
        /// The context name for route and assign policy ("SkillRouting").
        /// </summary>
        public const string ContextName = "SkillRouting";
        /// <summary>
        /// The key under which the technician id is kept as a string in the policy's Properties;
        /// renaming it orphans stored values.
        /// </summary>
        private const string TechnicianIdPropertyName = "TechnicianId";

        /// <summary>
        /// The event is excluded from serialization so that subscribers are not serialized along
        /// with the policy.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        private EditableObjectHelper _editableObjectHelper;

        private BrariVan.Core.BOM.HelpDesk.ServiceLevelAgreement _serviceLevelAgreement;

        /// <summary>
        /// Initializes a new instance of the <see cref="SkillRoutingPolicy"/> class.
        /// </summary>
        public SkillRoutingPolicy()
        {
            // The helper gets this instance so that BeginEdit, CancelEdit and EndEdit can act on
            // its state.
            _editableObjectHelper = new EditableObjectHelper(this);
            // Every new policy starts in the SkillRouting context; callers need not set Context
            // themselves.
            Context = ContextName;
        }

        /// <summary>
        /// Gets or sets the associated <see cref="ServiceLevelAgreement"/>.
        /// </summary>
        /// <value>The service level agreement the policy is opperating within.</value>
        public virtual ServiceLevelAgreement ServiceLevelAgreement
        {
            get { return _serviceLevelAgreement; }
            set
            {
                // Assigning an equal value raises no PropertyChanged, so bound views do not
                // refresh for nothing.
                if( !ValueUtility.AreValuesEqual( value, _serviceLevelAgreement ))
                {
                    _serviceLevelAgreement = value;
                    NotifyPropertyChanged("ServiceLevelAgreement");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="Technician"/> is defined for this policy.
        /// </summary>
        /// <value>
        /// <c>true</c> if the <see cref="Technician"/> is defined for this policy;
        /// otherwise, <c>false</c>, meaning that the property will not be supplied.
        /// Setting the value to <c>false</c> removes a dfine technician.
        /// </value>
        public virtual bool IsTechnicianDefined
        {
            // This is derived, not stored: it is true exactly when TechnicianId parses to a
            // number.
            get { return TechnicianId.HasValue; }
            set
            {
                // Only false is acted on; setting true does nothing, because a technician is
                // defined by assigning TechnicianId.
                if (value == false)
                {
		            TechnicianId = null;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Technician Id for behavior described by this policy.
        /// </summary>
        /// <value>A <see cref="User"/> Id.</value>
        public virtual int? TechnicianId
        {
            get
            {
                // There is no separate field; the id lives as a text property, so each read parses
                // it again.
                PolicyComponentProperty property = Properties[TechnicianIdPropertyName];
                if (property == null)
                {
                    return null;
                }
                int? result = null;
                try { 
                    // A stored value that does not parse, for example an empty string, reads as
                    // null instead of throwing. A number too big for int raises OverflowException,
                    // which this catch does not handle.
                    result = int.Parse(property.Value); 
                } catch ( FormatException ) { 
                    //ignore exception and leave result equal null.
                }
                return result;
            }
            set
            {
                PolicyComponentProperty property = Properties[TechnicianIdPropertyName];
                if (property == null)
                {
                    // When no property exists yet, a null assignment leaves Properties untouched,
                    // so no empty entry is ever added.
                    if (value != null )
                    {
                        string newPropValue = "";
			            // Inside this branch value is already known to be non-null, so this test
			            // always passes.
			            if ( value != null ) {
				            newPropValue = value.ToString();
			            }
                        PolicyComponentProperty newProperty = new PolicyComponentProperty(TechnicianIdPropertyName, newPropValue);
                        Properties.Add(newProperty);
                    }
                    return;
                }
                // Clearing the id removes the entry entirely rather than storing an empty string.
                if ( value == null )
                {
                    Properties.Remove( property );
                    return;
                }
                string myValue = "";
			    if ( value != null ) {
				    myValue = value.ToString();
			    }
                // The existing entry is updated in place; for example, 42 is stored as "42".
                property.Value = myValue;
            }
        }

        /// <summary>
        /// Returns a <see cref="String"/> that represents the current <see cref="SkillRoutingPolicy"/>.
        /// </summary>
        /// <returns>A string containing meaningful representation of the object.</returns>
        public override string ToString()
        {
            // The text is "SkillRoutingPolicy:" followed by the Id, for example
            // "SkillRoutingPolicy:7".
            return "SkillRoutingPolicy:" + Id;
        }

        #region IEditableObject Members

        /// <summary>
        /// Begins an edit on an object.
        /// </summary>
        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }

        /// <summary>
        /// Cancels an edit on an object
        /// </summary>
        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit();
        }

        /// <summary>
        /// Pushes changes since the last call to <see cref="BeginEdit"/>
        /// or <see cref="IBindingList.AddNew"/> into the underlying object.
        /// </summary>
        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }
		#endregion

        #region Notification Stuff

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
