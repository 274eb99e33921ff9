/*
 * Reads and writes the player's saved integers through Unity's PlayerPrefs; GetInt returns
 * defaultValue when the key holds nothing.
 */
using UnityEngine;

namespace project_cg
{
    /// <summary>
    /// 玩家存档数据, 存于 PlayerPrefs
    /// </summary>
    public class PlayerUtils
    {
        public static int GetInt(string key, int defaultValue)
        {
            return PlayerPrefs.GetInt(key, defaultValue);
        }

        public static void Save(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
        }
    }
}
