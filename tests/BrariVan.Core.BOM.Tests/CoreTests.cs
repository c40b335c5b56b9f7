/*
 * Exercises the core business objects through xUnit facts and theories, grouped in sections C1 to
 * C7. The sections cover owned child lists that keep a back-reference to their parent, lists with
 * a capacity limit, sorting, paging and filtering, edit and undo, cloning, fields read and written
 * through helper objects, numbered substitution values and language codes. Each test builds its
 * own objects in memory, and the tests share no state. Store.Set seeds a backing field such as an
 * id and returns the same object. Store.Get reads a backing field back, so a test can check what a
 * property or helper actually wrote.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.BOM.Security;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Utility.Filter;
using Xunit;

namespace BrariVan.Core.BOM.Tests
{
	public class CoreTests
	{
		/// <summary>
		/// Joins technician names with commas and no spaces, so an expected order can be written as
		/// one string. An empty sequence gives the empty string, which the paging theory uses for a
		/// page past the end.
		/// </summary>
		static string Names(IEnumerable<TechnicianInfo> items) { return string.Join(",", items.Select(t => t.Name)); }

		/// <summary>
		/// bomStorage picks the constructor taking an ArrayList or the parameterless one, so the
		/// theories run the same checks on both kinds of storage. Names are added in the given
		/// order, which is the order the assertions start from before any sort.
		/// </summary>
		static TechnicianInfoCollection Technicians(bool bomStorage, params string[] names)
		{
			TechnicianInfoCollection c = bomStorage ? new TechnicianInfoCollection(new ArrayList()) : new TechnicianInfoCollection();
			foreach (string n in names)
				c.Add(new TechnicianInfo(n));
			return c;
		}

		// C1 owned child collections

		[Fact]
		public void C1_OperatingDays_SetAndClearTheScheduleBackReference()
		{
			OperatingSchedule schedule = new OperatingSchedule { Name = "Standard" };
			// Each day gets its own id through the backing field before it joins the list.
			OperatingDay monday = Store.Set(new OperatingDay { DayOfWeek = OperatingDayOfWeek.Monday }, "_id", 1);
			OperatingDay tuesday = Store.Set(new OperatingDay { DayOfWeek = OperatingDayOfWeek.Tuesday }, "_id", 2);
			OperatingDay friday = Store.Set(new OperatingDay { DayOfWeek = OperatingDayOfWeek.Friday }, "_id", 5);
			// Every change goes through the IList view, so Add, Insert, the indexer setter, Remove
			// and Clear are each checked for setting or clearing the day's Schedule reference.
			IList<OperatingDay> days = schedule.OperatingDays;

			days.Add(monday);
			// Inserting at index 0 puts the second day ahead of the first, which the index check
			// below confirms.
			days.Insert(0, tuesday);
			Assert.Same(schedule, monday.Schedule);
			Assert.Same(schedule, tuesday.Schedule);
			Assert.Same(tuesday, days[0]);
			// The collection also has an indexer keyed by day of week, and it must return the very
			// instance added through the list.
			Assert.Same(monday, schedule.OperatingDays[OperatingDayOfWeek.Monday]);

			// Replacing an item by index must attach the new item to the schedule just as Add
			// does.
			days[0] = friday;
			Assert.Same(schedule, friday.Schedule);

			// After the replacement the list holds the Friday and Monday days, so removing Monday
			// clears its reference and leaves a count of 1.
			days.Remove(monday);
			Assert.Null(monday.Schedule);
			Assert.Equal(1, days.Count);

			days.Clear();
			Assert.Null(friday.Schedule);
			Assert.Empty(days);
			// Once the list is cleared, looking up a day that is absent throws ArgumentException
			// rather than returning null.
			Assert.Throws<ArgumentException>(() => schedule.OperatingDays[OperatingDayOfWeek.Friday]);
		}

		[Fact]
		public void UnknownBackReferenceField_ThrowsAndLeavesTheListUnchanged()
		{
			// The last constructor argument names the field that receives the parent reference. A
			// field name the item type lacks makes Add throw BOMException, and the failed Add
			// leaves no item behind in the list.
			DBCredentialDepartmentCollection departments = new DBCredentialDepartmentCollection(new ArrayList(), new DBCredential(), "_noSuchField");
			Assert.Throws<BOMException>(() => departments.Add(new DBCredentialDepartment()));
			Assert.Empty(departments);
		}

		[Fact]
		public void Dispose_DisposesTheItemsAndEmptiesTheCollection()
		{
			Product product = new Product();
			MappedFieldHelper first = new MappedFieldHelper(product, "_warranty"), second = new MappedFieldHelper(product, "_support");
			// The initializer fills the capacity of 2, so a third Add throws
			// CollectionCapacityExceededException.
			MappedFieldHelperCollection helpers = new MappedFieldHelperCollection(new ArrayList(), 2) { first, second };
			Assert.Throws<CollectionCapacityExceededException>(() => helpers.Add(new MappedFieldHelper(product, "_contact")));

			// Dispose empties the collection and also disposes each helper. The first helper loses
			// its container, and reading the second helper's value afterwards throws
			// NotImplementedException.
			helpers.Dispose();
			Assert.Empty(helpers);
			Assert.Null(first.Container);
			Assert.Throws<NotImplementedException>(() => second.Value);
		}

		[Fact]
		public void Capacity_LimitsTheCount_NotTheInsertIndexOrTheTargetArray_RemoveReportsAMiss()
		{
			Product product = new Product();
			MappedFieldHelper first = new MappedFieldHelper(product, "_warranty"), second = new MappedFieldHelper(product, "_support");
			MappedFieldHelperCollection helpers = new MappedFieldHelperCollection(new ArrayList(), 2) { first, second };
			// Insert is checked against the same count limit as Add, and the failed insert leaves
			// both items in place.
			Assert.Throws<CollectionCapacityExceededException>(() => helpers.Insert(0, new MappedFieldHelper(product, "_contact")));
			Assert.Equal(2, helpers.Count);

			// The array is longer than the capacity, so the limit does not constrain copying. The
			// typed CopyTo fills slots 0 and 1, and the non-generic ICollection.CopyTo at index 3
			// fills slots 3 and 4.
			MappedFieldHelper[] array = new MappedFieldHelper[5];
			helpers.CopyTo(array, 0);
			Assert.Same(second, array[1]);
			((ICollection)helpers).CopyTo(array, 3);
			Assert.Same(second, array[4]);

			// Remove reports true on the first call and false once the item is gone. The count
			// then drops to 1, so inserting at index 0 fits within the capacity again.
			Assert.True(helpers.Remove(first));
			Assert.False(helpers.Remove(first));
			helpers.Insert(0, first);
			Assert.Same(first, helpers[0]);
		}

		// C2 sort, page and filter

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void C2_ApplySort_ByNameBothDirections(bool bomStorage)
		{
			TechnicianInfoCollection technicians = Technicians(bomStorage, "Carl", "Ann", "Bob");

			// Sorting by Name records the sort state. IsSorted turns true, and LastSortProperty
			// holds the descriptor of the sorted property.
			technicians.ApplySort("Name", ListSortDirection.Ascending);
			Assert.Equal("Ann,Bob,Carl", Names(technicians));
			Assert.True(technicians.IsSorted);
			Assert.Equal("Name", technicians.LastSortProperty.Name);

			technicians.ApplySort("Name", ListSortDirection.Descending);
			Assert.Equal("Carl,Bob,Ann", Names(technicians));
			// IsSorted can be set directly. The test turns it off and back on before RemoveSort,
			// which must clear it either way.
			technicians.IsSorted = false;
			Assert.False(technicians.IsSorted);
			technicians.IsSorted = true;

			technicians.RemoveSort();
			Assert.False(technicians.IsSorted);
		}

		[Fact]
		public void SortedBomCollection_ResortsOnAdd()
		{
			// Only the ArrayList-backed form is checked here. After a descending sort, a newly
			// added item is placed by that sort instead of being appended at the end.
			TechnicianInfoCollection technicians = Technicians(true, "Bob", "Ann");
			technicians.ApplySort("Name", ListSortDirection.Descending);
			technicians.Add(new TechnicianInfo("Dan"));
			Assert.Equal("Dan,Bob,Ann", Names(technicians));
		}

		[Fact]
		public void ApplySortOnEmptyCollection_DoesNothing()
		{
			TechnicianInfoCollection technicians = new TechnicianInfoCollection();
			// An empty collection gives ApplySort nothing to sort, so no sort state is recorded.
			technicians.ApplySort("Name", ListSortDirection.Ascending);
			Assert.False(technicians.IsSorted);
			Assert.Null(technicians.LastSortProperty);
		}

		[Theory]
		[InlineData(2, 1, "Ann,Bob")]
		[InlineData(2, 3, "Eve")]
		[InlineData(2, 4, "")]
		[InlineData(5, 1, "Ann,Bob,Carl,Dan,Eve")]
		public void GetPage_CopiesThePageItems(int size, int number, string expected)
		{
			// Pages are numbered from 1 over five items. Size 2 with page 1 holds items 0 and 1.
			// Page 3 starts at index 4 and holds only the fifth item. Page 4 would start at index
			// 6, past the end, so it is empty. A size of 5 returns all five items.
			TechnicianInfoCollection technicians = Technicians(true, "Ann", "Bob", "Carl", "Dan", "Eve");
			TechnicianInfoCollection page = Assert.IsType<TechnicianInfoCollection>(technicians.GetPage(size, number));
			Assert.Equal(expected, Names(page));
			// A page size of 0 returns the collection itself instead of a new page.
			Assert.Same(technicians, technicians.GetPage(0, 1));
		}

		[Fact]
		public void Filter_KeepsItemsPassingEveryParameter()
		{
			TechnicianInfoCollection technicians = new TechnicianInfoCollection(new ArrayList())
			{
				new TechnicianInfo("Ann", "ann"), new TechnicianInfo("Bob", "bob"), new TechnicianInfo("Ann", "ann2")
			};

			// An item is kept only if it matches every parameter. One Name parameter matches two
			// items, and adding a Login parameter narrows that to one. A null parameter collection
			// returns all three items, and a parameter naming no property matches nothing rather
			// than throwing.
			FilterParameterCollection byName = new FilterParameterCollection { new FilterParameter("Name", "Ann") };
			Assert.Equal(2, ((TechnicianInfoCollection)technicians.Filter(byName)).Count);
			byName.Add(new FilterParameter("Login", "ann2"));
			Assert.Equal("ann2", ((TechnicianInfoCollection)technicians.Filter(byName)).Single().Login);
			Assert.Equal(3, ((TechnicianInfoCollection)technicians.Filter(null)).Count);
			Assert.Empty((TechnicianInfoCollection)technicians.Filter(new FilterParameterCollection { new FilterParameter("NoSuchProperty", "Ann") }));
		}

		[Theory]
		[InlineData(false, "FullName", ListSortDirection.Ascending, "Ann,Bob,Carl")]
		[InlineData(true, "FullName", ListSortDirection.Descending, "Carl,Bob,Ann")]
		[InlineData(false, "Id", ListSortDirection.Ascending, "Bob,Carl,Ann")]
		[InlineData(true, "Id", ListSortDirection.Descending, "Ann,Carl,Bob")]
		[InlineData(true, "EmployeeId", ListSortDirection.Ascending, "Carl,Ann,Bob")]
		[InlineData(false, "Phone", ListSortDirection.Ascending, "Ann,Bob,Carl")]
		public void UserInfoCollection_SortsByKnownProperties(bool bomStorage, string property, ListSortDirection direction, string expected)
		{
			UserInfoCollection users = bomStorage ? new UserInfoCollection(new ArrayList()) : new UserInfoCollection();
			// Ids are added as 3, 2 and 1, so sorting by Id ascending reverses the order of
			// insertion. Employee ids E2, E1 and E3 give a third, distinct order.
			users.Add(new UserInfo("Ann") { Id = 3, EmployeeId = "E2" });
			users.Add(new UserInfo("Carl") { Id = 2, EmployeeId = "E1" });
			users.Add(new UserInfo("Bob") { Id = 1, EmployeeId = "E3" });

			users.ApplySort(property, direction);
			Assert.Equal(expected, string.Join(",", users.Select(u => u.FullName)));
		}

		[Theory]
		[InlineData(false, "Name", ListSortDirection.Ascending, "Alf,Max,Zed")]
		[InlineData(true, "Name", ListSortDirection.Descending, "Zed,Max,Alf")]
		[InlineData(true, "Id", ListSortDirection.Ascending, "Zed,Alf,Max")]
		[InlineData(false, "Id", ListSortDirection.Descending, "Max,Alf,Zed")]
		[InlineData(true, "NoSuchProperty", ListSortDirection.Ascending, "Alf,Max,Zed")]
		public void AssetInfoCollection_SortsByNameOrId(bool bomStorage, string property, ListSortDirection direction, string expected)
		{
			AssetInfoCollection assets = bomStorage ? new AssetInfoCollection(new ArrayList()) : new AssetInfoCollection();
			// The Id of an asset info comes from its _workstationNum field, set to 1, 2 and 3 in
			// insertion order. Id ascending therefore keeps insertion order and descending
			// reverses it. An unknown property name gives name order and throws nothing.
			assets.Add(Store.Set(new AssetInfo("Zed"), "_workstationNum", 1));
			assets.Add(Store.Set(new AssetInfo("Alf"), "_workstationNum", 2));
			assets.Add(Store.Set(new AssetInfo("Max"), "_workstationNum", 3));

			assets.ApplySort(property, direction);
			Assert.Equal(expected, string.Join(",", assets.Select(a => a.Name)));
		}

		// C3 edit and undo

		[Fact]
		public void C3_CancelEdit_RestoresTheAssetAndItsModifiedFields()
		{
			Asset asset = new Asset { Identifier = "PC-1", Department = new DepartmentInfo("IT"), Location = new LocationInfo("HQ") };

			// BeginEdit takes a snapshot of the asset before three properties change.
			asset.BeginEdit();
			asset.Department = new DepartmentInfo("Sales");
			asset.DepartmentNumber = new DepartmentNumberInfo("42");
			asset.Identifier = "PC-2";
			// Only Department and DepartmentNumber are reported, keyed by property name with the
			// display text as the value. The Identifier change is outside this table.
			Hashtable modified = asset.GetModifiedGeneralInfoFields();
			Assert.Equal(2, modified.Count);
			Assert.Equal("Sales", modified["Department"]);
			Assert.Equal("42", modified["DepartmentNumber"]);

			// CancelEdit restores all three properties, including DepartmentNumber going back to
			// null, and the modified-field table is empty again.
			asset.CancelEdit();
			Assert.Equal("IT", asset.Department.Name);
			Assert.Null(asset.DepartmentNumber);
			Assert.Equal("PC-1", asset.Identifier);
			Assert.Empty(asset.GetModifiedGeneralInfoFields());
		}

		[Fact]
		public void ProductOriginalValues_HoldTheValuesAtBeginEdit()
		{
			Product product = new Product { Price = 10, Warranty = "1 year" };
			product.BeginEdit();
			product.Price = 12.5;
			product.Vendor = new VendorInfo("Acme");

			// OriginalValues is keyed by backing field name and holds the values from the moment
			// of BeginEdit. These are the price before the change, null for the vendor that was
			// not yet set, and the warranty that was never touched.
			Assert.Equal(10.0, product.OriginalValues["_price"]);
			Assert.Null(product.OriginalValues["_vendor"]);
			Assert.Equal("1 year", product.OriginalValues["_warranty"]);

			product.CancelEdit();
			Assert.Equal(10.0, product.Price);
			Assert.Null(product.Vendor);
		}

		[Fact]
		public void PropertyChanged_OnlyOnARealChange()
		{
			List<string> changes = new List<string>();
			Asset asset = new Asset();
			// Only a real change raises PropertyChanged. A second department with the same name
			// stays silent, as does setting a location that is already null, so the asset raises
			// one event.
			asset.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
			asset.Department = new DepartmentInfo("IT");
			asset.Department = new DepartmentInfo("IT");
			asset.Location = null;
			Product product = new Product();
			product.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
			// The same price written as an int and then as a double counts as one change, and
			// setting a vendor that is already null stays silent.
			product.Price = 10;
			product.Price = 10.0;
			product.Vendor = null;

			Assert.Equal(new[] { "Department", "Price" }, changes);
		}

		// C4 copy objects

		[Fact]
		public void C4_CloneDeep_CopiesThePurchaseOrderAndItsLineItems()
		{
			PurchaseOrder order = Store.Set(new PurchaseOrder(), "_id", 7);
			order.Number = "PO-1";
			order.LineItems.Add(Store.Set(new LineItem { Quantity = 2, Price = 3 }, "_id", 70));
			order.LineItems.Add(new LineItem { Quantity = 1, Price = 5 });

			// Clone with no arguments is deep and keeps the ids. Line items become new objects
			// parented to the copy, while the originals stay parented to the source order.
			PurchaseOrder copy = (PurchaseOrder)order.Clone();
			Assert.Equal(7, copy.Id);
			Assert.Equal("PO-1", copy.Number);
			Assert.Equal(2, copy.LineItems.Count);
			Assert.NotSame(order.LineItems[0], copy.LineItems[0]);
			Assert.Same(copy, copy.LineItems[0].Parent);
			Assert.Same(order, order.LineItems[0].Parent);
			Assert.Equal(70, copy.LineItems[0].Id);

			// Clone(true, true) is also deep but clears the ids, down to the line items.
			PurchaseOrder fresh = (PurchaseOrder)order.Clone(true, true);
			Assert.Equal(0, fresh.Id);
			Assert.Equal(0, fresh.LineItems[0].Id);

			// Clone(false) shares the line-item collection itself, so adding through the copy
			// grows the original to three items.
			PurchaseOrder shallow = (PurchaseOrder)order.Clone(false);
			shallow.LineItems.Add(new LineItem());
			Assert.Same(order.LineItems, shallow.LineItems);
			Assert.Equal(3, order.LineItems.Count);
		}

		[Fact]
		public void CloneDeep_GivesTheScheduleAndAssetTheirOwnChildren()
		{
			OperatingSchedule schedule = Store.Set(new OperatingSchedule { Name = "Standard" }, "_id", 3);
			schedule.OperatingDays.Add(new OperatingDay { DayOfWeek = OperatingDayOfWeek.Monday });
			schedule.ScheduledHolidays.Add(new ScheduledHoliday());
			// A deep clone with the id cleared still gives both child lists, the operating days
			// and the scheduled holidays, the copy as their parent.
			OperatingSchedule scheduleCopy = (OperatingSchedule)schedule.Clone(true, true);
			Assert.Equal(0, scheduleCopy.Id);
			Assert.Equal("Standard", scheduleCopy.Name);
			Assert.Same(scheduleCopy, scheduleCopy.OperatingDays[OperatingDayOfWeek.Monday].Schedule);
			Assert.Same(scheduleCopy, scheduleCopy.ScheduledHolidays.Single().Schedule);

			// An asset's Id comes from _workstationNum, and its Name returns the Identifier.
			Asset asset = Store.Set(new Asset { Identifier = "PC-5", Department = new DepartmentInfo("IT") }, "_workstationNum", 5);
			asset.Items.Add(new Item());
			asset.State = AssetStateType.Retired;
			asset.StateDate = new DateTime(2024, 2, 1, 9, 0, 0, DateTimeKind.Local);
			asset.StateSetBy = "ann";
			asset.BaseOSType = BaseOSType.Mac;
			asset.CompanyAssetUniqueId = "C-7";
			asset.CompanyAssetUniqueIdScanDate = asset.StateDate;
			asset.IsScheduledAuditEligible = false;
			// Clone copies the state, the OS type, the company unique id and its scan date, and
			// the audit flag. It also gives the copy its own items, each with the copy as its
			// Asset.
			Asset assetCopy = (Asset)asset.Clone();
			Assert.True(assetCopy.IsRetired);
			Assert.Equal(asset.StateDate, assetCopy.StateDate);
			Assert.Equal("ann", assetCopy.StateSetBy);
			Assert.Equal(BaseOSType.Mac, assetCopy.BaseOSType);
			Assert.Equal("C-7", assetCopy.CompanyAssetUniqueId);
			Assert.Equal(asset.StateDate, assetCopy.CompanyAssetUniqueIdScanDate);
			Assert.False(assetCopy.IsScheduledAuditEligible);
			Assert.Equal(5, assetCopy.Id);
			Assert.Equal("PC-5", assetCopy.Name);
			Assert.Equal("IT", assetCopy.Department.Name);
			Assert.Same(assetCopy, assetCopy.Items.Single().Asset);
			Assert.NotSame(asset.Items[0], assetCopy.Items[0]);
		}

		[Fact]
		public void PolicyClone_ShallowSharesTechniciansDeepClearsTheId()
		{
			Policy policy = Store.Set(new Policy { Name = "Admins" }, "_id", 9);
			Technician technician = new Technician();
			policy.Technicians.Add(technician);

			// Clone with no arguments is deep but keeps the id. The copied technician points at
			// the copy, while the original technician still points at the source policy.
			Policy kept = (Policy)policy.Clone();
			Assert.Equal(9, kept.Id);
			Assert.Same(kept, kept.Technicians.Single().Policy);
			Assert.Same(policy, technician.Policy);

			// Clone(false, false) and Clone(false) both share the same technician instance with
			// the source.
			Policy shallow = (Policy)policy.Clone(false, false);
			Assert.Equal(9, shallow.Id);
			Assert.Same(technician, shallow.Technicians.Single());

			Assert.Same(technician, ((Policy)policy.Clone(false)).Technicians.Single());
			// Clone(true, true) clears the id, keeps the name and copies the technician.
			Policy deep = (Policy)policy.Clone(true, true);
			Assert.Equal(0, deep.Id);
			Assert.Equal("Admins", deep.Name);
			Assert.NotSame(technician, deep.Technicians.Single());
		}

		[Theory]
		[InlineData("User")]
		[InlineData("Department")]
		[InlineData("UserInfo")]
		[InlineData("UserWithInvoiceInfo")]
		public void ClonePhone_WritesTheCloneNotTheOriginal(string kind)
		{
			// Each case pairs an object type with an accessor for its phone contact, so one body
			// checks all four types.
			Func<object, PhoneContact> phone;
			object original;
			switch (kind)
			{
				case "User": original = new User { FullName = "Ann" }; phone = o => ((User)o).Phone; break;
				case "Department": original = new Department(); phone = o => ((Department)o).Phone; break;
				case "UserInfo": original = new UserInfo("Ann"); phone = o => ((UserInfo)o).Phone; break;
				default: original = new UserWithInvoiceInfo(); phone = o => ((UserWithInvoiceInfo)o).Phone; break;
			}
			phone(original).Number = "111";

			// Writing the copy's phone number must not reach the original, which shows the clone's
			// contact helper writes into the clone.
			object copy = ((IClonableBOMObject)original).Clone();
			Assert.Equal("111", phone(copy).Number);
			phone(copy).Number = "222";
			Assert.Equal("111", phone(original).Number);
			Assert.Equal("222", phone(copy).Number);
		}

		[Fact]
		public void CloneHelpers_WriteTheCloneNotTheOriginal()
		{
			User user = new User { FullName = "Ann" };
			// The user-defined field helpers and the e-mail contact must likewise write into the
			// copy, leaving the original's values as they were.
			user.UserDefinedFields[UserDefinedFieldType.String][0].Value = "x";
			user.Email.Address = "ann@x.com";
			User userCopy = (User)user.Clone();
			userCopy.UserDefinedFields[UserDefinedFieldType.String][0].Value = "y";
			userCopy.Email.Address = "copy@x.com";
			Assert.Equal("x", user.UserDefinedFields[UserDefinedFieldType.String][0].Value);
			Assert.Equal("ann@x.com", user.Email.Address);
			Assert.Equal("y", userCopy.UserDefinedFields[UserDefinedFieldType.String][0].Value);

			SoftwareLicense license = new SoftwareLicense();
			license.PurchaseInformation.PurchaseOrderNumber = "PO-A";
			license.WorkOrderForExpired = true;
			license.WorkOrderForPendingExpiration = true;
			// Clone(true) on a license carries both work-order flags and the purchase order
			// number. The copy's purchase information helper then writes only into the copy.
			SoftwareLicense licenseCopy = (SoftwareLicense)license.Clone(true);
			Assert.True(licenseCopy.WorkOrderForExpired);
			Assert.True(licenseCopy.WorkOrderForPendingExpiration);
			Assert.Equal("PO-A", licenseCopy.PurchaseInformation.PurchaseOrderNumber);
			licenseCopy.PurchaseInformation.PurchaseOrderNumber = "PO-B";
			Assert.Equal("PO-A", license.PurchaseInformation.PurchaseOrderNumber);
			Assert.Equal("PO-B", licenseCopy.PurchaseInformation.PurchaseOrderNumber);

			EmailMonitorAddressInfo monitor = new EmailMonitorAddressInfo();
			monitor.Email.Address = "help@x.com";
			// The e-mail monitor's cloned contact also writes only into the copy.
			EmailMonitorAddressInfo monitorCopy = (EmailMonitorAddressInfo)monitor.Clone();
			monitorCopy.Email.Address = "desk@x.com";
			Assert.Equal("help@x.com", monitor.Email.Address);
			Assert.Equal("desk@x.com", monitorCopy.Email.Address);
		}

		// C5 fields through helpers

		[Fact]
		public void C5_TechnicianContacts_ReadAndWriteTheTechniciansFields()
		{
			// Each contact helper on a technician writes into one backing field of the technician,
			// and Store.Get checks every field after all the writes.
			Technician technician = new Technician();
			technician.Phone.Number = "555-1000";
			technician.Phone.Extension = "12";
			technician.Fax.Number = "555-2000";
			technician.Email.Address = "tom@x.com";
			technician.Pager.AccessId = "A1";
			technician.Pager.Number = "P1";
			technician.Pager.CallbackPhoneNumber = "555-3000";
			technician.TextMessage.EmailAddress = "tom@sms.x.com";
			// The maximum text length reads DefaultMaxMessageLength until it is set explicitly.
			Assert.Equal(TextMessageContact.DefaultMaxMessageLength, technician.TextMessage.MaxMessageLength);
			technician.TextMessage.MaxMessageLength = 100;

			Assert.Equal("555-1000", Store.Get(technician, "_phone"));
			Assert.Equal("12", Store.Get(technician, "_phoneExtension"));
			Assert.Equal("555-2000", Store.Get(technician, "_fax"));
			Assert.Equal("tom@x.com", Store.Get(technician, "_emailAddress"));
			Assert.Equal("A1", Store.Get(technician, "_pagerAccessId"));
			Assert.Equal("P1", Store.Get(technician, "_pagerNum"));
			Assert.Equal("555-3000", Store.Get(technician, "_beeperReturnNum"));
			Assert.Equal("tom@sms.x.com", Store.Get(technician, "_textMessageEmailAddress"));
			Assert.Equal(100, Store.Get(technician, "_maxTextMessageLength"));
			Assert.Equal("555-1000", technician.Phone.Number);
		}

		[Fact]
		public void AddressContact_StoresLinesAndRaisesTheirNames()
		{
			PurchaseOrder order = new PurchaseOrder();
			AddressContact address = order.VendorInformation.Address;
			List<string> changes = new List<string>();
			address.PropertyChanged += (s, e) => changes.Add(e.PropertyName);

			// The vendor address helper writes its lines into the order's numbered address fields
			// and raises PropertyChanged with the line's own property name.
			address.Line1 = "1 Main St";
			address.Line2 = "Suite 2";
			address.Line3 = "Springfield";
			// Writing the same third line a second time raises no second event, so three names are
			// recorded.
			address.Line3 = "Springfield";

			Assert.Equal(new[] { "Line1", "Line2", "Line3" }, changes);
			Assert.Equal("1 Main St", Store.Get(order, "_vendorInformationAddress1"));
			Assert.Equal("Suite 2", Store.Get(order, "_vendorInformationAddress2"));
			Assert.Equal("Springfield", order.VendorInformation.Address.Line3);
		}

		[Fact]
		public void MappedFieldHelper_UnknownFieldThrowsOnUse()
		{
			Product product = new Product();
			// A MappedFieldHelper reads and writes the named field of its container. Here it is a
			// field that the Warranty property also exposes.
			MappedFieldHelper warranty = new MappedFieldHelper(product, "_warranty");
			warranty.Value = "2 years";
			Assert.Equal("2 years", product.Warranty);

			// A field name the container lacks is accepted at construction and fails only on use,
			// throwing NotImplementedException for both get and set.
			MappedFieldHelper missing = new MappedFieldHelper(product, "_noSuchField");
			Assert.Throws<NotImplementedException>(() => missing.Value);
			Assert.Throws<NotImplementedException>(() => missing.Value = "x");
		}

		[Fact]
		public void UserDefinedDateFields_AreKeptInUtc()
		{
			PurchaseOrder order = new PurchaseOrder();
			DateTime local = new DateTime(2024, 5, 6, 10, 30, 0, DateTimeKind.Local);
			// User-defined field helpers are indexed from 0, so date helper 1 maps to
			// _userDefinedDate2.
			MappedFieldHelper date = order.UserDefinedFields[UserDefinedFieldType.Date][1];
			int changes = 0;
			((UdfMappedFieldHelper)date).PropertyChanged += (s, e) => changes++;

			// A local time is stored converted to UTC and is read back through the helper as the
			// original local time.
			date.Value = local;
			DateTime stored = ((DateTime?)Store.Get(order, "_userDefinedDate2")).Value;
			Assert.Equal(DateTimeKind.Utc, stored.Kind);
			Assert.Equal(local.ToUniversalTime(), stored);
			Assert.Equal(local, date.Value);

			order.UserDefinedFields[UserDefinedFieldType.String][3].Value = "text";
			Assert.Equal("text", Store.Get(order, "_userDefinedText4"));
			order.UserDefinedFields[UserDefinedFieldType.Double][0].Value = 2.5;
			order.UserDefinedFields[UserDefinedFieldType.Integer][0].Value = 7;
			Assert.Equal(2.5, Store.Get(order, "_userDefinedDouble1"));
			Assert.Equal(7, Store.Get(order, "_userDefinedInteger1"));
			date.Value = null;
			Assert.Null(Store.Get(order, "_userDefinedDate2"));
			// Only the two writes to this date helper count, the value and then null, because the
			// handler is attached to that helper alone.
			Assert.Equal(2, changes);

			Item item = new Item();
			item.UserDefinedFields[UserDefinedFieldType.Date][0].Value = local;
			Assert.Equal(DateTimeKind.Utc, ((DateTime?)Store.Get(item, "_miscDate1")).Value.Kind);
			Assert.Equal(local, item.UserDefinedFields[UserDefinedFieldType.Date][0].Value);
			// InstalledDate returns the last value written unchanged, even when that value's clock
			// reading equals the UTC form of the earlier one.
			item.InstalledDate = local;
			DateTime utcReading = DateTime.SpecifyKind(local.ToUniversalTime(), DateTimeKind.Local);
			item.InstalledDate = utcReading;
			Assert.Equal(utcReading, item.InstalledDate);
		}

		[Fact]
		public void UserDefinedFieldsDictionary_DisposesItsHelpers()
		{
			Asset asset = new Asset();
			UserDefinedFieldsDictionary fields = asset.UserDefinedFields;
			// An asset has six string fields and no date fields, so asking for the Date group
			// throws KeyNotFoundException.
			Assert.Equal(6, fields[UserDefinedFieldType.String].Count);
			Assert.Throws<KeyNotFoundException>(() => fields[UserDefinedFieldType.Date]);
			MappedFieldHelper first = fields[UserDefinedFieldType.String][0];

			// Disposing the dictionary empties it and detaches its helpers from the asset.
			fields.Dispose();
			Assert.Empty(fields);
			Assert.Null(first.Container);
		}

		// C6 numbered substitution values

		[Fact]
		public void C6_SubstitutionValues_MirrorIntoTheNumberedFields()
		{
			SystemLogMessage message = new SystemLogMessage();
			SubstitutionValueCollection values = message.SubstitutionValues;
			values.Add("a");
			values.Add("b");
			values.Add("c");
			// Adding a, b and c and then removing index 0 leaves b and c. Inserting x at 1 gives
			// b, x, c, and setting index 0 gives y, x, c.
			values.RemoveAt(0);
			values.Insert(1, "x");
			values[0] = "y";
			// Every change is mirrored by position into _stringParameter1 to 3, and the fourth
			// field stays null.
			Assert.Equal(new object[] { "y", "x", "c", null }, new[] { 1, 2, 3, 4 }.Select(i => Store.Get(message, "_stringParameter" + i)));

			// Details values are cut to 2000 characters when mirrored, so the 2500-character
			// string is stored truncated, and only the first details field is used.
			message.DetailsSubstitutionValues.Add(new string('z', 2500));
			Assert.Equal(2000, ((string)Store.Get(message, "_detailsStringParameter1")).Length);
			Assert.Null(Store.Get(message, "_detailsStringParameter2"));

			// Clear nulls the mirrored fields of its own collection only, so the details field
			// keeps its value.
			values.Clear();
			Assert.All(new[] { 1, 2, 3 }, i => Assert.Null(Store.Get(message, "_stringParameter" + i)));
			Assert.NotNull(Store.Get(message, "_detailsStringParameter1"));
		}

		[Fact]
		public void SubstitutionValues_CapacityAndInitialLoad()
		{
			SystemLogMessage message = new SystemLogMessage();
			// Nine values fill the capacity, so both Add and Insert of a tenth value throw. The
			// nine values stay in order, with the ninth in _stringParameter9.
			for (int i = 1; i <= 9; i++)
				message.SubstitutionValues.Add("v" + i);
			Assert.Throws<CollectionCapacityExceededException>(() => message.SubstitutionValues.Add("v10"));
			Assert.Throws<CollectionCapacityExceededException>(() => message.SubstitutionValues.Insert(0, "v0"));
			Assert.Equal(9, message.SubstitutionValues.Count);
			Assert.Equal("v1", message.SubstitutionValues[0]);
			Assert.Equal("v9", Store.Get(message, "_stringParameter9"));

			// When the fields are loaded directly, the collection exposes values from field 1 up
			// to the first null. The value in field 4, after the gap, is therefore left out.
			SystemLogMessage stored = new SystemLogMessage();
			Store.Set(stored, "_stringParameter1", "p");
			Store.Set(stored, "_stringParameter2", "q");
			Store.Set(stored, "_stringParameter4", "after a gap");
			Assert.Equal(new[] { "p", "q" }, stored.SubstitutionValues);
			// Removing the first value shifts the second into field 1 and nulls field 2.
			stored.SubstitutionValues.Remove("p");
			Assert.Equal("q", Store.Get(stored, "_stringParameter1"));
			Assert.Null(Store.Get(stored, "_stringParameter2"));

			// Built directly with a field prefix, the last argument 3 limits the stored length, so
			// the added string keeps its first three characters.
			SubstitutionValueCollection shortValues = new SubstitutionValueCollection(new SystemLogMessage(), "_stringParameter", 2, 3);
			shortValues.Add("abcdef");
			Assert.Equal("abc", shortValues[0]);
		}

		// C7 languages

		[Theory]
		[InlineData(LanguagePreference.enUS, "en-US", "en")]
		[InlineData(LanguagePreference.fr, "fr-FR", "fr")]
		[InlineData(LanguagePreference.ptBR, "pt-BR", "pt")]
		[InlineData(LanguagePreference.deDE, "de-DE", "de")]
		[InlineData(LanguagePreference.es, "es-ES", "es")]
		public void C7_LanguagePreference_RoundTripsThroughTheCultureName(LanguagePreference preference, string cultureName, string code)
		{
			// Each preference converts to a culture name, parses back to the same preference and
			// gives its two-letter language code.
			Assert.Equal(cultureName, LanguagePreferenceHelper.ConvertToCultureName(preference));
			Assert.True(LanguagePreferenceHelper.TryParseCultureName(cultureName, out LanguagePreference parsed));
			Assert.Equal(preference, parsed);
			Assert.Equal(code, LanguagePreferenceHelper.GetLanguageCode(preference));
		}

		[Theory]
		[InlineData("xx-XX")]
		[InlineData("fr")]
		[InlineData(null)]
		public void TryParseCultureName_UnknownNameGivesNone(string cultureName)
		{
			// Unknown names, a bare language code without a region, and null all fail to parse and
			// give None. None itself still converts to the en-US culture and the en code.
			Assert.False(LanguagePreferenceHelper.TryParseCultureName(cultureName, out LanguagePreference parsed));
			Assert.Equal(LanguagePreference.None, parsed);
			Assert.Equal("en-US", LanguagePreferenceHelper.ConvertToCultureName(LanguagePreference.None));
			Assert.Equal("en", LanguagePreferenceHelper.GetLanguageCode(LanguagePreference.None));
		}

		[Theory]
		[InlineData(0, true)]
		[InlineData(1, false)]
		[InlineData(5, false)]
		[InlineData(6, true)]
		public void IsCustom_OutsideTheBuiltInIds(int id, bool expected)
		{
			// Ids 1 and 5 count as built-in, while 0 and 6 count as custom.
			Assert.Equal(expected, LanguagePreferenceHelper.IsCustom(id));
		}

		[Fact]
		public void LocalizedString_FieldIdOrText()
		{
			// A string built from a field id is metadata-defined, keeps its substitution values
			// and has no text.
			LocalizedString fromField = new LocalizedString(17, "a", "b");
			Assert.True(fromField.IsMetadataDefined);
			Assert.Equal(17, fromField.UIFieldId);
			Assert.Equal(new[] { "a", "b" }, fromField.SubstitutionValues);
			Assert.Null(fromField.Text);

			// A string built from text has its text and null substitutions, whereas the id form of
			// this type has an empty substitution array instead.
			LocalizedString fromText = new LocalizedStringWithNoSubstitutions("Hello");
			Assert.False(fromText.IsMetadataDefined);
			Assert.Equal("Hello", fromText.Text);
			Assert.Null(fromText.SubstitutionValues);
			Assert.Empty(new LocalizedStringWithNoSubstitutions(3).SubstitutionValues);

			// A null text throws ArgumentNullException, and an empty text throws
			// ArgumentException.
			Assert.Throws<ArgumentNullException>(() => new LocalizedString(null));
			Assert.Throws<ArgumentException>(() => new LocalizedString(""));
		}
	}
}
