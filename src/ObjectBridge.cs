using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Hands the riders' and totems' effects to the scene parts that carry them out. One bridge per
/// name; each call looks its receiver up in the running scene and skips one that is not there.
/// </summary>
public class ObjectBridge {

	static Dictionary<string, ObjectBridge> bridges = new Dictionary<string, ObjectBridge>();

	public static ObjectBridge getInstance(string name)
	{
		if (!bridges.ContainsKey(name)) {
			bridges[name] = new ObjectBridge();
		}
		return bridges[name];
	}

	/// <summary>
	/// 'r' flips the steering, 'b' shows the blind fire, 's' holds the power buff and the angry
	/// horse on or off.
	/// </summary>
	public void IndianEffect(char command, bool on)
	{
		TouchPad touchPad = Object.FindObjectOfType<TouchPad>();
		if (command == 'r' && touchPad != null) {
			touchPad.reverseInput(on);
		} else if (command == 'b' && touchPad != null) {
			touchPad.blindEffect(on);
		} else if (command == 's') {
			AddForce addForce = Object.FindObjectOfType<AddForce>();
			Carrige_Setting carriage = Object.FindObjectOfType<Carrige_Setting>();
			if (addForce != null) {
				addForce.startExploPower(on);
			}
			if (carriage != null) {
				carriage.angleHorse(on);
			}
		}
	}

	/// <summary>
	/// Shows the character's reaction ('a' angry, 'h' happy), or clears it.
	/// </summary>
	public void FeelDisplay(bool on, char command)
	{
		Character_Setting character = Object.FindObjectOfType<Character_Setting>();
		if (character == null) {
			return;
		}
		if (on) {
			character.DisplayEffectCharacter(command);
		} else {
			character._DisplayEffectCharacter();
		}
	}

	/// <summary>
	/// A miner left its lane, so the lane is free again.
	/// </summary>
	public void sendGoldObj(int lane)
	{
		Create_Gold_object creator = Object.FindObjectOfType<Create_Gold_object>();
		if (creator != null) {
			creator.path_use_on(lane);
		}
	}
}
