/*
 * Builds a list of selectable text options, each pairing a message name with a label, then spawns
 * one text prefab per option in list order.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectionTextGroup : MonoBehaviour {
	public GameObject textHolderPreFab;
	public GameObject GeneratorToCall;
	private List<GameObject> ListOfStuff = new List<GameObject>();
	public List<TargetHolder> PossibleInputs = new List<TargetHolder>();
	// Use this for initialization
	void Start () {
		// Options must be added before setupOptions runs; options added later aren't spawned by
		// that call.
		addOption ("CreateX", "qUICKbROWN");
		addOption ("CreateY", "QuickBrown");
		addOption ("CreateX", "Jamie Fenwick");
		setupOptions ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	public void setupOptions(){

		// Options stack upward 2 units apart from the origin, so three options land at y = 0, 2
		// and 4.
		float startHeight =0;
		foreach (TargetHolder target in PossibleInputs){

			GameObject textObject = (GameObject)Instantiate(textHolderPreFab, new Vector3(0,startHeight,0), Quaternion.identity);
			textObject.GetComponent<TextSetup>().text = target.selectText;
			textObject.GetComponent<TextSetup>().setup();
			startHeight+=2;
		}


	}


	public void addOption(string functionMessage, string selectText){

		TargetHolder newTarget = new TargetHolder ();
		newTarget.functionMessage = functionMessage;
		newTarget.selectText = selectText;
		PossibleInputs.Add (newTarget);

	}
	
}


public class TargetHolder{
	public string functionMessage;
	public string selectText;

}
