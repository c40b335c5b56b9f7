/*
 * Declares the help desk's assignment types. Assignment is a WorkOrder with a parent incident id,
 * and AssignmentInfo is a WorkOrderInfo with the same id and its own change event. Each gets a
 * public BindingCollection whose list-taking constructors wrap the list in a matching internal
 * BOMCollection subclass. Assignment forwards the IEditableObject calls to an edit helper it
 * inherits, and its GetNewInstance override returns an Assignment rather than a plain WorkOrder.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
	#region declaration
	[Serializable]
	
	public class AssignmentCollection 
		: BindingCollection<Assignment>
	{
		#region constructors
		
		public AssignmentCollection() : base() {}
		
		/// <summary>
		/// Wraps the given list in the internal collection; the overloads pass a capacity limit, or
		/// a source object and field name, straight through.
		/// </summary>
		public AssignmentCollection(IList l) : base(new BaseAssignmentCollection(l)) {}
		
		public AssignmentCollection(IList l, int maxCapacity) : base(new BaseAssignmentCollection(l, maxCapacity)) {}
		
		public AssignmentCollection(IList l, Object source, String targetFieldName) : base(new BaseAssignmentCollection(l, source, targetFieldName)) {}
		
		#endregion constructors
	}
	
	[Serializable]
	internal class BaseAssignmentCollection : BOMCollection<Assignment>
	{
		#region constructors
		
		internal BaseAssignmentCollection() : base() {}
		
		internal BaseAssignmentCollection(IList l) : base(l) {}
		
		internal BaseAssignmentCollection(IList l, int maxCapacity) : base(l, maxCapacity) {}
		
		internal BaseAssignmentCollection(IList l, Object source, String targetFieldName) : base(l, source, targetFieldName) {}
		#endregion constructors
	}

	[Serializable]
	
	public class AssignmentInfoCollection 
		: BindingCollection<AssignmentInfo>
	{
		#region constructors
		
		public AssignmentInfoCollection() : base() {}
		
		public AssignmentInfoCollection(IList l) : base(new BaseAssignmentInfoCollection(l)) {}
		
		public AssignmentInfoCollection(IList l, int maxCapacity) : base(new BaseAssignmentInfoCollection(l, maxCapacity)) {}
		
		public AssignmentInfoCollection(IList l, Object source, String targetFieldName) : base(new BaseAssignmentInfoCollection(l, source, targetFieldName)) {}
		
		#endregion constructors
	}
	
	[Serializable]
	internal class BaseAssignmentInfoCollection : BOMCollection<AssignmentInfo>
	{
		#region constructors
		
		internal BaseAssignmentInfoCollection() : base() {}
		
		internal BaseAssignmentInfoCollection(IList l) : base(l) {}
		
		internal BaseAssignmentInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity) {}
		
		internal BaseAssignmentInfoCollection(IList l, Object source, String targetFieldName) : base(l, source, targetFieldName) {}
		#endregion constructors
	}
	#endregion declaration

	#region implementation
	[Serializable]
	[GenerateDAO(true, "WorkOrder.hbm.xml")]
	public class Assignment : WorkOrder, IEditableObject
	{
		
		#region member variables
		private int _parentIncidentId;
		#endregion member variables
		#region constructors

		public Assignment() {}
		#endregion constructors


		#region new interface
		#region properties
		/// <summary>
		/// Plain field access that raises no change notification.
		/// </summary>
		public virtual int ParentIncidentId
		{
			get { return _parentIncidentId;	}
			set { _parentIncidentId = value; }
		}
		#endregion properties

		#region methods
		#region IEditableObject Members
		/// <summary>
		/// BeginEdit, CancelEdit and EndEdit only forward to the inherited _editableObjectHelper;
		/// this class keeps no edit state of its own.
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
		#region ToString
		public override string ToString()
		{
			// Identifies the object by type name and Id, e.g. "Assignment:42".
			return "Assignment:" + Id;
		}
		#endregion ToString


		#region IManagedListObject Members
		/// <summary>
		/// Overrides the WorkOrder factory method, so a new instance obtained through it is an
		/// Assignment.
		/// </summary>
		protected override BOM.HelpDesk.WorkOrder GetNewInstance()
		{
			return new BOM.HelpDesk.Assignment();
		}
		#endregion IManagedListObject Members
		#endregion methods
		#endregion new interface
	}
	[Serializable]
	public class AssignmentInfo : WorkOrderInfo
	{
		
		#region member variables
		/// <summary>
		/// Not serialized, so a deserialized copy starts with no subscribers.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler onPropertyChanged;

		public event PropertyChangedEventHandler PropertyChanged
		{
			// Lock-free add: read the handler, build the combined delegate, and swap it in only if
			// the field still holds what was read. If another thread changed it in the meantime,
			// CompareExchange returns the newer value and the loop retries with it.
			add
			{
				PropertyChangedEventHandler original;
				PropertyChangedEventHandler current = onPropertyChanged;
				do
				{
					original = current;
					PropertyChangedEventHandler desired = System.Delegate.Combine(original, value) as PropertyChangedEventHandler;
					current = System.Threading.Interlocked.CompareExchange(ref onPropertyChanged, desired, original);
				} while (current != original);
			}
			// Same retry loop as add, using Delegate.Remove; removing the last handler leaves the
			// field null.
			remove
			{
				PropertyChangedEventHandler original;
				PropertyChangedEventHandler current = onPropertyChanged;
				do
				{
					original = current;
					PropertyChangedEventHandler desired = System.Delegate.Remove(original, value) as PropertyChangedEventHandler;
					current = System.Threading.Interlocked.CompareExchange(ref onPropertyChanged, desired, original);
				} while (current != original);
			}
		}

		private int _parentIncidentId;
		#endregion member variables
		#region constructors

		public AssignmentInfo() {}
		/// <summary>
		/// Passes the summary to the WorkOrderInfo constructor.
		/// </summary>
		public AssignmentInfo(string summary) : base(summary) {}
		#endregion constructors


		#region new interface
		#region properties
	
			
		/// <summary>
		/// Like Assignment.ParentIncidentId, this is stored without raising PropertyChanged.
		/// </summary>
		public virtual int ParentIncidentId
		{
			get { return _parentIncidentId;	}
			set { _parentIncidentId = value; }
		}
		#endregion properties

		#region methods
		#region ToString
		public override string ToString()
		{
			return "AssignmentInfo:" + Id;
		}
		#endregion ToString


		#region NotifyPropertyChanged
		private void NotifyPropertyChanged(String eventInformation)
		{
			// Does nothing when no handler is attached; otherwise raises PropertyChanged with this
			// object as sender and the given property name.
			if (onPropertyChanged != null)
			{
				onPropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion 
		#endregion methods
		#endregion new interface
	}

	#endregion
}
