/*
 * Unit tests for the notification model, checking each behaviour through public members and, where
 * members are non-public, through the reflection helper GetMember. The first test follows one
 * message from creation through addressing, sender, references and send status. Later tests cover
 * blank address input, re-splitting when one collection is added to another, address validation,
 * template token and lookup helpers, and the identity rules behind Equals and GetHashCode.
 */
using System;
using System.Collections;
using System.Reflection;
using BrariVan.Core.BOM.Notification;
using Xunit;

namespace BrariVan.Core.BOM.Tests
{
	public class NotificationTests
	{
		/// <summary>
		/// Reads a property of any visibility by reflection; if no such property exists,
		/// GetProperty returns null and the GetValue call throws, failing the test.
		/// </summary>
		static object GetMember(object target, string name)
		{
			return target.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
		}

		[Fact]
		public void N1_ComposeMessage_AddressesSenderReferencesAndStatus()
		{
			// CreateDate is expected to default to the current time, so it is checked inside a
			// window of one second either side.
			DateTime before = DateTime.Now.AddSeconds(-1);
			Message message = new Message { Subject = "Job 17 closed", Body = "" };
			Assert.InRange(message.CreateDate, before, DateTime.Now.AddSeconds(1));
			// An empty Body is expected to be stored as null.
			Assert.Null(message.Body);
			DateTime created = new DateTime(2022, 7, 8, 9, 10, 0, DateTimeKind.Local);
			message.CreateDate = created;
			Assert.Equal(created, message.CreateDate);
			Assert.False(message.HasToAddress);
			Assert.Equal("", message.ToAddressValue);

			// Address text is split on both ';' and ',' with spaces trimmed and empty pieces
			// dropped, and the display name is given to every piece, so this line adds ann and bob
			// and the next adds cy, for a Count of 3.
			message.ToAddresses.Add(" ann@example.com; bob@example.com ,", "Team");
			message.ToAddresses.Add("cy@example.com");
			message.CcAddresses.Add("dee@example.com,eve@example.com", "Dee");
			message.BccAddresses.Add(" audit@example.com ;; ");
			Assert.Equal(3, message.ToAddresses.Count);
			Assert.True(message.HasToAddress);
			Assert.Equal("ann@example.com", message.ToAddressValue);
			Assert.Equal("Team", message.ToAddressDisplayNameValue);
			// When no display name is passed, the address itself serves as the display name.
			Assert.Equal("cy@example.com", message.ToAddresses[2].DisplayName);
			Assert.Equal("ann@example.com;bob@example.com;cy@example.com", message.ToAddresses.DelimitedAddresses());
			// ToString renders each entry as "Name <address>" joined by ';', while
			// DelimitedAddresses joins the bare addresses.
			Assert.Equal("Team <ann@example.com>;Team <bob@example.com>;cy@example.com <cy@example.com>", message.ToAddresses.ToString());
			Assert.Equal("Dee <dee@example.com>;Dee <eve@example.com>", message.CcAddresses.ToString());
			Assert.Equal("dee@example.com;eve@example.com", message.CcAddresses.DelimitedAddresses());
			Assert.Equal("audit@example.com", message.BccAddresses[0].Address);
			Assert.Single(message.BccAddresses);
			// Every added address keeps a non-public Message property pointing back at its owner,
			// read here by reflection.
			Assert.Same(message, GetMember(message.ToAddresses[1], "Message"));
			Assert.Same(message, GetMember(message.BccAddresses[0], "Message"));

			message.FromAddress = new FromAddress("help@example.com", "Help Desk");
			FromAddress second = new FromAddress("noreply@example.com", "No Reply");
			message.FromAddress = second;
			Assert.Same(second, message.FromAddress);
			// Setting FromAddress twice still leaves one entry in the underlying FromAddresses
			// list, and the getter returns the latest one.
			Assert.Single((IList)GetMember(message, "FromAddresses"));
			message.FromAddress = null;
			Assert.Null(message.FromAddress);

			// Each AddReference call appends one NotificationReference that carries its type and
			// key id and links back to the message.
			message.AddReference(NotificationReferenceType.WorkOrder, 17);
			message.AddReference(NotificationReferenceType.Asset, 4);
			IList references = (IList)GetMember(message, "NotificationReferences");
			NotificationReference reference = (NotificationReference)references[0];
			Assert.Equal(2, references.Count);
			Assert.Same(message, reference.Message);
			Assert.Equal(NotificationReferenceType.WorkOrder, reference.Type);
			Assert.Equal(17, reference.ReferenceKeyId);

			message.Status.MessageSendStatus = MessageSendStatus.Pending;
			message.Status.SendRetriesRemainingCount = 3;
			DateTime sent = new DateTime(2024, 2, 3, 4, 5, 6, DateTimeKind.Local);
			message.Status.StatusDate = sent;
			// Values set through Status are read from same-named non-public properties on the
			// message itself, so Status is checked to write into the message.
			Assert.Equal(MessageSendStatus.Pending, GetMember(message, "MessageSendStatus"));
			Assert.Equal(3, GetMember(message, "SendRetriesRemainingCount"));
			// The message keeps StatusDate in UTC, so the local time 2024-02-03 04:05:06 is
			// compared with its universal form, while Status hands back the local value.
			Assert.Equal(sent.ToUniversalTime(), GetMember(message, "StatusDate"));
			Assert.Equal(sent, message.Status.StatusDate);
			Assert.Equal("Message:0.Status", message.Status.ToString());
			message.Status.ErrorSummaries.Add(new ErrorSummary { Code = "SMTP-550" });
			Assert.Single((IList)GetMember(message, "ErrorSummaries"));
		}

