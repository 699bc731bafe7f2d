/*
 * Splits one shared card collection into four filtered, sorted views: the three players' hands and
 * the bottom pile, chosen by each card's State. Each view's getter creates its
 * CollectionViewSource on first read, and that source reads the totalCards field. The model
 * subscribes to every card's PropertyChanged, adding and removing handlers as cards enter and
 * leave the collection. Any change on any card refreshes all four views, so moving a card between
 * states moves it between lists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Data;
using System.ComponentModel;
using System.Collections.Specialized;
using FightsLandlordApp.Models;
namespace FightsLandlordApp.ViewModel
{
    /// <summary>
    /// 该类为需要发牌视图提供数据属性
    /// </summary>
    public class DealCardViewModel : ModelBase
    {
        #region CollectionViewSource for each player's view
        /// <summary>
        /// One source per view, created on the first read of the matching property and kept for the
        /// life of the view model.
        /// </summary>
        CollectionViewSource currentPlayerSource;
        CollectionViewSource secondPlayerSource;
        CollectionViewSource thirdPlayerSource;
        CollectionViewSource remainSource;
        /// <summary>
        /// The backing field shared by all four sources. The view getters read it directly, so a
        /// view read before TotalCards is read or set starts with a null source until the setter
        /// fills it in.
        /// </summary>
        ObservableCollection<Card> totalCards;
        /// <summary>
        /// The underlying collection of cards.
        /// </summary>
        public ObservableCollection<Card> TotalCards
        {
            get
            {
                // Lazy creation subscribes the collection handler at the same moment, so cards
                // added later get their PropertyChanged wired.
                if (totalCards == null)
                {
                    totalCards = new ObservableCollection<Card>();
                    totalCards.CollectionChanged += totalCards_CollectionChanged;
                }
                return totalCards;
            }
            set
            {
                // Removing the handler before adding it keeps each card from being subscribed
                // twice. A null value makes the foreach below throw. The old collection and its
                // cards are let go, and every view already made reads the new collection.
                if (totalCards != value)
                {
                    if (totalCards != null)
                    {
                        totalCards.CollectionChanged -= totalCards_CollectionChanged;
                        // Unsubscribing each old card stops cards in the replaced collection from
                        // refreshing these views after the swap.
                        foreach (var card in totalCards)
                            card.PropertyChanged -= card_PropertyChanged;
                    }
                    totalCards = value;
                    foreach (var card in totalCards)
                    {
                        card.PropertyChanged -= card_PropertyChanged;
                        card.PropertyChanged += card_PropertyChanged;
                    }
                    totalCards.CollectionChanged += totalCards_CollectionChanged;
                    // Sources that already exist are pointed at the new collection; any not yet
                    // created pick it up from the field when their getter first runs.
                    if (currentPlayerSource != null) currentPlayerSource.Source = totalCards;
                    if (secondPlayerSource != null) secondPlayerSource.Source = totalCards;
                    if (thirdPlayerSource != null) thirdPlayerSource.Source = totalCards;
                    if (remainSource != null) remainSource.Source = totalCards;
                    OnPropertyChanged("TotalCards");

                }
            }
        }// End of TotalCards
       

        /// <summary>
        /// Keeps card subscriptions in step with membership: added cards are subscribed and removed
        /// cards unsubscribed, while other actions such as Reset are not handled here.
        /// </summary>
        void totalCards_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (Card card in e.NewItems)
                {
                    // Subscribing per card lets a State change on one card reach
                    // card_PropertyChanged.
                    card.PropertyChanged += card_PropertyChanged;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (Card card in e.OldItems)
                {
                    card.PropertyChanged -= card_PropertyChanged;
                }
            }
        }

       
        /// <summary>
        /// A change to any property of any card, not only State, refreshes all four views and
        /// reapplies both filter and sort. For example, changing a card's TheRank reorders the hand
        /// it is in.
        /// </summary>
        void card_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reading the view properties here also creates any source that has not been built
            // yet.
            CurrentPlayerView.Refresh();
            SecondPlayerView.Refresh();
            ThirdPlayerView.Refresh();
            RemainPlayerView.Refresh();
        }
        /// <summary>
        /// 获取玩家1的扑克牌集合
        /// </summary>
        public ICollectionView CurrentPlayerView
        {
                get
                {
                    if (currentPlayerSource == null)
                    {
                        currentPlayerSource = new CollectionViewSource();
                        currentPlayerSource.Source = totalCards;
                        // The filter runs for every item on each refresh, and only cards whose
                        // State is Player1 appear in this view.
                        currentPlayerSource.Filter += (o, e) =>
                        {
                            e.Accepted = ((Card)e.Item).State == PlayerState.Player1;

                        };
                    }
                    ICollectionView view = currentPlayerSource.View;
                    // The sort is added only once View is non-null, and while it is null the next
                    // read retries. Ranks sort high first and ties sort by suit ascending, so two
                    // Kings precede a Queen and the Kings are ordered by Suit value.
                    if (view != null && view.SortDescriptions.Count == 0)
                    {
                        view.SortDescriptions.Add(new SortDescription
                        {
                            PropertyName = "TheRank",
                            Direction = ListSortDirection.Descending
                        });
                        view.SortDescriptions.Add(new SortDescription
                        {
                            PropertyName = "TheSuit",
                            Direction = ListSortDirection.Ascending
                        });
                    }
                    // After the TotalCards setter assigns a new Source, the source builds a new
                    // view with no sort descriptions, and the next read of this property adds the
                    // sort again.
                    return view;


                }
        }// End of CurrentPlayerView
       /// <summary>
        /// 获取玩家2的扑克牌集合
       /// </summary>
        public ICollectionView SecondPlayerView
        {

                get
                {
                    if (secondPlayerSource == null)
                    {
                        secondPlayerSource = new CollectionViewSource();
                        secondPlayerSource.Source = totalCards;
                        secondPlayerSource.Filter += (o, e) =>
                        {
                            // Same pattern as CurrentPlayerView, with State Player2.
                            e.Accepted = ((Card)e.Item).State == PlayerState.Player2;

                        };
                    }
                    ICollectionView view = secondPlayerSource.View;
                    if (view != null && view.SortDescriptions.Count == 0)
                    {
                        view.SortDescriptions.Add(new SortDescription
                        {
                            PropertyName = "TheRank",
                            Direction = ListSortDirection.Descending
                        });
                        view.SortDescriptions.Add(new SortDescription
                        {
                            PropertyName = "TheSuit",
                            Direction = ListSortDirection.Ascending
                        });
                    }
                    return view;


                }
            
            
         
        }// End of SecondPlayerView
        /// <summary>
        /// 获取玩家3的扑克牌集合
        /// </summary>
        public ICollectionView ThirdPlayerView
        {
            get
            {
                if (thirdPlayerSource == null)
                {
                    thirdPlayerSource = new CollectionViewSource();
                    thirdPlayerSource.Source = totalCards;
                    thirdPlayerSource.Filter += (o, e) =>
                    {
                        // Same pattern, with State Player3.
                        e.Accepted = ((Card)e.Item).State == PlayerState.Player3;

                    };
                }
                ICollectionView view = thirdPlayerSource.View;
                if (view != null && view.SortDescriptions.Count == 0)
                {
                    view.SortDescriptions.Add(new SortDescription
                    {
                        PropertyName = "TheRank",
                        Direction = ListSortDirection.Descending
                    });
                    view.SortDescriptions.Add(new SortDescription
                    {
                        PropertyName = "TheSuit",
                        Direction = ListSortDirection.Ascending
                    });
                }
                return view;


            }
        }// End of ThirdPlayerView
        /// <summary>
        /// 获取底牌的扑克牌集合
        /// </summary>
        public ICollectionView RemainPlayerView
        {
            get
            {
                if (remainSource == null)
                {
                    remainSource = new CollectionViewSource();
                    remainSource.Source = totalCards;
                    remainSource.Filter += (o, e) =>
                    {
                        // Same pattern; cards whose State is Remain form this view and sort like
                        // the hands.
                        e.Accepted = ((Card)e.Item).State == PlayerState.Remain;

                    };
                }
                ICollectionView view = remainSource.View;
                if (view != null && view.SortDescriptions.Count == 0)
                {
                    view.SortDescriptions.Add(new SortDescription
                    {
                        PropertyName = "TheRank",
                        Direction = ListSortDirection.Descending
                    });
                    view.SortDescriptions.Add(new SortDescription
                    {
                        PropertyName = "TheSuit",
                        Direction = ListSortDirection.Ascending
                    });
                }
                return view;


            }
        }// End of RemainPlayerView
        #endregion
    }
}
