/*
 * Plays a one-time tutorial on first launch, gated by a flag saved in PlayerPrefs, and chains
 * three image animations through timed Invoke calls. The accelerate image slides in. It then
 * slides out as the brake image slides in. Finally the tilt image drops in, rocks left and right
 * in a coroutine, and rises away. Each step schedules the next by method name, so renaming a
 * method breaks the chain.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Tutorial_ZALRAVEX : MonoBehaviour {

	public Image AccelTutorial;
	public Image BrakeTutorial;
	public Image TiltTutorial;
	public int tutorialCount;
	private float yieldTime = 0.5f;
	// Use this for initialization
	void Start () 
	{
		// GetInt returns 0 for a missing key, so only the first run plays the tutorial. The flag
		// is saved at once, before the tutorial finishes.
		if(PlayerPrefs.GetInt("TutorialCount")==0)
		{
			Invoke("AccelTutorialFunc",1f);
			PlayerPrefs.SetInt("TutorialCount",1);
			PlayerPrefs.Save();
		}
	}
	public void AccelTutorialFunc()
	{
		iTween.MoveTo(AccelTutorial.gameObject,iTween.Hash("x",351,"time",0.8,"islocal",true));
		Invoke("BrakeTutorialFunc",3f);
	}

	public void BrakeTutorialFunc()
	{
		iTween.MoveTo(AccelTutorial.gameObject,iTween.Hash("x",850,"time",0.8,"islocal",true));
		iTween.MoveTo(BrakeTutorial.gameObject,iTween.Hash("x",-375,"time",0.8,"delay",0.2,"islocal",true));
		Invoke("TiltTutorialFunc",3f);
	}

	public void TiltTutorialFunc()
	{
		iTween.MoveTo(BrakeTutorial.gameObject,iTween.Hash("x",-850,"time",0.8,"islocal",true));
		iTween.MoveTo(TiltTutorial.gameObject,iTween.Hash("y",71,"time",0.8,"delay",0.2,"islocal",true));
		StartCoroutine(TiltTutorialAnim(0.8f));
	}

	IEnumerator TiltTutorialAnim(float waitTime)
	{
		iTween.RotateTo(TiltTutorial.gameObject,iTween.Hash("z",-10,"time",0.8,"islocal",true));

		// Each 0.5 s wait starts the next swing before the 0.8 s rotation would end.
		yield return new WaitForSeconds(yieldTime);

		iTween.RotateTo(TiltTutorial.gameObject,iTween.Hash("z",10,"time",0.8,"islocal",true));
		
		yield return new WaitForSeconds(yieldTime);
		
		iTween.RotateTo(TiltTutorial.gameObject,iTween.Hash("z",-10,"time",0.8,"islocal",true));
		
		yield return new WaitForSeconds(yieldTime);
		
		iTween.RotateTo(TiltTutorial.gameObject,iTween.Hash("z",10,"time",0.8,"islocal",true));
		
		yield return new WaitForSeconds(yieldTime);

		iTween.RotateTo(TiltTutorial.gameObject,iTween.Hash("z",-10,"time",0.8,"islocal",true));
		
		yield return new WaitForSeconds(yieldTime);
		
		iTween.RotateTo(TiltTutorial.gameObject,iTween.Hash("z",10,"time",0.8,"islocal",true));

		yield return new WaitForSeconds(yieldTime);

		// Sets the image upright before it is moved away one second later.
		iTween.RotateTo(TiltTutorial.gameObject,iTween.Hash("z",0,"time",0.5,"islocal",true));

		Invoke("TiltTutorialGoUp",1f);
    }

	public void TiltTutorialGoUp()
	{
		iTween.MoveTo(TiltTutorial.gameObject,iTween.Hash("y",500,"time",0.8,"islocal",true));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
