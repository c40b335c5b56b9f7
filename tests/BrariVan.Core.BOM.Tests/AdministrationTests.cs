/*
 * Exercises the administration business objects with xUnit facts and theories, using the Store
 * helper to read or seed private backing fields so assertions can check both what is stored and
 * what properties report. Most tests build a User, Technician, lookup collection or schedule,
 * change it through public members, then assert on stored integers, raised PropertyChanged names
 * or returned entries. The password tests treat SelfService as a view over one integer field on
 * User, so separate SelfService instances over the same user must agree. The last test checks that
 * the XPO lookup objects, created with a plain Session, report only real value changes.
 */
using System;
using System.Collections.Generic;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Notification;
using DevExpress.Xpo;
using Xunit;

namespace BrariVan.Core.BOM.Tests
{
	public class AdministrationTests
	{
		/// <summary>
		/// Both user.SelfService and a separately built SelfService read the user's single
		/// _passwordPolicy field, so the view must reflect every later write without being
		/// re-created; setting both flags stores PasswordPolicyType.Both.
		/// </summary>
		[Fact]
		public void A1_SelfService_KeepsBothPasswordFlagsInOneStoredPolicy()
		{
			User user = new User { FullName = "Ann Lee" };
			user.SelfService.CannotChangePassword = true;
			user.SelfService.MustChangePassword = true;
			Assert.Equal((int)PasswordPolicyType.Both, Store.Field(user, "_passwordPolicy").GetValue(user));
			SelfService view = new SelfService(user);
			Assert.True(view.CannotChangePassword);
			Assert.True(view.MustChangePassword);

			// Clearing one flag must not clear the other: Both without the cannot-change bit
			// leaves MustChangeAtNextLogin.
			user.SelfService.CannotChangePassword = false;
			Assert.Equal((int)PasswordPolicyType.MustChangeAtNextLogin, Store.Field(user, "_passwordPolicy").GetValue(user));
			Assert.False(view.CannotChangePassword);
			Assert.True(view.MustChangePassword);

			// Authorization settings written through user.SelfService are read back through the
			// other view, so the nested AuthorizationInfo parts must resolve to the same user's
			// data.
			user.SelfService.AuthorizationType = AuthorizationType.Windows;
			user.SelfService.AuthorizationInfo.Internal.UserName = "ann";
			user.SelfService.AuthorizationInfo.Internal.Password = "secret";
			user.SelfService.AuthorizationInfo.Windows.DomainUser = @"CORP\ann";
			user.SelfService.AuthorizationInfo.Windows.SecurityIdentifier = "S-1-5-21-7";
			Assert.Equal(AuthorizationType.Windows, view.AuthorizationType);
			Assert.Equal("ann", view.AuthorizationInfo.Internal.UserName);
			Assert.Equal("secret", view.AuthorizationInfo.Internal.Password);
			Assert.Equal(@"CORP\ann", view.AuthorizationInfo.Windows.DomainUser);
			Assert.Equal("S-1-5-21-7", view.AuthorizationInfo.Windows.SecurityIdentifier);
			Assert.False(view.IsLicensed);
		}

		/// <summary>
		/// The stored integer reads as two bits: 1 means cannot change, 2 means must change, 3
		/// means both; null and 0 both read as neither flag, so an unset value behaves like no
		/// policy.
		/// </summary>
		[Theory]
		[InlineData(null, false, false)]
		[InlineData(0, false, false)]
		[InlineData(1, true, false)]
		[InlineData(2, false, true)]
		[InlineData(3, true, true)]
		public void StoredPolicy_ReadsAsTwoFlags(int? stored, bool cannotChange, bool mustChange)
		{
			User user = Store.Set(new User(), "_passwordPolicy", stored);
			Assert.Equal(cannotChange, user.SelfService.CannotChangePassword);
			Assert.Equal(mustChange, user.SelfService.MustChangePassword);
		}

