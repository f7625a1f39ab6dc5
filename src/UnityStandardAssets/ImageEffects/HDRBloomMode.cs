/*
 * A three-way HDR bloom setting, Auto, On or Off, numbered from zero.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum HDRBloomMode
    {
        Auto,
        On,
        Off,
    }
}
