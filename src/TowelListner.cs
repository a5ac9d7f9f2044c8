/*
 * Clears stains with a dragged towel. Each call to MessageRecieved1 compares the towel's collider
 * bounds with each stain and hides any stain it overlaps. The liquid spill instead fades a little
 * on each overlapping call. Its colour is captured once in Awake so the fade works on a private
 * copy. When the shared AppController.count reaches 24, both checklist ticks are shown.
 */
using UnityEngine;
public class TowelListner : MonoBehaviour {
	Color liquidColor;
	SpriteRenderer liquidRenderer;
	public GameObject itemToDrag,liquidWaste,scratchMark1,scratchMark2,scratchMark3,dust1,dust2,miniMark1,miniMark2,miniMark3,smallcheckMark,bigcheckMark;
		void  Awake (){
			liquidRenderer = liquidWaste.GetComponent<SpriteRenderer>();
			// The fade lowers this copy's alpha and writes it back. For example, with a
			// deltaTime of 0.02, an opaque spill disappears after 50 overlapping calls.
			liquidColor =new Color(liquidRenderer.color.r,liquidRenderer.color.g,liquidRenderer.color.b,liquidRenderer.color.a);
		}
		void MessageRecieved1(){
		if (itemToDrag.collider2D.bounds.Intersects(liquidWaste.collider2D.bounds) && liquidColor.a>0){
			liquidColor.a -= Time.deltaTime;
			liquidRenderer.color=liquidColor;
			}
			// This check sits outside the overlap test, so a spill whose alpha has reached zero is
			// deactivated even without contact.
			if(liquidColor.a <=0){
				liquidWaste.SetActive(false);
			}
			if (itemToDrag.collider2D.bounds.Intersects(scratchMark1.collider2D.bounds)){
				scratchMark1.SetActive(false);
			}
			if (itemToDrag.collider2D.bounds.Intersects(scratchMark2.collider2D.bounds)){
				scratchMark2.SetActive(false);
			}
			if (itemToDrag.collider2D.bounds.Intersects(scratchMark3.collider2D.bounds)){
				scratchMark3.SetActive(false);
			}
			if (itemToDrag.collider2D.bounds.Intersects(dust1.collider2D.bounds)){
				dust1.SetActive(false);
			}
			if (itemToDrag.collider2D.bounds.Intersects(dust2.collider2D.bounds)){
				dust2.SetActive(false);
			}
			if (itemToDrag.collider2D.bounds.Intersects(miniMark1.collider2D.bounds)){
				miniMark1.SetActive(false);
			}
			if (itemToDrag.collider2D.bounds.Intersects(miniMark2.collider2D.bounds)){
				miniMark2.SetActive(false);
			}
			if (itemToDrag.collider2D.bounds.Intersects(miniMark3.collider2D.bounds)){
				miniMark3.SetActive(false);
			}

			if(AppController.count ==24)
			{
				smallcheckMark.SetActive(true);
				bigcheckMark.SetActive(true);
			}
		}
		
		void MessageRecived2(){}
}
