/*
 * Matches an input email address against a stored value that may list several addresses separated
 * by ';', ignoring case and accepting either an entry's parsed address or its raw text; duplicate
 * checks use the same comparison.
 */
using System;
using System.Net.Mail;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Core.BOM.Rules
{
	public class EmailAddressMatchCriteriaElement : MatchCriteriaElement
	{
		/// <summary>
		/// Holds one or more entries separated by ';'; matching casts it to string, so it must be a
		/// string or null.
		/// </summary>
		private IComparable _value;

        public IComparable Value { get { return _value; } }

        public EmailAddressMatchCriteriaElement(string name) : base(name, true) 
        {
        }

		public EmailAddressMatchCriteriaElement(string name, bool enableWildCard, IComparable value) : base(name, enableWildCard)
		{
			_value = value;
		}

		public override bool IsDuplicate(MatchCriteriaElement matchAgainst)
		{
			return IsNonWildCardMatch(matchAgainst);
		}

		protected override bool IsNonWildCardMatch(MatchCriteriaElement matchAgainst)
		{
			EmailAddressMatchCriteriaElement emailAddressElementAgainst = (EmailAddressMatchCriteriaElement)matchAgainst;
			bool isMatch = false;

			// Both null counts as a match, while exactly one null, handled next, never matches.
			if (emailAddressElementAgainst.Value == null && _value == null)
			{
				isMatch = true;
			}
			else if (emailAddressElementAgainst.Value == null || _value == null)
			{
				isMatch = false;
			}
			else
			{
			    var inputEmailAddress = (string)emailAddressElementAgainst.Value;

			    // Entries are not trimmed, so text around each ';' stays part of the entry; a
			    // trailing ';' gives an empty entry, which MailAddress rejects, so that entry only
			    // matches an empty input.
			    var senderEmailAddresses = ((string)_value).Split(';');

				// Match exact string OR match against the parsed address
				// Match against any one of the supplied email addresses, separated by ';'
				foreach(var senderEmailAddress in senderEmailAddresses)
				{
				    try
                    {
                        var emailAddress = new MailAddress(senderEmailAddress);
                        // For an entry written as a display name plus an angle-bracketed address,
                        // the input may equal either the bare address or the whole entry text.
                        isMatch = (string.Compare(inputEmailAddress, emailAddress.Address, true) == 0) || (string.Compare(inputEmailAddress, senderEmailAddress, true) == 0);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("Error parsing email address [{0}]:{1}: Performing exact string match against: [{2}]", senderEmailAddress, e.Message, inputEmailAddress);

                        isMatch = (string.Compare(inputEmailAddress, senderEmailAddress, true) == 0);
                    }

				    if (isMatch)
                    {
                        break;
                    }
				}
			}

			return isMatch;
		}

		#region ICloneable Members

		public override object Clone()
		{
			return Clone(true);
		}

		public override object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}

		public override object Clone(bool deepClone, bool clearId)
		{
			EmailAddressMatchCriteriaElement cloned = new EmailAddressMatchCriteriaElement(this.Name, this.EnableWildCard, this.Value);

			return cloned;
		}

		#endregion
	}
}
