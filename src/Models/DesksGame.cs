/*
 * Keeps one static seating list of players and fills it to three seats. The static constructor
 * loads ten player photos from CardImages entries 8 to 17. AddDesk seats the local player when a
 * seat is free, stores that player's ID in a browser cookie, then tops up the list with generated
 * players. Because the list is static, every DesksGame instance and CardsGame.DealCard share the
 * same players.
 */
using System;
using FightsLandlordApp.Models;
using System.Windows.Media;
using Expression.Blend.SampleData.CardImages;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Browser;
namespace FightsLandlordApp.Models
{
    /// <summary>
    /// Defined One Desk for Game
    /// </summary>
    public class DesksGame
    {
        static ImageSource[] PlayerPhotos;
        static DesksGame()
        {
            players = new List<Player>();
            CardImages images = Application.Current.Resources["CardImages"] as CardImages;
            PlayerPhotos = new ImageSource[10];
            PlayerPhotos[0] = images.Collection[8].image;
            PlayerPhotos[1] = images.Collection[9].image;
            PlayerPhotos[2] = images.Collection[10].image;
            PlayerPhotos[3] = images.Collection[11].image;
            PlayerPhotos[4] = images.Collection[12].image;
            PlayerPhotos[5] = images.Collection[13].image;
            PlayerPhotos[6] = images.Collection[14].image;
            PlayerPhotos[7] = images.Collection[15].image;
            PlayerPhotos[8] = images.Collection[16].image;
            PlayerPhotos[9] = images.Collection[17].image;
        }
        /// <summary>
        /// Seat count per desk; AddDesk stops adding players once the shared list reaches it.
        /// </summary>
        private int MaxCount = 3;
        public DesksGame(int deskID)
        {
            rand = new Random();
            this.deskID = deskID;
        }
        /// <summary>
        /// Is All 3 Players Start Game
        /// </summary>
        public bool IsAllStart
        {
            get { return isAllStart; }
            set { isAllStart = value; }
        }

        /// <summary>
        /// Current Desk ID
        /// </summary>
        public int DeskID
        {
            get { return deskID; }
            set { deskID = value; }
        }

        public static IList<Player> Players
        {
            get { return players; }
            set { players = value; }
        }

        public void AddDesk()
        {
            // Only when a seat is free does the local player join and get the cookie; a full table
            // instead marks the game as started.
            if (Players.Count < MaxCount)
            {
                // Next(10) yields 0 to 9, matching the ten photos, so names such as player4 can
                // repeat across seats.
                int index = rand.Next(10);
                Player player = new Player { PlayerName = "player" + index.ToString(), PlayerPhoto = PlayerPhotos[index] };
                this.SetCookie(player.PlayerID);
                Players.Add(player);
            }
            else
            {
              
                IsAllStart = true;
            }
            //Default Add Other People
            for (int i = Players.Count; i < MaxCount; i++)
            {
                // Fills every empty seat; starting from an empty list, one local player plus two
                // generated players gives three, and the generated ones get no cookie.
                int index = rand.Next(10);
                Players.Add(new Player { PlayerName = "player" + index.ToString(), PlayerPhoto = PlayerPhotos[index] });
            }
        }
        void SetCookie(Guid guid)
        {
            // Expiry is seven days ahead in UTC, formatted with the RFC 1123 pattern "R";
            // MainPage.GetCurrentPlayers later reads the Name value back.
            DateTime dt = DateTime.UtcNow + TimeSpan.FromDays(7);
            string cookieString = string.Format("Name={0};expires={1}", guid.ToString(), dt.ToString("R"));
            ((ScriptObject)HtmlPage.Document).SetProperty("cookie", cookieString);
        }
        public void ExitDesk(Player player)
        {
            // An empty list returns early; otherwise the seat is freed and the desk no longer
            // counts as started.
            if (Players.Count == 0)
                return;
            Players.Remove(player);
            isAllStart = false;
        }
        #region Field
        public static IList<Player> players;
        bool isAllStart;
        int deskID;
        Random rand;
        #endregion
    }
}
