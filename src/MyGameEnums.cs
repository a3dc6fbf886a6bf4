/*
 * Holds the string values other code uses as shared names, kept as public static fields on a
 * MonoBehaviour with no instance members, so they are reached through the class name without any
 * scene object. The fields are neither const nor readonly, so any code can reassign one, and every
 * later read then gets the new string. The value of each field, not its name, is what other code
 * receives.
 */
using UnityEngine;

public class MyGameEnums : MonoBehaviour {

	public static string CameFrom = "CameFrom1";
	public static string Selected_Theme = "Selected_Theme1";
	public static string Selected_Level = "Selected_Level1";	
	

	/// <summary>
	/// Six entries indexed from zero: item n sits at index n-1, so Ul_Armour_Count[0] is
	/// "Ul_Armour_Count1" and Ul_Armour_Count[6] throws IndexOutOfRangeException.
	/// </summary>
	public static string[] Ul_Armour_Count = {"Ul_Armour_Count1","Ul_Armour_Count2","Ul_Armour_Count3",
            "Ul_Armour_Count4","Ul_Armour_Count5","Ul_Armour_Count6"};
	
	public static string Selected_Armour = "Selected_Armour1";
	
	/// <summary>
	/// Also six entries, the same length as Ul_Armour_Count, so one index in 0 to 5 is valid for
	/// both arrays.
	/// </summary>
	public static string[] Armour_Strength = {"Armour_Strength1","Armour_Strength2","Armour_Strength3",
            "Armour_Strength4","Armour_Strength5","Armour_Strength6"};
	
	
	/// <summary>
	/// Ten entries, so valid indexes run 0 to 9, and index 9 gives "Ul_Sniper_Count10".
	/// </summary>
	public static string[] Ul_Sniper_Count = {"Ul_Sniper_Count1","Ul_Sniper_Count2","Ul_Sniper_Count3",
            "Ul_Sniper_Count4","Ul_Sniper_Count5","Ul_Sniper_Count6","Ul_Sniper_Count7","Ul_Sniper_Count8",
            "Ul_Sniper_Count9","Ul_Sniper_Count10"};
	
	public static string Total_UlSnipers = "Total_UlSinpers1";
	
	public static string Selected_Sniper = "Selected_Sniper1";
	
	
	
	public static string Ul_Level1_Count = "Ul_Level1_Count1";
	public static string Ul_Level2_Count = "Ul_Level1_Count2";
    public static string Ul_Level3_Count = "Ul_Level1_Count3";
	
	public static string Total_Cash = "Total_Cash1";
	public static string Total_Gold = "Total_Gold";
	public static string Total_Bullets = "Total_Bullets1";
	public static string Total_HealthPacks = "Total_HealthPacks1";
	
	/// <summary>
	/// Sixty entries: a one-based number n maps to index n-1, so 1 reads LevelStars[0] and 60 reads
	/// LevelStars[59], while LevelStars[60] throws.
	/// </summary>
	public static string[] LevelStars = { "LevelStar1",
    "LevelStar2",
    "LevelStar3",
    "LevelStar4",
    "LevelStar5",
    "LevelStar6",
    "LevelStar7",
    "LevelStar8",
    "LevelStar9",
    "LevelStar10",
    "LevelStar11",
    "LevelStar12",
    "LevelStar13",
    "LevelStar14",
    "LevelStar15",
    "LevelStar16",
    "LevelStar17",
    "LevelStar18",
    "LevelStar19",
    "LevelStar20",
    "LevelStar21",
    "LevelStar22",
    "LevelStar23",
    "LevelStar24",
    "LevelStar25",
    "LevelStar26",
    "LevelStar27",
    "LevelStar28",
    "LevelStar29",
    "LevelStar30",
    "LevelStar31",
    "LevelStar32",
    "LevelStar33",
    "LevelStar34",
    "LevelStar35",
    "LevelStar36",
    "LevelStar37",
    "LevelStar38",
    "LevelStar39",
    "LevelStar40",
    "LevelStar41",
    "LevelStar42",
    "LevelStar43",
    "LevelStar44",
    "LevelStar45",
    "LevelStar46",
    "LevelStar47",
    "LevelStar48",
    "LevelStar49",
    "LevelStar50",
    "LevelStar51",
    "LevelStar52",
    "LevelStar53",
    "LevelStar54",
    "LevelStar55",
    "LevelStar56",
    "LevelStar57",
    "LevelStar58",
    "LevelStar59",
                    "LevelStar60"
	};
	
	
	
	public static string RatingPopUP = "RatingPopUP1";
	
	public static string FirstTime = "FirstTime1";
	
	public static string Help_Need = "Help_Need1";
	
	public static string Total_HeadShots = "Total_HeadShots1";
	public static string Total_Kills = "Total_Kills1";
	public static string TotalStars = "TotalStars1";
	public static string Total_UlLevels = "Total_UlLevels1";
	public static string Total_FullAccuracyLevels = "Total_FullAccuracyLevels1";
	public static string Total_CompleteThemes = "Total_CompleteThemes1";
	public static string BestLevelScore = "BestLevelScore1";
	
	public static string Is_RateDone = "Is_RateDone1";
	public static string Is_RateRand = "Is_RateRand1";

    /// <summary>
    /// These values end in "A" rather than "1", so they never equal the strings of the "1"-suffixed
    /// fields above.
    /// </summary>
    public static string Is_NewGame = "Is_NewGameA";
    public static string GameOpenCount = "GameOpenCountA";
    public static string NewRate = "NewRate1";
}
