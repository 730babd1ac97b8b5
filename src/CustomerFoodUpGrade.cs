/*
 * Sets a customer order item's sprite from the current upgrade level when the object starts. The
 * outer switch picks an arena manager by DynamicUIScript.instance.ArenaNum, "1" to "5". The inner
 * switch matches the game object's exact name to choose one of that manager's sprite arrays,
 * indexed by a matching upgrade counter. An arena or name with no case leaves the sprite as set in
 * the scene. The lookup runs once, so an upgrade made later does not change an item already
 * showing.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomerFoodUpGrade : MonoBehaviour {
	/// <summary>
	/// Renderer whose sprite is replaced; it must be assigned in the inspector before Start runs.
	/// </summary>
	public SpriteRenderer myRendrer;
	void Start () {
		// ArenaNum is compared as a string, so a value such as "01" matches no case and the sprite
		// stays unchanged.
		switch (DynamicUIScript.instance.ArenaNum) {
		case "1":
			// Matching uses the exact object name, including case and spaces, so a renamed object
			// no longer gets its sprite set.
			switch (this.gameObject.name) {
			case "CustomerChicken":
				// Each array is indexed directly by the upgrade counter: with
				// customerChickenUpgrade at 2 the third CustomerChicken sprite is used, and a
				// counter at or beyond the array length throws IndexOutOfRangeException.
				myRendrer.sprite = Arena01GameManager.instance.CustomerChicken [Arena01GameManager.instance.customerChickenUpgrade];
			break;
			case "Bread":
				myRendrer.sprite = Arena01GameManager.instance.CustomerBread [Arena01GameManager.instance.CustomerBreadUpgrade];
			break;
			case "Scallion":
				myRendrer.sprite = Arena01GameManager.instance.CustomerScallion [Arena01GameManager.instance.customerScallionupgrade];
			break;
			case "CustomerOmelette":
				myRendrer.sprite = Arena01GameManager.instance.CustomerOmelette [Arena01GameManager.instance.customerOmeletteupgrade];
			break;
			case"Lettuce":
				myRendrer.sprite = Arena01GameManager.instance.CustomerLettuce [Arena01GameManager.instance.customerLettuceUpgrade];
			break;
			case"Tomato":
				myRendrer.sprite = Arena01GameManager.instance.CustomerTomato [Arena01GameManager.instance.customerTomatoupgrade];
			break;
			case"Bun":
				myRendrer.sprite = Arena01GameManager.instance.CustomerBun [Arena01GameManager.instance.CustomerBunUpgrade];
			break;
			case"CustomerCorn":
				myRendrer.sprite = Arena01GameManager.instance.CustomerCorn [Arena01GameManager.instance.customerCornUpgrade];
			break;
			case"CustomerDrink":
				myRendrer.sprite = Arena01GameManager.instance.CustomerDrinkCups [Arena01GameManager.instance.customerDrinkcupUpgrade];
			break;
			case"Berry":
				myRendrer.sprite = Arena01GameManager.instance.ExtraFoodBerryCustomerSprite [Arena01GameManager.instance.CustomerExtraFood];
			break;
			}
		break;
		// Arena 2 reads Arena02GameManager.instance, which must already be set when this Start
		// runs.
		case "2":
			switch (this.gameObject.name) {
				case "CustomerDrink":
					myRendrer.sprite = Arena02GameManager.instance.CustomerDrinkCups [Arena02GameManager.instance.customerDrinkcupUpgrade];
				break;
				case "CustomerFish":
					myRendrer.sprite = Arena02GameManager.instance.CustomerFish [Arena02GameManager.instance.customerFishUpgrade];
				break;
				case "Celery":
					myRendrer.sprite = Arena02GameManager.instance.CustomerCelery [Arena02GameManager.instance.customerCeleryUpgrade];
				break;
				case "Lemon":
					myRendrer.sprite = Arena02GameManager.instance.CustomerLemon [Arena02GameManager.instance.customerLemonupgrade];
				break;
				case "Sauce":
					myRendrer.sprite = Arena02GameManager.instance.Customersauce [Arena02GameManager.instance.customerSauceupgrade];
				break;
				case "Plate":
					myRendrer.sprite = Arena02GameManager.instance.CustomerPlate [Arena02GameManager.instance.customerPlateUpgrade];
				break;
				case "CustomerLobster":
					myRendrer.sprite = Arena02GameManager.instance.CustomerLobster [Arena02GameManager.instance.customerLobsterupgrade];
				break;
				case "CustomerShrimps":
					myRendrer.sprite = Arena02GameManager.instance.Customershrimps [Arena02GameManager.instance.customershrimpsUpgrade];
				break;
				// The ice cream object reads CustomerIceCreamCup with the cup counter, while the
				// machine object below reads the CustomerIceCream array with the machine counter.
				case "CustomerIceCream":
					myRendrer.sprite = Arena02GameManager.instance.CustomerIceCreamCup [Arena02GameManager.instance.customerIceCreamCupUpgrade];
				break;
				case "CustomerIceCreamMachine":
					myRendrer.sprite = Arena02GameManager.instance.CustomerIceCream [Arena02GameManager.instance.customerIceCreamMachineUpgrade];
				break;
				case "Cookies":
					myRendrer.sprite = Arena02GameManager.instance.ExtraFoodBerryCustomerSprite [Arena02GameManager.instance.CustomerExtraFood];
				break;
				}
		break;
		case "3":
			switch (this.gameObject.name) {
			// The name CustomerDrink maps to a different array in each arena: drink cups in arenas
			// 1 and 2, espresso cups here, juice cups in 4 and iced tea cups in 5.
			case "CustomerDrink":
				myRendrer.sprite = Arena03GameManager.instance.CustomerEspressoCupsSprite [Arena03GameManager.instance.customerDrinkcupUpgrade];
			break;
			case "CustomerDoNut":
				myRendrer.sprite = Arena03GameManager.instance.CustomeDoughNutSprite [Arena03GameManager.instance.customerDoughnutUpgrade];
			break;
			// All three cakes share customerCakeupgrade, so one level picks the same index in the
			// butter, vanilla and chocolate arrays.
			case "CustomerButterCake":
				myRendrer.sprite = Arena03GameManager.instance.CustomerButterCakeSprite [Arena03GameManager.instance.customerCakeupgrade];
			break;
			case "CustomerVanillaCake":
				myRendrer.sprite = Arena03GameManager.instance.CustomerVanillaCakeSprite [Arena03GameManager.instance.customerCakeupgrade];
			break;
			case "CustomerChocolateCake":
				myRendrer.sprite = Arena03GameManager.instance.CustomerChocolateCakeSprite [Arena03GameManager.instance.customerCakeupgrade];
			break;
			case "ToppingsStrawBerries":
				myRendrer.sprite = Arena03GameManager.instance.CustomerStrawBerriesSprite [Arena03GameManager.instance.customerStrawBerriesupgrade];
			break;
			case "ToppingsCandy":
				myRendrer.sprite = Arena03GameManager.instance.CustomerCandySprite [Arena03GameManager.instance.customerCandyugrade];
			break;
			case "ToppingsBoneCandy":
				myRendrer.sprite = Arena03GameManager.instance.CustomerBoneCandySprite [Arena03GameManager.instance.customerBoneCandyupgrade];
			break;
			case "Pop Corn":
				myRendrer.sprite = Arena03GameManager.instance.ExtraFoodBerryCustomerSprite [Arena03GameManager.instance.CustomerExtraFood];
			break;
			}
		break;
		case "4":
			switch (this.gameObject.name) {
			case "CustomerDrink":
				myRendrer.sprite = Arena04GameManager.instance.CustomerJuiceCupsSprite [Arena04GameManager.instance.customerDrinkcupUpgrade];
			break;
			case "CustomerPotato":
				myRendrer.sprite = Arena04GameManager.instance.CustomerPotatoSprite [Arena04GameManager.instance.customerPotatoUpgrade];
			break;
			// Square and round pizzas keep separate crust counters,
			// customerSquarePizzaCrustUpgrade here and customerRoundPizzaCrustUpgrade below.
			case "CustomerPizzaBase":
				myRendrer.sprite = Arena04GameManager.instance.CustomerSquarePizzaSprite [Arena04GameManager.instance.customerSquarePizzaCrustUpgrade];
			break;
			case "CustomerCheese":
				myRendrer.sprite = Arena04GameManager.instance.CustomerSquareCheeseSprite [Arena04GameManager.instance.customerCheeseUpgrade];
			break;
			case "CustomerSauce":
				myRendrer.sprite = Arena04GameManager.instance.CustomerSquareSauceSprite [Arena04GameManager.instance.customerSauceUpgrade];
			break;
			case "CustomerPepperoni":
				myRendrer.sprite = Arena04GameManager.instance.CustomerSquarePepperoniSprite [Arena04GameManager.instance.customerPepperoniUpgrade];
			break;
			case "CustomerCapsicum":
				myRendrer.sprite = Arena04GameManager.instance.CustomerSquareCapsicumSprite [Arena04GameManager.instance.customerCapsicumUpgrade];
			break;
			case "CustomerOlives":
				myRendrer.sprite = Arena04GameManager.instance.CustomerSquareOlivesSprite [Arena04GameManager.instance.customerOlivesUpgrade];
			break;
			case "CustomerOnions":
				myRendrer.sprite = Arena04GameManager.instance.CustomerSquareOnionsSprite [Arena04GameManager.instance.customerOnionsUpgrade];
			break;

			//round

			case "CustomerRoundPizzaBase":
				myRendrer.sprite = Arena04GameManager.instance.CustomerRoundPizzaSprite [Arena04GameManager.instance.customerRoundPizzaCrustUpgrade];
				break;
			// Each topping shares one counter across both shapes: with customerCheeseUpgrade at 1,
			// index 1 is used in both CustomerSquareCheeseSprite and CustomerRoundCheeseSprite.
			case "CustomerRoundCheese":
				myRendrer.sprite = Arena04GameManager.instance.CustomerRoundCheeseSprite [Arena04GameManager.instance.customerCheeseUpgrade];
			break;
			case "CustomerRoundSauce":
				myRendrer.sprite = Arena04GameManager.instance.CustomerRoundSauceSprite [Arena04GameManager.instance.customerSauceUpgrade];
			break;
			case "CustomerRoundPepperoni":
				myRendrer.sprite = Arena04GameManager.instance.CustomerRoundPepperoniSprite [Arena04GameManager.instance.customerPepperoniUpgrade];
			break;
			case "CustomerRoundCapsicum":
				myRendrer.sprite = Arena04GameManager.instance.CustomerRoundCapsicumSprite [Arena04GameManager.instance.customerCapsicumUpgrade];
			break;
			case "CustomerRoundOlives":
				myRendrer.sprite = Arena04GameManager.instance.CustomerRoundOlivesSprite [Arena04GameManager.instance.customerOlivesUpgrade];
			break;
			case "CustomerRoundOnions":
				myRendrer.sprite = Arena04GameManager.instance.CustomerRoundOnionsSprite [Arena04GameManager.instance.customerOnionsUpgrade];
				break;
			//ExtraFOod
			case"Cup Cake":
				myRendrer.sprite = Arena04GameManager.instance.ExtraFoodBerryCustomerSprite [Arena04GameManager.instance.CustomerExtraFood];
			break;
			}
		break;
		case "5":
			switch (this.gameObject.name) {
			// Arena 5 reads Arena05GameManager, with the drink indexed by the iced tea cup
			// counter.
			case "CustomerDrink":
				myRendrer.sprite = Arena05GameManager.instance.CustomerIceTeaCups [Arena05GameManager.instance.customerIceTeacupUpgrade];
			break;
			case "CustomerCaramelIceCream":
				myRendrer.sprite = Arena05GameManager.instance.CustomerCaramelIceCream [Arena05GameManager.instance.customerCaramelIceCreamupgrade];
			break;
			case "CactusCandy":
				myRendrer.sprite = Arena05GameManager.instance.CustomerCactusCandy [Arena05GameManager.instance.customerCactusCandyupgrade];
			break;
			case "ChocolateCandy":
				myRendrer.sprite = Arena05GameManager.instance.CustomerChocolateCandy [Arena05GameManager.instance.customerChocolateCandyupgrade];
			break;
			case "Syrub":
				myRendrer.sprite = Arena05GameManager.instance.CustomerSyrub [Arena05GameManager.instance.customerSyrubupgrade];
			break;
			// Plate also appears in arena 2, but each arena reads the array and counter of its own
			// manager.
			case "Plate":
				myRendrer.sprite = Arena05GameManager.instance.CustomerPlate [Arena05GameManager.instance.customerPlateUpgrade];
			break;
			case "CustomerCherryIceCream":
				myRendrer.sprite = Arena05GameManager.instance.CustomerCherryIceCream [Arena05GameManager.instance.customerCherryIceCreamupgrade];
			break;
			case "CustomerDatesIceCream":
				myRendrer.sprite = Arena05GameManager.instance.CustomerDatesIceCream [Arena05GameManager.instance.customerDatesIceCreamupgrade];
			break;
			case "CustomerCamelMilk":
				myRendrer.sprite = Arena05GameManager.instance.CustomerCamelMilk [Arena05GameManager.instance.customerCamelMilkpgrade];
			break;
			case "Moon Cake":
				myRendrer.sprite = Arena05GameManager.instance.ExtraFoodBerryCustomerSprite [Arena05GameManager.instance.CustomerExtraFood];
			break;
			}
		break;
		}

	}
}