		/// <summary>
		/// Each row starts from a stored value, writes one flag and expects only that bit to move.
		/// For example stored 2 with CannotChangePassword = true gives 2 | 1 = 3, and stored 3 with
		/// MustChangePassword = false gives 3 &amp; ~2 = 1; a null start acts as 0.
		/// </summary>
		[Theory]
		[InlineData(null, true, true, 1)]
		[InlineData(2, true, true, 3)]
		[InlineData(3, true, false, 2)]
		[InlineData(1, true, false, 0)]
		[InlineData(null, false, true, 2)]
		[InlineData(1, false, true, 3)]
		[InlineData(3, false, false, 1)]
		[InlineData(2, false, false, 0)]
		public void SettingOneFlag_KeepsTheOther(int? stored, bool setCannotChange, bool value, int expected)
		{
			User user = Store.Set(new User(), "_passwordPolicy", stored);
			if (setCannotChange)
				user.SelfService.CannotChangePassword = value;
			else
				user.SelfService.MustChangePassword = value;
			Assert.Equal(expected, Store.Field(user, "_passwordPolicy").GetValue(user));
		}

		/// <summary>
		/// The event is named PasswordPolicy rather than after the flag, and fires only when the
		/// stored value changes: the repeated MustChangePassword = true and clearing the already
		/// clear CannotChangePassword add nothing.
		/// </summary>
		[Fact]
		public void PolicyChange_NotifiedOnlyOnRealChange()
		{
			User user = new User();
			List<string> changes = new List<string>();
			user.SelfService.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
			user.SelfService.MustChangePassword = true;
			user.SelfService.MustChangePassword = true;
			user.SelfService.CannotChangePassword = false;
			Assert.Equal(new[] { "PasswordPolicy" }, changes);
		}

		/// <summary>
		/// SelfService must act on the object it is read from; after Clone, a write through the
		/// clone's SelfService must not reach the source user's stored policy.
		/// </summary>
		[Fact]
		public void ClonedUser_SelfServiceActsOnTheClone()
		{
			User user = new User { FullName = "Ann Lee" };
			Assert.False(user.SelfService.MustChangePassword);
			User clone = (User)user.Clone();
			clone.SelfService.MustChangePassword = true;
			Assert.False(user.SelfService.MustChangePassword);
			Assert.True(clone.SelfService.MustChangePassword);
		}

		/// <summary>
		/// Both getters build a ToAddress whose DisplayName is the owner's name, FullName for User
		/// and Name for Technician; the text-message getter also returns the stored
		/// MaxMessageLength, 140 here.
		/// </summary>
		[Fact]
		public void A2_TryGetAddresses_OfUserAndTechnician()
		{
			User user = new User { FullName = "Ann Lee" };
			user.Email.Address = "ann@example.com";
			ToAddress userAddress;
			Assert.True(user.TryGetEmailAddress(out userAddress));
			Assert.Equal("ann@example.com", userAddress.Address);
			Assert.Equal("Ann Lee", userAddress.DisplayName);

			Technician tech = new Technician { Name = "Bob Ray" };
			tech.Email.Address = "bob@example.com";
			tech.TextMessage.EmailAddress = "5550100@sms.example.com";
			tech.TextMessage.MaxMessageLength = 140;
			ToAddress techAddress, textAddress;
			int maxLength;
			Assert.True(tech.TryGetEmailAddress(out techAddress));
			Assert.Equal("bob@example.com", techAddress.Address);
			Assert.Equal("Bob Ray", techAddress.DisplayName);
			Assert.True(tech.TryGetTextMessageAddress(out textAddress, out maxLength));
			Assert.Equal("5550100@sms.example.com", textAddress.Address);
			Assert.Equal("Bob Ray", textAddress.DisplayName);
			Assert.Equal(140, maxLength);
		}

