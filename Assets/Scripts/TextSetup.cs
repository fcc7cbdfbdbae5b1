/*
 * Writes the inspector text into the child text mesh, then scales the child background quad to 1.4
 * times the rendered text bounds.
 */
using UnityEngine;

public class TextSetup : MonoBehaviour 
{  
	public string text;
	GameObject quad;
	GameObject textObj;
	
	void Start () 
	{
		quad = gameObject.transform.Find("BackGroundQuad").gameObject;
		textObj = gameObject.transform.Find("DecisionText").gameObject;

		textObj.GetComponent<TextMesh>().text = text;

		quad.transform.localScale = textObj.renderer.bounds.size*1.4f;	}

	public void setup()
	{
	}
	
	void Update () 
	{
	}
}
