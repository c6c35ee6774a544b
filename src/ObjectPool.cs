/*
 * Builds four pools in Awake. Each pool holds its count times its prefab array's length in
 * inactive clones, parented under this object: numOfClones 3 with 2 enemy prefabs gives 6 enemy
 * clones. Enemies and envs are checked out by removing a random entry and come back through
 * PutEnemy and PutEnv. Collectibles and main prefabs stay in their lists, and callers get a random
 * one that is inactive. Main clones get this transform as their ObjectChanger's poolTransform so
 * that they can park themselves back here.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectPool : Singleton<ObjectPool> {

    public GameObject[] mainPrefabs;
    /// <summary>
    /// Copies made of each entry in mainPrefabs, not a total.
    /// </summary>
    public int numOfMainPrefabs;
    List<GameObject> mainPrefabClones;

	public GameObject[] enemyPrefabs;
    public int numOfClones;
    List<GameObject> enemyClones;

    public GameObject[] envPrefabs;
    public int numOfEnvClones;
    List<GameObject> envClones;

	public GameObject[] collectiblePrefabs;
    public int numOfCollectibleClones;
    List<GameObject> collectibleClones;



    /// <summary>
    /// The lists are created before the clone loops that fill them.
    /// </summary>
    void Awake() {
        
        enemyClones = new List<GameObject>();
        envClones = new List<GameObject>();
        collectibleClones = new List<GameObject>();
        mainPrefabClones = new List<GameObject>();

        CloneEnemies();
        CloneEnvs();
        CloneCollectibles();
        ClonePrefabs();

    }

    void CloneEnemies() { 
        for(int i= 0;i <numOfClones; i++){
            for (int j = 0; j < enemyPrefabs.Length; j++)
            {
                GameObject clone = Instantiate(enemyPrefabs[j], Vector3.zero, Quaternion.identity) as GameObject;
                clone.transform.parent = transform;
                clone.SetActive(false);
                enemyClones.Add(clone);
            }
        
        }
    }

    void CloneEnvs() { 
        for(int i= 0;i <numOfEnvClones; i++){
            for (int j = 0; j < envPrefabs.Length; j++)
            {
                GameObject clone = Instantiate(envPrefabs[j], Vector3.zero, Quaternion.identity) as GameObject;
                clone.transform.parent = transform;
                clone.SetActive(false);
                envClones.Add(clone);
            }
        
        }
    }

    void CloneCollectibles() { 
        for(int i= 0;i <numOfCollectibleClones; i++){
            for (int j = 0; j < collectiblePrefabs.Length; j++)
            {
                GameObject clone = Instantiate(collectiblePrefabs[j], Vector3.zero, Quaternion.identity) as GameObject;
                clone.transform.parent = transform;
                clone.SetActive(false);
                collectibleClones.Add(clone);
            }
        
        }
    }

    void ClonePrefabs() { 
        for(int i= 0;i <numOfMainPrefabs; i++){
            for (int j = 0; j < mainPrefabs.Length; j++)
            {
                GameObject clone = Instantiate(mainPrefabs[j], Vector3.zero, Quaternion.identity) as GameObject;
                // Every main prefab must carry an ObjectChanger, or this line throws a
                // NullReferenceException.
                clone.GetComponent<ObjectChanger>().poolTransform = transform;
                clone.transform.parent = transform;
                clone.SetActive(false);
                mainPrefabClones.Add(clone);
            }
        
        }
    }

    /// <summary>
    /// Random.Range with ints excludes the upper bound, so any index can be picked; on an empty
    /// list Range(0,0) gives 0 and the indexer throws.
    /// </summary>
    public GameObject GetEnemy() {
        int randN = Random.Range(0, enemyClones.Count);
        GameObject g = enemyClones[randN];
        enemyClones.RemoveAt(randN);
        return g;
    }

    /// <summary>
    /// Adds without checking, so putting the same object back twice lists it twice and it can be
    /// handed out twice.
    /// </summary>
    public void PutEnemy(GameObject g){
        enemyClones.Add(g);
        g.transform.parent = transform;
        g.transform.localPosition = Vector3.zero;
        g.SetActive(false);

    }


      public GameObject GetEnv() {
        int randN = Random.Range(0, envClones.Count);
        GameObject g = envClones[randN];
        envClones.RemoveAt(randN);
        return g;
    }

    public void PutEnv(GameObject g){
        envClones.Add(g);
        g.transform.parent = transform;
        g.transform.localPosition = Vector3.zero;
        g.SetActive(false);

    }

      /// <summary>
      /// Clones are never removed here, so an active pick is skipped and the method recurses with a
      /// new random pick; at least one clone must be inactive for it to return.
      /// </summary>
      public GameObject GetCollectible() {
        GameObject g = collectibleClones[Random.Range(0, collectibleClones.Count)];
          if (!g.activeInHierarchy) {
              return g;
          }
          return GetCollectible();
    }

    /// <summary>
    /// Same retry-until-inactive rule as GetCollectible, which makes a piece that is in use
    /// ineligible until it deactivates itself.
    /// </summary>
    public GameObject GetMainPrefab()
    {
        GameObject g = mainPrefabClones[Random.Range(0, mainPrefabClones.Count)];
        if (!g.activeInHierarchy)
        {
            return g;
        }
        return GetMainPrefab();
      }
}
