/*
 * Data class for a named contact group that holds a list of contacts and exposes its member count
 * as text for display.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Contacts_v2.Lists_Data
{
    public class Group
    {
        //**********************************************Atribute************************************************************
        private string name;
        /// <summary>
        /// Backing field for GroupDescription.
        /// </summary>
        private string descriere;
        //**********************************************Properties************************************************************
        public string GroupName
        {
            get { return name; }
            set { name = value; }
        }
        public string GroupDescription
        {
            get { return descriere; }
            set { descriere = value; }
        }
        public string MembersCount
        {
            get
            {
                // Returned as text, e.g. "3" for three members. A new group gives "0" because
                // Memembers starts as an empty list.
                return Memembers.Count.ToString();
            }

        }
        //**********************************************Fields************************************************************

        public List<Contact> Memembers = new List<Contact>();

        //**********************************************Functions************************************************************
        public Group()
        {

        }

    }
}
