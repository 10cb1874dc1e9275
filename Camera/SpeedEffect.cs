/*
 * Adds a timed speed-lines burst to the main camera and eases the camera's field of view toward 65
 * while it runs and back toward 60 otherwise. Setting initializeEffect to true starts theEffect,
 * which clones the effect object onto the camera, plays the sound and sets effectOn. Update reads
 * effectOn to pick the field-of-view target. After effectDuration the coroutine destroys the clone
 * and clears effectOn, so the effect can be triggered again. Particle size is reapplied from
 * effectIntensity every frame.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class SpeedEffect : MonoBehaviour {
	public GameObject effect;
	public float effectDuration = 5.0f;
	public AudioClip speedSFX;
	public Color[] effectColor;
	public EffectIntensity effectIntensity;
	[HideInInspector]
	public Transform mainCam;
	[HideInInspector]
	public bool effectOn;
	[HideInInspector]
	public bool initializeEffect;
	//FieldOfView
	[HideInInspector]
	public float camFov;
	
	// Use this for initialization
	public virtual void Start () {
		// The colors are set on the effect object itself, so every clone made later starts with
		// them; camFov begins at the camera's current field of view.
		var effectAnim = (effect.GetComponent("ParticleAnimator") as ParticleAnimator);
		mainCam = GameObject.FindWithTag("MainCamera").transform;
		camFov = (mainCam.GetComponent("Camera") as Camera).fieldOfView;
		effectAnim.colorAnimation = effectColor;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		(mainCam.GetComponent("Camera") as Camera).fieldOfView = camFov;
		// StartCoroutine runs theEffect right away up to its first yield, so effectOn is already
		// true by the check below, and the trigger fires only once.
		if (initializeEffect == true){
			if (effectOn == false){
				StartCoroutine(theEffect());
			}//END:if (effectOn == false)
		}//END:if (initializeEffect == true)
		if (effectOn == true){
			if (initializeEffect == true){
				initializeEffect = false;
			}//END:if (initializeEffect == true)
		}//END:if (effectOn == true)
		if (effectOn == true){
			// Lerp with Time.deltaTime closes that fraction of the gap each frame: from 60 with
			// deltaTime 0.02, camFov becomes 60 + 5 * 0.02 = 60.1.
			camFov = Mathf.Lerp(camFov, 65, Time.deltaTime);
		}//END:if (effectOn == true)
		if (effectOn == false){
			camFov = Mathf.Lerp(camFov, 60, Time.deltaTime);
		}//END:if (effectOn == false)	
		// The size is written to the effect object every frame, so a change of intensity shows on
		// the next clone made.
		if (effectIntensity == EffectIntensity.Low){
			(effect.GetComponent("ParticleRenderer") as ParticleRenderer).maxParticleSize = 0.001f;
		}//END:if (effectIntensity == EffectIntensity.Low)
		if (effectIntensity == EffectIntensity.Medium){
			(effect.GetComponent("ParticleRenderer") as ParticleRenderer).maxParticleSize = 0.005f;
		}//END:if (effectIntensity == EffectIntensity.Medium)
		if (effectIntensity == EffectIntensity.High){
			(effect.GetComponent("ParticleRenderer") as ParticleRenderer).maxParticleSize = 0.01f;
		}//END:if (effectIntensity == EffectIntensity.High)
	}
	
	public virtual IEnumerator theEffect (){
		GameObject clone = null;
		
		if (effectOn == false){
			// The clone is made at the camera and is parented to it further down, so it moves with
			// the camera.
			clone = (Instantiate(effect, mainCam.transform.position, Quaternion.identity) as GameObject);
			if (speedSFX != null){
				mainCam.transform.GetComponent<AudioSource>().PlayOneShot(speedSFX);
			}//END:if (speedSFX != null)
			// These lines write the raw quaternion components, not Euler angles, with y and z
			// scaled by the frame time.
			var tempqs = clone.transform.rotation; 
			tempqs.x = 0;
			clone.transform.rotation = tempqs;
			var tempqw = clone.transform.rotation; 
			tempqw.y = mainCam.rotation.y * Time.deltaTime;
			clone.transform.rotation = tempqw;
			var tempqx = clone.transform.rotation; 
			tempqx.z = mainCam.rotation.z * Time.deltaTime;
			clone.transform.rotation = tempqx;
			clone.transform.parent = mainCam;
			initializeEffect = false;
			effectOn = true;
		}//END:if (effectOn == false)
		
		if (effectOn == true){
			// After the wait the clone is destroyed, and clearing effectOn lets a later trigger
			// start the effect again.
			yield return new WaitForSeconds (effectDuration);
			Destroy(clone.gameObject);
			effectOn = false;
		}//END:if (effectOn == true)
	}
}

[System.Serializable]
public enum EffectIntensity {
	Low = 0,
	Medium = 1,
	High = 2
}
