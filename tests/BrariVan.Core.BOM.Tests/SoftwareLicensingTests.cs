using System;
using BrariVan.Core.BOM.SoftwareLicensing;
using Xunit;

namespace BrariVan.Core.BOM.Tests
{
	public class SoftwareLicensingTests
	{
		static AssociatedAsset Seat(int assetId)
		{
			return new AssociatedAsset { AssetRelationship = new AssetRelationship(new AssetRepresentation { AssetId = assetId, AssetName = "PC-" + assetId }) };
		}

		static IdCollection Ids(params int[] ids)
		{
			IdCollection result = new IdCollection();
			foreach (int id in ids)
				result.Add(id);
			return result;
		}

		[Fact]
		public void L1_AvailableCount_LicenseSeatsLessAssociatedAssets()
		{
			SoftwareLicense license = new SoftwareLicense { LicenseCount = 3 };
			AssociatedAsset first = Seat(11), second = Seat(12);

			license.AssociatedAssets.Add(first);
			license.AssociatedAssets.Add(second);

			Assert.Equal(2, license.AssociatedAssetsCount);
			Assert.Equal(1, license.AvailableCount);
			Assert.Same(license, first.License);
			Assert.Same(second, license.AssociatedAssets.FindAssociatedAsset(12));
		}

		[Theory]
		[InlineData(3, 0, 3)]
		[InlineData(3, 3, 0)]
		[InlineData(2, 5, 0)]
		public void AvailableCount_NeverNegative(int seats, int assets, int available)
		{
			SoftwareLicense license = new SoftwareLicense { LicenseCount = seats };
			for (int i = 1; i <= assets; i++)
				license.AssociatedAssets.Add(Seat(i));

			Assert.Equal(assets, license.AssociatedAssetsCount);
			Assert.Equal(available, license.AvailableCount);
		}

		[Fact]
		public void RemovedAssetFreesItsSeatAndLosesTheLicense()
		{
			SoftwareLicense license = new SoftwareLicense { LicenseCount = 1 };
			AssociatedAsset seat = Seat(7);
			license.AssociatedAssets.Add(seat);
			Assert.Equal(0, license.AvailableCount);

			license.AssociatedAssets.Remove(seat);

			Assert.Null(seat.License);
			Assert.Equal(1, license.AvailableCount);
		}

		[Fact]
		public void FindAssociatedAsset_SkipsAssetsWithoutRelationship()
		{
			SoftwareLicense license = new SoftwareLicense();
			license.AssociatedAssets.Add(new AssociatedAsset());
			license.AssociatedAssets.Add(Seat(4));

			Assert.Equal(4, license.AssociatedAssets.FindAssociatedAsset(4).AssetRelationship.Id);
			Assert.Null(license.AssociatedAssets.FindAssociatedAsset(0));
			Assert.Null(license.AssociatedAssets.FindAssociatedAsset(5));
		}

		[Fact]
		public void FindFromEnum_MatchesIdToEnumValue()
		{
			SoftwareLicenseStatusCollection statuses = new SoftwareLicenseStatusCollection();
			statuses.Add(Store.Set(new SoftwareLicenseStatus(), "_id", 1));
			statuses.Add(Store.Set(new SoftwareLicenseStatus(), "_id", 3));
			SoftwareLicenseStatusInfoCollection statusInfos = new SoftwareLicenseStatusInfoCollection();
			statusInfos.Add(Store.Set(new SoftwareLicenseStatusInfo(), "_id", 2));
			SoftwareLicenseOriginCollection origins = new SoftwareLicenseOriginCollection();
			origins.Add(Store.Set(new SoftwareLicenseOrigin(), "_id", 4));
			SoftwareLicenseOriginInfoCollection originInfos = new SoftwareLicenseOriginInfoCollection();
			originInfos.Add(Store.Set(new SoftwareLicenseOriginInfo(), "_id", 1));

			Assert.Equal(3, statuses.FindSoftwareLicenseStatusFromEnum(SoftwareLicenseStatusEnum.Expired).Id);
			Assert.Null(statuses.FindSoftwareLicenseStatusFromEnum(SoftwareLicenseStatusEnum.Retired));
			Assert.Equal(2, statusInfos.FindSoftwareLicenseStatusFromEnum(SoftwareLicenseStatusEnum.Retired).Id);
			Assert.Equal(4, origins.FindSoftwareLicenseOriginFromEnum(SoftwareLicenseOriginEnum.Migrated).Id);
			Assert.Null(origins.FindSoftwareLicenseOriginFromEnum(SoftwareLicenseOriginEnum.Original));
			Assert.Equal(1, originInfos.FindSoftwareLicenseOriginFromEnum(SoftwareLicenseOriginEnum.Original).Id);
		}