		/// <summary>
		/// Null and empty addresses both count as missing: each getter returns false with a null
		/// out value, and the text-message getter still sets maxLength to 160 rather than the
		/// stored 140.
		/// </summary>
		[Theory]
		[InlineData(null)]
		[InlineData("")]
		public void NoAddress_FailsWithNullAndDefaultLength(string address)
		{
			User user = new User { FullName = "Ann Lee" };
			user.Email.Address = address;
			ToAddress userAddress;
			Assert.False(user.TryGetEmailAddress(out userAddress));
			Assert.Null(userAddress);

			Technician tech = new Technician { Name = "Bob Ray" };
			tech.Email.Address = address;
			tech.TextMessage.EmailAddress = address;
			tech.TextMessage.MaxMessageLength = 140;
			// Technician also has a TryGetEmailAddress overload with a string out parameter,
			// selected here by the type of techAddress.
			string techAddress;
			ToAddress textAddress;
			int maxLength;
			Assert.False(tech.TryGetEmailAddress(out techAddress));
			Assert.Null(techAddress);
			Assert.False(tech.TryGetTextMessageAddress(out textAddress, out maxLength));
			Assert.Null(textAddress);
			Assert.Equal(160, maxLength);
		}

		/// <summary>
		/// With no name the display name is the empty string, not null, and with no stored
		/// MaxMessageLength the length falls back to 160.
		/// </summary>
		[Fact]
		public void NoNameOrStoredLength_GivesEmptyDisplayNameAnd160()
		{
			User user = new User();
			user.Email.Address = "ann@example.com";
			Technician tech = new Technician();
			tech.TextMessage.EmailAddress = "5550100@sms.example.com";
			ToAddress userAddress, textAddress;
			int maxLength;
			Assert.True(user.TryGetEmailAddress(out userAddress));
			Assert.Equal(string.Empty, userAddress.DisplayName);
			Assert.True(tech.TryGetTextMessageAddress(out textAddress, out maxLength));
			Assert.Equal(string.Empty, textAddress.DisplayName);
			Assert.Equal(160, maxLength);
		}

		/// <summary>
		/// ConvertUserToUserWithInvoiceInfo copies identity, department, department number,
		/// location and phone from the User and derives two display strings, the name followed by
		/// the phone or the employee id in parentheses. Two conversions of the same user are equal,
		/// and a null user converts to null.
		/// </summary>
		[Fact]
		public void A3_ConvertUser_ProjectsDetailsAndFormats()
		{
			User user = new User { Id = 42, FullName = "Ann Lee", EmployeeId = "E7" };
			user.Department = new DepartmentInfo("IT");
			user.DepartmentNumber = new DepartmentNumberInfo("100");
			user.Location = new LocationInfo("HQ");
			user.Phone.Number = "555-0100";
			user.Phone.Extension = "12";

			UserWithInvoiceInfo info = UserWithInvoiceInfo.ConvertUserToUserWithInvoiceInfo(user);
			Assert.Equal(42, info.Id);
			Assert.Equal("Ann Lee", info.FullName);
			Assert.Equal("E7", info.EmployeeId);
			Assert.Equal("IT", info.Department.Name);
			Assert.Equal("100", info.DepartmentNumber.Number);
			Assert.Equal("HQ", info.Location.Name);
			Assert.Equal("555-0100", info.Phone.Number);
			Assert.Equal("12", info.Phone.Extension);
			Assert.Equal("Ann Lee (555-0100)", info.NameAndPhone);
			Assert.Equal("Ann Lee (E7)", info.NameAndId);
			Assert.Equal(info, UserWithInvoiceInfo.ConvertUserToUserWithInvoiceInfo(user));
			Assert.Null(UserWithInvoiceInfo.ConvertUserToUserWithInvoiceInfo(null));

			// FindById hands back the stored element itself, hence Assert.Same, and null when no
			// element has the id.
			UserInfoCollection users = new UserInfoCollection();
			users.Add(new UserInfo("Ann Lee") { Id = 42 });
			users.Add(new UserInfo("Bob Ray") { Id = 7 });
			Assert.Same(users[1], users.FindById(7));
			Assert.Null(users.FindById(99));
		}

