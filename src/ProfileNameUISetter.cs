/*
 * OnEnable has an empty body, so enabling this component does nothing.
 */
using UnityEngine;

public class ProfileNameUISetter : MonoBehaviour {

    void OnEnable()
    {   
       
    }
}
