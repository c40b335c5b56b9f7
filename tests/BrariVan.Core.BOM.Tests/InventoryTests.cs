/*
 * Checks the inventory model through its public members: assets with their items, attachments and
 * system properties, audit snapshots of property values, sticky overrides, and the asset-type and
 * product-type collections. Three helpers build fixtures. Store writes or reads private fields by
 * name, and Activator builds definition objects. Each test builds its own objects and asserts on
 * what the model reports back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Framework.ErrorHandling;
using Xunit;

namespace BrariVan.Core.BOM.Tests
{
	public class InventoryTests
	{
		/// <summary>
		/// Reads the asset's private _graphic field, which the attachment tests use to see which
		/// picture name the asset keeps.
		/// </summary>
		static string Graphic(Asset asset)
		{
			return (string)Store.Get(asset, "_graphic");
		}

		/// <summary>
		/// Builds a PropertyValue whose definition hangs off a component definition named
		/// component; snapshots and lookups group and match on that component name plus the
		/// description. CreateInstance with nonPublic true lets the definitions be built even if
		/// their parameterless constructors are not public.
		/// </summary>
		static PropertyValue Value(string component, string description, int group, string value)
		{
			AssetComponentDefinition componentDefinition = (AssetComponentDefinition)Activator.CreateInstance(typeof(AssetComponentDefinition), true);
			componentDefinition.Name = component;
			AssetPropertyDefinition definition = (AssetPropertyDefinition)Activator.CreateInstance(typeof(AssetPropertyDefinition), true);
			definition.Description = description;
			definition.ComponentDefinition = componentDefinition;
			return new PropertyValue { AssetPropertyDefinition = definition, GroupId = group, Value = value };
		}

		/// <summary>
		/// Gives a new AssetType an id by writing its _id field, so collection tests can look types
		/// up by id.
		/// </summary>
		static AssetType MakeType(int id, string name, string localizedName)
		{
			return Store.Set(new AssetType { Name = name, LocalizedName = localizedName }, "_id", id);
		}

		[Fact]
		public void I1_Name_FallsBackToIdentifier()
		{
			// An unset Name reads as the Identifier, and setting Name to the empty string brings
			// that fallback back.
			Asset asset = new Asset { Identifier = "TAG-1" };
			Assert.Equal("TAG-1", asset.Name);

			asset.Name = "Desk PC";
			Assert.Equal("Desk PC", asset.Name);

			asset.Name = "";
			Assert.Equal("TAG-1", asset.Name);
		}

		[Fact]
		public void IdentifierAndStateSetByAreCutToLength()
		{
			// Identifier keeps at most 40 characters and StateSetBy at most 30, so 45 x's come
			// back as 40 and 35 y's as 30; null and short values pass through unchanged.
			Asset asset = new Asset { Identifier = new string('x', 45), StateSetBy = new string('y', 35) };
			Assert.Equal(new string('x', 40), asset.Identifier);
			Assert.Equal(new string('y', 30), asset.StateSetBy);

			asset.Identifier = null;
			asset.StateSetBy = "tech";
			Assert.Null(asset.Identifier);
			Assert.Equal("tech", asset.StateSetBy);
		}

		[Fact]
		public void IsRetiredFollowsState()
		{
			Asset asset = new Asset();
			Assert.False(asset.IsRetired);

			// IsRetired is not stored on its own: true writes Retired to State, false writes
			// Active, and reading it tests State.
			asset.IsRetired = true;
			Assert.Equal(AssetStateType.Retired, asset.State);
			asset.IsRetired = false;
			Assert.Equal(AssetStateType.Active, asset.State);
			asset.State = AssetStateType.Retired;
			Assert.True(asset.IsRetired);
		}

		/// <summary>
		/// An asset counts as a computer when its type id is 2 or its type's system type id is 2;
		/// with no type it is not, and row (5, 6) shows other ids give false.
		/// </summary>
		[Theory]
		[InlineData(null, 0, false)]
		[InlineData(0, 2, true)]
		[InlineData(2, 0, true)]
		[InlineData(5, 6, false)]
		public void IsComputerByTypeIdOrSystemType(int? typeId, int systemTypeId, bool expected)
		{
			Asset asset = new Asset();
			if (typeId.HasValue)
				asset.Type = Store.Set(new AssetTypeInfo("Type", systemTypeId), "_id", typeId.Value);

			Assert.Equal(expected, asset.IsComputer);
		}

		[Fact]
		public void EmptyDescriptionIsKeptAsNull()
		{
			// Setting Description to the empty string clears it to null rather than keeping an
			// empty value.
			Asset asset = new Asset { Description = "old" };
			asset.Description = "";
			Assert.Null(asset.Description);
		}

		[Fact]
		public void ReferencesAreKeptByName()
		{
			Asset asset = new Asset();
			asset.Department = new DepartmentInfo("IT");
			asset.DepartmentNumber = new DepartmentNumberInfo("D-9");
			asset.Location = new LocationInfo("HQ");
			asset.Network = new NetworkInfo("LAN");
			List<string> raised = new List<string>();
			// The handler is attached after the initial assignments, so raised records only the
			// changes below.
			asset.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

			// Assigning a new DepartmentInfo with the same name raises no PropertyChanged, so
			// references compare by name, not by instance.
			asset.Department = new DepartmentInfo("IT");
			Assert.Equal("IT", asset.Department.Name);
			Assert.Equal("D-9", asset.DepartmentNumber.Number);
			Assert.Equal("HQ", asset.Location.Name);
			Assert.Equal("LAN", asset.Network.Name);
			Assert.Empty(raised);

			asset.Department = null;
			// A LocationInfo with an empty name is treated like null; each of these two
			// assignments raises one event.
			asset.Location = new LocationInfo("");
			Assert.Null(asset.Department);
			Assert.Null(asset.Location);
			Assert.Equal(new[] { "Department", "Location" }, raised);
		}

		[Fact]
		public void ModemNumberRaisesItsOwnName()
		{
			Asset asset = new Asset();
			List<string> raised = new List<string>();
			asset.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

			// Each modem field raises PropertyChanged under its own name, in assignment order.
			asset.ModemNumber = "555-0100";
			asset.ModemExtension = "12";

			Assert.Equal("555-0100", asset.ModemNumber);
			Assert.Equal(new[] { "ModemNumber", "ModemExtension" }, raised);
		}

		[Fact]
		public void I2_ItemsAreSelectedBySource()
		{
			Asset asset = new Asset();
			// An item left at its default Source counts as manual entry. Viewable items are all
			// but the soft-deleted ones, in insertion order, while Items itself keeps all four.
			Item manual = new Item(), audited = new Item { Source = ItemSource.Audit }, deleted = new Item { Source = ItemSource.SoftDelete }, audited2 = new Item { Source = ItemSource.Audit };
			asset.Items.Add(manual);
			asset.Items.Add(audited);
			asset.Items.Add(deleted);
			asset.Items.Add(audited2);

			Assert.Equal(new[] { manual, audited, audited2 }, asset.GetViewableItems());
			Assert.Equal(new[] { deleted }, asset.GetDeletedItems());
			Assert.Equal(new[] { audited, audited2 }, asset.GetAuditedItems());
			Assert.Equal(new[] { manual }, asset.GetManualEntryItems());
			Assert.Equal(4, asset.Items.Count);
			// Adding to Items sets the item's Asset back to the owning asset.
			Assert.Same(asset, deleted.Asset);
		}

		[Fact]
		public void FileAttachmentsHoldOnePictureThatNamesTheGraphic()
		{
			Asset asset = new Asset();
			FileAttachment picture = new FileAttachment("front.png");

			// Adding a picture writes its name into the asset's graphic field and sets its OwnerId
			// to the asset's Id.
			asset.FileAttachments.Add(picture);
			Assert.Equal("front.png", Graphic(asset));
			Assert.Equal(asset.Id, picture.OwnerId);

			// The collection holds one attachment; a second Add throws and leaves both the list
			// and the graphic as they were.
			Assert.Throws<CollectionCapacityExceededException>(() => asset.FileAttachments.Add(new FileAttachment("back.png")));
			Assert.Equal("front.png", Graphic(asset));
			Assert.Single(asset.FileAttachments);

			// Removing an attachment not in the list returns false and keeps the graphic; removing
			// the held one clears the graphic to null.
			Assert.False(asset.FileAttachments.Remove(new FileAttachment("other.png")));
			Assert.Equal("front.png", Graphic(asset));
			Assert.True(asset.FileAttachments.Remove(picture));
			Assert.Null(Graphic(asset));
			Assert.Empty(asset.FileAttachments);
		}

		[Fact]
		public void StoredGraphicSeedsFileAttachmentsAndAssignmentReplacesIt()
		{
			// A name already in the graphic field seeds the collection with one attachment of that
			// name when it is first read.
			Asset asset = Store.Set(new Asset(), "_graphic", "stored.jpg");
			Assert.Equal("stored.jpg", Assert.Single(asset.FileAttachments).Name);

			Asset donor = new Asset();
			donor.FileAttachments.Add(new FileAttachment("new.jpg"));
			// Assigning another asset's collection takes over its picture name; assigning the
			// collection to itself keeps exactly one entry.
			asset.FileAttachments = donor.FileAttachments;
			Assert.Equal("new.jpg", Graphic(asset));
			Assert.Equal("new.jpg", Assert.Single(asset.FileAttachments).Name);
			asset.FileAttachments = asset.FileAttachments;
			Assert.Equal("new.jpg", Assert.Single(asset.FileAttachments).Name);

			// Null empties both the list and the graphic.
			asset.FileAttachments = null;
			Assert.Null(Graphic(asset));
			Assert.Empty(asset.FileAttachments);
		}

		[Fact]
		public void NullAssignedBeforeFirstReadDropsTheStoredGraphic()
		{
			Asset asset = Store.Set(new Asset(), "_graphic", "stored.jpg");
			// Assigning null before the collection was ever read stops the stored name from
			// seeding it afterwards.
			asset.FileAttachments = null;
			Assert.Empty(asset.FileAttachments);
		}

		[Fact]
		public void ScannedDevice_ModifiedDateFallsBackToTheLocalCreateDate()
		{
			DateTime created = new DateTime(2024, 3, 1, 9, 0, 0, DateTimeKind.Local);
			ScannedDevice device = new ScannedDevice { CreateDate = created };
			// With no ModifiedDate set, the device reports its CreateDate and keeps the Local kind
			// instead of converting it.
			Assert.Equal(DateTimeKind.Local, device.ModifiedDate.Value.Kind);
			Assert.Equal(created, device.ModifiedDate);
		}

		[Fact]
		public void RemoteControlIsOnOnlyForStoredOne()
		{
			Asset asset = new Asset();
			// The property is taken from the asset's system properties, so the test can watch the
			// raw value the flag writes.
			SystemProperty property = asset.SystemProperties.GetProperty(SystemPropertyType.RemoteControlEnabled);
			Assert.Null(property.Value);
			Assert.False(asset.IsRemoteControlEnabled);

			// True stores 1 and false stores 0; the flag reads true only for 1, so a raw 2 reads
			// as false.
			asset.IsRemoteControlEnabled = true;
			Assert.Equal(1, property.Value);
			Assert.True(asset.IsRemoteControlEnabled);

			asset.IsRemoteControlEnabled = false;
			Assert.Equal(0, property.Value);
			property.Value = 2;
			Assert.False(asset.IsRemoteControlEnabled);
			// Asking for SystemPropertyType.None yields no property.
			Assert.Null(asset.SystemProperties.GetProperty(SystemPropertyType.None));
		}

		[Fact]
		public void I3_PropertySnapShot_GroupsByComponentThenGroup()
		{
			// Values are grouped first by component name into categories, then by GroupId: CPU
			// holds groups 1 and 2, Drive holds group 7.
			PropertyValue model1 = Value("CPU", "CPUModel", 1, "i7"), vendor1 = Value("CPU", "CPUVendorInfo", 1, "Intel");
			PropertyValue model2 = Value("CPU", "CPUModel", 2, "i5"), capacity = Value("Drive", "Capacity", 7, "500");
			Audit audit = new Audit();
			// Before PropertyValues is set there is no snapshot.
			Assert.Null(audit.PropertySnapShot);
			audit.PropertyValues = new PropertyValueCollection { model1, vendor1, model2, capacity };

			PropertySnapShot snapShot = audit.PropertySnapShot;

			Assert.Equal(2, snapShot.CategoryCount);
			// Category lookups by string ignore case, so "cpu" finds CPU; Memory has no values and
			// so is absent.
			Assert.True(snapShot.ContainsCategory("cpu"));
			Assert.False(snapShot.ContainsCategory(Category.Memory));
			PropertyCategory cpu = snapShot[Category.CPU];
			Assert.Equal(2, cpu.ItemCount);
			// Groups are indexed by position: cpu[1] is the second group, whose Group is 2.
			Assert.Equal(2, cpu[1].Group);
			// A property lookup on the category itself returns the group-1 value i7 here, not
			// group 2's i5, and string keys ignore case.
			Assert.Same(model1, cpu[Properties.CPUModel]);
			Assert.Same(vendor1, cpu["cpuvendorinfo"]);
			Assert.Same(model2, cpu[1][Properties.CPUModel]);
			// Group 2 holds only CPUModel, since vendor info came only in group 1.
			Assert.False(cpu[1].ContainsProperty(Properties.CPUVendorInfo));
			Assert.Same(capacity, snapShot["Drive"][Properties.Capacity]);
		}

		[Fact]
		public void PropertySnapShot_ChangeStatusCombinesItsValues()
		{
			PropertyValue model1 = Value("CPU", "CPUModel", 1, "i7"), model2 = Value("CPU", "CPUModel", 2, "i5");
			Audit audit = new Audit { PropertyValues = new PropertyValueCollection { model1, model2 } };
			PropertySnapShot first = audit.PropertySnapShot;
			// With every StatusCode at its default, the category reports no change.
			Assert.Equal(ChangeStatus.None, first[Category.CPU].ChangeStatus);

			// The statuses change after the snapshot was taken, yet the same snapshot shows them,
			// so ChangeStatus is read from the values at call time. The category ORs the flags of
			// all its values, while group 2 reports only its own.
			model1.StatusCode = StatusCode.Modified;
			model2.StatusCode = StatusCode.Added;

			Assert.Equal(ChangeStatus.Modified | ChangeStatus.Added, first[Category.CPU].ChangeStatus);
			Assert.Equal(ChangeStatus.Added, first[Category.CPU][1].ChangeStatus);
			// Replacing PropertyValues builds a new snapshot object.
			audit.PropertyValues = new PropertyValueCollection { model1 };
			Assert.NotSame(first, audit.PropertySnapShot);
		}

		[Fact]
		public void PropertySnapShot_RejectsUndefinedKeysAndValuesWithoutGroup()
		{
			PropertyValue loose = Value("CPU", "CPUModel", 1, "i7");
			Audit audit = new Audit { PropertyValues = new PropertyValueCollection { loose } };
			// Enum values with no defined member are refused with ArgumentOutOfRangeException at
			// both category and property level.
			Assert.Throws<ArgumentOutOfRangeException>(() => audit.PropertySnapShot[(Category)99]);
			Assert.Throws<ArgumentOutOfRangeException>(() => audit.PropertySnapShot[Category.CPU][(Properties)99]);

			// A value with no GroupId cannot be placed in a group, so reading the snapshot throws
			// InvalidOperationException.
			loose.GroupId = null;
			audit.PropertyValues = new PropertyValueCollection { loose };
			Assert.Throws<InvalidOperationException>(() => audit.PropertySnapShot);
		}

		/// <summary>
		/// Baseline and UnModified map to None, Added to Added, Removed to Deleted and Modified to
		/// Modified; in these rows Source does not change the outcome.
		/// </summary>
		[Theory]
		[InlineData(StatusCode.Baseline, PropertyValueSource.None, ChangeStatus.None)]
		[InlineData(StatusCode.UnModified, PropertyValueSource.None, ChangeStatus.None)]
		[InlineData(StatusCode.UnModified, PropertyValueSource.Audit, ChangeStatus.None)]
		[InlineData(StatusCode.Added, PropertyValueSource.Audit, ChangeStatus.Added)]
		[InlineData(StatusCode.Removed, PropertyValueSource.Audit, ChangeStatus.Deleted)]
		[InlineData(StatusCode.Modified, PropertyValueSource.None, ChangeStatus.Modified)]
		public void ChangeStatusFromStatusCode(StatusCode statusCode, PropertyValueSource source, ChangeStatus expected)
		{
			PropertyValue value = new PropertyValue { StatusCode = statusCode, Source = source };
			Assert.Equal(expected, value.ChangeStatus);
		}

		[Fact]
		public void StickyValueOverridesUntilUnStuck()
		{
			Asset asset = new Asset();
			PropertyValue key = Value("NIC", "MACAddress", 1, "AA:BB");
			PropertyValue value = Value("NIC", "Description", 1, "old");
			value.Asset = asset;
			value.StatusCode = StatusCode.Modified;

			// Two sticky calls keep a single StickyProperty. The second call updates its value to
			// newer, but because it passes a null key, the key component AA:BB from the first call
			// stays.
			value.StickyValue("new", key);
			value.StickyValue("newer", null);

			StickyProperty sticky = Assert.Single(value.StickyProperties);
			// Sticking writes the text into Value, marks the change Manual and the source Custom,
			// and links the record to the asset, the definition and the key value.
			Assert.Equal("newer", value.Value);
			Assert.Equal(ChangeStatus.Manual, value.ChangeStatus);
			Assert.Equal(PropertyValueSource.Custom, value.Source);
			Assert.Equal("newer", sticky.Value);
			Assert.Equal("AA:BB", sticky.KeyComponentValue);
			Assert.Same(key, sticky.KeyPropertyValue);
			Assert.Same(value, sticky.PropertyValue);
			Assert.Same(asset, sticky.Asset);
			Assert.Same(value.AssetPropertyDefinition, sticky.AssetPropertyDefinition);

			// Unsticking removes the record, detaches it from the value and resets the status to
			// UnModified, while Value keeps the last sticky text.
			value.UnStickyValue();
			Assert.Empty(value.StickyProperties);
			Assert.Null(sticky.PropertyValue);
			Assert.Equal(ChangeStatus.None, value.ChangeStatus);
			Assert.Equal(StatusCode.UnModified, value.StatusCode);
			Assert.Equal("newer", value.Value);
		}

		[Fact]
		public void GetMatchesDefinitionByDescriptionAndComponentAndFindTakesLastId()
		{
			PropertyValue cpuModel = Value("CPU", "Model", 1, "i7"), driveModel = Value("Drive", "Model", 1, "SSD");
			PropertyValueCollection values = new PropertyValueCollection { cpuModel, driveModel, Value("CPU", "Model", 2, "i5") };
			PropertyValue five = new PropertyValue(5), lastFive = new PropertyValue(5);
			PropertyValueCollection byId = new PropertyValueCollection { five, new PropertyValue(6), lastFive };

			// Get matches on both description and component name and returns the first match in
			// order, so the CPU group-1 value wins over the later group-2 one; an unknown
			// description gives null.
			Assert.Same(cpuModel, values.Get(Value("CPU", "Model", 0, null).AssetPropertyDefinition));
			Assert.Same(driveModel, values.Get(Value("Drive", "Model", 0, null).AssetPropertyDefinition));
			Assert.Null(values.Get(Value("Drive", "Free", 0, null).AssetPropertyDefinition));
			// Find with a repeated id returns the later entry, and null for an id not present.
			Assert.Same(lastFive, byId.Find(5));
			Assert.Null(byId.Find(1));
		}

		[Fact]
		public void I4_FindAssetTypeByIdAndLocalizedName()
		{
			AssetTypeCollection types = new AssetTypeCollection { MakeType(2, "Computer", "Ordinateur"), MakeType(5, "Printer", "Imprimante") };

			// Id lookups return null for missing ids; the localized-name lookup is case-sensitive
			// and sets match to null on a miss.
			Assert.Equal("Printer", types.FindAssetTypeById(5).Name);
			Assert.Null(types.FindAssetTypeById(3));
			AssetType match;
			Assert.True(types.TryGetAssetTypeByLocalizedName("Ordinateur", out match));
			Assert.Equal(2, match.Id);
			Assert.False(types.TryGetAssetTypeByLocalizedName("ordinateur", out match));
			Assert.Null(match);
		}

		[Fact]
		public void ProductTypeInfoLookupsByIdAndExactName()
		{
			ProductTypeInfoCollection types = new ProductTypeInfoCollection
			{
				Store.Set(new ProductTypeInfo("Monitor"), "_id", 3), Store.Set(new ProductTypeInfo("Mouse"), "_id", 4)
			};

			Assert.Equal("Mouse", types.FindProductTypeInfoById(4).Name);
			Assert.Null(types.FindProductTypeInfoById(99));
			// The name indexer matches exactly and returns null for a different case.
			Assert.Equal(3, types["Monitor"].Id);
			Assert.Null(types["monitor"]);
			// GetNullRepresentation builds a placeholder entry carrying the given text as its
			// name.
			Assert.Equal("(none)", ((ProductTypeInfo)types.GetNullRepresentation("(none)")).Name);
			types[0].ProductTypeId = 30;
			// Clone(true, false) carries ProductTypeId into the copy.
			Assert.Equal(30, ((ProductTypeInfo)types[0].Clone(true, false)).ProductTypeId);
		}

		/// <summary>
		/// An AssetType is a computer when its own id or its system type's id is 2; a type with no
		/// system type and another id is not, and the clone gives the same answer.
		/// </summary>
		[Theory]
		[InlineData(2, 0, true)]
		[InlineData(9, 2, true)]
		[InlineData(9, 5, false)]
		[InlineData(9, null, false)]
		public void AssetTypeIsComputerByIdOrSystemType(int id, int? systemTypeId, bool expected)
		{
			AssetType type = MakeType(id, "Type", "Type");
			if (systemTypeId.HasValue)
				type.SystemAssetType = MakeType(systemTypeId.Value, "System", "System");
			Assert.Equal(expected, type.IsComputer);
			Assert.Equal(expected, type.Clone(true, false).IsComputer);
		}

		[Fact]
		public void CompareToOrdersByNameAndSortsTheCollection()
		{
			AssetType computer = MakeType(2, "Computer", "C"), printer = MakeType(5, "Printer", "P");
			AssetTypeCollection types = new AssetTypeCollection { printer, MakeType(9, "Laptop", "L"), computer };

			// CompareTo compares by Name only, so ids 2 and 7 with the same name compare equal;
			// any argument that is not an AssetType throws ArgumentException.
			Assert.True(computer.CompareTo(printer) < 0);
			Assert.True(printer.CompareTo(computer) > 0);
			Assert.Equal(0, computer.CompareTo(MakeType(7, "Computer", "X")));
			Assert.Throws<ArgumentException>(() => computer.CompareTo("Computer"));
			// ApplySort on Name reorders the collection itself, so indexer reads see ascending
			// names.
			types.ApplySort("Name", ListSortDirection.Ascending);
			Assert.Equal(new[] { "Computer", "Laptop", "Printer" }, new[] { types[0].Name, types[1].Name, types[2].Name });
		}
	}
}
