using System;
using System.Windows;
using Contacts_v2.Lists_Data;

namespace Contacts_v2.Example
{
    /// <summary>
    /// Does a caller's part: builds the contact groups and shows Configuration and Export.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Explicit shutdown, so closing the first dialog does not end the application.
            Application app = new Application();
            app.ShutdownMode = ShutdownMode.OnExplicitShutdown;

            ContactsGroups org = new ContactsGroups();
            org.Contacts.GroupName = "Contacts";
            org.Contacts.GroupDescription = "All Contacts";
            org.Contacts.Memembers.Add(new Contact());
            org.Contacts.Memembers.Add(new Contact());
            org.Groups.Add(org.Contacts);

            Group friends = new Group();
            friends.GroupName = "Friends";
            friends.GroupDescription = "Friends";
            friends.Memembers.Add(org.Contacts.Memembers[0]);
            org.Groups.Add(friends);

            Configuration config = new Configuration();
            config.View = 0;
            config.ShowDialog();

            Export export = new Export();
            export.ExpOrg = org;
            export.ShowDialog();

            app.Shutdown();
        }
    }
}
