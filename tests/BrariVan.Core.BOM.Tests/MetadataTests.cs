/*
 * Checks how validation rules are written to and read from pipe-separated lines, how Metadata
 * returns its keys and clones its children, and how configuration entries are looked up by key.
 * MakeMetadata builds one fully filled Metadata that owns the validations these tests load.
 */
using System;
using BrariVan.Core.BOM.Configuration;
using BrariVan.Core.BOM.Metadata;
using Xunit;

namespace BrariVan.Core.BOM.Tests
{
	public class MetadataTests
	{
		/// <summary>
		/// In the indexer test, the first six strings come back as the accessible name, accessible
		/// action, label, help, tooltip and mask keys. In the clone test, 40, true, 80 and Integer
		/// come back as MaxFieldLength, MaintainInCache, MaxFieldCapacity and ValidationDataType.
		/// </summary>
		static Metadata.Metadata MakeMetadata()
		{
			return new Metadata.Metadata(12, "acc.name", "acc.action", "lbl", "hlp", "tip", "msk", "dflt", 40, true, 80, ValidationDataType.Integer);
		}

		/// <summary>
		/// A rule line is the type name, the id and the error key, followed by fields of its own:
		/// Range adds min and max, RegExp a key, and both Required kinds two 1/0 flags. Load picks
		/// the class from the first field, and Save gives the same line back.
		/// </summary>
		[Theory]
		[InlineData("Default|7|err.key", typeof(Validation))]
		[InlineData("Range|8|err.range|1|99", typeof(RangeValidation))]
		[InlineData("RegExp|9|err.regex|regex.key", typeof(RegularExpressionValidation))]
		[InlineData("Required|10|err.req|1|0", typeof(RequiredValidation))]
		[InlineData("RequiredWhenListNotEmpty|11|err.list|1|1", typeof(RequiredWhenListNotEmptyValidation))]
		public void M1_ValidationSaveAndLoad_RoundTripEachType(string line, Type type)
		{
			Metadata.Metadata metadata = MakeMetadata();

			Validation validation = Validation.Load(metadata, line.Split('|'));

			Assert.IsType(type, validation);
			Assert.Equal(line, validation.Save());
			Assert.Equal(line.Split('|')[2], validation.ErrorKey);
			Validation reloaded = Validation.Load(metadata, validation.Save().Split('|'));
			Assert.IsType(type, reloaded);
			Assert.Equal(validation.Id, reloaded.Id);
			// Cloning under a different Metadata still saves the same line.
			Assert.Equal(line, reloaded.Clone(new Metadata.Metadata()).Save());
		}

		[Fact]
		public void ValidationFields_ReadBackAfterLoad_BadLinesRefused()
		{
			Metadata.Metadata metadata = MakeMetadata();
			RangeValidation range = (RangeValidation)Validation.Load(metadata, "Range|8|err|1|99".Split('|'));
			RequiredValidation required = (RequiredValidation)Validation.Load(metadata, "Required|10|err|1|0".Split('|'));
			RequiredWhenListNotEmptyValidation list = (RequiredWhenListNotEmptyValidation)Validation.Load(metadata, "RequiredWhenListNotEmpty|11|err|0|1".Split('|'));

			// Range bounds stay strings, and the Required flags read 1 as true and 0 as false.
			Assert.Equal("1", range.MinValue);
			Assert.Equal("99", range.MaxValue);
			Assert.Equal("abc", ((RegularExpressionValidation)Validation.Load(metadata, "RegExp|9|err|abc".Split('|'))).Key);
			Assert.True(required.IsScreenRequired);
			Assert.False(required.IsServerRequired);
			Assert.False(list.IsScreenRequired);
			Assert.False(list.IsServerRequired);

			range.MaxValue = "50";
			// A null flag is saved as 0, the same as false.
			required.IsScreenRequired = null;
			Assert.Equal("Range|8|err|1|50", range.Save());
			Assert.Equal("Required|10|err|0|0", required.Save());
			// A null error key saves as an empty trailing field.
			Assert.Equal("Default|5|", new Validation(metadata, 5, null).Save());
			// An unknown type name throws ArgumentException, and a non-numeric id throws
			// FormatException.
			Assert.Throws<ArgumentException>(() => Validation.Load(metadata, "Bogus|1|err".Split('|')));
			Assert.Throws<FormatException>(() => Validation.Load(metadata, "Default|x|err".Split('|')));
		}

