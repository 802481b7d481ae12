/*
 * Simple modal message box. Callers set Message and BothVisible, then call ShowDialog, and the
 * Loaded handler applies them to the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Quavero;

namespace Contacts_v2
{
	public partial class MessageDialog : Window
	{
		public string Message;
        /// <summary>
        /// When false, the Cancel button is collapsed and a single button remains.
        /// </summary>
        public bool BothVisible = true;
		public MessageDialog()
		{
			// Required to initialize variables
			this.InitializeComponent();
		}
        protected override void OnSourceInitialized(EventArgs e)
        {
            GlassHelper.ExtendGlassFrame(this, new Thickness(-1));
            base.OnSourceInitialized(e);
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the dialog and makes ShowDialog return true.
            DialogResult = true;
        }

        private void MessageDialog1_Loaded(object sender, RoutedEventArgs e)
        {
            // A null or empty Message keeps the text defined in the markup.
            if(!string.IsNullOrEmpty(Message))
            {
                Messagetext.Text = Message;
            }
            if(!BothVisible)
            {
                Cancel.Visibility = Visibility.Collapsed;
            }
        }
	}
}
