/*
 * Export dialog that writes contacts to a .cp file as XML. The caller supplies the full data set
 * in ExpOrg before the window loads, and Window_Loaded lists its groups. The browse handler sets
 * FilePath from a save dialog. The export handler then serializes either all of ExpOrg or a subset
 * assembled in ExpList. Holding left Ctrl switches the group list to multi-select until the key is
 * released.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Contacts_v2.Lists_Data;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.IO;
using Quavero;
namespace Contacts_v2
{
	public partial class Export : Window
	{
        #region Fields
        /// <summary>
        /// The full set of contacts and groups. It must be set before Loaded, which reads its
        /// Groups.
        /// </summary>
        public ContactsGroups ExpOrg;
        /// <summary>
        /// Subset built for a selective export. The constructor names its Contacts group so the
        /// output carries that name and description.
        /// </summary>
        public ContactsGroups ExpList = new ContactsGroups();
        public string FilePath;
        /// <summary>
        /// Tracks whether left Ctrl is held, so repeated KeyDown events from key auto-repeat do not
        /// redo the switch.
        /// </summary>
        private Boolean IsctrlDown = false;
        #endregion
		public Export()
		{
			// Required to initialize variables
			this.InitializeComponent();
            ExpList.Contacts.GroupName = "Contacts";
            ExpList.Contacts.GroupDescription = "All Contacts";
		}
        protected override void OnSourceInitialized(EventArgs e)
        {
            GlassHelper.ExtendGlassFrame(this, new Thickness(-1));
            base.OnSourceInitialized(e);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            groups_list.ItemsSource = ExpOrg.Groups;
            groups_list.Items.Refresh();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // If the text box still shows its placeholder, no file was picked and FilePath is
            // still unset.
            if (dest_text.Text == "Destination")
            {
                MessageDialog md = new MessageDialog();
                md.Message = "Please choose a destination folder";
                md.BothVisible = false;
                md.ShowDialog();
                return;
            }

            if (exp_sel.IsChecked == true)
            {
                foreach (Group g in groups_list.SelectedItems)
                {
                    // Reference comparison against the master Contacts group. Its members are
                    // merged into ExpList's own Contacts group rather than added as a separate
                    // group.
                    if (g == ExpOrg.Contacts)
                    {
                        foreach (Contact c in g.Memembers)
                        {
                            ExpList.Contacts.Memembers.Add(c);
                        }
                    }
                    else
                    {
                        ExpList.Groups.Add(g);
                    }
                }
                // The second argument sets the default XML namespace of the output to Contacts.
                XmlSerializer serializer = new XmlSerializer(typeof(ContactsGroups), "Contacts");
                // Passing false for append overwrites any existing file at FilePath.
                using (StreamWriter sw = new StreamWriter(FilePath, false))
                {
                    serializer.Serialize(sw, ExpList);
                    sw.Close();
                }
                DialogResult = true;
            
            }
            else
            {
                // Exporting everything serializes ExpOrg as it is, ignoring any selection in the
                // list.
                XmlSerializer serializer = new XmlSerializer(typeof(ContactsGroups), "Contacts");
                using (StreamWriter sw = new StreamWriter(FilePath, false))
                {
                    serializer.Serialize(sw, ExpOrg);
                    sw.Close();
                }

                DialogResult = true;
            
            }
            

        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            // The suggested name is the logged-on user name plus -Contacts, e.g. user1 gets
            // user1-Contacts.cp.
            sfd.FileName = Environment.UserName+"-Contacts";
            sfd.DefaultExt = ".cp";
            sfd.Filter = "Contact File|*.cp";
            bool? result = sfd.ShowDialog();
            if (result == true)
            {
                dest_text.Text = sfd.FileName;
                FilePath = sfd.FileName;
            }
        }
       
        private void groups_list_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.LeftCtrl & !IsctrlDown)
            {
                // Multiple mode lets each click toggle an item without deselecting the others.
                groups_list.SelectionMode = SelectionMode.Multiple;
                IsctrlDown = true;
                sts.Content = "Multi Select";

            }
           

        }

         

        private void groups_list_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.LeftCtrl)
            {
                groups_list.SelectionMode = SelectionMode.Single;
                sts.Content = "Single Select";
                IsctrlDown = false;

            }
        }

        private void groups_list_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void exp_all_Checked(object sender, RoutedEventArgs e)
        {
          

        }
	}
}
