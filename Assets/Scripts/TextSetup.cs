using UnityEngine;

public class TextSetup : MonoBehaviour 
{  
	public string text;
	GameObject qud;
	GameObject textObj;
	
	void Start () 
	{
		qud = gameObject.transform.Find("BackGroundQuad").gameObject;
		textObj = gameObject.transform.Find("DecisionText").gameObject;

		textObj.GetComponent<TextMesh>().text = text;

		qud.transform.localScale = textObj.renderer.bounds.size*1.4f;	}

	public void setup()
	{
	}
	
	void Update () 
	{
	}
}
