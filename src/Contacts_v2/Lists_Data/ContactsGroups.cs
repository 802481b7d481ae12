using System.Collections.Generic;

namespace Contacts_v2.Lists_Data
{
    /// <summary>
    /// The all-contacts group and the other groups, as Export shows and writes them.
    /// </summary>
    public class ContactsGroups
    {
        //**********************************************Fields************************************************************

        public Group Contacts = new Group();
        public List<Group> Groups = new List<Group>();

        //**********************************************Functions************************************************************
        public ContactsGroups()
        {

        }

    }
}