		[Theory]
		[InlineData(MetadataKey.Label, "lbl")]
		[InlineData(MetadataKey.Help, "hlp")]
		[InlineData(MetadataKey.Tooltip, "tip")]
		[InlineData(MetadataKey.Mask, "msk")]
		[InlineData(MetadataKey.AccessibleName, "acc.name")]
		[InlineData(MetadataKey.AccessibleDefaultActionDescription, "acc.action")]
		public void MetadataIndexer_GivesTheKeyOfEachKind(MetadataKey key, string expected)
		{
			Assert.Equal(expected, MakeMetadata()[key]);
			// An empty Metadata gives UndefinedMetadataValue for every key except Mask, which
			// gives null.
			Assert.Equal(key == MetadataKey.Mask ? null : Metadata.Metadata.UndefinedMetadataValue, new Metadata.Metadata()[key]);
		}

		[Fact]
		public void MetadataClone_DeepCopiesChildrenToTheClone_ShallowSharesThem()
		{
			// The _defaultValueDefault field is set directly so the clone's copy of it can be
			// checked.
			Metadata.Metadata metadata = Store.Set(MakeMetadata(), "_defaultValueDefault", "none");
			metadata.Modules.Add(new Module());
			metadata.Validations.Add(Validation.Load(metadata, "Range|8|err|1|99".Split('|')));
			metadata.Validations.Add(Validation.Load(metadata, "RequiredWhenListNotEmpty|11|err|1|1".Split('|')));
			metadata.Validations.Add(Validation.Load(metadata, "RegExp|9|err|abc".Split('|')));

			Metadata.Metadata deep = metadata.Clone();

			Assert.Equal(metadata, deep);
			Assert.Equal("lbl", deep[MetadataKey.Label]);
			Assert.Equal(40, deep.MaxFieldLength);
			Assert.Equal(80, deep.MaxFieldCapacity);
			Assert.True(deep.MaintainInCache);
			Assert.Equal("none", deep.DefaultValueDefault);
			Assert.Equal(ValidationDataType.Integer, deep.ValidationDataType);
			// Modules point back at the Metadata holding them, in the clone too.
			Assert.Same(metadata, metadata.Modules[0].Metadata);
			Assert.Same(deep, deep.Modules[0].Metadata);
			Assert.Equal(3, deep.Validations.Count);
			// A deep clone makes new validation objects of the same class that save the same line,
			// so removing one from the clone leaves the original with three.
			for (int i = 0; i < 3; i++)
			{
				Assert.NotSame(metadata.Validations[i], deep.Validations[i]);
				Assert.IsType(metadata.Validations[i].GetType(), deep.Validations[i]);
				Assert.Equal(metadata.Validations[i].Save(), deep.Validations[i].Save());
			}
			deep.Validations.RemoveAt(0);
			Assert.Equal(3, metadata.Validations.Count);

			// Clone(false) shares the Validations and Modules collections with the original.
			Metadata.Metadata shallow = metadata.Clone(false);
			Assert.Same(metadata.Validations, shallow.Validations);
			Assert.Same(metadata.Modules, shallow.Modules);
		}

		[Fact]
		public void M2_ConfigurationEntries_ByKeyName()
		{
			ConfigurationEntryCollection entries = new ConfigurationEntryCollection {
				new ConfigurationEntry { Key = "SmtpServer", Value = "mail.corp" },
				new ConfigurationEntry { Key = "SmtpPort", Value = "25" },
				new ConfigurationEntry { Key = "SmtpServer", Value = "second" } };

			// The indexer returns the first entry with the key, so the later duplicate is never
			// reached. Matching is case-sensitive, and a missing key throws ArgumentException
			// naming keyName.
			Assert.Equal("25", entries["SmtpPort"].Value);
			Assert.Equal("mail.corp", entries["SmtpServer"].Value);
			Assert.True(entries.ContainsEntryWithKeyName("SmtpPort"));
			Assert.False(entries.ContainsEntryWithKeyName("smtpport"));
			Assert.False(new ConfigurationEntryCollection().ContainsEntryWithKeyName("SmtpPort"));
			ArgumentException error = Assert.Throws<ArgumentException>(() => entries["smtpport"]);
			Assert.Equal("keyName", error.ParamName);
		}
	}
}
