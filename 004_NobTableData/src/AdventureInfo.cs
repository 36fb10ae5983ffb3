/*
 * Holds one adventure's client-side state, built from a server AdventureReport by casting the
 * numeric flag to STATE, copying the character list and turning the remaining seconds into a local
 * end time.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using noblesse;

public class AdventureInfo {

    public enum STATE
    {
        Enable,
        Playing,
        Finish,
    }

    public int adventure_index;
    public STATE adventure_flag;
    public DateTime end_time;


    public List<int> character_list;
    public int success_rate;
    public int difficulty;

    public AdventureInfo()
    {
        

    }

    public static AdventureInfo Convert(noblesse.Common.AdventureReport info)
    {
        AdventureInfo temp = new AdventureInfo();
        temp.adventure_index = info.adventure_index;
        temp.adventure_flag = (STATE)info.adventure_flag;
        temp.character_list = new List<int>(info.character_list);
        // remain_time counts seconds from the moment of conversion, so a report with 3600
        // remaining gives an end_time one hour after now on the local clock.
        temp.end_time = DateTime.Now.AddSeconds(info.remain_time);
        temp.success_rate = info.success_rate;
        temp.difficulty = info.adventure_difficulty;

        return temp;
    }
}
