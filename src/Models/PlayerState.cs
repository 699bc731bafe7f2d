/*
 * Three players plus Remain, numbered 30 to 33.
 */
namespace FightsLandlordApp.Models
{
    public enum PlayerState
    {
        Player1 = 30, Player2 = 31, Player3 = 32, Remain = 33
    }
}
