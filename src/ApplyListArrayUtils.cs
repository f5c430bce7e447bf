/*
 * Runs an action on every entry of an ArrayList that is a T (as JSONReader fills them), in order;
 * entries of another type and a null list are skipped.
 */
using System;
using System.Collections;

public class ApplyListArrayUtils
{
    public static void ApplyAllItem<T>(ArrayList list, Action<T> action) where T : class
    {
        if (list == null || action == null)
        {
            return;
        }
        foreach (object item in list)
        {
            T typed = item as T;
            if (typed != null)
            {
                action(typed);
            }
        }
    }
}