		[Fact]
		public void AddressCollections_BlankInputAddsNothing()
		{
			Message message = new Message();
			// Null, empty and separator-only strings, and a null collection, must all add nothing,
			// and an empty collection renders as "" from both ToString and DelimitedAddresses.
			message.ToAddresses.Add((string)null);
			message.ToAddresses.Add("", "Nobody");
			message.CcAddresses.Add(" ; , ");
			message.ToAddresses.Add((ToAddressCollection)null);
			Assert.Empty(message.ToAddresses);
			Assert.Empty(message.CcAddresses);
			Assert.Equal("", message.ToAddresses.ToString());
			Assert.Equal("", message.ToAddresses.DelimitedAddresses());
		}

		[Fact]
		public void ToAddressCollection_AddCollectionSplitsAgain_ConvertToCollection()
		{
			// ConvertToCollection wraps the one ToAddress without splitting it, giving a single
			// entry, and a null input yields an empty collection.
			ToAddressCollection source = ToAddressCollection.ConvertToCollection(new ToAddress("a@x.com;b@x.com", "Group"));
			Assert.Single(source);
			Assert.Empty(ToAddressCollection.ConvertToCollection(null));
			ToAddressCollection target = new ToAddressCollection();
			target.Add(source);
			Assert.Equal("Group <a@x.com>;Group <b@x.com>", target.ToString());
			Assert.True(new ToAddress(target.ToString().Split(';')[0], null).IsValidInternetAddress());
		}

		[Theory]
		[InlineData("ann@example.com", true)]
		[InlineData("Ann Lee <ann@example.com>", true)]
		[InlineData("not an address", false)]
		[InlineData(null, false)]
		public void MessageAddress_IsValidInternetAddress(string address, bool expected)
		{
			// Validity depends on the address string only, with "x" as a fixed display name; the
			// named "Name <addr>" form passes and null fails.
			Assert.Equal(expected, new CcAddress(address, "x").IsValidInternetAddress());
		}