		/// <summary>
		/// When both ids are nonzero, Id alone decides: 42 and 42 with different names are equal,
		/// 42 and 7 with the same name are not. When either id is 0 the names decide: 0 and 7 with
		/// the same name are equal, 0 and 0 with different names are not.
		/// </summary>
		[Theory]
		[InlineData(42, "Ann", 42, "Bob", true)]
		[InlineData(42, "Ann", 7, "Ann", false)]
		[InlineData(0, "Ann", 7, "Ann", true)]
		[InlineData(0, "Ann", 0, "Bob", false)]
		public void UserWithInvoiceInfo_EqualByIdElseByName(int id1, string name1, int id2, string name2, bool equal)
		{
			UserWithInvoiceInfo a = new UserWithInvoiceInfo(name1) { Id = id1 };
			UserWithInvoiceInfo b = new UserWithInvoiceInfo(name2) { Id = id2 };
			Assert.Equal(equal, a.Equals(b));
			Assert.True(a.Equals(a));
		}

		/// <summary>
		/// The format helpers append the parenthesised part only when it is present; with a null
		/// phone number, a null employee id or a null phone object the bare name comes back.
		/// </summary>
		[Theory]
		[InlineData("555-0100", "E7", "Ann Lee (555-0100)", "Ann Lee (E7)")]
		[InlineData(null, null, "Ann Lee", "Ann Lee")]
		public void Format_AddsOnlyPresentParts(string number, string employeeId, string nameAndPhone, string nameAndId)
		{
			UserInfo info = new UserInfo("Ann Lee") { EmployeeId = employeeId };
			info.Phone.Number = number;
			Assert.Equal(nameAndPhone, UserInfo.FormatNameAndPhone("Ann Lee", info.Phone));
			Assert.Equal(nameAndId, UserInfo.FormatNameAndId("Ann Lee", employeeId));
			Assert.Equal(nameAndPhone, info.NameAndPhone);
			Assert.Equal(nameAndId, info.NameAndId);
			Assert.Equal("Ann Lee", UserInfo.FormatNameAndPhone("Ann Lee", null));
		}

		/// <summary>
		/// Ids below 1 never match, so FindById(0) and FindById(-1) return null even though an
		/// element with id -1 is in the collection.
		/// </summary>
		[Fact]
		public void FindById_IgnoresIdsBelowOne()
		{
			UserInfoCollection users = new UserInfoCollection();
			users.Add(new UserInfo("Unsaved"));
			users.Add(new UserInfo("Odd") { Id = -1 });
			Assert.Null(users.FindById(0));
			Assert.Null(users.FindById(-1));
		}

