/*
 * When the main cube hits this trigger, finds the tagged collectible under the same parent. Three
 * seconds later it replaces that collectible with a pooled one placed at the old one's parent
 * origin.
 */
using UnityEngine;
 


public class CollectiblePrefabChange : MonoBehaviour {
	
	private GameObject tempCollectible;
	private GameObject mainCollectible;
	private Transform[] Children;
	private bool isChanging;
	void Awake()
	{
		tempCollectible = new GameObject();
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "mainCube" &&  !isChanging)
		{
			// Blocks repeat triggers until the swap runs; if several children carry the tag, the
			// last one found is the one replaced.
			isChanging = true;
			Children = transform.parent.gameObject.GetComponentsInChildren<Transform>();
			foreach (Transform child in Children)
			{
				if(child.gameObject.CompareTag("CollectiblePrefabs"))
				{
					mainCollectible = child.gameObject;
				}
			}
			Invoke("ChangeCollectiblePrefab", 3f);
		}
	}
	
	void ChangeCollectiblePrefab(){
		if(isChanging)
		{
			tempCollectible = Singleton<ObjectPool>.Instance.GetCollectible();
			tempCollectible.SetActive(false);
			// Parenting before zeroing the local position and rotation puts the new collectible
			// exactly at that parent's origin.
			tempCollectible.transform.parent = mainCollectible.transform.parent;
			tempCollectible.transform.localPosition = Vector3.zero;
			tempCollectible.transform.localRotation = Quaternion.identity;
			tempCollectible.SetActive(true);
			mainCollectible.SetActive(false);
			isChanging = false;
		}
	}
}
