/// <summary>
/// Holds four fixed promotion records keyed '1' to '4', one for each carrier name used as a
/// modelName in CarrierLevelTemplate. They are filled on first use into a shared static dictionary.
/// Dic builds it once behind msIsInit and returns that same object; Lis and Tem call Dic first and
/// match keys the same way as in CarrierLevelTemplate. Most fields are comma-separated strings of
/// four entries that callers split, while carrier_pic holds two names or is empty.
/// </summary>
public class CarrierPromotionTemplate
{
	//Key 主键	int	
	public string key; 	
	//carrier 载体	string	
	public string carrier; 	
	//carrier_icon 载体Icon	string5	
	public string carrier_icon; 	
	//carrier_pic 图片资源	string2	
	public string carrier_pic; 	
	//Promotion_string 描述	string4	
	public string Promotion_string; 	
	//carrier_level 加成	int4	
	public string carrier_level; 	
	//carrier_value 所需数值	int4	
	public string carrier_value; 	
	//carrier_addition 加成系数	int4	
	public string carrier_addition; 	
	//Promotion_level 描述等级	int4	
	public string Promotion_level; 	
	/// <summary>
	/// Lis(1) builds '1:' and returns only the record keyed '1', since no other key followed by ':'
	/// starts with it; Lis() returns all four records.
	/// </summary>
	public static System.Collections.Generic.List<CarrierPromotionTemplate> Lis(params object[] keys)
	{
		Dic();
		string keyStr = "";
		foreach(object key in keys)
		{
			keyStr = keyStr + key.ToString() + ":";
		}
        System.Collections.Generic.List<CarrierPromotionTemplate> tmp = new System.Collections.Generic.List<CarrierPromotionTemplate>();
		foreach(var kv in msData)
		{
			if((kv.Key.ToString() + ":").StartsWith(keyStr))
			{
				tmp.Add(kv.Value);
			}
		}
		return tmp;
	}
	
	protected static System.Collections.Generic.Dictionary<string, CarrierPromotionTemplate> msData = new System.Collections.Generic.Dictionary<string, CarrierPromotionTemplate>();
	protected static bool msIsInit = false;
	public static System.Collections.Generic.Dictionary<string, CarrierPromotionTemplate> Dic()
	{
		if(!msIsInit)
		{
			// The flag is set before the Add calls, so a later Dic call never adds the same keys
			// again, which would throw.
			msIsInit = true;
			CarrierPromotionTemplate tempi1 = new CarrierPromotionTemplate();
			tempi1.key = "1";
			tempi1.carrier = "Common_Seat";
			tempi1.carrier_icon = "icon_puzuo,icon_puzuo02,icon_puzuo03,icon_puzuo04";
			tempi1.carrier_pic = "hotel_common_0,hotel_common_s_0";
			tempi1.Promotion_string = "1043,1044,1045,1046";
			// In every row carrier_level and Promotion_level hold the same values '1,5,15,25', and
			// carrier_value and carrier_addition both start at 0.
			tempi1.carrier_level = "1,5,15,25";
			tempi1.carrier_value = "0,30,75,150";
			tempi1.carrier_addition = "0,0.5,1,2";
			tempi1.Promotion_level = "1,5,15,25";
			msData.Add(tempi1.key, tempi1);
			CarrierPromotionTemplate tempi2 = new CarrierPromotionTemplate();
			tempi2.key = "2";
			tempi2.carrier = "Elegant_Seat";
			tempi2.carrier_icon = "icon_yazuo,icon_yazuo02,icon_yazuo03,icon_yazuo04";
			tempi2.carrier_pic = "hotel_elegant_0,hotel_elegant_s_0";
			tempi2.Promotion_string = "1043,1044,1045,1046";
			tempi2.carrier_level = "1,5,15,25";
			tempi2.carrier_value = "0,50,100,200";
			tempi2.carrier_addition = "0,0.6,1.2,2.4";
			tempi2.Promotion_level = "1,5,15,25";
			msData.Add(tempi2.key, tempi2);
			CarrierPromotionTemplate tempi3 = new CarrierPromotionTemplate();
			tempi3.key = "3";
			tempi3.carrier = "Common_Room";
			tempi3.carrier_icon = "icon_biaojian,icon_biaojian,icon_biaojian,icon_biaojian";
			tempi3.carrier_pic = "";
			tempi3.Promotion_string = "1043,1044,1045,1046";
			tempi3.carrier_level = "1,5,15,25";
			tempi3.carrier_value = "0,75,150,300";
			tempi3.carrier_addition = "0,0.5,1,2";
			tempi3.Promotion_level = "1,5,15,25";
			msData.Add(tempi3.key, tempi3);
			CarrierPromotionTemplate tempi4 = new CarrierPromotionTemplate();
			tempi4.key = "4";
			tempi4.carrier = "Elegant_Room";
			tempi4.carrier_icon = "icon_yajian,icon_yajian,icon_yajian,icon_yajian";
			tempi4.carrier_pic = "";
			tempi4.Promotion_string = "1043,1044,1045,1046";
			tempi4.carrier_level = "1,5,15,25";
			tempi4.carrier_value = "0,100,200,400";
			tempi4.carrier_addition = "0,0.6,1.2,2.4";
			tempi4.Promotion_level = "1,5,15,25";
			msData.Add(tempi4.key, tempi4);
		}
		return msData;
	}
	/// <summary>
	/// Tem(1) finds key '1', an unknown key returns null, and a call with no arguments throws
	/// IndexOutOfRangeException at keys[0].
	/// </summary>
	public static CarrierPromotionTemplate Tem(params object[] keys)
	{
		Dic();
		System.Text.StringBuilder key = new System.Text.StringBuilder(keys[0].ToString());
		if(keys.Length > 1)
		{
			for(int i = 1; i < keys.Length; i++)
			{
				key.Append(":" + keys[i].ToString());
			}
		}
		CarrierPromotionTemplate temp;
		if (msData.TryGetValue(key.ToString(), out temp))
		{
			return temp;
		}
		return null;
	}
}
