/*
 * Keeps a rules policy whose five match settings (to-address, subject, requestor, requestor
 * department, requestor location) become match criteria, plus four further settings it only
 * stores: SendAutoResponse, UseToAddressForNotifications, AssignedTechnicianId and TemplateId. No
 * setting is held in a field of its own. Each one is a named string entry in the inherited
 * Properties collection, and each typed property converts to and from that string on every read
 * and write. Clearing a value removes its entry, so a missing entry means unset. PolicyCriteria,
 * IsDuplicateMatchingCriteria and IsDefaultPolicy all work from the same five match settings.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Rules;
using BrariVan.Utility.Common;

#endregion
namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// Adds no state of its own: every setting below is read from and written to the inherited
    /// Properties collection under the name constants declared next.
    /// </summary>
    [GenerateDAO(false, "Rules\\PolicyComponent.hbm.xml")]
    public class EmailRequestPolicy : RulesPolicy
    {
        /// <summary>
        /// Assigned to Context by the constructor, so every policy built here carries this context.
        /// </summary>
        public const string ContextName = "EmailRequestManagement";

        /// <summary>
        /// These are the keys into Properties. The first five also name the match elements built by
        /// PolicyCriteria, so renaming one changes both the stored key and the criterion name, and
        /// entries saved under the old key are no longer found.
        /// </summary>
        public const string ToAddressPropertyName = "ToAddress";
        public const string SubjectPropertyName = "Subject";
        public const string RequestorPropertyName = "Requestor";
        public const string RequestorDepartmentPropertyName = "RequestorDepartment";
        public const string RequestorLocationPropertyName = "RequestorLocation";
        public const string SendAutoResponsePropertyName = "SendAutoResponse";
        public const string UseToAddressForNotificationsPropertyName = "UseToAddressForNotifications";
        public const string AssignedTechnicianIdPropertyName = "AssignedTechnicianId";
        public const string TemplateIdPropertyName = "TemplateId";

        #region Constructor

        public EmailRequestPolicy()
        {
            IsEnabled = true;
            Context = ContextName;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reports whether a ToAddress entry exists. Assigning false clears it; assigning true does
        /// nothing, because there is no address to create from a flag. The other Is...Defined pairs
        /// below follow the same rule.
        /// </summary>
        public virtual bool IsToAddressDefined
        {
            get { return ToAddress != null; }
            set
            {
                if (!value)
                {
                    ToAddress = null;
                }
            }
        }

        /// <summary>
        /// Stored as the bare address string taken from value.Email.Address. Each read builds a new
        /// EmailMonitorAddressInfo and passes that one stored string as both constructor arguments,
        /// so nothing but the address survives a round trip.
        /// </summary>
        public virtual EmailMonitorAddressInfo ToAddress
        {
            get
            {
                PolicyComponentProperty property = Properties[ToAddressPropertyName];
                if (property == null)
                {
                    return null;
                }
                
                return new EmailMonitorAddressInfo(property.Value, property.Value);
            }
            set
            {
                // There are four cases. No entry plus a value adds an entry; an entry plus null
                // removes it; an entry plus a value overwrites it; no entry plus null does
                // nothing. The Subject, Requestor, RequestorDepartment, RequestorLocation and both
                // id setters follow the same pattern.
                PolicyComponentProperty property = Properties[ToAddressPropertyName];
                if (property == null)
                {
                    if (value != null)
                    {
                        PolicyComponentProperty newProperty = new PolicyComponentProperty(ToAddressPropertyName, value.Email.Address);
                        Properties.Add(newProperty);
                    }
                }
                else
                {
                    if (value == null)
                    {
                        Properties.Remove(property);
                    }
                    else
                    {
                        property.Value = value.Email.Address;
                    }
                }
            }
        }

        public virtual bool IsSubjectDefined
        {
            get { return Subject != null; }
            set
            {
                if (!value)
                {
                    Subject = null;
                }
            }
        }

        /// <summary>
        /// Kept as the full text rather than being reduced to a name or address. PolicyCriteria
        /// hands it to a RegExMatchCriteriaElement, unlike the other match settings.
        /// </summary>
        public virtual string Subject
        {
            get
            {
                PolicyComponentProperty property = Properties[SubjectPropertyName];
                if (property == null)
                {
                    return null;
                }

                return property.Value;
            }
            set
            {
                PolicyComponentProperty property = Properties[SubjectPropertyName];
                if (property == null)
                {
                    if (value != null)
                    {
                        PolicyComponentProperty newProperty = new PolicyComponentProperty(SubjectPropertyName, value);
                        Properties.Add(newProperty);
                    }
                }
                else
                {
                    if (value == null)
                    {
                        Properties.Remove(property);
                    }
                    else
                    {
                        property.Value = value;
                    }
                }
            }
        }

        public virtual bool IsRequestorDefined
        {
            get { return Requestor != null; }
            set
            {
                if (!value)
                {
                    Requestor = null;
                }
            }
        }

        /// <summary>
        /// Only FullName is stored. A read returns a new UserInfo built from that one string, so
        /// other data on the assigned UserInfo is not kept.
        /// </summary>
        public virtual UserInfo Requestor
        {
            get
            {
                PolicyComponentProperty property = Properties[RequestorPropertyName];
                if (property == null)
                {
                    return null;
                }

                return new UserInfo(property.Value);
            }
            set
            {
                PolicyComponentProperty property = Properties[RequestorPropertyName];
                if (property == null)
                {
                    if (value != null)
                    {
                        PolicyComponentProperty newProperty = new PolicyComponentProperty(RequestorPropertyName, value.FullName);
                        Properties.Add(newProperty);
                    }
                }
                else
                {
                    if (value == null)
                    {
                        Properties.Remove(property);
                    }
                    else
                    {
                        property.Value = value.FullName;
                    }
                }
            }
        }

        public virtual bool IsRequestorDepartmentDefined
        {
            get { return RequestorDepartment != null; }
            set
            {
                if (!value)
                {
                    RequestorDepartment = null;
                }
            }
        }

        /// <summary>
        /// Stored by Name and rebuilt as a new DepartmentInfo on each read. RequestorLocation works
        /// the same way with LocationInfo.
        /// </summary>
        public virtual DepartmentInfo RequestorDepartment
        {
            get
            {
                PolicyComponentProperty property = Properties[RequestorDepartmentPropertyName];
                if (property == null)
                {
                    return null;
                }

                return new DepartmentInfo(property.Value);
            }
            set
            {
                PolicyComponentProperty property = Properties[RequestorDepartmentPropertyName];
                if (property == null)
                {
                    if (value != null)
                    {
                        PolicyComponentProperty newProperty = new PolicyComponentProperty(RequestorDepartmentPropertyName, value.Name);
                        Properties.Add(newProperty);
                    }
                }
                else
                {
                    if (value == null)
                    {
                        Properties.Remove(property);
                    }
                    else
                    {
                        property.Value = value.Name;
                    }
                }
            }
        }

        public virtual bool IsRequestorLocationDefined
        {
            get { return RequestorLocation != null; }
            set
            {
                if (!value)
                {
                    RequestorLocation = null;
                }
            }
        }

        public virtual LocationInfo RequestorLocation
        {
            get
            {
                PolicyComponentProperty property = Properties[RequestorLocationPropertyName];
                if (property == null)
                {
                    return null;
                }

                return new LocationInfo(property.Value);
            }
            set
            {
                PolicyComponentProperty property = Properties[RequestorLocationPropertyName];
                if (property == null)
                {
                    if (value != null)
                    {
                        PolicyComponentProperty newProperty = new PolicyComponentProperty(RequestorLocationPropertyName, value.Name);
                        Properties.Add(newProperty);
                    }
                }
                else
                {
                    if (value == null)
                    {
                        Properties.Remove(property);
                    }
                    else
                    {
                        property.Value = value.Name;
                    }
                }
            }
        }

        /// <summary>
        /// A missing entry or a null value reads as false. Otherwise the stored text is lowered and
        /// compared with "true", so "True" and "TRUE" read as true while "yes" or "1" read as
        /// false.
        /// </summary>
        public virtual bool SendAutoResponse
        {
            get 
            { 
                PolicyComponentProperty property = Properties[SendAutoResponsePropertyName];
                if (property == null)
                {
                    return false;
                }
                else
                {
                    if (property.Value == null)
                    {
                        return false;
                    }
                    else
                    {
                        return property.Value.ToLower().Equals("true");
                    }
                }
            }
            // Unlike the nullable settings, this setter never removes the entry. Assigning false
            // writes "false", so after the first assignment the entry always exists.
            set
            {
                PolicyComponentProperty property = Properties[SendAutoResponsePropertyName];
                string setValue = value ? "true" : "false";
                if (property == null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(SendAutoResponsePropertyName, setValue);
                    Properties.Add(newProperty);
                }
                else
                {
                    property.Value = setValue;
                }
            }
        }

        /// <summary>
        /// Follows the same storage rules as SendAutoResponse: read case-insensitively against
        /// "true", written as "true" or "false", and never removed.
        /// </summary>
        public virtual bool UseToAddressForNotifications
        {
            get
            {
                PolicyComponentProperty property = Properties[UseToAddressForNotificationsPropertyName];
                if (property == null)
                {
                    return false;
                }
                else
                {
                    if (property.Value == null)
                    {
                        return false;
                    }
                    else
                    {
                        return property.Value.ToLower().Equals("true");
                    }
                }
            }
            set
            {
                PolicyComponentProperty property = Properties[UseToAddressForNotificationsPropertyName];
                string setValue = value ? "true" : "false";
                if (property == null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(UseToAddressForNotificationsPropertyName, setValue);
                    Properties.Add(newProperty);
                }
                else
                {
                    property.Value = setValue;
                }
            }
        }

        /// <summary>
        /// A missing entry reads as null. A present entry is parsed with int.TryParse; when parsing
        /// fails the out value is 0 and that is returned, so "abc" or an empty string reads as 0,
        /// not null.
        /// </summary>
        public virtual int? AssignedTechnicianId
        {
            get
            {
                PolicyComponentProperty property = Properties[AssignedTechnicianIdPropertyName];
                if (property == null)
                {
                    return null;
                }

                int id;
                int.TryParse(property.Value, out id);
                return id;
            }
            // Stored as value.ToString(), so 42 becomes "42"; null removes the entry.
            set
            {
                PolicyComponentProperty property = Properties[AssignedTechnicianIdPropertyName];
                if (property == null)
                {
                    if (value != null)
                    {
                        PolicyComponentProperty newProperty = new PolicyComponentProperty(AssignedTechnicianIdPropertyName, value.ToString());
                        Properties.Add(newProperty);
                    }
                }
                else
                {
                    if (value == null)
                    {
                        Properties.Remove(property);
                    }
                    else
                    {
                        property.Value = value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same storage and parsing rules as AssignedTechnicianId.
        /// </summary>
        public virtual int? TemplateId
        {
            get
            {
                PolicyComponentProperty property = Properties[TemplateIdPropertyName];
                if (property == null)
                {
                    return null;
                }

                int id;
                int.TryParse(property.Value, out id);
                return id;
            }
            set
            {
                PolicyComponentProperty property = Properties[TemplateIdPropertyName];
                if (property == null)
                {
                    if (value != null)
                    {
                        PolicyComponentProperty newProperty = new PolicyComponentProperty(TemplateIdPropertyName, value.ToString());
                        Properties.Add(newProperty);
                    }
                }
                else
                {
                    if (value == null)
                    {
                        Properties.Remove(property);
                    }
                    else
                    {
                        property.Value = value.ToString();
                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true only when the other policy is non-null, has a different Id, and equals this
        /// one on all five match settings. The four stored-only settings are not compared. Because
        /// the getters build new objects on each read, the result depends on how
        /// ValueUtility.AreValuesEqual compares those instances; a setting unset on both sides is
        /// null on both.
        /// </summary>
        public bool IsDuplicateMatchingCriteria(EmailRequestPolicy emailRequestPolicy)
        {
            bool returnValue = false;

            if (emailRequestPolicy != null)
            {
                // A policy compared with itself, or with any instance carrying the same Id, is
                // never reported as a duplicate.
                if (emailRequestPolicy.Id != this.Id)
                {
                    returnValue =
                        ValueUtility.AreValuesEqual(emailRequestPolicy.ToAddress, this.ToAddress) &&
                        ValueUtility.AreValuesEqual(emailRequestPolicy.Subject, this.Subject) &&
                        ValueUtility.AreValuesEqual(emailRequestPolicy.Requestor, this.Requestor) &&
                        ValueUtility.AreValuesEqual(emailRequestPolicy.RequestorDepartment, this.RequestorDepartment) &&
                        ValueUtility.AreValuesEqual(emailRequestPolicy.RequestorLocation, this.RequestorLocation)
                        ;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns true for a policy with a nonzero Id whose five match settings are all unset, so
        /// its PolicyCriteria uses only the name-only element constructors. A policy with Id 0 is
        /// never the default, however empty it is.
        /// </summary>
        public bool IsDefaultPolicy()
        {
            return Id != 0 &&
                this.ToAddress == null &&
                this.Subject == null &&
                this.Requestor == null &&
                this.RequestorDepartment == null &&
                this.RequestorLocation == null;
        }

        /// <summary>
        /// Identity is the Id alone and setting values are ignored, so two policies with the same
        /// Id, such as two with Id 0, compare equal. GetHashCode uses the same Id, which keeps the
        /// pair consistent in hash-based collections.
        /// </summary>
        public override bool Equals(object obj)
        {
            EmailRequestPolicy emailRequestPolicy = obj as EmailRequestPolicy;
            if (emailRequestPolicy == null)
            {
                return false;
            }

            return this.Id.Equals(emailRequestPolicy.Id);
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        public override string ToString()
        {
            return "EmailRequestPolicy:" + this.Id;
        }

        /// <summary>
        /// Copies from the given policy into this one, base state first. When the argument is not
        /// an EmailRequestPolicy, only the base copy happens. Every assignment goes through the
        /// setters, so a setting unset in the source removes the matching entry here, while the two
        /// boolean flags are always written and so always end up present.
        /// </summary>
        public override void CopyTo(PolicyComponent sourcePolicy)
        {
            base.CopyTo(sourcePolicy);

            EmailRequestPolicy emailRequestPolicy = sourcePolicy as EmailRequestPolicy;
            if (emailRequestPolicy != null)
            {
                this.ToAddress = emailRequestPolicy.ToAddress;
                this.Subject = emailRequestPolicy.Subject;
                this.Requestor = emailRequestPolicy.Requestor;
                this.RequestorDepartment = emailRequestPolicy.RequestorDepartment;
                this.RequestorLocation = emailRequestPolicy.RequestorLocation;
                this.IsToAddressDefined = emailRequestPolicy.IsToAddressDefined;
                this.IsSubjectDefined = emailRequestPolicy.IsSubjectDefined;
                this.IsRequestorDefined = emailRequestPolicy.IsRequestorDefined;
                this.IsRequestorDepartmentDefined = emailRequestPolicy.IsRequestorDepartmentDefined;
                this.IsRequestorLocationDefined = emailRequestPolicy.IsRequestorLocationDefined;
                this.SendAutoResponse = emailRequestPolicy.SendAutoResponse;
                this.UseToAddressForNotifications = emailRequestPolicy.UseToAddressForNotifications;
                this.AssignedTechnicianId = emailRequestPolicy.AssignedTechnicianId;
                this.TemplateId = emailRequestPolicy.TemplateId;
            }
        }

        #endregion

        /// <summary>
        /// Builds a new PolicyCriteria on every read, always with five elements in fixed order:
        /// location, department, requestor, subject, to-address. A setting that is null or whose
        /// text is null or empty gets an element made from the property name alone. Otherwise the
        /// element gets the name, false and the stored text. Location, department and requestor use
        /// ExactMatchCriteriaElement, subject uses RegExMatchCriteriaElement, and to-address uses
        /// EmailAddressMatchCriteriaElement.
        /// </summary>
        public override PolicyCriteria PolicyCriteria
        {
            get
            {
                IList<MatchCriteriaElement> childMatchCriteria = new List<MatchCriteriaElement>();

                MatchCriteriaElement inputLocation = null;
                // A location whose Name is null or empty is treated like no location at all and
                // gets the name-only element. Each getter call here builds a fresh LocationInfo.
                if ((RequestorLocation == null) || (ValueUtility.IsEmptyOrNullString(RequestorLocation.Name)))
                {
                    inputLocation = new ExactMatchCriteriaElement(RequestorLocationPropertyName);
                }
                else
                {
                    inputLocation = new ExactMatchCriteriaElement(RequestorLocationPropertyName, false, RequestorLocation.Name);
                }
                childMatchCriteria.Add(inputLocation);

                MatchCriteriaElement inputDepartment = null;
                if ((RequestorDepartment == null) || (ValueUtility.IsEmptyOrNullString(RequestorDepartment.Name)))
                {
                    inputDepartment = new ExactMatchCriteriaElement(RequestorDepartmentPropertyName);
                }
                else
                {
                    inputDepartment = new ExactMatchCriteriaElement(RequestorDepartmentPropertyName, false, RequestorDepartment.Name);
                }
                childMatchCriteria.Add(inputDepartment);

                MatchCriteriaElement inputRequestor = null;
                if ((Requestor == null) || (ValueUtility.IsEmptyOrNullString(Requestor.FullName)))
                {
                    inputRequestor = new ExactMatchCriteriaElement(RequestorPropertyName);
                }
                else
                {
                    inputRequestor = new ExactMatchCriteriaElement(RequestorPropertyName, false, Requestor.FullName);
                }
                childMatchCriteria.Add(inputRequestor);

                MatchCriteriaElement inputSubject = null;
                // Subject is tested directly as a string, so an empty subject entry takes the same
                // branch as a missing one.
                if (ValueUtility.IsEmptyOrNullString(Subject))
                {
                    inputSubject = new RegExMatchCriteriaElement(SubjectPropertyName);
                }
                else
                {
                    inputSubject = new RegExMatchCriteriaElement(SubjectPropertyName, false, Subject);
                }
                childMatchCriteria.Add(inputSubject);

                MatchCriteriaElement inputToAddress = null;
                // The address is read through Email.Address of a freshly built
                // EmailMonitorAddressInfo, the same text the setter stored.
                if ((ToAddress == null) || (ValueUtility.IsEmptyOrNullString(ToAddress.Email.Address)))
                {
                    inputToAddress = new EmailAddressMatchCriteriaElement(ToAddressPropertyName);
                }
                else
                {
                    inputToAddress = new EmailAddressMatchCriteriaElement(ToAddressPropertyName, false, ToAddress.Email.Address);
                }
                childMatchCriteria.Add(inputToAddress);

                return new PolicyCriteria(childMatchCriteria);
            }
        }
    }
}
