/// <summary>
/// Holds a fixed in-code table of per-level records keyed by string. The table is built on first
/// use and shared by every caller. Dic fills the static dictionary once, guarded by msIsInit, and
/// returns it. Lis and Tem each call Dic first, so no separate setup call is needed. Tem joins its
/// arguments with ':' and returns the one matching record or null, while Lis matches by a
/// ':'-terminated prefix and returns a new list. Records group by the hundreds digit of the key,
/// each group sharing one modelName, with index counting from 0 inside the group; level_value and
/// level_addition hold comma-separated numbers that callers split themselves.
/// </summary>
public class CarrierLevelTemplate
{
	//Key 主键	int	
	public string key; 	
	//index 索引	string	从0开始
	public int index; 	
	//modelName 模型名字	string	
	public string modelName; 	
	//carrier载体名字	int	读表，转ID
	public int carriername; 	
	//carrier载体描述	int	读表，id转Str，替换@1为carrier_level
	public int carrierdes; 	
	//level_value 每级的数值	int5	
	public string level_value; 	
	//level_addition 每级的加值系数	int5	
	public string level_addition; 	
	/// <summary>
	/// Returns every record whose key, with ':' appended, starts with the arguments joined as
	/// 'k1:k2:...:'. The trailing ':' on both sides turns a single argument into an exact match
	/// rather than a text prefix. Lis(10) builds '10:', and '100:' does not start with it, so
	/// nothing is returned, while Lis(100) returns only the record keyed '100'. With no arguments
	/// the pattern is empty and all records are returned. No key here contains ':', so two or more
	/// arguments match nothing.
	/// </summary>
	public static System.Collections.Generic.List<CarrierLevelTemplate> Lis(params object[] keys)
	{
		Dic();
		string keyStr = "";
		foreach(object key in keys)
		{
			// Each argument is turned into text with ToString, so a null element throws
			// NullReferenceException.
			keyStr = keyStr + key.ToString() + ":";
		}
        // A fresh list is built on each call, so adding to or removing from it leaves msData
        // unchanged, but the records in it are the same shared objects held in msData.
        System.Collections.Generic.List<CarrierLevelTemplate> tmp = new System.Collections.Generic.List<CarrierLevelTemplate>();
		foreach(var kv in msData)
		{
			if((kv.Key.ToString() + ":").StartsWith(keyStr))
			{
				tmp.Add(kv.Value);
			}
		}
		return tmp;
	}
	
