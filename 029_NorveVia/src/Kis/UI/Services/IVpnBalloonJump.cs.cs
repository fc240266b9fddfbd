/*
 * Exposes a single Jump call that takes an unsigned height, so a negative height cannot be passed.
 */
namespace NorveVia.Kis.UI.Services
{
    public interface IVpnBalloonJump
    {
        void Jump(uint height);
    }
}
