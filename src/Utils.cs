/*
 * Small shared helpers: Unix timestamps (seconds, counted in local time from 1970-01-01 as the
 * notification code does) to and from DateTime, countdown texts, sine easing, string-to-int
 * arrays, shuffling, a range-table roll, scene lookups and the run's score bonus. Random draws go
 * through UnityEngine.Random, so a seeded run repeats.
 */
using System;
using System.Text;
using UnityEngine;

public class Utils
{
    private static DateTime Time1970
    {
        get { return TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)); }
    }

    /// <summary>
    /// Seconds from 1970 to time, e.g. the value ServerTime hands out before it is synced.
    /// </summary>
    public static uint ConvertDateTimeInt(DateTime time)
    {
        return (uint)(time - Time1970).TotalSeconds;
    }

    /// <summary>
    /// The time of a timestamp in seconds given as text; text that is not a number gives 1970.
    /// </summary>
    public static DateTime GetTime(string timeStamp)
    {
        long seconds = 0;
        long.TryParse(timeStamp, out seconds);
        return Time1970.AddSeconds(seconds);
    }

    /// <summary>
    /// The day of a UTC timestamp in milliseconds as the number yyyyMMdd in local time, e.g. the
    /// privilege deadlines that ShopItemUI reads back digit by digit.
    /// </summary>
    public static long GetTime(long utcMilliseconds)
    {
        DateTime day = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(utcMilliseconds).ToLocalTime();
        return day.Year * 10000L + day.Month * 100L + day.Day;
    }

    /// <summary>
    /// A countdown as "hh:mm:ss", or "mm:ss" (minutes not capped at 60) when showHour is false;
    /// padZero gives every field two digits. A negative count shows as zero.
    /// </summary>
    public static string SecondToTimeStr(int seconds, bool padZero, bool showHour)
    {
        if (seconds < 0)
        {
            seconds = 0;
        }
        string format = padZero ? "00" : "0";
        int second = seconds % 60;
        if (showHour)
        {
            int hour = seconds / 3600;
            int minute = seconds % 3600 / 60;
            return hour.ToString(format) + ":" + minute.ToString(format) + ":" + second.ToString(format);
        }
        return (seconds / 60).ToString(format) + ":" + second.ToString(format);
    }

    /// <summary>
    /// A long countdown as "d天hh:mm:ss", the day part left out under one day, e.g. 90061 gives
    /// "1天01:01:01" and 3661 gives "01:01:01".
    /// </summary>
    public static string SecondToDayTimeStr(int seconds)
    {
        if (seconds < 0)
        {
            seconds = 0;
        }
        int day = seconds / 86400;
        string time = SecondToTimeStr(seconds % 86400, true, true);
        return day > 0 ? day + "天" + time : time;
    }

    /// <summary>
    /// Eases from start to end along a quarter sine: fast at first, slowing to a stop at ratio 1.
    /// </summary>
    public static Vector3 GetSinLerp(Vector3 start, Vector3 end, float ratio)
    {
        float t = Mathf.Sin(Mathf.Clamp01(ratio) * Mathf.PI * 0.5f);
        return Vector3.Lerp(start, end, t);
    }

    /// <summary>
    /// Eases from start to end along the sine from -90 to 90 degrees: slow at both ends, fastest
    /// in the middle.
    /// </summary>
    public static float GetSinLerpNegOne2One(float start, float end, float ratio)
    {
        float t = (Mathf.Sin((Mathf.Clamp01(ratio) * 2f - 1f) * Mathf.PI * 0.5f) + 1f) * 0.5f;
        return Mathf.Lerp(start, end, t);
    }

    /// <summary>
    /// Parses each text as an int; a text that is not a number gives 0, so the result keeps the
    /// input's length and positions.
    /// </summary>
    public static int[] ConvertStringArrayToIntArray(string[] texts)
    {
        if (texts == null)
        {
            return new int[0];
        }
        int[] result = new int[texts.Length];
        for (int i = 0; i < texts.Length; i++)
        {
            int.TryParse(texts[i], out result[i]);
        }
        return result;
    }

    /// <summary>
    /// A shuffled copy of array; the input keeps its order.
    /// </summary>
    public static T[] RandomSort<T>(T[] array)
    {
        T[] result = (T[])array.Clone();
        for (int i = result.Length - 1; i > 0; i--)
        {
            int j = UnityEngine.Random.Range(0, i + 1);
            T temp = result[i];
            result[i] = result[j];
            result[j] = temp;
        }
        return result;
    }

    /// <summary>
    /// Rolls a number from 1 to the highest bound in ranges ("low-high", inclusive, e.g.
    /// ConfigElfhandbook.PiecePro) and returns the 0-based index of the range that holds it; a
    /// roll that falls in no range gives the last index.
    /// </summary>
    public static int Random(string[] ranges)
    {
        int count = ranges.Length;
        int[] lows = new int[count];
        int[] highs = new int[count];
        int max = 0;
        for (int i = 0; i < count; i++)
        {
            string[] bounds = ranges[i].Split('-');
            int.TryParse(bounds[0], out lows[i]);
            int.TryParse(bounds[bounds.Length - 1], out highs[i]);
            max = Mathf.Max(max, highs[i]);
        }

        int roll = UnityEngine.Random.Range(1, max + 1);
        for (int i = 0; i < count; i++)
        {
            if (roll >= lows[i] && roll <= highs[i])
            {
                return i;
            }
        }
        return count - 1;
    }

    /// <summary>
    /// The first active object of type T in the scene, or null.
    /// </summary>
    public static T FindObjects<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    /// <summary>
    /// The object's full hierarchy path, e.g. "Road/Piece_03/CoinCircle", for log lines.
    /// </summary>
    public static string GetObjectName(Transform trans)
    {
        if (trans == null)
        {
            return "null";
        }
        StringBuilder path = new StringBuilder(trans.name);
        for (Transform parent = trans.parent; parent != null; parent = parent.parent)
        {
            path.Insert(0, parent.name + "/");
        }
        return path.ToString();
    }

    /// <summary>
    /// The run's score bonus in percent: the selected elf's level bonus and its special skin
    /// skill, the current pet's bonus and the home level's bonus, added up.
    /// </summary>
    public static float GetScoreAddPercent()
    {
        float percent = 0f;
        if (ElfMgr.ElfData != null)
        {
            percent += ElfMgr.GetPointPlus();
            percent += ElfMgr.GetPointPlusOnDress(ElfMgr.ElfData.selectedElfId);
        }

        PetManager pets = PetManager.Instance;
        PetData pet;
        if (pets.PetData != null && pets.PetData.TryGetValue(pets.CurrentPetId, out pet) && pet != null)
        {
            percent += pet.PointPercent;
        }

        if (HomeDataMgr.instance != null && HomeDataMgr.instance.HomeData != null)
        {
            ConfigHome home = ConfigHome.GetByKey(HomeDataMgr.instance.HomeData.Level);
            if (home != null)
            {
                percent += home.ScoreAdd;
            }
        }
        return percent;
    }

    /// <summary>
    /// The score with the bonus applied, rounded down: 1000 with 15 percent gives 1150.
    /// </summary>
    public static int GetFinalValue(VarInt value, float addPercent)
    {
        return Mathf.FloorToInt(value.Value * (1f + addPercent / 100f));
    }
}
