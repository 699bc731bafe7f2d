using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Expression.Blend.SampleData.CardImages;
using FightsLandlordApp.Models;
using System.Collections.ObjectModel;
using System.Windows.Browser;
using FightsLandlordApp.ViewModel;

namespace FightsLandlordApp
{
    public partial class MainPage : UserControl
    {
        private IList<FightsLandlordApp.Models.Player> players;
       

        #region Image Source
        ImageSource ClubsImage;
        ImageSource HeartsImage;
        ImageSource SpadesImage;
        ImageSource DiamondsImage;
        ImageSource SpringImage;
        ImageSource SummerImage;
        ImageSource AutumnImage;
        ImageSource WinterImage;
        ImageSource RedJokerText;
        ImageSource BlackJokerText;
        ImageSource RedJokerImage;
        ImageSource BlackJokerImage;
        #endregion
        #region Champion

        CardsGame game;
        #endregion
        public MainPage()
        {
            InitializeComponent();

            // Loading the images also deals the cards and seats the players, which writes to named
            // controls, so InitializeComponent must run first.
            InitializationImages();

            this.DataContext = this;
            
        }
        private void InitializationImages()
        {
            //Initalized CardsImages
            CardImages cardImages = Application.Current.Resources["CardImages"] as CardImages;
            Expression.Blend.SampleData.CardImages.ItemCollection Collection = cardImages.Collection;

            // Slots 0 to 7 and 18 to 21 of the CardImages resource are card artwork. Slots 8 to 17
            // are the avatars DesksGame reads, so the resource order must stay fixed.
            ClubsImage = Collection[0].image;
            HeartsImage = Collection[1].image;
            SpadesImage = Collection[2].image;
            DiamondsImage = Collection[3].image;
            SpringImage = Collection[4].image;
            SummerImage = Collection[5].image;
            AutumnImage = Collection[6].image;
            WinterImage = Collection[7].image;
            BlackJokerText = Collection[18].image;
            RedJokerText = Collection[19].image;
            BlackJokerImage = Collection[20].image;
            RedJokerImage = Collection[21].image;

            this.InitializationCards();
        }
        private void InitializationCards()
        {
            game = new CardsGame();
            // DealCard hands cards to the first three entries of DesksGame.Players, so at least
            // three players must already be seated.
            game.DealCard();
           
            DealCardViewModel dealCardsViewmodelSource = Application.Current.Resources["DealCardViewModelDataSource"] as DealCardViewModel;
            dealCardsViewmodelSource.TotalCards = game.TotalCards;
            // Each view takes totalCards as its source on its first read, so the docks read them
            // here, after TotalCards is set. Slots 1 and 2 of DispenseToPlayer sit left and right.
            bottomDock.ItemsSource = dealCardsViewmodelSource.CurrentPlayerView;
            leftDock.ItemsSource = dealCardsViewmodelSource.SecondPlayerView;
            rightDock.ItemsSource = dealCardsViewmodelSource.ThirdPlayerView;
            remainDock.ItemsSource = dealCardsViewmodelSource.RemainPlayerView;
            this.DispenseToPlayer();
           
        }

        private void DispenseToPlayer()
        {

            players = DesksGame.Players;

            Player[] currentPlayers = GetCurrentPlayers();
            //Set Players
            bottomImage.Source = currentPlayers[0].PlayerPhoto;
            bottomName.Text = currentPlayers[0].PlayerName;
            leftImage.Source = currentPlayers[1].PlayerPhoto;
            leftName.Text = currentPlayers[1].PlayerName;
            rightImage.Source = currentPlayers[2].PlayerPhoto;
            rightName.Text = currentPlayers[2].PlayerName;
        }

        /// <summary>
        /// Slot 0 is the local player, found by matching PlayerID against the "Name" cookie. The
        /// other players fill slot 1 and then slot 2. When no ID matches, including when the cookie
        /// is absent, the players keep their seating order, so the first seated takes slot 0.
        /// </summary>
        private Player[] GetCurrentPlayers()
        {
            Player[] result = new Player[3];

            string cookies = HtmlPage.Document.Cookies;
            string[] info = cookies.Split(';');
            string peopleinfo = string.Empty;
            foreach (string s in info)
            {
                // Pairs after the first are separated by "; ", hence TrimStart. If several pairs
                // match, the last one wins.
                if (s.TrimStart().StartsWith("Name"))
                {
                    peopleinfo = s.Split('=')[1];
                }
            }
            foreach (Player player in players)
            {
                // SetCookie writes guid.ToString(), so the default Guid string format on both
                // sides keeps this comparison valid.
                if (player.PlayerID.ToString() == peopleinfo.Trim())
                {
                    result[0] = player;
                }
                else if (result[1] == null)
                    result[1] = player;
                else
                    result[2] = player;

            }
            if (result[0] == null)
                players.CopyTo(result, 0);
            return result;
        }

        /// <summary>
        /// The local player becomes landlord and takes the three bottom cards into the hand.
        /// ThreeCards is emptied, so a second click moves nothing.
        /// </summary>
        private void snatch_Click(object sender, RoutedEventArgs e)
        {
            Player landlord = GetCurrentPlayers()[0];
            landlord.IsLandlord = true;
            foreach (Card card in game.ThreeCards)
            {
                // Player1 is the local player's State since DealCard; the view model moves the
                // card from the remain dock to the bottom dock when its State changes.
                card.State = PlayerState.Player1;
                landlord.CardPlayerSource.Add(card);
            }
            game.ThreeCards.Clear();
        }
    }
}
