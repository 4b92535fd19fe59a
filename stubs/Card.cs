// Stand-in for the card-drawing asset that the double-up game deals into. Nothing is drawn: the card
// keeps the definition it was dealt.
using UnityEngine;

public class CardDefinition {
	public string Text;
	public int Pattern;
	public string Symbol;
	public string Image;
}

public class Card : MonoBehaviour {
	public CardDefinition Definition = new CardDefinition();

	private static Card _instance = null;
	public static Card Instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType(typeof(Card)) as Card;
			}
			return _instance;
		}
	}
}
