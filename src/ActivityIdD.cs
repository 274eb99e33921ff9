/*
 * Holds the integer activity codes that getActivityId returns for the current date.
 */
using UnityEngine;
/// <summary>
/// 活动Id
/// </summary>
public class ActivityIdD
{
    public const int Normal = 0;
    public const int Activity_Wanshengji = 1;
    public const int Activity_Christmas = 2;
}
