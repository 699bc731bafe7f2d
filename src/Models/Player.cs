/*
 * Holds one card player's state for a WPF view: the hand of cards, landlord flag, current and
 * total score, deal flag, identity, photo and name. Each property setter stores its value and then
 * raises PropertyChanged with the property's name, so bound controls refresh. The constructor
 * gives every player a new Guid and an empty hand.
 */
using System;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace FightsLandlordApp.Models
{
    public class Player:INotifyPropertyChanged
    {
        /// <summary>
        /// Replacing the whole hand notifies through the setter, while adding or removing cards
        /// relies on the collection's own change events.
        /// </summary>
        private ObservableCollection<Card> cardPlayerSource;
        public ObservableCollection<Card> CardPlayerSource
        {
            get { return cardPlayerSource; }
            set
            {
                cardPlayerSource = value;
                // The string passed must match the property name exactly, or bound controls will
                // not refresh.
                OnPropertyChanged("CardPlayerSource");
            }
        }

        private bool isLandlord;
        public bool IsLandlord//指明是否玩家为地主
        {
            get { return isLandlord; }
            set {
                // Setters raise the event even when the new value equals the old one.
                isLandlord = value;
                OnPropertyChanged("IsLandlord");
            }
        }
        private Guid playerID;
        private int currentScore;
        public int CurrentScore
        {
            get { return currentScore; }
            set { currentScore = value;
            OnPropertyChanged("CurrentScore");
            }
        }
        private int totalScore;
        public int TotalScore
        {
            get { return totalScore; }
            set
            {
                totalScore = value;
                OnPropertyChanged("TotalScore");
            }
        }
        private bool isDeal;
        public bool IsDeal
        {
            get { return isDeal; }
            set {
                isDeal = value;
                OnPropertyChanged("IsDeal");
            }
        }

        public Guid PlayerID
        {
            get { return playerID; }
            set
            {
                playerID = value;
                
                OnPropertyChanged("PlayerID");
            }
        }
        private ImageSource playerPhoto;
        private string playerName;
        public ImageSource PlayerPhoto
        {
            get { return playerPhoto; }
            set {
                playerPhoto = value;
                OnPropertyChanged("PlayerPhoto");
            }
        }

        public Player()
        {
            
            // Assigned through the field, so no PropertyChanged is raised here.
            playerID = Guid.NewGuid();
            cardPlayerSource = new ObservableCollection<Card>();
        }
        public string PlayerName {
            get { return playerName; }
            set {
                playerName = value;
                OnPropertyChanged("PlayerName");
            }
        }
        public  event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName )
        {
            // Without this check, raising the event with no subscribers would throw a
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public void AddGame() { }

        
    }
}