		/// <summary>
		/// Ids and license values are seeded into private fields through Store; each collection
		/// then offers finders keyed by id, name or number.
		/// </summary>
		[Fact]
		public void A4_Lookups_FindByIdNameNumberDayAndLicenseValue()
		{
			DepartmentInfoCollection departments = new DepartmentInfoCollection();
			departments.Add(Store.Set(new DepartmentInfo("IT") { Number = "100" }, "_id", 1));
			departments.Add(Store.Set(new DepartmentInfo("Sales") { Number = "200" }, "_id", 2));
			Assert.Equal("Sales", departments.FindDepartmentInfo(2).Name);
			Assert.Equal(1, departments.FindDepartmentInfoByName("IT").Id);
			Assert.Equal("Sales", departments.FindDepartmentInfoByNumber("200").Name);

			DepartmentNumberInfoCollection numbers = new DepartmentNumberInfoCollection();
			numbers.Add(Store.Set(new DepartmentNumberInfo("100"), "_id", 5));
			numbers.Add(Store.Set(new DepartmentNumberInfo("200"), "_id", 6));
			Assert.Equal("200", numbers.FindDepartmentNumberInfoById(6).Number);
			Assert.Equal(5, numbers.FindDepartmentNumberInfoByNumber("100").Id);

			LocationInfoCollection locations = new LocationInfoCollection();
			locations.Add(Store.Set(new LocationInfo("HQ"), "_id", 3));
			locations.Add(Store.Set(new LocationInfo("Plant"), "_id", 4));
			// GetNullRepresentation builds a placeholder that carries only the name, yet IndexOf
			// locates the stored Plant entry at index 1, so a placeholder without an id matches a
			// stored entry by name.
			Assert.Equal(1, locations.IndexOf((LocationInfo)locations.GetNullRepresentation("Plant")));
			// Conversely a new object with id 3 but a different name is found in a HashSet built
			// from the collection, so when ids are set they decide equality and the hash code.
			Assert.Contains(Store.Set(new LocationInfo("Head office"), "_id", 3), new HashSet<LocationInfo>(locations));

			// OperatingDays is indexed by OperatingDayOfWeek; removing the entry the indexer
			// returns leaves only the other day.
			OperatingSchedule schedule = new OperatingSchedule();
			schedule.OperatingDays.Add(new OperatingDay { DayOfWeek = OperatingDayOfWeek.Monday, IsOperatingDay = true });
			schedule.OperatingDays.Add(new OperatingDay { DayOfWeek = OperatingDayOfWeek.Sunday });
			Assert.True(schedule.OperatingDays[OperatingDayOfWeek.Monday].IsOperatingDay);
			Assert.False(schedule.OperatingDays[OperatingDayOfWeek.Sunday].IsOperatingDay);
			schedule.OperatingDays.Remove(schedule.OperatingDays[OperatingDayOfWeek.Sunday]);
			Assert.Equal(OperatingDayOfWeek.Monday, Assert.Single(schedule.OperatingDays).DayOfWeek);

			// The license collection is indexed by LicenseTypeValue and returns the entry whose
			// stored _value matches.
			LicenseTypeInfoCollection licenses = new LicenseTypeInfoCollection();
			licenses.Add(Store.Set(new LicenseTypeInfo("Named user"), "_value", LicenseTypeValue.Named));
			licenses.Add(Store.Set(new LicenseTypeInfo("Concurrent user"), "_value", LicenseTypeValue.Concurrent));
			Assert.Equal("Concurrent user", licenses[LicenseTypeValue.Concurrent].LocalizedName);
		}

		/// <summary>
		/// Finders compare names and numbers case-sensitively, so lowercase it and a1 miss, as do
		/// unknown ids; every miss returns null rather than throwing.
		/// </summary>
		[Fact]
		public void Finders_MissOrCaseMismatchGiveNull()
		{
			DepartmentInfoCollection departments = new DepartmentInfoCollection();
			departments.Add(Store.Set(new DepartmentInfo("IT") { Number = "A1" }, "_id", 1));
			DepartmentNumberInfoCollection numbers = new DepartmentNumberInfoCollection();
			numbers.Add(Store.Set(new DepartmentNumberInfo("A1"), "_id", 5));
			Assert.Null(departments.FindDepartmentInfo(9));
			Assert.Null(departments.FindDepartmentInfoByName("it"));
			Assert.Null(departments.FindDepartmentInfoByNumber("a1"));
			Assert.Null(numbers.FindDepartmentNumberInfoById(9));
			Assert.Null(numbers.FindDepartmentNumberInfoByNumber("a1"));
		}

		/// <summary>
		/// Unlike the finders, the day and license indexers throw ArgumentException for a key with
		/// no entry.
		/// </summary>
		[Fact]
		public void MissingDayOrLicenseValue_Throws()
		{
			OperatingDayCollection days = new OperatingSchedule().OperatingDays;
			days.Add(new OperatingDay { DayOfWeek = OperatingDayOfWeek.Monday });
			LicenseTypeInfoCollection licenses = new LicenseTypeInfoCollection();
			licenses.Add(Store.Set(new LicenseTypeInfo("Named user"), "_value", LicenseTypeValue.Named));
			Assert.Throws<ArgumentException>(() => days[OperatingDayOfWeek.Friday]);
			Assert.Throws<ArgumentException>(() => licenses[LicenseTypeValue.EndUser]);
		}

