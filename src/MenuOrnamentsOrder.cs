using UnityEngine;

public class MenuOrnamentsOrder : MonoBehaviour {
    
    float baseDuration;

	// Use this for initialization
	void Start () {

        // Every 6 seconds, picks a new random delay and duration factor.
        InvokeRepeating("RandomDelay", 0, 6);
        transform.GetComponent<TweenAlpha>().from = 0.1f;
        baseDuration = transform.GetComponent<TweenAlpha>().duration;

        transform.GetComponent<UISprite>().color = new Color(
        Random.value, Random.value, Random.value, 1);

	}
	
	// Update is called once per frame
	void Update () {

    }

    void RandomDelay()
    {
        float delay = Random.Range(0f, 4f);
        transform.GetComponent<TweenAlpha>().delay = delay;

        float durationmul = Random.Range(0.4f, 1.4f);
        // The factor applies to the scene's own duration, so factors do not compound.
        transform.GetComponent<TweenAlpha>().duration = baseDuration * durationmul;

    }
}
