/*
 * Models one playing card and builds the control that shows it. Setting TheRank or TheSuit to a
 * different value updates cardUI through RefreshRank or RefreshSuit and then raises
 * PropertyChanged. Ace to King use a PlayingCard, and the two jokers use a JokerCard. The static
 * constructor loads the suit, season and joker images once from the application's CardImages
 * resource, and RefreshSuit picks a season background for Jack, Queen and King. ToNumber gives the
 * same rank labels as RefreshRank for use without a card.
 */
using System.Windows; 
using System.Windows.Controls; 
using System.Windows.Ink; 
using System.Windows.Media; 
using System.Windows.Media.Animation; 
using Expression.Blend.SampleData.CardImages;

namespace FightsLandlordApp.Models
{
    /// <summary>
    ///类Card表示一张扑克牌
    /// </summary>
    public class Card:ModelBase
    {
        #region 成员变量
        /// <summary>
        /// The fields start at their defaults, and the setters below compare against them.
        /// Assigning a value equal to the default on a new card therefore runs no refresh and
        /// builds no cardUI.
        /// </summary>
        Rank theRank;//常规扑克牌的大小，除了大小王以外
        Suit theSuit;//扑克牌的花色
        /// <summary>
        /// Records which hand, or the bottom pile, the card is in; DealCardViewModel filters its
        /// views on it.
        /// </summary>
        PlayerState state;//表示该张扑克牌目前所在的状态
        UIElement cardUI;//视图中呈现的扑克牌外观
        #endregion

        #region 构造函数，初始化静态数据
        /// <summary>
        /// Shared by every card and filled once by the static constructor before the first Card is
        /// used.
        /// </summary>
        static ImageSource ClubsImage,HeartsImage,
                                        SpadesImage,
                                        DiamondsImage,
                                        SpringImage,
                                        SummerImage,
                                        AutumnImage,
                                        WinterImage,
                                        RedJokerText,
                                        BlackJokerText,
                                        RedJokerImage,
                                        BlackJokerImage;
        static Card()
        {
             // Application.Current.Resources must already contain a CardImages entry when the
             // first Card is touched. If the entry is missing or of another type, the as cast
             // yields null, the .Collection access throws, and the type initializer fails.
             Expression.Blend.SampleData.CardImages.ItemCollection itemsImages = (Application.Current.Resources["CardImages"] as CardImages).Collection;
            ClubsImage = itemsImages[0].image;
            HeartsImage=itemsImages[1].image;
            SpadesImage=itemsImages[2].image;
            DiamondsImage=itemsImages[3].image;
            SpringImage=itemsImages[4].image;
            SummerImage=itemsImages[5].image;
            AutumnImage=itemsImages[6].image;
            WinterImage=itemsImages[7].image;
            // Only indices 0 to 7 and 18 to 21 are read here, so the collection must hold at least
            // 22 items.
            BlackJokerText=itemsImages[18].image;
            RedJokerText=itemsImages[19].image;
            BlackJokerImage=itemsImages[20].image;
            RedJokerImage=itemsImages[21].image;
        }
        #endregion
        #region 属性访问器
        /// <summary>
        /// 扑克牌的大小不包括大小王
        /// </summary>
        public Rank TheRank
        {
            get
            {
                return theRank;
            }
            set
            {
                // Only a real change triggers RefreshRank and the notification, so reassigning the
                // same rank leaves cardUI untouched.
                if (theRank != value)
                {
                    theRank = value;
                    // RefreshRank runs before the notification so that listeners already see the
                    // updated control. It writes the field, not the CardUI property, so no CardUI
                    // change is raised.
                    RefreshRank();
                    OnPropertyChanged("TheRank");
                }
            }
        }

        /// <summary>
        /// 扑克牌的花色
        /// </summary>
        public Suit TheSuit
        {
            get
            {
                return theSuit;
            }
            set
            {
                if (theSuit != value)
                {
                    theSuit = value;
                    // RefreshSuit reads TheRank to choose a face-card background, so TheRank must
                    // be set before TheSuit. Setting the rank afterwards updates the label but not
                    // the background.
                    RefreshSuit();
                    OnPropertyChanged("TheSuit");
                }
            }
        }

        /// <summary>
        /// 扑克外牌的外观呈现
        /// </summary>
        public UIElement CardUI
        {
            get
            {
                return cardUI;
            }
            set
            {
                // This is a reference comparison, so assigning the same control again raises
                // nothing.
                if (cardUI != value)
                {
                    cardUI = value;
                    OnPropertyChanged("CardUI");
                }
            }
        }

