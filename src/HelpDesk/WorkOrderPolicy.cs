using System;
using System.Collections;
using System.Collections.Generic;

using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Rules;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// A work order rule is stored as a bag of named string properties; each matching field is kept
    /// only while it has a value, and an absent entry means the rule applies to every value of that
    /// field.
    /// </summary>
    [GenerateDAO(false, @"Rules\PolicyComponent.hbm.xml")]
    public class WorkOrderPolicy : RulesPolicy
    {
        #region Property Names

        /// <summary>
        /// These names are the keys in Properties and also the field names the match criteria test,
        /// so changing one breaks both stored rules and matching.
        /// </summary>
        public const string DepartmentPropertyName = "Department";
        public const string UserPropertyName = "User";
        public const string LocationPropertyName = "Location";
        public const string TypePropertyName = "Type";
        public const string SubTypePropertyName = "SubType";
        public const string CategoryPropertyName = "Category";
        public const string PriorityPropertyName = "Priority";

        #endregion

        #region Location Property Helper Methods

        /// <summary>
        /// Gets or sets a value indicating whether this instance has a location value defined.
        /// In other words, gets or sets whether it is set to all locations or not.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has a location value defined; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsLocationDefined
        {
            get { return (this.Location != null); }
            set
            {
                // Setting true does nothing, because a location can only be defined by assigning
                // one; false clears the stored entry.
                if (value == false)
                    Location = null;
            }
        }

        /// <summary>
        /// Gets or sets Location Name.
        /// </summary>
        public virtual LocationInfo Location
        {
            // A new LocationInfo is built from the stored name on every read, so two reads never
            // return the same instance and only the name survives a round trip.
            get
            {
                PolicyComponentProperty result = Properties[LocationPropertyName];
                if (result == null)
                    return null;
                return new LocationInfo(result.Value);
            }
            // Only the name is stored. Assigning null removes the entry, which makes the rule
            // match all locations again.
            set
            {
                PolicyComponentProperty property = Properties[LocationPropertyName];
                if (property == null && value != null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(LocationPropertyName, value.Name);
                    Properties.Add(newProperty);
                }
                else if (value == null)
                    Properties.Remove(property);
                else
                    property.Value = value.Name;
            }
        }

        #endregion

        #region Department Property Helper Methods

        /// <summary>
        /// Gets or sets a value indicating whether this instance has a department value defined.
        /// In other words, gets or sets whether it is set to all departments or not.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has a department value defined; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsDepartmentDefined
        {
            // Setting true has no effect; only false does anything, by clearing the stored
            // department.
            get { return (this.Department != null); }
            set
            {
                if (value == false)
                    Department = null;
            }
        }

        /// <summary>
        /// Gets or sets Department Name.
        /// </summary>
        public virtual DepartmentInfo Department
        {
            // Each read wraps the stored name in a new DepartmentInfo, so nothing but the name is
            // kept.
            get
            {
                PolicyComponentProperty result = Properties[DepartmentPropertyName];
                if (result == null)
                    return null;
                return new DepartmentInfo(result.Value);
            }
            // A null value removes the entry so the rule applies to all departments; otherwise the
            // name is added or overwritten.
            set
            {
                PolicyComponentProperty property = Properties[DepartmentPropertyName];
                if (property == null && value != null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(DepartmentPropertyName, value.Name);
                    Properties.Add(newProperty);
                }
                else if (value == null)
                    Properties.Remove(property);
                else
                    property.Value = value.Name;
            }
        }

        #endregion

        #region User Property Helper Methods

        /// <summary>
        /// Gets or sets a value indicating whether this instance has a user defined.
        /// In other words, gets or sets whether it is set to all users or not.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has a user defined; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsUserDefined
        {
            // Setting true has no effect; false removes the stored user.
            get { return (this.User != null); }
            set
            {
                if (value == false)
                    User = null;
            }
        }

        /// <summary>
        /// Gets or sets User Full Name.
        /// </summary>
        public virtual UserInfo User
        {
            // The user is kept as a full name, not a login or identifier, and each read returns a
            // new UserInfo built from that text.
            get
            {
                PolicyComponentProperty result = Properties[UserPropertyName];
                if (result == null)
                    return null;
                return new UserInfo(result.Value);
            }
            // FullName is what gets stored and later matched, so two users sharing a full name
            // cannot be told apart by this rule.
            set
            {
                PolicyComponentProperty property = Properties[UserPropertyName];
                if (property == null && value != null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(UserPropertyName, value.FullName);
                    Properties.Add(newProperty);
                }
                else if (value == null)
                    Properties.Remove(property);
                else
                    property.Value = value.FullName;
            }
        }

        #endregion

        #region Priority Property Helper Methods

        /// <summary>
        /// Gets or sets a value indicating whether this instance has a priority defined.
        /// In other words, gets or sets whether it is set to all priorities or not.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has a priority defined; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsPriorityDefined
        {
            // Setting true has no effect; false removes the stored priority.
            get { return (this.Priority != null); }
            set
            {
                if (value == false)
                    Priority = null;
            }
        }

        /// <summary>
        /// The priority is held by name only, and each read builds a new PriorityInfo from it.
        /// </summary>
        public virtual PriorityInfo Priority
        {
            get
            {
                PolicyComponentProperty result = Properties[PriorityPropertyName];
                if (result == null)
                    return null;
                return new PriorityInfo(result.Value);
            }
            set
            {
                PolicyComponentProperty property = Properties[PriorityPropertyName];
                if (property == null && value != null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(PriorityPropertyName, value.Name);
                    Properties.Add(newProperty);
                }
                else if (value == null)
                    Properties.Remove(property);
                else
                    property.Value = value.Name;
            }
        }

        #endregion

        #region Type Property Helper Methods

        /// <summary>
        /// Gets or sets a value indicating whether this instance has a type defined.
        /// In other words, gets or sets whether it is set to all types or not.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has a type defined; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsTypeDefined
        {
            // Setting true has no effect; false removes the stored type.
            get { return (this.Type != null); }
            set
            {
                if (value == false)
                    Type = null;
            }
        }

        /// <summary>
        /// Type, SubType and Category all use WorkOrderTypeInfo and keep only its name, each under
        /// its own key.
        /// </summary>
        public virtual WorkOrderTypeInfo Type
        {
            get
            {
                PolicyComponentProperty result = Properties[TypePropertyName];
                if (result == null)
                    return null;
                return new WorkOrderTypeInfo(result.Value);
            }
            set
            {
                PolicyComponentProperty property = Properties[TypePropertyName];
                if (property == null && value != null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(TypePropertyName, value.Name);
                    Properties.Add(newProperty);
                }
                else if (value == null)
                    Properties.Remove(property);
                else
                    property.Value = value.Name;
            }
        }
        #endregion

        #region SubType Property Helper Methods

        /// <summary>
        /// Gets or sets a value indicating whether this instance has a subtype defined.
        /// In other words, gets or sets whether it is set to all subtypes or not.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has a subtype defined; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsSubTypeDefined
        {
            // Setting true has no effect; false removes the stored subtype.
            get { return (this.SubType != null); }
            set
            {
                if (value == false)
                    SubType = null;
            }
        }

        /// <summary>
        /// Stored by name under the SubType key; null removes it so every subtype matches.
        /// </summary>
        public virtual WorkOrderTypeInfo SubType
        {
            get
            {
                PolicyComponentProperty result = Properties[SubTypePropertyName];
                if (result == null)
                    return null;
                return new WorkOrderTypeInfo(result.Value);
            }
            set
            {
                PolicyComponentProperty property = Properties[SubTypePropertyName];
                if (property == null && value != null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(SubTypePropertyName, value.Name);
                    Properties.Add(newProperty);
                }
                else if (value == null)
                    Properties.Remove(property);
                else
                    property.Value = value.Name;
            }
        }

        #endregion

        #region Category Helper Methods

        /// <summary>
        /// Gets or sets a value indicating whether this instance has a category defined.
        /// In other words, gets or sets whether it is set to all categories or not.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has a category defined; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsCategoryDefined
        {
            // Setting true has no effect; false removes the stored category.
            get { return (this.Category != null); }
            set
            {
                if (value == false)
                    Category = null;
            }
        }

        /// <summary>
        /// Stored by name under the Category key; null removes it so every category matches.
        /// </summary>
        public virtual WorkOrderTypeInfo Category
        {
            get
            {
                PolicyComponentProperty result = Properties[CategoryPropertyName];
                if (result == null)
                    return null;
                return new WorkOrderTypeInfo(result.Value);
            }
            set
            {
                PolicyComponentProperty property = Properties[CategoryPropertyName];
                if (property == null && value != null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(CategoryPropertyName, value.Name);
                    Properties.Add(newProperty);
                }
                else if (value == null)
                    Properties.Remove(property);
                else
                    property.Value = value.Name;
            }
        }

        #endregion

        /// <summary>
        /// New rules start enabled.
        /// </summary>
        public WorkOrderPolicy()
            : base()
        {
            IsEnabled = true;
        }

        /// <summary>
        /// The criteria are rebuilt on every read, so they always reflect the current properties
        /// and are never cached.
        /// </summary>
        public override PolicyCriteria PolicyCriteria
        {
            get
            {
                return BuildPolicyCriteria();
            }
        }

        #region PolicyCriteria Build Method 

        /// <summary>
        /// One element is always added for each of the seven fields in a fixed order, priority
        /// through user. A field with no value, or an empty name, gets the single-argument element,
        /// which stands for "any value" for that field.
        /// </summary>
        private PolicyCriteria BuildPolicyCriteria()
        {
            IList<MatchCriteriaElement> criteriaElements = new List<MatchCriteriaElement>();
            MatchCriteriaElement priorityMatch = null;

            // An empty name is treated the same as no value, so a stored blank never turns into an
            // exact match on an empty string.
            if ((Priority != null) && ( !ValueUtility.IsEmptyOrNullString(Priority.Name)))           
                priorityMatch = new ExactMatchCriteriaElement(PriorityPropertyName, false, Priority.Name);
            else
                priorityMatch = new ExactMatchCriteriaElement(PriorityPropertyName);
            criteriaElements.Add(priorityMatch);

            MatchCriteriaElement categoryMatch = null;
            if ((Category != null) && (!ValueUtility.IsEmptyOrNullString(Category.Name)))
                categoryMatch = new ExactMatchCriteriaElement(CategoryPropertyName, false, Category.Name);
            else 
                categoryMatch = new ExactMatchCriteriaElement(CategoryPropertyName);
            criteriaElements.Add(categoryMatch);
            
            ExactMatchCriteriaElement subtypeMatch = null;
            if ((SubType != null) && ( !ValueUtility.IsEmptyOrNullString(SubType.Name)))
                subtypeMatch = new ExactMatchCriteriaElement(SubTypePropertyName, false, SubType.Name);
            else
                subtypeMatch = new ExactMatchCriteriaElement(SubTypePropertyName);

            criteriaElements.Add(subtypeMatch);


            MatchCriteriaElement typeMatch = null;
            if ((Type != null) && (!ValueUtility.IsEmptyOrNullString(Type.Name)))
                typeMatch = new ExactMatchCriteriaElement(TypePropertyName, false, Type.Name);
            else
                typeMatch = new ExactMatchCriteriaElement(TypePropertyName);

            criteriaElements.Add(typeMatch);


            MatchCriteriaElement locationMatch = null;
            if ((Location != null) && (!(ValueUtility.IsEmptyOrNullString(Location.Name))))
                locationMatch = new ExactMatchCriteriaElement(LocationPropertyName, false, Location.Name);
            else locationMatch = new ExactMatchCriteriaElement(LocationPropertyName);

            criteriaElements.Add(locationMatch);

            MatchCriteriaElement departmentMatch = null;
            if ((Department != null) && (!ValueUtility.IsEmptyOrNullString(Department.Name)))
                departmentMatch = new ExactMatchCriteriaElement(DepartmentPropertyName, false, Department.Name);
            else
                departmentMatch = new ExactMatchCriteriaElement(DepartmentPropertyName);

            criteriaElements.Add(departmentMatch);

            MatchCriteriaElement userMatch = null;
         
            // The user is matched on FullName, the same text the User setter stores.
            if ((User != null) && (!ValueUtility.IsEmptyOrNullString(User.FullName)))
                userMatch = new ExactMatchCriteriaElement(UserPropertyName, false, User.FullName);
            else  userMatch = new ExactMatchCriteriaElement(UserPropertyName);
            
                criteriaElements.Add(userMatch);

            // The criteria list always has exactly seven elements, whatever is set.
            PolicyCriteria policyCriteria = new PolicyCriteria(criteriaElements); 
            
            return policyCriteria;
        }

        #endregion

        /// <summary>
        /// Each field is copied from the source only when the source is a WorkOrderPolicy; for any
        /// other type only the base fields are copied.
        /// </summary>
        public override void CopyTo(PolicyComponent sourcePolicy)
        {
            base.CopyTo(sourcePolicy);
            WorkOrderPolicy sourceWorkOrderPolicy = sourcePolicy as WorkOrderPolicy;
            if (sourceWorkOrderPolicy != null)
            {
                Category = sourceWorkOrderPolicy.Category;
                Department = sourceWorkOrderPolicy.Department;
                // Because the Is...Defined setters only ever clear, these lines can only remove a
                // value that the source does not define.
                IsDepartmentDefined = sourceWorkOrderPolicy.IsDepartmentDefined;
                IsPriorityDefined = sourceWorkOrderPolicy.IsPriorityDefined;
                IsTypeDefined = sourceWorkOrderPolicy.IsTypeDefined;
                IsUserDefined = sourceWorkOrderPolicy.IsUserDefined;
                Location = sourceWorkOrderPolicy.Location;
                IsLocationDefined = sourceWorkOrderPolicy.IsLocationDefined;
                Priority = sourceWorkOrderPolicy.Priority;
                SubType = sourceWorkOrderPolicy.SubType;
                Type = sourceWorkOrderPolicy.Type;
                User = sourceWorkOrderPolicy.User;                 
            }
        }
    }
}
