/*
 * Holds one system log entry: a context, an event type, a metadata id with up to nine substitution
 * strings, an optional details part with its own metadata id and nine strings, and a creation time
 * kept in UTC. Setters raise PropertyChanged only when ValueUtility.AreValuesEqual reports a
 * different value. Each substitution collection is created on first access and receives this
 * object plus the name prefix of one group of nine fields, so those field names and the count
 * passed must stay in step. Equals and GetHashCode look at the Id alone.
 */
using System;
using System.ComponentModel;

using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.SystemLog
{
	[Serializable()]
	[GenerateDAO(false)]
	public class SystemLogMessage : IBOMObjectWithId, IIdentifiable<int>
	{
		/// <summary>
		/// Only read in this class; no member here assigns it, so a new message reports Id 0.
		/// </summary>
		int _id;
		Context _context;
		EventType _eventType;
		int _metadataId;
		int? _detailsMetadataId;
		string _details;
		SubstitutionValueCollection _substitutionValues;
		SubstitutionValueCollection _detailsSubstitutionValues;

		string _stringParameter1,
			_stringParameter2,
			_stringParameter3,
			_stringParameter4,
			_stringParameter5,
			_stringParameter6,
			_stringParameter7,
			_stringParameter8,
			_stringParameter9,

			_detailsStringParameter1,
			_detailsStringParameter2,
			_detailsStringParameter3,
			_detailsStringParameter4,
			_detailsStringParameter5,
			_detailsStringParameter6,
			_detailsStringParameter7,
			_detailsStringParameter8,
			_detailsStringParameter9;

		/// <summary>
		/// Set once per instance at construction as UTC; the CreateDate getter converts it back to
		/// local time on each read.
		/// </summary>
		DateTime _createDate = DateTime.Now.ToUniversalTime();


		/// <summary>
		/// Handlers are left out of serialization, so a deserialized message starts with no
		/// subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Length limit handed to both substitution collections and returned by MaxParameterLength.
		/// </summary>
		int maxParameterLength = 2000;

		public SystemLogMessage() : base()
		{
		}


		public virtual int Id
		{
			get
			{
				return _id;
			}
		}

		public Context Context
		{
			get
			{
				return _context;
			}
			set
			{
				if (! ValueUtility.AreValuesEqual(value, _context))
				{
					_context = value;
					NotifyPropertyChanged("Context");
				}
			}
		}

		public EventType EventType
		{
			get
			{
				return _eventType;
			}
			set
			{
				if (! ValueUtility.AreValuesEqual(value, _eventType))
				{
					_eventType = value;
					NotifyPropertyChanged("EventType");
				}
			}
		}

		/// <summary>
		/// Example: in a zone at UTC+2, setting 14:00 local stores 12:00 UTC, and reading returns
		/// 14:00 again.
		/// </summary>
		public DateTime CreateDate
		{
			get
			{
				return _createDate.ToLocalTime();
			}
			set
			{
				// Compares the incoming value with the stored UTC field read back in local time, so
				// setting the same instant again does not count as a change.
				if (! ValueUtility.AreValuesEqual(value, CreateDate))
				{
					_createDate = value.ToUniversalTime();
					NotifyPropertyChanged("CreateDate");
				}
			}
		}

		public int MetadataId
		{
			get
			{
				return _metadataId;
			}
			set
			{
				if (! ValueUtility.AreValuesEqual(value, _metadataId))
				{
					_metadataId = value;
					NotifyPropertyChanged("MetadataId");
				}
			}
		}

		public int? DetailsMetadataId
		{
			get
			{
				return _detailsMetadataId;
			}
			set
			{
				if (! ValueUtility.AreValuesEqual(value, _detailsMetadataId))
				{
					_detailsMetadataId = value;
					NotifyPropertyChanged("DetailsMetadataId");
				}
			}
		}

		public string Details
		{
			get
			{
				return _details;
			}
			set
			{
				if (! ValueUtility.AreValuesEqual(value, _details))
				{
					// An empty string is stored as null, so an empty input and a null input leave
					// the field in the same state.
					_details = (value == string.Empty ? null : value);
					NotifyPropertyChanged("Details");
				}
			}
		}

		public SubstitutionValueCollection SubstitutionValues
		{
			get
			{
				if (_substitutionValues == null)
				{
					// Created on first access and then cached; the prefix names the nine
					// _stringParameter fields above, and the count 9 must match how many of them
					// exist.
					_substitutionValues = new SubstitutionValueCollection(this, "_stringParameter", 9, maxParameterLength);
				}
				return _substitutionValues;
			}
		}

		public SubstitutionValueCollection DetailsSubstitutionValues
		{
			get
			{
				if (_detailsSubstitutionValues == null)
				{
					// Works like SubstitutionValues but over the _detailsStringParameter group, so
					// the message text and the details text have separate parameter sets.
					_detailsSubstitutionValues = new SubstitutionValueCollection(this, "_detailsStringParameter", 9, maxParameterLength);
				}
				return _detailsSubstitutionValues;
			}
		}

		/// <summary>
		/// Read-only views of the stored parameter fields for subclasses; nothing in this class
		/// assigns these fields directly.
		/// </summary>
		protected virtual string StringParameter1
		{
			get
			{
				return _stringParameter1;
			}
		}

		protected virtual string StringParameter2
		{
			get
			{
				return _stringParameter2;
			}
		}

		protected virtual string StringParameter3
		{
			get
			{
				return _stringParameter3;
			}
		}

		protected virtual string StringParameter4
		{
			get
			{
				return _stringParameter4;
			}
		}

		protected virtual string StringParameter5
		{
			get
			{
				return _stringParameter5;
			}
		}

		protected virtual string StringParameter6
		{
			get
			{
				return _stringParameter6;
			}
		}

		protected virtual string StringParameter7
		{
			get
			{
				return _stringParameter7;
			}
		}

		protected virtual string StringParameter8
		{
			get
			{
				return _stringParameter8;
			}
		}

		protected virtual string StringParameter9
		{
			get
			{
				return _stringParameter9;
			}
		}


		protected virtual string DetailsStringParameter1
		{
			get
			{
				return _detailsStringParameter1;
			}
		}


		protected virtual string DetailsStringParameter2
		{
			get
			{
				return _detailsStringParameter2;
			}
		}

		protected virtual string DetailsStringParameter3
		{
			get
			{
				return _detailsStringParameter3;
			}
		}


		protected virtual string DetailsStringParameter4
		{
			get
			{
				return _detailsStringParameter4;
			}
		}


		protected virtual string DetailsStringParameter5
		{
			get
			{
				return _detailsStringParameter5;
			}
		}


		protected virtual string DetailsStringParameter6
		{
			get
			{
				return _detailsStringParameter6;
			}
		}


		protected virtual string DetailsStringParameter7
		{
			get
			{
				return _detailsStringParameter7;
			}
		}

		protected virtual string DetailsStringParameter8
		{
			get
			{
				return _detailsStringParameter8;
			}
		}

		protected virtual string DetailsStringParameter9
		{
			get
			{
				return _detailsStringParameter9;
			}
		}

		/// <summary>
		/// Returns the same limit that was passed to both collections, 2000 as initialised here.
		/// </summary>
		protected virtual int MaxParameterLength
		{
			get
			{
				return maxParameterLength;
			}
		}

		public override string ToString()
		{
			return "SystemLogMessage:" + Id;
		}

		/// <summary>
		/// Two messages are equal when their Id values match, whatever their other fields hold, so
		/// two messages that both still report Id 0 compare equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			SystemLogMessage slm = obj as SystemLogMessage;
			if (slm == null) return false;
			if (slm.Id != this.Id)
				return false;
			return true;
		}


		public override int GetHashCode()
		{
            // Uses Id alone so the hash agrees with Equals.
            return Id.GetHashCode();
		}

		/// <summary>
		/// The null check skips raising when no handler is attached, which is the state after
		/// construction or deserialization.
		/// </summary>
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
	}
}