		/// <summary>
		/// Each collection's GetNullRepresentation returns an instance of its own element type
		/// holding the key in its display member. The last assertion shows such a placeholder
		/// equals a stored department of the same name even though only the stored one has an id.
		/// </summary>
		[Fact]
		public void NullRepresentations_CarryTheKey()
		{
			Assert.Equal("IT", ((DepartmentInfo)new DepartmentInfoCollection().GetNullRepresentation("IT")).Name);
			Assert.Equal("100", ((DepartmentNumberInfo)new DepartmentNumberInfoCollection().GetNullRepresentation("100")).Number);
			Assert.Equal("HQ", ((LocationInfo)new LocationInfoCollection().GetNullRepresentation("HQ")).Name);
			Assert.Equal("Named", ((LicenseTypeInfo)new LicenseTypeInfoCollection().GetNullRepresentation("Named")).LocalizedName);
			Assert.Equal("Ann Lee", ((UserInfo)new UserInfoCollection().GetNullRepresentation("Ann Lee")).FullName);
			Assert.Equal("High", ((PriorityInfo)new PriorityInfoCollection().GetNullRepresentation("High")).Name);
			Assert.Equal("Bob Ray", ((TechnicianInfo)new TechnicianInfoCollection().GetNullRepresentation("Bob Ray")).Name);
			Assert.Equal(new DepartmentInfoCollection().GetNullRepresentation("IT"), Store.Set(new DepartmentInfo("IT"), "_id", 8));
		}

		/// <summary>
		/// Adding a day or holiday to the schedule's collections sets its Schedule back-reference,
		/// and removing a holiday clears it again, so ownership follows membership.
		/// </summary>
		[Fact]
		public void A5_OperatingSchedule_DaysHolidaysSessionsAndAnnouncement()
		{
			OperatingSchedule schedule = new OperatingSchedule { Name = "Standard", StartTime = "08:00", EndTime = "17:00", Offset = 1.5 };
			OperatingDay monday = new OperatingDay { DayOfWeek = OperatingDayOfWeek.Monday, IsOperatingDay = true };
			ScheduledHoliday christmas = new ScheduledHoliday { HolidayDate = new DateTime(2026, 12, 25), Description = "Christmas" };
			schedule.OperatingDays.Add(monday);
			schedule.ScheduledHolidays.Add(christmas);
			Assert.Same(schedule, monday.Schedule);
			Assert.Same(schedule, christmas.Schedule);
			Assert.Same(monday, schedule.OperatingDays[OperatingDayOfWeek.Monday]);
			schedule.ScheduledHolidays.Remove(christmas);
			Assert.Null(christmas.Schedule);
			Assert.Empty(schedule.ScheduledHolidays);

			// A UTC instant is written as local time and must come back as the same instant once
			// converted to UTC again. PrincipalName is set after the session joins the user, and
			// the clone must carry it along with the very same User instance.
			DateTime logon = new DateTime(2026, 3, 2, 14, 30, 0, DateTimeKind.Utc);
			User user = new User { FullName = "Ann Lee" };
			UserSession session = new UserSession { ComputerName = "PC-7", LogonTime = logon.ToLocalTime(), LastAccessDateTime = logon.AddMinutes(5).ToLocalTime() };
			user.UserSessions.Add(session);
			session.PrincipalName = "ann";
			Assert.Same(user, session.User);
			UserSession sessionCopy = session.Clone();
			Assert.Same(user, sessionCopy.User);
			Assert.Equal("ann", sessionCopy.PrincipalName);
			Assert.Equal(logon, session.LogonTime.Value.ToUniversalTime());
			Assert.Equal(logon.AddMinutes(5), session.LastAccessDateTime.Value.ToUniversalTime());

			// CreatedDate is written as local and ExpirationDate as UTC; both read back as the
			// same instants, and ExpirationDate comes back with Local kind.
			Announcement announcement = new Announcement { Message = "Maintenance tonight", CreatedBy = new TechnicianInfo("Bob Ray") };
			announcement.CreatedDate = logon.ToLocalTime();
			announcement.ExpirationDate = logon.AddDays(1);
			Assert.Equal(logon, announcement.CreatedDate.ToUniversalTime());
			Assert.Equal(logon.AddDays(1), announcement.ExpirationDate.ToUniversalTime());
			Assert.Equal(DateTimeKind.Local, announcement.ExpirationDate.Kind);
			Assert.Equal("Bob Ray", announcement.CreatedBy.Name);
		}