        /// <summary>
        /// 表示扑克牌目前所处的状态比如属于Player1，并且未被选中
        /// </summary>
        public PlayerState State
        {
            get
            {
                return state;
            }
            set
            {
                // Any State change raises PropertyChanged, which DealCardViewModel uses to
                // refilter its hand views.
                if (state != value)
                {
                    state = value;
                    OnPropertyChanged("State");
                }
            }
        }
        #endregion
        #region 内部方法
        /// <summary>
        /// 根据扑克牌的花色刷新扑克牌外观的显示
        /// </summary>
        void RefreshSuit()
        {
                // Reuses cardUI when it is a PlayingCard. Otherwise a new 75 by 110 card replaces
                // whatever cardUI held, including a JokerCard.
                PlayingCard card = cardUI as PlayingCard;
                if (card == null)
                {
                    card = new PlayingCard();
                    card.Width = 75d;
                    card.Height = 110d;
                    cardUI = card;
                }
                // Clubs and Spades set a black rank brush; Diamonds and Hearts leave RankBrush as
                // the PlayingCard already has it.
                switch(TheSuit)
                {
                    case Suit.Clubs:
                        card.CardSuit=ClubsImage;
                        card.RankBrush = new SolidColorBrush(Colors.Black);
                        // Face cards get a season image instead of the suit image. For example,
                        // Clubs with TheRank Queen shows WinterImage, while the Clubs Seven shows
                        // ClubsImage.
                        if (TheRank == Rank.Jack || (TheRank == Rank.Queen || TheRank == Rank.King))
                        {
                            card.BackgroundImage = WinterImage;
                        }
                        else
                            card.BackgroundImage = ClubsImage;
                        break;
                    case Suit.Diamonds:
                        card.CardSuit = DiamondsImage;
                        
                        if (TheRank == Rank.Jack || (TheRank == Rank.Queen || TheRank == Rank.King))
                        {
                            card.BackgroundImage = SpringImage;
                        }
                        else
                            card.BackgroundImage = DiamondsImage;
                        break;

                    case Suit.Spades:
                        card.CardSuit = SpadesImage;
                        card.RankBrush = new SolidColorBrush(Colors.Black);
                        if (TheRank == Rank.Jack || (TheRank == Rank.Queen || TheRank == Rank.King))
                        {
                            card.BackgroundImage = AutumnImage;
                        }
                        else
                            card.BackgroundImage = SpadesImage;
                        break;
                    case Suit.Hearts:
                        card.CardSuit = HeartsImage;

                        if (TheRank == Rank.Jack || (TheRank == Rank.Queen || TheRank == Rank.King))
                        {
                            card.BackgroundImage = SummerImage;
                        }
                        else
                            card.BackgroundImage = HeartsImage;
                        break;
                }
        }

        /// <summary>
        /// 根据扑克牌的大小刷新视图的显示
        /// </summary>
        void RefreshRank()
        {
                // Both controls are prepared up front, but only the one the switch chooses is
                // stored in cardUI. For example, a new card set to Rank.Ten gets a fresh
                // PlayingCard, and the JokerCard made here is dropped.
                PlayingCard card = cardUI as PlayingCard;
                if (card == null)
                {
                    card = new PlayingCard();
                    card.Width = 75d;
                    card.Height = 110d;

                }
                JokerCard jokerCard = cardUI as JokerCard;
                if (jokerCard == null)
                {
                    jokerCard = new JokerCard();
                    jokerCard.Width = 75d;
                    jokerCard.Height = 110d;
                }
                
                
                // A rank with no case here leaves cardUI as it was.
                switch(TheRank)
                {
                    case Rank.Ace:
                        card.CardRank = "A";
                        cardUI = card;
                        break;
                    case Rank.Two:
                        card.CardRank = "2";
                        cardUI = card;
                        break;
                    case Rank.Three:
                        card.CardRank = "3";
                        cardUI = card;
                        break;
                    case Rank.Four:
                        card.CardRank = "4";
                        cardUI = card;
                        break;
                    case Rank.Five:
                        card.CardRank = "5";
                        cardUI = card;
                        break;
                    case Rank.Six:
                        card.CardRank = "6";
                        cardUI = card;
                        break;
                    case Rank.Seven:
                        card.CardRank = "7";
                        cardUI = card;
                        break;
                    case Rank.Eight:
                        card.CardRank =  "8";
                        cardUI =card;
                        break;
                    case Rank.Nine:
                        card.CardRank =  "9";
                        cardUI = card;
                        break;
                    case Rank.Ten:
                        card.CardRank = "10";
                        cardUI = card;
                        break;
                    case Rank.Jack:
                        card.CardRank =  "J";
                        cardUI = card;
                        break;
                    case Rank.Queen:
                        card.CardRank =  "Q";
                        cardUI = card;
                        break;
                    case Rank.King:
                        card.CardRank =  "K";
                        cardUI = card;
                        break;
                    case Rank.BlackJoker:
                        // Jokers take their text and picture images from the shared statics, and
                        // no suit image is applied to them.
                        jokerCard.JokerText=BlackJokerText;
                        jokerCard.JokerImage = BlackJokerImage;
                        cardUI = jokerCard;
                        break;
                    case Rank.RedJoker:

                        jokerCard.JokerText = RedJokerText;
                        jokerCard.JokerImage = RedJokerImage;
                        cardUI = jokerCard;
                        break;
                }
        }

        /// <summary>
        /// Maps a rank to the same label RefreshRank shows; for example, Rank.Ten gives "10".
        /// </summary>
        public static string ToNumber(Rank number)
        {
            string returnValue = null;
            switch (number)
            {
                case Rank.Ace:
                    returnValue = "A";
                    break;
                case Rank.Two:
                    returnValue = "2";
                    break;
                case Rank.Three:
                    returnValue = "3";
                    break;
                case Rank.Four:
                    returnValue = "4";
                    break;
                case Rank.Five:
                    returnValue = "5";
                    break;
                case Rank.Six:
                    returnValue = "6";
                    break;
                case Rank.Seven:
                    returnValue = "7";
                    break;
                case Rank.Eight:
                    returnValue = "8";
                    break;
                case Rank.Nine:
                    returnValue = "9";
                    break;
                case Rank.Ten:
                    returnValue = "10";
                    break;
                case Rank.Jack:
                    returnValue = "J";
                    break;
                case Rank.Queen:
                    returnValue = "Q";
                    break;
                case Rank.King:
                    returnValue = "K";
                    break;
               
            }
            // Returns null for any rank without a case, which includes BlackJoker and RedJoker.
            return returnValue;
        }
        #endregion
    }
}
