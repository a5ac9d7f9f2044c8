/*
 * Drag-to-clean tool: while dragged by the first touch, it shows its first child and plays its
 * audio. It fades three dirt sprites by lowering their alpha while overlapped, and it hides three
 * mini marks on contact. Six flags record each target's completion, and the check marks appear
 * once all six are set. Releasing stops the audio, hides the child and snaps the object back to
 * its start.
 */
using UnityEngine;

public class SprayGunDrag : MonoBehaviour {

	public GameObject dirtSpot,miniMark1,miniMark2,miniMark3,dirtMark1,dirtMark2,checkMark,checkMarkBigList;
	private bool detected, insideshelfItem;
	private Vector3 initialPosition;
	private Vector2 offset;
	private SpriteRenderer dirtMark2Renderer,dirtMark1Renderer,dirtSpotRenderer;
	/// <summary>
	/// These are working copies of each renderer's colour; only their alpha is lowered and written
	/// back.
	/// </summary>
	private Color dirtMark2Color,dirtMark1Color,dirtSpotColor;
	private bool colorDone1;
	private bool colorDone2;
	private bool colorDone3;
	private bool colorDone4;
	private bool colorDone5;
	private bool colorDone6;

	void Awake()
	{
		initialPosition = transform.position;
		dirtMark2Renderer= dirtMark2.GetComponent<SpriteRenderer>();
		dirtMark1Renderer= dirtMark1.GetComponent<SpriteRenderer>();
		dirtSpotRenderer = dirtSpot.GetComponent<SpriteRenderer>();
		// The colour is copied in Awake, so fading starts from the sprite's authored alpha.
		dirtMark2Color =new Color(dirtMark2Renderer.color.r,dirtMark2Renderer.color.g,dirtMark2Renderer.color.b,dirtMark2Renderer.color.a);
		dirtMark1Color=new Color(dirtMark1Renderer.color.r,dirtMark1Renderer.color.g,dirtMark1Renderer.color.b,dirtMark1Renderer.color.a);
		dirtSpotColor=new Color(dirtSpotRenderer.color.r,dirtSpotRenderer.color.g,dirtSpotRenderer.color.b,dirtSpotRenderer.color.a);
	}
	void Start () 
	{
		 colorDone1=false;
		 colorDone2=false;
		 colorDone3=false;
		 colorDone4=false;
		 colorDone5=false;
		 colorDone6=false;
	}
	
	void Update () 
	{
		if (Utility.isTouched ()) 
		{
		    if(Utility.getTouched_Phase2D(0) == TouchPhase.Began)
		    {
					if (collider2D==Physics2D.OverlapPoint(Utility.getPositionVector2())&& !insideshelfItem && !detected) 
					{
						detected = true;
						offset = new Vector2 (transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
						transform.GetChild(0).gameObject.SetActive(true);
						audio.Play();
					}
			}
			if (detected) 
			{
					transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
					if (gameObject.collider2D.bounds.Intersects (dirtMark2.collider2D.bounds)) 
					{
						 if(dirtMark2Color.a>0.0f)
						 		{
							   // Alpha falls by one per second of overlap. Starting at 1, a target
							   // fades out after about one second of total contact, even across
							   // several drags, because the colour fields persist between drags.
							   dirtMark2Color.a -= Time.deltaTime;
								dirtMark2Renderer.color=dirtMark2Color;
						 		}				
							 // This is checked after the decrement, so the frame that crosses zero
							 // already marks the target done; the last step can leave alpha
							 // slightly below zero.
							 if(dirtMark2Color.a<=0.0f)
							 	  {
								    colorDone1 =true;
							 	  }
					}
					if (gameObject.collider2D.bounds.Intersects (dirtMark1.collider2D.bounds)) 
					{
						if(dirtMark1Color.a>0.0f)
						{
							dirtMark1Color.a -= Time.deltaTime;
							dirtMark1Renderer.color=dirtMark1Color;
						}	
						if(dirtMark1Color.a<=0.0f)
						{
						     colorDone2=true;
						}
					}
					if (gameObject.collider2D.bounds.Intersects (dirtSpot.collider2D.bounds)) 
					{
						if(dirtSpotColor.a>0.0f)
						{
							dirtSpotColor.a -= Time.deltaTime;
							dirtSpotRenderer.color=dirtSpotColor;
						}
						if(dirtSpotColor.a<=0.0f)
						{
							colorDone3=true;
						}
					}
					// This uses the alpha fields rather than the flags, so it fires as soon as all
					// three fades reach zero and deactivates all three dirt objects.
					if(dirtMark2Color.a<=0.0f && dirtMark1Color.a<=0.0f && dirtSpotColor.a<=0.0f)
				    {
				      dirtSpot.SetActive(false);
				      dirtMark1.SetActive(false);
				      dirtMark2.SetActive(false);				      
				    }	
					if(gameObject.collider2D.bounds.Intersects (miniMark1.collider2D.bounds))
					{
						miniMark1.SetActive(false);
						colorDone4=true;
					}
					if(gameObject.collider2D.bounds.Intersects (miniMark2.collider2D.bounds))
					{
						miniMark2.SetActive(false);
						colorDone5=true;
					}
					if(gameObject.collider2D.bounds.Intersects (miniMark3.collider2D.bounds))
					{
						miniMark3.SetActive(false);
						colorDone6=true;
					}
					// All six flags are required here, so during a drag the check marks appear
					// only after every fade and every mini mark is done.
					if(colorDone1==true && colorDone2==true && colorDone3==true && colorDone4==true  && colorDone5==true && colorDone6==true)
					{
						checkMarkBigList.SetActive(true);
						checkMark.SetActive(true);
					}
			}
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended) 
			{
					audio.Stop();
					// On release the mini marks are not required, but AppController.count must
					// equal 3. This branch also disables the collider, so the tool cannot be
					// grabbed again.
					if(colorDone1==true && colorDone2==true && colorDone3==true && AppController.count==3)
					{
						gameObject.collider2D.enabled = false;
						checkMark.SetActive(true);
						checkMarkBigList.SetActive(true);
					}
					detected = false;
					insideshelfItem = false;
					transform.position = initialPosition;
					transform.GetChild(0).gameObject.SetActive(false);
			}
		}
	}
}
