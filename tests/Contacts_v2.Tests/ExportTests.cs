/*
 * Serializes a two-group ContactsGroups to an in-memory string and reads it back, then checks that
 * each group's name, description and member count survive the round trip.
 */
using System.IO;
using System.Xml.Serialization;
using Contacts_v2.Lists_Data;
using Xunit;

namespace Contacts_v2.Tests
{
    public class ExportTests
    {
        [Fact]
        public void ExportedGroupsReadBackWithTheirMembers()
        {
            ContactsGroups org = new ContactsGroups();
            org.Contacts.GroupName = "Contacts";
            org.Contacts.GroupDescription = "All Contacts";
            org.Contacts.Memembers.Add(new Contact());
            org.Contacts.Memembers.Add(new Contact());
            Group friends = new Group { GroupName = "Friends", GroupDescription = "Close friends" };
            // Friends holds the same object as the first member of the all-contacts group, and the
            // test checks it only by count after reading back.
            friends.Memembers.Add(org.Contacts.Memembers[0]);
            org.Groups.Add(friends);

            // The serializer and namespace that Export writes .cp files with.
            XmlSerializer serializer = new XmlSerializer(typeof(ContactsGroups), "Contacts");
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, org);
            ContactsGroups read = (ContactsGroups)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal("Contacts", read.Contacts.GroupName);
            Assert.Equal("All Contacts", read.Contacts.GroupDescription);
            // MembersCount is compared as a string: two contacts were added, so "2".
            Assert.Equal("2", read.Contacts.MembersCount);
            // Only friends was added to Groups here, unlike Program, which also adds org.Contacts,
            // so exactly one group comes back.
            Group group = Assert.Single(read.Groups);
            Assert.Equal("Friends", group.GroupName);
            Assert.Equal("Close friends", group.GroupDescription);
            Assert.Equal("1", group.MembersCount);
        }
    }
}
