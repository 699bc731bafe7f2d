/*
 * Numbered 1 to 15 from Three up to RedJoker, so numeric comparison follows this order.
 */
namespace FightsLandlordApp.Models
{
    public enum Rank
    {
        Three = 1, Four = 2, Five = 3, Six = 4, Seven = 5, Eight = 6, Nine = 7, Ten = 8, Jack = 9, Queen = 10, King = 11, Ace = 12, Two = 13, BlackJoker = 14, RedJoker = 15
    }
}
