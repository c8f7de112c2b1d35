// Stand-in for PoolManager (PathologicalGames): plain own code, not the library's. Pools that the
// example fills with named prefabs; Spawn makes or reuses an instance, places and activates it
// and sends OnSpawned; Despawn deactivates it for reuse.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		internal static readonly SpawnPoolsDict s_Pools = new SpawnPoolsDict();

		public static SpawnPoolsDict Pools { get { return s_Pools; } }
	}

	public class SpawnPoolsDict
	{
		internal readonly Dictionary<string, SpawnPool> m_Pools = new Dictionary<string, SpawnPool>();

		public SpawnPool this[string key] { get { return m_Pools[key]; } }

		// A pool whose instances sit under a group object of the scene.
		internal SpawnPool Create(string poolName)
		{
			SpawnPool pool = new SpawnPool();
			pool.m_Group = new GameObject(poolName + "Pool").transform;
			m_Pools[poolName] = pool;
			return pool;
		}
	}

	public class PrefabsDict
	{
		internal readonly Dictionary<string, Transform> m_Prefabs = new Dictionary<string, Transform>();

		public Transform this[string key] { get { return m_Prefabs[key]; } }
	}

	public class SpawnPool
	{
		internal Transform m_Group;
		readonly PrefabsDict m_PrefabsDict = new PrefabsDict();
		readonly List<KeyValuePair<Transform, Transform>> m_Instances = new List<KeyValuePair<Transform, Transform>>();

		public PrefabsDict prefabs { get { return m_PrefabsDict; } }

		internal void AddPrefab(GameObject prefab)
		{
			m_PrefabsDict.m_Prefabs[prefab.name] = prefab.transform;
		}

		public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
		{
			Transform instance = null;
			foreach (KeyValuePair<Transform, Transform> pair in m_Instances)
			{
				if (pair.Key == prefab && pair.Value != null && !pair.Value.gameObject.activeSelf) { instance = pair.Value; break; }
			}
			if (instance == null)
			{
				instance = Object.Instantiate(prefab, m_Group);
				instance.gameObject.SetActive(false);
				instance.name = prefab.name;
				m_Instances.Add(new KeyValuePair<Transform, Transform>(prefab, instance));
			}
			instance.position = pos;
			instance.rotation = rot;
			instance.gameObject.SetActive(true);
			Engine.SendOptional(instance.gameObject, "OnSpawned");
			return instance;
		}

		public void Despawn(Transform instance)
		{
			instance.gameObject.SetActive(false);
		}
	}
}