		[Fact]
		public void N2_Templates_TokensLookupsAndEquality()
		{
			ContentElement priority = new ContentElement { Id = 5, Name = "Priority", IsAvailableForSubject = true };
			ContentElement requestor = new ContentElement { Id = 9, Name = "Requestor", IsAvailableForBody = true };
			// Tokens wrap the element name in braces, with a "LABEL:" prefix for the label form; a
			// missing name gives "{}".
			Assert.Equal("{Priority}", priority.ValueToken);
			Assert.Equal("{LABEL:Priority}", priority.LabelToken);
			Assert.Equal("{}", new ContentElement().ValueToken);

			ContentElementCollection elements = new ContentElementCollection();
			elements.Add(priority);
			elements.Add(requestor);
			Assert.Same(requestor, elements.FindContentElement(9));
			Assert.Null(elements.FindContentElement(7));

			ContentElementGroup group = new ContentElementGroup { Id = 2, Name = "Work order" };
			ContentElementInfoCollection infos = new ContentElementInfoCollection();
			ContentElementInfo first = new ContentElementInfo { Name = "Priority", Group = group };
			ContentElementInfo second = new ContentElementInfo { Name = "Requestor", Group = group, IsAvailableForBody = true };
			// Ids 5 and 9 are placed on the infos through Store.Set rather than through an
			// initializer; the lookups by id below depend on them.
			Store.Set(first, "_id", 5);
			Store.Set(second, "_id", 9);
			infos.Add(first);
			infos.Add(second);
			Assert.Same(second, infos.FindContentElementInfo(9));
			Assert.True(infos.FindContentElementInfo(9).IsAvailableForBody && !first.IsAvailableForBody);
			Assert.Same(first, infos.FindContentElementInfoByName("Priority"));
			// Lookup by name is case-sensitive: "priority" does not find "Priority".
			Assert.Null(infos.FindContentElementInfoByName("priority"));
			Assert.Null(infos.FindContentElementInfo(1));

			ContentElementGroupInfoCollection groups = new ContentElementGroupInfoCollection();
			ContentElementGroupInfo workOrder = new ContentElementGroupInfo { Name = "Work order" };
			groups.Add(new ContentElementGroupInfo { Name = "Asset" });
			groups.Add(workOrder);
			Assert.Same(workOrder, groups.FindContentElementGroupInfoByName("Work order"));
			Assert.Null(groups.FindContentElementGroupInfoByName("Purchasing"));

			Template saved = new Template { Id = 3, Name = "Closed" };
			// Two templates with the same Id are equal even though their names differ, and
			// different Ids are unequal; when one side has no Id, equal names still make them
			// equal.
			Assert.Equal(saved, new Template { Id = 3, Name = "Closed (old)" });
			Assert.NotEqual(saved, new Template { Id = 4, Name = "Closed" });
			Assert.Equal(saved, new Template { Name = "Closed" });
			Assert.NotEqual(new Template { Name = "Closed" }, new Template { Name = "Opened" });
			Assert.False(saved.Equals(null));
			Assert.False(saved.Equals(priority));
			// A template with and one without Id 3 share a hash code when their names match.
			Assert.Equal(new Template { Name = "Closed" }.GetHashCode(), saved.GetHashCode());
		}

		[Fact]
		public void ContentElementAndGroup_EqualByIdOnly()
		{
			// ContentElement and ContentElementGroup compare by Id alone, names play no part, and
			// an object of another type is never equal even with the same Id.
			Assert.Equal(new ContentElement { Id = 5, Name = "A" }, new ContentElement { Id = 5, Name = "B" });
			Assert.NotEqual(new ContentElement { Id = 5 }, new ContentElement { Id = 6 });
			Assert.Equal(new ContentElement { Id = 5 }.GetHashCode(), new ContentElement { Id = 5, Name = "B" }.GetHashCode());
			Assert.Equal(new ContentElementGroup { Id = 2, Name = "A" }, new ContentElementGroup { Id = 2 });
			Assert.False(new ContentElementGroup { Id = 2 }.Equals(new ContentElement { Id = 2 }));
		}

	}
}
