/*
 * Bit flags for swipe directions that combine with bitwise or.
 */
using System;
using UnityEngine;


[Flags]
public enum TKSwipeDirection
{
    Left        = 1 << 0,
    Right       = 1 << 1,
    Up          = 1 << 2,
    Down        = 1 << 4,

    /// <summary>
    /// Down is 16, so All is 1+2+4+16 = 23.
    /// </summary>
    Horizontal = (Left | Right),
    Vertical = (Up | Down),
    All = (Left | Right | Up | Down)
}
