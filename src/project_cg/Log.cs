/*
 * Sends log messages to Unity's Debug.Log through the static d.
 */
namespace project_cg
{
    /// <summary>
    /// 日志输出
    /// </summary>
    public class Log
    {
        public static void d(string msg)
        {
            UnityEngine.Debug.Log(msg);
        }
    }
}
