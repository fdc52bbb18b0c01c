/*
 * Three status-bar behaviors with explicit integer values zero through two, from Unity scripts.
 */
using UnityEngine;

namespace ChartboostSDK
{
    public enum CBStatusBarBehavior
    {
        Ignore = 0,
        RespectButtons = 1,
        Respect = 2
    };

}
