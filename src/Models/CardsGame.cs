/*
 * Builds and deals a 54-card deck for three players. Shuffle creates the ordered deck, scatters it
 * into random slots and resets the bottom-card collection. DealCard shuffles, gives 17 cards to
 * each of the three players in DesksGame's static list with a matching State, and leaves the last
 * three in ThreeCards as Remain. Shuffle assigns the backing fields directly, so no change
 * notification is raised for the new collections, and readers must fetch TotalCards and ThreeCards
 * after DealCard.
 */
using System;
using System.Collections.Generic;
using Expression.Blend.SampleData.CardImages;
using System.Windows;
using System.Collections.ObjectModel;

namespace FightsLandlordApp.Models
{
    /// <summary>
    /// Represent Model For CardsGame
    /// </summary>
    public class CardsGame : ModelBase
    {
        public CardsGame()
        {
            rand = new Random();
        }
        public CardsGame(DesksGame desk)
        {
            currentDesk = desk;
            // Seeds from the current millisecond, 0 to 999, so two desks built in the same
            // millisecond produce the same shuffle.
            rand = new Random(DateTime.Now.Millisecond);
        }
        /// <summary>
        /// Current Desk
        /// </summary>
        public DesksGame CurrentDesk
        {
            get
            {
                return currentDesk;
            }
            set
            {
                currentDesk = value;
                OnPropertyChanged("CurrentDesk");
            }
        }
        /// <summary>
        /// Total Cards for CurrentGame
        /// </summary>
        public ObservableCollection<Card> TotalCards
        {
            get { return totalCards; }
            // Notification fires only when a different collection reference is assigned.
            set { if (totalCards != value) { totalCards = value; OnPropertyChanged("TotalCards"); } }
        }
        /// <summary>
        /// Three Cards as Remain
        /// </summary>
        public ObservableCollection<Card> ThreeCards
        {
            get { return threeCards; }
            set { if (threeCards != value) { threeCards = value; OnPropertyChanged("ThreeCards"); } }
        }

        /// <summary>
        ///首先洗牌，把每一张本来有序的初始化牌都在数组里随机找一个位置，
        ///如果该位置已有牌，则顺延到下一个空位置。
        /// </summary>
        public void Shuffle()
        {
            IList<Card> orderList = new List<Card>();
            Suit suit = Suit.Spades;
            Rank rank = Rank.Three;

            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 13; j++)
                {
                    // rank++ hands out ranks from Three upward, 13 per suit; after each 13 cards
                    // the suit steps to the next Suit value.
                    orderList.Add(new Card() { TheRank = rank++, TheSuit = suit });
                }
                //change card suit
                suit = suit + 1;
                rank = Rank.Three;
            }
            orderList.Add(new Card() { TheRank = Rank.BlackJoker });
            orderList.Add(new Card() { TheRank = Rank.RedJoker });
            //开始把洗好的牌搁进数组中其中一个随机位置上
            //遍历每一张牌把它搁进数组里
            Card[] NewOrderCard = new Card[54];
            foreach (Card c in orderList)
            {
                //随机选择存储位置，如果为空可以保存，如果已存在牌则顺延到下一个位置
                int position = rand.Next(54);
                // Linear probing: a taken slot moves the search on, wrapping from 53 back to 0;
                // for example, a draw of 52 with slots 52 and 53 full lands at 0. A free slot
                // always exists because 54 cards fill exactly 54 slots.
                while (NewOrderCard[position] != null)
                {
                    position++;
                    if (position == 54)
                        position = 0;
                }
                //找到合适的位置
                NewOrderCard[position] = c;
            }
            totalCards = new ObservableCollection<Card>(NewOrderCard);
            threeCards = new ObservableCollection<Card>();
        }

        /// <summary>
        /// Generator Cards
        /// </summary>
        public void DealCard()
        {
            Shuffle();
            IList<Player> players = DesksGame.players;
            Card card = null;
            // i runs 0, 3, ..., 48, so each of the three players gets 17 cards from indices 0 to
            // 50; DesksGame.players needs at least three entries.
            for (int i = 0; i < 51; i += 3)
            {
                card = totalCards[i];
                card.State = PlayerState.Player1;
                players[0].CardPlayerSource.Add(card);

                card = totalCards[i + 1];
                card.State = PlayerState.Player2;
                players[1].CardPlayerSource.Add(card);

                card = totalCards[i + 2];
                card.State = PlayerState.Player3;
                players[2].CardPlayerSource.Add(card);
            }
            for (int i = 0; i < 3; i++)
            {
                // Indices 51 to 53 become the three bottom cards.
                card = totalCards[51 + i];
                card.State = PlayerState.Remain;
                threeCards.Add(card);
            }

        }
        #region Field
        /// <summary>
        /// Current Desk
        /// </summary>
        private DesksGame currentDesk;
        Random rand;
        ObservableCollection<Card> totalCards;
        /// <summary>
        /// Three Cards as Remain
        /// </summary>

        ObservableCollection<Card> threeCards;
        #endregion
    }
}
