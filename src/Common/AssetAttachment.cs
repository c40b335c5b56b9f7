/*
 * Represents a file attached to an asset, stored under the AssetRepository name, so its URI
 * combines that repository, the parent asset's id and the attachment name. It keeps its own
 * PropertyChanged subscriber list and also passes each subscription on to the base event. Editing
 * goes through the helper that the base constructor creates, and GetInstance lets cloning produce
 * another asset attachment.
 */
using System;
using System.ComponentModel;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Core.BOM.Common
{
	[Serializable(), GenerateDAO(false, "BaseAttachment.hbm.xml")]
	public class AssetAttachment : BaseAttachment, IEditableObject, IBOMObjectWithId
	{
		public const string RepositoryName = "AssetRepository";

		private Asset _parent;

		/// <summary>
		/// This event hides the base event; handlers added here are also added to the base event,
		/// which the base property setters raise.
		/// </summary>
		[NonSerialized] private PropertyChangedEventHandler _propertyChanged;

		public event PropertyChangedEventHandler PropertyChanged
		{
			// Adds the handler to this class's list with a compare-and-swap retry loop, so
			// concurrent subscribers do not overwrite each other, and then to the base event so
			// that the base setters reach it.
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this._propertyChanged;
				PropertyChangedEventHandler changedEventHandler;
				do
				{
					changedEventHandler = propertyChangedEventHandler;
					PropertyChangedEventHandler newEventHandler = (PropertyChangedEventHandler)System.Delegate.Combine(changedEventHandler, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, newEventHandler, changedEventHandler);
				}
				while (propertyChangedEventHandler != changedEventHandler);
				base.PropertyChanged += value;
			}
			// Removal mirrors the add path and takes the handler off both lists.
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this._propertyChanged;
				PropertyChangedEventHandler changedEventHandler;
				do
				{
					changedEventHandler = propertyChangedEventHandler;
					PropertyChangedEventHandler newEventHandler = (PropertyChangedEventHandler)System.Delegate.Remove(changedEventHandler, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, newEventHandler, changedEventHandler);
				}
				while (propertyChangedEventHandler != changedEventHandler);
				base.PropertyChanged -= value;
			}
		}

		public AssetAttachment()
		{
		}

		public virtual Asset Parent
		{
			get
			{
				return _parent;
			}
		}

		public override string Repository
		{
			get { return RepositoryName; }
		}

		public override int AttachmentOwnerId
		{
			// The owner id is read from the parent asset, so the parent must be set before the URI
			// is built.
			get { return _parent.Id; }
		}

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

		public override string ToString()
		{
			return "AssetAttachment:" + Id;
		}

		private void NotifyPropertyChanged(string eventInformation)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}

		/// <summary>
		/// Supplies the blank instance that BaseAttachment.Clone copies fields into.
		/// </summary>
		protected override BaseAttachment GetInstance()
		{
			return new AssetAttachment();
		}
	}
}
