// Stand-in for the Lean Pool package: a pool that reuses despawned clones of a prefab.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Lean.Pool
{
    public static class LeanPool
    {
        static Dictionary<GameObject, GameObject> theprefabs = new Dictionary<GameObject, GameObject>(); // spawned clone, its prefab
        static List<GameObject> thefree = new List<GameObject>();

        public static GameObject Spawn(GameObject prefab, Vector3 position, Quaternion rotation)
        {
            GameObject clone = thefree.FirstOrDefault(c => c != null && theprefabs[c] == prefab);
            if (clone is null)
            {
                clone = Object.Instantiate(prefab, position, rotation);
                theprefabs[clone] = prefab;
                return clone;
            }
            thefree.Remove(clone);
            clone.transform.position = position;
            clone.SetActive(true);
            return clone;
        }

        // a clone it did not spawn is destroyed
        public static void Despawn(GameObject clone)
        {
            if (!theprefabs.ContainsKey(clone))
            {
                Object.Destroy(clone);
                return;
            }
            clone.SetActive(false);
            thefree.Add(clone);
        }
    }
}
