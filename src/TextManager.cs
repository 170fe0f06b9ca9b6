using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TextManager : MonoBehaviour
{
	public Text levelscore;

	public Text endscore;

	public virtual void Start()
	{
	}

	/// <summary>
	/// Refreshes both labels every frame from the shared score.
	/// </summary>
	public virtual void Update()
	{
		levelscore.text = Globals.score.ToString();
		endscore.text = RuntimeServices.op_Addition("Score: ", Globals.score.ToString());
	}
}
