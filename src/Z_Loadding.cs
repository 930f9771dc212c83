/*
 * Shows the loading panel, then loads the Z_Earn_Ball scene asynchronously, yielding one frame at
 * a time until loading finishes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class Z_Loadding : MonoBehaviour {
	public GameObject levelLoadScene;

	public void OnClickButton()
	{
		StartCoroutine(LevelLoad());
	}
	IEnumerator LevelLoad()
	{
		levelLoadScene.SetActive(true);
		AsyncOperation ascync = SceneManager.LoadSceneAsync("Z_Earn_Ball");
		while (!ascync.isDone) {
			yield return null;
		}
	}
}
