/*
 * Each method requests one background transition by number: 1 for day to sunset, 2 for sunset to
 * night, and 3 for night to day.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackAnim : MonoBehaviour
{
    public BackgroundManager backMgr;

    public void ShowOffDaySun()
    {
        backMgr.WeatherChange(1);
    }
    public void ShowOffSunsetSun()
    {
        backMgr.WeatherChange(2);
    }
    public void ShowOffNightmoon()
    {
        backMgr.WeatherChange(3);
    }
}
