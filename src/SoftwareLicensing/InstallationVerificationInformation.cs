/*
 * Exposes a container object's installation verification files and programs as bindable
 * collections, reaching the container's fields by name. Each property first asks LazyLoaderHelper
 * to load the named collection on the container, then wraps the mapped field's list once and
 * caches that wrapper. Both wrappers get the container as owner and "_title" as target field name.
 */
using System;
using System.Collections;
using System.ComponentModel;

using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	public class InstallationVerificationInformation : INotifyPropertyChanged
	{
		private LazyLoaderHelper _helper;
		private object _container;
		
		private MappedFieldHelper _associatedFilesHelper;
		private MappedFieldHelper _associatedProgramsHelper;
		
		private AssociatedFileCollection _associatedFilesCollection;
		private AssociatedProgramCollection _associatedProgramsCollection;
		
		/// <summary>
		/// Handlers are not serialized with the object.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		public InstallationVerificationInformation(object container)
		{
			this._container = container;
			this._helper = new LazyLoaderHelper(container);
			
			// These names must match fields on the container, and they are the same names passed
			// to LoadCollection below.
			_associatedFilesHelper = new MappedFieldHelper(container, "_installationVerificationAssociatedFiles");
			_associatedProgramsHelper = new MappedFieldHelper(container, "_installationVerificationAssociatedPrograms");
		}
		
		public virtual AssociatedFileCollection AssociatedFiles
		{
			get
			{
				// The load call runs on every read, before the cache check, so the list is loaded
				// before the wrapper is first built.
				_helper.LoadCollection("_installationVerificationAssociatedFiles", _container);
				
				if (_associatedFilesCollection == null)
				{
					// Built only on first access, wrapping whatever list the mapped field holds at
					// that moment; later reads return the same wrapper.
					_associatedFilesCollection = new AssociatedFileCollection((IList)_associatedFilesHelper.Value, _container, "_title");
				}
				
				return _associatedFilesCollection;
			}
		}
		
		public virtual AssociatedProgramCollection AssociatedPrograms
		{
			get
			{
				_helper.LoadCollection("_installationVerificationAssociatedPrograms", _container);

				if (_associatedProgramsCollection == null)
				{
					_associatedProgramsCollection = new AssociatedProgramCollection((IList)_associatedProgramsHelper.Value, _container, "_title");
				}
				
				return _associatedProgramsCollection;
			}
		}
		
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
	}
}
