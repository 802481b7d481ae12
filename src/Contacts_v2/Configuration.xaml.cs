/*
 * Settings dialog that edits the saved application settings: the save location, whether contacts
 * are saved, and the contact view. Window_Loaded copies the current settings and the caller-set
 * View into the radio buttons. The radio Checked handlers then write each choice to
 * Settings.Default or to View as the user clicks. The OK handler checks the custom path and
 * commits everything with Settings.Default.Save(). Changes made by the handlers stay in memory
 * until that Save() call, so closing the window without OK does not persist them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Quavero;
using Microsoft.Win32;
using Contacts_v2.Lists_Data;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Contacts_v2
{
	public partial class Configuration : Window
	{
        /// <summary>
        /// Selected view mode: 0 means image with name and 1 means image with details. The caller
        /// sets it before showing the dialog, and OK stores it as CurView.
        /// </summary>
        public int View;
        public string SavePath = Environment.CurrentDirectory + "\\DataFile";
		public Configuration()
		{
			// Required to initialize variables
			this.InitializeComponent();
			
			
		}
        protected override void OnSourceInitialized(EventArgs e)
        {
            // A Thickness of -1 on every side asks for glass over the whole client area. This runs
            // here because the native window handle exists by this point.
            GlassHelper.ExtendGlassFrame(this, new Thickness(-1));
            base.OnSourceInitialized(e);
        }
       

        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            Custom_Location.IsEnabled = true;
            // Writes straight to the in-memory settings. This also fires when Window_Loaded checks
            // this button, which rewrites the same value.
            Contacts_v2.Properties.Settings.Default.SaveCustomPath = true;
        }

        private void RadioButton_Checked_1(object sender, RoutedEventArgs e)
        {
            Custom_Location.IsEnabled = false;
            Contacts_v2.Properties.Settings.Default.SaveCustomPath = false;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog F = new FolderBrowserDialog();
            F.Description = "Select path to save contacts";

            System.Windows.Forms.DialogResult RESULT = F.ShowDialog();
            if (RESULT == System.Windows.Forms.DialogResult.OK)
            {
                // The folder is shown to the user, and Contacts.cp is appended to form the save
                // target, e.g. C:\Data becomes C:\Data\Contacts.cp.
                location_text.Text = F.SelectedPath;
                Contacts_v2.Properties.Settings.Default.CustomSavePath = F.SelectedPath;
                Contacts_v2.Properties.Settings.Default.CustomFileSave = F.SelectedPath + @"\Contacts.cp";
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
           // Choosing the default location empties CustomFileSave, so no custom file path remains
           // stored.
           if (custom_rad.IsChecked == false)
            {
                Contacts_v2.Properties.Settings.Default.CustomFileSave = "";
            }
            if (custom_rad.IsChecked == true)
            {
                // The custom option needs a folder. With none chosen, the dialog stays open and no
                // setting is saved.
                if (location_text.Text == String.Empty)
                {
                    MessageDialog md = new MessageDialog();
                    md.Message = "No path was selected";
                    md.Title = "Error";
                    md.BothVisible = false;
                    md.ShowDialog();
                    return;
                }
            }
           if (save_yes.IsChecked == true)
           {
               Contacts_v2.Properties.Settings.Default.Save = true;
           }
           else
           {
               Contacts_v2.Properties.Settings.Default.Save = false;
           }
           Contacts_v2.Properties.Settings.Default.CurView = View;
          
            // Persists every setting changed above and in the radio handlers. DialogResult = true
            // then closes the modal dialog.
            Contacts_v2.Properties.Settings.Default.Save();
           
            DialogResult = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

           if (Contacts_v2.Properties.Settings.Default.SaveCustomPath)
           {
               custom_rad.IsChecked = true;
           }
           else
           {
               default_rad.IsChecked = true;
           }
           // Values other than 0 and 1 leave both view radio buttons unchecked.
           if (View == 0)
           {
               image_name_rad.IsChecked = true;
           }
           if (View == 1)
           {
               image_details_rad.IsChecked = true;
           }
           if (Contacts_v2.Properties.Settings.Default.Save)
           {
               save_yes.IsChecked = true;
           }
           else
           {
               save_no.IsChecked = true;
           }


           location_text.Text = Contacts_v2.Properties.Settings.Default.CustomFileSave;
        }

        private void image_details_rad_Checked(object sender, RoutedEventArgs e)
        {
            View = 1;
        }

        private void image_name_rad_Checked(object sender, RoutedEventArgs e)
        {
            View = 0;
        }
	}
}