		/// <summary>
		/// The backing fields hold UTC values while the properties return local time. Setting
		/// LogonTime to null twice raises one event, since the second write changes nothing.
		/// </summary>
		[Fact]
		public void StoredDates_ComeBackLocalAndNullClears()
		{
			DateTime local = new DateTime(2026, 3, 2, 9, 0, 0, DateTimeKind.Local);
			UserSession session = new UserSession { LogonTime = local, LastAccessDateTime = local };
			Assert.Equal(local, session.LogonTime);
			Assert.Equal(DateTimeKind.Utc, ((DateTime?)Store.Field(session, "_logonTime").GetValue(session)).Value.Kind);
			List<string> changes = new List<string>();
			session.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
			session.LogonTime = null;
			session.LogonTime = null;
			Assert.Null(session.LogonTime);
			Assert.Equal(new[] { "LogonTime" }, changes);

			Announcement announcement = new Announcement { CreatedDate = local };
			Assert.Equal(local, announcement.CreatedDate);
			Assert.Equal(DateTimeKind.Utc, ((DateTime)Store.Field(announcement, "_createdDate").GetValue(announcement)).Kind);
		}

		/// <summary>
		/// Each assignment that changes a value raises one event named after the property, in
		/// assignment order, and the value reads back unchanged, with UserInfo keeping the same
		/// instance.
		/// </summary>
		[Fact]
		public void A6_XpoLookups_StoreValuesAndReportRealChanges()
		{
			Session session = new Session();
			UserInfoXPO user = new UserInfoXPO(session);
			AssetInfoXPO asset = new AssetInfoXPO(session);
			List<string> changes = new List<string>();
			user.PropertyChanged += (s, e) => changes.Add("user." + e.PropertyName);
			asset.PropertyChanged += (s, e) => changes.Add("asset." + e.PropertyName);

			user.UserID = 42;
			user.FullName = "Ann Lee";
			user.EmployeeID = "E7";
			user.Phone = "555-0100";
			asset.AssetID = 9;
			asset.AssetIdentifier = "WS-9";
			asset.AssetName = "Ann's laptop";
			asset.UserInfo = user;
			asset.StateId = 2;
			Assert.Equal(new[] { "user.UserID", "user.FullName", "user.EmployeeID", "user.Phone", "asset.AssetID", "asset.AssetIdentifier", "asset.AssetName", "asset.UserInfo", "asset.StateId" }, changes);
			Assert.Equal(42, user.UserID);
			Assert.Equal("Ann Lee", user.FullName);
			Assert.Equal("E7", user.EmployeeID);
			Assert.Equal("555-0100", user.Phone);
			Assert.Equal(9, asset.AssetID);
			Assert.Equal("WS-9", asset.AssetIdentifier);
			Assert.Equal("Ann's laptop", asset.AssetName);
			Assert.Same(user, asset.UserInfo);
			Assert.Equal(2, asset.StateId);

			// Reassigning equal values, including the same UserInfo reference, raises nothing;
			// setting UserInfo to null is a real change and raises exactly one event.
			changes.Clear();
			user.FullName = "Ann Lee";
			asset.UserInfo = user;
			asset.StateId = 2;
			Assert.Empty(changes);
			asset.UserInfo = null;
			Assert.Equal(new[] { "asset.UserInfo" }, changes);
		}
	}
}
