using UnityEngine;

public class StaticValue {
	// Number of power-up bars on screen; a new bar is stacked above them.
	public static int pbPlacementIndex = 0;
	public static int totalCoins = 0;
	public static int boostCount = 0;
	public static int megaBoostCount = 0;
	// Durations of the power-ups in seconds.
	public static float boostEndTime = 10.0f;
	public static float megaBoostEndTime = 15.0f;
	public static float magnetEndTime = 8.0f;
	public static float multiplier2xEndTime = 20.0f;
	public static float nosEndTime = 4.0f;
	public static float shieldEndTime = 12.0f;
	public static bool isNosActive = false;
	public static bool isShieldActive = false;
	public static bool isMagnetActive = false;
	public static bool isMultiplier2xActive = false;
	public static bool isGamePause = false;
	public static bool isTutActive = false;
}
