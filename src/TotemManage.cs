/*
 * Receives effect messages from totems and keeps one timer per effect. The first message turns an
 * effect on and sets its timer to 3 s; each further message while it runs adds 2.5 s. Update
 * counts the active timers down, and LateUpdate turns an effect off once its timer goes below
 * zero, through ObjectBridge and TempstaticMemory.
 */
using UnityEngine;

public class TotemManage : MonoBehaviour {
	//Reverse effect variable
	bool isReverseEffect;
	float reverseTime;

	//Blind effect variable
	bool isBlindEffect;
	float blindTime;

	//Gold effect variable
	bool isGoldDoubleEffect;
	float doubleTime;
	
	public GameObject reverseImageObj;
	public GameObject blindImageObj;
	public GameObject goldDoubleImageObj;

	ObjectBridge bridge;

	const float persistanceTime_1 = 3f;
	const float persistanceTime_2 = 2.5f;

	bool oneTime;

	// Use this for initialization
	void Start () {
		isReverseEffect = isBlindEffect = isGoldDoubleEffect = false;
		reverseTime = blindTime = doubleTime = 0f;
		bridge = ObjectBridge.getInstance ("indian");
		oneTime = false;
	}
	
	void ReverseEffect(){
		isReverseEffect = true;
		oneTime = true;
		// Start and _ReverseEffect reset the timer to exactly 0, so this branch is the one that
		// switches the effect on. Example: two totems in a row give 3 + 2.5 = 5.5 s.
		if (reverseTime == 0f) {
			reverseImageObj.SetActive(true);
			bridge.IndianEffect ('r', true);
			bridge.FeelDisplay(true, 'a');
			reverseTime += persistanceTime_1;
		} else {
			reverseTime += persistanceTime_2;
		}
	}

	void BlindEffect(){
		isBlindEffect = true;
		if (blindTime == 0f) {
			blindImageObj.SetActive(true);
			bridge.IndianEffect ('b', true);
			blindTime += persistanceTime_1;
		} else {
			blindTime += persistanceTime_2;
		}
	}

	void DoubleEffect(){
		isGoldDoubleEffect = true;
		oneTime = true;
		if (doubleTime == 0f) {
			goldDoubleImageObj.SetActive(true);
			bridge.FeelDisplay(true, 'h');
			// The gold multiplier is 2 while this runs and goes back to 1 in _DoubleEffect.
			TempstaticMemory.IndianGoldMoreEffect = 2;
			doubleTime += persistanceTime_1;
		} else {
			doubleTime += persistanceTime_2;
		}
	}

	void _ReverseEffect(){
		bridge.IndianEffect ('r', false);
		reverseImageObj.SetActive(false);
		reverseTime = 0f;
		isReverseEffect = false;
	}
	
	void _BlindEffect(){
		bridge.IndianEffect ('b', false);
		blindImageObj.SetActive(false);
		blindTime = 0f;
		isBlindEffect = false;
	}
	
	void _DoubleEffect(){
		goldDoubleImageObj.SetActive(false);
		Debug.Log ("1x");
		TempstaticMemory.IndianGoldMoreEffect = 1;
		doubleTime = 0f;
		isGoldDoubleEffect = false;
	}
	
	void Update(){

		if (isReverseEffect) {
			if(reverseTime > 0)
				reverseTime -= Time.deltaTime;
		}

		if (isBlindEffect) {
			if(blindTime > 0)
				blindTime -= Time.deltaTime;
		}

		if (isGoldDoubleEffect) {
			if(doubleTime > 0)
				doubleTime -= Time.deltaTime;
		}
	}

	void LateUpdate(){

		if (isReverseEffect && reverseTime < 0) {
			_ReverseEffect();
		}

		if (isBlindEffect && blindTime < 0) {
			_BlindEffect();
		}

		if (isGoldDoubleEffect && doubleTime < 0) {
			_DoubleEffect();
		}

		// oneTime is set only by the reverse and gold effects, so FeelDisplay is reset once, after
		// both of their timers are back to 0.
		if (reverseTime == 0f && doubleTime == 0f && oneTime) {
			bridge.FeelDisplay(false, 'x');
			oneTime = false;
		}
	}
}
