/*
 * An editable info object that holds an Id and one AssetRelationship and raises PropertyChanged
 * when that relationship is replaced by an unequal value. BeginEdit, CancelEdit and EndEdit are
 * handed to an EditableObjectHelper built around this object.
 */
using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	public class AssociatedAssetInfo : IEditableObject, IBOMInfoObjectWithId
	{
		private EditableObjectHelper _editableObjectHelper;
		
		private int _id;
		
		private AssetRelationship _assetRelationship;
		
		/// <summary>
		/// Handlers are not serialized with the object, so they must be attached again after it is
		/// deserialized.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		public AssociatedAssetInfo()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		
		public virtual int Id
		{
			get
			{
				return _id;
			}
		}
		
		public AssetRelationship AssetRelationship
		{
			get
			{
				return _assetRelationship;
			}
			
			set
			{
				// Only an unequal value is stored and announced, so setting the same value twice
				// raises a single event.
				if (!ValueUtility.AreValuesEqual(value, _assetRelationship))
				{
					_assetRelationship = value;
					NotifyPropertyChanged("AssetRelationship");
				}
			}
		}
		
		public override string ToString()
		{
			return "AssociatedAssetInfo:" + this.Id;
		}

		#region Implementation of IEditableObject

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
		
		private void NotifyPropertyChanged(string eventInformation)
		{
			// No event is raised while no handler is attached.
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
	}
}
