/*
 * Tests that drive business objects through their public members and assert the results. The areas
 * covered are: the lend-and-return states of a resource allocation and its history, resource
 * libraries and sets keyed by name and culture, the identifier type that writes an identifier to
 * command parameters and reads it back, training enrollments, dashboard view definitions, health
 * items, and task rows with their collection. Borrower, Definition and Row build shared fixtures.
 * Some tests place values in private fields through Store.Field before checking the public view of
 * them. Each test builds its own objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Reflection;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Dashboard;
using BrariVan.Core.BOM.Library;
using BrariVan.Core.BOM.ResourceManagement;
using BrariVan.Core.BOM.SystemHealth;
using BrariVan.Core.BOM.Training;
using BrariVan.Core.BOM.View;
using Microsoft.Data.Sqlite;
using Xunit;

namespace BrariVan.Core.BOM.Tests
{
	public class ResourceTests
	{
		/// <summary>
		/// Builds a user with every field the allocation and enrollment tests read back, each set
		/// to a distinct literal so a copied value can be traced to its source.
		/// </summary>
		static User Borrower()
		{
			User user = new User { FullName = "Ann Lee" };
			user.Department = new DepartmentInfo("IT");
			user.DepartmentNumber = new DepartmentNumberInfo("100");
			user.Location = new LocationInfo("HQ");
			user.Phone.Number = "555-0100";
			return user;
		}

		[Fact]
		public void LB1_LendAndReturn_StatusFollowsAndHistoryIsWritten()
		{
			User borrower = Borrower();
			ResourceAllocation projector = new ResourceAllocation { Name = "Projector", AssetTag = "A-1", SerialNumber = "SN-1" };
			Assert.Equal(ResourceAllocationStatus.In, projector.Status);

			// Assigning User is expected to copy the borrower's name, department, number, location
			// and phone into AllocatedToInformation.
			projector.User = borrower;
			projector.DueDate = DateTime.Now.AddDays(7);
			Assert.Equal("Ann Lee", projector.AllocatedToInformation.Name);
			Assert.Equal("IT", projector.AllocatedToInformation.Department.Name);
			Assert.Equal("100", projector.AllocatedToInformation.DepartmentNumber.Number);
			Assert.Equal("HQ", projector.AllocatedToInformation.Location.Name);
			Assert.Equal("555-0100", projector.AllocatedToInformation.Phone.Number);

			projector.CheckOut();
			Assert.Equal(ResourceAllocationStatus.PendingOut, projector.Status);
			// Captured before release so the history record's CheckOutDate can be compared with it
			// at the end.
			DateTime? checkedOut = projector.CheckOutDate;
			projector.ReleasePendingStatus();
			Assert.Equal(ResourceAllocationStatus.Out, projector.Status);
			Assert.Empty(projector.History);

			// Check-in clears the borrower, the copied contact details and the due date together,
			// yet History stays empty until the release below.
			projector.CheckIn();
			Assert.Equal(ResourceAllocationStatus.PendingIn, projector.Status);
			Assert.Null(projector.User);
			Assert.Null(projector.AllocatedToInformation.Name);
			Assert.Null(projector.DueDate);
			Assert.Empty(projector.History);
			projector.ReleasePendingStatus();
			Assert.Equal(ResourceAllocationStatus.In, projector.Status);

			// The single record keeps the borrower, and a snapshot of the contact details and item
			// fields that were cleared on the allocation itself.
			ResourceAllocationHistory record = Assert.Single(projector.History);
			Assert.Same(projector, record.Parent);
			Assert.Same(borrower, record.User);
			Assert.Equal("Ann Lee", record.AllocatedToInformation.Name);
			Assert.Equal("IT", record.AllocatedToInformation.Department.Name);
			Assert.Equal("555-0100", record.AllocatedToInformation.Phone.Number);
			Assert.Equal("Projector", record.Name);
			Assert.Equal("A-1", record.AssetTag);
			Assert.Equal(checkedOut, record.CheckOutDate);
			Assert.Equal(projector.CheckInDate, record.CheckInDate);
			Assert.NotNull(record.DueDate);
		}

		[Theory]
		[InlineData(-1, false, ResourceAllocationStatus.Overdue)]
		[InlineData(-1, true, ResourceAllocationStatus.PendingOut)]
		[InlineData(1, false, ResourceAllocationStatus.Out)]
		public void Status_OverdueOnlyWhenOutPastDueAndReleased(int dueInDays, bool pending, ResourceAllocationStatus expected)
		{
			ResourceAllocation allocation = new ResourceAllocation();
			allocation.CheckOut();
			if (!pending)
				allocation.ReleasePendingStatus();
			// The due date is set after the check-out and release, so Status has to be computed at
			// the moment it is read.
			allocation.DueDate = DateTime.Now.AddDays(dueInDays);
			Assert.Equal(expected, allocation.Status);
		}

		[Fact]
		public void CheckOutDateSetter_ChecksOutAndNullChecksIn()
		{
			ResourceAllocation allocation = new ResourceAllocation { User = Borrower() };
			DateTime when = new DateTime(2026, 3, 2, 9, 0, 0, DateTimeKind.Local);
			allocation.CheckOutDate = when;
			Assert.Equal(when, allocation.CheckOutDate);
			Assert.Equal(ResourceAllocationStatus.PendingOut, allocation.Status);
			allocation.ReleasePendingStatus();
			allocation.CheckOutDate = null;
			Assert.Equal(ResourceAllocationStatus.PendingIn, allocation.Status);
			Assert.Null(allocation.User);
			allocation.ReleasePendingStatus();
			// The history record keeps the date given to the setter, not the time of the release.
			Assert.Equal(when, Assert.Single(allocation.History).CheckOutDate);
		}

		[Fact]
		public void ReleaseWhenNotPending_AddsNothing()
		{
			ResourceAllocation allocation = new ResourceAllocation { User = Borrower() };
			allocation.ReleasePendingStatus();
			allocation.CheckOut();
			allocation.CheckIn();
			// This second CheckIn runs after the first one has already cleared User.
			allocation.CheckIn();
			allocation.ReleasePendingStatus();
			allocation.ReleasePendingStatus();
			ResourceAllocationHistory record = Assert.Single(allocation.History);
			// The single record is expected to have no user even though one was assigned before
			// CheckOut.
			Assert.Null(record.User);
			Assert.Equal(ResourceAllocationStatus.In, allocation.Status);
		}

		[Fact]
		public void RM1_Resources_LibraryValuesSetAndStoredIdentifier()
		{
			CultureInfo english = new CultureInfo("en-US");
			CultureInfo french = new CultureInfo("fr-FR");
			ResourceLibrary library = new ResourceLibrary("Core", 1);
			// With only a default string the custom string is expected to equal it; the
			// four-argument form on the next line sets a separate custom string.
			library.AddResource("Greeting", english, "Hello");
			library.AddResource("Farewell", english, "Goodbye", "Bye");
			library["Greeting"].AddValue(french, "Bonjour");
			Resource greeting = library["Greeting"];
			Assert.Same(library, greeting.ResourceLibrary);
			Assert.Equal("Bonjour", greeting[french].DefaultString);
			Assert.Same(greeting, greeting[french].Resource);
			Assert.Equal("Hello", greeting[english].DefaultString);
			Assert.Equal("Hello", greeting[english].CustomString);
			Assert.Equal("Bye", library["Farewell"][english].CustomString);

			// The first constructor argument becomes ResourceLibraryId and the culture name
			// becomes CultureInfo, as the asserts here and in the next test show.
			ResourceSet set = new ResourceSet(3, "fr-FR", "Core", 1);
			set.Add(new ResourceSetValue(set, 1, 10, "Greeting", "Bonjour", "Bonjour", null));
			set.Add(new ResourceSetValue(set, 2, 20, "Farewell", "Au revoir", "Au revoir", null));
			Assert.Equal("Bonjour", set["Greeting"]);
			// The name indexer writes to StringValue of the matching value object.
			set["Farewell"] = "Salut";
			Assert.Equal("Salut", set.GetResourceSetValue("Farewell").StringValue);
			ResourceSetValue edited = set.GetResourceSetValue("Greeting");
			// BeginEdit keeps the current value, so CancelEdit restores Bonjour after the change
			// to Coucou.
			edited.BeginEdit();
			edited.StringValue = "Coucou";
			edited.CancelEdit();
			Assert.Equal("Bonjour", edited.StringValue);
			Assert.Equal(2, set.Values.Count);
			Assert.Equal(french, set.CultureInfo);

			ResourceSetIdentifierType type = new ResourceSetIdentifierType();
			SqliteCommand command = new SqliteCommand();
			command.Parameters.Add(new SqliteParameter());
			command.Parameters.Add(new SqliteParameter());
			// Starting at index 0, the id goes into parameter 0 and the culture name into
			// parameter 1.
			type.NullSafeSet(command, new ResourceSetIdentifier(3, "fr-FR"), 0, new[] { true, true }, TestSession.Open().GetSessionImplementation());
			Assert.Equal(3, command.Parameters[0].Value);
			Assert.Equal("fr-FR", command.Parameters[1].Value);

			// A DataTable reader feeds the parameter values written above back through
			// NullSafeGet, which finds the columns by name, so together this is a full write-read
			// round trip.
			DataTable table = new DataTable();
			table.Columns.Add("LIBRARY_ID", typeof(int));
			table.Columns.Add("CULTURE_NAME", typeof(string));
			table.Rows.Add(command.Parameters[0].Value, command.Parameters[1].Value);
			using (DataTableReader reader = table.CreateDataReader())
			{
				Assert.True(reader.Read());
				object read = type.NullSafeGet(reader, new[] { "LIBRARY_ID", "CULTURE_NAME" }, null, null);
				// The result equals a freshly built identifier with the same id and culture, so
				// identifiers compare by value.
				Assert.Equal(new ResourceSetIdentifier(3, "fr-FR"), read);
			}
		}

		[Fact]
		public void StoredValues_FillTheSetByName()
		{
			ResourceSet set = new ResourceSet(3, "fr-FR", "Core", 1);
			Store.Field(set, "_resourceSetValues").SetValue(set, new ArrayList
			{
				new ResourceSetValue(set, 1, 10, "Greeting", "Bonjour", "Bonjour", null),
				new ResourceSetValue(set, 2, 20, "Farewell", "Salut", "Au revoir", "Salut")
			});
			Assert.Equal("Salut", set["Farewell"]);
			Assert.Equal("Au revoir", set.GetResourceSetValue("Farewell").DefaultStringValue);
			Assert.Equal(3, set.ResourceLibraryId);
		}

		[Fact]
		public void MissingResourceOrCulture_ThrowsKeyNotFound()
		{
			ResourceLibrary library = new ResourceLibrary("Core", 1);
			library.AddResource("Greeting", new CultureInfo("en-US"), "Hello");
			ResourceSet set = new ResourceSet(3, "en-US", "Core", 1);
			Assert.Throws<KeyNotFoundException>(() => library["Farewell"]);
			Assert.Throws<KeyNotFoundException>(() => library["greeting"]);
			Assert.Throws<KeyNotFoundException>(() => library["Greeting"][new CultureInfo("de-DE")]);
			Assert.Throws<KeyNotFoundException>(() => set["Greeting"]);
		}

		[Fact]
		public void IdentifierType_NullColumnsAndNullIdentifier()
		{
			ResourceSetIdentifierType type = new ResourceSetIdentifierType();
			DataTable table = new DataTable();
			table.Columns.Add("LIBRARY_ID", typeof(int));
			table.Columns.Add("CULTURE_NAME", typeof(string));
			table.Rows.Add(4, DBNull.Value);
			using (DataTableReader reader = table.CreateDataReader())
			{
				Assert.True(reader.Read());
				Assert.Null(type.NullSafeGet(reader, new[] { "LIBRARY_ID", "CULTURE_NAME" }, null, null));
			}

			SqliteCommand command = new SqliteCommand();
			command.Parameters.Add(new SqliteParameter());
			command.Parameters.Add(new SqliteParameter());
			command.Parameters.Add(new SqliteParameter());
			type.NullSafeSet(command, null, 1, new[] { true, true }, null);
			Assert.Null(command.Parameters[0].Value);
			Assert.Equal(0, command.Parameters[1].Value);
			Assert.Equal(DBNull.Value, command.Parameters[2].Value);
		}

		[Fact]
		public void T1_Enrollment_TakesUserDepartmentAndCompletesAfterStart()
		{
			User student = Borrower();
			CourseEnrollment enrollment = new CourseEnrollment { Name = "Safety 101" };
			List<string> changes = new List<string>();
			enrollment.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
			enrollment.User = student;
			Assert.Equal("IT", enrollment.Department.Name);
			Assert.Equal("100", enrollment.DepartmentNumber.Number);
			Assert.Equal(new[] { "User", "Department", "DepartmentNumber" }, changes);

			enrollment.CourseStartDate = DateTime.Today.AddDays(-3);
			Assert.True(enrollment.IsCompleted);

			TrainingCourse course = new TrainingCourse { Name = "Safety 101" };
			course.ContactInformation.Name = "Bob Ray";
			course.ContactInformation.Phone.Number = "555-0150";
			course.ContactInformation.Phone.Extension = "9";
			course.ContactInformation.Fax.Number = "555-0151";
			TrainingCourse copy = (TrainingCourse)course.Clone();
			Assert.Equal("Bob Ray", copy.ContactInformation.Name);
			Assert.Equal("555-0150", copy.ContactInformation.Phone.Number);
			Assert.Equal("9", copy.ContactInformation.Phone.Extension);
			Assert.Equal("555-0151", copy.ContactInformation.Fax.Number);
		}

		[Fact]
		public void Enrollment_KeepsOwnDepartment()
		{
			CourseEnrollment enrollment = new CourseEnrollment { Department = new DepartmentInfo("Sales") };
			enrollment.User = Borrower();
			Assert.Equal("Sales", enrollment.Department.Name);
			Assert.Equal("100", enrollment.DepartmentNumber.Number);
			enrollment.User = null;
			Assert.Null(enrollment.User);
			Assert.Equal("Sales", enrollment.Department.Name);
		}

		[Theory]
		[InlineData(null, false)]
		[InlineData(-1, true)]
		[InlineData(0, false)]
		[InlineData(1, false)]
		public void IsCompleted_OnlyOnceStartIsBeforeToday(int? startInDays, bool completed)
		{
			CourseEnrollment enrollment = new CourseEnrollment();
			enrollment.CourseStartDate = startInDays.HasValue ? DateTime.Today.AddDays(startInDays.Value) : (DateTime?)null;
			Assert.Equal(completed, enrollment.IsCompleted);
		}

		/// <summary>
		/// Two dimensions and two measures, with the second of each flagged IsDefault, plus a
		/// drill-across view and a TopNReport of 10.
		/// </summary>
		static DashboardViewDefinition Definition()
		{
			DashboardViewDefinition definition = new DashboardViewDefinition { DashboardViewName = "Work orders", DrillAcrossView = "vTasks", TopNReport = 10 };
			definition.Dimensions.Add(new Dimension { FieldName = "Priority" });
			definition.Dimensions.Add(new Dimension { FieldName = "Status", IsDefault = true });
			definition.Measures.Add(new Measure { FieldName = "Count", AggregatedType = AggregatedType.CountDistinct });
			definition.Measures.Add(new Measure { FieldName = "Hours", AggregatedType = AggregatedType.Sum, IsDefault = true });
			return definition;
		}

		[Fact]
		public void D1_Definition_DefaultsTimeSliceIntervalsAndLookups()
		{
			DashboardViewDefinition definition = Definition();
			IList stored = (IList)Store.Field(definition, "_timeIntervalsWithTimeSlice").GetValue(definition);
			stored.Add(new TimeInterval { FieldName = "OpenedDate", IsTimeSliceDimension = true });
			stored.Add(new TimeInterval { FieldName = "ClosedDate" });
			stored.Add(new TimeInterval { FieldName = "DueDate" });

			Assert.Equal("Status", definition.DefaultDimension.FieldName);
			Assert.Equal("Hours", definition.DefaultMeasure.FieldName);
			Assert.Equal("OpenedDate", definition.TimeSliceDimension.FieldName);
			Assert.Equal(new[] { "ClosedDate", "DueDate" }, new[] { definition.TimeIntervals[0].FieldName, definition.TimeIntervals[1].FieldName });
			Assert.Equal(2, definition.TimeIntervals.Count);
			Assert.True(definition.TimeIntervals.Contains("closeddate"));
			Assert.False(definition.TimeIntervals.Contains("OpenedDate"));
			Assert.Same(definition.Dimensions[1], definition.Dimensions["STATUS"]);
			Assert.Same(definition.Measures[0], definition.Measures["count"]);
			// Adding to Dimensions and Measures is expected to set each item's back-reference to
			// the definition.
			Assert.Same(definition, definition.Dimensions[0].DashboardViewDefinition);
			Assert.Same(definition, definition.Measures[0].DashboardViewDefinition);
			// Both flags follow from the fields set in Definition: a DrillAcrossView name and a
			// TopNReport of 10.
			Assert.True(definition.CanDrillAcross);
			Assert.True(definition.IsTopNReport);
		}

		[Fact]
		public void NothingFlagged_GivesNullsAndAllIntervals()
		{
			DashboardViewDefinition definition = new DashboardViewDefinition();
			definition.Dimensions.Add(new Dimension { FieldName = "Priority" });
			definition.Measures.Add(new Measure { FieldName = "Count" });
			IList stored = (IList)Store.Field(definition, "_timeIntervalsWithTimeSlice").GetValue(definition);
			stored.Add(new TimeInterval { FieldName = "OpenedDate" });
			Assert.Null(definition.DefaultDimension);
			Assert.Null(definition.DefaultMeasure);
			Assert.Null(definition.TimeSliceDimension);
			Assert.Single(definition.TimeIntervals);
			Assert.Null(definition.Dimensions["Status"]);
			Assert.Null(definition.Measures["Hours"]);
			Assert.Null(definition.TimeIntervals["ClosedDate"]);
			// No DrillAcrossView or TopNReport is set on this definition, so both flags are false.
			Assert.False(definition.CanDrillAcross);
			Assert.False(definition.IsTopNReport);
		}

		[Fact]
		public void S1_SetStatus_CopiesStatusAndLocalizes()
		{
			HealthItem mail = new HealthItem("Mail queue", null);
			List<string> changes = new List<string>();
			mail.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
			LocalizedString details = new LocalizedString("3 messages waiting");
			mail.SetStatus(new HealthStatus(HealthStatusType.Unhealthy, new LocalizedStringWithNoSubstitutions("Queue stuck"), details));
			Assert.Equal(HealthStatusType.Unhealthy, mail.StatusType);
			Assert.Equal("Queue stuck", mail.StatusDescription.Text);
			Assert.Null(mail.StatusDescription.UIFieldId);
			Assert.Same(details, mail.StatusDetails);
			Assert.Equal("Mail queue", mail.LocalizedName.Text);
			Assert.True(mail.IsEnabled);
			Assert.Equal(new[] { "StatusType", "StatusDescriptionText", "StatusDetails" }, changes);

			// A description built from a numeric id carries UIFieldId and no Text, and the
			// Disabled type turns IsEnabled false.
			mail.SetStatus(new HealthStatus(HealthStatusType.Disabled, new LocalizedStringWithNoSubstitutions(71), null));
			Assert.Equal(71, mail.StatusDescription.UIFieldId);
			Assert.Null(mail.StatusDescription.Text);
			Assert.Null(mail.StatusDetails);
			Assert.False(mail.IsEnabled);

			// A numeric id passed to the constructor becomes the name's UIFieldId and marks it as
			// metadata-defined.
			HealthItem disk = new HealthItem("Disk", 12);
			Assert.Equal(12, disk.LocalizedName.UIFieldId);
			Assert.True(disk.LocalizedName.IsMetadataDefined);
		}

		[Fact]
		public void MissingStatusOrDescription_Throws()
		{
			HealthItem mail = new HealthItem("Mail queue", null);
			Assert.Throws<ArgumentNullException>(() => mail.SetStatus(null));
			Assert.Throws<ArgumentNullException>(() => new HealthStatus(HealthStatusType.Healthy, null, null));
			Assert.Throws<ArgumentException>(() => new LocalizedStringWithNoSubstitutions(""));
			Assert.Equal(HealthStatusType.Unknown, mail.StatusType);
		}

		/// <summary>
		/// Sets WorkOrderId and DueDate through reflection on the properties so each row gets
		/// chosen values.
		/// </summary>
		static TaskBrowseView Row(int id, DateTime? dueDate)
		{
			TaskBrowseView row = new TaskBrowseView();
			typeof(TaskBrowseView).GetProperty("WorkOrderId").SetValue(row, id);
			typeof(TaskBrowseView).GetProperty("DueDate").SetValue(row, dueDate);
			return row;
		}

		[Fact]
		public void V1_TaskRows_DatesStoredAndReadLocalAndCollectionSortsPagesFilters()
		{
			DateTime opened = new DateTime(2026, 3, 2, 9, 30, 0, DateTimeKind.Local);
			TaskBrowseView first = Row(1, opened.AddDays(3));
			foreach (string name in new[] { "RequestDate", "OpenedDate", "ModifiedDate", "ClosedDate", "AssignedDate", "Completed", "WorkOrderDate1", "WorkOrderDate2", "WorkOrderDate3", "WorkOrderDate4", "PolicyPendingDueAlarmDate", "PolicyDueDate" })
			{
				PropertyInfo property = typeof(TaskBrowseView).GetProperty(name);
				property.SetValue(first, opened);
				Assert.Equal(opened, property.GetValue(first));
				Assert.Equal(DateTimeKind.Local, ((DateTime?)property.GetValue(first)).Value.Kind);
				// The field name is derived from the property name, so OpenedDate becomes
				// _openedDate.
				Assert.Equal(opened.ToUniversalTime(), Store.Field(first, "_" + char.ToLower(name[0]) + name.Substring(1)).GetValue(first));
			}
			Assert.Equal(opened.AddDays(3), first.DueDate);

			TaskBrowseViewCollection rows = new TaskBrowseViewCollection(new ArrayList { first, Row(2, null), Row(3, opened.AddDays(1)) });
			// Ascending by DueDate puts the row with no date first, then the row due one day after
			// opened, then the row due in three days: ids 2, 3, 1.
			rows.ApplySort("DueDate", ListSortDirection.Ascending);
			Assert.Equal(new[] { 2, 3, 1 }, new[] { rows[0].WorkOrderId, rows[1].WorkOrderId, rows[2].WorkOrderId });
			// Page 2 of size 2 starts at the third sorted row, so only id 1 is on it.
			TaskBrowseViewCollection page = (TaskBrowseViewCollection)rows.GetPage(2, 2);
			Assert.Equal(1, Assert.Single(page).WorkOrderId);
			BrariVan.Utility.Filter.FilterParameterCollection filter = new BrariVan.Utility.Filter.FilterParameterCollection();
			filter.Add(new BrariVan.Utility.Filter.FilterParameter("WorkOrderId", 3));
			// Filtering on WorkOrderId 3 leaves the one row due a day after opened.
			Assert.Equal(opened.AddDays(1), Assert.Single((TaskBrowseViewCollection)rows.Filter(filter)).DueDate);
		}

		[Fact]
		public void NullDate_StaysNullAndClearsStoredValue()
		{
			TaskBrowseView row = Row(1, DateTime.Now);
			typeof(TaskBrowseView).GetProperty("DueDate").SetValue(row, null);
			Assert.Null(row.DueDate);
			Assert.Null(row.ClosedDate);
		}
	}
}
