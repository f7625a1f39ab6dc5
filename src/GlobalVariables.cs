/*
 * Static fields shared across scenes: a level timer, a timer-update flag and an ad flag.
 */
using UnityEngine;

public static class GlobalVariables
{
    public static float levelTimer;
    public static bool updateTimer;
    public static bool showAd;
}