	/// <summary>
	/// Shared by all callers and filled only once by Dic; Lis and Tem read it directly right after
	/// calling Dic.
	/// </summary>
	protected static System.Collections.Generic.Dictionary<string, CarrierLevelTemplate> msData = new System.Collections.Generic.Dictionary<string, CarrierLevelTemplate>();
	/// <summary>
	/// Set to true before any record is added, so every later Dic call skips the filling block;
	/// running it again would make Add throw on the keys already present.
	/// </summary>
	protected static bool msIsInit = false;
	/// <summary>
	/// Builds the table on the first call and returns the same dictionary object every time, not a
	/// copy, so changes a caller makes to it are seen by later Lis and Tem calls.
	/// </summary>
	public static System.Collections.Generic.Dictionary<string, CarrierLevelTemplate> Dic()
	{
		if(!msIsInit)
		{
			msIsInit = true;
			// Keys 100 to 107 form the Common_Seat group with index 0 to 7; carriername counts up
			// by one from 2021 across the seat and room groups, and carrierdes is 1047 in all of
			// them.
			CarrierLevelTemplate tempCommon_Seat_0 = new CarrierLevelTemplate();
			tempCommon_Seat_0.key = "100";
			tempCommon_Seat_0.index = 0;
			tempCommon_Seat_0.modelName = "Common_Seat";
			tempCommon_Seat_0.carriername = 2021;
			tempCommon_Seat_0.carrierdes = 1047;
			// Both level strings in this row hold 30 comma-separated entries, so splitting on ','
			// gives 30 parts; the first level_value entry is far larger than the ones after it,
			// which then rise steadily.
			tempCommon_Seat_0.level_value = "955,238,241,244,247,250,253,256,259,262,265,268,271,274,277,280,283,286,289,292,295,298,302,305,308,311,314,317,321,324";
			tempCommon_Seat_0.level_addition = "0,0.1,0.2,0.3,0.4,0.5,0.6,0.7,0.8,0.9,1,1.1,1.2,1.3,1.4,1.5,1.6,1.7,1.8,1.9,2,2.1,2.2,2.3,2.4,2.5,2.6,2.7,2.8,3";
			// Dictionary.Add throws ArgumentException on a repeated key, so every key string must
			// be unique across all groups, not just within one.
			msData.Add(tempCommon_Seat_0.key, tempCommon_Seat_0);
			CarrierLevelTemplate tempCommon_Seat_1 = new CarrierLevelTemplate();
			tempCommon_Seat_1.key = "101";
			tempCommon_Seat_1.index = 1;
			tempCommon_Seat_1.modelName = "Common_Seat";
			tempCommon_Seat_1.carriername = 2022;
			tempCommon_Seat_1.carrierdes = 1047;
			tempCommon_Seat_1.level_value = "1528,250,259,268,278,287,297,306,316,326,336,345,355,365,375,385,395,405,415,425,435,445,456,466,476,486,496,507,517,527";
			tempCommon_Seat_1.level_addition = "0,0.1,0.2,0.3,0.4,0.5,0.6,0.7,0.8,0.9,1,1.1,1.2,1.3,1.4,1.5,1.6,1.7,1.8,1.9,2,2.1,2.2,2.3,2.4,2.5,2.6,2.7,2.8,3";
			msData.Add(tempCommon_Seat_1.key, tempCommon_Seat_1);
			CarrierLevelTemplate tempCommon_Seat_2 = new CarrierLevelTemplate();
			tempCommon_Seat_2.key = "102";
			tempCommon_Seat_2.index = 2;
			tempCommon_Seat_2.modelName = "Common_Seat";
			tempCommon_Seat_2.carriername = 2023;
			tempCommon_Seat_2.carrierdes = 1047;
			tempCommon_Seat_2.level_value = "2190,264,280,297,314,331,348,365,383,400,418,435,453,471,489,507,525,543,561,579,597,616,634,652,671,689,707,726,744,763";
			tempCommon_Seat_2.level_addition = "0,0.1,0.2,0.3,0.4,0.5,0.6,0.7,0.8,0.9,1,1.1,1.2,1.3,1.4,1.5,1.6,1.7,1.8,1.9,2,2.1,2.2,2.3,2.4,2.5,2.6,2.7,2.8,3";
			msData.Add(tempCommon_Seat_2.key, tempCommon_Seat_2);
			CarrierLevelTemplate tempCommon_Seat_3 = new CarrierLevelTemplate();
			tempCommon_Seat_3.key = "103";
			tempCommon_Seat_3.index = 3;
			tempCommon_Seat_3.modelName = "Common_Seat";
			tempCommon_Seat_3.carriername = 2024;
			tempCommon_Seat_3.carrierdes = 1047;
			tempCommon_Seat_3.level_value = "3382,288,318,348,378,409,440,471,502,534,566,597,629,661,694,726,758,791,823,856,889,922,955,988,1021,1054,1087,1120,1154,1187";
			tempCommon_Seat_3.level_addition = "0,0.1,0.2,0.3,0.4,0.5,0.6,0.7,0.8,0.9,1,1.1,1.2,1.3,1.4,1.5,1.6,1.7,1.8,1.9,2,2.1,2.2,2.3,2.4,2.5,2.6,2.7,2.8,3";
			msData.Add(tempCommon_Seat_3.key, tempCommon_Seat_3);
			CarrierLevelTemplate tempCommon_Seat_4 = new CarrierLevelTemplate();
			tempCommon_Seat_4.key = "104";
			tempCommon_Seat_4.index = 4;
			tempCommon_Seat_4.modelName = "Common_Seat";
			tempCommon_Seat_4.carriername = 2025;
			tempCommon_Seat_4.carrierdes = 1047;
			tempCommon_Seat_4.level_value = "5529,333,386,440,495,550,605,661,718,775,832,889,947,1004,1062,1120,1179,1237,1296,1355,1414,1473,1532,1591,1651,1711,1770,1830,1890,1950";
			tempCommon_Seat_4.level_addition = "0,0.1,0.2,0.3,0.4,0.5,0.6,0.7,0.8,0.9,1,1.1,1.2,1.3,1.4,1.5,1.6,1.7,1.8,1.9,2,2.1,2.2,2.3,2.4,2.5,2.6,2.7,2.8,3";
			msData.Add(tempCommon_Seat_4.key, tempCommon_Seat_4);
			CarrierLevelTemplate tempCommon_Seat_5 = new CarrierLevelTemplate();
			tempCommon_Seat_5.key = "105";
			tempCommon_Seat_5.index = 5;
			tempCommon_Seat_5.modelName = "Common_Seat";
			tempCommon_Seat_5.carriername = 2026;
			tempCommon_Seat_5.carrierdes = 1047;
			tempCommon_Seat_5.level_value = "9392,413,508,605,704,803,903,1004,1106,1208,1311,1414,1517,1621,1726,1830,1935,2041,2146,2252,2358,2465,2571,2678,2785,2893,3000,3108,3216,3324";
			tempCommon_Seat_5.level_addition = "0,0.1,0.2,0.3,0.4,0.5,0.6,0.7,0.8,0.9,1,1.1,1.2,1.3,1.4,1.5,1.6,1.7,1.8,1.9,2,2.1,2.2,2.3,2.4,2.5,2.6,2.7,2.8,3";
			msData.Add(tempCommon_Seat_5.key, tempCommon_Seat_5);
			CarrierLevelTemplate tempCommon_Seat_6 = new CarrierLevelTemplate();
			tempCommon_Seat_6.key = "106";
			tempCommon_Seat_6.index = 6;
			tempCommon_Seat_6.modelName = "Common_Seat";
			tempCommon_Seat_6.carriername = 2027;
			tempCommon_Seat_6.carrierdes = 1047;
			tempCommon_Seat_6.level_value = "16346,557,729,904,1081,1260,1440,1622,1805,1988,2173,2359,2545,2732,2920,3108,3297,3487,3677,3868,4059,4250,4442,4635,4827,5021,5214,5408,5602,5797";
			tempCommon_Seat_6.level_addition = "0,0.1,0.2,0.3,0.4,0.5,0.6,0.7,0.8,0.9,1,1.1,1.2,1.3,1.4,1.5,1.6,1.7,1.8,1.9,2,2.1,2.2,2.3,2.4,2.5,2.6,2.7,2.8,3";
			msData.Add(tempCommon_Seat_6.key, tempCommon_Seat_6);
			CarrierLevelTemplate tempCommon_Seat_7 = new CarrierLevelTemplate();
			tempCommon_Seat_7.key = "107";
			tempCommon_Seat_7.index = 7;
			tempCommon_Seat_7.modelName = "Common_Seat";
			tempCommon_Seat_7.carriername = 2028;
			tempCommon_Seat_7.carrierdes = 1047;
			tempCommon_Seat_7.level_value = "28863,816,1125,1440,1759,2081,2406,2733,3062,3393,3725,4059,4395,4732,5070,5409,5749,6090,6433,6776,7120,7464,7810,8156,8503,8851,9199,9548,9898,10248";
			tempCommon_Seat_7.level_addition = "0,0.1,0.2,0.3,0.4,0.5,0.6,0.7,0.8,0.9,1,1.1,1.2,1.3,1.4,1.5,1.6,1.7,1.8,1.9,2,2.1,2.2,2.3,2.4,2.5,2.6,2.7,2.8,3";
			msData.Add(tempCommon_Seat_7.key, tempCommon_Seat_7);
			// Keys 200 to 203 form the Elegant_Seat group with index 0 to 3 and carriername 2029
			// to 2032.
			CarrierLevelTemplate tempElegant_Seat_0 = new CarrierLevelTemplate();
			tempElegant_Seat_0.key = "200";
			tempElegant_Seat_0.index = 0;
			tempElegant_Seat_0.modelName = "Elegant_Seat";
			tempElegant_Seat_0.carriername = 2029;
			tempElegant_Seat_0.carrierdes = 1047;
			tempElegant_Seat_0.level_value = "4796,474,514,554,594,636,677,719,761,803,846,888,931,974,1017,1061,1104,1148,1191,1235,1279,1323,1367,1411,1456,1500,1545,1589,1634,1679";
			// In the Elegant rows, level_addition steps by 0.12 up to 3.36, and the last of its 30
			// entries differs by row: 3.6, 3.7, 3.8 and 3.9 for index 0 to 3.
			tempElegant_Seat_0.level_addition = "0,0.12,0.24,0.36,0.48,0.6,0.72,0.84,0.96,1.08,1.2,1.32,1.44,1.56,1.68,1.8,1.92,2.04,2.16,2.28,2.4,2.52,2.64,2.76,2.88,3,3.12,3.24,3.36,3.6";
			msData.Add(tempElegant_Seat_0.key, tempElegant_Seat_0);
			CarrierLevelTemplate tempElegant_Seat_1 = new CarrierLevelTemplate();
			tempElegant_Seat_1.key = "201";
			tempElegant_Seat_1.index = 1;
			tempElegant_Seat_1.modelName = "Elegant_Seat";
			tempElegant_Seat_1.carriername = 2030;
			tempElegant_Seat_1.carrierdes = 1047;
			tempElegant_Seat_1.level_value = "15587,697,856,1016,1179,1344,1510,1677,1845,2014,2184,2354,2526,2698,2871,3044,3218,3392,3567,3742,3918,4094,4270,4447,4625,4802,4980,5158,5337,5516";
			tempElegant_Seat_1.level_addition = "0,0.12,0.24,0.36,0.48,0.6,0.72,0.84,0.96,1.08,1.2,1.32,1.44,1.56,1.68,1.8,1.92,2.04,2.16,2.28,2.4,2.52,2.64,2.76,2.88,3,3.12,3.24,3.36,3.7";
			msData.Add(tempElegant_Seat_1.key, tempElegant_Seat_1);
			CarrierLevelTemplate tempElegant_Seat_2 = new CarrierLevelTemplate();
			tempElegant_Seat_2.key = "202";
			tempElegant_Seat_2.index = 2;
			tempElegant_Seat_2.modelName = "Elegant_Seat";
			tempElegant_Seat_2.carriername = 2031;
			tempElegant_Seat_2.carrierdes = 1047;
			tempElegant_Seat_2.level_value = "29975,995,1312,1633,1959,2288,2620,2954,3290,3628,3968,4309,4652,4996,5342,5688,6036,6384,6734,7085,7436,7788,8141,8495,8850,9205,9561,9917,10275,10633";
			tempElegant_Seat_2.level_addition = "0,0.12,0.24,0.36,0.48,0.6,0.72,0.84,0.96,1.08,1.2,1.32,1.44,1.56,1.68,1.8,1.92,2.04,2.16,2.28,2.4,2.52,2.64,2.76,2.88,3,3.12,3.24,3.36,3.8";
			msData.Add(tempElegant_Seat_2.key, tempElegant_Seat_2);
			CarrierLevelTemplate tempElegant_Seat_3 = new CarrierLevelTemplate();
			tempElegant_Seat_3.key = "203";
			tempElegant_Seat_3.index = 3;
			tempElegant_Seat_3.modelName = "Elegant_Seat";
			tempElegant_Seat_3.carriername = 2032;
			tempElegant_Seat_3.carrierdes = 1047;
			tempElegant_Seat_3.level_value = "58751,1591,2224,2867,3518,4176,4840,5508,6181,6857,7537,8219,8905,9593,10284,10977,11672,12369,13069,13770,14473,15177,15883,16591,17300,18010,18722,19435,20150,20866";
			tempElegant_Seat_3.level_addition = "0,0.12,0.24,0.36,0.48,0.6,0.72,0.84,0.96,1.08,1.2,1.32,1.44,1.56,1.68,1.8,1.92,2.04,2.16,2.28,2.4,2.52,2.64,2.76,2.88,3,3.12,3.24,3.36,3.9";
			msData.Add(tempElegant_Seat_3.key, tempElegant_Seat_3);
			// Keys 300 to 303 form the Common_Room group with carriername 2033 to 2036 and the
			// same 0.1-step level_addition string as Common_Seat, running from 0 to 3.
			CarrierLevelTemplate tempCommon_Room_0 = new CarrierLevelTemplate();
			tempCommon_Room_0.key = "300";
			tempCommon_Room_0.index = 0;
			tempCommon_Room_0.modelName = "Common_Room";
			tempCommon_Room_0.carriername = 2033;
			tempCommon_Room_0.carrierdes = 1047;
			tempCommon_Room_0.level_value = "1000,278,301,325,350,374,399,424,450,475,500,526,552,578,604,629,656,682,708,734,761,787,813,840,867,893,920,947,973,1000";
			tempCommon_Room_0.level_addition = "0,0.1,0.2,0.3,0.4,0.5,0.6,0.7,0.8,0.9,1,1.1,1.2,1.3,1.4,1.5,1.6,1.7,1.8,1.9,2,2.1,2.2,2.3,2.4,2.5,2.6,2.7,2.8,3";
			msData.Add(tempCommon_Room_0.key, tempCommon_Room_0);
			CarrierLevelTemplate tempCommon_Room_1 = new CarrierLevelTemplate();
			tempCommon_Room_1.key = "301";
			tempCommon_Room_1.index = 1;
			tempCommon_Room_1.modelName = "Common_Room";
			tempCommon_Room_1.carriername = 2034;
			tempCommon_Room_1.carrierdes = 1047;
			tempCommon_Room_1.level_value = "8632,412,506,603,701,799,899,999,1100,1201,1303,1406,1509,1612,1716,1819,1924,2028,2133,2238,2344,2449,2555,2662,2768,2874,2981,3088,3195,3303";
			tempCommon_Room_1.level_addition = "0,0.1,0.2,0.3,0.4,0.5,0.6,0.7,0.8,0.9,1,1.1,1.2,1.3,1.4,1.5,1.6,1.7,1.8,1.9,2,2.1,2.2,2.3,2.4,2.5,2.6,2.7,2.8,3";
			msData.Add(tempCommon_Room_1.key, tempCommon_Room_1);
			CarrierLevelTemplate tempCommon_Room_2 = new CarrierLevelTemplate();
			tempCommon_Room_2.key = "302";
			tempCommon_Room_2.index = 2;
			tempCommon_Room_2.modelName = "Common_Room";
			tempCommon_Room_2.carriername = 2035;
			tempCommon_Room_2.carrierdes = 1047;
			tempCommon_Room_2.level_value = "17265,590,780,973,1168,1366,1565,1765,1967,2170,2374,2579,2784,2991,3198,3406,3615,3824,4034,4244,4455,4666,4878,5090,5303,5516,5730,5944,6158,6373";
			tempCommon_Room_2.level_addition = "0,0.1,0.2,0.3,0.4,0.5,0.6,0.7,0.8,0.9,1,1.1,1.2,1.3,1.4,1.5,1.6,1.7,1.8,1.9,2,2.1,2.2,2.3,2.4,2.5,2.6,2.7,2.8,3";
			msData.Add(tempCommon_Room_2.key, tempCommon_Room_2);
			CarrierLevelTemplate tempCommon_Room_3 = new CarrierLevelTemplate();
			tempCommon_Room_3.key = "303";
			tempCommon_Room_3.index = 3;
			tempCommon_Room_3.modelName = "Common_Room";
			tempCommon_Room_3.carriername = 2036;
			tempCommon_Room_3.carrierdes = 1047;
			tempCommon_Room_3.level_value = "34530,948,1327,1713,2104,2499,2897,3298,3702,4107,4515,4925,5336,5749,6164,6579,6996,7415,7834,8255,8677,9099,9523,9948,10373,10799,11226,11654,12083,12512";
			tempCommon_Room_3.level_addition = "0,0.1,0.2,0.3,0.4,0.5,0.6,0.7,0.8,0.9,1,1.1,1.2,1.3,1.4,1.5,1.6,1.7,1.8,1.9,2,2.1,2.2,2.3,2.4,2.5,2.6,2.7,2.8,3";
			msData.Add(tempCommon_Room_3.key, tempCommon_Room_3);
			// Keys 400 to 403 form the Elegant_Room group with carriername 2037 to 2040; each
			// row's level_addition equals that of the Elegant_Seat row with the same index.
			CarrierLevelTemplate tempElegant_Room_0 = new CarrierLevelTemplate();
			tempElegant_Room_0.key = "400";
			tempElegant_Room_0.index = 0;
			tempElegant_Room_0.modelName = "Elegant_Room";
			tempElegant_Room_0.carriername = 2037;
			tempElegant_Room_0.carrierdes = 1047;
			tempElegant_Room_0.level_value = "8993,748,828,908,989,1072,1155,1238,1322,1407,1492,1577,1663,1749,1835,1922,2009,2096,2183,2271,2359,2447,2535,2623,2712,2801,2890,2979,3068,3158";
			tempElegant_Room_0.level_addition = "0,0.12,0.24,0.36,0.48,0.6,0.72,0.84,0.96,1.08,1.2,1.32,1.44,1.56,1.68,1.8,1.92,2.04,2.16,2.28,2.4,2.52,2.64,2.76,2.88,3,3.12,3.24,3.36,3.6";
			msData.Add(tempElegant_Room_0.key, tempElegant_Room_0);
			CarrierLevelTemplate tempElegant_Room_1 = new CarrierLevelTemplate();
			tempElegant_Room_1.key = "401";
			tempElegant_Room_1.index = 1;
			tempElegant_Room_1.modelName = "Elegant_Room";
			tempElegant_Room_1.carriername = 2038;
			tempElegant_Room_1.carrierdes = 1047;
			tempElegant_Room_1.level_value = "30575,1195,1512,1833,2159,2488,2820,3154,3490,3828,4168,4509,4852,5196,5542,5888,6236,6584,6934,7285,7636,7988,8341,8695,9050,9405,9761,10117,10475,10833";
			tempElegant_Room_1.level_addition = "0,0.12,0.24,0.36,0.48,0.6,0.72,0.84,0.96,1.08,1.2,1.32,1.44,1.56,1.68,1.8,1.92,2.04,2.16,2.28,2.4,2.52,2.64,2.76,2.88,3,3.12,3.24,3.36,3.7";
			msData.Add(tempElegant_Room_1.key, tempElegant_Room_1);
			CarrierLevelTemplate tempElegant_Room_2 = new CarrierLevelTemplate();
			tempElegant_Room_2.key = "402";
			tempElegant_Room_2.index = 2;
			tempElegant_Room_2.modelName = "Elegant_Room";
			tempElegant_Room_2.carriername = 2039;
			tempElegant_Room_2.carrierdes = 1047;
			tempElegant_Room_2.level_value = "59351,1791,2424,3067,3718,4376,5040,5708,6381,7057,7737,8419,9105,9793,10484,11177,11872,12569,13269,13970,14673,15377,16083,16791,17500,18210,18922,19635,20350,21066";
			tempElegant_Room_2.level_addition = "0,0.12,0.24,0.36,0.48,0.6,0.72,0.84,0.96,1.08,1.2,1.32,1.44,1.56,1.68,1.8,1.92,2.04,2.16,2.28,2.4,2.52,2.64,2.76,2.88,3,3.12,3.24,3.36,3.8";
			msData.Add(tempElegant_Room_2.key, tempElegant_Room_2);
			CarrierLevelTemplate tempElegant_Room_3 = new CarrierLevelTemplate();
			tempElegant_Room_3.key = "403";
			tempElegant_Room_3.index = 3;
			tempElegant_Room_3.modelName = "Elegant_Room";
			tempElegant_Room_3.carriername = 2040;
			tempElegant_Room_3.carrierdes = 1047;
			tempElegant_Room_3.level_value = "116903,2983,4248,5534,6837,8153,9480,10817,12162,13514,14874,16239,17610,18987,20368,21755,23145,24539,25938,27340,28746,30154,31567,32982,34400,35821,37245,38671,40100,41532";
			tempElegant_Room_3.level_addition = "0,0.12,0.24,0.36,0.48,0.6,0.72,0.84,0.96,1.08,1.2,1.32,1.44,1.56,1.68,1.8,1.92,2.04,2.16,2.28,2.4,2.52,2.64,2.76,2.88,3,3.12,3.24,3.36,3.9";
			msData.Add(tempElegant_Room_3.key, tempElegant_Room_3);
			// Keys 500 to 502 have an empty modelName and empty level strings, and each has its
			// own carrierdes (1048, 1049, 1054) instead of 1047. Splitting one of those empty
			// strings on ',' gives one empty part rather than 30 numbers.
			CarrierLevelTemplate temp0 = new CarrierLevelTemplate();
			temp0.key = "500";
			temp0.index = 0;
			temp0.modelName = "";
			temp0.carriername = 1017;
			temp0.carrierdes = 1048;
			temp0.level_value = "";
			temp0.level_addition = "";
			msData.Add(temp0.key, temp0);
			CarrierLevelTemplate temp1 = new CarrierLevelTemplate();
			temp1.key = "501";
			temp1.index = 1;
			temp1.modelName = "";
			temp1.carriername = 1018;
			temp1.carrierdes = 1049;
			temp1.level_value = "";
			temp1.level_addition = "";
			msData.Add(temp1.key, temp1);
			CarrierLevelTemplate temp2 = new CarrierLevelTemplate();
			temp2.key = "502";
			temp2.index = 2;
			temp2.modelName = "";
			temp2.carriername = 1053;
			temp2.carrierdes = 1054;
			temp2.level_value = "";
			temp2.level_addition = "";
			msData.Add(temp2.key, temp2);
		}
		return msData;
	}
	/// <summary>
	/// Looks up one record by exact key. The arguments are turned into text with ToString and
	/// joined with ':', so Tem(100) and Tem("100") both find the record keyed '100', while Tem(1,
	/// 0) looks for '1:0' and gets null.
	/// </summary>
	public static CarrierLevelTemplate Tem(params object[] keys)
	{
		Dic();
		// keys[0] is read before any length check, so calling Tem with no arguments throws
		// IndexOutOfRangeException, and a null first argument throws NullReferenceException.
		System.Text.StringBuilder key = new System.Text.StringBuilder(keys[0].ToString());
		if(keys.Length > 1)
		{
			for(int i = 1; i < keys.Length; i++)
			{
				key.Append(":" + keys[i].ToString());
			}
		}
		CarrierLevelTemplate temp;
		// TryGetValue avoids the KeyNotFoundException that the indexer would throw, so an unknown
		// key yields null instead of an exception.
		if (msData.TryGetValue(key.ToString(), out temp))
		{
			return temp;
		}
		return null;
	}
}
