/*
 * Selects between the Basic and Complex modes, stored as 0 and 1.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum TweakMode34
    {
        Basic = 0,
        Complex = 1,
    }
}
