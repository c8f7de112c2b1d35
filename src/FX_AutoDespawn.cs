using UnityEngine;
using PathologicalGames;
using System.Collections;

/// <summary>
/// Returns a finished particle effect to the Effect pool.
/// </summary>
public class FX_AutoDespawn : MonoBehaviour {	
	/// <summary>
	/// Called by PoolManager when an instance of this prefab is spawned.
	/// </summary>
	void OnSpawned() {
		// We set the routine off, and check whether its alive or not.
		StartCoroutine("CheckIfAlive");
	}
	
	/// <summary>
	/// This Coroutine checks whether the Particle System is alive or not.
	/// </summary>
	/// <returns>The if alive.</returns>
	IEnumerator CheckIfAlive () {
		// Checks every half second; IsAlive(true) includes child particle systems, so despawn
		// waits for all of them.
		while (true) {
			yield return new WaitForSeconds(0.5f); // By setting this to a low number, you can check for more detail (But its not that necessary)
			if (!GetComponent<ParticleSystem>().IsAlive(true)) { // Check if Alive.
				PoolManager.Pools["Effect"].Despawn(transform); // If not, despawn this prefab.
				break; // Exit the while loop.
			}
		}
	}
}
