/*
 * Runs one level's start and end: Start resets the shared Globals, and Update watches
 * Globals.LevelCompleted, where 1 plays clippers[0] and starts LevelPassed and 2 plays clippers[1]
 * and starts LevelFailed. Both coroutines load an interstitial ad and then reveal the result panel
 * in timed steps. Only the pass path lights stars and may raise the saved unlock count.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LevelManager : MonoBehaviour
{
	public Camera Cammy;

	public AudioClip[] clippers;

	public int winonce;

	public int loseonce;

	public GameObject PassText;

	public GameObject FailText;

	public GameObject Paper;

	public GameObject GC1;

	public GameObject GC2;

	public GameObject GC3;

	public GameObject C1;

	public GameObject C2;

	public GameObject C3;

	public GameObject next;

	public GameObject menu;

	public GameObject replay;

	public virtual void Start()
	{
		Globals.score = 0;
		Globals.levelopen = 0;
		Globals.panspeed = 1;
		Globals.panover = 0;
		Globals.LevelCompleted = 0;
		// Globals.levelopen stays 0 for the first 0.3 seconds, so SpeedUpPan ignores clicks until
		// FreeScores sets it to 1.
		StartCoroutine(FreeScores());
	}

	public virtual IEnumerator FreeScores()
	{
		yield return new WaitForSeconds(0.3f);
		Globals.levelopen = 1;
	}

	public virtual void Update()
	{
		if (Globals.LevelCompleted == 1 && winonce == 0)
		{
			// Update runs every frame, so winonce, and loseonce below, keep the sound and
			// coroutine from starting again while LevelCompleted stays set.
			winonce = 1;
			((AudioSource)GetComponent(typeof(AudioSource))).clip = clippers[0];
			((AudioSource)GetComponent(typeof(AudioSource))).Play();
			StartCoroutine(LevelPassed());
		}
		if (Globals.LevelCompleted != 2 || loseonce != 0)
		{
			return;
		}
		loseonce = 1;
		((AudioSource)GetComponent(typeof(AudioSource))).clip = clippers[1];
		((AudioSource)GetComponent(typeof(AudioSource))).Play();
		StartCoroutine(LevelFailed());
	}

	public virtual IEnumerator LevelPassed()
	{
		yield return new WaitForSeconds(1f);
		AdmobAd.Instance().LoadInterstitialAd();
		PassText.SetActive(true);
		Paper.SetActive(true);
		GC1.SetActive(true);
		GC2.SetActive(true);
		GC3.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		// Each threshold is checked on its own: with OneStar 100, TwoStar 200, ThreeStar 300 and a
		// score of 250, C1 and C2 appear but C3 does not.
		if (Globals.score >= Globals.OneStar)
		{
			C1.SetActive(true);
		}
		yield return new WaitForSeconds(0.3f);
		if (Globals.score >= Globals.TwoStar)
		{
			C2.SetActive(true);
		}
		yield return new WaitForSeconds(0.3f);
		if (Globals.score >= Globals.ThreeStar)
		{
			C3.SetActive(true);
		}
		// The current scene index is saved only when it is at least the stored count; finishing
		// scene 3 stores 3, which lets LoadLevel open scene 4.
		if (Application.loadedLevel >= Globals.levelsunlocked)
		{
			Globals.levelsunlocked = Application.loadedLevel;
			PlayerPrefs.SetInt("LevelsUnlcoked", Globals.levelsunlocked);
		}
		yield return new WaitForSeconds(0.3f);
		next.SetActive(true);
		menu.SetActive(true);
		replay.SetActive(true);
	}

	public virtual IEnumerator LevelFailed()
	{
		yield return new WaitForSeconds(1f);
		AdmobAd.Instance().LoadInterstitialAd();
		FailText.SetActive(true);
		Paper.SetActive(true);
		GC1.SetActive(true);
		GC2.SetActive(true);
		GC3.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		menu.SetActive(true);
		replay.SetActive(true);
	}

	public LevelManager()
	{
	}
}
