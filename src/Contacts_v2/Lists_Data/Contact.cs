namespace Contacts_v2.Lists_Data
{
    /// <summary>
    /// One contact. Groups hold their members as Contact objects, and Export writes them with
    /// the groups.
    /// </summary>
    public class Contact
    {
        //**********************************************Functions************************************************************
        public Contact()
        {

        }

    }
}
