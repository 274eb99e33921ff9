/*
 * Keeps per-run values in one static string-keyed dictionary shared by the whole process; Clear
 * empties it.
 */
using System.Collections.Generic;

namespace project_cg
{
    /// <summary>
    /// 一局游戏中的动态数据, 每局开始时清空
    /// </summary>
    public class DynamicData
    {
        static Dictionary<string, object> data = new Dictionary<string, object>();

        public static void Clear()
        {
            data.Clear();
        }
    }
}
