/*
 * Turns a list of chosen ingredient indices into an order enum for each of five arenas, prices
 * that order from upgrade data, and computes tips, XP and a wait value for it. The foodType
 * methods match the list by position and length. The currentGoldSpent methods switch on the enum's
 * name. For each listed item whose database check passes, they call upgradeValue, which stores
 * that item's upgrade level in the shared upgrade field. They then call gerStringValuesByParts,
 * which uses that level to pick one entry of the item's comma-separated pricePerPortion string,
 * and add the parsed entries into totalcoinsSpent.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using System.Linq;


/// <summary>
/// Every member is static, so the public fields Xp, Bonus, totalcoinsSpent and upgrade hold
/// whatever the last call that wrote them left there, and that value is shared by every caller in
/// every arena.
/// </summary>
public static class FoodManagerAssistance
{
	/// <summary>
	/// Overwritten by each getXpArena call: set to 0, then to 1 or 2, and returned as a float, so
	/// reading it later gives the XP of the most recent order scored.
	/// </summary>
	public static int Xp;
	/// <summary>
	/// Set to 0 at the start of each getBonusArena call and then to the chosen tier. A caller
	/// reading it afterwards sees the last bonus computed, whichever arena computed it.
	/// </summary>
	public static int Bonus =0;
	/// <summary>
	/// Running sum for the current currentGoldSpent call. Each of those methods zeroes it first and
	/// adds one parsed price per item whose check passes, so it is only meaningful right after such
	/// a call returns.
	/// </summary>
	public static int totalcoinsSpent;
	/// <summary>
	/// Upgrade level most recently fetched by upgradeValue. The gold methods zero it on entry, and
	/// each pricing step sets it just before handing it to gerStringValuesByParts. If a step is
	/// skipped because its check failed, the field keeps the level from the step before.
	/// </summary>
	public static int upgrade;

	/// <summary>
	/// Underscore-separated pieces of the last Orders04 name priced by currentGoldSpent04. It is
	/// replaced on each call that gets past that method's JUICE and POTATO cases.
	/// </summary>
	private static string[] orderList03;
	/// <summary>
	/// Band 0, 1 or 2 last written by levelNum. It is only read back as that method's return value.
	/// </summary>
	private static int LevelNumber;
	/// <summary>
	/// Scratch array that gerStringValuesByParts fills with the comma-split price string. It is
	/// replaced on every call with a level below 4 and left as it was for higher levels.
	/// </summary>
	private static string[] parts;

	//Dictionaries
	static Dictionary<string, int> qk;
	static Dictionary<string, int> ql;
	static Dictionary<string, int> qm;
	static Dictionary<string, int> qn;
	#region FoodType
	/// <summary>
	/// Maps the ordered ingredient indices for arena 1 to an Orders01 value. OmeletteBool picks
	/// between the BUN_OMELETTE family and the BREAD_CHICKEN family, which share index patterns.
	/// Entries are compared by position, so [0,1] and [1,0] differ. Any list that reaches no return
	/// ends at NONE, and a null list throws on Count.
	/// </summary>
	public static LevelManagerScript.Orders01 foodType01( List<int> temp,bool OmeletteBool ) {

		// The count decides how many positions are read. Counts other than 1, 2 or 3 match no
		// case, so an empty list never indexes temp[0] and simply returns NONE.
		switch(temp.Count) {
		// A single 0 is the plain dish: BUN_OMELETTE with the flag set, BREAD_CHICKEN without it.
		// Any other single index breaks out to NONE.
		case 1: if ( temp[0]==0){
				if(OmeletteBool==true)
					return LevelManagerScript.Orders01.BUN_OMELETTE;
				else
					return LevelManagerScript.Orders01.BREAD_CHICKEN;
			} break;
		case 2:
			switch(temp[0]){
			case 0	: switch(temp[1])	{
					// [0,1] is the only two-entry pattern that both families share:
					// BUN_OMELETTE_LETTUCE when the flag is set, BREAD_CHICKEN_SCALLION when it is
					// clear.
					case 1: {
							if(OmeletteBool==true)
								return LevelManagerScript.Orders01.BUN_OMELETTE_LETTUCE;
							else
								return LevelManagerScript.Orders01.BREAD_CHICKEN_SCALLION;
						}
					// [0,2] gives BUN_OMELETTE_TAMOTO only when the flag is set. With it clear,
					// the if falls through to the break below and the method returns NONE, so
					// index 2 has no bread-chicken dish.
					case 2: {
							if(OmeletteBool==true)
								return LevelManagerScript.Orders01.BUN_OMELETTE_TAMOTO;
						}
						break;
					}
				break;
			} break;
		case 3:switch(temp[0])
			{
			// For three entries only temp[0] and temp[2] are read, and temp[1] is never examined.
			// With the flag set, [0,1,2] and [0,2,1] both give BUN_OMELETTE_LETTUCE_TOMATO,
			// because case 1 falls into case 2's block.
			case 0:switch(temp[2])
				{
				case 1: 
				case 2: {
						if(OmeletteBool==true)
							return LevelManagerScript.Orders01.BUN_OMELETTE_LETTUCE_TOMATO;
					}
					break;
				}
				break;
			} break;
		}
		// Reached by every unmatched pattern, by a clear flag on the omelette-only patterns, and
		// by counts of 0 or more than 3.
		return LevelManagerScript.Orders01.NONE;
	}
	//	(..)====(..)
	public static LevelManagerScript.Orders02 foodType(List<int> temp)
	{
		// Maps arena-2 indices to Orders02. Index 0, 1 or 2 is the base, shown in the returned
		// names as lobster, shrimps or fish. Indices 3, 4 and 5 are the extras named celery, sauce
		// and lemon. The base must come first and the extras must follow in ascending order: [0,5]
		// gives LOBSTER_LEMON, while [5,0] gives NONE.
		switch (temp.Count) {
		// A lone base index returns the plain dish. A lone 3, 4 or 5 is not a dish and breaks out
		// to NONE.
		case 1: switch(temp[0])
			{
			case 0:return LevelManagerScript.Orders02.LOBSTER;
			case 1:return LevelManagerScript.Orders02.SHRIMPS;
			case 2:return LevelManagerScript.Orders02.FISH;
			}
			break;
		// Two entries mean a base plus one extra, so [2,4] gives FISH_SAUCE and [1,3] gives
		// SHRIMPS_CELERY. A first entry of 25 or 26 returns JUICE or ICECREAM without reading the
		// second entry, so a drink followed by any index still counts as that drink.
		case 2:switch (temp [0])
			{
			case 0:
				switch (temp [1]) 
				{
				case 3:return LevelManagerScript.Orders02.LOBSTER_CELERY;
				case 4:return LevelManagerScript.Orders02.LOBSTER_SAUCE;
				case 5:return LevelManagerScript.Orders02.LOBSTER_LEMON;
				} 
				break;
			case 1:
				switch (temp [1]) 
				{
				case 3:return LevelManagerScript.Orders02.SHRIMPS_CELERY;
				case 4:return LevelManagerScript.Orders02.SHRIMPS_SAUCE;
				case 5:return LevelManagerScript.Orders02.SHRIMPS_LEMON;
				} break;
			case 2:
				switch (temp [1]) 
				{
				case 3:return LevelManagerScript.Orders02.FISH_CELERY;
				case 4:return LevelManagerScript.Orders02.FISH_SAUCE;
				case 5:return LevelManagerScript.Orders02.FISH_LEMON;
				} break;
				//		Drinks
				case 25:return LevelManagerScript.Orders02.JUICE;
				case 26:return LevelManagerScript.Orders02.ICECREAM;
			}
			break;
		// Three entries mean a base plus two ascending extras. The pair (3,4) gives the
		// _CELERY_SAUCE dish, (3,5) the _LEMON_CELERY dish and (4,5) the _LEMON_SAUCE dish; the
		// returned names do not list extras in index order. Example: [1,3,5] gives
		// SHRIMPS_LEMON_CELERY. As with two entries, a first entry of 25 or 26 returns a drink.
		case 3:switch(temp[0])
			{
			case 0:
				switch (temp[1]){
				case 3:
					switch (temp[2]){
					case 4:return LevelManagerScript.Orders02.LOBSTER_CELERY_SAUCE;
					case 5:return LevelManagerScript.Orders02.LOBSTER_LEMON_CELERY;
					} break;
				case 4:
					switch (temp[2]){
					case 5:return LevelManagerScript.Orders02.LOBSTER_LEMON_SAUCE;
					} break;
				} break;
			case 1:switch (temp [1]) {
				case 3:
					switch (temp [2]) {
					case 4:return LevelManagerScript.Orders02.SHRIMPS_CELERY_SAUCE;
					case 5:return LevelManagerScript.Orders02.SHRIMPS_LEMON_CELERY;
					} break;
				case 4:
					switch (temp [2]) {
					case 5:return LevelManagerScript.Orders02.SHRIMPS_LEMON_SAUCE;
					} break;
				} break;
			case 2:switch (temp [1]) {
				case 3:
					switch (temp [2]) {
					case 4:return LevelManagerScript.Orders02.FISH_CELERY_SAUCE;
					case 5:return LevelManagerScript.Orders02.FISH_LEMON_CELERY;
					} break;
				case 4:
					switch (temp [2]) {
					case 5:return LevelManagerScript.Orders02.FISH_LEMON_SAUCE;
					} break;
				} break;
				//		Drinks
				case 25:return LevelManagerScript.Orders02.JUICE;
				case 26:return LevelManagerScript.Orders02.ICECREAM;
			}
			break;
		// With four entries only temp[0] is read. Any base followed by three more entries returns
		// that base's _CELERY_SAUCE_LEMON dish, and the values of the other three are not checked.
		case 4:switch(temp[0])
			{
			case 0:return LevelManagerScript.Orders02.LOBSTER_CELERY_SAUCE_LEMON;
			case 1:return LevelManagerScript.Orders02.SHRIMPS_CELERY_SAUCE_LEMON;
			case 2:return LevelManagerScript.Orders02.FISH_CELERY_SAUCE_LEMON;
			} break;
				//		Drinks
		case 25:return LevelManagerScript.Orders02.JUICE;
		case 26:return LevelManagerScript.Orders02.ICECREAM;
		}
		// Reached when no pattern matched. Callers get NONE instead of an exception, except for a
		// null list, which throws on Count.
		return LevelManagerScript.Orders02.NONE;
	}
	// 	tt	== 	tt
	public static LevelManagerScript.Orders03 foodType03(List<int> temp)
	{
		// Maps arena-3 indices to Orders03. Indices 0, 1 and 2 give the butter, vanilla and
		// chocolate cakes, and 3, 4 and 5 the strawberries, candy and bonecandy toppings. Only
		// lists of one or two entries are recognised, so a cake with two toppings returns NONE.
		// The topping must come second: [1,4] gives CAKEVANILLA_CANDY and [4,1] gives NONE.
		switch (temp.Count) {
		// A lone cake index returns the plain cake. Any other single value skips all three tests
		// and reaches the break, then NONE.
		case 1:	if (temp [0] == 0)
				return LevelManagerScript.Orders03.CAKEBUTTER;
			else if (temp [0] == 1)
				return LevelManagerScript.Orders03.CAKEVANILLA;
			else if (temp [0] == 2)
				return LevelManagerScript.Orders03.CAKECHOCOLATE;
			break;
		// Two entries pair a cake with exactly one topping. A first entry above 2, or a second
		// outside 3 to 5, breaks out and ends at NONE.
		case 2:switch (temp [0]) {
			case 0:
				switch (temp [1])
				{
				case 3:return LevelManagerScript.Orders03.CAKEBUTTER_STRAWBERRIES;
				case 4:return LevelManagerScript.Orders03.CAKEBUTTER_CANDY;
				case 5:return LevelManagerScript.Orders03.CAKEBUTTER_BONECANDY;
				} break;
			case 1:
				switch (temp [1]) {
				case 3:return LevelManagerScript.Orders03.CAKEVANILLA_STRAWBERRIES;
				case 4:return LevelManagerScript.Orders03.CAKEVANILLA_CANDY;
				case 5:return LevelManagerScript.Orders03.CAKEVANILLA_BONECANDY;
				} break;
			case 2:
				switch (temp [1])
				{
				case 3:return LevelManagerScript.Orders03.CAKECHOCOLATE_STRAWBERRIES;
				case 4:return LevelManagerScript.Orders03.CAKECHOCOLATE_CANDY;
				case 5:return LevelManagerScript.Orders03.CAKECHOCOLATE_BONECANDY;
				} break;
			} break;
		} return LevelManagerScript.Orders03.NONE;
	}
	//	[..]==[..]
	public static LevelManagerScript.Orders04 foodType04(List<int> temp,bool SquarePizzaBool )
	{
		// Maps arena-4 indices to Orders04. Index 0 must come first, and 1 to 5 (named sauce,
		// pepperoni, capsicum, olives and onions in the results) follow in strictly ascending
		// order. SquarePizzaBool picks the PIZZACHEESE name and its absence the ROUNDPIZZACHEESE
		// twin. Every ascending subset of 1 to 5 after the 0 has a case: 1 + 5 + 10 + 10 + 5 + 1 =
		// 32 patterns per shape.
		switch(temp.Count)
		{
		// A lone 0 is the cheese-only pizza in the shape the flag selects. Any other single value
		// gives NONE.
		case 1: if (temp [0] == 0){
			
				if(SquarePizzaBool==true)
					return LevelManagerScript.Orders04.PIZZACHEESE;
				else
					return LevelManagerScript.Orders04.ROUNDPIZZACHEESE;
				
			}break;
		// Two entries add one topping. For example, [0,3] with the flag clear gives
		// ROUNDPIZZACHEESE_CAPSICUM, and with it set gives PIZZACHEESE_CAPSICUM.
		case 2:switch (temp [0]) {
			case 0:
				switch (temp [1]) {
				case 1:
					{
						if(SquarePizzaBool==true)
							return LevelManagerScript.Orders04.PIZZACHEESE_SAUCE;
						else
							return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE;
					}
				case 2:
					{
						if(SquarePizzaBool==true)
							return LevelManagerScript.Orders04.PIZZACHEESE_PEPPERONI;
						else
							return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_PEPPERONI;
					}
				case 3:
					{
						if(SquarePizzaBool==true)
							return LevelManagerScript.Orders04.PIZZACHEESE_CAPSICUM;
						else
							return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_CAPSICUM;
					}
				case 4:
					{
						if(SquarePizzaBool==true)
							return LevelManagerScript.Orders04.PIZZACHEESE_OLIVES;
						else
							return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_OLIVES;
					}
				case 5:
					{
						if(SquarePizzaBool==true)
							return LevelManagerScript.Orders04.PIZZACHEESE_ONIONS;
						else
							return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_ONIONS;
					}
				}
				break;
			} break;
		// Three entries add two toppings. Each temp[1] case lists only larger temp[2] values, and
		// that is what enforces ascending order. [0,2,5] square gives
		// PIZZACHEESE_PEPPERONI_ONIONS, while [0,5,2] finds no case and returns NONE, as does a
		// repeat such as [0,1,1].
		case 3: switch(temp[0])
			{
			case 0:
				switch (temp [1]) {
				case 1:
					switch (temp [2]) {
					case 2:
						{
							if(SquarePizzaBool==true)
								return LevelManagerScript.Orders04.PIZZACHEESE_SAUCE_PEPPERONI;
							else
								return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_PEPPERONI;
						}
					case 3:
						{
							if(SquarePizzaBool==true)
								return LevelManagerScript.Orders04.PIZZACHEESE_SAUCE_CAPSICUM;
							else
								return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_CAPSICUM;
						}
					case 4:
						{
							if(SquarePizzaBool==true)
								return LevelManagerScript.Orders04.PIZZACHEESE_SAUCE_OLIVES;
							else
								return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_OLIVES;
						}
					case 5:
						{
							if(SquarePizzaBool==true)
								return LevelManagerScript.Orders04.PIZZACHEESE_SAUCE_ONIONS;
							else
								return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_ONIONS;
						}
					}
					break;
				case 2:
					switch (temp [2]) {
					case 3:
						{
							if(SquarePizzaBool==true)
								return LevelManagerScript.Orders04.PIZZACHEESE_PEPPERONI_CAPSICUM;
							else
								return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_PEPPERONI_CAPSICUM;
						}
					case 4:
						{
							if(SquarePizzaBool==true)
								return LevelManagerScript.Orders04.PIZZACHEESE_PEPPERONI_OLIVES;
							else
								return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_PEPPERONI_OLIVES;
						}
					case 5:
						{
							if(SquarePizzaBool==true)
								return LevelManagerScript.Orders04.PIZZACHEESE_PEPPERONI_ONIONS;
							else
								return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_PEPPERONI_ONIONS;
						}
					}
					break;
				case 3:
					switch (temp [2])
					{
					case 4:
						{
							if(SquarePizzaBool==true)
								return LevelManagerScript.Orders04.PIZZACHEESE_CAPSICUM_OLIVES;
							else
								return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_CAPSICUM_OLIVES;
						}
					case 5:
						{
							if(SquarePizzaBool==true)
								return LevelManagerScript.Orders04.PIZZACHEESE_CAPSICUM_ONIONS;
							else
								return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_CAPSICUM_ONIONS;
						}
					}
					break;
				case 4:switch (temp [2])
					{
					case 5:
						{
							if(SquarePizzaBool==true)
								return LevelManagerScript.Orders04.PIZZACHEESE_OLIVES_ONIONS;
							else
								return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_OLIVES_ONIONS;
						}
					}
					break;
				}
				break;
			} break;
		// Four entries add three toppings, one of the ten ascending triples from 1 to 5. Trace
		// [0,1,3,5]: temp[1] is 1, temp[2] is 3 and temp[3] is 5, which gives the
		// _SAUCE_CAPSICUM_ONIONS pizza in the flagged shape.
		case 4: 	switch(temp[0])
			{
			case 0:switch(temp[1])
				{
				case 1:
					switch (temp [2]) {
					case 2:
						switch (temp [3]) {
						case 3:
							{
								if(SquarePizzaBool==true)
									return LevelManagerScript.Orders04.PIZZACHEESE_SAUCE_PEPPERONI_CAPSICUM;
								else
									return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_PEPPERONI_CAPSICUM;
							}
						case 4:
							{
								if(SquarePizzaBool==true)
									return LevelManagerScript.Orders04.PIZZACHEESE_SAUCE_PEPPERONI_OLIVES;
								else
									return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_PEPPERONI_OLIVES;
							}
						case 5:
							{
								if(SquarePizzaBool==true)
									return LevelManagerScript.Orders04.PIZZACHEESE_SAUCE_PEPPERONI_ONIONS;
								else
									return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_PEPPERONI_ONIONS;
							}
						}
						break;
					case 3:
						switch (temp [3])
						{
						case 4:
							{
								if(SquarePizzaBool==true)
									return LevelManagerScript.Orders04.PIZZACHEESE_SAUCE_CAPSICUM_OLIVES;
								else
									return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_CAPSICUM_OLIVES;
							}
						case 5:
							{
								if(SquarePizzaBool==true)
									return LevelManagerScript.Orders04.PIZZACHEESE_SAUCE_CAPSICUM_ONIONS;
								else
									return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_CAPSICUM_ONIONS;
							}
						}
						break;
					case 4:switch (temp [3])
						{
						case 5:
							{
								if(SquarePizzaBool==true)
									return LevelManagerScript.Orders04.PIZZACHEESE_SAUCE_OLIVES_ONIONS;
								else
									return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_OLIVES_ONIONS;
							}
						}
						break;
					}
					break;
				case 2:
					switch (temp [2]) {
					case 3:
						switch (temp [3]){
						case 4:{
								if(SquarePizzaBool==true)
									return LevelManagerScript.Orders04.PIZZACHEESE_PEPPERONI_CAPSICUM_OLIVES;
								else
									return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_PEPPERONI_CAPSICUM_OLIVES;
							}
						case 5:{
								if(SquarePizzaBool==true)
									return LevelManagerScript.Orders04.PIZZACHEESE_PEPPERONI_CAPSICUM_ONIONS;
								else
									return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_PEPPERONI_CAPSICUM_ONIONS;
							}
						}
						break;
					case 4:switch (temp [3]){
						case 5:{
								if(SquarePizzaBool==true)
									return LevelManagerScript.Orders04.PIZZACHEESE_PEPPERONI_OLIVES_ONIONS;
								else
									return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_PEPPERONI_OLIVES_ONIONS;
							}
						}
						break;
					}
					break;
				case 3:
					switch (temp [2]) {
					case 4:
						switch (temp [3]) {
						case 5:
							{
								if(SquarePizzaBool==true)
									return LevelManagerScript.Orders04.PIZZACHEESE_CAPSICUM_OLIVES_ONIONS;
								else
									return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_CAPSICUM_OLIVES_ONIONS;
							}
						}
						break;
					}
					break;
				}
				break;
			} break;
		// Five entries leave out exactly one topping, and the five leaf cases below are the five
		// ways to do that. For example, [0,2,3,4,5] leaves out index 1 and gives the
		// _PEPPERONI_CAPSICUM_OLIVES_ONIONS pizza.
		case 5:
			switch(temp[0])
			{
			case 0:switch (temp [1]) {
					case 1:
						switch (temp [2]) {
						case 2:
							switch (temp [3]) {
							case 3:
								switch (temp [4]) {
								case 4:
									{
										if(SquarePizzaBool==true)
											return LevelManagerScript.Orders04.PIZZACHEESE_SAUCE_PEPPERONI_CAPSICUM_OLIVES;
										else
											return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_PEPPERONI_CAPSICUM_OLIVES;
									}
								case 5:
									{
										if(SquarePizzaBool==true)
											return LevelManagerScript.Orders04.PIZZACHEESE_SAUCE_PEPPERONI_CAPSICUM_ONIONS;
										else
											return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_PEPPERONI_CAPSICUM_ONIONS;
									}
								}
								break;
							case 4:switch (temp [4])
								{
								case 5:
									{
										if(SquarePizzaBool==true)
											return LevelManagerScript.Orders04.PIZZACHEESE_SAUCE_PEPPERONI_OLIVES_ONIONS;
										else
											return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_PEPPERONI_OLIVES_ONIONS;
									}
								}
								break;
							}
							break;
						case 3:
							switch (temp [3]) {
							case 4:switch (temp [4])
								{
								case 5:
									{
										if(SquarePizzaBool==true)
											return LevelManagerScript.Orders04.PIZZACHEESE_SAUCE_CAPSICUM_OLIVES_ONIONS;
										else
											return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_CAPSICUM_OLIVES_ONIONS;
									}
								}
								break;
							}
							break;
						}
						break;
					case 2:switch (temp [2]) {
					case 3:
						switch (temp [3]) {
						case 4:
							switch (temp [4]) {
							case 5:
								{
									if(SquarePizzaBool==true)
										return LevelManagerScript.Orders04.PIZZACHEESE_PEPPERONI_CAPSICUM_OLIVES_ONIONS;
									else
										return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_PEPPERONI_CAPSICUM_OLIVES_ONIONS;
								}
							}
							break;
						}
						break;
					}
					break;
				}
				break;
			} break;
		// Six entries must be exactly [0,1,2,3,4,5], the pizza with every topping. Any other
		// six-entry list breaks out to NONE.
		case 6:switch(temp [0]) {
			case 0: switch (temp [1]) {
				case 1: switch (temp [2]) {
					case 2:switch (temp [3]) {
						case 3:switch (temp [4]) {
							case 4:switch (temp [5]) {
								case 5:
									{
										if(SquarePizzaBool==true)
											return LevelManagerScript.Orders04.PIZZACHEESE_SAUCE_PEPPERONI_CAPSICUM_OLIVES_ONIONS;
										else
											return LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_PEPPERONI_CAPSICUM_OLIVES_ONIONS;
									}
								}
								break;
							}
							break;
						}
						break;
					}
					break;
				}
				break;
			}break;
		}
		// Reached by any unmatched or unordered sequence, by counts of 0 or more than 6, and by
		// every list that does not start with 0.
		return LevelManagerScript.Orders04.NONE;
	}
	//	8888 o 8888
	public static LevelManagerScript.Orders05 foodType05(List<int> temp)
	{
		// Maps arena-5 indices to Orders05 with the same layout as the arena-2 matcher. The base
		// is 0, 1 or 2 (caramel, cherry, dates), followed by ascending extras 3, 4 and 5
		// (chocolatecandy, syrub, cactuscandy). There are no drink cases here, so every list
		// outside this layout gives NONE.
		switch (temp.Count) {
		// A lone base index returns the plain dessert. A lone extra index is not a dish and breaks
		// out to NONE.
		case 1:switch (temp [0])
			{
			case 0:return LevelManagerScript.Orders05.CARAMEL;
			case 1:return LevelManagerScript.Orders05.CHERRY;
			case 2:return LevelManagerScript.Orders05.DATES;
			}break;
		// Two entries mean a base plus one extra: [2,5] gives DATES_CACTUSCANDY and [1,4] gives
		// CHERRY_SYRUB.
		case 2:switch (temp [0]) {
			case 0:
				switch (temp [1]) {
				case 3:return LevelManagerScript.Orders05.CARAMEL_CHOCOLATECANDY;
				case 4:return LevelManagerScript.Orders05.CARAMEL_SYRUB;
				case 5:return LevelManagerScript.Orders05.CARAMEL_CACTUSCANDY;
				} break;
			case 1:
				switch (temp [1]) {
				case 3:return LevelManagerScript.Orders05.CHERRY_CHOCOLATECANDY;
				case 4:return LevelManagerScript.Orders05.CHERRY_SYRUB;
				case 5:return LevelManagerScript.Orders05.CHERRY_CACTUSCANDY;
				}break;
			case 2:
				switch (temp [1]) {
				case 3:return LevelManagerScript.Orders05.DATES_CHOCOLATECANDY;
				case 4:return LevelManagerScript.Orders05.DATES_SYRUB;
				case 5:return LevelManagerScript.Orders05.DATES_CACTUSCANDY;
				} break;
			} break;
		// Three entries take two ascending extras. The pair (4,5) is named CACTUSCANDY_SYRUB, the
		// reverse of index order, so [0,4,5] gives CARAMEL_CACTUSCANDY_SYRUB.
		case 3:switch (temp [0]) {
			case 0:
				switch (temp [1]) {
				case 3:
					switch (temp [2]) {
					case 4:return LevelManagerScript.Orders05.CARAMEL_CHOCOLATECANDY_SYRUB;
					case 5:return LevelManagerScript.Orders05.CARAMEL_CHOCOLATECANDY_CACTUSCANDY;
					} break;
				case 4:
					switch (temp [2]) {
					case 5:return LevelManagerScript.Orders05.CARAMEL_CACTUSCANDY_SYRUB;
					} break;
				} break;
			case 1:switch (temp [1]) {
				case 3:
					switch (temp [2]) {
					case 4:return LevelManagerScript.Orders05.CHERRY_CHOCOLATECANDY_SYRUB;
					case 5:return LevelManagerScript.Orders05.CHERRY_CHOCOLATECANDY_CACTUSCANDY;
					} break;
				case 4:
					switch (temp [2]) {
					case 5:return LevelManagerScript.Orders05.CHERRY_CACTUSCANDY_SYRUB;
					} break;
				} break;
			case 2:switch (temp [1]) {
				case 3:
					switch (temp [2]) {
					case 4:return LevelManagerScript.Orders05.DATES_CHOCOLATECANDY_SYRUB;
					case 5:return LevelManagerScript.Orders05.DATES_CHOCOLATECANDY_CACTUSCANDY;
					} break;
				case 4:
					switch (temp [2]) {
					case 5:return LevelManagerScript.Orders05.DATES_CACTUSCANDY_SYRUB;
					} break;
				} break;
			} break;
		// With four entries only the base is read, and every such list returns that base's dish
		// with all three extras.
		case 4:switch (temp [0]) {
			case 0:return LevelManagerScript.Orders05.CARAMEL_CHOCOLATECANDY_CACTUSCANDY_SYRUB;
			case 1:return LevelManagerScript.Orders05.CHERRY_CHOCOLATECANDY_CACTUSCANDY_SYRUB;
			case 2:return LevelManagerScript.Orders05.DATES_CHOCOLATECANDY_CACTUSCANDY_SYRUB;
			} break;
		}
		// Reached by unmatched sequences, by counts of 0 or more than 4, and by lists whose first
		// entry is above 2.
		return LevelManagerScript.Orders05.NONE;
	}
	#endregion
	//	
	//		........................
	//		........................	 Gold Spent Methods
	//		........................
	//		........................
	//	


	#region GoldSpent

	//	[..]==[..]
	public static int currentGoldSpent01(LevelManagerScript.Orders01 orderNo)
	{

		// Prices an arena-1 order by its enum name. Each case checks its items one at a time. For
		// every item whose check returns true, it fetches that item's upgrade level, uses the
		// level to pick one entry of the item's pricePerPortion, and adds the parsed number. Item
		// numbers in a check are one higher than the foodNum passed to upgradeValue: check 3 pairs
		// with foodNum 2. Both shared fields are zeroed here so no total or level from an earlier
		// call carries over.
		upgrade = 0;
		totalcoinsSpent = 0;
		// Switching on ToString() ties each case to the exact spelling of an enum member, and a
		// name with no case goes to the final return 0. Labels such as COCONUT_WATER and CORN are
		// plain strings, so they match only if Orders01 has members spelt that way.
		switch(orderNo.ToString())
		{		
		// Worked example for BREAD_CHICKEN: if both checks pass, item 3's level is read from key
		// 1-FoodUpgrades-2 and item 5's from key 1-FoodUpgrades-4. With pricePerPortion "2,3,4,5"
		// at level 1 for the first and "6,7,8,9" at level 0 for the second, the order costs 3 + 6
		// = 9. A failing check adds nothing for its item.
		case "BREAD_CHICKEN":if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","2");
				// This order of steps is required. upgradeValue must run first because
				// gerStringValuesByParts takes its level from the shared upgrade field.
				// pricePerPortion is read straight after the check that just passed. int.Parse
				// throws FormatException if the chosen entry is empty or not a whole number.
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			return totalcoinsSpent;

		// Omelette dishes always charge items 2 and 4. Lettuce adds item 6 and tomato adds item 7,
		// and the lettuce-and-tomato dish charges all four items.
		case "BUN_OMELETTE":if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			return totalcoinsSpent;

		case "BUN_OMELETTE_LETTUCE":if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			return totalcoinsSpent;
		// The label is spelt BUN_OMELETTE_TAMOTO, the same spelling foodType01 returns for [0,2],
		// so the two methods match up only while both spellings agree.
		case "BUN_OMELETTE_TAMOTO":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			return totalcoinsSpent;

		// COCONUT_WATER charges a single item, 1 with foodNum 0. If its check fails, the order
		// costs 0.
		case "COCONUT_WATER":if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("1", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","0");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			return totalcoinsSpent;

		// The scallion dish charges items 3 and 5 like plain bread-and-chicken, plus item 8.
		case "BREAD_CHICKEN_SCALLION":if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("8", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","7");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			return totalcoinsSpent;

		case "BUN_OMELETTE_LETTUCE_TOMATO":if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			return totalcoinsSpent;

		// CORN is the other single-item case: item 9 with foodNum 8.
		case "CORN":if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("9", "1", "-FoodUpgrades-")) {			
				upgradeValue ("1","8");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,upgrade));
			}
			return totalcoinsSpent;
		}
		// Names with no case, NONE included, cost 0. totalcoinsSpent is still 0 at this point
		// because of the reset on entry.
		return 0;


	}

	//	
	//	(..)====(..)
	public static int currentGoldSpent02(LevelManagerScript.Orders02 orderNo)
	{

		// Prices an arena-2 order in the same way as the arena-1 method, with every check passing
		// arena "2". Each seafood dish charges its base item (2 for lobster, 5 for shrimps, 7 for
		// fish) and one item per extra (4 for lemon, 3 for celery, 6 for sauce). It also charges
		// item 7 of the -MalibuSeaKitchenUpgrades- group. The two drinks charge one item each.
		upgrade = 0;
		totalcoinsSpent = 0;
		switch (orderNo.ToString()) 
		{
		// upgradeValue only builds food-upgrade keys. So although this check is on the kitchen
		// group, its price is picked with the level stored under 2-MalibuSeaFoodUpgrades-6, the
		// same key the fish base item uses.
		case "LOBSTER":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			// Every seafood case ends with this kitchen check, so its price is part of each
			// lobster, shrimp and fish order whenever the check passes.
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		// Worked example for LOBSTER_LEMON with every check passing and every level at 0: the
		// total is the first price entry of food item 2, plus the first of food item 4, plus the
		// first of kitchen item 7.
		case "LOBSTER_LEMON":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "LOBSTER_CELERY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "LOBSTER_SAUCE":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		// Extras are charged in the order written in each case, not in index order. The total is a
		// plain sum, so that order does not change it; only which checks pass does.
		case "LOBSTER_LEMON_CELERY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "LOBSTER_LEMON_SAUCE":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "LOBSTER_CELERY_SAUCE":  
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "LOBSTER_CELERY_SAUCE_LEMON": 
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		// The shrimp cases mirror the lobster ones, with base item 5 (foodNum 4) in place of item
		// 2 and the same extra and kitchen items.
		case "SHRIMPS":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "SHRIMPS_LEMON":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "SHRIMPS_CELERY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "SHRIMPS_SAUCE":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "SHRIMPS_LEMON_CELERY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "SHRIMPS_LEMON_SAUCE":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "SHRIMPS_CELERY_SAUCE":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "SHRIMPS_CELERY_SAUCE_LEMON":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		// Fish uses item 7 of the food group as its base. A fish order therefore reads the level
		// at key 2-MalibuSeaFoodUpgrades-6 twice, once for the base and once for the kitchen item,
		// while checking two different groups.
		case "FISH":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "FISH_LEMON":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "FISH_CELERY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "FISH_SAUCE":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "FISH_LEMON_CELERY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "FISH_LEMON_SAUCE":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "FISH_CELERY_SAUCE":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "FISH_CELERY_SAUCE_LEMON":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "2", "-MalibuSeaKitchenUpgrades-")) {			
				upgradeValue ("2","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		//				Drinks
		case "JUICE":
			// JUICE charges only item 1 and ICECREAM only item 8 of the food group. Neither adds
			// the kitchen item the seafood dishes carry.
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("1", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","0");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "ICECREAM":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("8", "2", "-MalibuSeaFoodUpgrades-")) {			
				upgradeValue ("2","7");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		}
		// Unmatched names return 0 without running any check.
		return 0;
	}

	// 	tt	== tt
	public static int currentGoldSpent03(LevelManagerScript.Orders03 orderNo)
	{
		// Prices an arena-3 order from the -BakeryFoodUpgrades- group. Every cake charges item 3,
		// then its flavour item (4 butter, 6 vanilla, 8 chocolate), then one topping item if the
		// name has one (5 strawberries, 7 candy, 9 bonecandy). JUICE and DONUTS are single-item
		// cases.
		upgrade = 0;
		totalcoinsSpent = 0;
		switch (orderNo.ToString()) 
		{
		// A plain cake charges only the shared item 3 and its flavour item. Each topping case
		// below repeats these two checks and adds one more.
		case "CAKEBUTTER":

			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CAKEBUTTER_STRAWBERRIES":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CAKEBUTTER_CANDY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CAKEBUTTER_BONECANDY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("9", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","8");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CAKEVANILLA":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CAKEVANILLA_STRAWBERRIES":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		// Worked example for CAKEVANILLA_CANDY: items 3, 6 and 7 are checked, with levels read
		// from keys 3-BakeryFoodUpgrades-2, 3-BakeryFoodUpgrades-5 and 3-BakeryFoodUpgrades-6. If
		// levels 0, 1 and 4 come back, the third item adds 4, because level 4 returns its own
		// number instead of a price entry.
		case "CAKEVANILLA_CANDY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CAKEVANILLA_BONECANDY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("9", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","8");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CAKECHOCOLATE":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("8", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","7");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CAKECHOCOLATE_STRAWBERRIES":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("8", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","7");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CAKECHOCOLATE_CANDY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("8", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","7");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CAKECHOCOLATE_BONECANDY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("8", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","7");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("9", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","8");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		// The JUICE and DONUTS labels are plain strings. They apply only if Orders03 has members
		// spelt that way, and foodType03 never returns either name.
		case "JUICE":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("1", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","0");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "DONUTS":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "3", "-BakeryFoodUpgrades-")) {			
				upgradeValue ("3","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		}
		// Any other name, NONE included, costs 0.
		return 0;
	}


	//	[..]==[..]
	public static int currentGoldSpent04(LevelManagerScript.Orders04 orderNo)
	{
		// Prices an arena-4 order from the -PizzaFoodUpgrades- group. JUICE and POTATO are handled
		// by name. Every other name, NONE included, is split on underscores and charged as a
		// pizza: the base piece picks the round base (item 8) or the square base (item 3), item 4
		// is always charged, and each later piece adds its topping item. Unlike the other gold
		// methods, this one has no return-0 path for unknown names.
		upgrade = 0;
		totalcoinsSpent = 0;
		switch(orderNo.ToString())
		{
		// Single-item drink case: item 1 with foodNum 0.
		case "JUICE":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("1", "4", "-PizzaFoodUpgrades-")) {				
				upgradeValue ("4","0");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		// POTATO charges item 2 alone. foodType04 never returns this name.
		case "POTATO":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "4", "-PizzaFoodUpgrades-")) {				
				upgradeValue ("4","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		}

		orderList03 = null;
		// Splitting the enum name turns ROUNDPIZZACHEESE_SAUCE_OLIVES into [ROUNDPIZZACHEESE,
		// SAUCE, OLIVES]. Piece 0 is the base and the rest are toppings, so one loop prices all 64
		// pizza names without a case for each.
		orderList03 = orderNo.ToString ().Split('_');

		// Only the base piece is tested for ROUND. Square names start with PIZZACHEESE and take
		// the else branch. NONE, and any other name that is not round, also lands there and is
		// charged items 3 and 4.
		if (orderList03 [0].Contains ("ROUND")) {
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("8", "4", "-PizzaFoodUpgrades-")) {				
				upgradeValue ("4","7");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
		} else {			
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "4", "-PizzaFoodUpgrades-")) {				
				upgradeValue ("4","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
		}
		// Item 4 is charged for every pizza shape after the base item, so a plain cheese pizza
		// costs two items.
		if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "4", "-PizzaFoodUpgrades-")) {			
			upgradeValue ("4","3");
			totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
		}

		// Starting at 1 skips the base piece. Pieces with no case are ignored. A name that
		// repeated a topping would be charged once per repeat. Example: the three-piece name above
		// adds items 8, 4, 7 and 9 when all checks pass.
		for (int i = 1; i < orderList03.Length; i++) {
			switch (orderList03 [i]) {
			case "SAUCE":
				if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "4", "-PizzaFoodUpgrades-")) {					
					upgradeValue ("4","6");
					totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
				}
				break;
			case "PEPPERONI":
				if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "4", "-PizzaFoodUpgrades-")) {					
					upgradeValue ("4","4");
					totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
				}
				break;
			case "CAPSICUM":
				// CAPSICUM uses item 10 with foodNum 9, the only two-digit item number in these
				// gold methods.
				if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("10", "4", "-PizzaFoodUpgrades-")) {					
					upgradeValue ("4","9");
					totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
				}
				break;
			case "OLIVES":
				if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("9", "4", "-PizzaFoodUpgrades-")) {					
					upgradeValue ("4","8");
					totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
				}
				break;
			case "ONIONS":
				if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "4", "-PizzaFoodUpgrades-")) {					
					upgradeValue ("4","5");
					totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
				}
				break;
			}
		}
		// The sum of the base item, item 4 and every charged topping. This is reached for any name
		// that is not JUICE or POTATO.
		return totalcoinsSpent;
	}

	//	8888 o 8888
	public static int currentGoldSpent05(LevelManagerScript.Orders05 orderNo)
	{
		// Prices an arena-5 order from the -IceCreamFoodUpgrades- group. Every flavour charges
		// item 3 plus its own item (2 caramel, 6 cherry, 8 dates). Each extra in the name adds one
		// item (5 chocolatecandy, 7 cactuscandy, 4 syrub). ICETEA and CAMELMILK are single-item
		// cases.
		upgrade = 0;
		totalcoinsSpent = 0;
		switch (orderNo.ToString()) 
		{
		// CARAMEL checks item 2 before item 3, while every other caramel case checks item 3 first.
		// The sum is the same either way, because each step adds to the total on its own.
		case "CARAMEL": 
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CARAMEL_CHOCOLATECANDY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CARAMEL_CACTUSCANDY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CARAMEL_SYRUB":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		// Worked example for CARAMEL_CHOCOLATECANDY_CACTUSCANDY: items 3, 2, 5 and 7 are checked,
		// with levels read from keys 5-IceCreamFoodUpgrades-2, -1, -4 and -6 in that order.
		case "CARAMEL_CHOCOLATECANDY_CACTUSCANDY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CARAMEL_CHOCOLATECANDY_SYRUB":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CARAMEL_CACTUSCANDY_SYRUB":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CARAMEL_CHOCOLATECANDY_CACTUSCANDY_SYRUB":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("2", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","1");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		// The cherry cases repeat the caramel pattern with item 6 (foodNum 5) in place of item 2.
		case "CHERRY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CHERRY_CHOCOLATECANDY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CHERRY_CACTUSCANDY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CHERRY_SYRUB":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CHERRY_CHOCOLATECANDY_CACTUSCANDY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CHERRY_CHOCOLATECANDY_SYRUB":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CHERRY_CACTUSCANDY_SYRUB":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CHERRY_CHOCOLATECANDY_CACTUSCANDY_SYRUB":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("6", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","5");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		// The dates cases use item 8 (foodNum 7) as the flavour item, alongside the shared item 3
		// and the same extras as the other flavours.
		case "DATES":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("8", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","7");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "DATES_CHOCOLATECANDY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("8", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","7");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "DATES_CACTUSCANDY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("8", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","7");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "DATES_SYRUB":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("8", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","7");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "DATES_CHOCOLATECANDY_CACTUSCANDY":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("8", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","7");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "DATES_CHOCOLATECANDY_SYRUB":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("8", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","7");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "DATES_CACTUSCANDY_SYRUB":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("8", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","7");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "DATES_CHOCOLATECANDY_CACTUSCANDY_SYRUB":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("3", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","2");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("8", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","7");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("5", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","4");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("7", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","6");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("4", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","3");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		//				Drinks
		case "ICETEA":
			// ICETEA charges item 1 and CAMELMILK charges item 9. foodType05 never returns either
			// name.
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("1", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","0");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		case "CAMELMILK":
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades ("9", "5", "-IceCreamFoodUpgrades-")) {			
				upgradeValue ("5","8");
				totalcoinsSpent+= int.Parse (gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, upgrade));
			}
			return totalcoinsSpent;
		}
		// Any other name, NONE included, costs 0.
		return 0;
	}
	#endregion




	#region LevelNumber


	/// <summary>
	/// Levels the number.
	/// </summary>
	/// <returns>The number.</returns>
	private static int levelNum()
	{		
		// Buckets LevelHitNumber into the three bands used in the tip keys: up to 15 gives 0,
		// above 15 up to 30 gives 1, anything higher gives 2. Example: 22 gives 1, so
		// getBonusArena01 reads key 1-Arena01-1. Zero and negative values fall in band 0.
		if (DynamicUIScript.instance.LevelHitNumber <= 15)
			LevelNumber = 0;
		else if (DynamicUIScript.instance.LevelHitNumber > 15 && DynamicUIScript.instance.LevelHitNumber <= 30)
			LevelNumber = 1;
		else
			LevelNumber = 2;
		return LevelNumber;
	}


	#endregion

	//	
	//		........................
	//		........................	 Bonus Methods
	//		........................
	//		........................
	//	


	#region Bonus

	public static float getBonusArena01(float WaitingTime, LevelManagerScript.Orders01 orderNo)
	{
		// Both values are ints read from GlobalDataHandler. TipTime moves every waiting-time
		// threshold later, and TipAmount is added to every non-zero tier.
		int TipTime,TipAmount;
		// Both lookups build the same key from the level band, such as 1-Arena01-0 for band 0.
		// levelNum runs once for each lookup.
		TipTime = GlobalDataHandler.instance.setLevelDynamicTipTimeDataStatus ("1-Arena01-" + levelNum ().ToString (), false);
		TipAmount = GlobalDataHandler.instance.setLevelDynamicTipAmountDataStatus ("1-Arena01-" + levelNum ().ToString (),false);
		// Resetting first means the method returns 0, not the previous order's tip, when no branch
		// below matches.
		Bonus = 0;


		// The enum's underlying number, not its name, selects the reduced tier, and only value 5
		// is singled out.
		int order =(int)orderNo;
		// Example with TipTime 2 and TipAmount 1: WaitingTime 7 is below 8, so the bonus is 7, or
		// 6 for value 5. WaitingTime 9 fails this test and passes the next one, since 9 is above 8
		// and below 12, giving 5, or 4 for value 5.
		if (WaitingTime < 6f + TipTime) {
			if (order == 5)
				Bonus = 5 + TipAmount;
			else
				Bonus = 6 + TipAmount;
			return Bonus;		
		}
		else if (WaitingTime > 6f + TipTime && WaitingTime < 10f + TipTime) {
			if(order==5)
				Bonus = 3 + TipAmount;
			else
				Bonus = 4 + TipAmount;
			return Bonus;
		}
		else if (WaitingTime > 10f + TipTime && WaitingTime < 20f + TipTime) {
			if (order == 5)
				Bonus = 2 + TipAmount;
			else
				Bonus = 3 + TipAmount;
			return Bonus;
		}
		else if (WaitingTime > 20f + TipTime) 
		{
			// Past 20 plus the tip time there is no tip, and TipAmount is not added.
			Bonus = 0;
			return Bonus;
		}
		// Reached only when WaitingTime equals a threshold exactly, such as 6 + TipTime, or is
		// NaN. Every comparison above is strict, so those values get 0.
		return Bonus;
	}

	//	
	//	getBonusArena02 for arena 2   6,10,20
	//	

	public static float getBonusArena02(float WaitingTime, LevelManagerScript.Orders02 orderNo)
	{
		// Uses the same tier table as arena 1 but with TipTime and TipAmount fixed at 0. Nothing
		// is read from GlobalDataHandler, and the thresholds are exactly 6, 10 and 20.
		int TipTime=0,TipAmount=0;
		Bonus = 0;

		int order = (int)orderNo;
		// Example: WaitingTime 12 misses this test and the next, then passes the 10-to-20 test and
		// gives 3, or 2 when the Orders02 value is 5.
		if (WaitingTime < 6f + TipTime) {
			if (order == 5)
				Bonus = 5 + TipAmount;
			else
				Bonus = 6 + TipAmount;
			return Bonus;		
		}
		else if (WaitingTime > 6f + TipTime && WaitingTime < 10f + TipTime) {
			if(order==5)
				Bonus = 3 + TipAmount;
			else
				Bonus = 4 + TipAmount;
			return Bonus;		
		}
		else if (WaitingTime > 10f + TipTime && WaitingTime < 20f + TipTime) {
			if (order == 5)
				Bonus = 2 + TipAmount;
			else
				Bonus = 3 + TipAmount;
			return Bonus;		
		}
		else if (WaitingTime > 20f + TipTime) 
		{
			Bonus = 0;
			return Bonus;		
		}
		// A waiting time of exactly 6, 10 or 20, or NaN, reaches this line and returns 0.
		return Bonus;
	}
	//	
	//	getBonusArena03 for arena 3   6,10,20
	//	
	public static float getBonusArena03(float WaitingTime, LevelManagerScript.Orders03 orderNo)
	{
		// Applies the same fixed table to Orders03 values: 6, 4, 3 or 0, one less for underlying
		// value 5. Example: WaitingTime 3 gives 6.
		int TipTime=0,TipAmount=0;
		Bonus = 0;

		int order = (int)orderNo;
		if (WaitingTime < 6f + TipTime) {
			if (order == 5)
				Bonus = 5 + TipAmount;
			else
				Bonus = 6 + TipAmount;
			return Bonus;		
		}
		else if (WaitingTime > 6f + TipTime && WaitingTime < 10f + TipTime) {
			if(order==5)
				Bonus = 3 + TipAmount;
			else
				Bonus = 4 + TipAmount;
			return Bonus;		
		}
		else if (WaitingTime > 10f + TipTime && WaitingTime < 20f + TipTime) {
			if (order == 5)
				Bonus = 2 + TipAmount;
			else
				Bonus = 3 + TipAmount;
			return Bonus;		
		}
		else if (WaitingTime > 20f + TipTime) 
		{
			Bonus = 0;
			return Bonus;		
		}
		return Bonus;
	}
	//	
	//	getBonusArena04 for arena 04    6,10,20
	//	

	public static float getBonusArena04(float WaitingTime, LevelManagerScript.Orders04 orderNo)
	{
		// Applies the fixed table to arena 4, where Orders04 value 5 gets the reduced amounts.
		// Example: WaitingTime 25 passes only the last test and gives 0.
		int TipTime=0,TipAmount=0;
		Bonus = 0;

		int order = (int)orderNo;
		if (WaitingTime < 6f + TipTime) {
			if (order == 5)
				Bonus = 5 + TipAmount;
			else
				Bonus = 6 + TipAmount;
			return Bonus;		
		}
		else if (WaitingTime > 6f + TipTime && WaitingTime < 10f + TipTime) {
			if(order==5)
				Bonus = 3 + TipAmount;
			else
				Bonus = 4 + TipAmount;
			return Bonus;		
		}
		else if (WaitingTime > 10f + TipTime && WaitingTime < 20f + TipTime) {
			if (order == 5)
				Bonus = 2 + TipAmount;
			else
				Bonus = 3 + TipAmount;
			return Bonus;		
		}
		else if (WaitingTime > 20f + TipTime) 
		{
			Bonus = 0;
			return Bonus;		
		}
		return Bonus;
	}
	//	
	//	getBonusArena05 for arena 05  6,10,20
	//	
	public static float getBonusArena05(float WaitingTime, LevelManagerScript.Orders05 orderNo)
	{
		// Applies the fixed table to arena 5. Example: WaitingTime 8 with Orders05 value 5 falls
		// in the 6-to-10 tier and gives 3.
		int TipTime=0,TipAmount=0;
		Bonus = 0;

		int order = (int)orderNo;
		if (WaitingTime < 6f + TipTime) {
			if (order == 5)
				Bonus = 5 + TipAmount;
			else
				Bonus = 6 + TipAmount;
			return Bonus;		
		}
		else if (WaitingTime > 6f + TipTime && WaitingTime < 10f + TipTime) {
			if(order==5)
				Bonus = 3 + TipAmount;
			else
				Bonus = 4 + TipAmount;
			return Bonus;
		}
		else if (WaitingTime > 10f + TipTime && WaitingTime < 20f + TipTime) {
			if (order == 5)
				Bonus = 2 + TipAmount;
			else
				Bonus = 3 + TipAmount;
			return Bonus;		
		}
		else if (WaitingTime > 20f + TipTime) 
		{
			Bonus = 0;
			return Bonus;		
		}
		return Bonus;
	}
	#endregion

	#region XPArena
	/// <summary>
	/// Awards 1 XP for Orders01 underlying values 5 and 8 and 2 XP for every other value, NONE
	/// included. The result is stored in Xp before being returned as a float.
	/// </summary>
	public static float getXpArena01(LevelManagerScript.Orders01 orderNo)
	{

		Xp = 0;
		switch ((int)orderNo) {
		case 5:  
			Xp = 1;
			return Xp; 
		case 8:  
			Xp = 1;
			return Xp; 
		default: 
			Xp = 2; 
			return Xp; 
		}
	}
	/// <summary>
	/// Arena 2 gives 1 XP for underlying values 25 and 26 and 2 XP for every other value.
	/// </summary>
	public static float getXpArena02(LevelManagerScript.Orders02 orderNo)
	{
		Xp= 0;
		switch ((int)orderNo) {
		case 25:  
			Xp = 1;
			return Xp; 
		case 26:  
			Xp = 1;
			return Xp; 
		default: 
			Xp = 2; 
			return Xp; 
		}
	}
	/// <summary>
	/// Arena 3 gives 1 XP only for underlying values 13 and 14, and 2 XP for the rest.
	/// </summary>
	public static float getXpArena03(LevelManagerScript.Orders03 orderNo)
	{

		Xp= 0;
		switch ((int)orderNo) {
		case 13:  
			Xp = 1;
			return Xp; 
		case 14:  
			Xp = 1;
			return Xp; 
		default: Xp = 2; return Xp; 
		}
	}
	/// <summary>
	/// Arena 4 gives 1 XP only for underlying values 65 and 66. Every other pizza value, round or
	/// square, gets 2 XP.
	/// </summary>
	public static float getXpArena04(LevelManagerScript.Orders04 orderNo)
	{

		Xp = 0;
		switch ((int)orderNo) {
		case 65:  
			Xp = 1;
			return Xp; 
		case 66:  
			Xp = 1;
			return Xp; 
		default: 
			Xp = 2; 
			return Xp; 
		}
	}
	/// <summary>
	/// Arena 5 gives 1 XP for underlying values 25 and 26, as arena 2 does, and 2 XP otherwise.
	/// </summary>
	public static float getXpArena05(LevelManagerScript.Orders05 orderNo)
	{
		Xp = 0;
		switch ((int)orderNo) {
		case 25:  
			Xp = 1;
			return Xp; 
		case 26:  
			Xp = 1;
			return Xp; 
		default: 
			Xp = 2; 
			return Xp; 
		}
	}
	#endregion

	#region WaitTime

	/// <summary>
	/// Assigns -6 over the argument before returning it, so the result is -6 for every input. The
	/// float is passed by value, so the caller's variable is unchanged.
	/// </summary>
	public static float getWaitTimeArena01(float WaitingTime)
	{
		WaitingTime = -6f;
		return WaitingTime;
	}
	/// <summary>
	/// Returns -6 whatever is passed, just as the arena-1 version does.
	/// </summary>
	public static float getWaitTimeArena02(float WaitingTime)
	{
		WaitingTime = -6f;
		return WaitingTime;
	}
	/// <summary>
	/// Returns -6 for every input.
	/// </summary>
	public static float getWaitTimeArena03(float WaitingTime)
	{
		WaitingTime = -6f;
		return WaitingTime;
	}
	/// <summary>
	/// Returns -6 for every input.
	/// </summary>
	public static float getWaitTimeArena04(float WaitingTime)
	{
		WaitingTime = -6f;
		return WaitingTime;
	}
	/// <summary>
	/// Returns -6 for every input.
	/// </summary>
	public static float getWaitTimeArena05(float WaitingTime)
	{
		WaitingTime = -6f;
		return WaitingTime;
	}

	#endregion

	//	
	//	upgradeValue used to get  the status of upgrades for the given arena and food
	//	It returns an interger value
	//	
	public static int upgradeValue(string arenaNum,string foodNum)
	{
		// Builds the key from arenaNum, the arena's group name and foodNum, then stores the int
		// GlobalDataHandler returns for that key in the shared upgrade field and returns it.
		// Example: ("3","5") reads key 3-BakeryFoodUpgrades-5. An arena string outside "1" to "5"
		// matches no case, so upgrade keeps its previous value and that value is returned.
		switch (arenaNum) {
		// Each call passes the key with 0 and false. The group names here match the ones the gold
		// methods pass to their checks, except for the arena-2 kitchen group, which has no case.
		case "1":upgrade=GlobalDataHandler.instance.setUpgradeStatus(arenaNum +"-FoodUpgrades-" + foodNum, 0, false);break;
		case "2":upgrade=GlobalDataHandler.instance.setUpgradeStatus(arenaNum +"-MalibuSeaFoodUpgrades-" + foodNum, 0, false);break;
		case "3":upgrade=GlobalDataHandler.instance.setUpgradeStatus(arenaNum +"-BakeryFoodUpgrades-" + foodNum, 0, false);break;
		case "4":upgrade=GlobalDataHandler.instance.setUpgradeStatus(arenaNum +"-PizzaFoodUpgrades-" + foodNum, 0, false);break;
		case "5":upgrade=GlobalDataHandler.instance.setUpgradeStatus(arenaNum +"-IceCreamFoodUpgrades-" + foodNum, 0, false);break;
		}
		// The gold methods ignore this return value and read the upgrade field instead, so the
		// result reaches them only through the field.
		return upgrade;
	}
	//	
	//	gerStringValuesByParts method is to split the stirng into parts based on (,) and returns the unclockedlevel string value 
	//	
	public static string gerStringValuesByParts(string val,int upgradeNum)
	{
		// Levels 0–3 index into the comma-separated price list. Level 4 and above skip the list
		// and return the level number itself as text. A list with fewer than level + 1 entries
		// throws IndexOutOfRangeException, and a null list throws on Split.
		if (upgradeNum < 4) {
			if (parts != null)
				parts = null;
			// The string is split on every comma without trimming, so "5, 8" yields " 8" at index
			// 1. int.Parse in the callers accepts surrounding whitespace but rejects the empty
			// entries that ",," produces.
			parts= val.Split(',');
			for(int i=0;i<upgradeNum;i++)
			{
				if (parts [i] == "0")
					break;
			}
			// Example: val "10,12,15,20" with level 2 returns "15", and with level 3 returns "20".
			return parts [upgradeNum];
		}
		else
			return upgradeNum.ToString ();
	}
}
