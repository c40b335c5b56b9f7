/*
 * Defines the incident-template summary type with its binding collection, and the full incident
 * template. The collection clones by copying its inner collection's capacity and owner settings,
 * then appending a clone of each item. The summary re-raises each PropertyChanged from its base as
 * its own event, with itself as sender. It subscribes in each constructor and again after
 * deserialization, and it equals any other summary with the same Id.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.Serialization;
    	using BrariVan.Core.DataAccess;

	#region IncidentTemplateInfoCollection (generated)

	[Serializable]
	public class IncidentTemplateInfoCollection : BindingCollection<IncidentTemplateInfo>, IClonableCollection
	{
		public IncidentTemplateInfoCollection() : base()
		{ }

		public IncidentTemplateInfoCollection(IList l) : base(new BaseIncidentTemplateInfoCollection ( l ))
		{ }

		public IncidentTemplateInfoCollection(IList l, int maxCapacity) : base(new BaseIncidentTemplateInfoCollection ( l, maxCapacity ))
		{ }

		public IncidentTemplateInfoCollection(IList l, object source, string targetFieldName) : base(new BaseIncidentTemplateInfoCollection ( l, source, targetFieldName ))
		{ }

		#region ICloneable Members

		public object Clone()
		{
			return Clone(true);
		}

		/// <summary>
		/// Clone() calls this with true. Settings are copied before items are added, and each item
		/// is cloned with the same flag.
		/// </summary>
		public object Clone(bool deepClone)
		{
			IncidentTemplateInfoCollection collection  = new IncidentTemplateInfoCollection();

			collection._bomCollection._maxCapacity = _bomCollection._maxCapacity;
			collection._bomCollection._source = _bomCollection._source;
			collection._bomCollection._targetFieldName = _bomCollection._targetFieldName;
			
			foreach (IncidentTemplateInfo item in this)
			{
				collection.Add((IncidentTemplateInfo) item.Clone(deepClone));
			}

 			return collection;
		}

		#endregion

		#region Implementation of INullRepresentable

		/// <summary>
		/// The key string is passed to the constructor that takes a summary.
		/// </summary>
		public override object GetNullRepresentation(string keyString)
		{
			IncidentTemplateInfo obj = new IncidentTemplateInfo(keyString);
			
			return obj;
		}

		#endregion
	}

	[Serializable]
	internal class BaseIncidentTemplateInfoCollection : BOMCollection<IncidentTemplateInfo>
	{
		#region Constructors

		internal BaseIncidentTemplateInfoCollection()
		{ }

		internal BaseIncidentTemplateInfoCollection(IList l): base(l)
		{ }
		
		internal BaseIncidentTemplateInfoCollection(IList l, int maxCapacity) : base( l, maxCapacity)
		{ } 
		
		internal BaseIncidentTemplateInfoCollection(IList l, object source, string targetFieldName) : base( l, source, targetFieldName )
		{ } 

		#endregion
	}

	#endregion

	#region IncidentTemplate (generated)

	[Serializable]
	[GenerateDAO(true, "WorkOrder.hbm.xml")]
	public class IncidentTemplate : WorkOrderTemplate, IEditableObject
	{
		#region Constructor

		public IncidentTemplate()
		{ }

		#endregion

		#region IEditableObject Members

		/// <summary>
		/// Each of these three calls is passed straight to the inherited _editableObjectHelper.
		/// </summary>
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

		#region Object overrides

		public override string ToString()
		{
			return "IncidentTemplate:" + Id;
		}

		#endregion

		/// <summary>
		/// Gives the base class an IncidentTemplate whenever it asks for a new template instance.
		/// </summary>
		protected override WorkOrderTemplate GetNewTemplateInstance()
		{
			return new IncidentTemplate();
		}

		#region Implementation of ICloneable

		public override object Clone ( bool deepClone, bool clearId )
		{
			// The as cast yields null if the base clone is not an IncidentTemplate.
			IncidentTemplate obj = base.Clone ( deepClone, clearId ) as IncidentTemplate;

			return obj;
		}

		#endregion
	}

	#endregion

	#region IncidentTemplateInfo (generated)

	[Serializable]
	public class IncidentTemplateInfo : WorkOrderTemplateInfo, IComboBoxObject
	{
		/// <summary>
		/// Hides the base event of the same name; base events are forwarded into it. NonSerialized
		/// keeps subscribers out of the serialized data.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#region Constructor

		public IncidentTemplateInfo()
        {
			base.PropertyChanged += OnBasePropertyChanged;
        }
             
		public IncidentTemplateInfo(string summary)
			: base(summary)
        {
			base.PropertyChanged += OnBasePropertyChanged;
        }

		#endregion

		#region Object override

		public override string ToString()
		{
			return "IncidentTemplateInfo:" + Id;
		}

		public override bool Equals(object obj)
		{
		    // Equality rests on Id alone, so two summaries with Id 5 are equal even if their text
		    // differs. GetHashCode also uses Id, so hashed collections agree.
		    return (obj != null && obj is IncidentTemplateInfo && this.Id == ((IncidentTemplateInfo) obj).Id);
		}

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        #endregion

		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}

		/// <summary>
		/// The forwarded event keeps the property name but reports this object as sender.
		/// </summary>
		private void OnBasePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged(e.PropertyName);
		}

		[OnDeserialized]
		private void OnDeserializedResubscribe(StreamingContext context)
		{
			// Constructors do not run during deserialization, so the forward link is set again
			// here. Removing it first keeps one subscription if one already exists.
			base.PropertyChanged -= OnBasePropertyChanged;
			base.PropertyChanged += OnBasePropertyChanged;
		}

		#region ICloneable Members

		public override object Clone( bool deepClone, bool clearId )
		{
			IncidentTemplateInfo obj = new IncidentTemplateInfo ();

			// Only these fields are copied, so handlers on the original's event are not carried
			// over. The new instance's constructor sets up its own forwarding.
			if (!clearId) obj._id = this._id;
			obj._identifier = this._identifier;
			obj._status = this._status;
			obj._summary = this._summary;
			obj._lockedBy = this._lockedBy;
			obj.TemplateName = this.TemplateName;

			return obj;
		}

    	#endregion
	}

	#endregion
}
