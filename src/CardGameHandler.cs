/*
 * Runs a double-or-nothing card round after a slot win. The carried value is read from PlayerPrefs
 * and a random hidden card is dealt. Tapping a colour pays double and tapping a suit pays four
 * times. Touches in Update are raycast to find the tapped button, which plays a scale tween and
 * then calls the method named after its FunctionType. Flipping the card settles the round: a win
 * stores the new value and reloads the scene, a loss sets it to zero, and BUTake moves the value
 * into the coin total.
 */
using UnityEngine;
using System.Collections;

public class CardGameHandler : MonoBehaviour
{
	
	[SerializeField] private GameObject cardObject;
	[SerializeField] private SpriteRenderer WLObject;
	[SerializeField] private ButtonInfo[] buttonInfo;
	[SerializeField] private Sprite[] WLTexture;
	[SerializeField] private TextMesh[] UITextMesh;
	
	/// <summary>
	/// These three arrays share one order and are indexed by winIndex: 0 Heart, 1 Diamond, 2 Spade,
	/// 3 Club.
	/// </summary>
	private string[] textCards = new string[] {"A","2","3","4","5","6","7","8","9","10"};
	private string[] suits = new string[] {"Heart", "Diamond", "Spade", "Club"};
	private string[] prefixes = new string[] {"H-", "D-", "S-", "C-"};
	private CardColor currentColor;
	private CardColor selectColor;
	private int winIndex;
	private int clickIndex;
	private int cardCount;
	private int slotValue;
	private bool touching = false;
	private bool isGameResult = false;
	private float sBonusUpValue;
	private int tapIndex;
	private FunctionType fType;
	private int gameMode;
	
	void Start (){
		GameStates.SetCurrentStateTO ( GAME_STATE.BONUS_UP_GAME );
		tapIndex = -1;
		// Holds the value from the slot game or from the previous round, since each win stores the
		// new value and reloads this scene.
		sBonusUpValue = PlayerPrefs.GetFloat("tempSlotWinValue");
		UITextMesh[0].text = string.Empty+sBonusUpValue;

		SetToInitialValue();
	}
	
	void SetToInitialValue (){
		isGameResult = false;
		// The card starts turned 180 degrees on Y so its face is hidden until RotateToObject turns
		// it to 0.
		cardObject.transform.eulerAngles = new Vector3(0, 180, 0);
		UITextMesh[1].text = string.Empty+(sBonusUpValue*2);
		UITextMesh[2].text = string.Empty+(sBonusUpValue*4);
		// Random.Range with ints excludes the upper bound, so winIndex is 0..3 and cardCount is
		// 0..12; indexes 0 and 1 (Heart, Diamond) make the card red.
		winIndex = Random.Range(0, 4);
		cardCount = Random.Range(0, 13);
		currentColor = (winIndex == 0 || winIndex == 1) ? CardColor.Red : CardColor.Black;
		Debug.Log(winIndex+">>>>>>"+currentColor);
		
		SetToInitialCard();
	}
	
	void SetToInitialCard (){
		string sprite = string.Empty;
			// Cases 0..9 are number cards: cardCount 0 gives text A with one pip and 9 gives 10
			// with ten pips. Cases 10..12 are face cards drawn from an image named by suit prefix,
			// e.g. winIndex 2 with cardCount 11 gives S-Queen.
			switch (cardCount)
			{
			case 0: 
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
				Card.Instance.Definition.Text = textCards[cardCount];
				Card.Instance.Definition.Pattern = cardCount+1;
				Card.Instance.Definition.Symbol = suits[winIndex];
				break;
			case 10:
				Card.Instance.Definition.Text = "J";
				sprite = prefixes[winIndex]+"Jack";
				Card.Instance.Definition.Image = sprite;
				Card.Instance.Definition.Symbol = suits[winIndex];
				break;
			case 11:
				Card.Instance.Definition.Text = "Q";
				sprite = prefixes[winIndex]+"Queen";
				Card.Instance.Definition.Image = sprite;
				Card.Instance.Definition.Symbol = suits[winIndex];
				break;
			case 12:
				Card.Instance.Definition.Text = "K";
				sprite = prefixes[winIndex]+"King";
				Card.Instance.Definition.Image = sprite;
				Card.Instance.Definition.Symbol = suits[winIndex];
				break;
		}
	}

	void Click(Vector3 position)
	{
		RaycastHit2D collider =  Physics2D.Raycast( camera.ScreenToWorldPoint( position ), Vector2.zero );
		
		if( collider.collider != null )
		{
			foreach ( ButtonInfo buttons in buttonInfo){
				if( buttons.sprite != null && collider.transform == buttons.sprite.transform )
				{
					OnButtonClick(buttons.sprite, buttons.functionType);
				}
			}
		}
	}

	private void Update(){
		// The touching flag lets only one click through per touch, until that touch ends or is
		// canceled.
		if ( Input.touchCount > 0 && !touching ){
			if ( Input.GetTouch(0).phase == TouchPhase.Began && !touching ){
				touching = true;
				Click(Input.GetTouch(0).position);
			}
		}
		if ( Input.touchCount > 0 ){
			if( Input.GetTouch(0).phase == TouchPhase.Canceled || Input.GetTouch(0).phase == TouchPhase.Ended ){
				if ( touching ) {
					touching = false;
				}
			}
		}
	}
	 
