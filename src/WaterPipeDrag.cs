/*
 * Drag-to-wash tool: while dragged by the first touch, it plays its audio and shows its first
 * child. It fades a coat layer and three blood marks by lowering each one's alpha while the bounds
 * overlap. When all four alphas reach zero, the four objects are deactivated and both check marks
 * appear. On release, once all four flags are true, the marks are set again and this collider is
 * disabled. Every release stops the audio, hides the child and returns the object to its start.
 */
using UnityEngine;

public class WaterPipeDrag : MonoBehaviour {

	public GameObject coatLayer,lightBloodMark1,lightBloodMark2,lightBloodMark3,checkMark,checkMarkBigList;
	private bool detected, insideshelfItem;
	private Vector3 initialPosition;
	private Vector2 offset;
	private SpriteRenderer coatLayerRenderer,lightBloodMark1Renderer,lightBloodMark2Renderer,lightBloodMark3Renderer;
	/// <summary>
	/// These colour copies are made in Awake, and only the alpha is changed and written back. They
	/// persist across drags, so a partly faded mark continues from where it stopped.
	/// </summary>
	private Color coatLayerColor,lightBloodMark1Color,lightBloodMark2Color,lightBloodMark3Color;
	private bool colorDone1;
	private bool colorDone2;
	private bool colorDone3;
	private bool colorDone4;
			
	void Awake()
	{
		initialPosition = transform.position;
		coatLayerRenderer= coatLayer.GetComponent<SpriteRenderer>();
		lightBloodMark3Renderer = lightBloodMark3.GetComponent<SpriteRenderer>();
		lightBloodMark2Renderer = lightBloodMark2.GetComponent<SpriteRenderer>();
		lightBloodMark1Renderer = lightBloodMark1.GetComponent<SpriteRenderer>();
		coatLayerColor =new Color(coatLayerRenderer.color.r,coatLayerRenderer.color.g,coatLayerRenderer.color.b,coatLayerRenderer.color.a);
		lightBloodMark1Color=new Color(lightBloodMark1Renderer.color.r,lightBloodMark1Renderer.color.g,lightBloodMark1Renderer.color.b,lightBloodMark1Renderer.color.a);
		lightBloodMark2Color=new Color(lightBloodMark2Renderer.color.r,lightBloodMark2Renderer.color.g,lightBloodMark2Renderer.color.b,lightBloodMark2Renderer.color.a);
		lightBloodMark3Color=new Color(lightBloodMark3Renderer.color.r,lightBloodMark3Renderer.color.g,lightBloodMark3Renderer.color.b,lightBloodMark3Renderer.color.a);
	}
	void Start () 
	{
		 colorDone1=false;
		 colorDone2=false;
		 colorDone3=false;
		 colorDone4=false;
	}
	
	void Update () 
	{
		if (Utility.isTouched ()) 
		{
		    if(Utility.getTouched_Phase2D(0) == TouchPhase.Began)
		    {
					if (collider2D==Physics2D.OverlapPoint(Utility.getPositionVector2())&& !insideshelfItem && !detected) 
					{
						audio.Play();						
						detected = true;
						offset = new Vector2 (transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
						transform.GetChild(0).gameObject.SetActive(true);
					}
			}
			if (detected) 
			{
					transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
					if (gameObject.collider2D.bounds.Intersects (coatLayer.collider2D.bounds)) 
					{
						 if(coatLayerColor.a>0.0f)
						 		{
							   // Alpha drops by the frame time. At alpha 1 and 60 frames per
							   // second, each frame removes about 0.017, so roughly one second of
							   // total overlap clears a mark.
							   coatLayerColor.a -= Time.deltaTime;
								coatLayerRenderer.color=coatLayerColor;
						 		}				
							 // This is tested after the decrement, so the frame that crosses zero
							 // already sets the flag.
							 if(coatLayerColor.a<=0.0f)
							 	  {
								    colorDone1 =true;
							 	  }
					}
					if (gameObject.collider2D.bounds.Intersects (lightBloodMark1.collider2D.bounds)) 
					{
						if(lightBloodMark1Color.a>0.0f)
						{
							lightBloodMark1Color.a -= Time.deltaTime;
							lightBloodMark1Renderer.color=lightBloodMark1Color;
						}	
						if(lightBloodMark1Color.a<=0.0f)
						{
						     colorDone2=true;
						}
					}
					if (gameObject.collider2D.bounds.Intersects (lightBloodMark2.collider2D.bounds)) 
					{
						if(lightBloodMark2Color.a>0.0f)
						{
							lightBloodMark2Color.a -= Time.deltaTime;
							lightBloodMark2Renderer.color=lightBloodMark2Color;
						}
						if(lightBloodMark2Color.a<=0.0f)
						{
							colorDone3=true;
						}
					}
					if (gameObject.collider2D.bounds.Intersects (lightBloodMark3.collider2D.bounds)) 
					{
						if(lightBloodMark3Color.a>0.0f)
						{
							lightBloodMark3Color.a -= Time.deltaTime;
							lightBloodMark3Renderer.color=lightBloodMark3Color;
						}
						if(lightBloodMark3Color.a<=0.0f)
						{
							colorDone4=true;
						}
					}
					// This is driven by the alpha fields, not the flags; the flags are read only
					// in the release branch.
					if(coatLayerColor.a<=0.0f && lightBloodMark1Color.a<=0.0f && lightBloodMark2Color.a<=0.0f && lightBloodMark3Color.a<=0.0f)
					{
				     	 coatLayer.SetActive(false);
				     	 lightBloodMark1.SetActive(false);
				      	 lightBloodMark2.SetActive(false);
				      	 lightBloodMark3.SetActive(false);
						 checkMarkBigList.SetActive(true);
						 checkMark.SetActive(true);
				    }	
			}
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended) 
			{
					audio.Stop();
					// Unlike the drag-time check, this also disables the collider, so no further
					// drags can start.
					if(colorDone1==true && colorDone2==true && colorDone3==true && colorDone4==true)
					{
						gameObject.collider2D.enabled = false;
						checkMark.SetActive(true);
						checkMarkBigList.SetActive(true);
					}
					detected = false;
					insideshelfItem = false;
					transform.position = initialPosition;
					// This pairs with the SetActive(true) at grab, so the child is visible only
					// during a drag.
					transform.GetChild(0).gameObject.SetActive(false);

			}
		}
	}
}
