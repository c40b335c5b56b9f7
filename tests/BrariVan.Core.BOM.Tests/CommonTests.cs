/*
 * Checks the behaviour of BOM common types: ID lists, change-log entries and their NHibernate
 * identifier type, error codes, attachments, grid layouts, schedule recurrences and database
 * credentials. Each test builds its own objects and sets private fields by name through Store.Set,
 * so values arrive as if loaded rather than through public setters. Tests of
 * AutoLogEntryIdentifierType open a session with TestSession.Open and pass its session implementor
 * to the type's read and write methods. The attachment URI test changes a process-wide environment
 * variable and restores it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.Common.ScheduledTasks;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.BOM.Reporting;
using BrariVan.Core.BOM.Security;
using BrariVan.Framework.ErrorHandling;
using Microsoft.Data.Sqlite;
using NHibernate;
using NHibernate.Engine;
using Xunit;

namespace BrariVan.Core.BOM.Tests
{
	public class CommonTests
	{
		[Fact]
		public void C8_IdCollection_SubtractUniqueValuesAndToString()
		{
			// The input repeats 3 and 1, so GetUniqueValues is seen to keep first-occurrence
			// order: 3,1,3,2,1 gives 3,1,2. ToString still joins every element with commas.
			IdCollection ids = new IdCollection(new[] { 3, 1, 3, 2, 1 });
			IdCollection unique = ids.GetUniqueValues();
			Assert.Equal(new[] { 3, 1, 2 }, unique);
			Assert.Equal("3,1,3,2,1", ids.ToString());

			// Each value in the argument removes one occurrence, the earliest, and absent values
			// are ignored. Trace: 3,1,3,2,1 minus 3 gives 1,3,2,1, minus 1 gives 3,2,1, and 9
			// changes nothing.
			ids.Subtract(new IdCollection(new[] { 3, 1, 9 }));
			Assert.Equal(new[] { 3, 2, 1 }, ids);
			Assert.Equal("3,2,1", ids.ToString());

			// A null or empty argument leaves the list as it was. An empty collection prints as an
			// empty string, not null.
			ids.Subtract(null);
			ids.Subtract(new IdCollection());
			Assert.Equal("3,2,1", ids.ToString());
			Assert.Equal("", new IdCollection().ToString());
		}

		/// <summary>
		/// Column names and order must match LogColumns, because the identifier type reads each
		/// value through those names.
		/// </summary>
		static DataTable LogTable()
		{
			DataTable table = new DataTable();
			table.Columns.Add("id", typeof(int));
			table.Columns.Add("pkt", typeof(string));
			table.Columns.Add("pkc", typeof(string));
			table.Columns.Add("tn", typeof(string));
			table.Columns.Add("cn", typeof(string));
			return table;
		}

		/// <summary>
		/// The asserts show that the first name feeds DbChangeLogId and the last feeds ColumnName.
		/// </summary>
		static readonly string[] LogColumns = { "id", "pkt", "pkc", "tn", "cn" };

		[Fact]
		public void C9_AutoLogEntry_IdentifierReadFromColumnsAndCodesDecoded()
		{
			DataTable table = LogTable();
			table.Rows.Add(7, "Asset", "AssetId", "AssetDetail", "Serial");
			// DBNull in the last column shows that a missing column name is read back as null.
			table.Rows.Add(8, "Asset", "AssetId", "AssetDetail", DBNull.Value);
			AutoLogEntryIdentifierType type = new AutoLogEntryIdentifierType();
			using ISession session = TestSession.Open();
			ISessionImplementor si = session.GetSessionImplementation();
			List<AutoLogEntry> entries = new List<AutoLogEntry>();
			// Each row is turned into an identifier through NullSafeGet and stored in the entry's
			// private field, the way a mapped load would fill it.
			using (DataTableReader reader = table.CreateDataReader())
			{
				while (reader.Read())
				{
					AutoLogEntry entry = new AutoLogEntry();
					Store.Set(entry, "_identifier", type.NullSafeGet(reader, LogColumns, si, entry));
					entries.Add(entry);
				}
			}
			// Only the first entry gets stored codes. The second keeps default field values, so
			// both of its decoded properties fall back to Unknown.
			Store.Set(entries[0], "_insertUpdateDeleteCode", 'U');
			Store.Set(entries[0], "_dbChangeLogDataType", "VARCHAR");

			AutoLogEntryIdentifier first = entries[0].Identifier;
			Assert.Equal(7, first.DbChangeLogId);
			Assert.Equal("Serial", first.ColumnName);
			Assert.Null(entries[1].Identifier.ColumnName);
			// ToString joins the class name, the identifier class name and all five identifier
			// parts with colons.
			Assert.Equal("AutoLogEntry:AutoLogEntryIdentifier:7:Asset:AssetId:AssetDetail:Serial", entries[0].ToString());
			Assert.Equal(InsertUpdateDeleteCodeType.Update, entries[0].InsertUpdateDeleteCode);
			Assert.Equal(DbChangeLogDataType.String, entries[0].DbChangeLogDataType);
			Assert.Equal(InsertUpdateDeleteCodeType.Unknown, entries[1].InsertUpdateDeleteCode);
			Assert.Equal(DbChangeLogDataType.Unknown, entries[1].DbChangeLogDataType);

			using (SqliteCommand command = new SqliteCommand())
			{
				// Six parameters with a start index of 1 put the five values at positions 1 to 5.
				// Position 0 is never written and stays null.
				for (int i = 0; i < 6; i++)
					command.Parameters.Add(new SqliteParameter());
				type.NullSafeSet(command, first, 1, new[] { true, true, true, true, true }, si);
				Assert.Equal(7, command.Parameters[1].Value);
				Assert.Equal("Asset", command.Parameters[2].Value);
				Assert.Equal("Serial", command.Parameters[5].Value);
				Assert.Null(command.Parameters[0].Value);
			}
		}

		/// <summary>
		/// Decoding is case-sensitive: only uppercase I, U and D map to actions, and lowercase d or
		/// a NUL char give Unknown.
		/// </summary>
		[Theory]
		[InlineData('I', InsertUpdateDeleteCodeType.Insert)]
		[InlineData('U', InsertUpdateDeleteCodeType.Update)]
		[InlineData('D', InsertUpdateDeleteCodeType.Delete)]
		[InlineData('d', InsertUpdateDeleteCodeType.Unknown)]
		[InlineData('\0', InsertUpdateDeleteCodeType.Unknown)]
		public void AutoLogEntry_ActionCodeDecoded(char code, InsertUpdateDeleteCodeType expected)
		{
			AutoLogEntry entry = new AutoLogEntry();
			Store.Set(entry, "_insertUpdateDeleteCode", code);
			Assert.Equal(expected, entry.InsertUpdateDeleteCode);
		}

		/// <summary>
		/// Stored type names are also matched case-sensitively, so "int" is Unknown, and a null
		/// stored name gives Unknown.
		/// </summary>
		[Theory]
		[InlineData("INT", DbChangeLogDataType.Integer)]
		[InlineData("VARCHAR", DbChangeLogDataType.String)]
		[InlineData("TEXT", DbChangeLogDataType.Text)]
		[InlineData("DATE", DbChangeLogDataType.DateTime)]
		[InlineData("int", DbChangeLogDataType.Unknown)]
		[InlineData(null, DbChangeLogDataType.Unknown)]
		public void AutoLogEntry_DataTypeDecoded(string stored, DbChangeLogDataType expected)
		{
			AutoLogEntry entry = new AutoLogEntry();
			Store.Set(entry, "_dbChangeLogDataType", stored);
			Assert.Equal(expected, entry.DbChangeLogDataType);
		}

		[Fact]
		public void AutoLogEntryIdentifierType_NullWrittenAsEmptyIdentifier_CopyEqualsHash()
		{
			AutoLogEntryIdentifierType type = new AutoLogEntryIdentifierType();
			using ISession session = TestSession.Open();
			using (SqliteCommand command = new SqliteCommand())
			{
				for (int i = 0; i < 5; i++)
					command.Parameters.Add(new SqliteParameter());
				// A null identifier is written as id 0, with DBNull in the four other parameters.
				type.NullSafeSet(command, null, 0, new[] { true, true, true, true, true }, session.GetSessionImplementation());
				Assert.Equal(0, command.Parameters[0].Value);
				for (int i = 1; i < 5; i++)
					Assert.Equal(DBNull.Value, command.Parameters[i].Value);
			}

			AutoLogEntryIdentifier id = new AutoLogEntryIdentifier { DbChangeLogId = 3, PkTableName = "Asset", PkColumnName = "Id", TableName = "Asset", ColumnName = null };
			// DeepCopy returns a new instance that is equal by value and has the same hash.
			// Changing ColumnName on the copy breaks equality in the type's Equals and in both
			// directions of the identifier's own Equals.
			AutoLogEntryIdentifier copy = (AutoLogEntryIdentifier)type.DeepCopy(id);
			Assert.NotSame(id, copy);
			Assert.True(type.Equals(id, copy));
			Assert.Equal(type.GetHashCode(id), type.GetHashCode(copy));
			copy.ColumnName = "Name";
			Assert.False(type.Equals(id, copy));
			Assert.False(id.Equals(copy));
			Assert.False(copy.Equals(id));
			// Two nulls are equal, while null against an identifier or a non-identifier object is
			// unequal. DeepCopy of anything that is not an identifier, null included, returns
			// null, and the hash of null is 0.
			Assert.True(type.Equals(null, null));
			Assert.False(type.Equals(id, null));
			Assert.False(type.Equals(id, "Asset"));
			Assert.Null(type.DeepCopy("Asset"));
			Assert.Null(type.DeepCopy(null));
			Assert.Equal(0, type.GetHashCode(null));
		}

		[Fact]
		public void C10_Exceptions_CarryErrorCodeAndDefaultMessage()
		{
			// The asset's attachment list holds one item, so the second Add throws.
			Asset asset = new Asset();
			asset.FileAttachments.Add(new FileAttachment("front.png"));
			CollectionCapacityExceededException full = Assert.Throws<CollectionCapacityExceededException>(() => asset.FileAttachments.Add(new FileAttachment("back.png")));
			// Error codes are compared by reference, because each code is a shared static instance
			// carrying its code string and default message.
			Assert.Same(BOMErrorCode.CollectionCapacityExceededError, full.ErrorCode);
			Assert.Equal("Core.BOM.001", full.ErrorCode.Code);
			Assert.Equal("An attempt to add to a constrained collection would exceed the maximum capacity of the collection.", full.Message);

			// A null second constructor argument gives the general NullObjectParameter code, not a
			// BOM-specific one.
			BOMException noAsset = Assert.Throws<BOMException>(() => new SystemProperty(SystemPropertyType.RemoteControlEnabled, null, "_remoteControl"));
			Assert.Same(ErrorCode.NullObjectParameter, noAsset.ErrorCode);
			Assert.Equal("An object parameter that must have a value was null.", noAsset.Message);

			// A null property passed to AddProperty reports the BOM-specific null-property code
			// instead.
			BOMException noProperty = Assert.Throws<BOMException>(() => new SystemPropertyCollection().AddProperty(null));
			Assert.Same(BOMErrorCode.NullSystemPropertyError, noProperty.ErrorCode);
			Assert.Equal("A system property expected to hold a value was null.", noProperty.Message);
		}

		[Fact]
		public void StaleEnumError_ParametersFillDefaultMessage()
		{
			// LocalizedStatus returns the cached info's name while the info's id matches the
			// current status value.
			Decision decision = new Decision();
			DecisionStatusInfo loaded = new DecisionStatusInfo { LocalizedName = "Pending approval" };
			Store.Set(loaded, "_id", (int)DecisionStatusType.PendingApproval);
			Store.Set(decision, "_statusInfo", loaded);
			Store.Set(decision, "_status", DecisionStatusType.PendingApproval);
			Assert.Equal("Pending approval", decision.LocalizedStatus);

			// Changing the status without replacing the cached info makes the ids differ, so
			// reading LocalizedStatus throws. The message ends with the class and property name in
			// brackets.
			Store.Set(decision, "_status", DecisionStatusType.Approved);
			BOMException stale = Assert.Throws<BOMException>(() => decision.LocalizedStatus);
			Assert.Same(BOMErrorCode.StaleEnumPropertyError, stale.ErrorCode);
			Assert.StartsWith("A localized property value for an Enum was read without refreshing", stale.Message);
			Assert.EndsWith("read. [Decision.Status]", stale.Message);
		}

		[Fact]
		public void C11_Attachments_FactoryUriUnderStorageRootAndDates()
		{
			// A unique temp root keeps runs apart. The old value is saved because environment
			// variables are process-wide and are put back in finally.
			string root = Path.Combine(Path.GetTempPath(), "bv-store-" + Guid.NewGuid().ToString("N"));
			string old = System.Environment.GetEnvironmentVariable("BRARIVAN_FILE_STORAGE_ROOT");
			System.Environment.SetEnvironmentVariable("BRARIVAN_FILE_STORAGE_ROOT", root);
			try
			{
				PurchaseOrder order = new PurchaseOrder();
				Store.Set(order, "_id", 42);
				BaseAttachment attachment = BaseAttachmentFactory.GetBaseAttachment(BaseAttachmentType.PurchaseOrder);
				List<string> changed = new List<string>();
				((PurchaseOrderAttachment)attachment).PropertyChanged += (s, e) => changed.Add(e.PropertyName);
				// Setting Name raises exactly one PropertyChanged, for Name only.
				attachment.Name = "quote 1.pdf";
				Assert.Equal(new[] { "Name" }, changed);
				// Adding the attachment to the order's list sets its Parent and gives it the
				// order's id, 42, as its owner id.
				order.Attachments.Add(attachment);
				Assert.Same(order, ((PurchaseOrderAttachment)attachment).Parent);
				Assert.Equal(42, attachment.AttachmentOwnerId);
				// The URI is the file URI of root, repository, owner id and file name, so the
				// space in the name is escaped as %20.
				Assert.Equal(new Uri(Path.Combine(root, "PurchaseOrderRepository", "42", "quote 1.pdf")).AbsoluteUri, attachment.URI);
				Assert.EndsWith("/PurchaseOrderRepository/42/quote%201.pdf", attachment.URI);
			}
			finally
			{
				System.Environment.SetEnvironmentVariable("BRARIVAN_FILE_STORAGE_ROOT", old);
			}

			// A new attachment starts with matching creation and modification dates.
			BaseAttachment dated = BaseAttachmentFactory.GetBaseAttachment(BaseAttachmentType.Solution);
			Assert.Equal(dated.CreationDate, dated.LastModifiedDate);
			DateTime local = new DateTime(2024, 3, 5, 10, 30, 0, DateTimeKind.Local);
			// A local time is converted to UTC when set, and the stored value has Kind Utc.
			dated.LastModifiedDate = local;
			Assert.Equal(local.ToUniversalTime(), dated.LastModifiedDate);
			Assert.Equal(DateTimeKind.Utc, dated.LastModifiedDate.Kind);

			string file = Path.Combine(Path.GetTempPath(), "bv-attach-" + Guid.NewGuid().ToString("N") + ".txt");
			System.IO.File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
			try
			{
				Notification.Message message = new Notification.Message();
				// The constructor reads the file's name and bytes at once, so the file must exist
				// then. The throw after deletion confirms this.
				Notification.Attachment fileAttachment = new Notification.Attachment(file);
				message.Attachments.Add(fileAttachment);
				Assert.Equal(Path.GetFileName(file), fileAttachment.FileName);
				Assert.Equal(new byte[] { 1, 2, 3 }, fileAttachment.FileData);
				// Adding to the message's list sets the attachment's non-public Message back
				// reference, which is read here by reflection.
				Assert.Same(message, typeof(Notification.Attachment).GetProperty("Message", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fileAttachment));
			}
			finally
			{
				System.IO.File.Delete(file);
			}
			Assert.Throws<FileNotFoundException>(() => new Notification.Attachment(file));
		}

		/// <summary>
		/// Repository names do not always follow the type name: WorkOrder maps to
		/// IncidentRepository, and two repository names are plural.
		/// </summary>
		[Theory]
		[InlineData(BaseAttachmentType.Asset, typeof(AssetAttachment), "AssetRepository")]
		[InlineData(BaseAttachmentType.ServiceLevelAgreement, typeof(ServiceLevelAgreementAttachment), "ServiceLevelAgreementsRepository")]
		[InlineData(BaseAttachmentType.SoftwareLicense, typeof(SoftwareLicenseAttachment), "SoftwareLicenseRepository")]
		[InlineData(BaseAttachmentType.Solution, typeof(SolutionAttachment), "SolutionsRepository")]
		[InlineData(BaseAttachmentType.WorkOrder, typeof(WorkOrderAttachment), "IncidentRepository")]
		[InlineData(BaseAttachmentType.PurchaseOrder, typeof(PurchaseOrderAttachment), "PurchaseOrderRepository")]
		public void BaseAttachmentFactory_GivesMatchingSubclass(BaseAttachmentType type, Type expected, string repository)
		{
			BaseAttachment attachment = BaseAttachmentFactory.GetBaseAttachment(type);
			Assert.IsType(expected, attachment);
			Assert.Equal(repository, attachment.Repository);
		}

		[Fact]
		public void BaseAttachmentFactory_UnknownTypeGivesNull()
		{
			// A type value the factory has no case for gives null rather than an exception.
			Assert.Null(BaseAttachmentFactory.GetBaseAttachment((BaseAttachmentType)5));
		}

		[Fact]
		public void C12_GridViewLayout_KeptCompressedAndReadBack()
		{
			// Setting Layout stores a compressed form, so CompressedLayout differs from the input,
			// and reading Layout restores the text. Clone keeps the layout.
			string layout = "<Layout><Column Name=\"Id\" Width=\"80\"/><Column Name=\"Subject\" Width=\"300\"/></Layout>";
			GridView view = new GridView { Name = "Open jobs" };
			view.Layout = layout;
			Assert.NotEqual(layout, view.CompressedLayout);
			Assert.Equal(layout, view.Layout);
			GridView copy = (GridView)view.Clone();
			Assert.Equal(layout, copy.Layout);

			// An empty layout is stored as a null compressed value and reads back as an empty
			// string, not null.
			view.Layout = "";
			Assert.Null(view.CompressedLayout);
			Assert.Equal("", view.Layout);
		}

		[Theory]
		[InlineData("<Layout><Column Name=\"Id\"/></Layout>")]
		[InlineData("QUJDRA==")]
		public void GridViewLayout_TextNotCompressedComesBackAsItIs(string stored)
		{
			// Stored text that is not compressed output comes back unchanged from Layout instead
			// of causing an error.
			GridView view = new GridView { CompressedLayout = stored };
			Assert.Equal(stored, view.Layout);
		}

		[Fact]
		public void C13_Recurrence_FrequencyResetsAndShortTimes_ScheduleDefaults()
		{
			// A new schedule is enabled, ignores operating hours, starts today, and has no
			// recurrence or last run.
			ReportSchedule schedule = new ReportSchedule { ReportKey = "OpenJobs" };
			Assert.True(schedule.IsEnabled);
			Assert.False(schedule.ObeyOperatingHours);
			Assert.Equal(DateTime.Today, schedule.StartDate);
			Assert.Null(schedule.Recurrence);
			Assert.Null(schedule.LastTaskExecutionDate);

			Recurrence recurrence = new Recurrence();
			// A new recurrence is Hourly, with an end time of 23:59 today.
			Assert.Equal(FrequencyType.Hourly, recurrence.Frequency);
			Assert.Equal(DateTime.Today.AddHours(23).AddMinutes(59), recurrence.EndTime);
			recurrence.Periodicity = 4;
			// Changing frequency resets Periodicity from 4 to 1 and clears WeekDays to no days,
			// which is 0.
			recurrence.Frequency = FrequencyType.Weekly;
			Assert.Equal(1, recurrence.Periodicity);
			Assert.Equal((WeekDays)0, recurrence.WeekDays);
			recurrence.WeekDays = WeekDays.Monday | WeekDays.Friday;
			// Only hour and minute are kept, as "HH:mm" text. The date becomes today and seconds
			// are dropped: 14:35:50 is stored as "14:35".
			recurrence.StartTime = new DateTime(2020, 1, 2, 14, 35, 50);
			Assert.Equal(DateTime.Today.AddHours(14).AddMinutes(35), recurrence.StartTime);
			Assert.Equal("14:35", Store.Get(recurrence, "_startTime"));
			schedule.Recurrence = recurrence;
			Assert.Equal(WeekDays.Monday | WeekDays.Friday, schedule.Recurrence.WeekDays);

			DateTime ran = new DateTime(2024, 6, 1, 8, 15, 0, DateTimeKind.Local);
			// The last run time reads back as the same value that was set.
			schedule.LastTaskExecutionDate = ran;
			Assert.Equal(ran, schedule.LastTaskExecutionDate);
		}

		[Theory]
		[InlineData(FrequencyType.Hourly, "23:59", null)]
		[InlineData(FrequencyType.Daily, null, null)]
		[InlineData(FrequencyType.Weekly, null, 0)]
		[InlineData(FrequencyType.Monthly, null, null)]
		public void Recurrence_FrequencyChangeResetsDependents(FrequencyType frequency, string endTime, int? weekDays)
		{
			// The starting frequency always differs from the target, Weekly for Daily and Daily
			// otherwise, so the assignment below is a real change.
			Recurrence recurrence = new Recurrence(frequency == FrequencyType.Daily ? FrequencyType.Weekly : FrequencyType.Daily);
			recurrence.Periodicity = 5;
			recurrence.StartTime = DateTime.Today.AddHours(9);
			recurrence.EndTime = DateTime.Today.AddHours(17);
			recurrence.WeekDays = WeekDays.Sunday;
			List<string> changed = new List<string>();
			recurrence.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

			// A single Frequency event is raised, even though the dependent values reset.
			// Periodicity goes to 1 and StartTime to midnight today. EndTime becomes "23:59" for
			// Hourly and null otherwise, and WeekDays becomes 0 for Weekly and null otherwise.
			recurrence.Frequency = frequency;
			Assert.Equal(new[] { "Frequency" }, changed);
			Assert.Equal(1, recurrence.Periodicity);
			Assert.Equal(DateTime.Today, recurrence.StartTime);
			Assert.Equal(endTime, Store.Get(recurrence, "_endTime"));
			Assert.Equal(endTime == null ? (DateTime?)null : DateTime.Today.AddHours(23).AddMinutes(59), recurrence.EndTime);
			Assert.Equal(weekDays, (int?)recurrence.WeekDays);
		}

		[Fact]
		public void Recurrence_SameFrequencyOrMinuteChangesNothing()
		{
			Recurrence recurrence = new Recurrence(FrequencyType.Daily);
			recurrence.Periodicity = 3;
			recurrence.StartTime = DateTime.Today.AddHours(6).AddMinutes(30);
			List<string> changed = new List<string>();
			recurrence.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
			// Setting the same frequency resets nothing. A start time that differs only in seconds
			// maps to the same stored minute, so neither assignment raises an event.
			recurrence.Frequency = FrequencyType.Daily;
			recurrence.StartTime = DateTime.Today.AddHours(6).AddMinutes(30).AddSeconds(45);
			Assert.Empty(changed);
			Assert.Equal(3, recurrence.Periodicity);
			// Setting EndTime to null here raises no event either.
			recurrence.EndTime = null;
			Assert.Empty(changed);
		}

		[Fact]
		public void C14_DBCredential_PermitsAndItsLists()
		{
			// Global permits start as true and can be turned off one by one.
			DBCredential credential = new DBCredential { Key = "k1", PrincipalName = "helpdesk" };
			Assert.True(credential.GlobalDepartmentPermitAdd && credential.GlobalStaffPermitDelete && credential.GlobalLocationPermitModify);
			credential.GlobalStaffPermitDelete = false;
			Assert.False(credential.GlobalStaffPermitDelete);

			DBCredentialDepartment sales = new DBCredentialDepartment { Name = "Sales", PermitView = true };
			DBCredentialDepartment support = new DBCredentialDepartment { Name = "Support", PermitView = true, PermitModify = true };
			DBCredentialLocation hq = new DBCredentialLocation { Name = "HQ", PermitAdd = true };
			DBCredentialStaff staff = new DBCredentialStaff { Name = "jdoe", PermitDelete = true };
			// Adding an item to any of the three lists sets its DBCredential back reference.
			credential.DbCredentialDepartments.Add(sales);
			credential.DbCredentialDepartments.Add(support);
			credential.DbCredentialLocations.Add(hq);
			credential.DbCredentialStaffs.Add(staff);
			Assert.Same(credential, sales.DBCredential);
			Assert.Same(credential, support.DBCredential);
			Assert.Same(credential, hq.DBCredential);
			Assert.Same(credential, staff.DBCredential);
			Assert.Equal(2, credential.DbCredentialDepartments.Count);
			// Item permits start as false unless set in the initializer.
			Assert.False(sales.PermitAdd);

			// Remove and Clear both null the back reference. After removing the first department,
			// the rest shift down, so support is at index 0.
			credential.DbCredentialDepartments.Remove(sales);
			Assert.Null(sales.DBCredential);
			Assert.Same(support, credential.DbCredentialDepartments[0]);
			credential.DbCredentialStaffs.Clear();
			Assert.Null(staff.DBCredential);
		}
}
}
