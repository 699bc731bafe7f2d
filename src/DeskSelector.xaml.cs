using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace FightsLandlordApp
{
    public partial class DeskSelector : UserControl
    {
        public DeskSelector()
        {
            InitializeComponent();
            Home home = Application.Current.RootVisual as Home;

            // The root visual's DataContext is expected to be a Player array. Any other value
            // makes "as" yield null, and content then binds to nothing.
            content.DataContext = home.DataContext as FightsLandlordApp.Models.Player[];
        }
        /// <summary>
        /// Judge You Are choose Waht People Selected,if Any Selected go to the Next Page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void leftToggle_Checked(object sender, RoutedEventArgs e)
        {
            ToggleButton btn = sender as ToggleButton;
            if (btn.IsChecked.Value)
                CheckAllToggles();
        }

        /// <summary>
        /// Picking any one seat is enough to leave. Which seat was picked is not recorded here.
        /// </summary>
        private void CheckAllToggles()
        {
            
            if (leftToggle.IsChecked.Value || rightToggle.IsChecked.Value || bottomToggle.IsChecked.Value)
            {
                Storyboard story = this.Resources["ClosedAnimation"] as Storyboard;
                story.Begin();
                // Completed fires after the animation ends, so attaching the handler right after
                // Begin still catches it.
                // A second toggle checked while the animation runs must not add the handler twice.
                story.Completed -= new EventHandler(story_Completed);
                story.Completed += new EventHandler(story_Completed);
            }
        }

        void story_Completed(object sender, EventArgs e)
        {
            Home home = Application.Current.RootVisual as Home;
            // Navigation waits for the closing animation so that the animation can be seen before
            // MainPage replaces this view.
            home.mainContent.Source =
               new Uri("/MainPage", UriKind.Relative);
        }

        private void rightToggle_Checked(object sender, RoutedEventArgs e)
        {
            ToggleButton btn = sender as ToggleButton;
            if (btn.IsChecked.Value)
                CheckAllToggles();
        }

        private void bottomToggle_Checked(object sender, RoutedEventArgs e)
        {
            ToggleButton btn = sender as ToggleButton;
            if (btn.IsChecked.Value)
                CheckAllToggles();
        }
    }
}