		[Fact]
		public void FindBasedOnIds_FollowsIdOrderAndSkipsUnknownAndUnrelated()
		{
			AssociatedFileCollection files = new AssociatedFileCollection();
			AssociatedFile five = new AssociatedFile { FileRelationship = Store.Set(new FileRelationship(), "_id", 5) };
			AssociatedFile six = new AssociatedFile { FileRelationship = Store.Set(new FileRelationship(), "_id", 6) };
			files.Add(five);
			files.Add(new AssociatedFile());
			files.Add(six);
			AssociatedProgramCollection programs = new AssociatedProgramCollection();
			AssociatedProgram eight = new AssociatedProgram { ProgramRelationship = Store.Set(new ProgramRelationship(), "_id", 8) };
			programs.Add(new AssociatedProgram());
			programs.Add(eight);
			ProductReceiveRuleCollection rules = new ProductReceiveRuleCollection();
			ProductReceiveRule product = new ProductReceiveRule { ProductRelationship = Store.Set(new ProductRelationship(), "_id", 21) };
			rules.Add(new ProductReceiveRule());
			rules.Add(product);

			AssociatedFileCollection foundFiles = files.FindBasedOnFileIds(Ids(6, 7, 5));
			Assert.Equal(new[] { six, five }, foundFiles);
			Assert.Same(eight, programs.FindBasedOnProgramId(8));
			Assert.Equal(new[] { eight }, programs.FindBasedOnProgramIds(Ids(9, 8)));
			Assert.Null(programs.FindBasedOnProgramId(0));
			Assert.Same(product, rules.FindBasedOnProductId(21));
			Assert.Empty(rules.FindBasedOnProductIds(Ids(3)));
		}

		[Fact]
		public void AssetRepresentationAndRelationshipCarryTheSameValues()
		{
			DateTime audited = new DateTime(2024, 3, 4, 5, 6, 7, DateTimeKind.Local);
			AssetRepresentation representation = new AssetRepresentation
			{
				AssetId = 40, AssetIdentifier = "TAG40", AssetName = "Laptop", AssetDepartment = "IT", AssetLocation = "HQ",
				UserName = "ann", UserDepartment = "Ops", UserLocation = "B2", HasSoftwareTitle = true, LastAuditDate = audited,
				AssetDepartmentNumber = "D1", AssetType = "Computer"
			};

			AssetRelationship relationship = new AssetRelationship(representation);
			AssetRepresentation back = new AssetRepresentation(relationship);

			Assert.Equal(40, relationship.Id);
			Assert.Equal("Laptop", relationship.Name);
			Assert.Equal("D1", relationship.DepartmentNumber);
			Assert.Equal(audited, relationship.LastAuditDate);
			Assert.Equal(new object[] { 40, "TAG40", "Laptop", "IT", "HQ", "ann", "Ops", "B2", true, audited, "D1", "Computer" },
				new object[] { back.AssetId, back.AssetIdentifier, back.AssetName, back.AssetDepartment, back.AssetLocation, back.UserName,
					back.UserDepartment, back.UserLocation, back.HasSoftwareTitle, back.LastAuditDate, back.AssetDepartmentNumber, back.AssetType });
			Assert.Null(new AssetRelationship(new AssetRepresentation()).LastAuditDate);
		}

		[Fact]
		public void RelationshipWithoutNameUsesIdentifierAndMatchesByNameWhenUnsaved()
		{
			AssetRelationship unsaved = new AssetRelationship(new AssetRepresentation { AssetIdentifier = "TAG9", AssetName = null });
			AssetRelationship saved = new AssetRelationship(new AssetRepresentation { AssetId = 9, AssetName = "TAG9" });
			AssetRelationship other = new AssetRelationship(new AssetRepresentation { AssetId = 10, AssetName = "TAG9" });

			Assert.Equal("TAG9", unsaved.Name);
			Assert.Equal(saved, unsaved);
			Assert.NotEqual(saved, other);
		}

		[Fact]
		public void FindAssetRepresentation_ReturnsFirstWithAssetId()
		{
			AssetRepresentationCollection assets = new AssetRepresentationCollection();
			AssetRepresentation first = new AssetRepresentation { AssetId = 3 };
			assets.Add(new AssetRepresentation { AssetId = 2 });
			assets.Add(first);
			assets.Add(new AssetRepresentation { AssetId = 3 });

			Assert.Same(first, assets.FindAssetRepresentation(3));
			Assert.Null(assets.FindAssetRepresentation(4));
		}
	}
}
