using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// Represents a collection of WorkOrderNote objects.
	/// </summary>
	[Serializable]
	public class WorkOrderNoteCollection : BindingCollection<WorkOrderNote>
	{
		#region Constructors
		
		/// <summary>
		/// Creates a new, empty instance of the WorkOrderNoteCollection class.
		/// </summary>
		public WorkOrderNoteCollection() { }
		
		/// <summary>
		/// Creates a new instance of WorkOrderNoteCollection class with the specified <see cref="IList"/>.
		/// </summary>
		/// <param name="l">The System.Collections.IList whose values are to be used to populate the WorkOrderNoteCollection.</param>
		public WorkOrderNoteCollection(IList l) : base(new BaseWorkOrderNoteCollection(l)) { }
		
		/// <summary>
		/// Initializes a new instance of the WorkOrderNoteCollection class
		/// that is empty and has the specified maximum capacity.
		/// </summary>
		/// <param name="l">The System.Collections.IList whose values are to be used to populate the WorkOrderNoteCollection.</param>
		/// <param name="maxCapacity">The maximum number of items that the BaseWorkOrderNoteCollection can contain.  If this value is 0, the BaseWorkOrderNoteCollection can contain an unlimited number of items.  If this value is >0, the BaseWorkOrderNoteCollection can contain at most this many items.</param>
		public WorkOrderNoteCollection(IList l, int maxCapacity) : base(new BaseWorkOrderNoteCollection(l, maxCapacity)) { }

		/// <summary>
		/// Initializes a new instance of the WorkOrderNoteCollection class with the given System.Collections.IList
		/// and configures it to use the given System.Object as the source system of record for the collection,
		/// and update the given target field on the source system of record to be this collection.
		/// </summary>
		/// <param name="l">The System.Collections.IList whose values are to be used to populate the WorkOrderNoteCollection.</param>
		/// <param name="source">The System.Object to be used as the source system of record for the collection.</param>
		/// <param name="targetFieldName">The System.String representing the name of the field on the source system of record to be updated with this collection.</param>
		public WorkOrderNoteCollection(IList l, object source, string targetFieldName) : base(new BaseWorkOrderNoteCollection(l, source, targetFieldName)) { }

		#endregion

		/// <summary>
		/// Backing lists for the lazily created child collections below. Each child view is built
		/// over its own list, so a child collection and this master collection hold the same note
		/// objects in separate lists.
		/// </summary>
		private IList _issueDescriptionNotesList = new ArrayList();
		private IList _resolutionNotesList = new ArrayList();
		private IList _technicianNotesList = new ArrayList();
		private IList _issueDescriptionAndTechnicianNotesList = new ArrayList();
		private IList _emailMessageNotesList = new ArrayList();

		#region Public Properties

		/// <summary>
		/// Gets the <see cref="WorkOrder"/> that this collection is associated with.
		/// </summary>
		public WorkOrder Source { get { return _bomCollection._source as WorkOrder; } }

		/// <summary>
		/// Notes of type IssueDescriptionWorkOrderNote, created and filled on first read. The
		/// ListChanged handler is hooked only after population, so the initial fill raises no sync
		/// events.
		/// </summary>
		public IssueDescriptionWorkOrderNoteCollection IssueDescriptionNotes
		{
			get
			{
				// While Populate runs it reads this property again. By then the field is already
				// set, so the read returns the partly built collection and does not recurse.
				if (_issueDescriptionNotes == null)
				{
					// create the collection
					_issueDescriptionNotes = new IssueDescriptionWorkOrderNoteCollection(_issueDescriptionNotesList);

					// populate the collection
					PopulateIssueDescriptionNotesCollection();
					
					// hook in the listchanged event
					_issueDescriptionNotes.ListChanged += new ListChangedEventHandler(OnIssueDescriptionNotesChanged);
				}

				return _issueDescriptionNotes;
			}
		}
		private IssueDescriptionWorkOrderNoteCollection _issueDescriptionNotes;

		/// <summary>
		/// Resolution notes, filled from this collection on first read. Reading this property also
		/// rewrites Source.Resolution.
		/// </summary>
		public ResolutionWorkOrderNoteCollection ResolutionNotes
		{
			get
			{
				if (_resolutionNotes == null)
				{
					// create the collection
					_resolutionNotes = new ResolutionWorkOrderNoteCollection(_resolutionNotesList);

					// populate the collection
					PopulateResolutionNotesCollection();

					// hook in the listchanged event
					_resolutionNotes.ListChanged += new ListChangedEventHandler(OnResolutionNotesChanged);
				}

				return _resolutionNotes;
			}
		}
		private ResolutionWorkOrderNoteCollection _resolutionNotes;

		/// <summary>
		/// Technician notes, created lazily. Population runs before the handler is attached, so
		/// loaded notes are not pushed back into this collection.
		/// </summary>
		public TechnicianWorkOrderNoteCollection TechnicianNotes
		{
			get
			{
				if (_technicianNotes == null)
				{
					// create the collection
					_technicianNotes = new TechnicianWorkOrderNoteCollection(_technicianNotesList);

					// populate the collection
					PopulateTechnicianNotesCollection();

					// hook in the listchanged event
					_technicianNotes.ListChanged += new ListChangedEventHandler(OnTechnicianNotesChanged);
				}

				return _technicianNotes;
			}
		}
		private TechnicianWorkOrderNoteCollection _technicianNotes;

		/// <summary>
		/// Email message notes, created lazily in the same way as the other child views.
		/// </summary>
		public EmailMessageWorkOrderNoteCollection EmailMessageNotes
		{
			get
			{
				if (_emailMessageNotes == null)
				{
					// create the collection
					_emailMessageNotes = new EmailMessageWorkOrderNoteCollection(_emailMessageNotesList);

					// populate the collection
					PopulateEmailMessageNotesCollection();

					// hook in the listchanged event
					_emailMessageNotes.ListChanged += new ListChangedEventHandler(OnEmailMessageNotesChanged);
				}

				return _emailMessageNotes;
			}
		}
		private EmailMessageWorkOrderNoteCollection _emailMessageNotes;

		/// <summary>
		/// Gets a collection of technician and issue description work order notes for the current work order.
		/// </summary>
		public WorkOrderNoteCollection IssueDescriptionAndTechnicianNotes
		{
			// This combined view is built from TechnicianNotes, EmailMessageNotes and
			// IssueDescriptionNotes, so first access also forces those three to be created.
			// Reading it rewrites Source.Description.
			get
			{
				if (_issueDescriptionAndTechnicianNotes == null)
				{
					// create the collection
					_issueDescriptionAndTechnicianNotes = new WorkOrderNoteCollection(_issueDescriptionAndTechnicianNotesList);

					// populate the collection
					PopulateIssueDescriptionAndTechnicianWorkOrderNotesCollection();

					// hook in the listchanged event
					_issueDescriptionAndTechnicianNotes.ListChanged += new ListChangedEventHandler(OnIssueDecriptionAndTechnicianNotesChanged);
				}

				return _issueDescriptionAndTechnicianNotes;
			}
		}
		private WorkOrderNoteCollection _issueDescriptionAndTechnicianNotes;

		#endregion

		#region Event Handlers

		/// <summary>
		/// Responds to the base ListChanged event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public virtual void OnWorkOrderNotesChanged(object sender, ListChangedEventArgs e)
		{
			// Only notes with Id 0 are spread to the child views, because notes loaded from
			// storage already reach them through Populate. Every Contains check keeps the sync
			// idempotent: a child Add raises its own ListChanged, which calls back into this
			// collection, and the check stops the round trip from adding the note twice.
			if (e.ListChangedType == ListChangedType.ItemAdded)
			{
				// iterate the new work order notes missing from the issue description and technician notes, and insert them in the appropriate children collections.
				foreach (WorkOrderNote workOrderNote in this)
				{
					// if new work order note
					if (workOrderNote.Id == 0)
					{
						// The type tests are mutually exclusive. An issue description, technician
						// or email note goes into its own view and into the combined view; a
						// resolution note goes only into ResolutionNotes.
						if (workOrderNote is IssueDescriptionWorkOrderNote)
						{
							IssueDescriptionWorkOrderNote issueDescriptionWorkOrderNote = workOrderNote as IssueDescriptionWorkOrderNote;

							if (!this.IssueDescriptionNotes.Contains(issueDescriptionWorkOrderNote))
							{
								this.IssueDescriptionNotes.Add(issueDescriptionWorkOrderNote);
							}

							if (!this.IssueDescriptionAndTechnicianNotes.Contains(issueDescriptionWorkOrderNote))
							{
								this.IssueDescriptionAndTechnicianNotes.Add(issueDescriptionWorkOrderNote);
							}
						}
						else if (workOrderNote is TechnicianWorkOrderNote)
						{
							TechnicianWorkOrderNote technicianWorkOrderNote = workOrderNote as TechnicianWorkOrderNote;

							if (!this.TechnicianNotes.Contains(technicianWorkOrderNote))
							{
								this.TechnicianNotes.Add(technicianWorkOrderNote);
							}

							if (!this.IssueDescriptionAndTechnicianNotes.Contains(technicianWorkOrderNote))
							{
								this.IssueDescriptionAndTechnicianNotes.Add(technicianWorkOrderNote);
							}
						}
						else if (workOrderNote is EmailMessageWorkOrderNote)
						{
							EmailMessageWorkOrderNote emailMessageWorkOrderNote = workOrderNote as EmailMessageWorkOrderNote;

							if (!this.EmailMessageNotes.Contains(emailMessageWorkOrderNote))
							{
								this.EmailMessageNotes.Add(emailMessageWorkOrderNote);
							}

							if (!this.IssueDescriptionAndTechnicianNotes.Contains(emailMessageWorkOrderNote))
							{
								this.IssueDescriptionAndTechnicianNotes.Add(emailMessageWorkOrderNote);
							}
						}
						else if (workOrderNote is ResolutionWorkOrderNote)
						{
							if (!this.ResolutionNotes.Contains((ResolutionWorkOrderNote)workOrderNote))
							{
								this.ResolutionNotes.Add((ResolutionWorkOrderNote)workOrderNote);
							}
						}
					}
				}
			}
			else if (e.ListChangedType == ListChangedType.ItemDeleted)
			{
				// iterate the missing work order notes, they need to be deleted and removed from the other lists
				WorkOrderNoteCollection deletedNotes = new WorkOrderNoteCollection();
				// A delete event does not say which item left, so each child view is compared
				// against this collection. Anything no longer here is gathered first and removed
				// afterwards, because removing it during the foreach would change the list being
				// enumerated.
				foreach (IssueDescriptionWorkOrderNote deletedIssueNote in this.IssueDescriptionNotes)
				{
					if (!this.Contains(deletedIssueNote))
					{
						deletedNotes.Add(deletedIssueNote);
					}
				}
				foreach (WorkOrderNote n in deletedNotes)
				{
					this.IssueDescriptionNotes.Remove((IssueDescriptionWorkOrderNote)n);
					// The Contains guard matters because an earlier handler in the same cascade
					// may already have removed the note from the combined view.
					if (this.IssueDescriptionAndTechnicianNotes.Contains(n))
					{
						this.IssueDescriptionAndTechnicianNotes.Remove(n);
					}
				}

				deletedNotes = new WorkOrderNoteCollection();
				// Resolution notes appear only in ResolutionNotes, so there is no combined view to
				// clean up here.
				foreach (ResolutionWorkOrderNote deletedResolutionNote in this.ResolutionNotes)
				{
					if (!this.Contains(deletedResolutionNote))
					{
						deletedNotes.Add(deletedResolutionNote);
					}
				}
				foreach (WorkOrderNote n in deletedNotes)
				{
					this.ResolutionNotes.Remove((ResolutionWorkOrderNote)n);
				}

				deletedNotes = new WorkOrderNoteCollection();
				foreach (TechnicianWorkOrderNote deletedTechnicianNote in this.TechnicianNotes)
				{
					if (!this.Contains(deletedTechnicianNote))
					{
						deletedNotes.Add(deletedTechnicianNote);
					}
				}
				foreach (WorkOrderNote n in deletedNotes)
				{
					this.TechnicianNotes.Remove((TechnicianWorkOrderNote)n);
					if (this.IssueDescriptionAndTechnicianNotes.Contains(n))
					{
						this.IssueDescriptionAndTechnicianNotes.Remove(n);
					}
				}

				deletedNotes = new WorkOrderNoteCollection();
				foreach (EmailMessageWorkOrderNote deletedEmailMessageNote in this.EmailMessageNotes)
				{
					if (!this.Contains(deletedEmailMessageNote))
					{
						deletedNotes.Add(deletedEmailMessageNote);
					}
				}
				foreach (WorkOrderNote n in deletedNotes)
				{
					this.EmailMessageNotes.Remove((EmailMessageWorkOrderNote)n);
					if (this.IssueDescriptionAndTechnicianNotes.Contains(n))
					{
						this.IssueDescriptionAndTechnicianNotes.Remove(n);
					}
				}
			}
		}

		/// <summary>
		/// Issue description edits are pushed back to this collection and to the combined view.
		/// Adding to the combined view also rebuilds Source.Description.
		/// </summary>
		protected void OnIssueDescriptionNotesChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemAdded)
			{
				// iterate the new work order notes missing from the master work order note collection, and insert them.
				foreach (WorkOrderNote workOrderNote in this.IssueDescriptionNotes)
				{
					// if new work order note
					if (workOrderNote.Id == 0)
					{
						if (!this.Contains(workOrderNote))
						{
							this.Add(workOrderNote);
						}

						if (!this.IssueDescriptionAndTechnicianNotes.Contains(workOrderNote))
						{
							this.IssueDescriptionAndTechnicianNotes.Add(workOrderNote);
						}
					}
				}
			}
			else if (e.ListChangedType == ListChangedType.ItemDeleted)
			{
				// iterate the missing work order notes, they need to be deleted and removed from the other lists
				WorkOrderNoteCollection deletedNotes = new WorkOrderNoteCollection();
				// Finds issue description notes still in this collection but gone from the child
				// view, which are the ones just deleted there.
				foreach (WorkOrderNote workOrderNote in this)
				{
					if (workOrderNote is IssueDescriptionWorkOrderNote && !this.IssueDescriptionNotes.Contains((IssueDescriptionWorkOrderNote)workOrderNote))
					{
						deletedNotes.Add(workOrderNote);
					}
				}
				foreach (IssueDescriptionWorkOrderNote n in deletedNotes)
				{
					this.Remove(n);
					if (this.IssueDescriptionAndTechnicianNotes.Contains(n))
					{
						this.IssueDescriptionAndTechnicianNotes.Remove(n);
					}
				}
			}
		}

		/// <summary>
		/// The resolution text is rebuilt on every change type, including moves and resets, before
		/// the add or delete sync runs.
		/// </summary>
		protected void OnResolutionNotesChanged(object sender, ListChangedEventArgs e)
		{
			// set the resolution text
			this.Source.Resolution = CreateAppendedWorkOrderNoteString(this.ResolutionNotes);

			if (e.ListChangedType == ListChangedType.ItemAdded)
			{
				// iterate the new work order notes missing from the master work order note collection, and insert them.
				foreach (WorkOrderNote workOrderNote in this.ResolutionNotes)
				{
					// if new work order note
					if (workOrderNote.Id == 0)
					{
						if (!this.Contains(workOrderNote))
						{
							this.Add(workOrderNote);
						}
					}
				}
			}
			else if (e.ListChangedType == ListChangedType.ItemDeleted)
			{
				// iterate the missing work order notes, they need to be deleted and removed from the other lists
				WorkOrderNoteCollection deletedNotes = new WorkOrderNoteCollection();
				foreach (WorkOrderNote workOrderNote in this)
				{
					if (workOrderNote is ResolutionWorkOrderNote && !this.ResolutionNotes.Contains((ResolutionWorkOrderNote)workOrderNote))
					{
						deletedNotes.Add(workOrderNote);
					}
				}
				foreach (ResolutionWorkOrderNote n in deletedNotes)
				{
					this.Remove(n);
				}
			}
		}

		/// <summary>
		/// The combined view is updated before this collection, so the description text is rebuilt
		/// before the master add fires its own handler. The Contains guards stop that handler from
		/// re-adding the note.
		/// </summary>
		protected void OnTechnicianNotesChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemAdded)
			{
				// iterate the new work order notes missing from the issue description and technician notes, and insert them in the appropriate children collections.
				foreach (WorkOrderNote workOrderNote in this.TechnicianNotes)
				{
					// if new work order note
					if (workOrderNote.Id == 0)
					{
						if (!this.IssueDescriptionAndTechnicianNotes.Contains(workOrderNote))
						{
							this.IssueDescriptionAndTechnicianNotes.Add(workOrderNote);
						}
						if (!this.Contains(workOrderNote))
						{
							this.Add(workOrderNote);
						}
					}
				}
			}
			else if (e.ListChangedType == ListChangedType.ItemDeleted)
			{
				// iterate the missing work order notes, they need to be deleted and removed from the other lists
				WorkOrderNoteCollection deletedNotes = new WorkOrderNoteCollection();
				foreach (WorkOrderNote workOrderNote in this)
				{
					if (workOrderNote is TechnicianWorkOrderNote && !this.TechnicianNotes.Contains((TechnicianWorkOrderNote)workOrderNote))
					{
						deletedNotes.Add(workOrderNote);
					}
				}
				foreach (TechnicianWorkOrderNote n in deletedNotes)
				{
					this.Remove(n);
					if (this.IssueDescriptionAndTechnicianNotes.Contains(n))
					{
						this.IssueDescriptionAndTechnicianNotes.Remove(n);
					}
				}
			}
		}

		protected void OnEmailMessageNotesChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemAdded)
			{
				// iterate the new work order notes missing from the issue description and technician notes, and insert them in the appropriate children collections.
				foreach (WorkOrderNote workOrderNote in this.EmailMessageNotes)
				{
					// if new work order note
					if (workOrderNote.Id == 0)
					{
						if (!this.IssueDescriptionAndTechnicianNotes.Contains(workOrderNote))
						{
							this.IssueDescriptionAndTechnicianNotes.Add(workOrderNote);
						}
						if (!this.Contains(workOrderNote))
						{
							this.Add(workOrderNote);
						}
					}
				}
			}
			else if (e.ListChangedType == ListChangedType.ItemDeleted)
			{
				// iterate the missing work order notes, they need to be deleted and removed from the other lists
				WorkOrderNoteCollection deletedNotes = new WorkOrderNoteCollection();
				foreach (WorkOrderNote workOrderNote in this)
				{
					if (workOrderNote is EmailMessageWorkOrderNote && !this.EmailMessageNotes.Contains((EmailMessageWorkOrderNote)workOrderNote))
					{
						deletedNotes.Add(workOrderNote);
					}
				}
				foreach (EmailMessageWorkOrderNote n in deletedNotes)
				{
					this.Remove(n);
					if (this.IssueDescriptionAndTechnicianNotes.Contains(n))
					{
						this.IssueDescriptionAndTechnicianNotes.Remove(n);
					}
				}
			}
		}

		/// <summary>
		/// Any change to the combined view rebuilds Source.Description from all of its notes in
		/// their current order.
		/// </summary>
		protected void OnIssueDecriptionAndTechnicianNotesChanged(object sender, ListChangedEventArgs e)
		{
			// set the description text
			this.Source.Description = CreateAppendedWorkOrderNoteString(this.IssueDescriptionAndTechnicianNotes);

			if (e.ListChangedType == ListChangedType.ItemAdded)
			{
				// iterate the new work order notes, they need to be inserted into the master work order note collection and the appropriate children collections.
				foreach (WorkOrderNote workOrderNote in this.IssueDescriptionAndTechnicianNotes)
				{
					// if new work order note
					if (workOrderNote.Id == 0)
					{
						// A new note goes only to the first child view whose type matches and
						// which lacks it. It is then added to this collection whatever happened
						// with the child view.
						if (workOrderNote is TechnicianWorkOrderNote && !this.TechnicianNotes.Contains((TechnicianWorkOrderNote)workOrderNote))
						{
							this.TechnicianNotes.Add((TechnicianWorkOrderNote)workOrderNote);
						}
						else if (workOrderNote is EmailMessageWorkOrderNote && !this.EmailMessageNotes.Contains((EmailMessageWorkOrderNote)workOrderNote))
						{
							this.EmailMessageNotes.Add((EmailMessageWorkOrderNote)workOrderNote);
						}
						else if (workOrderNote is IssueDescriptionWorkOrderNote && !this.IssueDescriptionNotes.Contains((IssueDescriptionWorkOrderNote)workOrderNote))
						{
							this.IssueDescriptionNotes.Add((IssueDescriptionWorkOrderNote)workOrderNote);
						}

						if (!this.Contains(workOrderNote))
						{
							this.Add(workOrderNote);
						}
					}
				}
			}
			else if (e.ListChangedType == ListChangedType.ItemDeleted)
			{
				// iterate the missing work order notes, they need to be deleted and removed from the other lists
				bool foundDeletedNote = false;
				// Only one deletion is handled per event. The first child note missing from the
				// combined view is removed and the loop breaks at once, which also avoids changing
				// a list while enumerating it. The search order is technician, then email, then
				// issue description.
				foreach (TechnicianWorkOrderNote technicianWorkOrderNote in this.TechnicianNotes)
				{
					if (!this.IssueDescriptionAndTechnicianNotes.Contains(technicianWorkOrderNote))
					{
						this.TechnicianNotes.Remove(technicianWorkOrderNote);
						foundDeletedNote = true;
						break;
					}
				}
				if (!foundDeletedNote)
				{
					foreach (EmailMessageWorkOrderNote emailMessageWorkOrderNote in this.EmailMessageNotes)
					{
						if (!this.IssueDescriptionAndTechnicianNotes.Contains(emailMessageWorkOrderNote))
						{
							this.EmailMessageNotes.Remove(emailMessageWorkOrderNote);
							foundDeletedNote = true;
							break;
						}
					}
				}
				if (!foundDeletedNote)
				{
					foreach (IssueDescriptionWorkOrderNote issueDescriptionWorkOrderNote in this.IssueDescriptionNotes)
					{
						if (!this.IssueDescriptionAndTechnicianNotes.Contains(issueDescriptionWorkOrderNote))
						{
							this.IssueDescriptionNotes.Remove(issueDescriptionWorkOrderNote);
							break;
						}
					}
				}
			}
		}

		#endregion

		#region Internal Methods

		protected void PopulateIssueDescriptionNotesCollection()
		{
			// Copies matching notes from this collection only when the view is empty, so filling
			// it a second time would not duplicate entries. The sort by CreatedDate keeps the
			// direction last used.
			if (this.IssueDescriptionNotes.Count == 0)
			{
				foreach (WorkOrderNote workOrderNote in this)
				{
					if (workOrderNote is IssueDescriptionWorkOrderNote)
					{
						this.IssueDescriptionNotes.Add((IssueDescriptionWorkOrderNote)workOrderNote);
					}
				}
				if (this.IssueDescriptionNotes.SupportsSorting)
				{
					this.IssueDescriptionNotes.ApplySort("CreatedDate", this.IssueDescriptionNotes.LastSortDirection);
				}
			}
		}

		protected void PopulateResolutionNotesCollection()
		{
			// After filling, the resolution text is set once here; later changes update it through
			// OnResolutionNotesChanged.
			if (this.ResolutionNotes.Count == 0)
			{
				foreach (WorkOrderNote workOrderNote in this)
				{
					if (workOrderNote is ResolutionWorkOrderNote)
					{
						this.ResolutionNotes.Add((ResolutionWorkOrderNote)workOrderNote);
					}
				}
				if (this.ResolutionNotes.SupportsSorting)
				{
					this.ResolutionNotes.ApplySort("CreatedDate", this.ResolutionNotes.LastSortDirection);
				}

				// set the resolution text
				this.Source.Resolution = CreateAppendedWorkOrderNoteString(this.ResolutionNotes);
			}
		}

		protected void PopulateTechnicianNotesCollection()
		{
			if (this.TechnicianNotes.Count == 0)
			{
				foreach (WorkOrderNote workOrderNote in this)
				{
					if (workOrderNote is TechnicianWorkOrderNote)
					{
						this.TechnicianNotes.Add((TechnicianWorkOrderNote)workOrderNote);
					}
				}
				if (this.TechnicianNotes.SupportsSorting)
				{
					this.TechnicianNotes.ApplySort("CreatedDate", this.TechnicianNotes.LastSortDirection);
				}
			}
		}

		protected void PopulateEmailMessageNotesCollection()
		{
			if (this.EmailMessageNotes.Count == 0)
			{
				foreach (WorkOrderNote workOrderNote in this)
				{
					if (workOrderNote is EmailMessageWorkOrderNote)
					{
						this.EmailMessageNotes.Add((EmailMessageWorkOrderNote)workOrderNote);
					}
				}
				if (this.EmailMessageNotes.SupportsSorting)
				{
					this.EmailMessageNotes.ApplySort("CreatedDate", this.EmailMessageNotes.LastSortDirection);
				}
			}
		}

		protected void PopulateIssueDescriptionAndTechnicianWorkOrderNotesCollection()
		{
			// The combined view is filled in the order technician, email, issue description. It is
			// re-sorted by CreatedDate only if all three children support sorting and share one
			// direction; otherwise the concatenated order is kept. The description text is set
			// either way.
			if (this.IssueDescriptionAndTechnicianNotes.Count == 0)
			{
				foreach (TechnicianWorkOrderNote workOrderNote in this.TechnicianNotes)
				{
					this.IssueDescriptionAndTechnicianNotes.Add(workOrderNote);
				}
				foreach (EmailMessageWorkOrderNote workOrderNote in this.EmailMessageNotes)
				{
					this.IssueDescriptionAndTechnicianNotes.Add(workOrderNote);
				}
				foreach (IssueDescriptionWorkOrderNote workOrderNote in this.IssueDescriptionNotes)
				{
					this.IssueDescriptionAndTechnicianNotes.Add(workOrderNote);
				}

				if (this.TechnicianNotes.SupportsSorting
					&& this.IssueDescriptionNotes.SupportsSorting
					&& this.EmailMessageNotes.SupportsSorting
					&& this.TechnicianNotes.LastSortDirection == this.IssueDescriptionNotes.LastSortDirection
					&& this.TechnicianNotes.LastSortDirection == this.EmailMessageNotes.LastSortDirection)
				{
					this.IssueDescriptionAndTechnicianNotes.ApplySort("CreatedDate", this.TechnicianNotes.LastSortDirection);
				}

				// set the description text
				this.Source.Description = CreateAppendedWorkOrderNoteString(this.IssueDescriptionAndTechnicianNotes);
			}
		}

		#endregion


		#region Private Methods

		/// <summary>
		/// Concatenates each note's GetStringRepresentation in list order with no separator. An
		/// empty list yields an empty string.
		/// </summary>
		private string CreateAppendedWorkOrderNoteString(IList workOrderNoteCollection)
		{
			StringBuilder stringBuilder = new StringBuilder();
			foreach (WorkOrderNote workOrderNote in workOrderNoteCollection)
			{
				stringBuilder.Append(workOrderNote.GetStringRepresentation());
			}

			return stringBuilder.ToString();
		}
		
		#endregion
	}
}
