/*
 * Defines a fixed table of 71 task rows, built in code, and looks rows up by task id. A static
 * constructor runs once before the type is first used. It creates every row, writes it into the
 * public datas array at indices 0 to 70 in ascending TaskID order, and registers the same object
 * in the public map dictionary under the TaskID read back through its getter. GetByKey is the read
 * path: it returns the row for an id, or null. The five int properties pass every write and read
 * through DataLock.Instance; the string and bool properties store values directly.
 */
using System.Collections.Generic;

    /// <summary>
    /// One row of the task table. The static constructor creates every instance. Each object is
    /// referenced from both datas and map, so a property changed through one collection is visible
    /// through the other.
    /// </summary>
    public class ConfigDummyforComparison : IBaseDataObject
    {
        /// <summary>
        /// Key of the row in map and the id that GetByKey matches. The setter keeps only the result
        /// of getintLockedValue in _taskid, and the getter passes _taskid back through
        /// getintUnLockedValue. Code that reads _taskid directly therefore sees the stored form,
        /// which need not equal the assigned id.
        /// </summary>
        public int TaskID
        {
            get
            {
                // Every read goes through DataLock.Instance. The map.Add calls in the static
                // constructor read this getter to build their keys, so the lookup keys are
                // whatever this round trip returns for each assigned id.
                return DataLock.Instance.getintUnLockedValue(this._taskid);
            }
            set
            {
                // Runs on every assignment, including the 71 made while the type initializes.
                // DataLock.Instance must therefore be usable by then.
                this._taskid = DataLock.Instance.getintLockedValue(value);
            }
        }
        /// <summary>
        /// Stored the same way as TaskID. In the table, indices 0 to 48 use 1, indices 49 to 59 use
        /// 2, indices 60 to 64 use 3, indices 65 to 69 use 4, and index 70 alone uses 5.
        /// </summary>
        public int TaskType
        {
            get
            {
                return DataLock.Instance.getintUnLockedValue(this._tasktype);
            }
            set
            {
                this._tasktype = DataLock.Instance.getintLockedValue(value);
            }
        }
        /// <summary>
        /// Plain auto property, stored exactly as given, with no DataLock call. Rows that share a
        /// name form a group with rising ConditionValue; most TaskType 1 groups have three rows.
        /// Names in 59 of the 71 rows contain an '&amp;' character.
        /// </summary>
        public string TaskName { get; set; }
        /// <summary>
        /// Stored the same way as TaskID. The table uses 1, 2, 3, 4 and 7 through 21; no row uses 5
        /// or 6. Value 1 appears both in the TaskType 1 rows 11001 to 11003 and in every TaskType 2
        /// and 3 row, so ConditionType alone does not tell those rows apart.
        /// </summary>
        public int ConditionType
        {
            get
            {
                return DataLock.Instance.getintUnLockedValue(this._conditiontype);
            }
            set
            {
                this._conditiontype = DataLock.Instance.getintLockedValue(value);
            }
        }
        /// <summary>
        /// Kept as text, with no DataLock call. Most rows hold one integer. Indices 60 to 64
        /// (TaskID 90012 to 90016) hold a "low-high" pair such as "45000-75000", so a reader that
        /// parses this as a single int fails on those five rows.
        /// </summary>
        public string ConditionValue { get; set; }
        /// <summary>
        /// Text of the form "low-high". Within each three-row TaskType 1 group the values are
        /// "1-3000", "3001-8000" and "8001-10000". Read as inclusive integer ranges, these cover 1
        /// to 10000 with no gap or overlap, in sizes 3000, 5000 and 2000. Index 48 and every row
        /// from index 49 on use "1-10000", the whole span in one range.
        /// </summary>
        public string GetPro { get; set; }
        /// <summary>
        /// Stored the same way as TaskID. Every row in the table uses one of three ids: 11001,
        /// 12001 or 14001. These share numbers with TaskIDs 11001, 12001 and 14001, but they live
        /// in a separate field.
        /// </summary>
        public int TaskRewardId
        {
            get
            {
                return DataLock.Instance.getintUnLockedValue(this._taskrewardid);
            }
            set
            {
                this._taskrewardid = DataLock.Instance.getintLockedValue(value);
            }
        }
        /// <summary>
        /// Stored the same way as TaskID. The range of amounts depends on the reward id: rows
        /// paying 11001 carry 10 to 2000, rows paying 12001 carry 2 to 200, and rows paying 14001
        /// carry 1 to 5.
        /// </summary>
        public int TaskRewardNum
        {
            get
            {
                return DataLock.Instance.getintUnLockedValue(this._taskrewardnum);
            }
            set
            {
                this._taskrewardnum = DataLock.Instance.getintLockedValue(value);
            }
        }
        /// <summary>
        /// Plain bool, with no DataLock call. In this table the flag follows ConditionType exactly:
        /// false for types 1, 3, 7 and 9, and true for 2, 4, 8 and 10 through 21. A new row that
        /// breaks this pairing would be the only one that does.
        /// </summary>
        public bool Addive { get; set; }
        /// <summary>
        /// Backing store for TaskID. It holds the getintLockedValue result, not the id itself, and
        /// should only be read through the TaskID getter.
        /// </summary>
        private int _taskid;
        /// <summary>
        /// Backing store for TaskType, in the same stored form as _taskid.
        /// </summary>
        private int _tasktype;
        /// <summary>
        /// Backing store for ConditionType, in the same stored form as _taskid.
        /// </summary>
        private int _conditiontype;
        /// <summary>
        /// Backing store for TaskRewardId, in the same stored form as _taskid.
        /// </summary>
        private int _taskrewardid;
        /// <summary>
        /// Backing store for TaskRewardNum, in the same stored form as _taskid.
        /// </summary>
        private int _taskrewardnum;
        /// <summary>
        /// Sized to exactly 71, one slot for each row the static constructor writes at indices 0 to
        /// 70. A new row needs a larger length here. Writing index 71 into this array throws
        /// IndexOutOfRangeException during type initialization. Slots run in ascending TaskID
        /// order: datas[0] is 11001 and datas[70] is 92001.
        /// </summary>
        public static ConfigDummyforComparison[] datas = new ConfigDummyforComparison[71];
        /// <summary>
        /// Maps TaskID to the same objects held in datas. It is filled with Dictionary.Add, which
        /// throws ArgumentException on a repeated key, so every TaskID in the table must be
        /// distinct; the 71 ids shown are. GetByKey reads only from here.
        /// </summary>
        public static Dictionary<int, ConfigDummyforComparison> map = new Dictionary<int, ConfigDummyforComparison>();
        /// <summary>
        /// Runs once, after the field initializers above have created datas and map, and before the
        /// first use of the type. Each braced block builds one row, stores it, then registers it.
        /// The map.Add must follow the array store, because it reads the row back from datas and
        /// would throw NullReferenceException on an empty slot. Any exception here, including one
        /// from DataLock.Instance, makes later access to the type throw
        /// TypeInitializationException.
        /// </summary>
        static ConfigDummyforComparison()
        {
            {
                // Index 0. The local array refers to the same object as datas, so array[num]
                // writes datas[0]. num and the index used in map.Add must name the same slot;
                // otherwise map would key a different row or read null.
                ConfigDummyforComparison[] array = ConfigDummyforComparison.datas;
                int num = 0;
                // A locked int left unassigned keeps a backing field of 0, and its getter then
                // returns getintUnLockedValue(0), which is not necessarily 0. For that reason each
                // block assigns all nine properties.
                ConfigDummyforComparison configTaskTable = new ConfigDummyforComparison();
                configTaskTable.TaskID = 11001;
                configTaskTable.TaskType = 1;
                configTaskTable.TaskName = "一次性狂奔&米";
                configTaskTable.ConditionType = 1;
                configTaskTable.ConditionValue = "2000";
                // First band of the three: 1 to 3000 inclusive, 3000 values.
                configTaskTable.GetPro = "1-3000";
                configTaskTable.TaskRewardId = 11001;
                configTaskTable.TaskRewardNum = 1000;
                // False here and for the other ConditionType 1 rows, including all TaskType 2 and
                // 3 rows further down.
                configTaskTable.Addive = false;
                array[num] = configTaskTable;
                // The key comes from the TaskID getter, so it is the value read back through
                // DataLock for 11001, not the raw _taskid field.
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[0].TaskID, ConfigDummyforComparison.datas[0]);
            }
            {
                // Index 1, TaskID 11002. It keeps ConditionType 1 and raises the threshold from
                // "2000" to "5000". It takes the middle band, 3001 to 8000 (5000 values), and pays
                // 2000 of reward 11001 instead of 1000.
                ConfigDummyforComparison[] array2 = ConfigDummyforComparison.datas;
                int num2 = 1;
                ConfigDummyforComparison configTaskTable2 = new ConfigDummyforComparison();
                configTaskTable2.TaskID = 11002;
                configTaskTable2.TaskType = 1;
                configTaskTable2.TaskName = "一次性狂奔&米";
                configTaskTable2.ConditionType = 1;
                configTaskTable2.ConditionValue = "5000";
                configTaskTable2.GetPro = "3001-8000";
                configTaskTable2.TaskRewardId = 11001;
                configTaskTable2.TaskRewardNum = 2000;
                configTaskTable2.Addive = false;
                array2[num2] = configTaskTable2;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[1].TaskID, ConfigDummyforComparison.datas[1]);
            }
            {
                // Index 2 closes the 11001 group. The highest threshold, "8000", pairs with the
                // last band, 8001 to 10000 (2000 values), and the reward switches to 5 of id
                // 12001. Most later TaskType 1 groups repeat this pattern.
                ConfigDummyforComparison[] array3 = ConfigDummyforComparison.datas;
                int num3 = 2;
                ConfigDummyforComparison configTaskTable3 = new ConfigDummyforComparison();
                configTaskTable3.TaskID = 11003;
                configTaskTable3.TaskType = 1;
                configTaskTable3.TaskName = "一次性狂奔&米";
                configTaskTable3.ConditionType = 1;
                configTaskTable3.ConditionValue = "8000";
                configTaskTable3.GetPro = "8001-10000";
                configTaskTable3.TaskRewardId = 12001;
                configTaskTable3.TaskRewardNum = 5;
                configTaskTable3.Addive = false;
                array3[num3] = configTaskTable3;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[2].TaskID, ConfigDummyforComparison.datas[2]);
            }
            {
                // Index 3 opens the 12001 group with ConditionType 2. Its thresholds, 10000, 30000
                // and 50000, are larger than the 2000, 5000 and 8000 of the ConditionType 1 group
                // above, and the bands and rewards match that group row for row.
                ConfigDummyforComparison[] array4 = ConfigDummyforComparison.datas;
                int num4 = 3;
                ConfigDummyforComparison configTaskTable4 = new ConfigDummyforComparison();
                configTaskTable4.TaskID = 12001;
                configTaskTable4.TaskType = 1;
                configTaskTable4.TaskName = "累计性狂奔&米";
                configTaskTable4.ConditionType = 2;
                configTaskTable4.ConditionValue = "10000";
                configTaskTable4.GetPro = "1-3000";
                configTaskTable4.TaskRewardId = 11001;
                configTaskTable4.TaskRewardNum = 1000;
                // True for ConditionType 2, unlike the false used by ConditionType 1.
                configTaskTable4.Addive = true;
                array4[num4] = configTaskTable4;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[3].TaskID, ConfigDummyforComparison.datas[3]);
            }
            {
                // Index 4, TaskID 12002, the middle row of its group. GetByKey(12002) returns this
                // object.
                ConfigDummyforComparison[] array5 = ConfigDummyforComparison.datas;
                int num5 = 4;
                ConfigDummyforComparison configTaskTable5 = new ConfigDummyforComparison();
                configTaskTable5.TaskID = 12002;
                configTaskTable5.TaskType = 1;
                configTaskTable5.TaskName = "累计性狂奔&米";
                configTaskTable5.ConditionType = 2;
                configTaskTable5.ConditionValue = "30000";
                configTaskTable5.GetPro = "3001-8000";
                configTaskTable5.TaskRewardId = 11001;
                configTaskTable5.TaskRewardNum = 2000;
                configTaskTable5.Addive = true;
                array5[num5] = configTaskTable5;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[4].TaskID, ConfigDummyforComparison.datas[4]);
            }
            {
                // Index 5, TaskID 12003. map.Add reads datas[5], which matches num6. The reward
                // falls to 5 of id 12001 at the top band.
                ConfigDummyforComparison[] array6 = ConfigDummyforComparison.datas;
                int num6 = 5;
                ConfigDummyforComparison configTaskTable6 = new ConfigDummyforComparison();
                configTaskTable6.TaskID = 12003;
                configTaskTable6.TaskType = 1;
                configTaskTable6.TaskName = "累计性狂奔&米";
                configTaskTable6.ConditionType = 2;
                configTaskTable6.ConditionValue = "50000";
                configTaskTable6.GetPro = "8001-10000";
                configTaskTable6.TaskRewardId = 12001;
                configTaskTable6.TaskRewardNum = 5;
                configTaskTable6.Addive = true;
                array6[num6] = configTaskTable6;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[5].TaskID, ConfigDummyforComparison.datas[5]);
            }
            {
                // Index 6 opens the 13001 group with ConditionType 3. Its thresholds are "800",
                // "2000" and "4000", and the three bands and rewards follow the 11001 group.
                ConfigDummyforComparison[] array7 = ConfigDummyforComparison.datas;
                int num7 = 6;
                ConfigDummyforComparison configTaskTable7 = new ConfigDummyforComparison();
                configTaskTable7.TaskID = 13001;
                configTaskTable7.TaskType = 1;
                configTaskTable7.TaskName = "单局获取&颗赛尔币";
                configTaskTable7.ConditionType = 3;
                configTaskTable7.ConditionValue = "800";
                configTaskTable7.GetPro = "1-3000";
                configTaskTable7.TaskRewardId = 11001;
                configTaskTable7.TaskRewardNum = 1000;
                // False, in line with ConditionType 3.
                configTaskTable7.Addive = false;
                array7[num7] = configTaskTable7;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[6].TaskID, ConfigDummyforComparison.datas[6]);
            }
            {
                // Index 7, TaskID 13002, threshold "2000". It pays 2000 of 11001, like the other
                // middle rows of its kind.
                ConfigDummyforComparison[] array8 = ConfigDummyforComparison.datas;
                int num8 = 7;
                ConfigDummyforComparison configTaskTable8 = new ConfigDummyforComparison();
                configTaskTable8.TaskID = 13002;
                configTaskTable8.TaskType = 1;
                configTaskTable8.TaskName = "单局获取&颗赛尔币";
                configTaskTable8.ConditionType = 3;
                configTaskTable8.ConditionValue = "2000";
                configTaskTable8.GetPro = "3001-8000";
                configTaskTable8.TaskRewardId = 11001;
                configTaskTable8.TaskRewardNum = 2000;
                configTaskTable8.Addive = false;
                array8[num8] = configTaskTable8;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[7].TaskID, ConfigDummyforComparison.datas[7]);
            }
            {
                // Index 8, TaskID 13003. At the top band the reward switches to 5 of 12001.
                ConfigDummyforComparison[] array9 = ConfigDummyforComparison.datas;
                int num9 = 8;
                ConfigDummyforComparison configTaskTable9 = new ConfigDummyforComparison();
                configTaskTable9.TaskID = 13003;
                configTaskTable9.TaskType = 1;
                configTaskTable9.TaskName = "单局获取&颗赛尔币";
                configTaskTable9.ConditionType = 3;
                configTaskTable9.ConditionValue = "4000";
                configTaskTable9.GetPro = "8001-10000";
                configTaskTable9.TaskRewardId = 12001;
                configTaskTable9.TaskRewardNum = 5;
                configTaskTable9.Addive = false;
                array9[num9] = configTaskTable9;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[8].TaskID, ConfigDummyforComparison.datas[8]);
            }
            {
                // Index 9 opens the 14001 group with ConditionType 4 and Addive true. Its
                // thresholds are 5000, 10000 and 30000.
                ConfigDummyforComparison[] array10 = ConfigDummyforComparison.datas;
                int num10 = 9;
                ConfigDummyforComparison configTaskTable10 = new ConfigDummyforComparison();
                // This TaskID has the same number as reward id 14001, which is used by rows from
                // index 27 on. GetByKey(14001) returns this task row; nothing about the reward.
                configTaskTable10.TaskID = 14001;
                configTaskTable10.TaskType = 1;
                configTaskTable10.TaskName = "累计获取&颗赛尔币";
                configTaskTable10.ConditionType = 4;
                configTaskTable10.ConditionValue = "5000";
                configTaskTable10.GetPro = "1-3000";
                configTaskTable10.TaskRewardId = 11001;
                configTaskTable10.TaskRewardNum = 1000;
                configTaskTable10.Addive = true;
                array10[num10] = configTaskTable10;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[9].TaskID, ConfigDummyforComparison.datas[9]);
            }
            {
                // Index 10, TaskID 14002, threshold "10000". It takes the middle band and pays
                // 2000 of 11001.
                ConfigDummyforComparison[] array11 = ConfigDummyforComparison.datas;
                int num11 = 10;
                ConfigDummyforComparison configTaskTable11 = new ConfigDummyforComparison();
                configTaskTable11.TaskID = 14002;
                configTaskTable11.TaskType = 1;
                configTaskTable11.TaskName = "累计获取&颗赛尔币";
                configTaskTable11.ConditionType = 4;
                configTaskTable11.ConditionValue = "10000";
                configTaskTable11.GetPro = "3001-8000";
                configTaskTable11.TaskRewardId = 11001;
                configTaskTable11.TaskRewardNum = 2000;
                configTaskTable11.Addive = true;
                array11[num11] = configTaskTable11;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[10].TaskID, ConfigDummyforComparison.datas[10]);
            }
            {
                // Index 11, TaskID 14003, threshold "30000". It takes the top band and pays 5 of
                // 12001.
                ConfigDummyforComparison[] array12 = ConfigDummyforComparison.datas;
                int num12 = 11;
                ConfigDummyforComparison configTaskTable12 = new ConfigDummyforComparison();
                configTaskTable12.TaskID = 14003;
                configTaskTable12.TaskType = 1;
                configTaskTable12.TaskName = "累计获取&颗赛尔币";
                configTaskTable12.ConditionType = 4;
                configTaskTable12.ConditionValue = "30000";
                configTaskTable12.GetPro = "8001-10000";
                configTaskTable12.TaskRewardId = 12001;
                configTaskTable12.TaskRewardNum = 5;
                configTaskTable12.Addive = true;
                array12[num12] = configTaskTable12;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[11].TaskID, ConfigDummyforComparison.datas[11]);
            }
            {
                // Index 12. TaskIDs jump from 14003 to 17001; no 15xxx or 16xxx rows exist, so
                // GetByKey(15001) returns null. This group uses ConditionType 7, and the table has
                // no rows with 5 or 6.
                ConfigDummyforComparison[] array13 = ConfigDummyforComparison.datas;
                int num13 = 12;
                ConfigDummyforComparison configTaskTable13 = new ConfigDummyforComparison();
                // Thresholds in this group are 100000, 200000 and 300000.
                configTaskTable13.TaskID = 17001;
                configTaskTable13.TaskType = 1;
                configTaskTable13.TaskName = "一次性获取&分";
                configTaskTable13.ConditionType = 7;
                configTaskTable13.ConditionValue = "100000";
                configTaskTable13.GetPro = "1-3000";
                configTaskTable13.TaskRewardId = 11001;
                configTaskTable13.TaskRewardNum = 1000;
                configTaskTable13.Addive = false;
                array13[num13] = configTaskTable13;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[12].TaskID, ConfigDummyforComparison.datas[12]);
            }
            {
                // Index 13, TaskID 17002, threshold "200000". It takes the middle band and pays
                // 2000 of 11001.
                ConfigDummyforComparison[] array14 = ConfigDummyforComparison.datas;
                int num14 = 13;
                ConfigDummyforComparison configTaskTable14 = new ConfigDummyforComparison();
                configTaskTable14.TaskID = 17002;
                configTaskTable14.TaskType = 1;
                configTaskTable14.TaskName = "一次性获取&分";
                configTaskTable14.ConditionType = 7;
                configTaskTable14.ConditionValue = "200000";
                configTaskTable14.GetPro = "3001-8000";
                configTaskTable14.TaskRewardId = 11001;
                configTaskTable14.TaskRewardNum = 2000;
                configTaskTable14.Addive = false;
                array14[num14] = configTaskTable14;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[13].TaskID, ConfigDummyforComparison.datas[13]);
            }
            {
                // Index 14, TaskID 17003, threshold "300000". It takes the top band and pays 5 of
                // 12001.
                ConfigDummyforComparison[] array15 = ConfigDummyforComparison.datas;
                int num15 = 14;
                ConfigDummyforComparison configTaskTable15 = new ConfigDummyforComparison();
                configTaskTable15.TaskID = 17003;
                configTaskTable15.TaskType = 1;
                configTaskTable15.TaskName = "一次性获取&分";
                configTaskTable15.ConditionType = 7;
                configTaskTable15.ConditionValue = "300000";
                configTaskTable15.GetPro = "8001-10000";
                configTaskTable15.TaskRewardId = 12001;
                configTaskTable15.TaskRewardNum = 5;
                configTaskTable15.Addive = false;
                array15[num15] = configTaskTable15;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[14].TaskID, ConfigDummyforComparison.datas[14]);
            }
            {
                // Index 15 opens the 18001 group with ConditionType 8 and Addive true. It is the
                // cumulative counterpart of the 17001 group.
                ConfigDummyforComparison[] array16 = ConfigDummyforComparison.datas;
                int num16 = 15;
                ConfigDummyforComparison configTaskTable16 = new ConfigDummyforComparison();
                configTaskTable16.TaskID = 18001;
                configTaskTable16.TaskType = 1;
                configTaskTable16.TaskName = "累计性获取&分";
                configTaskTable16.ConditionType = 8;
                // Thresholds here are 800000, then 1000000 and 3000000, the largest of any
                // three-row group. As text they need no int widening; a parser storing them as int
                // still fits within Int32.
                configTaskTable16.ConditionValue = "800000";
                configTaskTable16.GetPro = "1-3000";
                configTaskTable16.TaskRewardId = 11001;
                configTaskTable16.TaskRewardNum = 1000;
                configTaskTable16.Addive = true;
                array16[num16] = configTaskTable16;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[15].TaskID, ConfigDummyforComparison.datas[15]);
            }
            {
                // Index 16, TaskID 18002, threshold "1000000". It pays 2000 of 11001.
                ConfigDummyforComparison[] array17 = ConfigDummyforComparison.datas;
                int num17 = 16;
                ConfigDummyforComparison configTaskTable17 = new ConfigDummyforComparison();
                configTaskTable17.TaskID = 18002;
                configTaskTable17.TaskType = 1;
                configTaskTable17.TaskName = "累计性获取&分";
                configTaskTable17.ConditionType = 8;
                configTaskTable17.ConditionValue = "1000000";
                configTaskTable17.GetPro = "3001-8000";
                configTaskTable17.TaskRewardId = 11001;
                configTaskTable17.TaskRewardNum = 2000;
                configTaskTable17.Addive = true;
                array17[num17] = configTaskTable17;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[16].TaskID, ConfigDummyforComparison.datas[16]);
            }
            {
                // Index 17, TaskID 18003. It takes the top band and pays 5 of 12001.
                ConfigDummyforComparison[] array18 = ConfigDummyforComparison.datas;
                int num18 = 17;
                ConfigDummyforComparison configTaskTable18 = new ConfigDummyforComparison();
                configTaskTable18.TaskID = 18003;
                configTaskTable18.TaskType = 1;
                configTaskTable18.TaskName = "累计性获取&分";
                configTaskTable18.ConditionType = 8;
                // "3000000" is the largest threshold in the TaskType 1 rows.
                configTaskTable18.ConditionValue = "3000000";
                configTaskTable18.GetPro = "8001-10000";
                configTaskTable18.TaskRewardId = 12001;
                configTaskTable18.TaskRewardNum = 5;
                configTaskTable18.Addive = true;
                array18[num18] = configTaskTable18;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[17].TaskID, ConfigDummyforComparison.datas[17]);
            }
            {
                // Index 18 opens the 19001 group with ConditionType 9 and Addive false. Its
                // thresholds are small counts: 5, 7 and 10.
                ConfigDummyforComparison[] array19 = ConfigDummyforComparison.datas;
                int num19 = 18;
                ConfigDummyforComparison configTaskTable19 = new ConfigDummyforComparison();
                configTaskTable19.TaskID = 19001;
                configTaskTable19.TaskType = 1;
                configTaskTable19.TaskName = "单局撞飞&个障碍";
                configTaskTable19.ConditionType = 9;
                // Threshold "5". The group steps up by 2 and then by 3.
                configTaskTable19.ConditionValue = "5";
                configTaskTable19.GetPro = "1-3000";
                configTaskTable19.TaskRewardId = 11001;
                configTaskTable19.TaskRewardNum = 1000;
                configTaskTable19.Addive = false;
                array19[num19] = configTaskTable19;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[18].TaskID, ConfigDummyforComparison.datas[18]);
            }
            {
                // Index 19, TaskID 19002, threshold "7". It pays 2000 of 11001.
                ConfigDummyforComparison[] array20 = ConfigDummyforComparison.datas;
                int num20 = 19;
                ConfigDummyforComparison configTaskTable20 = new ConfigDummyforComparison();
                configTaskTable20.TaskID = 19002;
                configTaskTable20.TaskType = 1;
                configTaskTable20.TaskName = "单局撞飞&个障碍";
                configTaskTable20.ConditionType = 9;
                configTaskTable20.ConditionValue = "7";
                configTaskTable20.GetPro = "3001-8000";
                configTaskTable20.TaskRewardId = 11001;
                configTaskTable20.TaskRewardNum = 2000;
                configTaskTable20.Addive = false;
                array20[num20] = configTaskTable20;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[19].TaskID, ConfigDummyforComparison.datas[19]);
            }
            {
                // Index 20, TaskID 19003, threshold "10". It pays 5 of 12001.
                ConfigDummyforComparison[] array21 = ConfigDummyforComparison.datas;
                int num21 = 20;
                ConfigDummyforComparison configTaskTable21 = new ConfigDummyforComparison();
                configTaskTable21.TaskID = 19003;
                configTaskTable21.TaskType = 1;
                configTaskTable21.TaskName = "单局撞飞&个障碍";
                configTaskTable21.ConditionType = 9;
                configTaskTable21.ConditionValue = "10";
                configTaskTable21.GetPro = "8001-10000";
                configTaskTable21.TaskRewardId = 12001;
                configTaskTable21.TaskRewardNum = 5;
                configTaskTable21.Addive = false;
                array21[num21] = configTaskTable21;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[20].TaskID, ConfigDummyforComparison.datas[20]);
            }
            {
                // Index 21 opens the 20001 group with ConditionType 10 and Addive true. Its
                // thresholds are 25, 35 and 50.
                ConfigDummyforComparison[] array22 = ConfigDummyforComparison.datas;
                int num22 = 21;
                ConfigDummyforComparison configTaskTable22 = new ConfigDummyforComparison();
                configTaskTable22.TaskID = 20001;
                configTaskTable22.TaskType = 1;
                configTaskTable22.TaskName = "累计撞飞&个障碍";
                configTaskTable22.ConditionType = 10;
                configTaskTable22.ConditionValue = "25";
                configTaskTable22.GetPro = "1-3000";
                configTaskTable22.TaskRewardId = 11001;
                configTaskTable22.TaskRewardNum = 1000;
                configTaskTable22.Addive = true;
                array22[num22] = configTaskTable22;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[21].TaskID, ConfigDummyforComparison.datas[21]);
            }
            {
                // Index 22 breaks the usual reward pattern: the middle band pays 5 of 12001
                // instead of 2000 of 11001.
                ConfigDummyforComparison[] array23 = ConfigDummyforComparison.datas;
                int num23 = 22;
                ConfigDummyforComparison configTaskTable23 = new ConfigDummyforComparison();
                configTaskTable23.TaskID = 20002;
                configTaskTable23.TaskType = 1;
                configTaskTable23.TaskName = "累计撞飞&个障碍";
                configTaskTable23.ConditionType = 10;
                configTaskTable23.ConditionValue = "35";
                configTaskTable23.GetPro = "3001-8000";
                // 12001 here, not the 11001 seen in most middle-band rows.
                configTaskTable23.TaskRewardId = 12001;
                configTaskTable23.TaskRewardNum = 5;
                configTaskTable23.Addive = true;
                array23[num23] = configTaskTable23;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[22].TaskID, ConfigDummyforComparison.datas[22]);
            }
            {
                // Index 23, TaskID 20003. The top band pays 10 of 12001, twice the 5 used by most
                // top rows.
                ConfigDummyforComparison[] array24 = ConfigDummyforComparison.datas;
                int num24 = 23;
                ConfigDummyforComparison configTaskTable24 = new ConfigDummyforComparison();
                configTaskTable24.TaskID = 20003;
                configTaskTable24.TaskType = 1;
                configTaskTable24.TaskName = "累计撞飞&个障碍";
                configTaskTable24.ConditionType = 10;
                configTaskTable24.ConditionValue = "50";
                configTaskTable24.GetPro = "8001-10000";
                configTaskTable24.TaskRewardId = 12001;
                configTaskTable24.TaskRewardNum = 10;
                configTaskTable24.Addive = true;
                array24[num24] = configTaskTable24;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[23].TaskID, ConfigDummyforComparison.datas[23]);
            }
            {
                // Index 24 opens the 21001 group with ConditionType 11 and thresholds 3, 4 and 5.
                // Its rewards follow the 20001 group: 1000 of 11001, then 5 and 10 of 12001.
                ConfigDummyforComparison[] array25 = ConfigDummyforComparison.datas;
                int num25 = 24;
                ConfigDummyforComparison configTaskTable25 = new ConfigDummyforComparison();
                configTaskTable25.TaskID = 21001;
                configTaskTable25.TaskType = 1;
                configTaskTable25.TaskName = "升级&次精灵";
                configTaskTable25.ConditionType = 11;
                configTaskTable25.ConditionValue = "3";
                configTaskTable25.GetPro = "1-3000";
                configTaskTable25.TaskRewardId = 11001;
                configTaskTable25.TaskRewardNum = 1000;
                // True, in line with ConditionType 11.
                configTaskTable25.Addive = true;
                array25[num25] = configTaskTable25;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[24].TaskID, ConfigDummyforComparison.datas[24]);
            }
            {
                // Index 25, TaskID 21002. The middle band pays 5 of 12001.
                ConfigDummyforComparison[] array26 = ConfigDummyforComparison.datas;
                int num26 = 25;
                ConfigDummyforComparison configTaskTable26 = new ConfigDummyforComparison();
                configTaskTable26.TaskID = 21002;
                configTaskTable26.TaskType = 1;
                configTaskTable26.TaskName = "升级&次精灵";
                configTaskTable26.ConditionType = 11;
                configTaskTable26.ConditionValue = "4";
                configTaskTable26.GetPro = "3001-8000";
                configTaskTable26.TaskRewardId = 12001;
                configTaskTable26.TaskRewardNum = 5;
                configTaskTable26.Addive = true;
                array26[num26] = configTaskTable26;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[25].TaskID, ConfigDummyforComparison.datas[25]);
            }
            {
                // Index 26, TaskID 21003. The top band pays 10 of 12001.
                ConfigDummyforComparison[] array27 = ConfigDummyforComparison.datas;
                int num27 = 26;
                ConfigDummyforComparison configTaskTable27 = new ConfigDummyforComparison();
                configTaskTable27.TaskID = 21003;
                configTaskTable27.TaskType = 1;
                configTaskTable27.TaskName = "升级&次精灵";
                configTaskTable27.ConditionType = 11;
                configTaskTable27.ConditionValue = "5";
                configTaskTable27.GetPro = "8001-10000";
                configTaskTable27.TaskRewardId = 12001;
                configTaskTable27.TaskRewardNum = 10;
                configTaskTable27.Addive = true;
                array27[num27] = configTaskTable27;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[26].TaskID, ConfigDummyforComparison.datas[26]);
            }
            {
                // Index 27 opens the 22001 group with ConditionType 12 and thresholds 1, 2 and 3.
                // It is the first row in the table to pay reward id 14001.
                ConfigDummyforComparison[] array28 = ConfigDummyforComparison.datas;
                int num28 = 27;
                ConfigDummyforComparison configTaskTable28 = new ConfigDummyforComparison();
                configTaskTable28.TaskID = 22001;
                configTaskTable28.TaskType = 1;
                configTaskTable28.TaskName = "累计去商店购物&次";
                configTaskTable28.ConditionType = 12;
                configTaskTable28.ConditionValue = "1";
                configTaskTable28.GetPro = "1-3000";
                // 14001 with an amount of 2. Amounts for this id stay between 1 and 5 across the
                // table.
                configTaskTable28.TaskRewardId = 14001;
                configTaskTable28.TaskRewardNum = 2;
                configTaskTable28.Addive = true;
                array28[num28] = configTaskTable28;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[27].TaskID, ConfigDummyforComparison.datas[27]);
            }
            {
                // Index 28, TaskID 22002. It pays 5 of 14001.
                ConfigDummyforComparison[] array29 = ConfigDummyforComparison.datas;
                int num29 = 28;
                ConfigDummyforComparison configTaskTable29 = new ConfigDummyforComparison();
                configTaskTable29.TaskID = 22002;
                configTaskTable29.TaskType = 1;
                configTaskTable29.TaskName = "累计去商店购物&次";
                configTaskTable29.ConditionType = 12;
                configTaskTable29.ConditionValue = "2";
                configTaskTable29.GetPro = "3001-8000";
                configTaskTable29.TaskRewardId = 14001;
                configTaskTable29.TaskRewardNum = 5;
                configTaskTable29.Addive = true;
                array29[num29] = configTaskTable29;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[28].TaskID, ConfigDummyforComparison.datas[28]);
            }
            {
                // Index 29, TaskID 22003. The top band goes back to 12001, with a much larger
                // amount.
                ConfigDummyforComparison[] array30 = ConfigDummyforComparison.datas;
                int num30 = 29;
                ConfigDummyforComparison configTaskTable30 = new ConfigDummyforComparison();
                configTaskTable30.TaskID = 22003;
                configTaskTable30.TaskType = 1;
                configTaskTable30.TaskName = "累计去商店购物&次";
                configTaskTable30.ConditionType = 12;
                configTaskTable30.ConditionValue = "3";
                configTaskTable30.GetPro = "8001-10000";
                configTaskTable30.TaskRewardId = 12001;
                // 100 of 12001, against the 5 or 10 of most top rows.
                configTaskTable30.TaskRewardNum = 100;
                configTaskTable30.Addive = true;
                array30[num30] = configTaskTable30;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[29].TaskID, ConfigDummyforComparison.datas[29]);
            }
            {
                // Index 30 opens the 23001 group with ConditionType 13 and thresholds 60, 100 and
                // 200. Its rewards match the 22001 group: 2 and 5 of 14001, then 100 of 12001.
                ConfigDummyforComparison[] array31 = ConfigDummyforComparison.datas;
                int num31 = 30;
                ConfigDummyforComparison configTaskTable31 = new ConfigDummyforComparison();
                configTaskTable31.TaskID = 23001;
                configTaskTable31.TaskType = 1;
                configTaskTable31.TaskName = "累计充值购买&钻";
                configTaskTable31.ConditionType = 13;
                configTaskTable31.ConditionValue = "60";
                configTaskTable31.GetPro = "1-3000";
                configTaskTable31.TaskRewardId = 14001;
                configTaskTable31.TaskRewardNum = 2;
                configTaskTable31.Addive = true;
                array31[num31] = configTaskTable31;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[30].TaskID, ConfigDummyforComparison.datas[30]);
            }
            {
                // Index 31, TaskID 23002, threshold "100". It pays 5 of 14001.
                ConfigDummyforComparison[] array32 = ConfigDummyforComparison.datas;
                int num32 = 31;
                ConfigDummyforComparison configTaskTable32 = new ConfigDummyforComparison();
                configTaskTable32.TaskID = 23002;
                configTaskTable32.TaskType = 1;
                configTaskTable32.TaskName = "累计充值购买&钻";
                configTaskTable32.ConditionType = 13;
                configTaskTable32.ConditionValue = "100";
                configTaskTable32.GetPro = "3001-8000";
                configTaskTable32.TaskRewardId = 14001;
                configTaskTable32.TaskRewardNum = 5;
                configTaskTable32.Addive = true;
                array32[num32] = configTaskTable32;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[31].TaskID, ConfigDummyforComparison.datas[31]);
            }
            {
                // Index 32, TaskID 23003, threshold "200". It pays 100 of 12001.
                ConfigDummyforComparison[] array33 = ConfigDummyforComparison.datas;
                int num33 = 32;
                ConfigDummyforComparison configTaskTable33 = new ConfigDummyforComparison();
                configTaskTable33.TaskID = 23003;
                configTaskTable33.TaskType = 1;
                configTaskTable33.TaskName = "累计充值购买&钻";
                configTaskTable33.ConditionType = 13;
                configTaskTable33.ConditionValue = "200";
                configTaskTable33.GetPro = "8001-10000";
                configTaskTable33.TaskRewardId = 12001;
                configTaskTable33.TaskRewardNum = 100;
                configTaskTable33.Addive = true;
                array33[num33] = configTaskTable33;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[32].TaskID, ConfigDummyforComparison.datas[32]);
            }
            {
                // Index 33 opens the 24001 group with ConditionType 14 and thresholds 3, 10 and
                // 20. It pays 1 and then 2 of 14001.
                ConfigDummyforComparison[] array34 = ConfigDummyforComparison.datas;
                int num34 = 33;
                ConfigDummyforComparison configTaskTable34 = new ConfigDummyforComparison();
                configTaskTable34.TaskID = 24001;
                configTaskTable34.TaskType = 1;
                configTaskTable34.TaskName = "累计复活&次";
                configTaskTable34.ConditionType = 14;
                configTaskTable34.ConditionValue = "3";
                configTaskTable34.GetPro = "1-3000";
                configTaskTable34.TaskRewardId = 14001;
                configTaskTable34.TaskRewardNum = 1;
                configTaskTable34.Addive = true;
                array34[num34] = configTaskTable34;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[33].TaskID, ConfigDummyforComparison.datas[33]);
            }
            {
                // Index 34, TaskID 24002. It pays 2 of 14001.
                ConfigDummyforComparison[] array35 = ConfigDummyforComparison.datas;
                int num35 = 34;
                ConfigDummyforComparison configTaskTable35 = new ConfigDummyforComparison();
                configTaskTable35.TaskID = 24002;
                configTaskTable35.TaskType = 1;
                configTaskTable35.TaskName = "累计复活&次";
                configTaskTable35.ConditionType = 14;
                configTaskTable35.ConditionValue = "10";
                configTaskTable35.GetPro = "3001-8000";
                configTaskTable35.TaskRewardId = 14001;
                configTaskTable35.TaskRewardNum = 2;
                configTaskTable35.Addive = true;
                array35[num35] = configTaskTable35;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[34].TaskID, ConfigDummyforComparison.datas[34]);
            }
            {
                // Index 35, TaskID 24003. The top band pays 30 of 12001.
                ConfigDummyforComparison[] array36 = ConfigDummyforComparison.datas;
                int num36 = 35;
                ConfigDummyforComparison configTaskTable36 = new ConfigDummyforComparison();
                configTaskTable36.TaskID = 24003;
                configTaskTable36.TaskType = 1;
                configTaskTable36.TaskName = "累计复活&次";
                configTaskTable36.ConditionType = 14;
                configTaskTable36.ConditionValue = "20";
                configTaskTable36.GetPro = "8001-10000";
                configTaskTable36.TaskRewardId = 12001;
                configTaskTable36.TaskRewardNum = 30;
                configTaskTable36.Addive = true;
                array36[num36] = configTaskTable36;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[35].TaskID, ConfigDummyforComparison.datas[35]);
            }
            {
                // Index 36 opens the 25001 group with ConditionType 15 and thresholds 5, 10 and
                // 20. This is the only group whose three rows pay three different reward ids.
                ConfigDummyforComparison[] array37 = ConfigDummyforComparison.datas;
                int num37 = 36;
                ConfigDummyforComparison configTaskTable37 = new ConfigDummyforComparison();
                configTaskTable37.TaskID = 25001;
                configTaskTable37.TaskType = 1;
                configTaskTable37.TaskName = "累计奔跑&次";
                configTaskTable37.ConditionType = 15;
                configTaskTable37.ConditionValue = "5";
                configTaskTable37.GetPro = "1-3000";
                // 11001 for the lowest band.
                configTaskTable37.TaskRewardId = 11001;
                configTaskTable37.TaskRewardNum = 1000;
                configTaskTable37.Addive = true;
                array37[num37] = configTaskTable37;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[36].TaskID, ConfigDummyforComparison.datas[36]);
            }
            {
                ConfigDummyforComparison[] array38 = ConfigDummyforComparison.datas;
                int num38 = 37;
                ConfigDummyforComparison configTaskTable38 = new ConfigDummyforComparison();
                configTaskTable38.TaskID = 25002;
                configTaskTable38.TaskType = 1;
                configTaskTable38.TaskName = "累计奔跑&次";
                configTaskTable38.ConditionType = 15;
                configTaskTable38.ConditionValue = "10";
                configTaskTable38.GetPro = "3001-8000";
                // 14001 for the middle band, with an amount of 1.
                configTaskTable38.TaskRewardId = 14001;
                configTaskTable38.TaskRewardNum = 1;
                configTaskTable38.Addive = true;
                array38[num38] = configTaskTable38;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[37].TaskID, ConfigDummyforComparison.datas[37]);
            }
            {
                // Index 38, TaskID 25003. It pays 10 of 12001.
                ConfigDummyforComparison[] array39 = ConfigDummyforComparison.datas;
                int num39 = 38;
                ConfigDummyforComparison configTaskTable39 = new ConfigDummyforComparison();
                configTaskTable39.TaskID = 25003;
                configTaskTable39.TaskType = 1;
                configTaskTable39.TaskName = "累计奔跑&次";
                configTaskTable39.ConditionType = 15;
                configTaskTable39.ConditionValue = "20";
                configTaskTable39.GetPro = "8001-10000";
                configTaskTable39.TaskRewardId = 12001;
                configTaskTable39.TaskRewardNum = 10;
                configTaskTable39.Addive = true;
                array39[num39] = configTaskTable39;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[38].TaskID, ConfigDummyforComparison.datas[38]);
            }
            {
                // Index 39 opens the 26001 group with ConditionType 16 and thresholds 5, 10 and
                // 20. It goes back to the standard rewards: 1000 and 2000 of 11001, then 5 of
                // 12001.
                ConfigDummyforComparison[] array40 = ConfigDummyforComparison.datas;
                int num40 = 39;
                ConfigDummyforComparison configTaskTable40 = new ConfigDummyforComparison();
                configTaskTable40.TaskID = 26001;
                configTaskTable40.TaskType = 1;
                configTaskTable40.TaskName = "累计拾取&个道具";
                configTaskTable40.ConditionType = 16;
                configTaskTable40.ConditionValue = "5";
                configTaskTable40.GetPro = "1-3000";
                configTaskTable40.TaskRewardId = 11001;
                configTaskTable40.TaskRewardNum = 1000;
                configTaskTable40.Addive = true;
                array40[num40] = configTaskTable40;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[39].TaskID, ConfigDummyforComparison.datas[39]);
            }
            {
                // Index 40, TaskID 26002, threshold "10".
                ConfigDummyforComparison[] array41 = ConfigDummyforComparison.datas;
                int num41 = 40;
                ConfigDummyforComparison configTaskTable41 = new ConfigDummyforComparison();
                configTaskTable41.TaskID = 26002;
                configTaskTable41.TaskType = 1;
                configTaskTable41.TaskName = "累计拾取&个道具";
                configTaskTable41.ConditionType = 16;
                configTaskTable41.ConditionValue = "10";
                configTaskTable41.GetPro = "3001-8000";
                configTaskTable41.TaskRewardId = 11001;
                configTaskTable41.TaskRewardNum = 2000;
                configTaskTable41.Addive = true;
                array41[num41] = configTaskTable41;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[40].TaskID, ConfigDummyforComparison.datas[40]);
            }
            {
                // Index 41, TaskID 26003, threshold "20". It takes the top band.
                ConfigDummyforComparison[] array42 = ConfigDummyforComparison.datas;
                int num42 = 41;
                ConfigDummyforComparison configTaskTable42 = new ConfigDummyforComparison();
                configTaskTable42.TaskID = 26003;
                configTaskTable42.TaskType = 1;
                configTaskTable42.TaskName = "累计拾取&个道具";
                configTaskTable42.ConditionType = 16;
                configTaskTable42.ConditionValue = "20";
                configTaskTable42.GetPro = "8001-10000";
                configTaskTable42.TaskRewardId = 12001;
                configTaskTable42.TaskRewardNum = 5;
                configTaskTable42.Addive = true;
                array42[num42] = configTaskTable42;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[41].TaskID, ConfigDummyforComparison.datas[41]);
            }
            {
                // Index 42 opens the 27001 group with ConditionType 17 and thresholds 10, 20 and
                // 50, using the standard reward pattern.
                ConfigDummyforComparison[] array43 = ConfigDummyforComparison.datas;
                int num43 = 42;
                ConfigDummyforComparison configTaskTable43 = new ConfigDummyforComparison();
                configTaskTable43.TaskID = 27001;
                configTaskTable43.TaskType = 1;
                configTaskTable43.TaskName = "累计撞碎&块玻璃";
                configTaskTable43.ConditionType = 17;
                configTaskTable43.ConditionValue = "10";
                configTaskTable43.GetPro = "1-3000";
                configTaskTable43.TaskRewardId = 11001;
                configTaskTable43.TaskRewardNum = 1000;
                configTaskTable43.Addive = true;
                array43[num43] = configTaskTable43;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[42].TaskID, ConfigDummyforComparison.datas[42]);
            }
            {
                // Index 43, TaskID 27002. It pays 2000 of 11001.
                ConfigDummyforComparison[] array44 = ConfigDummyforComparison.datas;
                int num44 = 43;
                ConfigDummyforComparison configTaskTable44 = new ConfigDummyforComparison();
                configTaskTable44.TaskID = 27002;
                configTaskTable44.TaskType = 1;
                configTaskTable44.TaskName = "累计撞碎&块玻璃";
                configTaskTable44.ConditionType = 17;
                configTaskTable44.ConditionValue = "20";
                configTaskTable44.GetPro = "3001-8000";
                configTaskTable44.TaskRewardId = 11001;
                configTaskTable44.TaskRewardNum = 2000;
                configTaskTable44.Addive = true;
                array44[num44] = configTaskTable44;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[43].TaskID, ConfigDummyforComparison.datas[43]);
            }
            {
                // Index 44, TaskID 27003, threshold "50". It pays 5 of 12001.
                ConfigDummyforComparison[] array45 = ConfigDummyforComparison.datas;
                int num45 = 44;
                ConfigDummyforComparison configTaskTable45 = new ConfigDummyforComparison();
                configTaskTable45.TaskID = 27003;
                configTaskTable45.TaskType = 1;
                configTaskTable45.TaskName = "累计撞碎&块玻璃";
                configTaskTable45.ConditionType = 17;
                configTaskTable45.ConditionValue = "50";
                configTaskTable45.GetPro = "8001-10000";
                configTaskTable45.TaskRewardId = 12001;
                configTaskTable45.TaskRewardNum = 5;
                configTaskTable45.Addive = true;
                array45[num45] = configTaskTable45;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[44].TaskID, ConfigDummyforComparison.datas[44]);
            }
            {
                // Index 45 opens the 28001 group with ConditionType 18 and thresholds 5, 10 and
                // 20. This is the last three-row group.
                ConfigDummyforComparison[] array46 = ConfigDummyforComparison.datas;
                int num46 = 45;
                ConfigDummyforComparison configTaskTable46 = new ConfigDummyforComparison();
                configTaskTable46.TaskID = 28001;
                configTaskTable46.TaskType = 1;
                configTaskTable46.TaskName = "累计踩&次弹簧";
                configTaskTable46.ConditionType = 18;
                configTaskTable46.ConditionValue = "5";
                configTaskTable46.GetPro = "1-3000";
                configTaskTable46.TaskRewardId = 11001;
                configTaskTable46.TaskRewardNum = 1000;
                configTaskTable46.Addive = true;
                array46[num46] = configTaskTable46;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[45].TaskID, ConfigDummyforComparison.datas[45]);
            }
            {
                // Index 46, TaskID 28002, threshold "10".
                ConfigDummyforComparison[] array47 = ConfigDummyforComparison.datas;
                int num47 = 46;
                ConfigDummyforComparison configTaskTable47 = new ConfigDummyforComparison();
                configTaskTable47.TaskID = 28002;
                configTaskTable47.TaskType = 1;
                configTaskTable47.TaskName = "累计踩&次弹簧";
                configTaskTable47.ConditionType = 18;
                configTaskTable47.ConditionValue = "10";
                configTaskTable47.GetPro = "3001-8000";
                configTaskTable47.TaskRewardId = 11001;
                configTaskTable47.TaskRewardNum = 2000;
                configTaskTable47.Addive = true;
                array47[num47] = configTaskTable47;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[46].TaskID, ConfigDummyforComparison.datas[46]);
            }
            {
                // Index 47, TaskID 28003, threshold "20". It takes the top band.
                ConfigDummyforComparison[] array48 = ConfigDummyforComparison.datas;
                int num48 = 47;
                ConfigDummyforComparison configTaskTable48 = new ConfigDummyforComparison();
                configTaskTable48.TaskID = 28003;
                configTaskTable48.TaskType = 1;
                configTaskTable48.TaskName = "累计踩&次弹簧";
                configTaskTable48.ConditionType = 18;
                configTaskTable48.ConditionValue = "20";
                configTaskTable48.GetPro = "8001-10000";
                configTaskTable48.TaskRewardId = 12001;
                configTaskTable48.TaskRewardNum = 5;
                configTaskTable48.Addive = true;
                array48[num48] = configTaskTable48;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[47].TaskID, ConfigDummyforComparison.datas[47]);
            }
            {
                // Index 48, TaskID 29001, stands alone rather than in a group of three. It is the
                // last TaskType 1 row.
                ConfigDummyforComparison[] array49 = ConfigDummyforComparison.datas;
                int num49 = 48;
                ConfigDummyforComparison configTaskTable49 = new ConfigDummyforComparison();
                configTaskTable49.TaskID = 29001;
                configTaskTable49.TaskType = 1;
                configTaskTable49.TaskName = "登录奖励";
                // ConditionType 19 is used by this row only, with threshold "1".
                configTaskTable49.ConditionType = 19;
                configTaskTable49.ConditionValue = "1";
                // The whole span in one range, since there are no sibling rows to split it with.
                configTaskTable49.GetPro = "1-10000";
                configTaskTable49.TaskRewardId = 11001;
                configTaskTable49.TaskRewardNum = 500;
                configTaskTable49.Addive = true;
                array49[num49] = configTaskTable49;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[48].TaskID, ConfigDummyforComparison.datas[48]);
            }
            {
                // Index 49 starts the TaskType 2 rows, TaskID 90001 to 90011. All eleven use
                // ConditionType 1, Addive false and GetPro "1-10000". Their thresholds rise from
                // 3000 to 7000000.
                ConfigDummyforComparison[] array50 = ConfigDummyforComparison.datas;
                int num50 = 49;
                ConfigDummyforComparison configTaskTable50 = new ConfigDummyforComparison();
                configTaskTable50.TaskID = 90001;
                configTaskTable50.TaskType = 2;
                configTaskTable50.TaskName = "&分奖励";
                configTaskTable50.ConditionType = 1;
                // Thresholds in this run go 3000, 15000, 37000, 81000, 250000, 500000, 800000,
                // 1500000, 2500000, 4000000, 7000000. Each is larger than the one before.
                configTaskTable50.ConditionValue = "3000";
                configTaskTable50.GetPro = "1-10000";
                configTaskTable50.TaskRewardId = 11001;
                configTaskTable50.TaskRewardNum = 100;
                configTaskTable50.Addive = false;
                array50[num50] = configTaskTable50;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[49].TaskID, ConfigDummyforComparison.datas[49]);
            }
            {
                // Index 50, TaskID 90002, threshold "15000". It pays 500 of 11001.
                ConfigDummyforComparison[] array51 = ConfigDummyforComparison.datas;
                int num51 = 50;
                ConfigDummyforComparison configTaskTable51 = new ConfigDummyforComparison();
                configTaskTable51.TaskID = 90002;
                configTaskTable51.TaskType = 2;
                configTaskTable51.TaskName = "&分奖励";
                configTaskTable51.ConditionType = 1;
                configTaskTable51.ConditionValue = "15000";
                configTaskTable51.GetPro = "1-10000";
                configTaskTable51.TaskRewardId = 11001;
                configTaskTable51.TaskRewardNum = 500;
                configTaskTable51.Addive = false;
                array51[num51] = configTaskTable51;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[50].TaskID, ConfigDummyforComparison.datas[50]);
            }
            {
                // Index 51, TaskID 90003. Rewards in this run do not rise steadily: this row pays
                // 2 of 12001, and the next row goes back to 1000 of 11001.
                ConfigDummyforComparison[] array52 = ConfigDummyforComparison.datas;
                int num52 = 51;
                ConfigDummyforComparison configTaskTable52 = new ConfigDummyforComparison();
                configTaskTable52.TaskID = 90003;
                configTaskTable52.TaskType = 2;
                configTaskTable52.TaskName = "&分奖励";
                configTaskTable52.ConditionType = 1;
                configTaskTable52.ConditionValue = "37000";
                configTaskTable52.GetPro = "1-10000";
                // 12001 with an amount of 2, the smallest amount for this id in the table.
                configTaskTable52.TaskRewardId = 12001;
                configTaskTable52.TaskRewardNum = 2;
                configTaskTable52.Addive = false;
                array52[num52] = configTaskTable52;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[51].TaskID, ConfigDummyforComparison.datas[51]);
            }
            {
                // Index 52, TaskID 90004, threshold "81000". It pays 1000 of 11001.
                ConfigDummyforComparison[] array53 = ConfigDummyforComparison.datas;
                int num53 = 52;
                ConfigDummyforComparison configTaskTable53 = new ConfigDummyforComparison();
                configTaskTable53.TaskID = 90004;
                configTaskTable53.TaskType = 2;
                configTaskTable53.TaskName = "&分奖励";
                configTaskTable53.ConditionType = 1;
                configTaskTable53.ConditionValue = "81000";
                configTaskTable53.GetPro = "1-10000";
                configTaskTable53.TaskRewardId = 11001;
                configTaskTable53.TaskRewardNum = 1000;
                configTaskTable53.Addive = false;
                array53[num53] = configTaskTable53;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[52].TaskID, ConfigDummyforComparison.datas[52]);
            }
            {
                // Index 53, TaskID 90005, threshold "250000". It pays 5 of 12001.
                ConfigDummyforComparison[] array54 = ConfigDummyforComparison.datas;
                int num54 = 53;
                ConfigDummyforComparison configTaskTable54 = new ConfigDummyforComparison();
                configTaskTable54.TaskID = 90005;
                configTaskTable54.TaskType = 2;
                configTaskTable54.TaskName = "&分奖励";
                configTaskTable54.ConditionType = 1;
                configTaskTable54.ConditionValue = "250000";
                configTaskTable54.GetPro = "1-10000";
                configTaskTable54.TaskRewardId = 12001;
                configTaskTable54.TaskRewardNum = 5;
                configTaskTable54.Addive = false;
                array54[num54] = configTaskTable54;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[53].TaskID, ConfigDummyforComparison.datas[53]);
            }
            {
                // Index 54, TaskID 90006, threshold "500000". It is the only TaskType 2 row paying
                // 14001.
                ConfigDummyforComparison[] array55 = ConfigDummyforComparison.datas;
                int num55 = 54;
                ConfigDummyforComparison configTaskTable55 = new ConfigDummyforComparison();
                configTaskTable55.TaskID = 90006;
                configTaskTable55.TaskType = 2;
                configTaskTable55.TaskName = "&分奖励";
                configTaskTable55.ConditionType = 1;
                configTaskTable55.ConditionValue = "500000";
                configTaskTable55.GetPro = "1-10000";
                configTaskTable55.TaskRewardId = 14001;
                configTaskTable55.TaskRewardNum = 1;
                configTaskTable55.Addive = false;
                array55[num55] = configTaskTable55;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[54].TaskID, ConfigDummyforComparison.datas[54]);
            }
            {
                // Index 55, TaskID 90007, threshold "800000". It pays 2000 of 11001.
                ConfigDummyforComparison[] array56 = ConfigDummyforComparison.datas;
                int num56 = 55;
                ConfigDummyforComparison configTaskTable56 = new ConfigDummyforComparison();
                configTaskTable56.TaskID = 90007;
                configTaskTable56.TaskType = 2;
                configTaskTable56.TaskName = "&分奖励";
                configTaskTable56.ConditionType = 1;
                configTaskTable56.ConditionValue = "800000";
                configTaskTable56.GetPro = "1-10000";
                configTaskTable56.TaskRewardId = 11001;
                configTaskTable56.TaskRewardNum = 2000;
                configTaskTable56.Addive = false;
                array56[num56] = configTaskTable56;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[55].TaskID, ConfigDummyforComparison.datas[55]);
            }
            {
                // Index 56, TaskID 90008. It begins four rows in a row that each pay 5 of 12001.
                ConfigDummyforComparison[] array57 = ConfigDummyforComparison.datas;
                int num57 = 56;
                ConfigDummyforComparison configTaskTable57 = new ConfigDummyforComparison();
                configTaskTable57.TaskID = 90008;
                configTaskTable57.TaskType = 2;
                configTaskTable57.TaskName = "&分奖励";
                configTaskTable57.ConditionType = 1;
                configTaskTable57.ConditionValue = "1500000";
                configTaskTable57.GetPro = "1-10000";
                configTaskTable57.TaskRewardId = 12001;
                configTaskTable57.TaskRewardNum = 5;
                configTaskTable57.Addive = false;
                array57[num57] = configTaskTable57;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[56].TaskID, ConfigDummyforComparison.datas[56]);
            }
            {
                // Index 57, TaskID 90009, threshold "2500000". It pays 5 of 12001.
                ConfigDummyforComparison[] array58 = ConfigDummyforComparison.datas;
                int num58 = 57;
                ConfigDummyforComparison configTaskTable58 = new ConfigDummyforComparison();
                configTaskTable58.TaskID = 90009;
                configTaskTable58.TaskType = 2;
                configTaskTable58.TaskName = "&分奖励";
                configTaskTable58.ConditionType = 1;
                configTaskTable58.ConditionValue = "2500000";
                configTaskTable58.GetPro = "1-10000";
                configTaskTable58.TaskRewardId = 12001;
                configTaskTable58.TaskRewardNum = 5;
                configTaskTable58.Addive = false;
                array58[num58] = configTaskTable58;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[57].TaskID, ConfigDummyforComparison.datas[57]);
            }
            {
                // Index 58, TaskID 90010, threshold "4000000". It pays 5 of 12001.
                ConfigDummyforComparison[] array59 = ConfigDummyforComparison.datas;
                int num59 = 58;
                ConfigDummyforComparison configTaskTable59 = new ConfigDummyforComparison();
                configTaskTable59.TaskID = 90010;
                configTaskTable59.TaskType = 2;
                configTaskTable59.TaskName = "&分奖励";
                configTaskTable59.ConditionType = 1;
                configTaskTable59.ConditionValue = "4000000";
                configTaskTable59.GetPro = "1-10000";
                configTaskTable59.TaskRewardId = 12001;
                configTaskTable59.TaskRewardNum = 5;
                configTaskTable59.Addive = false;
                array59[num59] = configTaskTable59;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[58].TaskID, ConfigDummyforComparison.datas[58]);
            }
            {
                // Index 59, TaskID 90011, the last TaskType 2 row.
                ConfigDummyforComparison[] array60 = ConfigDummyforComparison.datas;
                int num60 = 59;
                ConfigDummyforComparison configTaskTable60 = new ConfigDummyforComparison();
                configTaskTable60.TaskID = 90011;
                configTaskTable60.TaskType = 2;
                configTaskTable60.TaskName = "&分奖励";
                configTaskTable60.ConditionType = 1;
                // "7000000" is the largest threshold in the table.
                configTaskTable60.ConditionValue = "7000000";
                configTaskTable60.GetPro = "1-10000";
                configTaskTable60.TaskRewardId = 12001;
                configTaskTable60.TaskRewardNum = 5;
                configTaskTable60.Addive = false;
                array60[num60] = configTaskTable60;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[59].TaskID, ConfigDummyforComparison.datas[59]);
            }
            {
                // Index 60 starts the TaskType 3 rows, TaskID 90012 to 90016. They keep
                // ConditionType 1 and Addive false, but their ConditionValue holds two numbers.
                ConfigDummyforComparison[] array61 = ConfigDummyforComparison.datas;
                int num61 = 60;
                ConfigDummyforComparison configTaskTable61 = new ConfigDummyforComparison();
                configTaskTable61.TaskID = 90012;
                configTaskTable61.TaskType = 3;
                configTaskTable61.TaskName = "超越好友奖励";
                configTaskTable61.ConditionType = 1;
                // A "low-high" pair. Across the five rows the pairs rise and do not overlap:
                // 45000-75000, 90000-225000, 270000-470000, 550000-750000, 1600000-2300000. Gaps
                // remain between them, such as 75001 to 89999.
                configTaskTable61.ConditionValue = "45000-75000";
                configTaskTable61.GetPro = "1-10000";
                configTaskTable61.TaskRewardId = 14001;
                configTaskTable61.TaskRewardNum = 1;
                configTaskTable61.Addive = false;
                array61[num61] = configTaskTable61;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[60].TaskID, ConfigDummyforComparison.datas[60]);
            }
            {
                // Index 61, TaskID 90013, range "90000-225000". It pays 1 of 14001.
                ConfigDummyforComparison[] array62 = ConfigDummyforComparison.datas;
                int num62 = 61;
                ConfigDummyforComparison configTaskTable62 = new ConfigDummyforComparison();
                configTaskTable62.TaskID = 90013;
                configTaskTable62.TaskType = 3;
                configTaskTable62.TaskName = "超越好友奖励";
                configTaskTable62.ConditionType = 1;
                configTaskTable62.ConditionValue = "90000-225000";
                configTaskTable62.GetPro = "1-10000";
                configTaskTable62.TaskRewardId = 14001;
                configTaskTable62.TaskRewardNum = 1;
                configTaskTable62.Addive = false;
                array62[num62] = configTaskTable62;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[61].TaskID, ConfigDummyforComparison.datas[61]);
            }
            {
                // Index 62, TaskID 90014. It pays 5 of 12001, between two rows that pay 1 of
                // 14001.
                ConfigDummyforComparison[] array63 = ConfigDummyforComparison.datas;
                int num63 = 62;
                ConfigDummyforComparison configTaskTable63 = new ConfigDummyforComparison();
                configTaskTable63.TaskID = 90014;
                configTaskTable63.TaskType = 3;
                configTaskTable63.TaskName = "超越好友奖励";
                configTaskTable63.ConditionType = 1;
                configTaskTable63.ConditionValue = "270000-470000";
                configTaskTable63.GetPro = "1-10000";
                configTaskTable63.TaskRewardId = 12001;
                configTaskTable63.TaskRewardNum = 5;
                configTaskTable63.Addive = false;
                array63[num63] = configTaskTable63;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[62].TaskID, ConfigDummyforComparison.datas[62]);
            }
            {
                // Index 63, TaskID 90015, range "550000-750000". It pays 1 of 14001.
                ConfigDummyforComparison[] array64 = ConfigDummyforComparison.datas;
                int num64 = 63;
                ConfigDummyforComparison configTaskTable64 = new ConfigDummyforComparison();
                configTaskTable64.TaskID = 90015;
                configTaskTable64.TaskType = 3;
                configTaskTable64.TaskName = "超越好友奖励";
                configTaskTable64.ConditionType = 1;
                configTaskTable64.ConditionValue = "550000-750000";
                configTaskTable64.GetPro = "1-10000";
                configTaskTable64.TaskRewardId = 14001;
                configTaskTable64.TaskRewardNum = 1;
                configTaskTable64.Addive = false;
                array64[num64] = configTaskTable64;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[63].TaskID, ConfigDummyforComparison.datas[63]);
            }
            {
                // Index 64, TaskID 90016, the last TaskType 3 row.
                ConfigDummyforComparison[] array65 = ConfigDummyforComparison.datas;
                int num65 = 64;
                ConfigDummyforComparison configTaskTable65 = new ConfigDummyforComparison();
                configTaskTable65.TaskID = 90016;
                configTaskTable65.TaskType = 3;
                configTaskTable65.TaskName = "超越好友奖励";
                configTaskTable65.ConditionType = 1;
                // The widest pair: 2300000 - 1600000 = 700000.
                configTaskTable65.ConditionValue = "1600000-2300000";
                configTaskTable65.GetPro = "1-10000";
                configTaskTable65.TaskRewardId = 12001;
                configTaskTable65.TaskRewardNum = 5;
                configTaskTable65.Addive = false;
                array65[num65] = configTaskTable65;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[64].TaskID, ConfigDummyforComparison.datas[64]);
            }
            {
                // Index 65 starts the TaskType 4 rows, TaskID 91001 to 91005. They use
                // ConditionType 20, Addive true, and pay only 12001.
                ConfigDummyforComparison[] array66 = ConfigDummyforComparison.datas;
                int num66 = 65;
                ConfigDummyforComparison configTaskTable66 = new ConfigDummyforComparison();
                configTaskTable66.TaskID = 91001;
                configTaskTable66.TaskType = 4;
                configTaskTable66.TaskName = "拥有好友奖励";
                configTaskTable66.ConditionType = 20;
                configTaskTable66.ConditionValue = "5";
                configTaskTable66.GetPro = "1-10000";
                configTaskTable66.TaskRewardId = 12001;
                // Amounts across these five rows are 20, 50, 100, 100 and 200.
                configTaskTable66.TaskRewardNum = 20;
                configTaskTable66.Addive = true;
                array66[num66] = configTaskTable66;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[65].TaskID, ConfigDummyforComparison.datas[65]);
            }
            {
                // Index 66, TaskID 91002, threshold "10". It pays 50.
                ConfigDummyforComparison[] array67 = ConfigDummyforComparison.datas;
                int num67 = 66;
                ConfigDummyforComparison configTaskTable67 = new ConfigDummyforComparison();
                configTaskTable67.TaskID = 91002;
                configTaskTable67.TaskType = 4;
                configTaskTable67.TaskName = "拥有好友奖励";
                configTaskTable67.ConditionType = 20;
                configTaskTable67.ConditionValue = "10";
                configTaskTable67.GetPro = "1-10000";
                configTaskTable67.TaskRewardId = 12001;
                configTaskTable67.TaskRewardNum = 50;
                configTaskTable67.Addive = true;
                array67[num67] = configTaskTable67;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[66].TaskID, ConfigDummyforComparison.datas[66]);
            }
            {
                // Index 67, TaskID 91003, threshold "20".
                ConfigDummyforComparison[] array68 = ConfigDummyforComparison.datas;
                int num68 = 67;
                ConfigDummyforComparison configTaskTable68 = new ConfigDummyforComparison();
                configTaskTable68.TaskID = 91003;
                configTaskTable68.TaskType = 4;
                configTaskTable68.TaskName = "拥有好友奖励";
                configTaskTable68.ConditionType = 20;
                configTaskTable68.ConditionValue = "20";
                configTaskTable68.GetPro = "1-10000";
                configTaskTable68.TaskRewardId = 12001;
                configTaskTable68.TaskRewardNum = 100;
                configTaskTable68.Addive = true;
                array68[num68] = configTaskTable68;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[67].TaskID, ConfigDummyforComparison.datas[67]);
            }
            {
                // Index 68, TaskID 91004, threshold "30". It pays the same 100 as the row before
                // it, despite the higher threshold.
                ConfigDummyforComparison[] array69 = ConfigDummyforComparison.datas;
                int num69 = 68;
                ConfigDummyforComparison configTaskTable69 = new ConfigDummyforComparison();
                configTaskTable69.TaskID = 91004;
                configTaskTable69.TaskType = 4;
                configTaskTable69.TaskName = "拥有好友奖励";
                configTaskTable69.ConditionType = 20;
                configTaskTable69.ConditionValue = "30";
                configTaskTable69.GetPro = "1-10000";
                configTaskTable69.TaskRewardId = 12001;
                configTaskTable69.TaskRewardNum = 100;
                configTaskTable69.Addive = true;
                array69[num69] = configTaskTable69;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[68].TaskID, ConfigDummyforComparison.datas[68]);
            }
            {
                // Index 69, TaskID 91005, threshold "50". It pays 200, the largest amount for
                // 12001.
                ConfigDummyforComparison[] array70 = ConfigDummyforComparison.datas;
                int num70 = 69;
                ConfigDummyforComparison configTaskTable70 = new ConfigDummyforComparison();
                configTaskTable70.TaskID = 91005;
                configTaskTable70.TaskType = 4;
                configTaskTable70.TaskName = "拥有好友奖励";
                configTaskTable70.ConditionType = 20;
                configTaskTable70.ConditionValue = "50";
                configTaskTable70.GetPro = "1-10000";
                configTaskTable70.TaskRewardId = 12001;
                configTaskTable70.TaskRewardNum = 200;
                configTaskTable70.Addive = true;
                array70[num70] = configTaskTable70;
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[69].TaskID, ConfigDummyforComparison.datas[69]);
            }
            {
                // Index 70, the last slot of datas (length 71). TaskID 92001 is the only TaskType
                // 5 row and the only row with ConditionType 21.
                ConfigDummyforComparison[] array71 = ConfigDummyforComparison.datas;
                int num71 = 70;
                ConfigDummyforComparison configTaskTable71 = new ConfigDummyforComparison();
                configTaskTable71.TaskID = 92001;
                configTaskTable71.TaskType = 5;
                configTaskTable71.TaskName = "好友活跃福利";
                configTaskTable71.ConditionType = 21;
                configTaskTable71.ConditionValue = "500";
                configTaskTable71.GetPro = "1-10000";
                configTaskTable71.TaskRewardId = 11001;
                // 10 of 11001, the smallest amount for that id in the table.
                configTaskTable71.TaskRewardNum = 10;
                configTaskTable71.Addive = true;
                array71[num71] = configTaskTable71;
                // Last write. After it, datas has no null slot and map.Count is 71, equal to
                // datas.Length, because all keys are distinct.
                ConfigDummyforComparison.map.Add(ConfigDummyforComparison.datas[70].TaskID, ConfigDummyforComparison.datas[70]);
            }
        }
        /// <summary>
        /// Returns the shared row for a TaskID, or null when no row has that id. For example,
        /// GetByKey(12002) gives datas[4] and GetByKey(15001) gives null. Callers must check for
        /// null; a missing id never throws.
        /// </summary>
        public static ConfigDummyforComparison GetByKey(int key)
        {
            ConfigDummyforComparison result;
            // TryGetValue avoids the KeyNotFoundException the indexer would throw, and sets result
            // to null when the key is absent.
            if (ConfigDummyforComparison.map.TryGetValue(key, out result))
            {
                return result;
            }
            // Reached for any id not in map, including 0 and negative values.
            return null;
        }
    }
