/*
 * Four suits, numbered 20 to 23.
 */
namespace FightsLandlordApp.Models
{
    public enum Suit
    {
        Spades = 20, Hearts = 21, Clubs = 22, Diamonds = 23
    }
}