	private void OnButtonClick(GameObject btnObject, FunctionType _fType){
		// Once the card is revealed, only Take still responds.
		if (isGameResult && _fType != FunctionType.BUTake)
			return;
		// Set to 1 on every accepted tap, before the button's method runs.
		tapIndex = 1;
		fType = _fType;
		iTween.ScaleTo(btnObject, iTween.Hash ("scale", new Vector3(1.1f, 1.1f, btnObject.transform.localScale.z), "time", 0.11f ,"easetype", iTween.EaseType.easeInOutBack));
		iTween.ScaleTo(btnObject, iTween.Hash ("scale", new Vector3(1f, 1f, btnObject.transform.localScale.z), "time", 0.1f, "delay", 0.11f, "volume", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "OnButtonClickComplete", "oncompletetarget", this.gameObject));

	}
	void OnButtonClickComplete(){
		// Invoke calls by name, so each FunctionType name must match one of the button methods
		// below, such as BUTake or BURed.
		Invoke(fType.ToString(), 0);
	}
	
	void DarkenButtons (){
		foreach ( ButtonInfo buttons in buttonInfo){
			if( buttons.sprite != null && buttons.sprite.GetComponent<SpriteRenderer>().material.color != Color.gray ){
				buttons.sprite.GetComponent<SpriteRenderer>().material.color = Color.gray;
			}
		}
	}
	
	void LightenButtons (){
		foreach ( ButtonInfo buttons in buttonInfo){
			if( buttons.sprite != null && buttons.sprite.GetComponent<SpriteRenderer>().material.color != Color.white ){
				buttons.sprite.GetComponent<SpriteRenderer>().material.color = Color.white;
			}
		}
	}

	void OnRotationComplete(){
		switch (gameMode)
		{
			case 2: //Red & Black
				// A right guess multiplies the value, e.g. 25 becomes 50 here or 100 in suit mode,
				// then stores it and reloads after two seconds for another round; a wrong guess
				// sets it to 0 with no reload, leaving only Take.
				if(currentColor == selectColor){
					SoundHandler.Instance.playSound(6);
					RequestToShowResult(sBonusUpValue*2, WLTexture[0]);
					StartCoroutine(ReloadGame(2.0f));
				}else{
					RequestToShowResult(0, WLTexture[1]);
					SoundHandler.Instance.playSound(7);
				}
				break;
			case 4: //For heart, diamond, spade, club
			if(winIndex == clickIndex){
				SoundHandler.Instance.playSound(6);
				RequestToShowResult(sBonusUpValue*4, WLTexture[0]);
				StartCoroutine(ReloadGame(2.0f));
			}else{
				RequestToShowResult(0, WLTexture[1]);
				SoundHandler.Instance.playSound(7);
			}
			break;
		}
	}
	
	IEnumerator ReloadGame (float wTime){
		yield return new WaitForSeconds (wTime);
		Application.LoadLevel("CardGame");
	}
	
	void RequestToShowResult (float _bonusValue, Sprite _sTexture){
		// Writing tempSlotWinValue is what carries the value into the reloaded scene's Start.
		sBonusUpValue = _bonusValue;
		UITextMesh[0].text = string.Empty+sBonusUpValue;
		WLObject.sprite = _sTexture;
		PlayerPrefs.SetFloat("tempSlotWinValue", sBonusUpValue);
	}
	
	//---------  Button Functions -----------
	void BUTake (){
		GameStates.SetCurrentStateTO ( GAME_STATE.INGAME );
		GameManager.Instance.isBonusUpWin = sBonusUpValue == 0 && tapIndex == 1;
		// AddCoins already put the slot win in the total, so only what the round made of it is
		// added; a loss (isBonusUpWin) takes it back out at the slot level's start.
		if (!GameManager.Instance.isBonusUpWin)
			GameManager.Instance.sTotalCoins += sBonusUpValue - PlayerPrefs.GetFloat("slotWinValue");
		// For example, a slotWinValue of 50 doubled once to 100 adds 50 to the total before it is
		// saved.
		PlayerPrefs.SetFloat("sTotalCoins", GameManager.Instance.sTotalCoins);
		Application.LoadLevel(GameManager.Instance.GoToScene); 
	}

	void BUBlack (){ //Red&Black
		// Colour guesses use mode 2, where the suit index is not checked.
		RotateToObject(cardObject, CardColor.Black, 2, 0);
	}

	void BURed (){ //Red&Black
		RotateToObject(cardObject, CardColor.Red, 2, 0);
	}

	void BUHeart (){
		// Suit guesses use mode 4 with an index that must follow winIndex order.
		RotateToObject(cardObject, CardColor.Red, 4, 0);
	}

	void BUDiamond (){
		RotateToObject(cardObject, CardColor.Red, 4, 1);
	}

	void BUSpade (){
		RotateToObject(cardObject, CardColor.Black, 4, 2);
	}

	void BUClub (){
		RotateToObject(cardObject, CardColor.Black, 4, 3);
	}

	void RotateToObject(GameObject _object, CardColor _selectColor, int _gMode, int _cIndex){
		// isGameResult is set before the tween starts, so taps during the flip are refused except
		// Take.
		selectColor = _selectColor;
		gameMode = _gMode;
		clickIndex = _cIndex;
		isGameResult = true;
		iTween.RotateTo(_object.gameObject, iTween.Hash("y", 0, "time", (0.15), "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "OnRotationComplete", "oncompletetarget", this.gameObject));
	}
}
