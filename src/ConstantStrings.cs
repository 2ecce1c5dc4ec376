/*
 * Holds the game's shown texts as static strings, which can be changed at run time because none is
 * const or readonly.
 */
using UnityEngine;

public class ConstantStrings : MonoBehaviour {
	public static string Mission_Accomplished="Mission Accomplished";
	public static string Mission_Failed="Mission Failed";
	public static string Mission_Target_Escaped="Target Escaped";
	public static string Tap_to_ComeOut="Tap to come out";
	public static string Tap_to_Next="Tap to next";
	public static string Tap_to_Shoot="Tap to shoot";
}
