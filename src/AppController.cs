/*
 * Holds static state shared across scenes, plus helpers that convert between a 720 by 1280
 * reference layout and real screen pixels.
 */
using UnityEngine;

public class AppController : MonoBehaviour {

		/// <summary>
		/// Progress counter that other scripts compare with fixed thresholds such as 8, 14 and 24,
		/// or with a per-scene counterValue.
		/// </summary>
		public static int count = 0;
	public static bool glove1 = false;
	public static bool glove2 = false;
	public static bool bpapratus = false;
	public static bool itemPicked = false;
	public static bool dropableItemPicked = false;
	public static bool dropableEndPhase = false;
	public static bool animbackward = false;
	public static int currentLevel = 1;
	public static bool endPhaseEnabled = false;
	public static int  levelunlocked = 0;
	public static bool isSound = false;
	public static bool isMusic = true;
	public static bool isDialogue = false;
	public static bool chartBoostMainMenu = false;
	public static string rateUs = "RateUs";
		/// <summary>
		/// Scales a reference width to screen pixels. For example, 360 on a 1080-wide screen is 50%
		/// of 1080, which is 540.
		/// </summary>
		public static float getMWidth (float pWidth) {
				float rWidth = ((pWidth * 100) / 720);			
				return (rWidth / 100) * Screen.width;
		}
		
		public static float getMHeight (float pHeight) {
				float rHeight = ((pHeight * 100) / 1280);			
				return (rHeight / 100) * Screen.height;
		}
		
		/// <summary>
		/// Inverse of getMWidth. The height pair does the same with 1280.
		/// </summary>
		public static float getRWidth (float pWidth) {
				float mWidth = ((pWidth * 100) / Screen.width);			
				return (mWidth / 100) * 720;
		}
		
		public static float getRHeight (float pHeight) {
				float mHeight = ((pHeight * 100) / Screen.height);			
				return (mHeight / 100) * 1280;
		}
}
